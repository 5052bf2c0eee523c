/*
 * Updates per-index camera state for the index passed in A0, working on a CpuContext register set
 * and PSMemory words, then passes that index and a derived value to SetCameraZoom__Fii.
 * Camera_UpdateTVCam__Fi_Orig finds a 272-byte record for the index and measures a distance with
 * Math_Dist3D__FP8coorddefT0, scaling it down by 16. When a key word in the record changes, it
 * refreshes two word arrays from that record. It then stores a clamped sum at record offset 12.
 * Camera_UpdateAnimCam__Fi routes through hook slot 643 and otherwise runs
 * Camera_UpdateAnimCam__Fi_Orig.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Camera_UpdateTVCam__Fi_Orig(CpuContext c, IMemory m) {
            // The cast is needed because the body reads and writes through PSMemory's word
            // accessors; any other IMemory implementation makes this cast throw
            // InvalidCastException.
            PSMemory b = (PSMemory)m;
            {
                uint prev = c.SP;
                // Reserves a 40-byte frame. The five saved registers go at offsets 16 through 32
                // and are restored from the same slots before SP is released at the end.
                c.SP = c.SP - 40u;
                // Each PgxpCpu call repeats the operation just performed, passing register numbers
                // (29 is SP here) and the new and old values, so the tracker sees every register
                // change while Pgxp.CpuTracking is on.
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -0x28, c.SP, prev);
            }
            b.WriteU32(c.SP + 28u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u,  c.S3);
            // The index is kept in S3 because A0 is reused for call arguments; S3's caller value
            // was saved just above.
            c.S3 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            {
                uint prev = c.V0;
                c.V0 = c.V0 + 1392u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x570, c.V0, prev);
            }
            {
                uint prev = c.S3;
                // Computes index*272 as ((i<<4)+i)<<4 without a multiply; for index 2 that is
                // (32+2)*16 = 544 bytes.
                c.V1 = c.S3 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 19, 4, c.V1, prev);
            }
            {
                uint lhs = c.V1;
                uint rhs = c.S3;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 19, c.V1, lhs, rhs);
            }
            {
                uint prev = c.V1;
                c.V1 = c.V1 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, prev);
            }
            b.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u,  c.S1);
            {
                // S1 is the start of this index's record in the table based at 2148597760+1392,
                // and S0 below points 8 bytes into the same record.
                uint lhs = c.V1;
                uint rhs = c.V0;
                c.S1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(17, 3, 2, c.S1, lhs, rhs);
            }
            {
                uint prev = c.V0;
                c.V0 = c.V0 + 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x8, c.V0, prev);
            }
            b.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u,  c.S0);
            {
                uint lhs = c.V1;
                uint rhs = c.V0;
                c.S0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 2, c.S0, lhs, rhs);
            }
            b.WriteU32(c.SP + 32u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32u,  c.RA);
            b.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u,  c.S2);
            // Math_Dist3D__FP8coorddefT0 receives the word at record offset 4 plus 160 in A0 and
            // the address record+8 in A1.
            c.A0 = b.ReadU32(c.S1 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 4u,  c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            {
                uint prev = c.A0;
                c.A0 = c.A0 + 160u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0xA0, c.A0, prev);
            }
            // RA gets a fixed value before each call so the callee sees a return address; RA
            // itself was saved in the frame and is restored at exit.
            c.RA = 2148018360u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Math_Dist3D__FP8coorddefT0(c, m);
            // A positive distance is only scaled. A zero or negative result calls
            // Math_Dist3D__FP8coorddefT0 again with the same arguments and negates that second
            // result before scaling. If that call returns -320, S2 becomes 320>>4 = 20, and a
            // result of zero gives 0.
            if ((int)c.V0 <= 0) {
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                c.A0 = b.ReadU32(c.S1 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 4u,  c.A0);
                {
                    uint prev = c.A0;
                    c.A0 = c.A0 + 160u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0xA0, c.A0, prev);
                }
                c.RA = 2148018400u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Math_Dist3D__FP8coorddefT0(c, m);
                {
                    uint lhs = 0u;
                    uint rhs = c.V0;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
                }
                {
                    uint prev = c.V0;
                    // The arithmetic shift divides by 16 rounding toward negative infinity, so a
                    // value still negative after negation, such as -17, gives -2 rather than -1.
                    c.S2 = (uint)((int)c.V0 >> 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 2, 4, c.S2, prev);
                }
            } else {
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                c.A0 = b.ReadU32(c.S1 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 4u,  c.A0);
                {
                    uint prev = c.A0;
                    c.A0 = c.A0 + 160u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0xA0, c.A0, prev);
                }
                c.RA = 2148018380u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Math_Dist3D__FP8coorddefT0(c, m);
                {
                    uint prev = c.V0;
                    // A positive distance of 320 gives S2 = 20.
                    c.S2 = (uint)((int)c.V0 >> 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 2, 4, c.S2, prev);
                }
            }
            {
                uint prev = c.S3;
                // S1 becomes index*4, the byte offset into two word arrays whose bases differ by 8
                // (2148794368-3952 and 2148794368-3944).
                c.S1 = c.S3 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 19, 2, c.S1, prev);
            }
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            {
                uint prev = c.V0;
                c.V0 = c.V0 - 3952u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -0xF70, c.V0, prev);
            }
            {
                uint lhs = c.S1;
                uint rhs = c.V0;
                c.A0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 2, c.A0, lhs, rhs);
            }
            c.V1 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            {
                uint prev = c.V1;
                c.V1 = c.V1 + 1392u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 0x570, c.V1, prev);
            }
            {
                uint prev = c.S3;
                c.V0 = c.S3 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 4, c.V0, prev);
            }
            {
                uint lhs = c.V0;
                uint rhs = c.S3;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, lhs, rhs);
            }
            {
                uint prev = c.V0;
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, prev);
            }
            {
                uint lhs = c.V0;
                uint rhs = c.V1;
                // S0 is rebuilt as the record start without the +8 used before the distance call,
                // so offsets 8, 12 and 44 below are relative to the record itself.
                c.S0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 3, c.S0, lhs, rhs);
            }
            c.V0 = b.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0,  c.V0);
            c.V1 = b.ReadU32(c.S0 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 8u,  c.V1);
            // The first array's entry is refreshed only when it differs from record offset 8. In
            // that case the second array's entry is also copied from record offset 12. When they
            // match, the second array keeps its previous value.
            if (c.V0 != c.V1) {
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                {
                    uint prev = c.V0;
                    c.V0 = c.V0 - 3944u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -0xF68, c.V0, prev);
                }
                b.WriteU32(c.A0, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0,  c.V1);
                c.V1 = b.ReadU32(c.S0 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 12u,  c.V1);
                {
                    uint lhs = c.S1;
                    uint rhs = c.V0;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, lhs, rhs);
                }
                b.WriteU32(c.V0, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0,  c.V1);
            }
            // fixedmult gets the record's offset-44 word shifted right by 2 (arithmetic) in A0 and
            // S2 minus 16384 in A1; its result returns in V0.
            c.A0 = b.ReadU32(c.S0 + 44u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 44u,  c.A0);
            {
                uint prev = c.S2;
                c.A1 = c.S2 - 16384u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 18, -0x4000, c.A1, prev);
            }
            {
                uint prev = c.A0;
                c.A0 = (uint)((int)c.A0 >> 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 2, c.A0, prev);
            }
            c.RA = 2148018508u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            // V1 is not preserved across the call, so the offset-44 word is reloaded for the
            // comparison.
            c.V1 = b.ReadU32(c.S0 + 44u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 44u,  c.V1);
            {
                uint lhs = c.V1;
                uint rhs = c.V0;
                c.A0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(4, 3, 2, c.A0, lhs, rhs);
            }
            // Together with the next select, this leaves A2 and V0 equal to the signed smaller of
            // the product and the offset-44 word. For example, a product of 300 with a word of 400
            // gives 300, and a product of 500 gives 400.
            if (c.A0 == 0u) {
                c.A2 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
            } else {
                c.A2 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
                c.A2 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 3, c.A2);
            }
            if (c.A0 != 0u) {
                c.V0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
            }
            // A negative minimum is clamped to 0, so a product of -50 with a word of 400 gives 0.
            // A2 is never below 0 and never above a non-negative offset-44 word.
            if ((int)c.V0 >= 0) {
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            } else {
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                c.A2 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            }
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            {
                uint prev = c.V0;
                c.V0 = c.V0 - 3944u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -0xF68, c.V0, prev);
            }
            {
                uint lhs = c.S1;
                uint rhs = c.V0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, lhs, rhs);
            }
            // The second array's entry, possibly refreshed just above, plus the clamped amount
            // becomes the new value at record offset 12; an entry of 1000 plus a clamp of 300
            // stores 1300.
            c.V0 = b.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0,  c.V0);
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            {
                uint lhs = c.V0;
                uint rhs = c.A2;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, lhs, rhs);
            }
            b.WriteU32(c.S0 + 12u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 12u,  c.V0);
            // SetCameraZoom__Fii is called with the index in A0 and the scaled distance S2 in A1.
            c.RA = 2148018588u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetCameraZoom__Fii(c, m);
            // Saved registers are restored from the frame, so the caller sees S0 through S3 and RA
            // as they were on entry.
            c.RA = b.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32u,  c.RA);
            c.S3 = b.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u,  c.S3);
            c.S2 = b.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u,  c.S2);
            c.S1 = b.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u,  c.S1);
            c.S0 = b.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u,  c.S0);
            {
                uint prev = c.SP;
                c.SP = c.SP + 40u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x28, c.SP, prev);
            }
        }
        /// <summary>
        /// Dispatcher for hook slot 643: a delegate registered in __HookSlots runs instead of
        /// Camera_UpdateAnimCam__Fi_Orig for that call, with the same context and memory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(643)]
        public static void Camera_UpdateAnimCam__Fi(CpuContext c, IMemory m) {
            var h = __HookSlots[643];
            if(h != null) { h(c, m); return; }  // Hook path: run archive version
            Camera_UpdateAnimCam__Fi_Orig(c, m);  // Inline path: run local version
        }
    }
}
