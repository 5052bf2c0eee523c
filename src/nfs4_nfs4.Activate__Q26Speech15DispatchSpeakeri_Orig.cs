/*
 * Sets up a speaker object in guest memory and picks a speaker source, working on the guest CPU
 * registers held in CpuContext and on PSMemory. Activate takes the object in A0 and a value in A1.
 * It makes one indirect call through a table reached from the object, then fills fixed fields of
 * the object from the result, from constants and from a global flag. The two public hook entries
 * run the delegate in their __HookSlots slot when one is set, and otherwise run the _Orig body.
 * Each step is repeated to PgxpCpu when Pgxp.CpuTracking is on.
 */
using System;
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
    /// <summary>sn_activate__Q26Speech15DispatchSpeakeri</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Activate__Q26Speech15DispatchSpeakeri_Orig(CpuContext c, IMemory m)
    {
        PSMemory _psm = (PSMemory)m;
        uint _stack = c.SP;
        // Opens a 32-byte frame that holds S0 at +16, S1 at +20 and RA at +24, so they survive the
        // indirect call; the same offsets are reloaded before returning.
        c.SP = c.SP - 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, _stack);
        _psm.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        _psm.WriteU32(c.SP + 24u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
        _psm.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        c.V0 = _psm.ReadU32(c.S0 + 76u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 76u, c.V0);
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
        // A0 becomes the signed 16-bit adjustment at table+240 and V0 becomes the target at
        // table+244; the object pointer plus the adjustment is passed to the callee.
        c.A0 = (uint)(short)_psm.ReadU16(c.V0 + 240u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 240u, c.A0);
        c.V0 = _psm.ReadU32(c.V0 + 244u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 244u, c.V0);
        {
            uint _a = c.S0;
            uint _b = c.A0;
            c.A0 = _a + _b;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 4, c.A0, _a, _b);
        }
        // RA is given the guest return address before the call so the callee sees a normal call;
        // V0 holds the callee's result afterwards.
        c.RA = 2148100468u;
        Dispatcher.Call(c, m, c.V0);
        c.A1 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        // The word at offset 4 of the returned pointer is stored into the object at +56.
        c.V0 = _psm.ReadU32(c.V0 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4u, c.V0);
        {
            uint _a = c.S0;
            c.A0 = c.S0 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 4, c.A0, _a);
        }
        _psm.WriteU32(c.S0 + 56u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 56u, c.V0);
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = _psm.ReadU32(c.V0 + 17632u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 17632u, c.V1);
        c.V0 = 255;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        _psm.WriteU32(c.S0 + 28u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 28u, c.V0);
        c.V0 = 15;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        _psm.WriteU32(c.S0 + 32u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 32u, c.V0);
        _psm.WriteU32(c.S0 + 72u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 72u, 0u);
        {
            // Only bit 0 of the global word read above is kept, so the object at +24 gets 0 or 1.
            uint _a = c.V1;
            uint _b = c.A1;
            c.V1 = _a & _b;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 5, c.V1, _a, _b);
        }
        _psm.WriteU32(c.S0 + 24u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 24u, c.V1);
        uint _t;
        // A1 is the counter, starting at 1, and A0 starts at object+4. The first pass clears
        // object+96 and the second clears object+92. The counter then goes negative and the loop
        // exits after exactly two stores.
        while (true)
        {
            Interrupts.Poll(c, m);
            _psm.WriteU32(c.A0 + 92u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 92u, 0u);
            _t = c.A1;
            c.A1 = c.A1 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -1, c.A1, _t);
            if ((int)c.A1 < 0) break;
            {
                uint _a = c.A0;
                c.A0 = c.A0 - 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -4, c.A0, _a);
            }
            continue;
        }
        {
            // This extra step of 4 runs after the loop exits and leaves A0 at object-4. A0 is not
            // used again in this method.
            uint _a = c.A0;
            c.A0 = c.A0 - 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -4, c.A0, _a);
        }
        c.V0 = 512;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        _psm.WriteU32(c.S0 + 80u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 80u, c.V0);
        _psm.WriteU32(c.S0 + 84u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 84u, 0u);
        // The caller's second argument, kept in S1 across the call, is stored at +88.
        _psm.WriteU32(c.S0 + 88u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S0 + 88u, c.S1);
        _psm.WriteU32(c.S0 + 68u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 68u, 0u);
        c.RA = _psm.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
        c.S1 = _psm.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = _psm.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        {
            uint _a = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, _a);
        }
    }

    /// <summary>sn_dispatch__6Speech</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(823)]
    public static void Dispatch__6Speech(CpuContext c, IMemory m)
    {
        // A hook set in slot 823 fully replaces the default body, and its result is whatever it
        // leaves in the registers.
        Action<CpuContext, IMemory> hook = __HookSlots[823];
        if (hook != null) { hook(c, m); return; }
        Dispatch__6Speech_Orig(c, m);
    }

    /// <summary>sn_dispatch__6Speech</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Dispatch__6Speech_Orig(CpuContext c, IMemory m)
    {
        PSMemory _psm = (PSMemory)m;
        // The result goes in V0. If the pointer at GP+2108 is non-null and its word at +876 is
        // nonzero, its word at +928 is returned. Otherwise the word at GP+2112 is returned.
        c.V1 = _psm.ReadU32(c.GP + 2108u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 2108u, c.V1);
        if (c.V1 != 0)
        {
            c.V0 = _psm.ReadU32(c.V1 + 876u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 876u, c.V0);
            if (c.V0 != 0)
            {
                c.V0 = _psm.ReadU32(c.V1 + 928u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 928u, c.V0);
                return;
            }
        }
        c.V0 = _psm.ReadU32(c.GP + 2112u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 2112u, c.V0);
    }

    /// <summary>sn_roger___Q26Speech15DispatchSpeaker</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(824)]
    public static void Roger__Q26Speech15DispatchSpeaker(CpuContext c, IMemory m)
    {
        // Slot 824 works the same way: a registered hook replaces the default body, and otherwise
        // Roger__Q26Speech15DispatchSpeaker_Orig runs.
        Action<CpuContext, IMemory> hook = __HookSlots[824];
        if (hook != null) { hook(c, m); return; }
        Roger__Q26Speech15DispatchSpeaker_Orig(c, m);
    }
}
