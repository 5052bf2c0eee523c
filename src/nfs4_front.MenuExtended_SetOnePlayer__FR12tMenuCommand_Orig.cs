/*
 * Menu-command handlers that write mode flags into a shared block of emulated memory and, in most
 * cases, ask SwapBackground to change the screen background. Each public entry point first checks
 * its numbered entry in __HookSlots; a non-null hook replaces the handler, otherwise the _Orig
 * body runs. The bodies work directly on CpuContext registers and PSMemory, using MIPS
 * conventions: handlers that call out open a 24-byte stack frame and save RA at SP+16 until they
 * return. Each register or memory update in these bodies is followed by a matching PgxpCpu call
 * when Pgxp.CpuTracking is on. The flag bytes sit at fixed offsets from the block at constant +
 * 22712, and several handlers write the same offsets with different values.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
public static partial class nfs4_front {

/// <summary>
/// Handles the one-player choice. It follows a pointer stored at offset 6568 from the upper
/// constant and tests the byte 557 bytes past it. If that byte is anything but 1, it clears a flag
/// byte and requests a background swap. If it is exactly 1, it only zeroes the word at the address
/// passed in A0.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void MenuExtended_SetOnePlayer__FR12tMenuCommand_Orig(CpuContext c, IMemory m) {
// The bodies need PSMemory's byte and word accessors, so passing any other IMemory throws
// InvalidCastException here.
var b = (PSMemory)m;
    c.V0 = 2147811328;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    // This word is itself an address, and the byte 557 past it decides the branch below.
    c.V0 = b.ReadU32(c.V0 + 6568);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 6568, c.V0);
    // Opens a 24-byte frame; only SP+16 is used, to keep RA across the SwapBackground call.
    uint __t6 = c.SP; c.SP = c.SP - 24;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, __t6);
    b.WriteU32(c.SP + 16, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
    // A byte load, so V1 is 0 to 255 and only the value 1 skips the swap. Tracking for the
    // register is invalidated rather than loaded, as with every byte read in this file.
    c.V1 = b.ReadU8(c.V0 + 557);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
    c.V0 = 1;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    if (c.V1 != c.V0) {
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // 22715 is 22712 + 3, so this is the same flag-block byte that the two-player handler sets
        // to 1; choosing one player clears it.
        b.WriteU8(c.V0 + 22715, (byte)(0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 22715, 0);
        c.V0 = 2147811328;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // First argument for SwapBackground is the word at offset 8936 from the upper constant,
        // read the same way by every handler here that swaps backgrounds.
        c.A0 = b.ReadU32(c.V0 + 8936);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 8936, c.A0);
        // Second argument has all bits set, which is -1 as a signed 32-bit value.
        c.A1 = 4294967295;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        // RA is overwritten for the call, which is why it was saved at SP+16 and is reloaded after
        // the branch.
        c.RA = 2147664284;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SwapBackground__11tScreenMaini(c, m);
    } else {
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Fallback path: stores a 32-bit zero at the address the caller supplied in A0, with no
        // background swap.
        b.WriteU32(c.A0, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0, 0);
    }
    // Both branches meet here, so RA and SP are back at their entry values when the caller
    // resumes.
    c.RA = b.ReadU32(c.SP + 16);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
    uint __t7 = c.SP; c.SP = c.SP + 24;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, __t7);
}

/// <summary>
/// If a hook is installed in slot 459 it runs instead and the _Orig body is skipped; otherwise the
/// call passes through with the same context and memory.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(459)]
public static void MenuExtended_SetTwoPlayer__FR12tMenuCommand(CpuContext c, IMemory m) {
    var __h = __HookSlots[459];
    // The hook gets the live CpuContext and memory, so whatever it changes is what the caller
    // sees.
    if (__h != null) { __h(c, m); return; }
    MenuExtended_SetTwoPlayer__FR12tMenuCommand_Orig(c, m);
}

/// <summary>
/// Two-player choice: reads the byte 1080 below the second upper constant. Only when it is zero
/// does it set byte 3 of the flag block to 1, clear byte 798 and swap the background; any nonzero
/// value zeroes the word at A0 instead.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void MenuExtended_SetTwoPlayer__FR12tMenuCommand_Orig(CpuContext c, IMemory m) {
var b = (PSMemory)m;
    c.V0 = 2148794368;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    // The subtraction addresses the byte 1080 below the loaded constant; the result is 0 to 255
    // and only 0 takes the swap path.
    c.V0 = b.ReadU8(c.V0 - 1080);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    // The frame opens before the branch, but RA is stored inside each branch; both paths store it
    // so the shared epilogue can reload it.
    uint __t8 = c.SP; c.SP = c.SP - 24;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, __t8);
    if (c.V0 == 0) {
        b.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // V0 now holds the flag block base, constant + 22712, and offsets 3 and 798 below are
        // relative to it.
        uint __t9 = c.V0; c.V0 = c.V0 + 22712;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 22712, c.V0, __t9);
        c.V1 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // Byte 3 is the same byte the one-player handler clears.
        b.WriteU8(c.V0 + 3, (byte)(c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 3, c.V1);
        // Byte 798 is also cleared by the test-drive and solo-race handlers.
        b.WriteU8(c.V0 + 798, (byte)(0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 798, 0);
        c.V0 = 2147811328;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.A0 = b.ReadU32(c.V0 + 8936);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 8936, c.A0);
        c.A1 = 4294967295;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 2147664364;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SwapBackground__11tScreenMaini(c, m);
    } else {
        b.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        // Same fallback as the one-player handler: zero the word at the A0 address.
        b.WriteU32(c.A0, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0, 0);
    }
    c.RA = b.ReadU32(c.SP + 16);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
    uint __t10 = c.SP; c.SP = c.SP + 24;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, __t10);
}

/// <summary>
/// Test-drive entry point; a hook in slot 460 replaces the _Orig body.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(460)]
public static void MenuExtended_SetTestDrive__FR12tMenuCommand(CpuContext c, IMemory m) {
    var __h = __HookSlots[460];
    if (__h != null) { __h(c, m); return; }
    MenuExtended_SetTestDrive__FR12tMenuCommand_Orig(c, m);
}

/// <summary>
/// Clears flag bytes 298, 798, 70 and 4 and returns. It makes no call, so it needs no stack frame
/// and leaves RA and SP untouched; V0 is left holding the block base.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void MenuExtended_SetTestDrive__FR12tMenuCommand_Orig(CpuContext c, IMemory m) {
var b = (PSMemory)m;
    c.V0 = 2148597760;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    uint __t11 = c.V0; c.V0 = c.V0 + 22712;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 22712, c.V0, __t11);
    b.WriteU8(c.V0 + 298, (byte)(0));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 298, 0);
    b.WriteU8(c.V0 + 798, (byte)(0));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 798, 0);
    b.WriteU8(c.V0 + 70, (byte)(0));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 70, 0);
    b.WriteU8(c.V0 + 4, (byte)(0));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 4, 0);
}

/// <summary>
/// Single-race entry point; a hook in slot 461 replaces the _Orig body.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(461)]
public static void MenuExtended_SetSingleRace__FR12tMenuCommand(CpuContext c, IMemory m) {
    var __h = __HookSlots[461];
    if (__h != null) { __h(c, m); return; }
    MenuExtended_SetSingleRace__FR12tMenuCommand_Orig(c, m);
}

/// <summary>
/// Sets byte 298 to 1, clears bytes 70 and 4, then swaps the background; unlike test drive it
/// leaves byte 798 alone.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void MenuExtended_SetSingleRace__FR12tMenuCommand_Orig(CpuContext c, IMemory m) {
var b = (PSMemory)m;
    // The frame opens before the flag stores; what matters is that RA is saved before it is
    // overwritten for the call.
    uint __t12 = c.SP; c.SP = c.SP - 24;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, __t12);
    c.V0 = 2148597760;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    uint __t13 = c.V0; c.V0 = c.V0 + 22712;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 22712, c.V0, __t13);
    c.V1 = 1;
    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
    b.WriteU32(c.SP + 16, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
    b.WriteU8(c.V0 + 298, (byte)(c.V1));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 298, c.V1);
    b.WriteU8(c.V0 + 70, (byte)(0));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 70, 0);
    b.WriteU8(c.V0 + 4, (byte)(0));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 4, 0);
    c.V0 = 2147811328;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    c.A0 = b.ReadU32(c.V0 + 8936);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 8936, c.A0);
    c.A1 = 4294967295;
    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
    c.RA = 2147664456;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    SwapBackground__11tScreenMaini(c, m);
    c.RA = b.ReadU32(c.SP + 16);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
    uint __t14 = c.SP; c.SP = c.SP + 24;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, __t14);
}

/// <summary>
/// Tournament entry point; a hook in slot 462 replaces the _Orig body.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(462)]
public static void MenuExtended_SetTournament__FR12tMenuCommand(CpuContext c, IMemory m) {
    var __h = __HookSlots[462];
    if (__h != null) { __h(c, m); return; }
    MenuExtended_SetTournament__FR12tMenuCommand_Orig(c, m);
}

/// <summary>
/// Sets byte 298 to 1, bytes 70 and 290 to 0 and byte 4 to 2, then swaps the background. It differs
/// from special event only at byte 290: 0 here, 1 there.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void MenuExtended_SetTournament__FR12tMenuCommand_Orig(CpuContext c, IMemory m) {
var b = (PSMemory)m;
    uint __t15 = c.SP; c.SP = c.SP - 24;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, __t15);
    c.V0 = 2148597760;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    uint __t16 = c.V0; c.V0 = c.V0 + 22712;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 22712, c.V0, __t16);
    c.V1 = 1;
    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
    b.WriteU32(c.SP + 16, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
    b.WriteU8(c.V0 + 298, (byte)(c.V1));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 298, c.V1);
    // The stores at 70 and 290 write literal zeros, so only byte 4 receives this 2.
    c.V1 = 2;
    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
    b.WriteU8(c.V0 + 70, (byte)(0));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 70, 0);
    b.WriteU8(c.V0 + 290, (byte)(0));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 290, 0);
    b.WriteU8(c.V0 + 4, (byte)(c.V1));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 4, c.V1);
    c.V0 = 2147811328;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    c.A0 = b.ReadU32(c.V0 + 8936);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 8936, c.A0);
    c.A1 = 4294967295;
    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
    c.RA = 2147664528;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    SwapBackground__11tScreenMaini(c, m);
    c.RA = b.ReadU32(c.SP + 16);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
    uint __t17 = c.SP; c.SP = c.SP + 24;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, __t17);
}

/// <summary>
/// Special-event entry point; a hook in slot 463 replaces the _Orig body.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(463)]
public static void MenuExtended_SetSpecialEvent__FR12tMenuCommand(CpuContext c, IMemory m) {
    var __h = __HookSlots[463];
    if (__h != null) { __h(c, m); return; }
    MenuExtended_SetSpecialEvent__FR12tMenuCommand_Orig(c, m);
}

/// <summary>
/// Same flags as tournament except byte 290, which is set to 1 here.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void MenuExtended_SetSpecialEvent__FR12tMenuCommand_Orig(CpuContext c, IMemory m) {
var b = (PSMemory)m;
    uint __t18 = c.SP; c.SP = c.SP - 24;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, __t18);
    c.V0 = 2148597760;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    uint __t19 = c.V0; c.V0 = c.V0 + 22712;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 22712, c.V0, __t19);
    c.V1 = 1;
    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
    b.WriteU32(c.SP + 16, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
    b.WriteU8(c.V0 + 298, (byte)(c.V1));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 298, c.V1);
    // Written while V1 still holds 1, before V1 becomes 2 for byte 4.
    b.WriteU8(c.V0 + 290, (byte)(c.V1));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 290, c.V1);
    c.V1 = 2;
    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
    b.WriteU8(c.V0 + 70, (byte)(0));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 70, 0);
    b.WriteU8(c.V0 + 4, (byte)(c.V1));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 4, c.V1);
    c.V0 = 2147811328;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    c.A0 = b.ReadU32(c.V0 + 8936);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 8936, c.A0);
    c.A1 = 4294967295;
    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
    c.RA = 2147664600;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    SwapBackground__11tScreenMaini(c, m);
    c.RA = b.ReadU32(c.SP + 16);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
    uint __t20 = c.SP; c.SP = c.SP + 24;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, __t20);
}

/// <summary>
/// Solo-race entry point; a hook in slot 464 replaces the _Orig body.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(464)]
public static void MenuExtended_SetSoloRace__FR12tMenuCommand(CpuContext c, IMemory m) {
    var __h = __HookSlots[464];
    if (__h != null) { __h(c, m); return; }
    MenuExtended_SetSoloRace__FR12tMenuCommand_Orig(c, m);
}

/// <summary>
/// Clears bytes 70, 4 and 798 and sets byte 298 to 1, with no background swap and no frame. These
/// match single race's values for 298, 70 and 4, plus the 798 clear that test drive also does.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void MenuExtended_SetSoloRace__FR12tMenuCommand_Orig(CpuContext c, IMemory m) {
var b = (PSMemory)m;
    c.V0 = 2148597760;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    uint __t21 = c.V0; c.V0 = c.V0 + 22712;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 22712, c.V0, __t21);
    c.V1 = 1;
    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
    b.WriteU8(c.V0 + 70, (byte)(0));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 70, 0);
    b.WriteU8(c.V0 + 4, (byte)(0));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 4, 0);
    b.WriteU8(c.V0 + 798, (byte)(0));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 798, 0);
    b.WriteU8(c.V0 + 298, (byte)(c.V1));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 298, c.V1);
}

/// <summary>
/// Entry point for the two-player single race; a hook in slot 465 replaces it, otherwise the _Orig
/// body runs.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(465)]
public static void MenuExtended_GoToTwoPlayerSingleRace__FR12tMenuCommand(CpuContext c, IMemory m) {
    var __h = __HookSlots[465];
    if (__h != null) { __h(c, m); return; }
    MenuExtended_GoToTwoPlayerSingleRace__FR12tMenuCommand_Orig(c, m);
}

}
