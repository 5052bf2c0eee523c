/*
 * Fills the opponent slots of the structure passed in A0 (held in S2) with cars, working on the
 * CPU state in c and the memory in m. A mode byte at offset 4 of the settings block at
 * 2148597760+22712, together with that block's byte +798 in some cases, chooses between two paths.
 * The multi-car path picks a source record and, for each opponent, asks the car manager at
 * 2148597760+21804 for a car, adjusts it, adds it to the in-game list and writes a 20-byte slot at
 * S2+420+20n. It then fills each slot's +424/+428 fields, either from the tournament lineup or
 * with fixed numbers. The single-car path builds one opponent from a stock car, or only sets two
 * slot numbers. Every path shares one 312-byte stack frame and reloads the saved registers before
 * returning.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Takes its one argument in c.A0 and puts no result in c.V0. All of its work is writes
        /// into memory at S2 and the effects of the car-manager calls. S0–S7, FP and RA are spilled
        /// at SP+272..308 and reloaded at the end, so the caller sees them unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Front_InitOpponentCars__FR9tFEStream_Orig(CpuContext c, IMemory m)
        {
            // Every memory access goes through PSMemory. The cast throws InvalidCastException if m
            // is some other IMemory implementation.
            PSMemory b = (PSMemory)m;
            uint old;
            uint lhs;
            uint rhs;
            // Opens a 312-byte frame. Saved registers go at 272..308 and locals between 24 and
            // 264, and SP+16 is the outgoing slot for a fifth call argument.
            old = c.SP;
            c.SP = c.SP - 312u;
            // Each guarded Pgxp call repeats the step just before it for the tracking layer. The
            // values used by the method come only from the unguarded lines.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-312), c.SP, old);
            // S2 is spilled first because the next step overwrites it with the argument.
            b.WriteU32(c.SP + 280u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 280u, c.S2);
            // S2 holds the caller's structure pointer for the whole method. Every slot field,
            // counter and flag written below is an offset from it.
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            // V0 = 2148597760 + 22712 is the settings block read throughout. Inside the first loop
            // FP holds the same address.
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            old = c.V0;
            c.V0 = c.V0 + 22712u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)22712, c.V0, old);
            b.WriteU32(c.SP + 308u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 308u, c.RA);
            b.WriteU32(c.SP + 304u, c.FP);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 304u, c.FP);
            b.WriteU32(c.SP + 300u, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 300u, c.S7);
            b.WriteU32(c.SP + 296u, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 296u, c.S6);
            b.WriteU32(c.SP + 292u, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 292u, c.S5);
            b.WriteU32(c.SP + 288u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 288u, c.S4);
            b.WriteU32(c.SP + 284u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 284u, c.S3);
            b.WriteU32(c.SP + 276u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 276u, c.S1);
            b.WriteU32(c.SP + 272u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 272u, c.S0);
            // The halfword at S2+416 counts the opponents added. It starts at zero here, rises by
            // one per car in the first loop or the single-car path, and in the mode-2 path is
            // later replaced from the lineup count.
            b.WriteU16(c.S2 + 416u, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S2 + 416u, 0u);
            // V1 keeps the mode byte (settings +4). The value 2 selects several branches below, so
            // it is read again later instead of being kept in a register.
            c.V1 = b.ReadU8(c.V0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.A0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);

            // fieldRace is true when the mode byte is 2, or when it is 0 and settings byte +798
            // equals 2. Every other case, including mode 1 and values above 2, takes the
            // single-car path at the end.
            bool fieldRace = true;
            if (c.V1 != c.A0)
            {
                if (c.V1 == 0u)
                {
                    c.V0 = b.ReadU8(c.V0 + 798u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    fieldRace = c.V0 == c.A0;
                }
                else
                {
                    // A nonzero mode other than 2 skips the +798 check entirely.
                    fieldRace = false;
                }
                // V0 is reset to the upper address half because the else branch at the bottom adds
                // 22712 to it again.
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }

            if (fieldRace)
            {
                // The word at SP+264 is a flag. When it is 0, slot byte +437 comes from the source
                // record; when it is 1 (set only in the 23976 branch), it comes from S2+204.
                b.WriteU32(c.SP + 264u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 264u, 0u);
                // For mode 0, V1 and V0 are both forced to 10. The comparison after this block
                // then always takes the record-from-23976 branch.
                if (c.V1 != c.A0)
                {
                    c.V1 = 10u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    c.V0 = 10u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    // Mode 2 looks up a record through the object at 2148597760+23952. Its word
                    // +24 is a table base A1, and its word +4 indexes 12-byte entries in that
                    // table. Byte 2 of the entry plus the object's word +8 gives an index k into
                    // 84-byte records in the same table.
                    c.A0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    old = c.A0;
                    c.A0 = c.A0 + 23952u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)23952, c.A0, old);
                    c.V1 = b.ReadU32(c.A0 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 4u, c.V1);
                    c.A1 = b.ReadU32(c.A0 + 24u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 24u, c.A1);
                    old = c.V1;
                    // V1*2 + V1 = 3*V1, then *4 gives the 12-byte stride. An index of 2 gives
                    // A1+24.
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, old);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    old = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, old);
                    lhs = c.A1;
                    rhs = c.V0;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, lhs, rhs);
                    // Byte 2 of the selected 12-byte entry.
                    c.V1 = b.ReadU8(c.V0 + 2u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    // Adding word +8 of the 23952 object to that byte gives the record index k.
                    c.V0 = b.ReadU32(c.A0 + 8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 8u, c.V0);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                    old = c.V1;
                    // Computes 84*k in steps: 4k+k = 5k, then 20k, then 20k+k = 21k, then 84k.
                    // With k = 3 that is 252, so the byte read below is at A1+252+39.
                    c.V0 = c.V1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, old);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    old = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, old);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    old = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, old);
                    lhs = c.V0;
                    rhs = c.A1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, lhs, rhs);
                    // Byte 39 of the chosen record. If it equals 10, the record is replaced by one
                    // reached through the 23976 pointer.
                    c.V1 = b.ReadU8(c.V0 + 39u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = 10u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }

                // A0 gets the upper half here so that both branches below can form addresses from
                // it.
                c.A0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                // Not 10: S3 points 36 bytes into the same mode-2 record. The index arithmetic is
                // repeated because V0 and V1 were overwritten.
                if (c.V1 != c.V0)
                {
                    old = c.A0;
                    c.A0 = c.A0 + 23952u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)23952, c.A0, old);
                    c.V1 = b.ReadU32(c.A0 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 4u, c.V1);
                    c.A1 = b.ReadU32(c.A0 + 24u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 24u, c.A1);
                    old = c.V1;
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, old);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    old = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, old);
                    lhs = c.A1;
                    rhs = c.V0;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, lhs, rhs);
                    c.V1 = b.ReadU8(c.V0 + 2u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = b.ReadU32(c.A0 + 8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 8u, c.V0);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                    old = c.V1;
                    c.V0 = c.V1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, old);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    old = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, old);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    old = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, old);
                    old = c.V0;
                    // The +36 is added before the table base. With k = 3, S3 = A1 + 252 + 36 = A1
                    // + 288. Later reads use S3+57+i and S3+62+i for opponent i.
                    c.V0 = c.V0 + 36u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)36, c.V0, old);
                    lhs = c.A1;
                    rhs = c.V0;
                    c.S3 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(19, 5, 2, c.S3, lhs, rhs);
                }
                else
                {
                    // Otherwise the record comes from the pointer word at 2148597760+23976. It is
                    // indexed by that structure's byte 26 plus S2's byte 8, again with an 84-byte
                    // stride and +36. For example, bytes 2 and 1 give index 3 and offset 288.
                    c.V0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.A0 = b.ReadU32(c.V0 + 23976u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 23976u, c.A0);
                    c.V0 = b.ReadU8(c.S2 + 8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.V1 = b.ReadU8(c.A0 + 26u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.T2 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
                    // Marks that slot byte +437 must come from S2+204 instead of the record.
                    b.WriteU32(c.SP + 264u, c.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 264u, c.T2);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                    old = c.V1;
                    c.V0 = c.V1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, old);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    old = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, old);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    old = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, old);
                    old = c.V0;
                    c.V0 = c.V0 + 36u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)36, c.V0, old);
                    lhs = c.A0;
                    rhs = c.V0;
                    c.S3 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(19, 4, 2, c.S3, lhs, rhs);
                }

                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // Reads the mode byte again (22716 is 22712+4). S7, the opponent count, is 5
                // unless the mode is 2. In that case it is the word at 2148597760+23968 minus 1,
                // so 8 gives 7.
                c.V1 = b.ReadU8(c.V0 + 22716u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.S7 = 5u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(23, c.S7);
                if (c.V1 == c.V0)
                {
                    c.V0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = b.ReadU32(c.V0 + 23968u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 23968u, c.V0);
                    old = c.V0;
                    c.S7 = c.V0 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 2, (short)(-1), c.S7, old);
                }
                old = c.S7;
                // Only the low 16 bits of S7 count, as a signed value. The loop runs only when
                // that short is positive, so a count of 0 or a low half of 0x8000 or above skips
                // every opponent.
                c.V0 = c.S7 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 23, 16, c.V0, old);
                // S1 is the opponent index i. It is compared and used only through its
                // sign-extended low 16 bits.
                c.S1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                if ((int)c.V0 > 0)
                {
                    c.V0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    old = c.V0;
                    // Registers that stay fixed through the loop. S4 is the car manager passed as
                    // A0 to every car call. S6 and S5 point at the word local SP+248 and the byte
                    // local SP+252, which are passed by reference. FP is the settings block.
                    c.S4 = c.V0 + 21804u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 2, (short)21804, c.S4, old);
                    old = c.SP;
                    c.S6 = c.SP + 248u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 29, (short)248, c.S6, old);
                    old = c.SP;
                    c.S5 = c.SP + 252u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 29, (short)252, c.S5, old);
                    c.V0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    old = c.V0;
                    c.FP = c.V0 + 22712u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 2, (short)22712, c.FP, old);
                    // The do-while runs at least once. The positive-count test above guarantees
                    // the first pass is wanted.
                    do
                    {
                        // Each pass calls Interrupts.Poll, then handles opponent i = (short)S1,
                        // starting at 0.
                        Interrupts.Poll(c, m);
                        old = c.S1;
                        c.V0 = c.S1 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 16, c.V0, old);
                        old = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, old);
                        lhs = c.S3;
                        rhs = c.V0;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 2, c.V0, lhs, rhs);
                        // Record byte S3+57+i goes into A1 for func_80016374 and is also stored as
                        // the word local at SP+248.
                        c.A1 = b.ReadU8(c.V0 + 57u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                        c.A0 = c.S4;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                        b.WriteU32(c.SP + 248u, c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 248u, c.A1);
                        // RA is set to a fixed value before each call. Its saved copy is what the
                        // epilogue restores.
                        c.RA = 2147649484u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80016374(c, m);
                        c.A0 = c.S4;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                        old = c.SP;
                        c.A1 = c.SP + 248u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)248, c.A1, old);
                        // S0 keeps the pointer func_80016374 returns. Its byte 4 is stored in the
                        // byte local SP+252, and later S0 plus that byte, offset 175, supplies
                        // slot byte +436.
                        c.S0 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                        c.V0 = b.ReadU8(c.S0 + 4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        old = c.SP;
                        c.A2 = c.SP + 252u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)252, c.A2, old);
                        b.WriteU8(c.SP + 252u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 252u, c.V0);
                        c.RA = 2147649512u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // Called with the manager and both locals by reference, so it may read or
                        // change SP+248 and SP+252.
                        IsCarAnAddedModel__11tCarManagerR10tCarModelsRc(c, m);
                        old = c.V0;
                        // Flips the low bit of the result. A return of 0 makes V0 nonzero and
                        // enters the block below; a return of 1 skips it.
                        c.V0 = c.V0 ^ 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)1, c.V0, old);
                        c.A0 = c.S4;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                        if (c.V0 != 0u)
                        {
                            // The signed halfword at S2+2 is raised by 3 only while it is below
                            // 16. For example, 13 becomes 16, 15 becomes 18, and 16 stays 16.
                            c.V0 = (uint)(short)b.ReadU16(c.S2 + 2u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 2u, c.V0);
                            c.V1 = b.ReadU16(c.S2 + 2u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + 2u, c.V1);
                            old = c.V0;
                            c.V0 = (uint)((int)c.V0 < 16 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)16, c.V0, old);
                            bool belowLimit = c.V0 != 0u;
                            old = c.V1;
                            c.V0 = c.V1 + 3u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)3, c.V0, old);
                            if (belowLimit)
                            {
                                b.WriteU16(c.S2 + 2u, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 2u, c.V0);
                                c.A0 = c.S4;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                            }
                        }
                        // FindSimilarCar gets the manager, both locals by reference, 0 in A3, and
                        // a zero fifth argument at SP+16. Here it runs for every opponent, whether
                        // or not the block above ran.
                        c.A1 = c.S6;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                        c.A2 = c.S5;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 21, c.A2);
                        c.A3 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                        b.WriteU32(c.SP + 16u, 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
                        c.RA = 2147649572u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        FindSimilarCar__11tCarManagerR10tCarModelsRcsP10tCarModels(c, m);
                        c.A0 = c.S4;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                        c.A1 = c.S6;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                        c.A2 = c.S5;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 21, c.A2);
                        c.RA = 2147649588u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // The list call follows FindSimilarCar with the same two locals. The
                        // values read back from them afterwards are what reach the slot.
                        AddCarToIngameList__11tCarManagerR10tCarModelsRc(c, m);
                        // Slot n = i+1 lives at S2+420+20n, so opponent 0 fills slot 1 at S2+440.
                        // A1 = S2+20n, and the field offsets 420..437 are added to it. The loop
                        // itself leaves slot 0 alone.
                        old = c.S1;
                        c.V0 = c.S1 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 16, c.V0, old);
                        old = c.V0;
                        c.A2 = (uint)((int)c.V0 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 2, 16, c.A2, old);
                        old = c.A2;
                        c.V1 = c.A2 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 6, (short)1, c.V1, old);
                        old = c.V1;
                        c.V0 = c.V1 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, old);
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                        old = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, old);
                        // The locals are read back only after both calls, so any change those
                        // calls made through the references is what gets stored.
                        c.A0 = b.ReadU32(c.SP + 248u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 248u, c.A0);
                        c.V1 = b.ReadU8(c.SP + 252u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        lhs = c.S2;
                        rhs = c.V0;
                        c.A1 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 18, 2, c.A1, lhs, rhs);
                        // Slot word +420 is cleared and word +432 receives the SP+248 local.
                        b.WriteU32(c.A1 + 420u, 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 420u, 0u);
                        lhs = c.S0;
                        rhs = c.V1;
                        c.V1 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 16, 3, c.V1, lhs, rhs);
                        b.WriteU32(c.A1 + 432u, c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A1 + 432u, c.A0);
                        // Slot byte +436 is the byte at S0 + (SP+252 byte) + 175. With a local
                        // byte of 2 that is S0+177.
                        c.V0 = b.ReadU8(c.V1 + 175u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        b.WriteU8(c.A1 + 436u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 436u, c.V0);
                        c.T2 = b.ReadU32(c.SP + 264u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 264u, c.T2);
                        lhs = c.S3;
                        rhs = c.A2;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 6, c.V0, lhs, rhs);
                        // The flag at SP+264 chooses the source of slot byte +437: record byte
                        // S3+62+i when it is 0, S2+204 when it is 1.
                        if (c.T2 == 0u)
                        {
                            c.V0 = b.ReadU8(c.V0 + 62u);
                        }
                        else
                        {
                            c.V0 = b.ReadU8(c.S2 + 204u);
                        }
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        b.WriteU8(c.A1 + 437u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 437u, c.V0);
                        // Mode 2 rewrites byte +437 again when settings byte +290 is 0. It becomes
                        // record byte S3+62+i only if FECheat_IsCheatEnabled(13) returns nonzero
                        // and settings byte +34 is nonzero; in every other case it becomes 0.
                        c.V1 = b.ReadU8(c.FP + 4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.V0 = 2u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        old = c.S1;
                        // A0 = i+1 is the next index for the loop tail. It is recomputed after the
                        // cheat call because A0 is set to 13 for that call.
                        c.A0 = c.S1 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)1, c.A0, old);
                        if (c.V1 == c.V0)
                        {
                            c.V0 = b.ReadU8(c.FP + 290u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            if (c.V0 == 0u)
                            {
                                c.A0 = 13u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                c.RA = 2147649728u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                FECheat_IsCheatEnabled__F10tCheatCode(c, m);
                                bool cheatEnabled = c.V0 != 0u;
                                old = c.S1;
                                c.V1 = c.S1 << 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 16, c.V1, old);
                                // copied records whether the cheat branch already wrote byte +437.
                                // Without it, the zero write below would overwrite that value.
                                bool copied = false;
                                if (cheatEnabled)
                                {
                                    c.V0 = b.ReadU8(c.FP + 34u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    old = c.V1;
                                    c.V1 = (uint)((int)c.V1 >> 16);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, old);
                                    if (c.V0 != 0u)
                                    {
                                        old = c.V1;
                                        c.A0 = c.V1 + 1u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, (short)1, c.A0, old);
                                        old = c.A0;
                                        c.V0 = c.A0 << 2;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, old);
                                        lhs = c.V0;
                                        rhs = c.A0;
                                        c.V0 = lhs + rhs;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
                                        old = c.V0;
                                        c.V0 = c.V0 << 2;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, old);
                                        lhs = c.S3;
                                        rhs = c.V1;
                                        c.V1 = lhs + rhs;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 19, 3, c.V1, lhs, rhs);
                                        c.V1 = b.ReadU8(c.V1 + 62u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                        lhs = c.S2;
                                        rhs = c.V0;
                                        c.V0 = lhs + rhs;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 2, c.V0, lhs, rhs);
                                        b.WriteU8(c.V0 + 437u, (byte)c.V1);
                                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 437u, c.V1);
                                        copied = true;
                                    }
                                    else
                                    {
                                        // Cheat enabled but settings byte +34 is 0: V1 is refilled
                                        // with i<<16 so that the shared code below can sign-extend
                                        // it.
                                        old = c.S1;
                                        c.V1 = c.S1 << 16;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 16, c.V1, old);
                                    }
                                }
                                // Reached when the cheat is off or byte +34 is 0. Slot n's byte
                                // +437 is cleared at S2+20n+437.
                                if (!copied)
                                {
                                    old = c.V1;
                                    c.V1 = (uint)((int)c.V1 >> 16);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, old);
                                    old = c.V1;
                                    c.V1 = c.V1 + 1u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, c.V1, old);
                                    old = c.V1;
                                    c.V0 = c.V1 << 2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, old);
                                    lhs = c.V0;
                                    rhs = c.V1;
                                    c.V0 = lhs + rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                                    old = c.V0;
                                    c.V0 = c.V0 << 2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, old);
                                    lhs = c.S2;
                                    rhs = c.V0;
                                    c.V0 = lhs + rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 2, c.V0, lhs, rhs);
                                    b.WriteU8(c.V0 + 437u, (byte)0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 437u, 0u);
                                }
                                old = c.S1;
                                c.A0 = c.S1 + 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)1, c.A0, old);
                            }
                        }
                        // Advances i, adds 2 to the halfword at S2 and 1 to the count at S2+416.
                        // The loop continues while (short)(i+1) < (short)S7, so the body runs S7
                        // times: 5 passes fill slots 1..5.
                        c.S1 = c.A0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
                        old = c.A0;
                        c.A0 = c.A0 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, old);
                        c.V0 = b.ReadU16(c.S2);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2, c.V0);
                        c.V1 = b.ReadU16(c.S2 + 416u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + 416u, c.V1);
                        old = c.V0;
                        c.V0 = c.V0 + 2u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)2, c.V0, old);
                        old = c.V1;
                        c.V1 = c.V1 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, c.V1, old);
                        b.WriteU16(c.S2, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2, c.V0);
                        old = c.S7;
                        c.V0 = c.S7 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 23, 16, c.V0, old);
                        lhs = c.A0;
                        rhs = c.V0;
                        c.A0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(4, 4, 2, c.A0, lhs, rhs);
                        b.WriteU16(c.S2 + 416u, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S2 + 416u, c.V1);
                    }
                    while (c.A0 != 0u);
                }

                // A second pass over the slots fills fields +424 and +428. S1 restarts at 0 as the
                // slot index j.
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = b.ReadU8(c.V0 + 22716u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.S1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                if (c.V1 == c.V0)
                {
                    // Mode 2 calls UpdateCarLineup on the object at 2148597760+23952. It then sets
                    // the count at S2+416 to that object's word +16 minus 1 (6 becomes 5),
                    // replacing the count from the first loop.
                    c.S0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                    old = c.S0;
                    c.S0 = c.S0 + 23952u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)23952, c.S0, old);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 2147649904u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    UpdateCarLineup__18tTournamentManager(c, m);
                    c.S1 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                    c.V0 = b.ReadU32(c.S0 + 16u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 16u, c.V0);
                    old = c.V0;
                    c.V0 = c.V0 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, old);
                    b.WriteU16(c.S2 + 416u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 416u, c.V0);
                    old = c.S7;
                    c.V0 = c.S7 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 23, 16, c.V0, old);
                    old = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, old);
                    // S7+1 entries are copied, covering slot 0 and every opponent slot. The source
                    // entries start at +376 in the lineup object, with the same 20-byte stride.
                    old = c.V0;
                    c.V0 = c.V0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, old);
                    old = c.S0;
                    c.S0 = c.S0 + 376u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)376, c.S0, old);
                    if ((int)c.V0 > 0)
                    {
                        c.A1 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                        do
                        {
                            Interrupts.Poll(c, m);
                            old = c.S1;
                            c.V0 = c.S1 << 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 16, c.V0, old);
                            old = c.V0;
                            c.V0 = (uint)((int)c.V0 >> 16);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, old);
                            old = c.V0;
                            // The offset 20*j serves both source entry j and destination slot j.
                            // For j = 2 it is 40: word +4 of the entry goes to slot word +424, and
                            // byte +8 goes to slot byte +428.
                            c.V1 = c.V0 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 2, c.V1, old);
                            lhs = c.V1;
                            rhs = c.V0;
                            c.V1 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                            old = c.V1;
                            c.V1 = c.V1 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, old);
                            lhs = c.V1;
                            rhs = c.S0;
                            c.A0 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 16, c.A0, lhs, rhs);
                            c.V0 = b.ReadU32(c.A0 + 4u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 4u, c.V0);
                            lhs = c.S2;
                            rhs = c.V1;
                            c.V1 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 18, 3, c.V1, lhs, rhs);
                            b.WriteU32(c.V1 + 424u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 424u, c.V0);
                            old = c.S1;
                            c.V0 = c.S1 + 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, (short)1, c.V0, old);
                            c.S1 = c.V0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
                            old = c.V0;
                            c.V0 = c.V0 << 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, old);
                            old = c.V0;
                            c.V0 = (uint)((int)c.V0 >> 16);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, old);
                            // The entry's byte +8 is read through the old A0 before the store,
                            // because A0 is no longer needed as an address after this.
                            c.A0 = b.ReadU8(c.A0 + 8u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                            lhs = c.V0;
                            rhs = c.A1;
                            // The loop continues while the incremented j is below S7+1, which is
                            // held in A1.
                            c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 5, c.V0, lhs, rhs);
                            b.WriteU8(c.V1 + 428u, (byte)c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 428u, c.A0);
                        }
                        while (c.V0 != 0u);
                    }
                }
                else
                {
                    // Other modes number slots 1..5 with fixed values: slot n gets word +424 = n-1
                    // and byte +428 = n, so slot 3 gets 2 and 3. The count of five does not depend
                    // on S7.
                    do
                    {
                        Interrupts.Poll(c, m);
                        old = c.S1;
                        c.A1 = c.S1 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 17, 16, c.A1, old);
                        old = c.S1;
                        c.A2 = c.S1 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 17, (short)1, c.A2, old);
                        c.A0 = c.A2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 6, c.A0);
                        c.S1 = c.A0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
                        old = c.A1;
                        c.A1 = (uint)((int)c.A1 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, old);
                        old = c.A1;
                        c.V1 = c.A1 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 5, (short)1, c.V1, old);
                        old = c.V1;
                        c.V0 = c.V1 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, old);
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                        old = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, old);
                        lhs = c.S2;
                        rhs = c.V0;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 2, c.V0, lhs, rhs);
                        old = c.A0;
                        c.A0 = c.A0 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, old);
                        old = c.A0;
                        c.A0 = (uint)((int)c.A0 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, old);
                        old = c.A0;
                        // The test (short)(j+1) < 5 stops after j = 4, giving exactly five passes.
                        c.A0 = (uint)((int)c.A0 < 5 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(4, 4, (short)5, c.A0, old);
                        b.WriteU32(c.V0 + 424u, c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0 + 424u, c.A1);
                        b.WriteU8(c.V0 + 428u, (byte)c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 428u, c.A2);
                    }
                    while (c.A0 != 0u);
                    // After the loop, slot 0's byte +428 is set to 6.
                    c.V0 = 6u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    b.WriteU8(c.S2 + 428u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 428u, c.V0);
                }
            }
            else
            {
                // Single-car path. A1 is the settings block again. Byte +798 is read only when the
                // mode byte is below 2, and a car is built only when the mode is 0 or 1 and byte
                // +798 equals 1.
                old = c.V0;
                c.A1 = c.V0 + 22712u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, (short)22712, c.A1, old);
                c.V0 = b.ReadU8(c.A1 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                old = c.V0;
                c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)2, c.V0, old);
                bool belowTwo = c.V0 != 0u;
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (belowTwo)
                {
                    c.V1 = b.ReadU8(c.A1 + 798u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                }
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (belowTwo && c.V1 == c.V0)
                {
                    c.V0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    old = c.V0;
                    c.S1 = c.V0 + 21804u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, (short)21804, c.S1, old);
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    // GetStockCar receives the manager, settings byte +797 and the frame buffer at
                    // SP+24. The reads that follow take their values from that buffer.
                    c.A1 = b.ReadU8(c.A1 + 797u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                    old = c.SP;
                    c.A2 = c.SP + 24u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)24, c.A2, old);
                    c.RA = 2147650168u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    GetStockCar__11tCarManagersR8tCarInfo(c, m);
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    old = c.SP;
                    c.S4 = c.SP + 256u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 29, (short)256, c.S4, old);
                    c.A1 = c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                    // Signed byte 24 of the buffer becomes the word local at SP+256. Frame byte
                    // 199+b, where b is buffer byte 28, becomes the byte local at SP+260; with b =
                    // 3 that is SP+202.
                    c.V0 = (uint)(sbyte)b.ReadU8(c.SP + 24u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.V1 = b.ReadU8(c.SP + 28u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    old = c.SP;
                    c.S3 = c.SP + 260u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 29, (short)260, c.S3, old);
                    b.WriteU32(c.SP + 256u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 256u, c.V0);
                    lhs = c.SP;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 3, c.V0, lhs, rhs);
                    c.V0 = b.ReadU8(c.V0 + 199u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.A2 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
                    b.WriteU8(c.SP + 260u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 260u, c.V0);
                    c.RA = 2147650216u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Same test as in the loop. When IsCarAnAddedModel returns 0, the counter at
                    // S2+2 is raised by 3 if it is below 16.
                    IsCarAnAddedModel__11tCarManagerR10tCarModelsRc(c, m);
                    old = c.V0;
                    c.V0 = c.V0 ^ 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)1, c.V0, old);
                    c.A0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    if (c.V0 != 0u)
                    {
                        c.V0 = (uint)(short)b.ReadU16(c.S2 + 2u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 2u, c.V0);
                        c.V1 = b.ReadU16(c.S2 + 2u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + 2u, c.V1);
                        old = c.V0;
                        c.V0 = (uint)((int)c.V0 < 16 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)16, c.V0, old);
                        bool belowLimit = c.V0 != 0u;
                        old = c.V1;
                        c.V0 = c.V1 + 3u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)3, c.V0, old);
                        if (belowLimit)
                        {
                            b.WriteU16(c.S2 + 2u, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 2u, c.V0);
                        }
                        else
                        {
                            // Reached only when that counter is already 16 or more. GetClassList
                            // gets buffer byte 26, 3 and the list buffer at SP+232.
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.A2 = 3u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                            old = c.SP;
                            c.S0 = c.SP + 232u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, (short)232, c.S0, old);
                            c.A1 = b.ReadU8(c.SP + 26u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                            c.A3 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
                            c.RA = 2147650280u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            GetClassList__11tCarManager13tCarClassTypesP10tCarModels(c, m);
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.A1 = c.S4;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                            c.A2 = c.S3;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
                            c.A3 = 3u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                            // FindSimilarCar then gets the two locals, 3 in A3, and SP+232 as the
                            // fifth argument at SP+16. Unlike in the loop, it is skipped when the
                            // counter was raised or the car is an added model.
                            b.WriteU32(c.SP + 16u, c.S0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
                            c.RA = 2147650304u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            FindSimilarCar__11tCarManagerR10tCarModelsRcsP10tCarModels(c, m);
                            c.A0 = 2148597760u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        }
                    }
                    // A0's upper half was loaded on every path above, so adding 21804 gives the
                    // manager address for AddCarToIngameList.
                    old = c.A0;
                    c.A0 = c.A0 + 21804u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)21804, c.A0, old);
                    old = c.SP;
                    c.A1 = c.SP + 256u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)256, c.A1, old);
                    // Fills slot 1 directly at S2+440..457. Fields +420 and +424 are cleared, +428
                    // is set to 1, +432 gets the SP+256 local, +436 the SP+260 byte, and +437 gets
                    // S2+204.
                    c.V0 = b.ReadU16(c.S2 + 416u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 416u, c.V0);
                    c.T1 = b.ReadU8(c.S2 + 204u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                    old = c.SP;
                    c.A2 = c.SP + 260u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)260, c.A2, old);
                    b.WriteU32(c.S2 + 440u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 440u, 0u);
                    b.WriteU32(c.S2 + 444u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 444u, 0u);
                    old = c.V0;
                    c.V0 = c.V0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, old);
                    // The count at S2+416 is incremented. Slot 0's byte +428 gets the new low
                    // count byte plus 1, which is 2 because the count started from the zero
                    // written at entry.
                    b.WriteU16(c.S2 + 416u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 416u, c.V0);
                    c.A3 = b.ReadU32(c.SP + 256u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 256u, c.A3);
                    c.T0 = b.ReadU8(c.SP + 260u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                    c.V1 = b.ReadU8(c.S2 + 416u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    b.WriteU8(c.S2 + 448u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 448u, c.V0);
                    b.WriteU8(c.S2 + 457u, (byte)c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 457u, c.T1);
                    old = c.V1;
                    c.V1 = c.V1 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, c.V1, old);
                    b.WriteU32(c.S2 + 452u, c.A3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.S2 + 452u, c.A3);
                    b.WriteU8(c.S2 + 456u, (byte)c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 456u, c.T0);
                    b.WriteU8(c.S2 + 428u, (byte)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 428u, c.V1);
                    c.RA = 2147650388u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // The list call comes after the slot writes and uses the same locals.
                    // Afterwards the halfword at S2 gets 2 added, as in each pass of the loop.
                    AddCarToIngameList__11tCarManagerR10tCarModelsRc(c, m);
                    c.V0 = b.ReadU16(c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2, c.V0);
                    old = c.V0;
                    c.V0 = c.V0 + 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)2, c.V0, old);
                    b.WriteU16(c.S2, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2, c.V0);
                }
                else
                {
                    // No car is built. V0 is still 1 here, so slot 0's byte +428 gets 1 and slot
                    // 1's byte +428 (S2+448) gets 2. The count at S2+416 stays 0.
                    b.WriteU8(c.S2 + 428u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 428u, c.V0);
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    b.WriteU8(c.S2 + 448u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 448u, c.V0);
                }
            }

            // Reloads every register spilled at entry and releases the 312-byte frame. V0 is not
            // set to any result before returning.
            c.RA = b.ReadU32(c.SP + 308u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 308u, c.RA);
            c.FP = b.ReadU32(c.SP + 304u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 304u, c.FP);
            c.S7 = b.ReadU32(c.SP + 300u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 300u, c.S7);
            c.S6 = b.ReadU32(c.SP + 296u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 296u, c.S6);
            c.S5 = b.ReadU32(c.SP + 292u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 292u, c.S5);
            c.S4 = b.ReadU32(c.SP + 288u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 288u, c.S4);
            c.S3 = b.ReadU32(c.SP + 284u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 284u, c.S3);
            c.S2 = b.ReadU32(c.SP + 280u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 280u, c.S2);
            c.S1 = b.ReadU32(c.SP + 276u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 276u, c.S1);
            c.S0 = b.ReadU32(c.SP + 272u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 272u, c.S0);
            old = c.SP;
            c.SP = c.SP + 312u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)312, c.SP, old);
        }
    }
}
