/*
 * Scans a table of 32 records, each 24 bytes, for a record whose first two words match the first
 * two arguments and whose third word is still unused (0xFFFFFFFF), then tries to load a sound bank
 * into it. Before loading, it frees older async sound effects until enough sound memory is free
 * for the requested size. The bank is then added and its header copied into reserved memory. If
 * any step fails, the partial bank is removed and the record is reset. The hook wrapper below
 * either runs a registered hook for slot 504 or falls back to its own _Orig routine. Every
 * register or memory step is mirrored to PgxpCpu when Pgxp.CpuTracking is on.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{

    /// <summary>
    /// Arguments arrive in A0 (record key compared at +0), A1 (key compared at +4, written back on
    /// success), A2 (passed to SNDbankadd) and A3 (required free size; zero means no load is
    /// attempted). Callee-saved registers S0–S6 and RA are saved in a 56-byte frame and restored
    /// before return. The frame word at SP+16 is scratch shared by the memory query and the
    /// bank-add result.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80077174_Orig(CpuContext c, IMemory memory)
    {
        var m = (PSMemory)memory;
        uint ea;
        uint vaddr;
        // Opens the 56-byte frame, since adding 4294967240 wraps to SP - 56; the matching +56 at
        // the end must stay in step with this.
        ea = c.SP;
        c.SP = unchecked(c.SP + 4294967240u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(4294967240u & 0xFFFF)), c.SP, ea); }
        vaddr = unchecked(c.SP + 32u);
        m.WriteU32(vaddr, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, unchecked(c.SP + 32u), c.S2); }
        // Each argument is moved into a callee-saved register right after that register's old
        // value is saved, so the values survive the calls made below.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 4, c.S2); }
        vaddr = unchecked(c.SP + 40u);
        m.WriteU32(vaddr, c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, unchecked(c.SP + 40u), c.S4); }
        c.S4 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 5, c.S4); }
        vaddr = unchecked(c.SP + 44u);
        m.WriteU32(vaddr, c.S5);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, unchecked(c.SP + 44u), c.S5); }
        c.S5 = c.A2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 6, c.S5); }
        vaddr = unchecked(c.SP + 36u);
        m.WriteU32(vaddr, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, unchecked(c.SP + 36u), c.S3); }
        c.S3 = c.A3;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 7, c.S3); }
        // V1 counts the records scanned, from 0 up to 32.
        c.V1 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
        vaddr = unchecked(c.SP + 28u);
        m.WriteU32(vaddr, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, unchecked(c.SP + 28u), c.S1); }
        // S1 holds 0xFFFFFFFF, which serves both as the "unused" marker in a record's +8 word and
        // as the stop value returned by the removal call.
        c.S1 = unchecked(0u - 1u);
        if (Pgxp.CpuTracking) { PgxpCpu.Const(17, c.S1); }
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        vaddr = unchecked(c.SP + 48u);
        m.WriteU32(vaddr, c.S6);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, unchecked(c.SP + 48u), c.S6); }
        uint addr_51 = c.V0;
        // S6 points to a fixed block; only its word at +4 is read later, to stamp a loaded
        // record's +12 field.
        c.S6 = unchecked(c.V0 - 3228u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(22, 2, (short)(-3228), c.S6, addr_51); }
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        vaddr = unchecked(c.SP + 24u);
        m.WriteU32(vaddr, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, unchecked(c.SP + 24u), c.S0); }
        uint addr_56 = c.V0;
        // S0 walks the 24-byte records, starting at this fixed base and advancing 24 bytes per
        // iteration.
        c.S0 = unchecked(c.V0 - 520u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 2, (short)(-520), c.S0, addr_56); }
        vaddr = unchecked(c.SP + 52u);
        m.WriteU32(vaddr, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, unchecked(c.SP + 52u), c.RA); }
        while (true)
        {
            // Polled once per record so pending interrupts are serviced during the scan.
            Interrupts.Poll(c, memory);
            c.V0 = m.ReadU32(c.S0 + 4u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 4u, c.V0); }
            // A record qualifies only if, in this order, +4 equals A1, +0 equals A0, and +8 is
            // still 0xFFFFFFFF; any mismatch falls through to the next record.
            if (c.S4 == c.V0)
            {
                c.V0 = m.ReadU32(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0, c.V0); }
                if (c.S2 == c.V0)
                {
                    c.V0 = m.ReadU32(c.S0 + 8u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 8u, c.V0); }
                    if (c.V0 == c.S1)
                    {
                        // loaded is set only once the header copy has succeeded; every other
                        // outcome, including A3 == 0, ends in the reset below.
                        bool loaded = false;
                        if (c.S3 != 0u)
                        {
                            bool fits = false;
                            do
                            {
                                // Retry loop: query free memory, and if it is too small, evict the
                                // oldest async effect for key A0 and try again.
                                Interrupts.Poll(c, memory);
                                uint daddr_0 = c.SP;
                                // SNDmemlargestunused receives SP+16, a frame slot, as its A0
                                // argument.
                                c.A0 = unchecked(c.SP + 16u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, daddr_0); }
                                c.RA = 2147971584u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                SNDmemlargestunused(c, memory);
                                uint addr_60 = c.V0;
                                // A 4096-byte margin is taken off the largest free block before
                                // comparing. For example, a 20480 result leaves 16384, which is
                                // enough for a request of 16000, while 10000 leaves 5904, which is
                                // not.
                                c.V0 = unchecked(c.V0 - 4096u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-4096), c.V0, addr_60); }
                                uint t70 = c.V0;
                                uint t71 = c.S3;
                                // The comparison is signed, so a result below 4096 turns negative
                                // and always counts as too small.
                                c.V0 = (uint)((int)t70 < (int)t71 ? 1 : 0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 19, c.V0, t70, t71); }
                                if (c.V0 == 0u)
                                {
                                    uint daddr_1 = c.S0;
                                    // On success A0 is set to the address of the record's +8 word,
                                    // which is passed to SNDbankadd.
                                    c.A0 = unchecked(c.S0 + 8u);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, (short)8, c.A0, daddr_1); }
                                    fits = true;
                                    break;
                                }
                                uint daddr_2 = c.S0;
                                c.A0 = unchecked(c.S0 + 8u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, (short)8, c.A0, daddr_2); }
                                // The record address just placed in A0 is overwritten at once, so
                                // the eviction call receives key A0 as its argument.
                                c.A0 = c.S2;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                                c.RA = 2147971608u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                AudioCmn_RemoveOldestAsyncSfx__Fi(c, memory);
                            } while (c.V0 != c.S1);
                            if (fits)
                            {
                                c.A1 = c.S5;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 21, c.A1); }
                                c.RA = 2147971632u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                SNDbankadd(c, memory);
                                // The bank is kept only when SNDbankadd returns 7. Any other value
                                // still goes to SP+16, so the cleanup path can decide whether to
                                // call SNDbankremove.
                                c.V1 = 7u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                                if (c.V0 != c.V1)
                                {
                                    vaddr = unchecked(c.SP + 16u);
                                    m.WriteU32(vaddr, c.V0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16u, c.V0); }
                                }
                                else
                                {
                                    vaddr = unchecked(c.SP + 16u);
                                    m.WriteU32(vaddr, c.V0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16u, c.V0); }
                                    // The header size of the bank identified by the record's +8
                                    // word becomes the size argument of reservememadr, with 16
                                    // passed as the third argument.
                                    c.A0 = m.ReadU32(c.S0 + 8u);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 8u, c.A0); }
                                    c.RA = 2147971656u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                    SNDbankheadersize(c, memory);
                                    c.A0 = 2148794368u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                                    uint addr_103 = c.A0;
                                    c.A0 = unchecked(c.A0 - 9872u);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)(-9872), c.A0, addr_103); }
                                    c.A1 = c.V0;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }
                                    c.A2 = 16u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                                    c.RA = 2147971676u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                    reservememadr(c, memory);
                                    // The reservememadr result is stored in the record's +20 word
                                    // on both branches, so a zero result is recorded before the
                                    // failure path runs.
                                    if (c.V0 == 0u)
                                    {
                                        vaddr = unchecked(c.S0 + 20u);
                                        m.WriteU32(vaddr, c.V0);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 20u, c.V0); }
                                    }
                                    else
                                    {
                                        vaddr = unchecked(c.S0 + 20u);
                                        m.WriteU32(vaddr, c.V0);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 20u, c.V0); }
                                        // The header is copied into the new block. The record is
                                        // then committed by writing key A1 at +4 and the word from
                                        // S6+4 at +12.
                                        c.A1 = m.ReadU32(c.S0 + 8u);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 8u, c.A1); }
                                        c.A0 = c.V0;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
                                        c.RA = 2147971696u;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                        SNDbankheadercopy(c, memory);
                                        vaddr = unchecked(c.S0 + 4u);
                                        m.WriteU32(vaddr, c.S4);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.S0 + 4u, c.S4); }
                                        c.V0 = m.ReadU32(c.S6 + 4u);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S6 + 4u, c.V0); }
                                        vaddr = unchecked(c.S0 + 12u);
                                        m.WriteU32(vaddr, c.V0);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 12u, c.V0); }
                                        loaded = true;
                                    }
                                }
                                // Failure path after a fitting add: a non-7 add result or a zero
                                // reservation ends up here.
                                if (!loaded)
                                {
                                    c.V0 = 2u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                    // A message is printed through puts only when key A0 equals 2.
                                    // On the other branch only the upper half of the string
                                    // address is loaded, and no print happens.
                                    if (c.S2 != c.V0)
                                    {
                                        c.A0 = 2147811328u;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                                    }
                                    else
                                    {
                                        c.A0 = 2147811328u;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                                        uint addr_140 = c.A0;
                                        c.A0 = unchecked(c.A0 + 24224u);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)24224, c.A0, addr_140); }
                                        c.RA = 2147971732u;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                        puts(c, memory);
                                    }
                                    // SNDbankheadersize is called again here, but its return value
                                    // is not used.
                                    c.A0 = m.ReadU32(c.S0 + 8u);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 8u, c.A0); }
                                    c.RA = 2147971744u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                    SNDbankheadersize(c, memory);
                                    // SP+16 holds the SNDbankadd result. SNDbankremove runs only
                                    // when that result is non-negative as a signed value.
                                    c.V0 = m.ReadU32(c.SP + 16u);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 16u, c.V0); }
                                    if ((int)c.V0 >= 0)
                                    {
                                        c.A0 = m.ReadU32(c.S0 + 8u);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 8u, c.A0); }
                                        c.RA = 2147971772u;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                        SNDbankremove(c, memory);
                                    }
                                }
                            }
                        }
                        // Reset on any failure, and also when A3 is 0: +8 and +4 are both set to
                        // 0xFFFFFFFF. The scan then stops without checking later records.
                        if (!loaded)
                        {
                            m.WriteU32(c.S0 + 8u, c.S1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.S0 + 8u, c.S1); }
                            m.WriteU32(c.S0 + 4u, c.S1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.S0 + 4u, c.S1); }
                        }
                        break;
                    }
                }
            }
            uint countof_23 = c.V1;
            // After 32 records (V1 reaching 32) the scan ends with no match. S0 is advanced on
            // that exit too, but is restored from the frame right after.
            c.V1 = unchecked(c.V1 + 1u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)1, c.V1, countof_23); }
            uint t123 = c.V1;
            c.V0 = (uint)((int)t123 < 32 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, (short)32, c.V0, t123); }
            if (c.V0 == 0u)
            {
                uint daddr_4 = c.S0;
                c.S0 = unchecked(c.S0 + 24u);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)24, c.S0, daddr_4); }
                break;
            }
            uint daddr_3 = c.S0;
            c.S0 = unchecked(c.S0 + 24u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)24, c.S0, daddr_3); }
        }
        // Restores RA and S0–S6 from the same frame offsets used in the prologue, then releases
        // the 56 bytes.
        c.RA = m.ReadU32(c.SP + 52u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 52u, c.RA); }
        c.S6 = m.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 48u, c.S6); }
        c.S5 = m.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 44u, c.S5); }
        c.S4 = m.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 40u, c.S4); }
        c.S3 = m.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 36u, c.S3); }
        c.S2 = m.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 32u, c.S2); }
        c.S1 = m.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 28u, c.S1); }
        c.S0 = m.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 24u, c.S0); }
        ea = c.SP;
        c.SP = unchecked(c.SP + 56u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)56, c.SP, ea); }
    }

    /// <summary>
    /// Entry point registered as hook slot 504.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(504)]
    public static void AudioCmn_GetAsyncSfx__Fiib(CpuContext c, IMemory m)
    {
        // A non-null hook fully replaces the default routine; it is responsible for the CPU state
        // the caller expects.
        var hook = __HookSlots[504];
        if (hook != null) { hook(c, m); return; }
        AudioCmn_GetAsyncSfx__Fiib_Orig(c, m);
    }
}
