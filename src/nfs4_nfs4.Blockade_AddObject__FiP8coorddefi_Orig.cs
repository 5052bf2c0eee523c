/*
 * Builds a record on the stack and passes it to Object_AddCustomObject__FP9SceneElemi, and
 * provides a hookable entry point. Blockade_AddObject__FiP8coorddefi_Orig takes its inputs in A0,
 * A1 and A2. It gets an ID from Object_GetObjDefID__Fi and copies three words from the A1 pointer
 * into the record. It then calls BWorldSm_SetSlice and BWorldSm_FindClosestQuadRez on a scratch
 * buffer, copies two three-word vectors through that buffer, and adds their fixed-point cross
 * product as a third row. PlacePointOnRoad__FiP8coorddef runs the hook in slot 105 when one is
 * registered, and otherwise runs its _Orig routine. While Pgxp.CpuTracking is on, each register
 * and memory step is also reported to PgxpCpu, using register numbers such as 29 for SP, 31 for RA
 * and 16 to 19 for S0 to S3.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// The record starts at SP+16 and is filled at these offsets: +0 gets 0, +16..+24 get the
        /// coordinate from A1, +32..+64 get a 3x3 block of rows at SP+48, SP+60 and SP+72, +68 gets
        /// 1, +72 gets the A2 argument, +76 gets the ID, and +80 gets a constant.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Blockade_AddObject__FiP8coorddefi_Orig(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            uint origSp = c.SP;
            {
                var _a9080 = c.SP;
                // The 272-byte frame holds the record, a scratch buffer at SP+112 and the saved
                // registers at SP+248..264, which the epilogue reads back from the same slots.
                c.SP = _a9080 - 272;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(29, 29, -272, c.SP, _a9080);
            }
            // S0 to S3 and RA are saved here because they are reassigned below and must keep their
            // values across the calls.
            p.WriteU32(c.SP + 248, c.S0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(16, c.SP + 248, c.S0);
            { var _pgxpOld = c.S0; c.S0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0); }
            p.WriteU32(c.SP + 256, c.S2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(18, c.SP + 256, c.S2);
            { var _pgxpOld = c.S2; c.S2 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2); }
            p.WriteU32(c.SP + 252, c.S1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(17, c.SP + 252, c.S1);
            { var _pgxpOld = c.S1; c.S1 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 6, c.S1); }
            { var _pgxpOld = c.A0; c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0); }
            { var _pgxpOld = c.V0; c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); }
            p.WriteU32(c.SP + 264, c.RA);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(31, c.SP + 264, c.RA);
            p.WriteU32(c.SP + 260, c.S3);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(19, c.SP + 260, c.S3);
            // V0 was set to 1 just before this point and is stored at SP+84 (record +68) before
            // the first call overwrites V0.
            p.WriteU32(c.SP + 16, 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(0, c.SP + 16, 0);
            p.WriteU32(c.SP + 84, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.SP + 84, c.V0);
            { var _pgxpOld = c.RA; c.RA = 2147863696; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
            // A0 holds the A2 argument, copied at the move above. The returned V0 is stored at
            // SP+92 a few steps later, and no instruction changes V0 in between.
            Object_GetObjDefID__Fi(c, m);
            { var _pgxpOld = c.V1; c.V1 = 131072; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1); }
            {
                // The upper half 131072 and the low half 14614 are combined into one word, which
                // is stored at SP+96 (record +80).
                var _pgxpOld = c.V1;
                var _ra = c.V1;
                var _rhs = 14614u;
                c.V1 = c.V1 | _rhs;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Ori(3, 3, 14614, c.V1, _ra);
            }
            { var _pgxpOld = c.A0; c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0); }
            {
                // From here on S0 holds the scratch address SP+112, and the next three calls
                // receive it in A1 or A0. The first argument was moved into A0 just before, so it
                // is not lost.
                var _pgxpOld = c.S0;
                var _ra = c.SP;
                c.S0 = c.SP + 112;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(16, 29, 112, c.S0, _ra);
            }
            { var _pgxpOld = c.A1; c.A1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1); }
            p.WriteU32(c.SP + 92, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.SP + 92, c.V0);
            p.WriteU32(c.SP + 96, c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(3, c.SP + 96, c.V1);
            // Three words are copied from the A1 pointer into SP+32..40 (record +16..+24). S2
            // keeps the pointer itself for BWorldSm_FindClosestQuadRez.
            c.A3 = p.ReadU32(c.S2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(7, c.S2, c.A3);
            c.T0 = p.ReadU32(c.S2 + 4);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(8, c.S2 + 4, c.T0);
            c.T1 = p.ReadU32(c.S2 + 8);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(9, c.S2 + 8, c.T1);
            p.WriteU32(c.SP + 32, c.A3);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(7, c.SP + 32, c.A3);
            p.WriteU32(c.SP + 36, c.T0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(8, c.SP + 36, c.T0);
            p.WriteU32(c.SP + 40, c.T1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(9, c.SP + 40, c.T1);
            // The A2 argument is stored at record +72. After this, S1 can be reused as a row
            // pointer.
            p.WriteU32(c.SP + 88, c.S1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(17, c.SP + 88, c.S1);
            { var _pgxpOld = c.RA; c.RA = 2147863756; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
            // A0 is the first argument and A1 is the scratch buffer at SP+112.
            BWorldSm_SetSlice__FiP12BWorldSm_Pos(c, m);
            { var _pgxpOld = c.A0; c.A0 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0); }
            { var _pgxpOld = c.A1; c.A1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1); }
            { var _pgxpOld = c.A2; c.A2 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2); }
            { var _pgxpOld = c.RA; c.RA = 2147863772; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
            // A0 is the A1 pointer, A1 is the same scratch buffer, and A2 is 1.
            BWorldSm_FindClosestQuadRez__FP8coorddefP12BWorldSm_Posi(c, m);
            { var _pgxpOld = c.A0; c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0); }
            { var _pgxpOld = c.RA; c.RA = 2147863780; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
            // The returned V0 is used as a pointer, and three words are copied from it into
            // SP+60..68, the second row.
            func_80080F44(c, m);
            c.A3 = p.ReadU32(c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(7, c.V0, c.A3);
            c.T0 = p.ReadU32(c.V0 + 4);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(8, c.V0 + 4, c.T0);
            c.T1 = p.ReadU32(c.V0 + 8);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(9, c.V0 + 8, c.T1);
            p.WriteU32(c.SP + 60, c.A3);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(7, c.SP + 60, c.A3);
            p.WriteU32(c.SP + 64, c.T0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(8, c.SP + 64, c.T0);
            p.WriteU32(c.SP + 68, c.T1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(9, c.SP + 68, c.T1);
            { var _pgxpOld = c.A0; c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0); }
            { var _pgxpOld = c.RA; c.RA = 2147863812; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
            // A0 is still SP+112 because S0 did not change. The three words at the returned V0
            // become SP+72..80, the third row.
            func_80080F6C(c, m);
            {
                // The S2 and S1 arguments have already been consumed or stored, so they can now
                // point at the second and third rows.
                var _pgxpOld = c.S2;
                var _ra = c.SP;
                c.S2 = c.SP + 60;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(18, 29, 60, c.S2, _ra);
            }
            {
                var _pgxpOld = c.S1;
                var _ra = c.SP;
                c.S1 = c.SP + 72;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(17, 29, 72, c.S1, _ra);
            }
            c.A3 = p.ReadU32(c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(7, c.V0, c.A3);
            c.T0 = p.ReadU32(c.V0 + 4);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(8, c.V0 + 4, c.T0);
            c.T1 = p.ReadU32(c.V0 + 8);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(9, c.V0 + 8, c.T1);
            p.WriteU32(c.SP + 72, c.A3);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(7, c.SP + 72, c.A3);
            p.WriteU32(c.SP + 76, c.T0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(8, c.SP + 76, c.T0);
            p.WriteU32(c.SP + 80, c.T1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(9, c.SP + 80, c.T1);
            // Each component is fixedmult(A0, A1) minus fixedmult of the swapped pair. S0 holds
            // the first product while the second goes into V0. This first component is
            // row2.y*row3.z - row2.z*row3.y.
            c.A0 = p.ReadU32(c.S2 + 4);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(4, c.S2 + 4, c.A0);
            c.A1 = p.ReadU32(c.S1 + 8);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(5, c.S1 + 8, c.A1);
            { var _pgxpOld = c.RA; c.RA = 2147863860; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
            fixedmult(c, m);
            c.A0 = p.ReadU32(c.S2 + 8);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(4, c.S2 + 8, c.A0);
            c.A1 = p.ReadU32(c.S1 + 4);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(5, c.S1 + 4, c.A1);
            { var _pgxpOld = c.S0; c.S0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0); }
            { var _pgxpOld = c.RA; c.RA = 2147863876; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
            fixedmult(c, m);
            {
                var _pgxpOld = c.S0;
                var _ra = c.S0;
                var _rhs = c.V0;
                // For example, if fixedmult gives 6 for the first pair and 2 for the second, then
                // 4 is stored at SP+48.
                c.S0 = c.S0 - _rhs;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(16, 16, 2, c.S0, _ra, _rhs);
            }
            p.WriteU32(c.SP + 48, c.S0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(16, c.SP + 48, c.S0);
            // SP+72 is read directly here as row3.x. The second component is row2.z*row3.x -
            // row2.x*row3.z.
            c.A0 = p.ReadU32(c.S2 + 8);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(4, c.S2 + 8, c.A0);
            c.A1 = p.ReadU32(c.SP + 72);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(5, c.SP + 72, c.A1);
            { var _pgxpOld = c.RA; c.RA = 2147863900; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
            fixedmult(c, m);
            // SP+60 is row2.x.
            c.A0 = p.ReadU32(c.SP + 60);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(4, c.SP + 60, c.A0);
            c.A1 = p.ReadU32(c.S1 + 8);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(5, c.S1 + 8, c.A1);
            { var _pgxpOld = c.S0; c.S0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0); }
            { var _pgxpOld = c.RA; c.RA = 2147863916; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
            fixedmult(c, m);
            {
                var _pgxpOld = c.S3;
                var _ra = c.SP;
                // S3 points at the first row, so the next stores land at +4 (SP+52) and +8
                // (SP+56).
                c.S3 = c.SP + 48;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(19, 29, 48, c.S3, _ra);
            }
            {
                var _pgxpOld = c.S0;
                var _ra = c.S0;
                var _rhs = c.V0;
                c.S0 = c.S0 - _rhs;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(16, 16, 2, c.S0, _ra, _rhs);
            }
            p.WriteU32(c.S3 + 4, c.S0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(16, c.S3 + 4, c.S0);
            // The third component is row2.x*row3.y - row2.y*row3.x.
            c.A0 = p.ReadU32(c.SP + 60);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(4, c.SP + 60, c.A0);
            c.A1 = p.ReadU32(c.S1 + 4);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(5, c.S1 + 4, c.A1);
            { var _pgxpOld = c.RA; c.RA = 2147863944; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
            fixedmult(c, m);
            c.A0 = p.ReadU32(c.S2 + 4);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(4, c.S2 + 4, c.A0);
            c.A1 = p.ReadU32(c.SP + 72);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(5, c.SP + 72, c.A1);
            { var _pgxpOld = c.S0; c.S0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0); }
            { var _pgxpOld = c.RA; c.RA = 2147863960; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
            fixedmult(c, m);
            { var _pgxpOld = c.A0; c.A0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0); }
            { var _pgxpOld = c.A1; c.A1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1); }
            {
                var _pgxpOld = c.S0;
                var _ra = c.S0;
                var _rhs = c.V0;
                c.S0 = c.S0 - _rhs;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(16, 16, 2, c.S0, _ra, _rhs);
            }
            // This store goes through A0, which already equals SP+48, so it writes SP+56 and
            // completes the first row before transpose reads the block.
            p.WriteU32(c.A0 + 8, c.S0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(16, c.A0 + 8, c.S0);
            { var _pgxpOld = c.RA; c.RA = 2147863980; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
            // Rows at SP+48, SP+60 and SP+72 are each 12 bytes long and contiguous, forming the
            // 3x3 block that transpose is given.
            transpose(c, m);
            {
                var _pgxpOld = c.A0;
                var _ra = c.SP;
                // A0 is the start of the record and A1 is 1.
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 29, 16, c.A0, _ra);
            }
            { var _pgxpOld = c.A1; c.A1 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1); }
            { var _pgxpOld = c.RA; c.RA = 2147863992; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
            Object_AddCustomObject__FP9SceneElemi(c, m);
            // The saved registers are restored from the same slots they were saved to, before the
            // frame is released.
            c.RA = p.ReadU32(c.SP + 264);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, c.SP + 264, c.RA);
            c.S3 = p.ReadU32(c.SP + 260);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(19, c.SP + 260, c.S3);
            c.S2 = p.ReadU32(c.SP + 256);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(18, c.SP + 256, c.S2);
            c.S1 = p.ReadU32(c.SP + 252);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(17, c.SP + 252, c.S1);
            c.S0 = p.ReadU32(c.SP + 248);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(16, c.SP + 248, c.S0);
            {
                var _pgxpOld = c.SP;
                var _ra = c.SP;
                // SP must return to its entry value, because the caller's stack offsets depend on
                // it.
                c.SP = c.SP + 272;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(29, 29, 272, c.SP, _ra);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(105)]
        // Function: PlacePointOnRoad__FiP8coorddef
        public static void PlacePointOnRoad__FiP8coorddef(CpuContext c, IMemory m)
        {
            // Slot 105 is checked on every call, so registering or clearing a hook takes effect on
            // the next call.
            var hookedMethod = __HookSlots[105];
            if (hookedMethod != null)
            {
                // The hook replaces the routine entirely. The early return means the _Orig routine
                // does not run in that case.
                hookedMethod(c, m);
                return;
            }
            // This runs only when no hook is registered in the slot.
            PlacePointOnRoad__FiP8coorddef_Orig(c, m);
        }

    }
}
