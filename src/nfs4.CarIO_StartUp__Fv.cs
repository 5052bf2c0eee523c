/*
 * Prepares a block of 612 records of 16 bytes each, whose address is kept at GP+4552. The first
 * call reserves 9792 bytes with reservememadr and stores the address, while later calls reuse the
 * block already recorded. It then zeroes the halfword at offset 14 of every record, walking from
 * the last record to the first. Finally it zeroes seven state words from GP+4584 through GP+4608.
 * CarIO_ReStart repeats the record walk on the same block, and CarIO_CleanUp releases it and
 * zeroes GP+4552 so the next startup reserves again.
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
        [HookSlot(1311)]
        public static void CarIO_StartUp__Fv(CpuContext c, IMemory m) {
            // A hook in slot 1311, when set, runs in place of the built-in startup.
            var __hook = __HookSlots[1311];
            if (__hook != null) { __hook(c, m); return; }
            CarIO_StartUp__Fv_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CarIO_StartUp__Fv_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;

            c.V0 = mem.ReadU32(c.GP + 4552u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 4552u, c.V0);
            uint _0 = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, _0);
            // A nonzero word means a block is already reserved, so no second reservation is made.
            if (c.V0 != 0u) {
                mem.WriteU32(c.SP + 16u, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            } else {
                mem.WriteU32(c.SP + 16u, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
                // A0 is a fixed address in the program image (0x80050000 + 28448), A1 is the size
                // 9792 = 612 * 16 bytes, and A2 is zero.
                c.A0 = 2147811328u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint _1 = c.A0;
                c.A0 = c.A0 + 28448u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)28448, c.A0, _1);
                c.A1 = 9792u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A2 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                c.RA = 2148257052u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                reservememadr(c, m);
                // The returned address becomes the recorded block used by the walk below and by
                // CarIO_ReStart and CarIO_CleanUp.
                mem.WriteU32(c.GP + 4552u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 4552u, c.V0);
            }
            c.V0 = mem.ReadU32(c.GP + 4552u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 4552u, c.V0);
            // This is the same walk as in CarIO_ReStart: V1 runs from 611 down to 0, giving 612
            // stores from block+9790 down to block+14.
            c.V1 = 611u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            uint _2 = c.V0;
            c.V0 = c.V0 + 9776u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)9776, c.V0, _2);
            while (true) {
                // Polled on every pass, so emulated interrupts can be serviced while the 612
                // records are cleared.
                Interrupts.Poll(c, m);
                mem.WriteU16(c.V0 + 14u, (ushort)0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 14u, 0u);
                uint _3 = c.V1;
                c.V1 = c.V1 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-1, c.V1, _3);
                // The exit test follows the store, so the record at block+0 is cleared before the
                // loop ends.
                if ((int)c.V1 < 0) break;
                uint _4 = c.V0;
                c.V0 = c.V0 - 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-16, c.V0, _4);
            }
            uint _5 = c.V0;
            c.V0 = c.V0 - 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-16, c.V0, _5);
            c.RA = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            // All seven words, GP+4584 through GP+4608 in steps of 4, are zeroed on every startup,
            // while CarIO_ReStart zeroes only GP+4584 and GP+4588.
            mem.WriteU32(c.GP + 4584u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 4584u, 0u);
            mem.WriteU32(c.GP + 4588u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 4588u, 0u);
            mem.WriteU32(c.GP + 4592u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 4592u, 0u);
            mem.WriteU32(c.GP + 4604u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 4604u, 0u);
            mem.WriteU32(c.GP + 4596u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 4596u, 0u);
            mem.WriteU32(c.GP + 4608u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 4608u, 0u);
            mem.WriteU32(c.GP + 4600u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 4600u, 0u);
            uint _6 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, _6);
        }
    }
}
