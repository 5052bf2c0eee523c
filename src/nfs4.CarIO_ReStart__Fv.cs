/*
 * Resets the records in the block at GP+4552 without reallocating them. It zeroes the 16-bit field
 * at offset 14 of each of the 612 16-byte records, clears the words at GP+4584 and GP+4588, and
 * calls CarIO_CleanUpLicense with 0 and then 1. It expects CarIO_StartUp to have stored the block
 * address first. Unlike StartUp, it neither reserves memory nor clears the other state words.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1313)]
        public static void CarIO_ReStart__Fv(CpuContext c, IMemory m) {
            // A hook in slot 1313, when set, runs in place of the built-in restart.
            var __hook = __HookSlots[1313];
            if (__hook != null) { __hook(c, m); return; }
            CarIO_ReStart__Fv_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CarIO_ReStart__Fv_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;

            uint _0 = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, _0);
            c.V0 = mem.ReadU32(c.GP + 4552u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 4552u, c.V0);
            // V1 counts from 611 down to -1, so the loop body runs 612 times. Starting at
            // block+9776 and stepping back 16 bytes, the last store lands at block+14, covering
            // 612 * 16 = 9792 bytes.
            c.V1 = 611u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            mem.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            uint _1 = c.V0;
            c.V0 = c.V0 + 9776u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)9776, c.V0, _1);
            while (true) {
                // Polled on every pass, so emulated interrupts can be serviced during the long
                // loop.
                Interrupts.Poll(c, m);
                mem.WriteU16(c.V0 + 14u, (ushort)0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 14u, 0u);
                uint _2 = c.V1;
                c.V1 = c.V1 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-1, c.V1, _2);
                // The exit test comes after the store, so the record at block+0 is still cleared.
                if ((int)c.V1 < 0) break;
                uint _3 = c.V0;
                c.V0 = c.V0 - 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-16, c.V0, _3);
            }
            uint _4 = c.V0;
            c.V0 = c.V0 - 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-16, c.V0, _4);
            mem.WriteU32(c.GP + 4584u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 4584u, 0u);
            mem.WriteU32(c.GP + 4588u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 4588u, 0u);
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 2148257216u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Called for index 0 and then index 1, with A0 set before each call.
            CarIO_CleanUpLicense__Fi(c, m);
            c.A0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2148257224u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CarIO_CleanUpLicense__Fi(c, m);
            c.RA = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            uint _5 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, _5);
        }
    }
}
