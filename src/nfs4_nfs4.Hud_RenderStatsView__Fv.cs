/*
 * Chooses which post-race statistics screen the HUD draws by emulating a guest routine on a
 * CpuContext, whose registers also serve as the locals of every nested helper.
 * Hud_RenderStatsView__Fv runs a hook registered in slot 1551 if there is one, and otherwise runs
 * the _Orig body. That body tests the 0x200 render flag of two view records, reached through
 * pointers at 0x80110000+3340 and +3344, along with the mode word and two GP-relative halfwords,
 * and settles its choice as A0 zero or nonzero. A0 then decides which of two GP-relative counters
 * to advance and which of Hud_BTCStats__Fsb, RaceSummary__Fv or RaceStatistics__Fv to call. When
 * Pgxp.CpuTracking is on, each register write is mirrored to PgxpCpu by MIPS register number.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1551)]
    public static void Hud_RenderStatsView__Fv(CpuContext c, IMemory m)
    {
        // A non-null entry in slot 1551 replaces the body entirely and _Orig does not run, so a
        // hook that wants the default behaviour has to call it itself.
        Action<CpuContext, IMemory> hook = __HookSlots[1551];
        if (hook != null)
        {
            hook.Invoke(c, m);
            return;
        }
        Hud_RenderStatsView__Fv_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Hud_RenderStatsView__Fv_Orig(CpuContext c, IMemory m)
    {
        // The helpers below share c and b and pass values only through registers, so call order
        // matters: several of them expect V0 or V1 to already hold a base address on entry.
        PSMemory b = (PSMemory)m;

        // Reads the render flags of the view in V0 and keeps bit 0x200.
        void LoadFlagBit()
        {
            // V0 must hold a view record pointer on entry. The flags word sits 608 bytes into that
            // record, and the pointer is overwritten by the masked result, which callers then test
            // against zero.
            c.V0 = b.ReadU32(c.V0 + 608u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V0 + 608u, c.V0);
            }
            uint flags = c.V0;
            c.V0 = c.V0 & 512u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 2, (ushort)512, c.V0, flags);
            }
        }

        // LoadUpperV0 and LoadUpperV1 reset a register to the 0x80110000 base from which the view
        // pointers (+3340, +3344) and the mode word (+17584) are addressed.
        void LoadUpperV0()
        {
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
        }

        void LoadUpperV1()
        {
            c.V1 = 0x80110000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
        }

        // Loads the game mode into V1 and the value 1 into V0.
        void LoadModeCompare()
        {
            // Callers follow this with V1 != V0, which tests for mode 1. The V0 of 1 stays usable
            // afterwards, and the A0 = V0 copy in the main body relies on it.
            LoadUpperV0();
            c.V1 = b.ReadU32(c.V0 + 17584u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.V0 + 17584u, c.V1);
            }
            c.V0 = 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
        }

        void ClearA0()
        {
            c.A0 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 0, c.A0);
            }
        }

        void SetA0()
        {
            c.A0 = 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(4, c.A0);
            }
        }

        // Services pending interrupts, then forces A0 to 0, which selects the first-counter path
        // in the main body.
        void PollAndClear()
        {
            Interrupts.Poll(c, m);
            ClearA0();
        }

        // Sets A0 to 1 only when the second view's 0x200 flag is set, the mode is 1 and the
        // halfword at GP+5178 is nonzero. Every other outcome leaves A0 as it was on entry.
        void CheckSecondView()
        {
            LoadUpperV0();
            c.V0 = b.ReadU32(c.V0 + 3344u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V0 + 3344u, c.V0);
            }
            LoadFlagBit();
            if (c.V0 == 0u)
            {
                LoadUpperV0();
                return;
            }
            LoadModeCompare();
            if (c.V1 != c.V0)
            {
                return;
            }
            // Sign-extended halfword load, so any nonzero value counts as set, negative ones
            // included.
            c.V0 = (uint)(short)b.ReadU16(c.GP + 5178u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.GP + 5178u, c.V0);
            }
            if (c.V0 != 0u)
            {
                SetA0();
            }
        }

        // Expects V0 = 0x80110000. If the first view's flag is clear, it picks A0 = 1. If the flag
        // is set, it polls interrupts and clears A0 when GP+5176 is nonzero or the mode is not 1;
        // otherwise it defers to CheckSecondView.
        void CheckFirstView()
        {
            c.V0 = b.ReadU32(c.V0 + 3340u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V0 + 3340u, c.V0);
            }
            LoadFlagBit();
            if (c.V0 == 0u)
            {
                SetA0();
                return;
            }
            c.V0 = (uint)(short)b.ReadU16(c.GP + 5176u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.GP + 5176u, c.V0);
            }
            if (c.V0 != 0u)
            {
                LoadUpperV0();
                PollAndClear();
                return;
            }
            LoadModeCompare();
            if (c.V1 != c.V0)
            {
                PollAndClear();
                return;
            }
            CheckSecondView();
        }

        // Expects V1 = 0x80110000. If the second view is shown, it goes to CheckFirstView. If only
        // the first is shown, A0 = 0. If neither is shown, CheckSecondView returns at its own flag
        // test and leaves A0 unchanged.
        void CheckViews()
        {
            c.V0 = b.ReadU32(c.V1 + 3340u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V1 + 3340u, c.V0);
            }
            LoadFlagBit();
            bool firstShown = c.V0 != 0u;
            uint views = c.V1;
            // V1 is advanced to base+3340, so the second view pointer is read at +4, which is
            // base+3344.
            c.V1 = c.V1 + 3340u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, (short)3340, c.V1, views);
            }
            c.V0 = b.ReadU32(c.V1 + 4u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V1 + 4u, c.V0);
            }
            LoadFlagBit();
            bool secondShown = c.V0 != 0u;
            // Restores the base in V0 because CheckFirstView addresses the first view pointer from
            // it.
            LoadUpperV0();
            if (secondShown)
            {
                CheckFirstView();
            }
            else if (firstShown)
            {
                ClearA0();
            }
            else
            {
                CheckSecondView();
            }
        }

        // Counts up one counter (capped at 10000), resets the other and reads the flag bit of the view at the given slot.
        void StepCounter(uint counter, uint other, uint slot)
        {
            // counter and other are GP-relative offsets of two word counters kept in step:
            // stepping one always zeroes the other.
            c.V0 = b.ReadU32(c.GP + counter);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.GP + counter, c.V0);
            }
            b.WriteU32(c.GP + other, 0u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.GP + other, 0u);
            }
            uint previous = c.V0;
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, (short)1, c.V0, previous);
            }
            c.V1 = c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(3, 2, c.V1);
            }
            uint count = c.V1;
            // Signed compare. A stored 42 becomes 43 and is kept. A stored 10000 becomes 10001,
            // fails the < 10001 test, and V1 is reset to 10000, so the counter saturates there. A
            // negative stored value also passes the test and is kept.
            c.V0 = (uint)((int)c.V1 < 10001 ? 1 : 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 3, (short)10001, c.V0, count);
            }
            // The uncapped value is written here and then overwritten by the capped one further
            // down, so only the second store survives.
            b.WriteU32(c.GP + counter, c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.GP + counter, c.V1);
            }
            bool belowLimit = c.V0 != 0u;
            LoadUpperV0();
            if (!belowLimit)
            {
                c.V1 = 10000u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(3, c.V1);
                }
            }
            // slot selects which view pointer supplies the flag the caller tests: 3340 for the
            // first view, 3344 for the second.
            c.V0 = b.ReadU32(c.V0 + slot);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V0 + slot, c.V0);
            }
            b.WriteU32(c.GP + counter, c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.GP + counter, c.V1);
            }
            LoadFlagBit();
        }

        void ShowBtcStats()
        {
            // Hud_BTCStats__Fsb receives A0 as its first argument and A1 = 1 as its second. A0 is
            // 0 on the first-counter path and 1 on the second.
            c.A1 = 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(5, c.A1);
            }
            // RA is loaded with a fixed return address before the call. The caller's RA is saved
            // at SP+16 and restored before this routine returns.
            c.RA = 0x800DBC84u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            Hud_BTCStats__Fsb(c, m);
        }

        void ShowRaceStatistics()
        {
            c.RA = 0x800DBC94u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            RaceStatistics__Fv(c, m);
        }

        // V0 and A0 receive upper halves, and the reads below use negative and positive offsets
        // from them.
        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        c.A0 = 0x80110000u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(4, c.A0);
        }
        // This word, shifted right by 9 and masked with 1, gives the initial A0. That value is the
        // result on every path below that neither sets nor clears A0.
        c.V1 = b.ReadU32(c.V0 - 3224u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.V0 - 3224u, c.V1);
        }
        c.V0 = b.ReadU32(c.A0 + 3340u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.A0 + 3340u, c.V0);
        }
        // Opens a 24-byte guest stack frame. Only the word at SP+16 is used, to preserve RA across
        // the calls that reassign it.
        uint stack = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)(-24), c.SP, stack);
        }
        b.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        }
        uint unshifted = c.V1;
        // Arithmetic shift that moves bit 9 to bit 0; for example 0x00000200 >> 9 = 1, which gives
        // A0 = 1.
        c.V1 = (uint)((int)c.V1 >> 9);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(3, 3, 9, c.V1, unshifted);
        }
        LoadFlagBit();
        bool shown = c.V0 != 0u;
        uint bits = c.V1;
        c.A0 = c.V1 & 1u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(4, 3, (ushort)1, c.A0, bits);
        }

        // When the first view is hidden, mode 1 goes to CheckViews. Any other mode sets A0 = 1 if
        // the word at 0x80140000-9492 equals 1, and otherwise keeps the initial A0.
        if (!shown)
        {
            LoadUpperV0();
            c.V0 = b.ReadU32(c.V0 + 17584u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V0 + 17584u, c.V0);
            }
            c.V1 = 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(3, c.V1);
            }
            if (c.V0 != c.V1)
            {
                c.V0 = 0x80140000u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V0 = b.ReadU32(c.V0 - 9492u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 - 9492u, c.V0);
                }
                if (c.V0 == c.V1)
                {
                    SetA0();
                }
            }
            else
            {
                LoadUpperV1();
                CheckViews();
            }
        }
        else
        {
            // When the first view is shown, mode 1 runs the full view checks and any other mode
            // forces A0 = 0.
            LoadModeCompare();
            bool modeOne = c.V1 == c.V0;
            LoadUpperV1();
            if (modeOne)
            {
                CheckViews();
            }
            else
            {
                PollAndClear();
            }
        }

        // When A0 == 0, the first counter (GP+5180) is counted and the second reset. BTC stats are
        // shown if the first view's flag is set, and the race summary if it is not.
        if (c.A0 == 0u)
        {
            StepCounter(5180u, 5184u, 3340u);
            ClearA0();
            if (c.V0 != 0u)
            {
                ShowBtcStats();
            }
            else
            {
                c.RA = 0x800DBC24u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                RaceSummary__Fv(c, m);
            }
        }
        else
        {
            // Otherwise the second counter (GP+5184) is counted and the first reset. A clear
            // second-view flag leads to RaceStatistics__Fv. A set flag leads to BTC stats in mode
            // 1 and to RaceStatistics__Fv in any other mode.
            StepCounter(5184u, 5180u, 3344u);
            if (c.V0 == 0u)
            {
                LoadUpperV0();
                ShowRaceStatistics();
            }
            else
            {
                LoadModeCompare();
                // V0 is 1 here from LoadModeCompare, so Hud_BTCStats__Fsb receives A0 = 1.
                c.A0 = c.V0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 2, c.A0);
                }
                if (c.V1 != c.V0)
                {
                    ShowRaceStatistics();
                }
                else
                {
                    ShowBtcStats();
                }
            }
        }

        // Restores the caller's RA from the frame and then pops the 24 bytes.
        c.RA = b.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        }
        uint frame = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)24, c.SP, frame);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1552)]
    public static void Loading_DrawLoadingScreen__Fv(CpuContext c, IMemory m)
    {
        // Same dispatch for slot 1552: a registered hook runs in place of
        // Loading_DrawLoadingScreen__Fv_Orig.
        Action<CpuContext, IMemory> hook = __HookSlots[1552];
        if (hook != null)
        {
            hook.Invoke(c, m);
            return;
        }
        Loading_DrawLoadingScreen__Fv_Orig(c, m);
    }
}
