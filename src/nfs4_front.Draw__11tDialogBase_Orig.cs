/*
 * Draws a dialog's frame from four signed 16-bit fields of the object passed in A0, and handles
 * that dialog's input by setting the value behind its third argument to 1. It also provides
 * hookable entry points for the input handler and for a help-dialog item adder. Every method works
 * on a shared CpuContext of MIPS-style registers and a PSMemory image, passing arguments in A0–A3
 * and on the stack. When Pgxp.CpuTracking is on, each register or memory step is mirrored to
 * PgxpCpu using the register's number, for example 29 for SP, 16 for S0 and 31 for RA. Each method
 * saves the registers it changes in its own stack frame and restores them before returning, so
 * callers see SP, RA and the S registers unchanged.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding; // for HookSlot* attributes

namespace Recompiled;

public static unsafe partial class nfs4_front {
    // ========== Draw__11tDialogBase ==========
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Draw__11tDialogBase_Orig(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if the IMemory passed in is not a PSMemory.
        var b = (PSMemory)m;
        uint t;
        c.SP = c.SP - 40;
        // The original SP is only rebuilt into t when tracking is on, because only the tracker
        // needs the value from before the subtraction.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, t = c.SP + 40u);
        b.WriteU32(c.SP + 24, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
        // S0 keeps the dialog pointer for the whole method. Each field is read again through S0
        // after every call because the argument and result registers are not kept across calls.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        c.A0 = 0x0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.A3 = 0x4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        b.WriteU32(c.SP + 36, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36, c.RA);
        b.WriteU32(c.SP + 32, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32, c.S2);
        b.WriteU32(c.SP + 28, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28, c.S1);
        // Offsets 102, 104, 106 and 108 are read as signed halfwords, so a stored 0xFFFF becomes
        // 0xFFFFFFFF, which is -1.
        c.A1 = (uint)(short)b.ReadU16(c.S0 + 102);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 + 102, c.A1);
        c.A2 = (uint)(short)b.ReadU16(c.S0 + 104);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S0 + 104, c.A2);
        c.V0 = (uint)(short)b.ReadU16(c.S0 + 108);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 108, c.V0);
        // S2 holds the constant 4 and S1 later holds 2. Both are reused after each draw call
        // without being set again, so the callee must preserve them.
        c.S2 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 7, c.S2);
        // The fifth and sixth draw arguments go at SP+16 and SP+20, above the 16 bytes reserved
        // for the four register arguments.
        b.WriteU32(c.SP + 20, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 20, c.S2);
        b.WriteU32(c.SP + 16, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        c.RA = 0x80018b34;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // First square: A1 = field 102, A2 = field 104, A3 = 4, fifth argument = field 108, sixth
        // argument = 4.
        PSXDrawTransSquare__Fiiiiis(c, m);
        c.A0 = 0x0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.A1 = (uint)(short)b.ReadU16(c.S0 + 102);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 + 102, c.A1);
        c.V0 = (uint)(short)b.ReadU16(c.S0 + 106);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 106, c.V0);
        c.A2 = (uint)(short)b.ReadU16(c.S0 + 104);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S0 + 104, c.A2);
        c.V1 = (uint)(short)b.ReadU16(c.S0 + 108);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 108, c.V1);
        c.A3 = 0x4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        b.WriteU32(c.SP + 20, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 20, c.S2);
        t = c.A1;
        var y = c.V0;
        // Second square starts at field 102 + field 106 - 4. With field 102 = 10 and field 106 =
        // 100, A1 = 106, so its width of 4 ends exactly at 110.
        c.A1 = t + y;
        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, t, y);
        var w = c.A1;
        c.A1 = c.A1 - 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -4, c.A1, w);
        b.WriteU32(c.SP + 16, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16, c.V1);
        c.RA = 0x80018b60;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The second square keeps A2 = field 104, A3 = 4 and the fifth argument = field 108,
        // matching the first square.
        PSXDrawTransSquare__Fiiiiis(c, m);
        c.A0 = 0x0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.A1 = (uint)(short)b.ReadU16(c.S0 + 102);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 + 102, c.A1);
        c.A2 = (uint)(short)b.ReadU16(c.S0 + 104);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S0 + 104, c.A2);
        c.A3 = (uint)(short)b.ReadU16(c.S0 + 106);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S0 + 106, c.A3);
        // For the third and fourth squares the fifth argument is the constant 2, and A3 = field
        // 106 - 8. With field 106 = 100 that gives 92, running from field 102 + 4 up to field 102
        // + 96.
        c.S1 = 0x2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        b.WriteU32(c.SP + 16, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 16, c.S1);
        b.WriteU32(c.SP + 20, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 20, c.S2);
        t = c.A1;
        c.A1 = c.A1 + 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, t);
        var u = c.A3;
        c.A3 = c.A3 - 8;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -8, c.A3, u);
        c.RA = 0x80018b88;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        PSXDrawTransSquare__Fiiiiis(c, m);
        c.A1 = (uint)(short)b.ReadU16(c.S0 + 102);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 + 102, c.A1);
        c.A2 = (uint)(short)b.ReadU16(c.S0 + 104);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S0 + 104, c.A2);
        c.V0 = (uint)(short)b.ReadU16(c.S0 + 108);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 108, c.V0);
        c.A3 = (uint)(short)b.ReadU16(c.S0 + 106);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S0 + 106, c.A3);
        c.A0 = 0x0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        b.WriteU32(c.SP + 16, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 16, c.S1);
        b.WriteU32(c.SP + 20, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 20, c.S2);
        t = c.A1;
        c.A1 = c.A1 + 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, t);
        var v = c.A2;
        var x = c.V0;
        // Fourth square: A2 = field 104 + field 108 - 2. With field 104 = 20 and field 108 = 50
        // that gives 68.
        c.A2 = v + x;
        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, v, x);
        var z = c.A2;
        c.A2 = c.A2 - 2;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -2, c.A2, z);
        var aa = c.A3;
        c.A3 = c.A3 - 8;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -8, c.A3, aa);
        c.RA = 0x80018bb8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        PSXDrawTransSquare__Fiiiiis(c, m);
        c.A1 = (uint)(short)b.ReadU16(c.S0 + 102);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 + 102, c.A1);
        c.A2 = (uint)(short)b.ReadU16(c.S0 + 104);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S0 + 104, c.A2);
        c.A3 = (uint)(short)b.ReadU16(c.S0 + 106);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S0 + 106, c.A3);
        c.V0 = (uint)(short)b.ReadU16(c.S0 + 108);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 108, c.V0);
        c.A0 = 0x0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        // Only the fifth call writes S1 (2) rather than S2 (4) into the sixth slot at SP+20.
        b.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        t = c.A1;
        c.A1 = c.A1 + 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, t);
        v = c.A2;
        var ab = c.S1;
        // Fifth square: A2 = field 104 + 2 and the fifth argument = field 108 - 4. With the sample
        // values that is 22 and 46, with A1 and A3 as in the third square.
        c.A2 = v + ab;
        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 17, c.A2, v, ab);
        var ac = c.A3;
        c.A3 = c.A3 - 8;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -8, c.A3, ac);
        var ad = c.V0;
        c.V0 = c.V0 - 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, ad);
        b.WriteU32(c.SP + 16, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        c.RA = 0x80018be8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        PSXDrawTransSquare__Fiiiiis(c, m);
        c.A0 = 0x0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 0x80018bf0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // After the five squares, FeDraw_SetABRMode is called with 0.
        FeDraw_SetABRMode__Fi(c, m);
        // The saved registers are restored from the same frame offsets used at entry, and then the
        // 40-byte frame is released.
        c.RA = b.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36, c.RA);
        c.S2 = b.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32, c.S2);
        c.S1 = b.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28, c.S1);
        c.S0 = b.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
        t = c.SP;
        c.SP = c.SP + 40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, t);
    }

    // ========== ProcessInput__11tDialogBase7tPlayerR13tInputKeyTypeR12tMenuCommand ==========
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void ProcessInput__11tDialogBase7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(CpuContext c, IMemory m) {
        var b = (PSMemory)m;
        uint t;
        c.SP = c.SP - 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, t = c.SP + 32u);
        b.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        // S1 keeps the third argument, a pointer to a 32-bit value, across the call below.
        c.S1 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 6, c.S1);
        b.WriteU32(c.SP + 24, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
        b.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // If the value it points to is already 1, nothing is called or written.
        c.V0 = b.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
        c.S0 = 0x1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        if (c.V0 != c.S0) {
            c.RA = 0x80018c34;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // A0, A1 and A2 are passed to Hide unchanged, so it receives the same object this
            // method got in A0.
            Hide__11tDialogBase(c, m);
            // The value is set to 1 only after Hide returns. On the next call the comparison then
            // finds 1 and skips Hide.
            b.WriteU32(c.S1, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S1, c.S0);
        }
        c.RA = b.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        c.S1 = b.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = b.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        t = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, t);
    }

    // HOOK site for native tDialogBase::ProcessInput(tPlayer*, tInputKeyType&, tMenuCommand&)
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(85)]
    public static void ProcessInput__11tDialogBase7tPlayerR13tInputKeyTypeR12tMenuCommand(CpuContext c, IMemory m) {
        // A hook registered in slot 85 runs instead of the original body, which is then skipped.
        // With no hook, the call goes straight to the _Orig method with the same context.
        var hook = __HookSlots[85];
        if (hook is not null) { hook(c, m); return; }
        ProcessInput__11tDialogBase7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(c, m);
    }

    // HOOK site for native tDialogHelp::AddItem(short,short)
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(86)]
    public static void AddItem__11tDialogHelpss(CpuContext c, IMemory m) {
        // Slot 86 works the same way: a non-null hook replaces AddItem__11tDialogHelpss_Orig, and
        // otherwise that method runs.
        var hook = __HookSlots[86];
        if (hook is not null) { hook(c, m); return; }
        AddItem__11tDialogHelpss_Orig(c, m);
    }
}
