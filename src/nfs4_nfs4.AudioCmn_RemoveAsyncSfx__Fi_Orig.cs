/*
 * Frees slots in a table of 24-byte records that starts 520 bytes below 0x80110000; the loops here
 * walk it as 32 entries, and a word of -1 at offset 4 marks a slot as free. RemoveAsyncSfx frees
 * one slot by index: it passes the slot's offset-8 word to SNDbankremove and, when nonzero, its
 * offset-20 word to purgememadr. DeInit runs it over every index, and RemoveOldest picks one
 * in-use slot and frees it. Each public method runs the hook in its __HookSlots entry when one is
 * set, and its _Orig body otherwise. Arguments and results travel in CpuContext registers, with A0
 * in and V0 out.
 */
using System;
using System.Numerics;
using System.Runtime;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Frees the slot whose index is in A0. No range check is made here; the callers in this file
    /// pass 0 through 31.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AudioCmn_RemoveAsyncSfx__Fi_Orig(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // Opens a 32-byte frame and saves S0, S1 and RA, because the calls below overwrite RA and
        // the code still needs S0 and S1 after them.
        c.SP = (uint)c.SP - 32;
        // Each guarded PgxpCpu call repeats the operation just before it for PGXP tracking, naming
        // MIPS register numbers (29 is SP, 2 is V0, 4 is A0).
        if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-32, c.SP, c.SP + (uint)32);
        // Builds index*24 as ((A0<<1)+A0)<<3. Index 5 gives 10, then 15, then 120 bytes.
        c.V0 = c.A0 << 1;
        if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, (uint)c.V0, c.A0);
        uint prevV0 = c.V0;
        c.V0 = c.V0 + c.A0;
        if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, (uint)c.V0, prevV0, c.A0);
        prevV0 = c.V0;
        c.V0 = c.V0 << 3;
        if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, (uint)c.V0, prevV0);
        c.V1 = 2148597760;
        if(Pgxp.CpuTracking) PgxpCpu.Lui(3, (uint)c.V1);
        c.V1 = c.V1 - 520;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-520, (uint)c.V1, (uint)c.V1 + 520);
        mem.WriteU32(c.SP + 16, (uint)c.S0);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // S0 now points at the slot and stays valid across the calls, since S0 is callee-saved.
        c.S0 = c.V0 + c.V1;
        if(Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 3, (uint)c.S0, (uint)c.V0, (uint)c.V1);
        mem.WriteU32(c.SP + 24, (uint)c.RA);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
        mem.WriteU32(c.SP + 20, (uint)c.S1);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        c.V0 = mem.ReadU32(c.S0 + 4);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 4, (uint)c.V0);
        // S1 keeps -1 as the free marker across the calls for the same reason.
        c.S1 = uint.MaxValue;
        if(Pgxp.CpuTracking) PgxpCpu.Const(17, (uint)c.S1);
        // A slot already marked free at offset 4 is left unchanged.
        if (c.V0 != c.S1)
        {
            c.A0 = mem.ReadU32(c.S0 + 8);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 8, (uint)c.A0);
            // With -1 at offset 8, only the offset-4 marker is reset.
            if (c.A0 == c.S1)
            {
                c.V0 = uint.MaxValue;
                if(Pgxp.CpuTracking) PgxpCpu.Const(2, (uint)c.V0);
            } else {
                c.V0 = uint.MaxValue;
                if(Pgxp.CpuTracking) PgxpCpu.Const(2, (uint)c.V0);
                c.RA = 0x8007701C;
                if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // A0 still holds the offset-8 word here, so that word is what SNDbankremove
                // receives.
                SNDbankremove(c, m);
                c.A0 = mem.ReadU32(c.S0 + 20);
                if(Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 20, (uint)c.A0);
                if (c.A0 == 0)
                {
                    // Offset 8 is set to -1 on both paths, before any purge.
                    mem.WriteU32(c.S0 + 8, (uint)c.S1);
                    if(Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S0 + 8, c.S1);
                } else {
                    mem.WriteU32(c.S0 + 8, (uint)c.S1);
                    if(Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S0 + 8, c.S1);
                    c.RA = 0x80077034;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // A0 is the nonzero offset-20 word read above. Zeroing the field afterwards
                    // means a repeat call skips the purge.
                    purgememadr(c, m);
                    mem.WriteU32(c.S0 + 20, 0u);
                    if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 20, 0u);
                }
                // V0 is reloaded with -1 because the callees may have changed it. It then becomes
                // the free marker at offset 4.
                c.V0 = uint.MaxValue;
                if(Pgxp.CpuTracking) PgxpCpu.Const(2, (uint)c.V0);
            }
            mem.WriteU32(c.S0 + 4, (uint)c.V0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 4, (uint)c.V0);
        }
        // Restores the saved registers and releases the frame in reverse of the prologue.
        c.RA = mem.ReadU32(c.SP + 24);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, (uint)c.RA);
        c.S1 = mem.ReadU32(c.SP + 20);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, (uint)c.S1);
        c.S0 = mem.ReadU32(c.SP + 16);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, (uint)c.S0);
        c.SP = c.SP + 32;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, (uint)c.SP, (uint)c.SP - 32);
    }
    /// <summary>
    /// Runs the hook in slot 501 instead of the body when one is set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(501)]
    public static void AudioCmn_DeInitAsyncSfx__Fv(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory>? hook = __HookSlots[501];
        if (hook != null) { hook(c, m); return; }
        AudioCmn_DeInitAsyncSfx__Fv_Orig(c, m);
    }

    /// <summary>
    /// Frees slots 0 through 31 in order through the hookable RemoveAsyncSfx wrapper, so a hook on
    /// that method also applies here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AudioCmn_DeInitAsyncSfx__Fv_Orig(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP = (uint)c.SP - 24;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, c.SP + (uint)24);
        mem.WriteU32(c.SP + 16, (uint)c.S0);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // The index lives in S0 so that it survives each call.
        c.S0 = 0;
        if(Pgxp.CpuTracking) PgxpCpu.Move(16, 0, (uint)c.S0);
        mem.WriteU32(c.SP + 20, (uint)c.RA);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        do {
            // Polls interrupts once per pass so that they are serviced during the loop.
            Interrupts.Poll(c, m);
            c.A0 = c.S0;
            if(Pgxp.CpuTracking) PgxpCpu.Move(4, 16, (uint)c.A0);
            c.RA = 0x8007706C;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AudioCmn_RemoveAsyncSfx__Fi(c, m);
            c.S0 = c.S0 + 1;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, (uint)c.S0, (uint)c.S0 - 1);
            // The signed compare against 32 ends the loop after index 31.
            c.V0 = ((int)c.S0 < 32) ? 1u : 0u;
            if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)32, (uint)c.V0, (uint)c.S0);
        } while (c.V0 != 0);
        c.RA = mem.ReadU32(c.SP + 20);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, (uint)c.RA);
        c.S0 = mem.ReadU32(c.SP + 16);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, (uint)c.S0);
        c.SP = c.SP + 24;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, (uint)c.SP, (uint)c.SP - 24);
    }
    /// <summary>
    /// Runs the hook in slot 502 instead of the body when one is set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(502)]
    public static void AudioCmn_RemoveOldestAsyncSfx__Fi(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory>? hook = __HookSlots[502];
        if (hook != null) { hook(c, m); return; }
        AudioCmn_RemoveOldestAsyncSfx__Fi_Orig(c, m);
    }

    /// <summary>
    /// Chooses one in-use slot, frees it, and returns its index in V0, or -1 when no slot
    /// qualifies. The threshold used by the second pass arrives in A0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AudioCmn_RemoveOldestAsyncSfx__Fi_Orig(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP = (uint)c.SP - 24;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, c.SP + (uint)24);
        mem.WriteU32(c.SP + 16, (uint)c.S0);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.S0 = uint.MaxValue;
        if(Pgxp.CpuTracking) PgxpCpu.Const(16, (uint)c.S0);
        c.A3 = 0;
        if(Pgxp.CpuTracking) PgxpCpu.Move(7, 0, (uint)c.A3);
        c.T0 = c.S0;
        if(Pgxp.CpuTracking) PgxpCpu.Move(8, 16, (uint)c.T0);
        // Reads the global word at 0x80120000 - 3224 and later subtracts 16 from it, giving the
        // first-pass cutoff in V1.
        c.V0 = 2148663296;
        if(Pgxp.CpuTracking) PgxpCpu.Lui(2, (uint)c.V0);
        c.V1 = mem.ReadU32(c.V0 - 3224);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 3224, (uint)c.V1);
        c.V0 = 2148597760;
        if(Pgxp.CpuTracking) PgxpCpu.Lui(2, (uint)c.V0);
        c.A2 = c.V0 - 520;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, (short)-520, (uint)c.A2, (uint)c.V0);
        mem.WriteU32(c.SP + 20, (uint)c.RA);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        c.V1 = c.V1 - 16;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-16, (uint)c.V1, (uint)c.V1 + 16);
        // The first pass keeps the in-use slot with the smallest signed offset-12 word below the
        // cutoff. With a global value of 100 the cutoff is 84. For words 90, 50 and 70 at slots 0,
        // 1 and 2, slot 0 is skipped, slot 1 wins and lowers the cutoff to 50, and slot 2 fails,
        // so S0 ends at 1.
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = ((int)c.A3 < 32) ? 1u : 0u;
            if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 7, (short)32, (uint)c.V0, (uint)c.A3);
            if (c.V0 == 0)
            {
                c.V0 = uint.MaxValue;
                if(Pgxp.CpuTracking) PgxpCpu.Const(2, (uint)c.V0);
                break;
            }
            c.V0 = uint.MaxValue;
            if(Pgxp.CpuTracking) PgxpCpu.Const(2, (uint)c.V0);
            c.V0 = mem.ReadU32(c.A2 + 4);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 4, (uint)c.V0);
            if (c.V0 != c.T0)
            {
                c.A1 = mem.ReadU32(c.A2 + 12);
                if(Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A2 + 12, (uint)c.A1);
                // Because the compare is strictly less-than, a tie keeps the lower index.
                c.V0 = ((int)c.A1 < (int)c.V1) ? 1u : 0u;
                if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 3, (uint)c.V0, (uint)c.A1, (uint)c.V1);
                if (c.V0 != 0)
                {
                    c.V1 = c.A1;
                    if(Pgxp.CpuTracking) PgxpCpu.Move(3, 5, (uint)c.V1);
                    c.S0 = c.A3;
                    if(Pgxp.CpuTracking) PgxpCpu.Move(16, 7, (uint)c.S0);
                }
            }
            c.A2 = c.A2 + 24;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)24, (uint)c.A2, (uint)c.A2 - 24);
            c.A3 = c.A3 + 1;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)1, (uint)c.A3, (uint)c.A3 - 1);
        }
        // The second pass runs only when the first pass found nothing.
        if (c.S0 != c.V0)
        {
            c.A1 = 0;
            if(Pgxp.CpuTracking) PgxpCpu.Move(5, 0, (uint)c.A1);
        }
        else
        {
            c.A1 = 0;
            if(Pgxp.CpuTracking) PgxpCpu.Move(5, 0, (uint)c.A1);
            c.A2 = c.V0;
            if(Pgxp.CpuTracking) PgxpCpu.Move(6, 2, (uint)c.A2);
            c.V0 = 2148597760;
            if(Pgxp.CpuTracking) PgxpCpu.Lui(2, (uint)c.V0);
            c.V1 = c.V0 - 520;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)-520, (uint)c.V1, (uint)c.V0);
            // The threshold A0 stays fixed, and S0 is overwritten on each match, so the last
            // in-use slot whose signed offset-0 word is below A0 wins. With A0 of 10 and words 5
            // at slot 3 and 8 at slot 7, S0 ends at 7.
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = ((int)c.A1 < 32) ? 1u : 0u;
                if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, (short)32, (uint)c.V0, (uint)c.A1);
                if (c.V0 == 0)
                {
                    break;
                }
                c.V0 = mem.ReadU32(c.V1 + 4);
                if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4, (uint)c.V0);
                if (c.V0 != c.A2)
                {
                    c.V0 = mem.ReadU32(c.V1);
                    if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, (uint)c.V0);
                    uint prevV0 = c.V0;
                    c.V0 = ((int)c.V0 < (int)c.A0) ? 1u : 0u;
                    if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, (uint)c.V0, prevV0, c.A0);
                    if (c.V0 != 0)
                    {
                        c.S0 = c.A1;
                        if(Pgxp.CpuTracking) PgxpCpu.Move(16, 5, (uint)c.S0);
                    }
                }
                c.V1 = c.V1 + 24;
                if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)24, (uint)c.V1, (uint)c.V1 - 24);
                c.A1 = c.A1 + 1;
                if(Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, (uint)c.A1, (uint)c.A1 - 1);
            }
        }
        // If S0 is still -1, nothing is freed and -1 is returned.
        if ((int)c.S0 < 0)
        {
            c.V0 = c.S0;
            if(Pgxp.CpuTracking) PgxpCpu.Move(2, 16, (uint)c.V0);
        }
        else
        {
            c.V0 = c.S0;
            if(Pgxp.CpuTracking) PgxpCpu.Move(2, 16, (uint)c.V0);
            c.A0 = c.S0;
            if(Pgxp.CpuTracking) PgxpCpu.Move(4, 16, (uint)c.A0);
            c.RA = 0x80077160;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Frees the slot through the hookable wrapper. V0 is then reset to the index because
            // the call may change it.
            AudioCmn_RemoveAsyncSfx__Fi(c, m);
            c.V0 = c.S0;
            if(Pgxp.CpuTracking) PgxpCpu.Move(2, 16, (uint)c.V0);
        }
        c.RA = mem.ReadU32(c.SP + 20);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, (uint)c.RA);
        c.S0 = mem.ReadU32(c.SP + 16);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, (uint)c.S0);
        c.SP = c.SP + 24;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, (uint)c.SP, (uint)c.SP - 24);
    }
    /// <summary>
    /// Runs the hook in slot 503 when one is set, and func_80077174_Orig otherwise.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(503)]
    public static void func_80077174(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory>? hook = __HookSlots[503];
        if (hook != null) { hook(c, m); return; }
        func_80077174_Orig(c, m);
    }
}
