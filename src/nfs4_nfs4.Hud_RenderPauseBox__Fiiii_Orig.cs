/*
 * Draws a framed pause box for the rectangle given in A0..A3 (x, y, width, height) by driving
 * other HUD builders through the emulated MIPS register context and PlayStation memory. Four
 * FBuildFT4 calls place shapes from a fixed table at the corners, then FBuildF4 and BlackThinBox
 * fill the bottom strip, outline, top band and body. Every register change is mirrored to PgxpCpu
 * when Pgxp.CpuTracking is on, so the Pgxp shadow state tracks the real registers. Hud_Render__Fv
 * runs a registered hook from slot 1537 in place of its original body.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Hud_RenderPauseBox__Fiiii_Orig(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if the memory passed is not a PSMemory.
        PSMemory b = (PSMemory)m;
        uint c_sp_orig = c.SP;
        // The 72-byte frame holds the outgoing stack arguments at SP+16..SP+28 and the saved
        // S0..S7, FP and RA at SP+32..SP+68; the same layout is read back at the end.
        c.SP = c.SP - 72;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-72)), c.SP, c_sp_orig);
        // Each callee-saved register is stored before it is overwritten, and the incoming
        // arguments are parked in S4..S7 because every callee may overwrite A0..A3.
        b.WriteU32(c.SP + 48, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 48, c.S4);
        c.S4 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 4, c.S4);
        b.WriteU32(c.SP + 52, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 52, c.S5);
        c.S5 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 5, c.S5);
        b.WriteU32(c.SP + 56, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 56, c.S6);
        c.S6 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(22, 6, c.S6);
        b.WriteU32(c.SP + 60, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 60, c.S7);
        c.S7 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(23, 7, c.S7);
        b.WriteU32(c.SP + 40, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40, c.S2);
        // S2 becomes a fixed base pointer. The shape records at base+280, +300, +320 and +340 are
        // 20 bytes apart, and two halfword sizes sit at base+356 and +358.
        c.S2 = 2148597760U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
        uint c_s2_orig = c.S2;
        c.S2 = c.S2 + 8028;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)(8028)), c.S2, c_s2_orig);
        uint c_s2_orig_1 = c.S2;
        c.A0 = c.S2 + 280;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, unchecked((short)(280)), c.A0, c_s2_orig_1);
        b.WriteU32(c.SP + 64, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 64, c.FP);
        uint c_s4_orig = c.S4;
        // FP keeps x-2, the left edge used for both left-hand corner shapes.
        c.FP = c.S4 - 2;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 20, unchecked((short)(-2)), c.FP, c_s4_orig);
        c.A1 = c.FP;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 30, c.A1);
        b.WriteU32(c.SP + 44, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 44, c.S3);
        uint c_s5_orig = c.S5;
        // S3 keeps y+10, the top edge used by both upper corner shapes.
        c.S3 = c.S5 + 10;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 21, unchecked((short)(10)), c.S3, c_s5_orig);
        c.A2 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
        b.WriteU32(c.SP + 68, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 68, c.RA);
        b.WriteU32(c.SP + 36, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36, c.S1);
        b.WriteU32(c.SP + 32, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
        // Both halfwords are loaded before the first call, so S0 and S1 hold values read before
        // any callee runs.
        c.S0 = b.ReadU16(c.S2 + 356);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(16, c.S2 + 356, c.S0);
        c.S1 = b.ReadU16(c.S2 + 358);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(17, c.S2 + 358, c.S1);
        c.A3 = 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        // RA is set to the return address that the jal at this call site would leave, so callees
        // that read or save RA see the expected value.
        c.RA = 2148375332U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Upper-left shape: base+280 at (x-2, y+10), last argument 0.
        Hud_FBuildFT4__FP13HudPmx_tShapeiiUl(c, m);
        uint c_s2_orig_2 = c.S2;
        c.A0 = c.S2 + 300;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, unchecked((short)(300)), c.A0, c_s2_orig_2);
        c.A2 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
        c.A3 = 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        uint c_s4_orig_1 = c.S4;
        uint c_s6_orig = c.S6;
        c.S3 = c_s4_orig_1 + c_s6_orig;
        if (Pgxp.CpuTracking) PgxpCpu.Add(19, 20, 22, c.S3, c_s4_orig_1, c_s6_orig);
        uint c_s0_orig = c.S0;
        // Shifting left by 16 and then arithmetic right by 16 sign-extends the low halfword. For
        // example, 0x0008 stays 8, while 0xFFF8 becomes -8.
        c.S0 = c.S0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 16, c.S0, c_s0_orig);
        uint c_s0_orig_1 = c.S0;
        c.S0 = (uint)((int)c.S0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 16, c.S0, c_s0_orig_1);
        uint c_s3_orig = c.S3;
        uint c_s0_orig_2 = c.S0;
        // Upper-right x = x + w - s0. For example, x=100, w=120 and s0=8 give 212. The result
        // stays in S3 for the lower-right shape.
        c.S3 = c_s3_orig - c_s0_orig_2;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(19, 19, 16, c.S3, c_s3_orig, c_s0_orig_2);
        c.A1 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
        c.RA = 2148375368U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Upper-right shape: base+300 at (x+w-s0, y+10).
        Hud_FBuildFT4__FP13HudPmx_tShapeiiUl(c, m);
        uint c_s2_orig_3 = c.S2;
        c.A0 = c.S2 + 320;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, unchecked((short)(320)), c.A0, c_s2_orig_3);
        c.A1 = c.FP;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 30, c.A1);
        uint c_s5_orig_1 = c.S5;
        uint c_s7_orig = c.S7;
        // S0 is overwritten with y+h, the bottom edge, which the bottom strip needs later.
        c.S0 = c_s5_orig_1 + c_s7_orig;
        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 21, 23, c.S0, c_s5_orig_1, c_s7_orig);
        uint c_s1_orig = c.S1;
        c.S1 = c.S1 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 17, 16, c.S1, c_s1_orig);
        uint c_s1_orig_1 = c.S1;
        c.S1 = (uint)((int)c.S1 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 17, 16, c.S1, c_s1_orig_1);
        uint c_s0_orig_3 = c.S0;
        uint c_s1_orig_2 = c.S1;
        // Lower y = y + h - s1. For example, y=40, h=60 and s1=8 give 92. The result stays in S1
        // for the lower-right shape.
        c.S1 = c_s0_orig_3 - c_s1_orig_2;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 16, 17, c.S1, c_s0_orig_3, c_s1_orig_2);
        c.A2 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
        c.A3 = 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        c.RA = 2148375404U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Lower-left shape: base+320 at (x-2, y+h-s1).
        Hud_FBuildFT4__FP13HudPmx_tShapeiiUl(c, m);
        uint c_s2_orig_4 = c.S2;
        c.A0 = c.S2 + 340;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, unchecked((short)(340)), c.A0, c_s2_orig_4);
        c.A1 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
        c.A2 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
        c.A3 = 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        c.RA = 2148375424U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Lower-right shape: base+340 at (x+w-s0, y+h-s1), using the S3 and S1 values kept from
        // earlier.
        Hud_FBuildFT4__FP13HudPmx_tShapeiiUl(c, m);
        c.A0 = 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.A1 = c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
        uint c_s0_orig_4 = c.S0;
        // The strip starts two units above the bottom edge. For example, y=40 and h=60 give 98.
        c.A2 = c.S0 - 2;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 16, unchecked((short)(-2)), c.A2, c_s0_orig_4);
        c.A3 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 22, c.A3);
        c.V0 = 2U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Arguments beyond the fourth go on the stack from SP+16: here a height of 2, then zeros
        // at SP+20, +24 and +28.
        b.WriteU32(c.SP + 16, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        b.WriteU32(c.SP + 20, 0U);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20, 0U);
        b.WriteU32(c.SP + 24, 0U);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24, 0U);
        b.WriteU32(c.SP + 28, 0U);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 28, 0U);
        c.RA = 2148375464U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Draws a full-width strip of height 2 along the bottom of the box.
        Hud_FBuildF4__FiiiiiUlcc(c, m);
        c.A0 = c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
        c.A1 = c.S5;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
        c.A2 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 22, c.A2);
        c.A3 = c.S7;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 23, c.A3);
        c.RA = 2148375484U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Passes the untouched rectangle (x, y, w, h) to BlackThinBox.
        Hud_BlackThinBox__Fiiii(c, m);
        c.A0 = 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.A1 = c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
        c.A2 = c.S5;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 21, c.A2);
        c.A3 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 22, c.A3);
        c.V0 = 12U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // The same four stack slots are rewritten, this time with a height of 12, because each
        // FBuildF4 call reads all of them.
        b.WriteU32(c.SP + 16, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        b.WriteU32(c.SP + 20, 0U);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20, 0U);
        b.WriteU32(c.SP + 24, 0U);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24, 0U);
        b.WriteU32(c.SP + 28, 0U);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 28, 0U);
        c.RA = 2148375524U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Draws a full-width band of height 12 at the top of the box.
        Hud_FBuildF4__FiiiiiUlcc(c, m);
        // The constant is built with lui/ori and passed as the sixth argument at SP+20.
        c.V0 = 4587520U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint c_v0_orig = c.V0;
        c.V0 = c.V0 | 5140;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)(5140)), c.V0, c_v0_orig);
        c.A0 = 1U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.A1 = c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
        uint c_s5_orig_2 = c.S5;
        c.A2 = c.S5 + 12;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 21, unchecked((short)(12)), c.A2, c_s5_orig_2);
        c.A3 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 22, c.A3);
        uint c_s7_orig_1 = c.S7;
        // The body below the top band has height h-12. Changing S7 here is harmless because S7 is
        // restored from the frame before return.
        c.S7 = c.S7 - 12;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, unchecked((short)(-12)), c.S7, c_s7_orig_1);
        b.WriteU32(c.SP + 16, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 16, c.S7);
        b.WriteU32(c.SP + 20, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
        b.WriteU32(c.SP + 24, 0U);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24, 0U);
        b.WriteU32(c.SP + 28, 0U);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 28, 0U);
        c.RA = 2148375572U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Draws the body at (x, y+12) with width w, height h-12, first argument 1 and the built
        // constant.
        Hud_FBuildF4__FiiiiiUlcc(c, m);
        // Callee-saved registers and RA are restored from the same offsets they were saved to, so
        // the caller sees them unchanged.
        c.RA = b.ReadU32(c.SP + 68);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 68, c.RA);
        c.FP = b.ReadU32(c.SP + 64);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 64, c.FP);
        c.S7 = b.ReadU32(c.SP + 60);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 60, c.S7);
        c.S6 = b.ReadU32(c.SP + 56);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 56, c.S6);
        c.S5 = b.ReadU32(c.SP + 52);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 52, c.S5);
        c.S4 = b.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 48, c.S4);
        c.S3 = b.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 44, c.S3);
        c.S2 = b.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40, c.S2);
        c.S1 = b.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36, c.S1);
        c.S0 = b.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
        uint c_sp_orig_1 = c.SP;
        // Releases the 72-byte frame, leaving SP as it was on entry.
        c.SP = c.SP + 72;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(72)), c.SP, c_sp_orig_1);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1537)]
    public static void Hud_Render__Fv(CpuContext c, IMemory m) {
        // A non-null entry in slot 1537 replaces the original body entirely, and returning right
        // after it means the original never runs.
        var hook = __HookSlots[1537];
        if (hook != null) {
            hook(c, m);
            return;
        }
        // With no hook registered, the original render routine runs.
        Hud_Render__Fv_Orig(c, m);
    }
}
