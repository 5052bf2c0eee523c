/*
 * Decides whether a point passes a box test in a rotated space and, if it does, maps it through a
 * second fixed-point transform. The routine works only through the MIPS-style registers of the
 * CpuContext and the words of a PSMemory. The inputs arrive in A0, A1 and A2, the shared data is
 * reached through absolute addresses and GP-relative words, and the answer is left in V0. After
 * each register write or store, a PgxpCpu call guarded by CpuTracking reports that step, so the
 * register sequence and the tracker sequence advance together. The rotated components are
 * published at GP+6244..6252 before any test, and the three transformed words are written only
 * when the point is accepted.
 */
namespace Recompiled
{
    /// <summary>
    /// Static container for recompiled routines. The method shown reads and writes only the
    /// CpuContext and memory passed to it, so the class keeps no state of its own.
    /// </summary>
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Tests the point (A0, A1, A2) against view bounds and returns 1 or 0 in V0. The point is
        /// rotated by the 3x3 word matrix at 0x80140000 - 3216, and the vector 12..20 bytes past
        /// 0x80140000 - 3168 is subtracted. The result goes to GP+6244/6248/6252 on every call.
        /// Each component must lie within plus or minus its bound, read from the object at
        /// [GP+760]. If all three do, a scaled transform of the original point is written as three
        /// words to the address held in [GP+768], and V0 is 1. Otherwise V0 is 0 and nothing is
        /// written there.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CHECK_VERTEX_WITH_DIRS_OTHER__Fiii_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The memory must be a PSMemory. Any other IMemory makes this cast throw
            // InvalidCastException before any register is changed.
            var mem = (RecompOne.Runtime.Memory.PSMemory)m;
            // The matrix is nine 32-bit words, three per row, at offsets 0..32 from this base.
            // Each rotated component uses one column: words at +0/+12/+24 for the first,
            // +4/+16/+28 for the second, +8/+20/+32 for the third. The point is treated as a row
            // vector times the matrix.
            c.V1 = 0x80140000u;
            // Every guarded Pgxp call mirrors the register operation just before it, using MIPS
            // register numbers (2 = V0, 3 = V1, 4 = A0 and so on) and the same values. Keep each
            // call directly after its operation, so the tracker sees the same order of writes as
            // the registers.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            // The first matrix word is read through V1 - 3216 while V1 still holds the bare
            // 0x80140000. V1 is lowered to the matrix start only after the first multiply, so this
            // read and the later reads through V1 reach the same table.
            c.V0 = mem.ReadU32(c.V1 - 3216u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 - 3216u, c.V0);
            // x is copied into T5 because A0 is reused. A0 receives the first product below, then
            // the second base, then a bound, and later a running sum. Every later use of x reads
            // T5, in both the rotation and the output transform, so T5 must not be written
            // anywhere in between.
            c.T5 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(13, 4, c.T5);
            {
                // The full signed 64-bit product is split into HI and LO. Only LO is read anywhere
                // in this routine, so every product is effectively truncated to 32 bits, with no
                // fixed-point shift.
                var lhs = c.T5; var rhs = c.V0; long tmp = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(13, 2, c.HI, c.LO, lhs, rhs, true);
            }
            // The old base is kept only so the tracking call can see both the source and the
            // result of the add.
            uint var_v1_3 = c.V1;
            // V1 becomes 0x80140000 - 0xC90 = 0x8013F370, the first word of the matrix. The
            // remaining matrix reads use offsets 4 to 32 from this value, until V1 is overwritten
            // by the last matrix word.
            c.V1 = c.V1 - 3216u;
            // The add is reported with its immediate as a signed 16-bit value, together with the
            // new value and the value saved in var_v1_3.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)(-3216), c.V1, var_v1_3);
            // LO must be copied out here, before the next multiply overwrites it. Every product
            // below follows the same rule: issue the multiply, then move LO into a register before
            // the next one.
            c.A0 = c.LO;
            // A0 now holds x times word +0, the first term of the first column. From here on the
            // argument x survives only in T5.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(4, c.A0, c.LO);
            // Word +12 opens the second row. In the first column it is paired with y.
            c.V0 = mem.ReadU32(c.V1 + 12u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 + 12u, c.V0);
            {
                // Products keep only their low 32 bits. For example, 65536 times 65536 is 2^32, so
                // LO becomes 0 and HI becomes 1, and the routine continues as if the product were
                // 0.
                var lhs = c.A1; var rhs = c.V0; long tmp = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(5, 2, c.HI, c.LO, lhs, rhs, true);
            }
            // T7 holds y times word +12 until the first column is summed. T7 is reused for z times
            // word +32 only after that sum has consumed this value.
            c.T7 = c.LO;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(15, c.T7, c.LO);
            // Word +24 opens the third row. It is the z entry of the first column.
            c.V0 = mem.ReadU32(c.V1 + 24u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 + 24u, c.V0);
            {
                var lhs = c.A2; var rhs = c.V0; long tmp = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(6, 2, c.HI, c.LO, lhs, rhs, true);
            }
            // T0 keeps z times word +24 until it is added into the first column sum. After that,
            // T0 is reused for the finished first component.
            c.T0 = c.LO;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(8, c.T0, c.LO);
            // The second column (+4, +16, +28) starts here. Its three products land in T4, T1 and
            // T2.
            c.V0 = mem.ReadU32(c.V1 + 4u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 + 4u, c.V0);
            {
                // x is taken from T5 again, because A0 now holds the first product.
                var lhs = c.T5; var rhs = c.V0; long tmp = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(13, 2, c.HI, c.LO, lhs, rhs, true);
            }
            // T4 takes x times word +4, the first term of the second column.
            c.T4 = c.LO;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(12, c.T4, c.LO);
            c.V0 = mem.ReadU32(c.V1 + 16u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 + 16u, c.V0);
            {
                var lhs = c.A1; var rhs = c.V0; long tmp = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(5, 2, c.HI, c.LO, lhs, rhs, true);
            }
            // T1 takes y times word +16. It is summed with T4 and T2 only after the first
            // component is finished.
            c.T1 = c.LO;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(9, c.T1, c.LO);
            c.V0 = mem.ReadU32(c.V1 + 28u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 + 28u, c.V0);
            {
                var lhs = c.A2; var rhs = c.V0; long tmp = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(6, 2, c.HI, c.LO, lhs, rhs, true);
            }
            // T2 takes z times word +28, the last term of the second column.
            c.T2 = c.LO;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(10, c.T2, c.LO);
            // The third column (+8, +20, +32) starts here. Its products land in T3, in A3 (via the
            // LO read below) and, later, in T7.
            c.V0 = mem.ReadU32(c.V1 + 8u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 + 8u, c.V0);
            {
                // x times word +8, the first term of the third column.
                var lhs = c.T5; var rhs = c.V0; long tmp = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(13, 2, c.HI, c.LO, lhs, rhs, true);
            }
            // T3 keeps x times word +8 until the third column is summed after the first two
            // components.
            c.T3 = c.LO;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(11, c.T3, c.LO);
            c.V0 = mem.ReadU32(c.V1 + 20u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 + 20u, c.V0);
            {
                // This y times word +20 product stays in LO across the next load and the first
                // add, neither of which touches LO.
                var lhs = c.A1; var rhs = c.V0; long tmp = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(5, 2, c.HI, c.LO, lhs, rhs, true);
            }
            // V1 stops holding the matrix base here. Every other matrix word must already be
            // loaded before this line.
            uint m8Addr = c.V1 + 32u;
            c.V1 = mem.ReadU32(m8Addr);
            // m8Addr holds the address computed before V1 was overwritten. The tracker therefore
            // gets the address the load actually used, not one recomputed from the newly loaded
            // value.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, m8Addr, c.V1);
            {
                // Operands are copied into locals before the destination is written. The tracker
                // then receives the true inputs even when the destination is also a source, as in
                // the V0 = V0 + T0 adds that follow.
                uint lhs = c.A0;
                uint rhs = c.T7;
                // A0 is free after this sum, which lets it be reused as the second base two steps
                // later.
                c.V0 = lhs + rhs;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 4, 15, c.V0, lhs, rhs);
            }
            // This LO is y times word +20. It has to be read before the z times word +32 multiply
            // below replaces it.
            c.A3 = c.LO;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(7, c.A3, c.LO);
            // This base is 48 bytes above the matrix base. The vector subtracted from the rotated
            // point is at +12, +16 and +20 from here.
            c.A0 = 0x80140000u;
            // A0 is loaded with the bare 0x80140000, the same way V1 was formed for the matrix.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
            uint var_a0_2 = c.A0;
            // A0 becomes 0x80140000 - 0xC60 = 0x8013F3A0. Its words at +12, +16 and +20 lie 60, 64
            // and 68 bytes past the matrix start, after the matrix's 36 bytes.
            c.A0 = c.A0 - 3168u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)(-3168), c.A0, var_a0_2);
            {
                // z times word +32 is the last product of the rotation. It stays in LO through the
                // loads, adds and stores that follow, and it is collected into T7 only when the
                // third column sum needs it.
                var lhs = c.A2; var rhs = c.V1; long tmp = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(6, 3, c.HI, c.LO, lhs, rhs, true);
            }
            // The first vector word is loaded while the z times word +32 product is still in LO.
            c.V1 = mem.ReadU32(c.A0 + 12u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A0 + 12u, c.V1);
            {
                uint lhs = c.V0;
                uint rhs = c.T0;
                // V0 now holds the whole first column sum, x*w0 + y*w12 + z*w24. For example, x =
                // 10, y = 20 and z = 30 with words 2, 3 and 4 give 20 + 60 + 120 = 200.
                c.V0 = lhs + rhs;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 8, c.V0, lhs, rhs);
            }
            {
                // Continuing the example, a first vector word of 50 leaves T0 = 200 - 50 = 150.
                uint lhs = c.V0;
                uint rhs = c.V1;
                // First rotated component minus the vector's first word. The unsigned subtraction
                // wraps exactly like 32-bit two's complement, so signed comparisons later still
                // hold.
                c.T0 = lhs - rhs;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(8, 2, 3, c.T0, lhs, rhs);
            }
            {
                uint lhs = c.T4;
                uint rhs = c.T1;
                // The second column sum starts as x*w4 + y*w16, in V0, which has just been
                // released by the first component.
                c.V0 = lhs + rhs;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 12, 9, c.V0, lhs, rhs);
            }
            // The second vector word is at +16 from the second base.
            c.V1 = mem.ReadU32(c.A0 + 16u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A0 + 16u, c.V1);
            {
                uint lhs = c.V0;
                uint rhs = c.T2;
                // With z*w28 added, V0 holds the full second column sum.
                c.V0 = lhs + rhs;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 10, c.V0, lhs, rhs);
            }
            {
                uint lhs = c.V0;
                uint rhs = c.V1;
                // Second rotated component minus the vector's second word.
                c.T1 = lhs - rhs;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(9, 2, 3, c.T1, lhs, rhs);
            }
            {
                uint lhs = c.T3;
                uint rhs = c.A3;
                // The third column starts as x*w8 + y*w20. z*w32 is added only after the two
                // stores below.
                c.V0 = lhs + rhs;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 11, 7, c.V0, lhs, rhs);
            }
            // A3 no longer holds a product; its value was consumed by the add just above. From
            // here on it points to the bounds object, whose words at +308, +312 and +316 bound the
            // first, second and third components.
            c.A3 = mem.ReadU32(c.GP + 760u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, c.GP + 760u, c.A3);
            // The third vector word is at +20 from the second base. It is loaded into V1 before
            // the first bound replaces A0.
            c.V1 = mem.ReadU32(c.A0 + 20u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A0 + 20u, c.V1);
            // These results are stored before any bound is tested. They are therefore written on
            // every call, including those that return 0.
            mem.WriteU32(c.GP + 6244u, (uint)(c.T0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(8, c.GP + 6244u, c.T0);
            // The second rotated component goes to GP+6248, the word right after the first.
            mem.WriteU32(c.GP + 6248u, (uint)(c.T1));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(9, c.GP + 6248u, c.T1);
            // The bound for the third component is read before the others because that axis is
            // tested first. A0's previous value, the second base, is no longer needed.
            c.A0 = mem.ReadU32(c.A3 + 316u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.A3 + 316u, c.A0);
            // This LO is z times word +32, issued earlier. No multiply has run since, so it is
            // still valid.
            c.T7 = c.LO;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(15, c.T7, c.LO);
            {
                uint lhs = c.V0;
                uint rhs = c.T7;
                // V0 now holds the full third column sum, x*w8 + y*w20 + z*w32.
                c.V0 = lhs + rhs;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 15, c.V0, lhs, rhs);
            }
            {
                uint lhs = c.V0;
                uint rhs = c.V1;
                // Third component: the full third column sum minus the vector's third word.
                c.V1 = lhs - rhs;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 2, 3, c.V1, lhs, rhs);
            }
            {
                uint lhs = c.A0;
                uint rhs = c.V1;
                // The bound at +316 is compared signed. If the bound is below the third component,
                // the point is rejected.
                c.V0 = (uint)(((int)lhs < (int)rhs) ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 4, 3, c.V0, lhs, rhs);
            }
            // The third component is stored after the first comparison, but the store does not
            // depend on its result, so this word is also written on every call.
            mem.WriteU32(c.GP + 6252u, (uint)(c.V1));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.GP + 6252u, c.V1);
            // Bounds are tested in this order: third component against +316, first against +308,
            // second against +312. The first one out of range ends the test with V0 = 0.
            if ((int)c.V0 != 0)
            {
                {
                    uint lhs = 0u;
                    uint rhs = c.A0;
                    c.V0 = lhs - rhs;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 4, c.V0, lhs, rhs);
                }
            }
            else
            {
                {
                    // The negated bound is formed as 0 minus the bound in 32-bit wrapping
                    // arithmetic, so a bound of int.MinValue stays int.MinValue after negation.
                    uint lhs = 0u;
                    uint rhs = c.A0;
                    c.V0 = lhs - rhs;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 4, c.V0, lhs, rhs);
                }
                {
                    uint lhs = c.V1;
                    uint rhs = c.V0;
                    // Lower limit is the negated bound, so a component c passes when -B <= c <= B.
                    // For example, with B = 1000, c = -1000 passes and c = 1200 or -1001 fails. A
                    // negative B rejects every point, and B = 0 accepts only exactly 0.
                    c.V0 = (uint)(((int)lhs < (int)rhs) ? 1 : 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 3, 2, c.V0, lhs, rhs);
                }
                // V0 is 0 only when the third component lies within its bound. With B = 1000 and a
                // component of -1200, -1200 < -1000 sets V0 to 1, and the point is rejected
                // without reading the other two bounds.
                if ((int)c.V0 == 0)
                {
                    // Same symmetric test for the first component against the word at +308 of the
                    // bounds object.
                    c.V1 = mem.ReadU32(c.A3 + 308u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A3 + 308u, c.V1);
                    {
                        // T0 has held the first rotated component since its subtraction, and it is
                        // compared here against the bound just loaded into V1.
                        uint lhs = c.V1;
                        uint rhs = c.T0;
                        c.V0 = (uint)(((int)lhs < (int)rhs) ? 1 : 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 3, 8, c.V0, lhs, rhs);
                    }
                    // As for the third axis, a bound below the component rejects at once. The
                    // upper test comes first, and the lower test runs only in the else branch.
                    if ((int)c.V0 != 0)
                    {
                        {
                            uint lhs = 0u;
                            uint rhs = c.V1;
                            c.V0 = lhs - rhs;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 3, c.V0, lhs, rhs);
                        }
                    }
                    else
                    {
                        {
                            uint lhs = 0u;
                            uint rhs = c.V1;
                            c.V0 = lhs - rhs;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 3, c.V0, lhs, rhs);
                        }
                        {
                            // The lower half of the test rejects when the first component is below
                            // -B.
                            uint lhs = c.T0;
                            uint rhs = c.V0;
                            c.V0 = (uint)(((int)lhs < (int)rhs) ? 1 : 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 8, 2, c.V0, lhs, rhs);
                        }
                        // The second axis is tested only after the third and first have both
                        // passed.
                        if ((int)c.V0 == 0)
                        {
                            // Same symmetric test for the second component against the word at
                            // +312.
                            c.V1 = mem.ReadU32(c.A3 + 312u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A3 + 312u, c.V1);
                            {
                                // T1 still holds the second rotated component, because nothing has
                                // written T1 since its subtraction.
                                uint lhs = c.V1;
                                uint rhs = c.T1;
                                c.V0 = (uint)(((int)lhs < (int)rhs) ? 1 : 0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 3, 9, c.V0, lhs, rhs);
                            }
                            if ((int)c.V0 != 0)
                            {
                                {
                                    uint lhs = 0u;
                                    uint rhs = c.V1;
                                    c.V0 = lhs - rhs;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 3, c.V0, lhs, rhs);
                                }
                            }
                            else
                            {
                                {
                                    uint lhs = 0u;
                                    uint rhs = c.V1;
                                    c.V0 = lhs - rhs;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 3, c.V0, lhs, rhs);
                                }
                                {
                                    // The lower half of the test for the second component rejects
                                    // when T1 < -B.
                                    uint lhs = c.T1;
                                    uint rhs = c.V0;
                                    c.V0 = (uint)(((int)lhs < (int)rhs) ? 1 : 0);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 9, 2, c.V0, lhs, rhs);
                                }
                                if ((int)c.V0 == 0)
                                {
                                    // The point is inside on all three axes. From here, the object
                                    // at [GP+756] supplies the transform and [GP+768] gives the
                                    // destination of the three output words.
                                    c.A0 = mem.ReadU32(c.GP + 756u);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.GP + 756u, c.A0);
                                    // Word +240 is the transform entry for the first input axis
                                    // and the first output. Its sign decides whether +255 is added
                                    // before the divide by 256.
                                    c.V1 = mem.ReadU32(c.A0 + 240u);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A0 + 240u, c.V1);
                                    // T1 takes the output address. Its earlier value, the second
                                    // rotated component, has already been stored and tested, so
                                    // nothing is lost.
                                    c.T1 = mem.ReadU32(c.GP + 768u);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(9, c.GP + 768u, c.T1);
                                    // Adding 255 to a negative value before the arithmetic shift
                                    // by 8 makes the shift divide by 256 rounding toward zero. For
                                    // example, -300 becomes -45, which gives -1, whereas -300 >> 8
                                    // alone would be -2. Positive values shift unchanged: 300
                                    // gives 1.
                                    if ((int)c.V1 < 0)
                                    {
                                        uint var_v1_4 = c.V1;
                                        c.V1 = c.V1 + 255u;
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)255, c.V1, var_v1_4);
                                    }
                                    // This is the scale for the first input axis. The same +308
                                    // word is read again for the second and third outputs instead
                                    // of being kept in a register.
                                    c.V0 = mem.ReadU32(c.A0 + 308u);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 308u, c.V0);
                                    // The per-axis scale at +308 gets the same toward-zero divide
                                    // by 256. The shift of V1 is done in both branches, so only
                                    // the +255 adjustment of V0 depends on the sign.
                                    if ((int)c.V0 >= 0)
                                    {
                                        uint var_v1_5 = c.V1;
                                        c.V1 = (uint)((int)c.V1 >> 8);
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 8, c.V1, var_v1_5);
                                    }
                                    else
                                    {
                                        uint var_v1_6 = c.V1;
                                        c.V1 = (uint)((int)c.V1 >> 8);
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 8, c.V1, var_v1_6);
                                        uint var_v0_2 = c.V0;
                                        c.V0 = c.V0 + 255u;
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)255, c.V0, var_v0_2);
                                    }
                                    uint var_v0_3 = c.V0;
                                    // Both sign branches meet here to shift V0, so the scale is
                                    // divided by 256 toward zero whatever its sign. For example, a
                                    // scale of 1024 becomes 4.
                                    c.V0 = (uint)((int)c.V0 >> 8);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 8, c.V0, var_v0_3);
                                    {
                                        // Both factors have already lost their low 8 bits, so the
                                        // fractional part is dropped before multiplying. For
                                        // example, 512 and 768 give 2 * 3 = 6. Any factor between
                                        // -255 and 255 contributes 0.
                                        var lhs = c.V1; var rhs = c.V0; long tmp = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, true);
                                    }
                                    // T6 now holds the combined factor for x. For example, a word
                                    // +240 of -600 becomes -345 and then -2, a scale of 1024
                                    // becomes 4, and T6 = -8.
                                    c.T6 = c.LO;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(14, c.T6, c.LO);
                                    {
                                        // The combined factor is applied to x. Only the low 32
                                        // bits of the product are kept.
                                        var lhs = c.T5; var rhs = c.T6; long tmp = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(13, 14, c.HI, c.LO, lhs, rhs, true);
                                    }
                                    // The word at +160 is the base of the first output. Output k
                                    // is the word at +160+4k plus, for each input axis j, the
                                    // coordinate times (word at +240+12j+4k / 256) times (word at
                                    // +308+4j / 256).
                                    c.V0 = mem.ReadU32(c.A0 + 160u);
                                    // The base at +160 is loaded while x times T6 is still in LO.
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 160u, c.V0);
                                    // Word +252 is the entry for the second input axis and the
                                    // first output.
                                    c.V1 = mem.ReadU32(c.A0 + 252u);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A0 + 252u, c.V1);
                                    // Continuing the example with x = 5, T6 = 5 * -8 = -40. With a
                                    // base at +160 of 1000, A3 becomes 960 in either branch below.
                                    c.T6 = c.LO;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(14, c.T6, c.LO);
                                    // The next matrix word (+252) is tested for sign here, but it
                                    // gets its +255 adjustment only after A3 is formed, which
                                    // keeps V0 and T6 free for the sum.
                                    if ((int)c.V1 >= 0)
                                    {
                                        {
                                            // Both branches form the same sum in A3. Only the +255
                                            // adjustment of V1 depends on the sign of word +252.
                                            uint lhs = c.V0;
                                            uint rhs = c.T6;
                                            c.A3 = lhs + rhs;
                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(7, 2, 14, c.A3, lhs, rhs);
                                        }
                                    }
                                    else
                                    {
                                        {
                                            uint lhs = c.V0;
                                            uint rhs = c.T6;
                                            c.A3 = lhs + rhs;
                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(7, 2, 14, c.A3, lhs, rhs);
                                        }
                                        uint var_v1_7 = c.V1;
                                        c.V1 = c.V1 + 255u;
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)255, c.V1, var_v1_7);
                                    }
                                    // This is the scale for the second input axis.
                                    c.V0 = mem.ReadU32(c.A0 + 312u);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 312u, c.V0);
                                    // The sign split is the same as for the first factor: V1 is
                                    // shifted in both branches, and V0 gets +255 only when it is
                                    // negative.
                                    if ((int)c.V0 >= 0)
                                    {
                                        uint var_v1_8 = c.V1;
                                        c.V1 = (uint)((int)c.V1 >> 8);
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 8, c.V1, var_v1_8);
                                    }
                                    else
                                    {
                                        uint var_v1_9 = c.V1;
                                        c.V1 = (uint)((int)c.V1 >> 8);
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 8, c.V1, var_v1_9);
                                        uint var_v0_4 = c.V0;
                                        c.V0 = c.V0 + 255u;
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)255, c.V0, var_v0_4);
                                    }
                                    uint var_v0_5 = c.V0;
                                    c.V0 = (uint)((int)c.V0 >> 8);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 8, c.V0, var_v0_5);
                                    {
                                        // The combined factor for y is the product of the two
                                        // rounded quotients, truncated to 32 bits.
                                        var lhs = c.V1; var rhs = c.V0; long tmp = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, true);
                                    }
                                    c.T6 = c.LO;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(14, c.T6, c.LO);
                                    {
                                        // The y term uses the scale at +312 for the second input
                                        // axis.
                                        var lhs = c.A1; var rhs = c.T6; long tmp = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(5, 14, c.HI, c.LO, lhs, rhs, true);
                                    }
                                    // Word +264 is the entry for the third input axis and the
                                    // first output.
                                    c.V1 = mem.ReadU32(c.A0 + 264u);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A0 + 264u, c.V1);
                                    // T6 takes the y term, which is added into A3 in either branch
                                    // below.
                                    c.T6 = c.LO;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(14, c.T6, c.LO);
                                    if ((int)c.V1 >= 0)
                                    {
                                        {
                                            uint lhs = c.A3;
                                            uint rhs = c.T6;
                                            c.A3 = lhs + rhs;
                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(7, 7, 14, c.A3, lhs, rhs);
                                        }
                                    }
                                    else
                                    {
                                        {
                                            uint lhs = c.A3;
                                            uint rhs = c.T6;
                                            c.A3 = lhs + rhs;
                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(7, 7, 14, c.A3, lhs, rhs);
                                        }
                                        uint var_v1_10 = c.V1;
                                        c.V1 = c.V1 + 255u;
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)255, c.V1, var_v1_10);
                                    }
                                    // This is the scale for the third input axis.
                                    c.V0 = mem.ReadU32(c.A0 + 316u);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 316u, c.V0);
                                    if ((int)c.V0 >= 0)
                                    {
                                        uint var_v1_11 = c.V1;
                                        c.V1 = (uint)((int)c.V1 >> 8);
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 8, c.V1, var_v1_11);
                                    }
                                    else
                                    {
                                        uint var_v1_12 = c.V1;
                                        c.V1 = (uint)((int)c.V1 >> 8);
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 8, c.V1, var_v1_12);
                                        uint var_v0_6 = c.V0;
                                        c.V0 = c.V0 + 255u;
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)255, c.V0, var_v0_6);
                                    }
                                    uint var_v0_7 = c.V0;
                                    c.V0 = (uint)((int)c.V0 >> 8);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 8, c.V0, var_v0_7);
                                    {
                                        // The combined factor for z is the rounded word +264 times
                                        // the rounded scale at +316.
                                        var lhs = c.V1; var rhs = c.V0; long tmp = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, true);
                                    }
                                    c.T6 = c.LO;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(14, c.T6, c.LO);
                                    {
                                        // The z term uses the scale at +316 for the third input
                                        // axis.
                                        var lhs = c.A2; var rhs = c.T6; long tmp = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(6, 14, c.HI, c.LO, lhs, rhs, true);
                                    }
                                    // T6 takes the z term, the last part of the first output.
                                    c.T6 = c.LO;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(14, c.T6, c.LO);
                                    {
                                        // V0 = base + x term + y term + z term, with each add
                                        // wrapping at 32 bits. In the running example, with zero y
                                        // and z terms, V0 = 960.
                                        uint lhs = c.A3;
                                        uint rhs = c.T6;
                                        c.V0 = lhs + rhs;
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 7, 14, c.V0, lhs, rhs);
                                    }
                                    // First output word. It goes to the address read from [GP+768]
                                    // earlier into T1.
                                    mem.WriteU32(c.T1, (uint)(c.V0));
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.T1, c.V0);
                                    // Second output word: matrix words +244, +256 and +268, the
                                    // same three scales, and the base at +164.
                                    c.V1 = mem.ReadU32(c.A0 + 244u);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A0 + 244u, c.V1);
                                    // Word +244, the first-axis entry for the second output, gets
                                    // the same +255 adjustment when negative before its shift.
                                    if ((int)c.V1 < 0)
                                    {
                                        uint var_v1_13 = c.V1;
                                        c.V1 = c.V1 + 255u;
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)255, c.V1, var_v1_13);
                                    }
                                    // The first-axis scale is read again because V0 has been
                                    // reused since the first output.
                                    c.V0 = mem.ReadU32(c.A0 + 308u);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 308u, c.V0);
                                    if ((int)c.V0 >= 0)
                                    {
                                        uint var_v1_14 = c.V1;
                                        c.V1 = (uint)((int)c.V1 >> 8);
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 8, c.V1, var_v1_14);
                                    }
                                    else
                                    {
                                        uint var_v1_15 = c.V1;
                                        c.V1 = (uint)((int)c.V1 >> 8);
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 8, c.V1, var_v1_15);
                                        uint var_v0_8 = c.V0;
                                        c.V0 = c.V0 + 255u;
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)255, c.V0, var_v0_8);
                                    }
                                    uint var_v0_9 = c.V0;
                                    c.V0 = (uint)((int)c.V0 >> 8);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 8, c.V0, var_v0_9);
                                    {
                                        var lhs = c.V1; var rhs = c.V0; long tmp = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, true);
                                    }
                                    c.T6 = c.LO;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(14, c.T6, c.LO);
                                    {
                                        // The x term of the second output is the combined factor
                                        // times x from T5.
                                        var lhs = c.T5; var rhs = c.T6; long tmp = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(13, 14, c.HI, c.LO, lhs, rhs, true);
                                    }
                                    // The base of the second output is the word at +164, 4 bytes
                                    // past the first base.
                                    c.V0 = mem.ReadU32(c.A0 + 164u);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 164u, c.V0);
                                    // Word +256 is the entry for the second input axis and the
                                    // second output.
                                    c.V1 = mem.ReadU32(c.A0 + 256u);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A0 + 256u, c.V1);
                                    // T6 takes the x term of the second output.
                                    c.T6 = c.LO;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(14, c.T6, c.LO);
                                    if ((int)c.V1 >= 0)
                                    {
                                        {
                                            // A3 starts the second output as base +164 plus the x
                                            // term. The two branches differ only in the adjustment
                                            // of V1.
                                            uint lhs = c.V0;
                                            uint rhs = c.T6;
                                            c.A3 = lhs + rhs;
                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(7, 2, 14, c.A3, lhs, rhs);
                                        }
                                    }
                                    else
                                    {
                                        {
                                            uint lhs = c.V0;
                                            uint rhs = c.T6;
                                            c.A3 = lhs + rhs;
                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(7, 2, 14, c.A3, lhs, rhs);
                                        }
                                        uint var_v1_16 = c.V1;
                                        c.V1 = c.V1 + 255u;
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)255, c.V1, var_v1_16);
                                    }
                                    // The second-axis scale at +312 is read again for this output.
                                    c.V0 = mem.ReadU32(c.A0 + 312u);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 312u, c.V0);
                                    if ((int)c.V0 >= 0)
                                    {
                                        uint var_v1_17 = c.V1;
                                        c.V1 = (uint)((int)c.V1 >> 8);
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 8, c.V1, var_v1_17);
                                    }
                                    else
                                    {
                                        uint var_v1_18 = c.V1;
                                        c.V1 = (uint)((int)c.V1 >> 8);
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 8, c.V1, var_v1_18);
                                        uint var_v0_10 = c.V0;
                                        c.V0 = c.V0 + 255u;
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)255, c.V0, var_v0_10);
                                    }
                                    uint var_v0_11 = c.V0;
                                    c.V0 = (uint)((int)c.V0 >> 8);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 8, c.V0, var_v0_11);
                                    {
                                        var lhs = c.V1; var rhs = c.V0; long tmp = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, true);
                                    }
                                    c.T6 = c.LO;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(14, c.T6, c.LO);
                                    {
                                        // The y term of the second output is y times the combined
                                        // factor.
                                        var lhs = c.A1; var rhs = c.T6; long tmp = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(5, 14, c.HI, c.LO, lhs, rhs, true);
                                    }
                                    // The transform pointer is read again into T0, because A0 is
                                    // about to receive the running sum. The first rotated
                                    // component that T0 held is no longer needed once the bounds
                                    // have passed.
                                    c.T0 = mem.ReadU32(c.GP + 756u);
                                    // This read follows the store of the first output word, so it
                                    // sees GP+756 as it stands after that store. Keeping the
                                    // earlier A0 instead would give a different result only if the
                                    // output overlapped that word.
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(8, c.GP + 756u, c.T0);
                                    // Word +268 is the entry for the third input axis and the
                                    // second output. It is read through the reloaded pointer in
                                    // T0.
                                    c.V1 = mem.ReadU32(c.T0 + 268u);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.T0 + 268u, c.V1);
                                    c.T6 = c.LO;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(14, c.T6, c.LO);
                                    if ((int)c.V1 >= 0)
                                    {
                                        {
                                            uint lhs = c.A3;
                                            uint rhs = c.T6;
                                            // The running sum moves from A3 into A0 here, which
                                            // frees A3 for the third output.
                                            c.A0 = lhs + rhs;
                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 7, 14, c.A0, lhs, rhs);
                                        }
                                    }
                                    else
                                    {
                                        {
                                            uint lhs = c.A3;
                                            uint rhs = c.T6;
                                            c.A0 = lhs + rhs;
                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 7, 14, c.A0, lhs, rhs);
                                        }
                                        uint var_v1_19 = c.V1;
                                        c.V1 = c.V1 + 255u;
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)255, c.V1, var_v1_19);
                                    }
                                    // The third-axis scale at +316 is read through T0.
                                    c.V0 = mem.ReadU32(c.T0 + 316u);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.T0 + 316u, c.V0);
                                    if ((int)c.V0 >= 0)
                                    {
                                        uint var_v1_20 = c.V1;
                                        c.V1 = (uint)((int)c.V1 >> 8);
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 8, c.V1, var_v1_20);
                                    }
                                    else
                                    {
                                        uint var_v1_21 = c.V1;
                                        c.V1 = (uint)((int)c.V1 >> 8);
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 8, c.V1, var_v1_21);
                                        uint var_v0_12 = c.V0;
                                        c.V0 = c.V0 + 255u;
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)255, c.V0, var_v0_12);
                                    }
                                    uint var_v0_13 = c.V0;
                                    c.V0 = (uint)((int)c.V0 >> 8);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 8, c.V0, var_v0_13);
                                    {
                                        var lhs = c.V1; var rhs = c.V0; long tmp = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, true);
                                    }
                                    c.T6 = c.LO;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(14, c.T6, c.LO);
                                    {
                                        // The z term of the second output.
                                        var lhs = c.A2; var rhs = c.T6; long tmp = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(6, 14, c.HI, c.LO, lhs, rhs, true);
                                    }
                                    c.T6 = c.LO;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(14, c.T6, c.LO);
                                    {
                                        uint lhs = c.A0;
                                        uint rhs = c.T6;
                                        // V0 is the finished second output: base +164 plus the x,
                                        // y and z terms.
                                        c.V0 = lhs + rhs;
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 4, 14, c.V0, lhs, rhs);
                                    }
                                    // Second output word, 4 bytes past the first.
                                    mem.WriteU32(c.T1 + 4u, (uint)(c.V0));
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.T1 + 4u, c.V0);
                                    // Third output word: matrix words +248, +260 and +272, the
                                    // same scales, and the base at +168.
                                    c.V1 = mem.ReadU32(c.T0 + 248u);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.T0 + 248u, c.V1);
                                    // The output address is read again from [GP+768] into A0 for
                                    // the last store.
                                    c.A0 = mem.ReadU32(c.GP + 768u);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.GP + 768u, c.A0);
                                    // Word +248, the first-axis entry for the third output, gets
                                    // +255 when negative.
                                    if ((int)c.V1 < 0)
                                    {
                                        uint var_v1_22 = c.V1;
                                        c.V1 = c.V1 + 255u;
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)255, c.V1, var_v1_22);
                                    }
                                    // The first-axis scale is read a third time, through T0.
                                    c.V0 = mem.ReadU32(c.T0 + 308u);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.T0 + 308u, c.V0);
                                    if ((int)c.V0 >= 0)
                                    {
                                        uint var_v1_23 = c.V1;
                                        c.V1 = (uint)((int)c.V1 >> 8);
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 8, c.V1, var_v1_23);
                                    }
                                    else
                                    {
                                        uint var_v1_24 = c.V1;
                                        c.V1 = (uint)((int)c.V1 >> 8);
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 8, c.V1, var_v1_24);
                                        uint var_v0_14 = c.V0;
                                        c.V0 = c.V0 + 255u;
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)255, c.V0, var_v0_14);
                                    }
                                    uint var_v0_15 = c.V0;
                                    c.V0 = (uint)((int)c.V0 >> 8);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 8, c.V0, var_v0_15);
                                    {
                                        var lhs = c.V1; var rhs = c.V0; long tmp = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, true);
                                    }
                                    c.T6 = c.LO;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(14, c.T6, c.LO);
                                    {
                                        // The x term of the third output.
                                        var lhs = c.T5; var rhs = c.T6; long tmp = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(13, 14, c.HI, c.LO, lhs, rhs, true);
                                    }
                                    // The base of the third output is the word at +168.
                                    c.V0 = mem.ReadU32(c.T0 + 168u);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.T0 + 168u, c.V0);
                                    // A3 takes word +260, the entry for the second input axis and
                                    // the third output. In this output, V1 carries the running
                                    // sum, so the roles of V1 and A3 are swapped compared with the
                                    // first two outputs.
                                    c.A3 = mem.ReadU32(c.T0 + 260u);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, c.T0 + 260u, c.A3);
                                    c.T6 = c.LO;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(14, c.T6, c.LO);
                                    // The sign test is on A3 here, not V1, because A3 holds the
                                    // matrix word for this term.
                                    if ((int)c.A3 >= 0)
                                    {
                                        {
                                            uint lhs = c.V0;
                                            uint rhs = c.T6;
                                            c.V1 = lhs + rhs;
                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 2, 14, c.V1, lhs, rhs);
                                        }
                                    }
                                    else
                                    {
                                        {
                                            uint lhs = c.V0;
                                            uint rhs = c.T6;
                                            c.V1 = lhs + rhs;
                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 2, 14, c.V1, lhs, rhs);
                                        }
                                        // The same +255 adjustment, applied to A3 for a negative
                                        // word +260.
                                        uint var_a3 = c.A3;
                                        c.A3 = c.A3 + 255u;
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 7, (short)255, c.A3, var_a3);
                                    }
                                    // The second-axis scale at +312 for the third output.
                                    c.V0 = mem.ReadU32(c.T0 + 312u);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.T0 + 312u, c.V0);
                                    if ((int)c.V0 >= 0)
                                    {
                                        uint var_a3_2 = c.A3;
                                        c.A3 = (uint)((int)c.A3 >> 8);
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(7, 7, 8, c.A3, var_a3_2);
                                    }
                                    else
                                    {
                                        uint var_a3_3 = c.A3;
                                        c.A3 = (uint)((int)c.A3 >> 8);
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(7, 7, 8, c.A3, var_a3_3);
                                        uint var_v0_16 = c.V0;
                                        c.V0 = c.V0 + 255u;
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)255, c.V0, var_v0_16);
                                    }
                                    uint var_v0_17 = c.V0;
                                    c.V0 = (uint)((int)c.V0 >> 8);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 8, c.V0, var_v0_17);
                                    {
                                        // The combined factor for y in the third output: rounded
                                        // word +260 times rounded scale +312.
                                        var lhs = c.A3; var rhs = c.V0; long tmp = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(7, 2, c.HI, c.LO, lhs, rhs, true);
                                    }
                                    c.T6 = c.LO;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(14, c.T6, c.LO);
                                    {
                                        var lhs = c.A1; var rhs = c.T6; long tmp = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(5, 14, c.HI, c.LO, lhs, rhs, true);
                                    }
                                    // Word +272 is the entry for the third input axis and the
                                    // third output.
                                    c.A3 = mem.ReadU32(c.T0 + 272u);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, c.T0 + 272u, c.A3);
                                    c.T6 = c.LO;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(14, c.T6, c.LO);
                                    // Both branches add the y term to V1. A3 gets +255 only when
                                    // word +272 is negative.
                                    if ((int)c.A3 >= 0)
                                    {
                                        {
                                            uint lhs = c.V1;
                                            uint rhs = c.T6;
                                            c.V1 = lhs + rhs;
                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 14, c.V1, lhs, rhs);
                                        }
                                    }
                                    else
                                    {
                                        {
                                            uint lhs = c.V1;
                                            uint rhs = c.T6;
                                            c.V1 = lhs + rhs;
                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 14, c.V1, lhs, rhs);
                                        }
                                        uint var_a3_4 = c.A3;
                                        c.A3 = c.A3 + 255u;
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 7, (short)255, c.A3, var_a3_4);
                                    }
                                    // The third-axis scale at +316 for the third output.
                                    c.V0 = mem.ReadU32(c.T0 + 316u);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.T0 + 316u, c.V0);
                                    if ((int)c.V0 >= 0)
                                    {
                                        uint var_a3_5 = c.A3;
                                        c.A3 = (uint)((int)c.A3 >> 8);
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(7, 7, 8, c.A3, var_a3_5);
                                    }
                                    else
                                    {
                                        uint var_a3_6 = c.A3;
                                        c.A3 = (uint)((int)c.A3 >> 8);
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(7, 7, 8, c.A3, var_a3_6);
                                        uint var_v0_18 = c.V0;
                                        c.V0 = c.V0 + 255u;
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)255, c.V0, var_v0_18);
                                    }
                                    uint var_v0_19 = c.V0;
                                    c.V0 = (uint)((int)c.V0 >> 8);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 8, c.V0, var_v0_19);
                                    {
                                        // The combined factor for z: rounded word +272 times
                                        // rounded scale +316.
                                        var lhs = c.A3; var rhs = c.V0; long tmp = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(7, 2, c.HI, c.LO, lhs, rhs, true);
                                    }
                                    c.T6 = c.LO;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(14, c.T6, c.LO);
                                    {
                                        // The z term is the last product of the routine.
                                        var lhs = c.A2; var rhs = c.T6; long tmp = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(6, 14, c.HI, c.LO, lhs, rhs, true);
                                    }
                                    // The return value is set before the final add. V0 is not
                                    // touched again on this path.
                                    c.V0 = 1u;
                                    // The tracker records V0 as a constant load of 1.
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                    // T6 takes the z term of the third output.
                                    c.T6 = c.LO;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(14, c.T6, c.LO);
                                    {
                                        uint lhs = c.V1;
                                        uint rhs = c.T6;
                                        // V1 = base +168 + x term + y term + z term, with 32-bit
                                        // wrapping adds.
                                        c.V1 = lhs + rhs;
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 14, c.V1, lhs, rhs);
                                    }
                                    // Third output word, 8 bytes past the first. Only this path
                                    // writes the output and returns 1.
                                    mem.WriteU32(c.A0 + 8u, (uint)(c.V1));
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.A0 + 8u, c.V1);
                                    // Returning here skips the shared rejection code, so V0 stays
                                    // 1 for the caller.
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            // Every rejected point ends here with V0 = 0. The rotated components at GP+6244..6252
            // have still been updated, but the output words at [GP+768] are left unchanged.
            c.V0 = 0u;
            // V0 is reported to the tracker as a move from register 0, which always reads as zero.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
        }
    }
}
