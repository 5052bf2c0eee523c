/*
 * Translated routines that run on a shared CPU context and emulated memory. A startup routine
 * caches three call results in slots relative to the global pointer. Two distance routines
 * subtract one three-word position from another, then combine the first and third differences with
 * three other words through fixedmult. Most public entry points are dispatchers: they run a hook
 * from __HookSlots when one is installed and otherwise fall through to the matching _Orig body.
 * Each routine lowers SP on entry and raises it by the same amount before returning, and when
 * Pgxp.CpuTracking is on, each register move, load and store is mirrored into PgxpCpu with its
 * MIPS register number.
 */
#pragma warning disable 8981

using System.Runtime.CompilerServices;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;


namespace Recompiled;
public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AITune_StartUp1__Fv_Orig(CpuContext c, IMemory m) {
        // The IMemory is cast to PSMemory for word reads and writes, so a memory object of any
        // other type makes this cast throw.
        var b = (PSMemory)m;
            uint spBefore = c.SP;
            // Reserves a 24-byte frame, of which only SP+16 is used, to keep the caller's RA
            // across the three calls.
            c.SP = c.SP-24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,-24,c.SP,spBefore);
        b.WriteU32(c.SP+16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31,c.SP+16,c.RA);
            // RA is loaded with a constant before each call, as a jump-and-link would, so a callee
            // that saves RA stores a defined value.
            c.RA = 2147956784;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
        AITune_GetOneWay__Fv(c,m);
            // Each call's V0 result is cached in consecutive words at GP+164, GP+168 and GP+172,
            // so the calls must keep this order for each slot to receive the right result.
            b.WriteU32(c.GP+164, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2,c.GP+164,c.V0);
            c.RA = 2147956796;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
        func_800737A0(c,m);
            b.WriteU32(c.GP+168, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2,c.GP+168,c.V0);
            c.RA = 2147956808;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
        func_800737E0(c,m);
            // RA is restored before the last store, but that store uses only V0 and GP, so the
            // order does not change what is written.
            c.RA = b.ReadU32(c.SP+16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31,c.SP+16,c.RA);
            b.WriteU32(c.GP+172, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2,c.GP+172,c.V0);
            uint spAfter = c.SP;
            // Raising SP by the same 24 bytes removes the frame, leaving SP as the caller had it.
            c.SP = c.SP+24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,+24,c.SP,spAfter);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(0x1B0)]
    public static void func_80073858(CpuContext c, IMemory m) {
        // Index 432 equals the attribute's 0x1B0. An installed hook runs in place of the original
        // body, and the _Orig routine is only reached when the slot is null.
        var hook = __HookSlots[432];
        if (hook != null) {
            hook(c, m);
        } else {
            func_80073858_Orig(c, m);
        }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80073858_Orig(CpuContext c, IMemory m) {
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(0x1B1)]
    public static void func_80073860(CpuContext c, IMemory m) {
        // Index 433 equals 0x1B1, following the same dispatch rule as the slot above.
        var hook = __HookSlots[433];
        if (hook != null) {
            hook(c, m);
        } else {
            func_80073860_Orig(c, m);
        }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80073860_Orig(CpuContext c, IMemory m) {
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(0x1B2)]
    public static void func_80073868(CpuContext c, IMemory m) {
        // Index 434 equals 0x1B2.
        var hook = __HookSlots[434];
        if (hook != null) {
            hook(c, m);
        } else {
            func_80073868_Orig(c, m);
        }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80073868_Orig(CpuContext c, IMemory m) {
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(0x1B3)]
    public static void AIWorld_ZSplineDistance__FP8Car_tObjT0(CpuContext c, IMemory m) {
        // Index 435 equals 0x1B3, and with no hook the _Orig routine below runs.
        var hook = __HookSlots[435];
        if (hook != null) {
            hook(c, m);
        } else {
            AIWorld_ZSplineDistance__FP8Car_tObjT0_Orig(c, m);
        }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AIWorld_ZSplineDistance__FP8Car_tObjT0_Orig(CpuContext c, IMemory m) {
        var b = (PSMemory)m;
            uint spBefore = c.SP;
            // The 56-byte frame holds RA at SP+52, S0 at SP+48, the three differences at SP+16,
            // +20 and +24, and the three copied words at SP+32, +36 and +40.
            c.SP = c.SP-56;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,-56,c.SP,spBefore);
        b.WriteU32(c.SP+52, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31,c.SP+52,c.RA);
        b.WriteU32(c.SP+48, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16,c.SP+48,c.S0);
            // Each component is a 32-bit word read from offsets 160, 164 and 168 of both records.
            // Unsigned subtraction wraps, so a negative difference comes out as its
            // two's-complement pattern; for example, 5 minus 7 gives 0xFFFFFFFE.
            c.V0 = b.ReadU32(c.A0+160);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.A0+160,c.V0);
            c.V1 = b.ReadU32(c.A1+160);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3,c.A1+160,c.V1);
            uint firstX = c.V0;
            uint secondX = c.V1;
            c.V0 = firstX - secondX;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2,2,3,c.V0,firstX,secondX);
            b.WriteU32(c.SP+16, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2,c.SP+16,c.V0);
            c.V0 = b.ReadU32(c.A0+164);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.A0+164,c.V0);
            c.V1 = b.ReadU32(c.A1+164);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3,c.A1+164,c.V1);
            uint firstY = c.V0;
            uint secondY = c.V1;
            c.V0 = firstY - secondY;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2,2,3,c.V0,firstY,secondY);
            b.WriteU32(c.SP+20, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2,c.SP+20,c.V0);
            c.V0 = b.ReadU32(c.A0+168);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.A0+168,c.V0);
            c.V1 = b.ReadU32(c.A1+168);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3,c.A1+168,c.V1);
            uint firstZ = c.V0;
            uint secondZ = c.V1;
            c.V0 = firstZ - secondZ;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2,2,3,c.V0,firstZ,secondZ);
            b.WriteU32(c.SP+24, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2,c.SP+24,c.V0);
            // These three words are read from the first record while A0 still points at it, before
            // A0 is reloaded for the first call. Moving these reads after that reload would read
            // from the wrong address.
            c.A2 = b.ReadU32(c.A0+348);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6,c.A0+348,c.A2);
            c.A3 = b.ReadU32(c.A0+352);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7,c.A0+352,c.A3);
            c.T0 = b.ReadU32(c.A0+356);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8,c.A0+356,c.T0);
        b.WriteU32(c.SP+32, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6,c.SP+32,c.A2);
        b.WriteU32(c.SP+36, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7,c.SP+36,c.A3);
        b.WriteU32(c.SP+40, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8,c.SP+40,c.T0);
            // First product: the first difference times the first copied word. The second
            // difference at SP+20 and the word at SP+36 are stored but feed neither product.
            c.A0 = b.ReadU32(c.SP+16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4,c.SP+16,c.A0);
            c.A1 = b.ReadU32(c.SP+32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5,c.SP+32,c.A1);
            c.RA = 2147956960;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
        fixedmult(c,m);
            c.A0 = b.ReadU32(c.SP+24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4,c.SP+24,c.A0);
            c.A1 = b.ReadU32(c.SP+40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5,c.SP+40,c.A1);
            // The first product is moved to S0, which this routine saved on entry, so it survives
            // the second fixedmult call that overwrites V0.
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16,2,c.S0);
            c.RA = 2147956976;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
        fixedmult(c,m);
            uint partX = c.S0;
            uint partZ = c.V0;
            // The result left in V0 is the sum of the two products, wrapping in 32 bits. For
            // example, products 3 and 0xFFFFFFFF (that is, -1) give 2.
            c.V0 = partX + partZ;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2,16,2,c.V0,partX,partZ);
            c.RA = b.ReadU32(c.SP+52);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31,c.SP+52,c.RA);
            // S0 and RA are reloaded from the frame so the caller gets back its own S0, which this
            // routine used for the first product.
            c.S0 = b.ReadU32(c.SP+48);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16,c.SP+48,c.S0);
            uint spAfter = c.SP;
            c.SP = c.SP+56;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,+56,c.SP,spAfter);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(0x1B4)]
    public static void AIWorld_ZSplineDistance__FP8coorddefT0P10matrixtdef(CpuContext c, IMemory m) {
        // Index 436 equals 0x1B4.
        var hook = __HookSlots[436];
        if (hook != null) {
            hook(c, m);
        } else {
            AIWorld_ZSplineDistance__FP8coorddefT0P10matrixtdef_Orig(c, m);
        }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AIWorld_ZSplineDistance__FP8coorddefT0P10matrixtdef_Orig(CpuContext c, IMemory m) {
        var b = (PSMemory)m;
            uint spBefore = c.SP;
            // Same frame layout as the Car_tObj variant: RA at SP+52, S0 at SP+48, differences at
            // SP+16 to SP+24, and copied words at SP+32 to SP+40.
            c.SP = c.SP-56;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,-56,c.SP,spBefore);
        b.WriteU32(c.SP+52, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31,c.SP+52,c.RA);
        b.WriteU32(c.SP+48, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16,c.SP+48,c.S0);
            // Same computation as the Car_tObj variant, except that the components come from
            // offsets 0, 4 and 8 of the two records in A0 and A1.
            c.V0 = b.ReadU32(c.A0+0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.A0,c.V0);
            c.V1 = b.ReadU32(c.A1+0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3,c.A1,c.V1);
            uint firstX = c.V0;
            uint secondX = c.V1;
            c.V0 = firstX - secondX;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2,2,3,c.V0,firstX,secondX);
            b.WriteU32(c.SP+16, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2,c.SP+16,c.V0);
            c.V0 = b.ReadU32(c.A0+4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.A0+4,c.V0);
            c.V1 = b.ReadU32(c.A1+4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3,c.A1+4,c.V1);
            uint firstY = c.V0;
            uint secondY = c.V1;
            c.V0 = firstY - secondY;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2,2,3,c.V0,firstY,secondY);
            b.WriteU32(c.SP+20, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2,c.SP+20,c.V0);
            c.V0 = b.ReadU32(c.A0+8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.A0+8,c.V0);
            c.V1 = b.ReadU32(c.A1+8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3,c.A1+8,c.V1);
            uint firstZ = c.V0;
            uint secondZ = c.V1;
            c.V0 = firstZ - secondZ;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2,2,3,c.V0,firstZ,secondZ);
            b.WriteU32(c.SP+24, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2,c.SP+24,c.V0);
            // The multipliers are the three words at A2+24, +28 and +32. A2 is not written before
            // these reads, so they come from the third argument.
            c.A3 = b.ReadU32(c.A2+24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7,c.A2+24,c.A3);
            c.T0 = b.ReadU32(c.A2+28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8,c.A2+28,c.T0);
            c.T1 = b.ReadU32(c.A2+32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9,c.A2+32,c.T1);
        b.WriteU32(c.SP+32, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7,c.SP+32,c.A3);
        b.WriteU32(c.SP+36, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8,c.SP+36,c.T0);
        b.WriteU32(c.SP+40, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9,c.SP+40,c.T1);
            // The first difference is multiplied by the word from A2+24, and the product is kept
            // in S0 across the next call.
            c.A0 = b.ReadU32(c.SP+16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4,c.SP+16,c.A0);
            c.A1 = b.ReadU32(c.SP+32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5,c.SP+32,c.A1);
            c.RA = 2147957108;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
        fixedmult(c,m);
            // The third difference is multiplied by the word from A2+32. The middle components
            // again take no part in the result.
            c.A0 = b.ReadU32(c.SP+24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4,c.SP+24,c.A0);
            c.A1 = b.ReadU32(c.SP+40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5,c.SP+40,c.A1);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16,2,c.S0);
            c.RA = 2147957124;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
        fixedmult(c,m);
            uint partX = c.S0;
            uint partZ = c.V0;
            // V0 returns the wrapped 32-bit sum of the two fixedmult products.
            c.V0 = partX + partZ;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2,16,2,c.V0,partX,partZ);
            c.RA = b.ReadU32(c.SP+52);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31,c.SP+52,c.RA);
            c.S0 = b.ReadU32(c.SP+48);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16,c.SP+48,c.S0);
            // The frame is released by the same 56 bytes it was opened with, so SP matches its
            // value on entry.
            uint spAfter = c.SP;
            c.SP = c.SP+56;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,+56,c.SP,spAfter);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(0x1B5)]
    public static void AIWorld_ApxSplineDistance__FP8Car_tObjT0(CpuContext c, IMemory m) {
        // Index 437 equals 0x1B5. A null slot runs the _Orig routine, and otherwise the hook alone
        // handles the call.
        var hook = __HookSlots[437];
        if (hook != null) {
            hook(c, m);
        } else {
            AIWorld_ApxSplineDistance__FP8Car_tObjT0_Orig(c, m);
        }
    }
}
