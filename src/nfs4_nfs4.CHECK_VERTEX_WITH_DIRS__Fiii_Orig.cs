/*
 * Runs entirely on the shared CpuContext register file and the PSMemory view of memory. Inputs
 * arrive in A0, A1 and A2, intermediate values move through the temporaries and the LO/HI pair,
 * and the result leaves in V0 and in memory writes. Each real operation is followed by an optional
 * PgxpCpu call that mirrors it, so the register values and their tracked copies stay in step. The
 * first transform runs straight through, and then nested range checks either fall out to one
 * shared zero-return tail or go on to the second transform, which returns early. The hook
 * dispatcher in the other file calls this body whenever slot 711 is empty.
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
        /// This routine takes three signed integers in A0, A1 and A2. It multiplies them by a 3x3
        /// matrix of words and adds a three-word offset, then stores the resulting triple at
        /// GP+6244, GP+6248 and GP+6252. It then checks the triple against three limits read
        /// through the pointer at GP+756. If all three checks pass, it writes a second, separately
        /// scaled transform of the original arguments to the three-word buffer pointed to by GP+768
        /// and returns 1 in V0. Otherwise it writes nothing further and returns 0. All additions
        /// are on uint, so they wrap silently and never throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CHECK_VERTEX_WITH_DIRS__Fiii_Orig(CpuContext c, IMemory m) {
            // The cast requires the memory object to be a PSMemory. Any other IMemory
            // implementation makes it throw InvalidCastException before anything is read.
            var b = (PSMemory)m;

            // V1 is loaded with a base address. The matrix is at base - 3264, stored as nine words
            // in row order at offsets 0 to 32. The offset vector is at base - 3168, stored as
            // three words at offsets 0, 4 and 8.
            c.V1 = 2148794368u;
            // Each PgxpCpu call mirrors the operation just above it and runs only while tracking
            // is enabled. The integer arguments are MIPS register numbers: 2 = V0, 3 = V1, 4 = A0,
            // 5 = A1, 6 = A2, 7 = A3, 8 = T0, 9 = T1, 12 = T4, 13 = T5, 14 = T6, 15 = T7. The
            // value arguments must be the ones the operation actually used. If a statement is
            // moved or its register changes, the call beside it must change with it.
            if (Pgxp.CpuTracking) {
                // Register 3 is V1, and the value passed is the constant just assigned. This keeps
                // the mirrored register equal to the real one before any address arithmetic is
                // derived from it.
                PgxpCpu.Lui(3, c.V1);
            }
            // M[0] is read from the unadjusted base at a -3264 displacement. V1 itself is moved
            // down to base - 3264 only after the first multiply, so later matrix reads use small
            // positive offsets from V1 and this one does not.
            c.V0 = b.ReadU32(c.V1 - 3264u);
            if (Pgxp.CpuTracking) {
                // The address argument repeats the exact expression used by the read above. If the
                // read address changes, this expression must change with it, or the mirror records
                // a load from the wrong location.
                PgxpCpu.Lw(2, c.V1 - 3264u, c.V0);
            }
            // T5 keeps the first argument for the whole routine. A0 is overwritten at 44 with the
            // first product, and A0 is later reused as a pointer and an accumulator. The second
            // stage still multiplies by the original value at 460, 716 and 974, and it reads it
            // only from T5.
            c.T5 = c.A0;
            // T5 is filled before A0 is consumed by the first multiply. Placing this copy after
            // the multiply result is moved into A0 would make the second stage multiply by x *
            // M[0] instead of x.
            if (Pgxp.CpuTracking) {
                // The arguments are the destination (13, T5) and the source (4, A0), followed by
                // the value copied.
                PgxpCpu.Move(13, 4, c.T5);
            }
            {
                // x is the left operand and M[0] the right one. Because the product is signed, a
                // matrix word with its top bit set acts as a negative coefficient.
                uint __lhs = c.T5;
                uint __rhs = c.V0;
                // Both operands are reinterpreted as signed 32-bit values and multiplied into 64
                // bits. Only LO is read anywhere in this routine, so every product is effectively
                // kept modulo 2^32. For example, 65536 * 65536 = 2^32 leaves LO = 0. HI is written
                // but never consumed here.
                long __product = (long)(int)(__lhs) * (long)(int)(__rhs);
                // Only the low 32 bits survive. For example, x = 70000 and M[0] = 70000 give
                // 4900000000, which leaves LO = 605032704, so large inputs silently produce
                // wrapped coordinates.
                c.LO = (uint)__product;
                // HI receives the upper half and is overwritten by every later multiply.
                c.HI = (uint)(__product >> 32);
                if (Pgxp.CpuTracking) {
                    // Registers 13 and 2 are the operand sources T5 and V0. HI and LO are passed
                    // as already computed, so this call must stay after both assignments.
                    PgxpCpu.Mult(13, 2, c.HI, c.LO, __lhs, __rhs, signed: true);
                }
            }
            // From here on V1 points at M[0], and M[1] through M[8] are read at V1 + 4 through V1
            // + 32. For example, M[1] sits at base - 3260 and M[8] at base - 3232.
            c.V1 = c.V1 - 3264u;
            if (Pgxp.CpuTracking) {
                // The tracking call for an immediate add needs both the result and the value
                // before the add. The earlier value is recovered by adding 3264 back.
                PgxpCpu.Addi(3, 3, unchecked((short)(-3264)), c.V1, c.V1 + 3264u);
            }
            // A0 now holds A0 * M[0], which is the first term of row 0.
            c.A0 = c.LO;
            // Register 4 is A0. A0 now stops holding x, which is why every later x term is read
            // from T5.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mflo(4, c.A0, c.LO);
            }
            // M[1] is the second word of row 0.
            c.V0 = b.ReadU32(c.V1 + 4u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V1 + 4u, c.V0);
            }
            {
                // A1 is never written anywhere in the routine, so y is still intact when the
                // second transform multiplies by it.
                uint __lhs = c.A1;
                uint __rhs = c.V0;
                long __product = (long)(int)(__lhs) * (long)(int)(__rhs);
                c.LO = (uint)__product;
                c.HI = (uint)(__product >> 32);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mult(5, 2, c.HI, c.LO, __lhs, __rhs, signed: true);
                }
            }
            // T7 holds y * M[1] until row 0 is summed. It is reused later for z * M[8].
            c.T7 = c.LO;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mflo(15, c.T7, c.LO);
            }
            // M[2] completes the inputs for row 0.
            c.V0 = b.ReadU32(c.V1 + 8u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V1 + 8u, c.V0);
            }
            {
                // A2, like A1, is read but never written, so z remains available for the second
                // stage.
                uint __lhs = c.A2;
                uint __rhs = c.V0;
                long __product = (long)(int)(__lhs) * (long)(int)(__rhs);
                c.LO = (uint)__product;
                c.HI = (uint)(__product >> 32);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mult(6, 2, c.HI, c.LO, __lhs, __rhs, signed: true);
                }
            }
            // T0 holds z * M[2] only briefly. It is overwritten with the finished first coordinate
            // once the offset is added.
            c.T0 = c.LO;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mflo(8, c.T0, c.LO);
            }
            // M[3] is the first word of row 1, read at V1 + 12.
            c.V0 = b.ReadU32(c.V1 + 12u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V1 + 12u, c.V0);
            }
            {
                // x is taken from T5 because A0 already holds the row-0 product.
                uint __lhs = c.T5;
                uint __rhs = c.V0;
                long __product = (long)(int)(__lhs) * (long)(int)(__rhs);
                c.LO = (uint)__product;
                c.HI = (uint)(__product >> 32);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mult(13, 2, c.HI, c.LO, __lhs, __rhs, signed: true);
                }
            }
            // This is where row 1 begins. T4 = x * M[3]; the products for M[4] and M[5] follow in
            // T1 and T2.
            c.T4 = c.LO;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mflo(12, c.T4, c.LO);
            }
            // M[4] sits at V1 + 16.
            c.V0 = b.ReadU32(c.V1 + 16u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V1 + 16u, c.V0);
            }
            {
                // y * M[4] goes into LO and is moved to T1 next.
                uint __lhs = c.A1;
                uint __rhs = c.V0;
                long __product = (long)(int)(__lhs) * (long)(int)(__rhs);
                c.LO = (uint)__product;
                c.HI = (uint)(__product >> 32);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mult(5, 2, c.HI, c.LO, __lhs, __rhs, signed: true);
                }
            }
            // Register 9 is T1. T1 keeps y * M[4] until row 1 is summed, and it is later reused
            // for the second coordinate itself.
            c.T1 = c.LO;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mflo(9, c.T1, c.LO);
            }
            // M[5] sits at V1 + 20.
            c.V0 = b.ReadU32(c.V1 + 20u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V1 + 20u, c.V0);
            }
            {
                // z * M[5] completes the three products of row 1.
                uint __lhs = c.A2;
                uint __rhs = c.V0;
                long __product = (long)(int)(__lhs) * (long)(int)(__rhs);
                c.LO = (uint)__product;
                c.HI = (uint)(__product >> 32);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mult(6, 2, c.HI, c.LO, __lhs, __rhs, signed: true);
                }
            }
            // T2 keeps z * M[5]. In the tracking call, register 10 is T2.
            c.T2 = c.LO;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mflo(10, c.T2, c.LO);
            }
            // M[6], the first word of row 2, sits at V1 + 24.
            c.V0 = b.ReadU32(c.V1 + 24u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V1 + 24u, c.V0);
            }
            {
                // The x term for row 2 again comes from T5.
                uint __lhs = c.T5;
                uint __rhs = c.V0;
                long __product = (long)(int)(__lhs) * (long)(int)(__rhs);
                c.LO = (uint)__product;
                c.HI = (uint)(__product >> 32);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mult(13, 2, c.HI, c.LO, __lhs, __rhs, signed: true);
                }
            }
            // This is where row 2 begins. T3 = x * M[6]. A3 receives y * M[7] at 178, and z * M[8]
            // is read from LO at 260.
            c.T3 = c.LO;
            // In the tracking call, register 11 is T3.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mflo(11, c.T3, c.LO);
            }
            // M[7] sits at V1 + 28.
            c.V0 = b.ReadU32(c.V1 + 28u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V1 + 28u, c.V0);
            }
            {
                // LO receives y * M[7]. It is copied into A3 before the next multiply can
                // overwrite it.
                uint __lhs = c.A1;
                uint __rhs = c.V0;
                long __product = (long)(int)(__lhs) * (long)(int)(__rhs);
                c.LO = (uint)__product;
                c.HI = (uint)(__product >> 32);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mult(5, 2, c.HI, c.LO, __lhs, __rhs, signed: true);
                }
            }
            // This load writes its result into V1, so the base address that V1 held is gone
            // afterwards. The offset vector's address is therefore rebuilt from the constant at
            // 182 instead of being taken from V1.
            uint m8Addr = c.V1 + 32u;
            // After this load V1 holds M[8], which is then used directly as the right operand of
            // the final row-2 multiply.
            c.V1 = b.ReadU32(m8Addr);
            // The tracking call is given m8Addr, which was captured before V1 was replaced. It
            // therefore records the address the read actually used, not one computed from the
            // newly loaded value.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, m8Addr, c.V1);
            }
            // The row 0 sum is assembled in V0 as x*M[0] + y*M[1], then + z*M[2] at 189. The
            // offset word T[0] is added at 212.
            c.V0 = c.A0 + c.T7;
            // Registers 4 and 15 are A0 and T7. The add is unsigned and wraps, matching the
            // wrapped products.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 4, 15, c.V0, c.A0, c.T7);
            }
            // LO holds A1 * M[7] here and must be copied out now. The multiply at 195 replaces LO
            // with A2 * M[8], and that product stays in LO untouched until it is read at 260. No
            // multiply may be placed between 195 and 260, and none may be moved above this copy.
            c.A3 = c.LO;
            // Register 7 is A3. A3 holds y * M[7] only until row 2 is summed, just before A3 is
            // reloaded as the limit pointer.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mflo(7, c.A3, c.LO);
            }
            // A0 is set to the same base constant as at the start, because V1 has just lost it.
            // The offset vector is 96 bytes past the start of the matrix, at base - 3168, so the
            // two blocks are not contiguous.
            c.A0 = 2148794368u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(4, c.A0);
            }
            {
                // Here T0 still holds z * M[2], not a coordinate.
                uint __lhs = c.V0;
                uint __rhs = c.T0;
                // V0 now holds the complete row-0 sum without the offset.
                c.V0 = __lhs + __rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 8, c.V0, __lhs, __rhs);
                }
            }
            {
                // The left operand is z in A2, and the right one is M[8], which was just loaded
                // into V1. This product stays in LO until the third coordinate is summed.
                uint __lhs = c.A2;
                uint __rhs = c.V1;
                long __product = (long)(int)(__lhs) * (long)(int)(__rhs);
                c.LO = (uint)__product;
                c.HI = (uint)(__product >> 32);
                if (Pgxp.CpuTracking) {
                    // Register 3 is the source here because M[8] was loaded into V1 rather than
                    // V0.
                    PgxpCpu.Mult(6, 3, c.HI, c.LO, __lhs, __rhs, signed: true);
                }
            }
            // T[0] is read at the full -3168 displacement because A0 has not been adjusted yet.
            c.V1 = b.ReadU32(c.A0 - 3168u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.A0 - 3168u, c.V1);
            }
            // A0 becomes a pointer to T[0], so T[1] and T[2] are read at A0 + 4 and A0 + 8. For
            // example, T[2] sits at base - 3160.
            c.A0 = c.A0 - 3168u;
            if (Pgxp.CpuTracking) {
                // As with the earlier immediate add, the pre-add value is recovered by adding the
                // displacement back.
                PgxpCpu.Addi(4, 4, unchecked((short)(-3168)), c.A0, c.A0 + 3168u);
            }
            // T0 is the first transformed coordinate. For example, with M[0..2] = 2, 0, 0,
            // arguments 5, 7, 9 and T[0] = 100, T0 = 2*5 + 100 = 110.
            c.T0 = c.V0 + c.V1;
            // The first coordinate is now final in T0, and T0 is not written again before it is
            // stored and checked.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(8, 2, 3, c.T0, c.V0, c.V1);
            }
            // Registers 12 and 9 are T4 and T1, so this starts row 1 as x * M[3] + y * M[4].
            c.V0 = c.T4 + c.T1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 12, 9, c.V0, c.T4, c.T1);
            }
            // T[1] is the offset word for row 1.
            c.V1 = b.ReadU32(c.A0 + 4u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.A0 + 4u, c.V1);
            }
            {
                // Adding T2 brings in z * M[5]. The result still excludes the offset.
                uint __lhs = c.V0;
                uint __rhs = c.T2;
                c.V0 = __lhs + __rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 10, c.V0, __lhs, __rhs);
                }
            }
            // T1 is the second transformed coordinate: x*M[3] + y*M[4] + z*M[5] + T[1].
            c.T1 = c.V0 + c.V1;
            // The mirror call names T1 as the destination, even though T1 held y * M[4] a moment
            // earlier.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(9, 2, 3, c.T1, c.V0, c.V1);
            }
            // A3's product y * M[7] is consumed here, immediately before A3 is reloaded with the
            // limit pointer. Moving that reload above this add would lose the term.
            c.V0 = c.T3 + c.A3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 11, 7, c.V0, c.T3, c.A3);
            }
            // A3 becomes the pointer stored at GP+756. Its words at +316, +308 and +312 are the
            // limits for the third, first and second coordinates, and they are checked in that
            // order.
            c.A3 = b.ReadU32(c.GP + 756u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(7, c.GP + 756u, c.A3);
            }
            // T[2] is read while A0 still points at the offset vector. Immediately afterwards A0
            // is reused for the third limit, so this read must stay before that load.
            c.V1 = b.ReadU32(c.A0 + 8u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.A0 + 8u, c.V1);
            }
            // The first two transformed coordinates are stored before any range check runs. The
            // third is stored at 284, also before the checks. All three words at GP+6244, GP+6248
            // and GP+6252 are therefore refreshed on every call, whether the point is accepted or
            // rejected.
            b.WriteU32(c.GP + 6244u, c.T0);
            // Register 8 is T0. This store and the next one complete before any limit is read, so
            // a rejected point still leaves its first two coordinates in memory.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(8, c.GP + 6244u, c.T0);
            }
            // The second coordinate goes to GP+6248, 4 bytes after the first.
            b.WriteU32(c.GP + 6248u, c.T1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(9, c.GP + 6248u, c.T1);
            }
            // The limit for the third coordinate is read first, because the third coordinate is
            // the first one tested.
            c.A0 = b.ReadU32(c.A3 + 316u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.A3 + 316u, c.A0);
            }
            // LO still holds z * M[8], because no multiply has run since it was produced. Register
            // 15 is T7, now reused for this term.
            c.T7 = c.LO;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mflo(15, c.T7, c.LO);
            }
            {
                // V0 = x * M[6] + y * M[7] + z * M[8], still without the offset.
                uint __lhs = c.V0;
                uint __rhs = c.T7;
                c.V0 = __lhs + __rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 15, c.V0, __lhs, __rhs);
                }
            }
            {
                uint __lhs = c.V0;
                uint __rhs = c.V1;
                // V1 is now the third transformed coordinate: x*M[6] + y*M[7] + z*M[8] + T[2].
                c.V1 = __lhs + __rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3, 2, 3, c.V1, __lhs, __rhs);
                }
            }
            // V0 is set to 1 when the limit at +316 is below the third coordinate, meaning the
            // point is past the upper bound.
            c.V0 = (uint)((int)(c.A0) < (int)(c.V1) ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slt(2, 4, 3, c.V0, c.A0, c.V1);
            }
            // The third coordinate is stored after the upper-bound compare but before the branch
            // that acts on it. It is therefore written whether the point is accepted or rejected.
            b.WriteU32(c.GP + 6252u, c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, c.GP + 6252u, c.V1);
            }
            // When the third coordinate is above its limit, this branch leads straight to the V0 =
            // 0 return at the end.
            if (c.V0 != 0u) {
                {
                    uint __sub_lhs = 0u;
                    uint __sub_rhs = c.A0;
                    c.V0 = __sub_lhs - __sub_rhs;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(2, 0, 4, c.V0, __sub_lhs, __sub_rhs);
                    }
                }
            } else {
                {
                    // V0 = 0 - limit, computed on uint. With a limit of 100 this gives 4294967196,
                    // which the signed compare below reads as -100.
                    uint __sub_lhs = 0u;
                    uint __sub_rhs = c.A0;
                    c.V0 = __sub_lhs - __sub_rhs;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(2, 0, 4, c.V0, __sub_lhs, __sub_rhs);
                    }
                }
                {
                    // The test succeeds when the third coordinate is below minus the limit, and
                    // that rejects the point. Combined with the test at 280, it accepts only
                    // -limit <= z <= limit, with both ends inclusive. With a limit of 100, the
                    // values 100 and -100 pass, while 101 and -101 return 0. A negative limit
                    // rejects every value, and a limit of zero accepts only 0.
                    uint __lhs = (uint)c.V1;
                    uint __rhs = c.V0;
                    // z is on the left, so V0 becomes 1 only when z lies below -limit.
                    c.V0 = (uint)((int)(__lhs) < (int)(__rhs) ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slt(2, 3, 2, c.V0, __lhs, __rhs);
                    }
                }
                // Zero here means z lies inside -limit..limit, so checking moves on to the first
                // coordinate.
                if (c.V0 == 0u) {
                    // The second check compares the first coordinate in T0 against the word at
                    // +308 of the same limit block. It uses the same inclusive rule: -limit <= T0
                    // <= limit.
                    c.V1 = b.ReadU32(c.A3 + 308u);
                    if (Pgxp.CpuTracking) {
                        // The limit for the first coordinate is read into V1. The third coordinate
                        // there is no longer needed, since it is already stored.
                        PgxpCpu.Lw(3, c.A3 + 308u, c.V1);
                    }
                    {
                        uint __lhs = (uint)c.V1;
                        uint __rhs = c.T0;
                        // The limit is on the left, so V0 becomes 1 when T0 exceeds it.
                        c.V0 = (uint)((int)(__lhs) < (int)(__rhs) ? 1 : 0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Slt(2, 3, 8, c.V0, __lhs, __rhs);
                        }
                    }
                    // A set V0 means the first coordinate is above its limit. This branch skips
                    // every remaining check and falls through to the zero tail.
                    if (c.V0 != 0u) {
                        {
                            uint __sub_lhs = 0u;
                            uint __sub_rhs = c.V1;
                            c.V0 = __sub_lhs - __sub_rhs;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sub(2, 0, 3, c.V0, __sub_lhs, __sub_rhs);
                            }
                        }
                    } else {
                        {
                            uint __sub_lhs = 0u;
                            uint __sub_rhs = c.V1;
                            // -limit for the first coordinate, computed the same way as for the
                            // third.
                            c.V0 = __sub_lhs - __sub_rhs;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sub(2, 0, 3, c.V0, __sub_lhs, __sub_rhs);
                            }
                        }
                        {
                            uint __lhs = (uint)c.T0;
                            uint __rhs = c.V0;
                            // V0 becomes 1 when T0 is below -limit. For example, with a limit of
                            // 50, a T0 of -51 rejects the point and -50 passes.
                            c.V0 = (uint)((int)(__lhs) < (int)(__rhs) ? 1 : 0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Slt(2, 8, 2, c.V0, __lhs, __rhs);
                            }
                        }
                        // Passing both bounds on the first coordinate leads to the second
                        // coordinate's check.
                        if (c.V0 == 0u) {
                            // The third check compares the second coordinate in T1 against the
                            // word at +312. Only a point inside all three ranges gets past 392.
                            c.V1 = b.ReadU32(c.A3 + 312u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(3, c.A3 + 312u, c.V1);
                            }
                            {
                                uint __lhs = (uint)c.V1;
                                uint __rhs = c.T1;
                                // The limit at +312 is compared against T1, the second coordinate,
                                // with the limit on the left.
                                c.V0 = (uint)((int)(__lhs) < (int)(__rhs) ? 1 : 0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Slt(2, 3, 9, c.V0, __lhs, __rhs);
                                }
                            }
                            // Exceeding the upper limit for the second coordinate rejects the
                            // point.
                            if (c.V0 != 0u) {
                                {
                                    uint __sub_lhs = 0u;
                                    uint __sub_rhs = c.V1;
                                    c.V0 = __sub_lhs - __sub_rhs;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sub(2, 0, 3, c.V0, __sub_lhs, __sub_rhs);
                                    }
                                }
                            } else {
                                {
                                    uint __sub_lhs = 0u;
                                    uint __sub_rhs = c.V1;
                                    // -limit for the second coordinate.
                                    c.V0 = __sub_lhs - __sub_rhs;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sub(2, 0, 3, c.V0, __sub_lhs, __sub_rhs);
                                    }
                                }
                                {
                                    uint __lhs = (uint)c.T1;
                                    uint __rhs = c.V0;
                                    // T1 is still the second coordinate here. It is replaced by
                                    // the output pointer right after this test succeeds, so this
                                    // check must stay before that load.
                                    c.V0 = (uint)((int)(__lhs) < (int)(__rhs) ? 1 : 0);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Slt(2, 9, 2, c.V0, __lhs, __rhs);
                                    }
                                }
                                // Only this path continues. Any nonzero V0 here drops to the zero
                                // tail without writing the output buffer.
                                if (c.V0 == 0u) {
                                    // All range checks have passed. A0 becomes the pointer stored
                                    // at GP+760. From that block, the words at 240..272 are nine
                                    // coefficients, the words at 308, 312 and 316 are scale
                                    // factors for the x, y and z terms, and the words at 160, 164
                                    // and 168 are added as a base vector.
                                    c.A0 = b.ReadU32(c.GP + 760u);
                                    if (Pgxp.CpuTracking) {
                                        // Register 4 is A0. A0 is now the coefficient block
                                        // pointer and keeps that role until the second row's
                                        // running sum takes it over.
                                        PgxpCpu.Lw(4, c.GP + 760u, c.A0);
                                    }
                                    // The coefficient at +240 feeds the x term of the first output
                                    // word.
                                    c.V1 = b.ReadU32(c.A0 + 240u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(3, c.A0 + 240u, c.V1);
                                    }
                                    // T1 is the destination buffer read from GP+768. The first
                                    // output word is written through it at 653 and the second at
                                    // 907.
                                    c.T1 = b.ReadU32(c.GP + 768u);
                                    // Replacing T1 is harmless because the second coordinate is
                                    // already stored at GP+6248. T1 keeps this pointer until the
                                    // second output word is written.
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(9, c.GP + 768u, c.T1);
                                    }
                                    // This adds 255 only when the value is negative, before the
                                    // arithmetic shift right by 8. Together they make a signed
                                    // division by 256 that rounds toward zero. A plain shift would
                                    // round toward minus infinity. For example, -1 gives (-1 +
                                    // 255) >> 8 = 0 instead of -1, and -300 gives -45 >> 8 = -1,
                                    // matching -300 / 256. Every "+255 if negative, then >> 8"
                                    // pair below follows the same rule.
                                    if ((int)(c.V1) < 0) {
                                        uint __sra_lhs = c.V1;
                                        c.V1 = __sra_lhs + 255u;
                                        if (Pgxp.CpuTracking) {
                                            // The bias is applied before the shift and only on the
                                            // negative path. For example, a coefficient of -512
                                            // becomes -257, which shifts to -2, the exact value of
                                            // -512 / 256.
                                            PgxpCpu.Addi(3, 3, unchecked((short)255), c.V1, __sra_lhs);
                                        }
                                    }
                                    // The scale word at +308 pairs with the x coefficients in all
                                    // three output rows, and it is read again for each row.
                                    c.V0 = b.ReadU32(c.A0 + 308u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(2, c.A0 + 308u, c.V0);
                                    }
                                    // This is the same rounding for the scale word at +308. V1 is
                                    // shifted in both branches; only the +255 bias depends on the
                                    // sign of V0. Both halves must be shifted before they are
                                    // multiplied.
                                    if ((int)(c.V0) >= 0) {
                                        uint __sra_lhs = c.V1;
                                        c.V1 = (uint)((int)(__sra_lhs) >> 8);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sra(3, 3, 8, c.V1, __sra_lhs);
                                        }
                                    } else {
                                        {
                                            uint __sra_lhs = c.V1;
                                            c.V1 = (uint)((int)(__sra_lhs) >> 8);
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Sra(3, 3, 8, c.V1, __sra_lhs);
                                            }
                                        }
                                        {
                                            // Only the scale gets the bias on this path. The
                                            // coefficient's bias was already decided by its own
                                            // sign test above.
                                            uint __sra_lhs = c.V0;
                                            c.V0 = __sra_lhs + 255u;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Addi(2, 2, unchecked((short)255), c.V0, __sra_lhs);
                                            }
                                        }
                                    }
                                    {
                                        // This shift runs whatever the sign, so the scale is
                                        // always divided by 256 before the multiply.
                                        uint __sra_lhs = c.V0;
                                        c.V0 = (uint)((int)(__sra_lhs) >> 8);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sra(2, 2, 8, c.V0, __sra_lhs);
                                        }
                                    }
                                    {
                                        // Each factor is the coefficient divided by 256 times the
                                        // scale divided by 256, with each half truncated
                                        // separately before the multiply. For example, a
                                        // coefficient of 512 and a scale of 768 give 2 * 3 = 6,
                                        // while a coefficient of 383 gives 1, not 1.5. The product
                                        // wraps at 32 bits like every other product here.
                                        uint __lhs = c.V1;
                                        uint __rhs = c.V0;
                                        // If either half rounds to zero, the whole factor is zero.
                                        // For example, a coefficient of 200 shifts to 0, and the x
                                        // term then vanishes regardless of the scale.
                                        long __product = (long)(int)(__lhs) * (long)(int)(__rhs);
                                        c.LO = (uint)__product;
                                        c.HI = (uint)(__product >> 32);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Mult(3, 2, c.HI, c.LO, __lhs, __rhs, signed: true);
                                        }
                                    }
                                    // Register 14 is T6. T6 holds the factor only until it is
                                    // multiplied by x.
                                    c.T6 = c.LO;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Mflo(14, c.T6, c.LO);
                                    }
                                    {
                                        // The scaled factor is multiplied by the original first
                                        // argument kept in T5.
                                        uint __lhs = c.T5;
                                        uint __rhs = c.T6;
                                        // The product wraps at 32 bits. A large x times a large
                                        // factor can therefore flip the sign of the term.
                                        long __product = (long)(int)(__lhs) * (long)(int)(__rhs);
                                        c.LO = (uint)__product;
                                        c.HI = (uint)(__product >> 32);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Mult(13, 14, c.HI, c.LO, __lhs, __rhs, signed: true);
                                        }
                                    }
                                    // The base word at +160 is loaded between the multiply and the
                                    // copy out of LO, which is safe because loads do not touch LO.
                                    c.V0 = b.ReadU32(c.A0 + 160u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(2, c.A0 + 160u, c.V0);
                                    }
                                    // The coefficient at +252, for the y term, is fetched early,
                                    // so its sign test can share the branch with the add that
                                    // follows.
                                    c.V1 = b.ReadU32(c.A0 + 252u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(3, c.A0 + 252u, c.V1);
                                    }
                                    // T6 now holds x * f(240, 308), the x term of the first output
                                    // word.
                                    c.T6 = c.LO;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Mflo(14, c.T6, c.LO);
                                    }
                                    // A3 starts the first output as word 160 + x * factor. The
                                    // next coefficient, at +252, is loaded before this add and
                                    // gets its +255 bias inside the same sign test, so both
                                    // branches must keep the add.
                                    if ((int)(c.V1) >= 0) {
                                        // For example, a base of 50, x = 3, a coefficient of 1024
                                        // and a scale of 512 give a factor of 4 * 2 = 8 and a sum
                                        // of 74.
                                        c.A3 = c.V0 + c.T6;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Add(7, 2, 14, c.A3, c.V0, c.T6);
                                        }
                                    } else {
                                        // This is the same add as in the other branch. Dropping it
                                        // here would leave A3 stale whenever the +252 coefficient
                                        // is negative.
                                        c.A3 = c.V0 + c.T6;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Add(7, 2, 14, c.A3, c.V0, c.T6);
                                        }
                                        {
                                            uint __sra_lhs = c.V1;
                                            // The bias for the negative +252 coefficient, applied
                                            // before its shift below.
                                            c.V1 = __sra_lhs + 255u;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Addi(3, 3, unchecked((short)255), c.V1, __sra_lhs);
                                            }
                                        }
                                    }
                                    // The scale word at +312 pairs with the y coefficients in all
                                    // three rows.
                                    c.V0 = b.ReadU32(c.A0 + 312u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(2, c.A0 + 312u, c.V0);
                                    }
                                    if ((int)(c.V0) >= 0) {
                                        uint __sra_lhs = c.V1;
                                        // On this path the scale is non-negative and needs no
                                        // bias, so only the coefficient is shifted here.
                                        c.V1 = (uint)((int)(__sra_lhs) >> 8);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sra(3, 3, 8, c.V1, __sra_lhs);
                                        }
                                    } else {
                                        {
                                            uint __sra_lhs = c.V1;
                                            c.V1 = (uint)((int)(__sra_lhs) >> 8);
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Sra(3, 3, 8, c.V1, __sra_lhs);
                                            }
                                        }
                                        {
                                            uint __sra_lhs = c.V0;
                                            // The negative scale gets its bias. For example, -256
                                            // becomes -1, which shifts to -1.
                                            c.V0 = __sra_lhs + 255u;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Addi(2, 2, unchecked((short)255), c.V0, __sra_lhs);
                                            }
                                        }
                                    }
                                    {
                                        uint __sra_lhs = c.V0;
                                        // The scale is shifted on both paths.
                                        c.V0 = (uint)((int)(__sra_lhs) >> 8);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sra(2, 2, 8, c.V0, __sra_lhs);
                                        }
                                    }
                                    {
                                        uint __lhs = c.V1;
                                        uint __rhs = c.V0;
                                        // This factor is f(252, 312).
                                        long __product = (long)(int)(__lhs) * (long)(int)(__rhs);
                                        c.LO = (uint)__product;
                                        c.HI = (uint)(__product >> 32);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Mult(3, 2, c.HI, c.LO, __lhs, __rhs, signed: true);
                                        }
                                    }
                                    // T6 is reused for the y factor.
                                    c.T6 = c.LO;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Mflo(14, c.T6, c.LO);
                                    }
                                    {
                                        // The y term uses A1, with the factor built from the
                                        // coefficient at +252 and the scale at +312.
                                        uint __lhs = c.A1;
                                        uint __rhs = c.T6;
                                        // y is read from A1, which still holds the caller's second
                                        // argument.
                                        long __product = (long)(int)(__lhs) * (long)(int)(__rhs);
                                        c.LO = (uint)__product;
                                        c.HI = (uint)(__product >> 32);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Mult(5, 14, c.HI, c.LO, __lhs, __rhs, signed: true);
                                        }
                                    }
                                    // The coefficient at +264 for the z term is loaded before the
                                    // y term is added, so its sign test can cover that add.
                                    c.V1 = b.ReadU32(c.A0 + 264u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(3, c.A0 + 264u, c.V1);
                                    }
                                    // T6 now holds y * f(252, 312).
                                    c.T6 = c.LO;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Mflo(14, c.T6, c.LO);
                                    }
                                    if ((int)(c.V1) >= 0) {
                                        uint __lhs = c.A3;
                                        uint __rhs = c.T6;
                                        // A3 = base160 + x term + y term.
                                        c.A3 = __lhs + __rhs;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Add(7, 7, 14, c.A3, __lhs, __rhs);
                                        }
                                    } else {
                                        {
                                            uint __lhs = c.A3;
                                            uint __rhs = c.T6;
                                            // The same accumulation is repeated for a negative
                                            // +264 coefficient, followed by that coefficient's
                                            // bias.
                                            c.A3 = __lhs + __rhs;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Add(7, 7, 14, c.A3, __lhs, __rhs);
                                            }
                                        }
                                        {
                                            uint __sra_lhs = c.V1;
                                            // The bias for the negative +264 coefficient.
                                            c.V1 = __sra_lhs + 255u;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Addi(3, 3, unchecked((short)255), c.V1, __sra_lhs);
                                            }
                                        }
                                    }
                                    // The scale word at +316 pairs with the z coefficients in all
                                    // three rows.
                                    c.V0 = b.ReadU32(c.A0 + 316u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(2, c.A0 + 316u, c.V0);
                                    }
                                    if ((int)(c.V0) >= 0) {
                                        uint __sra_lhs = c.V1;
                                        // The coefficient is shifted without bias on the
                                        // non-negative-scale path.
                                        c.V1 = (uint)((int)(__sra_lhs) >> 8);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sra(3, 3, 8, c.V1, __sra_lhs);
                                        }
                                    } else {
                                        {
                                            uint __sra_lhs = c.V1;
                                            c.V1 = (uint)((int)(__sra_lhs) >> 8);
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Sra(3, 3, 8, c.V1, __sra_lhs);
                                            }
                                        }
                                        {
                                            uint __sra_lhs = c.V0;
                                            // The bias for a negative +316 scale.
                                            c.V0 = __sra_lhs + 255u;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Addi(2, 2, unchecked((short)255), c.V0, __sra_lhs);
                                            }
                                        }
                                    }
                                    {
                                        uint __sra_lhs = c.V0;
                                        // The scale is shifted on both paths.
                                        c.V0 = (uint)((int)(__sra_lhs) >> 8);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sra(2, 2, 8, c.V0, __sra_lhs);
                                        }
                                    }
                                    {
                                        uint __lhs = c.V1;
                                        uint __rhs = c.V0;
                                        // This factor is f(264, 316).
                                        long __product = (long)(int)(__lhs) * (long)(int)(__rhs);
                                        c.LO = (uint)__product;
                                        c.HI = (uint)(__product >> 32);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Mult(3, 2, c.HI, c.LO, __lhs, __rhs, signed: true);
                                        }
                                    }
                                    // T6 is reused for the z factor.
                                    c.T6 = c.LO;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Mflo(14, c.T6, c.LO);
                                    }
                                    {
                                        // The z term uses A2, with the factor built from the
                                        // coefficient at +264 and the scale at +316.
                                        uint __lhs = c.A2;
                                        uint __rhs = c.T6;
                                        // z is taken from A2, the caller's third argument.
                                        long __product = (long)(int)(__lhs) * (long)(int)(__rhs);
                                        c.LO = (uint)__product;
                                        c.HI = (uint)(__product >> 32);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Mult(6, 14, c.HI, c.LO, __lhs, __rhs, signed: true);
                                        }
                                    }
                                    // T6 now holds z * f(264, 316).
                                    c.T6 = c.LO;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Mflo(14, c.T6, c.LO);
                                    }
                                    // V0 is the complete first output word. The add wraps like
                                    // every other add here.
                                    c.V0 = c.A3 + c.T6;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Add(2, 7, 14, c.V0, c.A3, c.T6);
                                    }
                                    // The first output word is base160 + x*f(240,308) +
                                    // y*f(252,312) + z*f(264,316), where f(c, s) =
                                    // (c/256)*(s/256), each division truncated toward zero. For
                                    // example, base 1000, x = 10 and only f(240,308) = 6 being
                                    // nonzero gives 1060.
                                    b.WriteU32(c.T1, c.V0);
                                    // The store goes straight through T1, so the buffer pointer
                                    // read from GP+768 must be valid whenever all range checks
                                    // pass.
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sw(2, c.T1, c.V0);
                                    }
                                    // The second output row uses coefficients 244, 256 and 268
                                    // with the same three scales, plus the base word at 164.
                                    c.V1 = b.ReadU32(c.A0 + 244u);
                                    // The coefficient at +244 drives the x term of the second
                                    // output word.
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(3, c.A0 + 244u, c.V1);
                                    }
                                    if ((int)(c.V1) < 0) {
                                        // The bias for a negative +244 coefficient, applied ahead
                                        // of the shift.
                                        uint __sra_lhs = c.V1;
                                        c.V1 = __sra_lhs + 255u;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Addi(3, 3, unchecked((short)255), c.V1, __sra_lhs);
                                        }
                                    }
                                    // The +308 scale is read from memory again rather than kept in
                                    // a register, since V0 was overwritten by the first row's sum.
                                    c.V0 = b.ReadU32(c.A0 + 308u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(2, c.A0 + 308u, c.V0);
                                    }
                                    if ((int)(c.V0) >= 0) {
                                        uint __sra_lhs = c.V1;
                                        // The coefficient is shifted on the non-negative-scale
                                        // path.
                                        c.V1 = (uint)((int)(__sra_lhs) >> 8);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sra(3, 3, 8, c.V1, __sra_lhs);
                                        }
                                    } else {
                                        {
                                            uint __sra_lhs = c.V1;
                                            c.V1 = (uint)((int)(__sra_lhs) >> 8);
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Sra(3, 3, 8, c.V1, __sra_lhs);
                                            }
                                        }
                                        {
                                            uint __sra_lhs = c.V0;
                                            // The bias for a negative +308 scale.
                                            c.V0 = __sra_lhs + 255u;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Addi(2, 2, unchecked((short)255), c.V0, __sra_lhs);
                                            }
                                        }
                                    }
                                    {
                                        uint __sra_lhs = c.V0;
                                        // The scale is divided by 256 on both paths.
                                        c.V0 = (uint)((int)(__sra_lhs) >> 8);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sra(2, 2, 8, c.V0, __sra_lhs);
                                        }
                                    }
                                    {
                                        uint __lhs = c.V1;
                                        uint __rhs = c.V0;
                                        // This factor is f(244, 308).
                                        long __product = (long)(int)(__lhs) * (long)(int)(__rhs);
                                        c.LO = (uint)__product;
                                        c.HI = (uint)(__product >> 32);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Mult(3, 2, c.HI, c.LO, __lhs, __rhs, signed: true);
                                        }
                                    }
                                    // T6 is reused for the x factor of the second row.
                                    c.T6 = c.LO;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Mflo(14, c.T6, c.LO);
                                    }
                                    {
                                        uint __lhs = c.T5;
                                        uint __rhs = c.T6;
                                        // x is again taken from T5, not A0.
                                        long __product = (long)(int)(__lhs) * (long)(int)(__rhs);
                                        c.LO = (uint)__product;
                                        c.HI = (uint)(__product >> 32);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Mult(13, 14, c.HI, c.LO, __lhs, __rhs, signed: true);
                                        }
                                    }
                                    // The base word at +164 is the starting value of the second
                                    // output word.
                                    c.V0 = b.ReadU32(c.A0 + 164u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(2, c.A0 + 164u, c.V0);
                                    }
                                    // The coefficient at +256 for the y term of the second row is
                                    // fetched early so its sign test can include the add.
                                    c.V1 = b.ReadU32(c.A0 + 256u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(3, c.A0 + 256u, c.V1);
                                    }
                                    // T6 now holds x * f(244, 308).
                                    c.T6 = c.LO;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Mflo(14, c.T6, c.LO);
                                    }
                                    if ((int)(c.V1) >= 0) {
                                        // A3 = base164 + x term. It is reused as the running sum
                                        // of the second row.
                                        c.A3 = c.V0 + c.T6;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Add(7, 2, 14, c.A3, c.V0, c.T6);
                                        }
                                    } else {
                                        // The same add is repeated on the negative-coefficient
                                        // path.
                                        c.A3 = c.V0 + c.T6;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Add(7, 2, 14, c.A3, c.V0, c.T6);
                                        }
                                        {
                                            uint __sra_lhs = c.V1;
                                            // The bias for a negative +256 coefficient.
                                            c.V1 = __sra_lhs + 255u;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Addi(3, 3, unchecked((short)255), c.V1, __sra_lhs);
                                            }
                                        }
                                    }
                                    // The +312 scale is reread for the y term of the second row.
                                    c.V0 = b.ReadU32(c.A0 + 312u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(2, c.A0 + 312u, c.V0);
                                    }
                                    if ((int)(c.V0) >= 0) {
                                        uint __sra_lhs = c.V1;
                                        // The coefficient is shifted on the non-negative-scale
                                        // path.
                                        c.V1 = (uint)((int)(__sra_lhs) >> 8);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sra(3, 3, 8, c.V1, __sra_lhs);
                                        }
                                    } else {
                                        {
                                            uint __sra_lhs = c.V1;
                                            c.V1 = (uint)((int)(__sra_lhs) >> 8);
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Sra(3, 3, 8, c.V1, __sra_lhs);
                                            }
                                        }
                                        {
                                            uint __sra_lhs = c.V0;
                                            // The bias for a negative +312 scale.
                                            c.V0 = __sra_lhs + 255u;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Addi(2, 2, unchecked((short)255), c.V0, __sra_lhs);
                                            }
                                        }
                                    }
                                    {
                                        uint __sra_lhs = c.V0;
                                        // The scale is shifted on both paths.
                                        c.V0 = (uint)((int)(__sra_lhs) >> 8);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sra(2, 2, 8, c.V0, __sra_lhs);
                                        }
                                    }
                                    {
                                        uint __lhs = c.V1;
                                        uint __rhs = c.V0;
                                        // This factor is f(256, 312).
                                        long __product = (long)(int)(__lhs) * (long)(int)(__rhs);
                                        c.LO = (uint)__product;
                                        c.HI = (uint)(__product >> 32);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Mult(3, 2, c.HI, c.LO, __lhs, __rhs, signed: true);
                                        }
                                    }
                                    c.T6 = c.LO;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Mflo(14, c.T6, c.LO);
                                    }
                                    {
                                        uint __lhs = c.A1;
                                        uint __rhs = c.T6;
                                        // y times the factor. The result stays in LO while the
                                        // block pointer is reloaded.
                                        long __product = (long)(int)(__lhs) * (long)(int)(__rhs);
                                        c.LO = (uint)__product;
                                        c.HI = (uint)(__product >> 32);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Mult(5, 14, c.HI, c.LO, __lhs, __rhs, signed: true);
                                        }
                                    }
                                    // The block pointer is fetched again into T0 because A0
                                    // receives the running sum at 825. From that point on, every
                                    // read from the block goes through T0.
                                    c.T0 = b.ReadU32(c.GP + 760u);
                                    if (Pgxp.CpuTracking) {
                                        // Register 8 is T0. Reusing T0 is harmless because the
                                        // first coordinate was stored earlier.
                                        PgxpCpu.Lw(8, c.GP + 760u, c.T0);
                                    }
                                    // The coefficient at +268 for the z term of the second row.
                                    c.V1 = b.ReadU32(c.T0 + 268u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(3, c.T0 + 268u, c.V1);
                                    }
                                    // T6 now holds y * f(256, 312).
                                    c.T6 = c.LO;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Mflo(14, c.T6, c.LO);
                                    }
                                    if ((int)(c.V1) >= 0) {
                                        // From here A0 holds the running sum, which is why the
                                        // block pointer had to be fetched into T0 first.
                                        c.A0 = c.A3 + c.T6;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Add(4, 7, 14, c.A0, c.A3, c.T6);
                                        }
                                    } else {
                                        // The same add is repeated on the negative-coefficient
                                        // path.
                                        c.A0 = c.A3 + c.T6;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Add(4, 7, 14, c.A0, c.A3, c.T6);
                                        }
                                        {
                                            uint __sra_lhs = c.V1;
                                            // The bias for a negative +268 coefficient.
                                            c.V1 = __sra_lhs + 255u;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Addi(3, 3, unchecked((short)255), c.V1, __sra_lhs);
                                            }
                                        }
                                    }
                                    // The +316 scale is read through T0.
                                    c.V0 = b.ReadU32(c.T0 + 316u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(2, c.T0 + 316u, c.V0);
                                    }
                                    if ((int)(c.V0) >= 0) {
                                        uint __sra_lhs = c.V1;
                                        // The coefficient is shifted on the non-negative-scale
                                        // path.
                                        c.V1 = (uint)((int)(__sra_lhs) >> 8);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sra(3, 3, 8, c.V1, __sra_lhs);
                                        }
                                    } else {
                                        {
                                            uint __sra_lhs = c.V1;
                                            c.V1 = (uint)((int)(__sra_lhs) >> 8);
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Sra(3, 3, 8, c.V1, __sra_lhs);
                                            }
                                        }
                                        {
                                            uint __sra_lhs = c.V0;
                                            // The bias for a negative +316 scale.
                                            c.V0 = __sra_lhs + 255u;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Addi(2, 2, unchecked((short)255), c.V0, __sra_lhs);
                                            }
                                        }
                                    }
                                    {
                                        uint __sra_lhs = c.V0;
                                        // The scale is shifted on both paths.
                                        c.V0 = (uint)((int)(__sra_lhs) >> 8);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sra(2, 2, 8, c.V0, __sra_lhs);
                                        }
                                    }
                                    {
                                        uint __lhs = c.V1;
                                        uint __rhs = c.V0;
                                        // This factor is f(268, 316).
                                        long __product = (long)(int)(__lhs) * (long)(int)(__rhs);
                                        c.LO = (uint)__product;
                                        c.HI = (uint)(__product >> 32);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Mult(3, 2, c.HI, c.LO, __lhs, __rhs, signed: true);
                                        }
                                    }
                                    c.T6 = c.LO;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Mflo(14, c.T6, c.LO);
                                    }
                                    {
                                        uint __lhs = c.A2;
                                        uint __rhs = c.T6;
                                        // z times the factor.
                                        long __product = (long)(int)(__lhs) * (long)(int)(__rhs);
                                        c.LO = (uint)__product;
                                        c.HI = (uint)(__product >> 32);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Mult(6, 14, c.HI, c.LO, __lhs, __rhs, signed: true);
                                        }
                                    }
                                    c.T6 = c.LO;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Mflo(14, c.T6, c.LO);
                                    }
                                    // V0 is the complete second output word.
                                    c.V0 = c.A0 + c.T6;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Add(2, 4, 14, c.V0, c.A0, c.T6);
                                    }
                                    // The second output word is base164 + x*f(244,308) +
                                    // y*f(256,312) + z*f(268,316).
                                    b.WriteU32(c.T1 + 4u, c.V0);
                                    // Unlike the first store, this one uses T1 + 4, the second
                                    // word of the buffer.
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sw(2, c.T1 + 4u, c.V0);
                                    }
                                    // The third output row uses coefficients 248, 260 and 272 with
                                    // the same scales, plus the base word at 168.
                                    c.V1 = b.ReadU32(c.T0 + 248u);
                                    // The coefficient at +248 for the x term of the third output
                                    // word.
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(3, c.T0 + 248u, c.V1);
                                    }
                                    // The destination pointer is read again from GP+768 into A0.
                                    // The third output word is stored through this copy at 1175.
                                    c.A0 = b.ReadU32(c.GP + 768u);
                                    // Register 4 is A0. A0 gives up the second row's sum here,
                                    // which is safe because that word was stored just above.
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(4, c.GP + 768u, c.A0);
                                    }
                                    if ((int)(c.V1) < 0) {
                                        // The bias for a negative +248 coefficient.
                                        uint __sra_lhs = c.V1;
                                        c.V1 = __sra_lhs + 255u;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Addi(3, 3, unchecked((short)255), c.V1, __sra_lhs);
                                        }
                                    }
                                    // The +308 scale is reread through T0.
                                    c.V0 = b.ReadU32(c.T0 + 308u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(2, c.T0 + 308u, c.V0);
                                    }
                                    if ((int)(c.V0) >= 0) {
                                        uint __sra_lhs = c.V1;
                                        // The coefficient is shifted on the non-negative-scale
                                        // path.
                                        c.V1 = (uint)((int)(__sra_lhs) >> 8);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sra(3, 3, 8, c.V1, __sra_lhs);
                                        }
                                    } else {
                                        {
                                            uint __sra_lhs = c.V1;
                                            c.V1 = (uint)((int)(__sra_lhs) >> 8);
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Sra(3, 3, 8, c.V1, __sra_lhs);
                                            }
                                        }
                                        {
                                            uint __sra_lhs = c.V0;
                                            // The bias for a negative +308 scale.
                                            c.V0 = __sra_lhs + 255u;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Addi(2, 2, unchecked((short)255), c.V0, __sra_lhs);
                                            }
                                        }
                                    }
                                    {
                                        uint __sra_lhs = c.V0;
                                        // The scale is shifted on both paths.
                                        c.V0 = (uint)((int)(__sra_lhs) >> 8);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sra(2, 2, 8, c.V0, __sra_lhs);
                                        }
                                    }
                                    {
                                        uint __lhs = c.V1;
                                        uint __rhs = c.V0;
                                        // This factor is f(248, 308).
                                        long __product = (long)(int)(__lhs) * (long)(int)(__rhs);
                                        c.LO = (uint)__product;
                                        c.HI = (uint)(__product >> 32);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Mult(3, 2, c.HI, c.LO, __lhs, __rhs, signed: true);
                                        }
                                    }
                                    c.T6 = c.LO;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Mflo(14, c.T6, c.LO);
                                    }
                                    {
                                        uint __lhs = c.T5;
                                        uint __rhs = c.T6;
                                        // x from T5 times the factor.
                                        long __product = (long)(int)(__lhs) * (long)(int)(__rhs);
                                        c.LO = (uint)__product;
                                        c.HI = (uint)(__product >> 32);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Mult(13, 14, c.HI, c.LO, __lhs, __rhs, signed: true);
                                        }
                                    }
                                    // The base word at +168 starts the third output word.
                                    c.V0 = b.ReadU32(c.T0 + 168u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(2, c.T0 + 168u, c.V0);
                                    }
                                    // Register 7 is A3. A3 holds the +260 coefficient, not a sum,
                                    // because V1 is the accumulator in this row.
                                    c.A3 = b.ReadU32(c.T0 + 260u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(7, c.T0 + 260u, c.A3);
                                    }
                                    // T6 now holds x * f(248, 308).
                                    c.T6 = c.LO;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Mflo(14, c.T6, c.LO);
                                    }
                                    // For this row the running sum is kept in V1, and A3 holds the
                                    // coefficient being rounded. This is the reverse of the first
                                    // two rows, so the registers in the tracking calls differ from
                                    // those above.
                                    if ((int)(c.A3) >= 0) {
                                        // V1 = base168 + x term.
                                        c.V1 = c.V0 + c.T6;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Add(3, 2, 14, c.V1, c.V0, c.T6);
                                        }
                                    } else {
                                        // The same add is repeated when the +260 coefficient is
                                        // negative.
                                        c.V1 = c.V0 + c.T6;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Add(3, 2, 14, c.V1, c.V0, c.T6);
                                        }
                                        {
                                            uint __sra_lhs = c.A3;
                                            // The bias for a negative +260 coefficient, mirrored
                                            // with register 7.
                                            c.A3 = __sra_lhs + 255u;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Addi(7, 7, unchecked((short)255), c.A3, __sra_lhs);
                                            }
                                        }
                                    }
                                    // The +312 scale is read for the y term of the third row.
                                    c.V0 = b.ReadU32(c.T0 + 312u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(2, c.T0 + 312u, c.V0);
                                    }
                                    if ((int)(c.V0) >= 0) {
                                        uint __sra_lhs = c.A3;
                                        // A3 is shifted on the non-negative-scale path.
                                        c.A3 = (uint)((int)(__sra_lhs) >> 8);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sra(7, 7, 8, c.A3, __sra_lhs);
                                        }
                                    } else {
                                        {
                                            uint __sra_lhs = c.A3;
                                            c.A3 = (uint)((int)(__sra_lhs) >> 8);
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Sra(7, 7, 8, c.A3, __sra_lhs);
                                            }
                                        }
                                        {
                                            uint __sra_lhs = c.V0;
                                            // The bias for a negative +312 scale.
                                            c.V0 = __sra_lhs + 255u;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Addi(2, 2, unchecked((short)255), c.V0, __sra_lhs);
                                            }
                                        }
                                    }
                                    {
                                        uint __sra_lhs = c.V0;
                                        // The scale is shifted on both paths.
                                        c.V0 = (uint)((int)(__sra_lhs) >> 8);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sra(2, 2, 8, c.V0, __sra_lhs);
                                        }
                                    }
                                    {
                                        uint __lhs = c.A3;
                                        uint __rhs = c.V0;
                                        // This factor is f(260, 312). The mirror call lists
                                        // register 7 because the coefficient is in A3.
                                        long __product = (long)(int)(__lhs) * (long)(int)(__rhs);
                                        c.LO = (uint)__product;
                                        c.HI = (uint)(__product >> 32);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Mult(7, 2, c.HI, c.LO, __lhs, __rhs, signed: true);
                                        }
                                    }
                                    c.T6 = c.LO;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Mflo(14, c.T6, c.LO);
                                    }
                                    {
                                        uint __lhs = c.A1;
                                        uint __rhs = c.T6;
                                        // y times the factor.
                                        long __product = (long)(int)(__lhs) * (long)(int)(__rhs);
                                        c.LO = (uint)__product;
                                        c.HI = (uint)(__product >> 32);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Mult(5, 14, c.HI, c.LO, __lhs, __rhs, signed: true);
                                        }
                                    }
                                    // The coefficient at +272 for the last z term.
                                    c.A3 = b.ReadU32(c.T0 + 272u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(7, c.T0 + 272u, c.A3);
                                    }
                                    // T6 now holds y * f(260, 312).
                                    c.T6 = c.LO;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Mflo(14, c.T6, c.LO);
                                    }
                                    if ((int)(c.A3) >= 0) {
                                        uint __lhs = c.V1;
                                        uint __rhs = c.T6;
                                        // V1 accumulates the y term.
                                        c.V1 = __lhs + __rhs;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Add(3, 3, 14, c.V1, __lhs, __rhs);
                                        }
                                    } else {
                                        {
                                            uint __lhs = c.V1;
                                            uint __rhs = c.T6;
                                            // The same accumulation is repeated when the +272
                                            // coefficient is negative.
                                            c.V1 = __lhs + __rhs;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Add(3, 3, 14, c.V1, __lhs, __rhs);
                                            }
                                        }
                                        {
                                            uint __sra_lhs = c.A3;
                                            // The bias for a negative +272 coefficient.
                                            c.A3 = __sra_lhs + 255u;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Addi(7, 7, unchecked((short)255), c.A3, __sra_lhs);
                                            }
                                        }
                                    }
                                    // The +316 scale is read for the last term.
                                    c.V0 = b.ReadU32(c.T0 + 316u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(2, c.T0 + 316u, c.V0);
                                    }
                                    if ((int)(c.V0) >= 0) {
                                        uint __sra_lhs = c.A3;
                                        // The coefficient is shifted on the non-negative-scale
                                        // path.
                                        c.A3 = (uint)((int)(__sra_lhs) >> 8);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sra(7, 7, 8, c.A3, __sra_lhs);
                                        }
                                    } else {
                                        {
                                            uint __sra_lhs = c.A3;
                                            c.A3 = (uint)((int)(__sra_lhs) >> 8);
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Sra(7, 7, 8, c.A3, __sra_lhs);
                                            }
                                        }
                                        {
                                            uint __sra_lhs = c.V0;
                                            // The bias for a negative +316 scale.
                                            c.V0 = __sra_lhs + 255u;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Addi(2, 2, unchecked((short)255), c.V0, __sra_lhs);
                                            }
                                        }
                                    }
                                    {
                                        uint __sra_lhs = c.V0;
                                        // The scale is shifted on both paths.
                                        c.V0 = (uint)((int)(__sra_lhs) >> 8);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sra(2, 2, 8, c.V0, __sra_lhs);
                                        }
                                    }
                                    {
                                        uint __lhs = c.A3;
                                        uint __rhs = c.V0;
                                        // This factor is f(272, 316).
                                        long __product = (long)(int)(__lhs) * (long)(int)(__rhs);
                                        c.LO = (uint)__product;
                                        c.HI = (uint)(__product >> 32);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Mult(7, 2, c.HI, c.LO, __lhs, __rhs, signed: true);
                                        }
                                    }
                                    c.T6 = c.LO;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Mflo(14, c.T6, c.LO);
                                    }
                                    {
                                        uint __lhs = c.A2;
                                        uint __rhs = c.T6;
                                        // z times the factor. This is the last multiply, and LO is
                                        // read only once more.
                                        long __product = (long)(int)(__lhs) * (long)(int)(__rhs);
                                        c.LO = (uint)__product;
                                        c.HI = (uint)(__product >> 32);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Mult(6, 14, c.HI, c.LO, __lhs, __rhs, signed: true);
                                        }
                                    }
                                    // V0 is set to the success value before the last add. Nothing
                                    // after this point writes V0.
                                    c.V0 = 1u;
                                    // Register 2 is V0, recorded as a constant rather than as the
                                    // result of an operation.
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                    // Setting V0 does not touch LO, so LO still holds z * f(272,
                                    // 316).
                                    c.T6 = c.LO;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Mflo(14, c.T6, c.LO);
                                    }
                                    {
                                        uint __lhs = c.V1;
                                        uint __rhs = c.T6;
                                        // V1 is the complete third output word.
                                        c.V1 = __lhs + __rhs;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Add(3, 3, 14, c.V1, __lhs, __rhs);
                                        }
                                    }
                                    // The third output word is base168 + x*f(248,308) +
                                    // y*f(260,312) + z*f(272,316).
                                    b.WriteU32(c.A0 + 8u, c.V1);
                                    // Register 3 is V1, the value stored at A0 + 8.
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sw(3, c.A0 + 8u, c.V1);
                                    }
                                    // This is the only accepting exit. It is reached only after
                                    // all three output words are written, and it returns with V0 =
                                    // 1.
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            // Every rejection path ends here, so V0 is 0 whenever any of the three range checks
            // failed, whatever an earlier branch left in V0. The success path never reaches this
            // line, because it returns at 1179 with V0 = 1.
            c.V0 = 0u;
            // The rejection paths leave V0 holding either a compare result or a negated limit.
            // This assignment normalizes all of them to 0.
            if (Pgxp.CpuTracking) {
                // Register 0 is the MIPS zero register, so the mirror records V0 as a copy of
                // zero.
                PgxpCpu.Move(2, 0, c.V0);
            }
        }
    }
}
