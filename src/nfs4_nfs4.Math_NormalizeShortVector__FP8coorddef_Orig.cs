/*
 * Normalizes, in place in emulated memory, a vector of three 32-bit words at offsets 0, 4 and 8
 * from the address in A0, by two different routines, and dispatches two routines through mod hook
 * slots. Each routine works on the MIPS registers held in CpuContext. It opens a stack frame below
 * SP, saves the callee-saved registers it uses and restores them before returning. When
 * Pgxp.CpuTracking is on, every register or memory step is also reported to PgxpCpu under its MIPS
 * register number (29 SP, 31 RA, 16 to 18 S0 to S2). Math_NormalizeShortVector__FP8coorddef_Orig
 * scales by an rdiv result derived from fixedmult and fixedsqrt, while
 * Math_QDNormalizeVector__FP8coorddef_Orig scales by a fixedinverse result derived from
 * Math_BetterDist__Fii. Both leave the vector unchanged when the length they compute is zero.
 */
using System.Runtime.CompilerServices;
using System.Numerics;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
public static partial class nfs4_nfs4 {
    /// <summary>
    /// Takes the vector address in A0 and returns nothing through registers that callers should
    /// rely on. The result is the three scaled components written back over the input.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Math_NormalizeShortVector__FP8coorddef_Orig(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if the caller passes an IMemory that is not a
        // PSMemory.
        var mem = (PSMemory)m;
        // The 32-byte frame holds S0, S1, S2 and RA at offsets 16, 20, 24 and 28. They must be
        // saved before they are overwritten and reloaded from the same slots at exit.
        var __saved_sp_6 = c.SP; c.SP -= 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, __saved_sp_6);
        mem.WriteU32(c.SP+24, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP+24, c.S2);
        // The pointer is moved into S2 because A0 is reused as the argument register for every
        // call below.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 4, c.S2); }
        mem.WriteU32(c.SP+28, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP+28, c.RA);
        mem.WriteU32(c.SP+20, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP+20, c.S1);
        mem.WriteU32(c.SP+16, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP+16, c.S0);
        // Each component is passed as both A0 and A1, so fixedmult multiplies it by itself. The
        // result comes back in V0.
        c.A0 = mem.ReadU32(c.S2); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2, c.A0);
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 4, c.A1); }
        // Before every call RA is set to the address just past the call site. Callees see the same
        // return address a native jump-and-link would give them.
        c.RA = 0x8009E6BC;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        fixedmult(c, m);
        c.A0 = mem.ReadU32(c.S2+4); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2+4, c.A0);
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 4, c.A1); }
        c.RA = 0x8009E6CC;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        fixedmult(c, m);
        c.A0 = mem.ReadU32(c.S2+8); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2+8, c.A0);
        c.S1 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 2, c.S1); }
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 4, c.A1); }
        c.RA = 0x8009E6DC;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        fixedmult(c, m);
        { var __saved_8 = c.S0; var __saved_9 = c.S1; c.S0 = c.S0 + c.S1; if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 17, c.S0, __saved_8, __saved_9); }
        { var __saved_10 = c.S0; var __saved_11 = c.V0; c.A0 = c.S0 + c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 2, c.A0, __saved_10, __saved_11); }
        // A0 now holds the sum of the three products, wrapping at 32 bits, and this is passed to
        // fixedsqrt.
        c.RA = 0x8009E6E8;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        fixedsqrt(c, m);
        // A zero root skips the whole scaling block, so rdiv is never called with a zero divisor
        // and the vector keeps its values.
        if (c.V0 == 0) {
            // 0x0001 shifted left 16 gives 0x10000 (65536). Nothing in this branch reads it
            // afterwards.
            c.A0 = unchecked((uint)(short)unchecked((short)0x0001)) << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        } else {
            // rdiv receives 65536 in A0 and the root in A1. Its V0 result becomes the common scale
            // factor.
            c.A0 = unchecked((uint)(short)unchecked((short)0x0001)) << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }
            c.RA = 0x8009E6F8;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            rdiv(c, m);
            // S0 keeps the factor so that it can be passed as A1 to each of the three fixedmult
            // calls.
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
            c.A0 = mem.ReadU32(c.S2); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
            c.RA = 0x8009E708;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            fixedmult(c, m);
            c.A0 = mem.ReadU32(c.S2+4); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2+4, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
            // The scaled x is stored only after y has been loaded into A0. Each store hits its own
            // offset, so later loads still see unscaled components.
            mem.WriteU32(c.S2, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2, c.V0);
            c.RA = 0x8009E718;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            fixedmult(c, m);
            c.A0 = mem.ReadU32(c.S2+8); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2+8, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
            mem.WriteU32(c.S2+4, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2+4, c.V0);
            c.RA = 0x8009E728;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            fixedmult(c, m);
            mem.WriteU32(c.S2+8, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2+8, c.V0);
        }
        // The saved registers are restored in the reverse role of the prologue, then SP is raised
        // by the same 32 bytes.
        c.RA = mem.ReadU32(c.SP+28); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP+28, c.RA);
        c.S2 = mem.ReadU32(c.SP+24); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP+24, c.S2);
        c.S1 = mem.ReadU32(c.SP+20); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP+20, c.S1);
        c.S0 = mem.ReadU32(c.SP+16); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP+16, c.S0);
        { var __saved_7 = c.SP; c.SP = c.SP + 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, __saved_7); }
        return;
    }
    /// <summary>
    /// <para>RecompOne: hooked by default. Assign to HookSlots[943] to override, or null to call Orig.</para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(943)]
    public static void Math_QDNormalizeVector__FP8coorddef(CpuContext c, IMemory m) {
        // A non-null delegate in slot 943 runs instead of the original and returns at once. A null
        // slot falls through to Math_QDNormalizeVector__FP8coorddef_Orig.
        var __h = __HookSlots[943];
        if (__h != null) { __h(c, m); return; }
        Math_QDNormalizeVector__FP8coorddef_Orig(c, m);
    }
    /// <summary>
    /// Same contract as the routine above: A0 points at three 32-bit words that are scaled in
    /// place. Only S0 and RA are preserved here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Math_QDNormalizeVector__FP8coorddef_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // The 40-byte frame uses offsets 16, 20 and 24 for working copies of the components and 32
        // and 36 for saved S0 and RA.
        var __saved_sp_7 = c.SP; c.SP -= 40; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-40)), c.SP, __saved_sp_7);
        mem.WriteU32(c.SP+32, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP+32, c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
        mem.WriteU32(c.SP+36, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP+36, c.RA);
        c.A2 = mem.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0, c.A2);
        c.A3 = mem.ReadU32(c.S0+4); if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S0+4, c.A3);
        c.T0 = mem.ReadU32(c.S0+8); if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S0+8, c.T0);
        // The stack copies are turned into magnitudes, and the signed originals stay at S0 for the
        // final scaling.
        mem.WriteU32(c.SP+16, c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP+16, c.A2);
        mem.WriteU32(c.SP+20, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP+20, c.A3);
        mem.WriteU32(c.SP+24, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP+24, c.T0);
        c.V0 = mem.ReadU32(c.SP+16); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP+16, c.V0);
        // Only the negative branch writes the negated value back, so each stack slot ends up
        // holding its absolute value, for example -7 becomes 7. 0x80000000 negates to itself under
        // 32-bit wraparound.
        if ((int)c.V0 >= 0) {
            { var __saved_1 = 0u; var __saved_2 = c.V0; c.V0 = __saved_1 - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, __saved_1, __saved_2); }
        } else {
            { var __saved_3 = 0u; var __saved_4 = c.V0; c.V0 = __saved_3 - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, __saved_3, __saved_4); }
            mem.WriteU32(c.SP+16, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP+16, c.V0);
        }
        c.V0 = mem.ReadU32(c.SP+20); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP+20, c.V0);
        if ((int)c.V0 >= 0) {
            { var __saved_7 = 0u; var __saved_8 = c.V0; c.V0 = __saved_7 - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, __saved_7, __saved_8); }
        } else {
            { var __saved_9 = 0u; var __saved_10 = c.V0; c.V0 = __saved_9 - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, __saved_9, __saved_10); }
            mem.WriteU32(c.SP+20, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP+20, c.V0);
        }
        c.V0 = mem.ReadU32(c.SP+24); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP+24, c.V0);
        if ((int)c.V0 >= 0) {
            { var __saved_13 = 0u; var __saved_14 = c.V0; c.V0 = __saved_13 - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, __saved_13, __saved_14); }
        } else {
            { var __saved_15 = 0u; var __saved_16 = c.V0; c.V0 = __saved_15 - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, __saved_15, __saved_16); }
            mem.WriteU32(c.SP+24, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP+24, c.V0);
        }
        c.A0 = mem.ReadU32(c.SP+16); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP+16, c.A0);
        c.A1 = mem.ReadU32(c.SP+20); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP+20, c.A1);
        c.RA = 0x8009E7B8;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        Math_BetterDist__Fii(c, m);
        c.A1 = mem.ReadU32(c.SP+24); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP+24, c.A1);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
        c.RA = 0x8009E7C4;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        Math_BetterDist__Fii(c, m);
        // A zero distance skips scaling, leaving the vector as it was and keeping fixedinverse
        // from receiving zero.
        if (c.V0 != 0) {
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
            c.RA = 0x8009E7D4;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // The fixedinverse result is shifted once, kept in V1 and reused as the multiplier for
            // all three components.
            fixedinverse(c, m);
            c.V1 = mem.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
            // Adding 255 before the arithmetic right shift by 8 makes the division by 256 round
            // toward zero. For -300: -300 + 255 = -45, and -45 >> 8 = -1, while 300 >> 8 = 1.
            if ((int)c.V1 < 0) {
                { var __saved_4 = c.V1; c.V1 = c.V1 + 255; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, __saved_4); }
            }
            c.V0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 4, c.V0); }
            { var __saved_5 = c.V1; c.A1 = (uint)((int)c.V1 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 3, 8, c.A1, __saved_5); }
            // The inverse is rounded toward zero in the same way. For example, 0x8000 >> 8 = 128,
            // and a component of 0x20000 >> 8 = 512 then gives 512 * 128 = 0x10000.
            if ((int)c.A0 < 0) {
                { var __saved_6 = c.A0; c.V0 = c.A0 + 255; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, 255, c.V0, __saved_6); }
            }
            { var __saved_11 = c.V0; c.V1 = (uint)((int)c.V0 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 8, c.V1, __saved_11); }
            { var __saved_13 = c.A1; var __saved_14 = c.V1; var __saved_tmp = (long)(int)__saved_13 * (long)(int)__saved_14; c.LO = (uint)__saved_tmp; c.HI = (uint)(__saved_tmp >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 3, c.HI, c.LO, __saved_13, __saved_14, true); }
            c.V0 = mem.ReadU32(c.S0+4); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0+4, c.V0);
            // Only LO, the low 32 bits of the 64-bit signed product, is stored. HI is discarded,
            // so products beyond 32 bits wrap.
            c.A2 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
            mem.WriteU32(c.S0, c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.S0, c.A2);
            if ((int)c.V0 < 0) {
                { var __saved_17 = c.V0; c.V0 = c.V0 + 255; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, __saved_17); }
            }
            { var __saved_19 = c.V0; c.V0 = (uint)((int)c.V0 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, __saved_19); }
            { var __saved_21 = c.V0; var __saved_22 = c.V1; var __saved_tmp = (long)(int)__saved_21 * (long)(int)__saved_22; c.LO = (uint)__saved_tmp; c.HI = (uint)(__saved_tmp >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, __saved_21, __saved_22, true); }
            // z is loaded before the scaled y is stored, matching the earlier pattern where the
            // next component is read before the current one is written.
            c.V0 = mem.ReadU32(c.S0+8); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0+8, c.V0);
            c.A2 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
            mem.WriteU32(c.S0+4, c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.S0+4, c.A2);
            if ((int)c.V0 < 0) {
                { var __saved_25 = c.V0; c.V0 = c.V0 + 255; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, __saved_25); }
            }
            { var __saved_27 = c.V0; c.V0 = (uint)((int)c.V0 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, __saved_27); }
            { var __saved_29 = c.V0; var __saved_30 = c.V1; var __saved_tmp = (long)(int)__saved_29 * (long)(int)__saved_30; c.LO = (uint)__saved_tmp; c.HI = (uint)(__saved_tmp >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, __saved_29, __saved_30, true); }
            c.A2 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
            mem.WriteU32(c.S0+8, c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.S0+8, c.A2);
        }
        // Only RA and S0 were saved, so only they are reloaded before the 40-byte frame is
        // released.
        c.RA = mem.ReadU32(c.SP+36); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP+36, c.RA);
        c.S0 = mem.ReadU32(c.SP+32); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP+32, c.S0);
        { var __saved_8 = c.SP; c.SP = c.SP + 40; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, __saved_8); }
        return;
    }
    /// <summary>
    /// <para>RecompOne: hooked by default. Assign to HookSlots[944] to override, or null to call Orig.</para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(944)]
    public static void Math_fasttransmult__FP10matrixtdefN20(CpuContext c, IMemory m) {
        // Slot 944 follows the same rule: a non-null delegate replaces the call entirely, and a
        // null slot runs Math_fasttransmult__FP10matrixtdefN20_Orig.
        var __h = __HookSlots[944];
        if (__h != null) { __h(c, m); return; }
        Math_fasttransmult__FP10matrixtdefN20_Orig(c, m);
    }
}

}
