/*
 * Fixed-point arithmetic and table helpers working on an emulated CPU context: arguments arrive in
 * A0/A1, results leave in V0, and guest memory is read and written through PSMemory. fixedsqrt
 * scales its input by a slope chosen from its highest set bit and then adds an offset.
 * func_800EBA6C and func_800EBACC search a table of 8-byte key/offset entries and return a pointer
 * into the same block. iSPCH_InitBanks and iSPCH_DisposeBanks clear a pair of adjacent global
 * words, and dispose first frees the first one if it is set. Each public entry runs a registered
 * hook from __HookSlots instead of the _Orig body when that slot is non-null.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [HookSlot(1873)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void fixedsqrt(CpuContext c, IMemory m)
    {
        // A non-null hook replaces the body entirely, so the _Orig method does not run and the
        // hook is responsible for leaving the result in V0.
        var h = __HookSlots[1873];
        if (h is not null) { h(c, m); return; }
        fixedsqrt_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void fixedsqrt_Orig(CpuContext c, IMemory m)
    {
        PSMemory mm = (PSMemory)m;
        // A zero input must skip the search loop, because that loop only exits on a set bit and
        // would never end for zero; this path falls through and returns 0.
        if (c.A0 == 0) { c.T1 = 2147483648U;
        if (CpuTracking) PgxpCpu.Lui(9, c.T1);
        } else { c.T1 = 2147483648U;
        if (CpuTracking) PgxpCpu.Lui(9, c.T1);
        // T0 starts just past the end of a word table. Each loop pass moves it back 4 bytes, so a
        // highest set bit k leaves T0 at base - 4*(32-k). For example, bit 31 gives base-4 and bit
        // 16 gives base-64.
        c.T0 = 2148663296U;
        if (CpuTracking) PgxpCpu.Lui(8, c.T0);
        { uint _s = c.T0; c.T0 = (uint)((uint)(c.T0) + 18524U);
        if (CpuTracking) PgxpCpu.Addi(8, 8, unchecked((short)18524), c.T0, _s); }
        while(true) { Interrupts.Poll(c, m); { uint _s = c.A0; uint _t = c.T1; c.T2 = (uint)(_s & _t);
        if (CpuTracking) PgxpCpu.Bitwise(10, 4, 9, c.T2, _s, _t); } { uint _s = c.T0; c.T0 = (uint)((uint)(c.T0) - 4U);
        if (CpuTracking) PgxpCpu.Addi(8, 8, unchecked((short)-4), c.T0, _s); } if (c.T2 != 0) break; { uint _s = c.T1; c.T1 = (uint)((uint)(c.T1) >> 1);
        // This extra shift of T1 has no effect on the result, because T1 is overwritten from HI
        // below.
        if (CpuTracking) PgxpCpu.Srl(9, 9, 1, c.T1, _s); } } { uint _s = c.T1; c.T1 = (uint)((uint)(c.T1) >> 1);
        if (CpuTracking) PgxpCpu.Srl(9, 9, 1, c.T1, _s); }
        // T3 is the multiplier for the segment chosen by the top bit. T4 is read 132 bytes (33
        // words) further on, from a parallel table of addends for the same segment.
        c.T3 = mm.ReadU32(c.T0);
        if (CpuTracking) PgxpCpu.Lw(11, c.T0, c.T3);
        c.T4 = mm.ReadU32(c.T0 + 132U);
        if (CpuTracking) PgxpCpu.Lw(12, c.T0 + 132U, c.T4);
        { uint _s1 = c.A0; uint _s2 = c.T3; long _mp = ((long)((int)_s1)) * ((long)((int)_s2)); c.LO = ((uint)_mp); c.HI = ((uint)(_mp >> 32));
        if (CpuTracking) PgxpCpu.Mult(4, 11, c.HI, c.LO, _s1, _s2, true); }
        // The signed 64-bit product is split across LO and HI. Recombining LO>>16 with HI<<16
        // gives bits 16..47, which is the product shifted right by 16 and truncated to 32 bits.
        // For example, 0x1_2345_6789 becomes 0x12345.
        c.T0 = (uint)(c.LO);
        if (CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
        c.T1 = (uint)(c.HI);
        if (CpuTracking) PgxpCpu.Mfhi(9, c.T1, c.HI);
        { uint _s = c.T0; c.T0 = (uint)((uint)(c.T0) >> 16);
        if (CpuTracking) PgxpCpu.Srl(8, 8, 16, c.T0, _s); }
        { uint _s = c.T1; c.T1 = (uint)((uint)(c.T1) << 16);
        if (CpuTracking) PgxpCpu.Sll(9, 9, 16, c.T1, _s); }
        { uint _s = c.T0; uint _t = c.T1; c.V0 = (uint)(_s | _t);
        if (CpuTracking) PgxpCpu.Bitwise(2, 8, 9, c.V0, _s, _t); }
        { uint _s = c.V0; uint _t = c.T4; c.V0 = (uint)((uint)(_s) + (uint)(_t));
        if (CpuTracking) PgxpCpu.Add(2, 2, 12, c.V0, _s, _t); }
        return; }
        c.V0 = 0U;
        if (CpuTracking) PgxpCpu.Move(2, 0, c.V0);
    }

    [HookSlot(1874)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800EBA5C(CpuContext c, IMemory m)
    {
        var h = __HookSlots[1874];
        if (h is not null) { h(c, m); return; }
        func_800EBA5C_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800EBA5C_Orig(CpuContext c, IMemory m)
    {
        // Hands control to the dispatcher at target 160 with T1 set to 16. Whatever that target
        // does with the current registers becomes this routine's effect.
        c.T2 = 160U;
        if (CpuTracking) PgxpCpu.Const(10, c.T2);
        c.T1 = 16U;
        if (CpuTracking) PgxpCpu.Const(9, c.T1);
        Dispatcher.Call(c, m, c.T2);
    }

    [HookSlot(1875)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800EBA6C(CpuContext c, IMemory m)
    {
        var h = __HookSlots[1875];
        if (h is not null) { h(c, m); return; }
        func_800EBA6C_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800EBA6C_Orig(CpuContext c, IMemory m)
    {
        PSMemory mm = (PSMemory)m;
        // The word at A0+8 is the entry count. A1 comes in as a pointer and is replaced by the key
        // it points to. Entries are 8 bytes, starting at A0+16: a key word, then an offset word.
        c.V1 = mm.ReadU32(c.A0 + 8U);
        if (CpuTracking) PgxpCpu.Lw(3, c.A0 + 8U, c.V1);
        c.A1 = mm.ReadU32(c.A1);
        if (CpuTracking) PgxpCpu.Lw(5, c.A1, c.A1);
        // A zero count skips the search and returns 0.
        if (c.V1 == 0) { { uint _s = c.V1; c.V0 = (uint)((uint)(c.V1) << 3);
        if (CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, _s); } } else { { uint _s = c.V1; c.V0 = (uint)((uint)(c.V1) << 3);
        if (CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, _s); }
        { uint _s = c.V0; uint _t = c.A0; c.A2 = (uint)((uint)(_s) + (uint)(_t));
        // A2 starts one entry past the last. V1 counts down from count-1, so the loop compares
        // entries count-1 down to 1.
        if (CpuTracking) PgxpCpu.Add(6, 2, 4, c.A2, _s, _t); } { uint _s = c.V1; c.V1 = (uint)((uint)(c.V1) - 1U);
        if (CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)-1), c.V1, _s); }
        bool _hitZero = false;
        while(true) { Interrupts.Poll(c, m); if (c.V1 == 0) { { uint _s = c.A2; c.A2 = (uint)((uint)(c.A2) - 8U);
        if (CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)-8), c.A2, _s); } _hitZero = true; break; } { uint _s = c.A2; c.A2 = (uint)((uint)(c.A2) - 8U);
        if (CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)-8), c.A2, _s); }
        c.V0 = mm.ReadU32(c.A2 + 16U);
        if (CpuTracking) PgxpCpu.Lw(2, c.A2 + 16U, c.V0);
        // On a match, V1 still holds that entry's index. The paired -1/+1 below leaves V1
        // unchanged.
        if (c.V0 == c.A1) break; { uint _s = c.V1; c.V1 = (uint)((uint)(c.V1) - 1U);
        if (CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)-1), c.V1, _s); } } if (!_hitZero) { { uint _s = c.V1; c.V1 = (uint)((uint)(c.V1) - 1U);
        if (CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)-1), c.V1, _s); } { uint _s = c.V1; c.V1 = (uint)((uint)(c.V1) + 1U);
        if (CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)1), c.V1, _s); } }
        { uint _s = c.V1; c.V0 = (uint)((uint)(c.V1) << 3);
        if (CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, _s); }
        { uint _s = c.V0; uint _t = c.A0; c.V1 = (uint)((uint)(_s) + (uint)(_t));
        if (CpuTracking) PgxpCpu.Add(3, 2, 4, c.V1, _s, _t); }
        // Entry V1 is re-read here. This is the only comparison made for entry 0, and it repeats
        // the loop's comparison when the loop found a match.
        c.V0 = mm.ReadU32(c.V1 + 16U);
        if (CpuTracking) PgxpCpu.Lw(2, c.V1 + 16U, c.V0);
        // A matching entry yields A0 plus its stored offset, so offsets are relative to the table
        // block. Example: count 3 with the key in entry 1 returns A0 + word at A0+28.
        if (c.V0 == c.A1) { c.V0 = mm.ReadU32(c.V1 + 20U);
        if (CpuTracking) PgxpCpu.Lw(2, c.V1 + 20U, c.V0);
        { uint _s = c.A0; uint _t = c.V0; c.V0 = (uint)((uint)(_s) + (uint)(_t));
        if (CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, _s, _t); }
        return; } }
        // Reached when the count is zero or no entry holds the key; 0 is returned as the not-found
        // result.
        c.V0 = 0U;
        if (CpuTracking) PgxpCpu.Move(2, 0, c.V0);
    }

    [HookSlot(1876)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800EBACC(CpuContext c, IMemory m)
    {
        var h = __HookSlots[1876];
        if (h is not null) { h(c, m); return; }
        func_800EBACC_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800EBACC_Orig(CpuContext c, IMemory m)
    {
        PSMemory mm = (PSMemory)m;
        c.V1 = mm.ReadU32(c.A0 + 8U);
        if (CpuTracking) PgxpCpu.Lw(3, c.A0 + 8U, c.V1);
        c.A1 = mm.ReadU32(c.A1);
        if (CpuTracking) PgxpCpu.Lw(5, c.A1, c.A1);
        if (c.V1 == 0) { { uint _s = c.V1; c.V0 = (uint)((uint)(c.V1) << 3);
        if (CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, _s); } } else { { uint _s = c.V1; c.V0 = (uint)((uint)(c.V1) << 3);
        if (CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, _s); }
        { uint _s = c.V0; uint _t = c.A0; c.A2 = (uint)((uint)(_s) + (uint)(_t));
        if (CpuTracking) PgxpCpu.Add(6, 2, 4, c.A2, _s, _t); } { uint _s = c.V1; c.V1 = (uint)((uint)(c.V1) - 1U);
        if (CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)-1), c.V1, _s); }
        bool _hitZero = false;
        while(true) { Interrupts.Poll(c, m); if (c.V1 == 0) { { uint _s = c.A2; c.A2 = (uint)((uint)(c.A2) - 8U);
        if (CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)-8), c.A2, _s); } _hitZero = true; break; } { uint _s = c.A2; c.A2 = (uint)((uint)(c.A2) - 8U);
        if (CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)-8), c.A2, _s); }
        c.V0 = mm.ReadU32(c.A2 + 16U);
        if (CpuTracking) PgxpCpu.Lw(2, c.A2 + 16U, c.V0);
        if (c.V0 == c.A1) break; { uint _s = c.V1; c.V1 = (uint)((uint)(c.V1) - 1U);
        if (CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)-1), c.V1, _s); } } if (!_hitZero) { { uint _s = c.V1; c.V1 = (uint)((uint)(c.V1) - 1U);
        if (CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)-1), c.V1, _s); } { uint _s = c.V1; c.V1 = (uint)((uint)(c.V1) + 1U);
        if (CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)1), c.V1, _s); } }
        { uint _s = c.V1; c.V0 = (uint)((uint)(c.V1) << 3);
        if (CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, _s); }
        { uint _s = c.V0; uint _t = c.A0; c.V1 = (uint)((uint)(_s) + (uint)(_t));
        if (CpuTracking) PgxpCpu.Add(3, 2, 4, c.V1, _s, _t); }
        c.V0 = mm.ReadU32(c.V1 + 16U);
        if (CpuTracking) PgxpCpu.Lw(2, c.V1 + 16U, c.V0);
        if (c.V0 == c.A1) { c.V0 = mm.ReadU32(c.V1 + 20U);
        if (CpuTracking) PgxpCpu.Lw(2, c.V1 + 20U, c.V0);
        { uint _s = c.A0; uint _t = c.V0; c.V0 = (uint)((uint)(_s) + (uint)(_t));
        if (CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, _s, _t); }
        return; } }
        c.V0 = 0U;
        if (CpuTracking) PgxpCpu.Move(2, 0, c.V0);
    }

    [HookSlot(1877)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800EBB2C(CpuContext c, IMemory m)
    {
        var h = __HookSlots[1877];
        if (h is not null) { h(c, m); return; }
        func_800EBB2C_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800EBB2C_Orig(CpuContext c, IMemory m)
    {
        // Same pattern as func_800EBA5C_Orig, but with selector 24 in T1.
        c.T2 = 160U;
        if (CpuTracking) PgxpCpu.Const(10, c.T2);
        c.T1 = 24U;
        if (CpuTracking) PgxpCpu.Const(9, c.T1);
        Dispatcher.Call(c, m, c.T2);
    }

    [HookSlot(1878)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSPCH_InitBanks(CpuContext c, IMemory m)
    {
        var h = __HookSlots[1878];
        if (h is not null) { h(c, m); return; }
        iSPCH_InitBanks_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSPCH_InitBanks_Orig(CpuContext c, IMemory m)
    {
        PSMemory mm = (PSMemory)m;
        c.V0 = 2148794368U;
        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Clears two adjacent words 4 bytes apart. iSPCH_DisposeBanks treats the first as a
        // pointer to free when non-zero, so clearing it here keeps dispose from freeing a stale
        // value.
        mm.WriteU32(c.V0 - 31836U, 0U);
        if (CpuTracking) PgxpCpu.Sw(0, c.V0 - 31836U, 0U);
        c.V0 = 2148794368U;
        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
        mm.WriteU32(c.V0 - 31832U, 0U);
        if (CpuTracking) PgxpCpu.Sw(0, c.V0 - 31832U, 0U);
    }

    [HookSlot(1879)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSPCH_DisposeBanks(CpuContext c, IMemory m)
    {
        var h = __HookSlots[1879];
        if (h is not null) { h(c, m); return; }
        iSPCH_DisposeBanks_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSPCH_DisposeBanks_Orig(CpuContext c, IMemory m)
    {
        PSMemory mm = (PSMemory)m;
        { uint _s = c.SP; c.SP = (uint)((uint)(c.SP) - 24U);
        if (CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, _s); }
        mm.WriteU32(c.SP + 16U, c.S0);
        if (CpuTracking) PgxpCpu.Sw(16, c.SP + 16U, c.S0);
        c.S0 = 2148794368U;
        if (CpuTracking) PgxpCpu.Lui(16, c.S0);
        // A0 is loaded with the stored pointer and passed as the argument to iSPCH_MemFree. A zero
        // pointer skips the free.
        c.A0 = mm.ReadU32(c.S0 - 31836U);
        if (CpuTracking) PgxpCpu.Lw(4, c.S0 - 31836U, c.A0);
        // RA is saved on both branches, so the shared restore below always reads a stored value.
        if (c.A0 == 0) { mm.WriteU32(c.SP + 20U, c.RA);
        if (CpuTracking) PgxpCpu.Sw(31, c.SP + 20U, c.RA); } else { mm.WriteU32(c.SP + 20U, c.RA);
        if (CpuTracking) PgxpCpu.Sw(31, c.SP + 20U, c.RA);
        // RA is given a fixed guest return address before the direct call, just as a hardware call
        // instruction would set it.
        c.RA = 2148449140U;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        iSPCH_MemFree(c, m); }
        c.RA = mm.ReadU32(c.SP + 20U);
        if (CpuTracking) PgxpCpu.Lw(31, c.SP + 20U, c.RA);
        // S0 still holds the global base after the call, relying on S0 being callee-saved under
        // the MIPS calling convention. The first word is cleared whether or not a free happened.
        mm.WriteU32(c.S0 - 31836U, 0U);
        if (CpuTracking) PgxpCpu.Sw(0, c.S0 - 31836U, 0U);
        c.S0 = mm.ReadU32(c.SP + 16U);
        if (CpuTracking) PgxpCpu.Lw(16, c.SP + 16U, c.S0);
        c.V0 = 2148794368U;
        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The second word is reset as well, leaving both words in the same state iSPCH_InitBanks
        // produces.
        mm.WriteU32(c.V0 - 31832U, 0U);
        if (CpuTracking) PgxpCpu.Sw(0, c.V0 - 31832U, 0U);
        { uint _s = c.SP; c.SP = (uint)((uint)(c.SP) + 24U);
        if (CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, _s); }
    }

    [HookSlot(1880)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSPCH_BankMemAlloc(CpuContext c, IMemory m)
    {
        // Only this hook check and forward to iSPCH_BankMemAlloc_Orig take place in this method.
        // The allocation itself lives in that body or in a registered hook.
        var h = __HookSlots[1880];
        if (h is not null) { h(c, m); return; }
        iSPCH_BankMemAlloc_Orig(c, m);
    }
}
