/*
 * Walks a fixed list of 57 entries for the car object whose pointer arrives in A0, and hands each
 * drawable entry to one of two draw routines. Register and memory effects are reproduced step by
 * step on the CpuContext registers and the IMemory image. Each step is optionally mirrored into
 * the Pgxp tracker when Pgxp.CpuTracking is on. The routine first builds a per-car table pointer
 * from two car fields and calls DrawC_PrimStart. Only when that returns a non-negative V0 does it
 * run the entry loop, then DrawC_PrimStop and, unless bit 128 of the word at GP+3532 is set,
 * DrawC_ShadowPrimClip. Per-entry offsets live in S registers and stack slots.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Inputs are the car pointer in A0 and a signed value in A1. SP, FP, RA and S0-S7 are
        /// saved at entry and restored at exit. V0, V1, A0-A3 and T0-T3 are left with whatever the
        /// last step wrote. NoInlining keeps the JIT from folding this large body into its callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void R3DCar_InsertCarFacetMenuII__FP8Car_tObji_Orig(CpuContext c, IMemory m)
        {
            // The explicit cast requires m to be a PSMemory at run time; any other IMemory makes
            // this line throw InvalidCastException before any register is touched.
            var pm = (PSMemory)m;
            // prev, lhs and rhs keep an operand's value from before a step, so the tracker call
            // can receive both the source and the result even when the destination register is
            // also a source.
            uint prev;
            uint lhs;
            uint rhs;
            // The 88-byte frame is laid out as follows. SP+16, SP+20 and SP+24 receive stack
            // arguments written just before a draw call. SP+32 holds the GP+3684 word, SP+36 holds
            // the table pointer plus 228, and SP+40 holds four times the car's halfword at
            // FP+2236. SP+48 to SP+84 hold the saved S0-S7, FP and RA.
            prev = c.SP;
            c.SP = c.SP - 88;
            // Every register or memory step is followed by this guarded tracker call, and the
            // register numbers in it follow the context fields as used here: 29 SP, 30 FP, 31 RA,
            // 16-23 S0-S7, 2-3 V0-V1, 4-7 A0-A3, 8-11 T0-T3. Dropping or reordering one leaves the
            // tracker out of step with the registers while the computed values stay the same.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, -88, c.SP, prev);
            }
            // FP is stored before anything else touches it because the next step overwrites FP
            // with the car pointer, and the epilogue reloads it from SP+80.
            pm.WriteU32(c.SP + 80, c.FP);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(30, c.SP + 80, c.FP);
            }
            // The car pointer is kept in FP for the whole routine, so every FP+offset read below
            // (2114, 2152, 2236, 2242) is a field of that car, and the pointer is passed again to
            // DrawC_PrimStop after the loop.
            c.FP = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(30, 4, c.FP);
            }
            // The A1 argument is parked in A2 because it becomes the third argument of
            // DrawC_PrimStart and is first folded into the word written at S2+140.
            c.A2 = c.A1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(6, 5, c.A2);
            }
            // RA must be saved because each of the five calls below loads RA with a fixed
            // constant, and the epilogue restores the caller's value from SP+84.
            pm.WriteU32(c.SP + 84, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 84, c.RA);
            }
            // S7 down to S0 are stored at descending four-byte slots from SP+76 to SP+48. The body
            // uses all eight as working registers, and the epilogue reloads each one from the same
            // slot.
            pm.WriteU32(c.SP + 76, c.S7);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(23, c.SP + 76, c.S7);
            }
            pm.WriteU32(c.SP + 72, c.S6);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(22, c.SP + 72, c.S6);
            }
            pm.WriteU32(c.SP + 68, c.S5);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(21, c.SP + 68, c.S5);
            }
            pm.WriteU32(c.SP + 64, c.S4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(20, c.SP + 64, c.S4);
            }
            pm.WriteU32(c.SP + 60, c.S3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(19, c.SP + 60, c.S3);
            }
            pm.WriteU32(c.SP + 56, c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(18, c.SP + 56, c.S2);
            }
            pm.WriteU32(c.SP + 52, c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + 52, c.S1);
            }
            pm.WriteU32(c.SP + 48, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 48, c.S0);
            }
            // This unsigned byte at FP+2114 is used twice. Its top bit becomes S6 just below, and
            // its low seven bits index a byte table later for entries with 22 <= S1 < 28.
            c.V0 = pm.ReadU8(c.FP + 2114);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            // S1 is the sign-extended halfword at FP+2236. It selects a word column of the pointer
            // table (times 4) and drives the range tests below: below 22, 22 to 27, exactly 28,
            // and 28 or above. A negative value passes every "less than" test.
            c.S1 = (uint)(short)pm.ReadU16(c.FP + 2236);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(17, c.FP + 2236, c.S1);
            }
            // Since the byte is at most 255, shifting right by 7 leaves S6 as 0 or 1, choosing one
            // of two 200-byte rows of the pointer table.
            c.S6 = c.V0 >> 7;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Srl(22, 2, 7, c.S6, c.V0);
            }
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // S4 briefly holds the constant base plus 31680, the start of the pointer table. S4 is
            // reused later as the 36-byte per-entry offset, so the loop rebuilds this base in T3
            // instead.
            c.S4 = c.V0 + 31680;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(20, 2, 31680, c.S4, c.V0);
            }
            // S3 = S1 * 4 turns the column index into a byte offset into a row of words; it is
            // copied to SP+40 before S3 is reused as the record walker.
            c.S3 = c.S1 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(19, 17, 2, c.S3, c.S1);
            }
            // These shifts and adds multiply S6 by 200 without a multiply. For S6 = 1 the chain
            // gives 2, then 3, then 24, then 25, then 200; for S6 = 0 every step stays 0.
            c.V0 = c.S6 << 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 22, 1, c.V0, c.S6);
            }
            lhs = c.V0;
            c.V0 = lhs + c.S6;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 22, c.V0, lhs, c.S6);
            }
            prev = c.V0;
            c.V0 = c.V0 << 3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 3, c.V0, prev);
            }
            lhs = c.V0;
            c.V0 = lhs + c.S6;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 22, c.V0, lhs, c.S6);
            }
            prev = c.V0;
            c.V0 = c.V0 << 3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 3, c.V0, prev);
            }
            rhs = c.V0;
            // The address is table base + 31680 + 200*S6 + 4*S1. For example, S6 = 1 and S1 = 3
            // give base + 31680 + 212, the fourth word of the second row.
            c.V0 = c.S3 + rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 19, 2, c.V0, c.S3, rhs);
            }
            lhs = c.V0;
            c.V0 = lhs + c.S4;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 20, c.V0, lhs, c.S4);
            }
            // The word read here is treated as a pointer. The same word is read again inside the
            // loop, where it is indexed by entry number instead of being offset by 228.
            c.V0 = pm.ReadU32(c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V0, c.V0);
            }
            // T3 takes the word at GP+3684. Both branches of the flag test store it at SP+32, and
            // a non-zero value enables the bit-0 flip for entries 35 to 40 inside the loop.
            c.T3 = pm.ReadU32(c.GP + 3684);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(11, c.GP + 3684, c.T3);
            }
            prev = c.V0;
            // The table pointer plus 228 is kept at SP+36 and reloaded into A3 as the fourth
            // argument of each DrawC_PrimMenu call.
            c.V0 = c.V0 + 228;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, 228, c.V0, prev);
            }
            pm.WriteU32(c.SP + 36, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.SP + 36, c.V0);
            }
            // Bit 128 of the word at GP+3532 is tested here and re-read at several later points.
            // It halves A2 here, negates or clears T0 inside the loop, ORs 32896 into A3 for
            // func_800C47B4, and skips DrawC_ShadowPrimClip at the end.
            c.V0 = pm.ReadU32(c.GP + 3532);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.GP + 3532, c.V0);
            }
            // S2 holds this constant for the whole routine. S2 is a callee-saved register, so it
            // is reused after each call as the base for writes at +12, +64 and +140. It is also
            // passed to every draw call, as A3, A1 or a stack slot.
            c.S2 = 528482304;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(18, c.S2);
            }
            prev = c.V0;
            c.V0 = c.V0 & 128;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 2, 128, c.V0, prev);
            }
            // Both branches store T3 at SP+32. The only difference is that when flag bit 128 is
            // set, A2 is halved with an arithmetic shift that keeps the sign: 9 becomes 4, and -5
            // becomes -3.
            if(c.V0 == 0) 
            {
                pm.WriteU32(c.SP + 32, c.T3);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(11, c.SP + 32, c.T3);
                }
            } else {
                pm.WriteU32(c.SP + 32, c.T3);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(11, c.SP + 32, c.T3);
                }
                prev = c.A2;
                c.A2 = (uint)(((int)c.A2) >> 1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(6, 6, 1, c.A2, prev);
                }
            }
            // These three shifts compute A2 * 65793, repeating the value in three byte lanes. For
            // A2 = 64 the sum is 4194304 + 16384 + 64 = 4210752. Values above 255, or negative
            // ones, spill across lanes.
            c.V0 = c.A2 << 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 6, 16, c.V0, c.A2);
            }
            c.V1 = c.A2 << 8;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 6, 8, c.V1, c.A2);
            }
            lhs = c.V0;
            c.V0 = lhs + c.V1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 3, c.V0, lhs, c.V1);
            }
            lhs = c.V0;
            c.V0 = lhs + c.A2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 6, c.V0, lhs, c.A2);
            }
            // The replicated value goes to the word at S2+140 before DrawC_PrimStart is called,
            // which also receives S2 in A3.
            pm.WriteU32(c.S2 + 140, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S2 + 140, c.V0);
            }
            // The sign-extended halfword at FP+2242 gates all drawing. When it is negative, no
            // draw routine is called and control drops straight to the epilogue.
            c.V0 = (uint)(short)pm.ReadU16(c.FP + 2242);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.FP + 2242, c.V0);
            }
            if((int)(c.V0) >= 0) 
            {
                // DrawC_PrimStart gets these arguments: A0 = the constant minus 6540, A1 = the car
                // pointer, A2 = the possibly halved and unreplicated argument, and A3 = the same
                // constant as S2. RA is set to a fixed value just before the call.
                c.A0 = 2148794368;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(4, c.A0);
                }
                prev = c.A0;
                c.A0 = c.A0 - 6540;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, -6540, c.A0, prev);
                }
                c.A1 = c.FP;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5, 30, c.A1);
                }
                c.A3 = 528482304;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(7, c.A3);
                }
                c.RA = 2148218096;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                // The call returns its status in V0. A negative V0 skips the loop, DrawC_PrimStop
                // and the shadow call alike, so a failed start never reaches the matching stop.
                DrawC_PrimStart__FP12Draw_tVertexP8Car_tObjiP13Draw_CarCache(c, m);
                if((int)(c.V0) < 0) 
                {
                    // Clearing S0 on the failure path changes nothing visible, since the epilogue
                    // reloads S0 from SP+48.
                    c.S0 = 0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(16, 0, c.S0);
                    }
                } else {
                    c.S0 = 0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(16, 0, c.S0);
                    }
                    // SP+40 keeps 4*S1 because S3 is about to become the record walker, and the
                    // loop needs this column offset on every pass to rebuild the table address.
                    pm.WriteU32(c.SP + 40, c.S3);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(19, c.SP + 40, c.S3);
                    }
                    // S5 and S4 start at zero and grow by 12 and 36 per entry. They are added to
                    // the words at GP+3636 and GP+3632 to form A1 and A0 for the draw calls, so
                    // entry n uses offsets 12n and 36n.
                    c.S5 = c.S0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(21, 16, c.S5);
                    }
                    c.S4 = c.S0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(20, 16, c.S4);
                    }
                    c.V0 = 2148597760;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    // S3 now walks six-byte records starting at the base plus 30872, one record
                    // per entry. Each drawn entry reads the signed bytes at +0 (into T0) and +1
                    // (into T2).
                    c.S3 = c.V0 + 30872;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(19, 2, 30872, c.S3, c.V0);
                    }
                    // The loop runs S0 from 0 to 56 and leaves when the signed test S0 < 57 fails.
                    // All four per-entry counters advance together at the bottom, even for skipped
                    // entries, so they stay aligned with S0.
                    while (true)
                    {
                        // Interrupts.Poll runs once at the top of each of the 57 passes, before
                        // any per-entry work.
                        Interrupts.Poll(c, m);
                        c.V0 = (uint)((int)(c.S0) < 57 ? 1 : 0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slti(2, 16, 57, c.V0, c.S0);
                        }
                        if(c.V0 == 0) 
                        {
                            c.V0 = c.S6 << 1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(2, 22, 1, c.V0, c.S6);
                            }
                            break;
                        }
                        // The row offset 200*S6 is recomputed with the same shift chain as before
                        // the loop. It is added to the 4*S1 reloaded from SP+40 and to the table
                        // base rebuilt in T3, giving the same address that was read before
                        // DrawC_PrimStart.
                        c.V0 = c.S6 << 1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 22, 1, c.V0, c.S6);
                        }
                        lhs = c.V0;
                        c.V0 = lhs + c.S6;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(2, 2, 22, c.V0, lhs, c.S6);
                        }
                        prev = c.V0;
                        c.V0 = c.V0 << 3;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 2, 3, c.V0, prev);
                        }
                        lhs = c.V0;
                        c.V0 = lhs + c.S6;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(2, 2, 22, c.V0, lhs, c.S6);
                        }
                        c.T3 = pm.ReadU32(c.SP + 40);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(11, c.SP + 40, c.T3);
                        }
                        prev = c.V0;
                        c.V0 = c.V0 << 3;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 2, 3, c.V0, prev);
                        }
                        rhs = c.V0;
                        c.V0 = c.T3 + rhs;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(2, 11, 2, c.V0, c.T3, rhs);
                        }
                        c.T3 = 2148597760;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(11, c.T3);
                        }
                        prev = c.T3;
                        c.T3 = c.T3 + 31680;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(11, 11, 31680, c.T3, prev);
                        }
                        lhs = c.V0;
                        c.V0 = lhs + c.T3;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(2, 2, 11, c.V0, lhs, c.T3);
                        }
                        c.V1 = pm.ReadU32(c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(3, c.V0, c.V1);
                        }
                        // Adding 4*S0 to the loaded pointer selects word S0 of the array it points
                        // at. For entry 5 that is pointer + 20.
                        c.V0 = c.S0 << 2;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 16, 2, c.V0, c.S0);
                        }
                        lhs = c.V1;
                        c.V1 = lhs + c.V0;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(3, 3, 2, c.V1, lhs, c.V0);
                        }
                        // V0 becomes the base plus 31588 plus S0, a byte table with one byte per
                        // entry number; its byte is loaded into T1 after the entry pointer.
                        c.V0 = 2148597760;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                        prev = c.V0;
                        c.V0 = c.V0 + 31588;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, 31588, c.V0, prev);
                        }
                        // A2 receives the entry pointer, which is left in A2 as the third argument
                        // of whichever draw routine this entry reaches.
                        c.A2 = pm.ReadU32(c.V1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(6, c.V1, c.A2);
                        }
                        rhs = c.V0;
                        c.V0 = c.S0 + rhs;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(2, 16, 2, c.V0, c.S0, rhs);
                        }
                        // V1 is the zero-extended halfword at entry pointer + 2, and T1 is the
                        // unsigned byte for this entry number.
                        c.V1 = pm.ReadU16(c.A2 + 2);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(3, c.A2 + 2, c.V1);
                        }
                        c.T1 = pm.ReadU8(c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(9);
                        }
                        // An entry is drawn only when both values are non-zero. When either is
                        // zero, the pass goes straight to the counter increments, and no call or
                        // flag flip happens.
                        if(c.V1 != 0) 
                        {
                            if(c.T1 == 0) 
                            {
                                c.V0 = (uint)((int)(c.S1) < 28 ? 1 : 0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Slti(2, 17, 28, c.V0, c.S1);
                                }
                            } else {
                                c.V0 = (uint)((int)(c.S1) < 28 ? 1 : 0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Slti(2, 17, 28, c.V0, c.S1);
                                }
                                // T2 and T0 are sign-extended bytes from the current six-byte
                                // record. T0 is an offset that is finally added to the word at
                                // FP+2152 and stored at S2+64. T2 supplies the test bits 16 and
                                // 128 and becomes a stack argument.
                                c.T2 = (uint)(sbyte)pm.ReadU8(c.S3 + 1);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Invalidate(10);
                                }
                                c.T0 = (uint)(sbyte)pm.ReadU8(c.S3);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Invalidate(8);
                                }
                                // S7 is cleared on both sides, so it is non-zero only when the
                                // later flip of bit 0 at S2+12 happens. Only when S1 < 28 is the
                                // S0 range test made.
                                if(c.V0 == 0) 
                                {
                                    c.S7 = 0;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(23, 0, c.S7);
                                    }
                                } else {
                                    c.S7 = 0;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(23, 0, c.S7);
                                    }
                                    // Subtracting 28 and comparing as unsigned below 2 accepts
                                    // only S0 = 28 or 29. S0 = 27 gives 4294967295, which fails,
                                    // and S0 = 30 gives 2, which fails.
                                    c.V0 = c.S0 - 28;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(2, 16, -28, c.V0, c.S0);
                                    }
                                    prev = c.V0;
                                    c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sltiu(2, 2, 2, c.V0, prev);
                                    }
                                    if(c.V0 == 0) 
                                    {
                                        c.V0 = 2148597760;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lui(2, c.V0);
                                        }
                                    } else {
                                        c.V0 = 2148597760;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lui(2, c.V0);
                                        }
                                        prev = c.V0;
                                        c.V0 = c.V0 + 31456;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Addi(2, 2, 31456, c.V0, prev);
                                        }
                                        rhs = c.V0;
                                        c.V0 = c.S1 + rhs;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Add(2, 17, 2, c.V0, c.S1, rhs);
                                        }
                                        // For entries 28 and 29, a non-zero byte at the base plus
                                        // 31456 plus S1 negates the record offset T0. For example,
                                        // 6 becomes -6.
                                        c.V0 = pm.ReadU8(c.V0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Invalidate(2);
                                        }
                                        if(c.V0 != 0) 
                                        {
                                            rhs = c.T0;
                                            c.T0 = 0u - rhs;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Sub(8, 0, 8, c.T0, 0u, rhs);
                                            }
                                        }
                                    }
                                }
                                // The word saved at SP+32 is reloaded here because T3 was used for
                                // the table base inside this pass.
                                c.T3 = pm.ReadU32(c.SP + 32);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(11, c.SP + 32, c.T3);
                                }
                                // When that word is non-zero and S0 is in 35 to 40, bit 0 of the
                                // word at S2+12 is flipped before the draw call, and S7 = 1
                                // records that it must be flipped back afterwards.
                                if(c.T3 == 0) 
                                {
                                    c.V0 = (uint)((int)(c.S0) < 35 ? 1 : 0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Slti(2, 16, 35, c.V0, c.S0);
                                    }
                                } else {
                                    c.V0 = (uint)((int)(c.S0) < 35 ? 1 : 0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Slti(2, 16, 35, c.V0, c.S0);
                                    }
                                    if(c.V0 != 0) 
                                    {
                                        c.V0 = (uint)((int)(c.S0) < 41 ? 1 : 0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Slti(2, 16, 41, c.V0, c.S0);
                                        }
                                    } else {
                                        c.V0 = (uint)((int)(c.S0) < 41 ? 1 : 0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Slti(2, 16, 41, c.V0, c.S0);
                                        }
                                        if(c.V0 != 0) 
                                        {
                                            c.V0 = pm.ReadU32(c.S2 + 12);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Lw(2, c.S2 + 12, c.V0);
                                            }
                                            c.S7 = 1;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Const(23, c.S7);
                                            }
                                            lhs = c.V0;
                                            c.V0 = lhs ^ c.S7;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Bitwise(2, 2, 23, c.V0, lhs, c.S7);
                                            }
                                            pm.WriteU32(c.S2 + 12, c.V0);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Sw(2, c.S2 + 12, c.V0);
                                            }
                                        }
                                    }
                                }
                                // T1 - 17 splits the entries. Bytes 1 to 16 go negative and take
                                // the DrawC_PrimMenu path. Bytes 17 and up give A3 = T1 - 17, for
                                // example 20 gives 3, and take the func_800C47B4 path.
                                prev = c.T1;
                                c.T1 = c.T1 - 17;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(9, 9, -17, c.T1, prev);
                                }
                                if((int)(c.T1) < 0) 
                                {
                                    c.A3 = c.T1;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(7, 9, c.A3);
                                    }
                                    // On the DrawC_PrimMenu path, V0 ends as T2 & 128 on every
                                    // sub-branch, and that bit later decides the final T0
                                    // negation. The S1 sub-branches differ only in how T0 and T2
                                    // are adjusted first.
                                    c.V0 = (uint)((int)(c.S1) < 28 ? 1 : 0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Slti(2, 17, 28, c.V0, c.S1);
                                    }
                                    if(c.V0 != 0) 
                                    {
                                        c.V0 = c.T2 & 16;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Andi(2, 10, 16, c.V0, c.T2);
                                        }
                                        if(c.V0 == 0) 
                                        {
                                            c.V0 = (uint)((int)(c.S1) < 22 ? 1 : 0);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Slti(2, 17, 22, c.V0, c.S1);
                                            }
                                            c.V0 = c.T2 & 128;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Andi(2, 10, 128, c.V0, c.T2);
                                            }
                                        } else {
                                            c.V0 = (uint)((int)(c.S1) < 22 ? 1 : 0);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Slti(2, 17, 22, c.V0, c.S1);
                                            }
                                            if(c.V0 != 0) 
                                            {
                                                c.V0 = c.T2 & 128;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Andi(2, 10, 128, c.V0, c.T2);
                                                }
                                            } else {
                                                c.V0 = c.T2 & 128;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Andi(2, 10, 128, c.V0, c.T2);
                                                }
                                                // When 22 <= S1 < 28 and T2 has bit 16 set, the
                                                // record offset grows by 12. When flag bit 128 is
                                                // also set, the sum is negated. For T0 = 5 this
                                                // gives 17, or -17 with the flag.
                                                c.V0 = pm.ReadU32(c.GP + 3532);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Lw(2, c.GP + 3532, c.V0);
                                                }
                                                prev = c.V0;
                                                c.V0 = c.V0 & 128;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Andi(2, 2, 128, c.V0, prev);
                                                }
                                                if(c.V0 == 0) 
                                                {
                                                    prev = c.T0;
                                                    c.T0 = c.T0 + 12;
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.Addi(8, 8, 12, c.T0, prev);
                                                    }
                                                } else {
                                                    prev = c.T0;
                                                    c.T0 = c.T0 + 12;
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.Addi(8, 8, 12, c.T0, prev);
                                                    }
                                                    rhs = c.T0;
                                                    c.T0 = 0u - rhs;
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.Sub(8, 0, 8, c.T0, 0u, rhs);
                                                    }
                                                }
                                                c.V0 = c.T2 & 128;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Andi(2, 10, 128, c.V0, c.T2);
                                                }
                                            }
                                        }
                                    } else {
                                        c.V0 = c.T2 & 16;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Andi(2, 10, 16, c.V0, c.T2);
                                        }
                                        c.V0 = 28;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(2, c.V0);
                                        }
                                        if(c.S1 != c.V0) 
                                        {
                                            // When S1 >= 28, T2 is cut down to bit 128 alone, so
                                            // only that bit reaches the stack slot at SP+16. When
                                            // S1 is exactly 28 and the entry is 35, T0 is replaced
                                            // by 4.
                                            prev = c.T2;
                                            c.T2 = c.T2 & 128;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Andi(10, 10, 128, c.T2, prev);
                                            }
                                            c.V0 = c.T2 & 128;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Andi(2, 10, 128, c.V0, c.T2);
                                            }
                                        } else {
                                            prev = c.T2;
                                            c.T2 = c.T2 & 128;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Andi(10, 10, 128, c.T2, prev);
                                            }
                                            c.V0 = 35;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Const(2, c.V0);
                                            }
                                            if(c.S0 != c.V0) 
                                            {
                                                c.V0 = c.T2 & 128;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Andi(2, 10, 128, c.V0, c.T2);
                                                }
                                            } else {
                                                c.V0 = c.T2 & 128;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Andi(2, 10, 128, c.V0, c.T2);
                                                }
                                                c.T0 = 4;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Const(8, c.T0);
                                                }
                                            }
                                        }
                                    }
                                    // T2 bit 128 together with flag bit 128 negates T0 once more.
                                    // For example, with S1 = 24, both T2 bits set, the flag set
                                    // and T0 = 5, T0 becomes -17 above and 17 here.
                                    if(c.V0 != 0) 
                                    {
                                        c.V0 = pm.ReadU32(c.GP + 3532);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lw(2, c.GP + 3532, c.V0);
                                        }
                                        prev = c.V0;
                                        c.V0 = c.V0 & 128;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Andi(2, 2, 128, c.V0, prev);
                                        }
                                        if(c.V0 != 0) 
                                        {
                                            rhs = c.T0;
                                            c.T0 = 0u - rhs;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Sub(8, 0, 8, c.T0, 0u, rhs);
                                            }
                                        }
                                    }
                                    // The word at FP+2152 plus the final T0 is written to S2+64
                                    // before the call. The base word is reloaded for every entry,
                                    // so the offset never accumulates across entries.
                                    c.V0 = pm.ReadU32(c.FP + 2152);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(2, c.FP + 2152, c.V0);
                                    }
                                    // DrawC_PrimMenu arguments are A0 = the word at GP+3632 plus
                                    // 36*S0, A1 = the word at GP+3636 plus 12*S0, A2 = the entry
                                    // pointer, and A3 = the table pointer plus 228 from SP+36. T2
                                    // and S2 are written to SP+16 and SP+20.
                                    c.A3 = pm.ReadU32(c.SP + 36);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(7, c.SP + 36, c.A3);
                                    }
                                    c.A0 = pm.ReadU32(c.GP + 3632);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(4, c.GP + 3632, c.A0);
                                    }
                                    c.A1 = pm.ReadU32(c.GP + 3636);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(5, c.GP + 3636, c.A1);
                                    }
                                    pm.WriteU32(c.SP + 16, c.T2);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(10, c.SP + 16, c.T2);
                                    }
                                    pm.WriteU32(c.SP + 20, c.S2);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(18, c.SP + 20, c.S2);
                                    }
                                    lhs = c.A0;
                                    c.A0 = lhs + c.S4;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Add(4, 4, 20, c.A0, lhs, c.S4);
                                    }
                                    lhs = c.A1;
                                    c.A1 = lhs + c.S5;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Add(5, 5, 21, c.A1, lhs, c.S5);
                                    }
                                    lhs = c.V0;
                                    c.V0 = lhs + c.T0;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Add(2, 2, 8, c.V0, lhs, c.T0);
                                    }
                                    pm.WriteU32(c.S2 + 64, c.V0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(2, c.S2 + 64, c.V0);
                                    }
                                    c.RA = 2148218824;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(31, c.RA);
                                    }
                                    DrawC_PrimMenu__FP10matrixtdefP8coorddefP16Transformer_zObjP20Transformer_zOverlayiP13Draw_CarCache(c, m);
                                } else {
                                    c.A3 = c.T1;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(7, 9, c.A3);
                                    }
                                    c.V0 = (uint)((int)(c.S1) < 28 ? 1 : 0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Slti(2, 17, 28, c.V0, c.S1);
                                    }
                                    if(c.V0 == 0) 
                                    {
                                        // On the func_800C47B4 path, V1 starts as -1 and is passed
                                        // at SP+16 unless the 22 to 27 branch replaces it. With S1
                                        // >= 28, V0 stays 0, so only the later A3 == 1 remap can
                                        // change A3.
                                        c.V1 = uint.MaxValue;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(3, c.V1);
                                        }
                                    } else {
                                        c.V1 = uint.MaxValue;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(3, c.V1);
                                        }
                                        c.V0 = (uint)((int)(c.S1) < 22 ? 1 : 0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Slti(2, 17, 22, c.V0, c.S1);
                                        }
                                        // When S1 < 22, A3 changes only when it equals 4 (byte 21)
                                        // and the byte at the base plus 31428 plus S1 is non-zero;
                                        // then A3 becomes 1. V0 ends as 1 here, so the 1537 remap
                                        // below is skipped.
                                        if(c.V0 != 0) 
                                        {
                                            c.V0 = 4;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Const(2, c.V0);
                                            }
                                            if(c.A3 != c.V0) 
                                            {
                                                c.V0 = (uint)((int)(c.S1) < 22 ? 1 : 0);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Slti(2, 17, 22, c.V0, c.S1);
                                                }
                                            } else {
                                                c.V0 = (uint)((int)(c.S1) < 22 ? 1 : 0);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Slti(2, 17, 22, c.V0, c.S1);
                                                }
                                                c.V0 = 2148597760;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Lui(2, c.V0);
                                                }
                                                prev = c.V0;
                                                c.V0 = c.V0 + 31428;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Addi(2, 2, 31428, c.V0, prev);
                                                }
                                                rhs = c.V0;
                                                c.V0 = c.S1 + rhs;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Add(2, 17, 2, c.V0, c.S1, rhs);
                                                }
                                                c.V0 = pm.ReadU8(c.V0);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Invalidate(2);
                                                }
                                                if(c.V0 == 0) 
                                                {
                                                    c.V0 = (uint)((int)(c.S1) < 22 ? 1 : 0);
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.Slti(2, 17, 22, c.V0, c.S1);
                                                    }
                                                } else {
                                                    c.V0 = (uint)((int)(c.S1) < 22 ? 1 : 0);
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.Slti(2, 17, 22, c.V0, c.S1);
                                                    }
                                                    c.A3 = 1;
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.Const(7, c.A3);
                                                    }
                                                }
                                            }
                                        } else {
                                            c.V0 = 4;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Const(2, c.V0);
                                            }
                                            // When 22 <= S1 < 28, a byte index is read at base +
                                            // 31540 + 5*(S1 - 22) + (low seven bits of FP+2114).
                                            // For S1 = 24 and low bits 3, that is base + 31540 +
                                            // 13.
                                            c.A0 = c.S1 - 22;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Addi(4, 17, -22, c.A0, c.S1);
                                            }
                                            c.V0 = c.A0 << 2;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Sll(2, 4, 2, c.V0, c.A0);
                                            }
                                            lhs = c.V0;
                                            c.V0 = lhs + c.A0;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Add(2, 2, 4, c.V0, lhs, c.A0);
                                            }
                                            c.T3 = 2148597760;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Lui(11, c.T3);
                                            }
                                            prev = c.T3;
                                            c.T3 = c.T3 + 31540;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Addi(11, 11, 31540, c.T3, prev);
                                            }
                                            c.A1 = 2148597760;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Lui(5, c.A1);
                                            }
                                            c.V1 = pm.ReadU8(c.FP + 2114);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Invalidate(3);
                                            }
                                            prev = c.A1;
                                            c.A1 = c.A1 + 31248;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Addi(5, 5, 31248, c.A1, prev);
                                            }
                                            prev = c.V1;
                                            c.V1 = c.V1 & 127;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Andi(3, 3, 127, c.V1, prev);
                                            }
                                            lhs = c.V1;
                                            c.V1 = lhs + c.V0;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Add(3, 3, 2, c.V1, lhs, c.V0);
                                            }
                                            lhs = c.V1;
                                            c.V1 = lhs + c.T3;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Add(3, 3, 11, c.V1, lhs, c.T3);
                                            }
                                            c.A0 = pm.ReadU8(c.V1);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Invalidate(4);
                                            }
                                            // The address here is base + 31248 + 12*index + 2*A3,
                                            // so each index selects a row of six halfwords and A3
                                            // selects the column. For index 2 and A3 = 1, that is
                                            // offset 26. A non-zero halfword there replaces A3.
                                            c.V1 = c.A3 << 1;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Sll(3, 7, 1, c.V1, c.A3);
                                            }
                                            c.V0 = c.A0 << 1;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Sll(2, 4, 1, c.V0, c.A0);
                                            }
                                            lhs = c.V0;
                                            c.V0 = lhs + c.A0;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Add(2, 2, 4, c.V0, lhs, c.A0);
                                            }
                                            prev = c.V0;
                                            c.V0 = c.V0 << 2;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                                            }
                                            lhs = c.V1;
                                            c.V1 = lhs + c.V0;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Add(3, 3, 2, c.V1, lhs, c.V0);
                                            }
                                            lhs = c.V1;
                                            c.V1 = lhs + c.A1;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Add(3, 3, 5, c.V1, lhs, c.A1);
                                            }
                                            c.V0 = (uint)(short)pm.ReadU16(c.V1);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Lh(2, c.V1, c.V0);
                                            }
                                            if(c.V0 != 0) 
                                            {
                                                c.A3 = c.V0;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Move(7, 2, c.A3);
                                                }
                                            }
                                            c.V0 = c.T2 & 16;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Andi(2, 10, 16, c.V0, c.T2);
                                            }
                                            // T2 bit 16 together with flag bit 128 clears T0, so
                                            // S2+64 gets the FP+2152 word unchanged. Every branch
                                            // leaves V1 at the base plus 31236.
                                            if(c.V0 == 0) 
                                            {
                                                c.V1 = 2148597760;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Lui(3, c.V1);
                                                }
                                                prev = c.V1;
                                                c.V1 = c.V1 + 31236;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Addi(3, 3, 31236, c.V1, prev);
                                                }
                                            } else {
                                                c.V1 = 2148597760;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Lui(3, c.V1);
                                                }
                                                c.V0 = pm.ReadU32(c.GP + 3532);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Lw(2, c.GP + 3532, c.V0);
                                                }
                                                prev = c.V0;
                                                c.V0 = c.V0 & 128;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Andi(2, 2, 128, c.V0, prev);
                                                }
                                                if(c.V0 == 0) 
                                                {
                                                    prev = c.V1;
                                                    c.V1 = c.V1 + 31236;
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.Addi(3, 3, 31236, c.V1, prev);
                                                    }
                                                } else {
                                                    prev = c.V1;
                                                    c.V1 = c.V1 + 31236;
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.Addi(3, 3, 31236, c.V1, prev);
                                                    }
                                                    c.T0 = 0;
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.Move(8, 0, c.T0);
                                                    }
                                                    c.V1 = 2148597760;
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.Lui(3, c.V1);
                                                    }
                                                    prev = c.V1;
                                                    c.V1 = c.V1 + 31236;
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.Addi(3, 3, 31236, c.V1, prev);
                                                    }
                                                }
                                            }
                                            // V1 becomes the sign-extended halfword at base +
                                            // 31236 + 2*(T1 - 17). For byte 19 that is base +
                                            // 31240. It is the value passed at SP+16.
                                            c.V0 = c.T1 << 1;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Sll(2, 9, 1, c.V0, c.T1);
                                            }
                                            lhs = c.V0;
                                            c.V0 = lhs + c.V1;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Add(2, 2, 3, c.V0, lhs, c.V1);
                                            }
                                            c.V1 = (uint)(short)pm.ReadU16(c.V0);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Lh(3, c.V0, c.V1);
                                            }
                                            // In this branch S1 is at least 22, so V0 is always 0
                                            // here, and control reaches the A3 == 1 test below.
                                            c.V0 = (uint)((int)(c.S1) < 22 ? 1 : 0);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Slti(2, 17, 22, c.V0, c.S1);
                                            }
                                        }
                                        if(c.V0 != 0) 
                                        {
                                            c.V0 = 1;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Const(2, c.V0);
                                            }
                                        } else {
                                            c.V0 = 1;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Const(2, c.V0);
                                            }
                                            // After the S1 >= 22 branches, an A3 of exactly 1 is
                                            // remapped to 1537. For S1 >= 28 this means T1 = 18;
                                            // for 22 to 27 it can also come from the halfword
                                            // table.
                                            if(c.A3 == c.V0) 
                                            {
                                                c.A3 = 1537;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Const(7, c.A3);
                                                }
                                            }
                                        }
                                    }
                                    c.V0 = pm.ReadU32(c.GP + 3532);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(2, c.GP + 3532, c.V0);
                                    }
                                    prev = c.V0;
                                    c.V0 = c.V0 & 128;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Andi(2, 2, 128, c.V0, prev);
                                    }
                                    // With flag bit 128 set, 32896 is ORed into A3. For example,
                                    // 1537 becomes 34433, and 3 becomes 32899.
                                    if(c.V0 != 0) 
                                    {
                                        prev = c.A3;
                                        c.A3 = c.A3 | 32896;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Ori(7, 7, 32896, c.A3, prev);
                                        }
                                    }
                                    c.V0 = pm.ReadU32(c.FP + 2152);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(2, c.FP + 2152, c.V0);
                                    }
                                    c.A0 = pm.ReadU32(c.GP + 3632);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(4, c.GP + 3632, c.A0);
                                    }
                                    c.A1 = pm.ReadU32(c.GP + 3636);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(5, c.GP + 3636, c.A1);
                                    }
                                    // func_800C47B4 receives V1 at SP+16, zero at SP+20, S2 at
                                    // SP+24, A2 = the entry pointer and the A3 built above. A0 and
                                    // A1 are offset by 36*S0 and 12*S0 as on the other path.
                                    pm.WriteU32(c.SP + 16, c.V1);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(3, c.SP + 16, c.V1);
                                    }
                                    pm.WriteU32(c.SP + 20, 0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(0, c.SP + 20, 0);
                                    }
                                    pm.WriteU32(c.SP + 24, c.S2);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(18, c.SP + 24, c.S2);
                                    }
                                    lhs = c.A0;
                                    c.A0 = lhs + c.S4;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Add(4, 4, 20, c.A0, lhs, c.S4);
                                    }
                                    lhs = c.A1;
                                    c.A1 = lhs + c.S5;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Add(5, 5, 21, c.A1, lhs, c.S5);
                                    }
                                    lhs = c.V0;
                                    c.V0 = lhs + c.T0;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Add(2, 2, 8, c.V0, lhs, c.T0);
                                    }
                                    pm.WriteU32(c.S2 + 64, c.V0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(2, c.S2 + 64, c.V0);
                                    }
                                    c.RA = 2148218652;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(31, c.RA);
                                    }
                                    func_800C47B4(c, m);
                                }
                                // When S7 is non-zero, bit 0 at S2+12 is flipped a second time
                                // after the draw call. The change made for entries 35 to 40
                                // therefore applies to that single call and does not carry over to
                                // the next entry.
                                if(c.S7 != 0) 
                                {
                                    c.V0 = pm.ReadU32(c.S2 + 12);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(2, c.S2 + 12, c.V0);
                                    }
                                    prev = c.V0;
                                    c.V0 = c.V0 ^ 1;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Ori(2, 2, 1, c.V0, prev);
                                    }
                                    pm.WriteU32(c.S2 + 12, c.V0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(2, c.S2 + 12, c.V0);
                                    }
                                }
                            }
                        }
                        // The counters advance in fixed steps of 12, 36, 6 and 1 on every pass,
                        // including skipped entries. This keeps the record pointer, both argument
                        // offsets and the entry number tied to S0.
                        prev = c.S5;
                        c.S5 = c.S5 + 12;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(21, 21, 12, c.S5, prev);
                        }
                        prev = c.S4;
                        c.S4 = c.S4 + 36;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(20, 20, 36, c.S4, prev);
                        }
                        prev = c.S3;
                        c.S3 = c.S3 + 6;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(19, 19, 6, c.S3, prev);
                        }
                        prev = c.S0;
                        c.S0 = c.S0 + 1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(16, 16, 1, c.S0, prev);
                        }
                    }
                    // After the loop, DrawC_PrimStop gets the car pointer and S2. It runs only
                    // when DrawC_PrimStart returned a non-negative status.
                    c.A0 = c.FP;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 30, c.A0);
                    }
                    c.A1 = c.S2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(5, 18, c.A1);
                    }
                    c.RA = 2148218880;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    DrawC_PrimStop__FP8Car_tObjP13Draw_CarCache(c, m);
                    c.V0 = pm.ReadU32(c.GP + 3532);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.GP + 3532, c.V0);
                    }
                    prev = c.V0;
                    c.V0 = c.V0 & 128;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(2, 2, 128, c.V0, prev);
                    }
                    // Flag bit 128 at GP+3532 is read again. When it is set, only A0 is loaded and
                    // no call is made. When it is clear, DrawC_ShadowPrimClip gets the base plus
                    // 31648 in A0 and S2 in A1.
                    if(c.V0 != 0) 
                    {
                        c.A0 = 2148597760;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(4, c.A0);
                        }
                    } else {
                        c.A0 = 2148597760;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(4, c.A0);
                        }
                        prev = c.A0;
                        c.A0 = c.A0 + 31648;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(4, 4, 31648, c.A0, prev);
                        }
                        c.A1 = c.S2;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(5, 18, c.A1);
                        }
                        c.RA = 2148218912;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        DrawC_ShadowPrimClip__FP12Draw_tVertexP13Draw_CarCache(c, m);
                    }
                }
            }
            // The epilogue reloads RA, FP and S7 to S0 from the slots written at entry. SP is
            // restored last because every one of these loads is addressed relative to it.
            c.RA = pm.ReadU32(c.SP + 84);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 84, c.RA);
            }
            c.FP = pm.ReadU32(c.SP + 80);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(30, c.SP + 80, c.FP);
            }
            c.S7 = pm.ReadU32(c.SP + 76);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(23, c.SP + 76, c.S7);
            }
            c.S6 = pm.ReadU32(c.SP + 72);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(22, c.SP + 72, c.S6);
            }
            c.S5 = pm.ReadU32(c.SP + 68);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(21, c.SP + 68, c.S5);
            }
            c.S4 = pm.ReadU32(c.SP + 64);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(20, c.SP + 64, c.S4);
            }
            c.S3 = pm.ReadU32(c.SP + 60);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(19, c.SP + 60, c.S3);
            }
            c.S2 = pm.ReadU32(c.SP + 56);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, c.SP + 56, c.S2);
            }
            c.S1 = pm.ReadU32(c.SP + 52);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 52, c.S1);
            }
            c.S0 = pm.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 48, c.S0);
            }
            prev = c.SP;
            c.SP = c.SP + 88;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 88, c.SP, prev);
            }
            return;
        }
    }
}
