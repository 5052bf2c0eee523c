/*
 * Picks a direction vector for the object at index A0 and passes it to Camera_AcquireTarget,
 * working on emulated MIPS registers in CpuContext and on PSMemory. With a nonzero A2 it copies
 * the three words at offset 264 of that object into a 12-byte per-index entry and returns.
 * Otherwise it starts from those same three words and scans a pointer list of other objects. A
 * candidate wins if its signed halfword at offset 8 is within a circular distance below 11 of the
 * object's own, its normalized offset from the point at A1 passes an intarccos test, and it is the
 * nearest so far. The per-index entry is then moved toward the chosen vector by fixedmult with
 * 19660, and a vector from that entry to the point is built. A switch on a halfword of a 272-byte
 * record may change the vector's middle component before Camera_AcquireTarget runs.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Context;
using RecompOne.Runtime;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// A0 is an index and is kept in FP for the whole call. A1 is the address of three 32-bit
        /// words and is kept in S7. A nonzero A2 selects the short copy-only path. The cast below
        /// throws InvalidCastException if m is not a PSMemory. RA, FP and S0 to S7 are saved on
        /// entry and reloaded at the shared end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Camera_OpponentLookBehind__FiP8coorddefi_Orig(CpuContext c, IMemory m)
        {
            // Every memory access below goes through b, the PSMemory view of m.
            var b = (PSMemory)m;
            // prev, lhs and rhs only hold operand values taken before an operation, so the Pgxp
            // mirror calls can receive both the inputs and the result.
            uint prev;
            uint lhs;
            uint rhs;
            // The 96-byte frame is laid out as follows: SP+16 holds the fifth argument for
            // Camera_AcquireTarget, SP+24..32 the working vector, SP+40..48 a candidate's
            // direction vector, and SP+56..92 the saved S0 to S7, FP and RA.
            prev = c.SP;
            c.SP = c.SP - 96u;
            // Each block guarded by Pgxp.CpuTracking mirrors the operation just performed into
            // PgxpCpu using MIPS register numbers: 29 is SP, 30 FP, 31 RA, 16 to 23 S0 to S7, 2
            // and 3 V0 and V1, 4 to 7 A0 to A3.
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, -96, c.SP, prev);
            b.WriteU32(c.SP + 88u, c.FP);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(30, c.SP + 88u, c.FP);
            // FP is used as a general register holding the A0 index, because A0 itself is
            // overwritten by later call arguments.
            c.FP = c.A0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(30, 4, c.FP);
            b.WriteU32(c.SP + 84u, c.S7);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(23, c.SP + 84u, c.S7);
            // S7 keeps the A1 point address across the calls to Math_NormalizeVector, fixedmult
            // and intarccos, which under the MIPS convention need not preserve A registers.
            c.S7 = c.A1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(23, 5, c.S7);
            b.WriteU32(c.SP + 80u, c.S6);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(22, c.SP + 80u, c.S6);
            // S6 is the best circular distance found so far. Starting it at 11 means only a
            // candidate with a distance below 11 can ever replace the default vector.
            c.S6 = 11u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(22, c.S6);
            // RA is saved in the top slot, SP+92, because each call below loads its own return
            // address into RA.
            b.WriteU32(c.SP + 92u, c.RA);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(31, c.SP + 92u, c.RA);
            b.WriteU32(c.SP + 76u, c.S5);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(21, c.SP + 76u, c.S5);
            b.WriteU32(c.SP + 72u, c.S4);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(20, c.SP + 72u, c.S4);
            b.WriteU32(c.SP + 68u, c.S3);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(19, c.SP + 68u, c.S3);
            b.WriteU32(c.SP + 64u, c.S2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(18, c.SP + 64u, c.S2);
            b.WriteU32(c.SP + 60u, c.S1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(17, c.SP + 60u, c.S1);
            b.WriteU32(c.SP + 56u, c.S0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(16, c.SP + 56u, c.S0);
            // A nonzero A2 takes the copy-only path, and zero runs the search, smoothing and the
            // Camera_AcquireTarget call. Both paths end at the shared register restore.
            if (c.A2 != 0u)
            {
                // A1 becomes the base of a table of 12-byte entries, 3368 bytes below 0x80140000,
                // with one entry per index.
                c.A1 = 2148794368u; // 0x80140000
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(5, c.A1);
                prev = c.A1;
                c.A1 = c.A1 - 3368u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(5, 5, -3368, c.A1, prev);
                prev = c.FP;
                // V1 = index * 12, built as ((index << 1) + index) << 2. For index 2 that is (4 +
                // 2) * 4 = 24, the third entry.
                c.V1 = c.FP << 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(3, 30, 1, c.V1, prev);
                lhs = c.V1;
                rhs = c.FP;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(3, 3, 30, c.V1, lhs, rhs);
                prev = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(3, 3, 2, c.V1, prev);
                // 0x80110000 + 3340 is a table of 32-bit pointers with one per index. index * 4
                // selects this index's pointer, and the load below fetches it.
                c.A0 = 2148597760u; // 0x80110000
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(4, c.A0);
                prev = c.A0;
                c.A0 = c.A0 + 3340u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 4, 3340, c.A0, prev);
                prev = c.FP;
                c.V0 = c.FP << 2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 30, 2, c.V0, prev);
                lhs = c.V0;
                rhs = c.A0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
                // V0 now holds this object's pointer, and its words at offsets 264, 268 and 272
                // are the source vector.
                c.V0 = b.ReadU32(c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.V0, c.V0);
                lhs = c.V1;
                rhs = c.A1;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(3, 3, 5, c.V1, lhs, rhs);
                // All three source words are read before any write, then stored whole into the
                // entry, with no smoothing on this path.
                c.T0 = b.ReadU32(c.V0 + 264u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(8, c.V0 + 264u, c.T0);
                c.T1 = b.ReadU32(c.V0 + 268u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(9, c.V0 + 268u, c.T1);
                c.T2 = b.ReadU32(c.V0 + 272u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(10, c.V0 + 272u, c.T2);
                // The destination is V1, the entry address computed above, at offsets 0, 4 and 8.
                b.WriteU32(c.V1, c.T0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(8, c.V1, c.T0);
                b.WriteU32(c.V1 + 4u, c.T1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(9, c.V1 + 4u, c.T1);
                b.WriteU32(c.V1 + 8u, c.T2);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(10, c.V1 + 8u, c.T2);
            }
            else
            {
                // This is the same pointer-table lookup as above, but the slot address is kept in
                // A0 and later in S4, so the loop can reread the pointer through it on every pass.
                c.V0 = 2148597760u; // 0x80110000
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                prev = c.V0;
                c.V0 = c.V0 + 3340u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 2, 3340, c.V0, prev);
                prev = c.FP;
                c.V1 = c.FP << 2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(3, 30, 2, c.V1, prev);
                lhs = c.V1;
                rhs = c.V0;
                c.A0 = lhs + rhs;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(4, 3, 2, c.A0, lhs, rhs);
                c.V0 = b.ReadU32(c.A0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.A0, c.V0);
                // The word at 0x80140000 - 9496 is the number of entries in the candidate list
                // scanned below, and it is compared as a signed value.
                c.V1 = 2148794368u; // 0x80140000
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(3, c.V1);
                c.V1 = b.ReadU32(c.V1 - 9496u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(3, c.V1 - 9496u, c.V1);
                // The object's own words at 264..272 are copied to SP+24..32 as the default
                // vector, which is used unchanged if no candidate passes every test.
                c.T0 = b.ReadU32(c.V0 + 264u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(8, c.V0 + 264u, c.T0);
                c.T1 = b.ReadU32(c.V0 + 268u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(9, c.V0 + 268u, c.T1);
                c.T2 = b.ReadU32(c.V0 + 272u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(10, c.V0 + 272u, c.T2);
                b.WriteU32(c.SP + 24u, c.T0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(8, c.SP + 24u, c.T0);
                b.WriteU32(c.SP + 28u, c.T1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(9, c.SP + 28u, c.T1);
                b.WriteU32(c.SP + 32u, c.T2);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(10, c.SP + 32u, c.T2);
                // S5 counts loop passes, starting from 0.
                c.S5 = 0u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(21, 0, c.S5);
                // A count of zero or a negative count skips the scan entirely and leaves the
                // default vector in place.
                if ((int)c.V1 > 0)
                {
                    c.S4 = c.A0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(20, 4, c.S4);
                    // S3 walks a list of 32-bit object pointers starting at 0x80110000 + 3232,
                    // advancing four bytes per entry.
                    c.V0 = 2148597760u; // 0x80110000
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(2, c.V0);
                    prev = c.V0;
                    c.S3 = c.V0 + 3232u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(19, 2, 3232, c.S3, prev);
                    // Each pass handles one list entry, and interrupts are polled at the start of
                    // every pass before any of its memory reads.
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.A1 = b.ReadU32(c.S3);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(5, c.S3, c.A1);
                        c.V0 = b.ReadU32(c.S4);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(2, c.S4, c.V0);
                        // An entry whose pointer equals the object's own pointer is skipped, so
                        // the object never picks itself, and any repeat of that pointer in the
                        // list is skipped as well.
                        if (c.A1 != c.V0)
                        {
                            // Both objects' halfwords at offset 8 are read sign-extended to 32
                            // bits, so values above 32767 in memory count as negative.
                            c.V1 = (uint)(short)b.ReadU16(c.A1 + 8u);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lh(3, c.A1 + 8u, c.V1);
                            c.V0 = (uint)(short)b.ReadU16(c.V0 + 8u);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lh(2, c.V0 + 8u, c.V0);
                            c.A0 = 2148794368u; // 0x80140000
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lui(4, c.A0);
                            // A0 is the wrap length for that halfword, read fresh on each pass
                            // from 0x80140000 - 9540.
                            c.A0 = b.ReadU32(c.A0 - 9540u);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lw(4, c.A0 - 9540u, c.A0);
                            lhs = c.V1;
                            rhs = c.V0;
                            // S2 = candidate minus own. V0 takes a copy, so the negation below
                            // works on V0 while S2 still holds the sign for the test.
                            c.S2 = lhs - rhs;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sub(18, 3, 2, c.S2, lhs, rhs);
                            c.V0 = c.S2;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Move(2, 18, c.V0);
                            // This takes the absolute value of the difference: a negative value is
                            // negated, and V1 and S2 both hold the result afterwards.
                            if ((int)c.S2 < 0)
                            {
                                lhs = 0u;
                                rhs = c.V0;
                                c.V0 = lhs - rhs;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
                            }
                            c.V1 = c.V0;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Move(3, 2, c.V1);
                            // V0 = A0 / 2, rounded toward zero. Adding the sign bit before the
                            // arithmetic shift gives 7 -> 3 and -7 -> -3, where a plain shift
                            // would give -4 for the second.
                            prev = c.A0;
                            c.V0 = c.A0 >> 31;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Srl(2, 4, 31, c.V0, prev);
                            lhs = c.A0;
                            rhs = c.V0;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Add(2, 4, 2, c.V0, lhs, rhs);
                            prev = c.V0;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sra(2, 2, 1, c.V0, prev);
                            lhs = c.V0;
                            rhs = c.V1;
                            // V0 = 1 when half the wrap length is below the absolute difference,
                            // which selects the wrapped distance below.
                            c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
                            c.S2 = c.V1;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Move(18, 3, c.S2);
                            // When the direct distance exceeds half the wrap length, the distance
                            // the other way round, A0 - |diff|, is used instead. For example, with
                            // A0 = 100, own value 95 and candidate 3: |diff| = 92, half = 50, 50 <
                            // 92, so S2 = 100 - 92 = 8.
                            if (c.V0 != 0u)
                            {
                                lhs = c.A0;
                                rhs = c.V1;
                                c.V1 = lhs - rhs;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Sub(3, 4, 3, c.V1, lhs, rhs);
                                c.S2 = c.V1;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Move(18, 3, c.S2);
                            }
                            prev = c.S2;
                            // Only candidates with a circular distance below 11 get the costlier
                            // direction test.
                            c.V0 = (uint)((int)c.S2 < 11 ? 1 : 0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Slti(2, 18, 11, c.V0, prev);
                            if (c.V0 != 0u)
                            {
                                // SP+40..48 gets the point at S7 minus the candidate's words at
                                // offsets 160, 164 and 168, one component at a time. The first
                                // component reads through A1, and the other two reload the
                                // candidate pointer from S3 because V1 is reused.
                                c.V0 = b.ReadU32(c.S7);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(2, c.S7, c.V0);
                                c.V1 = b.ReadU32(c.A1 + 160u);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(3, c.A1 + 160u, c.V1);
                                lhs = c.V0;
                                rhs = c.V1;
                                c.V0 = lhs - rhs;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                b.WriteU32(c.SP + 40u, c.V0);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Sw(2, c.SP + 40u, c.V0);
                                c.V1 = b.ReadU32(c.S3);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(3, c.S3, c.V1);
                                c.V0 = b.ReadU32(c.S7 + 4u);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(2, c.S7 + 4u, c.V0);
                                c.V1 = b.ReadU32(c.V1 + 164u);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(3, c.V1 + 164u, c.V1);
                                lhs = c.V0;
                                rhs = c.V1;
                                c.V0 = lhs - rhs;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                b.WriteU32(c.SP + 44u, c.V0);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Sw(2, c.SP + 44u, c.V0);
                                c.V1 = b.ReadU32(c.S3);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(3, c.S3, c.V1);
                                c.V0 = b.ReadU32(c.S7 + 8u);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(2, c.S7 + 8u, c.V0);
                                c.V1 = b.ReadU32(c.V1 + 168u);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(3, c.V1 + 168u, c.V1);
                                prev = c.SP;
                                // A0 points at SP+40 for Math_NormalizeVector. The code reads
                                // SP+40..48 back afterwards, so whatever the callee leaves there
                                // is the vector used in the dot product and possibly kept as the
                                // result.
                                c.A0 = c.SP + 40u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Addi(4, 29, 40, c.A0, prev);
                                lhs = c.V0;
                                rhs = c.V1;
                                c.V0 = lhs - rhs;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                b.WriteU32(c.SP + 48u, c.V0);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Sw(2, c.SP + 48u, c.V0);
                                // Before each call, RA is loaded with the MIPS return address of
                                // that call site, as a jal would set it.
                                c.RA = 2148030420u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(31, c.RA);
                                Math_NormalizeVector__FP8coorddef(c, m);
                                // This forms the dot product of that vector with the object's own
                                // words at 264, 268 and 272. Each fixedmult gets the object's
                                // component in A0 and the vector's component in A1, and returns in
                                // V0. The first two results are held in S1 and S0 because the next
                                // call overwrites V0, and the object pointer is reloaded through
                                // S4 before each call.
                                c.V0 = b.ReadU32(c.S4);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(2, c.S4, c.V0);
                                c.A1 = b.ReadU32(c.SP + 40u);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(5, c.SP + 40u, c.A1);
                                c.A0 = b.ReadU32(c.V0 + 264u);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(4, c.V0 + 264u, c.A0);
                                c.RA = 2148030440u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(31, c.RA);
                                fixedmult(c, m);
                                c.V1 = b.ReadU32(c.S4);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(3, c.S4, c.V1);
                                c.A1 = b.ReadU32(c.SP + 44u);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(5, c.SP + 44u, c.A1);
                                c.A0 = b.ReadU32(c.V1 + 268u);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(4, c.V1 + 268u, c.A0);
                                c.S1 = c.V0;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Move(17, 2, c.S1);
                                c.RA = 2148030460u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(31, c.RA);
                                fixedmult(c, m);
                                c.V1 = b.ReadU32(c.S4);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(3, c.S4, c.V1);
                                c.A1 = b.ReadU32(c.SP + 48u);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(5, c.SP + 48u, c.A1);
                                c.A0 = b.ReadU32(c.V1 + 272u);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(4, c.V1 + 272u, c.A0);
                                c.S0 = c.V0;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Move(16, 2, c.S0);
                                c.RA = 2148030480u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(31, c.RA);
                                fixedmult(c, m);
                                // S1 = first + second + third product. It stays in S1 so intarccos
                                // can be called on it more than once.
                                lhs = c.S1;
                                rhs = c.S0;
                                c.S1 = lhs + rhs;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Add(17, 17, 16, c.S1, lhs, rhs);
                                lhs = c.S1;
                                rhs = c.V0;
                                c.S1 = lhs + rhs;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Add(17, 17, 2, c.S1, lhs, rhs);
                                c.A0 = c.S1;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Move(4, 17, c.A0);
                                c.RA = 2148030496u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(31, c.RA);
                                // The first intarccos result is used only for its sign. Each
                                // branch calls intarccos again with the same S1 and tests the
                                // magnitude: r < 128 when positive, -r < 128 otherwise. If both
                                // calls return the same r, the pair amounts to |r| < 128.
                                intarccos(c, m);
                                if ((int)c.V0 > 0)
                                {
                                    c.A0 = c.S1;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Move(4, 17, c.A0);
                                    c.RA = 2148030512u;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Const(31, c.RA);
                                    intarccos(c, m);
                                    prev = c.V0;
                                    c.V0 = (uint)((int)c.V0 < 128 ? 1 : 0);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Slti(2, 2, 128, c.V0, prev);
                                }
                                else
                                {
                                    c.A0 = c.S1;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Move(4, 17, c.A0);
                                    c.RA = 2148030528u;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Const(31, c.RA);
                                    intarccos(c, m);
                                    lhs = 0u;
                                    rhs = c.V0;
                                    c.V0 = lhs - rhs;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
                                    prev = c.V0;
                                    c.V0 = (uint)((int)c.V0 < 128 ? 1 : 0);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Slti(2, 2, 128, c.V0, prev);
                                }
                                // A candidate whose angle test fails is not taken, whatever its
                                // distance.
                                if (c.V0 == 0u)
                                {
                                    lhs = c.S2;
                                    rhs = c.S6;
                                    c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Slt(2, 18, 22, c.V0, lhs, rhs);
                                }
                                else
                                {
                                    // A candidate that passes is taken only if its distance is
                                    // strictly below the best so far, so on a tie the earlier list
                                    // entry stays.
                                    lhs = c.S2;
                                    rhs = c.S6;
                                    c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Slt(2, 18, 22, c.V0, lhs, rhs);
                                    if (c.V0 != 0u)
                                    {
                                        // Its direction vector replaces the working vector at
                                        // SP+24..32, and S6 becomes its distance, so a later
                                        // candidate must be nearer still.
                                        c.T0 = b.ReadU32(c.SP + 40u);
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Lw(8, c.SP + 40u, c.T0);
                                        c.T1 = b.ReadU32(c.SP + 44u);
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Lw(9, c.SP + 44u, c.T1);
                                        c.T2 = b.ReadU32(c.SP + 48u);
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Lw(10, c.SP + 48u, c.T2);
                                        b.WriteU32(c.SP + 24u, c.T0);
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Sw(8, c.SP + 24u, c.T0);
                                        b.WriteU32(c.SP + 28u, c.T1);
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Sw(9, c.SP + 28u, c.T1);
                                        b.WriteU32(c.SP + 32u, c.T2);
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Sw(10, c.SP + 32u, c.T2);
                                        c.S6 = c.S2;
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Move(22, 18, c.S6);
                                    }
                                }
                            }
                        }
                        // The count is reloaded from memory on every pass rather than kept in a
                        // register.
                        c.V0 = 2148794368u; // 0x80140000
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(2, c.V0);
                        c.V0 = b.ReadU32(c.V0 - 9496u);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(2, c.V0 - 9496u, c.V0);
                        // S5 is incremented before the compare. With a count of 3, the passes run
                        // for S5 = 0, 1 and 2, and the loop exits when S5 reaches 3.
                        prev = c.S5;
                        c.S5 = c.S5 + 1u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(21, 21, 1, c.S5, prev);
                        lhs = c.S5;
                        rhs = c.V0;
                        c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Slt(2, 21, 2, c.V0, lhs, rhs);
                        // A zero V0 means S5 is no longer below the count, so the scan ends.
                        if (c.V0 == 0u)
                            break;
                        // The pointer advances to the next list entry only when another pass
                        // follows.
                        prev = c.S3;
                        c.S3 = c.S3 + 4u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(19, 19, 4, c.S3, prev);
                    }
                    prev = c.S3;
                    c.S3 = c.S3 + 4u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(19, 19, 4, c.S3, prev);
                }
                // S0 = 0x80140000 - 3368 + index * 12, the same 12-byte per-index entry that the
                // copy-only path writes.
                c.V0 = 2148794368u; // 0x80140000
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                prev = c.V0;
                c.V0 = c.V0 - 3368u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 2, -3368, c.V0, prev);
                prev = c.FP;
                c.S0 = c.FP << 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(16, 30, 1, c.S0, prev);
                lhs = c.S0;
                rhs = c.FP;
                c.S0 = lhs + rhs;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(16, 16, 30, c.S0, lhs, rhs);
                prev = c.S0;
                c.S0 = c.S0 << 2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(16, 16, 2, c.S0, prev);
                lhs = c.S0;
                rhs = c.V0;
                c.S0 = lhs + rhs;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(16, 16, 2, c.S0, lhs, rhs);
                // Smoothing runs one component at a time. A0 = working component minus stored
                // component, fixedmult scales that difference with A1 = 19660, and the result is
                // added to the stored component. The next stored component is loaded into A0
                // before the current one is written back; they are different words, so this order
                // does not change the values.
                c.V0 = b.ReadU32(c.SP + 24u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.SP + 24u, c.V0);
                c.A0 = b.ReadU32(c.S0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(4, c.S0, c.A0);
                c.A1 = 19660u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(5, c.A1);
                lhs = c.V0;
                rhs = c.A0;
                c.A0 = lhs - rhs;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(4, 2, 4, c.A0, lhs, rhs);
                c.RA = 2148030648u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.V1 = b.ReadU32(c.S0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(3, c.S0, c.V1);
                c.A0 = b.ReadU32(c.S0 + 4u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(4, c.S0 + 4u, c.A0);
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                b.WriteU32(c.S0, c.V1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(3, c.S0, c.V1);
                // The second component, at offset 4, goes through the same steps, and A0 already
                // holds the stored value loaded before the previous write.
                c.V0 = b.ReadU32(c.SP + 28u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.SP + 28u, c.V0);
                c.A1 = 19660u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(5, c.A1);
                lhs = c.V0;
                rhs = c.A0;
                c.A0 = lhs - rhs;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(4, 2, 4, c.A0, lhs, rhs);
                c.RA = 2148030680u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.V1 = b.ReadU32(c.S0 + 4u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(3, c.S0 + 4u, c.V1);
                c.A0 = b.ReadU32(c.S0 + 8u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(4, c.S0 + 8u, c.A0);
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                b.WriteU32(c.S0 + 4u, c.V1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(3, c.S0 + 4u, c.V1);
                // The third component, at offset 8, completes the update of the entry.
                c.V0 = b.ReadU32(c.SP + 32u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.SP + 32u, c.V0);
                c.A1 = 19660u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(5, c.A1);
                lhs = c.V0;
                rhs = c.A0;
                c.A0 = lhs - rhs;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(4, 2, 4, c.A0, lhs, rhs);
                c.RA = 2148030712u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.V1 = b.ReadU32(c.S0 + 8u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(3, c.S0 + 8u, c.V1);
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                b.WriteU32(c.S0 + 8u, c.V1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(3, c.S0 + 8u, c.V1);
                // The working vector at SP+24..32 is overwritten with the point at S7 minus the
                // updated entry, one component at a time, so it now runs from the smoothed entry
                // to the point.
                c.V0 = b.ReadU32(c.S7);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.S7, c.V0);
                c.V1 = b.ReadU32(c.S0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(3, c.S0, c.V1);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                b.WriteU32(c.SP + 24u, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.SP + 24u, c.V0);
                c.V0 = b.ReadU32(c.S7 + 4u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.S7 + 4u, c.V0);
                c.V1 = b.ReadU32(c.S0 + 4u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(3, c.S0 + 4u, c.V1);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                b.WriteU32(c.SP + 28u, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.SP + 28u, c.V0);
                c.V0 = b.ReadU32(c.S7 + 8u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.S7 + 8u, c.V0);
                c.V1 = b.ReadU32(c.S0 + 8u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(3, c.S0 + 8u, c.V1);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                // 0x80110000 + 1392 is the base of 272-byte records, and index * 272 is built as
                // ((index << 4) + index) << 4. For example, index 1 gives 17 << 4 = 272.
                c.V1 = 2148597760u; // 0x80110000
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(3, c.V1);
                prev = c.V1;
                c.V1 = c.V1 + 1392u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(3, 3, 1392, c.V1, prev);
                b.WriteU32(c.SP + 32u, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.SP + 32u, c.V0);
                prev = c.FP;
                c.V0 = c.FP << 4;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 30, 4, c.V0, prev);
                lhs = c.V0;
                rhs = c.FP;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 2, 30, c.V0, lhs, rhs);
                prev = c.V0;
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 2, 4, c.V0, prev);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                // The halfword at offset 112 is read zero-extended. Subtracting 2, then shifting
                // left 16 and arithmetically right 16, sign-extends the low 16 bits, so a stored 0
                // becomes -2 rather than 65534.
                c.V0 = b.ReadU16(c.V0 + 112u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lh(2, c.V0 + 112u, c.V0);
                prev = c.V0;
                c.V0 = c.V0 - 2u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 2, -2, c.V0, prev);
                prev = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 2, 16, c.V0, prev);
                prev = c.V0;
                c.V1 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(3, 2, 16, c.V1, prev);
                prev = c.V1;
                // The unsigned compare below 6 checks both bounds at once, because a negative
                // value becomes a large unsigned number. Only stored halfwords 2 to 7 reach the
                // jump table, and all others go straight to the call setup.
                c.V0 = (uint)(c.V1 < 6u ? 1 : 0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sltiu(2, 3, 6, c.V0, prev);
                if (c.V0 == 0u)
                {
                    c.V0 = 2147811328u; // 0x80050000
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    // The jump table sits at 0x80050000 + 24776 with four bytes per case. V1 * 4
                    // indexes it, and the loaded word is an address that selects which block below
                    // runs.
                    c.V0 = 2147811328u; // 0x80050000
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(2, c.V0);
                    prev = c.V0;
                    c.V0 = c.V0 + 24776u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(2, 2, 24776, c.V0, prev);
                    prev = c.V1;
                    c.V1 = c.V1 << 2;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(3, 3, 2, c.V1, prev);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                    c.V0 = b.ReadU32(c.V1);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(2, c.V1, c.V0);
                    // The loaded address is compared against fixed values, and each recognized
                    // value maps to an inline block.
                    uint target = c.V0;
                    if (target == 2148032328u || target == 2148032336u)
                    {
                        if (target == 2148032328u)
                        {
                            b.WriteU32(c.S1, 0u);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sw(0, c.S1, 0u);
                        }
                        else
                        {
                            c.V0 = 2148597760u; // 0x80110000
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lui(2, c.V0);
                            prev = c.V0;
                            c.V0 = c.V0 + 1392u;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Addi(2, 2, 1392, c.V0, prev);
                            prev = c.S0;
                            c.V1 = c.S0 << 4;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sll(3, 16, 4, c.V1, prev);
                            lhs = c.V1;
                            rhs = c.S0;
                            c.V1 = lhs + rhs;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Add(3, 3, 16, c.V1, lhs, rhs);
                            prev = c.V1;
                            c.V1 = c.V1 << 4;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sll(3, 3, 4, c.V1, prev);
                            lhs = c.V1;
                            rhs = c.V0;
                            c.V1 = lhs + rhs;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                            c.V0 = b.ReadU32(c.V1);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lw(2, c.V1, c.V0);
                            prev = c.V0;
                            c.V0 = c.V0 + 172u;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Addi(2, 2, 172, c.V0, prev);
                            b.WriteU32(c.S1, c.V0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sw(2, c.S1, c.V0);
                        }
                        c.RA = b.ReadU32(c.SP + 32u);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(31, c.SP + 32u, c.RA);
                        c.S1 = b.ReadU32(c.SP + 28u);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(17, c.SP + 28u, c.S1);
                        c.S0 = b.ReadU32(c.SP + 24u);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(16, c.SP + 24u, c.S0);
                        prev = c.SP;
                        c.SP = c.SP + 40u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(29, 29, 40, c.SP, prev);
                        return;
                    }
                    // Any table address not matched here is passed to Dispatcher.Call, and this
                    // method returns right after that call.
                    if (target != 2148030872u && target != 2148030888u && target != 2148030904u)
                    {
                        Dispatcher.Call(c, m, c.V0);
                        return;
                    }
                    // Each of the three inline cases adds a constant to the middle component at
                    // SP+28. Here the OR builds 0xFFFEB334, which as a signed int is -131072 +
                    // 45876 = -85196.
                    if (target == 2148030872u)
                    {
                        c.V1 = 4294836224u; // 0xfffe0000
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(3, c.V1);
                        c.V0 = b.ReadU32(c.SP + 28u);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(2, c.SP + 28u, c.V0);
                        prev = c.V1;
                        c.V1 = c.V1 | 45876u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Ori(3, 3, 45876, c.V1, prev);
                    }
                    else
                    {
                        // This case first subtracts 26214 and then shares the next case's
                        // addition, for a total change of -26214 - 104857 = -131071.
                        if (target == 2148030888u)
                        {
                            c.V0 = b.ReadU32(c.SP + 28u);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lw(2, c.SP + 28u, c.V0);
                            prev = c.V0;
                            c.V0 = c.V0 - 26214u;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Addi(2, 2, -26214, c.V0, prev);
                            b.WriteU32(c.SP + 28u, c.V0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sw(2, c.SP + 28u, c.V0);
                        }
                        // 0xFFFE0000 | 26215 is 0xFFFE6667, which as a signed int is -131072 +
                        // 26215 = -104857.
                        c.V1 = 4294836224u; // 0xfffe0000
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(3, c.V1);
                        c.V0 = b.ReadU32(c.SP + 28u);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(2, c.SP + 28u, c.V0);
                        prev = c.V1;
                        c.V1 = c.V1 | 26215u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Ori(3, 3, 26215, c.V1, prev);
                    }
                    // The adjusted middle component is written back before the call setup passes
                    // the address SP+24.
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    b.WriteU32(c.SP + 28u, c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, c.SP + 28u, c.V0);
                }
                // The constant 1 at SP+16 is the fifth argument, placed where the MIPS o32
                // convention puts arguments beyond A0 to A3.
                c.V0 = 1u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                b.WriteU32(c.SP + 16u, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                // A0 = the index, A1 = SP+24 (the working vector), and A3 = this index's 272-byte
                // record plus 48 bytes, since 1440 - 1392 = 48.
                c.A0 = c.FP;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(4, 30, c.A0);
                prev = c.SP;
                c.A1 = c.SP + 24u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(5, 29, 24, c.A1, prev);
                prev = c.A0;
                c.V0 = c.A0 << 4;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 4, 4, c.V0, prev);
                lhs = c.V0;
                rhs = c.A0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
                prev = c.V0;
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 2, 4, c.V0, prev);
                c.A3 = 2148597760u; // 0x80110000
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(7, c.A3);
                prev = c.A3;
                c.A3 = c.A3 + 1440u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(7, 7, 1440, c.A3, prev);
                // A2 takes the point address from S7, the callee-saved copy of the A1 value this
                // method received.
                c.A2 = c.S7;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(6, 23, c.A2);
                lhs = c.V0;
                rhs = c.A3;
                c.A3 = lhs + rhs;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(7, 2, 7, c.A3, lhs, rhs);
                c.RA = 2148030972u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                // After Camera_AcquireTarget returns, nothing here reads V0; control falls through
                // to the register restore.
                Camera_AcquireTarget__FiP8coorddefT1P10matrixtdefi(c, m);
            }
            // Both paths join here. Every saved register is reloaded from the slot written on
            // entry, and the frame is released by adding 96 back to SP.
            c.RA = b.ReadU32(c.SP + 92u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, c.SP + 92u, c.RA);
            c.FP = b.ReadU32(c.SP + 88u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(30, c.SP + 88u, c.FP);
            c.S7 = b.ReadU32(c.SP + 84u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(23, c.SP + 84u, c.S7);
            c.S6 = b.ReadU32(c.SP + 80u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(22, c.SP + 80u, c.S6);
            c.S5 = b.ReadU32(c.SP + 76u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(21, c.SP + 76u, c.S5);
            c.S4 = b.ReadU32(c.SP + 72u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(20, c.SP + 72u, c.S4);
            c.S3 = b.ReadU32(c.SP + 68u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(19, c.SP + 68u, c.S3);
            c.S2 = b.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(18, c.SP + 64u, c.S2);
            c.S1 = b.ReadU32(c.SP + 60u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(17, c.SP + 60u, c.S1);
            c.S0 = b.ReadU32(c.SP + 56u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(16, c.SP + 56u, c.S0);
            prev = c.SP;
            c.SP = c.SP + 96u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, 96, c.SP, prev);
        }
    }
}
