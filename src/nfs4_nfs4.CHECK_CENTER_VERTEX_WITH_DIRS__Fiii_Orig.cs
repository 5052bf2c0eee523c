/*
 * Multiplies the signed vertex in A0, A1 and A2 by a 3x3 word matrix, adds a translation vector,
 * and stores the three results at GP+0x1864..0x186C. Each result is tested against a symmetric
 * limit from the structure whose pointer is at GP+0x2F4, and V0 returns 1 only when all three
 * pass. Only then is the raw vertex also multiplied by the transpose of a 3x3 block in a second
 * structure, once unscaled and once with elements and limits divided by 256 plus offsets, each
 * triple written through a pointer in GP memory. LO carries each product to the step that reads
 * it, and each register operation is also reported to PgxpCpu while tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    /// <summary>
    /// Static holder for the routine below. It keeps no state of its own: every input, output and
    /// temporary lives in the CpuContext registers or in emulated memory.
    /// </summary>
    public static partial class nfs4_nfs4
    {

        /// <summary>
        /// Transforms the signed vertex (x, y, z) passed in A0, A1 and A2. The three camera-space
        /// words at GP+0x1864..0x186C are always written, even when the vertex is rejected. If all
        /// three camera coordinates lie within the limits read through the pointer at GP+0x2F4, it
        /// also writes three words to the buffer addressed by GP+0x2FC and three more to the buffer
        /// addressed by GP+0x300, then sets V0 = 1. Otherwise it sets V0 = 0 and touches no other
        /// memory. The pointers at GP+0x2F8, GP+0x2FC and GP+0x300 are dereferenced only on the
        /// accepting path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CHECK_CENTER_VERTEX_WITH_DIRS__Fiii_Orig(CpuContext c, IMemory m)
        {
            // A direct cast, so passing any IMemory that is not a PSMemory throws
            // InvalidCastException before any register is touched.
            var b = (PSMemory)m;
            // Only the upper half of the address is set here. The loads below reach the data
            // through offsets that wrap below it.
            c.V1 = 0x80140000u;
            // Each tracking call runs only while Pgxp.CpuTracking is set, and it comes after the
            // register it describes has been updated. The leading numbers are MIPS register
            // numbers: 3 for V1, 2 for V0, 4 for A0, 13 for T5 and 0 for the zero register. The
            // context c is never passed to these calls, so each one receives only register
            // numbers, addresses and values. With tracking off, every such call is skipped, and
            // the register and memory writes of this routine do not depend on the flag.
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(3, c.V1);
            // 0x80140000 + 0xFFFFF340 wraps modulo 2^32 to 0x8013F340. That is the first word of a
            // 3x3 matrix of signed 32-bit words stored row by row, with row k at byte offset 12k.
            c.V0 = b.ReadU32(c.V1 + 0xFFFFF340u);
            // The tracker receives the same wrapped address expression that the read used. Both
            // therefore agree on 0x8013F340, even though V1 on its own holds only 0x80140000.
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.V1 + 0xFFFFF340u, c.V0);
            // x is kept in T5 for the whole routine. A0 is reused right away for the first product
            // and later as a pointer, so any later use of x has to read T5.
            c.T5 = c.A0;
            // Nothing after this writes T5, so x is still in T5 when the method returns. y and z
            // also survive in A1 and A2, which are read throughout but never assigned in this
            // routine.
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(13, 4, c.T5);
            {
                // Each operand is widened from int to long, so the 64-bit product is signed. For
                // example, x = -2 times 3 gives -6, which leaves LO = 0xFFFFFFFA and HI =
                // 0xFFFFFFFF. Only LO is read afterwards, so a product beyond 32 bits keeps only
                // its low half.
                var _a = c.T5;
                var _b = c.V0;
                long _r = (long)(int)_a * (long)(int)_b;
                // A worked wrap: 65536 * 65536 = 2^32, which leaves LO = 0 and HI = 1. Because
                // only LO is consumed, that product adds nothing to the camera coordinate, and no
                // error or saturation is raised.
                c.LO = (uint)_r;
                // HI receives the upper half of every product so the register pair stays
                // consistent, even though nothing in this routine reads it.
                c.HI = (uint)(_r >> 32);
                // The tracker gets both halves of the result and both operands. The operands are
                // copied into _a and _b before the multiply, so it sees the values that were
                // multiplied. T5 is register 13 and V0 is register 2.
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mult(13, 2, c.HI, c.LO, _a, _b, true);
            }
            {
                // V1 is copied into _a before the subtraction because V1 is both the source and
                // the destination, and the tracker needs its old value as well as its new one. The
                // same capture appears wherever a register is updated from itself, including every
                // later bias add and arithmetic shift.
                var _a = c.V1;
                // 0x80140000 - 3264 = 0x8013F340, the same address the first load used. From here
                // the remaining eight matrix words are read at +4 through +32 from this base.
                c.V1 = c.V1 - 3264;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(3, 3, -3264, c.V1, _a);
            }
            // The low 32 bits of x * M[0] become the first term of camera x.
            c.A0 = c.LO;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mflo(4, c.A0, c.LO);
            // M[1] is loaded only after x * M[0] has been moved out of LO into A0. The multiply
            // that follows replaces LO, so moving the two steps past each other would lose the
            // first product.
            c.V0 = b.ReadU32(c.V1 + 4U);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.V1 + 4U, c.V0);
            {
                // y comes straight from A1. x, by contrast, has to come from T5, because A0 now
                // holds a product.
                var _a = c.A1;
                var _b = c.V0;
                long _r = (long)(int)_a * (long)(int)_b;
                c.LO = (uint)_r;
                c.HI = (uint)(_r >> 32);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mult(5, 2, c.HI, c.LO, _a, _b, true);
            }
            // y * M[1], the second term of camera x.
            c.T7 = c.LO;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mflo(15, c.T7, c.LO);
            // M[2] at base+8 is the last element of the first row.
            c.V0 = b.ReadU32(c.V1 + 8U);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.V1 + 8U, c.V0);
            {
                // z is taken from A2. The low word of this product is copied into T0 below, and T0
                // keeps it until the camera-x sum is finished.
                var _a = c.A2;
                var _b = c.V0;
                long _r = (long)(int)_a * (long)(int)_b;
                c.LO = (uint)_r;
                c.HI = (uint)(_r >> 32);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mult(6, 2, c.HI, c.LO, _a, _b, true);
            }
            // z * M[2], the last product for camera x.
            c.T0 = c.LO;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mflo(8, c.T0, c.LO);
            // The second row starts 12 bytes in. Camera y is x * M[3] + y * M[4] + z * M[5].
            c.V0 = b.ReadU32(c.V1 + 12U);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.V1 + 12U, c.V0);
            {
                // T5 supplies x again, because A0 still holds x * M[0] and must keep it until the
                // camera-x sum.
                var _a = c.T5;
                var _b = c.V0;
                long _r = (long)(int)_a * (long)(int)_b;
                c.LO = (uint)_r;
                c.HI = (uint)(_r >> 32);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mult(13, 2, c.HI, c.LO, _a, _b, true);
            }
            // T4 keeps x * M[3] until the camera-y sum starts, which happens after camera x is
            // complete.
            c.T4 = c.LO;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mflo(12, c.T4, c.LO);
            // M[4] at base+16 is the middle element of row two.
            c.V0 = b.ReadU32(c.V1 + 16U);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.V1 + 16U, c.V0);
            {
                var _a = c.A1;
                var _b = c.V0;
                long _r = (long)(int)_a * (long)(int)_b;
                c.LO = (uint)_r;
                c.HI = (uint)(_r >> 32);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mult(5, 2, c.HI, c.LO, _a, _b, true);
            }
            // T1 holds y * M[4] only until it is folded into the camera-y sum. After that, T1 is
            // reused to hold the finished camera y.
            c.T1 = c.LO;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mflo(9, c.T1, c.LO);
            // M[5] at base+20 closes row two.
            c.V0 = b.ReadU32(c.V1 + 20U);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.V1 + 20U, c.V0);
            {
                var _a = c.A2;
                var _b = c.V0;
                long _r = (long)(int)_a * (long)(int)_b;
                c.LO = (uint)_r;
                c.HI = (uint)(_r >> 32);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mult(6, 2, c.HI, c.LO, _a, _b, true);
            }
            // T2 keeps z * M[5]. All three camera-y terms now wait in T4, T1 and T2 while row
            // three is multiplied, so none of those registers may be reused before the camera-y
            // sum.
            c.T2 = c.LO;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mflo(10, c.T2, c.LO);
            // The third row starts 24 bytes in. Camera z is x * M[6] + y * M[7] + z * M[8].
            c.V0 = b.ReadU32(c.V1 + 24U);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.V1 + 24U, c.V0);
            {
                // This is the third product that takes x from T5, and the last one that uses the
                // first matrix.
                var _a = c.T5;
                var _b = c.V0;
                long _r = (long)(int)_a * (long)(int)_b;
                c.LO = (uint)_r;
                c.HI = (uint)(_r >> 32);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mult(13, 2, c.HI, c.LO, _a, _b, true);
            }
            // T3 keeps x * M[6] until the camera-z sum, which is the last of the three sums to be
            // assembled.
            c.T3 = c.LO;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mflo(11, c.T3, c.LO);
            // M[7] at base+28.
            c.V0 = b.ReadU32(c.V1 + 28U);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.V1 + 28U, c.V0);
            {
                // y * M[7]. Its result is copied into A3 only after the next load and add. That
                // delay is allowed because neither the load nor the add touches LO.
                var _a = c.A1;
                var _b = c.V0;
                long _r = (long)(int)_a * (long)(int)_b;
                c.LO = (uint)_r;
                c.HI = (uint)(_r >> 32);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mult(5, 2, c.HI, c.LO, _a, _b, true);
            }
            // The base address is no longer needed after this, so V1 is overwritten with M[8].
            uint m8Addr = c.V1 + 32U;
            // m8Addr is computed before V1 is overwritten, because the address is built from V1
            // itself. The tracker then gets that saved address rather than one recomputed from the
            // new V1.
            c.V1 = b.ReadU32(m8Addr);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, m8Addr, c.V1);
            // The sums from here on are interleaved with the last multiply. LO is not read again
            // until the camera-z sum needs z * M[8], so no multiply may be placed between the one
            // issued below and that read.
            c.V0 = c.A0 + c.T7;
            // V0 = x*M[0] + y*M[1], the first partial sum of camera x. After this add, A0 and T7
            // are free to take new values.
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 4, 15, c.V0, c.A0, c.T7);
            // A3 takes y * M[7] here, before the multiply for z * M[8] replaces LO. If LO were
            // read only after that multiply, this step would pick up the wrong product.
            c.A3 = c.LO;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mflo(7, c.A3, c.LO);
            // A second base for the translation vector. Its low half is again reached through a
            // wrapping negative offset.
            c.A0 = 0x80140000u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(4, c.A0);
            {
                var _a = c.V0;
                var _b = c.T0;
                // V0 now holds all three camera-x products without translation: x*M[0] + y*M[1] +
                // z*M[2], wrapping modulo 2^32.
                c.V0 = _a + _b;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 2, 8, c.V0, _a, _b);
            }
            {
                // z * M[8]. It stays in LO while camera x and camera y are finished, and is
                // collected only once camera z is assembled.
                var _a = c.A2;
                // V1 holds M[8], loaded through m8Addr. After this multiply, V1 is free to receive
                // T[0].
                var _b = c.V1;
                long _r = (long)(int)_a * (long)(int)_b;
                c.LO = (uint)_r;
                c.HI = (uint)(_r >> 32);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mult(6, 3, c.HI, c.LO, _a, _b, true);
            }
            // 0x80140000 - 0xC60 = 0x8013F3A0, which is 0x60 bytes (24 words) past the matrix
            // start. This read uses the explicit offset because A0 is adjusted to the same address
            // only on the next step. The following reads at +4 and +8 rely on that adjustment.
            c.V1 = b.ReadU32(c.A0 - 0xC60);
            // A0 is still 0x80140000 when the tracker receives A0 - 0xC60, so it sees the same
            // address that the read used.
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.A0 - 0xC60, c.V1);
            {
                var _a = c.A0;
                // 3168 is 0xC60, so A0 becomes 0x80140000 - 0xC60 = 0x8013F3A0. That is the
                // address of T[0], with T[1] at +4 and T[2] at +8.
                c.A0 = c.A0 - 3168;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 4, -3168, c.A0, _a);
            }
            // Camera x = x*M[0] + y*M[1] + z*M[2] + T[0]. Both the products and the sums wrap
            // modulo 2^32, with no saturation.
            c.T0 = c.V0 + c.V1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(8, 2, 3, c.T0, c.V0, c.V1);
            // Camera y starts as x*M[3] + y*M[4], which consumes T4 and T1.
            c.V0 = c.T4 + c.T1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 12, 9, c.V0, c.T4, c.T1);
            // T[1] is read from 0x8013F3A4.
            c.V1 = b.ReadU32(c.A0 + 4U);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.A0 + 4U, c.V1);
            {
                var _a = c.V0;
                var _b = c.T2;
                // V0 = x*M[3] + y*M[4] + z*M[5], the camera-y products before translation.
                c.V0 = _a + _b;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 2, 10, c.V0, _a, _b);
            }
            // Camera y = x*M[3] + y*M[4] + z*M[5] + T[1].
            c.T1 = c.V0 + c.V1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(9, 2, 3, c.T1, c.V0, c.V1);
            // A3 holds y * M[7] and has to be consumed here, before A3 is reloaded with the limits
            // pointer on the next line.
            c.V0 = c.T3 + c.A3;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 11, 7, c.V0, c.T3, c.A3);
            // Pointer to the structure whose words at +0x134, +0x138 and +0x13C serve as the x, y
            // and z limits below.
            c.A3 = b.ReadU32(c.GP + 0x2F4);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(7, c.GP + 0x2F4, c.A3);
            // T[2] is read from 0x8013F3A8. This is the last read through A0 as the translation
            // base, because the next value loaded into A0 is the z limit.
            c.V1 = b.ReadU32(c.A0 + 8U);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.A0 + 8U, c.V1);
            // Camera x and camera y are stored before any test, so a caller can read them even
            // after a 0 result.
            b.WriteU32(c.GP + 0x1864, c.T0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(8, c.GP + 0x1864, c.T0);
            // The three camera words are contiguous: x at GP+0x1864, y 4 bytes later, and z 4
            // bytes after that.
            b.WriteU32(c.GP + 0x1868, c.T1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(9, c.GP + 0x1868, c.T1);
            // The z limit. Each test treats a limit L as the inclusive range -L..L.
            c.A0 = b.ReadU32(c.A3 + 0x13C);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(4, c.A3 + 0x13C, c.A0);
            // LO still holds z * M[8] from the multiply issued earlier. Nothing in between has
            // written it.
            c.T7 = c.LO;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mflo(15, c.T7, c.LO);
            {
                var _a = c.V0;
                var _b = c.T7;
                // V0 = x*M[6] + y*M[7] + z*M[8], the camera-z products before translation.
                c.V0 = _a + _b;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 2, 15, c.V0, _a, _b);
            }
            {
                // Camera z = x*M[6] + y*M[7] + z*M[8] + T[2].
                var _a = c.V0;
                var _b = c.V1;
                // A worked case: take x = 1, y = 2, z = 3, M with 4096 on its diagonal and 0
                // elsewhere, and T = (10, 20, 30). The camera values are (4106, 8212, 12318). With
                // a z limit of 12000, the compare below yields 1 and the vertex is rejected, yet
                // all three words still reach GP+0x1864..0x186C.
                c.V1 = _a + _b;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(3, 2, 3, c.V1, _a, _b);
            }
            {
                // Signed compare: V0 becomes 1 when the z limit is less than camera z.
                var _a = (int)c.A0 < (int)c.V1 ? 1u : 0u;
                // A negative limit leaves no passing value unless the limit is int.MinValue. With
                // L = -5, any z above -5 fails this compare, and any z at or below -5 fails the
                // lower test because it is below 5. L = 0 accepts only 0. L = int.MinValue accepts
                // only int.MinValue, since its negation is itself.
                c.V0 = _a;
                // Slt records V0 as the result of comparing register 4 (the limit) with register 3
                // (camera z).
                if (Pgxp.CpuTracking)
                    PgxpCpu.Slt(2, 4, 3, _a, c.A0, c.V1);
            }
            // Camera z is stored after the compare but before the branch, so all three
            // camera-space words are written on every call.
            b.WriteU32(c.GP + 0x186C, c.V1);
            // This store happens on every path. The branch that follows reads only V0, which the
            // store does not change.
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(3, c.GP + 0x186C, c.V1);
            // Rejects when camera z is above the limit. With L = 1000, z = 1000 passes and z =
            // 1001 is rejected.
            if (c.V0 != 0u)
            {
                {
                    // This negation is replaced by the 0 written at the end before the routine
                    // returns.
                    c.V0 = 0u - c.A0;
                    // The tracker records the negation as a subtraction from register 0, the zero
                    // register, which matches the 0u operand.
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sub(2, 0, 4, c.V0, 0u, c.A0);
                }
            }
            else
            {
                {
                    // -L computed as 0 - L in unsigned arithmetic. That equals the
                    // two's-complement negation, so int.MinValue stays int.MinValue.
                    c.V0 = 0u - c.A0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sub(2, 0, 4, c.V0, 0u, c.A0);
                    {
                        var _lhs = c.V1;
                        // _lhs and _rhs are captured before V0 is replaced by the compare result.
                        // V0 is also the right operand, so without the capture the tracker would
                        // not get the values that were actually compared.
                        var _rhs = c.V0;
                        // Rejects when camera z is below -L. With L = 1000, z = -1000 passes and z
                        // = -1001 is rejected.
                        var _a = (int)_lhs < (int)_rhs ? 1u : 0u;
                        c.V0 = _a;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Slt(2, 3, 2, _a, _lhs, _rhs);
                    }
                    // V0 is 0 here only when -L <= camera z <= L held. Any other outcome skips
                    // every remaining nested block and reaches the final V0 = 0.
                    if (c.V0 == 0u)
                    {
                        // The x limit from the same structure, tested against camera x in T0 in
                        // the same way: reject if T0 > L or T0 < -L.
                        c.V1 = b.ReadU32(c.A3 + 0x134);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(3, c.A3 + 0x134, c.V1);
                        {
                            // The x limit is loaded into V1 rather than A0. A0 still holds the z
                            // limit but is not read again until the second structure's pointer
                            // replaces it. With L = 5000, the camera x of 4106 from the worked
                            // case passes this compare.
                            var _a = (int)c.V1 < (int)c.T0 ? 1u : 0u;
                            c.V0 = _a;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Slt(2, 3, 8, _a, c.V1, c.T0);
                        }
                        // A camera x above the limit ends the checks in this arm. The y limit at
                        // +0x138 is therefore never read for such a vertex, and the output buffers
                        // are never touched.
                        if (c.V0 != 0u)
                        {
                            {
                                c.V0 = 0u - c.V1;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Sub(2, 0, 3, c.V0, 0u, c.V1);
                            }
                        }
                        else
                        {
                            {
                                // The negation goes into V0 and leaves V1 holding the x limit. V1
                                // is replaced by the y limit if this test passes.
                                c.V0 = 0u - c.V1;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Sub(2, 0, 3, c.V0, 0u, c.V1);
                                {
                                    var _lhs = c.T0;
                                    var _rhs = c.V0;
                                    // T0 < -L rejects a camera x below the range. With L = 2000,
                                    // -2000 passes and -2001 fails.
                                    var _a = (int)_lhs < (int)_rhs ? 1u : 0u;
                                    c.V0 = _a;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Slt(2, 8, 2, _a, _lhs, _rhs);
                                }
                                // Control reaches the y test only when camera z and camera x both
                                // lie within their ranges.
                                if (c.V0 == 0u)
                                {
                                    // The y limit, tested against camera y in T1 with the same
                                    // inclusive range.
                                    c.V1 = b.ReadU32(c.A3 + 0x138);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lw(3, c.A3 + 0x138, c.V1);
                                    {
                                        // This is a signed compare of the y limit against camera
                                        // y, with the same inclusive bounds. The same rule applies
                                        // as for z: a negative limit other than int.MinValue
                                        // rejects every camera y.
                                        var _a = (int)c.V1 < (int)c.T1 ? 1u : 0u;
                                        c.V0 = _a;
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Slt(2, 3, 9, _a, c.V1, c.T1);
                                    }
                                    // A camera y above its limit ends the checks here, with no
                                    // write to either output buffer.
                                    if (c.V0 != 0u)
                                    {
                                        {
                                            c.V0 = 0u - c.V1;
                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.Sub(2, 0, 3, c.V0, 0u, c.V1);
                                        }
                                    }
                                    else
                                    {
                                        {
                                            // V1 keeps the y limit, and only V0 takes its negation
                                            // as the lower bound.
                                            c.V0 = 0u - c.V1;
                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.Sub(2, 0, 3, c.V0, 0u, c.V1);
                                            {
                                                var _lhs = c.T1;
                                                var _rhs = c.V0;
                                                // A camera y below -L gives 1, which keeps control
                                                // out of the accepting block below.
                                                var _a = (int)_lhs < (int)_rhs ? 1u : 0u;
                                                c.V0 = _a;
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Slt(2, 9, 2, _a, _lhs, _rhs);
                                            }
                                            // Only a vertex inside all three ranges gets here. V0
                                            // is 0 at this point and is set to 1 near the end.
                                            // Every store into the two output buffers lies inside
                                            // this block.
                                            if (c.V0 == 0u)
                                            {
                                                // The second structure is loaded through GP+0x2F8,
                                                // separately from the limits pointer at GP+0x2F4, so
                                                // nothing here assumes the two are the same. Its 3x3
                                                // matrix sits at +0xF0, stored row by row.
                                                c.A0 = b.ReadU32(c.GP + 0x2F8);
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Lw(4, c.GP + 0x2F8, c.A0);
                                                // This block uses the input x, y and z (T5, A1, A2),
                                                // not the camera-space values, and adds no
                                                // translation. Output k reads column k: words +0xF0,
                                                // +0xFC and +0x108 are 12 bytes apart. So output 0 =
                                                // x*N[0][0] + y*N[1][0] + z*N[2][0].
                                                c.V0 = b.ReadU32(c.A0 + 0xF0);
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Lw(2, c.A0 + 0xF0, c.V0);
                                                {
                                                    // x from T5 times N[0][0], the word at +0xF0 of the
                                                    // second structure.
                                                    var _a = c.T5;
                                                    var _b = c.V0;
                                                    long _r = (long)(int)_a * (long)(int)_b;
                                                    c.LO = (uint)_r;
                                                    c.HI = (uint)(_r >> 32);
                                                    if (Pgxp.CpuTracking)
                                                        PgxpCpu.Mult(13, 2, c.HI, c.LO, _a, _b, true);
                                                }
                                                // V1 holds x * N[0][0] only until the partial sum.
                                                // After that, V1 is reused for the destination
                                                // pointer read from GP+0x2FC.
                                                c.V1 = c.LO;
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Mflo(3, c.V1, c.LO);
                                                // N[1][0] sits at +0xFC, 12 bytes after +0xF0, so
                                                // rows here have the same 12-byte stride as in the
                                                // first matrix.
                                                c.V0 = b.ReadU32(c.A0 + 0xFC);
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Lw(2, c.A0 + 0xFC, c.V0);
                                                {
                                                    var _a = c.A1;
                                                    var _b = c.V0;
                                                    long _r = (long)(int)_a * (long)(int)_b;
                                                    c.LO = (uint)_r;
                                                    c.HI = (uint)(_r >> 32);
                                                    if (Pgxp.CpuTracking)
                                                        PgxpCpu.Mult(5, 2, c.HI, c.LO, _a, _b, true);
                                                }
                                                // T0 can be reused because camera x is already
                                                // stored at GP+0x1864 and is not read again.
                                                c.T0 = c.LO;
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Mflo(8, c.T0, c.LO);
                                                // N[2][0] sits at +0x108, 24 bytes after +0xF0.
                                                c.V0 = b.ReadU32(c.A0 + 0x108);
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Lw(2, c.A0 + 0x108, c.V0);
                                                {
                                                    var _a = c.A2;
                                                    var _b = c.V0;
                                                    long _r = (long)(int)_a * (long)(int)_b;
                                                    c.LO = (uint)_r;
                                                    c.HI = (uint)(_r >> 32);
                                                    if (Pgxp.CpuTracking)
                                                        PgxpCpu.Mult(6, 2, c.HI, c.LO, _a, _b, true);
                                                }
                                                // V0 = x*N[0][0] + y*N[1][0]. The z term stays in LO
                                                // while the destination pointer is loaded.
                                                c.V0 = c.V1 + c.T0;
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Add(2, 3, 8, c.V0, c.V1, c.T0);
                                                // Destination pointer for the three unscaled
                                                // results, written at +0, +4 and +8.
                                                c.V1 = b.ReadU32(c.GP + 0x2FC);
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Lw(3, c.GP + 0x2FC, c.V1);
                                                // LO still holds z * N[2][0]. The load in between
                                                // does not touch it.
                                                c.A3 = c.LO;
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Mflo(7, c.A3, c.LO);
                                                {
                                                    var _a = c.V0;
                                                    var _b = c.A3;
                                                    // V0 now holds all three products of unscaled output
                                                    // 0, wrapped modulo 2^32 and with no translation
                                                    // added.
                                                    c.V0 = _a + _b;
                                                    if (Pgxp.CpuTracking)
                                                        PgxpCpu.Add(2, 2, 7, c.V0, _a, _b);
                                                }
                                                // First unscaled component.
                                                b.WriteU32(c.V1, c.V0);
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Sw(2, c.V1, c.V0);
                                                // Second unscaled component: x*N[0][1] + y*N[1][1] +
                                                // z*N[2][1].
                                                c.V0 = b.ReadU32(c.A0 + 0xF4);
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Lw(2, c.A0 + 0xF4, c.V0);
                                                {
                                                    // The second column starts at +0xF4, and x again
                                                    // comes from T5.
                                                    var _a = c.T5;
                                                    var _b = c.V0;
                                                    long _r = (long)(int)_a * (long)(int)_b;
                                                    c.LO = (uint)_r;
                                                    c.HI = (uint)(_r >> 32);
                                                    if (Pgxp.CpuTracking)
                                                        PgxpCpu.Mult(13, 2, c.HI, c.LO, _a, _b, true);
                                                }
                                                // T0 is reused for x * N[0][1]. Its previous value
                                                // has already been added into output 0.
                                                c.T0 = c.LO;
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Mflo(8, c.T0, c.LO);
                                                // N[1][1] at +0x100 is +0xF4 plus 12.
                                                c.V0 = b.ReadU32(c.A0 + 0x100);
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Lw(2, c.A0 + 0x100, c.V0);
                                                {
                                                    var _a = c.A1;
                                                    var _b = c.V0;
                                                    long _r = (long)(int)_a * (long)(int)_b;
                                                    c.LO = (uint)_r;
                                                    c.HI = (uint)(_r >> 32);
                                                    if (Pgxp.CpuTracking)
                                                        PgxpCpu.Mult(5, 2, c.HI, c.LO, _a, _b, true);
                                                }
                                                // A3 now holds a product. It stopped holding the
                                                // limits pointer when z * N[2][0] was copied into
                                                // it, so the limits structure cannot be reached
                                                // through A3 from here on.
                                                c.A3 = c.LO;
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Mflo(7, c.A3, c.LO);
                                                // N[2][1] at +0x10C is +0xF4 plus 24.
                                                c.V0 = b.ReadU32(c.A0 + 0x10C);
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Lw(2, c.A0 + 0x10C, c.V0);
                                                {
                                                    var _a = c.A2;
                                                    var _b = c.V0;
                                                    long _r = (long)(int)_a * (long)(int)_b;
                                                    c.LO = (uint)_r;
                                                    c.HI = (uint)(_r >> 32);
                                                    if (Pgxp.CpuTracking)
                                                        PgxpCpu.Mult(6, 2, c.HI, c.LO, _a, _b, true);
                                                }
                                                // The partial sum is formed before the last product
                                                // is read, because an add does not touch LO.
                                                c.V0 = c.T0 + c.A3;
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Add(2, 8, 7, c.V0, c.T0, c.A3);
                                                // T1 can be reused because camera y is already
                                                // stored at GP+0x1868.
                                                c.T1 = c.LO;
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Mflo(9, c.T1, c.LO);
                                                {
                                                    var _a = c.V0;
                                                    var _b = c.T1;
                                                    // V0 = x*N[0][1] + y*N[1][1] + z*N[2][1], the second
                                                    // unscaled component.
                                                    c.V0 = _a + _b;
                                                    if (Pgxp.CpuTracking)
                                                        PgxpCpu.Add(2, 2, 9, c.V0, _a, _b);
                                                }
                                                // Second component, written 4 bytes past the
                                                // destination.
                                                b.WriteU32(c.V1 + 4U, c.V0);
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Sw(2, c.V1 + 4U, c.V0);
                                                // Third unscaled component: x*N[0][2] + y*N[1][2] +
                                                // z*N[2][2].
                                                c.V0 = b.ReadU32(c.A0 + 0xF8);
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Lw(2, c.A0 + 0xF8, c.V0);
                                                {
                                                    // The third column starts at +0xF8, and x comes from
                                                    // T5.
                                                    var _a = c.T5;
                                                    var _b = c.V0;
                                                    long _r = (long)(int)_a * (long)(int)_b;
                                                    c.LO = (uint)_r;
                                                    c.HI = (uint)(_r >> 32);
                                                    if (Pgxp.CpuTracking)
                                                        PgxpCpu.Mult(13, 2, c.HI, c.LO, _a, _b, true);
                                                }
                                                c.T0 = c.LO;
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Mflo(8, c.T0, c.LO);
                                                // N[1][2] at +0x104 is +0xF8 plus 12.
                                                c.V0 = b.ReadU32(c.A0 + 0x104);
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Lw(2, c.A0 + 0x104, c.V0);
                                                {
                                                    var _a = c.A1;
                                                    var _b = c.V0;
                                                    long _r = (long)(int)_a * (long)(int)_b;
                                                    c.LO = (uint)_r;
                                                    c.HI = (uint)(_r >> 32);
                                                    if (Pgxp.CpuTracking)
                                                        PgxpCpu.Mult(5, 2, c.HI, c.LO, _a, _b, true);
                                                }
                                                c.A3 = c.LO;
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Mflo(7, c.A3, c.LO);
                                                // N[2][2] at +0x110 is the last element of the block
                                                // that spans +0xF0..+0x110.
                                                c.V0 = b.ReadU32(c.A0 + 0x110);
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Lw(2, c.A0 + 0x110, c.V0);
                                                {
                                                    var _a = c.A2;
                                                    var _b = c.V0;
                                                    long _r = (long)(int)_a * (long)(int)_b;
                                                    c.LO = (uint)_r;
                                                    c.HI = (uint)(_r >> 32);
                                                    if (Pgxp.CpuTracking)
                                                        PgxpCpu.Mult(6, 2, c.HI, c.LO, _a, _b, true);
                                                }
                                                c.V0 = c.T0 + c.A3;
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Add(2, 8, 7, c.V0, c.T0, c.A3);
                                                c.T1 = c.LO;
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Mflo(9, c.T1, c.LO);
                                                {
                                                    var _a = c.V0;
                                                    var _b = c.T1;
                                                    // V0 now holds the third unscaled component. V1
                                                    // still holds the destination read from GP+0x2FC,
                                                    // untouched since it was loaded.
                                                    c.V0 = _a + _b;
                                                    if (Pgxp.CpuTracking)
                                                        PgxpCpu.Add(2, 2, 9, c.V0, _a, _b);
                                                }
                                                // Third component. The scaled pass starts next.
                                                b.WriteU32(c.V1 + 8U, c.V0);
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Sw(2, c.V1 + 8U, c.V0);
                                                // The scaled pass. Each output k is offset[k] +
                                                // x*(N[0][k]/256 * L0/256) + y*(N[1][k]/256 *
                                                // L1/256) + z*(N[2][k]/256 * L2/256). Here L0..L2
                                                // are the words at +0x134..+0x13C of this second
                                                // structure, and the offsets are at +0xA0, +0xA4 and
                                                // +0xA8.
                                                c.V1 = b.ReadU32(c.A0 + 0xF0);
                                                // N[0][0] is read again from memory because the copy
                                                // loaded earlier was lost when V0 was reused for the
                                                // next element.
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Lw(3, c.A0 + 0xF0, c.V1);
                                                // Destination pointer for the three scaled results.
                                                c.T1 = b.ReadU32(c.GP + 0x300);
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Lw(9, c.GP + 0x300, c.T1);
                                                // Adding 255 to a negative value before the
                                                // arithmetic shift by 8 rounds toward zero, as
                                                // signed division by 256 does. For example, -300 +
                                                // 255 = -45, and -45 >> 8 = -1, matching -300 / 256
                                                // = -1. Without the bias, -300 >> 8 = -2.
                                                if ((int)c.V1 < 0)
                                                {
                                                    {
                                                        var _a = c.V1;
                                                        // Examples of the bias: -200 + 255 = 55, and 55 >> 8
                                                        // = 0, matching -200 / 256 = 0, so any element
                                                        // between -255 and 255 contributes nothing. -256 +
                                                        // 255 = -1, and -1 >> 8 = -1, so an exact multiple
                                                        // still divides exactly.
                                                        c.V1 = c.V1 + 255;
                                                        if (Pgxp.CpuTracking)
                                                            PgxpCpu.Addi(3, 3, 255, c.V1, _a);
                                                    }
                                                }
                                                // L0 comes from +0x134 of the second structure. That
                                                // is the same offset as the x limit used in the
                                                // range test, but it is reached through the pointer
                                                // at GP+0x2F8 instead of GP+0x2F4.
                                                c.V0 = b.ReadU32(c.A0 + 0x134);
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Lw(2, c.A0 + 0x134, c.V0);
                                                // Both arms shift the matrix element. Only the
                                                // negative arm biases the limit, ready for its own
                                                // shift just below.
                                                if ((int)c.V0 >= 0)
                                                {
                                                    {
                                                        var _a = c.V1;
                                                        // A positive example: 1024 >> 8 = 4. An element that
                                                        // was biased above still gets a division truncated
                                                        // toward zero from this same shift.
                                                        c.V1 = (uint)((int)c.V1 >> 8);
                                                        if (Pgxp.CpuTracking)
                                                            PgxpCpu.Sra(3, 3, 8, c.V1, _a);
                                                    }
                                                }
                                                else
                                                {
                                                    {
                                                        var _a = c.V1;
                                                        // In this arm the element is shifted before the
                                                        // limit is biased. The two registers are
                                                        // independent, so the order does not change either
                                                        // value.
                                                        c.V1 = (uint)((int)c.V1 >> 8);
                                                        if (Pgxp.CpuTracking)
                                                            PgxpCpu.Sra(3, 3, 8, c.V1, _a);
                                                    }
                                                    {
                                                        var _a = c.V0;
                                                        // For example, with L0 = -512: -512 + 255 = -257,
                                                        // and -257 >> 8 = -2, equal to -512 / 256.
                                                        c.V0 = c.V0 + 255;
                                                        if (Pgxp.CpuTracking)
                                                            PgxpCpu.Addi(2, 2, 255, c.V0, _a);
                                                    }
                                                }
                                                {
                                                    // The limit divided by 256, truncated toward zero.
                                                    var _a = c.V0;
                                                    c.V0 = (uint)((int)c.V0 >> 8);
                                                    if (Pgxp.CpuTracking)
                                                        PgxpCpu.Sra(2, 2, 8, c.V0, _a);
                                                }
                                                {
                                                    // The two factors are reduced before they are
                                                    // multiplied, which keeps the product inside the 32
                                                    // bits LO keeps. Two values near 2^20 would give
                                                    // 2^40 unreduced, but 2^12 * 2^12 = 2^24 after the
                                                    // shifts. The cost is precision: 300 and 300 give 1
                                                    // * 1 = 1, where 300*300/65536 is about 1.37.
                                                    var _a = c.V1;
                                                    var _b = c.V0;
                                                    long _r = (long)(int)_a * (long)(int)_b;
                                                    c.LO = (uint)_r;
                                                    c.HI = (uint)(_r >> 32);
                                                    if (Pgxp.CpuTracking)
                                                        PgxpCpu.Mult(3, 2, c.HI, c.LO, _a, _b, true);
                                                }
                                                // T6 holds the factor N[0][0]/256 * L0/256. With
                                                // N[0][0] = 512 and L0 = 1024 that is 2 * 4 = 8. Any
                                                // limit from -255 to 255 makes the factor 0, so that
                                                // axis drops out whatever the matrix holds.
                                                c.T6 = c.LO;
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Mflo(14, c.T6, c.LO);
                                                {
                                                    // The scaled x term is x times that factor. LO is
                                                    // read only after the next two loads.
                                                    var _a = c.T5;
                                                    // With the factor 8 from above and x = 100, LO
                                                    // receives 800, the x term of scaled output 0.
                                                    var _b = c.T6;
                                                    long _r = (long)(int)_a * (long)(int)_b;
                                                    c.LO = (uint)_r;
                                                    c.HI = (uint)(_r >> 32);
                                                    if (Pgxp.CpuTracking)
                                                        PgxpCpu.Mult(13, 14, c.HI, c.LO, _a, _b, true);
                                                }
                                                // The offset word at +0xA0 starts the sum for scaled
                                                // output 0.
                                                c.V0 = b.ReadU32(c.A0 + 0xA0);
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Lw(2, c.A0 + 0xA0, c.V0);
                                                // N[1][0] is fetched while LO still holds the x
                                                // term. Neither this load nor the one before it
                                                // touches LO.
                                                c.V1 = b.ReadU32(c.A0 + 0xFC);
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Lw(3, c.A0 + 0xFC, c.V1);
                                                // T6 changes meaning here, from the x factor to the
                                                // finished x term.
                                                c.T6 = c.LO;
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Mflo(14, c.T6, c.LO);
                                                // The running sum in A3 is formed in both arms. Only
                                                // the negative arm biases the next matrix element
                                                // for division by 256.
                                                if ((int)c.V1 >= 0)
                                                {
                                                    {
                                                        var _a = c.V0;
                                                        var _b = c.T6;
                                                        // A3 = offset + x term. With an offset of 5 and the
                                                        // 800 from above, A3 = 805.
                                                        c.A3 = _a + _b;
                                                        if (Pgxp.CpuTracking)
                                                            PgxpCpu.Add(7, 2, 14, c.A3, _a, _b);
                                                    }
                                                }
                                                else
                                                {
                                                    {
                                                        var _a = c.V0;
                                                        var _b = c.T6;
                                                        c.A3 = _a + _b;
                                                        if (Pgxp.CpuTracking)
                                                            PgxpCpu.Add(7, 2, 14, c.A3, _a, _b);
                                                    }
                                                    {
                                                        var _a = c.V1;
                                                        // A negative N[1][0] is biased here, following the
                                                        // same truncation rule as N[0][0].
                                                        c.V1 = c.V1 + 255;
                                                        if (Pgxp.CpuTracking)
                                                            PgxpCpu.Addi(3, 3, 255, c.V1, _a);
                                                    }
                                                }
                                                // L1 is read fresh from +0x138 of the second
                                                // structure for this factor.
                                                c.V0 = b.ReadU32(c.A0 + 0x138);
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Lw(2, c.A0 + 0x138, c.V0);
                                                if ((int)c.V0 >= 0)
                                                {
                                                    {
                                                        var _a = c.V1;
                                                        c.V1 = (uint)((int)c.V1 >> 8);
                                                        if (Pgxp.CpuTracking)
                                                            PgxpCpu.Sra(3, 3, 8, c.V1, _a);
                                                    }
                                                }
                                                else
                                                {
                                                    {
                                                        var _a = c.V1;
                                                        c.V1 = (uint)((int)c.V1 >> 8);
                                                        if (Pgxp.CpuTracking)
                                                            PgxpCpu.Sra(3, 3, 8, c.V1, _a);
                                                    }
                                                    {
                                                        var _a = c.V0;
                                                        c.V0 = c.V0 + 255;
                                                        if (Pgxp.CpuTracking)
                                                            PgxpCpu.Addi(2, 2, 255, c.V0, _a);
                                                    }
                                                }
                                                {
                                                    var _a = c.V0;
                                                    // V0 = L1/256, truncated toward zero.
                                                    c.V0 = (uint)((int)c.V0 >> 8);
                                                    if (Pgxp.CpuTracking)
                                                        PgxpCpu.Sra(2, 2, 8, c.V0, _a);
                                                }
                                                {
                                                    var _a = c.V1;
                                                    var _b = c.V0;
                                                    // This product is the y factor for output 0,
                                                    // N[1][0]/256 * L1/256.
                                                    long _r = (long)(int)_a * (long)(int)_b;
                                                    c.LO = (uint)_r;
                                                    c.HI = (uint)(_r >> 32);
                                                    if (Pgxp.CpuTracking)
                                                        PgxpCpu.Mult(3, 2, c.HI, c.LO, _a, _b, true);
                                                }
                                                c.T6 = c.LO;
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Mflo(14, c.T6, c.LO);
                                                {
                                                    var _a = c.A1;
                                                    // y from A1 times the y factor. LO is read back only
                                                    // after N[2][0] has been fetched.
                                                    var _b = c.T6;
                                                    long _r = (long)(int)_a * (long)(int)_b;
                                                    c.LO = (uint)_r;
                                                    c.HI = (uint)(_r >> 32);
                                                    if (Pgxp.CpuTracking)
                                                        PgxpCpu.Mult(5, 14, c.HI, c.LO, _a, _b, true);
                                                }
                                                // N[2][0] at +0x108 is the third element of column
                                                // 0.
                                                c.V1 = b.ReadU32(c.A0 + 0x108);
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Lw(3, c.A0 + 0x108, c.V1);
                                                // T6 now holds the y term for output 0.
                                                c.T6 = c.LO;
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Mflo(14, c.T6, c.LO);
                                                // The y term is added to A3 in both arms. The next
                                                // element, N[2][0], is biased only when negative.
                                                if ((int)c.V1 >= 0)
                                                {
                                                    {
                                                        var _a = c.A3;
                                                        var _b = c.T6;
                                                        c.A3 = _a + _b;
                                                        if (Pgxp.CpuTracking)
                                                            PgxpCpu.Add(7, 7, 14, c.A3, _a, _b);
                                                    }
                                                }
                                                else
                                                {
                                                    {
                                                        var _a = c.A3;
                                                        var _b = c.T6;
                                                        c.A3 = _a + _b;
                                                        if (Pgxp.CpuTracking)
                                                            PgxpCpu.Add(7, 7, 14, c.A3, _a, _b);
                                                    }
                                                    {
                                                        var _a = c.V1;
                                                        c.V1 = c.V1 + 255;
                                                        if (Pgxp.CpuTracking)
                                                            PgxpCpu.Addi(3, 3, 255, c.V1, _a);
                                                    }
                                                }
                                                // The z factor uses the limit at +0x13C, the same
                                                // kind of division as the x and y factors.
                                                c.V0 = b.ReadU32(c.A0 + 0x13C);
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Lw(2, c.A0 + 0x13C, c.V0);
                                                // The z factor uses the same biased shifts, this
                                                // time with L2.
                                                if ((int)c.V0 >= 0)
                                                {
                                                    {
                                                        var _a = c.V1;
                                                        c.V1 = (uint)((int)c.V1 >> 8);
                                                        if (Pgxp.CpuTracking)
                                                            PgxpCpu.Sra(3, 3, 8, c.V1, _a);
                                                    }
                                                }
                                                else
                                                {
                                                    {
                                                        var _a = c.V1;
                                                        c.V1 = (uint)((int)c.V1 >> 8);
                                                        if (Pgxp.CpuTracking)
                                                            PgxpCpu.Sra(3, 3, 8, c.V1, _a);
                                                    }
                                                    {
                                                        var _a = c.V0;
                                                        c.V0 = c.V0 + 255;
                                                        if (Pgxp.CpuTracking)
                                                            PgxpCpu.Addi(2, 2, 255, c.V0, _a);
                                                    }
                                                }
                                                {
                                                    var _a = c.V0;
                                                    c.V0 = (uint)((int)c.V0 >> 8);
                                                    if (Pgxp.CpuTracking)
                                                        PgxpCpu.Sra(2, 2, 8, c.V0, _a);
                                                }
                                                {
                                                    var _a = c.V1;
                                                    var _b = c.V0;
                                                    // This product is the z factor for output 0,
                                                    // N[2][0]/256 * L2/256.
                                                    long _r = (long)(int)_a * (long)(int)_b;
                                                    c.LO = (uint)_r;
                                                    c.HI = (uint)(_r >> 32);
                                                    if (Pgxp.CpuTracking)
                                                        PgxpCpu.Mult(3, 2, c.HI, c.LO, _a, _b, true);
                                                }
                                                c.T6 = c.LO;
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Mflo(14, c.T6, c.LO);
                                                {
                                                    var _a = c.A2;
                                                    var _b = c.T6;
                                                    // z from A2 times the z factor.
                                                    long _r = (long)(int)_a * (long)(int)_b;
                                                    c.LO = (uint)_r;
                                                    c.HI = (uint)(_r >> 32);
                                                    if (Pgxp.CpuTracking)
                                                        PgxpCpu.Mult(6, 14, c.HI, c.LO, _a, _b, true);
                                                }
                                                // T6 holds the z term. A3 already holds offset + x
                                                // term + y term.
                                                c.T6 = c.LO;
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Mflo(14, c.T6, c.LO);
                                                // Scaled output 0 = offset + x term + y term + z
                                                // term, wrapping modulo 2^32.
                                                c.V0 = c.A3 + c.T6;
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Add(2, 7, 14, c.V0, c.A3, c.T6);
                                                // Scaled output 0, written at the destination.
                                                b.WriteU32(c.T1, c.V0);
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Sw(2, c.T1, c.V0);
                                                // Scaled output 1 uses column 1 (+0xF4, +0x100,
                                                // +0x10C) and the offset at +0xA4, with the same
                                                // limit factors.
                                                c.V1 = b.ReadU32(c.A0 + 0xF4);
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Lw(3, c.A0 + 0xF4, c.V1);
                                                // For scaled output 1 the same sequence repeats with
                                                // column 1. N[0][1] is biased when negative and
                                                // shifted below.
                                                if ((int)c.V1 < 0)
                                                {
                                                    {
                                                        var _a = c.V1;
                                                        c.V1 = c.V1 + 255;
                                                        if (Pgxp.CpuTracking)
                                                            PgxpCpu.Addi(3, 3, 255, c.V1, _a);
                                                    }
                                                }
                                                // L0 is read again rather than reused. Each of the
                                                // nine factors in the scaled pass reads its limit
                                                // word from memory afresh.
                                                c.V0 = b.ReadU32(c.A0 + 0x134);
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Lw(2, c.A0 + 0x134, c.V0);
                                                if ((int)c.V0 >= 0)
                                                {
                                                    {
                                                        var _a = c.V1;
                                                        c.V1 = (uint)((int)c.V1 >> 8);
                                                        if (Pgxp.CpuTracking)
                                                            PgxpCpu.Sra(3, 3, 8, c.V1, _a);
                                                    }
                                                }
                                                else
                                                {
                                                    {
                                                        var _a = c.V1;
                                                        c.V1 = (uint)((int)c.V1 >> 8);
                                                        if (Pgxp.CpuTracking)
                                                            PgxpCpu.Sra(3, 3, 8, c.V1, _a);
                                                    }
                                                    {
                                                        var _a = c.V0;
                                                        c.V0 = c.V0 + 255;
                                                        if (Pgxp.CpuTracking)
                                                            PgxpCpu.Addi(2, 2, 255, c.V0, _a);
                                                    }
                                                }
                                                {
                                                    var _a = c.V0;
                                                    c.V0 = (uint)((int)c.V0 >> 8);
                                                    if (Pgxp.CpuTracking)
                                                        PgxpCpu.Sra(2, 2, 8, c.V0, _a);
                                                }
                                                {
                                                    // This product is the x factor for output 1,
                                                    // N[0][1]/256 * L0/256.
                                                    var _a = c.V1;
                                                    var _b = c.V0;
                                                    long _r = (long)(int)_a * (long)(int)_b;
                                                    c.LO = (uint)_r;
                                                    c.HI = (uint)(_r >> 32);
                                                    if (Pgxp.CpuTracking)
                                                        PgxpCpu.Mult(3, 2, c.HI, c.LO, _a, _b, true);
                                                }
                                                c.T6 = c.LO;
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Mflo(14, c.T6, c.LO);
                                                {
                                                    // x times that factor gives the x term of output 1.
                                                    var _a = c.T5;
                                                    var _b = c.T6;
                                                    long _r = (long)(int)_a * (long)(int)_b;
                                                    c.LO = (uint)_r;
                                                    c.HI = (uint)(_r >> 32);
                                                    if (Pgxp.CpuTracking)
                                                        PgxpCpu.Mult(13, 14, c.HI, c.LO, _a, _b, true);
                                                }
                                                // The offset for output 1 is at +0xA4, 4 bytes after
                                                // the offset for output 0.
                                                c.V0 = b.ReadU32(c.A0 + 0xA4);
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Lw(2, c.A0 + 0xA4, c.V0);
                                                // N[1][1] at +0x100 is loaded while LO still holds
                                                // the x term.
                                                c.V1 = b.ReadU32(c.A0 + 0x100);
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Lw(3, c.A0 + 0x100, c.V1);
                                                c.T6 = c.LO;
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Mflo(14, c.T6, c.LO);
                                                // A3 starts output 1 as offset + x term in both
                                                // arms.
                                                if ((int)c.V1 >= 0)
                                                {
                                                    {
                                                        var _a = c.V0;
                                                        var _b = c.T6;
                                                        c.A3 = _a + _b;
                                                        if (Pgxp.CpuTracking)
                                                            PgxpCpu.Add(7, 2, 14, c.A3, _a, _b);
                                                    }
                                                }
                                                else
                                                {
                                                    {
                                                        var _a = c.V0;
                                                        var _b = c.T6;
                                                        c.A3 = _a + _b;
                                                        if (Pgxp.CpuTracking)
                                                            PgxpCpu.Add(7, 2, 14, c.A3, _a, _b);
                                                    }
                                                    {
                                                        var _a = c.V1;
                                                        c.V1 = c.V1 + 255;
                                                        if (Pgxp.CpuTracking)
                                                            PgxpCpu.Addi(3, 3, 255, c.V1, _a);
                                                    }
                                                }
                                                // L1 for the y factor of output 1.
                                                c.V0 = b.ReadU32(c.A0 + 0x138);
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Lw(2, c.A0 + 0x138, c.V0);
                                                if ((int)c.V0 >= 0)
                                                {
                                                    {
                                                        var _a = c.V1;
                                                        c.V1 = (uint)((int)c.V1 >> 8);
                                                        if (Pgxp.CpuTracking)
                                                            PgxpCpu.Sra(3, 3, 8, c.V1, _a);
                                                    }
                                                }
                                                else
                                                {
                                                    {
                                                        var _a = c.V1;
                                                        c.V1 = (uint)((int)c.V1 >> 8);
                                                        if (Pgxp.CpuTracking)
                                                            PgxpCpu.Sra(3, 3, 8, c.V1, _a);
                                                    }
                                                    {
                                                        var _a = c.V0;
                                                        c.V0 = c.V0 + 255;
                                                        if (Pgxp.CpuTracking)
                                                            PgxpCpu.Addi(2, 2, 255, c.V0, _a);
                                                    }
                                                }
                                                {
                                                    var _a = c.V0;
                                                    c.V0 = (uint)((int)c.V0 >> 8);
                                                    if (Pgxp.CpuTracking)
                                                        PgxpCpu.Sra(2, 2, 8, c.V0, _a);
                                                }
                                                {
                                                    // This product is the y factor for output 1,
                                                    // N[1][1]/256 * L1/256.
                                                    var _a = c.V1;
                                                    var _b = c.V0;
                                                    long _r = (long)(int)_a * (long)(int)_b;
                                                    c.LO = (uint)_r;
                                                    c.HI = (uint)(_r >> 32);
                                                    if (Pgxp.CpuTracking)
                                                        PgxpCpu.Mult(3, 2, c.HI, c.LO, _a, _b, true);
                                                }
                                                c.T6 = c.LO;
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Mflo(14, c.T6, c.LO);
                                                {
                                                    // y times that factor gives the y term of output 1.
                                                    var _a = c.A1;
                                                    var _b = c.T6;
                                                    long _r = (long)(int)_a * (long)(int)_b;
                                                    c.LO = (uint)_r;
                                                    c.HI = (uint)(_r >> 32);
                                                    if (Pgxp.CpuTracking)
                                                        PgxpCpu.Mult(5, 14, c.HI, c.LO, _a, _b, true);
                                                }
                                                // The structure pointer is loaded again into T0,
                                                // because A0 is about to be overwritten by the
                                                // running sum. Every later field read for this
                                                // structure therefore goes through T0.
                                                c.T0 = b.ReadU32(c.GP + 0x2F8);
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Lw(8, c.GP + 0x2F8, c.T0);
                                                // N[2][1] at +0x10C is read through T0, which now
                                                // holds the structure pointer.
                                                c.V1 = b.ReadU32(c.T0 + 0x10C);
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Lw(3, c.T0 + 0x10C, c.V1);
                                                // T6 now holds the y term of output 1.
                                                c.T6 = c.LO;
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Mflo(14, c.T6, c.LO);
                                                // The sum moves into A0 in both arms. V1 is biased
                                                // only when negative, ready for the shift below.
                                                if ((int)c.V1 >= 0)
                                                {
                                                    {
                                                        var _a = c.A3;
                                                        var _b = c.T6;
                                                        // From here A0 holds the running sum of output 1 and
                                                        // no longer points at the second structure.
                                                        c.A0 = _a + _b;
                                                        if (Pgxp.CpuTracking)
                                                            PgxpCpu.Add(4, 7, 14, c.A0, _a, _b);
                                                    }
                                                }
                                                else
                                                {
                                                    {
                                                        var _a = c.A3;
                                                        var _b = c.T6;
                                                        c.A0 = _a + _b;
                                                        if (Pgxp.CpuTracking)
                                                            PgxpCpu.Add(4, 7, 14, c.A0, _a, _b);
                                                    }
                                                    {
                                                        var _a = c.V1;
                                                        c.V1 = c.V1 + 255;
                                                        if (Pgxp.CpuTracking)
                                                            PgxpCpu.Addi(3, 3, 255, c.V1, _a);
                                                    }
                                                }
                                                // L2 for the z factor of output 1, read through T0.
                                                c.V0 = b.ReadU32(c.T0 + 0x13C);
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Lw(2, c.T0 + 0x13C, c.V0);
                                                if ((int)c.V0 >= 0)
                                                {
                                                    {
                                                        var _a = c.V1;
                                                        c.V1 = (uint)((int)c.V1 >> 8);
                                                        if (Pgxp.CpuTracking)
                                                            PgxpCpu.Sra(3, 3, 8, c.V1, _a);
                                                    }
                                                }
                                                else
                                                {
                                                    {
                                                        var _a = c.V1;
                                                        c.V1 = (uint)((int)c.V1 >> 8);
                                                        if (Pgxp.CpuTracking)
                                                            PgxpCpu.Sra(3, 3, 8, c.V1, _a);
                                                    }
                                                    {
                                                        var _a = c.V0;
                                                        c.V0 = c.V0 + 255;
                                                        if (Pgxp.CpuTracking)
                                                            PgxpCpu.Addi(2, 2, 255, c.V0, _a);
                                                    }
                                                }
                                                {
                                                    var _a = c.V0;
                                                    c.V0 = (uint)((int)c.V0 >> 8);
                                                    if (Pgxp.CpuTracking)
                                                        PgxpCpu.Sra(2, 2, 8, c.V0, _a);
                                                }
                                                {
                                                    // This product is the z factor for output 1,
                                                    // N[2][1]/256 * L2/256.
                                                    var _a = c.V1;
                                                    var _b = c.V0;
                                                    long _r = (long)(int)_a * (long)(int)_b;
                                                    c.LO = (uint)_r;
                                                    c.HI = (uint)(_r >> 32);
                                                    if (Pgxp.CpuTracking)
                                                        PgxpCpu.Mult(3, 2, c.HI, c.LO, _a, _b, true);
                                                }
                                                c.T6 = c.LO;
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Mflo(14, c.T6, c.LO);
                                                {
                                                    // z times that factor gives the z term of output 1.
                                                    var _a = c.A2;
                                                    var _b = c.T6;
                                                    long _r = (long)(int)_a * (long)(int)_b;
                                                    c.LO = (uint)_r;
                                                    c.HI = (uint)(_r >> 32);
                                                    if (Pgxp.CpuTracking)
                                                        PgxpCpu.Mult(6, 14, c.HI, c.LO, _a, _b, true);
                                                }
                                                c.T6 = c.LO;
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Mflo(14, c.T6, c.LO);
                                                // V0 = offset + x term + y term + z term for output
                                                // 1, wrapping modulo 2^32.
                                                c.V0 = c.A0 + c.T6;
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Add(2, 4, 14, c.V0, c.A0, c.T6);
                                                // Scaled output 1, written 4 bytes past the scaled
                                                // destination.
                                                b.WriteU32(c.T1 + 4U, c.V0);
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Sw(2, c.T1 + 4U, c.V0);
                                                // Scaled output 2 uses column 2 (+0xF8, +0x104,
                                                // +0x110) and the offset at +0xA8.
                                                c.V1 = b.ReadU32(c.T0 + 0xF8);
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Lw(3, c.T0 + 0xF8, c.V1);
                                                // The scaled destination pointer is read from
                                                // GP+0x300 again into A0. The last store uses A0
                                                // rather than T1.
                                                c.A0 = b.ReadU32(c.GP + 0x300);
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Lw(4, c.GP + 0x300, c.A0);
                                                // A negative N[0][2], read from +0xF8, gets the bias
                                                // here.
                                                if ((int)c.V1 < 0)
                                                {
                                                    {
                                                        var _a = c.V1;
                                                        c.V1 = c.V1 + 255;
                                                        if (Pgxp.CpuTracking)
                                                            PgxpCpu.Addi(3, 3, 255, c.V1, _a);
                                                    }
                                                }
                                                // L0 for the x factor of output 2.
                                                c.V0 = b.ReadU32(c.T0 + 0x134);
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Lw(2, c.T0 + 0x134, c.V0);
                                                if ((int)c.V0 >= 0)
                                                {
                                                    {
                                                        var _a = c.V1;
                                                        c.V1 = (uint)((int)c.V1 >> 8);
                                                        if (Pgxp.CpuTracking)
                                                            PgxpCpu.Sra(3, 3, 8, c.V1, _a);
                                                    }
                                                }
                                                else
                                                {
                                                    {
                                                        var _a = c.V1;
                                                        c.V1 = (uint)((int)c.V1 >> 8);
                                                        if (Pgxp.CpuTracking)
                                                            PgxpCpu.Sra(3, 3, 8, c.V1, _a);
                                                    }
                                                    {
                                                        var _a = c.V0;
                                                        c.V0 = c.V0 + 255;
                                                        if (Pgxp.CpuTracking)
                                                            PgxpCpu.Addi(2, 2, 255, c.V0, _a);
                                                    }
                                                }
                                                {
                                                    var _a = c.V0;
                                                    c.V0 = (uint)((int)c.V0 >> 8);
                                                    if (Pgxp.CpuTracking)
                                                        PgxpCpu.Sra(2, 2, 8, c.V0, _a);
                                                }
                                                {
                                                    // This product is the x factor for output 2,
                                                    // N[0][2]/256 * L0/256.
                                                    var _a = c.V1;
                                                    var _b = c.V0;
                                                    long _r = (long)(int)_a * (long)(int)_b;
                                                    c.LO = (uint)_r;
                                                    c.HI = (uint)(_r >> 32);
                                                    if (Pgxp.CpuTracking)
                                                        PgxpCpu.Mult(3, 2, c.HI, c.LO, _a, _b, true);
                                                }
                                                c.T6 = c.LO;
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Mflo(14, c.T6, c.LO);
                                                {
                                                    // x times that factor gives the x term of output 2.
                                                    var _a = c.T5;
                                                    var _b = c.T6;
                                                    long _r = (long)(int)_a * (long)(int)_b;
                                                    c.LO = (uint)_r;
                                                    c.HI = (uint)(_r >> 32);
                                                    if (Pgxp.CpuTracking)
                                                        PgxpCpu.Mult(13, 14, c.HI, c.LO, _a, _b, true);
                                                }
                                                // The offset for output 2 is at +0xA8, following
                                                // +0xA0 and +0xA4.
                                                c.V0 = b.ReadU32(c.T0 + 0xA8);
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Lw(2, c.T0 + 0xA8, c.V0);
                                                // V1 carries the running sum for this output, so A3
                                                // takes over as the matrix-element register for the
                                                // y and z factors.
                                                c.A3 = b.ReadU32(c.T0 + 0x104);
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Lw(7, c.T0 + 0x104, c.A3);
                                                c.T6 = c.LO;
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Mflo(14, c.T6, c.LO);
                                                // The sum is formed in V1 in both arms. A3 is biased
                                                // only when negative, so the shift below divides by
                                                // 256 toward zero.
                                                if ((int)c.A3 >= 0)
                                                {
                                                    {
                                                        var _a = c.V0;
                                                        var _b = c.T6;
                                                        // V1 = offset + x term, the start of output 2.
                                                        c.V1 = _a + _b;
                                                        if (Pgxp.CpuTracking)
                                                            PgxpCpu.Add(3, 2, 14, c.V1, _a, _b);
                                                    }
                                                }
                                                else
                                                {
                                                    {
                                                        var _a = c.V0;
                                                        var _b = c.T6;
                                                        c.V1 = _a + _b;
                                                        if (Pgxp.CpuTracking)
                                                            PgxpCpu.Add(3, 2, 14, c.V1, _a, _b);
                                                    }
                                                    {
                                                        var _a = c.A3;
                                                        // The bias now applies to A3, which holds N[1][2].
                                                        c.A3 = c.A3 + 255;
                                                        if (Pgxp.CpuTracking)
                                                            PgxpCpu.Addi(7, 7, 255, c.A3, _a);
                                                    }
                                                }
                                                // L1 for the y factor of output 2.
                                                c.V0 = b.ReadU32(c.T0 + 0x138);
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Lw(2, c.T0 + 0x138, c.V0);
                                                if ((int)c.V0 >= 0)
                                                {
                                                    {
                                                        var _a = c.A3;
                                                        // A3 is divided by 256 toward zero, using the bias
                                                        // applied above when it was negative.
                                                        c.A3 = (uint)((int)c.A3 >> 8);
                                                        if (Pgxp.CpuTracking)
                                                            PgxpCpu.Sra(7, 7, 8, c.A3, _a);
                                                    }
                                                }
                                                else
                                                {
                                                    {
                                                        var _a = c.A3;
                                                        c.A3 = (uint)((int)c.A3 >> 8);
                                                        if (Pgxp.CpuTracking)
                                                            PgxpCpu.Sra(7, 7, 8, c.A3, _a);
                                                    }
                                                    {
                                                        var _a = c.V0;
                                                        c.V0 = c.V0 + 255;
                                                        if (Pgxp.CpuTracking)
                                                            PgxpCpu.Addi(2, 2, 255, c.V0, _a);
                                                    }
                                                }
                                                {
                                                    var _a = c.V0;
                                                    c.V0 = (uint)((int)c.V0 >> 8);
                                                    if (Pgxp.CpuTracking)
                                                        PgxpCpu.Sra(2, 2, 8, c.V0, _a);
                                                }
                                                {
                                                    // This product is the y factor for output 2,
                                                    // N[1][2]/256 * L1/256.
                                                    var _a = c.A3;
                                                    var _b = c.V0;
                                                    long _r = (long)(int)_a * (long)(int)_b;
                                                    c.LO = (uint)_r;
                                                    c.HI = (uint)(_r >> 32);
                                                    if (Pgxp.CpuTracking)
                                                        PgxpCpu.Mult(7, 2, c.HI, c.LO, _a, _b, true);
                                                }
                                                c.T6 = c.LO;
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Mflo(14, c.T6, c.LO);
                                                {
                                                    // y times that factor gives the y term of output 2.
                                                    var _a = c.A1;
                                                    var _b = c.T6;
                                                    long _r = (long)(int)_a * (long)(int)_b;
                                                    c.LO = (uint)_r;
                                                    c.HI = (uint)(_r >> 32);
                                                    if (Pgxp.CpuTracking)
                                                        PgxpCpu.Mult(5, 14, c.HI, c.LO, _a, _b, true);
                                                }
                                                // N[2][2] at +0x110 goes into A3, and the same bias
                                                // rule applies to it.
                                                c.A3 = b.ReadU32(c.T0 + 0x110);
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Lw(7, c.T0 + 0x110, c.A3);
                                                c.T6 = c.LO;
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Mflo(14, c.T6, c.LO);
                                                if ((int)c.A3 >= 0)
                                                {
                                                    {
                                                        var _a = c.V1;
                                                        var _b = c.T6;
                                                        // The y term is added to the running sum in V1.
                                                        c.V1 = _a + _b;
                                                        if (Pgxp.CpuTracking)
                                                            PgxpCpu.Add(3, 3, 14, c.V1, _a, _b);
                                                    }
                                                }
                                                else
                                                {
                                                    {
                                                        var _a = c.V1;
                                                        var _b = c.T6;
                                                        c.V1 = _a + _b;
                                                        if (Pgxp.CpuTracking)
                                                            PgxpCpu.Add(3, 3, 14, c.V1, _a, _b);
                                                    }
                                                    {
                                                        var _a = c.A3;
                                                        c.A3 = c.A3 + 255;
                                                        if (Pgxp.CpuTracking)
                                                            PgxpCpu.Addi(7, 7, 255, c.A3, _a);
                                                    }
                                                }
                                                // L2 for the z factor of output 2.
                                                c.V0 = b.ReadU32(c.T0 + 0x13C);
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Lw(2, c.T0 + 0x13C, c.V0);
                                                if ((int)c.V0 >= 0)
                                                {
                                                    {
                                                        var _a = c.A3;
                                                        c.A3 = (uint)((int)c.A3 >> 8);
                                                        if (Pgxp.CpuTracking)
                                                            PgxpCpu.Sra(7, 7, 8, c.A3, _a);
                                                    }
                                                }
                                                else
                                                {
                                                    {
                                                        var _a = c.A3;
                                                        c.A3 = (uint)((int)c.A3 >> 8);
                                                        if (Pgxp.CpuTracking)
                                                            PgxpCpu.Sra(7, 7, 8, c.A3, _a);
                                                    }
                                                    {
                                                        var _a = c.V0;
                                                        c.V0 = c.V0 + 255;
                                                        if (Pgxp.CpuTracking)
                                                            PgxpCpu.Addi(2, 2, 255, c.V0, _a);
                                                    }
                                                }
                                                {
                                                    var _a = c.V0;
                                                    c.V0 = (uint)((int)c.V0 >> 8);
                                                    if (Pgxp.CpuTracking)
                                                        PgxpCpu.Sra(2, 2, 8, c.V0, _a);
                                                }
                                                {
                                                    // This product is the z factor for output 2,
                                                    // N[2][2]/256 * L2/256.
                                                    var _a = c.A3;
                                                    var _b = c.V0;
                                                    long _r = (long)(int)_a * (long)(int)_b;
                                                    c.LO = (uint)_r;
                                                    c.HI = (uint)(_r >> 32);
                                                    if (Pgxp.CpuTracking)
                                                        PgxpCpu.Mult(7, 2, c.HI, c.LO, _a, _b, true);
                                                }
                                                c.T6 = c.LO;
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Mflo(14, c.T6, c.LO);
                                                {
                                                    // z times that factor gives the z term. It is read
                                                    // into T6 only after V0 has been set to 1.
                                                    var _a = c.A2;
                                                    var _b = c.T6;
                                                    long _r = (long)(int)_a * (long)(int)_b;
                                                    c.LO = (uint)_r;
                                                    c.HI = (uint)(_r >> 32);
                                                    if (Pgxp.CpuTracking)
                                                        PgxpCpu.Mult(6, 14, c.HI, c.LO, _a, _b, true);
                                                }
                                                // V0 = 1 is the accepting result. Nothing after this
                                                // writes V0.
                                                c.V0 = 1u;
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Const(2, c.V0);
                                                // LO holds the z term z * (N[2][2]/256 * L2/256),
                                                // the last piece of scaled output 2.
                                                c.T6 = c.LO;
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Mflo(14, c.T6, c.LO);
                                                {
                                                    var _a = c.V1;
                                                    var _b = c.T6;
                                                    // V1 = offset + x term + y term + z term, the third
                                                    // scaled output.
                                                    c.V1 = _a + _b;
                                                    if (Pgxp.CpuTracking)
                                                        PgxpCpu.Add(3, 3, 14, c.V1, _a, _b);
                                                }
                                                // Scaled output 2, written 8 bytes past the scaled
                                                // destination. This is the last write on the
                                                // accepting path.
                                                b.WriteU32(c.A0 + 8U, c.V1);
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Sw(3, c.A0 + 8U, c.V1);
                                                // Returning here keeps V0 = 1. Falling through would
                                                // reach the final assignment at the end of the
                                                // method and replace it with 0.
                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Reached only when one of the three range tests fails. It also replaces any negated
            // limit left in V0 by the branches above.
            c.V0 = 0u;
            // Move records V0 as copied from register 0, the zero register, which is how the 0
            // result is reported to the tracker.
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(2, 0, c.V0);
        }
    }
}
