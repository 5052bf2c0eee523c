/*
 * Hookable wrappers and bodies for a startup chain and a two-byte header check. __SN_ENTRY_POINT
 * zeroes a fixed memory range and then runs stup1. stup1 sets SP, FP and GP, calls InitHeap with
 * arguments derived from the end of that same range, and then runs stup0, which calls main and
 * then func_800E4CF4. unpacksizez reads the two bytes at A0 and returns either 0 or the result of
 * getm on the bytes after them, while func_800E4C10 and func_800E4B28 are thin frames that forward
 * to unpacksizez and unpackz. Each public method first checks its __HookSlots entry, and a
 * non-null hook runs instead of the _Orig body; every register operation is mirrored to PgxpCpu
 * while Pgxp.CpuTracking is set.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4 {

    /// <summary>
    /// Entry for slot 1696. A hook placed there replaces func_800E4B28_Orig completely, so its call
    /// to unpackz is skipped as well.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(1696)]
    public static void func_800E4B28(CpuContext c, IMemory m) {
        var h = __HookSlots[1696]; if (h != null) { h(c, m); return; }
        func_800E4B28_Orig(c, m);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800E4B28_Orig(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;
        // Opens a 24-byte frame and saves RA at SP+16, because the call below overwrites RA with
        // 0x800E4B38. RA is reloaded from the same slot before the frame is popped.
        uint sp = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, sp); }
        ps.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16u, c.RA); }
        c.RA = 0x800E4B38u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // unpackz receives the caller's argument registers untouched, and nothing here reads or
        // changes what it leaves behind.
        unpackz(c, m);
        c.RA = ps.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16u, c.RA); }
        uint _old = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, _old); }
    }
    /// <summary>
    /// Entry for slot 1697. func_800E4C10 reaches unpacksizez through this check rather than
    /// calling the Orig body directly.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(1697)]
    public static void unpacksizez(CpuContext c, IMemory m) {
        var h = __HookSlots[1697]; if (h != null) { h(c, m); return; }
        unpacksizez_Orig(c, m);
    }
    /// <summary>
    /// Returns in V0 a value of 0 unless byte 1 at A0 is 251 or 50 and byte 0, with its low bit
    /// cleared, is one of 16, 24, 48, 50, 52, 70 or 74. When both hold, it returns getm(A0 + 2, 3).
    /// A1 carries the result on every path and is copied to V0 at the end.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void unpacksizez_Orig(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;
        uint sp = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, sp); }
        // RA is saved because the getm call overwrites it with 0x800E4BFC.
        ps.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16u, c.RA); }
        // Byte 1 decides whether byte 0 is examined at all.
        c.V1 = ps.ReadU8((uint)((int)c.A0 + 1));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
        c.V0 = 251u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        bool packed;
        if (c.V1 == c.V0) {
            // A1 is cleared on both arms, so every path that does not reach getm returns 0.
            c.A1 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
            packed = true;
        }
        else {
            c.A1 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
            c.V0 = 50u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // Any byte 1 other than 251 or 50 leaves packed false and jumps straight to the
            // epilogue.
            packed = c.V1 == c.V0;
        }
        if (packed) {
            c.V0 = ps.ReadU8((uint)((int)c.A0 + 0));
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            // Clearing bit 0 makes each pair of byte values match alike. For example, 51 & 254 =
            // 50, so bytes 50 and 51 both take the first branch.
            var tmp459820498u = c.V0; c.V1 = unchecked(c.V0 & 254u); if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 2, 254, c.V1, tmp459820498u); }
            c.V0 = 50u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            bool known;
            // The comparisons form a binary search on V1. After the equality test with 50, a split
            // at 51 sends values below to the 24/16/48 tests and values above to the 70/52/74
            // tests. The Slti result in V0 is read only by the split tests; on equality arms it is
            // computed but not used.
            if (c.V1 == c.V0) {
                var tmp1726095907u = c.V1; c.V0 = (int)c.V1 < 51 ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 51, c.V0, tmp1726095907u); }
                // A0 is advanced past the two header bytes so getm starts at A0 + 2.
                var tmp1739569419u = c.A0; c.A0 = c.A0 + 2; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 2, c.A0, tmp1739569419u); }
                known = true;
            }
            else {
                var tmp893135165u = c.V1; c.V0 = (int)c.V1 < 51 ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 51, c.V0, tmp893135165u); }
                if (c.V0 == 0u) {
                    c.V0 = 24u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    c.V0 = 70u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    if (c.V1 == c.V0) {
                        var tmp1510641166u = c.V1; c.V0 = (int)c.V1 < 71 ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 71, c.V0, tmp1510641166u); }
                        var tmp311275093u = c.A0; c.A0 = c.A0 + 2; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 2, c.A0, tmp311275093u); }
                        known = true;
                    }
                    else {
                        // Even values from 52 to 68 reach this point, and only 52 is accepted. A0
                        // is advanced even when the value is rejected.
                        var tmp188153024u = c.V1; c.V0 = (int)c.V1 < 71 ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 71, c.V0, tmp188153024u); }
                        bool below = c.V0 != 0u;
                        c.V0 = 52u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        if (below) {
                            known = c.V1 == c.V0;
                            var tmp190009176u = c.A0; c.A0 = c.A0 + 2; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 2, c.A0, tmp190009176u); }
                        }
                        else {
                            // Even values from 72 upward reach this point, and only 74 is
                            // accepted. A0 moves on only in that case.
                            c.V0 = 74u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            known = c.V1 == c.V0;
                            if (known) {
                                var tmp262768664u = c.A0; c.A0 = c.A0 + 2; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 2, c.A0, tmp262768664u); }
                            }
                        }
                    }
                }
                else {
                    c.V0 = 24u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    if (c.V1 == c.V0) {
                        var tmp9409144u = c.V1; c.V0 = (int)c.V1 < 25 ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 25, c.V0, tmp9409144u); }
                        var tmp620768914u = c.A0; c.A0 = c.A0 + 2; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 2, c.A0, tmp620768914u); }
                        known = true;
                    }
                    else {
                        // Values below 24 are compared against 16, and values from 26 to 48
                        // against 48, since 50 and 24 were already handled. A single compare with
                        // V0 then decides.
                        var tmp946939099u = c.V1; c.V0 = (int)c.V1 < 25 ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 25, c.V0, tmp946939099u); }
                        bool below = c.V0 != 0u;
                        c.V0 = 16u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        if (!below) {
                            c.V0 = 48u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        }
                        known = c.V1 == c.V0;
                        var tmp595443086u = c.A0; c.A0 = c.A0 + 2; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 2, c.A0, tmp595443086u); }
                    }
                }
            }
            // Worked example: bytes 17, 50 at A0 give byte 1 = 50 and 17 & 254 = 16, so the result
            // is getm(A0 + 2, 3). Bytes 16, 49 return 0 without calling getm.
            if (known) {
                c.A1 = 3u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                c.RA = 0x800E4BFCu;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                getm(c, m);
                c.A1 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }
            }
        }
        // Rejected headers arrive here with A1 still 0. A0 may already have been advanced by 2,
        // but the value returned in V0 does not depend on that.
        c.RA = ps.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16u, c.RA); }
        c.V0 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 5, c.V0); }
        uint _old = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, _old); }
    }
    /// <summary>
    /// Entry for slot 1698. The Orig body only wraps a call to unpacksizez in a 24-byte frame, so
    /// V0 on return is whatever unpacksizez leaves there.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(1698)]
    public static void func_800E4C10(CpuContext c, IMemory m) {
        var h = __HookSlots[1698]; if (h != null) { h(c, m); return; }
        func_800E4C10_Orig(c, m);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800E4C10_Orig(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;
        uint sp = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, sp); }
        ps.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16u, c.RA); }
        // RA is saved above and restored below because this call overwrites it with 0x800E4C20.
        c.RA = 0x800E4C20u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        unpacksizez(c, m);
        c.RA = ps.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16u, c.RA); }
        uint _old = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, _old); }
    }
    /// <summary>
    /// Entry for slot 1699. func_800E4C30_Orig has an empty body, so without a hook a call changes
    /// no register or memory.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(1699)]
    public static void func_800E4C30(CpuContext c, IMemory m) {
        var h = __HookSlots[1699]; if (h != null) { h(c, m); return; }
        func_800E4C30_Orig(c, m);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800E4C30_Orig(CpuContext c, IMemory m) {
    }
    /// <summary>
    /// Startup entry for slot 1700. A hook here replaces the whole chain below, including the
    /// zeroing loop, stup1, InitHeap and main.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(1700)]
    public static void __SN_ENTRY_POINT(CpuContext c, IMemory m) {
        var h = __HookSlots[1700]; if (h != null) { h(c, m); return; }
        __SN_ENTRY_POINT_Orig(c, m);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void __SN_ENTRY_POINT_Orig(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;
        // V0 = 0x80140000 - 3964 = 0x8013F084 is the first word to clear. V1 = 0x80150000 - 25024
        // = 0x80149E40 is the exclusive end, so the loop clears 44476 bytes, or 11119 words.
        c.V0 = 0x80140000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        uint tmp824408378u = c.V0; c.V0 = c.V0 - 3964u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -3964, c.V0, tmp824408378u); }
        c.V1 = 0x80150000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        uint tmp1224414304u = c.V1; c.V1 = c.V1 - 25024u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, -25024, c.V1, tmp1224414304u); }
        // In this do-while, a word is stored before the bound is checked, so at least one word is
        // written. Interrupts.Poll is called once per word stored.
        do {
            Interrupts.Poll(c, m);
            ps.WriteU32(c.V0, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0, 0u); }
            var tmp681714645u = c.V0; c.V0 = c.V0 + 4; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 4, c.V0, tmp681714645u); }
            // At stays 1 while V0, compared unsigned, is still below V1. The loop ends with V0
            // equal to 0x80149E40.
            var tmp487557089u = c.V0; var tmp1417913754u = c.V1; c.At = (uint)(tmp487557089u < tmp1417913754u ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Sltu(1, 2, 3, c.At, tmp487557089u, tmp1417913754u); }
        } while (c.At != 0);
        // stup1 runs directly after the clear, with no frame of its own here.
        stup1(c, m);
    }
    /// <summary>
    /// Entry for slot 1701, the second startup stage.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(1701)]
    public static void stup1(CpuContext c, IMemory m) {
        var h = __HookSlots[1701]; if (h != null) { h(c, m); return; }
        stup1_Orig(c, m);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void stup1_Orig(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;
        c.V0 = 4u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // A0 = 0x800E0000 + 19684 + 4 = 0x800E4CE8, and the word stored there becomes the basis of
        // the new stack top.
        c.A0 = 0x800E0000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        uint tmp1518390392u = c.A0; c.A0 = c.A0 + 19684u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 19684, c.A0, tmp1518390392u); }
        var tmp738993067u = c.A0; var tmp923892154u = c.V0; c.A0 = tmp738993067u + tmp923892154u; if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 2, c.A0, tmp738993067u, tmp923892154u); }
        c.V0 = ps.ReadU32(c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0, c.V0); }
        c.T0 = 0x80000000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(8, c.T0); }
        // Setting bit 31 puts SP in the 0x80000000 segment whatever the stored word's top bit was.
        // V0 keeps the raw word for the size calculation below.
        var tmp855700177u = c.V0; var tmp2217628u = c.T0; c.SP = tmp855700177u | tmp2217628u; if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(29, 2, 8, c.SP, tmp855700177u, tmp2217628u); }
        c.A0 = 0x80150000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        uint tmp1520770841u = c.A0; c.A0 = c.A0 - 25024u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, -25024, c.A0, tmp1520770841u); }
        // Shifting left then right by 3 clears the top three bits, so 0x80149E40 becomes
        // 0x00149E40. This is the same end address used by the zeroing loop in __SN_ENTRY_POINT.
        uint tmp630332366u = c.A0; c.A0 = c.A0 << 3; if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 3, c.A0, tmp630332366u); }
        uint tmp1289694848u = c.A0; c.A0 = c.A0 >> 3; if (Pgxp.CpuTracking) { PgxpCpu.Srl(4, 4, 3, c.A0, tmp1289694848u); }
        c.V1 = 0x80130000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        // V1 is the word at 0x80130000 + 32768 - 64 = 0x80137FC0.
        c.V1 = ps.ReadU32((uint)(c.V1 + 32768u - 64u));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 32768u - 64u, c.V1); }
        // A1 = raw stack word - that word - 0x00149E40, and it becomes InitHeap's second argument.
        // The uint subtractions wrap rather than throw if the result would go below zero.
        var tmp1536367823u = c.V0; var tmp601696355u = c.V1; c.A1 = tmp1536367823u - tmp601696355u; if (Pgxp.CpuTracking) { PgxpCpu.Sub(5, 2, 3, c.A1, tmp1536367823u, tmp601696355u); }
        var tmp120895055u = c.A1; var tmp1987196341u = c.A0; c.A1 = tmp120895055u - tmp1987196341u; if (Pgxp.CpuTracking) { PgxpCpu.Sub(5, 5, 4, c.A1, tmp120895055u, tmp1987196341u); }
        // A0 regains bit 31, and the +4 below makes InitHeap's first argument 0x80149E44, one word
        // past the cleared range.
        var tmp1238552632u = c.A0; var tmp745311241u = c.T0; c.A0 = tmp1238552632u | tmp745311241u; if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(4, 4, 8, c.A0, tmp1238552632u, tmp745311241u); }
        c.At = 0x80140000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        // RA is kept at 0x80140000 - 3740 = 0x8013F164 instead of on the stack, because SP has
        // just been replaced. That address lies inside the range cleared earlier, so the store
        // must come after the loop or it would be zeroed.
        ps.WriteU32((uint)(c.At - 3740u), c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.At - 3740u, c.RA); }
        // GP = 0x80140000 - 10180 = 0x8013D83C, and FP starts equal to the new SP.
        c.GP = 0x80140000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(28, c.GP); }
        uint tmp115188513u = c.GP; c.GP = c.GP - 10180u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(28, 28, -10180, c.GP, tmp115188513u); }
        c.FP = c.SP;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(30, 29, c.FP); }
        var tmp671794443u = c.A0; c.A0 = c.A0 + 4; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 4, c.A0, tmp671794443u); }
        c.RA = 0x800E4CCCu;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // InitHeap overwrites RA with 0x800E4CCC, so RA is reloaded from 0x8013F164 right after it
        // returns.
        InitHeap(c, m);
        c.RA = 0x80140000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(31, c.RA); }
        c.RA = ps.ReadU32((uint)(c.RA - 3740u));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.RA - 3740u, c.RA); }
        // stup0 continues the chain, and it replaces RA again before calling main.
        stup0(c, m);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(1702)]
    public static void stup0(CpuContext c, IMemory m) {
        var h = __HookSlots[1702]; if (h != null) { h(c, m); return; }
        stup0_Orig(c, m);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void stup0_Orig(CpuContext c, IMemory m) {
        // main is called with RA = 0x800E4CE0. If it returns, Bios.Break is invoked, and control
        // then passes to func_800E4CF4 through its hook slot.
        c.RA = 0x800E4CE0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        main(c, m);
        Bios.Break(c, m);
        func_800E4CF4(c, m);
    }
    /// <summary>
    /// Entry for slot 1703, reached from stup0 after main and Bios.Break return.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(1703)]
    public static void func_800E4CF4(CpuContext c, IMemory m) {
        var h = __HookSlots[1703]; if (h != null) { h(c, m); return; }
        func_800E4CF4_Orig(c, m);
    }
}
