/*
 * Computes, for a point and a record index, a dot product of the point's offset from a 32-byte
 * record against three signed bytes stored in that record, and returns it in V0. The caller passes
 * a pointer to three 32-bit coordinates in A0 and the record index in A1. The table base is read
 * from a fixed global address, the record's first three words are subtracted from the point, and
 * each offset and byte term is scaled before multiplying. Each public entry checks its hook slot
 * first, so a registered hook fully replaces the _Orig body. When PGXP tracking is on, every step
 * is mirrored to the tracker using MIPS register numbers (29 is SP).
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Dispatcher for slot 281: a registered hook runs instead of the body and returns straight
        /// away, so the hook must set V0 itself if callers expect a result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(281)]
        public static void AIPhysic_CalculateRoadPosition__FP8coorddefi(CpuContext c, IMemory m)
        {
            var h = __HookSlots[281];
            if (h != null) { h(c, m); return; }
            AIPhysic_CalculateRoadPosition__FP8coorddefi_Orig(c, m);
        }

        /// <summary>
        /// Register contract: A0 points to three consecutive words (x, y, z), A1 is the record
        /// index, and the result is left in V0. A0, A1, A2, A3, T0 to T2, V1, HI and LO are
        /// overwritten.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AIPhysic_CalculateRoadPosition__FP8coorddefi_Orig(CpuContext c, IMemory m)
        {
            PSMemory rdram = (PSMemory)m;
            uint spOrig;
            spOrig = c.SP;
            c.SP = (c.SP - 48u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-48), c.SP, spOrig); }
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // The unsigned add wraps, so adding 4294957748 to the upper constant acts as a small
            // negative offset. The word read there is the table's base pointer.
            c.V0 = rdram.ReadU32(c.V0 + 4294957748u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 4294957748u, c.V0); }
            uint a1Orig = c.A1;
            // Records are 32 bytes apart, so index 3 gives byte offset 96 from the base.
            c.A1 = c.A1 << 5;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 5, c.A1, a1Orig); }
            uint tmp_ffe5c4c0_1 = c.A1;
            uint tmp_ffe5c4c0_2 = c.V0;
            c.V0 = tmp_ffe5c4c0_1 + tmp_ffe5c4c0_2;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 5, 2, c.V0, tmp_ffe5c4c0_1, tmp_ffe5c4c0_2); }
            // Copies the record's first three words to the stack, and the subtractions below read
            // them back from there.
            c.T2 = rdram.ReadU32(c.V0 + 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.V0 + 0u, c.T2); }
            c.T3 = rdram.ReadU32(c.V0 + 4u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, c.V0 + 4u, c.T3); }
            c.T4 = rdram.ReadU32(c.V0 + 8u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(12, c.V0 + 8u, c.T4); }
            rdram.WriteU32(c.SP + 0u, c.T2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.SP + 0u, c.T2); }
            rdram.WriteU32(c.SP + 4u, c.T3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, c.SP + 4u, c.T3); }
            rdram.WriteU32(c.SP + 8u, c.T4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(12, c.SP + 8u, c.T4); }
            // Offset of the point from the record: dx = p.x - rec[0], then dy and dz the same way,
            // kept in A3, T0 and T1. The subtractions are 32-bit and wrap on overflow.
            c.V1 = rdram.ReadU32(c.A0 + 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 0u, c.V1); }
            c.V0 = rdram.ReadU32(c.SP + 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 0u, c.V0); }
            uint tmp_ffe5c4e4_3 = c.V1;
            uint tmp_ffe5c4e4_4 = c.V0;
            c.A3 = tmp_ffe5c4e4_3 - tmp_ffe5c4e4_4;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(7, 3, 2, c.A3, tmp_ffe5c4e4_3, tmp_ffe5c4e4_4); }
            rdram.WriteU32(c.SP + 16u, c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.SP + 16u, c.A3); }
            c.V1 = rdram.ReadU32(c.A0 + 4u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 4u, c.V1); }
            c.V0 = rdram.ReadU32(c.SP + 4u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 4u, c.V0); }
            uint tmp_ffe5c4f4_3 = c.V1;
            uint tmp_ffe5c4f4_4 = c.V0;
            c.T0 = tmp_ffe5c4f4_3 - tmp_ffe5c4f4_4;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(8, 3, 2, c.T0, tmp_ffe5c4f4_3, tmp_ffe5c4f4_4); }
            rdram.WriteU32(c.SP + 20u, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 20u, c.T0); }
            c.V1 = rdram.ReadU32(c.A0 + 8u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 8u, c.V1); }
            c.V0 = rdram.ReadU32(c.SP + 8u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 8u, c.V0); }
            c.A0 = 2148794368u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            // Reloads the same base pointer, so A1 below addresses the same record again for its
            // byte fields.
            c.A0 = rdram.ReadU32(c.A0 + 4294957748u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 + 4294957748u, c.A0); }
            uint tmp_ffe5c50c_5 = c.V1;
            uint tmp_ffe5c50c_6 = c.V0;
            c.T1 = tmp_ffe5c50c_5 - tmp_ffe5c50c_6;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(9, 3, 2, c.T1, tmp_ffe5c50c_5, tmp_ffe5c50c_6); }
            uint tmp_ffe5c510_2 = c.A1;
            uint tmp_ffe5c510_3 = c.A0;
            c.A1 = tmp_ffe5c510_2 + tmp_ffe5c510_3;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 4, c.A1, tmp_ffe5c510_2, tmp_ffe5c510_3); }
            rdram.WriteU32(c.SP + 24u, c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.SP + 24u, c.T1); }
            // The bytes at offsets 18, 19 and 20 are sign-extended, so each lies in -128..127.
            // After the shift by 9 the terms lie in -65536..65024.
            c.V1 = (uint)(sbyte)rdram.ReadU8(c.A1 + 18u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            uint tmp_ffe5c51c_2 = c.V1;
            c.V1 = c.V1 << 9;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 9, c.V1, tmp_ffe5c51c_2); }
            rdram.WriteU32(c.SP + 32u, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 32u, c.V1); }
            c.V0 = (uint)(sbyte)rdram.ReadU8(c.A1 + 19u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            uint tmp_ffe5c528_2 = c.V0;
            c.A0 = c.V0 << 9;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 2, 9, c.A0, tmp_ffe5c528_2); }
            rdram.WriteU32(c.SP + 36u, c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.SP + 36u, c.A0); }
            c.V0 = (uint)(sbyte)rdram.ReadU8(c.A1 + 20u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            uint tmp_ffe5c534_2 = c.V0;
            c.A2 = c.V0 << 9;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 2, 9, c.A2, tmp_ffe5c534_2); }
            // Every divide by 256 below uses the same pattern: a negative value gets 255 added
            // before the arithmetic shift by 8, so the quotient rounds toward zero. For example,
            // dx = -1000 gives -745 >> 8 = -3, whereas a plain shift would give -4. The byte terms
            // are multiples of 512, so they divide exactly, and byte -3 becomes -6.
            if ((int)c.V1 < 0) { uint tmp_ffe5c53c_1;
                rdram.WriteU32(c.SP + 40u, c.A2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.SP + 40u, c.A2); }
                tmp_ffe5c53c_1 = c.V1;
                c.V1 = c.V1 + 255u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)255, c.V1, tmp_ffe5c53c_1); } }
            else {
                rdram.WriteU32(c.SP + 40u, c.A2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.SP + 40u, c.A2); } }
            c.V0 = c.A3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 7, c.V0); }
            // Scales dx by 1/256 toward zero while V1 finishes scaling the first byte term. The
            // branch only chooses whether the 255 adjustment is needed.
            if ((int)c.V0 < 0) { uint tmp_ffe5c55c_1;
                tmp_ffe5c55c_1 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 8, c.V1, tmp_ffe5c55c_1); }
                tmp_ffe5c55c_1 = c.V0;
                c.V0 = c.V0 + 255u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)255, c.V0, tmp_ffe5c55c_1); } }
            else { uint tmp_ffe5c55c_1;
                tmp_ffe5c55c_1 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 8, c.V1, tmp_ffe5c55c_1); } }
            uint tmp_ffe5c570_3 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, tmp_ffe5c570_3); }
            uint tmp_ffe5c570_1 = c.V1;
            uint tmp_ffe5c570_2 = c.V0;
            // Signed 32x32 to 64-bit multiply as on the MIPS MULT instruction. HI receives the
            // upper word, but only LO is used, so the sum wraps if a product exceeds 32 bits. For
            // example, byte 10 (scaled to 20) times dx 51200 (scaled to 200) gives 4000.
            long tmp_ffe5c574_5 = (long)(int)tmp_ffe5c570_1 * (long)(int)tmp_ffe5c570_2;
            c.LO = (uint)(tmp_ffe5c574_5);
            c.HI = (uint)(tmp_ffe5c574_5 >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, c.HI, c.LO, tmp_ffe5c570_1, tmp_ffe5c570_2, true); }
            c.A1 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(5, c.A1, c.LO); }
            // Same pattern for the y terms: the second byte term is in A0 and dy is copied from
            // T0.
            if ((int)c.A0 < 0) { uint tmp_ffe5c580_1;
                c.V0 = c.T0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 8, c.V0); }
                tmp_ffe5c580_1 = c.A0;
                c.A0 = c.A0 + 255u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)255, c.A0, tmp_ffe5c580_1); } }
            else {
                c.V0 = c.T0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 8, c.V0); } }
            if ((int)c.V0 < 0) { uint tmp_ffe5c598_1;
                tmp_ffe5c598_1 = c.A0;
                c.V1 = (uint)((int)c.A0 >> 8);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 4, 8, c.V1, tmp_ffe5c598_1); }
                tmp_ffe5c598_1 = c.V0;
                c.V0 = c.V0 + 255u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)255, c.V0, tmp_ffe5c598_1); } }
            else { uint tmp_ffe5c598_1;
                tmp_ffe5c598_1 = c.A0;
                c.V1 = (uint)((int)c.A0 >> 8);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 4, 8, c.V1, tmp_ffe5c598_1); } }
            uint tmp_ffe5c5ac_3 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, tmp_ffe5c5ac_3); }
            uint tmp_ffe5c5ac_1 = c.V1;
            uint tmp_ffe5c5ac_2 = c.V0;
            long tmp_ffe5c5b0_5 = (long)(int)tmp_ffe5c5ac_1 * (long)(int)tmp_ffe5c5ac_2;
            c.LO = (uint)(tmp_ffe5c5b0_5);
            c.HI = (uint)(tmp_ffe5c5b0_5 >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, c.HI, c.LO, tmp_ffe5c5ac_1, tmp_ffe5c5ac_2, true); }
            c.A0 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 6, c.A0); }
            c.T2 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(10, c.T2, c.LO); }
            // Both branches form the partial sum x + y in V1. The negative branch also pre-adjusts
            // the third byte term in A0 ahead of its shift.
            if ((int)c.A0 < 0) { uint tmp_ffe5c5c0_1;
                tmp_ffe5c5c0_1 = c.A1;
                c.V1 = tmp_ffe5c5c0_1 + c.T2;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 5, 10, c.V1, tmp_ffe5c5c0_1, c.T2); }
                tmp_ffe5c5c0_1 = c.A0;
                c.A0 = c.A0 + 255u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)255, c.A0, tmp_ffe5c5c0_1); } }
            else {
                c.V1 = c.A1 + c.T2;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 5, 10, c.V1, c.A1, c.T2); } }
            c.V0 = c.T1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 9, c.V0); }
            // z terms: the third byte term is in A0 and dz is in T1, with the same
            // round-toward-zero scaling.
            if ((int)c.V0 < 0) { uint tmp_ffe5c5dc_1;
                tmp_ffe5c5dc_1 = c.A0;
                c.A0 = (uint)((int)c.A0 >> 8);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 8, c.A0, tmp_ffe5c5dc_1); }
                tmp_ffe5c5dc_1 = c.V0;
                c.V0 = c.V0 + 255u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)255, c.V0, tmp_ffe5c5dc_1); } }
            else { uint tmp_ffe5c5dc_1;
                tmp_ffe5c5dc_1 = c.A0;
                c.A0 = (uint)((int)c.A0 >> 8);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 8, c.A0, tmp_ffe5c5dc_1); } }
            uint tmp_ffe5c5f0_3 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, tmp_ffe5c5f0_3); }
            uint tmp_ffe5c5f0_1 = c.A0;
            uint tmp_ffe5c5f0_2 = c.V0;
            long tmp_ffe5c5f4_5 = (long)(int)tmp_ffe5c5f0_1 * (long)(int)tmp_ffe5c5f0_2;
            c.LO = (uint)(tmp_ffe5c5f4_5);
            c.HI = (uint)(tmp_ffe5c5f4_5 >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 2, c.HI, c.LO, tmp_ffe5c5f0_1, tmp_ffe5c5f0_2, true); }
            c.T2 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(10, c.T2, c.LO); }
            // Final result is (b18*2)*(dx/256) + (b19*2)*(dy/256) + (b20*2)*(dz/256), with each
            // division truncated toward zero and every step wrapping at 32 bits.
            c.V0 = c.V1 + c.T2;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 10, c.V0, c.V1, c.T2); }
            // Restores SP to the caller's value. Nothing else is restored, because the routine
            // saves no callee-saved registers.
            c.SP = (c.SP + 48u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)48, c.SP, c.SP - 48u); }
            return;
        }

        /// <summary>
        /// Dispatcher for slot 282, with the same rule: a registered hook replaces the _Orig call
        /// and nothing else runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(282)]
        public static void AIPhysic_GetDesiredVector__FP8Car_tObj(CpuContext c, IMemory m)
        {
            var h = __HookSlots[282];
            if (h != null) { h(c, m); return; }
            AIPhysic_GetDesiredVector__FP8Car_tObj_Orig(c, m);
        }

    }
}
