/*
 * Runs a per-object time-left update and a freeze/pull-over update for a cop-side AI object, each
 * behind a replaceable hook. Each public entry reads a slot in __HookSlots: a non-null delegate
 * replaces the body entirely, and otherwise the _Orig body runs. The bodies work on emulated CPU
 * registers in CpuContext and on PSMemory, with the object pointer arriving in A0. Both bodies
 * read the same object fields: a mode word at +96, a signed counter at +112, and the linked object
 * whose address is stored at +0. When Pgxp.CpuTracking is on, every register or memory step is
 * also mirrored into PgxpCpu.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static unsafe partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(124)]
    public static void UpdateAndCheckTimeLeft__19AIHigh_BTC_HumanCop(CpuContext c, IMemory m)
    {
        // An installed hook delegate gets the same context and memory and must produce every
        // effect of the body itself, because _Orig is not called when a hook is set.
        var __slot = __HookSlots[124];
        if (__slot != null) { __slot(c, m); return; }
        UpdateAndCheckTimeLeft__19AIHigh_BTC_HumanCop_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void UpdateAndCheckTimeLeft__19AIHigh_BTC_HumanCop_Orig(CpuContext c, IMemory m)
    {
        // The cast assumes the memory passed in is a PSMemory; any other IMemory implementation
        // throws InvalidCastException here.
        var ram = (PSMemory)m;

        // Prologue: sp -= 24
        {
            uint __sp = c.SP;
            c.SP -= 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, __sp);
        }
        // S0 and RA are saved in the 24-byte frame because S0 holds the object pointer across the
        // calls below and RA is overwritten before each call; both are restored in the epilogue.
        ram.WriteU32(c.SP+16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP+16u, c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        ram.WriteU32(c.SP+20u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP+20u, c.RA);
        c.V1 = ram.ReadU32(c.S0+96u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0+96u, c.V1);
        c.V0 = 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // The counter at +112 is decremented only when the mode at +96 is neither 3 nor 1. The V0
        // = 1 in the mode-3 branch is replaced by the next load and has no further effect.
        if (c.V1 != c.V0)
        {
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0)
        {
        c.V0 = ram.ReadU32(c.S0+112u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0+112u, c.V0);
        c.V1 = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // The decrement amount is a global word at a fixed address. The subtraction is unsigned
        // and wraps, so a counter of 5 minus an amount of 8 becomes the bit pattern of -3, which
        // the signed test below sees as negative.
        c.V1 = ram.ReadU32(c.V1-10172u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1-10172u, c.V1);
        uint subLhs = c.V0;
        uint subRhs = c.V1;
        c.V0 = (subLhs - subRhs);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, subLhs, subRhs);
        ram.WriteU32(c.S0+112u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0+112u, c.V0);
        }
        }
        else
        {
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        c.V0 = ram.ReadU32(c.S0+88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0+88u, c.V0);
        // When the pointer at +88 is non-null, A0 is 92 bytes past the word at +648 of the object
        // it points to, and A1 is the current counter. When that pointer is null, both A0 and A1
        // are 0. In both paths A2 starts as field +1120 of the linked object.
        if (c.V0 != 0u)
        {
        c.A1 = ram.ReadU32(c.S0+112u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0+112u, c.A1);
        c.V0 = ram.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
        c.V1 = ram.ReadU32(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
        c.A0 = ram.ReadU32(c.V0+648u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0+648u, c.A0);
        c.A2 = ram.ReadU32(c.V1+1120u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1+1120u, c.A2);
        { uint prevA0 = c.A0; c.A0 = c.A0 + 92u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 92, c.A0, prevA0); }
        }
        else
        {
        c.V0 = ram.ReadU32(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
        c.A0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.A2 = ram.ReadU32(c.V0+1120u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0+1120u, c.A2);
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        }
        { uint prevA2 = c.A2; c.A2 = (uint)(c.A2 < 1u ? 1:0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(6, 6, 1, c.A2, prevA2); }
        // RA is set to the return address expected at this call site before each call, so callee
        // code that saves or inspects RA sees a consistent value.
        c.RA = 2147869236u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Hud_BTC_Update__FPcib(c, m);
        c.V0 = ram.ReadU32(c.S0+112u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0+112u, c.V0);
        // The counter is re-read after the HUD call and tested as signed; nothing below runs while
        // it is zero or positive.
        if ((int)c.V0 < 0)
        {
        c.V0 = ram.ReadU32(c.GP+24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP+24u, c.V0);
        // The word at GP+24 is a pending flag. It is set when HudOn is called below and cleared
        // here right after the dispatched call. Because this test comes before the -160 test, a
        // flag set on one call is consumed on the next call that finds the counter negative.
        if (c.V0 != 0u)
        {
        c.A0 = ram.ReadU32(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
        c.RA = 2147869280u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Mobile__6SpeechP8Car_tObj takes the linked object in A0, and its result in V0 drives a
        // table-based call. The word at V0+76 points to an entry whose signed halfword at +56 is
        // added to V0 to form the first argument, and whose word at +60 is the address passed to
        // Dispatcher.Call.
        Mobile__6SpeechP8Car_tObj(c, m);
        c.V1 = ram.ReadU32(c.V0+76u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0+76u, c.V1);
        c.A0 = (uint)(short)ram.ReadU16(c.V1+56u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1+56u, c.A0);
        c.V1 = ram.ReadU32(c.V1+60u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1+60u, c.V1);
        { uint addLhs = c.V0; uint addRhs = c.A0; c.A0 = (addLhs + addRhs); if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 4, c.A0, addLhs, addRhs); }
        c.RA = 2147869308u;
        Dispatcher.Call(c, m, c.V1);
        ram.WriteU32(c.GP+24u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP+24u, 0u);
        }
        c.V0 = ram.ReadU32(c.S0+112u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0+112u, c.V0);
        { uint prevV0 = c.V0; c.V0 = (uint)((int)c.V0 < -160 ? 1:0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, -160, c.V0, prevV0); }
        if (c.V0 == 0u)
        {
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        }
        else
        {
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.V1 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Writes 1 to a fixed global word and to GP+24, then calls
        // HudOn__19AIHigh_BTC_HumanCopP15AIHigh_BTC_PerpiP8Car_tObj with A0 = object, A1 = pointer
        // at +88, A2 = 1 and A3 = linked object.
        ram.WriteU32(c.V0-3200u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0-3200u, c.V1);
        c.A1 = ram.ReadU32(c.A0+88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0+88u, c.A1);
        c.A3 = ram.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A0, c.A3);
        ram.WriteU32(c.GP+24u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.GP+24u, c.V1);
        c.A2 = c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 3, c.A2);
        c.RA = 2147869364u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        HudOn__19AIHigh_BTC_HumanCopP15AIHigh_BTC_PerpiP8Car_tObj(c, m);
        }
        }
        // Every path reaches this epilogue, which restores RA and S0 from the frame and releases
        // the 24 bytes reserved in the prologue.
        c.RA = ram.ReadU32(c.SP+20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP+20u, c.RA);
        c.S0 = ram.ReadU32(c.SP+16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP+16u, c.S0);
        { uint prevSp = c.SP; c.SP = c.SP + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, prevSp); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(125)]
    public static void UpdateFreezeModeAndPullOverMode__19AIHigh_BTC_HumanCop(CpuContext c, IMemory m)
    {
        // Same hook-or-body dispatch as above, on slot 125.
        var __slot = __HookSlots[125];
        if (__slot != null) { __slot(c, m); return; }
        UpdateFreezeModeAndPullOverMode__19AIHigh_BTC_HumanCop_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void UpdateFreezeModeAndPullOverMode__19AIHigh_BTC_HumanCop_Orig(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;

        // No stack frame is used, and A1 keeps the object pointer because A0 is reused as scratch.
        // The signed counter at +112 is tested first and decides whether the mode at +96 is
        // consulted at all.
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        c.V0 = ram.ReadU32(c.A1+112u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1+112u, c.V0);
        if ((int)c.V0 >= 0)
        {
        c.V0 = 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
        // With a negative counter the mode is ignored: a fixed global word is set to 1, linked
        // field +1120 is reloaded from linked field +1364, and +136 on this object is cleared.
        c.V0 = 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.V0 = ram.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
        c.A0 = ram.ReadU32(c.V0+1364u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0+1364u, c.A0);
        c.V1 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        c.At = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        ram.WriteU32(c.At-10124u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At-10124u, c.V1);
        ram.WriteU32(c.V0+1120u, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0+1120u, c.A0);
        ram.WriteU32(c.A1+136u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1+136u, 0u);
        return;
        }
        // V0 still holds 3 from the branch above, so this compares the mode with 3.
        c.V1 = ram.ReadU32(c.A1+96u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1+96u, c.V1);
        if (c.V1 == c.V0)
        {
        // Mode 3 clears linked +1120, sets linked +632 to 1 and clears +136, without touching the
        // flag bits at linked +1392.
        c.A0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.V0 = ram.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
        ram.WriteU32(c.V0+1120u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0+1120u, 0u);
        c.V1 = ram.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ram.WriteU32(c.V1+632u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1+632u, c.V0);
        ram.WriteU32(c.A1+136u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1+136u, 0u);
        return;
        }
        c.A0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        if (c.V1 == c.A0)
        {
        // In mode 1, 4294967293 is the complement of 2, so the AND clears only the bit of value 2
        // in linked +1392. Linked +1120 is then copied from +128 on this object.
        c.V1 = 4294967293u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        c.A0 = ram.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1, c.A0);
        c.V0 = ram.ReadU32(c.A0+1392u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0+1392u, c.V0);
        { uint prevV0 = c.V0; c.V0 = prevV0 & c.V1; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, prevV0, c.V1); }
        ram.WriteU32(c.A0+1392u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0+1392u, c.V0);
        c.V1 = ram.ReadU32(c.A1+128u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1+128u, c.V1);
        c.V0 = ram.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
        ram.WriteU32(c.V0+1120u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0+1120u, c.V1);
        c.V0 = ram.ReadU32(c.A1+132u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1+132u, c.V0);
        c.V1 = ram.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
        { uint prevV0 = c.V0; c.V0 = (uint)(c.V0 < 1u ? 1:0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 1, c.V0, prevV0); }
        ram.WriteU32(c.V1+632u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1+632u, c.V0);
        c.V0 = ram.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
        c.V0 = ram.ReadU32(c.V0+632u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0+632u, c.V0);
        if (c.V0 != 0u)
        {
        ram.WriteU32(c.A1+136u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1+136u, 0u);
        }
        return;
        }
        c.V1 = 4294967293u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // Any other mode, including 0: the bit of value 2 in linked +1392 is set when linked +632
        // equals 1 (A0 still holds 1), or failing that when linked +1120 is non-zero; otherwise
        // that bit keeps its value.
        c.V1 = ram.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
        c.V0 = ram.ReadU32(c.V1+632u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1+632u, c.V0);
        bool setFlag = true;
        if (c.V0 != c.A0)
        {
        c.V0 = ram.ReadU32(c.V1+1120u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1+1120u, c.V0);
        setFlag = c.V0 != 0u;
        }
        if (setFlag)
        {
        c.V0 = ram.ReadU32(c.V1+1392u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1+1392u, c.V0);
        { uint prevV0 = c.V0; c.V0 = prevV0 | 2u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 2, c.V0, prevV0); }
        ram.WriteU32(c.V1+1392u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1+1392u, c.V0);
        }
        // After that the mode at +96, +136, linked +1120 and linked +632 are all reset to 0, so a
        // later call with a non-negative counter takes this same path again.
        c.V0 = ram.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
        ram.WriteU32(c.A1+136u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1+136u, 0u);
        ram.WriteU32(c.A1+96u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1+96u, 0u);
        ram.WriteU32(c.V0+1120u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0+1120u, 0u);
        c.V0 = ram.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
        ram.WriteU32(c.V0+632u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0+632u, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(126)]
    public static void RequestWingman__19AIHigh_BTC_HumanCop(CpuContext c, IMemory m)
    {
        // Same hook-or-body dispatch, on slot 126: with no hook set, the _Orig counterpart runs.
        var __slot = __HookSlots[126];
        if (__slot != null) { __slot(c, m); return; }
        RequestWingman__19AIHigh_BTC_HumanCop_Orig(c, m);
    }

}
