/*
 * Each method runs a MIPS routine against the CPU context and memory, and mirrors every register
 * and memory step into the PGXP tracker when CPU tracking is on. waitdraw_Orig reads a flag word
 * at GP+0x17B4. When the flag is nonzero, it calls DrawSync_nfs4 with A0 = 0 and then clears the
 * flag. settrans stores a mode word at GP+0x17B8 and returns that word halved. The settrans and
 * movfxya entry points use a hook slot before their own code.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    // C# port of waitdraw, settrans, and movfxya
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void waitdraw_Orig(CpuContext c, IMemory m)
        {
            var pm = (PSMemory)m;

            // A nonzero value here is what sends control to the DrawSync_nfs4 branch below.
            c.V0 = pm.ReadU32(c.GP + 0x17B4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0x17B4u, c.V0);
            uint __spBefore = c.SP;
            // This sets up a 24-byte frame, and both branches save RA at SP+16 so it can be
            // restored after the call.
            c.SP -= 0x18u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, __spBefore);
            if (c.V0 == 0u)
            {
                pm.WriteU32(c.SP + 16u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            }
            else
            {
                pm.WriteU32(c.SP + 16u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
                c.A0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.RA = 0x800F142Cu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                DrawSync_nfs4(c, m);
                // Clearing the flag after the sync means later calls skip DrawSync_nfs4 until
                // something sets the flag again.
                pm.WriteU32(c.GP + 0x17B4u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 0x17B4u, 0);
            }

            c.RA = pm.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            uint __spAfter = c.SP;
            c.SP += 0x18u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, __spAfter);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1995)]
        public static void settrans(CpuContext c, IMemory m)
        {
            var __override = __HookSlots[1995];
            if (__override != null) { __override(c, m); return; }
            settrans_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void settrans_Orig(CpuContext c, IMemory m)
        {
            var pm = (PSMemory)m;
            // A negative A0 skips the store, so the call only reads back the current setting.
            if ((int)c.A0 >= 0)
            {
                if (c.A0 != 0u)
                {
                    c.V0 = 3u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                pm.WriteU32(c.GP + 0x17B8u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 0x17B8u, c.V0);
            }
            c.V0 = pm.ReadU32(c.GP + 0x17B8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0x17B8u, c.V0);
            uint trans_before = c.V0;
            // The arithmetic shift maps a stored 3 to 1 and a stored 1 to 0.
            c.V0 = (uint)((int)c.V0 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, trans_before);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1996)]
        public static void movfxya(CpuContext c, IMemory m)
        {
            // A registered override runs in place of movfxya_Orig, not in addition to it.
            var __override = __HookSlots[1996];
            if (__override != null) { __override(c, m); return; }
            movfxya_Orig(c, m);
        }
    }
}
