/*
 * Averages two vertex records field by field into a third, and picks a level from 0 to 3 by
 * comparing the smallest of four vertex values, plus an offset, against fixed thresholds. Each
 * method takes arguments from the CpuContext registers (A0–A3, plus the stack slot at SP+16) and
 * works on memory through PSMemory. The level is returned in V0. The two public entry points first
 * check their slot in __HookSlots and run that delegate instead of the built-in body when one is
 * set. When Pgxp.CpuTracking is on, every load, arithmetic step and store is also reported to
 * PgxpCpu, passing the MIPS register numbers involved (2 for V0, 3 for V1, 5 to 8 for A1, A2, A3
 * and T0).
 */
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Writes the midpoint of the records at A1 and A2 into the record at A0. The signed
        /// halfwords at offsets 0, 2 and 4 and the bytes at 6 and 7 are averaged with rounding up.
        /// The bytes at 12, 13 and 14 are averaged with truncation. Bytes 8 to 11, and anything
        /// past 14, are left untouched in the destination, so they keep whatever they held before.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DrawW_DivVertice__FP12Draw_SVertexN20_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The cast throws InvalidCastException if m is not a PSMemory, so callers must pass
            // that concrete memory type.
            var memory = (RecompOne.Runtime.Memory.PSMemory)m;
            // Halfwords are sign-extended before the sum, so negative values average correctly
            // instead of being treated as large unsigned numbers.
            c.V0 = (uint)((short)memory.ReadU16(c.A1));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.A1, c.V0);
            c.V1 = (uint)((short)memory.ReadU16(c.A2));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.A2, c.V1);

            uint temp_v0 = c.V0;
            c.V0 += c.V1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, temp_v0, c.V1);

            temp_v0 = c.V0;
            c.V0 += 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)1, c.V0, temp_v0);

            temp_v0 = c.V0;
            // This computes (a+b+1)>>1 with an arithmetic shift, so halves round toward positive.
            // For example, 3 and 4 give 8>>1 = 4, and -3 and -4 give -6>>1 = -3. The result always
            // fits back into 16 bits: two values of -32768 give -65535>>1 = -32768.
            c.V0 = (uint)(((int)c.V0) >> 1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 1, c.V0, temp_v0);

            // Only the low 16 bits are stored, and the source fields sit at the same offsets as
            // the destination fields.
            memory.WriteU16(c.A0, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.A0, c.V0);

            // The same rounded midpoint is computed for the halfword at offset 2.
            c.V0 = (uint)((short)memory.ReadU16(c.A1 + 2));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.A1 + 2, c.V0);
            c.V1 = (uint)((short)memory.ReadU16(c.A2 + 2));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.A2 + 2, c.V1);

            temp_v0 = c.V0;
            c.V0 += c.V1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, temp_v0, c.V1);

            temp_v0 = c.V0;
            c.V0 += 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)1, c.V0, temp_v0);

            temp_v0 = c.V0;
            c.V0 = (uint)(((int)c.V0) >> 1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 1, c.V0, temp_v0);

            memory.WriteU16(c.A0 + 2, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.A0 + 2, c.V0);

            // The same rounded midpoint is computed for the halfword at offset 4.
            c.V0 = (uint)((short)memory.ReadU16(c.A1 + 4));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.A1 + 4, c.V0);
            c.V1 = (uint)((short)memory.ReadU16(c.A2 + 4));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.A2 + 4, c.V1);

            temp_v0 = c.V0;
            c.V0 += c.V1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, temp_v0, c.V1);

            temp_v0 = c.V0;
            c.V0 += 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)1, c.V0, temp_v0);

            temp_v0 = c.V0;
            c.V0 = (uint)(((int)c.V0) >> 1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 1, c.V0, temp_v0);

            memory.WriteU16(c.A0 + 4, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.A0 + 4, c.V0);

            // Bytes are zero-extended, and the tracker keeps no byte values, so the V0 and V1
            // registers are invalidated instead of tracked.
            c.V0 = memory.ReadU8(c.A1 + 6);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            c.V1 = memory.ReadU8(c.A2 + 6);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);

            temp_v0 = c.V0;
            c.V0 += c.V1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, temp_v0, c.V1);

            temp_v0 = c.V0;
            c.V0 += 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)1, c.V0, temp_v0);

            temp_v0 = c.V0;
            // With +1 rounding the largest case is 255+255+1 = 511, and 511>>1 = 255, so the
            // result still fits in a byte.
            c.V0 = (uint)(((int)c.V0) >> 1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 1, c.V0, temp_v0);

            // A byte store carries no tracked value, so the destination address is invalidated in
            // the tracker.
            memory.WriteU8(c.A0 + 6, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 6, c.V0);

            c.V0 = memory.ReadU8(c.A1 + 7);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            c.V1 = memory.ReadU8(c.A2 + 7);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);

            temp_v0 = c.V0;
            c.V0 += c.V1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, temp_v0, c.V1);

            temp_v0 = c.V0;
            c.V0 += 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)1, c.V0, temp_v0);

            temp_v0 = c.V0;
            c.V0 = (uint)(((int)c.V0) >> 1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 1, c.V0, temp_v0);

            memory.WriteU8(c.A0 + 7, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 7, c.V0);

            // Bytes 12 to 14 skip the +1, so they round down: 3 and 4 give 7>>1 = 3, whereas
            // offsets 6 and 7 would give 4.
            c.V0 = memory.ReadU8(c.A1 + 12);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            c.V1 = memory.ReadU8(c.A2 + 12);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);

            temp_v0 = c.V0;
            c.V0 += c.V1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, temp_v0, c.V1);

            temp_v0 = c.V0;
            c.V0 = (uint)(((int)c.V0) >> 1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 1, c.V0, temp_v0);

            memory.WriteU8(c.A0 + 12, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 12, c.V0);

            c.V0 = memory.ReadU8(c.A1 + 13);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            c.V1 = memory.ReadU8(c.A2 + 13);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);

            temp_v0 = c.V0;
            c.V0 += c.V1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, temp_v0, c.V1);

            temp_v0 = c.V0;
            c.V0 = (uint)(((int)c.V0) >> 1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 1, c.V0, temp_v0);

            memory.WriteU8(c.A0 + 13, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 13, c.V0);

            c.V0 = memory.ReadU8(c.A1 + 14);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            c.V1 = memory.ReadU8(c.A2 + 14);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);

            temp_v0 = c.V0;
            c.V0 += c.V1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, temp_v0, c.V1);

            temp_v0 = c.V0;
            c.V0 = (uint)(((int)c.V0) >> 1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 1, c.V0, temp_v0);

            memory.WriteU8(c.A0 + 14, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 14, c.V0);
        }

        /// <summary>
        /// Entry point for the level calculation. If hook slot 1380 holds a delegate, it runs with
        /// the same context and memory, and the built-in body is skipped.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(1380)]
        public static void DrawW_CalcSubdivision__FP25Draw_tGiveShelbyMoreCacheP12Draw_SVertexN31(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var hook = __HookSlots[1380];
            if (hook != null)
            {
                hook(c, m);
                return;
            }

            DrawW_CalcSubdivision__FP25Draw_tGiveShelbyMoreCacheP12Draw_SVertexN31_Orig(c, m);
        }

        /// <summary>
        /// Loads the signed halfword at offset 4 of the records at A1, A2 and A3, and of the record
        /// whose pointer is at SP+16. It keeps the smallest of the four, adds the halfword at
        /// A0+328, and maps the sum to a level in V0. A1, A2 and A3 are overwritten with the loaded
        /// values, so callers cannot rely on them afterwards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DrawW_CalcSubdivision__FP25Draw_tGiveShelbyMoreCacheP12Draw_SVertexN31_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var memory = (RecompOne.Runtime.Memory.PSMemory)m;
            c.A1 = (uint)((short)memory.ReadU16(c.A1 + 4));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(5, c.A1 + 4, c.A1);

            c.A2 = (uint)((short)memory.ReadU16(c.A2 + 4));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(6, c.A2 + 4, c.A2);

            // The fourth record pointer is read from the stack slot at SP+16, which is where a
            // fifth argument sits under the MIPS calling convention.
            c.V0 = memory.ReadU32(c.SP + 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.SP + 16, c.V0);

            c.A3 = (uint)((short)memory.ReadU16(c.A3 + 4));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(7, c.A3 + 4, c.A3);

            uint temp_a2 = c.A2;
            // Finds the minimum through chained compares, leaving the running minimum in A1. With
            // values 500, 300, 700 and 400, A1 becomes 300, then 700 and 400 fail the less-than
            // test, so the minimum stays 300.
            c.V1 = ((int)temp_a2 < (int)c.A1) ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(3, 6, 5, c.V1, temp_a2, c.A1);

            c.T0 = (uint)((short)memory.ReadU16(c.V0 + 4));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(8, c.V0 + 4, c.T0);

            if (c.V1 == 0)
            {
                uint temp_a3 = c.A3;
                c.V0 = ((int)temp_a3 < (int)c.A1) ? 1u : 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 7, 5, c.V0, temp_a3, c.A1);
            }
            else
            {
                uint temp_a3 = c.A3;
                c.V0 = ((int)temp_a3 < (int)c.A1) ? 1u : 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 7, 5, c.V0, temp_a3, c.A1);
                // The smaller value replaces A1, and the A3 comparison is redone against this new
                // minimum.
                c.A1 = c.A2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 6, c.A1);

                uint inner_temp_a3 = c.A3;
                c.V0 = ((int)inner_temp_a3 < (int)c.A1) ? 1u : 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 7, 5, c.V0, inner_temp_a3, c.A1);
            }

            uint temp_t0 = c.T0;
            uint branch_check2 = c.V0;
            if (branch_check2 == 0)
            {
                c.V0 = ((int)temp_t0 < (int)c.A1) ? 1u : 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 8, 5, c.V0, temp_t0, c.A1);
            }
            else
            {
                c.V0 = ((int)temp_t0 < (int)c.A1) ? 1u : 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 8, 5, c.V0, temp_t0, c.A1);
                c.A1 = c.A3;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 7, c.A1);

                temp_t0 = c.T0;
                c.V0 = ((int)temp_t0 < (int)c.A1) ? 1u : 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 8, 5, c.V0, temp_t0, c.A1);
            }

            // T0 replaces the minimum only when it is strictly smaller, so on a tie the earlier
            // value is kept, which gives the same number either way.
            if (c.V0 != 0)
            {
                c.A1 = c.T0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 8, c.A1);
            }

            // The offset is read from A0+328 and added to the minimum. The addition wraps in 32
            // bits rather than throwing.
            c.V0 = (uint)((short)memory.ReadU16(c.A0 + 328));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.A0 + 328, c.V0);

            uint add_temp_a1 = c.A1;
            c.A1 += c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(5, 5, 2, c.A1, add_temp_a1, c.V0);

            uint check_temp_a1 = c.A1;
            // The sum maps to these levels: 2049 and above gives 0, 1281 to 2048 gives 1, 513 to
            // 1280 gives 2, and anything below 513 (negatives included, since the compares are
            // signed) gives 3. For example, 300+250 = 550 gives level 2.
            c.V0 = ((int)c.A1 < 2049) ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 5, (short)2049, c.V0, check_temp_a1);

            if (c.V0 != 0)
            {
                uint inner_check = c.A1;
                c.V0 = ((int)c.A1 < 1281) ? 1u : 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 5, (short)1281, c.V0, inner_check);
            }
            else
            {
                uint inner_check = c.A1;
                c.V0 = ((int)c.A1 < 1281) ? 1u : 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 5, (short)1281, c.V0, inner_check);
                // A sum of 2049 or more returns level 0 at once.
                c.V0 = 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
                return;
            }

            // V0 being 0 here means the sum lies in 1281 to 2048, so control falls through to the
            // final assignment of 1.
            if (c.V0 == 0)
            {
                uint inner_check = c.A1;
                c.V1 = ((int)c.A1 < 513) ? 1u : 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(3, 5, (short)513, c.V1, inner_check);
            }
            else
            {
                uint inner_check = c.A1;
                c.V1 = ((int)c.A1 < 513) ? 1u : 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(3, 5, (short)513, c.V1, inner_check);
                // The sum is below 1281 here, so the 513 test alone decides between level 2 and
                // level 3.
                if (c.V1 == 0)
                {
                    c.V0 = 2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    return;
                }
                else
                {
                    c.V0 = 2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    // A sum below 513 gives level 3.
                    c.V0 = 3;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    return;
                }
            }
            // Level 1 is returned for sums from 1281 to 2048.
            c.V0 = 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        }

        /// <summary>
        /// Entry point for the facet subdivision. It follows the same dispatch as the level
        /// calculation, using hook slot 1381.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(1381)]
        public static void DrawW_SubdividFacet__FP25Draw_tGiveShelbyMoreCacheiP12Draw_SVertexN32ss(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // If a delegate is registered in slot 1381, it fully replaces the built-in body for
            // this call, because control returns right after it.
            var hook = __HookSlots[1381];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            DrawW_SubdividFacet__FP25Draw_tGiveShelbyMoreCacheiP12Draw_SVertexN32ss_Orig(c, m);
        }
    }
}
