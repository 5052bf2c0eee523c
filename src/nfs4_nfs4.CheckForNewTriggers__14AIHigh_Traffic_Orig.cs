/*
 * Scans a list of items from the last entry to the first. Each item whose word at offset 608 has
 * bit 2 or bit 9 set gets a new slice 45 steps ahead of or behind its halfword at offset 8,
 * wrapped by a global count. That new slice and the previous one, kept at +16 of a table entry
 * picked by the item's word at 596, bound a range; the new slice is written back, and a range
 * shorter than 50 is walked with CheckForTriggerAtSlice. For a hit, shared state at -7212 is
 * updated and, depending on func_8006900C and a comparison, GetTrigger is called, after which the
 * method returns at once. All state moves through CpuContext registers and PSMemory, with the
 * outer cursor and the saved registers kept in a 64-byte stack frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForNewTriggers__14AIHigh_Traffic_Orig(CpuContext c, IMemory m) {
            // b is the memory seen as PSMemory for word and halfword access; T9 and T2 hold copies
            // of source values that the Pgxp calls receive next to the results.
            var b = (PSMemory)m;
            uint T9 = 0, T2 = 0, SP = 0, V0 = 0;

            // The prologue opens a 64-byte frame. SP+24 to SP+60 hold the ten saved registers,
            // SP+20 holds the outer-loop cursor, and SP+16 is the slot whose address is passed to
            // GetTrigger.
            SP = c.SP;
            c.SP = c.SP - 64u;
            // Each Pgxp call repeats the step just done, with register numbers (29 is SP, 31 is
            // RA) and the new and old values; it runs only when Pgxp.CpuTracking is set.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-64), c.SP, SP);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // V1 is the item count read from a global; indices run from count-1 down to 0, so a
            // count of 0 or less gives an immediate return with V0 = 0.
            c.V1 = b.ReadU32(c.V1 - 9496u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9496u, c.V1);
            V0 = c.V0;
            // V0 becomes the base of the array of item pointers, four bytes per entry.
            c.V0 = c.V0 + 3556u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)3556, c.V0, V0);
            b.WriteU32(c.SP + 60u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 60u, c.RA);
            b.WriteU32(c.SP + 56u, c.FP);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 56u, c.FP);
            b.WriteU32(c.SP + 52u, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 52u, c.S7);
            b.WriteU32(c.SP + 48u, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 48u, c.S6);
            b.WriteU32(c.SP + 44u, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 44u, c.S5);
            b.WriteU32(c.SP + 40u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 40u, c.S4);
            b.WriteU32(c.SP + 36u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36u, c.S3);
            b.WriteU32(c.SP + 32u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32u, c.S2);
            b.WriteU32(c.SP + 28u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
            b.WriteU32(c.SP + 24u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
            T9 = c.V1;
            // S7 is the signed index of the current item, and the cursor stored at SP+20 is base +
            // S7*4; for example, a count of 3 gives S7 = 2 and the cursor base+8, which is the
            // last entry.
            c.S7 = c.V1 - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 3, (short)(-1), c.S7, T9);
            T9 = c.S7;
            c.V1 = c.S7 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 23, 2, c.V1, T9);
            T9 = c.V1;
            T2 = c.V0;
            c.V1 = T9 + T2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, T9, T2);
            b.WriteU32(c.SP + 20u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 20u, c.V1);
            // In the outer loop, Interrupts.Poll runs at the head of every pass, before the exit
            // test on S7.
            while(true) {
                Interrupts.Poll(c, m);
                if ((int)c.S7 < (int)0) {
                    // An index below zero means every item has been visited, so the method returns
                    // 0 in V0.
                    c.V0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    goto L1;
                }
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                // T0 keeps the cursor address; the skip path below jumps to L2 with it still in
                // T0.
                c.T0 = b.ReadU32(c.SP + 20u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 20u, c.T0);
                c.S5 = b.ReadU32(c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.T0, c.S5);
                c.V0 = b.ReadU32(c.S5 + 608u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 608u, c.V0);
                T9 = c.V0;
                // The mask 516 keeps bits 2 and 9; when both are clear, the item is skipped
                // straight to the step to the next item.
                c.V0 = c.V0 & 516u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)516, c.V0, T9);
                if (c.V0 == 0u) {
                    // A0 = -1 is the default direction, replaced by +1 below when the word at
                    // offset 1380 is not negative.
                    c.A0 = uint.MaxValue;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    goto L2;
                }
                c.A0 = uint.MaxValue;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.T0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
                T9 = c.T0;
                c.T0 = c.T0 - 9836u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)(-9836), c.T0, T9);
                // A2 becomes the table entry at base + index*4, where the index is the item's word
                // at 596; its field at +16 holds the slice recorded on the previous pass.
                c.V0 = b.ReadU32(c.S5 + 596u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 596u, c.V0);
                c.V1 = b.ReadU32(c.S5 + 1380u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S5 + 1380u, c.V1);
                T9 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, T9);
                T9 = c.V0;
                T2 = c.T0;
                c.V0 = T9 + T2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, T9, T2);
                c.A2 = b.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0, c.A2);
                if ((int)c.V1 < (int)0) {
                    c.A3 = 3276800u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                    goto L3;
                }
                c.A3 = 3276800u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                c.A0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                L3:
                T9 = c.A0;
                // V1 = A0*45, built as A0*3 and then that times 16 minus itself, so the offset is
                // +45 or -45.
                c.V0 = c.A0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, T9);
                T9 = c.V0;
                T2 = c.A0;
                c.V0 = T9 + T2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, T9, T2);
                T9 = c.V0;
                c.V1 = c.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, T9);
                T9 = c.V1;
                T2 = c.V0;
                c.V1 = T9 - T2;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, T9, T2);
                // Forward case: the new slice is the sign-extended halfword at offset 8 plus 45,
                // minus the wrap count read from -9540 when the sum reaches it. For example, wrap
                // 300 and slice 280 give 325 and then 25; only one wrap is applied.
                if ((int)c.V1 >= (int)0) {
                    c.V0 = (uint)(short)b.ReadU16(c.S5 + 8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S5 + 8u, c.V0);
                    c.A0 = 2148794368u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.A0 = b.ReadU32(c.A0 - 9540u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 9540u, c.A0);
                    T9 = c.V0;
                    T2 = c.V1;
                    c.V1 = T9 + T2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 3, c.V1, T9, T2);
                    T9 = c.V1;
                    T2 = c.A0;
                    c.V0 = (((int)T9 < (int)T2) ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, T9, T2);
                    if (c.V0 == 0u) {
                        T9 = c.V1;
                        T2 = c.A0;
                        c.V1 = T9 - T2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, T9, T2);
                        goto L4;
                    }
                    goto L4;
                }
                // Backward case: the slice minus 45, plus the wrap count when the result is
                // negative; for example, slice 10 with wrap 300 gives -35 and then 265.
                c.V0 = (uint)(short)b.ReadU16(c.S5 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S5 + 8u, c.V0);
                T9 = c.V0;
                T2 = c.V1;
                c.V1 = T9 + T2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 3, c.V1, T9, T2);
                if ((int)c.V1 >= (int)0) {
                    goto L4;
                }
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = b.ReadU32(c.V0 - 9540u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9540u, c.V0);
                T9 = c.V1;
                T2 = c.V0;
                c.V1 = T9 + T2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, T9, T2);
                L4:
                c.A1 = b.ReadU32(c.A2 + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A2 + 16u, c.A1);
                T9 = c.A1;
                T2 = c.V1;
                c.V0 = (((int)T9 < (int)T2) ? 1u : 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 3, c.V0, T9, T2);
                // The two slices are ordered so that S1 (taken from A0) is the smaller and S4 the
                // larger; the range excludes S4, so equal slices give an empty range.
                if (c.V0 == 0u) {
                    b.WriteU32(c.A2 + 16u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A2 + 16u, c.V1);
                    c.A0 = c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
                    c.S4 = c.A1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(20, 5, c.S4);
                    goto L5;
                }
                b.WriteU32(c.A2 + 16u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A2 + 16u, c.V1);
                c.A0 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
                c.S4 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(20, 3, c.S4);
                L5:
                c.S1 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
                T9 = c.S4;
                T2 = c.S1;
                c.V0 = T9 - T2;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 20, 17, c.V0, T9, T2);
                T9 = c.V0;
                // FP = 1 only when the signed span S4 - S1 is below 50. A larger span makes the
                // inner loop exit at once; for example, a wrap from 290 to 25 gives a span of 265.
                c.FP = (((int)T9 < (int)50u) ? 1u : 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(30, 2, (short)50, c.FP, T9);
                T9 = c.A3;
                // S6 = A3*25, built as A3*3, then *8, then +A3, giving 3276800*25 = 81920000.
                c.V0 = c.A3 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 1, c.V0, T9);
                T9 = c.V0;
                T2 = c.A3;
                c.V0 = T9 + T2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, T9, T2);
                T9 = c.V0;
                c.V0 = c.V0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, T9);
                T9 = c.V0;
                T2 = c.A3;
                c.S6 = T9 + T2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(22, 2, 7, c.S6, T9, T2);
                // The inner loop walks S1 up toward S4 and stops at the end of the range or when
                // FP is 0.
                while(true) {
                    Interrupts.Poll(c, m);
                    T9 = c.S1;
                    T2 = c.S4;
                    c.V0 = (((int)T9 < (int)T2) ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 20, c.V0, T9, T2);
                    if (c.V0 == 0u) {
                        goto L6;
                    }
                    if (c.FP == 0u) {
                        goto L6;
                    }
                    c.A0 = 2148794368u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.A0 = b.ReadU32(c.A0 - 10020u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 10020u, c.A0);
                    // CheckForTriggerAtSlice gets the global at -10020, the item's word at 596 and
                    // the current slice S1 as A0, A1 and A2.
                    c.A1 = b.ReadU32(c.S5 + 596u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S5 + 596u, c.A1);
                    c.A2 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
                    // RA is set to a fixed value before each call, so the callee finds a return
                    // address in RA as it would after a MIPS call.
                    c.RA = 2147905700u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CheckForTriggerAtSlice__24AITrigger_TriggerManagerii(c, m);
                    c.S3 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
                    c.V0 = uint.MaxValue;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // A result of -1 means no hit at this slice, and the loop just moves on; any
                    // other value is kept in S3 and later passed as A1 to GetTrigger.
                    if (c.S3 == c.V0) {
                        T9 = c.S6;
                        c.A1 = c.S6 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 22, 2, c.A1, T9);
                    }
                    else {
                        T9 = c.S6;
                        c.A1 = c.S6 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 22, 2, c.A1, T9);
                        if ((int)c.A1 < (int)0) {
                            T9 = c.A1;
                            c.A1 = c.A1 | 65535u;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, (ushort)65535, c.A1, T9);
                        }
                        c.V1 = 2148794368u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        // The step multiplies the globals at -7212 and -7204 as signed 64-bit
                        // values. It stores the low word at -7208 and its low 16 bits back at
                        // -7212, so every hit changes that state.
                        c.V1 = b.ReadU32(c.V1 - 7212u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 7212u, c.V1);
                        c.V0 = 2148794368u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = b.ReadU32(c.V0 - 7204u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 7204u, c.V0);
                        T9 = c.V1;
                        T2 = c.V0;
                        {
                            // Only LO is used afterwards; HI is filled so the CPU state matches a
                            // real multiply.
                            long HILO = (long)(int)T9 * (long)(int)T2;
                            c.LO = (uint)HILO;
                            c.HI = (uint)((ulong)HILO >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, T9, T2, true);
                        }
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        T9 = c.A1;
                        // S2 = (81920000 << 2) >> 16 = 327680000 >> 16 = 5000 for the constant
                        // loaded into A3.
                        c.S2 = (uint)((int)c.A1 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 5, 16, c.S2, T9);
                        c.V1 = c.LO;
                        if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                        T9 = c.V1;
                        c.V0 = c.V1 & 65535u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)65535, c.V0, T9);
                        c.At = 2148794368u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        b.WriteU32(c.At - 7208u, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 7208u, c.V1);
                        T9 = c.V1;
                        // S0 is bits 8 to 23 of the product, scaled by 25/16384 (V1*3, *8, +V1,
                        // then >>14), so it lies in 0..99; for example, 65535 gives 1638375 and
                        // then 99.
                        c.V1 = c.V1 >> 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 8, c.V1, T9);
                        T9 = c.V1;
                        c.V1 = c.V1 & 65535u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)65535, c.V1, T9);
                        c.At = 2148794368u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        b.WriteU32(c.At - 7212u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 7212u, c.V0);
                        T9 = c.V1;
                        c.V0 = c.V1 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, T9);
                        T9 = c.V0;
                        T2 = c.V1;
                        c.V0 = T9 + T2;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, T9, T2);
                        T9 = c.V0;
                        c.V0 = c.V0 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, T9);
                        T9 = c.V0;
                        T2 = c.V1;
                        c.V0 = T9 + T2;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, T9, T2);
                        T9 = c.V0;
                        c.S0 = c.V0 >> 14;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(16, 2, 14, c.S0, T9);
                        c.RA = 2147905816u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // When func_8006900C returns nonzero, the hit is passed over and the slice
                        // loop goes on; when it returns 0 and S0 < S2, GetTrigger is called.
                        func_8006900C(c, m);
                        if (c.V0 != 0u) {
                            T9 = c.S0;
                            T2 = c.S2;
                            c.V0 = (((int)T9 < (int)T2) ? 1u : 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 18, c.V0, T9, T2);
                        }
                        else {
                            T9 = c.S0;
                            T2 = c.S2;
                            c.V0 = (((int)T9 < (int)T2) ? 1u : 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 18, c.V0, T9, T2);
                            if (c.V0 == 0u) {
                                c.A1 = c.S3;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                            }
                            else {
                                c.A1 = c.S3;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                                c.A0 = 2148794368u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                c.A0 = b.ReadU32(c.A0 - 10020u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 10020u, c.A0);
                                T9 = c.SP;
                                // GetTrigger gets the global at -10020, the hit value S3 and the
                                // address of the stack slot SP+16.
                                c.A2 = c.SP + 16u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)16, c.A2, T9);
                                c.RA = 2147905848u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                GetTrigger__24AITrigger_TriggerManageriPi(c, m);
                                // The method returns with whatever GetTrigger left in V0, skipping
                                // the remaining slices and items.
                                goto L1;
                            }
                        }
                    }
                    // Next slice: both the no-hit path and a hit that is not taken reach this
                    // step.
                    T9 = c.S1;
                    c.S1 = c.S1 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, T9);
                }
                L6:
                c.T0 = b.ReadU32(c.SP + 20u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 20u, c.T0);
                L2:
                T9 = c.S7;
                c.S7 = c.S7 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, (short)(-1), c.S7, T9);
                T9 = c.T0;
                c.T0 = c.T0 - 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)(-4), c.T0, T9);
                b.WriteU32(c.SP + 20u, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 20u, c.T0);
            }
            L1:
            c.RA = b.ReadU32(c.SP + 60u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 60u, c.RA);
            c.FP = b.ReadU32(c.SP + 56u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 56u, c.FP);
            c.S7 = b.ReadU32(c.SP + 52u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 52u, c.S7);
            c.S6 = b.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 48u, c.S6);
            c.S5 = b.ReadU32(c.SP + 44u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 44u, c.S5);
            c.S4 = b.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 40u, c.S4);
            c.S3 = b.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36u, c.S3);
            c.S2 = b.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32u, c.S2);
            c.S1 = b.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28u, c.S1);
            c.S0 = b.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
            SP = c.SP;
            c.SP = c.SP + 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)64, c.SP, SP);
            return;
        }

    }
}
