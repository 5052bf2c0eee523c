/*
 * Stores a fixed pointer into the word at offset 4 of the object addressed by A0 and, when bit 0
 * of A1 is set, then passes the same A0 on to func_80070330. CheckForCrimes__16AIHigh_BasicPerp
 * dispatches through hook slot 91. Each register change is mirrored to PgxpCpu when
 * Pgxp.CpuTracking is on, using MIPS register numbers (2 V0, 5 A1, 29 SP, 31 RA).
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005BCBC_Orig(CpuContext c, IMemory m)
        {
            PSMemory ram = (PSMemory)m;
            uint t_00 = c.SP;
            // Opens a 24-byte frame; RA is saved at SP+16 because the call branch overwrites RA.
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, -24, c.SP, t_00);
            }
            c.V0 = 0x80050000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            uint t_01 = c.V0;
            // 0x80050000 + 22028 (0x560C) gives 0x8005560C, the value stored at A0+4.
            c.V0 = c.V0 + 22028;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, 22028, c.V0, t_01);
            }
            uint t_02 = c.A1;
            // Only bit 0 of A1 decides the call, so A1 = 3 calls and A1 = 2 does not;
            // func_80070330 then receives A1 = 1 and the original A0.
            c.A1 = c.A1 & 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(5, 5, (ushort)1, c.A1, t_02);
            }
            ram.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 16, c.RA);
            }
            if (c.A1 == 0)
            {
                ram.WriteU32(c.A0 + 4, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.A0 + 4, c.V0);
                }
            }
            else
            {
                ram.WriteU32(c.A0 + 4, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.A0 + 4, c.V0);
                }
                c.RA = 0x8005BCE0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                /* jal 0x80070330 */
                func_80070330(c, m);
            }
            // Restores RA and releases the frame in the reverse order of the prologue.
            c.RA = ram.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 16, c.RA);
            }
            uint t_03 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 24, c.SP, t_03);
            }
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(91)]
        public static void CheckForCrimes__16AIHigh_BasicPerp(CpuContext c, IMemory m)
        {
            // A registered hook fully replaces the original body; the _Orig version runs only when
            // slot 91 is null.
            Action<CpuContext, IMemory> hookFn = __HookSlots[91];
            if (hookFn != null)
            {
                hookFn(c, m);
                return;
            }
            CheckForCrimes__16AIHigh_BasicPerp_Orig(c, m);
            return;
        }
    }
}
