/*
 * Sets up track data for a front-end object passed in A0, working on a translated MIPS register
 * context and emulated memory. Each public entry first checks its hook slot and runs a registered
 * hook instead of the body when one is set. The body for slot 439 reads a mode byte in the global
 * block at 0x801158B8. By that mode it gets the track from either the tournament manager or the
 * track manager. It then fills or clears four bytes after the track byte and forces each of them
 * to 0 or 1. Register and memory changes are mirrored to the PGXP tracker when CPU tracking is on.
 */
namespace Recompiled;

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

public static unsafe partial class nfs4_front
{
    /// <summary>
    /// Slot 439 dispatcher. A non-null entry in __HookSlots[439] replaces the whole body, so the
    /// hook takes on the frame, register and memory effects of _Orig. Otherwise _Orig runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(439)]
    public static void func_80029284(CpuContext c, IMemory m)
    {
        var __HookSlot = __HookSlots[439];
        if (__HookSlot != null) { __HookSlot(c, m); return; }
        func_80029284_Orig(c, m);
    }

    /// <summary>
    /// Expects the object address in A0. It builds a 0x20-byte frame and saves S0, S1 and RA at
    /// +0x10, +0x14 and +0x18. S0 then holds the object and S1 the global block base, because both
    /// must survive the calls below, which may overwrite argument and temporary registers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80029284_Orig(CpuContext c, IMemory m)
    {
        var __ps = ((PSMemory)m);
        var _SP = c.SP;
        var SP = c.SP - 0x20;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -0x20, SP, _SP);
        c.SP = SP;
        __ps.WriteU32(c.SP + 0x10, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
        // S1 becomes 0x80110000 + 0x58B8 = 0x801158B8, the base of the global block whose byte at
        // +4 picks the branch below.
        c.V0 = 0x80110000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        __ps.WriteU32(c.SP + 0x14, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14, c.S1);
        var _v0_0 = c.V0;
        c.S1 = unchecked(c.V0 + 0x58B8);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, 0x58B8, c.S1, _v0_0);
        __ps.WriteU32(c.SP + 0x18, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x18, c.RA);
        c.V1 = __ps.ReadU8(c.S1 + 0x4);
        // Byte loads and stores do not carry a tracked value; they only invalidate the PGXP state
        // of the destination register or address.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 0x2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Mode 2 asks the tournament manager at 0x80115D90 to write into the object at +0x2C0. Any
        // other mode looks the track up through the track manager.
        if (c.V1 == c.V0)
        {
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            c.A0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            var _a0_0 = c.A0;
            c.A0 = unchecked(c.A0 + 0x5D90);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x5D90, c.A0, _a0_0);
            var _s0_0 = c.S0;
            c.A1 = unchecked(c.S0 + 0x2C0);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, 0x2C0, c.A1, _s0_0);
            // RA is loaded with the address just after the call, so a callee that reads or saves
            // RA sees the value the native call would have left.
            c.RA = 0x800292BC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            GetTrackToRace__18tTournamentManagerR10tTrackInfo(c, m);
            // The first byte written at +0x2C0 is sign-extended and passed as the ID to
            // GetTrackByID on the track manager at 0x80115D08.
            c.A1 = (uint)(sbyte)__ps.ReadU8(c.S0 + 0x2C0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
            c.A0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            var _a0_1 = c.A0;
            c.A0 = unchecked(c.A0 + 0x5D08);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x5D08, c.A0, _a0_1);
            c.RA = 0x800292CC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            GetTrackByID__13tTrackManagers(c, m);
            // blockmove gets the returned track pointer, the object's +0x290 area and 0x30. In
            // this branch the bytes at +0x2C1..+0x2C4 are not filled here and depend on what
            // GetTrackToRace stored.
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            var _s0_1 = c.S0;
            c.A1 = unchecked(c.S0 + 0x290);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, 0x290, c.A1, _s0_1);
            c.A2 = 0x30;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.RA = 0x800292DC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.blockmove(c, m);
        }
        else
        {
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            c.A0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // The byte at global +0x46 is used as an index, and A1 is the byte at base + index +
            // 0x23. For example, index 3 reads 0x801158B8 + 3 + 0x23 = 0x801158DE.
            c.V0 = __ps.ReadU8(c.S1 + 0x46);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            var _a0_2 = c.A0;
            c.A0 = unchecked(c.A0 + 0x5D08);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x5D08, c.A0, _a0_2);
            var _v0_1 = c.V0;
            var _s1_0 = c.S1;
            c.V0 = unchecked(_v0_1 + _s1_0);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, _v0_1, _s1_0);
            c.A1 = __ps.ReadU8(c.V0 + 0x23);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
            var _s0_2 = c.S0;
            c.A2 = unchecked(c.S0 + 0x290);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 16, 0x290, c.A2, _s0_2);
            c.RA = 0x80029300;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            GetTrack__13tTrackManagersR17tTrackInformation(c, m);
            // The first byte of the track info at +0x290 is copied to +0x2C0, so both branches
            // leave a track byte there.
            c.V0 = __ps.ReadU8(c.S0 + 0x290);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            __ps.WriteU8(c.S0 + 0x2C0, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x2C0, c.V0);
            // The four bytes are filled when global +0x12A is 1, or failing that when the mode
            // byte at +4 is 1 or 6. A0 is set to the object's +0x2C0 on both paths before the
            // test.
            c.V0 = __ps.ReadU8(c.S1 + 0x12A);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.A1 = 0x1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            bool fillBytes;
            if (c.V0 == c.A1)
            {
                var _s0_3 = c.S0;
                c.A0 = unchecked(c.S0 + 0x2C0);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 0x2C0, c.A0, _s0_3);
                fillBytes = true;
            }
            else
            {
                var _s0_3 = c.S0;
                c.A0 = unchecked(c.S0 + 0x2C0);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 0x2C0, c.A0, _s0_3);
                c.V1 = __ps.ReadU8(c.S1 + 0x4);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 0x6;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                fillBytes = c.V1 == c.A1 || c.V1 == c.V0;
            }
            if (fillBytes)
            {
                // V1 is rebuilt as the same base 0x801158B8 that S1 holds, and the index at +0x46
                // is reread before each copy.
                c.V1 = 0x80110000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                var _v1_0 = c.V1;
                c.V1 = unchecked(c.V1 + 0x58B8);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 0x58B8, c.V1, _v1_0);
                c.V0 = __ps.ReadU8(c.V1 + 0x46);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                var _v0_2 = c.V0;
                var _v1_1 = c.V1;
                c.V0 = unchecked(_v0_2 + _v1_1);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _v0_2, _v1_1);
                // Copies bytes from base + index + 0x32, +0x37, +0x16 and +0x1B into +0x2C1
                // through +0x2C4, in that order. With index 1 the first source is 0x801158EB.
                c.V0 = __ps.ReadU8(c.V0 + 0x32);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                __ps.WriteU8(c.A0 + 0x1, (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x1, c.V0);
                c.V0 = __ps.ReadU8(c.V1 + 0x46);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                var _v0_3 = c.V0;
                var _v1_2 = c.V1;
                c.V0 = unchecked(_v0_3 + _v1_2);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _v0_3, _v1_2);
                c.V0 = __ps.ReadU8(c.V0 + 0x37);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                __ps.WriteU8(c.A0 + 0x2, (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x2, c.V0);
                c.V0 = __ps.ReadU8(c.V1 + 0x46);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                var _v0_4 = c.V0;
                var _v1_3 = c.V1;
                c.V0 = unchecked(_v0_4 + _v1_3);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _v0_4, _v1_3);
                c.V0 = __ps.ReadU8(c.V0 + 0x16);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                __ps.WriteU8(c.A0 + 0x3, (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x3, c.V0);
                c.V0 = __ps.ReadU8(c.V1 + 0x46);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                var _v0_5 = c.V0;
                var _v1_4 = c.V1;
                c.V0 = unchecked(_v0_5 + _v1_4);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _v0_5, _v1_4);
                c.V0 = __ps.ReadU8(c.V0 + 0x1B);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                __ps.WriteU8(c.A0 + 0x4, (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x4, c.V0);
            }
            else
            {
                // Otherwise all four bytes are cleared to 0, which the checks below leave as they
                // are.
                __ps.WriteU8(c.A0 + 0x4, (byte)(0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x4, 0);
                __ps.WriteU8(c.A0 + 0x3, (byte)(0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x3, 0);
                __ps.WriteU8(c.A0 + 0x2, (byte)(0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x2, 0);
                __ps.WriteU8(c.A0 + 0x1, (byte)(0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x1, 0);
            }
            // Both non-tournament paths store 0x10000 as a word at +0x2E0. The mode 2 path leaves
            // that word unchanged.
            c.V0 = 0x10000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            __ps.WriteU32(c.S0 + 0x2E0, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x2E0, c.V0);
        }
        // Each byte at +0x2C1..+0x2C4 is kept when it is 0 or 1. A value of 2 or more is replaced
        // by bit 0 of what func_800EB430 returns in V0, so a return of 7 stores 1. The checks run
        // in order, with one call per out-of-range byte.
        c.V0 = __ps.ReadU8(c.S0 + 0x2C1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        var _v0_6 = c.V0;
        c.V0 = c.V0 < 0x2 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 0x2, c.V0, _v0_6);
        if (c.V0 == 0)
        {
            c.RA = 0x800293D0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.func_800EB430(c, m);
            var _v0_7 = c.V0;
            c.V0 = unchecked(c.V0 & 1);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x1, c.V0, _v0_7);
            __ps.WriteU8(c.S0 + 0x2C1, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x2C1, c.V0);
        }
        // Same rule for the byte at +0x2C2.
        c.V0 = __ps.ReadU8(c.S0 + 0x2C2);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        var _v0_8 = c.V0;
        c.V0 = c.V0 < 0x2 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 0x2, c.V0, _v0_8);
        if (c.V0 == 0)
        {
            c.RA = 0x800293F4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.func_800EB430(c, m);
            var _v0_9 = c.V0;
            c.V0 = unchecked(c.V0 & 1);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x1, c.V0, _v0_9);
            __ps.WriteU8(c.S0 + 0x2C2, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x2C2, c.V0);
        }
        // Same rule for the byte at +0x2C3.
        c.V0 = __ps.ReadU8(c.S0 + 0x2C3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        var _v0_10 = c.V0;
        c.V0 = c.V0 < 0x2 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 0x2, c.V0, _v0_10);
        if (c.V0 == 0)
        {
            c.RA = 0x80029418;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.func_800EB430(c, m);
            var _v0_11 = c.V0;
            c.V0 = unchecked(c.V0 & 1);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x1, c.V0, _v0_11);
            __ps.WriteU8(c.S0 + 0x2C3, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x2C3, c.V0);
        }
        // Same rule for the byte at +0x2C4, the last of the four.
        c.V0 = __ps.ReadU8(c.S0 + 0x2C4);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        var _v0_12 = c.V0;
        c.V0 = c.V0 < 0x2 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 0x2, c.V0, _v0_12);
        if (c.V0 == 0)
        {
            c.RA = 0x8002943C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.func_800EB430(c, m);
            var _v0_13 = c.V0;
            c.V0 = unchecked(c.V0 & 1);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x1, c.V0, _v0_13);
            __ps.WriteU8(c.S0 + 0x2C4, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x2C4, c.V0);
        }
        // Restores RA, S1 and S0 from the frame and pops 0x20 bytes, so the caller sees its
        // callee-saved registers and stack pointer unchanged.
        c.RA = __ps.ReadU32(c.SP + 0x18);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x18, c.RA);
        c.S1 = __ps.ReadU32(c.SP + 0x14);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14, c.S1);
        c.S0 = __ps.ReadU32(c.SP + 0x10);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
        var _sp_0 = c.SP;
        c.SP = unchecked(c.SP + 0x20);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, _sp_0);
    }

    /// <summary>
    /// Slot 440 dispatcher. A registered hook fully replaces Front_InitTraffic__FR9tFEStream_Orig,
    /// which runs only when the slot is empty.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(440)]
    public static void Front_InitTraffic__FR9tFEStream(CpuContext c, IMemory m)
    {
        var __HookSlot = __HookSlots[440];
        if (__HookSlot != null) { __HookSlot(c, m); return; }
        Front_InitTraffic__FR9tFEStream_Orig(c, m);
    }
}
