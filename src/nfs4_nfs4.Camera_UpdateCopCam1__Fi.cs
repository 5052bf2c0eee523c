/*
 * Derives two results from a pair of objects reached through a 272-byte record chosen by the index
 * in A0. It writes the halved sum (the midpoint) of the objects' three words at offsets 160, 164
 * and 168 into a 12-byte table entry. It then passes their difference vector to
 * Math_NormalizeVector, scales each component with fixedmult, and stores a point built from the
 * first object plus that scaled offset back into the record. Each public entry runs a hook
 * registered in __HookSlots instead of its _Orig body when one is present. The _Orig body works
 * only through CpuContext registers and PSMemory, keeps scratch values in a 40-byte stack frame,
 * and mirrors each register operation to PgxpCpu when Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    // slot map: [650]=nfs4.Camera_UpdateCopCam1__Fi, [651]=nfs4.Camera_UpdateCopCam2__Fi
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(650)]
        public static void Camera_UpdateCopCam1__Fi(CpuContext c, IMemory m)
        {
            // The slot is read once into a local, so the null check and the call use the same
            // delegate. A registered hook replaces the body entirely, so it must call
            // Camera_UpdateCopCam1__Fi_Orig itself if it wants the original behaviour.
            var _s = __HookSlots[650];
            if (_s != null) { _s(c, m); return; }
            Camera_UpdateCopCam1__Fi_Orig(c, m);
        }

        /// <summary>
        /// Expects A0 to hold the record index and SP to leave 40 free bytes below it. On return
        /// SP, S0 and RA are restored, but V0, V1, A0 and A1 are left changed, and the results
        /// exist only in memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Camera_UpdateCopCam1__Fi_Orig(CpuContext c, IMemory m)
        {
            var ms = (PSMemory)m;
            uint __sp0 = c.SP;
            // Frame layout: SP+16, SP+20 and SP+24 hold a three-word scratch vector, SP+32 holds
            // the caller's S0 and SP+36 holds the caller's RA.
            c.SP = c.SP - 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, __sp0);
            // V0 is built as an upper half plus a signed 16-bit low part, the way a lui/addiu pair
            // forms the record table base.
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            {
                uint __old = c.V0; c.V0 = c.V0 + 1392u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1392, c.V0, __old);
            }
            ms.WriteU32(c.SP + 32u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32u, c.S0);
            {
                uint __rt = c.A0;
                // S0 becomes base + A0*272 through shifts and adds (A0*16, plus A0, then times
                // 16). For A0 = 2: 32, 34, 544, so the record starts 544 bytes past the base.
                c.S0 = c.A0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 4, 4, c.S0, __rt);
            }
            {
                uint __lhs = c.S0; uint __rhs = c.A0;
                c.S0 = c.S0 + c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 4, c.S0, __lhs, __rhs);
            }
            {
                uint __rt = c.S0;
                c.S0 = c.S0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 4, c.S0, __rt);
            }
            {
                uint __lhs = c.S0; uint __rhs = c.V0;
                c.S0 = c.S0 + c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, __lhs, __rhs);
            }
            // RA must be saved because the three calls below overwrite it, and it is restored
            // before returning.
            ms.WriteU32(c.SP + 36u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36u, c.RA);
            // Words 0 and 4 of the record are pointers to the two objects, called P and Q here.
            // Each component pass reloads them because V0 and V1 are reused.
            c.V0 = ms.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
            c.V1 = ms.ReadU32(c.S0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 4u, c.V1);
            c.A1 = ms.ReadU32(c.V0 + 160u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 160u, c.A1);
            c.V0 = ms.ReadU32(c.V1 + 160u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 160u, c.V0);
            {
                uint __lhs = c.A1; uint __rhs = c.V0;
                c.A1 = c.A1 + c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, __lhs, __rhs);
            }
            ms.WriteU32(c.SP + 16u, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 16u, c.A1);
            c.V0 = ms.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
            c.V1 = ms.ReadU32(c.S0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 4u, c.V1);
            c.V0 = ms.ReadU32(c.V0 + 164u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 164u, c.V0);
            c.V1 = ms.ReadU32(c.V1 + 164u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 164u, c.V1);
            {
                uint __lhs = c.V0; uint __rhs = c.V1;
                c.V0 = c.V0 + c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __lhs, __rhs);
            }
            ms.WriteU32(c.SP + 20u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
            c.V0 = ms.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
            c.V1 = ms.ReadU32(c.S0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 4u, c.V1);
            c.V0 = ms.ReadU32(c.V0 + 168u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 168u, c.V0);
            c.V1 = ms.ReadU32(c.V1 + 168u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 168u, c.V1);
            {
                // An arithmetic shift halves the signed sum and rounds toward negative infinity:
                // 100 + (-301) = -201 gives -101. The additions are unsigned and wrap, so sums
                // beyond the int range are halved after wrapping.
                uint __rt = c.A1;
                c.A1 = (uint)((int)c.A1 >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 1, c.A1, __rt);
            }
            {
                uint __lhs = c.V0; uint __rhs = c.V1;
                c.V0 = c.V0 + c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __lhs, __rhs);
            }
            ms.WriteU32(c.SP + 24u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
            // A second base, with the index scaled by 12 (A0*2, plus A0, then times 4), selects a
            // three-word entry. A0 = 2 gives offset 24.
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            {
                uint __old = c.V0; c.V0 = c.V0 - 3336u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -3336, c.V0, __old);
            }
            {
                uint __rt = c.A0;
                c.V1 = c.A0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 1, c.V1, __rt);
            }
            {
                uint __lhs = c.V1; uint __rhs = c.A0;
                c.V1 = c.V1 + c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, __lhs, __rhs);
            }
            {
                uint __rt = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, __rt);
            }
            {
                uint __lhs = c.V1; uint __rhs = c.V0;
                c.V1 = c.V1 + c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __lhs, __rhs);
            }
            // The halved x, y and z go to entry+0, +4 and +8. y and z are read back from the stack
            // sums because their registers were reused.
            ms.WriteU32(c.V1, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V1, c.A1);
            c.V0 = ms.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 20u, c.V0);
            {
                uint __rt = c.V0;
                c.V0 = (uint)((int)c.V0 >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, __rt);
            }
            ms.WriteU32(c.V1 + 4u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 4u, c.V0);
            c.V0 = ms.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 24u, c.V0);
            {
                uint __rt = c.V0;
                c.V0 = (uint)((int)c.V0 >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, __rt);
            }
            ms.WriteU32(c.V1 + 8u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 8u, c.V0);
            // The difference P - Q is computed in the same stack slots, overwriting the sums,
            // which are no longer needed once the midpoint is stored.
            c.V0 = ms.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
            c.V1 = ms.ReadU32(c.S0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 4u, c.V1);
            c.V0 = ms.ReadU32(c.V0 + 160u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 160u, c.V0);
            c.V1 = ms.ReadU32(c.V1 + 160u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 160u, c.V1);
            {
                uint __lhs = c.V0; uint __rhs = c.V1;
                c.V0 = c.V0 - c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __lhs, __rhs);
            }
            ms.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            c.V0 = ms.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
            c.V1 = ms.ReadU32(c.S0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 4u, c.V1);
            c.V0 = ms.ReadU32(c.V0 + 164u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 164u, c.V0);
            c.V1 = ms.ReadU32(c.V1 + 164u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 164u, c.V1);
            {
                uint __lhs = c.V0; uint __rhs = c.V1;
                c.V0 = c.V0 - c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __lhs, __rhs);
            }
            ms.WriteU32(c.SP + 20u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
            c.V0 = ms.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
            c.V1 = ms.ReadU32(c.S0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 4u, c.V1);
            c.V0 = ms.ReadU32(c.V0 + 168u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 168u, c.V0);
            c.V1 = ms.ReadU32(c.V1 + 168u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 168u, c.V1);
            {
                // A0 points at the stack vector and is the only argument to Math_NormalizeVector.
                // The code then re-reads SP+16..24, so whatever the call leaves there is what gets
                // scaled.
                uint __lhs = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, __lhs);
            }
            {
                uint __lhs = c.V0; uint __rhs = c.V1;
                c.V0 = c.V0 - c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __lhs, __rhs);
            }
            ms.WriteU32(c.SP + 24u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
            // Before each call, RA is loaded with the value a jal at that point would have stored.
            c.RA = 2148023104u; // 0x80083B40
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Math_NormalizeVector__FP8coorddef(c, m);
            c.A1 = ms.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 16u, c.A1);
            // Each fixedmult call receives 0x40000 in A0 and one vector component in A1, and
            // returns its result in V0. Each result is stored only after the next argument is
            // loaded. The third result is stored at SP+24 and also stays in V0, where it is used
            // directly below.
            c.A0 = 262144u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.RA = 2148023116u; // 0x80083B4C
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A1 = ms.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 20u, c.A1);
            c.A0 = 262144u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            ms.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            c.RA = 2148023132u; // 0x80083B5C
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A1 = ms.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 24u, c.A1);
            c.A0 = 262144u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            ms.WriteU32(c.SP + 20u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
            c.RA = 2148023148u; // 0x80083B6C
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            // A1 = 0x10000 | 0x8000 = 98304, the constant added to P's word at offset 164.
            c.A1 = 65536u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            ms.WriteU32(c.SP + 24u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
            // Output fields: S0+8 = P[160] + sx + sz, S0+12 = P[164] + 98304, and S0+16 = P[168] -
            // sx + sz, where sx and sz are the first and third scaled components. Example: P[160]
            // = 1000, sx = 50, sz = 20 gives 1070, and P[168] = 500 gives 470. The second scaled
            // component stays unused.
            c.V1 = ms.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
            c.A0 = ms.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 16u, c.A0);
            c.V1 = ms.ReadU32(c.V1 + 160u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 160u, c.V1);
            {
                uint __old = c.A1; c.A1 = c.A1 | 32768u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 32768, c.A1, __old);
            }
            {
                uint __lhs = c.V1; uint __rhs = c.A0;
                c.V1 = c.V1 + c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, __lhs, __rhs);
            }
            // P is reloaded into A0 and copied to V1 so the pointer survives while V0 is reused
            // for the offset-164 sum.
            c.A0 = ms.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
            {
                uint __lhs = c.V1; uint __rhs = c.V0;
                c.V1 = c.V1 + c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __lhs, __rhs);
            }
            ms.WriteU32(c.S0 + 8u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 8u, c.V1);
            c.V0 = ms.ReadU32(c.A0 + 164u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 164u, c.V0);
            c.V1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
            {
                uint __lhs = c.V0; uint __rhs = c.A1;
                c.V0 = c.V0 + c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, __lhs, __rhs);
            }
            ms.WriteU32(c.S0 + 12u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 12u, c.V0);
            c.V0 = ms.ReadU32(c.V1 + 168u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 168u, c.V0);
            c.V1 = ms.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 16u, c.V1);
            c.A0 = ms.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 24u, c.A0);
            {
                uint __lhs = c.V0; uint __rhs = c.V1;
                c.V0 = c.V0 - c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __lhs, __rhs);
            }
            {
                uint __lhs = c.V0; uint __rhs = c.A0;
                c.V0 = c.V0 + c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, __lhs, __rhs);
            }
            ms.WriteU32(c.S0 + 16u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 16u, c.V0);
            // Restoring in the reverse order of saving leaves SP, S0 and RA as the caller had
            // them. Nothing is returned in V0 that the caller can rely on.
            c.RA = ms.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
            c.S0 = ms.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32u, c.S0);
            {
                uint __old = c.SP; c.SP = c.SP + 40u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, __old);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(651)]
        public static void Camera_UpdateCopCam2__Fi(CpuContext c, IMemory m)
        {
            // Slot 651 follows the same dispatch pattern, falling back to
            // Camera_UpdateCopCam2__Fi_Orig when no hook is registered.
            var _s = __HookSlots[651];
            if (_s != null) { _s(c, m); return; }
            Camera_UpdateCopCam2__Fi_Orig(c, m);
        }
    }
}
