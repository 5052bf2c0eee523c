/*
 * Runs a car-AI state on an emulated CPU context: each routine takes arguments in A0–A3, keeps
 * working values in S registers saved in a stack frame in emulated memory, and returns results in
 * V0. The constructor runs the Normal-state constructor, then fills the state object: a fixed word
 * at offset 4, the target passed in A2 at offset 8, and a flag from A3 at offset 12. Execute reads
 * the target and the car pointer at offset 0, gets a signed spline distance, and writes a
 * direction sign into the car at 1360. It then runs the Normal state's Execute and, when the flag
 * is set, clamps the car word at 1372 to a limit picked by distance band. InTargetSliceRange asks
 * for the same kind of distance and reports whether its magnitude is below a caller-given range.
 */
using System;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlotAttribute(403)]
    public static void __17AIState_GotoSliceP8Car_tObjii(CpuContext c, IMemory m)
    {
        // Slot 403 of the shared __HookSlots table lets a registered handler replace the
        // constructor outright: when it is set, the handler gets the same context and memory and
        // _Orig never runs.
        Action<CpuContext, IMemory> __hook = __HookSlots[403];
        if (__hook != null) { __hook(c, m); return; }
        __17AIState_GotoSliceP8Car_tObjii_Orig(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void __17AIState_GotoSliceP8Car_tObjii_Orig(CpuContext c, IMemory m)
    {
        // The cast requires the IMemory passed in to be a PSMemory; any other implementation
        // throws InvalidCastException here.
        PSMemory mem = (PSMemory) m;
        unchecked
        {
            // A 32-byte frame is opened; S0, S1, S2 and RA go to SP+16..SP+28. Each Pgxp call
            // mirrors the operation with register indices (29 SP, 16–18 S0–S2, 31 RA) only when
            // CPU tracking is on.
            uint __old_r29 = c.SP;
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)((int)(-32))), c.SP, __old_r29);
            mem.WriteU32((uint)(c.SP + 16), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 16), c.S0);
            // This (A0), the target (A2) and the flag (A3) are copied into S0–S2 so they survive
            // the base-constructor call, which may overwrite A registers.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            mem.WriteU32((uint)(c.SP + 20), c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.SP + 20), c.S1);
            c.S1 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 6, c.S1);
            mem.WriteU32((uint)(c.SP + 24), c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)(c.SP + 24), c.S2);
            mem.WriteU32((uint)(c.SP + 28), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 28), c.RA);
            c.S2 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 7, c.S2);
            // RA is loaded with a fixed return value before the call; the caller's RA is already
            // saved at SP+28 and is reloaded at the end.
            c.RA = 2147953776u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The base constructor receives A0 = this and the caller's A1 unchanged; this method
            // never writes offset 0 itself.
            __14AIState_NormalP8Car_tObj(c, m);
            // The object pointer is returned in V0, as a constructor result.
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            // The word at offset 4 is built from an upper half plus 23792. It is stored after the
            // base constructor, so it replaces whatever that call left there.
            c.V1 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint __old_at = c.V1;
            c.V1 = c.V1 + 23792;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)((int)23792)), c.V1, __old_at);
            mem.WriteU32((uint)(c.V0 + 4), c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.V0 + 4), c.V1);
            // Offset 8 holds the target that Execute and InTargetSliceRange pass to the distance
            // query; offset 12 is the flag that gates Execute's clamp.
            mem.WriteU32((uint)(c.V0 + 8), c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.V0 + 8), c.S1);
            mem.WriteU32((uint)(c.V0 + 12), c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)(c.V0 + 12), c.S2);
            // Saved registers are reloaded in reverse and SP is restored by the same 32 bytes, so
            // the caller's S0–S2 and RA are intact on return.
            c.RA = mem.ReadU32((uint)(c.SP + 28));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 28), c.RA);
            c.S2 = mem.ReadU32((uint)(c.SP + 24));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (uint)(c.SP + 24), c.S2);
            c.S1 = mem.ReadU32((uint)(c.SP + 20));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 20), c.S1);
            c.S0 = mem.ReadU32((uint)(c.SP + 16));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 16), c.S0);
            uint __old_r29_1 = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, __old_r29_1);
            return;
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlotAttribute(404)]
    public static void Execute__17AIState_GotoSlice(CpuContext c, IMemory m)
    {
        // Slot 404 works like slot 403: a set handler replaces Execute and the recorded body is
        // skipped.
        Action<CpuContext, IMemory> __hook = __HookSlots[404];
        if (__hook != null) { __hook(c, m); return; }
        Execute__17AIState_GotoSlice_Orig(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Execute__17AIState_GotoSlice_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory) m;
        unchecked
        {
            uint __old_r29 = c.SP;
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)((int)(-32))), c.SP, __old_r29);
            // This frame saves only S0, S1 and RA, because S2 is not used here.
            mem.WriteU32((uint)(c.SP + 16), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 16), c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            mem.WriteU32((uint)(c.SP + 24), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 24), c.RA);
            mem.WriteU32((uint)(c.SP + 20), c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.SP + 20), c.S1);
            // This distance overload takes the target first (from offset 8) and the car second
            // (from offset 0); InTargetSliceRange calls an overload with the opposite order.
            c.A0 = mem.ReadU32((uint)(c.S0 + 8));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.S0 + 8), c.A0);
            c.A1 = mem.ReadU32((uint)(c.S0));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)(c.S0), c.A1);
            c.RA = 2147953860u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AIWorld_ApxSplineDistance__FiP8Car_tObj(c, m);
            // The signed distance is held in S1 because the Normal Execute call comes before it is
            // needed again for the band choice.
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
            // A negative distance writes -1 to the car word at 1360; zero or positive writes 1. In
            // the negative branch the 1 loaded first is overwritten before the store.
            if ((int)(c.S1) < (int)0)
            {
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V1 = mem.ReadU32((uint)(c.S0));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.S0), c.V1);
                c.V0 = 4294967295u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU32((uint)(c.V1 + 1360), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.V1 + 1360), c.V0);
            }
            else
            {
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V1 = mem.ReadU32((uint)(c.S0));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.S0), c.V1);
                mem.WriteU32((uint)(c.V1 + 1360), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.V1 + 1360), c.V0);
            }
            // The Normal state's Execute runs on the same object after the direction sign is set,
            // so it sees the updated car word.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2147953904u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Execute__14AIState_Normal(c, m);
            // When the flag at offset 12 is zero, the band choice and the clamp are skipped and
            // the car word at 1372 is left untouched.
            c.V0 = mem.ReadU32((uint)(c.S0 + 12));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 12), c.V0);
            if ((int)(c.V0) == (int)0)
            {
                c.V0 = 720896u /* 0xB0000u */;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 720896u /* 0xB0000u */;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint __old_v0 = c.V0;
                c.V0 = c.V0 | (uint)65535;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)((int)65535)), c.V0, __old_v0);
                // V1 becomes the magnitude of the distance. Negating int.MinValue wraps to itself,
                // so that one input stays negative and falls into the smallest band.
                if ((int)(c.S1) >= (int)0)
                {
                    c.V1 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 17, c.V1);
                }
                else
                {
                    c.V1 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 17, c.V1);
                    uint __old_r0 = 0;
                    uint __old_v1 = c.V1;
                    c.V1 = __old_r0 - __old_v1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, __old_r0, __old_v1);
                }
                // Signed comparisons against 0xBFFFF, 0x31FFFF, 0x95FFFF and 0x18FFFFF pick the
                // limit in A0. For example, magnitude 0x200000 exceeds 0xBFFFF but not 0x31FFFF,
                // which gives 0x140000.
                uint __rs = c.V0;
                uint __rt = c.V1;
                c.V0 = (uint)(((int)(__rs) < (int)(__rt) ? 1 : 0));
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, __rs, __rt);
                if ((int)(c.V0) != (int)0)
                {
                    // 0xC80000 is set first and is kept only when the magnitude exceeds every
                    // threshold, including 0x18FFFFF.
                    c.A0 = 13107200u /* 0xC80000u */;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.V0 = 3211264u /* 0x310000u */;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint __old_v0_1 = c.V0;
                    c.V0 = c.V0 | (uint)65535;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)((int)65535)), c.V0, __old_v0_1);
                    uint __rs_1 = c.V0;
                    uint __rt_1 = c.V1;
                    c.V0 = (uint)(((int)(__rs_1) < (int)(__rt_1) ? 1 : 0));
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, __rs_1, __rt_1);
                    if ((int)(c.V0) != (int)0)
                    {
                        c.V0 = 9764864u /* 0x950000u */;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        uint __old_v0_2 = c.V0;
                        c.V0 = c.V0 | (uint)65535;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)((int)65535)), c.V0, __old_v0_2);
                        uint __rs_2 = c.V0;
                        uint __rt_2 = c.V1;
                        c.V0 = (uint)(((int)(__rs_2) < (int)(__rt_2) ? 1 : 0));
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, __rs_2, __rt_2);
                        if ((int)(c.V0) != (int)0)
                        {
                            c.V0 = 26148864u /* 0x18F0000u */;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            uint __old_v0_3 = c.V0;
                            c.V0 = c.V0 | (uint)65535;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)((int)65535)), c.V0, __old_v0_3);
                            uint __rs_3 = c.V0;
                            uint __rt_3 = c.V1;
                            c.V0 = (uint)(((int)(__rs_3) < (int)(__rt_3) ? 1 : 0));
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, __rs_3, __rt_3);
                            // If the magnitude is above 0x95FFFF but at most 0x18FFFFF, the limit
                            // becomes 0x500000.
                            if ((int)(c.V0) == (int)0)
                            {
                                c.A0 = 5242880u /* 0x500000u */;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            }
                        }
                        else
                        {
                            c.V0 = 26148864u /* 0x18F0000u */;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            // If the magnitude is above 0x31FFFF but at most 0x95FFFF, the limit
                            // is 0x280000.
                            c.A0 = 2621440u /* 0x280000u */;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        }
                    }
                    else
                    {
                        c.V0 = 9764864u /* 0x950000u */;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // If the magnitude is above 0xBFFFF but at most 0x31FFFF, the limit is
                        // 0x140000.
                        c.A0 = 1310720u /* 0x140000u */;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    }
                }
                else
                {
                    c.A0 = 13107200u /* 0xC80000u */;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    // If the magnitude is at most 0xBFFFF, 0x40000 replaces the 0xC80000 loaded
                    // just above, so that band gets the smallest limit.
                    c.A0 = 262144u /* 0x40000u */;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                }
                c.V1 = mem.ReadU32((uint)(c.S0));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.S0), c.V1);
                // The car word at 1372 is clamped to [-limit, limit], keeping its sign. The car
                // pointer is reread from offset 0 because V1 held the magnitude.
                c.A3 = mem.ReadU32((uint)(c.V1 + 1372));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, (uint)(c.V1 + 1372), c.A3);
                if ((int)(c.A3) < (int)0)
                {
                    // For a negative value the bound is -limit, and the value is kept only if it
                    // is above that. With limit 0x140000, -0x300000 becomes -0x140000.
                    c.A2 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
                    uint __old_r0_1 = 0;
                    uint __old_a0 = c.A0;
                    c.A2 = __old_r0_1 - __old_a0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 0, 4, c.A2, __old_r0_1, __old_a0);
                    uint __rs_4 = c.A2;
                    uint __rt_4 = c.A3;
                    c.V0 = (uint)(((int)(__rs_4) < (int)(__rt_4) ? 1 : 0));
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 7, c.V0, __rs_4, __rt_4);
                }
                else
                {
                    // For zero or a positive value, it is kept only if below the limit. A value
                    // equal to the limit stores the limit itself, which is the same number.
                    c.A2 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
                    uint __rs_5 = c.A3;
                    uint __rt_5 = c.A2;
                    c.V0 = (uint)(((int)(__rs_5) < (int)(__rt_5) ? 1 : 0));
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 6, c.V0, __rs_5, __rt_5);
                }
                if ((int)(c.V0) != (int)0)
                {
                    c.A2 = c.A3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 7, c.A2);
                }
                // The store happens on every flagged run, even when the value is unchanged.
                mem.WriteU32((uint)(c.V1 + 1372), c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(6, (uint)(c.V1 + 1372), c.A2);
            }
            c.RA = mem.ReadU32((uint)(c.SP + 24));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 24), c.RA);
            c.S1 = mem.ReadU32((uint)(c.SP + 20));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 20), c.S1);
            c.S0 = mem.ReadU32((uint)(c.SP + 16));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 16), c.S0);
            uint __old_r29_1 = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, __old_r29_1);
            return;
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlotAttribute(405)]
    public static void InTargetSliceRange__17AIState_GotoSlicei(CpuContext c, IMemory m)
    {
        // Slot 405 lets a handler replace the range test; the handler then sets V0 itself.
        Action<CpuContext, IMemory> __hook = __HookSlots[405];
        if (__hook != null) { __hook(c, m); return; }
        InTargetSliceRange__17AIState_GotoSlicei_Orig(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void InTargetSliceRange__17AIState_GotoSlicei_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory) m;
        unchecked
        {
            uint __old_r29 = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)((int)(-24))), c.SP, __old_r29);
            // This is moved to V0 so A0 and A1 can be reused for the distance call. The range
            // argument from A1 is held in S0 across that call.
            c.V0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
            mem.WriteU32((uint)(c.SP + 16), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 16), c.S0);
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            mem.WriteU32((uint)(c.SP + 20), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 20), c.RA);
            // This overload takes the car (offset 0) first and the target (offset 8) second.
            c.A0 = mem.ReadU32((uint)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.V0), c.A0);
            c.A1 = mem.ReadU32((uint)(c.V0 + 8));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)(c.V0 + 8), c.A1);
            c.RA = 2147954140u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AIWorld_ApxSplineDistance__FP8Car_tObji(c, m);
            // The distance is made non-negative before the test, so targets on either side give
            // the same answer.
            if ((int)(c.V0) < (int)0)
            {
                uint __old_r0 = 0;
                uint __old_v0 = c.V0;
                c.V0 = __old_r0 - __old_v0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, __old_r0, __old_v0);
            }
            // V0 = 1 only when the magnitude is strictly below the range: magnitude 50 with range
            // 50 gives 0. A range of zero or less gives 0 except for the int.MinValue wrap.
            uint __rs = c.V0;
            uint __rt = c.S0;
            c.V0 = (uint)(((int)(__rs) < (int)(__rt) ? 1 : 0));
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 16, c.V0, __rs, __rt);
            c.RA = mem.ReadU32((uint)(c.SP + 20));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 20), c.RA);
            c.S0 = mem.ReadU32((uint)(c.SP + 16));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 16), c.S0);
            uint __old_r29_1 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, __old_r29_1);
            return;
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlotAttribute(406)]
    public static void __14AIState_CruiseP8Car_tObj12cruiseMode_ti(CpuContext c, IMemory m)
    {
        // Slot 406 lets a handler replace the Cruise constructor; otherwise _Orig runs with the
        // same context and memory.
        Action<CpuContext, IMemory> __hook = __HookSlots[406];
        if (__hook != null) { __hook(c, m); return; }
        __14AIState_CruiseP8Car_tObj12cruiseMode_ti_Orig(c, m);
    }
}
