/*
 * Chooses how to locate a position record (A1) relative to a coordinate (A0), working on emulated
 * CPU registers and memory and mirroring each step to the PGXP tracker when tracking is on. If the
 * third argument is zero, it resets several fields of the record and calls FindClosestSlice.
 * Otherwise, if the record's word at offset 120 is nonzero, it tests the coordinate against the
 * four edges of the quad stored in the record, and calls FindClosestQuad only when that test
 * fails. S0–S3 and RA are kept in a 40-byte stack frame for the whole call.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BWorldSm_FindClosestQuadRez__FP8coorddefP12BWorldSm_Posi_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            // Computes the side of one quad edge the position lies on; the result is left in S0.
            void EdgeSide(uint p, uint q, uint r, uint s, uint firstReturn, uint secondReturn)
            {
                // The corners are word pairs in the record at offsets 8/16, 20/28, 32/40 and
                // 44/52. The coordinate supplies its two components from offsets 0 and 8. The
                // result is the 2D cross product (P−Q)×(C−Q) for the edge from corner Q (q, r) to
                // corner P (p, s).
                c.V1 = mem.ReadU32(c.S1 + p);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + p, c.V1);
                c.A0 = mem.ReadU32(c.S1 + q);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + q, c.A0);
                c.V0 = mem.ReadU32(c.S2 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 8u, c.V0);
                c.A1 = mem.ReadU32(c.S1 + r);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + r, c.A1);
                uint lhs = c.V1, rhs = c.A0;
                c.A0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 3, 4, c.A0, lhs, rhs);
                lhs = c.V0; rhs = c.A1;
                c.A1 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 5, c.A1, lhs, rhs);
                c.RA = firstReturn;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // fixedmult multiplies A0 by A1 and leaves the product in V0. The product is
                // copied to S0 because the second call overwrites V0.
                fixedmult(c, m);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                c.A2 = mem.ReadU32(c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S2, c.A2);
                c.A0 = mem.ReadU32(c.S1 + q);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + q, c.A0);
                c.V1 = mem.ReadU32(c.S1 + s);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + s, c.V1);
                c.A1 = mem.ReadU32(c.S1 + r);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + r, c.A1);
                lhs = c.A2; rhs = c.A0;
                c.A0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 6, 4, c.A0, lhs, rhs);
                lhs = c.V1; rhs = c.A1;
                c.A1 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 3, 5, c.A1, lhs, rhs);
                c.RA = secondReturn;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                // The sign of the difference says which side of the edge the coordinate lies on.
                // For example, products 5 and 9 give S0 = −4, which counts as inside.
                lhs = c.S0; rhs = c.V0;
                c.S0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, lhs, rhs);
            }

            // The frame holds RA at +32 and S3, S2, S1, S0 at +28 down to +16. The same slots are
            // restored before returning.
            uint oldSp = c.SP;
            c.SP = c.SP - 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-40), c.SP, oldSp);
            mem.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            mem.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            c.V0 = 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.SP + 32u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32u, c.RA);
            mem.WriteU32(c.SP + 28u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);

            // Byte 91 is set to 3 on every path. Only the zero-argument branch later clears it.
            mem.WriteU8(c.S1 + 91u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 91u, c.V0);

            // The third argument is still untouched in A2 here, so it selects the reset-and-slice
            // path or the quad path.
            if (c.A2 == 0u)
            {
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                c.A1 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8(c.A1 + 118u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 118u, c.V0);
                mem.WriteU8(c.A1 + 119u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 119u, c.V0);
                // Only the low byte of this all-ones value is stored, so byte 116 becomes 0xFF.
                c.V0 = 4294967295u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU32(c.A1 + 128u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 128u, 0u);
                mem.WriteU32(c.A1 + 120u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 120u, 0u);
                mem.WriteU8(c.A1 + 116u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 116u, c.V0);
                mem.WriteU8(c.A1 + 91u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 91u, 0u);
                c.RA = 2148009624u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // FindClosestSlice receives the same coordinate and record pointers that this
                // method was given.
                BWorldSm_FindClosestSlice__FP8coorddefP12BWorldSm_Pos(c, m);
            }
            else
            {
                // A zero word at offset 120 skips the edge tests entirely and goes straight to
                // FindClosestQuad.
                c.V1 = mem.ReadU32(c.S1 + 120u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 120u, c.V1);
                c.V0 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8(c.S1 + 118u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 118u, c.V0);

                // This flag stays true unless all four edge tests place the coordinate inside the
                // stored quad.
                bool searchQuad = true;
                if (c.V1 != 0u)
                {
                    c.S3 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
                    EdgeSide(20u, 32u, 40u, 28u, 2148009284u, 2148009316u);
                    // Each further edge is tested only while the previous result is ≤ 0. Any
                    // positive result leaves S3 at 0, which means outside.
                    if ((int)c.S0 <= 0)
                    {
                        EdgeSide(8u, 20u, 28u, 16u, 2148009356u, 2148009388u);
                        if ((int)c.S0 <= 0)
                        {
                            EdgeSide(32u, 44u, 52u, 40u, 2148009428u, 2148009460u);
                            if ((int)c.S0 <= 0)
                            {
                                EdgeSide(44u, 8u, 16u, 52u, 2148009500u, 2148009532u);
                                uint side = c.S0;
                                // S3 becomes 1 only when this fourth result is also ≤ 0. It
                                // therefore records that all four edges passed.
                                c.S3 = (uint)(((int)c.S0 < 1) ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(19, 16, (short)1, c.S3, side);
                            }
                        }
                    }

                    // V0 is zeroed here. When the coordinate is inside the quad, no call follows,
                    // so the method returns with V0 = 0.
                    c.V0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    if (c.S3 != 0u)
                    {
                        // When the coordinate is inside the current quad, bytes 89 and 88 are
                        // cleared and no new search is made.
                        mem.WriteU8(c.S1 + 89u, (byte)0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 89u, 0u);
                        mem.WriteU8(c.S1 + 88u, (byte)0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 88u, 0u);
                        searchQuad = false;
                    }
                }

                // This search is reached when offset 120 is zero or when the edge tests fail.
                if (searchQuad)
                {
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                    c.RA = 2148009572u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    FindClosestQuad__FP8coorddefP12BWorldSm_Pos(c, m);
                }
            }

            // The saved registers are restored in any order, since each one has its own slot. SP
            // is raised last so the frame stays valid while it is read.
            c.RA = mem.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32u, c.RA);
            c.S3 = mem.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
            c.S2 = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            oldSp = c.SP;
            c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, oldSp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(619)]
        public static void BWorldSm_FindClosestQuadMaxIterations__FP8coorddefP12BWorldSm_Posi(CpuContext c, IMemory m)
        {
            // A hook registered in slot 619 fully replaces the default body. When the slot is
            // empty, the default body runs with the same context and memory.
            var __hook = __HookSlots[619];
            if (__hook != null) { __hook(c, m); return; }
            BWorldSm_FindClosestQuadMaxIterations__FP8coorddefP12BWorldSm_Posi_Orig(c, m);
        }
    }
}
