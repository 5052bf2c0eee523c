/*
 * Reports a count from a per-index record in emulated memory: the count is the sum of two 32-bit
 * fields of the record that a pointer table selects. SNDPKTPLAY_framesoutstanding_Orig reads a
 * signed byte flag first. If the flag is zero it returns -10 in V0. Otherwise it brackets the
 * unguarded lookup with iSNDenteraudio and iSNDleaveaudio, keeping the index and the result in S0
 * across those calls. The hook wrappers run a delegate registered in __HookSlots in place of the
 * original routine when one is present.
 */
namespace Recompiled;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

public static partial class nfs4_nfs4 {

    /// Original function from `nfs4_nfs4`
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SNDPKTPLAY_unsafeframesoutstanding_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory) m;
        c.V0 = 0x8015_0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
        {
            var uVar1 = c.V0;
            // The LUI/ADDI pair forms the table base 0x80150000 - 26448 = 0x801498B0.
            c.V0 = c.V0 - 26448;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(0x2, 0x2, -26448, c.V0, uVar1);
        }
        {
            var uVar1 = c.A0;
            // Pointer entries are 4 bytes, so for index A0 = 3 the slot address is 0x801498B0 + 12
            // = 0x801498BC.
            c.A0 = c.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(0x4, 0x4, 0x2, c.A0, uVar1);
        }
        {
            var uVar1 = c.A0;
            var uVar2 = c.V0;
            c.A0 = uVar1 + uVar2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(0x4, 0x4, 0x2, c.A0, uVar1, uVar2);
        }
        // V0 now holds the record pointer. It is the base for both field reads below, so the read
        // at +20 must use it before V0 is overwritten.
        c.V0 = mem.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.A0, c.V0);
        c.V1 = mem.ReadU32(c.V0 + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(0x3, c.V0 + 16, c.V1);
        c.V0 = mem.ReadU32(c.V0 + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.V0 + 20, c.V0);
        {
            var uVar1 = c.V1;
            var uVar2 = c.V0;
            // Result in V0 is the word at +16 plus the word at +20, wrapping modulo 2^32 as a MIPS
            // unsigned add would.
            c.V0 = uVar1 + uVar2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(0x2, 0x3, 0x2, c.V0, uVar1, uVar2);
        }
    }

    /// Function `SNDPKTPLAY_framesoutstanding`
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2359)]
    public static void SNDPKTPLAY_framesoutstanding(CpuContext c, IMemory m) {
        // A registered hook fully replaces the original; it receives the same context and memory
        // and must leave its result in V0 itself.
        if (__HookSlots[2359] is {} __hook) {
            __hook(c, m);
        } else {
            SNDPKTPLAY_framesoutstanding_Orig(c, m);
        }
    }

    /// Original function from `nfs4_nfs4`
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SNDPKTPLAY_framesoutstanding_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory) m;
        c.V0 = 0x8015_0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
        // The byte at 0x80150000 - 29736 is sign-extended, so any nonzero value, including 0x80 to
        // 0xFF, takes the enter/leave path.
        c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 - 29736);
        // A byte load is not mirrored as a word move, so the precision-tracking state for register
        // 2 is dropped.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x2);
        {
            var uVar1 = c.SP;
            // A 24-byte frame holds S0 at SP+16 and RA at SP+20; both branches store RA and both
            // are restored before SP is released.
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(0x1D, 0x1D, -24, c.SP, uVar1);
        }
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0x10, c.SP + 16, c.S0);
        // The index is kept in S0 because iSNDenteraudio may overwrite A0.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(0x10, 0x4, c.S0);
        if (c.V0 != 0) {
            mem.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0x1F, c.SP + 20, c.RA);
            c.RA = 0x8010_38AC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(0x1F, c.RA);
            iSNDenteraudio(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(0x4, 0x10, c.A0);
            c.RA = 0x8010_38B4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(0x1F, c.RA);
            SNDPKTPLAY_unsafeframesoutstanding(c, m);
            // The count moves to S0 so iSNDleaveaudio cannot clobber it before it is returned in
            // V0.
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(0x10, 0x2, c.S0);
            c.RA = 0x8010_38BC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(0x1F, c.RA);
            iSNDleaveaudio(c, m);
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(0x2, 0x10, c.V0);
        } else {
            mem.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0x1F, c.SP + 20, c.RA);
            // 0xFFFFFFF6 is -10 as a signed word, returned without touching the table.
            c.V0 = 0xFFFF_FFF6;
            if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, c.V0);
        }
        c.RA = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(0x1F, c.SP + 20, c.RA);
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(0x10, c.SP + 16, c.S0);
        {
            var uVar1 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(0x1D, 0x1D, 24, c.SP, uVar1);
        }
    }

    /// Function `SNDPKTPLAY_purge`
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2360)]
    public static void SNDPKTPLAY_purge(CpuContext c, IMemory m) {
        // Same dispatch pattern as slot 2359: a delegate in slot 2360 runs instead of
        // SNDPKTPLAY_purge_Orig.
        if (__HookSlots[2360] is {} __hook) {
            __hook(c, m);
        } else {
            SNDPKTPLAY_purge_Orig(c, m);
        }
    }
}
