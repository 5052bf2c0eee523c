/*
 * Decides which menu options a memory-card screen enables, using the object whose address arrives
 * in A0 and which is kept in S0 for the whole routine. The hookable entry point runs either a
 * registered hook or the original routine. The original asks MCRD_getcard for a card record and
 * caches it at object+108. It scans the per-slot entries and checks a global word to decide
 * whether anything is active. If nothing is, it sets or clears bit 0 of two words reached through
 * the global pointer at 0x80050000+7904, based on the card status word and object fields. The
 * cheat check can then force the second bit on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_front
{
    /// <summary>
    /// Hook slot 777 lets a registered handler replace the original body completely; when one is
    /// present, the original never runs for that call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(777)]
    public static void SetEnablings__14tScreenMemcard(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[777];
        if (hook != null) { hook(c, m); return; }
        SetEnablings__14tScreenMemcard_Orig(c, m);
    }

    /// <summary>
    /// Emulates a MIPS routine: every register lives in CpuContext, and each Pgxp-guarded call
    /// mirrors the same operation into the tracker using MIPS register numbers (29 sp, 31 ra, 16
    /// s0, 4 a0).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetEnablings__14tScreenMemcard_Orig(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        uint oldSp = c.SP;
        // Reserves a 24-byte frame so that S0 and RA can be saved at sp+16 and sp+20, and restored
        // in reverse at the end.
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, oldSp);
        ram.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        ram.WriteU32(c.SP + 20u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
        c.A0 = ram.ReadU32(c.S0 + 104u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 104u, c.A0);
        // Return-address constant for the emulated call; it is kept as given so that the stack and
        // RA contents match the original machine.
        c.RA = 2147776192u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        MCRD_getcard(c, m);
        c.V1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
        // Caches the returned card record pointer at object+108, where later steps reread it
        // instead of calling again.
        ram.WriteU32(c.S0 + 108u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 108u, c.V0);
        // The word at record+8 is used as a signed slot count; a count of zero or less skips the
        // scan and leaves A1, the "something active" flag, at 0.
        c.V0 = ram.ReadU32(c.V0 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 8u, c.V0);
        if ((int)c.V0 <= 0)
        {
            c.A1 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
        }
        else
        {
            c.A1 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
            // -1 and -2 are the two card status values that do not count as active in the scan
            // below.
            c.T0 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
            c.A3 = 4294967294u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.A2 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
            // A0 walks a 2-byte table starting at the object while V1 indexes a byte table at
            // object+592. With count 3, the bytes read are object+592..594 and the halfwords
            // object+1330, +1332 and +1334.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            while (true)
            {
                // Polls interrupts once per iteration so that emulated interrupts can still be
                // serviced while the loop runs.
                Interrupts.Poll(c, m);
                uint baseAddr = c.S0;
                uint index = c.V1;
                c.V0 = baseAddr + index;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 3, c.V0, baseAddr, index);
                c.V0 = ram.ReadU8(c.V0 + 592u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                bool skipSlot = false;
                // A slot whose byte flag is set is skipped unless its signed halfword is positive;
                // a slot whose flag is zero always goes on to the status test.
                if (c.V0 != 0u)
                {
                    c.V0 = (uint)(short)ram.ReadU16(c.A0 + 1330u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 1330u, c.V0);
                    if ((int)c.V0 <= 0) skipSlot = true;
                }
                if (!skipSlot)
                {
                    c.V0 = ram.ReadU32(c.S0 + 108u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 108u, c.V0);
                    c.V0 = ram.ReadU32(c.V0 + 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0u, c.V0);
                    // The status word is read through the cached record at +0, not per slot; any
                    // value other than -1 or -2 marks A1 active.
                    if (c.V0 != c.T0 && c.V0 != c.A3)
                    {
                        c.A1 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    }
                }
                uint oldIndex = c.V1;
                c.V1 = c.V1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, oldIndex);
                uint nextIndex = c.V1;
                uint count = c.A2;
                // Signed compare, as in slt: the loop runs for indices 0 through count-1 and exits
                // once the incremented index reaches the count.
                c.V0 = (uint)((int)nextIndex < (int)count ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 6, c.V0, nextIndex, count);
                if (c.V0 == 0u) break;
                uint oldPtr = c.A0;
                c.A0 = c.A0 + 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 2, c.A0, oldPtr);
            }
            uint lastPtr = c.A0;
            // Matches the pointer step that follows the final branch in the emulated code, so A0
            // ends up one entry past the last slot it examined.
            c.A0 = c.A0 + 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 2, c.A0, lastPtr);
        }
        c.V0 = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = ram.ReadU32(c.V0 + 7940u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 7940u, c.V0);
        // A nonzero global at 0x80050000+7940 also forces the active flag, regardless of the scan
        // result.
        if (c.V0 != 0u)
        {
            c.A1 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        }
        // When anything is active, neither flag word is touched here; only the cheat check below
        // can still change the second one.
        if (c.A1 != 0u)
        {
            c.V0 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c.V0 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V1 = ram.ReadU32(c.S0 + 100u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 100u, c.V1);
            // Bit 0 of the word at 12416 past the global pointer mirrors whether object+100 equals
            // -1: setting turns 6 into 7, and clearing with mask 0xFFFFFFFE turns 7 into 6.
            if (c.V1 == c.V0)
            {
                c.V0 = 2147811328u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = ram.ReadU32(c.V0 + 7904u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 7904u, c.V1);
                c.V0 = ram.ReadU32(c.V1 + 12416u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 12416u, c.V0);
                uint flags = c.V0;
                c.V0 = c.V0 | 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, flags);
                ram.WriteU32(c.V1 + 12416u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 12416u, c.V0);
            }
            else
            {
                c.V0 = 2147811328u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A0 = ram.ReadU32(c.V0 + 7904u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 7904u, c.A0);
                c.V0 = ram.ReadU32(c.A0 + 12416u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 12416u, c.V0);
                c.V1 = 4294967294u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                uint flags = c.V0;
                uint mask = c.V1;
                c.V0 = flags & mask;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, flags, mask);
                ram.WriteU32(c.A0 + 12416u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 12416u, c.V0);
            }
            c.V0 = ram.ReadU32(c.S0 + 108u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 108u, c.V0);
            c.V1 = ram.ReadU32(c.V0 + 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 0u, c.V1);
            bool enableOption = false;
            // Status 0 and status -2 leave the option off at this step. Status -3 turns it on only
            // when object+100 is -1, and any other status turns it on.
            if (c.V1 == 0u)
            {
                c.V0 = 4294967294u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 4294967294u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0)
                {
                    c.V0 = 4294967293u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 4294967293u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 != c.V0)
                    {
                        // V0 is loaded with the global base before setting enableOption because
                        // the enable block below addresses base+7904 through V0 and does not
                        // reload it.
                        c.V0 = 2147811328u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        enableOption = true;
                    }
                    else
                    {
                        c.V0 = 2147811328u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V1 = ram.ReadU32(c.S0 + 100u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 100u, c.V1);
                        c.V0 = 4294967295u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.V0 = 2147811328u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        if (c.V1 == 4294967295u) enableOption = true;
                    }
                }
            }
            if (!enableOption)
            {
                // When the status did not enable the option, a nonzero signed halfword at
                // object+1436 enables it; otherwise bit 0 at 12372 past the global pointer is
                // cleared.
                c.V0 = (uint)(short)ram.ReadU16(c.S0 + 1436u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 1436u, c.V0);
                if (c.V0 != 0u)
                {
                    c.V0 = 2147811328u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    enableOption = true;
                }
                else
                {
                    c.V0 = 2147811328u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.A0 = ram.ReadU32(c.V0 + 7904u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 7904u, c.A0);
                    c.V0 = ram.ReadU32(c.A0 + 12372u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 12372u, c.V0);
                    c.V1 = 4294967294u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    uint flags = c.V0;
                    uint mask = c.V1;
                    c.V0 = flags & mask;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, flags, mask);
                    ram.WriteU32(c.A0 + 12372u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 12372u, c.V0);
                }
            }
            if (enableOption)
            {
                // Sets bit 0 of the word at 12372 past the global pointer, the same word the
                // cleared branch above and the cheat check below act on.
                c.V1 = ram.ReadU32(c.V0 + 7904u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 7904u, c.V1);
                c.V0 = ram.ReadU32(c.V1 + 12372u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 12372u, c.V0);
                uint flags = c.V0;
                c.V0 = c.V0 | 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, flags);
                ram.WriteU32(c.V1 + 12372u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 12372u, c.V0);
            }
        }
        c.RA = 2147776552u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // A nonzero result from the cheat check sets bit 0 at 12372 on every path, even one that
        // cleared it just above, because this step runs last.
        FECheat_IsTheUserACryBabyCheater__Fv(c, m);
        if (c.V0 == 0u)
        {
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = ram.ReadU32(c.V0 + 7904u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 7904u, c.V1);
            c.V0 = ram.ReadU32(c.V1 + 12372u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 12372u, c.V0);
            uint flags = c.V0;
            c.V0 = c.V0 | 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, flags);
            ram.WriteU32(c.V1 + 12372u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 12372u, c.V0);
        }
        // Restores RA and S0 from the frame in the reverse order of the prologue and releases the
        // 24 bytes, leaving SP as the caller had it.
        c.RA = ram.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
        c.S0 = ram.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint frameSp = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, frameSp);
    }

    /// <summary>
    /// Hook slot 778 works the same way for the background-drawing entry: a registered handler
    /// replaces the original body completely.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(778)]
    public static void DrawBackground__14tScreenMemcard(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[778];
        if (hook != null) { hook(c, m); return; }
        DrawBackground__14tScreenMemcard_Orig(c, m);
    }
}
