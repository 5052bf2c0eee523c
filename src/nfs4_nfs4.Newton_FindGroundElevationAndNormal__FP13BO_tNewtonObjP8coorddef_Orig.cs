/*
 * Computes where four sample points around a physics object meet the ground, and from them a
 * ground normal and an averaged contact point. The object pointer (A0, kept in S4) supplies a
 * centre at +160, a 3×3 block of rows at +240..272 and several scale words; four corner points are
 * built on the stack, each is looked up with BWorldSm_FindClosestTriangleRez and resolved by
 * Newton_FindGroundElevationRough or Newton_FindGroundElevationGeneral, and the results go into
 * four 48-byte records starting at object +652. Later passes over the same records derive
 * per-point values at +680 and +692 and flags at +684 and +688. The normal is built from the four
 * ground points and written through A1, and the vector at +276..284 may be damped or corrected.
 * The method ends by calling Newton_CalcPerpenHeightOfCenterPointFromGround, stores its result at
 * +392 for the next call, and returns the averaged contact y in V0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Calling contract: A0 is the object, A1 points at three words that receive the normal, and on
    /// return V0 holds the averaged contact y. S0–S7, FP and RA are restored from the frame before
    /// returning, so callers may rely on them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Newton_FindGroundElevationAndNormal__FP13BO_tNewtonObjP8coorddef_Orig(CpuContext c, IMemory m)
    {
        // Every memory access below goes through this PSMemory view of the interface passed in.
        PSMemory memory = (PSMemory)m;
        uint start = c.SP;
        // Frame layout: +16..24 is the contact-sum accumulator and +32..76 holds the four sample
        // points, 12 bytes each. +96..143 holds two half-axis vectors and the centre, then the
        // four ground points. +144..152 is a downward offset, +160..291 a copy of object +8..139,
        // +296..320 scratch normal and reference vectors, and +328..340 per-point products.
        // +344..352 is an edge vector, +360..395 a transposed matrix, +400 a flag count and
        // +408..447 the saved registers.
        c.SP = unchecked(c.SP - 448u);
        // The caller's S4 is saved before S4 is overwritten with the object pointer; every object
        // field below is read through S4.
        memory.WriteU32(unchecked((uint)(c.SP + 424u)), c.S4);
        c.S4 = c.A0;
        memory.WriteU32(unchecked((uint)(c.SP + 444u)), c.RA);
        memory.WriteU32(unchecked((uint)(c.SP + 440u)), c.FP);
        memory.WriteU32(unchecked((uint)(c.SP + 436u)), c.S7);
        memory.WriteU32(unchecked((uint)(c.SP + 432u)), c.S6);
        memory.WriteU32(unchecked((uint)(c.SP + 428u)), c.S5);
        memory.WriteU32(unchecked((uint)(c.SP + 420u)), c.S3);
        memory.WriteU32(unchecked((uint)(c.SP + 416u)), c.S2);
        memory.WriteU32(unchecked((uint)(c.SP + 412u)), c.S1);
        memory.WriteU32(unchecked((uint)(c.SP + 408u)), c.S0);
        // Copies object +252..260 to sp+80..88 before anything is changed; sp+84 is the copy read
        // later as the scale for the per-point products in the third pass.
        c.V0 = memory.ReadU32(unchecked((uint)(c.S4 + 252u)));
        c.V1 = memory.ReadU32(unchecked((uint)(c.S4 + 256u)));
        c.A0 = memory.ReadU32(unchecked((uint)(c.S4 + 260u)));
        // Zeroes the three-word sum at sp+16..24; each of the four points adds its contact
        // coordinates here, and the total is divided by 4 near the end.
        memory.WriteU32(unchecked((uint)(c.SP + 16u)), 0);
        memory.WriteU32(unchecked((uint)(c.SP + 20u)), 0);
        memory.WriteU32(unchecked((uint)(c.SP + 24u)), 0);
        memory.WriteU32(unchecked((uint)(c.SP + 80u)), c.V0);
        memory.WriteU32(unchecked((uint)(c.SP + 84u)), c.V1);
        memory.WriteU32(unchecked((uint)(c.SP + 88u)), c.A0);
        // First half-axis: factor k = (obj+316 × 13) >> 12, built with shifts (2v + v = 3v, ×4 =
        // 12v, + v = 13v); then each of obj+264..272 is shifted right by 8 and multiplied by k.
        // For obj+316 = 65536, k = 851968 >> 12 = 208, and a component of 65536 gives 256 × 208 =
        // 53248. The results land at sp+96..104.
        c.V0 = memory.ReadU32(unchecked((uint)(c.S4 + 316u)));
        c.T6 = memory.ReadU32(unchecked((uint)(c.S4 + 264u)));
        c.T1 = unchecked(c.V0 << 1);
        c.T1 = unchecked(c.T1 + c.V0);
        c.T1 = unchecked(c.T1 << 2);
        c.T1 = unchecked(c.T1 + c.V0);
        c.T1 = unchecked((uint)((int)c.T1 >> 12));
        c.T6 = unchecked((uint)((int)c.T6 >> 8));
        c.LO = unchecked((uint)((long)(int)c.T1 * (long)(int)c.T6));
        c.HI = unchecked((uint)(((long)(int)c.T1 * (long)(int)c.T6) >> 32));
        c.T5 = memory.ReadU32(unchecked((uint)(c.S4 + 268u)));
        c.T6 = c.LO;
        c.T5 = unchecked((uint)((int)c.T5 >> 8));
        c.LO = unchecked((uint)((long)(int)c.T1 * (long)(int)c.T5));
        c.HI = unchecked((uint)(((long)(int)c.T1 * (long)(int)c.T5) >> 32));
        c.V0 = memory.ReadU32(unchecked((uint)(c.S4 + 272u)));
        c.T5 = c.LO;
        c.V0 = unchecked((uint)((int)c.V0 >> 8));
        c.LO = unchecked((uint)((long)(int)c.T1 * (long)(int)c.V0));
        c.HI = unchecked((uint)(((long)(int)c.T1 * (long)(int)c.V0) >> 32));
        memory.WriteU32(unchecked((uint)(c.SP + 96u)), c.T6);
        memory.WriteU32(unchecked((uint)(c.SP + 100u)), c.T5);
        c.T1 = c.LO;
        memory.WriteU32(unchecked((uint)(c.SP + 104u)), c.T1);
        // Second half-axis from obj+240..248 with factor (obj+308 × 7) >> 11, where 8v − v = 7v.
        // For obj+308 = 65536 the factor is 458752 >> 11 = 224. The results are stored at
        // sp+112..120.
        c.V0 = memory.ReadU32(unchecked((uint)(c.S4 + 308u)));
        c.T4 = memory.ReadU32(unchecked((uint)(c.S4 + 240u)));
        c.T2 = unchecked(c.V0 << 3);
        c.T2 = unchecked(c.T2 - c.V0);
        c.T2 = unchecked((uint)((int)c.T2 >> 11));
        c.T4 = unchecked((uint)((int)c.T4 >> 8));
        c.LO = unchecked((uint)((long)(int)c.T2 * (long)(int)c.T4));
        c.HI = unchecked((uint)(((long)(int)c.T2 * (long)(int)c.T4) >> 32));
        c.T3 = memory.ReadU32(unchecked((uint)(c.S4 + 244u)));
        c.T4 = c.LO;
        c.T3 = unchecked((uint)((int)c.T3 >> 8));
        c.LO = unchecked((uint)((long)(int)c.T2 * (long)(int)c.T3));
        c.HI = unchecked((uint)(((long)(int)c.T2 * (long)(int)c.T3) >> 32));
        c.V0 = memory.ReadU32(unchecked((uint)(c.S4 + 248u)));
        c.T3 = c.LO;
        c.V0 = unchecked((uint)((int)c.V0 >> 8));
        c.LO = unchecked((uint)((long)(int)c.T2 * (long)(int)c.V0));
        c.HI = unchecked((uint)(((long)(int)c.T2 * (long)(int)c.V0) >> 32));
        // FP takes the output-vector pointer from A1 here because A1 is reused as a scratch
        // register right after.
        c.FP = c.A1;
        memory.WriteU32(unchecked((uint)(c.SP + 112u)), c.T4);
        memory.WriteU32(unchecked((uint)(c.SP + 116u)), c.T3);
        c.T2 = c.LO;
        memory.WriteU32(unchecked((uint)(c.SP + 120u)), c.T2);
        // Downward offset: −(obj+312) >> 8, multiplied by each of obj+252..260 >> 8 and stored at
        // sp+144..152. The negation happens before the shift, so obj+312 = 256 gives a factor of
        // −1.
        c.V1 = memory.ReadU32(unchecked((uint)(c.S4 + 312u)));
        c.A1 = memory.ReadU32(unchecked((uint)(c.S4 + 252u)));
        c.V1 = unchecked(0u - c.V1);
        c.V1 = unchecked((uint)((int)c.V1 >> 8));
        c.A1 = unchecked((uint)((int)c.A1 >> 8));
        c.LO = unchecked((uint)((long)(int)c.V1 * (long)(int)c.A1));
        c.HI = unchecked((uint)(((long)(int)c.V1 * (long)(int)c.A1) >> 32));
        c.A0 = memory.ReadU32(unchecked((uint)(c.S4 + 256u)));
        c.A1 = c.LO;
        c.A0 = unchecked((uint)((int)c.A0 >> 8));
        c.LO = unchecked((uint)((long)(int)c.V1 * (long)(int)c.A0));
        c.HI = unchecked((uint)(((long)(int)c.V1 * (long)(int)c.A0) >> 32));
        c.V0 = memory.ReadU32(unchecked((uint)(c.S4 + 260u)));
        c.A0 = c.LO;
        c.V0 = unchecked((uint)((int)c.V0 >> 8));
        c.LO = unchecked((uint)((long)(int)c.V1 * (long)(int)c.V0));
        c.HI = unchecked((uint)(((long)(int)c.V1 * (long)(int)c.V0) >> 32));
        // S7 counts points whose ground lies well below them, and S5 counts points whose earlier
        // +684 flag is released; both start at zero and steer the later passes.
        c.S7 = 0u;
        c.S5 = c.S7;
        // Block-copy setup: S2 walks object +8 in 16-byte steps, S1 marks object +136 and S0 is
        // the stack destination at sp+160.
        c.S0 = unchecked(c.SP + 160u);
        c.S2 = unchecked(c.S4 + 8u);
        c.S1 = unchecked(c.S4 + 136u);
        memory.WriteU32(unchecked((uint)(c.SP + 144u)), c.A1);
        memory.WriteU32(unchecked((uint)(c.SP + 148u)), c.A0);
        c.V1 = c.LO;
        memory.WriteU32(unchecked((uint)(c.SP + 152u)), c.V1);
        // Centre C = object +160..168 plus the downward offset. It is saved at sp+128..136, and
        // that area is overwritten by the ground loop later.
        c.A2 = memory.ReadU32(unchecked((uint)(c.S4 + 160u)));
        c.A3 = memory.ReadU32(unchecked((uint)(c.S4 + 164u)));
        c.T0 = memory.ReadU32(unchecked((uint)(c.S4 + 168u)));
        c.A2 = unchecked(c.A2 + c.A1);
        c.A3 = unchecked(c.A3 + c.A0);
        c.T0 = unchecked(c.T0 + c.V1);
        // With a = sp+96 vector and b = sp+112 vector, the four sample points are sp+32 = C+a−b,
        // sp+44 = C+a+b, sp+56 = C−a−b and sp+68 = C−a+b. This order matters because the normal is
        // later formed from the sums G0+G1−G2−G3 and G1+G3−G0−G2 of the matching ground points.
        c.A1 = unchecked(c.A2 + c.T6);
        c.V0 = unchecked(c.A1 - c.T4);
        c.A0 = unchecked(c.A3 + c.T5);
        memory.WriteU32(unchecked((uint)(c.SP + 128u)), c.A2);
        memory.WriteU32(unchecked((uint)(c.SP + 32u)), c.V0);
        c.V0 = unchecked(c.A0 - c.T3);
        c.V1 = unchecked(c.T0 + c.T1);
        memory.WriteU32(unchecked((uint)(c.SP + 36u)), c.V0);
        c.V0 = unchecked(c.V1 - c.T2);
        c.A1 = unchecked(c.A1 + c.T4);
        c.A0 = unchecked(c.A0 + c.T3);
        c.V1 = unchecked(c.V1 + c.T2);
        c.A2 = unchecked(c.A2 - c.T6);
        memory.WriteU32(unchecked((uint)(c.SP + 40u)), c.V0);
        c.V0 = unchecked(c.A2 - c.T4);
        memory.WriteU32(unchecked((uint)(c.SP + 132u)), c.A3);
        c.A3 = unchecked(c.A3 - c.T5);
        memory.WriteU32(unchecked((uint)(c.SP + 56u)), c.V0);
        c.V0 = unchecked(c.A3 - c.T3);
        memory.WriteU32(unchecked((uint)(c.SP + 136u)), c.T0);
        c.T0 = unchecked(c.T0 - c.T1);
        memory.WriteU32(unchecked((uint)(c.SP + 60u)), c.V0);
        c.V0 = unchecked(c.T0 - c.T2);
        c.A2 = unchecked(c.A2 + c.T4);
        c.A3 = unchecked(c.A3 + c.T3);
        c.T0 = unchecked(c.T0 + c.T2);
        memory.WriteU32(unchecked((uint)(c.SP + 44u)), c.A1);
        memory.WriteU32(unchecked((uint)(c.SP + 48u)), c.A0);
        memory.WriteU32(unchecked((uint)(c.SP + 52u)), c.V1);
        memory.WriteU32(unchecked((uint)(c.SP + 64u)), c.V0);
        memory.WriteU32(unchecked((uint)(c.SP + 68u)), c.A2);
        memory.WriteU32(unchecked((uint)(c.SP + 72u)), c.A3);
        memory.WriteU32(unchecked((uint)(c.SP + 76u)), c.T0);
        // Copies 16 bytes per pass until S2 equals object +136. The distance from +8 (128) must be
        // a multiple of 16, otherwise the equality test never matches.
        while (true)
        {
            // Each loop head polls interrupts, so pending ones are serviced while the loop runs.
            Interrupts.Poll(c, memory);
            c.T7 = memory.ReadU32(unchecked((uint)(c.S2)));
            c.S6 = memory.ReadU32(unchecked((uint)(c.S2 + 4u)));
            c.T8 = memory.ReadU32(unchecked((uint)(c.S2 + 8u)));
            c.T9 = memory.ReadU32(unchecked((uint)(c.S2 + 12u)));
            memory.WriteU32(unchecked((uint)(c.S0)), c.T7);
            memory.WriteU32(unchecked((uint)(c.S0 + 4u)), c.S6);
            memory.WriteU32(unchecked((uint)(c.S0 + 8u)), c.T8);
            memory.WriteU32(unchecked((uint)(c.S0 + 12u)), c.T9);
            c.S2 = unchecked(c.S2 + 16u);
            if (c.S2 == c.S1)
            {
                break;
            }

            c.S0 = unchecked(c.S0 + 16u);
        }

        // After the last 16-byte chunk one more word (object +136) is copied, so sp+160..291
        // mirrors object +8..139, 132 bytes in all; this block is what the triangle search works
        // on.
        c.S0 = unchecked(c.S0 + 16u);
        c.T7 = memory.ReadU32(unchecked((uint)(c.S2)));
        memory.WriteU32(unchecked((uint)(c.S0)), c.T7);
        // Second pass, once per point: S3 steps through the object in 48-byte strides (the record
        // base), S2 is the ground slot at sp+96 + 12i and S1 the sample point at sp+32 + 12i. The
        // loop stops when S3 reaches object +192, after four passes.
        c.S3 = c.S4;
        c.S2 = unchecked(c.SP + 96u);
        c.S1 = unchecked(c.SP + 32u);
        while (true)
        {
            Interrupts.Poll(c, memory);
            c.V0 = unchecked(c.S4 + 192u);
            c.V0 = unchecked((uint)((int)c.S3 < (int)c.V0 ? 1 : 0));
            if (c.V0 == 0u)
            {
                c.A0 = c.S1;
                break;
            }

            c.A0 = c.S1;
            c.S0 = unchecked(c.SP + 160u);
            c.A1 = c.S0;
            c.T7 = memory.ReadU32(unchecked((uint)(c.S1)));
            c.S6 = memory.ReadU32(unchecked((uint)(c.S1 + 4u)));
            c.T8 = memory.ReadU32(unchecked((uint)(c.S1 + 8u)));
            // The ground result starts as a copy of the sample point, so branches that skip the
            // elevation routines keep the point's own coordinates.
            memory.WriteU32(unchecked((uint)(c.S2)), c.T7);
            memory.WriteU32(unchecked((uint)(c.S2 + 4u)), c.S6);
            memory.WriteU32(unchecked((uint)(c.S2 + 8u)), c.T8);
            c.V0 = memory.ReadU32(unchecked((uint)(c.S1 + 4u)));
            c.A2 = 1u;
            // Record field +676 first holds the sample y; it is overwritten with the elevation
            // once one is computed.
            memory.WriteU32(unchecked((uint)(c.S3 + 676u)), c.V0);
            c.RA = 2148142360u;
            // A0 is the sample point, A1 the stack position block and A2 = 1. func_80080F44 is
            // then given the same block, and the three words at the pointer it returns are copied
            // to sp+296..304 as the candidate normal.
            BWorldSm_FindClosestTriangleRez__FP8coorddefP12BWorldSm_Posi(c, m);
            c.A0 = c.S0;
            c.RA = 2148142368u;
            func_80080F44(c, m);
            c.T7 = memory.ReadU32(unchecked((uint)(c.V0)));
            c.S6 = memory.ReadU32(unchecked((uint)(c.V0 + 4u)));
            c.T8 = memory.ReadU32(unchecked((uint)(c.V0 + 8u)));
            memory.WriteU32(unchecked((uint)(c.SP + 296u)), c.T7);
            memory.WriteU32(unchecked((uint)(c.SP + 300u)), c.S6);
            memory.WriteU32(unchecked((uint)(c.SP + 304u)), c.T8);
            // The code byte is read through the word at sp+280, defaulting to 14 when that word is
            // zero. It is stored whole in record +696, and only its low four bits choose the
            // branch below.
            c.V0 = memory.ReadU32(unchecked((uint)(c.SP + 280u)));
            if (c.V0 == 0u)
            {
                c.A0 = 14u;
            }
            else
            {
                c.A0 = 14u;
                c.A0 = memory.ReadU8(unchecked((uint)(c.V0)));
            }

            memory.WriteU32(unchecked((uint)(c.S3 + 696u)), c.A0);
            // The flat case (normal forced to (0, 65536, 0), no elevation search) is taken when
            // the candidate normal's y is below 6553, or when the low nibble is 0 or 14; any other
            // nibble goes to L1. Example: code 0x2E has nibble 14 and stays flat even with a
            // normal y of 60000.
            c.V0 = memory.ReadU32(unchecked((uint)(c.SP + 300u)));
            c.V0 = unchecked((uint)((int)c.V0 < 6553 ? 1 : 0));
            if (c.V0 != 0u)
            {
                c.A0 = unchecked(c.A0 & 15u);
            }
            else
            {
                c.A0 = unchecked(c.A0 & 15u);
                c.V0 = 14u;
                if (c.A0 == c.V0)
                {
                    c.V0 = 65536u;
                    goto L0;
                }

                c.V0 = 65536u;
                if (c.A0 != 0u)
                {
                    goto L1;
                }
            }

            c.V0 = 65536u;
            L0:
            memory.WriteU32(unchecked((uint)(c.SP + 300u)), c.V0);
            // In the flat case the sum adds the sample x and z unchanged, and for y adds the
            // sample y minus object +392. +392 is written only at the end of this method, so here
            // it still holds the previous call's result.
            c.V0 = memory.ReadU32(unchecked((uint)(c.SP + 16u)));
            memory.WriteU32(unchecked((uint)(c.SP + 296u)), 0u);
            memory.WriteU32(unchecked((uint)(c.SP + 304u)), 0u);
            c.V1 = memory.ReadU32(unchecked((uint)(c.S1)));
            c.V0 = unchecked(c.V0 + c.V1);
            memory.WriteU32(unchecked((uint)(c.SP + 16u)), c.V0);
            c.V1 = memory.ReadU32(unchecked((uint)(c.S1 + 4u)));
            c.A0 = memory.ReadU32(unchecked((uint)(c.S4 + 392u)));
            c.V0 = memory.ReadU32(unchecked((uint)(c.SP + 20u)));
            c.V1 = unchecked(c.V1 - c.A0);
            goto L4;
            // L1 fills a reference vector at sp+312..320 for the elevation routines. With a
            // non-zero word at sp+280 it is copied from sp+168..176 of the position block.
            // Otherwise the signed 16-bit value at sp+160 indexes 32-byte entries of a table whose
            // base is read from a fixed global address.
            L1:
            c.V0 = memory.ReadU32(unchecked((uint)(c.SP + 280u)));
            if (c.V0 == 0u)
            {
                c.V0 = unchecked(c.A0 - 2u);
            }
            else
            {
                c.V0 = unchecked(c.A0 - 2u);
                c.T7 = memory.ReadU32(unchecked((uint)(c.SP + 168u)));
                c.S6 = memory.ReadU32(unchecked((uint)(c.SP + 172u)));
                c.T8 = memory.ReadU32(unchecked((uint)(c.SP + 176u)));
                memory.WriteU32(unchecked((uint)(c.SP + 312u)), c.T7);
                memory.WriteU32(unchecked((uint)(c.SP + 316u)), c.S6);
                memory.WriteU32(unchecked((uint)(c.SP + 320u)), c.T8);
                c.V0 = unchecked((uint)(c.V0 < 2u ? 1 : 0));
                goto L2;
            }

            c.V0 = unchecked((uint)(short)memory.ReadU16(unchecked((uint)(c.SP + 160u))));
            c.V1 = 2148794368u;
            c.V1 = memory.ReadU32(unchecked((uint)(c.V1 - 9548u)));
            c.V0 = unchecked(c.V0 << 5);
            c.V0 = unchecked(c.V0 + c.V1);
            c.T7 = memory.ReadU32(unchecked((uint)(c.V0)));
            c.S6 = memory.ReadU32(unchecked((uint)(c.V0 + 4u)));
            c.T8 = memory.ReadU32(unchecked((uint)(c.V0 + 8u)));
            memory.WriteU32(unchecked((uint)(c.SP + 312u)), c.T7);
            memory.WriteU32(unchecked((uint)(c.SP + 316u)), c.S6);
            memory.WriteU32(unchecked((uint)(c.SP + 320u)), c.T8);
            c.V0 = unchecked(c.A0 - 2u);
            c.V0 = unchecked((uint)(c.V0 < 2u ? 1 : 0));
            // V0 is 1 only when nibble − 2 is below 2 as an unsigned value, i.e. nibble 2 or 3.
            // Those nibbles use Newton_FindGroundElevationRough and all others use
            // Newton_FindGroundElevationGeneral. Both get the sample point, the candidate normal
            // at sp+296 and the reference at sp+312, and their V0 becomes the ground y.
            L2:
            if (c.V0 == 0u)
            {
                c.A0 = c.S1;
            }
            else
            {
                c.A0 = c.S1;
                c.A1 = unchecked(c.SP + 296u);
                c.A2 = unchecked(c.SP + 312u);
                c.RA = 2148142636u;
                Newton_FindGroundElevationRough__FP8coorddefN20(c, m);
                memory.WriteU32(unchecked((uint)(c.S2 + 4u)), c.V0);
                goto L3;
            }

            c.A1 = unchecked(c.SP + 296u);
            c.A2 = unchecked(c.SP + 312u);
            c.RA = 2148142656u;
            Newton_FindGroundElevationGeneral__FP8coorddefN20(c, m);
            memory.WriteU32(unchecked((uint)(c.S2 + 4u)), c.V0);
            // The elevation goes into record +676 and is compared with the sample y. If it is more
            // than 131072 above the sample, the result is dropped: the normal is reset to (0,
            // 65536, 0), the ground y to the sample y, and the sample point is summed instead.
            // Example: sample y 10000 and ground 150000 differ by 140000, so the result is
            // dropped.
            L3:
            c.V0 = memory.ReadU32(unchecked((uint)(c.S2 + 4u)));
            memory.WriteU32(unchecked((uint)(c.S3 + 676u)), c.V0);
            c.A1 = memory.ReadU32(unchecked((uint)(c.S2 + 4u)));
            c.V1 = memory.ReadU32(unchecked((uint)(c.S1 + 4u)));
            c.V0 = 131072u;
            c.V1 = unchecked(c.A1 - c.V1);
            c.V0 = unchecked((uint)((int)c.V0 < (int)c.V1 ? 1 : 0));
            if (c.V0 == 0u)
            {
                c.V0 = 65536u;
                goto L5;
            }

            c.V0 = 65536u;
            memory.WriteU32(unchecked((uint)(c.SP + 296u)), 0u);
            memory.WriteU32(unchecked((uint)(c.SP + 300u)), c.V0);
            memory.WriteU32(unchecked((uint)(c.SP + 304u)), 0u);
            c.V0 = memory.ReadU32(unchecked((uint)(c.S1 + 4u)));
            memory.WriteU32(unchecked((uint)(c.S2 + 4u)), c.V0);
            c.V0 = memory.ReadU32(unchecked((uint)(c.SP + 16u)));
            c.V1 = memory.ReadU32(unchecked((uint)(c.S1)));
            c.V0 = unchecked(c.V0 + c.V1);
            memory.WriteU32(unchecked((uint)(c.SP + 16u)), c.V0);
            c.V0 = memory.ReadU32(unchecked((uint)(c.SP + 20u)));
            c.V1 = memory.ReadU32(unchecked((uint)(c.S1 + 4u)));
            L4:
            c.V0 = unchecked(c.V0 + c.V1);
            memory.WriteU32(unchecked((uint)(c.SP + 20u)), c.V0);
            c.V0 = memory.ReadU32(unchecked((uint)(c.SP + 24u)));
            c.V1 = memory.ReadU32(unchecked((uint)(c.S1 + 8u)));
            c.V0 = unchecked(c.V0 + c.V1);
            memory.WriteU32(unchecked((uint)(c.SP + 24u)), c.V0);
            goto L6;
            // L5 is the accepted-elevation path: the sum takes the ground x, the new ground y held
            // in A1, and the ground z.
            L5:
            c.V1 = memory.ReadU32(unchecked((uint)(c.S2)));
            c.V0 = memory.ReadU32(unchecked((uint)(c.SP + 16u)));
            c.A0 = memory.ReadU32(unchecked((uint)(c.S2 + 8u)));
            c.V0 = unchecked(c.V0 + c.V1);
            memory.WriteU32(unchecked((uint)(c.SP + 16u)), c.V0);
            c.V0 = memory.ReadU32(unchecked((uint)(c.SP + 20u)));
            c.V1 = memory.ReadU32(unchecked((uint)(c.SP + 24u)));
            c.V0 = unchecked(c.V0 + c.A1);
            c.V1 = unchecked(c.V1 + c.A0);
            memory.WriteU32(unchecked((uint)(c.SP + 20u)), c.V0);
            memory.WriteU32(unchecked((uint)(c.SP + 24u)), c.V1);
            // L6: record +652..660 gets the ground point and +664..672 the normal, then S2 and S1
            // advance by 12 and S3 by 48.
            L6:
            c.V0 = memory.ReadU32(unchecked((uint)(c.S2)));
            c.V1 = memory.ReadU32(unchecked((uint)(c.S2 + 4u)));
            c.A0 = memory.ReadU32(unchecked((uint)(c.S2 + 8u)));
            c.S2 = unchecked(c.S2 + 12u);
            memory.WriteU32(unchecked((uint)(c.S3 + 652u)), c.V0);
            memory.WriteU32(unchecked((uint)(c.S3 + 656u)), c.V1);
            memory.WriteU32(unchecked((uint)(c.S3 + 660u)), c.A0);
            c.V0 = memory.ReadU32(unchecked((uint)(c.SP + 296u)));
            c.V1 = memory.ReadU32(unchecked((uint)(c.SP + 300u)));
            c.A0 = memory.ReadU32(unchecked((uint)(c.SP + 304u)));
            c.S1 = unchecked(c.S1 + 12u);
            memory.WriteU32(unchecked((uint)(c.S3 + 664u)), c.V0);
            memory.WriteU32(unchecked((uint)(c.S3 + 668u)), c.V1);
            memory.WriteU32(unchecked((uint)(c.S3 + 672u)), c.A0);
            c.S3 = unchecked(c.S3 + 48u);
        }

        // Third pass over the four records: A3 is the index, A1 the record base, T0 = 12 × index
        // into the stack points, and T1 holds the constant 1. sp+400 is cleared so the later flag
        // count starts empty.
        c.A3 = 0u;
        c.T1 = 1u;
        c.A1 = c.S4;
        c.T0 = c.A3;
        memory.WriteU32(unchecked((uint)(c.SP + 400u)), 0u);
        memory.WriteU32(unchecked((uint)(c.SP + 296u)), 0u);
        memory.WriteU32(unchecked((uint)(c.SP + 304u)), 0u);
        while (true)
        {
            Interrupts.Poll(c, memory);
            c.V0 = unchecked((uint)((int)c.A3 < 4 ? 1 : 0));
            if (c.V0 == 0u)
            {
                c.V1 = unchecked(c.SP + c.T0);
                break;
            }

            c.V1 = unchecked(c.SP + c.T0);
            // d = (ground y − sample y) / 2, rounded toward zero by adding the sign bit before the
            // arithmetic shift: −5 becomes (−5 + 1) >> 1 = −2 rather than −3. Record +688 is
            // cleared for every point before any test.
            c.V0 = memory.ReadU32(unchecked((uint)(c.A1 + 656u)));
            c.V1 = memory.ReadU32(unchecked((uint)(c.V1 + 36u)));
            c.V0 = unchecked(c.V0 - c.V1);
            c.V1 = unchecked(c.V0 >> 31);
            c.V0 = unchecked(c.V0 + c.V1);
            c.V0 = unchecked((uint)((int)c.V0 >> 1));
            memory.WriteU32(unchecked((uint)(c.SP + 300u)), c.V0);
            memory.WriteU32(unchecked((uint)(c.A1 + 688u)), 0u);
            c.V1 = memory.ReadU32(unchecked((uint)(c.SP + 300u)));
            // When d < −9829 the point's +684 flag is set and S7 counts it. Otherwise a point
            // already flagged with 1 and d > 0 clears +684, sets +688 and bumps S5. With d ≤ 0 the
            // flag is cleared only if object +392 < 13107, object +176 ≥ −6552 and object +300 >
            // 62259; otherwise it stays set.
            c.V0 = unchecked((uint)((int)c.V1 < -9829 ? 1 : 0));
            if (c.V0 != 0u)
            {
                memory.WriteU32(unchecked((uint)(c.A1 + 684u)), c.T1);
                c.S7 = unchecked(c.S7 + 1u);
            }
            else
            {
                c.V0 = memory.ReadU32(unchecked((uint)(c.A1 + 684u)));
                if (c.V0 != c.T1)
                {
                    c.V0 = 3473408u;
                    goto L7;
                }

                c.V0 = 3473408u;
                if ((int)c.V1 > 0)
                {
                    c.S5 = unchecked(c.S5 + 1u);
                    memory.WriteU32(unchecked((uint)(c.A1 + 684u)), 0u);
                    memory.WriteU32(unchecked((uint)(c.A1 + 688u)), c.T1);
                    goto L7;
                }

                c.V0 = memory.ReadU32(unchecked((uint)(c.S4 + 392u)));
                c.V0 = unchecked((uint)((int)c.V0 < 13107 ? 1 : 0));
                if (c.V0 == 0u)
                {
                    c.V0 = 3473408u;
                    goto L7;
                }

                c.V0 = 3473408u;
                c.V0 = memory.ReadU32(unchecked((uint)(c.S4 + 176u)));
                c.V0 = unchecked((uint)((int)c.V0 < -6552 ? 1 : 0));
                if (c.V0 != 0u)
                {
                    c.V0 = 3473408u;
                    goto L7;
                }

                c.V0 = 3473408u;
                c.V1 = memory.ReadU32(unchecked((uint)(c.S4 + 300u)));
                c.V0 = 62259u;
                c.V0 = unchecked((uint)((int)c.V0 < (int)c.V1 ? 1 : 0));
                if (c.V0 == 0u)
                {
                    c.V0 = 3473408u;
                    goto L7;
                }

                c.V0 = 3473408u;
                memory.WriteU32(unchecked((uint)(c.A1 + 684u)), 0u);
            }

            c.V0 = 3473408u;
            L7:
            c.V1 = memory.ReadU32(unchecked((uint)(c.S4 + 192u)));
            c.V0 = unchecked(c.V0 | 32768u);
            c.V0 = unchecked((uint)((int)c.V0 < (int)c.V1 ? 1 : 0));
            if (c.V0 == 0u)
            {
                c.A0 = 4294954189u;
            }
            else
            {
                c.A0 = 4294954189u;
                c.A0 = 4294957466u;
            }

            c.V0 = memory.ReadU32(unchecked((uint)(c.SP + 300u)));
            c.V0 = unchecked((uint)((int)c.V0 < (int)c.A0 ? 1 : 0));
            if (c.V0 != 0u)
            {
                memory.WriteU32(unchecked((uint)(c.SP + 300u)), c.A0);
            }

            // Product = (d / 256) × (sp+84 / 256), each division rounded toward zero by adding 255
            // to negatives before the shift, and kept at sp+328 + 4i. It is then divided by 256
            // the same way and multiplied by (word +312 of the block at object +1124) / 256 to
            // give record +680. Example: d = −2560, sp+84 = 65536, that word = 65536 gives −10 ×
            // 256 = −2560, then −10 × 256 = −2560.
            c.A0 = memory.ReadU32(unchecked((uint)(c.SP + 300u)));
            c.V1 = unchecked(c.A3 << 2);
            c.V0 = unchecked(c.SP + 328u);
            if ((int)c.A0 >= 0)
            {
                c.A2 = unchecked(c.V0 + c.V1);
            }
            else
            {
                c.A2 = unchecked(c.V0 + c.V1);
                c.A0 = unchecked(c.A0 + 255u);
            }

            c.V0 = memory.ReadU32(unchecked((uint)(c.SP + 84u)));
            if ((int)c.V0 >= 0)
            {
                c.V1 = unchecked((uint)((int)c.A0 >> 8));
            }
            else
            {
                c.V1 = unchecked((uint)((int)c.A0 >> 8));
                c.V0 = unchecked(c.V0 + 255u);
            }

            c.V0 = unchecked((uint)((int)c.V0 >> 8));
            c.LO = unchecked((uint)((long)(int)c.V1 * (long)(int)c.V0));
            c.HI = unchecked((uint)(((long)(int)c.V1 * (long)(int)c.V0) >> 32));
            c.V0 = c.LO;
            c.V1 = c.V0;
            if ((int)c.V1 >= 0)
            {
                memory.WriteU32(unchecked((uint)(c.A2)), c.V0);
            }
            else
            {
                memory.WriteU32(unchecked((uint)(c.A2)), c.V0);
                c.V1 = unchecked(c.V1 + 255u);
            }

            c.V0 = memory.ReadU32(unchecked((uint)(c.S4 + 1124u)));
            c.V0 = memory.ReadU32(unchecked((uint)(c.V0 + 312u)));
            if ((int)c.V0 >= 0)
            {
                c.V1 = unchecked((uint)((int)c.V1 >> 8));
            }
            else
            {
                c.V1 = unchecked((uint)((int)c.V1 >> 8));
                c.V0 = unchecked(c.V0 + 255u);
            }

            c.V0 = unchecked((uint)((int)c.V0 >> 8));
            c.LO = unchecked((uint)((long)(int)c.V1 * (long)(int)c.V0));
            c.HI = unchecked((uint)(((long)(int)c.V1 * (long)(int)c.V0) >> 32));
            c.V1 = c.LO;
            memory.WriteU32(unchecked((uint)(c.A1 + 680u)), c.V1);
            // If word +64 of the block pointed to by object +648 equals 1, record +680 is doubled.
            c.V0 = memory.ReadU32(unchecked((uint)(c.S4 + 648u)));
            c.V0 = memory.ReadU32(unchecked((uint)(c.V0 + 64u)));
            if (c.V0 != c.T1)
            {
                c.V0 = unchecked(c.V1 << 1);
            }
            else
            {
                c.V0 = unchecked(c.V1 << 1);
                memory.WriteU32(unchecked((uint)(c.A1 + 680u)), c.V0);
            }

            c.A1 = unchecked(c.A1 + 48u);
            c.T0 = unchecked(c.T0 + 12u);
            c.A3 = unchecked(c.A3 + 1u);
        }

        // With S5 non-zero, sp+400 becomes the sum of the +688 fields of all four records. Since
        // +688 is cleared for each point and set to 1 exactly where S5 is incremented, this sum
        // equals S5 and is at least 1.
        if (c.S5 == 0u)
        {
            c.S3 = 0u;
        }
        else
        {
            c.S3 = 0u;
            c.V0 = memory.ReadU32(unchecked((uint)(c.S4 + 688u)));
            c.V1 = memory.ReadU32(unchecked((uint)(c.S4 + 736u)));
            c.V0 = unchecked(c.V0 + c.V1);
            c.V1 = memory.ReadU32(unchecked((uint)(c.S4 + 784u)));
            c.A0 = memory.ReadU32(unchecked((uint)(c.S4 + 832u)));
            c.V0 = unchecked(c.V0 + c.V1);
            c.V0 = unchecked(c.V0 + c.A0);
            memory.WriteU32(unchecked((uint)(c.SP + 400u)), c.V0);
        }

        // Fourth pass adjusts record +680. With S5 zero only negative values change: they are
        // halved by arithmetic shift (−5 → −3) when object +300 exceeds 56360. With S5 non-zero
        // only points flagged in +688 get a share.
        c.S2 = c.S4;
        while (true)
        {
            Interrupts.Poll(c, memory);
            c.V0 = unchecked((uint)((int)c.S3 < 4 ? 1 : 0));
            if (c.V0 == 0u)
            {
                break;
            }

            if (c.S5 == 0u)
            {
                c.A0 = memory.ReadU32(unchecked((uint)(c.S2 + 680u)));
                if ((int)c.A0 >= 0)
                {
                    c.V0 = 56360u;
                }
                else
                {
                    c.V0 = 56360u;
                    c.V1 = memory.ReadU32(unchecked((uint)(c.S4 + 300u)));
                    c.V0 = unchecked((uint)((int)c.V0 < (int)c.V1 ? 1 : 0));
                    if (c.V0 != 0u)
                    {
                        c.V0 = unchecked((uint)((int)c.A0 >> 1));
                        goto L9;
                    }

                    c.V0 = unchecked((uint)((int)c.A0 >> 1));
                }

                if (c.S5 == 0u)
                {
                    goto L10;
                }
            }

            // Reached only when S5 is non-zero, because every S5-zero path above jumps to L9 or
            // L10. Points without the +688 flag are skipped, as are all points while object +176
            // is zero or positive.
            c.V0 = memory.ReadU32(unchecked((uint)(c.S2 + 688u)));
            if (c.V0 == 0u)
            {
                goto L10;
            }

            c.V0 = memory.ReadU32(unchecked((uint)(c.S4 + 176u)));
            if ((int)c.V0 >= 0)
            {
                goto L10;
            }

            // S0 = |object +176| + object +388, and a negative sum skips the point. The share is
            // S0 divided by the count in sp+400.
            c.V1 = memory.ReadU32(unchecked((uint)(c.S4 + 388u)));
            if ((int)c.V0 < 0)
            {
                c.V0 = unchecked(0u - c.V0);
            }

            c.S0 = unchecked(c.V0 + c.V1);
            if ((int)c.S0 < 0)
            {
                goto L10;
            }

            // Mirrors a signed 32-bit divide. The pair 0x80000000 / −1 yields LO = 0x80000000
            // instead of a .NET overflow, and a zero divisor skips the division. In both of these
            // cases Bios.Break is called afterwards.
            c.T7 = memory.ReadU32(unchecked((uint)(c.SP + 400u)));
            if (c.T7 != 0u)
            {
                if (c.S0 == 2147483648u && c.T7 == uint.MaxValue)
                {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                }
                else
                {
                    c.LO = unchecked((uint)((int)c.S0 / (int)c.T7));
                    c.HI = unchecked((uint)((int)c.S0 % (int)c.T7));
                }
            }

            if (c.T7 == 0u)
            {
                Bios.Break(c, memory);
            }

            c.At = uint.MaxValue;
            if (c.T7 != c.At)
            {
                c.At = 2147483648u;
            }
            else
            {
                c.At = 2147483648u;
                if (c.S0 == c.At)
                {
                    Bios.Break(c, memory);
                }
            }

            c.V1 = c.LO;
            // For S0 above 1048575 the added amount is quotient >> 1. Otherwise it is
            // fixedmult(max(fixedmult(S0, 4096), 19660), quotient >> 1); the inner fixedmult call
            // is repeated when its result is 19661 or more, and a smaller result is replaced by
            // 19660.
            c.V0 = 983040u;
            c.V0 = unchecked(c.V0 | 65535u);
            c.V0 = unchecked((uint)((int)c.V0 < (int)c.S0 ? 1 : 0));
            if (c.V0 != 0u)
            {
                c.S1 = unchecked((uint)((int)c.V1 >> 1));
            }
            else
            {
                c.S1 = unchecked((uint)((int)c.V1 >> 1));
                c.A0 = c.S0;
                c.A1 = 4096u;
                c.RA = 2148143576u;
                fixedmult(c, m);
                c.V0 = unchecked((uint)((int)c.V0 < 19661 ? 1 : 0));
                if (c.V0 != 0u)
                {
                    c.V0 = 19660u;
                }
                else
                {
                    c.V0 = 19660u;
                    c.A0 = c.S0;
                    c.A1 = 4096u;
                    c.RA = 2148143600u;
                    fixedmult(c, m);
                    c.A0 = c.V0;
                    goto L8;
                }

                c.A0 = c.V0;
                L8:
                c.A1 = c.S1;
                c.RA = 2148143620u;
                fixedmult(c, m);
                c.S1 = c.V0;
            }

            // L9 receives either the halved value from the S5-zero path or the record value plus
            // the share.
            c.V0 = memory.ReadU32(unchecked((uint)(c.S2 + 680u)));
            c.V0 = unchecked(c.V0 + c.S1);
            L9:
            memory.WriteU32(unchecked((uint)(c.S2 + 680u)), c.V0);
            L10:
            c.S2 = unchecked(c.S2 + 48u);
            c.S3 = unchecked(c.S3 + 1u);
        }

        // Fifth pass: for i = 0..3, the value is fixedmult((sample y − ground y) >> 1, object
        // +256), clamped to ±L, where L is word +336 of the block at object +1124. Example: with L
        // = 1000, 1500 becomes 1000 and −1500 becomes −1000.
        c.S2 = 0u;
        c.V0 = 2148597760u;
        c.S1 = unchecked(c.V0 + 21468u);
        c.S0 = c.S2;
        while (true)
        {
            Interrupts.Poll(c, memory);
            c.V0 = unchecked((uint)((int)c.S2 < 4 ? 1 : 0));
            if (c.V0 == 0u)
            {
                c.V0 = unchecked(c.SP + c.S0);
                break;
            }

            c.V0 = unchecked(c.SP + c.S0);
            c.V1 = c.V0;
            c.A0 = memory.ReadU32(unchecked((uint)(c.V0 + 36u)));
            c.V0 = memory.ReadU32(unchecked((uint)(c.V1 + 100u)));
            c.A1 = memory.ReadU32(unchecked((uint)(c.S4 + 256u)));
            c.A0 = unchecked(c.A0 - c.V0);
            c.A0 = unchecked((uint)((int)c.A0 >> 1));
            c.RA = 2148143708u;
            fixedmult(c, m);
            c.A1 = c.V0;
            if ((int)c.A1 <= 0)
            {
                c.V1 = c.A1;
            }
            else
            {
                c.V1 = c.A1;
                c.V0 = memory.ReadU32(unchecked((uint)(c.S4 + 1124u)));
                c.A0 = memory.ReadU32(unchecked((uint)(c.V0 + 336u)));
                c.V0 = unchecked((uint)((int)c.V1 < (int)c.A0 ? 1 : 0));
                if (c.V0 != 0u)
                {
                    c.A1 = c.V1;
                    goto L12;
                }

                c.A1 = c.V1;
                c.V1 = c.A0;
                goto L11;
            }

            c.V0 = memory.ReadU32(unchecked((uint)(c.S4 + 1124u)));
            c.V0 = memory.ReadU32(unchecked((uint)(c.V0 + 336u)));
            c.V1 = unchecked(0u - c.V0);
            c.V0 = unchecked((uint)((int)c.A1 < (int)c.V1 ? 1 : 0));
            if (c.V0 == 0u)
            {
                goto L12;
            }

            L11:
            c.A1 = c.V1;
            L12:
            c.V1 = memory.ReadU32(unchecked((uint)(c.S1)));
            c.S1 = unchecked(c.S1 + 4u);
            c.S0 = unchecked(c.S0 + 12u);
            c.S2 = unchecked(c.S2 + 1u);
            c.V0 = unchecked(c.V1 << 1);
            c.V0 = unchecked(c.V0 + c.V1);
            c.V0 = unchecked(c.V0 << 4);
            c.V0 = unchecked(c.S4 + c.V0);
            memory.WriteU32(unchecked((uint)(c.V0 + 692u)), c.A1);
        }

        // The contact sum is divided by 4 with arithmetic shifts, rounding toward minus infinity,
        // giving the average contact point at sp+16..24; sp+20 is also the return value.
        c.A0 = unchecked(c.SP + 344u);
        c.V0 = memory.ReadU32(unchecked((uint)(c.SP + 16u)));
        c.V1 = memory.ReadU32(unchecked((uint)(c.SP + 24u)));
        c.A2 = memory.ReadU32(unchecked((uint)(c.SP + 108u)));
        c.A1 = memory.ReadU32(unchecked((uint)(c.SP + 132u)));
        c.V0 = unchecked((uint)((int)c.V0 >> 2));
        memory.WriteU32(unchecked((uint)(c.SP + 16u)), c.V0);
        c.V0 = memory.ReadU32(unchecked((uint)(c.SP + 20u)));
        c.V1 = unchecked((uint)((int)c.V1 >> 2));
        memory.WriteU32(unchecked((uint)(c.SP + 24u)), c.V1);
        c.V1 = memory.ReadU32(unchecked((uint)(c.SP + 120u)));
        c.V0 = unchecked((uint)((int)c.V0 >> 2));
        c.V1 = unchecked(c.V1 + c.A1);
        memory.WriteU32(unchecked((uint)(c.SP + 20u)), c.V0);
        // With G0..G3 the ground points at sp+96, +108, +120 and +132, the first edge vector at
        // sp+344 is (G0 + G1 − G2 − G3) / 2 per axis; applied to the sample points it would give
        // 2a. A0 = sp+344 is set first so Math_NormalizeShortVector receives it.
        c.V0 = memory.ReadU32(unchecked((uint)(c.SP + 96u)));
        c.A1 = memory.ReadU32(unchecked((uint)(c.SP + 136u)));
        c.V0 = unchecked(c.V0 + c.A2);
        c.V0 = unchecked(c.V0 - c.V1);
        c.V0 = unchecked((uint)((int)c.V0 >> 1));
        memory.WriteU32(unchecked((uint)(c.SP + 344u)), c.V0);
        c.V0 = memory.ReadU32(unchecked((uint)(c.SP + 100u)));
        c.A2 = memory.ReadU32(unchecked((uint)(c.SP + 112u)));
        c.V1 = memory.ReadU32(unchecked((uint)(c.SP + 124u)));
        c.V0 = unchecked(c.V0 + c.A2);
        c.V1 = unchecked(c.V1 + c.A1);
        c.V0 = unchecked(c.V0 - c.V1);
        c.V0 = unchecked((uint)((int)c.V0 >> 1));
        memory.WriteU32(unchecked((uint)(c.SP + 348u)), c.V0);
        c.V0 = memory.ReadU32(unchecked((uint)(c.SP + 104u)));
        c.A2 = memory.ReadU32(unchecked((uint)(c.SP + 116u)));
        c.V1 = memory.ReadU32(unchecked((uint)(c.SP + 128u)));
        c.A1 = memory.ReadU32(unchecked((uint)(c.SP + 140u)));
        c.V0 = unchecked(c.V0 + c.A2);
        c.V1 = unchecked(c.V1 + c.A1);
        c.V0 = unchecked(c.V0 - c.V1);
        c.V0 = unchecked((uint)((int)c.V0 >> 1));
        memory.WriteU32(unchecked((uint)(c.SP + 352u)), c.V0);
        c.RA = 2148143984u;
        Math_NormalizeShortVector__FP8coorddef(c, m);
        // The second edge vector at sp+296 is (G1 + G3 − G0 − G2) / 2, which for the sample points
        // would give 2b. It is also passed to Math_NormalizeShortVector.
        c.A0 = unchecked(c.SP + 296u);
        c.V0 = memory.ReadU32(unchecked((uint)(c.SP + 108u)));
        c.A2 = memory.ReadU32(unchecked((uint)(c.SP + 132u)));
        c.V1 = memory.ReadU32(unchecked((uint)(c.SP + 96u)));
        c.A1 = memory.ReadU32(unchecked((uint)(c.SP + 120u)));
        c.V0 = unchecked(c.V0 + c.A2);
        c.V1 = unchecked(c.V1 + c.A1);
        c.V0 = unchecked(c.V0 - c.V1);
        c.V0 = unchecked((uint)((int)c.V0 >> 1));
        memory.WriteU32(unchecked((uint)(c.SP + 296u)), c.V0);
        c.V0 = memory.ReadU32(unchecked((uint)(c.SP + 112u)));
        c.A2 = memory.ReadU32(unchecked((uint)(c.SP + 136u)));
        c.V1 = memory.ReadU32(unchecked((uint)(c.SP + 100u)));
        c.A1 = memory.ReadU32(unchecked((uint)(c.SP + 124u)));
        c.V0 = unchecked(c.V0 + c.A2);
        c.V1 = unchecked(c.V1 + c.A1);
        c.V0 = unchecked(c.V0 - c.V1);
        c.V0 = unchecked((uint)((int)c.V0 >> 1));
        memory.WriteU32(unchecked((uint)(c.SP + 300u)), c.V0);
        c.V0 = memory.ReadU32(unchecked((uint)(c.SP + 116u)));
        c.A2 = memory.ReadU32(unchecked((uint)(c.SP + 140u)));
        c.V1 = memory.ReadU32(unchecked((uint)(c.SP + 104u)));
        c.A1 = memory.ReadU32(unchecked((uint)(c.SP + 128u)));
        c.V0 = unchecked(c.V0 + c.A2);
        c.V1 = unchecked(c.V1 + c.A1);
        c.V0 = unchecked(c.V0 - c.V1);
        c.V0 = unchecked((uint)((int)c.V0 >> 1));
        memory.WriteU32(unchecked((uint)(c.SP + 304u)), c.V0);
        c.RA = 2148144100u;
        Math_NormalizeShortVector__FP8coorddef(c, m);
        // The six fixedmult calls follow the cross-product pattern A × B with A = sp+344 and B =
        // sp+296: x = Ay·Bz − Az·By, y = Az·Bx − Ax·Bz, z = Ax·By − Ay·Bx. The result is written
        // to sp+312..320 and then normalized. Swapping A and B, or reordering the sample points,
        // flips the sign and with it the y test below.
        c.A0 = memory.ReadU32(unchecked((uint)(c.SP + 348u)));
        c.A1 = memory.ReadU32(unchecked((uint)(c.SP + 304u)));
        c.RA = 2148144116u;
        fixedmult(c, m);
        c.A0 = memory.ReadU32(unchecked((uint)(c.SP + 352u)));
        c.A1 = memory.ReadU32(unchecked((uint)(c.SP + 300u)));
        c.S0 = c.V0;
        c.RA = 2148144132u;
        fixedmult(c, m);
        c.A0 = memory.ReadU32(unchecked((uint)(c.SP + 352u)));
        c.A1 = memory.ReadU32(unchecked((uint)(c.SP + 296u)));
        c.S0 = unchecked(c.S0 - c.V0);
        memory.WriteU32(unchecked((uint)(c.SP + 312u)), c.S0);
        c.RA = 2148144152u;
        fixedmult(c, m);
        c.A0 = memory.ReadU32(unchecked((uint)(c.SP + 344u)));
        c.A1 = memory.ReadU32(unchecked((uint)(c.SP + 304u)));
        c.S0 = c.V0;
        c.RA = 2148144168u;
        fixedmult(c, m);
        c.A0 = memory.ReadU32(unchecked((uint)(c.SP + 344u)));
        c.A1 = memory.ReadU32(unchecked((uint)(c.SP + 300u)));
        c.S0 = unchecked(c.S0 - c.V0);
        memory.WriteU32(unchecked((uint)(c.SP + 316u)), c.S0);
        c.RA = 2148144188u;
        fixedmult(c, m);
        c.A0 = memory.ReadU32(unchecked((uint)(c.SP + 348u)));
        c.A1 = memory.ReadU32(unchecked((uint)(c.SP + 296u)));
        c.S0 = c.V0;
        c.RA = 2148144204u;
        fixedmult(c, m);
        c.A0 = unchecked(c.SP + 312u);
        c.S0 = unchecked(c.S0 - c.V0);
        memory.WriteU32(unchecked((uint)(c.SP + 320u)), c.S0);
        c.RA = 2148144220u;
        Math_NormalizeShortVector__FP8coorddef(c, m);
        // If the resulting y is negative, the output becomes (0, 65536, 0) and S7 is set to 4.
        // Otherwise the vector is written through FP, and S7 is still forced to 4 when its y is
        // 32767 or less. Only a normal with y above 32767 keeps S7 at its count from the third
        // pass.
        c.V0 = memory.ReadU32(unchecked((uint)(c.SP + 316u)));
        if ((int)c.V0 < 0)
        {
            c.V0 = 65536u;
        }
        else
        {
            c.V0 = 65536u;
            c.V0 = memory.ReadU32(unchecked((uint)(c.SP + 312u)));
            memory.WriteU32(unchecked((uint)(c.FP)), c.V0);
            c.V0 = memory.ReadU32(unchecked((uint)(c.SP + 316u)));
            memory.WriteU32(unchecked((uint)(c.FP + 4u)), c.V0);
            c.V0 = memory.ReadU32(unchecked((uint)(c.SP + 320u)));
            memory.WriteU32(unchecked((uint)(c.FP + 8u)), c.V0);
            c.V1 = memory.ReadU32(unchecked((uint)(c.SP + 316u)));
            c.V0 = 32767u;
            c.V0 = unchecked((uint)((int)c.V0 < (int)c.V1 ? 1 : 0));
            if (c.V0 != 0u)
            {
                c.V1 = 4294901760u;
                goto L13;
            }

            c.V1 = 4294901760u;
            c.S7 = 4u;
            goto L13;
        }

        c.S7 = 4u;
        memory.WriteU32(unchecked((uint)(c.FP)), 0u);
        memory.WriteU32(unchecked((uint)(c.FP + 4u)), c.V0);
        memory.WriteU32(unchecked((uint)(c.FP + 8u)), 0u);
        c.V1 = 4294901760u;
        // V1 becomes 0xFFFF0000 | 6554 = −58982. When object +300 is below that, each of object
        // +276..284 is multiplied by 253/256 (63x, then 252x, then 253x, then a
        // rounding-toward-zero shift) and the correction below is skipped. Example: 1000 becomes
        // 253000 / 256 = 988.
        L13:
        c.V0 = memory.ReadU32(unchecked((uint)(c.S4 + 300u)));
        c.V1 = c.V1 | 6554u;
        c.V0 = unchecked((uint)((int)c.V0 < (int)c.V1 ? 1 : 0));
        if (c.V0 == 0u)
        {
            c.V0 = unchecked((uint)((int)c.S7 < 4 ? 1 : 0));
        }
        else
        {
            c.V0 = unchecked((uint)((int)c.S7 < 4 ? 1 : 0));
            c.V1 = memory.ReadU32(unchecked((uint)(c.S4 + 276u)));
            c.V0 = unchecked(c.V1 << 6);
            c.V0 = unchecked(c.V0 - c.V1);
            c.V0 = unchecked(c.V0 << 2);
            c.V0 = unchecked(c.V0 + c.V1);
            if ((int)c.V0 < 0)
            {
                c.V0 = unchecked(c.V0 + 255u);
            }

            c.V1 = memory.ReadU32(unchecked((uint)(c.S4 + 280u)));
            c.V0 = unchecked((uint)((int)c.V0 >> 8));
            memory.WriteU32(unchecked((uint)(c.S4 + 276u)), c.V0);
            c.V0 = unchecked(c.V1 << 6);
            c.V0 = unchecked(c.V0 - c.V1);
            c.V0 = unchecked(c.V0 << 2);
            c.V0 = unchecked(c.V0 + c.V1);
            if ((int)c.V0 < 0)
            {
                c.V0 = unchecked(c.V0 + 255u);
            }

            c.V1 = memory.ReadU32(unchecked((uint)(c.S4 + 284u)));
            c.V0 = unchecked((uint)((int)c.V0 >> 8));
            memory.WriteU32(unchecked((uint)(c.S4 + 280u)), c.V0);
            c.V0 = unchecked(c.V1 << 6);
            c.V0 = unchecked(c.V0 - c.V1);
            c.V0 = unchecked(c.V0 << 2);
            c.V0 = unchecked(c.V0 + c.V1);
            if ((int)c.V0 < 0)
            {
                c.V0 = unchecked(c.V0 + 255u);
            }

            c.V0 = unchecked((uint)((int)c.V0 >> 8));
            memory.WriteU32(unchecked((uint)(c.S4 + 284u)), c.V0);
            goto L15;
        }

        // Otherwise the correction runs only while S7 < 4, that is, when fewer than four points
        // had d < −9829 and the normal passed the y test.
        if (c.V0 == 0u)
        {
            c.V0 = 2148663296u;
            goto L16;
        }

        c.V0 = 2148663296u;
        // object +1060, +1064 and +1068 receive fixedmult dot products of the vector at +276..284
        // with the rows at +240..248, +252..260 and +264..272.
        c.A0 = memory.ReadU32(unchecked((uint)(c.S4 + 276u)));
        c.A1 = memory.ReadU32(unchecked((uint)(c.S4 + 240u)));
        c.RA = 2148144492u;
        fixedmult(c, m);
        c.A0 = memory.ReadU32(unchecked((uint)(c.S4 + 280u)));
        c.A1 = memory.ReadU32(unchecked((uint)(c.S4 + 244u)));
        c.S0 = c.V0;
        c.RA = 2148144508u;
        fixedmult(c, m);
        c.A0 = memory.ReadU32(unchecked((uint)(c.S4 + 284u)));
        c.A1 = memory.ReadU32(unchecked((uint)(c.S4 + 248u)));
        c.S1 = c.V0;
        c.RA = 2148144524u;
        fixedmult(c, m);
        c.S0 = unchecked(c.S0 + c.S1);
        c.A0 = memory.ReadU32(unchecked((uint)(c.S4 + 276u)));
        c.A1 = memory.ReadU32(unchecked((uint)(c.S4 + 252u)));
        c.S0 = unchecked(c.S0 + c.V0);
        memory.WriteU32(unchecked((uint)(c.S4 + 1060u)), c.S0);
        c.RA = 2148144548u;
        fixedmult(c, m);
        c.A0 = memory.ReadU32(unchecked((uint)(c.S4 + 280u)));
        c.A1 = memory.ReadU32(unchecked((uint)(c.S4 + 256u)));
        c.S0 = c.V0;
        c.RA = 2148144564u;
        fixedmult(c, m);
        c.A0 = memory.ReadU32(unchecked((uint)(c.S4 + 284u)));
        c.A1 = memory.ReadU32(unchecked((uint)(c.S4 + 260u)));
        c.S1 = c.V0;
        c.RA = 2148144580u;
        fixedmult(c, m);
        c.S0 = unchecked(c.S0 + c.S1);
        c.A0 = memory.ReadU32(unchecked((uint)(c.S4 + 276u)));
        c.A1 = memory.ReadU32(unchecked((uint)(c.S4 + 264u)));
        c.S0 = unchecked(c.S0 + c.V0);
        memory.WriteU32(unchecked((uint)(c.S4 + 1064u)), c.S0);
        c.RA = 2148144604u;
        fixedmult(c, m);
        c.A0 = memory.ReadU32(unchecked((uint)(c.S4 + 280u)));
        c.A1 = memory.ReadU32(unchecked((uint)(c.S4 + 268u)));
        c.S0 = c.V0;
        c.RA = 2148144620u;
        fixedmult(c, m);
        c.A0 = memory.ReadU32(unchecked((uint)(c.S4 + 284u)));
        c.A1 = memory.ReadU32(unchecked((uint)(c.S4 + 272u)));
        c.S1 = c.V0;
        c.RA = 2148144636u;
        fixedmult(c, m);
        c.S0 = unchecked(c.S0 + c.S1);
        c.S0 = unchecked(c.S0 + c.V0);
        // S1 = ((rec2 +680 + rec3 +680) − (rec0 +680 + rec1 +680)) >> 2, using fields +776, +824,
        // +680 and +728, clamped to ±(word +316 of the block at object +1124). Example: record
        // values 100, 100, 300, 300 give 400 >> 2 = 100, which a limit of 40 cuts to 40.
        c.V1 = memory.ReadU32(unchecked((uint)(c.S4 + 776u)));
        c.A1 = memory.ReadU32(unchecked((uint)(c.S4 + 824u)));
        c.V0 = memory.ReadU32(unchecked((uint)(c.S4 + 680u)));
        c.A0 = memory.ReadU32(unchecked((uint)(c.S4 + 728u)));
        c.V1 = unchecked(c.V1 + c.A1);
        c.V0 = unchecked(c.V0 + c.A0);
        c.V1 = unchecked(c.V1 - c.V0);
        c.S1 = unchecked((uint)((int)c.V1 >> 2));
        if ((int)c.S1 <= 0)
        {
            memory.WriteU32(unchecked((uint)(c.S4 + 1068u)), c.S0);
        }
        else
        {
            memory.WriteU32(unchecked((uint)(c.S4 + 1068u)), c.S0);
            c.V0 = memory.ReadU32(unchecked((uint)(c.S4 + 1124u)));
            c.V0 = memory.ReadU32(unchecked((uint)(c.V0 + 316u)));
            c.V1 = c.V0;
            c.V0 = unchecked((uint)((int)c.V1 < (int)c.S1 ? 1 : 0));
            if (c.V0 != 0u)
            {
                goto L14;
            }

            c.V1 = c.S1;
            goto L14;
        }

        c.V0 = memory.ReadU32(unchecked((uint)(c.S4 + 1124u)));
        c.V0 = memory.ReadU32(unchecked((uint)(c.V0 + 316u)));
        c.V1 = unchecked(0u - c.V0);
        c.V0 = unchecked((uint)((int)c.V1 < (int)c.S1 ? 1 : 0));
        if (c.V0 != 0u)
        {
            c.V1 = c.S1;
        }

        L14:
        c.S1 = c.V1;
        // S0 = ((rec0 + rec2) − (rec1 + rec3)) >> 2 over the same +680 fields, clamped to ±(word
        // +320 of the same block).
        c.V1 = memory.ReadU32(unchecked((uint)(c.S4 + 680u)));
        c.A1 = memory.ReadU32(unchecked((uint)(c.S4 + 776u)));
        c.V0 = memory.ReadU32(unchecked((uint)(c.S4 + 728u)));
        c.A0 = memory.ReadU32(unchecked((uint)(c.S4 + 824u)));
        c.V1 = unchecked(c.V1 + c.A1);
        c.V0 = unchecked(c.V0 + c.A0);
        c.V1 = unchecked(c.V1 - c.V0);
        c.S0 = unchecked((uint)((int)c.V1 >> 2));
        if ((int)c.S0 > 0)
        {
            c.V0 = memory.ReadU32(unchecked((uint)(c.S4 + 1124u)));
            c.V0 = memory.ReadU32(unchecked((uint)(c.V0 + 320u)));
            c.V1 = c.V0;
            c.V0 = unchecked((uint)((int)c.V1 < (int)c.S0 ? 1 : 0));
            if (c.V0 == 0u)
            {
                c.V1 = c.S0;
            }
        }
        else
        {
            c.V0 = memory.ReadU32(unchecked((uint)(c.S4 + 1124u)));
            c.V0 = memory.ReadU32(unchecked((uint)(c.V0 + 320u)));
            c.V1 = unchecked(0u - c.V0);
            c.V0 = unchecked((uint)((int)c.V1 < (int)c.S0 ? 1 : 0));
            if (c.V0 != 0u)
            {
                c.V1 = c.S0;
            }
        }

        c.S0 = c.V1;
        // +1060 is scaled with fixedmult by 55705 when its magnitude exceeds 78642 (65536 |
        // 13106), else by word +304 of the +1124 block, and then S1 is added. +1068 gets the same
        // treatment with word +308 and then has S0 subtracted; +1064 is left unchanged.
        c.V1 = 65536u;
        c.A0 = memory.ReadU32(unchecked((uint)(c.S4 + 1060u)));
        c.V1 = c.V1 | 13106u;
        if ((int)c.A0 >= 0)
        {
            c.V0 = c.A0;
        }
        else
        {
            c.V0 = c.A0;
            c.V0 = unchecked(0u - c.V0);
        }

        c.V1 = unchecked((uint)((int)c.V1 < (int)c.V0 ? 1 : 0));
        if (c.V1 != 0u)
        {
            c.A1 = 55705u;
        }
        else
        {
            c.A1 = 55705u;
            c.V0 = memory.ReadU32(unchecked((uint)(c.S4 + 1124u)));
            c.A1 = memory.ReadU32(unchecked((uint)(c.V0 + 304u)));
        }

        c.RA = 2148144940u;
        fixedmult(c, m);
        memory.WriteU32(unchecked((uint)(c.S4 + 1060u)), c.V0);
        c.V0 = 65536u;
        c.V0 = c.V0 | 13106u;
        c.V1 = memory.ReadU32(unchecked((uint)(c.S4 + 1060u)));
        c.A0 = memory.ReadU32(unchecked((uint)(c.S4 + 1068u)));
        c.V1 = unchecked(c.V1 + c.S1);
        memory.WriteU32(unchecked((uint)(c.S4 + 1060u)), c.V1);
        if ((int)c.A0 >= 0)
        {
            c.V1 = c.A0;
        }
        else
        {
            c.V1 = c.A0;
            c.V1 = unchecked(0u - c.V1);
        }

        c.V0 = unchecked((uint)((int)c.V0 < (int)c.V1 ? 1 : 0));
        if (c.V0 != 0u)
        {
            c.A1 = 55705u;
        }
        else
        {
            c.A1 = 55705u;
            c.V0 = memory.ReadU32(unchecked((uint)(c.S4 + 1124u)));
            c.A1 = memory.ReadU32(unchecked((uint)(c.V0 + 308u)));
        }

        c.RA = 2148145012u;
        fixedmult(c, m);
        memory.WriteU32(unchecked((uint)(c.S4 + 1068u)), c.V0);
        // transpose gets object +240 and the stack buffer at sp+360. The nine words read back from
        // sp+360..392 form three rows, and object +276..284 is rebuilt as their fixedmult dot
        // products with (+1060, +1064, +1068).
        c.A0 = unchecked(c.S4 + 240u);
        c.V0 = memory.ReadU32(unchecked((uint)(c.S4 + 1068u)));
        c.A1 = unchecked(c.SP + 360u);
        c.V0 = unchecked(c.V0 - c.S0);
        memory.WriteU32(unchecked((uint)(c.S4 + 1068u)), c.V0);
        c.RA = 2148145040u;
        transpose(c, m);
        c.A0 = memory.ReadU32(unchecked((uint)(c.S4 + 1060u)));
        c.A1 = memory.ReadU32(unchecked((uint)(c.SP + 360u)));
        c.RA = 2148145056u;
        fixedmult(c, m);
        c.A0 = memory.ReadU32(unchecked((uint)(c.S4 + 1064u)));
        c.A1 = memory.ReadU32(unchecked((uint)(c.SP + 364u)));
        c.S0 = c.V0;
        c.RA = 2148145072u;
        fixedmult(c, m);
        c.A0 = memory.ReadU32(unchecked((uint)(c.S4 + 1068u)));
        c.A1 = memory.ReadU32(unchecked((uint)(c.SP + 368u)));
        c.S1 = c.V0;
        c.RA = 2148145088u;
        fixedmult(c, m);
        c.S0 = unchecked(c.S0 + c.S1);
        c.A0 = memory.ReadU32(unchecked((uint)(c.S4 + 1060u)));
        c.S0 = unchecked(c.S0 + c.V0);
        memory.WriteU32(unchecked((uint)(c.S4 + 276u)), c.S0);
        c.A1 = memory.ReadU32(unchecked((uint)(c.SP + 372u)));
        c.RA = 2148145116u;
        fixedmult(c, m);
        c.A0 = memory.ReadU32(unchecked((uint)(c.S4 + 1064u)));
        c.A1 = memory.ReadU32(unchecked((uint)(c.SP + 376u)));
        c.S0 = c.V0;
        c.RA = 2148145132u;
        fixedmult(c, m);
        c.A0 = memory.ReadU32(unchecked((uint)(c.S4 + 1068u)));
        c.A1 = memory.ReadU32(unchecked((uint)(c.SP + 380u)));
        c.S1 = c.V0;
        c.RA = 2148145148u;
        fixedmult(c, m);
        c.S0 = unchecked(c.S0 + c.S1);
        c.A0 = memory.ReadU32(unchecked((uint)(c.S4 + 1060u)));
        c.S0 = unchecked(c.S0 + c.V0);
        memory.WriteU32(unchecked((uint)(c.S4 + 280u)), c.S0);
        c.A1 = memory.ReadU32(unchecked((uint)(c.SP + 384u)));
        c.RA = 2148145176u;
        fixedmult(c, m);
        c.A0 = memory.ReadU32(unchecked((uint)(c.S4 + 1064u)));
        c.A1 = memory.ReadU32(unchecked((uint)(c.SP + 388u)));
        c.S0 = c.V0;
        c.RA = 2148145192u;
        fixedmult(c, m);
        c.A0 = memory.ReadU32(unchecked((uint)(c.S4 + 1068u)));
        c.A1 = memory.ReadU32(unchecked((uint)(c.SP + 392u)));
        c.S1 = c.V0;
        c.RA = 2148145208u;
        fixedmult(c, m);
        c.S0 = unchecked(c.S0 + c.S1);
        c.S0 = unchecked(c.S0 + c.V0);
        memory.WriteU32(unchecked((uint)(c.S4 + 284u)), c.S0);
        L15:
        c.V0 = 2148663296u;
        // Both branches meet here. A global word at a fixed address picks the third argument:
        // below 64 it is object +360, otherwise the average contact point at sp+16.
        L16:
        c.V0 = memory.ReadU32(unchecked((uint)(c.V0 - 3224u)));
        c.V0 = unchecked((uint)((int)c.V0 < 64 ? 1 : 0));
        if (c.V0 == 0u)
        {
            c.A0 = c.S4;
        }
        else
        {
            c.A0 = c.S4;
            c.A1 = c.FP;
            c.A2 = unchecked(c.S4 + 360u);
            goto L17;
        }

        c.A1 = c.FP;
        c.A2 = unchecked(c.SP + 16u);
        L17:
        c.RA = 2148145272u;
        // Newton_CalcPerpenHeightOfCenterPointFromGround gets the object, the output normal (FP)
        // and that point. Its V0 is saved at object +392, which the flat case of the next call
        // reads.
        Newton_CalcPerpenHeightOfCenterPointFromGround__FP13BO_tNewtonObjP8coorddefT1(c, m);
        memory.WriteU32(unchecked((uint)(c.S4 + 392u)), c.V0);
        // The return value, the averaged contact y from sp+20, is loaded before the saved
        // registers and SP are restored.
        c.V0 = memory.ReadU32(unchecked((uint)(c.SP + 20u)));
        // Registers come back from the same frame slots used at entry, and SP is released by the
        // same 448 bytes.
        c.RA = memory.ReadU32(unchecked((uint)(c.SP + 444u)));
        c.FP = memory.ReadU32(unchecked((uint)(c.SP + 440u)));
        c.S7 = memory.ReadU32(unchecked((uint)(c.SP + 436u)));
        c.S6 = memory.ReadU32(unchecked((uint)(c.SP + 432u)));
        c.S5 = memory.ReadU32(unchecked((uint)(c.SP + 428u)));
        c.S4 = memory.ReadU32(unchecked((uint)(c.SP + 424u)));
        c.S3 = memory.ReadU32(unchecked((uint)(c.SP + 420u)));
        c.S2 = memory.ReadU32(unchecked((uint)(c.SP + 416u)));
        c.S1 = memory.ReadU32(unchecked((uint)(c.SP + 412u)));
        c.S0 = memory.ReadU32(unchecked((uint)(c.SP + 408u)));
        c.SP = unchecked(c.SP + 448u);
        return;
    }
}
