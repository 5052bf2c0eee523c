/*
 * Updates one 8-byte record in a fixed table, using the object whose address arrives in A0. The
 * work is written as register-level steps over a CpuContext and a PSMemory view, and when
 * Pgxp.CpuTracking is on most steps are followed by a matching PgxpCpu call. The method reads an
 * index from the object and stops for indexes of 2 or more; if a global word is 2 or more, it
 * zeroes record bytes 1, 2 and 4. Otherwise it builds three scale factors from two per-index
 * tables and sets two levels from a state-selected jump-table entry. It raises those levels, and
 * may replace bytes 3 to 5, while scanning the object's 24-byte entries from last to first, then
 * scales the levels with fixedmult and writes them to bytes 1 and 2. Callee-saved registers live
 * in a 64-byte stack frame and are reloaded at the end, except on the Dispatcher.Call path.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Takes the object address in A0 and uses A0 to A3, V0, V1 and T0 as scratch; on the
        /// normal return RA, FP and S0 to S7 are reloaded and SP ends where it started.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Force_Update__FP8Car_tObj_Orig(CpuContext c, IMemory m) {
            // Every memory access goes through this cast, so m must be a PSMemory or the explicit
            // cast throws InvalidCastException.
            PSMemory b = (PSMemory)m;
            // prev, lhs and rhs keep a register's old inputs before it is overwritten, so the
            // PgxpCpu call can see both the inputs and the new value; addr plays the same role for
            // a computed address.
            uint prev, lhs, rhs, addr;
            // Allocates a 64-byte frame: offsets 24 to 60 receive the ten saved registers, and
            // offsets 16 and 20 later hold two scratch scale factors.
            prev = c.SP;
            c.SP = c.SP - 64u;
            // PgxpCpu calls take MIPS register numbers (29 SP, 4 A0, 5 A1, 6 A2, 31 RA and so on);
            // each one mirrors the step just done and is skipped entirely when tracking is off.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-64), c.SP, prev);
            // A2 keeps the object address for the whole method, because A0 is soon reused for
            // addresses, flags and call arguments.
            c.A2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
            // RA, FP and S7 down to S0 are saved because each of them is written later in this
            // method; the reloads at the end undo those writes in the same slots.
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

            // The word at object offset 596 is the index that selects both the record and the
            // per-index table entries.
            c.A1 = b.ReadU32(c.A2 + 596u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A2 + 596u, c.A1);
            prev = c.A1;
            // Unsigned compare, so only 0 and 1 pass; a negative int seen as a uint is huge and
            // fails, sending control straight to the register reloads.
            c.V0 = (uint)(c.A1 < 2u ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 5, (ushort)2, c.V0, prev);
            // The flag is captured before V0 is reused for the shifted index on the next step.
            bool validPad = c.V0 != 0u;
            prev = c.A1;
            // The record offset is index times 8; it is computed before the check but only used
            // when the index passes, e.g. index 1 gives offset 8.
            c.V0 = c.A1 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 3, c.V0, prev);

            if (validPad) {
                // The record table base is built from a high half plus a 16-bit offset, in the
                // usual lui/addi pattern.
                c.V1 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                prev = c.V1;
                c.V1 = c.V1 + 4176u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)4176, c.V1, prev);
                c.A0 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                // Reads a global word at a fixed address; the signed test below passes only values
                // below 2, negatives included.
                addr = c.A0 - 6440u;
                c.A0 = b.ReadU32(addr);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, addr, c.A0);
                prev = c.A0;
                // A0 becomes 1 when the global is below 2, so A0 == 0 below means the global is 2
                // or more.
                c.A0 = (uint)((int)c.A0 < 2 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(4, 4, (short)2, c.A0, prev);
                lhs = c.V0;
                rhs = c.V1;
                // S6 is the record address, table base + index*8; it stays fixed until the reloads
                // and every byte write goes through it.
                c.S6 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(22, 2, 3, c.S6, lhs, rhs);

                // With the global at 2 or more, bytes 1, 2 and 4 are zeroed, bytes 3 and 5 stay as
                // they were, and control falls to the reloads.
                if (c.A0 == 0u) {
                    b.WriteU8(c.S6 + 1u, (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S6 + 1u, 0u);
                    b.WriteU8(c.S6 + 2u, (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S6 + 2u, 0u);
                    b.WriteU8(c.S6 + 4u, (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S6 + 4u, 0u);
                } else {
                    // A second table with 4-byte stride per index; the words at +168 and +176 from
                    // index*4 supply the raw values for the three scale factors.
                    c.V1 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    prev = c.V1;
                    c.V1 = c.V1 + 17572u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)17572, c.V1, prev);
                    prev = c.A1;
                    c.V0 = c.A1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 2, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    // A1 and A3 are read together here, but A1 feeds the first two factors and A3
                    // only the third.
                    c.A1 = b.ReadU32(c.V0 + 168u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 168u, c.A1);
                    c.A3 = b.ReadU32(c.V0 + 176u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V0 + 176u, c.A3);

                    prev = c.A1;
                    // Each factor is (value + 16) times a constant built from shifts, adds and
                    // subtracts; a zero value gives 0, not 16 times the constant.
                    c.A0 = c.A1 + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 5, (short)16, c.A0, prev);
                    // The zero test uses the raw A1, not A1 + 16, so the + 16 only applies to
                    // nonzero values.
                    if (c.A1 == 0u) {
                        // Slot SP+16 holds the first factor, which later scales the level written
                        // to record byte 1; 0 here forces that level to 0.
                        b.WriteU32(c.SP + 16u, 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
                    } else {
                        // Trace with A0 = v + 16: 2A0 + A0 = 3A0, <<3 = 24A0, minus A0 = 23A0, <<7
                        // minus 23A0 = 2921A0, <<2 = 11684A0, plus A0 twice = 11686A0; v = 4
                        // stores 20 * 11686 = 233720. Products wrap at 32 bits.
                        prev = c.A0;
                        c.V1 = c.A0 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 1, c.V1, prev);
                        lhs = c.V1;
                        rhs = c.A0;
                        c.V1 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, lhs, rhs);
                        prev = c.V1;
                        c.V1 = c.V1 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 3, c.V1, prev);
                        lhs = c.V1;
                        rhs = c.A0;
                        c.V1 = lhs - rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, lhs, rhs);
                        prev = c.V1;
                        c.V0 = c.V1 << 7;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 7, c.V0, prev);
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = lhs - rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                        prev = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                        lhs = c.V0;
                        rhs = c.A0;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
                        lhs = c.V0;
                        rhs = c.A0;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
                        // The product is kept on the stack rather than in a register because the
                        // calls and loop below use most registers.
                        b.WriteU32(c.SP + 16u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                    }

                    prev = c.A1;
                    // The second factor uses the same +168 word with a different constant and goes
                    // to SP+20, for record byte 2.
                    c.V1 = c.A1 + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 5, (short)16, c.V1, prev);
                    // As with the first factor, a zero raw value stores 0 and later forces the
                    // byte-2 level to 0.
                    if (c.A1 == 0u) {
                        b.WriteU32(c.SP + 20u, 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20u, 0u);
                    } else {
                        // Trace with V1 = v + 16: 16V1 - V1 = 15V1, <<2 = 60V1, + V1 = 61V1, <<3 -
                        // V1 = 487V1, <<3 - V1 = 3895V1, <<1 = 7790V1; v = 4 stores 155800.
                        prev = c.V1;
                        c.V0 = c.V1 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, prev);
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = lhs - rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                        prev = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                        prev = c.V0;
                        c.V0 = c.V0 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, prev);
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = lhs - rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                        prev = c.V0;
                        c.V0 = c.V0 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, prev);
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = lhs - rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                        prev = c.V0;
                        c.V0 = c.V0 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, prev);
                        b.WriteU32(c.SP + 20u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
                    }

                    prev = c.A3;
                    // The third factor comes from the +176 word and stays in S7 through the entry
                    // scan.
                    c.V0 = c.A3 + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, (short)16, c.V0, prev);
                    // S7 = 0 turns off the record-byte-3 branch inside the scan, since that branch
                    // first tests S7.
                    if (c.A3 == 0u) {
                        c.S7 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(23, 0, c.S7);
                    } else {
                        prev = c.V0;
                        // Trace with V0 = w + 16: 9V0, <<3 + V0 = 73V0, <<5 + V0 = 2337V0, <<2 +
                        // V0 = 9349V0, then 9349V0 + 4 * 9349V0 = 46745V0; w = 4 gives S7 =
                        // 934900.
                        c.V1 = c.V0 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 3, c.V1, prev);
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V1 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                        prev = c.V1;
                        c.V1 = c.V1 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 3, c.V1, prev);
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V1 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                        prev = c.V1;
                        c.V1 = c.V1 << 5;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 5, c.V1, prev);
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V1 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                        prev = c.V1;
                        c.V1 = c.V1 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, prev);
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V1 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                        prev = c.V1;
                        c.V0 = c.V1 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, prev);
                        lhs = c.V1;
                        rhs = c.V0;
                        c.S7 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(23, 3, 2, c.S7, lhs, rhs);
                    }

                    // S4 and S3 are the levels for record bytes 1 and 2; both start at 0, and only
                    // the jump-table case or the entry scan raises them.
                    c.S4 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
                    // A nonzero halfword at object offset 380 skips the state lookup, so both
                    // levels enter the scan at 0.
                    c.V0 = b.ReadU16(c.A2 + 380u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 + 380u, c.V0);
                    c.S3 = c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 20, c.S3);
                    // Only in this branch does the word at object offset 448 choose a starting
                    // level.
                    if (c.V0 == 0u) {
                        c.V0 = b.ReadU32(c.A2 + 448u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 448u, c.V0);
                        prev = c.V0;
                        // Subtracting 2 and testing unsigned < 14 accepts states 2 to 15 only;
                        // states 0 and 1 wrap to large values, fail, and leave both levels at 0.
                        c.V1 = c.V0 - 2u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)(-2), c.V1, prev);
                        prev = c.V1;
                        c.V0 = (uint)(c.V1 < 14u ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)14, c.V0, prev);
                        // The flag is captured before V0 is overwritten with the jump-table base.
                        bool inTable = c.V0 != 0u;
                        c.V0 = 2147811328u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        bool keepS3 = false;
                        if (inTable) {
                            prev = c.V0;
                            c.V0 = c.V0 + 28672u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)28672, c.V0, prev);
                            prev = c.V1;
                            // The entry address is table base + (state - 2) * 4, so state 5 reads
                            // the fourth word.
                            c.V1 = c.V1 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, prev);
                            lhs = c.V1;
                            rhs = c.V0;
                            c.V1 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                            // The word read here is not called directly; it is compared with three
                            // fixed values, each handled inline.
                            c.V0 = b.ReadU32(c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                            // Matching is by exact value, so a table that holds any other word
                            // takes the Dispatcher path.
                            uint target = c.V0;
                            if (target == 2148317852u) {
                                // First target: S3 becomes min(|x| >> 2, bound), with x the signed
                                // word at object offset 1056, and S4 stays 0; the bound is the S3
                                // constant with bit 15 set.
                                c.S4 = 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
                                c.V1 = 458752u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                prev = c.V1;
                                c.V1 = c.V1 | 32768u;
                                if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)32768, c.V1, prev);
                                c.S3 = 458752u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
                                c.V0 = b.ReadU32(c.A2 + 1056u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 1056u, c.V0);
                                // Negating first makes the arithmetic shift act on a magnitude, so
                                // x = -40 and x = 40 both give 10.
                                if ((int)c.V0 < 0) {
                                    lhs = 0u;
                                    rhs = c.V0;
                                    c.V0 = lhs - rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
                                }
                                prev = c.V0;
                                c.V0 = (uint)((int)c.V0 >> 2);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, prev);
                                lhs = c.V1;
                                rhs = c.V0;
                                // V1 is 1 when the bound is below the shifted value; S3 then keeps
                                // the bound, otherwise it takes the value.
                                c.V1 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, lhs, rhs);
                                prev = c.S3;
                                c.S3 = c.S3 | 32768u;
                                if (Pgxp.CpuTracking) PgxpCpu.Ori(19, 19, (ushort)32768, c.S3, prev);
                                if (c.V1 == 0u) {
                                    c.S3 = c.V0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
                                }
                                // Marks S3 to be kept; every other case reaches the reset of S3
                                // below.
                                keepS3 = true;
                            } else if (target == 2148317912u) {
                                // Second target: S4 becomes min(|x| >> 1, its own bound), read
                                // from the same word at 1056, while S3 is reset to 0.
                                c.V1 = 327680u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                prev = c.V1;
                                c.V1 = c.V1 | 32768u;
                                if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)32768, c.V1, prev);
                                c.S4 = 327680u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(20, c.S4);
                                c.V0 = b.ReadU32(c.A2 + 1056u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 1056u, c.V0);
                                if ((int)c.V0 < 0) {
                                    lhs = 0u;
                                    rhs = c.V0;
                                    c.V0 = lhs - rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
                                }
                                prev = c.V0;
                                // Shifts by 1 here against 2 in the first case, so the same x
                                // gives twice the level before clamping.
                                c.V0 = (uint)((int)c.V0 >> 1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, prev);
                                lhs = c.V1;
                                rhs = c.V0;
                                c.V1 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, lhs, rhs);
                                prev = c.S4;
                                c.S4 = c.S4 | 32768u;
                                if (Pgxp.CpuTracking) PgxpCpu.Ori(20, 20, (ushort)32768, c.S4, prev);
                                if (c.V1 == 0u) {
                                    // Taken when the halved magnitude is at or below the bound;
                                    // otherwise S4 keeps the bound with bit 15 set.
                                    c.S4 = c.V0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(20, 2, c.S4);
                                }
                            } else if (target == 2148317968u) {
                                // Third target leaves both levels at 0.
                                c.S4 = 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
                            } else {
                                // Any other entry is run through Dispatcher.Call with the loaded
                                // word, and the method returns at once: the scan, the record
                                // writes and the register reloads of this method do not run on
                                // this path.
                                Dispatcher.Call(c, m, c.V0);
                                return;
                            }
                        }
                        // Reached when the state is out of range or when the second or third
                        // target matched.
                        if (!keepS3) {
                            c.S3 = 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
                        }
                    }

                    // The word at object offset 1940 counts 24-byte entries whose fields sit at
                    // offsets 1948, 1952 and 1960 from each entry base; zero skips the scan.
                    c.V0 = b.ReadU32(c.A2 + 1940u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 1940u, c.V0);
                    bool hasEntries = c.V0 != 0u;
                    prev = c.V0;
                    // S5 is the index of the current entry, starting at count - 1.
                    c.S5 = c.V0 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 2, (short)(-1), c.S5, prev);
                    // The test uses the count captured before S5 was formed, so a count of 0 never
                    // reaches the loop.
                    if (hasEntries) {
                        prev = 0u;
                        // FP holds 65535, added before each >> 16 of a negative product so the
                        // shift rounds toward zero rather than toward minus infinity.
                        c.FP = 65535u;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(30, 0, (ushort)65535, c.FP, prev);
                        prev = c.S5;
                        // S1 = object + (count - 1) * 24, with the multiply done as ((S5 * 2 + S5)
                        // << 3); count 3 gives object + 48, the last entry.
                        c.V0 = c.S5 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 21, 1, c.V0, prev);
                        lhs = c.V0;
                        rhs = c.S5;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 21, c.V0, lhs, rhs);
                        prev = c.V0;
                        c.V0 = c.V0 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, prev);
                        lhs = c.V0;
                        rhs = c.A2;
                        c.S1 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(17, 2, 6, c.S1, lhs, rhs);
                        // Walks the entries from last to first; Interrupts.Poll runs at the top of
                        // every pass, including the one that ends the loop.
                        while (true) {
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            // V0 is loaded with 18 before the exit test and only compared after
                            // it.
                            c.V0 = 18u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // The loop ends once S5 is negative as a signed int, so a count above
                            // 2^31 ends it on the first pass.
                            if ((int)c.S5 < 0) {
                                break;
                            }
                            // The type word of the current entry is at +1948 from S1.
                            c.V1 = b.ReadU32(c.S1 + 1948u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1948u, c.V1);
                            // Type 18 raises S4 to twice the entry's +1960 value when that is
                            // larger; type 20 does the same for S3.
                            bool isType18 = c.V1 == c.V0;
                            c.V0 = 20u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (isType18) {
                                c.V0 = b.ReadU32(c.S1 + 1960u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1960u, c.V0);
                                prev = c.V0;
                                c.V1 = c.V0 << 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, prev);
                                lhs = c.V1;
                                rhs = c.S4;
                                c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 20, c.V0, lhs, rhs);
                                // The test is doubled < current, and in that case the current
                                // level is kept, so the result is the signed maximum; e.g. S4 = 10
                                // and value 7 give 14.
                                if (c.V0 != 0u) {
                                    c.V1 = c.S4;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 20, c.V1);
                                }
                                c.S4 = c.V1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(20, 3, c.S4);
                            } else if (c.V1 == c.V0) {
                                c.V0 = b.ReadU32(c.S1 + 1960u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1960u, c.V0);
                                prev = c.V0;
                                c.V1 = c.V0 << 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, prev);
                                lhs = c.V1;
                                rhs = c.S3;
                                c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 19, c.V0, lhs, rhs);
                                if (c.V0 != 0u) {
                                    c.V1 = c.S3;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 19, c.V1);
                                }
                                c.S3 = c.V1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 3, c.S3);
                            } else if ((int)c.V1 < 0) {
                                c.V0 = 10u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                // With S7 = 0 the candidate computed below would always be 0, and
                                // this branch is skipped instead.
                                if (c.S7 != 0u) {
                                    c.V1 = b.ReadU32(c.S1 + 1952u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1952u, c.V1);
                                    // V0 is reloaded with 8 before the result of this test is
                                    // used, so the flag has to be captured first.
                                    bool isType10 = c.V1 == c.V0;
                                    c.V0 = 8u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    if (!isType10) {
                                        bool isType8 = c.V1 == c.V0;
                                        c.V0 = 131072u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                        if (!isType8) {
                                            // A0 is the entry's +1960 value and the bound is
                                            // 131072 with bit 15 set; a value at or below the
                                            // bound sets S2 to the value and S0 to 32.
                                            c.A0 = b.ReadU32(c.S1 + 1960u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 1960u, c.A0);
                                            prev = c.V0;
                                            c.V0 = c.V0 | 32768u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)32768, c.V0, prev);
                                            lhs = c.V0;
                                            rhs = c.A0;
                                            c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, lhs, rhs);
                                            c.S2 = 131072u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
                                            // V0 == 0 means the bound is not below the value, i.e.
                                            // the value is within the bound.
                                            if (c.V0 == 0u) {
                                                c.S2 = c.A0;
                                                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
                                                c.S0 = 32u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                                            } else {
                                                prev = c.S2;
                                                c.S2 = c.S2 | 32768u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Ori(18, 18, (ushort)32768, c.S2, prev);
                                                c.A1 = 131072u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                                                prev = c.A1;
                                                c.A1 = c.A1 | 32768u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, (ushort)32768, c.A1, prev);
                                                // RA is set to a fixed return address before each
                                                // call, the value a jump-and-link at this point
                                                // would leave for the callee.
                                                c.RA = 2148318192u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                                // A0 still holds the entry value and A1 the bound
                                                // when rdiv is called.
                                                rdiv(c, m);
                                                prev = c.V0;
                                                c.V0 = c.V0 << 5;
                                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, prev);
                                                // Negative results get FP added so that the >> 16
                                                // rounds toward zero.
                                                if ((int)c.V0 < 0) {
                                                    lhs = c.V0;
                                                    rhs = c.FP;
                                                    c.V0 = lhs + rhs;
                                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, lhs, rhs);
                                                }
                                                prev = c.V0;
                                                c.V0 = (uint)((int)c.V0 >> 16);
                                                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, prev);
                                                prev = c.V0;
                                                // Results of 97 or more set S0 to 96; smaller
                                                // results are produced again by a second rdiv with
                                                // the same inputs.
                                                c.V0 = (uint)((int)c.V0 < 97 ? 1 : 0);
                                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)97, c.V0, prev);
                                                bool belowCap = c.V0 != 0u;
                                                c.A1 = 131072u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                                                // A1 is set to the high half before the branch; only
                                                // the recompute path completes it with bit 15.
                                                if (!belowCap) {
                                                    c.S0 = 96u;
                                                    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                                                } else {
                                                    // A0 and A1 are reloaded rather than reused, so the
                                                    // second call does not depend on what the first left
                                                    // in them.
                                                    c.A0 = b.ReadU32(c.S1 + 1960u);
                                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 1960u, c.A0);
                                                    prev = c.A1;
                                                    c.A1 = c.A1 | 32768u;
                                                    if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, (ushort)32768, c.A1, prev);
                                                    c.RA = 2148318236u;
                                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                                    rdiv(c, m);
                                                    prev = c.V0;
                                                    c.V0 = c.V0 << 5;
                                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, prev);
                                                    // The sign is tested before the shift: S0 first
                                                    // takes the plain shift, then is redone with FP
                                                    // rounding only when the product was negative.
                                                    bool negative = (int)c.V0 < 0;
                                                    prev = c.V0;
                                                    c.S0 = (uint)((int)c.V0 >> 16);
                                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 2, 16, c.S0, prev);
                                                    if (negative) {
                                                        lhs = c.V0;
                                                        rhs = c.FP;
                                                        c.V0 = lhs + rhs;
                                                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, lhs, rhs);
                                                        prev = c.V0;
                                                        c.S0 = (uint)((int)c.V0 >> 16);
                                                        if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 2, 16, c.S0, prev);
                                                    }
                                                }
                                            }

                                            // The candidate for byte 3 is fixedmult(S2, S7) >> 16,
                                            // rounded toward zero; e.g. -65537 gives -1 instead of
                                            // -2.
                                            c.A0 = c.S2;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                                            c.A1 = c.S7;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 23, c.A1);
                                            c.RA = 2148318288u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            // S2 is either the entry value or the clamped bound,
                                            // so S7 always scales a value no larger than the
                                            // bound.
                                            fixedmult(c, m);
                                            c.V1 = c.V0;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                                            if ((int)c.V1 < 0) {
                                                lhs = c.V1;
                                                rhs = c.FP;
                                                c.V1 = lhs + rhs;
                                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 30, c.V1, lhs, rhs);
                                            }
                                            // Bytes 3 and 4 hold the last stored candidate and its
                                            // S0; they are read as 0 to 255 and compared as signed
                                            // ints.
                                            c.V0 = b.ReadU8(c.S6 + 3u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                            prev = c.V1;
                                            c.V1 = (uint)((int)c.V1 >> 16);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, prev);
                                            lhs = c.V0;
                                            rhs = c.V1;
                                            c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
                                            bool store;
                                            // The record is replaced when the candidate is above
                                            // byte 3, or when it is not but S0 is above byte 4.
                                            if (c.V0 != 0u) {
                                                prev = c.S0;
                                                c.V0 = (uint)((int)c.S0 >> 1);
                                                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 16, 1, c.V0, prev);
                                                store = true;
                                            } else {
                                                prev = c.S0;
                                                c.V0 = (uint)((int)c.S0 >> 1);
                                                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 16, 1, c.V0, prev);
                                                // The byte-4 comparison only breaks cases where the
                                                // candidate does not beat byte 3.
                                                c.V0 = b.ReadU8(c.S6 + 4u);
                                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                                lhs = c.V0;
                                                rhs = c.S0;
                                                c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 16, c.V0, lhs, rhs);
                                                store = c.V0 != 0u;
                                                prev = c.S0;
                                                c.V0 = (uint)((int)c.S0 >> 1);
                                                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 16, 1, c.V0, prev);
                                            }
                                            // Both branches leave V0 = S0 >> 1 here, and that
                                            // value is stored to byte 5.
                                            if (store) {
                                                // Writes S0 / 2 to byte 5, S0 to byte 4 and the
                                                // candidate to byte 3, each cut to its low 8 bits.
                                                b.WriteU8(c.S6 + 5u, (byte)c.V0);
                                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S6 + 5u, c.V0);
                                                b.WriteU8(c.S6 + 4u, (byte)c.S0);
                                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S6 + 4u, c.S0);
                                                b.WriteU8(c.S6 + 3u, (byte)c.V1);
                                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S6 + 3u, c.V1);
                                            }
                                        }
                                    }
                                }
                            }
                            prev = c.S1;
                            // Every branch of the entry checks ends here: S1 steps back 24 bytes
                            // and S5 drops by one.
                            c.S1 = c.S1 - 24u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)(-24), c.S1, prev);
                            prev = c.S5;
                            c.S5 = c.S5 - 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)(-1), c.S5, prev);
                        }
                    }

                    // The byte-1 level is clamped to 655360 before scaling, and a zero factor at
                    // SP+16 forces it to 0.
                    c.T0 = b.ReadU32(c.SP + 16u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 16u, c.T0);
                    c.A0 = c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                    // The factor is reloaded from the stack because the scan used the registers
                    // that could have held it.
                    if (c.T0 == 0u) {
                        c.S4 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
                    } else {
                        // V0 < A0 holds when the level exceeds the bound, so A0 becomes min(S4,
                        // 655360).
                        c.V0 = 655360u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        lhs = c.V0;
                        rhs = c.A0;
                        c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, lhs, rhs);
                        if (c.V0 != 0u) {
                            c.A0 = 655360u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        }
                        c.A1 = b.ReadU32(c.SP + 16u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 16u, c.A1);
                        c.RA = 2148318416u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // fixedmult(level, factor) is shifted right by 16, with the same
                        // round-toward-zero correction for negatives, to give the final S4.
                        fixedmult(c, m);
                        c.A0 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                        bool negative = (int)c.A0 < 0;
                        prev = c.A0;
                        c.S4 = (uint)((int)c.A0 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(20, 4, 16, c.S4, prev);
                        // The correction uses a freshly loaded 65535, because FP is set only when
                        // the scan ran.
                        if (negative) {
                            prev = 0u;
                            c.V0 = 65535u;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)65535, c.V0, prev);
                            lhs = c.A0;
                            rhs = c.V0;
                            c.A0 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, lhs, rhs);
                            prev = c.A0;
                            c.S4 = (uint)((int)c.A0 >> 16);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(20, 4, 16, c.S4, prev);
                        }
                    }

                    // The byte-2 level follows the same steps with bound 983040 and the factor
                    // from SP+20.
                    c.T0 = b.ReadU32(c.SP + 20u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 20u, c.T0);
                    c.A0 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                    // A zero factor gives 0 whatever S3 reached in the jump-table case or the
                    // scan.
                    if (c.T0 == 0u) {
                        c.S3 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
                    } else {
                        c.V0 = 983040u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        lhs = c.V0;
                        rhs = c.A0;
                        c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, lhs, rhs);
                        if (c.V0 != 0u) {
                            c.A0 = 983040u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        }
                        c.A1 = b.ReadU32(c.SP + 20u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 20u, c.A1);
                        c.RA = 2148318496u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        fixedmult(c, m);
                        c.A0 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                        bool negative = (int)c.A0 < 0;
                        prev = c.A0;
                        c.S3 = (uint)((int)c.A0 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(19, 4, 16, c.S3, prev);
                        if (negative) {
                            prev = 0u;
                            c.V0 = 65535u;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)65535, c.V0, prev);
                            lhs = c.A0;
                            rhs = c.V0;
                            c.A0 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, lhs, rhs);
                            prev = c.A0;
                            c.S3 = (uint)((int)c.A0 >> 16);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(19, 4, 16, c.S3, prev);
                        }
                    }

                    // Only the low 8 bits of each level are written, so a level of 300 stores 44.
                    b.WriteU8(c.S6 + 1u, (byte)c.S4);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S6 + 1u, c.S4);
                    b.WriteU8(c.S6 + 2u, (byte)c.S3);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S6 + 2u, c.S3);
                }
            }

            // Reloads the saved registers from the same slots they were saved to; the failed index
            // check, the zeroing path and the full update all reach this point.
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
            prev = c.SP;
            // Frees the 64-byte frame, leaving SP as it was on entry.
            c.SP = c.SP + 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)64, c.SP, prev);
        }
    }
}
