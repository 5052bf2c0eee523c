/*
 * Looks up a 32-byte entry in a table at 0x8013FBA4 and returns in V0 the larger distance from 128
 * of two of its bytes: bytes 8 and 9 for the first routine, bytes 10 and 11 for the second. Each
 * public entry point first checks its hook slot and otherwise runs the matching _Orig body. The
 * bodies work only through CpuContext registers, so A0, A1 and V1 are also left changed for the
 * caller. Each CpuTracking call records the register operation just done, using MIPS register
 * numbers (2 = V0, 3 = V1, 4 = A0, 5 = A1).
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled
{
    public static partial class nfs4_front
    {

        // ===== SLOT DISPATCHERS =====
        // Public entry points called by generated code. Each checks if a slot
        // has been replaced; if so calls the replacement, otherwise falls through
        // to the original recompiled body.

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(235)]
    public static void func_8001F9C0(CpuContext c, IMemory m)
    {
        {
            // A non-null slot replaces the routine entirely, so the _Orig body is not run and the
            // hook must set V0 itself.
            var hook = __HookSlots[235];
            if (hook != null) { hook(c, m); return; }
        }
        // With no hook installed, the recompiled body runs and its register results reach the
        // caller.
        func_8001F9C0_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001F9C0_Orig(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if the memory passed in is not a PSMemory.
        var mem = (PSMemory)m;

        // V0 = table base 0x8013FBA4
        c.V0 = 0x80140000u;
        if (CpuTracking) Lui(2, c.V0);
        uint upperBase = c.V0;
        c.V0 = upperBase - 1116u;
        if (CpuTracking) Addi(2, 2, (short)(-1116), c.V0, upperBase);

        // A0 = base + index * 32
        uint index = c.A0;
        // Scaling the index by 32 gives the entry offset, so index 3 gives 96 and an entry address
        // of 0x8013FC04.
        c.A0 = index << 5;
        if (CpuTracking) Sll(4, 4, 5, c.A0, index);
        uint entryOffset = c.A0;
        uint tableBase = c.V0;
        c.A0 = entryOffset + tableBase;
        if (CpuTracking) Add(4, 4, 2, c.A0, entryOffset, tableBase);

        // A1 = distance of the first byte from 128
        c.V0 = mem.ReadU8(c.A0 + 8u);
        // The loaded byte has no tracked source, so register 2 is marked unknown rather than
        // carrying a stale value.
        if (CpuTracking) Invalidate(2);
        c.V1 = 128u;
        if (CpuTracking) Const(3, c.V1);
        uint center = c.V1;
        uint firstValue = c.V0;
        c.A1 = center - firstValue;
        if (CpuTracking) Sub(5, 3, 2, c.A1, center, firstValue);
        // The test is signed, so a byte above 128 makes the difference negative and the
        // subtraction is flipped; byte 200 gives 128 - 200 < 0 and then 200 - 128 = 72, while byte
        // 100 keeps 28.
        if ((int)c.A1 <= 0)
        {
            uint firstRaw = c.V0;
            c.A1 = firstRaw - 128u;
            if (CpuTracking) Addi(5, 2, (short)(-128), c.A1, firstRaw);
        }

        // V1 = distance of the second byte from 128
        c.A0 = mem.ReadU8(c.A0 + 9u);
        if (CpuTracking) Invalidate(4);
        uint centerAgain = c.V1;
        uint secondValue = c.A0;
        c.V0 = centerAgain - secondValue;
        if (CpuTracking) Sub(2, 3, 4, c.V0, centerAgain, secondValue);
        // A second byte equal to 128 gives 0, which takes the else path and still yields 0, so
        // every byte maps to a distance of 0 to 128.
        if ((int)c.V0 > 0)
        {
            c.V1 = c.V0;
            if (CpuTracking) Move(3, 2, c.V1);
        }
        else
        {
            c.V1 = c.V0;
            if (CpuTracking) Move(3, 2, c.V1);
            uint secondRaw = c.A0;
            c.V0 = secondRaw - 128u;
            if (CpuTracking) Addi(2, 4, (short)(-128), c.V0, secondRaw);
            c.V1 = c.V0;
            if (CpuTracking) Move(3, 2, c.V1);
        }

        // return the larger of the two distances
        uint secondDistance = c.V1;
        uint firstDistance = c.A1;
        // A signed compare works here because both distances are at most 128; with distances 72
        // and 28, 28 < 72 sets V0 to 1.
        c.V0 = (int)secondDistance < (int)firstDistance ? 1u : 0u;
        if (CpuTracking) Slt(2, 3, 5, c.V0, secondDistance, firstDistance);
        if (c.V0 != 0u)
        {
            c.V1 = c.A1;
            if (CpuTracking) Move(3, 5, c.V1);
        }
        // V1 holds the larger distance, or the shared value on a tie, and it is copied to V0 as
        // the return value.
        c.V0 = c.V1;
        if (CpuTracking) Move(2, 3, c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(236)]
    public static void func_8001FA1C(CpuContext c, IMemory m)
    {
        {
            var hook = __HookSlots[236];
            if (hook != null) { hook(c, m); return; }
        }
        func_8001FA1C_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001FA1C_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;

        // V0 = table base 0x8013FBA4
        c.V0 = 0x80140000u;
        if (CpuTracking) Lui(2, c.V0);
        uint upperBase = c.V0;
        c.V0 = upperBase - 1116u;
        if (CpuTracking) Addi(2, 2, (short)(-1116), c.V0, upperBase);

        // A0 = base + index * 32
        uint index = c.A0;
        c.A0 = index << 5;
        if (CpuTracking) Sll(4, 4, 5, c.A0, index);
        uint entryOffset = c.A0;
        uint tableBase = c.V0;
        c.A0 = entryOffset + tableBase;
        if (CpuTracking) Add(4, 4, 2, c.A0, entryOffset, tableBase);

        // A1 = distance of the first byte from 128
        c.V0 = mem.ReadU8(c.A0 + 10u);
        if (CpuTracking) Invalidate(2);
        c.V1 = 128u;
        if (CpuTracking) Const(3, c.V1);
        uint center = c.V1;
        uint firstValue = c.V0;
        c.A1 = center - firstValue;
        if (CpuTracking) Sub(5, 3, 2, c.A1, center, firstValue);
        if ((int)c.A1 <= 0)
        {
            uint firstRaw = c.V0;
            c.A1 = firstRaw - 128u;
            if (CpuTracking) Addi(5, 2, (short)(-128), c.A1, firstRaw);
        }

        // V1 = distance of the second byte from 128
        c.A0 = mem.ReadU8(c.A0 + 11u);
        if (CpuTracking) Invalidate(4);
        uint centerAgain = c.V1;
        uint secondValue = c.A0;
        c.V0 = centerAgain - secondValue;
        if (CpuTracking) Sub(2, 3, 4, c.V0, centerAgain, secondValue);
        if ((int)c.V0 > 0)
        {
            c.V1 = c.V0;
            if (CpuTracking) Move(3, 2, c.V1);
        }
        else
        {
            c.V1 = c.V0;
            if (CpuTracking) Move(3, 2, c.V1);
            uint secondRaw = c.A0;
            c.V0 = secondRaw - 128u;
            if (CpuTracking) Addi(2, 4, (short)(-128), c.V0, secondRaw);
            c.V1 = c.V0;
            if (CpuTracking) Move(3, 2, c.V1);
        }

        // return the larger of the two distances
        uint secondDistance = c.V1;
        uint firstDistance = c.A1;
        c.V0 = (int)secondDistance < (int)firstDistance ? 1u : 0u;
        if (CpuTracking) Slt(2, 3, 5, c.V0, secondDistance, firstDistance);
        if (c.V0 != 0u)
        {
            c.V1 = c.A1;
            if (CpuTracking) Move(3, 5, c.V1);
        }
        c.V0 = c.V1;
        if (CpuTracking) Move(2, 3, c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(237)]
    public static void Calibrate__22tInsideBoxTwoWaySlider(CpuContext c, IMemory m)
    {
        {
            // Slot 237 lets a replacement stand in for the calibrate routine in the same way as
            // the slots above.
            var hook = __HookSlots[237];
            if (hook != null) { hook(c, m); return; }
        }
        Calibrate__22tInsideBoxTwoWaySlider_Orig(c, m);
    }
    }
}
