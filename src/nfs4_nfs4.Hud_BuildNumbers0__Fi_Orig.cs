/*
 * Builds a group of 20-byte entries in one of two blocks, chosen by whether the argument is zero.
 * It writes halfword fields into those entries, calls string-building helpers, and splices the
 * entries into a chain whose head address is held in the word at 528482304.
 * Hud_BuildNumbers0__Fi_Orig saves RA and S0 to S7 in a 56-byte frame on the emulated stack, picks
 * the block base S3, loads V0 and V1, and then hands control to Hud_BuildNumbers0__Fi_Body. Every
 * path through the body returns to Orig, some early and some through Hud_BuildNumbers0__Fi_Tail,
 * and Orig then restores the saved registers. The three methods pass all their data through
 * CpuContext registers and PSMemory; each step is mirrored to PgxpCpu when Pgxp.CpuTracking is
 * set, and each loop pass polls Interrupts.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Hud_BuildNumbers0__Fi_Orig(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException if the memory object is not a PSMemory; every
            // read and write below goes through p.
            var p = (PSMemory)m;
            var oldSp = c.SP;
            // Opens a 56-byte frame: RA goes at offset 48, S7 down to S1 at 44 down to 20, and S0
            // at 16. The epilogue reads those same offsets back, so the save list and the restore
            // list must change together.
            c.SP = unchecked(c.SP - 56);
            // Each tracking call names the destination and source registers by number and passes
            // the new and old values. From the pairings in this file, 29 is SP, 31 is RA, 16 to 23
            // are S0 to S7, 4 to 7 are A0 to A3, 2 and 3 are V0 and V1, and 8 and 9 are T0 and T1.
            // Any change to a register step needs the matching change in its tracking call.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -56, c.SP, oldSp);
            // S1 has to be stored before the argument is copied into it. If this store came after
            // the copy, the slot would hold the argument and the caller's S1 would be lost.
            p.WriteU32(unchecked(c.SP + (uint)(20)), c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, unchecked(c.SP + 20), c.S1);
            // The argument moves into S1 so the body can read it later as an index, after its
            // helper calls. V1 gets a copy because the body's first three tests check V1, not S1.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            c.V1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 17, c.V1);
            // The saved RA at offset 48 is what the epilogue reloads. That is why the body can
            // overwrite RA before each helper call without the change reaching this method's
            // caller.
            p.WriteU32(unchecked(c.SP + (uint)(48)), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, unchecked(c.SP + 48), c.RA);
            p.WriteU32(unchecked(c.SP + (uint)(44)), c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, unchecked(c.SP + 44), c.S7);
            p.WriteU32(unchecked(c.SP + (uint)(40)), c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, unchecked(c.SP + 40), c.S6);
            p.WriteU32(unchecked(c.SP + (uint)(36)), c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, unchecked(c.SP + 36), c.S5);
            p.WriteU32(unchecked(c.SP + (uint)(32)), c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, unchecked(c.SP + 32), c.S4);
            p.WriteU32(unchecked(c.SP + (uint)(28)), c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, unchecked(c.SP + 28), c.S3);
            p.WriteU32(unchecked(c.SP + (uint)(24)), c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, unchecked(c.SP + 24), c.S2);
            p.WriteU32(unchecked(c.SP + (uint)(16)), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, unchecked(c.SP + 16), c.S0);
            // S3 becomes the entry block base used all through the body. It is loaded from GP+6356
            // when the argument is zero and from GP+6360 otherwise.
            if (c.S1 == 0u) {
                c.S3 = p.ReadU32(unchecked(c.GP + (uint)(6356)));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(19, unchecked(c.GP + 6356), c.S3);
            } else {
                c.S3 = p.ReadU32(unchecked(c.GP + (uint)(6360)));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(19, unchecked(c.GP + 6360), c.S3);
            }
            // The body derives S6 from V0 before it reloads V0 itself, so V0 must hold 2148794368
            // on entry to the body.
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

            // Every path through the body, early returns included, comes back here, so the
            // epilogue below runs once per call.
            Hud_BuildNumbers0__Fi_Body(c, m, p);

            // Reloads RA and S7 to S0 from the prologue slots. The offsets match only because the
            // body and tail never write SP.
            c.RA = p.ReadU32(unchecked(c.SP + (uint)(48)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, unchecked(c.SP + 48), c.RA);
            c.S7 = p.ReadU32(unchecked(c.SP + (uint)(44)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, unchecked(c.SP + 44), c.S7);
            c.S6 = p.ReadU32(unchecked(c.SP + (uint)(40)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, unchecked(c.SP + 40), c.S6);
            c.S5 = p.ReadU32(unchecked(c.SP + (uint)(36)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, unchecked(c.SP + 36), c.S5);
            c.S4 = p.ReadU32(unchecked(c.SP + (uint)(32)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, unchecked(c.SP + 32), c.S4);
            // S3 held the block base chosen above; it now gets the caller's value back, as S1 does
            // with the argument.
            c.S3 = p.ReadU32(unchecked(c.SP + (uint)(28)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, unchecked(c.SP + 28), c.S3);
            c.S2 = p.ReadU32(unchecked(c.SP + (uint)(24)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, unchecked(c.SP + 24), c.S2);
            c.S1 = p.ReadU32(unchecked(c.SP + (uint)(20)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, unchecked(c.SP + 20), c.S1);
            c.S0 = p.ReadU32(unchecked(c.SP + (uint)(16)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, unchecked(c.SP + 16), c.S0);
            // SP is released only after all the reloads, so the slots stay in the frame until they
            // have been read.
            oldSp = c.SP;
            c.SP = unchecked(c.SP + (uint)(56u));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 56, c.SP, oldSp);
        }

        /// <summary>
        /// Does the work inside the frame set up by Hud_BuildNumbers0__Fi_Orig. It derives S6, S5
        /// and S0 from whether V1 is zero. When the 180-byte record for index S1 has a nonzero word
        /// at +1112, it links entries at S3+240, S3+80, S5 and S6. When the GP+5088 word is zero,
        /// it writes halfword fields computed from a y value. It then takes one of three
        /// string-building paths: a time from the GP+6388 word, a time from a per-index object, or
        /// a distance. Each path either returns early or links a two-entry group at S3+200 and
        /// calls Hud_BuildNumbers0__Fi_Tail.
        /// </summary>
        private static void Hud_BuildNumbers0__Fi_Body(CpuContext c, IMemory m, PSMemory p) {
            // src, lhs and rhs hold operand values from before the destination register is
            // written. A step such as V0 = V0 << 2 replaces its own input, and the tracking call
            // still needs the old value.
            uint src, lhs, rhs;
            // S6 is V0 minus 2216, plus 168 for a nonzero argument. With V0 at 2148794368, that
            // gives 2148792152 for argument zero and 2148792320 otherwise.
            if (c.V1 == 0u) {
                src = c.V0;
                c.S6 = c.V0 - 2216u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 2, -2216, c.S6, src);
            } else {
                src = c.V0;
                c.S6 = c.V0 - 2216u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 2, -2216, c.S6, src);
                src = c.S6;
                c.S6 = c.S6 + 168u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 22, 168, c.S6, src);
            }
            // V0 is loaded with the same base again before S5 is derived from it.
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // S5 is the base minus 1480, plus 144 for a nonzero argument: 2148792888 for argument
            // zero and 2148793032 otherwise.
            if (c.V1 == 0u) {
                src = c.V0;
                c.S5 = c.V0 - 1480u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 2, -1480, c.S5, src);
            } else {
                src = c.V0;
                c.S5 = c.V0 - 1480u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 2, -1480, c.S5, src);
                src = c.S5;
                c.S5 = c.S5 + 144u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 144, c.S5, src);
            }
            // S0 is a signed offset later added into the y value. It is 0 for argument zero.
            // Otherwise it is 4294967281, which reads as -15 when treated as a signed 32-bit
            // value.
            if (c.V1 == 0u) {
                c.S0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            } else {
                c.S0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                c.S0 = 4294967281u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            }
            // Computes the address of a 180-byte record for index S1 in a table at 2148597760 +
            // 17572. V1 = 3*S1, then V0 = 48*S1 - 3*S1 = 45*S1, and the shift by 2 makes it
            // 180*S1. For S1 = 1, the word read below sits at 2148615332 + 180 + 1112 =
            // 2148616624.
            c.A0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            src = c.A0;
            c.A0 = c.A0 + 17572u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 17572, c.A0, src);
            src = c.S1;
            c.V1 = c.S1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 1, c.V1, src);
            lhs = c.V1;
            rhs = c.S1;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 17, c.V1, lhs, rhs);
            src = c.V1;
            c.V0 = c.V1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, src);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
            src = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, src);
            lhs = c.V0;
            rhs = c.A0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
            // When this record word is zero, the whole entry-linking block is skipped and control
            // goes straight to the GP+5088 layout test further down.
            c.V0 = p.ReadU32(c.V0 + 1112u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 1112u, c.V0);
            if (c.V0 == 0u) {
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                src = c.V0;
                // A1 points at a second table at 2148597760 + 14824. The code reads its word at
                // +20 here and, on one branch, its word at +52.
                c.A1 = c.V0 + 14824u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, 14824, c.A1, src);
                c.V0 = p.ReadU32(c.A1 + 20u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 20u, c.V0);
                // skipElapsed stays false when the word at A1+20 is zero. When that word is
                // nonzero, the Hud_BuildETimeString call is skipped only if bit 4 (value 16) of
                // the word at 2148663296 - 3224 is set.
                bool skipElapsed = false;
                if (c.V0 == 0u) {
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                } else {
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = p.ReadU32(c.V0 - 3224u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3224u, c.V0);
                    src = c.V0;
                    c.V0 = c.V0 & 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 16, c.V0, src);
                    skipElapsed = c.V0 != 0u;
                }
                if (!skipElapsed) {
                    // The second argument for Hud_BuildETimeString depends on the GP+5088 word.
                    // When that word is zero, A1 comes from the table word at A1+52; otherwise it
                    // comes from the word at GP+5080. A0 is S3+240 either way, the same address
                    // the next loop starts linking from.
                    c.V0 = p.ReadU32(c.GP + 5088u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 5088u, c.V0);
                    if (c.V0 == 0u) {
                        src = c.S3;
                        c.A0 = c.S3 + 240u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 19, 240, c.A0, src);
                        c.A1 = p.ReadU32(c.A1 + 52u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 52u, c.A1);
                    } else {
                        src = c.S3;
                        c.A0 = c.S3 + 240u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 19, 240, c.A0, src);
                        c.A1 = p.ReadU32(c.GP + 5080u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.GP + 5080u, c.A1);
                    }
                    // RA gets a fixed constant before each helper call. Only the frame slot is
                    // restored at exit, so these values stay inside this method.
                    c.RA = 2148356840u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // This call can change V0, V1 and the A registers, and the code after it
                    // reloads everything it needs instead of trusting those registers.
                    Hud_BuildETimeString__FP4SPRTi(c, m);
                }
                c.V0 = p.ReadU32(c.GP + 5088u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 5088u, c.V0);
                if (c.V0 == 0u) {
                    // V1 is the number of entries to link starting at S3+240: 8 when the GP+5088
                    // word is zero, 5 otherwise.
                    c.V1 = 8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                } else {
                    c.V1 = 8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    c.V1 = 5u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                }
                c.A1 = 12u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                lhs = c.V1;
                rhs = c.A1;
                // T0 = 12 + count is the loop bound for A1, which starts at 12. The bound is 20
                // for eight entries and 17 for five.
                c.T0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(8, 3, 5, c.T0, lhs, rhs);
                lhs = c.A1;
                rhs = c.T0;
                // With the count at 8 or 5, 12 < T0 holds and the linking branch runs. When the
                // test fails, only A2 is loaded and nothing is linked.
                c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 8, c.V0, lhs, rhs);
                if (c.V0 == 0u) {
                    c.A2 = 16711680u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                } else {
                    c.A2 = 16711680u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                    // A3 receives the chain head address, read once from the word at 528482304.
                    // Each splice then rereads the head word that A3 points to.
                    c.A3 = 528482304u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                    c.A3 = p.ReadU32(c.A3);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A3, c.A3);
                    src = c.A2;
                    // A2 becomes 16711680 | 65535 = 16777215, the low 24 bits, and T1 is
                    // 4278190080, the top 8 bits. Every splice keeps each word's top byte and
                    // replaces only its low 24 bits.
                    c.A2 = c.A2 | 65535u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, 65535, c.A2, src);
                    c.T1 = 4278190080u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                    src = c.S3;
                    c.A0 = c.S3 + 240u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 19, 240, c.A0, src);
                    // Each pass polls interrupts, then inserts the entry at A0 right after the
                    // head. The entry's low 24 bits take the head's old low 24 bits, and the
                    // head's low 24 bits take the entry's address. Because each insertion goes
                    // right after the head, the entry linked last ends up first in the chain.
                    while (true) {
                        Interrupts.Poll(c, m);
                        src = c.A1;
                        c.A1 = c.A1 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, src);
                        // First half of the splice: the entry word becomes its own top byte OR the
                        // head word's low 24 bits, and is written back to A0.
                        c.V1 = p.ReadU32(c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                        c.V0 = p.ReadU32(c.A3);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);
                        lhs = c.V1;
                        rhs = c.T1;
                        c.V1 = lhs & rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 9, c.V1, lhs, rhs);
                        lhs = c.V0;
                        rhs = c.A2;
                        c.V0 = lhs & rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 6, c.V0, lhs, rhs);
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V1 = lhs | rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
                        p.WriteU32(c.A0, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
                        // Second half of the splice: the head word is read again after the entry
                        // write, then becomes its own top byte OR the low 24 bits of the address
                        // in A0.
                        lhs = c.A0;
                        rhs = c.A2;
                        c.V1 = lhs & rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 4, 6, c.V1, lhs, rhs);
                        c.V0 = p.ReadU32(c.A3);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);
                        lhs = c.V0;
                        rhs = c.T1;
                        c.V0 = lhs & rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 9, c.V0, lhs, rhs);
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = lhs | rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                        p.WriteU32(c.A3, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
                        // A1 was incremented at the top of the pass. With A1 starting at 12 and T0
                        // at 20, the passes see 13 through 20, so eight entries are linked, at
                        // S3+240, S3+260 and so on up to S3+380. With T0 at 17, five entries are
                        // linked.
                        lhs = c.A1;
                        rhs = c.T0;
                        c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 8, c.V0, lhs, rhs);
                        if (c.V0 == 0u) break;
                        src = c.A0;
                        c.A0 = c.A0 + 20u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 20, c.A0, src);
                    }
                    // A0 advances once more after the break, matching the step the break skipped.
                    // The next group sets A0 again before reading it.
                    src = c.A0;
                    c.A0 = c.A0 + 20u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 20, c.A0, src);
                }
                // Second group: A1 starts at 4 with the bound 6, so the passes see 5 and 6 and two
                // entries are linked, at S3+80 and S3+100. The head address and masks are loaded
                // again here, and T0 now holds the top-byte mask instead of a loop bound.
                c.A1 = 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A3 = 528482304u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                c.A3 = p.ReadU32(c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A3, c.A3);
                c.A2 = 16711680u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                src = c.A2;
                c.A2 = c.A2 | 65535u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, 65535, c.A2, src);
                c.T0 = 4278190080u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
                src = c.S3;
                c.A0 = c.S3 + 80u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 19, 80, c.A0, src);
                // Same splice as the loop above, with T0 in place of T1 as the top-byte mask.
                while (true) {
                    Interrupts.Poll(c, m);
                    src = c.A1;
                    c.A1 = c.A1 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, src);
                    c.V1 = p.ReadU32(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                    c.V0 = p.ReadU32(c.A3);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);
                    lhs = c.V1;
                    rhs = c.T0;
                    c.V1 = lhs & rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 8, c.V1, lhs, rhs);
                    lhs = c.V0;
                    rhs = c.A2;
                    c.V0 = lhs & rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 6, c.V0, lhs, rhs);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs | rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
                    p.WriteU32(c.A0, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
                    lhs = c.A0;
                    rhs = c.A2;
                    c.V1 = lhs & rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 4, 6, c.V1, lhs, rhs);
                    c.V0 = p.ReadU32(c.A3);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);
                    lhs = c.V0;
                    rhs = c.T0;
                    c.V0 = lhs & rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 8, c.V0, lhs, rhs);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs | rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                    p.WriteU32(c.A3, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
                    src = c.A1;
                    c.V0 = (int)c.A1 < 6 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, 6, c.V0, src);
                    if (c.V0 == 0u) break;
                    src = c.A0;
                    c.A0 = c.A0 + 20u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 20, c.A0, src);
                }
                src = c.A0;
                c.A0 = c.A0 + 20u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 20, c.A0, src);
                // Single splices of the entry at S5 and then the one at S6. A0 is the low-24 mask,
                // A2 is the top-byte mask, and A1 holds the head address read from 528482304.
                c.A0 = 16711680u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                src = c.A0;
                c.A0 = c.A0 | 65535u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 65535, c.A0, src);
                c.A2 = 4278190080u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                c.A1 = 528482304u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                c.A1 = p.ReadU32(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1, c.A1);
                // S5's entry word takes the head's old link, and the head's low bits then become
                // S5's address.
                c.V1 = p.ReadU32(c.S5);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S5, c.V1);
                c.V0 = p.ReadU32(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                lhs = c.V1;
                rhs = c.A2;
                c.V1 = lhs & rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 6, c.V1, lhs, rhs);
                lhs = c.V0;
                rhs = c.A0;
                c.V0 = lhs & rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, lhs, rhs);
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs | rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
                p.WriteU32(c.S5, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S5, c.V1);
                c.V0 = p.ReadU32(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                lhs = c.S5;
                rhs = c.A0;
                c.V1 = lhs & rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 21, 4, c.V1, lhs, rhs);
                lhs = c.V0;
                rhs = c.A2;
                c.V0 = lhs & rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 6, c.V0, lhs, rhs);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs | rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                p.WriteU32(c.A1, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
                // For S6, the head's new link comes from V0, the word just written, instead of a
                // fresh read. Its low 24 bits are S5's address, so S6 links to S5, and the head
                // then points at S6, ahead of S5.
                c.V1 = p.ReadU32(c.S6);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S6, c.V1);
                lhs = c.V0;
                rhs = c.A0;
                c.V0 = lhs & rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, lhs, rhs);
                lhs = c.V1;
                rhs = c.A2;
                c.V1 = lhs & rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 6, c.V1, lhs, rhs);
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs | rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
                p.WriteU32(c.S6, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S6, c.V1);
                c.V0 = p.ReadU32(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                lhs = c.S6;
                rhs = c.A0;
                c.A0 = lhs & rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 22, 4, c.A0, lhs, rhs);
                lhs = c.V0;
                rhs = c.A2;
                c.V0 = lhs & rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 6, c.V0, lhs, rhs);
                lhs = c.V0;
                rhs = c.A0;
                c.V0 = lhs | rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, lhs, rhs);
                p.WriteU32(c.A1, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
            }
            // Halfword layout step, done only when the GP+5088 word is zero. It runs whether or
            // not the entry-linking block ran.
            c.V0 = p.ReadU32(c.GP + 5088u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 5088u, c.V0);
            if (c.V0 == 0u) {
                // The word at GP+6352 is a pointer; the halfwords at +22 and +38 from it are read
                // as signed 16-bit values.
                c.V0 = p.ReadU32(c.GP + 6352u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 6352u, c.V0);
                c.V1 = (uint)(short)p.ReadU16(c.V0 + 22u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 + 22u, c.V1);
                c.V0 = (uint)(short)p.ReadU16(c.V0 + 38u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 38u, c.V0);
                // y = half(+22) + S0 + half(+38). With halves 100 and 20 and a nonzero argument
                // (S0 = -15), y = 105. Then V0 = y + 10 = 115 and A0 = y + 7 = 112.
                lhs = c.V1;
                rhs = c.S0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, lhs, rhs);
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                src = c.V1;
                c.V0 = c.V1 + 10u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 10, c.V0, src);
                src = c.V1;
                c.A0 = c.V1 + 7u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 7, c.A0, src);
                // Each store keeps only the low 16 bits of its value. y goes to S3+210, S3+230,
                // S5+82 and S5+90, and y+10 goes to S5+98 and S5+106.
                p.WriteU16(c.S3 + 210u, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S3 + 210u, c.V1);
                p.WriteU16(c.S5 + 82u, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S5 + 82u, c.V1);
                p.WriteU16(c.S5 + 90u, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S5 + 90u, c.V1);
                p.WriteU16(c.S5 + 98u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S5 + 98u, c.V0);
                p.WriteU16(c.S5 + 106u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S5 + 106u, c.V0);
                p.WriteU16(c.S3 + 230u, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S3 + 230u, c.V1);
                // From here V1 is y+1 (106 in the example). It is stored at S3+610, +650, +670,
                // +710 and +730. S6+82 and +86 get y+7, and S6+90 and +94 get y+10.
                src = c.V1;
                c.V1 = c.V1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, src);
                p.WriteU16(c.S6 + 82u, (ushort)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.S6 + 82u, c.A0);
                p.WriteU16(c.S6 + 86u, (ushort)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.S6 + 86u, c.A0);
                // A0 becomes 4*S1, the byte offset of index S1 in two tables at 2148794368 - 3808
                // and 2148794368 - 3800, each read as a halfword.
                src = c.S1;
                c.A0 = c.S1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 17, 2, c.A0, src);
                p.WriteU16(c.S6 + 90u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S6 + 90u, c.V0);
                p.WriteU16(c.S6 + 94u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S6 + 94u, c.V0);
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                src = c.V0;
                c.V0 = c.V0 - 3808u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -3808, c.V0, src);
                lhs = c.A0;
                rhs = c.V0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, lhs, rhs);
                p.WriteU16(c.S3 + 610u, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S3 + 610u, c.V1);
                // The halfword from the -3808 table plus y+1 goes to S3+630. Only the low 16 bits
                // are stored, so the way the halfword is extended on load does not change the
                // stored result.
                c.V0 = p.ReadU16(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0, c.V0);
                p.WriteU16(c.S3 + 650u, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S3 + 650u, c.V1);
                p.WriteU16(c.S3 + 670u, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S3 + 670u, c.V1);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                p.WriteU16(c.S3 + 630u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S3 + 630u, c.V0);
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                src = c.V0;
                c.V0 = c.V0 - 3800u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -3800, c.V0, src);
                lhs = c.A0;
                rhs = c.V0;
                c.A0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, lhs, rhs);
                // Same pattern with the -3800 table at offset 4*S1; the sum goes to S3+690.
                c.V0 = p.ReadU16(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0, c.V0);
                p.WriteU16(c.S3 + 710u, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S3 + 710u, c.V1);
                p.WriteU16(c.S3 + 730u, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S3 + 730u, c.V1);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                p.WriteU16(c.S3 + 690u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S3 + 690u, c.V0);
            }
            // A1 = the word at GP+6388. If it is nonzero and the GP+5088 word is nonzero too, this
            // path builds a time string from the GP+6388 value. Otherwise control moves on to the
            // per-index record path with V0 set to 2148597760.
            c.A1 = p.ReadU32(c.GP + 6388u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.GP + 6388u, c.A1);
            if (c.A1 == 0u) {
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = p.ReadU32(c.GP + 5088u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 5088u, c.V0);
                if (c.V0 != 0u) {
                    c.A0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    src = c.A0;
                    c.A0 = c.A0 + 17572u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 17572, c.A0, src);
                    // The 180-byte record address for S1 is computed again, since V0 and V1 have
                    // been reused since the first time. A zero word at +1112 returns at once, with
                    // no tail.
                    src = c.S1;
                    c.V1 = c.S1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 1, c.V1, src);
                    lhs = c.V1;
                    rhs = c.S1;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 17, c.V1, lhs, rhs);
                    src = c.V1;
                    c.V0 = c.V1 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, src);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                    src = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, src);
                    lhs = c.V0;
                    rhs = c.A0;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
                    c.V0 = p.ReadU32(c.V0 + 1112u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 1112u, c.V0);
                    if (c.V0 == 0u) {
                        c.V0 = 2148597760u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        return;
                    }
                    c.V0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // The word at 2148597760 + 10388 is stored at S3+212 on both branches. The
                    // negative branch also clears A1, so a negative GP+6388 value reaches
                    // Hud_BuildTimeString as 0: -5 becomes 0, while 42 stays 42.
                    c.V0 = p.ReadU32(c.V0 + 10388u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 10388u, c.V0);
                    src = c.S3;
                    // S1 now holds S3+600 instead of the argument; this path does not use the
                    // index after the record check.
                    c.S1 = c.S3 + 600u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 19, 600, c.S1, src);
                    if ((int)c.A1 >= 0) {
                        p.WriteU32(c.S3 + 212u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 212u, c.V0);
                    } else {
                        p.WriteU32(c.S3 + 212u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 212u, c.V0);
                        c.A1 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    }
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.RA = 2148357428u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Called with A0 = S3+600 and A1 = the clamped value. The loop after it links
                    // entries starting at that same address.
                    Hud_BuildTimeString__FP4SPRTi(c, m);
                    // S0 counts from 30 with the bound 34, so the passes see 31 through 34 and
                    // four entries, S3+600 to S3+660, are linked after the head.
                    c.S0 = 30u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                    c.A2 = 528482304u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                    c.A2 = p.ReadU32(c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2, c.A2);
                    c.A1 = 16711680u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    src = c.A1;
                    c.A1 = c.A1 | 65535u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 65535, c.A1, src);
                    c.A3 = 4278190080u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    // The splice here uses A1 as the low-24 mask, A3 as the top-byte mask and A2
                    // as the head address. The masks are the same as above, held in different
                    // registers.
                    while (true) {
                        Interrupts.Poll(c, m);
                        src = c.S0;
                        c.S0 = c.S0 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, src);
                        c.V1 = p.ReadU32(c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                        c.V0 = p.ReadU32(c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
                        lhs = c.V1;
                        rhs = c.A3;
                        c.V1 = lhs & rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 7, c.V1, lhs, rhs);
                        lhs = c.V0;
                        rhs = c.A1;
                        c.V0 = lhs & rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 5, c.V0, lhs, rhs);
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V1 = lhs | rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
                        p.WriteU32(c.A0, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
                        lhs = c.A0;
                        rhs = c.A1;
                        c.V1 = lhs & rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 4, 5, c.V1, lhs, rhs);
                        c.V0 = p.ReadU32(c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
                        lhs = c.V0;
                        rhs = c.A3;
                        c.V0 = lhs & rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 7, c.V0, lhs, rhs);
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = lhs | rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                        p.WriteU32(c.A2, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2, c.V0);
                        src = c.S0;
                        c.V0 = (int)c.S0 < 34 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 34, c.V0, src);
                        if (c.V0 == 0u) break;
                        src = c.A0;
                        c.A0 = c.A0 + 20u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 20, c.A0, src);
                    }
                    src = c.A0;
                    c.A0 = c.A0 + 20u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 20, c.A0, src);
                    // Two-pass group at S3+200. S0 takes the values 10 and 11, S1 walks from
                    // S3+200 in 20-byte steps, and S7 holds the low 24 bits of S3+200, computed
                    // once before the loop. The masks in S2 and S4 are not loaded again after the
                    // Hud_GoTpage calls.
                    c.S0 = 10u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                    c.S2 = 16711680u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
                    src = c.S2;
                    c.S2 = c.S2 | 65535u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(18, 18, 65535, c.S2, src);
                    c.S4 = 4278190080u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(20, c.S4);
                    src = c.S3;
                    c.V0 = c.S3 + 200u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 19, 200, c.V0, src);
                    lhs = c.V0;
                    rhs = c.S2;
                    // S7 is ready before the first Hud_GoTpage call and is used as the head's new
                    // link in the pass that has those calls.
                    c.S7 = lhs & rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(23, 2, 18, c.S7, lhs, rhs);
                    c.S1 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
                    c.V0 = 10u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    while (true) {
                        Interrupts.Poll(c, m);
                        // The first pass (S0 equal to 10) is wrapped in Hud_GoTpage calls, with A0
                        // = 0 before and A0 = 1 after. The splice between the two calls links
                        // S3+200.
                        if (c.S0 == c.V0) {
                            c.A0 = 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                            c.RA = 2148357568u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // The head address is loaded from 528482304 only after this call
                            // returns, not before it.
                            Hud_GoTpage__Fi(c, m);
                            c.A1 = 528482304u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                            c.A1 = p.ReadU32(c.A1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1, c.A1);
                            c.V1 = p.ReadU32(c.S3 + 200u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 200u, c.V1);
                            c.V0 = p.ReadU32(c.A1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                            lhs = c.V1;
                            rhs = c.S4;
                            c.V1 = lhs & rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 20, c.V1, lhs, rhs);
                            lhs = c.V0;
                            rhs = c.S2;
                            c.V0 = lhs & rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 18, c.V0, lhs, rhs);
                            lhs = c.V1;
                            rhs = c.V0;
                            c.V1 = lhs | rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
                            // The entry word at S3+200 takes the head's old link and keeps its own
                            // top byte.
                            p.WriteU32(c.S3 + 200u, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S3 + 200u, c.V1);
                            c.V0 = p.ReadU32(c.A1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                            c.A0 = 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            lhs = c.V0;
                            rhs = c.S4;
                            c.V0 = lhs & rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 20, c.V0, lhs, rhs);
                            // The head's new link is S7, the precomputed low 24 bits of S3+200,
                            // which is the entry just linked.
                            lhs = c.V0;
                            rhs = c.S7;
                            c.V0 = lhs | rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 23, c.V0, lhs, rhs);
                            p.WriteU32(c.A1, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
                            c.RA = 2148357624u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // S1 advances by 20 after the second call, so the next pass works on
                            // S3+220.
                            Hud_GoTpage__Fi(c, m);
                            src = c.S1;
                            c.S1 = c.S1 + 20u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 20, c.S1, src);
                        } else {
                            c.A0 = 528482304u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            c.A0 = p.ReadU32(c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0, c.A0);
                            c.V1 = p.ReadU32(c.S1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
                            c.V0 = p.ReadU32(c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                            lhs = c.V1;
                            rhs = c.S4;
                            c.V1 = lhs & rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 20, c.V1, lhs, rhs);
                            lhs = c.V0;
                            rhs = c.S2;
                            c.V0 = lhs & rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 18, c.V0, lhs, rhs);
                            lhs = c.V1;
                            rhs = c.V0;
                            c.V1 = lhs | rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
                            // Same two-step splice as the earlier loops, with the head address
                            // loaded fresh into A0 for this pass.
                            p.WriteU32(c.S1, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1, c.V1);
                            c.V0 = p.ReadU32(c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                            lhs = c.S1;
                            rhs = c.S2;
                            c.V1 = lhs & rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 17, 18, c.V1, lhs, rhs);
                            lhs = c.V0;
                            rhs = c.S4;
                            c.V0 = lhs & rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 20, c.V0, lhs, rhs);
                            lhs = c.V0;
                            rhs = c.V1;
                            c.V0 = lhs | rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                            p.WriteU32(c.A0, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
                            src = c.S1;
                            c.S1 = c.S1 + 20u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 20, c.S1, src);
                        }
                        // S0 is incremented after each pass and the loop stops at 12, so it makes
                        // two passes. V0 is set back to 10 because it held a splice result.
                        src = c.S0;
                        c.S0 = c.S0 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, src);
                        src = c.S0;
                        c.V0 = (int)c.S0 < 12 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 12, c.V0, src);
                        if (c.V0 == 0u) break;
                        c.V0 = 10u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    // A0 gets 16711680, and Hud_BuildNumbers0__Fi_Tail ORs in 65535 to finish the
                    // low-24 mask. Without this load, the tail's mask would be wrong.
                    c.V0 = 10u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.A0 = 16711680u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    Hud_BuildNumbers0__Fi_Tail(c, p);
                    return;
                }
                // Reached when the GP+6388 word is nonzero but the GP+5088 word is zero. Like the
                // zero-GP+6388 case, it leaves V0 at 2148597760 for the record path below.
                c.A0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            // Record path: V1 = 2148597760 + 17572, the same table that holds the 180-byte
            // records. Its word at +188 gates this path, and its 4-byte slots from +192 are
            // indexed by 4*S1.
            src = c.V0;
            c.V1 = c.V0 + 17572u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 17572, c.V1, src);
            c.V0 = p.ReadU32(c.V1 + 188u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 188u, c.V0);
            // A zero word returns with no tail; S0 is set to 4*S1 on both outcomes.
            if (c.V0 == 0u) {
                src = c.S1;
                c.S0 = c.S1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 17, 2, c.S0, src);
                return;
            }
            src = c.S1;
            c.S0 = c.S1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 17, 2, c.S0, src);
            lhs = c.S0;
            rhs = c.V1;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 3, c.V0, lhs, rhs);
            c.V0 = p.ReadU32(c.V0 + 192u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 192u, c.V0);
            // A nonzero per-index slot sends control to the distance path with A0 = S3+600. A zero
            // slot continues with the per-index pointer from the table at 2148597760 + 3340.
            if (c.V0 != 0u) {
                src = c.S3;
                c.A0 = c.S3 + 600u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 19, 600, c.A0, src);
            } else {
                src = c.S3;
                c.A0 = c.S3 + 600u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 19, 600, c.A0, src);
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                src = c.V0;
                c.V0 = c.V0 + 3340u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 3340, c.V0, src);
                lhs = c.S0;
                rhs = c.V0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, lhs, rhs);
                c.V1 = p.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0, c.V1);
                // The object pointed to by slot 4*S1 of the 3340 table must have a word at +924
                // greater than zero; otherwise the method returns.
                c.V0 = p.ReadU32(c.V1 + 924u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 924u, c.V0);
                if ((int)c.V0 <= 0) {
                    c.V0 = 4294901760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    return;
                }
                c.V0 = 4294901760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // V1 = the object's word at +916. The next two comparisons let the path continue
                // only when that value is in -38399..38399.
                c.V1 = p.ReadU32(c.V1 + 916u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 916u, c.V1);
                src = c.V0;
                // V0 = 4294901760 | 27136 = 4294928896, which is -38400 as a signed value. If the
                // +916 value is not greater than -38400, the method returns: -40000 returns here,
                // while -38399 continues.
                c.V0 = c.V0 | 27136u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 27136, c.V0, src);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
                if (c.V0 == 0u) {
                    src = 0u;
                    c.V0 = 38399u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 38399, c.V0, src);
                    return;
                }
                // Returns when 38399 < value, so 38399 continues and 38400 returns.
                src = 0u;
                c.V0 = 38399u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 38399, c.V0, src);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
                if (c.V0 != 0u) return;
                // This path also needs the GP+5088 word to be zero. A nonzero GP+5088 word returns
                // with no tail.
                c.V0 = p.ReadU32(c.GP + 5088u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 5088u, c.V0);
                if (c.V0 != 0u) {
                    c.V0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    return;
                }
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                src = c.V0;
                c.V0 = c.V0 + 14824u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 14824, c.V0, src);
                lhs = c.S0;
                rhs = c.V0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, lhs, rhs);
                // The word at 2148597760 + 14824 + 4*S1 + 44 must also be zero; a nonzero value
                // returns with no tail.
                c.V0 = p.ReadU32(c.V0 + 44u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 44u, c.V0);
                if (c.V0 != 0u) return;
                // The sign of the +916 value picks the word copied to S3+212. It comes from
                // 2148597760 + 10388 when the value is zero or positive, and from 2148597760 +
                // 10408 when negative.
                if ((int)c.V1 >= 0) {
                    c.V0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = p.ReadU32(c.V0 + 10388u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 10388u, c.V0);
                    p.WriteU32(c.S3 + 212u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 212u, c.V0);
                } else {
                    c.V0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = p.ReadU32(c.V0 + 10408u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 10408u, c.V0);
                    p.WriteU32(c.S3 + 212u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 212u, c.V0);
                }
                src = c.S3;
                // S0 becomes the entry cursor at S3+600, and the 3340-table pointer is fetched
                // again because V1 has been reused.
                c.S0 = c.S3 + 600u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 19, 600, c.S0, src);
                c.V1 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                src = c.V1;
                c.V1 = c.V1 + 3340u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 3340, c.V1, src);
                src = c.S1;
                c.V0 = c.S1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 2, c.V0, src);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                c.V0 = p.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                // Hud_BuildTimeString receives A0 = S3+600 and A1 = the same +916 value that
                // passed the range checks above.
                c.A1 = p.ReadU32(c.V0 + 916u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 916u, c.A1);
                // S1 counts from 30 to the bound 37, so this loop links seven entries from S3+600
                // to S3+720. Here S0 is the entry cursor and A0 holds the head address.
                c.S1 = 30u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                c.RA = 2148357940u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Hud_BuildTimeString__FP4SPRTi(c, m);
                c.A1 = 16711680u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                src = c.A1;
                c.A1 = c.A1 | 65535u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 65535, c.A1, src);
                c.A2 = 4278190080u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                c.A0 = 528482304u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A0 = p.ReadU32(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0, c.A0);
                // A1 is the low-24 mask and A2 the top-byte mask. Both are set after the call, so
                // the values the call leaves in them do not matter.
                while (true) {
                    Interrupts.Poll(c, m);
                    src = c.S1;
                    c.S1 = c.S1 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, src);
                    c.V1 = p.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
                    c.V0 = p.ReadU32(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                    lhs = c.V1;
                    rhs = c.A2;
                    c.V1 = lhs & rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 6, c.V1, lhs, rhs);
                    lhs = c.V0;
                    rhs = c.A1;
                    c.V0 = lhs & rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 5, c.V0, lhs, rhs);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs | rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
                    p.WriteU32(c.S0, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0, c.V1);
                    lhs = c.S0;
                    rhs = c.A1;
                    c.V1 = lhs & rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 16, 5, c.V1, lhs, rhs);
                    c.V0 = p.ReadU32(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                    lhs = c.V0;
                    rhs = c.A2;
                    c.V0 = lhs & rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 6, c.V0, lhs, rhs);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs | rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                    p.WriteU32(c.A0, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
                    src = c.S1;
                    c.V0 = (int)c.S1 < 37 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 37, c.V0, src);
                    if (c.V0 == 0u) break;
                    src = c.S0;
                    c.S0 = c.S0 + 20u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 20, c.S0, src);
                }
                src = c.S0;
                c.S0 = c.S0 + 20u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 20, c.S0, src);
                // Same two-pass group at S3+200 as on the GP+6388 path, with S1 as the counter and
                // S0 as the entry cursor.
                c.S1 = 10u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                c.S2 = 16711680u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
                src = c.S2;
                c.S2 = c.S2 | 65535u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(18, 18, 65535, c.S2, src);
                c.S4 = 4278190080u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(20, c.S4);
                src = c.S3;
                c.V0 = c.S3 + 200u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 19, 200, c.V0, src);
                lhs = c.V0;
                rhs = c.S2;
                c.S7 = lhs & rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(23, 2, 18, c.S7, lhs, rhs);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                c.V0 = 10u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                while (true) {
                    Interrupts.Poll(c, m);
                    // As before, the first pass (S1 equal to 10) links S3+200 between
                    // Hud_GoTpage(0) and Hud_GoTpage(1), and the second pass links S3+220.
                    if (c.S1 == c.V0) {
                        c.A0 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                        c.RA = 2148358072u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        Hud_GoTpage__Fi(c, m);
                        c.A1 = 528482304u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                        c.A1 = p.ReadU32(c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1, c.A1);
                        c.V1 = p.ReadU32(c.S3 + 200u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 200u, c.V1);
                        c.V0 = p.ReadU32(c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                        lhs = c.V1;
                        rhs = c.S4;
                        c.V1 = lhs & rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 20, c.V1, lhs, rhs);
                        lhs = c.V0;
                        rhs = c.S2;
                        c.V0 = lhs & rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 18, c.V0, lhs, rhs);
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V1 = lhs | rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
                        p.WriteU32(c.S3 + 200u, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S3 + 200u, c.V1);
                        c.V0 = p.ReadU32(c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                        c.A0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        lhs = c.V0;
                        rhs = c.S4;
                        c.V0 = lhs & rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 20, c.V0, lhs, rhs);
                        lhs = c.V0;
                        rhs = c.S7;
                        c.V0 = lhs | rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 23, c.V0, lhs, rhs);
                        p.WriteU32(c.A1, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
                        c.RA = 2148358128u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        Hud_GoTpage__Fi(c, m);
                        src = c.S0;
                        c.S0 = c.S0 + 20u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 20, c.S0, src);
                    } else {
                        c.A0 = 528482304u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        c.A0 = p.ReadU32(c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0, c.A0);
                        c.V1 = p.ReadU32(c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
                        c.V0 = p.ReadU32(c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                        lhs = c.V1;
                        rhs = c.S4;
                        c.V1 = lhs & rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 20, c.V1, lhs, rhs);
                        lhs = c.V0;
                        rhs = c.S2;
                        c.V0 = lhs & rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 18, c.V0, lhs, rhs);
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V1 = lhs | rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
                        p.WriteU32(c.S0, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0, c.V1);
                        c.V0 = p.ReadU32(c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                        lhs = c.S0;
                        rhs = c.S2;
                        c.V1 = lhs & rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 16, 18, c.V1, lhs, rhs);
                        lhs = c.V0;
                        rhs = c.S4;
                        c.V0 = lhs & rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 20, c.V0, lhs, rhs);
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = lhs | rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                        p.WriteU32(c.A0, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
                        src = c.S0;
                        c.S0 = c.S0 + 20u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 20, c.S0, src);
                    }
                    src = c.S1;
                    c.S1 = c.S1 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, src);
                    src = c.S1;
                    c.V0 = (int)c.S1 < 12 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 12, c.V0, src);
                    if (c.V0 == 0u) break;
                    c.V0 = 10u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                c.V0 = 10u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.A0 = 16711680u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                // The tail links S5+72 and S6+72, and the body does nothing further after it.
                Hud_BuildNumbers0__Fi_Tail(c, p);
                return;
            }
            // Distance path, reached when the per-index slot at +192 is nonzero. A0 is S3+600, set
            // in the branch that led here, and A1 is the index.
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.RA = 2148358224u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Hud_BuildDistanceString__FP4SPRTi(c, m);
            // V0 holds Hud_BuildDistanceString's result. A zero result returns without linking
            // anything or running the tail.
            if (c.V0 == 0u) {
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                return;
            }
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            src = c.V0;
            c.V0 = c.V0 + 3340u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 3340, c.V0, src);
            lhs = c.S0;
            rhs = c.V0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, lhs, rhs);
            // S0 serves as the 4*S1 slot offset set before the call. The 3340-table pointer is
            // followed to its word at +920.
            c.V0 = p.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            c.V0 = p.ReadU32(c.V0 + 920u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 920u, c.V0);
            // The sign of the +920 word picks the S3+212 value from +10388 or +10408, just as the
            // +916 word does on the record path.
            if ((int)c.V0 >= 0) {
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = p.ReadU32(c.V0 + 10388u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 10388u, c.V0);
                p.WriteU32(c.S3 + 212u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 212u, c.V0);
            } else {
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = p.ReadU32(c.V0 + 10408u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 10408u, c.V0);
                p.WriteU32(c.S3 + 212u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 212u, c.V0);
            }
            // S0 counts from 30 to the bound 35, linking five entries from S3+600 to S3+680.
            c.S0 = 30u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            c.A2 = 528482304u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            c.A2 = p.ReadU32(c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2, c.A2);
            c.A1 = 16711680u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            src = c.A1;
            c.A1 = c.A1 | 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 65535, c.A1, src);
            c.A3 = 4278190080u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
            src = c.S3;
            c.A0 = c.S3 + 600u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 19, 600, c.A0, src);
            // Same splice as the GP+6388 path's loop: A1 and A3 are the masks and A2 is the head
            // address.
            while (true) {
                Interrupts.Poll(c, m);
                src = c.S0;
                c.S0 = c.S0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, src);
                c.V1 = p.ReadU32(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                c.V0 = p.ReadU32(c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
                lhs = c.V1;
                rhs = c.A3;
                c.V1 = lhs & rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 7, c.V1, lhs, rhs);
                lhs = c.V0;
                rhs = c.A1;
                c.V0 = lhs & rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 5, c.V0, lhs, rhs);
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs | rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
                p.WriteU32(c.A0, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
                lhs = c.A0;
                rhs = c.A1;
                c.V1 = lhs & rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 4, 5, c.V1, lhs, rhs);
                c.V0 = p.ReadU32(c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
                lhs = c.V0;
                rhs = c.A3;
                c.V0 = lhs & rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 7, c.V0, lhs, rhs);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs | rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                p.WriteU32(c.A2, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2, c.V0);
                src = c.S0;
                c.V0 = (int)c.S0 < 35 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 35, c.V0, src);
                if (c.V0 == 0u) break;
                src = c.A0;
                c.A0 = c.A0 + 20u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 20, c.A0, src);
            }
            src = c.A0;
            c.A0 = c.A0 + 20u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 20, c.A0, src);
            // Same two-pass group at S3+200 as on the other paths, followed by the tail.
            c.S0 = 10u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            c.S2 = 16711680u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
            src = c.S2;
            c.S2 = c.S2 | 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(18, 18, 65535, c.S2, src);
            c.S4 = 4278190080u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(20, c.S4);
            src = c.S3;
            c.V0 = c.S3 + 200u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 19, 200, c.V0, src);
            lhs = c.V0;
            rhs = c.S2;
            c.S7 = lhs & rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(23, 2, 18, c.S7, lhs, rhs);
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
            c.V0 = 10u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            while (true) {
                Interrupts.Poll(c, m);
                // The first pass (S0 equal to 10) carries the two Hud_GoTpage calls; the second
                // pass links S3+220 directly.
                if (c.S0 == c.V0) {
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    c.RA = 2148358432u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Hud_GoTpage__Fi(c, m);
                    c.A1 = 528482304u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    c.A1 = p.ReadU32(c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1, c.A1);
                    c.V1 = p.ReadU32(c.S3 + 200u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 200u, c.V1);
                    c.V0 = p.ReadU32(c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                    lhs = c.V1;
                    rhs = c.S4;
                    c.V1 = lhs & rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 20, c.V1, lhs, rhs);
                    lhs = c.V0;
                    rhs = c.S2;
                    c.V0 = lhs & rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 18, c.V0, lhs, rhs);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs | rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
                    p.WriteU32(c.S3 + 200u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S3 + 200u, c.V1);
                    c.V0 = p.ReadU32(c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                    c.A0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    lhs = c.V0;
                    rhs = c.S4;
                    c.V0 = lhs & rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 20, c.V0, lhs, rhs);
                    lhs = c.V0;
                    rhs = c.S7;
                    c.V0 = lhs | rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 23, c.V0, lhs, rhs);
                    p.WriteU32(c.A1, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
                    c.RA = 2148358488u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Hud_GoTpage__Fi(c, m);
                    src = c.S1;
                    c.S1 = c.S1 + 20u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 20, c.S1, src);
                } else {
                    c.A0 = 528482304u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.A0 = p.ReadU32(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0, c.A0);
                    c.V1 = p.ReadU32(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
                    c.V0 = p.ReadU32(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                    lhs = c.V1;
                    rhs = c.S4;
                    c.V1 = lhs & rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 20, c.V1, lhs, rhs);
                    lhs = c.V0;
                    rhs = c.S2;
                    c.V0 = lhs & rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 18, c.V0, lhs, rhs);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs | rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
                    p.WriteU32(c.S1, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1, c.V1);
                    c.V0 = p.ReadU32(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                    lhs = c.S1;
                    rhs = c.S2;
                    c.V1 = lhs & rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 17, 18, c.V1, lhs, rhs);
                    lhs = c.V0;
                    rhs = c.S4;
                    c.V0 = lhs & rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 20, c.V0, lhs, rhs);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs | rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                    p.WriteU32(c.A0, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
                    src = c.S1;
                    c.S1 = c.S1 + 20u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 20, c.S1, src);
                }
                src = c.S0;
                c.S0 = c.S0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, src);
                src = c.S0;
                c.V0 = (int)c.S0 < 12 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 12, c.V0, src);
                if (c.V0 == 0u) break;
                c.V0 = 10u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            c.V0 = 10u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.A0 = 16711680u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // Reached with A0 = 16711680 and S5 and S6 as set at the start of the body.
            Hud_BuildNumbers0__Fi_Tail(c, p);
        }

        /// <summary>
        /// Links two more entries right after the head at 528482304: first S5+72, then S6+72. As a
        /// result S6+72 comes first in the chain and points at S5+72. It needs A0 = 16711680 on
        /// entry and S5 and S6 as the body set them, and it writes no S register.
        /// </summary>
        private static void Hud_BuildNumbers0__Fi_Tail(CpuContext c, PSMemory p) {
            uint src, lhs, rhs;
            src = c.A0;
            // A0 becomes the low-24 mask 16777215, and A2 is the top-byte mask 4278190080.
            c.A0 = c.A0 | 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 65535, c.A0, src);
            c.A2 = 4278190080u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            c.A1 = 528482304u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            // The head address is read fresh from 528482304, since the body's calls come before
            // the tail.
            c.A1 = p.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1, c.A1);
            // The entry word at S5+72 takes the head's old low 24 bits and keeps its own top byte.
            c.V1 = p.ReadU32(c.S5 + 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S5 + 72u, c.V1);
            c.V0 = p.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
            lhs = c.V1;
            rhs = c.A2;
            c.V1 = lhs & rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 6, c.V1, lhs, rhs);
            lhs = c.V0;
            rhs = c.A0;
            c.V0 = lhs & rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, lhs, rhs);
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = lhs | rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
            // V0 keeps the address S5+72 so its low 24 bits can become the head's new link once
            // the entry word has been written.
            src = c.S5;
            c.V0 = c.S5 + 72u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 21, 72, c.V0, src);
            p.WriteU32(c.S5 + 72u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S5 + 72u, c.V1);
            c.V1 = p.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
            lhs = c.V0;
            rhs = c.A0;
            c.V0 = lhs & rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, lhs, rhs);
            lhs = c.V1;
            rhs = c.A2;
            c.V1 = lhs & rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 6, c.V1, lhs, rhs);
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = lhs | rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
            // The head now points at S5+72; V1 holds the word just written, and the next splice
            // uses it.
            p.WriteU32(c.A1, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1, c.V1);
            // S6+72 takes its link from V1, the head word just written, whose low 24 bits are the
            // address S5+72.
            c.V0 = p.ReadU32(c.S6 + 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 72u, c.V0);
            lhs = c.V1;
            rhs = c.A0;
            c.V1 = lhs & rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 4, c.V1, lhs, rhs);
            lhs = c.V0;
            rhs = c.A2;
            c.V0 = lhs & rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 6, c.V0, lhs, rhs);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs | rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
            // S6+72 is written before the head is updated, so the chain runs head, S6+72, S5+72,
            // then the old first entry.
            p.WriteU32(c.S6 + 72u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S6 + 72u, c.V0);
            src = c.S6;
            c.V0 = c.S6 + 72u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 22, 72, c.V0, src);
            c.V1 = p.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
            lhs = c.V0;
            rhs = c.A0;
            c.V0 = lhs & rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, lhs, rhs);
            lhs = c.V1;
            rhs = c.A2;
            c.V1 = lhs & rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 6, c.V1, lhs, rhs);
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = lhs | rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
            // Final head write: its low 24 bits become the address S6+72, and its top byte is
            // kept.
            p.WriteU32(c.A1, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1, c.V1);
        }
    }
}
