/*
 * Runs A2 minus one segments over a list of 16-byte point records (A0) and, alongside it, a list
 * of 4-byte segment records (A1), using A3 as a working block. Any segment whose byte at offset 2
 * is not 255 is drawn. For each drawn segment, four 8-byte vectors from the current and next point
 * are copied to the stack and projected through the GTE. The projected values are screened,
 * sign-tested and depth-limited, and the segment returns early if a test fails. Otherwise a block
 * at S0 is filled with coordinates, colours and four words from a per-segment table, and is linked
 * into a table at the computed depth. All state passes through CpuContext c, and every step is
 * mirrored into PgxpCpu while Pgxp.CpuTracking is on, so the local helpers depend on register
 * values left by the step before.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// The arguments arrive in A0 to A3 and are copied into S3, S6, SP+128 and S1. The segment
        /// count is kept in the caller's slot at SP+128 and read again on every loop pass, so the
        /// callees must leave that slot alone.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawW_OnyxLinePrim__FP8CCOORD16P8Trk_LineiP25Draw_tGiveDorrivoMoreCache_Orig(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException unless m is a PSMemory, because the unaligned
            // word accessors exist only on PSMemory.
            var bus = (PSMemory)m;
            uint previous;

            /* reserve the frame and save the callee-saved registers */
            uint frame = c.SP;
            // The 120-byte frame holds the four vertex vectors at SP+16..47, the scratch vector at
            // SP+48, temporaries at SP+64..76 and the saved registers at SP+80..116. SP+128 lies
            // above the frame, in the caller's area.
            c.SP = c.SP - 120u;
            if (Tracking()) PgxpCpu.Addi(29, 29, -120, c.SP, frame);
            Store(19, c.SP + 92u, c.S3);
            c.S3 = c.A0;
            if (Tracking()) PgxpCpu.Move(19, 4, c.S3);
            Store(22, c.SP + 104u, c.S6);
            c.S6 = c.A1;
            if (Tracking()) PgxpCpu.Move(22, 5, c.S6);
            Store(17, c.SP + 84u, c.S1);
            c.S1 = c.A3;
            if (Tracking()) PgxpCpu.Move(17, 7, c.S1);
            Store(30, c.SP + 112u, c.FP);
            // FP counts segments from 0 and is the only value the loop tests against the count.
            c.FP = 0u;
            if (Tracking()) PgxpCpu.Move(30, 0, c.FP);
            c.V0 = 512u;
            if (Tracking()) PgxpCpu.Const(2, c.V0);
            previous = c.S1;
            // SP+72 keeps the address S1+148. The GTE depth value is stored there, and it is
            // rewritten later with the adjusted depth that selects the link slot.
            c.T0 = c.S1 + 148u;
            if (Tracking()) PgxpCpu.Addi(8, 17, 148, c.T0, previous);
            Store(18, c.SP + 88u, c.S2);
            previous = c.SP;
            // S2 points at the 12-byte scratch area at SP+48. It receives GTE MAC results and
            // packed colours, and it is passed as A0 to the light calls.
            c.S2 = c.SP + 48u;
            if (Tracking()) PgxpCpu.Addi(18, 29, 48, c.S2, previous);
            Store(31, c.SP + 116u, c.RA);
            Store(23, c.SP + 108u, c.S7);
            Store(21, c.SP + 100u, c.S5);
            Store(20, c.SP + 96u, c.S4);
            Store(16, c.SP + 80u, c.S0);
            Store(6, c.SP + 128u, c.A2);
            // This halfword at S1+328 is written once before any segment is drawn and is not read
            // in this method.
            bus.WriteU16(c.S1 + 328u, (ushort)c.V0);
            if (Tracking()) PgxpCpu.Sh(2, c.S1 + 328u, c.V0);
            Store(8, c.SP + 72u, c.T0);

            // The signed test FP < count-1 bounds the loop. For example, with count 3 it covers
            // segments 0 and 1, and with a count of 0 or 1 the method draws nothing and only
            // restores registers.
            while (true)
            {
                // Interrupts are polled once per segment on both loop levels, so a long line list
                // does not hold them off.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.T1 = Load(9, c.SP + 128u);
                previous = c.T1;
                c.V0 = c.T1 - 1u;
                if (Tracking()) PgxpCpu.Addi(2, 9, -1, c.V0, previous);
                Slt(30, c.FP, 2, c.V0);
                bool more = c.V0 != 0u;
                previous = c.S3;
                // S5 is set to the next point record at the top of every outer pass. Inside the
                // inner loop, Step(true) keeps S5 equal to S3+16.
                c.S5 = c.S3 + 16u;
                if (Tracking()) PgxpCpu.Addi(21, 19, 16, c.S5, previous);
                if (!more)
                {
                    break;
                }

                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.T2 = Load(10, c.SP + 128u);
                    previous = c.T2;
                    c.V0 = c.T2 - 1u;
                    if (Tracking()) PgxpCpu.Addi(2, 10, -1, c.V0, previous);
                    Slt(30, c.FP, 2, c.V0);
                    bool inRange = c.V0 != 0u;
                    c.V0 = 255u;
                    if (Tracking()) PgxpCpu.Const(2, c.V0);
                    if (!inRange)
                    {
                        break;
                    }
                    // The byte at S6+2 serves both as the stop marker (255) and, in DrawSegment,
                    // as the index into the pointer table.
                    c.V1 = bus.ReadU8(c.S6 + 2u);
                    if (Tracking()) PgxpCpu.Invalidate(3);
                    bool isEnd = c.V1 == c.V0;
                    // DrawSegment adds 15844 to the value in V1 to form the pointer-table base, so
                    // V1 must hold this constant when DrawSegment is called.
                    c.V1 = 2148597760u;
                    if (Tracking()) PgxpCpu.Lui(3, c.V1);
                    if (isEnd)
                    {
                        break;
                    }

                    // DrawSegment returns early when a segment fails a test, and Step still
                    // advances all the cursors afterwards.
                    DrawSegment();
                    Step(true);
                }
                // After a skipped segment, the counter, S3 and S6 still advance, and S5 is
                // recomputed when the outer loop starts again.
                Step(false);
            }

            /* restore the callee-saved registers and release the frame */
            c.RA = Load(31, c.SP + 116u);
            c.FP = Load(30, c.SP + 112u);
            c.S7 = Load(23, c.SP + 108u);
            c.S6 = Load(22, c.SP + 104u);
            c.S5 = Load(21, c.SP + 100u);
            c.S4 = Load(20, c.SP + 96u);
            c.S3 = Load(19, c.SP + 92u);
            c.S2 = Load(18, c.SP + 88u);
            c.S1 = Load(17, c.SP + 84u);
            c.S0 = Load(16, c.SP + 80u);
            frame = c.SP;
            c.SP = c.SP + 120u;
            if (Tracking()) PgxpCpu.Addi(29, 29, 120, c.SP, frame);

            // Projects one segment and, if it passes every test, fills and links its block. The
            // return points are: no projected triple satisfies word0<word2; no triple satisfies
            // -word0<word2; the Nclip value is negative; the adjusted depth is not positive; or
            // the depth exceeds the limit.
            void DrawSegment()
            {
                uint src, lhs, rhs;

                src = c.V1;
                c.V1 = c.V1 + 15844u;
                if (Tracking()) PgxpCpu.Addi(3, 3, 15844, c.V1, src);
                c.A0 = Load(4, c.S5 + 8u);
                c.V0 = bus.ReadU8(c.S6 + 2u);
                if (Tracking()) PgxpCpu.Invalidate(2);
                c.A1 = Load(5, c.S3 + 28u);
                src = c.V0;
                c.V0 = c.V0 << 2;
                if (Tracking()) PgxpCpu.Sll(2, 2, 2, c.V0, src);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Tracking()) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                // S4 is read from the pointer table at base + index*4. Its first four words are
                // copied into the block, and its halfword at +10 selects a row of the fog table.
                c.S4 = Load(20, c.V0);
                // The four stack vectors are words 8..15 of the next point (SP+16), words 8..15 of
                // the current point (SP+24), words 0..7 of the current point (SP+32) and words
                // 0..7 of the next point (SP+40). S5-8 and S3+28 are used because S5 equals S3+16.
                Store(4, c.SP + 16u, c.A0);
                Store(5, c.SP + 20u, c.A1);
                c.A0 = Load(4, c.S5 - 8u);
                c.A1 = Load(5, c.S3 + 12u);
                Store(4, c.SP + 24u, c.A0);
                Store(5, c.SP + 28u, c.A1);
                c.A0 = Load(4, c.S3);
                c.A1 = Load(5, c.S5 - 12u);
                Store(4, c.SP + 32u, c.A0);
                Store(5, c.SP + 36u, c.A1);
                c.A0 = Load(4, c.S5);
                c.A1 = Load(5, c.S3 + 20u);
                SetV0(c.SP, 29, 16);
                Store(4, c.SP + 40u, c.A0);
                Store(5, c.SP + 44u, c.A1);
                // Each ProjectV0 call writes its three MAC words to S1+152, 168, 184 and 200 in
                // turn. These are the triples tested below.
                ProjectV0(152);
                c.S0 = 528482304u;
                if (Tracking()) PgxpCpu.Lui(16, c.S0);
                // S0 comes from a word in global memory. The four screen coordinates are stored at
                // S0+8, +20, +32 and +44, even though S0 may be replaced later.
                c.S0 = bus.ReadU32(c.S0 + 4u);
                if (Tracking()) PgxpCpu.Lw(16, c.S0 + 4u, c.S0);
                SetV0(c.S0, 16, 8);
                // GTE register 14 is saved right after the first Rtps, because the following
                // projections overwrite it.
                Swc2(14, c.V0);
                SetV0(c.SP, 29, 24);
                ProjectV0(168);
                SetV0(c.SP, 29, 32);
                ProjectV0(184);
                SetV0(c.SP, 29, 40);
                ProjectV0(200);

                bool inside = false;
                // The loop stops at the first stored triple whose first word is less than its
                // third. For example, (-50, _, 10) passes because -50 < 10.
                for (uint offset = 152u; offset <= 200u && !inside; offset += 16u)
                {
                    LoadPair(offset);
                    Slt(2, c.V0, 3, c.V1);
                    inside = c.V0 != 0u;
                }
                if (!inside)
                {
                    return;
                }

                // A second scan then needs some triple with -word0 < word2. The first hit jumps
                // straight to the stores, and (-50, _, 10) fails here because 50 < 10 is false.
                LoadPair(152u);
                NegateV0();
                Slt(2, c.V0, 3, c.V1);
                src = c.S0;
                c.A0 = c.S0 + 20u;
                if (Tracking()) PgxpCpu.Addi(4, 16, 20, c.A0, src);
                if (c.V0 == 0u)
                {
                    LoadPair(168u);
                    NegateV0();
                    Slt(2, c.V0, 3, c.V1);
                    if (c.V0 == 0u)
                    {
                        SetV1FromS0();
                        LoadPair(184u);
                        NegateV0();
                        Slt(2, c.V0, 3, c.V1);
                        if (c.V0 == 0u)
                        {
                            SetV1FromS0();
                            LoadPair(200u);
                            NegateV0();
                            Slt(2, c.V0, 3, c.V1);
                            if (c.V0 == 0u)
                            {
                                return;
                            }
                        }
                    }
                }
                // V1 = S0+44 is set again on every path that reaches here, so GTE register 13
                // always goes to S0+44.
                SetV1FromS0();

                SetV0(c.S0, 16, 32);
                Swc2(12, c.A0);
                Swc2(13, c.V1);
                Swc2(14, c.V0);
                // Avsz4 reads the four stored Z values. Its result in GTE register 7 is written to
                // S1+148 through the pointer kept at SP+72.
                RecompOne.Runtime.Gte.Avsz4();
                c.T3 = Load(11, c.SP + 72u);
                Swc2(7, c.T3);
                RecompOne.Runtime.Gte.Nclip();
                SetV0(c.SP, 29, 64);
                Swc2(24, c.V0);
                c.V1 = Load(3, c.S1 + 12u);
                c.V0 = 1u;
                if (Tracking()) PgxpCpu.Const(2, c.V0);
                // When the word at S1+12 equals 1, the Nclip result is negated before the sign
                // test, which reverses which winding passes.
                if (c.V1 == c.V0)
                {
                    c.V0 = Load(2, c.SP + 64u);
                    NegateV0();
                    Store(2, c.SP + 64u, c.V0);
                }
                c.V0 = Load(2, c.SP + 64u);
                if ((int)c.V0 < 0)
                {
                    return;
                }

                c.V0 = Load(2, c.S1 + 148u);
                src = c.V0;
                // Here the depth is halved (arithmetic shift) and 75 is added. For example, 100
                // gives S7 = 50 and a stored value of 125. The flag at SP+76 is 1 because the
                // unhalved 100 is below 200.
                c.S7 = (uint)((int)c.V0 >> 1);
                if (Tracking()) PgxpCpu.Sra(23, 2, 1, c.S7, src);
                src = c.S7;
                c.V1 = c.S7 + 75u;
                if (Tracking()) PgxpCpu.Addi(3, 23, 75, c.V1, src);
                src = c.V0;
                c.V0 = (int)c.V0 < 200 ? 1u : 0u;
                if (Tracking()) PgxpCpu.Slti(2, 2, 200, c.V0, src);
                Store(3, c.S1 + 148u, c.V1);
                Store(2, c.SP + 76u, c.V0);
                if ((int)c.V1 <= 0)
                {
                    return;
                }
                c.V0 = 2148794368u;
                if (Tracking()) PgxpCpu.Lui(2, c.V0);
                // The segment is dropped when the global limit minus 3 is less than the adjusted
                // depth. For example, a limit of 1000 allows depths up to 997.
                c.V0 = bus.ReadU32(c.V0 - 5480u);
                if (Tracking()) PgxpCpu.Lw(2, c.V0 - 5480u, c.V0);
                src = c.V0;
                c.V0 = c.V0 - 3u;
                if (Tracking()) PgxpCpu.Addi(2, 2, -3, c.V0, src);
                Slt(2, c.V0, 3, c.V1);
                if (c.V0 != 0u)
                {
                    return;
                }

                c.T0 = Load(8, c.SP + 76u);
                // When the flag is set, the block is the fixed area at S1+272 and is not linked.
                // Otherwise a new 52-byte block is taken from the cursor at S1+4.
                if (c.T0 != 0u)
                {
                    src = c.S1;
                    c.S0 = c.S1 + 272u;
                    if (Tracking()) PgxpCpu.Addi(16, 17, 272, c.S0, src);
                }
                else
                {
                    c.T1 = Load(9, c.SP + 72u);
                    c.S0 = Load(16, c.S1 + 4u);
                    // T4 is the adjusted depth. Shifting it by 2 turns it into a word offset into
                    // the table whose base is the word at S1.
                    c.T4 = Load(12, c.T1);
                    c.T5 = Load(13, c.S1);
                    src = c.S0;
                    c.T6 = c.S0 + 52u;
                    if (Tracking()) PgxpCpu.Addi(14, 16, 52, c.T6, src);
                    src = c.T4;
                    c.T4 = c.T4 << 2;
                    if (Tracking()) PgxpCpu.Sll(12, 12, 2, c.T4, src);
                    lhs = c.T5;
                    rhs = c.T4;
                    c.T5 = lhs + rhs;
                    if (Tracking()) PgxpCpu.Add(13, 13, 12, c.T5, lhs, rhs);
                    // The cursor at S1+4 is advanced by 52 before the block is used, so each
                    // linked segment gets its own block.
                    Store(14, c.S1 + 4u, c.T6);
                    // The unaligned read at slot+2, shifted right by 8, gives the low three bytes
                    // of the table slot. These are combined with the constant's top byte to form
                    // the block's first word.
                    c.T6 = bus.ReadWordLeft(c.T6, c.T5 + 2u);
                    if (Tracking()) PgxpCpu.Invalidate(14);
                    c.T4 = 201326592u;
                    if (Tracking()) PgxpCpu.Lui(12, c.T4);
                    src = c.T6;
                    c.T6 = c.T6 >> 8;
                    if (Tracking()) PgxpCpu.Srl(14, 14, 8, c.T6, src);
                    lhs = c.T6;
                    rhs = c.T4;
                    c.T6 = lhs | rhs;
                    if (Tracking()) PgxpCpu.Bitwise(14, 14, 12, c.T6, lhs, rhs);
                    src = c.S0;
                    c.T4 = c.S0 << 8;
                    if (Tracking()) PgxpCpu.Sll(12, 16, 8, c.T4, src);
                    Store(14, c.S0, c.T6);
                    // The unaligned write at slot+2 puts the low three bytes of the block address
                    // into the slot. This splices the block in ahead of whatever the slot held
                    // before.
                    bus.WriteWordLeft(c.T5 + 2u, c.T4);
                    if (Tracking()) PgxpCpu.InvalidateMem(c.T5 + 2u, c.T4);
                }

                SetV0(c.SP, 29, 68);
                // GTE register 8 is saved to SP+68 so DepthCue can write it back after the matrix
                // or light calls have used the GTE.
                Swc2(8, c.V0);
                c.V0 = bus.ReadU8(c.S1 + 262u);
                if (Tracking()) PgxpCpu.Invalidate(2);
                bool flagged = c.V0 != 0u;
                src = c.V0;
                c.V0 = c.V0 & 1u;
                if (Tracking()) PgxpCpu.Andi(2, 2, 1, c.V0, src);
                // Any nonzero byte at S1+262 selects the light-call path. Its low bit alone
                // decides whether Night_NightCalc runs.
                if (flagged)
                {
                    bool nightLit = c.V0 != 0u;
                    // V0 is set to S1+52 before the test because LoadGteMatrix reads its eight
                    // words from the address in V0.
                    SetV0(c.S1, 17, 52);
                    if (nightLit)
                    {
                        LoadGteMatrix();
                        SetV0(c.SP, 29, 32);
                        TransformV0();
                        StoreMac(c.S2);
                        SetV0(c.SP, 29, 40);
                        TransformV0();
                        // Each light call gets A0 = SP+48, which holds the transformed vector. A1
                        // is SP+38 or SP+46, the upper halfword of the second word of the current
                        // or next vector.
                        SetLightArgs(38);
                        c.A2 = c.S1;
                        if (Tracking()) PgxpCpu.Move(6, 17, c.A2);
                        // RA is loaded with a fixed value before each call to match the register
                        // state a call leaves. The value is not interpreted in this method.
                        SetRa(2148313632u);
                        Night_NightCalc__FP6VECTORPsP25Draw_tGiveDorrivoMoreCache(c, m);
                        // The second MvmvaOp ran before the first call, so what reaches SP+48 here
                        // is whatever GTE registers 25..27 hold after that call returns.
                        StoreMac(c.S2);
                        SetLightArgs(46);
                        c.A2 = c.S1;
                        if (Tracking()) PgxpCpu.Move(6, 17, c.A2);
                        SetRa(2148313660u);
                        Night_NightCalc__FP6VECTORPsP25Draw_tGiveDorrivoMoreCache(c, m);
                    }
                    c.V0 = 2148794368u;
                    if (Tracking()) PgxpCpu.Lui(2, c.V0);
                    c.V0 = bus.ReadU32(c.V0 - 9560u);
                    if (Tracking()) PgxpCpu.Lw(2, c.V0 - 9560u, c.V0);
                    // A nonzero word in global memory enables the second pair of calls, which use
                    // the matrix at S1+84.
                    bool copLit = c.V0 != 0u;
                    SetV0(c.S1, 17, 84);
                    if (copLit)
                    {
                        LoadGteMatrix();
                        SetV0(c.SP, 29, 32);
                        TransformV0();
                        StoreMac(c.S2);
                        SetV0(c.SP, 29, 40);
                        TransformV0();
                        SetLightArgs(38);
                        SetRa(2148313816u);
                        Night_NightCopCalc__FP6VECTORPs(c, m);
                        StoreMac(c.S2);
                        SetLightArgs(46);
                        SetRa(2148313840u);
                        Night_NightCopCalc__FP6VECTORPs(c, m);
                    }
                    // The signed halfwords at SP+46 and SP+38, possibly rewritten by the calls,
                    // are used as indexes into the word table. Each selected word is written twice
                    // into the block.
                    c.V1 = LoadHalf(3, c.SP + 46u);
                    c.A0 = 2148794368u;
                    if (Tracking()) PgxpCpu.Lui(4, c.A0);
                    c.A0 = bus.ReadU32(c.A0 - 9460u);
                    if (Tracking()) PgxpCpu.Lw(4, c.A0 - 9460u, c.A0);
                    c.V0 = LoadHalf(2, c.SP + 38u);
                    src = c.V1;
                    c.V1 = c.V1 << 2;
                    if (Tracking()) PgxpCpu.Sll(3, 3, 2, c.V1, src);
                    lhs = c.V1;
                    rhs = c.A0;
                    c.V1 = lhs + rhs;
                    if (Tracking()) PgxpCpu.Add(3, 3, 4, c.V1, lhs, rhs);
                    src = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Tracking()) PgxpCpu.Sll(2, 2, 2, c.V0, src);
                    lhs = c.V0;
                    rhs = c.A0;
                    c.V0 = lhs + rhs;
                    if (Tracking()) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
                    c.V0 = bus.ReadU32(c.V0);
                    if (Tracking()) PgxpCpu.Lw(2, c.V0, c.V0);
                    c.V1 = bus.ReadU32(c.V1);
                    if (Tracking()) PgxpCpu.Lw(3, c.V1, c.V1);
                    Store(2, c.S0 + 40u, c.V0);
                    Store(2, c.S0 + 16u, c.V0);
                    SetV0(c.S1, 17, 20);
                    Store(3, c.S0 + 28u, c.V1);
                    Store(3, c.S0 + 4u, c.V1);
                    // The matrix at S1+20 is loaded back so later GTE work does not use the light
                    // matrix.
                    LoadGteMatrix();
                }
                else
                {
                    // Without light calls, each colour word is looked up by the same halfword
                    // indexes. The word is copied byte by byte to SP+48, depth-cued with the saved
                    // register 8, and written from GTE register 22 to the block. It is then
                    // duplicated to the paired offset.
                    IndexColorTable(46u);
                    c.T2 = CopyWord(10, c.T2, c.V0, c.SP + 48u);
                    c.T2 = DepthCue(10);
                    SetV0(c.S0, 16, 28);
                    Swc2(22, c.V0);
                    c.T3 = CopyWord(11, c.T3, c.S0 + 28u, c.S0 + 4u);
                    IndexColorTable(38u);
                    c.T3 = CopyWord(11, c.T3, c.V0, c.SP + 48u);
                    c.T3 = DepthCue(11);
                    SetV0(c.S0, 16, 40);
                    Swc2(22, c.V0);
                    c.T0 = CopyWord(8, c.T0, c.S0 + 40u, c.S0 + 16u);
                }
                c.V0 = 62u;
                if (Tracking()) PgxpCpu.Const(2, c.V0);

                // These two byte stores write fixed header bytes into the block on both colour
                // paths.
                bus.WriteU8(c.S0 + 7u, (byte)c.V0);
                if (Tracking()) PgxpCpu.InvalidateMem(c.S0 + 7u, c.V0);
                c.V0 = 12u;
                if (Tracking()) PgxpCpu.Const(2, c.V0);
                bus.WriteU8(c.S0 + 3u, (byte)c.V0);
                if (Tracking()) PgxpCpu.InvalidateMem(c.S0 + 3u, c.V0);
                // Four words from the table entry at S4 fill block offsets 12, 24, 36 and 48.
                c.V0 = Load(2, c.S4);
                c.V1 = Load(3, c.S4 + 4u);
                c.A0 = Load(4, c.S4 + 8u);
                c.A1 = Load(5, c.S4 + 12u);
                Store(2, c.S0 + 12u, c.V0);
                Store(3, c.S0 + 24u, c.V1);
                // bus.ReadU16 zero-extends, so only the exact halfword 0xFFFF at S0+14 triggers
                // the fog lookup.
                c.V1 = bus.ReadU16(c.S0 + 14u);
                if (Tracking()) PgxpCpu.Lh(3, c.S0 + 14u, c.V1);
                c.V0 = 65535u;
                if (Tracking()) PgxpCpu.Ori(2, 0, 65535, c.V0, 0u);
                Store(4, c.S0 + 36u, c.A0);
                Store(5, c.S0 + 48u, c.A1);
                if (c.V1 == c.V0)
                {
                    c.V0 = LoadHalf(2, c.S1 + 220u);
                    c.V1 = LoadHalf(3, c.S1 + 222u);
                    lhs = c.S7;
                    rhs = c.V0;
                    c.V0 = lhs - rhs;
                    if (Tracking()) PgxpCpu.Sub(2, 23, 2, c.V0, lhs, rhs);
                    src = c.V0;
                    c.V0 = c.V0 << 4;
                    if (Tracking()) PgxpCpu.Sll(2, 2, 4, c.V0, src);
                    // The index is ((S7 - half S1+220) << 4) >> (half S1+222 & 31), clamped to
                    // 0..15. For example, S7 = 50, base 10 and shift 3 give 640 >> 3 = 80, which
                    // clamps to 15.
                    int shift = (int)c.V1 & 31;
                    src = c.V0;
                    c.A1 = (uint)((int)src >> shift);
                    if (Tracking()) PgxpCpu.Sra(5, 2, shift, c.A1, src);
                    bool negative = (int)c.A1 < 0;
                    src = c.A1;
                    c.V0 = (int)c.A1 < 16 ? 1u : 0u;
                    if (Tracking()) PgxpCpu.Slti(2, 5, 16, c.V0, src);
                    if (negative)
                    {
                        c.A1 = 0u;
                        if (Tracking()) PgxpCpu.Move(5, 0, c.A1);
                    }
                    else if (c.V0 == 0u)
                    {
                        // A0 set here is overwritten right after, so only A1 = 15 matters on this
                        // path.
                        c.A0 = 2148663296u;
                        if (Tracking()) PgxpCpu.Lui(4, c.A0);
                        c.A1 = 15u;
                        if (Tracking()) PgxpCpu.Const(5, c.A1);
                    }
                    c.A0 = 2148663296u;
                    if (Tracking()) PgxpCpu.Lui(4, c.A0);
                    src = c.A0;
                    c.A0 = c.A0 + 9068u;
                    if (Tracking()) PgxpCpu.Addi(4, 4, 9068, c.A0, src);
                    // The fog table has 32 bytes per row: the halfword at S4+10 picks the row and
                    // the clamped index picks the halfword within it. The result replaces S0+14.
                    c.V1 = bus.ReadU16(c.S4 + 10u);
                    if (Tracking()) PgxpCpu.Lh(3, c.S4 + 10u, c.V1);
                    src = c.A1;
                    c.V0 = c.A1 << 1;
                    if (Tracking()) PgxpCpu.Sll(2, 5, 1, c.V0, src);
                    src = c.V1;
                    c.V1 = c.V1 << 5;
                    if (Tracking()) PgxpCpu.Sll(3, 3, 5, c.V1, src);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Tracking()) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    lhs = c.V0;
                    rhs = c.A0;
                    c.V0 = lhs + rhs;
                    if (Tracking()) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
                    c.V0 = bus.ReadU16(c.V0);
                    if (Tracking()) PgxpCpu.Lh(2, c.V0, c.V0);
                    bus.WriteU16(c.S0 + 14u, (ushort)c.V0);
                    if (Tracking()) PgxpCpu.Sh(2, c.S0 + 14u, c.V0);
                }

                // The flag from the <200 test decides whether a subdivision pass follows. V0 is
                // set to S1+116 beforehand so LoadGteMatrix can use it.
                c.T0 = Load(8, c.SP + 76u);
                bool subdivide = c.T0 != 0u;
                SetV0(c.S1, 17, 116);
                if (!subdivide)
                {
                    return;
                }
                LoadGteMatrix();
                // When the word at GP+4808 is nonzero, SetSp is called with the value saved at
                // GP+4828 both before and after the subdivision call. Each returned V0 is kept at
                // GP+4828, and GP+4808 is cleared during the call and set to 1 afterwards.
                c.V0 = Load(2, c.GP + 4808u);
                if (c.V0 != 0u)
                {
                    c.A0 = Load(4, c.GP + 4828u);
                    SetRa(2148314420u);
                    SetSp(c, m);
                    Store(2, c.GP + 4828u, c.V0);
                    Store(0, c.GP + 4808u, 0u);
                    c.A0 = c.S1;
                    if (Tracking()) PgxpCpu.Move(4, 17, c.A0);
                    SetRa(2148314436u);
                    DrawW_SetUpSubdividFacet_Line__FP25Draw_tGiveShelbyMoreCache(c, m);
                    c.A0 = Load(4, c.GP + 4828u);
                    SetRa(2148314448u);
                    SetSp(c, m);
                    Store(2, c.GP + 4828u, c.V0);
                    c.V0 = 1u;
                    if (Tracking()) PgxpCpu.Const(2, c.V0);
                    Store(2, c.GP + 4808u, c.V0);
                }
                else
                {
                    c.A0 = c.S1;
                    if (Tracking()) PgxpCpu.Move(4, 17, c.A0);
                    SetRa(2148314476u);
                    DrawW_SetUpSubdividFacet_Line__FP25Draw_tGiveShelbyMoreCache(c, m);
                }
                // The matrix at S1+20 is restored after the subdivision pass, as on the light
                // path.
                SetV0(c.S1, 17, 20);
                LoadGteMatrix();
            }

            // Advances to the next segment: the counter by 1, the segment record by 4 and the
            // point record by 16. The flag keeps S5 in step with S3 only inside the inner loop.
            void Step(bool advanceS5)
            {
                uint before = c.FP;
                c.FP = c.FP + 1u;
                if (Tracking()) PgxpCpu.Addi(30, 30, 1, c.FP, before);
                before = c.S6;
                c.S6 = c.S6 + 4u;
                if (Tracking()) PgxpCpu.Addi(22, 22, 4, c.S6, before);
                if (advanceS5)
                {
                    before = c.S5;
                    c.S5 = c.S5 + 16u;
                    if (Tracking()) PgxpCpu.Addi(21, 21, 16, c.S5, before);
                }
                before = c.S3;
                c.S3 = c.S3 + 16u;
                if (Tracking()) PgxpCpu.Addi(19, 19, 16, c.S3, before);
            }

            // Every mirror call below is skipped while tracking is off, except in the GTE transfer
            // helpers.
            bool Tracking() => RecompOne.Runtime.Pgxp.Pgxp.CpuTracking;

            uint Load(int reg, uint address)
            {
                uint value = bus.ReadU32(address);
                if (Tracking()) PgxpCpu.Lw(reg, address, value);
                return value;
            }

            uint LoadHalf(int reg, uint address)
            {
                // The halfword is sign-extended, so 0xFFFF reads as -1. ReadU16 used directly
                // elsewhere does not sign-extend.
                uint value = (uint)(short)bus.ReadU16(address);
                if (Tracking()) PgxpCpu.Lh(reg, address, value);
                return value;
            }

            void Store(int reg, uint address, uint value)
            {
                bus.WriteU32(address, value);
                if (Tracking()) PgxpCpu.Sw(reg, address, value);
            }

            // The offset is sign-extended through short, so negative offsets wrap correctly in
            // uint arithmetic.
            void SetV0(uint baseValue, int baseReg, short offset)
            {
                c.V0 = baseValue + (uint)offset;
                if (Tracking()) PgxpCpu.Addi(2, baseReg, offset, c.V0, baseValue);
            }

            void SetV1FromS0()
            {
                uint baseValue = c.S0;
                c.V1 = c.S0 + 44u;
                if (Tracking()) PgxpCpu.Addi(3, 16, 44, c.V1, baseValue);
            }

            void SetRa(uint address)
            {
                c.RA = address;
                if (Tracking()) PgxpCpu.Const(31, c.RA);
            }

            // This is a signed comparison. For example, 0xFFFFFFFF counts as -1 and is less than
            // 0.
            void Slt(int rsReg, uint rsValue, int rtReg, uint rtValue)
            {
                c.V0 = (int)rsValue < (int)rtValue ? 1u : 0u;
                if (Tracking()) PgxpCpu.Slt(2, rsReg, rtReg, c.V0, rsValue, rtValue);
            }

            void NegateV0()
            {
                uint value = c.V0;
                c.V0 = 0u - value;
                if (Tracking()) PgxpCpu.Sub(2, 0, 2, c.V0, 0u, value);
            }

            // Reads the first and third words of a 12-byte triple at S1+offset into V0 and V1 for
            // the screen tests.
            void LoadPair(uint offset)
            {
                c.V0 = Load(2, c.S1 + offset);
                c.V1 = Load(3, c.S1 + offset + 8u);
            }

            // Moves a memory word into a GTE data register and records it in PgxpCpu without
            // checking Tracking().
            void Lwc2(int reg, uint address)
            {
                uint value = bus.ReadU32(address);
                RecompOne.Runtime.Gte.Write(reg, value);
                PgxpCpu.Lwc2(reg, address, value);
            }

            void Swc2(int reg, uint address)
            {
                uint value = RecompOne.Runtime.Gte.Read(reg);
                bus.WriteU32(address, value);
                PgxpCpu.Swc2(reg, address, value);
            }

            // Stores GTE registers 25, 26 and 27 to three consecutive words.
            void StoreMac(uint address)
            {
                Swc2(25, address);
                Swc2(26, address + 4u);
                Swc2(27, address + 8u);
            }

            // Projects the 8-byte vector at V0 with Rtps and stores its MAC triple at S1+target.
            // V0 is overwritten with that destination.
            void ProjectV0(short target)
            {
                Lwc2(0, c.V0);
                Lwc2(1, c.V0 + 4u);
                RecompOne.Runtime.Gte.Rtps(12, false);
                SetV0(c.S1, 17, target);
                StoreMac(c.V0);
            }

            void TransformV0()
            {
                Lwc2(0, c.V0);
                Lwc2(1, c.V0 + 4u);
                RecompOne.Runtime.Gte.MvmvaOp(12, false, 0, 0, 0);
            }

            // Writes the eight words at V0..V0+28 into GTE control registers 0 to 7. The
            // interleaved loads use only T4 to T6, so those registers are clobbered.
            void LoadGteMatrix()
            {
                c.T4 = Load(12, c.V0);
                c.T5 = Load(13, c.V0 + 4u);
                RecompOne.Runtime.Gte.WriteControl(0, c.T4);
                RecompOne.Runtime.Gte.WriteControl(1, c.T5);
                c.T4 = Load(12, c.V0 + 8u);
                c.T5 = Load(13, c.V0 + 12u);
                c.T6 = Load(14, c.V0 + 16u);
                RecompOne.Runtime.Gte.WriteControl(2, c.T4);
                RecompOne.Runtime.Gte.WriteControl(3, c.T5);
                RecompOne.Runtime.Gte.WriteControl(4, c.T6);
                c.T4 = Load(12, c.V0 + 20u);
                c.T5 = Load(13, c.V0 + 24u);
                RecompOne.Runtime.Gte.WriteControl(5, c.T4);
                c.T6 = Load(14, c.V0 + 28u);
                RecompOne.Runtime.Gte.WriteControl(6, c.T5);
                RecompOne.Runtime.Gte.WriteControl(7, c.T6);
            }

            void SetLightArgs(short a1Offset)
            {
                c.A0 = c.S2;
                if (Tracking()) PgxpCpu.Move(4, 18, c.A0);
                uint stack = c.SP;
                c.A1 = c.SP + (uint)a1Offset;
                if (Tracking()) PgxpCpu.Addi(5, 29, a1Offset, c.A1, stack);
            }

            // Leaves in V0 the address of entry (signed halfword at SP+stackOffset) in the word
            // table whose base is read from global memory.
            void IndexColorTable(uint stackOffset)
            {
                c.V0 = LoadHalf(2, c.SP + stackOffset);
                c.V1 = 2148794368u;
                if (Tracking()) PgxpCpu.Lui(3, c.V1);
                c.V1 = bus.ReadU32(c.V1 - 9460u);
                if (Tracking()) PgxpCpu.Lw(3, c.V1 - 9460u, c.V1);
                uint index = c.V0;
                c.V0 = c.V0 << 2;
                if (Tracking()) PgxpCpu.Sll(2, 2, 2, c.V0, index);
                uint offset = c.V0;
                uint table = c.V1;
                c.V0 = offset + table;
                if (Tracking()) PgxpCpu.Add(2, 2, 3, c.V0, offset, table);
            }

            // Copies a possibly unaligned word with left/right partial accesses and returns it so
            // the caller's temporary register ends up holding the copied value.
            uint CopyWord(int reg, uint value, uint from, uint to)
            {
                value = bus.ReadWordLeft(value, from + 3u);
                if (Tracking()) PgxpCpu.Invalidate(reg);
                value = bus.ReadWordRight(value, from);
                if (Tracking()) PgxpCpu.Invalidate(reg);
                bus.WriteWordLeft(to + 3u, value);
                if (Tracking()) PgxpCpu.InvalidateMem(to + 3u, value);
                bus.WriteWordRight(to, value);
                if (Tracking()) PgxpCpu.InvalidateMem(to, value);
                return value;
            }

            // Loads GTE register 6 from the scratch word at S2 and register 8 from SP+68, then
            // runs Dpcs. The caller reads the result from register 22.
            uint DepthCue(int reg)
            {
                Lwc2(6, c.S2);
                uint value = Load(reg, c.SP + 68u);
                RecompOne.Runtime.Gte.Write(8, value);
                if (Tracking()) PgxpCpu.Mtc2(8, reg, value);
                RecompOne.Runtime.Gte.Dpcs(12, false);
                return value;
            }
        }
    }
}
