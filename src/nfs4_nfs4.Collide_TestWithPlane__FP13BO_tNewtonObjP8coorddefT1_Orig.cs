/*
 * Resolves contact between a body and a plane given by a normal vector and a point on it, working
 * only on a CpuContext register set and 32-bit words in PSMemory. The entry method takes the body
 * pointer in A0, the normal pointer in A1 and the plane point in A2, keeps them in S3, S2 and S0,
 * and uses slots in a 144-byte stack frame as scratch vectors. It tests the box corner lying
 * deepest against the normal, may push the body out, and passes contact handling to
 * Collide_DoObjectFixedObjectCollision. Afterwards it limits spin and may register damage zones.
 * CollidePlaneOps supplies single-step arithmetic, each step optionally reported to PgxpCpu, plus
 * multi-step sequences that pass partial results through fixed registers and LO.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using PlaneOps = Recompiled.CollidePlaneOps;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Saves RA and S0–S6 in the frame and restores them on exit, so callers get those registers
    /// back unchanged; A, T, V, LO and HI are left clobbered. Vector maths divides each factor by
    /// 256 before multiplying and reads only LO.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Collide_TestWithPlane__FP13BO_tNewtonObjP8coorddefT1_Orig(CpuContext c, IMemory m)
    {
        // The helpers take PSMemory, so m must be that concrete type or this cast throws
        // InvalidCastException.
        var mem = (PSMemory)m;

        // Reserves 144 bytes. Slots SP+16..104 hold intermediate vectors and SP+112..140 hold the
        // saved registers restored at the end.
        c.SP = PlaneOps.Addi(29, 29, -144, c.SP);
        PlaneOps.Store(mem, 19, c.SP + 124u, c.S3);
        c.S3 = PlaneOps.Move(19, 4, c.A0);
        PlaneOps.Store(mem, 18, c.SP + 120u, c.S2);
        c.S2 = PlaneOps.Move(18, 5, c.A1);
        PlaneOps.Store(mem, 16, c.SP + 112u, c.S0);
        c.S0 = PlaneOps.Move(16, 6, c.A2);
        // A0 is built by Lui then Ori as 393216 | 18558 = 411774. That value multiplies each of
        // the words at S3+276, 280 and 284 through fixedmult, whose result is read back from V0
        // and stored over the word.
        c.A0 = PlaneOps.Lui(4, 393216u);
        PlaneOps.Store(mem, 31, c.SP + 140u, c.RA);
        PlaneOps.Store(mem, 22, c.SP + 136u, c.S6);
        PlaneOps.Store(mem, 21, c.SP + 132u, c.S5);
        PlaneOps.Store(mem, 20, c.SP + 128u, c.S4);
        PlaneOps.Store(mem, 17, c.SP + 116u, c.S1);

        c.A1 = PlaneOps.Load(mem, 5, c.S3 + 276u);
        c.A0 = PlaneOps.Ori(4, 4, 18558, c.A0);
        c.RA = PlaneOps.Const(31, 2148066520u);
        fixedmult(c, m);
        c.A0 = PlaneOps.Lui(4, 393216u);
        c.A1 = PlaneOps.Load(mem, 5, c.S3 + 280u);
        c.A0 = PlaneOps.Ori(4, 4, 18558, c.A0);
        PlaneOps.Store(mem, 2, c.S3 + 276u, c.V0);
        c.RA = PlaneOps.Const(31, 2148066540u);
        fixedmult(c, m);
        c.A0 = PlaneOps.Lui(4, 393216u);
        c.A1 = PlaneOps.Load(mem, 5, c.S3 + 284u);
        c.A0 = PlaneOps.Ori(4, 4, 18558, c.A0);
        PlaneOps.Store(mem, 2, c.S3 + 280u, c.V0);
        c.RA = PlaneOps.Const(31, 2148066560u);
        fixedmult(c, m);
        // From here on, every use of the words at 276..284 sees these rescaled values until the
        // later block multiplies them by 10430.
        PlaneOps.Store(mem, 2, c.S3 + 284u, c.V0);

        // An all-zero normal is replaced by (0, 65536, 0) in the caller's memory, and the change
        // persists after return. V0 receives the Lui value whether or not the store happens.
        c.V0 = PlaneOps.Load(mem, 2, c.S2);
        // S1 holds the penetration depth and starts at zero, so the push-out and the later
        // square-root adjustment are skipped unless the contact test sets it.
        c.S1 = PlaneOps.Move(17, 0, 0u);
        if (c.V0 == 0u)
        {
            c.V0 = PlaneOps.Load(mem, 2, c.S2 + 4u);
            if (c.V0 == 0u)
            {
                c.V0 = PlaneOps.Load(mem, 2, c.S2 + 8u);
                bool zeroNormal = c.V0 == 0u;
                c.V0 = PlaneOps.Lui(2, 65536u);
                if (zeroNormal)
                {
                    PlaneOps.Store(mem, 2, c.S2 + 4u, c.V0);
                }
            }
        }

        // Each ScaledRowDot projects the normal onto one three-word row of the body (at 240, 252
        // or 264) and scales it by the word at 308, 312 or 316. The three results go to SP+16, 20
        // and 24, and the second and third also stay in A1 and A3.
        PlaneOps.ScaledRowDot(c, mem, 240u, 308u);
        c.T5 = PlaneOps.Mflo(c, 13);
        PlaneOps.Store(mem, 13, c.SP + 16u, c.T5);
        PlaneOps.ScaledRowDot(c, mem, 252u, 312u);
        c.A1 = PlaneOps.Mflo(c, 5);
        PlaneOps.Store(mem, 5, c.SP + 20u, c.A1);
        PlaneOps.ScaledRowDot(c, mem, 264u, 316u);
        // T1, T2 and T3 become -1 when the matching projection is zero or positive and +1 when it
        // is negative. T times the projection is then minus its absolute value: 5000 gives -5000,
        // and -3000 also gives -3000.
        c.T1 = PlaneOps.Const(9, uint.MaxValue);
        c.T4 = PlaneOps.Load(mem, 12, c.SP + 16u);
        c.A3 = PlaneOps.Mflo(c, 7);
        PlaneOps.Store(mem, 7, c.SP + 24u, c.A3);
        if ((int)c.T4 < 0)
        {
            c.T1 = PlaneOps.Const(9, 1u);
        }
        c.T2 = PlaneOps.Const(10, uint.MaxValue);
        if ((int)c.A1 < 0)
        {
            c.T2 = PlaneOps.Const(10, 1u);
        }
        c.T3 = PlaneOps.Const(11, uint.MaxValue);
        if ((int)c.A3 < 0)
        {
            c.T3 = PlaneOps.Const(11, 1u);
        }

        // The offset from the plane point to the body position words at S3+160..168 goes to
        // SP+32..40. It also stays live in A1, A2 and T0 for DotNormalXY.
        c.V1 = PlaneOps.Load(mem, 3, c.S3 + 160u);
        c.V0 = PlaneOps.Load(mem, 2, c.S0);
        c.A1 = PlaneOps.Sub(5, 3, 2, c.V1, c.V0);
        PlaneOps.Store(mem, 5, c.SP + 32u, c.A1);
        c.V1 = PlaneOps.Load(mem, 3, c.S3 + 164u);
        c.V0 = PlaneOps.Load(mem, 2, c.S0 + 4u);
        c.A2 = PlaneOps.Sub(6, 3, 2, c.V1, c.V0);
        PlaneOps.Store(mem, 6, c.SP + 36u, c.A2);
        c.V1 = PlaneOps.Load(mem, 3, c.S3 + 168u);
        c.V0 = PlaneOps.Load(mem, 2, c.S0 + 8u);
        c.T0 = PlaneOps.Sub(8, 3, 2, c.V1, c.V0);
        PlaneOps.Store(mem, 8, c.SP + 40u, c.T0);

        // DotNormalXY leaves the x and y terms of normal·offset in A1 and T5 and the raw normal z
        // in A0. The z term is finished inline below.
        PlaneOps.DotNormalXY(c, mem);
        c.V1 = PlaneOps.Add(3, 5, 13, c.A1, c.T5);
        // Adding 255 before an arithmetic shift by 8 divides negative values by 256 rounding
        // toward zero: -300 gives -1 rather than -2. The same pattern recurs throughout the
        // method.
        if ((int)c.A0 < 0)
        {
            c.A0 = PlaneOps.Addi(4, 4, 255, c.A0);
        }
        c.V0 = PlaneOps.Move(2, 8, c.T0);
        c.A0 = PlaneOps.Sra(4, 4, 8, c.A0);
        if ((int)c.V0 < 0)
        {
            c.V0 = PlaneOps.Addi(2, 2, 255, c.V0);
        }
        c.V0 = PlaneOps.Sra(2, 2, 8, c.V0);
        PlaneOps.Mult(c, 4, 2, c.A0, c.V0);
        c.A1 = PlaneOps.Mflo(c, 5);
        // These three products turn the scaled projections into minus their absolute values, which
        // are summed into V0 below.
        PlaneOps.Mult(c, 9, 12, c.T1, c.T4);
        c.A2 = PlaneOps.Mflo(c, 6);
        c.V0 = PlaneOps.Load(mem, 2, c.SP + 20u);
        PlaneOps.Mult(c, 10, 2, c.T2, c.V0);
        c.T0 = PlaneOps.Mflo(c, 8);
        PlaneOps.Mult(c, 11, 7, c.T3, c.A3);
        c.V1 = PlaneOps.Add(3, 3, 5, c.V1, c.A1);
        c.V0 = PlaneOps.Add(2, 6, 8, c.A2, c.T0);
        c.A0 = PlaneOps.Mflo(c, 4);
        c.V0 = PlaneOps.Add(2, 2, 4, c.V0, c.A0);
        // A1 = normal·offset − (|p1|+|p2|+|p3|). For example, a distance of 10000 with extents
        // 4000, 3000 and 2000 gives 1000, so there is no contact. A distance of 8000 gives −1000
        // and enters the contact branch.
        c.A1 = PlaneOps.Add(5, 2, 3, c.V0, c.V1);

        if ((int)c.A1 < 0)
        {
            // With T1..T3 acting as signs, CornerAxisSum builds the box corner lying furthest
            // against the normal, one axis per call, and stores it at SP+96..104.
            PlaneOps.CornerAxisSum(c, mem, 0u);
            c.T5 = PlaneOps.Mflo(c, 13);
            c.V0 = PlaneOps.Add(2, 4, 13, c.A0, c.T5);
            PlaneOps.Store(mem, 2, c.SP + 96u, c.V0);
            PlaneOps.CornerAxisSum(c, mem, 4u);
            c.T5 = PlaneOps.Mflo(c, 13);
            c.V0 = PlaneOps.Add(2, 4, 13, c.A0, c.T5);
            PlaneOps.Store(mem, 2, c.SP + 100u, c.V0);
            PlaneOps.CornerAxisSum(c, mem, 8u);
            // V1 = −A1 is the depth of that corner below the plane. S1 keeps the larger of 0 and
            // this depth.
            c.V1 = PlaneOps.Sub(3, 0, 5, 0u, c.A1);
            c.T5 = PlaneOps.Mflo(c, 13);
            c.V0 = PlaneOps.Add(2, 4, 13, c.A0, c.T5);
            PlaneOps.Store(mem, 2, c.SP + 104u, c.V0);

            c.V0 = PlaneOps.Slt(2, 17, 3, c.S1, c.V1);
            if (c.V0 != 0u)
            {
                c.S1 = PlaneOps.Move(17, 3, c.V1);
            }

            // The word at GP+740 and a nonzero depth gate the push-out. Both are read again
            // further down, so the same gate also controls the later adjustment.
            c.V0 = PlaneOps.Load(mem, 2, c.GP + 740u);
            if (c.V0 != 0u && c.S1 != 0u)
            {
                // Halves S1 rounding toward zero, because the sign bit from Srl is added before
                // the arithmetic shift. For example, -5 gives -2; here S1 is positive, so 1001
                // gives 500.
                c.S0 = PlaneOps.Srl(16, 17, 31, c.S1);
                c.S0 = PlaneOps.Add(16, 17, 16, c.S1, c.S0);
                c.S0 = PlaneOps.Sra(16, 16, 1, c.S0);
                c.A1 = PlaneOps.Load(mem, 5, c.S2);
                c.A0 = PlaneOps.Move(4, 16, c.S0);
                c.RA = PlaneOps.Const(31, 2148068208u);
                fixedmult(c, m);
                // The push vector, normal times half the depth, goes to SP+48..56. Its y part at
                // SP+52 is reused by the later adjustment.
                PlaneOps.Store(mem, 2, c.SP + 48u, c.V0);
                c.A1 = PlaneOps.Load(mem, 5, c.S2 + 4u);
                c.A0 = PlaneOps.Move(4, 16, c.S0);
                c.RA = PlaneOps.Const(31, 2148068224u);
                fixedmult(c, m);
                PlaneOps.Store(mem, 2, c.SP + 52u, c.V0);
                c.A1 = PlaneOps.Load(mem, 5, c.S2 + 8u);
                c.A0 = PlaneOps.Move(4, 16, c.S0);
                c.RA = PlaneOps.Const(31, 2148068240u);
                fixedmult(c, m);
                PlaneOps.Store(mem, 2, c.SP + 56u, c.V0);
                // Adds the push to the body position words at S3+160..168, so every later step
                // sees the moved position.
                for (uint offset = 0u; offset <= 8u; offset += 4u)
                {
                    c.V0 = PlaneOps.Load(mem, 2, c.S3 + 160u + offset);
                    c.V1 = PlaneOps.Load(mem, 3, c.SP + 48u + offset);
                    c.V0 = PlaneOps.Add(2, 2, 3, c.V0, c.V1);
                    PlaneOps.Store(mem, 2, c.S3 + 160u + offset, c.V0);
                }
            }

            // The corner minus the possibly moved position gives the lever vector r at SP+80..88,
            // also held in T1, A2 and V1.
            c.V1 = PlaneOps.Load(mem, 3, c.SP + 96u);
            c.V0 = PlaneOps.Load(mem, 2, c.S3 + 160u);
            c.T1 = PlaneOps.Sub(9, 3, 2, c.V1, c.V0);
            c.V1 = PlaneOps.Load(mem, 3, c.SP + 100u);
            PlaneOps.Store(mem, 9, c.SP + 80u, c.T1);
            c.V0 = PlaneOps.Load(mem, 2, c.S3 + 164u);
            c.A2 = PlaneOps.Sub(6, 3, 2, c.V1, c.V0);
            c.V1 = PlaneOps.Load(mem, 3, c.SP + 104u);
            PlaneOps.Store(mem, 6, c.SP + 84u, c.A2);
            c.V0 = PlaneOps.Load(mem, 2, c.S3 + 168u);
            c.V1 = PlaneOps.Sub(3, 3, 2, c.V1, c.V0);
            PlaneOps.Store(mem, 3, c.SP + 88u, c.V1);

            // The next three blocks form the cross product of the words at 276..284 with r, each
            // factor divided by 256. SP+64 = w280·rz − w284·ry, SP+68 = w284·rx − w276·rz, and
            // SP+72 = w276·ry − w280·rx. rz/256 stays in A3 and ry/256 in T0 for reuse.
            c.V0 = PlaneOps.Load(mem, 2, c.S3 + 280u);
            c.A0 = PlaneOps.Move(4, 3, c.V1);
            if ((int)c.V0 < 0)
            {
                c.V0 = PlaneOps.Addi(2, 2, 255, c.V0);
            }
            c.A1 = PlaneOps.Sra(5, 2, 8, c.V0);
            if ((int)c.V1 < 0)
            {
                c.A0 = PlaneOps.Addi(4, 3, 255, c.V1);
            }
            c.A3 = PlaneOps.Sra(7, 4, 8, c.A0);
            PlaneOps.Mult(c, 5, 7, c.A1, c.A3);
            c.V0 = PlaneOps.Load(mem, 2, c.S3 + 284u);
            c.A1 = PlaneOps.Mflo(c, 5);
            c.A0 = PlaneOps.Move(4, 6, c.A2);
            if ((int)c.V0 < 0)
            {
                c.V0 = PlaneOps.Addi(2, 2, 255, c.V0);
            }
            c.V0 = PlaneOps.Sra(2, 2, 8, c.V0);
            if ((int)c.A2 < 0)
            {
                c.A0 = PlaneOps.Addi(4, 6, 255, c.A2);
            }
            c.T0 = PlaneOps.Sra(8, 4, 8, c.A0);
            PlaneOps.Mult(c, 2, 8, c.V0, c.T0);
            c.T5 = PlaneOps.Mflo(c, 13);
            c.T2 = PlaneOps.Sub(10, 5, 13, c.A1, c.T5);
            PlaneOps.Store(mem, 10, c.SP + 64u, c.T2);

            c.A0 = PlaneOps.Load(mem, 4, c.S3 + 284u);
            c.V0 = PlaneOps.Move(2, 9, c.T1);
            if ((int)c.A0 < 0)
            {
                c.A0 = PlaneOps.Addi(4, 4, 255, c.A0);
            }
            c.A1 = PlaneOps.Sra(5, 4, 8, c.A0);
            if ((int)c.V0 < 0)
            {
                c.V0 = PlaneOps.Addi(2, 2, 255, c.V0);
            }
            c.V0 = PlaneOps.Sra(2, 2, 8, c.V0);
            PlaneOps.Mult(c, 5, 2, c.A1, c.V0);
            c.A0 = PlaneOps.Load(mem, 4, c.S3 + 276u);
            c.A1 = PlaneOps.Mflo(c, 5);
            // The shift is done first and redone on the adjusted value only when the input is
            // negative, which gives the same result as the add-then-shift pattern.
            c.V0 = PlaneOps.Sra(2, 4, 8, c.A0);
            if ((int)c.A0 < 0)
            {
                c.A0 = PlaneOps.Addi(4, 4, 255, c.A0);
                c.V0 = PlaneOps.Sra(2, 4, 8, c.A0);
            }
            PlaneOps.Mult(c, 2, 7, c.V0, c.A3);
            c.T5 = PlaneOps.Mflo(c, 13);
            c.A3 = PlaneOps.Sub(7, 5, 13, c.A1, c.T5);
            PlaneOps.Store(mem, 7, c.SP + 68u, c.A3);

            c.V0 = PlaneOps.Load(mem, 2, c.S3 + 276u);
            c.V1 = PlaneOps.Sra(3, 2, 8, c.V0);
            if ((int)c.V0 < 0)
            {
                c.V0 = PlaneOps.Addi(2, 2, 255, c.V0);
                c.V1 = PlaneOps.Sra(3, 2, 8, c.V0);
            }
            PlaneOps.Mult(c, 3, 8, c.V1, c.T0);
            c.A0 = PlaneOps.Load(mem, 4, c.S3 + 280u);
            c.A1 = PlaneOps.Mflo(c, 5);
            if ((int)c.A0 < 0)
            {
                c.A0 = PlaneOps.Addi(4, 4, 255, c.A0);
            }
            c.V0 = PlaneOps.Load(mem, 2, c.SP + 80u);
            c.V1 = PlaneOps.Sra(3, 4, 8, c.A0);
            if ((int)c.V0 < 0)
            {
                c.V0 = PlaneOps.Addi(2, 2, 255, c.V0);
            }
            c.V0 = PlaneOps.Sra(2, 2, 8, c.V0);
            PlaneOps.Mult(c, 3, 2, c.V1, c.V0);
            c.T5 = PlaneOps.Mflo(c, 13);
            c.V1 = PlaneOps.Sub(3, 5, 13, c.A1, c.T5);
            PlaneOps.Store(mem, 3, c.SP + 72u, c.V1);

            // Adds the words at 172..180 to the cross product, giving the corner's combined vector
            // at SP+64..72.
            c.V0 = PlaneOps.Load(mem, 2, c.S3 + 172u);
            c.A1 = PlaneOps.Add(5, 10, 2, c.T2, c.V0);
            PlaneOps.Store(mem, 5, c.SP + 64u, c.A1);
            c.V0 = PlaneOps.Load(mem, 2, c.S3 + 176u);
            c.A2 = PlaneOps.Add(6, 7, 2, c.A3, c.V0);
            PlaneOps.Store(mem, 6, c.SP + 68u, c.A2);
            c.V0 = PlaneOps.Load(mem, 2, c.S3 + 180u);
            c.V1 = PlaneOps.Add(3, 3, 2, c.V1, c.V0);
            PlaneOps.Store(mem, 3, c.SP + 72u, c.V1);

            // A1 and A2 still hold the x and y parts of that vector, as DotNormalXY requires, and
            // V1 holds z.
            PlaneOps.DotNormalXY(c, mem);
            c.A1 = PlaneOps.Add(5, 5, 13, c.A1, c.T5);
            if ((int)c.A0 < 0)
            {
                c.A0 = PlaneOps.Addi(4, 4, 255, c.A0);
            }
            c.V0 = PlaneOps.Move(2, 3, c.V1);
            c.V1 = PlaneOps.Sra(3, 4, 8, c.A0);
            if ((int)c.V0 < 0)
            {
                c.V0 = PlaneOps.Addi(2, 2, 255, c.V0);
            }
            c.V0 = PlaneOps.Sra(2, 2, 8, c.V0);
            PlaneOps.Mult(c, 3, 2, c.V1, c.V0);
            c.T5 = PlaneOps.Mflo(c, 13);
            c.V0 = PlaneOps.Add(2, 5, 13, c.A1, c.T5);
            c.A0 = PlaneOps.Move(4, 19, c.S3);
            // The contact handler is called only when the corner's vector has a negative dot with
            // the normal. It receives the body, the corner at SP+96, the vector at SP+64 and the
            // normal.
            if ((int)c.V0 < 0)
            {
                c.A1 = PlaneOps.Addi(5, 29, 96, c.SP);
                c.A2 = PlaneOps.Addi(6, 29, 64, c.SP);
                c.A3 = PlaneOps.Move(7, 18, c.S2);
                c.RA = PlaneOps.Const(31, 2148068828u);
                Collide_DoObjectFixedObjectCollision__FP13BO_tNewtonObjP8coorddefN21(c, m);
            }

            // This block runs only when the push-out ran and the y part of the push was positive.
            c.V0 = PlaneOps.Load(mem, 2, c.GP + 740u);
            if (c.V0 != 0u && c.S1 != 0u)
            {
                c.A1 = PlaneOps.Load(mem, 5, c.SP + 52u);
                // A0 becomes 589824 | 52428 = 642252, and S0 is set to twice fixedmult(A0, push
                // y).
                c.A0 = PlaneOps.Lui(4, 589824u);
                if ((int)c.A1 > 0)
                {
                    c.A0 = PlaneOps.Ori(4, 4, 52428, c.A0);
                    c.RA = PlaneOps.Const(31, 2148068876u);
                    fixedmult(c, m);
                    c.A0 = PlaneOps.Load(mem, 4, c.S3 + 176u);
                    c.S0 = PlaneOps.Sll(16, 2, 1, c.V0);
                    c.A1 = PlaneOps.Move(5, 4, c.A0);
                    c.RA = PlaneOps.Const(31, 2148068892u);
                    // This squares the word at 176 with fixedmult. If the square is below S0, the
                    // word is zeroed. Otherwise it becomes fixedsqrt(square − S0), negated when
                    // the word was zero or negative, so its sign carries over.
                    fixedmult(c, m);
                    c.A0 = PlaneOps.Move(4, 2, c.V0);
                    c.V0 = PlaneOps.Slt(2, 4, 16, c.A0, c.S0);
                    if (c.V0 != 0u)
                    {
                        PlaneOps.Store(mem, 0, c.S3 + 176u, 0u);
                    }
                    else
                    {
                        c.V0 = PlaneOps.Load(mem, 2, c.S3 + 176u);
                        c.A0 = PlaneOps.Sub(4, 4, 16, c.A0, c.S0);
                        if ((int)c.V0 > 0)
                        {
                            c.RA = PlaneOps.Const(31, 2148068940u);
                            fixedsqrt(c, m);
                            PlaneOps.Store(mem, 2, c.S3 + 176u, c.V0);
                        }
                        else
                        {
                            c.RA = PlaneOps.Const(31, 2148068956u);
                            fixedsqrt(c, m);
                            c.V0 = PlaneOps.Sub(2, 0, 2, 0u, c.V0);
                            PlaneOps.Store(mem, 2, c.S3 + 176u, c.V0);
                        }
                    }
                }
            }
        }

        // Multiplies the words at 276..284 by 10430 with fixedmult, then calls
        // Collide_LimitAngularVel with the body in A0.
        c.A1 = PlaneOps.Load(mem, 5, c.S3 + 276u);
        c.A0 = PlaneOps.Const(4, 10430u);
        c.RA = PlaneOps.Const(31, 2148068976u);
        fixedmult(c, m);
        c.A1 = PlaneOps.Load(mem, 5, c.S3 + 280u);
        c.A0 = PlaneOps.Const(4, 10430u);
        PlaneOps.Store(mem, 2, c.S3 + 276u, c.V0);
        c.RA = PlaneOps.Const(31, 2148068992u);
        fixedmult(c, m);
        c.A1 = PlaneOps.Load(mem, 5, c.S3 + 284u);
        c.A0 = PlaneOps.Const(4, 10430u);
        PlaneOps.Store(mem, 2, c.S3 + 280u, c.V0);
        c.RA = PlaneOps.Const(31, 2148069008u);
        fixedmult(c, m);
        c.A0 = PlaneOps.Move(4, 19, c.S3);
        PlaneOps.Store(mem, 2, c.S3 + 284u, c.V0);
        c.RA = PlaneOps.Const(31, 2148069020u);
        Collide_LimitAngularVel__FP13BO_tNewtonObj(c, m);

        // S5 = 9 is the default zone code; a code of 8 or 9 never leads to the final zone call.
        // The method then computes normal · words 172..180 with fixedmult.
        c.A0 = PlaneOps.Load(mem, 4, c.S2);
        c.A1 = PlaneOps.Load(mem, 5, c.S3 + 172u);
        c.S5 = PlaneOps.Const(21, 9u);
        c.RA = PlaneOps.Const(31, 2148069036u);
        fixedmult(c, m);
        c.A0 = PlaneOps.Load(mem, 4, c.S2 + 4u);
        c.A1 = PlaneOps.Load(mem, 5, c.S3 + 176u);
        c.S0 = PlaneOps.Move(16, 2, c.V0);
        c.RA = PlaneOps.Const(31, 2148069052u);
        fixedmult(c, m);
        c.A0 = PlaneOps.Load(mem, 4, c.S2 + 8u);
        c.A1 = PlaneOps.Load(mem, 5, c.S3 + 180u);
        c.S1 = PlaneOps.Move(17, 2, c.V0);
        c.RA = PlaneOps.Const(31, 2148069068u);
        fixedmult(c, m);
        c.S0 = PlaneOps.Add(16, 16, 17, c.S0, c.S1);
        c.S0 = PlaneOps.Add(16, 16, 2, c.S0, c.V0);
        // Both branches repeat the same dot product through SumNormalVelocity, and the else branch
        // negates it, so S0 ends as its absolute value.
        if ((int)c.S0 > 0)
        {
            SumNormalVelocity(c, m, mem, 2148069100u);
        }
        else
        {
            SumNormalVelocity(c, m, mem, 2148069160u);
            c.S0 = PlaneOps.Sub(16, 0, 16, 0u, c.S0);
        }

        // S6 = 4 × |dot| is the strength passed to Newton_AddDamageZone. Zones are considered only
        // when it exceeds 655360: |dot| = 200000 gives 800000 and qualifies, while 163840 gives
        // exactly 655360 and does not.
        c.S6 = PlaneOps.Sll(22, 16, 2, c.S0);
        c.V0 = PlaneOps.Lui(2, 655360u);
        c.V0 = PlaneOps.Slt(2, 2, 22, c.V0, c.S6);
        if (c.V0 != 0u)
        {
            // Projects the normal onto the rows at 240, 252 and 264 with fixedmult, leaving the
            // results in S4, S1 and S0. S2 is overwritten as a temporary partway through, so the
            // normal pointer is gone after these products.
            c.A0 = PlaneOps.Load(mem, 4, c.S2);
            c.A1 = PlaneOps.Load(mem, 5, c.S3 + 240u);
            c.RA = PlaneOps.Const(31, 2148069240u);
            fixedmult(c, m);
            c.A0 = PlaneOps.Load(mem, 4, c.S2 + 4u);
            c.A1 = PlaneOps.Load(mem, 5, c.S3 + 244u);
            c.S0 = PlaneOps.Move(16, 2, c.V0);
            c.RA = PlaneOps.Const(31, 2148069256u);
            fixedmult(c, m);
            c.A0 = PlaneOps.Load(mem, 4, c.S2 + 8u);
            c.A1 = PlaneOps.Load(mem, 5, c.S3 + 248u);
            c.S1 = PlaneOps.Move(17, 2, c.V0);
            c.RA = PlaneOps.Const(31, 2148069272u);
            fixedmult(c, m);
            c.S0 = PlaneOps.Add(16, 16, 17, c.S0, c.S1);
            c.A0 = PlaneOps.Load(mem, 4, c.S2);
            c.A1 = PlaneOps.Load(mem, 5, c.S3 + 252u);
            c.S4 = PlaneOps.Add(20, 16, 2, c.S0, c.V0);
            c.RA = PlaneOps.Const(31, 2148069292u);
            fixedmult(c, m);
            c.A0 = PlaneOps.Load(mem, 4, c.S2 + 4u);
            c.A1 = PlaneOps.Load(mem, 5, c.S3 + 256u);
            c.S1 = PlaneOps.Move(17, 2, c.V0);
            c.RA = PlaneOps.Const(31, 2148069308u);
            fixedmult(c, m);
            c.A0 = PlaneOps.Load(mem, 4, c.S2 + 8u);
            c.A1 = PlaneOps.Load(mem, 5, c.S3 + 260u);
            c.S0 = PlaneOps.Move(16, 2, c.V0);
            c.RA = PlaneOps.Const(31, 2148069324u);
            fixedmult(c, m);
            c.S1 = PlaneOps.Add(17, 17, 16, c.S1, c.S0);
            c.A0 = PlaneOps.Load(mem, 4, c.S2);
            c.A1 = PlaneOps.Load(mem, 5, c.S3 + 264u);
            c.S1 = PlaneOps.Add(17, 17, 2, c.S1, c.V0);
            c.RA = PlaneOps.Const(31, 2148069344u);
            fixedmult(c, m);
            c.A0 = PlaneOps.Load(mem, 4, c.S2 + 4u);
            c.A1 = PlaneOps.Load(mem, 5, c.S3 + 268u);
            c.S0 = PlaneOps.Move(16, 2, c.V0);
            c.RA = PlaneOps.Const(31, 2148069360u);
            fixedmult(c, m);
            c.A0 = PlaneOps.Load(mem, 4, c.S2 + 8u);
            c.A1 = PlaneOps.Load(mem, 5, c.S3 + 272u);
            c.S2 = PlaneOps.Move(18, 2, c.V0);
            c.RA = PlaneOps.Const(31, 2148069376u);
            fixedmult(c, m);
            c.S0 = PlaneOps.Add(16, 16, 18, c.S0, c.S2);
            // A row-252 projection below −32768 adds zone 8 with strength S6, and S5 is left at 8.
            c.S1 = PlaneOps.Slti(17, 17, -32768, c.S1);
            c.S0 = PlaneOps.Add(16, 16, 2, c.S0, c.V0);
            if (c.S1 != 0u)
            {
                c.S5 = PlaneOps.Const(21, 8u);
                c.A0 = PlaneOps.Move(4, 19, c.S3);
                c.A1 = PlaneOps.Move(5, 22, c.S6);
                c.A2 = PlaneOps.Move(6, 21, c.S5);
                c.A3 = PlaneOps.Move(7, 0, 0u);
                c.RA = PlaneOps.Const(31, 2148069416u);
                Newton_AddDamageZone__FP13BO_tNewtonObjiii(c, m);
            }

            // The step flags pick a zone from S0 (row 264) and S4 (row 240) against the band
            // −6553..6553. S0 low with S4 high gives 0, both low gives 2, both high gives 4, and
            // S0 high with S4 low gives 6. For example, S0 = −10000 with S4 = 7000 gives 0.
            const int pending = 0;
            const int zoneSet = 1;
            const int zoneChecked = 2;
            int step;
            c.V0 = PlaneOps.Slti(2, 16, -6553, c.S0);
            if (c.V0 == 0u)
            {
                c.V0 = PlaneOps.Slti(2, 20, 6554, c.S4);
                c.V0 = PlaneOps.Slti(2, 16, 6554, c.S0);
                step = pending;
            }
            else
            {
                c.V0 = PlaneOps.Slti(2, 20, 6554, c.S4);
                if (c.V0 == 0u)
                {
                    c.V0 = PlaneOps.Slti(2, 20, -6553, c.S4);
                    c.S5 = PlaneOps.Move(21, 0, 0u);
                    step = zoneSet;
                }
                else
                {
                    c.V0 = PlaneOps.Slti(2, 20, -6553, c.S4);
                    bool below = c.V0 != 0u;
                    c.V0 = PlaneOps.Slti(2, 16, 6554, c.S0);
                    if (below)
                    {
                        c.S5 = PlaneOps.Const(21, 2u);
                        step = zoneSet;
                    }
                    else
                    {
                        step = pending;
                    }
                }
            }

            // A pending step is reached with S0 inside the band, or with S0 below it and S4
            // inside. In both cases V0 already says S0 < 6554, and no zone is chosen.
            if (step == pending)
            {
                bool inside = c.V0 != 0u;
                c.V0 = PlaneOps.Slti(2, 21, 8, c.S5);
                if (inside)
                {
                    step = zoneChecked;
                }
                else
                {
                    // Reached only when S0 is at least 6554, so only S4 decides between zones 4
                    // and 6, or no zone.
                    c.V0 = PlaneOps.Slti(2, 20, 6554, c.S4);
                    if (c.V0 == 0u)
                    {
                        c.V0 = PlaneOps.Slti(2, 20, -6553, c.S4);
                        c.S5 = PlaneOps.Const(21, 4u);
                        step = zoneSet;
                    }
                    else
                    {
                        c.V0 = PlaneOps.Slti(2, 20, -6553, c.S4);
                        bool below = c.V0 != 0u;
                        c.V0 = PlaneOps.Slti(2, 21, 8, c.S5);
                        if (below)
                        {
                            c.S5 = PlaneOps.Const(21, 6u);
                            step = zoneSet;
                        }
                        else
                        {
                            step = zoneChecked;
                        }
                    }
                }
            }

            // Every zoneSet path leaves S5 at 0, 2, 4 or 6, so this test is true. On zoneChecked
            // paths S5 is still 8 or 9 and V0 is false.
            if (step == zoneSet)
            {
                c.V0 = PlaneOps.Slti(2, 21, 8, c.S5);
            }

            c.A0 = PlaneOps.Move(4, 19, c.S3);
            // V0 decides whether the second Newton_AddDamageZone call happens. A0 is set to the
            // body either way.
            if (c.V0 != 0u)
            {
                c.A1 = PlaneOps.Move(5, 22, c.S6);
                c.A2 = PlaneOps.Move(6, 21, c.S5);
                c.A3 = PlaneOps.Move(7, 0, 0u);
                c.RA = PlaneOps.Const(31, 2148069532u);
                Newton_AddDamageZone__FP13BO_tNewtonObjiii(c, m);
            }
        }

        // Restores the saved registers, including the S2 that was overwritten above, and releases
        // the 144-byte frame.
        c.RA = PlaneOps.Load(mem, 31, c.SP + 140u);
        c.S6 = PlaneOps.Load(mem, 22, c.SP + 136u);
        c.S5 = PlaneOps.Load(mem, 21, c.SP + 132u);
        c.S4 = PlaneOps.Load(mem, 20, c.SP + 128u);
        c.S3 = PlaneOps.Load(mem, 19, c.SP + 124u);
        c.S2 = PlaneOps.Load(mem, 18, c.SP + 120u);
        c.S1 = PlaneOps.Load(mem, 17, c.SP + 116u);
        c.S0 = PlaneOps.Load(mem, 16, c.SP + 112u);
        c.SP = PlaneOps.Addi(29, 29, 144, c.SP);
    }

    /// <summary>
    /// Computes normal · words 172..180 into S0 using three fixedmult calls, with RA set to
    /// returnAddress, +16 and +32. It relies on S2 and S3 as set by the entry method and clobbers
    /// S1 and the argument registers.
    /// </summary>
    private static void SumNormalVelocity(CpuContext c, IMemory m, PSMemory mem, uint returnAddress)
    {
        c.A0 = PlaneOps.Load(mem, 4, c.S2);
        c.A1 = PlaneOps.Load(mem, 5, c.S3 + 172u);
        c.RA = PlaneOps.Const(31, returnAddress);
        fixedmult(c, m);
        c.A0 = PlaneOps.Load(mem, 4, c.S2 + 4u);
        c.A1 = PlaneOps.Load(mem, 5, c.S3 + 176u);
        c.S0 = PlaneOps.Move(16, 2, c.V0);
        c.RA = PlaneOps.Const(31, returnAddress + 16u);
        fixedmult(c, m);
        c.A0 = PlaneOps.Load(mem, 4, c.S2 + 8u);
        c.A1 = PlaneOps.Load(mem, 5, c.S3 + 180u);
        c.S1 = PlaneOps.Move(17, 2, c.V0);
        c.RA = PlaneOps.Const(31, returnAddress + 32u);
        fixedmult(c, m);
        c.S0 = PlaneOps.Add(16, 16, 17, c.S0, c.S1);
        c.S0 = PlaneOps.Add(16, 16, 2, c.S0, c.V0);
    }
}

/// <summary>
/// Single-step integer operations on uint register values. When Pgxp.CpuTracking is set, each step
/// is also reported to PgxpCpu with its destination and source register numbers, as used above (29
/// with SP, 31 with RA). The multi-step helpers at the end share state through CpuContext registers
/// and LO.
/// </summary>
internal static class CollidePlaneOps
{
    /// <summary>
    /// Reads one 32-bit word. Tracking receives the target register, the address and the value
    /// read.
    /// </summary>
    public static uint Load(PSMemory mem, int rt, uint address)
    {
        uint value = mem.ReadU32(address);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(rt, address, value);
        }
        return value;
    }

    public static void Store(PSMemory mem, int rt, uint address, uint value)
    {
        mem.WriteU32(address, value);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(rt, address, value);
        }
    }

    /// <summary>
    /// Move and Const return the value unchanged; they differ only in which tracking call they
    /// make.
    /// </summary>
    public static uint Move(int rd, int rs, uint value)
    {
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(rd, rs, value);
        }
        return value;
    }

    public static uint Const(int rd, uint value)
    {
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(rd, value);
        }
        return value;
    }

    /// <summary>
    /// The value passed in is already the shifted upper half, for example 393216, so no shifting
    /// happens here.
    /// </summary>
    public static uint Lui(int rt, uint value)
    {
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(rt, value);
        }
        return value;
    }

    /// <summary>
    /// The ushort immediate is zero-extended, so for example 52428 sets only low bits and leaves
    /// the upper 16 bits as Lui built them.
    /// </summary>
    public static uint Ori(int rt, int rs, ushort imm, uint source)
    {
        uint result = source | imm;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Ori(rt, rs, imm, result, source);
        }
        return result;
    }

    /// <summary>
    /// Casting the short to uint sign-extends it, so -144 lowers the sum by 144. The addition wraps
    /// and has no overflow check.
    /// </summary>
    public static uint Addi(int rt, int rs, short imm, uint source)
    {
        uint result = source + (uint)imm;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(rt, rs, imm, result, source);
        }
        return result;
    }

    public static uint Add(int rd, int rs, int rt, uint left, uint right)
    {
        uint result = left + right;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(rd, rs, rt, result, left, right);
        }
        return result;
    }

    public static uint Sub(int rd, int rs, int rt, uint left, uint right)
    {
        uint result = left - right;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(rd, rs, rt, result, left, right);
        }
        return result;
    }

    /// <summary>
    /// The shift is done on the signed value, so it rounds toward negative infinity: -300 &gt;&gt;
    /// 8 gives -2, which is why callers add 255 first.
    /// </summary>
    public static uint Sra(int rd, int rt, int shift, uint source)
    {
        uint result = (uint)((int)source >> shift);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(rd, rt, shift, result, source);
        }
        return result;
    }

    /// <summary>
    /// Logical shift; with a shift of 31 it extracts the sign bit as 0 or 1.
    /// </summary>
    public static uint Srl(int rd, int rt, int shift, uint source)
    {
        uint result = source >> shift;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Srl(rd, rt, shift, result, source);
        }
        return result;
    }

    public static uint Sll(int rd, int rt, int shift, uint source)
    {
        uint result = source << shift;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(rd, rt, shift, result, source);
        }
        return result;
    }

    /// <summary>
    /// Signed comparison, so 0xFFFFFFFF counts as -1: Slt with left 0 and right 0xFFFFFFFF gives 0.
    /// </summary>
    public static uint Slt(int rd, int rs, int rt, uint left, uint right)
    {
        uint result = (int)left < (int)right ? 1u : 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Slt(rd, rs, rt, result, left, right);
        }
        return result;
    }

    /// <summary>
    /// Compares the signed source against the sign-extended immediate, so -6553 and 6554 act as
    /// signed bounds.
    /// </summary>
    public static uint Slti(int rt, int rs, short imm, uint source)
    {
        uint result = (int)source < imm ? 1u : 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Slti(rt, rs, imm, result, source);
        }
        return result;
    }

    /// <summary>
    /// Full signed 64-bit product: LO gets the low 32 bits and HI the high 32. Callers in this
    /// document read only LO.
    /// </summary>
    public static void Mult(CpuContext c, int rs, int rt, uint left, uint right)
    {
        long product = (long)(int)left * (long)(int)right;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mult(rs, rt, c.HI, c.LO, left, right, true);
        }
    }

    public static uint Mflo(CpuContext c, int rd)
    {
        uint value = c.LO;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mflo(rd, value, c.LO);
        }
        return value;
    }

    /// <summary>
    /// Divides V1 and the word at the address by 256, each rounding toward zero, then multiplies
    /// them. The product is left only in LO, and V0 and V1 keep the scaled factors.
    /// </summary>
    public static void ScaleV1(CpuContext c, PSMemory mem, uint address)
    {
        if ((int)c.V1 < 0)
        {
            c.V1 = Addi(3, 3, 255, c.V1);
        }
        c.V0 = Load(mem, 2, address);
        c.V1 = Sra(3, 3, 8, c.V1);
        if ((int)c.V0 < 0)
        {
            c.V0 = Addi(2, 2, 255, c.V0);
        }
        c.V0 = Sra(2, 2, 8, c.V0);
        Mult(c, 3, 2, c.V1, c.V0);
    }

    /// <summary>
    /// Dots the normal at S2 with the row at S3+rowOffset, dividing each factor by 256, then
    /// scales: LO = (sum/256) × (word at scaleOffset / 256). It clobbers V0, V1, A0 and T5.
    /// </summary>
    public static void ScaledRowDot(CpuContext c, PSMemory mem, uint rowOffset, uint scaleOffset)
    {
        c.V1 = Load(mem, 3, c.S2);
        if ((int)c.V1 < 0)
        {
            c.V1 = Addi(3, 3, 255, c.V1);
        }
        c.V0 = Load(mem, 2, c.S3 + rowOffset);
        c.A0 = Sra(4, 3, 8, c.V1);
        if ((int)c.V0 < 0)
        {
            c.V0 = Addi(2, 2, 255, c.V0);
        }
        c.V0 = Sra(2, 2, 8, c.V0);
        Mult(c, 4, 2, c.A0, c.V0);
        c.V1 = Load(mem, 3, c.S2 + 4u);
        c.A0 = Mflo(c, 4);
        ScaleV1(c, mem, c.S3 + rowOffset + 4u);
        c.V1 = Load(mem, 3, c.S2 + 8u);
        c.T5 = Mflo(c, 13);
        c.A0 = Add(4, 4, 13, c.A0, c.T5);
        ScaleV1(c, mem, c.S3 + rowOffset + 8u);
        c.T5 = Mflo(c, 13);
        c.V1 = Add(3, 4, 13, c.A0, c.T5);
        ScaleV1(c, mem, c.S3 + scaleOffset);
    }

    /// <summary>
    /// For one axis, starts from the position word at 160+axis and adds the row entries at 240, 252
    /// and 264 plus axis, each scaled by the word at 308, 312 or 316 and multiplied by T1, T2 or
    /// T3. The first two terms end in A0 and the third is left in LO for the caller to add. T1..T3
    /// must already be set.
    /// </summary>
    public static void CornerAxisSum(CpuContext c, PSMemory mem, uint axis)
    {
        c.V1 = Load(mem, 3, c.S3 + 240u + axis);
        ScaleV1(c, mem, c.S3 + 308u);
        c.T5 = Mflo(c, 13);
        Mult(c, 9, 13, c.T1, c.T5);
        c.V0 = Load(mem, 2, c.S3 + 160u + axis);
        c.V1 = Load(mem, 3, c.S3 + 252u + axis);
        c.T5 = Mflo(c, 13);
        c.A0 = Add(4, 2, 13, c.V0, c.T5);
        ScaleV1(c, mem, c.S3 + 312u);
        c.T5 = Mflo(c, 13);
        Mult(c, 10, 13, c.T2, c.T5);
        c.V1 = Load(mem, 3, c.S3 + 264u + axis);
        c.T5 = Mflo(c, 13);
        c.A0 = Add(4, 4, 13, c.A0, c.T5);
        ScaleV1(c, mem, c.S3 + 316u);
        c.T5 = Mflo(c, 13);
        Mult(c, 11, 13, c.T3, c.T5);
    }

    /// <summary>
    /// Begins normal · (A1, A2, z): A1 receives the x term, T5 the y term and A0 the raw normal z.
    /// The caller must then compute the z term itself, using its own z value.
    /// </summary>
    public static void DotNormalXY(CpuContext c, PSMemory mem)
    {
        c.A0 = Load(mem, 4, c.S2);
        c.V0 = Move(2, 5, c.A1);
        if ((int)c.A0 < 0)
        {
            c.A0 = Addi(4, 4, 255, c.A0);
        }
        c.A1 = Sra(5, 4, 8, c.A0);
        if ((int)c.V0 < 0)
        {
            c.V0 = Addi(2, 2, 255, c.V0);
        }
        c.V0 = Sra(2, 2, 8, c.V0);
        Mult(c, 5, 2, c.A1, c.V0);
        c.A0 = Load(mem, 4, c.S2 + 4u);
        c.A1 = Mflo(c, 5);
        c.V0 = Move(2, 6, c.A2);
        if ((int)c.A0 < 0)
        {
            c.A0 = Addi(4, 4, 255, c.A0);
        }
        c.A0 = Sra(4, 4, 8, c.A0);
        if ((int)c.V0 < 0)
        {
            c.V0 = Addi(2, 2, 255, c.V0);
        }
        c.V0 = Sra(2, 2, 8, c.V0);
        Mult(c, 4, 2, c.A0, c.V0);
        c.A0 = Load(mem, 4, c.S2 + 8u);
        c.T5 = Mflo(c, 13);
    }
}
