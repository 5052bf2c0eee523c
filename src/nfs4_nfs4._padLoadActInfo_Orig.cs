/*
 * Translated MIPS routines working on a structure whose address arrives in A0. They go through a
 * shared CpuContext register file and emulated memory, and each one saves and restores its own
 * callee-saved registers and RA on the emulated stack. _padLoadActInfo_Orig fills the structure's
 * layout fields, but only after a function pointer read from a fixed global returns zero.
 * _padLoadActInfo_snd_Orig picks a routine from the state byte at offset 70 and passes that same
 * A0 on. The two public wrappers run a replacement from __HookSlots when one is installed, and
 * otherwise run the translated body. When Pgxp.CpuTracking is set, every register or memory step
 * is mirrored to PgxpCpu using MIPS register numbers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Returns 1 in V0 only when A1 is nonzero, the word at A0+4 is zero and the called function
    /// returns zero; every other path returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _padLoadActInfo_Orig(CpuContext __ctx, IMemory __mem)
    {
    var _ctx = __ctx;
    var _mem = (PSMemory)__mem;
    var prev = _ctx.SP;
    // Opens a 32-byte frame; slots 16, 20 and 24 hold S0, S1 and RA, and the epilogue reads them
    // back.
    _ctx.SP = _ctx.SP - 32u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, _ctx.SP, prev);
    _mem.WriteU32(_ctx.SP + 16u, _ctx.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, _ctx.SP + 16u, _ctx.S0);
    // S0 and S1 are callee-saved in the MIPS convention, so copying A0 and A1 into them keeps the
    // structure pointer and size valid across the Dispatcher.Call below.
    _ctx.S0 = _ctx.A0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, _ctx.S0);
    _mem.WriteU32(_ctx.SP + 20u, _ctx.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, _ctx.SP + 20u, _ctx.S1);
    _ctx.S1 = _ctx.A1;
    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, _ctx.S1);
    _mem.WriteU32(_ctx.SP + 24u, _ctx.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, _ctx.SP + 24u, _ctx.RA);
    // clearResult and initialize decide the exit: initialize runs the layout block, clearResult
    // forces V0 to 0, and neither being set leaves V0 as already assigned.
    var clearResult = true;
    var initialize = false;
    if (_ctx.S1 != 0u)
    {
        _ctx.V0 = _mem.ReadU32((_ctx.S0 + 4u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _ctx.S0 + 4u, _ctx.V0);
        // A nonzero word at offset 4 skips the call and all writes, and the routine returns 0.
        if (_ctx.V0 != 0u)
        {
            _ctx.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, _ctx.V0);
            clearResult = false;
        }
        else
        {
            _ctx.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, _ctx.V0);
            // Reads a function pointer from a fixed global word and calls it through the
            // dispatcher; RA is set first so the callee sees the emulated return address.
            _ctx.V0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, _ctx.V0);
            _ctx.V0 = _mem.ReadU32((_ctx.V0 - 28796u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _ctx.V0 - 28796u, _ctx.V0);
            _ctx.RA = 2148557296u;
            Dispatcher.Call(_ctx, __mem, _ctx.V0);
            // The call's result is tested before V0 is overwritten with 1, and that 1 survives as
            // the return value because the layout block never writes V0.
            initialize = _ctx.V0 == 0u;
            _ctx.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, _ctx.V0);
        }
    }
    if (initialize)
    {
        _ctx.V1 = 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, _ctx.V1);
        // Rounds the size up to whole 4-byte words, for example A1 = 5 gives (5 + 3) >> 2 = 2, and
        // the later shift gives 8.
        _ctx.A1 = _ctx.S1 + 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 17, (short)3, _ctx.A1, _ctx.S1);
        prev = _ctx.A1;
        _ctx.A1 = (uint)((int)_ctx.A1 >> 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 2, _ctx.A1, prev);
        // Sets byte 73 to 4 and the state byte 70 to 1; with state 1, _padLoadActInfo_snd_Orig
        // calls nothing.
        _mem.WriteU8((_ctx.S0 + 73u), (byte)_ctx.V1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(_ctx.S0 + 73u, _ctx.V1);
        _ctx.V1 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, _ctx.V1);
        _mem.WriteU8((_ctx.S0 + 70u), (byte)_ctx.V1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(_ctx.S0 + 70u, _ctx.V1);
        _ctx.V1 = 2148532224u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, _ctx.V1);
        prev = _ctx.V1;
        _ctx.V1 = _ctx.V1 + 25220u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)25220, _ctx.V1, prev);
        // Offsets 20 and 24 receive two fixed addresses built from the same upper half.
        _mem.WriteU32((_ctx.S0 + 20u), _ctx.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, _ctx.S0 + 20u, _ctx.V1);
        _ctx.V1 = _mem.ReadU8((_ctx.S0 + 227u));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        _ctx.A0 = 2148532224u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, _ctx.A0);
        prev = _ctx.A0;
        _ctx.A0 = _ctx.A0 + 25388u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)25388, _ctx.A0, prev);
        _mem.WriteU32((_ctx.S0 + 24u), _ctx.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, _ctx.S0 + 24u, _ctx.A0);
        _ctx.A0 = _mem.ReadU8((_ctx.S0 + 233u));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
        prev = _ctx.A1;
        _ctx.A1 = _ctx.A1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, _ctx.A1, prev);
        // Offset 0 gets the rounded size, and byte 71 is cleared.
        _mem.WriteU32(_ctx.S0, _ctx.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, _ctx.S0, _ctx.A1);
        _mem.WriteU8((_ctx.S0 + 71u), (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(_ctx.S0 + 71u, 0u);
        // Turns byte 227 into ceil(b/2) * 4, so b = 3 gives (4 >> 1) << 2 = 8, which is added to
        // the rounded size; size 8 gives 16 at offset 4.
        prev = _ctx.V1;
        _ctx.V1 = _ctx.V1 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, _ctx.V1, prev);
        prev = _ctx.V1;
        _ctx.V1 = (uint)((int)_ctx.V1 >> 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, _ctx.V1, prev);
        prev = _ctx.V1;
        _ctx.V1 = _ctx.V1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, _ctx.V1, prev);
        var lhs = _ctx.A1;
        var rhs = _ctx.V1;
        _ctx.A1 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 3, _ctx.A1, lhs, rhs);
        prev = _ctx.A0;
        // Computes byte 233 times 5, then adds 3 and masks with 4092 to round up to a multiple of
        // 4; b = 2 gives 13 & 4092 = 12, so offset 8 becomes 16 + 12 = 28.
        _ctx.V1 = _ctx.A0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 2, _ctx.V1, prev);
        lhs = _ctx.V1;
        rhs = _ctx.A0;
        _ctx.V1 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, _ctx.V1, lhs, rhs);
        prev = _ctx.V1;
        _ctx.V1 = _ctx.V1 + 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)3, _ctx.V1, prev);
        prev = _ctx.V1;
        _ctx.V1 = _ctx.V1 & 4092u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 4092, _ctx.V1, prev);
        _mem.WriteU32((_ctx.S0 + 4u), _ctx.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, _ctx.S0 + 4u, _ctx.A1);
        lhs = _ctx.A1;
        rhs = _ctx.V1;
        _ctx.A1 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 3, _ctx.A1, lhs, rhs);
        _mem.WriteU32((_ctx.S0 + 8u), _ctx.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, _ctx.S0 + 8u, _ctx.A1);
    }
    else if (clearResult)
    {
        // Reached when A1 was zero or the called function returned nonzero.
        _ctx.V0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, _ctx.V0);
    }
    // Restores RA, S1 and S0 from the frame, then releases the 32 bytes so the caller's SP is
    // unchanged.
    _ctx.RA = _mem.ReadU32((_ctx.SP + 24u));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, _ctx.SP + 24u, _ctx.RA);
    _ctx.S1 = _mem.ReadU32((_ctx.SP + 20u));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, _ctx.SP + 20u, _ctx.S1);
    _ctx.S0 = _mem.ReadU32((_ctx.SP + 16u));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, _ctx.SP + 16u, _ctx.S0);
    prev = _ctx.SP;
    _ctx.SP = _ctx.SP + 32u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, _ctx.SP, prev);
    }
    
    /// <summary>
    /// An installed delegate in slot 2409 fully replaces the translated body; it is only reached
    /// when the slot is null.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(2409)]
    public static void _padLoadActInfo_snd(CpuContext ctx, IMemory mem)
    {
        var slot = __HookSlots[2409];
        if (slot is not null)
        {
            slot(ctx, mem);
            return;
        }
        _padLoadActInfo_snd_Orig(ctx, mem);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _padLoadActInfo_snd_Orig(CpuContext __ctx, IMemory __mem)
    {
    var _ctx = __ctx;
    var _mem = (PSMemory)__mem;
    var prev = _ctx.SP;
    // Only RA is saved, since this routine keeps nothing in S registers and just forwards A0.
    _ctx.SP = _ctx.SP - 24u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, _ctx.SP, prev);
    _mem.WriteU32(_ctx.SP + 16u, _ctx.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, _ctx.SP + 16u, _ctx.RA);
    // Dispatches on the state byte at offset 70: 3 and 2 call their routines with byte 71 in A1,
    // and 4 goes on to check byte 72; all other values call nothing.
    _ctx.V1 = _mem.ReadU8((_ctx.A0 + 70u));
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
    _ctx.V0 = 3u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, _ctx.V0);
    if (_ctx.V1 == _ctx.V0)
    {
        prev = _ctx.V1;
        _ctx.V0 = (uint)((int)_ctx.V1 < 4 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)4, _ctx.V0, prev);
        _ctx.A1 = _mem.ReadU8((_ctx.A0 + 71u));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        // Each call sets RA to its own emulated return address before transferring control.
        _ctx.RA = 2148557544u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, _ctx.RA);
        func_8010688C(_ctx, _mem);
    }
    else
    {
        prev = _ctx.V1;
        _ctx.V0 = (uint)((int)_ctx.V1 < 4 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)4, _ctx.V0, prev);
        if (_ctx.V0 == 0u)
        {
            _ctx.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, _ctx.V0);
            _ctx.V0 = 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, _ctx.V0);
            if (_ctx.V1 == _ctx.V0)
            {
                // For state 4, a zero byte 72 selects func_801068AC with byte 71 in A1, and a
                // nonzero one selects _padCmd4B with A1 untouched.
                _ctx.V0 = _mem.ReadU8((_ctx.A0 + 72u));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (_ctx.V0 == 0u)
                {
                    _ctx.A1 = _mem.ReadU8((_ctx.A0 + 71u));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                    _ctx.RA = 2148557580u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, _ctx.RA);
                    func_801068AC(_ctx, _mem);
                }
                else
                {
                    _ctx.RA = 2148557596u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, _ctx.RA);
                    _padCmd4B(_ctx, _mem);
                }
            }
        }
        else
        {
            _ctx.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, _ctx.V0);
            // This branch covers values below 4, where only 2 leads to a call.
            if (_ctx.V1 == _ctx.V0)
            {
                _ctx.A1 = _mem.ReadU8((_ctx.A0 + 71u));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                _ctx.RA = 2148557524u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, _ctx.RA);
                func_8010686C(_ctx, _mem);
            }
        }
    }
    // V0 is not set on exit, so the caller sees whatever the called routine left there.
    _ctx.RA = _mem.ReadU32((_ctx.SP + 16u));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, _ctx.SP + 16u, _ctx.RA);
    prev = _ctx.SP;
    _ctx.SP = _ctx.SP + 24u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, _ctx.SP, prev);
    }
    
    /// <summary>
    /// Same hook pattern as _padLoadActInfo_snd, using slot 2410 and falling back to
    /// _padLoadActInfo_rcv_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(2410)]
    public static void _padLoadActInfo_rcv(CpuContext ctx, IMemory mem)
    {
        var slot = __HookSlots[2410];
        if (slot is not null)
        {
            slot(ctx, mem);
            return;
        }
        _padLoadActInfo_rcv_Orig(ctx, mem);
    }
}
