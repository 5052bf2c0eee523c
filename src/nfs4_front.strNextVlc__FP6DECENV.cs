/*
 * Fetches the next item for a decoding environment and decodes it with DecDCTvlc. Each entry point
 * calls a hook registered in its slot when one exists, and otherwise calls its _Orig body.
 * strNextVlc__FP6DECENV_Orig asks strNext__FP6DECENV for an item up to ten times, returning
 * 0xFFFFFFFF in V0 if every try yields zero. On success it flips the index word at environment
 * offset 8 and uses it to pick the word at offset 0 or 4. It then calls DecDCTvlc until it returns
 * zero, calls StFreeRing on the item and returns 0.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class nfs4_front
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(860)]
    public static void strNextVlc__FP6DECENV(CpuContext c, IMemory m)
    {
        // A non-null hook replaces the whole routine, so the _Orig body does not run.
        var hook = __HookSlots[860];
        if (hook != null) { hook(c, m); return; }
        strNextVlc__FP6DECENV_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void strNextVlc__FP6DECENV_Orig(CpuContext c, IMemory m)
    {
        // The cast expects a PSMemory, and any other IMemory throws here.
        PSMemory mem = (PSMemory)m;
        uint _v0;
        uint _t;
        _t = c.SP;
        // The 32-byte frame holds S0, S1, S2 and RA at offsets 16 to 28, restored at L_3. Each
        // Pgxp line only mirrors the step before it for tracking.
        c.SP = c.SP - 32;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, ((short)-32), c.SP, _t); }
        mem.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24, c.S2); }
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 4, c.S2); }
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
        // S0 is the retry budget, so strNext runs at most ten times.
        c.S0 = 10;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
        mem.WriteU32(c.SP + 28, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 28, c.RA); }
        mem.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20, c.S1); }
    loop_1:
        Interrupts.Poll(c, m);
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
        c.RA = 0x8004D840;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        strNext__FP6DECENV(c, m);
        c.S1 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 2, c.S1); }
        // A nonzero result is the item to decode, kept in S1 across the later calls.
        if (c.S1 != 0) goto L_1;
        _t = c.S0;
        c.S0 = c.S0 - 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, ((short)-1), c.S0, _t); }
        // V0 is set before the test so that running out of retries returns -1.
        c.V0 = (uint)(0xFFFFFFFF);
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        if (c.S0 != 0) goto loop_1;
        goto L_3;
    L_1:
        _t = c.S0;
        c.S0 = c.S0 - 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, ((short)-1), c.S0, _t); }
        c.V0 = mem.ReadU32(c.S2 + 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 8, c.V0); }
        _v0 = c.V0;
        // The index toggles so that 0 becomes 1 and any nonzero value becomes 0, and it is stored
        // back so the next call uses the other slot.
        c.V0 = (uint)(c.V0 < 1 ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, 0x0001, c.V0, _v0); }
        mem.WriteU32(c.S2 + 8, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 8, c.V0); }
        _v0 = c.V0;
        // The index times 4 selects a word: with env 0x80100000 and a stored 0, the index becomes
        // 1 and the read is at 0x80100004.
        c.V0 = (uint)((int)c.V0 << 2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, _v0); }
        _v0 = c.S2;
        _t = c.V0;
        c.V0 = (uint)((int)_v0 + (int)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 18, 2, c.V0, _v0, _t); }
        c.A1 = mem.ReadU32(c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V0, c.A1); }
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
        c.RA = 0x8004D880;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        nfs4_nfs4.DecDCTvlc(c, m);
        // A0 is zeroed after each call, so the repeat calls pass zero in both A0 and A1.
        c.A0 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
        if (c.V0 == 0) goto L_4;
    loop_8:
        Interrupts.Poll(c, m);
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 4, c.A1); }
        c.RA = 0x8004D890;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        nfs4_nfs4.DecDCTvlc(c, m);
        c.A0 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
        // Decoding repeats until DecDCTvlc returns zero.
        if (c.V0 != 0) goto loop_8;
    L_4:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
        c.RA = 0x8004D8A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // StFreeRing gets S1 only after the decode calls finish.
        nfs4_nfs4.StFreeRing(c, m);
        // V0 is 0 on success.
        c.V0 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
    L_3:
        c.RA = mem.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 28, c.RA); }
        c.S2 = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24, c.S2); }
        c.S1 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
        _t = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, ((short)32), c.SP, _t); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(861)]
    public static void strNext__FP6DECENV(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[861];
        if (hook != null) { hook(c, m); return; }
        strNext__FP6DECENV_Orig(c, m);
    }
}
