/*
 * Holds three flare routines that run on an emulated CPU context (registers, stack pointer and RA)
 * and on emulated memory. Each public entry looks up its numbered hook slot: if a replacement is
 * installed, only that runs; otherwise the matching _Orig body runs. Flare_Halo forwards its
 * arguments to Flare_Halo2, adding two stack arguments. Flare_2DSpike writes a 20-byte block at a
 * buffer cursor stored at a fixed address and links the block into a list through a table slot.
 * Whenever Pgxp.CpuTracking is on, each register and memory step is also reported to PgxpCpu, so
 * the two stay in step.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static unsafe partial class nfs4_nfs4
{
    [HookSlot(1447)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Flare_Halo__FP13DRender_tViewiiP8coorddefP15Draw_FlareCache(CpuContext c, IMemory m)
    {
        // A non-null slot fully replaces the default body, which is then never called, so a
        // replacement must do all of the work itself.
        var hook = __HookSlots[1447];
        if (hook != null) { hook(c, m); return; }
        Flare_Halo__FP13DRender_tViewiiP8coorddefP15Draw_FlareCache_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Flare_Halo__FP13DRender_tViewiiP8coorddefP15Draw_FlareCache_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        var s0 = c.SP;
        // Opens a 32-byte frame; the caller's first stack argument now lies at SP+48 (caller
        // SP+16).
        c.SP = (uint)((int)(c.SP) + -32);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-32, c.SP, s0);
        // Loads the caller's fifth argument so it can be passed on as the sixth.
        c.V0 = mem.ReadU32((uint)((int)(c.SP) + 48));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((int)(c.SP) + 48), c.V0);
        mem.WriteU32((uint)((int)(c.SP) + 24), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)((int)(c.SP) + 24), c.RA);
        // Builds Flare_Halo2's stack arguments: fifth is 0 and sixth is this routine's fifth,
        // while A0–A3 pass through unchanged.
        mem.WriteU32((uint)((int)(c.SP) + 16), 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)((int)(c.SP) + 16), 0u);
        mem.WriteU32((uint)((int)(c.SP) + 20), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)((int)(c.SP) + 20), c.V0);
        // RA is given the return address a real call would leave, so the callee and any tracking
        // see the expected value.
        c.RA = 2148330516u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148330516u);
        Flare_Halo2__FP13DRender_tViewiiP8coorddefT3P15Draw_FlareCache(c, m);
        // Restores the caller's RA, which the nested call overwrote, before the frame is released.
        c.RA = mem.ReadU32((uint)((int)(c.SP) + 24));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)((int)(c.SP) + 24), c.RA);
        var s1 = c.SP;
        c.SP = (uint)((int)(c.SP) + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, s1);
        return;
    }

    [HookSlot(1448)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Flare_2DSpike__FPlT0i(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[1448];
        if (hook != null) { hook(c, m); return; }
        Flare_2DSpike__FPlT0i_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Flare_2DSpike__FPlT0i_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        var s0 = c.SP;
        // An 8-byte scratch frame holds the two words read through the first two arguments,
        // because A0 and A1 are reused below.
        c.SP = (uint)((int)(c.SP) + -8);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-8, c.SP, s0);
        c.T0 = 528482304u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(8, 528482304u);
        var g0 = c.T0;
        c.T0 = c.T0 | 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(8, 8, (ushort)4, c.T0, g0);
        // A3 becomes 16711680|65535 = 16777215, so ANDing with it keeps only the low 24 bits; A1
        // below (4278190080) keeps only the top 8 bits.
        c.A3 = 16711680u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, 16711680u);
        var g1 = c.A3;
        c.A3 = c.A3 | 65535u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, (ushort)65535, c.A3, g1);
        c.V0 = mem.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
        var s1 = c.A2;
        // Slot index times 4 gives a byte offset into a table of 32-bit entries; for example,
        // index 3 gives offset 12.
        c.A2 = (uint)((int)(c.A2) << (int)(2&31));
        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 2, c.A2, s1);
        mem.WriteU32(c.SP, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP, c.V0);
        c.V0 = mem.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
        c.A1 = 4278190080u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, 4278190080u);
        mem.WriteU32((uint)((int)(c.SP) + 4), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)((int)(c.SP) + 4), c.V0);
        c.V0 = 528482304u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 528482304u);
        c.V0 = mem.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
        // A0 is the cursor word at the fixed address plus 4, so it points to where the new block
        // is written.
        c.A0 = mem.ReadU32(c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T0, c.A0);
        var a0 = c.A2;
        var b0 = c.V0;
        c.A2 = (uint)((int)(c.A2) + (int)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, a0, b0);
        c.V1 = mem.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
        c.V0 = mem.ReadU32(c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
        var a1 = c.V1;
        var b1 = c.A1;
        // The new block's first word keeps its own top byte and takes the low 24 bits from the
        // table entry, so it points where the slot pointed before.
        c.V1 = a1 & b1;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 5, c.V1, a1, b1);
        var a2 = c.V0;
        var b2 = c.A3;
        c.V0 = a2 & b2;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 7, c.V0, a2, b2);
        var a3 = c.V1;
        var b3 = c.V0;
        c.V1 = a3 | b3;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, a3, b3);
        mem.WriteU32(c.A0, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
        c.V0 = mem.ReadU32(c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
        var a4 = c.A0;
        var b4 = c.A3;
        // The slot then keeps its top byte and takes the block's low 24-bit address, which puts
        // the new block at the head of that slot's list.
        c.A3 = a4 & b4;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(7, 4, 7, c.A3, a4, b4);
        var a5 = c.V0;
        var b5 = c.A1;
        c.V0 = a5 & b5;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 5, c.V0, a5, b5);
        var a6 = c.V0;
        var b6 = c.A3;
        c.V0 = a6 | b6;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 7, c.V0, a6, b6);
        mem.WriteU32(c.A2, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2, c.V0);
        c.V1 = mem.ReadU32(c.GP + 4892u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 4892u, c.V1);
        var a7 = c.A0;
        // Moves the cursor past the 20-byte block, so the next call writes after it.
        c.V0 = (uint)((int)(c.A0) + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)20, c.V0, a7);
        mem.WriteU32(c.T0, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0, c.V0);
        c.V0 = 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, 4u);
        // Byte 3 is set to 4, the same as the count of words that follow the first one (offsets 4,
        // 8, 12, 16).
        mem.WriteU8((uint)((int)(c.A0) + 3), (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((int)(c.A0) + 3), 4u);
        c.V0 = 82u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, 82u);
        mem.WriteU32((uint)((int)(c.A0) + 12), 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)((int)(c.A0) + 12), 0u);
        // Word +4 comes from the global at GP+4892, and byte +7 then overwrites the top byte of
        // that word with 82.
        mem.WriteU32((uint)((int)(c.A0) + 4), c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)((int)(c.A0) + 4), c.V1);
        mem.WriteU8((uint)((int)(c.A0) + 7), (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((int)(c.A0) + 7), 82u);
        // Words +8 and +16 receive the values read earlier through the first and second arguments.
        c.V0 = mem.ReadU32(c.SP);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP, c.V0);
        mem.WriteU32((uint)((int)(c.A0) + 8), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)((int)(c.A0) + 8), c.V0);
        c.V0 = mem.ReadU32((uint)((int)(c.SP) + 4));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((int)(c.SP) + 4), c.V0);
        mem.WriteU32((uint)((int)(c.A0) + 16), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)((int)(c.A0) + 16), c.V0);
        var s1_1 = c.SP;
        c.SP = (uint)((int)(c.SP) + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)8, c.SP, s1_1);
        return;
    }

    [HookSlot(1449)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Flare_2DHalo__Fiiiii(CpuContext c, IMemory m)
    {
        // Same hook dispatch as the other entries: an installed replacement runs alone; otherwise
        // the default body runs.
        var hook = __HookSlots[1449];
        if (hook != null) { hook(c, m); return; }
        Flare_2DHalo__Fiiiii_Orig(c, m);
    }
}
