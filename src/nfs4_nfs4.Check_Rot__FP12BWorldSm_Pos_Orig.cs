/*
 * Rebuilds two unit vectors for the structure that A0 points at, using four 3D points of 32-bit
 * words at offsets +8, +20, +32 and +44, and stores them in that structure. The work runs only
 * when the signed halfword at +4 differs from the signed byte at +91 and NormalCache_FindEntry
 * does not return exactly 1 in V0. Two edge vectors are built in the stack frame and passed to
 * crossproduct, with +92 as its third argument. The vectors at +92 and +104 are then normalized
 * with Math_NormalizeVector, and NormalCache_AddEntry is called with the structure. Every path
 * ends by copying the sign-extended +91 byte into +4, so a repeat call with an unchanged +91 skips
 * the work.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Follows MIPS conventions on the emulated CPU context: A0 carries the structure pointer,
        /// and SP must leave room for a 64-byte frame below it. The caller's S0, S1, S2 and RA are
        /// restored before return, while V0, V1, A0-A3, T0 and T1 may be left changed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Check_Rot__FP12BWorldSm_Pos_Orig(CpuContext c, IMemory m)
        {
            // All memory access goes through the PSMemory view; the cast assumes the IMemory
            // passed in is one.
            var b = (PSMemory)m;
            uint prev;
            // Opens a 64-byte frame. Words at SP+16..24 and SP+32..40 hold the two edge vectors,
            // and SP+48..60 hold the saved S0, S1, S2 and RA.
            prev = c.SP;
            c.SP = (uint)(c.SP - 64);
            // Each Pgxp call mirrors the register or memory step just before it, and runs only
            // when CpuTracking is on.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -64, c.SP, prev);
            b.WriteU32((c.SP + 48), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 48, c.S0);
            // S0 keeps the structure pointer across the calls below, because A0 is reused for each
            // call's arguments.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            b.WriteU32((c.SP + 60), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 60, c.RA);
            b.WriteU32((c.SP + 56), c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 56, c.S2);
            b.WriteU32((c.SP + 52), c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 52, c.S1);
            // Both values are sign-extended before the compare, so a halfword 0xFFFE (-2) equals a
            // byte 0xFE (-2).
            c.V1 = (uint)(short)b.ReadU16((uint)(c.S0 + 4));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 4, c.V1);
            c.V0 = (uint)(sbyte)b.ReadU8((uint)(c.S0 + 91));
            // Byte loads are not tracked, so the destination register is marked invalid in Pgxp
            // instead.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // When they match, nothing is recomputed and control goes straight to the final copy
            // of +91 into +4.
            if (c.V1 != c.V0)
            {
                // RA gets a fixed value before each call, as a MIPS call sets its link register;
                // the caller's RA comes back from SP+60 at the end.
                c.RA = (uint)(2148011072);
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // A0 still holds the structure pointer from entry, so the lookup is made on the
                // same structure.
                NormalCache_FindEntry__FP12BWorldSm_Pos(c, m);
                prev = c.V0;
                // V0 ^ 1 is zero only when the lookup returned exactly 1, and then the rebuild is
                // skipped. Any other result, 0 included, goes on to rebuild the vectors.
                c.V0 = c.V0 ^ 1;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, prev);
                if (c.V0 == 0)
                {
                    c.V0 = 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // The +91 byte is read again after the call and compared with 3. The value 3
                    // selects the plain pair of edges in the else branch; any other value selects
                    // the blended pair here.
                    c.V1 = (uint)(sbyte)b.ReadU8((uint)(c.S0 + 91));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    if (c.V1 != c.V0)
                    {
                        // Blended edges, with P0..P3 the points at +8, +20, +32 and +44. The first
                        // vector at SP+32 is (P2 - P3) + (P1 - P0)/8, and the second at SP+16 is
                        // (P0 - P3) + (P1 - P2)/8. Each block below does one component. For
                        // example, P0.x=100, P1.x=180, P2.x=500, P3.x=300 gives first x = 200 +
                        // 80/8 = 210.
                        c.V0 = 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.V1 = b.ReadU32((uint)(c.S0 + 32));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 32, c.V1);
                        c.V0 = b.ReadU32((uint)(c.S0 + 44));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 44, c.V0);
                        // The partial difference is written to the frame first and then
                        // overwritten with the full sum once the /8 term is ready.
                        c.A0 = c.V1 - c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 3, 2, c.A0, c.V1, c.V0);
                        b.WriteU32((c.SP + 32), c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 32, c.A0);
                        c.V1 = b.ReadU32((uint)(c.S0 + 20));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 20, c.V1);
                        c.V0 = b.ReadU32((uint)(c.S0 + 8));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 8, c.V0);
                        prev = c.V0;
                        c.V0 = c.V1 - c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, c.V1, prev);
                        // Adding 7 to a negative difference before the arithmetic shift makes the
                        // /8 round toward zero. For example, -9 gives (-9+7)>>3 = -1 rather than
                        // -9>>3 = -2, while 9 gives 1.
                        if ((int)(c.V0) < 0)
                        {
                            prev = c.V0;
                            c.V0 = c.V0 + 7;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 7, c.V0, prev);
                        }
                        prev = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 3, c.V0, prev);
                        prev = c.V0;
                        c.V0 = c.A0 + c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, c.A0, prev);
                        b.WriteU32((c.SP + 32), c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32, c.V0);
                        // Y component of the first blended vector: (P2.y - P3.y) + (P1.y -
                        // P0.y)/8, stored at SP+36.
                        c.V1 = b.ReadU32((uint)(c.S0 + 36));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 36, c.V1);
                        c.V0 = b.ReadU32((uint)(c.S0 + 48));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 48, c.V0);
                        c.A0 = c.V1 - c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 3, 2, c.A0, c.V1, c.V0);
                        b.WriteU32((c.SP + 36), c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 36, c.A0);
                        c.V1 = b.ReadU32((uint)(c.S0 + 24));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 24, c.V1);
                        c.V0 = b.ReadU32((uint)(c.S0 + 12));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 12, c.V0);
                        prev = c.V0;
                        c.V0 = c.V1 - c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, c.V1, prev);
                        if ((int)(c.V0) < 0)
                        {
                            prev = c.V0;
                            c.V0 = c.V0 + 7;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 7, c.V0, prev);
                        }
                        prev = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 3, c.V0, prev);
                        prev = c.V0;
                        c.V0 = c.A0 + c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, c.A0, prev);
                        b.WriteU32((c.SP + 36), c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 36, c.V0);
                        // Z component of the first blended vector: (P2.z - P3.z) + (P1.z -
                        // P0.z)/8, stored at SP+40.
                        c.V1 = b.ReadU32((uint)(c.S0 + 40));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 40, c.V1);
                        c.V0 = b.ReadU32((uint)(c.S0 + 52));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 52, c.V0);
                        c.A0 = c.V1 - c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 3, 2, c.A0, c.V1, c.V0);
                        b.WriteU32((c.SP + 40), c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 40, c.A0);
                        c.V1 = b.ReadU32((uint)(c.S0 + 28));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 28, c.V1);
                        c.V0 = b.ReadU32((uint)(c.S0 + 16));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 16, c.V0);
                        prev = c.V0;
                        c.V0 = c.V1 - c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, c.V1, prev);
                        if ((int)(c.V0) < 0)
                        {
                            prev = c.V0;
                            c.V0 = c.V0 + 7;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 7, c.V0, prev);
                        }
                        prev = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 3, c.V0, prev);
                        prev = c.V0;
                        c.V0 = c.A0 + c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, c.A0, prev);
                        b.WriteU32((c.SP + 40), c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 40, c.V0);
                        // The second blended vector starts here, with x = (P0.x - P3.x) + (P1.x -
                        // P2.x)/8 stored at SP+16.
                        c.V1 = b.ReadU32((uint)(c.S0 + 8));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 8, c.V1);
                        c.V0 = b.ReadU32((uint)(c.S0 + 44));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 44, c.V0);
                        c.A0 = c.V1 - c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 3, 2, c.A0, c.V1, c.V0);
                        b.WriteU32((c.SP + 16), c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 16, c.A0);
                        c.V1 = b.ReadU32((uint)(c.S0 + 20));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 20, c.V1);
                        c.V0 = b.ReadU32((uint)(c.S0 + 32));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 32, c.V0);
                        prev = c.V0;
                        c.V0 = c.V1 - c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, c.V1, prev);
                        if ((int)(c.V0) < 0)
                        {
                            prev = c.V0;
                            c.V0 = c.V0 + 7;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 7, c.V0, prev);
                        }
                        prev = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 3, c.V0, prev);
                        prev = c.V0;
                        c.V0 = c.A0 + c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, c.A0, prev);
                        b.WriteU32((c.SP + 16), c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                        // Y of the second vector: (P0.y - P3.y) + (P1.y - P2.y)/8, stored at
                        // SP+20.
                        c.V1 = b.ReadU32((uint)(c.S0 + 12));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 12, c.V1);
                        c.V0 = b.ReadU32((uint)(c.S0 + 48));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 48, c.V0);
                        c.A0 = c.V1 - c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 3, 2, c.A0, c.V1, c.V0);
                        b.WriteU32((c.SP + 20), c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 20, c.A0);
                        c.V1 = b.ReadU32((uint)(c.S0 + 24));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 24, c.V1);
                        c.V0 = b.ReadU32((uint)(c.S0 + 36));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 36, c.V0);
                        prev = c.V0;
                        c.V0 = c.V1 - c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, c.V1, prev);
                        if ((int)(c.V0) < 0)
                        {
                            prev = c.V0;
                            c.V0 = c.V0 + 7;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 7, c.V0, prev);
                        }
                        prev = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 3, c.V0, prev);
                        prev = c.V0;
                        c.V0 = c.A0 + c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, c.A0, prev);
                        b.WriteU32((c.SP + 20), c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
                        // Z of the second vector is computed the same way but is left in V0. The
                        // store after the branches puts it at SP+24.
                        c.V1 = b.ReadU32((uint)(c.S0 + 16));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 16, c.V1);
                        c.V0 = b.ReadU32((uint)(c.S0 + 52));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 52, c.V0);
                        c.A0 = c.V1 - c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 3, 2, c.A0, c.V1, c.V0);
                        b.WriteU32((c.SP + 24), c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 24, c.A0);
                        c.V1 = b.ReadU32((uint)(c.S0 + 28));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 28, c.V1);
                        c.V0 = b.ReadU32((uint)(c.S0 + 40));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 40, c.V0);
                        prev = c.V0;
                        c.V0 = c.V1 - c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, c.V1, prev);
                        if ((int)(c.V0) < 0)
                        {
                            prev = c.V0;
                            c.V0 = c.V0 + 7;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 7, c.V0, prev);
                        }
                        prev = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 3, c.V0, prev);
                        prev = c.V0;
                        c.V0 = c.A0 + c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, c.A0, prev);
                    }
                    else
                    {
                        // With +91 equal to 3, the /8 blend is not used. The first vector is P1 -
                        // P0 at SP+32, and the second is P1 - P2 at SP+16.
                        c.V0 = b.ReadU32((uint)(c.S0 + 20));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 20, c.V0);
                        c.V1 = b.ReadU32((uint)(c.S0 + 8));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 8, c.V1);
                        prev = c.V0;
                        c.V0 = c.V0 - c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1);
                        b.WriteU32((c.SP + 32), c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32, c.V0);
                        c.V0 = b.ReadU32((uint)(c.S0 + 24));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 24, c.V0);
                        c.V1 = b.ReadU32((uint)(c.S0 + 12));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 12, c.V1);
                        prev = c.V0;
                        c.V0 = c.V0 - c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1);
                        b.WriteU32((c.SP + 36), c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 36, c.V0);
                        c.V0 = b.ReadU32((uint)(c.S0 + 28));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 28, c.V0);
                        c.V1 = b.ReadU32((uint)(c.S0 + 16));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 16, c.V1);
                        prev = c.V0;
                        c.V0 = c.V0 - c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1);
                        b.WriteU32((c.SP + 40), c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 40, c.V0);
                        c.V0 = b.ReadU32((uint)(c.S0 + 20));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 20, c.V0);
                        c.V1 = b.ReadU32((uint)(c.S0 + 32));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 32, c.V1);
                        prev = c.V0;
                        c.V0 = c.V0 - c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1);
                        b.WriteU32((c.SP + 16), c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                        c.V0 = b.ReadU32((uint)(c.S0 + 24));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 24, c.V0);
                        c.V1 = b.ReadU32((uint)(c.S0 + 36));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 36, c.V1);
                        prev = c.V0;
                        c.V0 = c.V0 - c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1);
                        b.WriteU32((c.SP + 20), c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
                        // Z of P1 - P2 stays in V0 for the shared store at SP+24, as in the other
                        // branch.
                        c.V0 = b.ReadU32((uint)(c.S0 + 28));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 28, c.V0);
                        c.V1 = b.ReadU32((uint)(c.S0 + 40));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 40, c.V1);
                        prev = c.V0;
                        c.V0 = c.V0 - c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1);
                    }
                    // Shared by both branches; this store completes the second vector.
                    b.WriteU32((c.SP + 24), c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
                    // A0 and A1 point at the two frame vectors. S1 and S2 hold +92 and +104 in
                    // callee-saved registers, so they keep their values across the calls that
                    // follow.
                    c.A0 = c.SP + 32;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 32, c.A0, c.SP);
                    c.S2 = c.S0 + 104;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 16, 104, c.S2, c.S0);
                    c.S1 = c.S0 + 92;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 16, 92, c.S1, c.S0);
                    c.A1 = c.SP + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, c.SP);
                    // The first vector is copied from the frame into +104..+112 before
                    // crossproduct runs, and it is normalized in place later.
                    c.A3 = b.ReadU32((uint)(c.SP + 32));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 32, c.A3);
                    c.T0 = b.ReadU32((uint)(c.SP + 36));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 36, c.T0);
                    c.T1 = b.ReadU32((uint)(c.SP + 40));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 40, c.T1);
                    b.WriteU32((c.S0 + 104), c.A3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.S0 + 104, c.A3);
                    b.WriteU32((c.S0 + 108), c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.S0 + 108, c.T0);
                    b.WriteU32((c.S0 + 112), c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.S0 + 112, c.T1);
                    // crossproduct is called with A0 = first vector, A1 = second vector and A2 =
                    // +92. The vector at +92 is normalized right after.
                    c.A2 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
                    c.RA = (uint)(2148011752);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    crossproduct(c, m);
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.RA = (uint)(2148011760);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Math_NormalizeVector__FP8coorddef(c, m);
                    // The word at +96 (S1+4) is compared, as a signed value, against 65535. Only
                    // values above 65535 are replaced: 70000 becomes 65529, while 65535 or any
                    // negative value is kept.
                    c.V1 = b.ReadU32((uint)(c.S1 + 4));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 4, c.V1);
                    c.V0 = 65535;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 65535, c.V0, 0);
                    prev = c.V0;
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, prev, c.V1);
                    if (c.V0 == 0)
                    {
                        // V0 is set to 65529 on both sides, but only the branch where the word
                        // exceeded 65535 writes it back to memory.
                        c.V0 = 65529;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 65529, c.V0, 0);
                    }
                    else
                    {
                        c.V0 = 65529;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 65529, c.V0, 0);
                        b.WriteU32((c.S1 + 4), c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 4, c.V0);
                    }
                    // Normalizes the copy of the first vector at +104.
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                    c.RA = (uint)(2148011792);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Math_NormalizeVector__FP8coorddef(c, m);
                    // NormalCache_AddEntry is called with the structure only after the vectors at
                    // +92 and +104 are final.
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = (uint)(2148011800);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    NormalCache_AddEntry__FP12BWorldSm_Pos(c, m);
                }
            }
            // Every path reaches this point. The +91 byte is sign-extended by shifting left 24 and
            // then arithmetically right 24, so 0xFE becomes -2. It is stored as the halfword at
            // +4, so the check on entry matches on the next call until +91 changes.
            c.V0 = b.ReadU8((uint)(c.S0 + 91));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            prev = c.V0;
            c.V0 = c.V0 << 24;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, prev);
            prev = c.V0;
            c.V0 = (uint)((int)c.V0 >> 24);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, prev);
            b.WriteU16((uint)(c.S0 + 4), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 4, c.V0);
            // Restores RA, S2, S1 and S0 from the frame, then releases the 64 bytes, so the caller
            // sees its callee-saved registers and stack unchanged.
            c.RA = b.ReadU32((uint)(c.SP + 60));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 60, c.RA);
            c.S2 = b.ReadU32((uint)(c.SP + 56));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 56, c.S2);
            c.S1 = b.ReadU32((uint)(c.SP + 52));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 52, c.S1);
            c.S0 = b.ReadU32((uint)(c.SP + 48));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 48, c.S0);
            prev = c.SP;
            c.SP = c.SP + 64;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 64, c.SP, prev);
            return;
        }
    }
}
