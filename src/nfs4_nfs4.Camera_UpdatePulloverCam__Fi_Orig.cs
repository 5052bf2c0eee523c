/*
 * Updates one record in a table of 272-byte records at 0x80110570, working on emulated PlayStation
 * memory through a MIPS-style register context; A0 picks the record, and a 112-byte stack frame
 * holds the saved S0–S2 and RA plus scratch triples. Three global words gate the work. When they
 * allow it, SetGeomScreen gets a projection distance and one of two paths runs:
 * Camera_UpdateCopCam2__Fi takes over when a global word is below the record's word at +136.
 * Otherwise a target point is built from a 32-byte table entry, Camera_IslandProfile__FUs and
 * Camera_TunnelLimit__FiPi, the record's position words at +8..+16 ease toward it through
 * fixedmult, and bits in its word at +116 are rewritten. While CpuTracking is on, every guest
 * register write is mirrored to PgxpCpu.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Takes the record index in A0. All effects are guest memory writes and guest register
        /// changes in c; S0–S2, RA and SP come back as they were on entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Camera_UpdatePulloverCam__Fi_Orig(CpuContext c, IMemory m) {
            // The cast assumes m is a PSMemory; any other IMemory throws InvalidCastException
            // before any register or memory is touched.
            PSMemory psMem = (PSMemory)m;
            // First gate: the word at 0x8012_0000 − 3188, which is 0x8011F38C.
            c.V0 = 0x8012_0000u;
            // Each PgxpCpu call repeats the step just done, with MIPS register numbers (2 is V0,
            // 29 SP, 31 RA, 16–18 S0–S2), so the tracker's shadow state stays in step with c.
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = psMem.ReadU32(c.V0 - 3188u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3188u, c.V0);
            // The old SP is kept only so the tracker sees the source value of the 112-byte frame
            // allocation.
            uint a0 = c.SP;
            c.SP = c.SP - 112u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)((ulong)-112)), c.SP, a0);
            // S2, RA and S1 go to SP+104, +108 and +100 because this method overwrites them and L0
            // reloads them from these exact slots.
            psMem.WriteU32(c.SP + 104u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 104u, c.S2);
            // S2 keeps the index for the whole method because A0 is reused for every call
            // argument; S2 also survives the calls as a callee-saved register.
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            psMem.WriteU32(c.SP + 108u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 108u, c.RA);
            psMem.WriteU32(c.SP + 100u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 100u, c.S1);
            // A zero first gate goes straight to the third gate. A nonzero one also requires the
            // word at 0x8012_0000 − 32004 to be nonzero, or the method just unwinds. Both arms
            // store S0, so the SP+96 slot is filled on every path that reaches L0.
            if (c.V0 == 0u) {
                psMem.WriteU32(c.SP + 96u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 96u, c.S0);
            } else {
                psMem.WriteU32(c.SP + 96u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 96u, c.S0);
                c.V0 = 0x8012_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = psMem.ReadU32(c.V0 - 32004u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 32004u, c.V0);
                if (c.V0 == 0u) goto L0;
            }
            // Third gate: the main update runs only while the word at 0x8014_0000 − 6416 is zero.
            // Any other value skips straight to the register restore at L0.
            c.V0 = 0x8014_0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = psMem.ReadU32(c.V0 - 6416u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 6416u, c.V0);
            if (c.V0 == 0u) {
                // Projection distance for SetGeomScreen: 170 when the widescreen option is on, 190
                // otherwise. A smaller distance widens the projected view.
                c.A0 = Nfs4Port.Enhancements.Widescreen ? 170u : 190u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                // RA is set before each call to the guest return address for that call site, so a
                // callee that saves or reads RA sees the value a real jump-and-link from here
                // would leave.
                c.RA = 0x8008_370C;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                SetGeomScreen(c, m);
                // A0 is preloaded with the 0x8012_0000 base for the global load that follows the
                // index math.
                c.A0 = 0x8012_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.V1 = 0x8011_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                uint at = c.V1;
                c.V1 = c.V1 + 1392u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)1392u), c.V1, at);
                // S1 = record address = index × 17 × 16 + 0x80110570, that is index × 272 plus the
                // base. For index 2: 544 + 0x80110570 = 0x80110790.
                uint t0 = c.S2;
                c.V0 = c.S2 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 4, c.V0, t0);
                uint v0 = c.V0;
                uint v1 = c.S2;
                c.V0 = v0 + v1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, v0, v1);
                uint t0_2 = c.V0;
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, t0_2);
                uint v0_2 = c.V0;
                uint v1_2 = c.V1;
                c.S1 = v0_2 + v1_2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(17, 2, 3, c.S1, v0_2, v1_2);
                // Signed comparison of the global word at 0x8012_0000 − 3224 against the record's
                // word at +136.
                c.V0 = psMem.ReadU32(c.A0 - 3224u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 - 3224u, c.V0);
                c.V1 = psMem.ReadU32(c.S1 + 136u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 136u, c.V1);
                uint v0_3 = c.V0;
                uint v1_3 = c.V1;
                // slt treats both words as signed, so a global of −1 is less than a record value
                // of 0.
                c.V0 = (int)v0_3 < (int)v1_3 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, v0_3, v1_3);
                // When the global is strictly below the record value, Camera_UpdateCopCam2__Fi
                // handles this index and the method then only unwinds.
                if (c.V0 != 0u) {
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                    c.RA = 0x8008_3748;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Camera_UpdateCopCam2__Fi(c, m);
                } else {
                    // The record's first word is a pointer P. P's signed halfword at +8 indexes
                    // 32-byte entries in the table whose base is the word at 0x8014_0000 − 9548.
                    c.V0 = psMem.ReadU32(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                    c.V0 = unchecked((uint)((int)((short)psMem.ReadU16(c.V0 + 8u))));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 8u, c.V0);
                    c.V1 = 0x8014_0000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = psMem.ReadU32(c.V1 - 9548u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9548u, c.V1);
                    // Entry address = table base + (index << 5); index 3 gives base + 96. The
                    // address is recomputed from P before each group of field reads below.
                    uint t9 = c.V0;
                    c.V0 = c.V0 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, t9);
                    uint v0_4 = c.V0;
                    uint v1_4 = c.V1;
                    c.V0 = v0_4 + v1_4;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, v0_4, v1_4);
                    // The entry's first three words are copied to SP+16, +20 and +24 and serve as
                    // the base triple for both the difference vector and the target point.
                    c.A3 = psMem.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V0, c.A3);
                    c.T0 = psMem.ReadU32(c.V0 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V0 + 4u, c.T0);
                    c.T1 = psMem.ReadU32(c.V0 + 8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V0 + 8u, c.T1);
                    psMem.WriteU32(c.SP + 16u, c.A3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 16u, c.A3);
                    psMem.WriteU32(c.SP + 20u, c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 20u, c.T0);
                    psMem.WriteU32(c.SP + 24u, c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 24u, c.T1);
                    c.V0 = psMem.ReadU32(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                    c.V0 = unchecked((uint)((int)((short)psMem.ReadU16(c.V0 + 8u))));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 8u, c.V0);
                    c.A2 = 0x8014_0000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                    c.A2 = psMem.ReadU32(c.A2 - 9548u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 - 9548u, c.A2);
                    uint t9_2 = c.V0;
                    c.V0 = c.V0 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, t9_2);
                    uint v0_5 = c.V0;
                    uint v1_5 = c.A2;
                    c.V0 = v0_5 + v1_5;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, v0_5, v1_5);
                    // Signed bytes at entry +15, +16 and +17 are each scaled by 512 (<<9) into
                    // SP+32, +36 and +40; a byte of −3 becomes −1536. A1 keeps the +15 value as
                    // the second argument of the first fixedmult call.
                    c.A1 = unchecked((uint)((int)((sbyte)psMem.ReadU8(c.V0 + 15u))));
                    // A byte load has no tracked counterpart here, so the shadow value for A1 is
                    // dropped rather than carried forward.
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                    uint v0_6 = c.A1;
                    c.A1 = c.A1 << 9;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 9, c.A1, v0_6);
                    psMem.WriteU32(c.SP + 32u, c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 32u, c.A1);
                    c.V0 = psMem.ReadU32(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                    c.V0 = unchecked((uint)((int)((short)psMem.ReadU16(c.V0 + 8u))));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 8u, c.V0);
                    uint v0_7 = c.V0;
                    c.V0 = c.V0 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, v0_7);
                    uint v0_8 = c.V0;
                    uint v1_6 = c.A2;
                    c.V0 = v0_8 + v1_6;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, v0_8, v1_6);
                    // Second scaled byte (+16). The same Invalidate-then-Sll pairing keeps the
                    // tracker from holding a stale V0.
                    c.V0 = unchecked((uint)((int)((sbyte)psMem.ReadU8(c.V0 + 16u))));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    uint v0_9 = c.V0;
                    c.V0 = c.V0 << 9;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 9, c.V0, v0_9);
                    psMem.WriteU32(c.SP + 36u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 36u, c.V0);
                    c.V0 = psMem.ReadU32(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                    c.V0 = unchecked((uint)((int)((short)psMem.ReadU16(c.V0 + 8u))));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 8u, c.V0);
                    uint v0_10 = c.V0;
                    c.V0 = c.V0 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, v0_10);
                    uint v0_11 = c.V0;
                    uint v1_7 = c.A2;
                    c.V0 = v0_11 + v1_7;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, v0_11, v1_7);
                    // Third scaled byte (+17), stored at SP+40 and used later as the multiplier
                    // for the first difference.
                    c.V0 = unchecked((uint)((int)((sbyte)psMem.ReadU8(c.V0 + 17u))));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    uint v0_12 = c.V0;
                    c.V0 = c.V0 << 9;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 9, c.V0, v0_12);
                    psMem.WriteU32(c.SP + 40u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 40u, c.V0);
                    // The differences P[+160] − base[0], P[+164] − base[1] and P[+168] − base[2]
                    // are computed with wrapping subtraction and stored at SP+64, +68 and +72.
                    c.V0 = psMem.ReadU32(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                    c.V1 = psMem.ReadU32(c.SP + 16u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 16u, c.V1);
                    c.V0 = psMem.ReadU32(c.V0 + 160u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 160u, c.V0);
                    uint v0_13 = c.V0;
                    uint v1_8 = c.V1;
                    c.V0 = v0_13 - v1_8;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, v0_13, v1_8);
                    psMem.WriteU32(c.SP + 64u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 64u, c.V0);
                    c.V0 = psMem.ReadU32(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                    c.V1 = psMem.ReadU32(c.SP + 20u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 20u, c.V1);
                    c.V0 = psMem.ReadU32(c.V0 + 164u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 164u, c.V0);
                    uint v0_14 = c.V0;
                    uint v1_9 = c.V1;
                    c.V0 = v0_14 - v1_9;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, v0_14, v1_9);
                    psMem.WriteU32(c.SP + 68u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 68u, c.V0);
                    c.V0 = psMem.ReadU32(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                    // A0 keeps this third difference in register as well as in SP+72, because it
                    // is the first fixedmult argument below.
                    c.A0 = psMem.ReadU32(c.V0 + 168u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 168u, c.A0);
                    c.V0 = psMem.ReadU32(c.SP + 24u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 24u, c.V0);
                    uint a0_5 = c.A0;
                    uint v0_15 = c.V0;
                    c.A0 = a0_5 - v0_15;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, a0_5, v0_15);
                    psMem.WriteU32(c.SP + 72u, c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 72u, c.A0);
                    c.V0 = psMem.ReadU32(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                    // Signed bytes at entry +18, +19 and +20 are scaled by 2048 (<<11) into SP+48,
                    // +52 and +56. These form the offset that is added to the base triple later; a
                    // byte of 5 becomes 10240.
                    c.V0 = unchecked((uint)((int)((short)psMem.ReadU16(c.V0 + 8u))));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 8u, c.V0);
                    uint v0_16 = c.V0;
                    c.V0 = c.V0 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, v0_16);
                    uint v0_17 = c.V0;
                    uint v1_10 = c.A2;
                    c.V0 = v0_17 + v1_10;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, v0_17, v1_10);
                    c.V0 = unchecked((uint)((int)((sbyte)psMem.ReadU8(c.V0 + 18u))));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    uint v0_18 = c.V0;
                    c.V0 = c.V0 << 11;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 11, c.V0, v0_18);
                    psMem.WriteU32(c.SP + 48u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 48u, c.V0);
                    c.V0 = psMem.ReadU32(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                    c.V0 = unchecked((uint)((int)((short)psMem.ReadU16(c.V0 + 8u))));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 8u, c.V0);
                    uint v0_19 = c.V0;
                    c.V0 = c.V0 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, v0_19);
                    uint v0_20 = c.V0;
                    uint v1_11 = c.A2;
                    c.V0 = v0_20 + v1_11;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, v0_20, v1_11);
                    c.V0 = unchecked((uint)((int)((sbyte)psMem.ReadU8(c.V0 + 19u))));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    uint v0_21 = c.V0;
                    c.V0 = c.V0 << 11;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 11, c.V0, v0_21);
                    psMem.WriteU32(c.SP + 52u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 52u, c.V0);
                    c.V0 = psMem.ReadU32(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                    c.V0 = unchecked((uint)((int)((short)psMem.ReadU16(c.V0 + 8u))));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 8u, c.V0);
                    uint v0_22 = c.V0;
                    c.V0 = c.V0 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, v0_22);
                    uint v0_23 = c.V0;
                    uint v1_12 = c.A2;
                    c.V0 = v0_23 + v1_12;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, v0_23, v1_12);
                    c.V0 = unchecked((uint)((int)((sbyte)psMem.ReadU8(c.V0 + 20u))));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    uint v0_24 = c.V0;
                    c.V0 = c.V0 << 11;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 11, c.V0, v0_24);
                    psMem.WriteU32(c.SP + 56u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 56u, c.V0);
                    c.RA = 0x8008_38C8;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // First product: third difference × (byte +15 << 9). The result moves to S0 so
                    // the next call cannot overwrite it.
                    fixedmult(c, m);
                    // Second product: first difference (SP+64) × (byte +17 << 9) from SP+40.
                    c.A0 = psMem.ReadU32(c.SP + 64u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 64u, c.A0);
                    c.A1 = psMem.ReadU32(c.SP + 40u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 40u, c.A1);
                    c.S0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                    c.RA = 0x8008_38D8;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    fixedmult(c, m);
                    // Before the profile call, the entry address is rebuilt once more to fetch the
                    // argument at +22.
                    c.V1 = psMem.ReadU32(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
                    c.V1 = unchecked((uint)((int)((short)psMem.ReadU16(c.V1 + 8u))));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 + 8u, c.V1);
                    c.A0 = 0x8014_0000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.A0 = psMem.ReadU32(c.A0 - 9548u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 9548u, c.A0);
                    uint t9_3 = c.V1;
                    c.V1 = c.V1 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 5, c.V1, t9_3);
                    uint v0_25 = c.V1;
                    uint v1_13 = c.A0;
                    c.V1 = v0_25 + v1_13;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, v0_25, v1_13);
                    // The halfword at entry +22 is read without sign extension and passed in A0 to
                    // Camera_IslandProfile__FUs, whose V0 decides below whether the offset is
                    // mirrored.
                    c.A0 = psMem.ReadU16(c.V1 + 22u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + 22u, c.A0);
                    // S0 = product1 − product2, a two-term cross product. It lives in a
                    // callee-saved register so its sign is still available after the profile call.
                    uint a1_3 = c.S0;
                    uint v0_26 = c.V0;
                    c.S0 = a1_3 - v0_26;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, a1_3, v0_26);
                    c.RA = 0x8008_3900;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Camera_IslandProfile__FUs(c, m);
                    // A negative cross product flips bit 0 of the profile result, inverting the
                    // decision on that side. Result 1 with S0 ≥ 0 mirrors; result 1 with S0 < 0
                    // does not; result 0 with S0 < 0 does.
                    if ((int)c.S0 < 0) {
                        uint v0_27 = c.V0;
                        c.V0 = c.V0 ^ 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)1), c.V0, v0_27);
                    }
                    // An unsigned 0 < V0 comparison is simply a nonzero test of the possibly
                    // flipped result.
                    uint v0_28 = 0u;
                    uint v1_14 = c.V0;
                    c.V0 = v0_28 < v1_14 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 0, 2, c.V0, v0_28, v1_14);
                    if (c.V0 != 0u) {
                        // Mirroring negates all three offset words in place at SP+48, +56 and +52.
                        // The loads are interleaved, but each slot is read before it is
                        // overwritten.
                        c.V0 = psMem.ReadU32(c.SP + 48u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 48u, c.V0);
                        c.V1 = psMem.ReadU32(c.SP + 56u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 56u, c.V1);
                        uint v0_29 = 0u;
                        uint v1_15 = c.V0;
                        c.V0 = v0_29 - v1_15;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, v0_29, v1_15);
                        psMem.WriteU32(c.SP + 48u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 48u, c.V0);
                        c.V0 = psMem.ReadU32(c.SP + 52u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 52u, c.V0);
                        uint v0_30 = 0u;
                        uint v1_16 = c.V1;
                        c.V1 = v0_30 - v1_16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, v0_30, v1_16);
                        psMem.WriteU32(c.SP + 56u, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 56u, c.V1);
                        uint v0_31 = 0u;
                        uint v1_17 = c.V0;
                        c.V0 = v0_31 - v1_17;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, v0_31, v1_17);
                        psMem.WriteU32(c.SP + 52u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 52u, c.V0);
                    }
                    // The tunnel call gets the index in A0 and, in A1, the address of SP+84, which
                    // is first seeded with 0x60000. Camera_TunnelLimit__FiPi may rewrite that slot
                    // before it is read back.
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                    uint t1 = c.SP;
                    c.A1 = c.SP + 84u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)((ulong)84)), c.A1, t1);
                    c.V0 = 0x0006_0000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    psMem.WriteU32(c.SP + 84u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 84u, c.V0);
                    c.RA = 0x8008_3950;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Camera_TunnelLimit__FiPi(c, m);
                    // S0 is rebuilt as the same record address S1 holds (index × 272 +
                    // 0x80110570). It is recomputed from S2 because S0 was used for the cross
                    // product.
                    uint a1_9 = c.S2;
                    c.S0 = c.S2 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 18, 4, c.S0, a1_9);
                    uint a1_10 = c.S0;
                    uint a2 = c.S2;
                    c.S0 = a1_10 + a2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 18, c.S0, a1_10, a2);
                    // Target triple at SP+80, +84 and +88: base + offset for each component, and
                    // the middle one also adds the value left in SP+84. For example, base 1000,
                    // offset 2048 and slot 0x60000 give 0x60000 + 3048.
                    c.A2 = psMem.ReadU32(c.SP + 16u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 16u, c.A2);
                    c.V0 = psMem.ReadU32(c.SP + 48u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 48u, c.V0);
                    c.A0 = psMem.ReadU32(c.SP + 20u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 20u, c.A0);
                    c.V1 = psMem.ReadU32(c.SP + 52u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 52u, c.V1);
                    c.A1 = psMem.ReadU32(c.SP + 56u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 56u, c.A1);
                    uint a2_4 = c.A2;
                    uint v0_32 = c.V0;
                    c.A2 = a2_4 + v0_32;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, a2_4, v0_32);
                    uint a0_18 = c.A0;
                    uint v1_18 = c.V1;
                    c.A0 = a0_18 + v1_18;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 3, c.A0, a0_18, v1_18);
                    c.V0 = psMem.ReadU32(c.SP + 84u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 84u, c.V0);
                    c.V1 = psMem.ReadU32(c.SP + 24u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 24u, c.V1);
                    uint t3 = c.S0;
                    c.S0 = c.S0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 4, c.S0, t3);
                    // The first target component is stored here, while A2 keeps it in register for
                    // the first easing subtraction.
                    psMem.WriteU32(c.SP + 80u, c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 80u, c.A2);
                    uint v0_33 = c.V0;
                    uint v1_19 = c.A0;
                    c.V0 = v0_33 + v1_19;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, v0_33, v1_19);
                    uint v1_20 = c.V1;
                    uint v1_21 = c.A1;
                    c.V1 = v1_20 + v1_21;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, v1_20, v1_21);
                    psMem.WriteU32(c.SP + 84u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 84u, c.V0);
                    c.V0 = 0x8011_0000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint at_47 = c.V0;
                    c.V0 = c.V0 + 1392u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1392u), c.V0, at_47);
                    uint v0_34 = c.S0;
                    uint v1_22 = c.V0;
                    c.S0 = v0_34 + v1_22;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, v0_34, v1_22);
                    psMem.WriteU32(c.SP + 88u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 88u, c.V1);
                    // Each position word at record +8, +12 and +16 becomes current +
                    // fixedmult(target − current, 0x7AE), so each call closes a fixed fraction of
                    // the gap rather than jumping to the target.
                    c.A0 = psMem.ReadU32(c.S0 + 8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 8u, c.A0);
                    // 0x7AE is reloaded into A1 before every fixedmult call because A1 is not
                    // preserved across the call.
                    c.A1 = 0x7AEu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    uint v0_35 = c.A2;
                    uint v1_23 = c.A0;
                    c.A0 = v0_35 - v1_23;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 6, 4, c.A0, v0_35, v1_23);
                    c.RA = 0x8008_39B0;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    fixedmult(c, m);
                    // The next component's current value is loaded into A0 before this one is
                    // stored, ready to be subtracted from its target.
                    c.V1 = psMem.ReadU32(c.S0 + 8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 8u, c.V1);
                    c.A0 = psMem.ReadU32(c.S0 + 12u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 12u, c.A0);
                    uint v0_36 = c.V1;
                    uint v1_24 = c.V0;
                    c.V1 = v0_36 + v1_24;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, v0_36, v1_24);
                    psMem.WriteU32(c.S0 + 8u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 8u, c.V1);
                    // Second component: its target is read back from SP+84, which already includes
                    // the tunnel value.
                    c.V0 = psMem.ReadU32(c.SP + 84u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 84u, c.V0);
                    c.A1 = 0x7AEu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    uint v0_37 = c.V0;
                    uint v1_25 = c.A0;
                    c.A0 = v0_37 - v1_25;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 4, c.A0, v0_37, v1_25);
                    c.RA = 0x8008_39D0;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    fixedmult(c, m);
                    c.V1 = psMem.ReadU32(c.S0 + 12u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 12u, c.V1);
                    c.A0 = psMem.ReadU32(c.S0 + 16u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 16u, c.A0);
                    uint v0_38 = c.V1;
                    uint v1_26 = c.V0;
                    c.V1 = v0_38 + v1_26;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, v0_38, v1_26);
                    psMem.WriteU32(c.S0 + 12u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 12u, c.V1);
                    // Third component: its target comes from SP+88.
                    c.V0 = psMem.ReadU32(c.SP + 88u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 88u, c.V0);
                    c.A1 = 0x7AEu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    uint v0_39 = c.V0;
                    uint v1_27 = c.A0;
                    c.A0 = v0_39 - v1_27;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 4, c.A0, v0_39, v1_27);
                    c.RA = 0x8008_39F0;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    fixedmult(c, m);
                    c.V1 = psMem.ReadU32(c.S0 + 16u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 16u, c.V1);
                    uint v0_40 = c.V1;
                    uint v1_28 = c.V0;
                    c.V1 = v0_40 + v1_28;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, v0_40, v1_28);
                    // The word at record +116 is read before the third position store. Nothing in
                    // between touches +116, so the order does not change the result.
                    c.V0 = psMem.ReadU32(c.S0 + 116u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 116u, c.V0);
                    psMem.WriteU32(c.S0 + 16u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 16u, c.V1);
                    // Bits 1 and 2 are cleared with the masks ~2 and ~4, then bits 3–6 are set
                    // with 0x78. For example, 0x07 becomes 0x05, then 0x01, then 0x79.
                    c.V1 = 0xFFFF_FFFDu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    uint v0_41 = c.V0;
                    uint v1_29 = c.V1;
                    c.V0 = v0_41 & v1_29;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, v0_41, v1_29);
                    c.V1 = 0xFFFF_FFFBu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    uint v0_42 = c.V0;
                    uint v1_30 = c.V1;
                    c.V0 = v0_42 & v1_30;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, v0_42, v1_30);
                    uint v0_43 = c.V0;
                    c.V0 = c.V0 | 0x78u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)120), c.V0, v0_43);
                    // Only this path rewrites the bits at +116; the Camera_UpdateCopCam2__Fi path
                    // and the gated-off paths leave them alone.
                    psMem.WriteU32(c.S0 + 116u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 116u, c.V0);
                }
            }
            // Shared exit for every path: RA and S0–S2 are reloaded from the frame slots filled at
            // entry, and the 112 bytes are released so SP matches its value on entry.
            L0:
            c.RA = psMem.ReadU32(c.SP + 108u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 108u, c.RA);
            c.S2 = psMem.ReadU32(c.SP + 104u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 104u, c.S2);
            c.S1 = psMem.ReadU32(c.SP + 100u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 100u, c.S1);
            c.S0 = psMem.ReadU32(c.SP + 96u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 96u, c.S0);
            uint a0_43 = c.SP;
            // Releasing exactly the 112 bytes reserved at entry is what keeps the caller's stack
            // layout intact.
            c.SP = c.SP + 112u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)((ulong)112)), c.SP, a0_43);
        }
    }
}
