/*
 * Runs one step of a polled memory-card check as a state machine over MIPS registers and emulated
 * RAM, then provides hook-overridable entry points for two more card routines.
 * MemCardExist_cb_Orig takes a pointer to a state word in A0 and advances that word: states 0 and
 * 10 start a new check, and state 11 waits for a card event and reads it. It returns 0 or 1 in V0.
 * It shares several words just below 0x80150000 with other code: the saved event result, a retry
 * counter, a flag mask and the shift word at -0x77A0. Every register or memory step is also
 * reported to PgxpCpu when Pgxp.CpuTracking is set, using MIPS register numbers (29 is SP, 31 is
 * RA). The hook wrappers call the delegate in __HookSlots when one is installed, and otherwise run
 * the _Orig routine.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Sdk;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Every exit goes through the local Finish, which restores RA, S1 and S0 and releases the
    /// 0x20-byte frame built in the prologue. A path that returned without calling Finish would
    /// leave SP 0x20 lower and the saved registers clobbered.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    unsafe static public void MemCardExist_cb_Orig(CpuContext c, IMemory m)
    {
        // Prologue
        var ram = (PSMemory)m;
        // The pre-decrement SP is kept only so the Pgxp Addi record gets its source operand.
        uint _opd_sp = c.SP;
        // addiu        $sp, $sp, -0x20
        c.SP = unchecked(c.SP + 0xFFFFFFE0);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFE0), c.SP, _opd_sp);
        // sw           $s0, 0x10($sp)
        ram.WriteU32(unchecked(c.SP + 0x10), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
        // move         $s0, $a0
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        // sw           $ra, 0x18($sp)
        ram.WriteU32(unchecked(c.SP + 0x18), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x18, c.RA);
        // sw           $s1, 0x14($sp)
        ram.WriteU32(unchecked(c.SP + 0x14), c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14, c.S1);
        // lw           $v1, 0x0($s0)
        c.V1 = ram.ReadU32(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
        // State 0 resets the event-result word and the retry counter, stores 10, and lets
        // ClearAndCount raise it to 11. The call then returns 0.
        if (c.V1 == 0)
        {
            // addiu        $v0, $zero, 0xa
            c.V0 = 0xA;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // lui          $at, 0x8015
            c.At = 0x80150000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // sw           $zero, -0x77c0($at)
            ram.WriteU32(unchecked(c.At - 0x77C0), 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 0x77C0, 0);
            // lui          $at, 0x8015
            c.At = 0x80150000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // sw           $zero, -0x77c4($at)
            ram.WriteU32(unchecked(c.At - 0x77C4), 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 0x77C4, 0);
            // sw           $v0, 0x0($s0)
            ram.WriteU32(c.S0, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
            ClearAndCount();
            Finish(true);
            return;
        }
        // addiu        $v0, $zero, 0xa
        c.V0 = 0xA;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // This is a signed test, so any state word with the top bit set returns 0 without touching
        // memory.
        if (unchecked((int)(c.V1)) < 0)
        {
            // addiu        $s1, $zero, 0xa
            c.S1 = 0xA;
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            Finish(true);
            return;
        }
        // addiu        $s1, $zero, 0xa
        c.S1 = 0xA;
        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        // State 10 skips the global resets but still runs ClearAndCount, moving the state to 11
        // and returning 0.
        if (c.V1 == c.S1)
        {
            // addiu        $v0, $zero, 0xb
            c.V0 = 0xB;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ClearAndCount();
            Finish(true);
            return;
        }
        // addiu        $v0, $zero, 0xb
        c.V0 = 0xB;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Any other state, for example 5 or 12, returns 0 with nothing changed. Only 11 goes on to
        // poll for an event.
        if (c.V1 != c.V0)
        {
            // move         $v0, $zero
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            Finish(false);
            return;
        }
        // move         $v0, $zero
        c.V0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        // RA is loaded with the call-site return address before each call, as a MIPS jal would
        // leave it for the callee.
        c.RA = 0x800FB628;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        _chk_card_event(c, m);
        // When _chk_card_event leaves 0 in V0, the state stays 11 and 0 is returned, so the next
        // call polls again.
        if (c.V0 == 0)
        {
            // move         $v0, $zero
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            Finish(false);
            return;
        }
        // move         $v0, $zero
        c.V0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        c.RA = 0x800FB638;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        _get_card_event(c, m);
        // move         $v1, $v0
        c.V1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
        // lui          $at, 0x8015
        c.At = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // sw           $v0, -0x77c0($at)
        ram.WriteU32(unchecked(c.At - 0x77C0), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 0x77C0, c.V0);
        // slti         $v0, $v1, 0x3
        uint _opd_v1 = c.V1;
        // This is slti, a signed comparison: negative results also count as below 3 and then fall
        // to the else-branch below.
        c.V0 = unchecked((int)(c.V1)) < 3 ? 1u : 0;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)3, c.V0, _opd_v1);
        if (c.V0 != 0)
        {
            // Results 1 and 2 are retried. The counter is bumped, and while the new count is below
            // 5 the state goes back to 10.
            if (unchecked((int)(c.V1)) > 0)
            {
                // lui          $v0, 0x8015
                c.V0 = 0x80150000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // lw           $v0, -0x77c4($v0)
                c.V0 = ram.ReadU32(unchecked(c.V0 - 0x77C4));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x77C4, c.V0);
                // addiu        $v0, $v0, 0x1
                uint _opd_cnt = c.V0;
                c.V0 = unchecked(c.V0 + 1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, _opd_cnt);
                // lui          $at, 0x8015
                c.At = 0x80150000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                // sw           $v0, -0x77c4($at)
                ram.WriteU32(unchecked(c.At - 0x77C4), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 0x77C4, c.V0);
                // slti         $v0, $v0, 0x5
                uint _opd_cmp = c.V0;
                // Worked example: with the counter at 0 after a reset, results of 1 or 2 give
                // counts 1 through 4, and each resets the state. The fifth such result makes the
                // count 5, the test fails, and control drops to the closing block below.
                c.V0 = unchecked((int)(c.V0)) < 5 ? 1u : 0;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)5, c.V0, _opd_cmp);
                if (c.V0 != 0)
                {
                    // sw           $s1, 0x0($s0)
                    ram.WriteU32(c.S0, c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S0, c.S1);
                    Finish(true);
                    return;
                }
            }
            else
            {
                // addiu        $v0, $zero, 0x1
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // A result of 0 is the only value under 3 that returns early. Negative results
                // skip this and reach the closing block.
                if (c.V1 == 0)
                {
                    // lui          $s0, 0x8015
                    c.S0 = 0x80150000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                    // addiu        $s0, $s0, -0x77a0
                    uint _opd_card = c.S0;
                    c.S0 = unchecked(c.S0 - 0x77A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)(-0x77A0), c.S0, _opd_card);
                    // lw           $a0, 0x0($s0)
                    c.A0 = ram.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
                    // lui          $v1, 0x8015
                    c.V1 = 0x80150000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    // lw           $v1, -0x77b0($v1)
                    c.V1 = ram.ReadU32(unchecked(c.V1 - 0x77B0));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 0x77B0, c.V1);
                    // sllv         $v0, $v0, $a0
                    uint _opd_shift = c.A0;
                    uint _opd_bit = c.V0;
                    // The shift amount is masked to 5 bits as sllv does. For example, a word of 2
                    // gives the mask 4.
                    c.V0 = _opd_bit << ((int)_opd_shift & 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (int)_opd_shift & 31, c.V0, _opd_bit);
                    // and          $v1, $v1, $v0
                    uint _opd_flags = c.V1;
                    uint _opd_mask = c.V0;
                    c.V1 = _opd_flags & _opd_mask;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, _opd_flags, _opd_mask);
                    // addiu        $v0, $zero, 0x4
                    c.V0 = 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // If the selected bit is clear in the flag word, the saved event result is
                    // overwritten with 4. MemCardEventToRslt then receives 4 instead of 0.
                    if (c.V1 == 0)
                    {
                        // lui          $at, 0x8015
                        c.At = 0x80150000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        // sw           $v0, -0x77c0($at)
                        ram.WriteU32(unchecked(c.At - 0x77C0), c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 0x77C0, c.V0);
                    }
                    // lui          $a0, 0x8015
                    c.A0 = 0x80150000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    // lw           $a0, -0x77c0($a0)
                    c.A0 = ram.ReadU32(unchecked(c.A0 - 0x77C0));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 0x77C0, c.A0);
                    c.RA = 0x800FB6CC;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    MemCardEventToRslt(c, m);
                    // move         $a0, $v0
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                    // addiu        $v0, $zero, 0x1
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // addiu        $v1, $s0, -0xc
                    uint _opd_ptr = c.S0;
                    // S0 is base-0x77A0, so V1+4 is base-0x77A8. This is the same word the
                    // result-4 branch and the closing block write.
                    c.V1 = unchecked(c.S0 - 12);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 16, (short)(-12), c.V1, _opd_ptr);
                    // sw           $a0, 0x4($v1)
                    ram.WriteU32(unchecked(c.V1 + 4), c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1 + 4, c.A0);
                    // V0 was set to 1 just above, so this returns 1. The state word is left at 11.
                    Finish(false);
                    return;
                }
            }
        }
        else
        {
            // addiu        $v0, $zero, 0x4
            c.V0 = 4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // A result of 4 is converted directly, with the constant 4 as the argument. Any other
            // result of 3 or more goes to the closing block.
            if (c.V1 == c.V0)
            {
                // addiu        $a0, $zero, 0x4
                c.A0 = 4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 0x800FB67C;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                MemCardEventToRslt(c, m);
                // lui          $v1, 0x8015
                c.V1 = 0x80150000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // addiu        $v1, $v1, -0x77ac
                uint _opd_base = c.V1;
                c.V1 = unchecked(c.V1 - 0x77AC);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-0x77AC), c.V1, _opd_base);
                // sw           $v0, 0x4($v1)
                ram.WriteU32(unchecked(c.V1 + 4), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 4, c.V0);
                // addiu        $v0, $zero, 0x1
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // This returns 1 because V0 was set to 1 after the conversion call.
                Finish(false);
                return;
            }
        }
        // lui          $s0, 0x8015
        c.S0 = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        // addiu        $s0, $s0, -0x77a0
        uint _opd_card4 = c.S0;
        c.S0 = unchecked(c.S0 - 0x77A0);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)(-0x77A0), c.S0, _opd_card4);
        // addiu        $v0, $zero, 0x1
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // lw           $v1, 0x0($s0)
        c.V1 = ram.ReadU32(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
        // lui          $a0, 0x8015
        c.A0 = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        // lw           $a0, -0x77c0($a0)
        c.A0 = ram.ReadU32(unchecked(c.A0 - 0x77C0));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 0x77C0, c.A0);
        // sllv         $v0, $v0, $v1
        uint _opd_slot = c.V1;
        uint _opd_one = c.V0;
        c.V0 = _opd_one << ((int)_opd_slot & 31);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (int)_opd_slot & 31, c.V0, _opd_one);
        // lui          $v1, 0x8015
        c.V1 = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // lw           $v1, -0x77b0($v1)
        c.V1 = ram.ReadU32(unchecked(c.V1 - 0x77B0));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 0x77B0, c.V1);
        // nor          $v0, $zero, $v0
        uint _opd_zero = 0;
        uint _opd_sel = c.V0;
        // A nor with zero is a bitwise NOT. For example, a shift word of 1 gives the mask 2 and
        // then ~2, so the and below clears only bit 1 of the flag word.
        c.V0 = ~(_opd_zero | _opd_sel);
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 2, c.V0, _opd_zero, _opd_sel);
        // and          $v1, $v1, $v0
        uint _opd_all = c.V1;
        uint _opd_inv = c.V0;
        c.V1 = _opd_all & _opd_inv;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, _opd_all, _opd_inv);
        // lui          $at, 0x8015
        c.At = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // sw           $v1, -0x77b0($at)
        ram.WriteU32(unchecked(c.At - 0x77B0), c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 0x77B0, c.V1);
        // addiu        $s0, $s0, -0xc
        uint _opd_res = c.S0;
        c.S0 = unchecked(c.S0 - 12);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)(-12), c.S0, _opd_res);
        // A0 still holds the event result loaded from -0x77C0 above, and that value is the
        // argument converted here.
        c.RA = 0x800FB748;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        MemCardEventToRslt(c, m);
        // move         $v1, $v0
        c.V1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
        // addiu        $v0, $zero, 0x1
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // sw           $v1, 0x4($s0)
        ram.WriteU32(unchecked(c.S0 + 4), c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 4, c.V1);
        // S0 was overwritten with a global address on this path, but Finish reloads the caller's
        // S0 from the stack.
        Finish(false);
        return;

        // ClearAndCount calls _clr_card_event, then calls func_8010A94C with the word at
        // base-0x77A0 in A0, then adds 1 to the state word. After the write of 10 this leaves the
        // state at 11.
        void ClearAndCount()
        {
            c.RA = 0x800FB5FC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            _clr_card_event(c, m);
            // lui          $a0, 0x8015
            c.A0 = 0x80150000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // lw           $a0, -0x77a0($a0)
            c.A0 = ram.ReadU32(unchecked(c.A0 - 0x77A0));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 0x77A0, c.A0);
            c.RA = 0x800FB60C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8010A94C(c, m);
            // lw           $v0, 0x0($s0)
            c.V0 = ram.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
            // addiu        $v0, $v0, 0x1
            uint _opd_count = c.V0;
            c.V0 = unchecked(c.V0 + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, _opd_count);
            // sw           $v0, 0x0($s0)
            ram.WriteU32(c.S0, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
        }

        // Finish is the shared epilogue. With clearResult true it forces a return value of 0; with
        // false, V0 keeps whatever the caller set, 0 or 1.
        void Finish(bool clearResult)
        {
            if (clearResult)
            {
                // move         $v0, $zero
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
            // lw           $ra, 0x18($sp)
            c.RA = ram.ReadU32(unchecked(c.SP + 0x18));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x18, c.RA);
            // lw           $s1, 0x14($sp)
            c.S1 = ram.ReadU32(unchecked(c.SP + 0x14));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14, c.S1);
            // lw           $s0, 0x10($sp)
            c.S0 = ram.ReadU32(unchecked(c.SP + 0x10));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
            // addiu        $sp, $sp, 0x20
            uint _opd_epi = c.SP;
            c.SP = unchecked(c.SP + 0x20);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x20, c.SP, _opd_epi);
        }
    }
    /// <summary>
    /// MemCardAccept dispatches through hook slot 2199. An installed delegate replaces the default
    /// behaviour completely, and MemCardAccept_Orig is not called.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2199)]
    static public void MemCardAccept(CpuContext c, IMemory m) { var t = __HookSlots[2199]; if (t != null) { t(c, m); return; } MemCardAccept_Orig(c, m); }
    [MethodImpl(MethodImplOptions.NoInlining)]
    unsafe static public void MemCardAccept_Orig(CpuContext c, IMemory m)
    {
        // The default behaviour forwards the same CPU context and memory to LibMcrd.MemCardAccept.
        LibMcrd.MemCardAccept(c, m);
    }
    /// <summary>
    /// MemCardCmd_cb uses the same pattern with slot 2200. A non-null entry in __HookSlots runs
    /// instead of MemCardCmd_cb_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2200)]
    static public void MemCardCmd_cb(CpuContext c, IMemory m) { var t = __HookSlots[2200]; if (t != null) { t(c, m); return; } MemCardCmd_cb_Orig(c, m); }
}
