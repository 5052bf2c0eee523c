/*
 * Loads a 3x3 matrix and an optional translation vector into the PlayStation geometry
 * transformation engine (GTE), and runs a single point through it, working through emulated MIPS
 * registers on a CpuContext and emulated memory. TrsProj_SetPsxMatrix scales each matrix entry
 * down and writes the rotation to GTE control registers 0 to 4. It then fills the translation in
 * control registers 5 to 7, either through TrsProj_SetPsxTrans or with zeros written in place.
 * TrsProj_TransPt transforms a point using whatever rotation and translation were loaded last, so
 * the setters must run first. When Pgxp.CpuTracking is on, each emulated step is echoed to PgxpCpu
 * with the same register, address and value, so every edit to a step must keep its echo in step
 * with it.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

namespace Recompiled {
public static unsafe partial class nfs4_nfs4 {
    // TrsProj_SetPsxMatrix__FP10matrixtdefP8coorddef
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void TrsProj_SetPsxMatrix__FP10matrixtdefP8coorddef_Orig(CpuContext c, IMemory m) {
        // Every body casts to PSMemory, so these methods only work when handed that memory
        // implementation.
        var ps = (PSMemory)m;
        // Opens a 56-byte stack frame. The matrix staging area at SP+16..33, the zero translation
        // at SP+36..47 and the saved RA at SP+48 all fall inside it.
        var oldSp = c.SP; c.SP -= 56u; if (Pgxp.CpuTracking) PgxpCpu.Addi((int)CpuReg.SP, (int)CpuReg.SP, -56, c.SP, oldSp);
        // The second argument is copied into A2 because the A1 register is reused as scratch
        // during the matrix loads below.
        c.A2 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move((int)CpuReg.A2, (int)CpuReg.A1, c.A2);
        // RA must be saved because the call to TrsProj_SetPsxTrans overwrites it. It is restored
        // just before the frame is released.
        ps.WriteU32(c.SP + 48u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw((int)CpuReg.RA, c.SP + 48u, c.RA);
        // Reads source words at offsets 0, 12 and 24, which is one column of a row-major 3x3
        // matrix of 32-bit entries. The following two groups read offsets 4/16/28 and 8/20/32.
        c.V0 = ps.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)CpuReg.V0, c.A0, c.V0);
        c.V1 = ps.ReadU32(c.A0 + 12u); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)CpuReg.V1, c.A0 + 12u, c.V1);
        c.A1 = ps.ReadU32(c.A0 + 24u); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)CpuReg.A1, c.A0 + 24u, c.A1);
        // The arithmetic shift keeps the sign. For example, 65536 becomes 4096, which is 1.0 in
        // the GTE's 12-fraction-bit format, and -65536 becomes -4096.
        var oldV0_1 = c.V0; c.V0 = (uint)((int)c.V0 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra((int)CpuReg.V0, (int)CpuReg.V0, 4, c.V0, oldV0_1);
        var oldV1_1 = c.V1; c.V1 = (uint)((int)c.V1 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra((int)CpuReg.V1, (int)CpuReg.V1, 4, c.V1, oldV1_1);
        var oldA1_1 = c.A1; c.A1 = (uint)((int)c.A1 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra((int)CpuReg.A1, (int)CpuReg.A1, 4, c.A1, oldA1_1);
        // Only the low 16 bits are kept. A source column lands in consecutive halfwords, so the
        // staged nine halfwords form the transpose of the source matrix.
        ps.WriteU16(c.SP + 16u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh((int)CpuReg.V0, c.SP + 16u, c.V0);
        ps.WriteU16(c.SP + 18u, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh((int)CpuReg.V1, c.SP + 18u, c.V1);
        ps.WriteU16(c.SP + 20u, (ushort)c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sh((int)CpuReg.A1, c.SP + 20u, c.A1);
        c.V0 = ps.ReadU32(c.A0 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)CpuReg.V0, c.A0 + 4u, c.V0);
        c.V1 = ps.ReadU32(c.A0 + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)CpuReg.V1, c.A0 + 16u, c.V1);
        c.A1 = ps.ReadU32(c.A0 + 28u); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)CpuReg.A1, c.A0 + 28u, c.A1);
        var oldV0_3 = c.V0; c.V0 = (uint)((int)c.V0 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra((int)CpuReg.V0, (int)CpuReg.V0, 4, c.V0, oldV0_3);
        var oldV1_3 = c.V1; c.V1 = (uint)((int)c.V1 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra((int)CpuReg.V1, (int)CpuReg.V1, 4, c.V1, oldV1_3);
        var oldA1_3 = c.A1; c.A1 = (uint)((int)c.A1 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra((int)CpuReg.A1, (int)CpuReg.A1, 4, c.A1, oldA1_3);
        ps.WriteU16(c.SP + 22u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh((int)CpuReg.V0, c.SP + 22u, c.V0);
        ps.WriteU16(c.SP + 24u, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh((int)CpuReg.V1, c.SP + 24u, c.V1);
        ps.WriteU16(c.SP + 26u, (ushort)c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sh((int)CpuReg.A1, c.SP + 26u, c.A1);
        c.V0 = ps.ReadU32(c.A0 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)CpuReg.V0, c.A0 + 8u, c.V0);
        c.V1 = ps.ReadU32(c.A0 + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)CpuReg.V1, c.A0 + 20u, c.V1);
        // A0 is loaded last in this group because it still holds the matrix address until this
        // read.
        c.A0 = ps.ReadU32(c.A0 + 32u); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)CpuReg.A0, c.A0 + 32u, c.A0);
        var oldV0_5 = c.V0; c.V0 = (uint)((int)c.V0 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra((int)CpuReg.V0, (int)CpuReg.V0, 4, c.V0, oldV0_5);
        var oldV1_5 = c.V1; c.V1 = (uint)((int)c.V1 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra((int)CpuReg.V1, (int)CpuReg.V1, 4, c.V1, oldV1_5);
        var oldA0_1 = c.A0; c.A0 = (uint)((int)c.A0 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra((int)CpuReg.A0, (int)CpuReg.A0, 4, c.A0, oldA0_1);
        ps.WriteU16(c.SP + 28u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh((int)CpuReg.V0, c.SP + 28u, c.V0);
        // V0 points at the staged halfwords. The else branch below also relies on V0 still holding
        // SP+16.
        var oldSp_1 = c.SP; c.V0 = c.SP + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi((int)CpuReg.V0, (int)CpuReg.SP, 16, c.V0, oldSp_1);
        ps.WriteU16(c.SP + 30u, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh((int)CpuReg.V1, c.SP + 30u, c.V1);
        ps.WriteU16(c.SP + 32u, (ushort)c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sh((int)CpuReg.A0, c.SP + 32u, c.A0);
        // Each 32-bit read packs two adjacent halfwords, low half first. Five words cover all nine
        // entries, and the upper half of the last word is ignored.
        c.T4 = ps.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)CpuReg.T4, c.V0, c.T4);
        c.T5 = ps.ReadU32(c.V0 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)CpuReg.T5, c.V0 + 4u, c.T5);
        Gte.WriteControl(0, c.T4);
        Gte.WriteControl(1, c.T5);
        c.T4 = ps.ReadU32(c.V0 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)CpuReg.T4, c.V0 + 8u, c.T4);
        c.T5 = ps.ReadU32(c.V0 + 12u); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)CpuReg.T5, c.V0 + 12u, c.T5);
        c.T6 = ps.ReadU32(c.V0 + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)CpuReg.T6, c.V0 + 16u, c.T6);
        Gte.WriteControl(2, c.T4);
        Gte.WriteControl(3, c.T5);
        Gte.WriteControl(4, c.T6);
        // When the translation pointer is non-zero, the translation comes from that vector. When
        // it is zero, a zero translation is loaded instead, which matches what
        // TrsProj_SetPsxTransZero does.
        if (c.A2 != 0) {
            c.A0 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move((int)CpuReg.A0, (int)CpuReg.A2, c.A0);
            // RA is set the way a call would set it before the nested method runs.
            c.RA = 2148411164u; if (Pgxp.CpuTracking) PgxpCpu.Const((int)CpuReg.RA, c.RA);
            TrsProj_SetPsxTrans__FP8coorddef(c, m);
        } else {
            // Zeros are written to SP+36..47, which are V0+20..31, so the three reads below pick
            // them up as TRX, TRY and TRZ.
            ps.WriteU32(c.SP + 44u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw((int)CpuReg.ZERO, c.SP + 44u, 0u);
            ps.WriteU32(c.SP + 40u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw((int)CpuReg.ZERO, c.SP + 40u, 0u);
            ps.WriteU32(c.SP + 36u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw((int)CpuReg.ZERO, c.SP + 36u, 0u);
            c.T4 = ps.ReadU32(c.V0 + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)CpuReg.T4, c.V0 + 20u, c.T4);
            c.T5 = ps.ReadU32(c.V0 + 24u); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)CpuReg.T5, c.V0 + 24u, c.T5);
            Gte.WriteControl(5, c.T4);
            c.T6 = ps.ReadU32(c.V0 + 28u); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)CpuReg.T6, c.V0 + 28u, c.T6);
            Gte.WriteControl(6, c.T5);
            Gte.WriteControl(7, c.T6);
        }
        // Restoring RA and SP in this order leaves the caller's frame exactly as it was on entry.
        c.RA = ps.ReadU32(c.SP + 48u); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)CpuReg.RA, c.SP + 48u, c.RA);
        var oldSp_2 = c.SP; c.SP += 56u; if (Pgxp.CpuTracking) PgxpCpu.Addi((int)CpuReg.SP, (int)CpuReg.SP, 56, c.SP, oldSp_2);
    }
    // TrsProj_SetPsxTrans__FP8coorddef
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(1660)]
    public static void TrsProj_SetPsxTrans__FP8coorddef(CpuContext c, IMemory m) {
        // A hook installed in slot 1660 replaces the built-in body entirely. The built-in body
        // runs only when the slot is null. The same pattern applies to slots 1661 to 1663.
        var __hook = __HookSlots[1660]; if (__hook != null) { __hook.Invoke(c, m); return; }
        TrsProj_SetPsxTrans__FP8coorddef_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void TrsProj_SetPsxTrans__FP8coorddef_Orig(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;
        // Reading A0 before SP is lowered is harmless, because the load does not touch the stack.
        c.V0 = ps.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)CpuReg.V0, c.A0, c.V0);
        var oldSp = c.SP; c.SP -= 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi((int)CpuReg.SP, (int)CpuReg.SP, -32, c.SP, oldSp);
        // Each coordinate is divided by 1024, rounding toward negative infinity. For example,
        // 10240 becomes 10, -1024 becomes -1, and -1 also becomes -1. The full 32-bit result is
        // kept and goes to TRX, TRY and TRZ.
        var oldV0_1 = c.V0; c.V0 = (uint)((int)c.V0 >> 10); if (Pgxp.CpuTracking) PgxpCpu.Sra((int)CpuReg.V0, (int)CpuReg.V0, 10, c.V0, oldV0_1);
        ps.WriteU32(c.SP + 20u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw((int)CpuReg.V0, c.SP + 20u, c.V0);
        c.V0 = ps.ReadU32(c.A0 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)CpuReg.V0, c.A0 + 4u, c.V0);
        var oldV0_3 = c.V0; c.V0 = (uint)((int)c.V0 >> 10); if (Pgxp.CpuTracking) PgxpCpu.Sra((int)CpuReg.V0, (int)CpuReg.V0, 10, c.V0, oldV0_3);
        ps.WriteU32(c.SP + 24u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw((int)CpuReg.V0, c.SP + 24u, c.V0);
        c.V0 = ps.ReadU32(c.A0 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)CpuReg.V0, c.A0 + 8u, c.V0);
        var oldV0_5 = c.V0; c.V0 = (uint)((int)c.V0 >> 10); if (Pgxp.CpuTracking) PgxpCpu.Sra((int)CpuReg.V0, (int)CpuReg.V0, 10, c.V0, oldV0_5);
        ps.WriteU32(c.SP + 28u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw((int)CpuReg.V0, c.SP + 28u, c.V0);
        // The values are staged through the stack and read back rather than written straight to
        // the GTE. TRX is written before TRZ is loaded, and both orderings give the same register
        // contents.
        c.T4 = ps.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)CpuReg.T4, c.SP + 20u, c.T4);
        c.T5 = ps.ReadU32(c.SP + 24u); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)CpuReg.T5, c.SP + 24u, c.T5);
        Gte.WriteControl(5, c.T4);
        c.T6 = ps.ReadU32(c.SP + 28u); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)CpuReg.T6, c.SP + 28u, c.T6);
        Gte.WriteControl(6, c.T5);
        Gte.WriteControl(7, c.T6);
        var oldSp_1 = c.SP; c.SP += 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi((int)CpuReg.SP, (int)CpuReg.SP, 32, c.SP, oldSp_1);
    }
    // TrsProj_SetPsxTransZero__Fv
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(1661)]
    public static void TrsProj_SetPsxTransZero__Fv(CpuContext c, IMemory m) {
        var __hook = __HookSlots[1661]; if (__hook != null) { __hook.Invoke(c, m); return; }
        TrsProj_SetPsxTransZero__Fv_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void TrsProj_SetPsxTransZero__Fv_Orig(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;
        // This is a leaf method, so RA is not saved. The 32-byte frame only holds the three zero
        // words.
        var oldSp = c.SP; c.SP -= 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi((int)CpuReg.SP, (int)CpuReg.SP, -32, c.SP, oldSp);
        ps.WriteU32(c.SP + 28u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw((int)CpuReg.ZERO, c.SP + 28u, 0u);
        ps.WriteU32(c.SP + 24u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw((int)CpuReg.ZERO, c.SP + 24u, 0u);
        ps.WriteU32(c.SP + 20u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw((int)CpuReg.ZERO, c.SP + 20u, 0u);
        // Loading the zeros back from the stack clears TRX, TRY and TRZ, leaving the rotation in
        // control registers 0 to 4 untouched.
        c.T4 = ps.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)CpuReg.T4, c.SP + 20u, c.T4);
        c.T5 = ps.ReadU32(c.SP + 24u); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)CpuReg.T5, c.SP + 24u, c.T5);
        Gte.WriteControl(5, c.T4);
        c.T6 = ps.ReadU32(c.SP + 28u); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)CpuReg.T6, c.SP + 28u, c.T6);
        Gte.WriteControl(6, c.T5);
        Gte.WriteControl(7, c.T6);
        var oldSp_1 = c.SP; c.SP += 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi((int)CpuReg.SP, (int)CpuReg.SP, 32, c.SP, oldSp_1);
    }
    // TrsProj_TransPt__FP8coorddefT0
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(1662)]
    public static void TrsProj_TransPt__FP8coorddefT0(CpuContext c, IMemory m) {
        var __hook = __HookSlots[1662]; if (__hook != null) { __hook.Invoke(c, m); return; }
        TrsProj_TransPt__FP8coorddefT0_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void TrsProj_TransPt__FP8coorddefT0_Orig(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;
        // A0 points to three 32-bit input coordinates, and A1 points to where the three results
        // are written. The two may overlap, because all inputs are read before any output is
        // written.
        c.V0 = ps.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)CpuReg.V0, c.A0, c.V0);
        var oldSp = c.SP; c.SP -= 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi((int)CpuReg.SP, (int)CpuReg.SP, -24, c.SP, oldSp);
        // Each coordinate is divided by 1024 and then truncated to a 16-bit halfword. Inputs whose
        // scaled value falls outside -32768..32767 wrap around. For example, 40000 × 1024 is
        // stored as -25536.
        var oldV0_1 = c.V0; c.V0 = (uint)((int)c.V0 >> 10); if (Pgxp.CpuTracking) PgxpCpu.Sra((int)CpuReg.V0, (int)CpuReg.V0, 10, c.V0, oldV0_1);
        ps.WriteU16(c.SP, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh((int)CpuReg.V0, c.SP, c.V0);
        c.V0 = ps.ReadU32(c.A0 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)CpuReg.V0, c.A0 + 4u, c.V0);
        var oldV0_3 = c.V0; c.V0 = (uint)((int)c.V0 >> 10); if (Pgxp.CpuTracking) PgxpCpu.Sra((int)CpuReg.V0, (int)CpuReg.V0, 10, c.V0, oldV0_3);
        ps.WriteU16(c.SP + 2u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh((int)CpuReg.V0, c.SP + 2u, c.V0);
        c.V0 = ps.ReadU32(c.A0 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)CpuReg.V0, c.A0 + 8u, c.V0);
        var oldV0_5 = c.V0; c.V0 = (uint)((int)c.V0 >> 10); if (Pgxp.CpuTracking) PgxpCpu.Sra((int)CpuReg.V0, (int)CpuReg.V0, 10, c.V0, oldV0_5);
        ps.WriteU16(c.SP + 4u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh((int)CpuReg.V0, c.SP + 4u, c.V0);
        // The word at SP supplies X in its low half and Y in its high half for GTE data register
        // 0. Z goes to data register 1.
        var vectorXY = ps.ReadU32(c.SP); Gte.Write(0, vectorXY); PgxpCpu.Lwc2(0, c.SP, vectorXY);
        var vectorZ = ps.ReadU32(c.SP + 4u); Gte.Write(1, vectorZ); PgxpCpu.Lwc2(1, c.SP + 4u, vectorZ);
        // This runs the GTE matrix-vector multiply on the vector just loaded, using the rotation
        // and translation already in control registers 0 to 7. Its results appear in data
        // registers 25 to 27.
        Gte.MvmvaOp(12, false, 0, 0, 0);
        var oldSp_1 = c.SP; c.V0 = c.SP + 8u; if (Pgxp.CpuTracking) PgxpCpu.Addi((int)CpuReg.V0, (int)CpuReg.SP, 8, c.V0, oldSp_1);
        // The three results are copied to SP+8..19 and then read back one at a time for rescaling.
        var resultX = Gte.Read(25); ps.WriteU32(c.V0, resultX); PgxpCpu.Swc2(25, c.V0, resultX);
        var resultY = Gte.Read(26); ps.WriteU32(c.V0 + 4u, resultY); PgxpCpu.Swc2(26, c.V0 + 4u, resultY);
        var resultZ = Gte.Read(27); ps.WriteU32(c.V0 + 8u, resultZ); PgxpCpu.Swc2(27, c.V0 + 8u, resultZ);
        c.V0 = ps.ReadU32(c.SP + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)CpuReg.V0, c.SP + 8u, c.V0);
        // Shifting left by 10 returns the result to the input's scale, but the 10 low bits dropped
        // on entry are gone. For example, an input of 5123 that passes through unchanged comes
        // back as 5120.
        var oldV0_13 = c.V0; c.V0 = c.V0 << 10; if (Pgxp.CpuTracking) PgxpCpu.Sll((int)CpuReg.V0, (int)CpuReg.V0, 10, c.V0, oldV0_13);
        ps.WriteU32(c.A1, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw((int)CpuReg.V0, c.A1, c.V0);
        c.V0 = ps.ReadU32(c.SP + 12u); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)CpuReg.V0, c.SP + 12u, c.V0);
        var oldV0_15 = c.V0; c.V0 = c.V0 << 10; if (Pgxp.CpuTracking) PgxpCpu.Sll((int)CpuReg.V0, (int)CpuReg.V0, 10, c.V0, oldV0_15);
        ps.WriteU32(c.A1 + 4u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw((int)CpuReg.V0, c.A1 + 4u, c.V0);
        c.V0 = ps.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw((int)CpuReg.V0, c.SP + 16u, c.V0);
        var oldV0_17 = c.V0; c.V0 = c.V0 << 10; if (Pgxp.CpuTracking) PgxpCpu.Sll((int)CpuReg.V0, (int)CpuReg.V0, 10, c.V0, oldV0_17);
        ps.WriteU32(c.A1 + 8u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw((int)CpuReg.V0, c.A1 + 8u, c.V0);
        // Releases the 24-byte frame. Nothing in this method changes RA.
        var oldSp_2 = c.SP; c.SP += 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi((int)CpuReg.SP, (int)CpuReg.SP, 24, c.SP, oldSp_2);
    }
    // TrsProj_TransPtN16__FP10RelCoord16P8coorddefi
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(1663)]
    public static void TrsProj_TransPtN16__FP10RelCoord16P8coorddefi(CpuContext c, IMemory m) {
        // When no hook is in slot 1663, TrsProj_TransPtN16__FP10RelCoord16P8coorddefi_Orig runs
        // with the caller's registers and memory unchanged.
        var __hook = __HookSlots[1663]; if (__hook != null) { __hook.Invoke(c, m); return; }
        TrsProj_TransPtN16__FP10RelCoord16P8coorddefi_Orig(c, m);
    }
}

}

// MIPS register numbers for the PGXP calls in this file.
file static class CpuReg { public const int ZERO = 0, V0 = 2, V1 = 3, A0 = 4, A1 = 5, A2 = 6, T4 = 12, T5 = 13, T6 = 14, SP = 29, RA = 31; }
