/*
 * Linearly interpolates arrays of signed 16-bit coordinate pairs in emulated memory, and provides
 * a hookable entry for star setup. The first method takes pointers in A0 to A3 and two more
 * arguments from the stack. For each pair it computes start + (factor * (end - start)) >> 16 and
 * writes the result through A0. A stack flag decides whether each pair reads its own 32-bit factor
 * from the A3 array or every pair shares the first factor. The second method runs a hook
 * registered in slot 1464 in place of Sky_InitStars__Fv_Orig when one is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// On entry A0 points to the output array, A1 to the start pairs and A2 to the end pairs.
        /// A3 points to the factors, SP+16 holds the pair count and SP+20 the per-pair-factor flag.
        /// Each entry is 4 bytes, with x at offset 0 and y at offset 2. Results are returned only
        /// through memory. On exit T0 equals the count, or 0 for a count of zero or less, and T1
        /// has advanced by 4 bytes per pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Horizon_InterpolateLineSCoords__FP7DVECTORN20Piii_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            PSMemory memory = (PSMemory)(object)m;
            c.V0 = memory.ReadU32(c.SP + 20u);
            // Each Pgxp call records the step just done for precision tracking, using MIPS
            // register numbers (2 is V0, 3 V1, 4 A0, 8 T0, 9 T1 and so on). The calls run only
            // while tracking is on and leave the computed values unchanged.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 20u, c.V0);
            c.T3 = memory.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.SP + 16u, c.T3);
            c.T1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(9, 4, c.T1);
            // With a nonzero flag, a factor is read from A3 for every pair, and A3 advances along
            // with A1 and A2.
            if (c.V0 != 0)
            {
                // A count of zero or less writes nothing, but T0 is still set to 0.
                if ((int)c.T3 <= 0)
                {
                    c.T0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(8, 0, c.T0);
                }
                else
                {
                    c.T0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(8, 0, c.T0);
                    uint zero = 0u;
                    // T2 holds 0xFFFF. It is added to negative products before the shift, so the
                    // >> 16 rounds toward zero instead of toward minus infinity.
                    c.T2 = 65535u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(10, 0, 65535, c.T2, zero);
                    while (true)
                    {
                        // The poll sits at the top of every iteration, so this path polls once per
                        // pair, plus once more on exit.
                        Interrupts.Poll(c, m);
                        // The end and start x are sign-extended 16-bit reads. The factor is a full
                        // 32-bit word, which the later shift treats as 16.16 fixed point.
                        c.V0 = (uint)(short)memory.ReadU16(c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2, c.V0);
                        c.V1 = (uint)(short)memory.ReadU16(c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A1, c.V1);
                        c.A0 = memory.ReadU32(c.A3);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A3, c.A0);
                        uint endX = c.V0;
                        uint startX = c.V1;
                        c.V0 = endX - startX;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, endX, startX);
                        uint factorX = c.A0;
                        uint deltaX = c.V0;
                        // The signed product is 64 bits, but only LO (the low 32 bits) is used, so
                        // a factor*delta outside the int range wraps.
                        long productX = (long)(int)factorX * (long)(int)deltaX;
                        c.LO = (uint)productX;
                        c.HI = (uint)(productX >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, factorX, deltaX, signed: true);
                        // The start x is read again here without sign extension. Only the low 16
                        // bits of the sum are stored, so the written value comes out the same.
                        c.V1 = memory.ReadU16(c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A1, c.V1);
                        c.V0 = c.LO;
                        if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                        // Example: start 10, end 0 and factor 0x4000 give delta -10 and product
                        // -163840. Adding 0xFFFF makes -98305, which shifts to -2, whereas a plain
                        // shift of -163840 would give -3.
                        if ((int)c.V0 < 0)
                        {
                            uint negativeX = c.V0;
                            uint roundX = c.T2;
                            c.V0 = negativeX + roundX;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 10, c.V0, negativeX, roundX);
                        }
                        uint unshiftedX = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, unshiftedX);
                        uint originX = c.V1;
                        uint offsetX = c.V0;
                        c.V0 = originX + offsetX;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, originX, offsetX);
                        // The result is stored as 16 bits, so values outside the signed 16-bit
                        // range wrap.
                        memory.WriteU16(c.T1, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.T1, c.V0);
                        // The y component repeats the same steps at offset 2. The factor is
                        // reloaded from the same A3 address, so x and y of one pair share it.
                        c.V0 = (uint)(short)memory.ReadU16(c.A2 + 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 + 2, c.V0);
                        c.V1 = (uint)(short)memory.ReadU16(c.A1 + 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A1 + 2, c.V1);
                        c.A0 = memory.ReadU32(c.A3);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A3, c.A0);
                        uint endY = c.V0;
                        uint startY = c.V1;
                        c.V0 = endY - startY;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, endY, startY);
                        uint factorY = c.A0;
                        uint deltaY = c.V0;
                        long productY = (long)(int)factorY * (long)(int)deltaY;
                        c.LO = (uint)productY;
                        c.HI = (uint)(productY >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, factorY, deltaY, signed: true);
                        c.V1 = memory.ReadU16(c.A1 + 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A1 + 2, c.V1);
                        c.V0 = c.LO;
                        if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                        if ((int)c.V0 < 0)
                        {
                            uint negativeY = c.V0;
                            uint roundY = c.T2;
                            c.V0 = negativeY + roundY;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 10, c.V0, negativeY, roundY);
                        }
                        uint unshiftedY = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, unshiftedY);
                        uint originY = c.V1;
                        uint offsetY = c.V0;
                        c.V0 = originY + offsetY;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, originY, offsetY);
                        memory.WriteU16(c.T1 + 2, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.T1 + 2, c.V0);
                        // All three input pointers move on by one 4-byte entry; this path is the
                        // only one that steps A3 through the factor array.
                        uint previousA3 = c.A3;
                        c.A3 = c.A3 + 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, previousA3);
                        uint previousA1 = c.A1;
                        c.A1 = c.A1 + 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, previousA1);
                        uint previousA2 = c.A2;
                        c.A2 = c.A2 + 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 4, c.A2, previousA2);
                        uint previousIndex = c.T0;
                        c.T0 = c.T0 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 1, c.T0, previousIndex);
                        uint index = c.T0;
                        uint count = c.T3;
                        // A signed compare of the incremented index against the count stops the
                        // loop after exactly count pairs.
                        c.V0 = (uint)((int)index < (int)count ? 1u : 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 11, c.V0, index, count);
                        // The loop breaks before the T1 increment, and the increment after the
                        // loop makes up for it, leaving T1 at A0 + 4 * count.
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        uint previousT1 = c.T1;
                        c.T1 = c.T1 + 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 4, c.T1, previousT1);
                    }
                    uint lastT1 = c.T1;
                    c.T1 = c.T1 + 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 4, c.T1, lastT1);
                }
            }
            else
            {
                // With a zero flag, a single factor is read once, before the count check, and
                // reused for every pair. A3 is then free to hold the rounding constant.
                c.A0 = memory.ReadU32(c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A3, c.A0);
                if ((int)c.T3 <= 0)
                {
                    c.T0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(8, 0, c.T0);
                }
                else
                {
                    c.T0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(8, 0, c.T0);
                    uint zero = 0u;
                    // From here on A3 holds 0xFFFF instead of the factor pointer.
                    c.A3 = 65535u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 0, 65535, c.A3, zero);
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = (uint)(short)memory.ReadU16(c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2, c.V0);
                        c.V1 = (uint)(short)memory.ReadU16(c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A1, c.V1);
                        uint endX = c.V0;
                        uint startX = c.V1;
                        c.V0 = endX - startX;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, endX, startX);
                        // The interpolation matches the per-pair path, except that the factor in
                        // A0 never changes between pairs.
                        uint factorX = c.A0;
                        uint deltaX = c.V0;
                        long productX = (long)(int)factorX * (long)(int)deltaX;
                        c.LO = (uint)productX;
                        c.HI = (uint)(productX >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, factorX, deltaX, signed: true);
                        c.V1 = memory.ReadU16(c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A1, c.V1);
                        c.V0 = c.LO;
                        if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                        if ((int)c.V0 < 0)
                        {
                            uint negativeX = c.V0;
                            uint roundX = c.A3;
                            c.V0 = negativeX + roundX;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, negativeX, roundX);
                        }
                        uint unshiftedX = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, unshiftedX);
                        uint originX = c.V1;
                        uint offsetX = c.V0;
                        c.V0 = originX + offsetX;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, originX, offsetX);
                        memory.WriteU16(c.T1, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.T1, c.V0);
                        c.V0 = (uint)(short)memory.ReadU16(c.A2 + 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 + 2, c.V0);
                        c.V1 = (uint)(short)memory.ReadU16(c.A1 + 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A1 + 2, c.V1);
                        uint endY = c.V0;
                        uint startY = c.V1;
                        c.V0 = endY - startY;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, endY, startY);
                        uint factorY = c.A0;
                        uint deltaY = c.V0;
                        long productY = (long)(int)factorY * (long)(int)deltaY;
                        c.LO = (uint)productY;
                        c.HI = (uint)(productY >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, factorY, deltaY, signed: true);
                        c.V1 = memory.ReadU16(c.A1 + 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A1 + 2, c.V1);
                        c.V0 = c.LO;
                        if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                        if ((int)c.V0 < 0)
                        {
                            uint negativeY = c.V0;
                            uint roundY = c.A3;
                            c.V0 = negativeY + roundY;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, negativeY, roundY);
                        }
                        uint unshiftedY = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, unshiftedY);
                        uint originY = c.V1;
                        uint offsetY = c.V0;
                        c.V0 = originY + offsetY;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, originY, offsetY);
                        memory.WriteU16(c.T1 + 2, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.T1 + 2, c.V0);
                        // A3 is not advanced in this path, since it holds the rounding constant.
                        uint previousA1 = c.A1;
                        c.A1 = c.A1 + 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, previousA1);
                        uint previousA2 = c.A2;
                        c.A2 = c.A2 + 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 4, c.A2, previousA2);
                        uint previousIndex = c.T0;
                        c.T0 = c.T0 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 1, c.T0, previousIndex);
                        uint index = c.T0;
                        uint count = c.T3;
                        c.V0 = (uint)((int)index < (int)count ? 1u : 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 11, c.V0, index, count);
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        uint previousT1 = c.T1;
                        c.T1 = c.T1 + 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 4, c.T1, previousT1);
                    }
                    uint lastT1 = c.T1;
                    c.T1 = c.T1 + 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 4, c.T1, lastT1);
                    // This exit skips the final poll that the other exits reach.
                    return;
                }
            }
            // This poll is reached by the per-pair path, and by either path when the count is zero
            // or less.
            Interrupts.Poll(c, m);
        }

        /// <summary>
        /// Dispatches through hook slot 1464. A registered delegate fully replaces the original,
        /// which is then not called. With no hook set, Sky_InitStars__Fv_Orig runs with the same
        /// context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(1464)]
        public static void Sky_InitStars__Fv(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var hookSlot = __HookSlots[1464];
            if (hookSlot != null)
            {
                hookSlot(c, m);
                return;
            }
            Sky_InitStars__Fv_Orig(c, m);
        }
    }
}
