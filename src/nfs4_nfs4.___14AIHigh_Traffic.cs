/*
 * Routines for a cop-AI subsystem that run on a shared emulated CPU context `c` and memory `m`.
 * Each public entry checks its `__HookSlots` entry and runs either the installed hook or the
 * `_Orig` body, never both. Every body reserves a stack frame, saves RA (and S0 where used), sets
 * RA before each call, then restores the registers and pops the frame. Whenever `Pgxp.CpuTracking`
 * is set, each register or memory step is mirrored to `PgxpCpu`. The AICop routines share state:
 * the word at `GP+36` (the `loadfileadrz` result), the word at `2148794368 - 10024` (a stored
 * value handed to the trigger manager), and three words that get zeroed. `Restart` and `CleanUp`
 * read what `StartUp` wrote.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;
namespace Recompiled;
public static unsafe partial class nfs4_nfs4
{
/// <summary>
/// Hook dispatch: a non-null delegate in slot 209 fully replaces the body below, so a hook must do
/// its own work and keep SP and RA balanced.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(209)]
public static void ___14AIHigh_Traffic(CpuContext c, IMemory m)
{
        var hook = __HookSlots[209];
        if (hook != null) { hook(c, m); return; }
        ___14AIHigh_Traffic_Orig(c, m);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public static void ___14AIHigh_Traffic_Orig(CpuContext c, IMemory m)
{
        // Passes the caller's registers straight to `___11AIHigh_Base` and only preserves RA
        // around the call.
        var mem = (PSMemory)m;
        { uint _tmp = c.SP;
// The 24-byte frame holds saved RA at `SP+16`, and the `Addi` tracking call records the old SP in
// `_tmp` so PGXP sees the exact adjustment.
c.SP = (c.SP - 24);
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, _tmp); }
        mem.WriteU32((c.SP + 16), c.RA);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        // RA is loaded with a fixed value before the call, so the saved copy at `SP+16` must be
        // reloaded afterwards to return correctly.
        c.RA = 2147905948;
        if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        ___11AIHigh_Base(c, m);
        c.RA = mem.ReadU32((c.SP + 16));
        if(Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        { uint _tmp = c.SP;
c.SP = (c.SP + 24);
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, _tmp); }
}
/// <summary>
/// Slot 210 replaces startup in the same way as slot 209.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(210)]
public static void AICop_StartUp__Fv(CpuContext c, IMemory m)
{
        var hook = __HookSlots[210];
        if (hook != null) { hook(c, m); return; }
        AICop_StartUp__Fv_Orig(c, m);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public static void AICop_StartUp__Fv_Orig(CpuContext c, IMemory m)
{
        var mem = (PSMemory)m;
        { uint _tmp = c.SP;
// The 128-byte frame holds a text buffer at `SP+16` up to `SP+119`, then saved S0 at `SP+120` and
// RA at `SP+124`.
c.SP = (c.SP - 128);
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -128, c.SP, _tmp); }
        c.V0 = 2148597760;
        if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mem.WriteU32((c.SP + 120), c.S0);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 120, c.S0);
        { uint _tmp = c.V0;
// S0 becomes a base pointer, `2148597760 + 17572`. `S0+20` is the enable flag, which is the same
// word `Restart` and `CleanUp` reach as `2148597760 + 17592`, since 17572 + 20 = 17592.
c.S0 = (c.V0 + 17572);
if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)17572, c.S0, _tmp); }
        mem.WriteU32((c.SP + 124), c.RA);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 124, c.RA);
        c.V0 = mem.ReadU32((c.S0 + 20));
        if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 20, c.V0);
        // When the flag word is zero, the whole load and init is skipped and only the three state
        // words below are cleared.
        if ((c.V0 != 0)) {
        // A0 = 844 is the single argument to `func_800A48C0`, and V0 as that call leaves it is
        // what gets stored into the shared word at `At - 10024`.
        c.A0 = 844;
        if(Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 2147906008;
        if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800A48C0(c, m);
        { uint _tmp = c.SP;
c.A0 = (c.SP + 16);
if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, _tmp); }
        c.A1 = 2147811328;
        if(Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        c.V1 = 2148597760;
        if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.A2 = mem.ReadU32((c.V1 + 30584));
        if(Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 30584, c.A2);
        c.A3 = mem.ReadU32((c.S0 + 60));
        if(Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S0 + 60, c.A3);
        c.At = 2148794368;
        if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32((c.At - 10024), c.V0);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 10024, c.V0);
        { uint _tmp = c.A1;
// A1 = `2147811328 + 22992` is the format pointer for `sprintf`. A2 is the word at `2148597760 +
// 30584` and A3 is the word at `S0+60`, written into the stack buffer at `SP+16`.
c.A1 = (c.A1 + 22992);
if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)22992, c.A1, _tmp); }
        c.RA = 2147906044;
        if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        sprintf(c, m);
        { uint _tmp = c.SP;
c.A0 = (c.SP + 16);
if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, _tmp); }
        c.A1 = 0;
        if(Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.RA = 2147906056;
        if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // `loadfileadrz` is given the formatted buffer and A1 = 0, and its V0 result is kept at
        // `GP+36` for `Restart` and `CleanUp`.
        loadfileadrz(c, m);
        mem.WriteU32((c.GP + 36), c.V0);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 36, c.V0);
        // Both branches pass A1 = the `loadfileadrz` result (zero in the first branch) and reload
        // A0 from memory, because the calls in between may have changed the registers.
        if ((c.V0 == 0)) {
        c.A1 = c.V0;
        if(Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
        c.A0 = 2148794368;
        if(Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = mem.ReadU32((c.A0 - 10024));
        if(Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 10024, c.A0);
        c.A1 = 0;
        if(Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        }
        else {
        c.A1 = c.V0;
        if(Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
        c.A0 = 2148794368;
        if(Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = mem.ReadU32((c.A0 - 10024));
        if(Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 10024, c.A0);
        }
        c.RA = 2147906104;
        if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The trigger manager is initialised with A0 = the stored word and A1 = the loaded
        // address, even when that address is zero.
        Init__24AITrigger_TriggerManagerPc(c, m);
        }
        c.RA = mem.ReadU32((c.SP + 124));
        if(Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 124, c.RA);
        c.S0 = mem.ReadU32((c.SP + 120));
        if(Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 120, c.S0);
        c.V0 = 2148597760;
        if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // These three words are zeroed on every exit, whether or not the flag allowed loading;
        // `Restart` clears the same set.
        mem.WriteU32((c.V0 - 7768), 0);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 - 7768, 0);
        mem.WriteU32((c.GP + 44), 0);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 44, 0);
        mem.WriteU32((c.GP + 40), 0);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 40, 0);
        { uint _tmp = c.SP;
c.SP = (c.SP + 128);
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 128, c.SP, _tmp); }
}
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(211)]
public static void AICop_Restart__Fv(CpuContext c, IMemory m)
{
        var hook = __HookSlots[211];
        if (hook != null) { hook(c, m); return; }
        AICop_Restart__Fv_Orig(c, m);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public static void AICop_Restart__Fv_Orig(CpuContext c, IMemory m)
{
        var mem = (PSMemory)m;
        // A zero in `GP+36`, meaning nothing was loaded, skips re-initialisation entirely.
        c.A1 = mem.ReadU32((c.GP + 36));
        if(Pgxp.CpuTracking) PgxpCpu.Lw(5, c.GP + 36, c.A1);
        { uint _tmp = c.SP;
c.SP = (c.SP - 24);
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, _tmp); }
        if ((c.A1 == 0)) {
        mem.WriteU32((c.SP + 16), c.RA);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        }
        else {
        mem.WriteU32((c.SP + 16), c.RA);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        c.V0 = 2148597760;
        if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The trigger manager is only re-initialised when both the loaded address and the enable
        // flag at `+17592` are non-zero. A1 still holds the address read from `GP+36`.
        c.V0 = mem.ReadU32((c.V0 + 17592));
        if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 17592, c.V0);
        if ((c.V0 != 0)) {
        c.A0 = 2148794368;
        if(Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = mem.ReadU32((c.A0 - 10024));
        if(Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 10024, c.A0);
        c.RA = 2147906188;
        if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Init__24AITrigger_TriggerManagerPc(c, m);
        }
        }
        c.RA = mem.ReadU32((c.SP + 16));
        if(Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        c.V0 = 2148597760;
        if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The same three words that `StartUp` clears are reset here regardless of which branch
        // ran.
        mem.WriteU32((c.V0 - 7768), 0);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 - 7768, 0);
        mem.WriteU32((c.GP + 44), 0);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 44, 0);
        mem.WriteU32((c.GP + 40), 0);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 40, 0);
        { uint _tmp = c.SP;
c.SP = (c.SP + 24);
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, _tmp); }
}
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(212)]
public static void AICop_CleanUp__Fv(CpuContext c, IMemory m)
{
        var hook = __HookSlots[212];
        if (hook != null) { hook(c, m); return; }
        AICop_CleanUp__Fv_Orig(c, m);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public static void AICop_CleanUp__Fv_Orig(CpuContext c, IMemory m)
{
        var mem = (PSMemory)m;
        c.A0 = 2148794368;
        if(Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        // The stored word is read before the frame is set up so that it can be passed straight to
        // `func_800A4910` as A0.
        c.A0 = mem.ReadU32((c.A0 - 10024));
        if(Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 10024, c.A0);
        { uint _tmp = c.SP;
c.SP = (c.SP - 24);
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, _tmp); }
        if ((c.A0 == 0)) {
        mem.WriteU32((c.SP + 16), c.RA);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        }
        else {
        mem.WriteU32((c.SP + 16), c.RA);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        c.RA = 2147906244;
        if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // After `func_800A4910` returns, the word is zeroed so that a repeated cleanup skips this
        // call.
        func_800A4910(c, m);
        c.At = 2148794368;
        if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32((c.At - 10024), 0);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 10024, 0);
        }
        // The second release stage is independent of the first and depends on the address at
        // `GP+36`.
        c.A0 = mem.ReadU32((c.GP + 36));
        if(Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 36, c.A0);
        if ((c.A0 == 0)) {
        c.V0 = 2148597760;
        if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else {
        c.V0 = 2148597760;
        if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The loaded block is purged only while the enable flag at `+17592` is still non-zero. A0
        // keeps the `GP+36` address as the argument to `purgememadr`.
        c.V0 = mem.ReadU32((c.V0 + 17592));
        if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 17592, c.V0);
        if ((c.V0 != 0)) {
        c.RA = 2147906292;
        if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        purgememadr(c, m);
        // Zeroing `GP+36` makes a later `Restart` skip re-initialisation and a later `CleanUp`
        // skip the purge.
        mem.WriteU32((c.GP + 36), 0);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 36, 0);
        }
        }
        c.RA = mem.ReadU32((c.SP + 16));
        if(Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        { uint _tmp = c.SP;
c.SP = (c.SP + 24);
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, _tmp); }
}
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(213)]
public static void AICop_NoCopsInArea__Fii(CpuContext c, IMemory m)
{
        // Slot 213 lets a hook replace the area query; with no hook installed, the call falls
        // through to the `_Orig` routine.
        var hook = __HookSlots[213];
        if (hook != null) { hook(c, m); return; }
        AICop_NoCopsInArea__Fii_Orig(c, m);
}
}
