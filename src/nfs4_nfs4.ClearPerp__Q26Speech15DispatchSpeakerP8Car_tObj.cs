/*
 * Maintains a two-word table at offsets 92 and 96 of the object passed in A0, holding values
 * matched against A1, and runs a longer routine that calls speech functions and then adds A1 to
 * that table. Each public entry point runs the delegate installed at its __HookSlots index instead
 * of the body when one is present, and otherwise runs the _Orig body, so mods can replace any
 * step. The _Orig bodies work on emulated MIPS registers in CpuContext and on PSMemory: arguments
 * arrive in A0 and A1, results leave in V0, and each register write is mirrored to PgxpCpu when
 * tracking is on. ClearPerp, KnownPerp and AddPerp each scan both slots. Report makes several
 * calls through the function table at offset 76 and, on one of its two paths, records the car with
 * AddPerp and stores 672 at offset 80.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;
namespace Recompiled;
public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(828)]
    public static void ClearPerp__Q26Speech15DispatchSpeakerP8Car_tObj(CpuContext c, IMemory m)
    {
        // A hook in slot 828 takes over completely and the _Orig body is skipped, so a hook that
        // wants the stock behaviour must call ClearPerp..._Orig itself.
        if (__HookSlots[828] is { } __hook) { __hook(c, m); return; }
        ClearPerp__Q26Speech15DispatchSpeakerP8Car_tObj_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ClearPerp__Q26Speech15DispatchSpeakerP8Car_tObj_Orig(CpuContext c, IMemory m)
    {
        // Zeroes each of the two words at A0+92 and A0+96 that equals A1. Slots holding other
        // values are left unchanged, and if A1 appears in both slots, both are cleared.
        var mem = (PSMemory)m;
        c.V1 = 0;
        // Register numbers passed to PgxpCpu are MIPS numbers: 0 is the zero register, 2 is V0, 3
        // is V1 and 4 is A0.
        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, (uint)(c.V1)); }
        while (true)
        {
            // Polls pending emulated interrupts once per pass, as every loop in this file does.
            Interrupts.Poll(c, m);
            { var __a = c.A0 + 92u; c.V0 = (uint)(mem.ReadU32(__a)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, __a, (uint)(c.V0)); } }
            if (c.V0 == c.A1)
            {
                { var __a = c.A0 + 92u; mem.WriteU32(__a, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, __a, (uint)(0)); } }
            }
            { var __s = c.V1; c.V1 = (uint)(c.V1 + 1u); if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)1u), (uint)(c.V1), __s); } }
            { var __s = c.V1; c.V0 = (uint)(c.V1 < 2 ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, unchecked((short)2u), (uint)(c.V0), __s); } }
            // Trace: pass one checks A0+92, V1 becomes 1, and since 1<2 A0 advances by 4. Pass two
            // checks the entry A0+96, V1 becomes 2, and the loop exits.
            if (c.V0 == 0)
            {
                // After the loop, the delay-slot add still adds 4 to A0. Callers therefore see A0
                // eight bytes past its entry value, V1 = 2 and V0 = 0.
                break;
            }
            else
            {
                { var __s = c.A0; c.A0 = (uint)(c.A0 + 4u); if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)4u), (uint)(c.A0), __s); } }
            }
        }
        { var __s = c.A0; c.A0 = (uint)(c.A0 + 4u); if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)4u), (uint)(c.A0), __s); } } // instructionInBranchDelaySlot
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(829)]
    public static void KnownPerp__Q26Speech15DispatchSpeakerP8Car_tObj(CpuContext c, IMemory m)
    {
        // A hook in slot 829 replaces the body and must set V0 itself if callers rely on the
        // result.
        if (__HookSlots[829] is { } __hook) { __hook(c, m); return; }
        KnownPerp__Q26Speech15DispatchSpeakerP8Car_tObj_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void KnownPerp__Q26Speech15DispatchSpeakerP8Car_tObj_Orig(CpuContext c, IMemory m)
    {
        // Returns 1 in V0 as soon as either slot at A0+92 or A0+96 equals A1, and 0 only after
        // both slots fail to match.
        var mem = (PSMemory)m;
        c.V1 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, (uint)(c.V1)); }
        while (true)
        {
            Interrupts.Poll(c, m);
            { var __a = c.A0 + 92u; c.V0 = (uint)(mem.ReadU32(__a)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, __a, (uint)(c.V0)); } }
            if (c.V0 != c.A1)
            {
                { var __s = c.V1; c.V1 = (uint)(c.V1 + 1u); if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)1u), (uint)(c.V1), __s); } }
            }
            else
            {
                { var __s = c.V1; c.V1 = (uint)(c.V1 + 1u); if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)1u), (uint)(c.V1), __s); } }
                // On a match, V1 is bumped and the method returns at once, so A0 is left at the
                // matching pass's base: the entry value for the first slot, or entry+4 for the
                // second.
                c.V0 = 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                return;
            }
            { var __s = c.V1; c.V0 = (uint)(c.V1 < 2 ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, unchecked((short)2u), (uint)(c.V0), __s); } }
            if (c.V0 == 0)
            {
                break;
            }
            else
            {
                { var __s = c.A0; c.A0 = (uint)(c.A0 + 4u); if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)4u), (uint)(c.A0), __s); } }
            }
        }
        { var __s = c.A0; c.A0 = (uint)(c.A0 + 4u); if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)4u), (uint)(c.A0), __s); } } // instructionInBranchDelaySlot
        // Reached only when neither slot matched. By this point A0 has advanced by 8, as in
        // ClearPerp.
        c.V0 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, (uint)(c.V0)); }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(830)]
    public static void AddPerp__Q26Speech15DispatchSpeakerP8Car_tObj(CpuContext c, IMemory m)
    {
        // A hook in slot 830 replaces the body, including the path Report takes through AddPerp.
        if (__HookSlots[830] is { } __hook) { __hook(c, m); return; }
        AddPerp__Q26Speech15DispatchSpeakerP8Car_tObj_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AddPerp__Q26Speech15DispatchSpeakerP8Car_tObj_Orig(CpuContext c, IMemory m)
    {
        // Writes A1 into each slot of the two that holds 0. The loop continues after the first
        // write, so with both slots empty A1 lands in both, and with both full nothing is written.
        // It does not check whether A1 is already present.
        var mem = (PSMemory)m;
        c.V1 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, (uint)(c.V1)); }
        while (true)
        {
            Interrupts.Poll(c, m);
            { var __a = c.A0 + 92u; c.V0 = (uint)(mem.ReadU32(__a)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, __a, (uint)(c.V0)); } }
            if (c.V0 == 0)
            {
                { var __a = c.A0 + 92u; mem.WriteU32(__a, c.A1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, __a, (uint)(c.A1)); } }
            }
            { var __s = c.V1; c.V1 = (uint)(c.V1 + 1u); if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)1u), (uint)(c.V1), __s); } }
            { var __s = c.V1; c.V0 = (uint)(c.V1 < 2 ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, unchecked((short)2u), (uint)(c.V0), __s); } }
            if (c.V0 == 0)
            {
                break;
            }
            else
            {
                { var __s = c.A0; c.A0 = (uint)(c.A0 + 4u); if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)4u), (uint)(c.A0), __s); } }
            }
        }
        { var __s = c.A0; c.A0 = (uint)(c.A0 + 4u); if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)4u), (uint)(c.A0), __s); } } // instructionInBranchDelaySlot
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(831)]
    public static void Report__Q26Speech15DispatchSpeakerP8Car_tObj(CpuContext c, IMemory m)
    {
        if (__HookSlots[831] is { } __hook) { __hook(c, m); return; }
        Report__Q26Speech15DispatchSpeakerP8Car_tObj_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Report__Q26Speech15DispatchSpeakerP8Car_tObj_Orig(CpuContext c, IMemory m)
    {
        // Builds a 40-byte frame that saves S0, S1, S2 and RA at SP+24 to SP+36. The object stays
        // in S1 and the car in S2 across the calls below, which may change the argument registers.
        var mem = (PSMemory)m;
        { var __a = c.GP + 2108u; c.V0 = (uint)(mem.ReadU32(__a)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, __a, (uint)(c.V0)); } }
        { var __s = c.SP; c.SP = (uint)(c.SP + unchecked((uint)(-40))); if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-40)), (uint)(c.SP), __s); } }
        { var __a = c.SP + 28u; mem.WriteU32(__a, c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, __a, (uint)(c.S1)); } }
        { var __s = c.A0; c.S1 = (uint)(c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, (uint)(c.S1)); } }
        { var __a = c.SP + 32u; mem.WriteU32(__a, c.S2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, __a, (uint)(c.S2)); } }
        { var __s = c.A1; c.S2 = (uint)(c.A1); if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 5, (uint)(c.S2)); } }
        { var __a = c.SP + 24u; mem.WriteU32(__a, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, __a, (uint)(c.S0)); } }
        // S0 starts at 0 and selects the branch below. Before the first call, the word at offset
        // 908 of the structure whose address is stored at GP+2108 is zeroed.
        c.S0 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, (uint)(c.S0)); }
        { var __a = c.SP + 36u; mem.WriteU32(__a, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, __a, (uint)(c.RA)); } }
        { var __a = c.V0 + 908u; mem.WriteU32(__a, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, __a, (uint)(0)); } }
        { var __a = c.S1 + 76u; c.V0 = (uint)(mem.ReadU32(__a)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, __a, (uint)(c.V0)); } }
        { var __a = c.V0 + 144u; c.A0 = (uint)unchecked((short)mem.ReadU16(__a)); if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, __a, (uint)(c.A0)); } }
        { var __a = c.V0 + 148u; c.V0 = (uint)(mem.ReadU32(__a)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, __a, (uint)(c.V0)); } }
        { var __s = c.A0; var __t = c.S1; c.A0 = (uint)(__t + __s); if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 17, 4, (uint)(c.A0), __t, __s); } }
        // Calls through the table whose address is at S1+76. The signed halfword at +144 is added
        // to S1 to form the first argument, and the word at +148 is the target. RA holds the
        // emulated return address before Dispatcher.Call jumps.
        c.RA = 2148105444;
        Dispatcher.Call(c, m, c.V0);
        // S0 becomes 1 only when the call returned nonzero and the word at S1+72 is nonzero, using
        // an unsigned 0 < x test. Otherwise S0 stays 0.
        if (c.V0 != 0)
        {
            { var __a = c.S1 + 72u; c.V0 = (uint)(mem.ReadU32(__a)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, __a, (uint)(c.V0)); } }
            { var __s = c.S0; var __t = c.V0; c.S0 = (uint)(__s < __t ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Sltu(16, 16, 2, (uint)(c.S0), __s, __t); } }
        }
        // Path one runs only when the word at offset 904 of the GP+2108 structure is 0. It picks a
        // value with two dispatched calls, plays speech and leaves the slot table untouched.
        if (c.S0 != 0)
        {
            { var __a = c.GP + 2108u; c.V0 = (uint)(mem.ReadU32(__a)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, __a, (uint)(c.V0)); } }
            { var __a = c.V0 + 904u; c.V0 = (uint)(mem.ReadU32(__a)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, __a, (uint)(c.V0)); } }
            // The table entry at +240/+244 is called on S1, and its result is kept in S0 as a base
            // address. Next, the object at S1+72 is called through its own table entry at
            // +136/+140 to get an index.
            if (c.V0 == 0)
            {
                { var __a = c.S1 + 76u; c.V0 = (uint)(mem.ReadU32(__a)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, __a, (uint)(c.V0)); } }
                { var __a = c.V0 + 240u; c.A0 = (uint)unchecked((short)mem.ReadU16(__a)); if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, __a, (uint)(c.A0)); } }
                { var __a = c.V0 + 244u; c.V0 = (uint)(mem.ReadU32(__a)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, __a, (uint)(c.V0)); } }
                { var __s = c.A0; var __t = c.S1; c.A0 = (uint)(__t + __s); if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 17, 4, (uint)(c.A0), __t, __s); } }
                c.RA = 2148105524;
                Dispatcher.Call(c, m, c.V0);
                { var __a = c.S1 + 72u; c.V1 = (uint)(mem.ReadU32(__a)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, __a, (uint)(c.V1)); } }
                { var __a = c.V1 + 76u; c.A1 = (uint)(mem.ReadU32(__a)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, __a, (uint)(c.A1)); } }
                { var __a = c.A1 + 136u; c.A0 = (uint)unchecked((short)mem.ReadU16(__a)); if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, __a, (uint)(c.A0)); } }
                { var __s = c.A0; var __t = c.V1; c.A0 = (uint)(__t + __s); if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 3, 4, (uint)(c.A0), __t, __s); } }
                { var __a = c.A1 + 140u; c.V1 = (uint)(mem.ReadU32(__a)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, __a, (uint)(c.V1)); } }
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, (uint)(c.S0)); }
                c.RA = 2148105568;
                // Element pick: with base 0x1000 from the first call and 3 from this one, S0
                // becomes 0x100C and the word is read at 0x1014, that is base+8+index*4. That word
                // is stored at S1+60 and passed in A1 to func_80094310, with S1+28 in A0.
                Dispatcher.Call(c, m, c.V1);
                { var __s = c.V0; c.V0 = (uint)(__s << 2); if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, (uint)(c.V0), __s); } }
                { var __s = c.S0; var __t = c.V0; c.S0 = (uint)(__s + __t); if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 2, (uint)(c.S0), __s, __t); } }
                { var __a = c.S0 + 8u; c.A1 = (uint)(mem.ReadU32(__a)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, __a, (uint)(c.A1)); } }
                { var __s = c.S1; c.A0 = (uint)(c.S1 + 28u); if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 17, unchecked((short)28u), (uint)(c.A0), __s); } }
                { var __a = c.S1 + 60u; mem.WriteU32(__a, c.A1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, __a, (uint)(c.A1)); } }
                c.RA = 2148105592;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_80094310(c, m);
                c.RA = 2148105600;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // SPCH_PlaySpeech follows with no argument registers set in this method between
                // the two calls.
                SPCH_PlaySpeech(c, m);
            }
        }
        else
        {
            { var __a = c.GP + 2108u; c.V0 = (uint)(mem.ReadU32(__a)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, __a, (uint)(c.V0)); } }
            { var __a = c.V0 + 904u; c.V0 = (uint)(mem.ReadU32(__a)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, __a, (uint)(c.V0)); } }
            // Path two: when the 904 word is 0, it plays two speech lines and updates car and
            // location state between them. The slot update and the 672 store after this block run
            // whatever that word holds.
            if (c.V0 == 0)
            {
                { var __a = c.S1 + 76u; c.V0 = (uint)(mem.ReadU32(__a)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, __a, (uint)(c.V0)); } }
                { var __a = c.V0 + 240u; c.A0 = (uint)unchecked((short)mem.ReadU16(__a)); if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, __a, (uint)(c.A0)); } }
                { var __a = c.V0 + 244u; c.V0 = (uint)(mem.ReadU32(__a)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, __a, (uint)(c.V0)); } }
                { var __s = c.A0; var __t = c.S1; c.A0 = (uint)(__t + __s); if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 17, 4, (uint)(c.A0), __t, __s); } }
                c.RA = 2148105660;
                Dispatcher.Call(c, m, c.V0);
                { var __a = c.V0; c.A0 = (uint)(mem.ReadU32(__a)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, __a, (uint)(c.A0)); } }
                { var __a = c.S1 + 56u; c.A1 = (uint)(mem.ReadU32(__a)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, __a, (uint)(c.A1)); } }
                { var __s = c.S1; c.A2 = (uint)(c.S1 + 24u); if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 17, unchecked((short)24u), (uint)(c.A2), __s); } }
                { var __a = c.S1 + 60u; mem.WriteU32(__a, c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, __a, (uint)(c.A0)); } }
                c.RA = 2148105680;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // A0 gets the word at the pointer returned by the dispatched call, and that word
                // is also stored at S1+60. A1 gets the word at S1+56 and A2 gets S1+24.
                SPCHNFS_D_C_INTRO_CALL(c, m);
                c.RA = 2148105688;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                SPCH_PlaySpeech(c, m);
                { var __s = c.S1; c.A0 = (uint)(c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, (uint)(c.A0)); } }
                { var __s = c.S2; c.A1 = (uint)(c.S2); if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, (uint)(c.A1)); } }
                c.RA = 2148105700;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // SetCar and FindLocation each get the object in A0 and the car in A1, reloaded
                // from S1 and S2 because earlier calls may have changed the argument registers.
                SetCar__Q26Speech7SpeakerP8Car_tObj(c, m);
                { var __s = c.S1; c.A0 = (uint)(c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, (uint)(c.A0)); } }
                { var __s = c.S2; c.A1 = (uint)(c.S2); if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, (uint)(c.A1)); } }
                c.RA = 2148105712;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                FindLocation__Q26Speech7SpeakerP8Car_tObj(c, m);
                { var __s = c.S1; c.A0 = (uint)(c.S1 + 8u); if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 17, unchecked((short)8u), (uint)(c.A0), __s); } }
                { var __s = c.S1; c.A2 = (uint)(c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 17, (uint)(c.A2)); } }
                { var __a = c.S1 + 48u; c.A1 = (uint)(mem.ReadU32(__a)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, __a, (uint)(c.A1)); } }
                { var __a = c.S1 + 52u; c.A3 = (uint)(mem.ReadU32(__a)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, __a, (uint)(c.A3)); } }
                { var __s = c.S1; c.V0 = (uint)(c.S1 + 4u); if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 17, unchecked((short)4u), (uint)(c.V0), __s); } }
                { var __a = c.SP + 16u; mem.WriteU32(__a, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, __a, (uint)(c.V0)); } }
                c.RA = 2148105740;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // Takes five arguments: S1+8, the word at S1+48, S1 itself, the word at S1+52, and
                // S1+4 as a fifth word at SP+16. That stack slot lies just past the 16 bytes the
                // MIPS calling convention reserves for the first four arguments.
                SPCHNFS_D_C_BEGIN_PURS_REP_SPDR(c, m);
                c.RA = 2148105748;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                SPCH_PlaySpeech(c, m);
            }
            { var __s = c.S1; c.A0 = (uint)(c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, (uint)(c.A0)); } }
            { var __s = c.S2; c.A1 = (uint)(c.S2); if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, (uint)(c.A1)); } }
            c.RA = 2148105760;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Records the car, held in S2, in each empty slot at S1+92 and S1+96 via AddPerp,
            // whether or not the speech block above ran.
            AddPerp__Q26Speech15DispatchSpeakerP8Car_tObj(c, m);
            // 672 is written to S1+80 only on this path; path one leaves that word as it was. The
            // saved registers are then restored and the frame released.
            c.V0 = 672;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            { var __a = c.S1 + 80u; mem.WriteU32(__a, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, __a, (uint)(c.V0)); } }
        }
        { var __a = c.SP + 36u; c.RA = (uint)(mem.ReadU32(__a)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, __a, (uint)(c.RA)); } }
        { var __a = c.SP + 32u; c.S2 = (uint)(mem.ReadU32(__a)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, __a, (uint)(c.S2)); } }
        { var __a = c.SP + 28u; c.S1 = (uint)(mem.ReadU32(__a)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, __a, (uint)(c.S1)); } }
        { var __a = c.SP + 24u; c.S0 = (uint)(mem.ReadU32(__a)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, __a, (uint)(c.S0)); } }
        { var __s = c.SP; c.SP = (uint)(c.SP + 40u); if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)40u), (uint)(c.SP), __s); } }
    }
}
