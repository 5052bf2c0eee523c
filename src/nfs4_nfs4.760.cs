/*
 * Guest HUD routines that work on emulated memory through PSMemory, taking arguments in A0 and A1
 * and handing back the S registers, SP and RA unchanged. Each hooked entry point looks up a
 * delegate in __HookSlots and, if one is registered, runs it instead of the matching _Orig body.
 * The routines share memory state. Hud_Reset zeroes the GP+5068 word that Hud_BTC_QuitOut tests,
 * the two halfword counters at 0x80140000-5004 that QuitOut advances, and the GP+6388 word that
 * Hud_BTC_BonusTime sets. Every register or memory step is also reported to PgxpCpu, but only
 * while Pgxp.CpuTracking is on.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
using static RecompOne.Runtime.Memory.PSMemory;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Reads the word at 0x80140000-6440. When it is below 2 as a signed value, zeroes the two
    /// 16-bit counters at 0x80140000-5004 and the byte at 0x80140000-1192. On both paths it then
    /// zeroes five GP-relative words. Example: a stored 5 skips straight to the GP stores, while -1
    /// takes the clearing path because the compare is signed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Hud_Reset__Fv_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint prev;
        // 0x80140000, the base from which the negative offsets in these routines are taken.
        c.V0 = 2148794368u;
        if (Pgxp.CpuTracking)
        {
            // PgxpCpu takes register numbers in MIPS numbering: 2 is V0, 3 V1, 4 A0, 5 A1, 16 to
            // 19 S0 to S3, 29 SP and 31 RA.
            PgxpCpu.Lui(2, c.V0);
        }
        c.V0 = mem.ReadU32(c.V0 - 6440u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V0 - 6440u, c.V0);
        }
        prev = c.V0;
        // V0 becomes 1 only if the loaded value is less than 2, and it serves just as the branch
        // condition.
        c.V0 = ((int)c.V0 < 2) ? 1u : 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Slti(2, 2, 2, c.V0, prev);
        }
        if (c.V0 == 0u)
        {
            // A0 is set to 0 on this path as well, so it is 0 on entry to the GP stores unless the
            // loop below leaves it at 2.
            c.A0 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 0, c.A0);
            }
        }
        else
        {
            c.A0 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 0, c.A0);
            }
            c.A1 = 2148794368u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(5, c.A1);
            }
            c.V1 = 2148794368u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            prev = c.V1;
            // V1 points at 0x80140000-5004, the per-slot halfword counters that Hud_BTC_QuitOut
            // reads and increments.
            c.V1 = (uint)((int)c.V1 + -5004);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, -5004, c.V1, prev);
            }
            while (true)
            {
                // Polled at the top of every pass so that pending guest interrupts can be serviced
                // while the loop runs.
                Interrupts.Poll(c, m);
                mem.WriteU16(c.V1 + 0u, (ushort)0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(0, c.V1, 0u);
                }
                prev = c.V1;
                c.V1 = (uint)((int)c.V1 + 2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, 2, c.V1, prev);
                }
                prev = c.A0;
                c.A0 = (uint)((int)c.A0 + 1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, 1, c.A0, prev);
                }
                prev = c.A0;
                // The loop runs for A0 = 0 and 1. After the second pass A0 is 2, the test fails,
                // and exactly two halfwords (-5004 and -5002) have been zeroed.
                c.V0 = ((int)c.A0 < 2) ? 1u : 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 4, 2, c.V0, prev);
                }
                if (c.V0 == 0u)
                {
                    break;
                }
                // The byte is zeroed on the pass that continues, and the store after the break
                // zeroes it on the final pass, so it is written once per pass. The Pgxp call drops
                // any tracked value for that address instead of recording a register store.
                mem.WriteU8(c.A1 - 1192u, (byte)0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.A1 - 1192u, 0u);
                }
            }
            mem.WriteU8(c.A1 - 1192u, (byte)0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.A1 - 1192u, 0u);
            }
        }
        // These stores run on both branches. A nonzero GP+5068 makes Hud_BTC_QuitOut skip its
        // table work, and GP+6388 is where Hud_BTC_BonusTime keeps its argument. GP+6392, which
        // BonusTime also writes, is left as it is.
        mem.WriteU32(c.GP + 6388u, 0u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.GP + 6388u, 0u);
        }
        mem.WriteU32(c.GP + 5068u, 0u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.GP + 5068u, 0u);
        }
        mem.WriteU32(c.GP + 6404u, 0u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.GP + 6404u, 0u);
        }
        mem.WriteU32(c.GP + 6408u, 0u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.GP + 6408u, 0u);
        }
        mem.WriteU32(c.GP + 6396u, 0u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.GP + 6396u, 0u);
        }
    }
    /// <summary>
    /// Hook slot 1543: a registered delegate replaces the body completely; otherwise
    /// Hud_BTC_QuitOut__Fv_Orig runs with the same context and memory.
    /// </summary>
    [HookSlot(1543)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Hud_BTC_QuitOut__Fv(CpuContext c, IMemory m)
    {
        var _dispatch = __HookSlots[1543];
        if (_dispatch != null) { _dispatch(c, m); return; }
        Hud_BTC_QuitOut__Fv_Orig(c, m);
    }
    /// <summary>
    /// When the GP+5068 word is zero, formats one 16-byte record with sprintf for each of two slots
    /// into a table at 0x80120000+7856, then advances each slot's counter. When the word is
    /// nonzero, it only builds and tears down its stack frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Hud_BTC_QuitOut__Fv_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint prev, lhs, rhs;
        c.V0 = mem.ReadU32(c.GP + 5068u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.GP + 5068u, c.V0);
        }
        prev = c.SP;
        // Sets up a 40-byte frame and saves RA and S0 to S3. The loop keeps its state in S
        // registers that must survive the sprintf call and be handed back to the caller unchanged.
        c.SP = (uint)((int)c.SP + -40);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, -40, c.SP, prev);
        }
        mem.WriteU32(c.SP + 32u, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 32u, c.RA);
        }
        mem.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        }
        mem.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        }
        mem.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        }
        // Both branches save S0, so the shared epilogue can restore it whichever path ran.
        if (c.V0 != 0u)
        {
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }
        }
        else
        {
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }
            c.S2 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(18, 0, c.S2);
            }
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            prev = c.V0;
            // S3 holds the table base, S2 the slot index (0 or 1), and S1 the byte offset of the
            // slot's row, which grows by 160 per slot.
            c.S3 = (uint)((int)c.V0 + 7856);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(19, 2, 7856, c.S3, prev);
            }
            c.S1 = c.S2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(17, 18, c.S1);
            }
            while (true)
            {
                Interrupts.Poll(c, m);
                prev = c.S2;
                // S0 = 0x80140000-5004 + slot*2, the address of this slot's 16-bit counter.
                c.S0 = (uint)((int)c.S2 << 1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(16, 18, 1, c.S0, prev);
                }
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 + -5004);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, -5004, c.V0, prev);
                }
                lhs = c.S0;
                rhs = c.V0;
                c.S0 = (uint)((int)lhs + (int)rhs);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(16, 16, 2, c.S0, lhs, rhs);
                }
                c.A1 = 2148794368u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(5, c.A1);
                }
                // The counter is read as a signed 16-bit value and selects the next free 16-byte
                // record in the row.
                c.A0 = (uint)(short)mem.ReadU16(c.S0 + 0u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(4, c.S0, c.A0);
                }
                prev = c.A1;
                // A1, sprintf's second argument, is 0x80140000-1192, the same address whose byte
                // Hud_Reset zeroes.
                c.A1 = (uint)((int)c.A1 + -1192);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(5, 5, -1192, c.A1, prev);
                }
                prev = c.A0;
                // The destination is counter*16 + table base + row offset. Example: slot 1 with
                // counter 3 gives S3 + 48 + 160 = S3 + 208.
                c.A0 = (uint)((int)c.A0 << 4);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(4, 4, 4, c.A0, prev);
                }
                lhs = c.A0;
                rhs = c.S3;
                c.A0 = (uint)((int)lhs + (int)rhs);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(4, 4, 19, c.A0, lhs, rhs);
                }
                lhs = c.S1;
                rhs = c.A0;
                c.A0 = (uint)((int)lhs + (int)rhs);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(4, 17, 4, c.A0, lhs, rhs);
                }
                // RA is loaded with a fixed guest return address, as a jump-and-link would, before
                // sprintf is called directly.
                c.RA = 2148377744u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                sprintf(c, m);
                // After the call the counter is read again and the record address rebuilt. Only
                // the S registers are relied on to hold across sprintf, not V0 or A0.
                c.V0 = (uint)(short)mem.ReadU16(c.S0 + 0u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.S0, c.V0);
                }
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 << 4);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 2, 4, c.V0, prev);
                }
                lhs = c.V0;
                rhs = c.S1;
                c.V0 = (uint)((int)lhs + (int)rhs);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 17, c.V0, lhs, rhs);
                }
                lhs = c.V0;
                rhs = c.S3;
                c.V0 = (uint)((int)lhs + (int)rhs);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 19, c.V0, lhs, rhs);
                }
                // Zeroes the word at offset 12 of the new record; in the example above that is S3
                // + 220. The next store zeroes offset 8, at S3 + 216.
                mem.WriteU32(c.V0 + 12u, 0u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.V0 + 12u, 0u);
                }
                c.V0 = (uint)(short)mem.ReadU16(c.S0 + 0u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.S0, c.V0);
                }
                prev = c.S2;
                // S2 is advanced here, ahead of the loop test; the record address computed just
                // after still uses only S0, S1 and S3.
                c.S2 = (uint)((int)c.S2 + 1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(18, 18, 1, c.S2, prev);
                }
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 << 4);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 2, 4, c.V0, prev);
                }
                lhs = c.V0;
                rhs = c.S1;
                c.V0 = (uint)((int)lhs + (int)rhs);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 17, c.V0, lhs, rhs);
                }
                lhs = c.V0;
                rhs = c.S3;
                c.V0 = (uint)((int)lhs + (int)rhs);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 19, c.V0, lhs, rhs);
                }
                mem.WriteU32(c.V0 + 8u, 0u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.V0 + 8u, 0u);
                }
                // This read is unsigned, but only the low 16 bits are written back, so the stored
                // counter matches a signed increment: 3 becomes 4, and 0xFFFF wraps to 0.
                c.V0 = mem.ReadU16(c.S0 + 0u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.S0, c.V0);
                }
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 + 1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, 1, c.V0, prev);
                }
                mem.WriteU16(c.S0 + 0u, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.S0, c.V0);
                }
                prev = c.S2;
                // The loop stops after slot 1. S1 moves on by 160 only when the loop continues,
                // plus once after the break, and that last value is discarded when S1 is restored.
                c.V0 = ((int)c.S2 < 2) ? 1u : 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 18, 2, c.V0, prev);
                }
                if (c.V0 == 0u)
                {
                    break;
                }
                prev = c.S1;
                c.S1 = (uint)((int)c.S1 + 160);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(17, 17, 160, c.S1, prev);
                }
            }
            prev = c.S1;
            c.S1 = (uint)((int)c.S1 + 160);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(17, 17, 160, c.S1, prev);
            }
        }
        // The epilogue reloads RA and S3 to S0 from the frame and releases the 40 bytes, so the
        // caller sees its saved registers and SP as they were on entry.
        c.RA = mem.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 32u, c.RA);
        }
        c.S3 = mem.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        }
        c.S2 = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        }
        c.S1 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        }
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        }
        prev = c.SP;
        c.SP = (uint)((int)c.SP + 40);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 40, c.SP, prev);
        }
    }
    /// <summary>
    /// Hook slot 1544: a registered delegate runs instead of Hud_BTC_BonusTime__Fl_Orig.
    /// </summary>
    [HookSlot(1544)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Hud_BTC_BonusTime__Fl(CpuContext c, IMemory m)
    {
        var _dispatch = __HookSlots[1544];
        if (_dispatch != null) { _dispatch(c, m); return; }
        Hud_BTC_BonusTime__Fl_Orig(c, m);
    }
    /// <summary>
    /// Stores the argument A0 at GP+6388 and a snapshot of the word at 0x80140000-4212 at GP+6392.
    /// Later changes to that source word are not reflected in the copy.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Hud_BTC_BonusTime__Fl_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 2148794368u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // The source word is loaded before either store, so GP+6392 gets its value as it stood on
        // entry.
        c.V0 = mem.ReadU32(c.V0 - 4212u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V0 - 4212u, c.V0);
        }
        mem.WriteU32(c.GP + 6388u, c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(4, c.GP + 6388u, c.A0);
        }
        mem.WriteU32(c.GP + 6392u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.GP + 6392u, c.V0);
        }
    }
    /// <summary>
    /// Hook slot 1545: a registered delegate runs instead of Hud_Perp_OverlayOn__Fii_Orig.
    /// </summary>
    [HookSlot(1545)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Hud_Perp_OverlayOn__Fii(CpuContext c, IMemory m)
    {
        var _dispatch = __HookSlots[1545];
        if (_dispatch != null) { _dispatch(c, m); return; }
        Hud_Perp_OverlayOn__Fii_Orig(c, m);
    }
    /// <summary>
    /// Writes 1 to entry A0 of the word array at 0x80140000-3776 and writes A1 to entry A0 of the
    /// array at 0x80140000-3768, both indexed by A0*4. Example: A0=1, A1=7 writes 1 at
    /// 0x80140000-3772 and 7 at 0x80140000-3764.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Hud_Perp_OverlayOn__Fii_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint prev, lhs, rhs;
        prev = c.A0;
        // The index is scaled by 4 because both arrays hold 32-bit words.
        c.A0 = (uint)((int)c.A0 << 2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(4, 4, 2, c.A0, prev);
        }
        c.V0 = 2148794368u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        prev = c.V0;
        c.V0 = (uint)((int)c.V0 + -3776);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 2, -3776, c.V0, prev);
        }
        lhs = c.A0;
        rhs = c.V0;
        c.V0 = (uint)((int)lhs + (int)rhs);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 4, 2, c.V0, lhs, rhs);
        }
        c.V1 = 1u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(3, c.V1);
        }
        mem.WriteU32(c.V0 + 0u, c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(3, c.V0 + 0u, c.V1);
        }
        c.V0 = 2148794368u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        prev = c.V0;
        c.V0 = (uint)((int)c.V0 + -3768);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 2, -3768, c.V0, prev);
        }
        lhs = c.A0;
        rhs = c.V0;
        // A0 still holds the scaled index from above, so the same entry number is used in the
        // second array.
        c.A0 = (uint)((int)lhs + (int)rhs);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(4, 4, 2, c.A0, lhs, rhs);
        }
        mem.WriteU32(c.A0 + 0u, c.A1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(5, c.A0 + 0u, c.A1);
        }
    }
    /// <summary>
    /// Hook slot 1546: a registered delegate runs instead of Hud_Perp_OverlayOff__Fi_Orig.
    /// </summary>
    [HookSlot(1546)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Hud_Perp_OverlayOff__Fi(CpuContext c, IMemory m)
    {
        var _dispatch = __HookSlots[1546];
        if (_dispatch != null) { _dispatch(c, m); return; }
        Hud_Perp_OverlayOff__Fi_Orig(c, m);
    }
    /// <summary>
    /// Zeroes entry A0 of the flag array at 0x80140000-3776 that Hud_Perp_OverlayOn sets to 1, and
    /// leaves the value OverlayOn stored at 0x80140000-3768 in place. Example: A0=1 writes 0 at
    /// 0x80140000-3772.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Hud_Perp_OverlayOff__Fi_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint prev, lhs, rhs;
        prev = c.A0;
        c.A0 = (uint)((int)c.A0 << 2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(4, 4, 2, c.A0, prev);
        }
        c.V0 = 2148794368u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        prev = c.V0;
        c.V0 = (uint)((int)c.V0 + -3776);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 2, -3776, c.V0, prev);
        }
        lhs = c.A0;
        rhs = c.V0;
        c.A0 = (uint)((int)lhs + (int)rhs);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(4, 4, 2, c.A0, lhs, rhs);
        }
        mem.WriteU32(c.A0 + 0u, 0u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.A0 + 0u, 0u);
        }
    }
    /// <summary>
    /// Hook slot 1547: a registered delegate replaces the body; otherwise
    /// OptionsBarThing__Fiiii_Orig runs with the same context and memory.
    /// </summary>
    [HookSlot(1547)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void OptionsBarThing__Fiiii(CpuContext c, IMemory m)
    {
        var _dispatch = __HookSlots[1547];
        if (_dispatch != null) { _dispatch(c, m); return; }
        OptionsBarThing__Fiiii_Orig(c, m);
    }
}
