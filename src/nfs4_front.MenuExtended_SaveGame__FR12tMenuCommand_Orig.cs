/*
 * Implements three front-end menu routines and the hook dispatchers in front of them, all working
 * on guest CPU registers held in CpuContext and on guest memory reached through PSMemory.
 * Arguments travel in A0–A2, results come back in V0, and RA is loaded with a return address
 * before each call. Each body opens a stack frame, saves RA and any S registers it uses, and
 * restores them in reverse before returning. Globals are read at fixed offsets from 0x80050000.
 * Every register operation is mirrored into PgxpCpu when Pgxp.CpuTracking is set, so the two stay
 * in step.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front
{
    /// <summary>
    /// Calls GenericMenuSaveGame__Fi with A0 = 0 only when two conditions hold: the word at
    /// 0x80050000 + 7940 is zero, and bit 0 of the word at offset 12372 of the object pointed to by
    /// 0x80050000 + 7904 is clear. Otherwise it only builds and tears down its frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void MenuExtended_SaveGame__FR12tMenuCommand_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 + 7940u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 7940u, c.V0);
        // A 24-byte frame holds RA at SP+16, because setting RA for the nested call would
        // otherwise lose the caller's return address.
        var _tmp0 = c.SP; c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, _tmp0);
        mem.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        if (c.V0 == 0u)
        {
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 7904u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 7904u, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 12372u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 12372u, c.V0);
            // XOR with 1 and then AND with 1 yields the inverted bit 0. A word ending in 0x6 gives
            // 1, so the save runs; a word ending in 0x7 gives 0, so it is skipped.
            var _tmp1 = c.V0; c.V0 = c.V0 ^ 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)1, c.V0, _tmp1);
            var _tmp2 = c.V0; c.V0 = c.V0 & 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, _tmp2);
            if (c.V0 != 0u)
            {
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.RA = 0x8002D8ACu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                GenericMenuSaveGame__Fi(c, m);
            }
        }
        // RA and SP are restored on both paths, so the frame is balanced whether or not the save
        // call ran.
        c.RA = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        var _tmp3 = c.SP; c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, _tmp3);
        return;
    }
    /// <summary>
    /// If slot 497 holds a hook, the hook replaces the body entirely and
    /// GenericMenuLoadGame__Fi_Orig never runs. Otherwise the body runs with the same registers and
    /// memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)][HookSlot(497)] public static void GenericMenuLoadGame__Fi(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[497];
        if (hook != null) { hook(c, m); return; }
        GenericMenuLoadGame__Fi_Orig(c, m);
    }
    /// <summary>
    /// Takes its argument in A0 and keeps it in S2. When the word at 0x80050000 + 7940 is zero, it
    /// writes 638 to offset 1412 of the object at 0x80050000 + 11648. It then calls func_80013894
    /// and func_80034F70(argument, 0, 1), writes -1 to the same field, and hides the dialog at
    /// offset 720 of the object at 0x80050000 + 6568.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void GenericMenuLoadGame__Fi_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 + 7940u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 7940u, c.V0);
        // The 32-byte frame saves S0–S2 and RA because the body keeps values in S registers across
        // its calls.
        var _tmp0 = c.SP; c.SP = c.SP - 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, _tmp0);
        mem.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        mem.WriteU32(c.SP + 28u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28u, c.RA);
        mem.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        if (c.V0 == 0u)
        {
            // S0 and S1 hold the same base so the pointers can be reloaded after each call without
            // rebuilding the address.
            c.S0 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            c.S1 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
            c.A0 = mem.ReadU32(c.S0 + 6568u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 6568u, c.A0);
            c.V1 = mem.ReadU32(c.S1 + 11648u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 11648u, c.V1);
            c.V0 = 638u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.V1 + 1412u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 1412u, c.V0);
            c.RA = 0x8002D8FCu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80013894(c, m);
            // Shifting left by 16 and then arithmetically right by 16 sign-extends the low half.
            // For example, 0x0001FFFF becomes 0xFFFFFFFF (-1), and 0x00000005 stays 5.
            var _tmp1 = c.S2; c.A0 = c.S2 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 18, 16, c.A0, _tmp1);
            var _tmp2 = c.A0; c.A0 = (uint)((int)c.A0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, _tmp2);
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.A2 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.RA = 0x8002D910u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80034F70(c, m);
            // 4294967295u is -1 as a 32-bit word; it overwrites the 638 stored earlier at the same
            // offset.
            c.V0 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Both pointers are reloaded after the calls because the callees may have changed the
            // globals they come from.
            c.A0 = mem.ReadU32(c.S0 + 6568u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 6568u, c.A0);
            c.V1 = mem.ReadU32(c.S1 + 11648u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 11648u, c.V1);
            var _tmp3 = c.A0; c.A0 = c.A0 + 720u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)720, c.A0, _tmp3);
            mem.WriteU32(c.V1 + 1412u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 1412u, c.V0);
            c.RA = 0x8002D928u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Hide__11tDialogBase(c, m);
        }
        // This step runs on every path. When the flag was zero, Hide__11tDialogBase is therefore
        // called a second time on the same dialog at offset 720.
        c.V0 = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.A0 = mem.ReadU32(c.V0 + 6568u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 6568u, c.A0);
        var _tmp4 = c.A0; c.A0 = c.A0 + 720u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)720, c.A0, _tmp4);
        c.RA = 0x8002D938u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Hide__11tDialogBase(c, m);
        c.RA = mem.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);
        c.S2 = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        var _tmp5 = c.SP; c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, _tmp5);
        return;
    }
    // func_8002D950 @ 0x8002D950
    [MethodImpl(MethodImplOptions.NoInlining)][HookSlot(498)] public static void func_8002D950(CpuContext c, IMemory m)
    {
        // If slot 498 holds a hook, the hook replaces func_8002D950_Orig for this call.
        var hook = __HookSlots[498];
        if (hook != null) { hook(c, m); return; }
        func_8002D950_Orig(c, m);
    }
    // func_8002D950 @ 0x8002D950
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_8002D950_Orig(CpuContext c, IMemory m)
    {
        // When bit 0 of the word at offset 12416 of the object from 0x80050000 + 7904 is clear,
        // builds a tDialogYesNo in the stack frame, fills its fields and runs it. An answer of 1
        // calls GenericMenuLoadGame__Fi with the halfword at offset 1436 of the object from
        // 0x80050000 + 11648. Any other answer hides the dialog at offset 568 of the object from
        // 0x80050000 + 6568. Both outcomes then call ___7tScreen on the stack object with A1 = 2.
        var mem = (PSMemory)m;
        c.V0 = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 + 7904u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 7904u, c.V0);
        // The 208-byte frame holds the dialog object from SP+16; its highest field written here is
        // at S0+164, which is SP+180. The saved S0, S1 and RA sit above it at SP+192 through
        // SP+200.
        var _tmp0 = c.SP; c.SP = c.SP - 208u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-208), c.SP, _tmp0);
        mem.WriteU32(c.SP + 200u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 200u, c.RA);
        mem.WriteU32(c.SP + 196u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 196u, c.S1);
        mem.WriteU32(c.SP + 192u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 192u, c.S0);
        c.V0 = mem.ReadU32(c.V0 + 12416u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 12416u, c.V0);
        var _tmp1 = c.V0; c.V0 = c.V0 & 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, _tmp1);
        // S0 is set before the branch and serves as the dialog object pointer passed to the
        // constructor and to Run.
        var _tmp2 = c.SP; c.S0 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, (short)16, c.S0, _tmp2);
        if (c.V0 == 0u)
        {
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x8002D984u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            __12tDialogYesNo(c, m);
            c.A0 = 705u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            // 0x80010000 + 776 gives 0x80010308, which is stored into the object's offset-96 field
            // after the constructor has run.
            c.V0 = 2147549184u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.S1 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
            c.V1 = mem.ReadU32(c.S1 + 11648u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 11648u, c.V1);
            var _tmp4 = c.V0; c.V0 = c.V0 + 776u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)776, c.V0, _tmp4);
            mem.WriteU32(c.S0 + 96u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 96u, c.V0);
            // The halfword is sign-extended and then copied to 0x80050000 + 7920.
            c.V1 = (uint)(short)mem.ReadU16(c.V1 + 1436u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 + 1436u, c.V1);
            c.V0 = 802u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.S0 + 160u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 160u, c.V0);
            c.V0 = 803u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.S0 + 164u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 164u, c.V0);
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Clears the halfword at offset 136 of the dialog before it is run.
            mem.WriteU16(c.S0 + 136u, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 136u, 0);
            mem.WriteU32(c.V0 + 7920u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 7920u, c.V1);
            c.RA = 0x8002D9C0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // A0 still holds 705 here. The result returned in V0 is stored in the dialog's
            // offset-144 field.
            nfs4_nfs4.TextSys_Word__Fi(c, m);
            // A0 is set back to the dialog because the text call may change A0.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            mem.WriteU32(c.A0 + 144u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 144u, c.V0);
            c.RA = 0x8002D9CCu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Run__18tDialogInteractive(c, m);
            // The result is sign-extended from 16 bits before the compare, so 0x00010001 counts as
            // 1 and takes the load path.
            var _tmp5 = c.V0; c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, _tmp5);
            var _tmp6 = c.V0; c.V0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, _tmp6);
            c.V1 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            if (c.V0 == c.V1)
            {
                // The load of 0x80050000 into V0 is overwritten at once; the pointer is read
                // through S1, which survives the Run call.
                c.V0 = 2147811328u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.S1 + 11648u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 11648u, c.V0);
                c.A0 = (uint)(short)mem.ReadU16(c.V0 + 1436u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 1436u, c.A0);
                c.RA = 0x8002D9F4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                GenericMenuLoadGame__Fi(c, m);
            }
            else
            {
                c.V0 = 2147811328u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A0 = mem.ReadU32(c.V0 + 6568u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 6568u, c.A0);
                var _tmp8 = c.A0; c.A0 = c.A0 + 568u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)568, c.A0, _tmp8);
                c.RA = 0x8002DA08u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Hide__11tDialogBase(c, m);
            }
            // SP+16 is the same address as S0, so the dialog object is what gets passed to
            // ___7tScreen.
            var _tmp9 = c.SP; c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, _tmp9);
            c.A1 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x8002DA14u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            ___7tScreen(c, m);
        }
        // The saved registers are restored before SP is raised, because they live inside the frame
        // being released.
        c.RA = mem.ReadU32(c.SP + 200u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 200u, c.RA);
        c.S1 = mem.ReadU32(c.SP + 196u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 196u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 192u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 192u, c.S0);
        var _tmp10 = c.SP; c.SP = c.SP + 208u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)208, c.SP, _tmp10);
        return;
    }
    /// <summary>
    /// If slot 499 holds a hook, the hook replaces MenuExtended_TierFinished__FR12tMenuCommand_Orig
    /// for this call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)][HookSlot(499)] public static void MenuExtended_TierFinished__FR12tMenuCommand(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[499];
        if (hook != null) { hook(c, m); return; }
        MenuExtended_TierFinished__FR12tMenuCommand_Orig(c, m);
    }
}
