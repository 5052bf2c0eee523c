/*
 * Builds a rotation-style matrix from three values, sets up a camera view, and mirrors a matrix
 * for looking back, all as emulated MIPS routines that take arguments in CpuContext registers and
 * read and write emulated memory through IMemory. EulerToMat builds one matrix per axis in its own
 * stack frame, multiplies them into the caller's matrix, then swaps two rows, negating one of
 * them. The public wrappers first check a hook slot and run the registered replacement instead of
 * the _Orig body when one is set. Each step is also mirrored to PgxpCpu while Pgxp.CpuTracking is
 * on, using MIPS register numbers (4-7 are A0-A3, 16-19 are S0-S3, 29 is SP, 31 is RA).
 */
namespace Recompiled;
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

public static unsafe partial class nfs4_nfs4 {
    /// <summary>
    /// Writes into the 3x3 word matrix at A0, built from the values in A1, A2 and A3. Those go to
    /// fixedxformx, fixedxformy and fixedxformz respectively. Uses a 200-byte frame with four
    /// 40-byte matrix buffers at SP+16, +56, +96 and +136, and saved registers at SP+176..192.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void EulerToMat__FP10matrixtdefiii_Orig(CpuContext c, IMemory m) {
        PSMemory rdram = (PSMemory)m;
        uint oldSp;
        uint oldValue;

