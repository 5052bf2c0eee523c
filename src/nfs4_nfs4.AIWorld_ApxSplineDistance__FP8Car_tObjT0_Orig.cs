/*
 * Computes a signed difference between two positions that wraps around a length N, and scales it
 * by 3 × 2^17. Each ApxSplineDistance body takes two positions, either the signed halfword at
 * offset 8 of an object or a plain integer, and subtracts them. It reads N as a 32-bit word from a
 * fixed global address and folds the difference into [−N/2, N/2] by adding or subtracting N once.
 * The result is returned in V0. The hook-slot methods run a delegate from __HookSlots in place of
 * the matching _Orig body when one is installed. AIWorld_SplineDistance__FP8Car_tObjT0_Orig keeps
 * the approximate value when it is far from zero and otherwise calls
 * AIWorld_ZSplineDistance__FP8Car_tObjT0.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using static Recompiled.nfs4_nfs4;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Returns in V0 the folded difference d between the halfwords at offset 8 of the objects at A0
    /// and A1, multiplied by 393216 (3 &lt;&lt; 17), and overwrites A0 and A1 on the way. With N =
    /// 100, positions 80 and 10 give d = 70, which is above 50 and becomes −30, so V0 = −11796480.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AIWorld_ApxSplineDistance__FP8Car_tObjT0_Orig(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;
        // Halfwords are sign-extended. The numbers passed to PgxpCpu are MIPS register numbers: 2
        // for V0, 3 for V1, 4 for A0, 5 for A1. Each tracking call mirrors the step just above it
        // only while Pgxp.CpuTracking is on.
        c.V1 = (uint)(short)psm.ReadU16(c.A0 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 8, c.V1);
        c.V0 = (uint)(short)psm.ReadU16(c.A1 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 8, c.V0);
        // A0 briefly holds the upper part of the address, and the load then replaces it with N,
        // the length used for folding.
        c.A0 = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = psm.ReadU32(c.A0 - 9540);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 9540, c.A0);
        uint lhs = c.V1, rhs = c.V0;
        c.V1 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
        uint src = c.A0;
        // Adding the sign bit before the arithmetic shift halves N rounding toward zero. N = 101
        // gives half = 50, and N = −101 gives −100 and then −50.
        c.V0 = c.A0 >> 31;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 4, 31, c.V0, src);
        lhs = c.A0; rhs = c.V0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, lhs, rhs);
        bool wrapped = false;
        // Both branches compute half into A1, because the negative-side check further down needs
        // it even when the difference is zero or negative.
        if ((int)c.V1 <= 0)
        {
            src = c.V0;
            c.A1 = (uint)((int)c.V0 >> 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 2, 1, c.A1, src);
        }
        else
        {
            src = c.V0;
            c.A1 = (uint)((int)c.V0 >> 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 2, 1, c.A1, src);
            lhs = c.A1; rhs = c.V1;
            c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 3, c.V0, lhs, rhs);
            // Only a difference strictly above half is reduced, so with N = 100 a difference of 50
            // stays 50 and 51 becomes −49. Setting wrapped stops the negative-side check from
            // adding N back to the result.
            if (c.V0 != 0)
            {
                lhs = c.V1; rhs = c.A0;
                c.V1 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, lhs, rhs);
                wrapped = true;
            }
        }
        // A non-negative difference that needed no folding goes straight to scaling. Zero ends
        // here and yields 0.
        if (!wrapped && (int)c.V1 >= 0)
        {
            src = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, src);
        }
        else
        {
            if (!wrapped)
            {
                src = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, src);
                lhs = 0; rhs = c.A1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 5, c.V0, lhs, rhs);
                lhs = c.V1; rhs = c.V0;
                c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, lhs, rhs);
                // A difference strictly below −half gets N added once, so with N = 100 a
                // difference of −60 becomes 40 while −50 is kept. N is reloaded because V0 was
                // reused for the comparison.
                if (c.V0 != 0)
                {
                    c.V0 = 2148794368;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = psm.ReadU32(c.V0 - 9540);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9540, c.V0);
                    lhs = c.V1; rhs = c.V0;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                }
            }
            src = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, src);
        }
        // V0 = 2d + d = 3d, and shifting left by 17 multiplies by 131072. The uint shift wraps
        // silently once |3d| exceeds 16383, that is for |d| above 5461.
        lhs = c.V0; rhs = c.V1;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
        src = c.V0;
        c.V0 = c.V0 << 17;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 17, c.V0, src);
    }

    /// <summary>
    /// Runs the delegate in hook slot 438 instead of the body and returns at once, so the two never
    /// both run. With no delegate installed, control falls through to the _Orig method.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(438)]
    public static void AIWorld_ApxSplineDistance__FP8Car_tObji(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory> hook = __HookSlots[438];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        AIWorld_ApxSplineDistance__FP8Car_tObji_Orig(c, m);
    }

    /// <summary>
    /// Same folding and scaling as the two-object form, but the second position is the integer in
    /// A1: V0 = fold(halfword at A0+8 − A1) × 393216. Example with N = 100, halfword 5 and A1 = 90:
    /// the difference is −85, below −50, so it becomes 15 and V0 = 5898240.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AIWorld_ApxSplineDistance__FP8Car_tObji_Orig(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;
        c.V0 = (uint)(short)psm.ReadU16(c.A0 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 8, c.V0);
        c.A0 = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = psm.ReadU32(c.A0 - 9540);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 9540, c.A0);
        // The difference lives in V1 here, while V0 is free for the halving and comparison steps.
        uint lhs = c.V0, rhs = c.A1;
        c.V1 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 2, 5, c.V1, lhs, rhs);
        uint src = c.A0;
        c.V0 = c.A0 >> 31;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 4, 31, c.V0, src);
        lhs = c.A0; rhs = c.V0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, lhs, rhs);
        bool wrapped = false;
        if ((int)c.V1 <= 0)
        {
            src = c.V0;
            c.A1 = (uint)((int)c.V0 >> 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 2, 1, c.A1, src);
        }
        else
        {
            src = c.V0;
            c.A1 = (uint)((int)c.V0 >> 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 2, 1, c.A1, src);
            lhs = c.A1; rhs = c.V1;
            c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 3, c.V0, lhs, rhs);
            if (c.V0 != 0)
            {
                lhs = c.V1; rhs = c.A0;
                c.V1 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, lhs, rhs);
                wrapped = true;
            }
        }
        if (!wrapped && (int)c.V1 >= 0)
        {
            src = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, src);
        }
        else
        {
            if (!wrapped)
            {
                src = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, src);
                lhs = 0; rhs = c.A1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 5, c.V0, lhs, rhs);
                lhs = c.V1; rhs = c.V0;
                c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, lhs, rhs);
                if (c.V0 != 0)
                {
                    c.V0 = 2148794368;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = psm.ReadU32(c.V0 - 9540);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9540, c.V0);
                    lhs = c.V1; rhs = c.V0;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                }
            }
            src = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, src);
        }
        lhs = c.V0; rhs = c.V1;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
        src = c.V0;
        c.V0 = c.V0 << 17;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 17, c.V0, src);
    }

    /// <summary>
    /// Hook slot 439 replaces the body when filled. Otherwise the call runs the _Orig method.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(439)]
    public static void AIWorld_ApxSplineDistance__FiP8Car_tObj(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory> hook = __HookSlots[439];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        AIWorld_ApxSplineDistance__FiP8Car_tObj_Orig(c, m);
    }

    /// <summary>
    /// Takes the integer in A0 and the object in A1 and swaps them for the object-integer form. It
    /// then negates that result, giving the scaled folded distance from the object to the integer,
    /// measured the other way round.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AIWorld_ApxSplineDistance__FiP8Car_tObj_Orig(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;
        // A 24-byte frame keeps RA at SP+16, because the nested call below sets RA to its own
        // return value.
        uint src = c.SP;
        c.SP -= (uint)24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, src);
        // V0 is a scratch register for the swap, because A0 is overwritten before its old value is
        // moved into A1.
        c.V0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
        c.A0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
        psm.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        c.A1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
        // RA is loaded with a fixed return-address constant to match the call sequence, and it is
        // restored from the frame right after the call.
        c.RA = 2147957388;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        AIWorld_ApxSplineDistance__FP8Car_tObji(c, m);
        c.RA = psm.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        // 0 − V0 negates the scaled result. With N = 100, halfword 10 and integer 30, the inner
        // call gives −20 × 393216 and this returns 7864320.
        uint lhs = 0, rhs = c.V0;
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
        src = c.SP;
        c.SP += (uint)24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, src);
    }

    /// <summary>
    /// Hook slot 440 takes precedence over the integer-pair body.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(440)]
    public static void AIWorld_ApxSplineDistance__Fii(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory> hook = __HookSlots[440];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        AIWorld_ApxSplineDistance__Fii_Orig(c, m);
    }

    /// <summary>
    /// Both positions are integers: V0 = fold(A0 − A1) × 393216, with the same N, rounding and
    /// boundary rules. V1 holds N and A0 holds the difference, so both argument registers are
    /// overwritten.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AIWorld_ApxSplineDistance__Fii_Orig(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;
        c.V1 = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = psm.ReadU32(c.V1 - 9540);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9540, c.V1);
        uint lhs = c.A0, rhs = c.A1;
        c.A0 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 5, c.A0, lhs, rhs);
        uint src = c.V1;
        c.V0 = c.V1 >> 31;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 31, c.V0, src);
        lhs = c.V1; rhs = c.V0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, lhs, rhs);
        bool wrapped = false;
        // A0 carries the difference through every branch, so the later tests and the final 3d
        // scaling read A0 instead of V1.
        if ((int)c.A0 <= 0)
        {
            src = c.V0;
            c.A1 = (uint)((int)c.V0 >> 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 2, 1, c.A1, src);
        }
        else
        {
            src = c.V0;
            c.A1 = (uint)((int)c.V0 >> 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 2, 1, c.A1, src);
            lhs = c.A1; rhs = c.A0;
            c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 4, c.V0, lhs, rhs);
            if (c.V0 != 0)
            {
                lhs = c.A0; rhs = c.V1;
                c.A0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, lhs, rhs);
                wrapped = true;
            }
        }
        if (!wrapped && (int)c.A0 >= 0)
        {
            src = c.A0;
            c.V0 = c.A0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, src);
        }
        else
        {
            if (!wrapped)
            {
                src = c.A0;
                c.V0 = c.A0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, src);
                lhs = 0; rhs = c.A1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 5, c.V0, lhs, rhs);
                lhs = c.A0; rhs = c.V0;
                c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, lhs, rhs);
                if (c.V0 != 0)
                {
                    // N is loaded again from the same global word, because V0 was used for −half
                    // and the comparison.
                    c.V0 = 2148794368;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = psm.ReadU32(c.V0 - 9540);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9540, c.V0);
                    lhs = c.A0; rhs = c.V0;
                    c.A0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, lhs, rhs);
                }
            }
            src = c.A0;
            c.V0 = c.A0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, src);
        }
        lhs = c.V0; rhs = c.A0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
        src = c.V0;
        c.V0 = c.V0 << 17;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 17, c.V0, src);
    }

    /// <summary>
    /// Hook slot 441 can replace the whole exact-distance routine, including its call to the
    /// approximate one.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(441)]
    public static void AIWorld_SplineDistance__FP8Car_tObjT0(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory> hook = __HookSlots[441];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        AIWorld_SplineDistance__FP8Car_tObjT0_Orig(c, m);
    }

    /// <summary>
    /// Chooses between the cheap approximate distance and AIWorld_ZSplineDistance__FP8Car_tObjT0
    /// for the objects in A0 and A1, based on the size of the approximate result.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AIWorld_SplineDistance__FP8Car_tObjT0_Orig(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;
        // The 32-byte frame saves S0, S1 and RA. S0 and S1 keep the two object pointers across the
        // first call, and RA is set anew before each call.
        uint src = c.SP;
        c.SP -= (uint)32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, src);
        psm.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        psm.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        psm.WriteU32(c.SP + 24, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
        c.RA = 2147957536;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        AIWorld_ApxSplineDistance__FP8Car_tObjT0(c, m);
        // The approximate result is kept in A0 so it survives the range test, which reuses V0 and
        // V1.
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
        // Adding 786432 (6 << 17) and comparing unsigned against 1572864 (12 << 17) is one range
        // test. It is false exactly when the value lies within ±786432, because values below
        // −786432 wrap to large unsigned numbers. With the scaling of
        // AIWorld_ApxSplineDistance__FP8Car_tObjT0_Orig this window is d from −2 to 2. For
        // example, d = 3 gives 1179648, which is out of range and returned as is, while d = −2
        // gives 0 after the add and takes the other path.
        c.V1 = 786432;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        uint lhs = c.A0, rhs = c.V1;
        c.V1 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 4, 3, c.V1, lhs, rhs);
        c.V0 = 1572864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        lhs = c.V0; rhs = c.V1;
        c.V0 = lhs < rhs ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, lhs, rhs);
        if (c.V0 != 0)
        {
            c.V0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
        }
        else
        {
            // Near zero, the objects saved in S0 and S1 are passed again to
            // AIWorld_ZSplineDistance__FP8Car_tObjT0. Nothing after that call writes V0, so the
            // caller gets the register result of that call.
            c.V0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.RA = 2147957576;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AIWorld_ZSplineDistance__FP8Car_tObjT0(c, m);
        }
        // Both paths restore RA, S1 and S0 from the frame before releasing the 32 bytes, so the
        // caller's saved registers come back unchanged.
        c.RA = psm.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        c.S1 = psm.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = psm.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        src = c.SP;
        c.SP += (uint)32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, src);
    }

    /// <summary>
    /// Hook slot 442 is checked first, and the _Orig method runs only when the slot is empty.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(442)]
    public static void AIWorld_SplineDistance__FP8Car_tObjiP8coorddef(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory> hook = __HookSlots[442];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        AIWorld_SplineDistance__FP8Car_tObjiP8coorddef_Orig(c, m);
    }
}
