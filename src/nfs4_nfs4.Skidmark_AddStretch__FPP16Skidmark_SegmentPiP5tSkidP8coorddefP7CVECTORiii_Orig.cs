/*
 * Appends skid-mark entries for one stretch to a chunk. Entries are 28 bytes each, laid out from
 * chunk offset 16, and a signed 16-bit count sits at chunk offset 12. The tSkid word at offset 20
 * and, when it is nonzero, a comparison of tSkid offset 24 with the global word at GP+5492 choose
 * one of three paths: add a pair, add one linked entry, or add a pair after re-seeding the current
 * entry from the tSkid. Every path calls Skidmark_CheckChunk for the chunk, fills entries through
 * CalcStartSegment or CalcOneSegment, stores a four-byte colour and an int in them, links them,
 * writes results through the first two arguments and raises the count.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
public static partial class nfs4_nfs4 {
    /// <summary>
    /// Arguments follow the MIPS convention. A0 and A1 are pointers written near the end, A2 is the
    /// tSkid record and A3 the coorddef. The caller's stack slots SP+16 to SP+28 hold the CVECTOR
    /// pointer and three ints; after the 64-byte frame is made they are read here as SP+80 to
    /// SP+92.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Skidmark_AddStretch__FPP16Skidmark_SegmentPiP5tSkidP8coorddefP7CVECTORiii_Orig(CpuContext c, IMemory m) {
        // All memory access below goes through b. The cast throws InvalidCastException if m is any
        // other IMemory implementation.
        PSMemory b = (PSMemory)m;
        uint prev = c.SP;
        // In the 64-byte frame, SP+16 and SP+20 are outgoing slots for the callees' fifth and
        // sixth parameters, and SP+24 to SP+56 keep S0 to S7 and RA.
        c.SP -= 64u;
        // Each PgxpCpu call repeats the register or memory step just made for the precision
        // tracker, and runs only while Pgxp.CpuTracking is on.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-64), c.SP, prev);
        // Save callee-saved registers and load the stack arguments
        b.WriteU32(c.SP + 40u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 40u, c.S4);
        // S4 holds the fifth argument, the address of the four colour bytes copied into new
        // entries.
        c.S4 = b.ReadU32(c.SP + 80u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 80u, c.S4);
        b.WriteU32(c.SP + 36u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36u, c.S3);
        // S3 holds the sixth argument, which is handed on unchanged as the last stack argument of
        // CalcStartSegment or CalcOneSegment.
        c.S3 = b.ReadU32(c.SP + 84u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 84u, c.S3);
        b.WriteU32(c.SP + 44u, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 44u, c.S5);
        // S5 holds the seventh argument, stored at offset 20 of the entries this call adds, except
        // where the third path takes that value from the tSkid.
        c.S5 = b.ReadU32(c.SP + 88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 88u, c.S5);
        b.WriteU32(c.SP + 48u, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 48u, c.S6);
        // S6 keeps A0, the place that receives the address of the last entry written.
        c.S6 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(22, 4, c.S6);
        b.WriteU32(c.SP + 52u, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 52u, c.S7);
        // S7 keeps A1, the place that receives the global word from GP+5492.
        c.S7 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(23, 5, c.S7);
        b.WriteU32(c.SP + 32u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32u, c.S2);
        // S2 keeps the tSkid pointer. Its offsets 12, 16, 20 and 24 are read below, but none of
        // them is written directly here.
        c.S2 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 6, c.S2);
        b.WriteU32(c.SP + 28u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
        b.WriteU32(c.SP + 56u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 56u, c.RA);
        b.WriteU32(c.SP + 24u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
        // tSkid offset 20 points at a previously written entry. Zero means no entry is linked yet
        // and selects the first path.
        c.V0 = b.ReadU32(c.S2 + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 20u, c.V0);
        // The eighth argument goes straight into A2. A2 is not touched again before either
        // CheckChunk call, so this value becomes their third argument.
        c.A2 = b.ReadU32(c.SP + 92u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 92u, c.A2);
        // S1 keeps the coorddef pointer for CheckChunk and the segment calculations.
        c.S1 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 7, c.S1);
        // The first and third paths fall into the tail with V0 holding seven times the index of
        // the entry the tail writes first. The tail then finishes the multiply by 28. The extend
        // path clears this flag because its V0 already holds the new count.
        bool appendPair = true;
        if (c.V0 == 0u) {
            // No current segment: start a new stretch
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            // Before the call, RA is loaded with this call site's fixed return address, as a jal
            // would set it.
            c.RA = 2148400084u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Skidmark_CheckChunk is called with the coorddef, 2 and the eighth argument. Its V0
            // result is kept in S0 as the chunk that every later entry address is built from.
            Skidmark_CheckChunk__FP8coorddefii(c, m);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            // The count is a signed halfword at chunk offset 12. Its value n is the index of the
            // first free entry.
            c.V0 = (uint)(short)b.ReadU16(c.S0 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 12u, c.V0);
            c.A3 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 18, c.A3);
            // These two slots become CalcStartSegment's fifth and sixth parameters: the coorddef
            // and the S3 int.
            b.WriteU32(c.SP + 16u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 16u, c.S1);
            b.WriteU32(c.SP + 20u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 20u, c.S3);
            // The offset is 28n, built as (n<<3)-n = 7n and then shifted left by 2. For n=3 that
            // gives 84, so A0 = S0+100 (entry 3) and A1 = S0+84+44 = S0+128 (entry 4), because 44
            // is 16 plus one 28-byte entry.
            c.A1 = c.V0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 2, 3, c.A1, c.V0);
            prev = c.A1;
            c.A1 = prev - c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 2, c.A1, prev, c.V0);
            prev = c.A1;
            c.A1 = c.A1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, prev);
            c.A0 = c.A1 + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 5, (short)16, c.A0, c.A1);
            prev = c.A0;
            c.A0 = c.S0 + prev;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 4, c.A0, c.S0, prev);
            prev = c.A1;
            c.A1 = c.A1 + 44u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)44, c.A1, prev);
            prev = c.A1;
            c.A1 = c.S0 + prev;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 16, 5, c.A1, c.S0, prev);
            c.RA = 2148400140u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // CalcStartSegment receives entry n, entry n+1, the chunk, the tSkid, the coorddef and
            // the S3 int. A, V and T registers may change across the call, so the count is read
            // again afterwards.
            CalcStartSegment__FP16Skidmark_SegmentT0P8coorddefN22i(c, m);
            // V1 and V0 are set to S0 plus 28(n+1) and S0 plus 28n, which is each entry's address
            // minus 16. That is why +32, +36 and +40 below reach entry offsets 16, 20 and 24.
            c.A0 = (uint)(short)b.ReadU16(c.S0 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0 + 12u, c.A0);
            c.V0 = c.A0 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)1, c.V0, c.A0);
            c.V1 = c.V0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 3, c.V1, c.V0);
            prev = c.V1;
            c.V1 = prev - c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, prev, c.V0);
            prev = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, prev);
            prev = c.V1;
            c.V1 = c.S0 + prev;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 16, 3, c.V1, c.S0, prev);
            c.V0 = c.A0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 3, c.V0, c.A0);
            prev = c.V0;
            c.V0 = prev - c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, prev, c.A0);
            prev = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            prev = c.V0;
            c.V0 = c.S0 + prev;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, c.S0, prev);
            // Copy the colour into the next segment, then into the current one
            c.T0 = b.ReadWordLeft(c.T0, c.S4 + 3u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = b.ReadWordRight(c.T0, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            b.WriteWordLeft(c.V1 + 35u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 35u, c.T0);
            b.WriteWordRight(c.V1 + 32u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 32u, c.T0);
            // Entry n takes its colour from entry n+1, just written from S4, so both entries end
            // up with the same four bytes.
            c.T0 = b.ReadWordLeft(c.T0, c.V1 + 35u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = b.ReadWordRight(c.T0, c.V1 + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            b.WriteWordLeft(c.V0 + 35u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 35u, c.T0);
            b.WriteWordRight(c.V0 + 32u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 32u, c.T0);
            c.A0 = (uint)(short)b.ReadU16(c.S0 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0 + 12u, c.A0);
            c.V1 = c.A0 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, (short)1, c.V1, c.A0);
            c.V0 = c.V1 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, c.V1);
            prev = c.V0;
            c.V0 = prev - c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1);
            prev = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            prev = c.V0;
            c.V0 = c.S0 + prev;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, c.S0, prev);
            // Entry n+1 gets S5 at offset 20.
            b.WriteU32(c.V0 + 36u, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.V0 + 36u, c.S5);
            // The multiply is left at 7n on purpose. The tail shifts it by 2, writes S5 into entry
            // n as well, links n to n+1 and adds 2 to the count.
            c.V0 = c.A0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 3, c.V0, c.A0);
            prev = c.V0;
            c.V0 = prev - c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, prev, c.A0);
        } else {
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 2148400280u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // This CheckChunk call takes the same arguments as in the first path. Its V0 result is
            // copied into S0 after the tSkid and global loads.
            Skidmark_CheckChunk__FP8coorddefii(c, m);
            // tSkid offset 24 is compared with the global word at GP+5492, the same word later
            // written through S7.
            c.A0 = b.ReadU32(c.S2 + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 24u, c.A0);
            c.V1 = b.ReadU32(c.GP + 5492u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 5492u, c.V1);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            // When the words match, only one entry, index n, is added, and it is chained after the
            // entry that tSkid offset 20 points to.
            if (c.A0 == c.V1) {
                // Same frame as the last stretch: extend the current segment
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                c.A2 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
                c.V0 = (uint)(short)b.ReadU16(c.S0 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 12u, c.V0);
                c.A3 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 17, c.A3);
                b.WriteU32(c.SP + 16u, c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 16u, c.S3);
                // A0 becomes S0+28n+16, entry n. CalcOneSegment receives entry n, the chunk, the
                // tSkid, the coorddef and, through SP+16, the S3 int.
                c.A0 = c.V0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 3, c.A0, c.V0);
                prev = c.A0;
                c.A0 = prev - c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, prev, c.V0);
                prev = c.A0;
                c.A0 = c.A0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, prev);
                prev = c.A0;
                c.A0 = c.A0 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)16, c.A0, prev);
                prev = c.A0;
                c.A0 = c.S0 + prev;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 4, c.A0, c.S0, prev);
                c.RA = 2148400344u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CalcOneSegment__FP16Skidmark_SegmentP8coorddefN21i(c, m);
                c.V1 = (uint)(short)b.ReadU16(c.S0 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 12u, c.V1);
                c.V0 = c.V1 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, c.V1);
                prev = c.V0;
                c.V0 = prev - c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1);
                prev = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                prev = c.V0;
                c.V0 = c.S0 + prev;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, c.S0, prev);
                // Entry n's colour comes straight from the fifth argument's four bytes.
                c.T0 = b.ReadWordLeft(c.T0, c.S4 + 3u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                c.T0 = b.ReadWordRight(c.T0, c.S4);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                b.WriteWordLeft(c.V0 + 35u, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 35u, c.T0);
                b.WriteWordRight(c.V0 + 32u, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 32u, c.T0);
                c.V1 = (uint)(short)b.ReadU16(c.S0 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 12u, c.V1);
                c.V0 = c.V1 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, c.V1);
                prev = c.V0;
                c.V0 = prev - c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1);
                prev = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                prev = c.V0;
                c.V0 = c.S0 + prev;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, c.S0, prev);
                // Entry n gets S5 at offset 20.
                b.WriteU32(c.V0 + 36u, c.S5);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.V0 + 36u, c.S5);
                c.V1 = (uint)(short)b.ReadU16(c.S0 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 12u, c.V1);
                c.V0 = c.V1 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, c.V1);
                prev = c.V0;
                c.V0 = prev - c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1);
                prev = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                prev = c.V0;
                c.V0 = c.V0 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)16, c.V0, prev);
                // The entry named by tSkid offset 20 gets the address of entry n in its offset-24
                // link word. For n=5 the value stored is S0+156.
                c.V1 = b.ReadU32(c.S2 + 20u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 20u, c.V1);
                prev = c.V0;
                c.V0 = c.S0 + prev;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, c.S0, prev);
                b.WriteU32(c.V1 + 24u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 24u, c.V0);
                c.V1 = (uint)(short)b.ReadU16(c.S0 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 12u, c.V1);
                c.V0 = c.V1 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, c.V1);
                prev = c.V0;
                c.V0 = prev - c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1);
                prev = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                prev = c.V0;
                c.V0 = c.S0 + prev;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, c.S0, prev);
                // Entry n's link word is zeroed, so it ends the chain.
                b.WriteU32(c.V0 + 40u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 40u, 0u);
                c.V1 = (uint)(short)b.ReadU16(c.S0 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 12u, c.V1);
                c.V0 = c.V1 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, c.V1);
                prev = c.V0;
                c.V0 = prev - c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1);
                prev = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                prev = c.V0;
                c.V0 = c.V0 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)16, c.V0, prev);
                prev = c.V0;
                c.V0 = c.S0 + prev;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, c.S0, prev);
                // Entry n's address is written through the first argument, and the global word
                // through the second.
                b.WriteU32(c.S6, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S6, c.V0);
                c.V0 = b.ReadU32(c.GP + 5492u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 5492u, c.V0);
                b.WriteU32(c.S7, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S7, c.V0);
                // This read is unsigned, unlike the others. Only the low 16 bits are stored, so
                // the result is the same, and a count of 0xFFFF wraps to 0.
                c.V0 = b.ReadU16(c.S0 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 12u, c.V0);
                prev = c.V0;
                c.V0 = c.V0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, prev);
                // The tail is skipped, and V0 goes straight to the count store.
                appendPair = false;
            } else {
                // New frame: start a fresh pair of segments after the current one
                c.A2 = c.S0;
                // A new pair starts at entries n and n+1, using the same CalcStartSegment argument
                // setup as the first path.
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                c.V0 = (uint)(short)b.ReadU16(c.S0 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 12u, c.V0);
                c.A3 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 18, c.A3);
                b.WriteU32(c.SP + 16u, c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 16u, c.S1);
                b.WriteU32(c.SP + 20u, c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 20u, c.S3);
                c.A1 = c.V0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 2, 3, c.A1, c.V0);
                prev = c.A1;
                c.A1 = prev - c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 2, c.A1, prev, c.V0);
                prev = c.A1;
                c.A1 = c.A1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, prev);
                c.A0 = c.A1 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 5, (short)16, c.A0, c.A1);
                prev = c.A0;
                c.A0 = c.S0 + prev;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 4, c.A0, c.S0, prev);
                prev = c.A1;
                c.A1 = c.A1 + 44u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)44, c.A1, prev);
                prev = c.A1;
                c.A1 = c.S0 + prev;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 16, 5, c.A1, c.S0, prev);
                c.RA = 2148400588u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CalcStartSegment__FP16Skidmark_SegmentT0P8coorddefN22i(c, m);
                c.V1 = (uint)(short)b.ReadU16(c.S0 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 12u, c.V1);
                c.V0 = c.V1 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, c.V1);
                prev = c.V0;
                c.V0 = prev - c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1);
                prev = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                prev = c.V0;
                c.V0 = c.S0 + prev;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, c.S0, prev);
                // The current segment keeps the colour stored with the skid
                c.T0 = b.ReadWordLeft(c.T0, c.S2 + 15u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                c.T0 = b.ReadWordRight(c.T0, c.S2 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                b.WriteWordLeft(c.V0 + 35u, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 35u, c.T0);
                b.WriteWordRight(c.V0 + 32u, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 32u, c.T0);
                c.V1 = (uint)(short)b.ReadU16(c.S0 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 12u, c.V1);
                c.V0 = c.V1 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, c.V1);
                prev = c.V0;
                c.V0 = prev - c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1);
                prev = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                // V1 is the tSkid word at offset 16, stored as entry n's offset-20 value.
                c.V1 = b.ReadU32(c.S2 + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 16u, c.V1);
                prev = c.V0;
                c.V0 = c.S0 + prev;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, c.S0, prev);
                b.WriteU32(c.V0 + 36u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 36u, c.V1);
                c.V1 = (uint)(short)b.ReadU16(c.S0 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 12u, c.V1);
                prev = c.V1;
                c.V1 = c.V1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, c.V1, prev);
                c.V0 = c.V1 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, c.V1);
                prev = c.V0;
                c.V0 = prev - c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1);
                prev = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                prev = c.V0;
                c.V0 = c.S0 + prev;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, c.S0, prev);
                // The four colour bytes from the fifth argument go to entry n+1.
                c.T0 = b.ReadWordLeft(c.T0, c.S4 + 3u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                c.T0 = b.ReadWordRight(c.T0, c.S4);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                b.WriteWordLeft(c.V0 + 35u, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 35u, c.T0);
                b.WriteWordRight(c.V0 + 32u, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 32u, c.T0);
                c.V1 = (uint)(short)b.ReadU16(c.S0 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 12u, c.V1);
                prev = c.V1;
                c.V1 = c.V1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, c.V1, prev);
                // V0 is left at 7(n+1). The tail therefore writes S5 into entry n+1, not entry n,
                // before linking and counting.
                c.V0 = c.V1 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, c.V1);
                prev = c.V0;
                c.V0 = prev - c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1);
            }
        }
        if (appendPair) {
            // Finish the pair: width, link to the next segment, end marker
            prev = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            prev = c.V0;
            c.V0 = c.S0 + prev;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, c.S0, prev);
            b.WriteU32(c.V0 + 36u, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.V0 + 36u, c.S5);
            c.V1 = (uint)(short)b.ReadU16(c.S0 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 12u, c.V1);
            c.V0 = c.V1 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, c.V1);
            prev = c.V0;
            c.V0 = prev - c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1);
            prev = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            // V1 becomes S0+28n and V0 becomes S0+28n+44, the address of entry n+1. Storing V0 at
            // V1+40 sets entry n's offset-24 link to entry n+1.
            c.V1 = c.S0 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 16, 2, c.V1, c.S0, c.V0);
            prev = c.V0;
            c.V0 = c.V0 + 44u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)44, c.V0, prev);
            prev = c.V0;
            c.V0 = c.S0 + prev;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, c.S0, prev);
            b.WriteU32(c.V1 + 40u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 40u, c.V0);
            // Entry n+1's link word is zeroed, so the new pair ends the chain.
            c.V1 = (uint)(short)b.ReadU16(c.S0 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 12u, c.V1);
            prev = c.V1;
            c.V1 = c.V1 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, c.V1, prev);
            c.V0 = c.V1 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, c.V1);
            prev = c.V0;
            c.V0 = prev - c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1);
            prev = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            prev = c.V0;
            c.V0 = c.S0 + prev;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, c.S0, prev);
            b.WriteU32(c.V0 + 40u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 40u, 0u);
            c.V1 = (uint)(short)b.ReadU16(c.S0 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 12u, c.V1);
            c.V0 = c.V1 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, c.V1);
            prev = c.V0;
            c.V0 = prev - c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1);
            prev = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            // Entry n+1's address is written through the first argument. For n=3 it is S0+128.
            prev = c.V0;
            c.V0 = c.V0 + 44u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)44, c.V0, prev);
            prev = c.V0;
            c.V0 = c.S0 + prev;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, c.S0, prev);
            b.WriteU32(c.S6, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S6, c.V0);
            // The second argument receives the current global word from GP+5492.
            c.V0 = b.ReadU32(c.GP + 5492u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 5492u, c.V0);
            b.WriteU32(c.S7, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S7, c.V0);
            // The count grows by 2 for the pair. The store below keeps only 16 bits.
            c.V0 = b.ReadU16(c.S0 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 12u, c.V0);
            prev = c.V0;
            c.V0 = c.V0 + 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)2, c.V0, prev);
        }
        // Store the new segment count and restore registers
        b.WriteU16(c.S0 + 12u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 12u, c.V0);
        // RA and S0 to S7 are reloaded from the slots saved on entry, so the caller sees them
        // unchanged.
        c.RA = b.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 56u, c.RA);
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
        // Releasing the 64-byte frame returns SP to its value on entry.
        c.SP += 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)64, c.SP, prev);
    }
}
}