        // The frame must be released by the matching +200 at the end, or the caller's SP is left
        // wrong.
        oldSp = c.SP;
        c.SP = c.SP - 200;
        if (Pgxp.CpuTracking) {PgxpCpu.Addi(29, 29, -200, c.SP, oldSp);}
        // S0-S3 and RA are saved because this routine reuses them across calls and must hand them
        // back unchanged.
        rdram.WriteU32(c.SP + 180, c.S1);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(17, c.SP + 180, c.S1);}
        // The output pointer moves to S1 so it survives the calls, which are free to overwrite
        // A0-A3.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) {PgxpCpu.Move(17, 4, c.S1);}
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) {PgxpCpu.Addi(4, 29, 16, c.A0, 0 + c.SP);}
        rdram.WriteU32(c.SP + 176, c.S0);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(16, c.SP + 176, c.S0);}
        // A2 and A3 are parked in S0 and S3 for the y and z steps, since fixedxformx runs first
        // and may overwrite them.
        c.S0 = c.A2;
        if (Pgxp.CpuTracking) {PgxpCpu.Move(16, 6, c.S0);}
        rdram.WriteU32(c.SP + 188, c.S3);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(19, c.SP + 188, c.S3);}
        c.S3 = c.A3;
        if (Pgxp.CpuTracking) {PgxpCpu.Move(19, 7, c.S3);}
        rdram.WriteU32(c.SP + 192, c.RA);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(31, c.SP + 192, c.RA);}
        rdram.WriteU32(c.SP + 184, c.S2);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(18, c.SP + 184, c.S2);}
        // RA is loaded with the return address a callee may read, keeping the emulated state
        // consistent with a real call.
        c.RA = 0x8008105C;
        if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
        // Fills the buffer at SP+16; A1 is still the caller's first value, so it is passed through
        // untouched.
        fixedxformx(c, m);
        c.S2 = c.SP + 56;
        if (Pgxp.CpuTracking) {PgxpCpu.Addi(18, 29, 56, c.S2, 0 + c.SP);}
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) {PgxpCpu.Move(4, 18, c.A0);}
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) {PgxpCpu.Move(5, 16, c.A1);}
        c.RA = 0x8008106C;
        if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
        fixedxformy(c, m);
        // S0 is reused from here on, because the A2 value it held has already been passed to
        // fixedxformy.
        c.S0 = c.SP + 96;
        if (Pgxp.CpuTracking) {PgxpCpu.Addi(16, 29, 96, c.S0, 0 + c.SP);}
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) {PgxpCpu.Move(4, 16, c.A0);}
        c.A1 = c.S3;
        if (Pgxp.CpuTracking) {PgxpCpu.Move(5, 19, c.A1);}
        c.RA = 0x8008107C;
        if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
        fixedxformz(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) {PgxpCpu.Move(4, 16, c.A0);}
        c.A1 = c.S2;
        if (Pgxp.CpuTracking) {PgxpCpu.Move(5, 18, c.A1);}
        // The buffer at SP+136 receives the product of the z matrix (A0) and the y matrix (A1).
        c.S0 = c.SP + 136;
        if (Pgxp.CpuTracking) {PgxpCpu.Addi(16, 29, 136, c.S0, 0 + c.SP);}
        c.A2 = c.S0;
        if (Pgxp.CpuTracking) {PgxpCpu.Move(6, 16, c.A2);}
        c.RA = 0x80081090;
        if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
        Math_fasttransmult__FP10matrixtdefN20(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) {PgxpCpu.Move(4, 16, c.A0);}
        // Second product: the z-y result at SP+136 is combined with the x matrix at SP+16 and
        // written to the caller's matrix in S1.
        c.A1 = c.SP + 16;
        if (Pgxp.CpuTracking) {PgxpCpu.Addi(5, 29, 16, c.A1, 0 + c.SP);}
        c.A2 = c.S1;
        if (Pgxp.CpuTracking) {PgxpCpu.Move(6, 17, c.A2);}
        c.RA = 0x800810A0;
        if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
        Math_fasttransmult__FP10matrixtdefN20(c, m);
        // Row 1 (words at +12..+20) is copied to SP+136 first, because it is overwritten before
        // row 2 is. The product buffer there is no longer needed. Result: if row 1 was (a,b,c) and
        // row 2 was (d,e,f), row 1 becomes (-d,-e,-f) and row 2 becomes (a,b,c).
        c.V0 = rdram.ReadU32(c.S1 + 12);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.S1 + 12, c.V0);}
        rdram.WriteU32(c.SP + 136, c.V0);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.SP + 136, c.V0);}
        c.V0 = rdram.ReadU32(c.S1 + 16);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.S1 + 16, c.V0);}
        rdram.WriteU32(c.SP + 140, c.V0);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.SP + 140, c.V0);}
        c.V0 = rdram.ReadU32(c.S1 + 20);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.S1 + 20, c.V0);}
        rdram.WriteU32(c.SP + 144, c.V0);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.SP + 144, c.V0);}
        c.V0 = rdram.ReadU32(c.S1 + 24);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.S1 + 24, c.V0);}
        c.V1 = rdram.ReadU32(c.S1 + 32);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(3, c.S1 + 32, c.V1);}
        oldValue = c.V0;
        // Negation is 0 minus the value on a uint, i.e. two's complement: 5 becomes 0xFFFFFFFB
        // (-5), and 0x80000000 stays 0x80000000.
        c.V0 = 0 - c.V0;
        if (Pgxp.CpuTracking) {PgxpCpu.Sub(2, 0, 2, c.V0, 0, oldValue);}
        rdram.WriteU32(c.S1 + 12, c.V0);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.S1 + 12, c.V0);}
        c.V0 = rdram.ReadU32(c.S1 + 28);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.S1 + 28, c.V0);}
        oldValue = c.V1;
        c.V1 = 0 - c.V1;
        if (Pgxp.CpuTracking) {PgxpCpu.Sub(3, 0, 3, c.V1, 0, oldValue);}
        rdram.WriteU32(c.S1 + 20, c.V1);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(3, c.S1 + 20, c.V1);}
        oldValue = c.V0;
        c.V0 = 0 - c.V0;
        if (Pgxp.CpuTracking) {PgxpCpu.Sub(2, 0, 2, c.V0, 0, oldValue);}
        rdram.WriteU32(c.S1 + 16, c.V0);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.S1 + 16, c.V0);}
        // Row 2 is written back from the saved copy of the old row 1.
        c.V0 = rdram.ReadU32(c.SP + 136);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.SP + 136, c.V0);}
        rdram.WriteU32(c.S1 + 24, c.V0);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.S1 + 24, c.V0);}
        c.V0 = rdram.ReadU32(c.SP + 140);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.SP + 140, c.V0);}
        rdram.WriteU32(c.S1 + 28, c.V0);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.S1 + 28, c.V0);}
        c.V0 = rdram.ReadU32(c.SP + 144);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.SP + 144, c.V0);}
        rdram.WriteU32(c.S1 + 32, c.V0);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.S1 + 32, c.V0);}
        // Restores the saved registers from the same slots used on entry, then releases the frame.
        c.RA = rdram.ReadU32(c.SP + 192);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(31, c.SP + 192, c.RA);}
        c.S3 = rdram.ReadU32(c.SP + 188);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(19, c.SP + 188, c.S3);}
        c.S2 = rdram.ReadU32(c.SP + 184);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(18, c.SP + 184, c.S2);}
        c.S1 = rdram.ReadU32(c.SP + 180);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(17, c.SP + 180, c.S1);}
        c.S0 = rdram.ReadU32(c.SP + 176);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(16, c.SP + 176, c.S0);}
        oldSp = c.SP;
        c.SP = c.SP + 200;
        if (Pgxp.CpuTracking) {PgxpCpu.Addi(29, 29, 200, c.SP, oldSp);}
    }

    /// <summary>
    /// A replacement registered in hook slot 632 fully takes over the call; the _Orig body runs
    /// only when the slot is null.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(632)]
    public static void Camera_SetCamera__FP13DRender_tView(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory>? hook = __HookSlots[632];
        if (hook != null) {
            hook(c, m);
            return;
        }
        Camera_SetCamera__FP13DRender_tView_Orig(c, m);
    }

    /// <summary>
    /// Sets up a view from the structure at A0. The word at +4, the address +8 and the word at +0
    /// go to Camera_GetViewInfo as A0, A1 and A2. The same view pointer is then passed to
    /// TrsProj_SetViewTrsProjEnviro, and that order is kept.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Camera_SetCamera__FP13DRender_tView_Orig(CpuContext c, IMemory m) {
        PSMemory rdram = (PSMemory)m;
        uint oldSp;

        oldSp = c.SP;
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) {PgxpCpu.Addi(29, 29, -24, c.SP, oldSp);}
        rdram.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(16, c.SP + 16, c.S0);}
        // The view pointer is held in S0, saved on entry, because A0 is not preserved across the
        // first call.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) {PgxpCpu.Move(16, 4, c.S0);}
        rdram.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(31, c.SP + 20, c.RA);}
        c.A0 = rdram.ReadU32(c.S0 + 4);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.S0 + 4, c.A0);}
        c.A2 = rdram.ReadU32(c.S0 + 0);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(6, c.S0 + 0, c.A2);}
        c.A1 = c.S0 + 8;
        if (Pgxp.CpuTracking) {PgxpCpu.Addi(5, 16, 8, c.A1, 0 + c.S0);}
        c.RA = 0x80081148;
        if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
        Camera_GetViewInfo__FiP17DRender_tCalcViewi(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) {PgxpCpu.Move(4, 16, c.A0);}
        c.RA = 0x80081150;
        if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
        TrsProj_SetViewTrsProjEnviro__FP13DRender_tView(c, m);
        c.RA = rdram.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(31, c.SP + 20, c.RA);}
        c.S0 = rdram.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(16, c.SP + 16, c.S0);}
        oldSp = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) {PgxpCpu.Addi(29, 29, 24, c.SP, oldSp);}
    }

    /// <summary>
    /// Hook slot 633 replaces the look-back routine when set; otherwise the _Orig body runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(633)]
    public static void Camera_LookBack__FP10matrixtdefT0(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory>? hook = __HookSlots[633];
        if (hook != null) {
            hook(c, m);
            return;
        }
        Camera_LookBack__FP10matrixtdefT0_Orig(c, m);
    }

    /// <summary>
    /// Leaf routine with no stack frame. It copies the 9-word matrix at A0 into A1, negating rows 0
    /// and 2 and keeping row 1. For example, rows (1,2,3)(4,5,6)(7,8,9) become
    /// (-1,-2,-3)(4,5,6)(-7,-8,-9). Each word is read before the same offset is written, so A0
    /// equal to A1 works in place.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Camera_LookBack__FP10matrixtdefT0_Orig(CpuContext c, IMemory m) {
        PSMemory rdram = (PSMemory)m;
        uint oldValue;

        c.V0 = rdram.ReadU32(c.A0);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.A0, c.V0);}
        oldValue = c.V0;
        c.V0 = 0 - c.V0;
        if (Pgxp.CpuTracking) {PgxpCpu.Sub(2, 0, 2, c.V0, 0, oldValue);}
        rdram.WriteU32(c.A1, c.V0);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.A1, c.V0);}
        c.V0 = rdram.ReadU32(c.A0 + 4);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.A0 + 4, c.V0);}
        oldValue = c.V0;
        c.V0 = 0 - c.V0;
        if (Pgxp.CpuTracking) {PgxpCpu.Sub(2, 0, 2, c.V0, 0, oldValue);}
        rdram.WriteU32(c.A1 + 4, c.V0);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.A1 + 4, c.V0);}
        c.V0 = rdram.ReadU32(c.A0 + 8);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.A0 + 8, c.V0);}
        oldValue = c.V0;
        c.V0 = 0 - c.V0;
        if (Pgxp.CpuTracking) {PgxpCpu.Sub(2, 0, 2, c.V0, 0, oldValue);}
        rdram.WriteU32(c.A1 + 8, c.V0);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.A1 + 8, c.V0);}
        // Row 1 (offsets 12 to 20) is copied without negation.
        c.V0 = rdram.ReadU32(c.A0 + 12);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.A0 + 12, c.V0);}
        rdram.WriteU32(c.A1 + 12, c.V0);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.A1 + 12, c.V0);}
        c.V0 = rdram.ReadU32(c.A0 + 16);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.A0 + 16, c.V0);}
        rdram.WriteU32(c.A1 + 16, c.V0);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.A1 + 16, c.V0);}
        c.V0 = rdram.ReadU32(c.A0 + 20);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.A0 + 20, c.V0);}
        rdram.WriteU32(c.A1 + 20, c.V0);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.A1 + 20, c.V0);}
        // Row 2 (offsets 24 to 32) is negated like row 0.
        c.V0 = rdram.ReadU32(c.A0 + 24);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.A0 + 24, c.V0);}
        oldValue = c.V0;
        c.V0 = 0 - c.V0;
        if (Pgxp.CpuTracking) {PgxpCpu.Sub(2, 0, 2, c.V0, 0, oldValue);}
        rdram.WriteU32(c.A1 + 24, c.V0);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.A1 + 24, c.V0);}
        c.V0 = rdram.ReadU32(c.A0 + 28);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.A0 + 28, c.V0);}
        oldValue = c.V0;
        c.V0 = 0 - c.V0;
        if (Pgxp.CpuTracking) {PgxpCpu.Sub(2, 0, 2, c.V0, 0, oldValue);}
        rdram.WriteU32(c.A1 + 28, c.V0);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.A1 + 28, c.V0);}
        c.V0 = rdram.ReadU32(c.A0 + 32);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.A0 + 32, c.V0);}
        oldValue = c.V0;
        c.V0 = 0 - c.V0;
        if (Pgxp.CpuTracking) {PgxpCpu.Sub(2, 0, 2, c.V0, 0, oldValue);}
        rdram.WriteU32(c.A1 + 32, c.V0);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.A1 + 32, c.V0);}
    }

    /// <summary>
    /// Hook slot 634 replaces this routine when set; otherwise the call goes to
    /// Camera_TunnelLimit__FiPi_Orig with the registers unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(634)]
    public static void Camera_TunnelLimit__FiPi(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory>? hook = __HookSlots[634];
        if (hook != null) {
            hook(c, m);
            return;
        }
        Camera_TunnelLimit__FiPi_Orig(c, m);
    }

}
