/*
 * Searches for a slice and a quad for a caller's three-word coordinate (A0) and a state record
 * (A1), working through the CPU register context and emulated memory. If the quad search reports a
 * miss (V0 zero), the code may first rebuild the record's simulation state. It then copies the
 * coordinate into a fixed global buffer. While the word at record offset 120 stays zero, it nudges
 * that copy toward a table entry and retries the search, up to ten times. At the end it compares
 * the halfword at offset 0 and the byte at offset 116 with their values on entry, and stores
 * change flags at offsets 88 and 89. Each public entry first checks its hook slot, so a mod can
 * replace the whole routine, and register and memory steps are mirrored into the Pgxp tracker when
 * tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    /// <summary>
    /// If a hook is registered in slot 617 it runs instead of the original body, which is then
    /// skipped entirely; otherwise control falls through to the _Orig version.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(617)]
    public static void FindClosestQuad__FP8coorddefP12BWorldSm_Pos(CpuContext c, IMemory m) {
        var hook = __HookSlots[617];
        if (hook != null) { hook(c, m); return; }
        FindClosestQuad__FP8coorddefP12BWorldSm_Pos_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FindClosestQuad__FP8coorddefP12BWorldSm_Pos_Orig(CpuContext c, IMemory m) {
        // Reserves a 48-byte frame and saves RA and S0–S5 at offsets 16..40, which the epilogue
        // restores from the same slots. The calls below may clobber temporary registers, so every
        // value needed after a call is kept in an S register.
        PSMemory mem = (PSMemory) m;
        uint sp_0_ = c.SP;
        c.SP -= 48u;
        // Pgxp calls mirror each step using MIPS register numbers (29 = SP, 31 = RA, 16–21 =
        // S0–S5); after signed byte loads the code calls Invalidate instead of a tracked load.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-48, c.SP, sp_0_);
        mem.WriteU32(c.SP+24u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP+24u, c.S2);
        mem.WriteU32(c.SP+16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP+16u, c.S0);
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        mem.WriteU32(c.SP+40u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP+40u, c.RA);
        mem.WriteU32(c.SP+36u, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP+36u, c.S5);
        mem.WriteU32(c.SP+32u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP+32u, c.S4);
        mem.WriteU32(c.SP+28u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP+28u, c.S3);
        mem.WriteU32(c.SP+20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP+20u, c.S1);
        // Snapshots taken before any search: S4 holds the signed halfword at record offset 0 and
        // S5 the signed byte at offset 116. The epilogue compares the final values against these
        // to set the change flags.
        c.S4 = (uint)(short)mem.ReadU16(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(20, c.S0, c.S4);
        c.S5 = (uint)(sbyte)mem.ReadU8(c.S0+116u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(21);
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        // Before each call, RA is loaded with the return address the machine code would have used,
        // so the emulated context matches what called code expects.
        c.RA = 0x80080350u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // A0 (coordinate) and A1 (record) are still the caller's arguments at this call.
        BWorldSm_FindClosestSlice__FP8coorddefP12BWorldSm_Pos(c, m);
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        // S1 keeps the halfword at offset 0 as the slice search left it, before RawFindClosestQuad
        // can change it; the rebuild branch writes it back.
        c.S1 = (uint)(short)mem.ReadU16(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(17, c.S0, c.S1);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 0x80080360u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        RawFindClosestQuad__FP8coorddefP12BWorldSm_Pos(c, m);
        // A nonzero V0 from the quad search skips all recovery work and goes straight to the
        // change-flag epilogue with A0 = 0.
        if (c.V0 != 0u) {
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        } else {
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.V0 = (uint)(sbyte)mem.ReadU8(c.S0+90u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // When the byte at offset 90 is zero the rebuild is skipped, and only the buffer copy
            // and retry loop run.
            if (c.V0 == 0u) {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            } else {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                // Restores the halfword at offset 0 to the post-slice value in S1, so SetSimSlice
                // sees the slice result rather than what the failed quad search left.
                mem.WriteU16(c.S0, (ushort)c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.S0, c.S1);
                c.RA = 0x80080380u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                BWorld_SetSimSlice__FP12BWorldSm_Pos(c, m);
                c.V1 = (uint)(sbyte)mem.ReadU8(c.S0+90u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // The byte stored at offset 116 depends on the byte at 90. When that byte equals 1
                // the stored value is 0. Otherwise it is one less than the byte at offset 1 of the
                // structure the word at offset 128 points to: 6 gives 5, and 0 gives 0xFF once
                // truncated to a byte.
                if (c.V1 != c.V0) {
                    c.V0 = mem.ReadU32(c.S0+128u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0+128u, c.V0);
                    c.V0 = mem.ReadU8(c.V0+1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    uint addu_775_v0_pgxp_0_in_1_ = c.V0;
                    c.V0 -= 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-1, c.V0, addu_775_v0_pgxp_0_in_1_);
                } else {
                    c.V0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                }
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                mem.WriteU8(c.S0+116u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+116u, c.V0);
                c.RA = 0x800803B4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                BworldSm_UpdateSimQuad__FP12BWorldSm_Pos(c, m);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                // Offset 119 is set to 2 after UpdateSimQuad and before SetStrip runs.
                c.V0 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8(c.S0+119u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+119u, c.V0);
                c.RA = 0x800803C4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                SetStrip__FP12BWorldSm_Pos(c, m);
                // Builds GetStmQuadPts's second argument as a table base, read from a fixed global
                // word, plus 12 bytes per index. The index is the unsigned byte at offset 117:
                // (idx*2 + idx) << 2, so idx 5 gives 15 << 2 = 60.
                c.V0 = mem.ReadU8(c.S0+117u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                uint sll_809_a1_pgxp_0_in_t_ = c.V0;
                c.A1 = c.V0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 2, 1, c.A1, sll_809_a1_pgxp_0_in_t_);
                uint _810_pgxp_0_a_ = c.A1;
                uint _811_pgxp_0_b_ = c.V0;
                c.A1 = _810_pgxp_0_a_ + _811_pgxp_0_b_;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, _810_pgxp_0_a_, _811_pgxp_0_b_);
                c.V0 = 0x80140000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 0x80140000u);
                c.V0 = mem.ReadU32(c.V0-9456u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0-9456u, c.V0);
                uint addu_828_a1_pgxp_0_ = c.A1;
                c.A1 <<= 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, addu_828_a1_pgxp_0_);
                uint _829_pgxp_0_a_ = c.V0;
                uint _830_pgxp_0_b_ = c.A1;
                c.A1 = _829_pgxp_0_a_ + _830_pgxp_0_b_;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 5, c.A1, _829_pgxp_0_a_, _830_pgxp_0_b_);
                c.RA = 0x800803E8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                GetStmQuadPts__FP12BWorldSm_PosP8coorddef(c, m);
            }
            // Copies the caller's three coordinate words into a fixed global buffer. S2 still
            // points at the coordinate on both paths here because it survives the calls above. The
            // caller's coordinate is never modified; the loop works only on this copy.
            c.V1 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, 0x80140000u);
            c.T1 = c.V1-3380u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 3, (short)-3380, c.T1, c.V1);
            c.A2 = mem.ReadU32(c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S2, c.A2);
            c.A3 = mem.ReadU32(c.S2+4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S2+4u, c.A3);
            c.T0 = mem.ReadU32(c.S2+8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S2+8u, c.T0);
            mem.WriteU32(c.T1, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.T1, c.A2);
            mem.WriteU32(c.T1+4u, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.T1+4u, c.A3);
            mem.WriteU32(c.T1+8u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.T1+8u, c.T0);
            // The retry loop runs only while the word at offset 120 is zero; if it is already
            // nonzero, S1 is just cleared and the loop is skipped.
            c.V0 = mem.ReadU32(c.S0+120u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0+120u, c.V0);
            if (c.V0 != 0u) {
                c.S1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            } else {
                c.S1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                c.S3 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 3, c.S3);
                uint addiu_928_s3_0_pgxp_0_ = c.S3;
                c.S2 = c.S3-3380u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 19, (short)-3380, c.S2, addiu_928_s3_0_pgxp_0_);
                // Each pass polls interrupts so the runtime can service them during the loop. It
                // stops after ten passes (S1 from 0 to 9) even if the search never sets offset
                // 120.
                while (true) {
                    Interrupts.Poll(c, m);
                    uint _951_pgxp_0_a_ = c.S1;
                    c.V0 = ((int)c.S1 < 10 ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)10, c.V0, _951_pgxp_0_a_);
                    if (c.V0 == 0u) {
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                        break;
                    }
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                    // Reads a 32-byte table entry whose base is the word at GP+632, indexed by the
                    // signed halfword at offset 0. Buffer word 0 then moves a thirty-second of the
                    // way toward the entry's word 0 by an arithmetic shift: buffer 1000 and entry
                    // 3000 give 2000 >> 5 = 62, so 1062. A difference of -100 gives -4, since the
                    // shift rounds toward negative infinity.
                    c.V0 = (uint)(short)mem.ReadU16(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
                    c.A1 = mem.ReadU32(c.GP+632u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.GP+632u, c.A1);
                    c.V1 = mem.ReadU32(c.S3-3380u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3-3380u, c.V1);
                    uint sll_973_v0_pgxp_0_in_v0_ = c.V0;
                    c.V0 <<= 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, sll_973_v0_pgxp_0_in_v0_);
                    uint _974_pgxp_0_a_ = c.V0;
                    uint _975_pgxp_0_b_ = c.A1;
                    c.V0 = _974_pgxp_0_a_ + _975_pgxp_0_b_;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, _974_pgxp_0_a_, _975_pgxp_0_b_);
                    c.V0 = mem.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                    uint _978_pgxp_0_a_ = c.V0;
                    uint _979_pgxp_0_b_ = c.V1;
                    c.V0 = _978_pgxp_0_a_ - _979_pgxp_0_b_;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, _978_pgxp_0_a_, _979_pgxp_0_b_);
                    uint sra_980_v0_pgxp_0_in_v0_ = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 5);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 5, c.V0, sra_980_v0_pgxp_0_in_v0_);
                    uint addu_981_v1_0_pgxp_0_in_v1_ = c.V1;
                    uint addu_981_v1_0_pgxp_0_in_v0_ = c.V0;
                    c.V1 = addu_981_v1_0_pgxp_0_in_v1_ + addu_981_v1_0_pgxp_0_in_v0_;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, addu_981_v1_0_pgxp_0_in_v1_, addu_981_v1_0_pgxp_0_in_v0_);
                    mem.WriteU32(c.S3-3380u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S3-3380u, c.V1);
                    // The same step for buffer word 2 against the entry's word at offset 8; buffer
                    // word 1 is never adjusted.
                    c.V0 = (uint)(short)mem.ReadU16(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
                    c.V1 = mem.ReadU32(c.S2+8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2+8u, c.V1);
                    uint sll_987_v0_pgxp_0_in_v0_ = c.V0;
                    c.V0 <<= 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, sll_987_v0_pgxp_0_in_v0_);
                    uint _988_pgxp_0_a_ = c.V0;
                    uint _989_pgxp_0_b_ = c.A1;
                    c.V0 = _988_pgxp_0_a_ + _989_pgxp_0_b_;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, _988_pgxp_0_a_, _989_pgxp_0_b_);
                    c.V0 = mem.ReadU32(c.V0+8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0+8u, c.V0);
                    c.A1 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                    uint _992_pgxp_0_a_ = c.V0;
                    uint _993_pgxp_0_b_ = c.V1;
                    c.V0 = _992_pgxp_0_a_ - _993_pgxp_0_b_;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, _992_pgxp_0_a_, _993_pgxp_0_b_);
                    uint sra_994_v0_pgxp_0_in_v0_ = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 5);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 5, c.V0, sra_994_v0_pgxp_0_in_v0_);
                    uint addu_995_v1_0_pgxp_0_in_v1_ = c.V1;
                    uint addu_995_v1_0_pgxp_0_in_v0_ = c.V0;
                    c.V1 = addu_995_v1_0_pgxp_0_in_v1_ + addu_995_v1_0_pgxp_0_in_v0_;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, addu_995_v1_0_pgxp_0_in_v1_, addu_995_v1_0_pgxp_0_in_v0_);
                    mem.WriteU32(c.S2+8u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2+8u, c.V1);
                    c.RA = 0x80080484u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Retries the search with A0 pointing at the nudged buffer and A1 at the
                    // record; a nonzero word at offset 120 afterwards ends the loop early, still
                    // counting that pass in S1.
                    RawFindClosestQuad__FP8coorddefP12BWorldSm_Pos(c, m);
                    c.V0 = mem.ReadU32(c.S0+120u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0+120u, c.V0);
                    if (c.V0 != 0u) {
                        uint addiu_1007_s1_pgxp_0_in_s1_ = c.S1;
                        c.S1 = c.S1+1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, addiu_1007_s1_pgxp_0_in_s1_);
                        break;
                    }
                    uint _1006_pgxp_0_a_ = c.S1;
                    c.S1 = c.S1+1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, _1006_pgxp_0_a_);
                }
            }
            // All three paths reach the epilogue with A0 = 0, which becomes the offset-89 flag
            // unless a change is found.
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        }
        // V0 becomes 1 when the final halfword at offset 0 differs from the snapshot in S4 (XOR
        // nonzero, then the unsigned 0 < x test), else 0. Both branches store this value at offset
        // 88.
        c.V0 = (uint)(short)mem.ReadU16(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
        c.V1 = (uint)(sbyte)mem.ReadU8(c.S0+116u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        uint _1021_pgxp_0_a_ = c.S4;
        uint _1022_pgxp_0_b_ = c.V0;
        c.V0 = _1021_pgxp_0_a_ ^ _1022_pgxp_0_b_;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 20, 2, c.V0, _1021_pgxp_0_a_, _1022_pgxp_0_b_);
        uint _1023_pgxp_0_a_ = 0u;
        uint _1024_pgxp_0_b_ = c.V0;
        c.V0 = (uint)(_1023_pgxp_0_a_ < _1024_pgxp_0_b_ ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 0, 2, c.V0, _1023_pgxp_0_a_, _1024_pgxp_0_b_);
        // Offset 89 gets 1 if either the halfword at offset 0 or the byte at offset 116 changed,
        // else 0. For example, an unchanged halfword with offset 116 going from 3 to 4 gives 88 =
        // 0 and 89 = 1.
        if (c.S5 != c.V1) {
            mem.WriteU8(c.S0+88u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+88u, c.V0);
            c.A0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        } else {
            mem.WriteU8(c.S0+88u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+88u, c.V0);
            if (c.V0 != 0u) {
                c.A0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            }
        }
        // V0 is reloaded from offset 88, so the routine returns the halfword-changed flag in V0.
        c.V0 = (uint)(sbyte)mem.ReadU8(c.S0+88u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        mem.WriteU8(c.S0+89u, (byte)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+89u, c.A0);
        // Restores RA and S0–S5 from the prologue's frame slots and releases the 48 bytes.
        c.RA = mem.ReadU32(c.SP+40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP+40u, c.RA);
        c.S5 = mem.ReadU32(c.SP+36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP+36u, c.S5);
        c.S4 = mem.ReadU32(c.SP+32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP+32u, c.S4);
        c.S3 = mem.ReadU32(c.SP+28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP+28u, c.S3);
        c.S2 = mem.ReadU32(c.SP+24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP+24u, c.S2);
        c.S1 = mem.ReadU32(c.SP+20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP+20u, c.S1);
        c.S0 = mem.ReadU32(c.SP+16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP+16u, c.S0);
        uint addiu_1054_sp_pgxp_0_in_sp_ = c.SP;
        c.SP += 48u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)48, c.SP, addiu_1054_sp_pgxp_0_in_sp_);
        return;
    }
    /// <summary>
    /// The same dispatch for slot 618: a registered hook fully replaces the body, otherwise the
    /// _Orig version runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(618)]
    public static void BWorldSm_FindClosestQuadRez__FP8coorddefP12BWorldSm_Posi(CpuContext c, IMemory m) {
        var hook = __HookSlots[618];
        if (hook != null) { hook(c, m); return; }
        BWorldSm_FindClosestQuadRez__FP8coorddefP12BWorldSm_Posi_Orig(c, m);
    }
}
