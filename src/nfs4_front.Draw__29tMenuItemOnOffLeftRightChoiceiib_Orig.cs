/*
 * Implements three menu-item routines of the partial class nfs4_front against the register state
 * in c and the memory in m. The first is a draw routine that steps a stored level at item+44
 * toward 0 or 128 and renders two strings from TextSys_Word__Fi. The second is a setup routine
 * that runs a base setup and then fills several fields of the object. The third is a teardown
 * routine that stores a fixed address in the object and passes it on to func_80024B74. Each
 * routine reserves a stack frame, saves the registers it reuses, passes arguments in A0–A3 and
 * takes results in V0, and mirrors every register and memory step to PgxpCpu while
 * Pgxp.CpuTracking is set. Two public entry points let a delegate in __HookSlots replace the setup
 * and teardown routines.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
public static partial class nfs4_front {
    /// <summary>
    /// Takes the item pointer in A0 and two offsets in A1 and A2, and keeps them in S2, S0 and S3
    /// so they survive the calls below. The 56-byte frame holds the five saved registers at
    /// SP+32..48 and two result words at SP+24 and SP+28. It also holds the fifth and sixth
    /// argument slots at SP+16 and SP+20, above the 16 bytes reserved for the register arguments.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Draw__29tMenuItemOnOffLeftRightChoiceiib_Orig(CpuContext c, IMemory m) {
        var mb = (PSMemory)m;
        uint ea;

        ea = c.SP;
        c.SP = (c.SP - 56u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-56), c.SP, ea);
        mb.WriteU32(c.SP + 40u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40u, c.S2);
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        mb.WriteU32(c.SP + 32u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32u, c.S0);
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        mb.WriteU32(c.SP + 44u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 44u, c.S3);
        mb.WriteU32(c.SP + 48u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 48u, c.RA);
        mb.WriteU32(c.SP + 36u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36u, c.S1);
        // The signed halfword at item+32 decides whether anything happens. When it equals 128, the
        // routine only restores registers and returns, leaving item+44 untouched.
        c.V1 = (uint)(int)(short)mb.ReadU16(c.S2 + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + 32u, c.V1);
        c.V0 = 128u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0) {
            c.S3 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 6, c.S3);
        } else {
            // A2 is copied into S3 before the indirect call, because that call may change the
            // argument registers.
            c.S3 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 6, c.S3);
            // The call target and a pointer adjustment both come through the word at item+28. That
            // word points to a block whose word at +12 points to a table. The signed halfword at
            // table+16 is added to the item+28 pointer to form A0, and Dispatcher.Call runs the
            // address held in the word at table+20, with A1 set to -1.
            c.V1 = (uint)(int)mb.ReadU32(c.S2 + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 28u, c.V1);
            c.V0 = (uint)(int)mb.ReadU32(c.V1 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 12u, c.V0);
            c.A1 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A0 = (uint)(int)(short)mb.ReadU16(c.V0 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 16u, c.A0);
            c.V0 = (uint)(int)mb.ReadU32(c.V0 + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20u, c.V0);
            ea = c.A0;
            c.A0 = c.V1 + c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, c.V1, ea);
            c.RA = 2147607864u;
            Dispatcher.Call(c, m, c.V0);
            // Only the low byte of the call's result counts. A nonzero byte raises the level at
            // item+44 by 32, and zero lowers it by 32.
            ea = c.V0;
            c.V0 = (c.V0 & 255u);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, ea);
            if (c.V0 != 0) {
                // The level is read unsigned and written back as 16 bits, so the step wraps inside
                // the halfword. The clamps below read it back signed.
                c.V0 = (uint)mb.ReadU16(c.S2 + 44);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 44u, c.V0);
                ea = c.V0;
                c.V0 = (c.V0 + 32u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 32, c.V0, ea);
                mb.WriteU16(c.S2 + 44u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 44u, c.V0);
            } else {
                c.V0 = (uint)mb.ReadU16(c.S2 + 44);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 44u, c.V0);
                ea = c.V0;
                c.V0 = (c.V0 - 32u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-32), c.V0, ea);
                mb.WriteU16(c.S2 + 44u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 44u, c.V0);
            }
            // Clamps the level to 0..128. For example, 112 plus 32 gives 144, which is not below
            // 129 and is stored as 128.
            c.V0 = (uint)(int)(short)mb.ReadU16(c.S2 + 44);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 44u, c.V0);
            ea = c.V0;
            c.V0 = (uint)((int)c.V0 < 129 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 129, c.V0, ea);
            if (c.V0 != 0) {
                c.V0 = 128u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            } else {
                c.V0 = 128u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mb.WriteU16(c.S2 + 44u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 44u, c.V0);
            }
            c.V0 = (uint)(int)(short)mb.ReadU16(c.S2 + 44);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 44u, c.V0);
            // Reading the level signed makes a wrapped decrement show as negative. For example, 16
            // minus 32 is stored as 0xFFF0, reads as -16 and is reset to 0.
            if ((int)c.V0 < 0) {
                mb.WriteU16(c.S2 + 44u, (ushort)0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S2 + 44u, 0u);
            }
            // Both helpers take the word at item+4, and A0 is reloaded for the second because the
            // first call may change it. The first result plus the A1 offset becomes S1, the second
            // result plus the A2 offset becomes S0. These two sums are the second and third
            // arguments of every draw call below.
            c.A0 = (uint)(int)mb.ReadU32(c.S2 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 4u, c.A0);
            c.RA = 2147607960u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.func_800B9F58(c, m);
            c.A0 = (uint)(int)mb.ReadU32(c.S2 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 4u, c.A0);
            c.S1 = c.V0 + c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(17, 2, 16, c.S1, c.V0, c.S0);
            c.RA = 2147607972u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.func_800B9F78(c, m);
            // CalcOnOffFade__F13tMenuTextTypesssRiT4 gets 6, the signed level at item+44 and the
            // signed halfwords at item+8 and item+32. Its two stack arguments are the addresses of
            // SP+24 and SP+28. Those two words are read back after it returns and passed as the
            // fourth argument of the two text renders.
            c.A0 = 6u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A1 = (uint)(int)(short)mb.ReadU16(c.S2 + 44);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S2 + 44u, c.A1);
            c.A2 = (uint)(int)(short)mb.ReadU16(c.S2 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S2 + 8u, c.A2);
            c.A3 = (uint)(int)(short)mb.ReadU16(c.S2 + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S2 + 32u, c.A3);
            c.V1 = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, 24, c.V1, c.SP);
            mb.WriteU32(c.SP + 16u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16u, c.V1);
            c.V1 = c.SP + 28u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, 28, c.V1, c.SP);
            c.S0 = c.V0 + c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 19, c.S0, c.V0, c.S3);
            mb.WriteU32(c.SP + 20u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 20u, c.V1);
            c.RA = 2147608012u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CalcOnOffFade__F13tMenuTextTypesssRiT4(c, m);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            // Shifting left and then arithmetically right by 16 keeps the low 16 bits as a signed
            // value. For example, 40000 becomes 40000 - 65536 = -25536. S0 keeps this truncated
            // form for all three draw calls.
            ea = c.S1;
            c.A1 = c.S1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 17, 16, c.A1, ea);
            ea = c.A1;
            c.A1 = (uint)((int)c.A1 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, ea);
            ea = c.S0;
            c.S0 = c.S0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 16, c.S0, ea);
            ea = c.S0;
            c.S0 = (uint)((int)c.S0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 16, c.S0, ea);
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            c.RA = 2147608040u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // MyLeftRightDraw__22tMenuItemLeftRightFadeii receives the item pointer and both
            // truncated values.
            MyLeftRightDraw__22tMenuItemLeftRightFadeii(c, m);
            // Word 103 is rendered at S1+55 with the value from SP+24, and word 104 at S1+158 with
            // the value from SP+28, both using S0. The stack argument slots are zeroed before each
            // render, because they still hold the pointers given to CalcOnOffFade and a callee may
            // change them.
            c.A0 = 103u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2147608048u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.TextSys_Word__Fi(c, m);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            ea = c.S1;
            c.A1 = (uint)(c.S1 + 55u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 17, unchecked((short)55), c.A1, ea);
            ea = c.A1;
            c.A1 = c.A1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, ea);
            ea = c.A1;
            c.A1 = (uint)((int)c.A1 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, ea);
            c.A3 = (uint)(int)mb.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 24u, c.A3);
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            mb.WriteU32(c.SP + 16u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
            mb.WriteU32(c.SP + 20u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20u, 0u);
            c.RA = 2147608084u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FETextRender_FullTextRGB__FPcssics(c, m);
            c.A0 = 104u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2147608092u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.TextSys_Word__Fi(c, m);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            // S1 is overwritten here with the shifted sum. The epilogue reloads S1 from the frame,
            // so the caller's value still comes back.
            ea = c.S1;
            c.S1 = (uint)(c.S1 + 158u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)158), c.S1, ea);
            ea = c.S1;
            c.S1 = c.S1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 17, 16, c.S1, ea);
            ea = c.S1;
            c.A1 = (uint)((int)c.S1 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 17, 16, c.A1, ea);
            c.A3 = (uint)(int)mb.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 28u, c.A3);
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            mb.WriteU32(c.SP + 16u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
            mb.WriteU32(c.SP + 20u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20u, 0u);
            c.RA = 2147608128u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FETextRender_FullTextRGB__FPcssics(c, m);
        }
        // Both paths end here. The saved registers are reloaded from the frame, and SP returns to
        // its value at entry.
        c.RA = (uint)(int)mb.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 48u, c.RA);
        c.S3 = (uint)(int)mb.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 44u, c.S3);
        c.S2 = (uint)(int)mb.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40u, c.S2);
        c.S1 = (uint)(int)mb.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36u, c.S1);
        c.S0 = (uint)(int)mb.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32u, c.S0);
        ea = c.SP;
        c.SP = (c.SP + 56u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 56, c.SP, ea);
        return;
    }

    /// <summary>
    /// Hook slot for <see cref="__29tMenuItemLeftRightAudioSliderUiP13tListIteratori"/>.
    /// Set this to redirect calls from the original code.
    /// </summary>
    [HookSlot(213)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void __29tMenuItemLeftRightAudioSliderUiP13tListIteratori(CpuContext c, IMemory m) {
        // A delegate stored in slot 213 runs instead of the routine below, which is then skipped.
        // Any other slot content, including null, falls through to the routine.
        if (__HookSlots[213] is Action<CpuContext, IMemory> __hook) { __hook(c, m); return; }
        __29tMenuItemLeftRightAudioSliderUiP13tListIteratori_Orig(c, m);
    }

    /// <summary>
    /// Passes A0–A3 unchanged to __24tMenuItemLeftRightSliderUiP13tListIterator. A0 and A3 are
    /// first copied into S0 and S1, because that call may change the argument registers. Afterwards
    /// the routine fills fields of the object and returns its pointer in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void __29tMenuItemLeftRightAudioSliderUiP13tListIteratori_Orig(CpuContext c, IMemory m) {
        var mb = (PSMemory)m;
        uint ea;

        ea = c.SP;
        c.SP = (c.SP - 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, ea);
        mb.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        mb.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        mb.WriteU32(c.SP + 24u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
        c.S1 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 7, c.S1);
        c.RA = 2147608184u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        __24tMenuItemLeftRightSliderUiP13tListIterator(c, m);
        c.V0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
        // The address is built from an upper half plus an offset. The teardown routine below
        // writes the same value at object+24.
        c.V1 = 2147549184u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        ea = c.V1;
        c.V1 = (uint)(c.V1 + 3288u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)3288), c.V1, ea);
        mb.WriteU32(c.V0 + 24u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 24u, c.V1);
        // Only the low halfword of the fourth argument is kept; for example, 0x00010005 is stored
        // as 5. The word at +52 and the halfword at +8 are then zeroed.
        mb.WriteU16(c.V0 + 48u, (ushort)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.V0 + 48u, c.S1);
        mb.WriteU32(c.V0 + 52u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 52u, 0u);
        mb.WriteU16(c.V0 + 8u, (ushort)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 8u, 0u);
        c.RA = (uint)(int)mb.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
        c.S1 = (uint)(int)mb.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = (uint)(int)mb.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        ea = c.SP;
        c.SP = (c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, ea);
        return;
    }

    /// <summary>
    /// Hook slot for <see cref="___29tMenuItemLeftRightAudioSlider"/>.
    /// Set this to redirect calls from the original code.
    /// </summary>
    [HookSlot(214)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ___29tMenuItemLeftRightAudioSlider(CpuContext c, IMemory m) {
        // Same redirection as above, using slot 214 for the teardown routine.
        if (__HookSlots[214] is Action<CpuContext, IMemory> __hook) { __hook(c, m); return; }
        ___29tMenuItemLeftRightAudioSlider_Orig(c, m);
    }

    /// <summary>
    /// Writes the same fixed address as the setup routine at object+24, then calls func_80024B74
    /// with A0 still the object pointer. That call's V0 is left as this routine's result. Only RA
    /// is saved, since no S register is used.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ___29tMenuItemLeftRightAudioSlider_Orig(CpuContext c, IMemory m) {
        var mb = (PSMemory)m;
        uint ea;

        ea = c.SP;
        c.SP = (c.SP - 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, ea);
        c.V0 = 2147549184u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        ea = c.V0;
        c.V0 = (uint)(c.V0 + 3288u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)3288), c.V0, ea);
        mb.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        mb.WriteU32(c.A0 + 24u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 24u, c.V0);
        c.RA = 2147608256u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80024B74(c, m);
        c.RA = (uint)(int)mb.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        ea = c.SP;
        c.SP = (c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, ea);
        return;
    }

}
