/*
 * Runs a 16-entry cache table in emulated memory, keyed by a halfword and two signed bytes read
 * from a caller's structure, with a 32-bit use counter stored at GP+656. Each table entry is 32
 * bytes. Offset 0 holds the halfword key, offsets 2 and 3 the two byte keys, offsets 4 to 24 six
 * payload words copied from the structure's offsets 92 to 112, and offset 28 a stamp set from the
 * counter. Init clears all entries and zeroes the counter. FindEntry bumps the counter, restamps a
 * matching entry and copies its payload back into the structure. AddEntry bumps the counter and
 * overwrites the entry with the lowest stamp, so the least recently stamped entry is replaced.
 * Every emulated step is mirrored to the PGXP tracker when CpuTracking is on, and loops poll
 * interrupts on each pass.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;


#pragma warning disable

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Stores the structure at A0 into the cache, evicting the slot with the lowest stamp at offset
    /// 28; returns nothing in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void NormalCache_AddEntry__FP12BWorldSm_Pos_Orig(CpuContext c, IMemory m)
    {
        // Every access goes through psm, so m must be a PSMemory; the as cast yields null
        // otherwise and the first read throws.
        PSMemory psm = m as PSMemory;
        // The structure pointer is kept in T0 because A0 is reused inside the scan loop to hold
        // each entry's stamp.
        c.T0 = c.A0;
        // Each guarded call repeats the preceding register or memory operation for the PGXP
        // tracker, using MIPS register numbers (2 is V0, 4 is A0, 8 is T0 and so on).
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(8, 4, c.T0);
        }

        // A2 tracks the lowest stamp seen so far and starts at the largest unsigned value, so any
        // smaller stamp replaces it.
        c.A2 = 4294967295;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(6, c.A2);
        }

        // A3 holds the index of the chosen slot and starts at the same all-ones value until the
        // scan picks one.
        c.A3 = c.A2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(7, 6, c.A3);
        }

        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }

        uint baseHi = c.V0;
        // The table's base address is the constant high half plus 880; FindEntry and Init build
        // the same base.
        c.V1 = c.V0 + 880u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(3, 2, 880, c.V1, baseHi);
        }

        c.V0 = psm.ReadU32(c.GP + 656u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.GP + 656u, c.V0);
        }

        c.A1 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(5, 0, c.A1);
        }

        // The counter is incremented and written back before the scan, so the stamp written to the
        // chosen slot is newer than every stamp already in the table.
        uint oldCounter = c.V0;
        c.V0 = c.V0 + 1u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 2, 1, c.V0, oldCounter);
        }

        psm.WriteU32(c.GP + 656u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.GP + 656u, c.V0);
        }

        while (true)
        {
            Interrupts.Poll(c, m);
            // Loads the stamp at offset 28 of the entry at V1.
            c.A0 = psm.ReadU32(c.V1 + 28u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.V1 + 28u, c.A0);
            }

            uint stamp = c.A0;
            uint oldest = c.A2;
            // The comparison is unsigned and strict, so among equal lowest stamps the earliest
            // index wins. After Init every stamp is 0, so slot 0 is picked first, because 0 is not
            // below 0 for slots 1 to 15.
            c.V0 = ( uint ) ((stamp < oldest) ? 1 : 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sltu(2, 4, 6, c.V0, stamp, oldest);
            }

            if (c.V0 != 0)
            {
                c.A3 = c.A1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(7, 5, c.A3);
                }

                c.A2 = c.A0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(6, 4, c.A2);
                }
            }

            uint oldIndex = c.A1;
            c.A1 = c.A1 + 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(5, 5, 1, c.A1, oldIndex);
            }

            uint index = c.A1;
            // The signed bound check ends the scan after index 15, so all 16 entries are examined.
            c.V0 = ( uint ) (( ( int ) c.A1 < 16 ) ? 1 : 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 5, 16, c.V0, index);
            }

            if (c.V0 == 0)
            {
                break;
            }


            // V1 advances only when the loop continues, keeping it on the entry whose stamp is
            // read next.
            uint oldPtr = c.V1;
            c.V1 = c.V1 + 32u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, 32, c.V1, oldPtr);
            }
        }

        // This final advance leaves V1 past the last entry, and V1 is rebuilt from the slot index
        // below.
        uint lastPtr = c.V1;
        c.V1 = c.V1 + 32u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(3, 3, 32, c.V1, lastPtr);
        }

        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }

        uint tableHi = c.V0;
        c.V0 = c.V0 + 880u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 2, 880, c.V0, tableHi);
        }

        uint slot = c.A3;
        // Slot index times 32 gives the byte offset; slot 5 gives 5 << 5 = 160.
        c.V1 = c.A3 << 5;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(3, 7, 5, c.V1, slot);
        }

        // Re-reading the counter gives the value incremented above, which becomes the new slot's
        // stamp.
        c.A0 = psm.ReadU32(c.GP + 656u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.GP + 656u, c.A0);
        }

        uint offset = c.V1;
        uint tableBase = c.V0;
        c.V1 = offset + tableBase;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(3, 3, 2, c.V1, offset, tableBase);
        }

        psm.WriteU32(c.V1 + 28u, c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(4, c.V1 + 28u, c.A0);
        }

        // Three words at structure offsets 104, 108 and 112 go to entry offsets 16, 20 and 24,
        // which FindEntry copies back to the same structure offsets.
        c.T1 = psm.ReadU32(c.T0 + 104u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(9, c.T0 + 104u, c.T1);
        }

        c.T2 = psm.ReadU32(c.T0 + 108u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(10, c.T0 + 108u, c.T2);
        }

        c.T3 = psm.ReadU32(c.T0 + 112u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(11, c.T0 + 112u, c.T3);
        }

        psm.WriteU32(c.V1 + 16u, c.T1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(9, c.V1 + 16u, c.T1);
        }

        psm.WriteU32(c.V1 + 20u, c.T2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(10, c.V1 + 20u, c.T2);
        }

        psm.WriteU32(c.V1 + 24u, c.T3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(11, c.V1 + 24u, c.T3);
        }

        // Three words at structure offsets 92, 96 and 100 go to entry offsets 4, 8 and 12.
        c.T1 = psm.ReadU32(c.T0 + 92u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(9, c.T0 + 92u, c.T1);
        }

        c.T2 = psm.ReadU32(c.T0 + 96u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(10, c.T0 + 96u, c.T2);
        }

        c.T3 = psm.ReadU32(c.T0 + 100u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(11, c.T0 + 100u, c.T3);
        }

        psm.WriteU32(c.V1 + 4u, c.T1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(9, c.V1 + 4u, c.T1);
        }

        psm.WriteU32(c.V1 + 8u, c.T2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(10, c.V1 + 8u, c.T2);
        }

        psm.WriteU32(c.V1 + 12u, c.T3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(11, c.V1 + 12u, c.T3);
        }

        // The structure's first halfword becomes the entry's main key, which FindEntry compares
        // first.
        c.V0 = psm.ReadU16(c.T0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(2, c.T0, c.V0);
        }

        psm.WriteU16(c.V1, ( ushort ) (c.V0));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(2, c.V1, c.V0);
        }

        // Byte loads are not tracked, so the tracker invalidates V0 and the written byte instead
        // of copying a value.
        c.V0 = psm.ReadU8(c.T0 + 116u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }

        // Structure byte 116 is stored at entry offset 3, and structure byte 91 at entry offset 2
        // below; FindEntry compares the same pairs.
        psm.WriteU8(c.V1 + 3u, ( byte ) (c.V0));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.V1 + 3u, c.V0);
        }

        c.V0 = psm.ReadU8(c.T0 + 91u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }

        psm.WriteU8(c.V1 + 2u, ( byte ) (c.V0));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.V1 + 2u, c.V0);
        }

        return;
    }

    /// <summary>
    /// Runs the hook installed in slot 625 if there is one, and the built-in lookup otherwise.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(625)]
    public static void NormalCache_FindEntry__FP12BWorldSm_Pos(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[625];
        if (hook != null)
        {
            hook(c, m);
        }
        else
        {
            NormalCache_FindEntry__FP12BWorldSm_Pos_Orig(c, m);
        }
    }

    /// <summary>
    /// Looks up the structure at A0 in the cache. On a hit it restamps the entry, copies its six
    /// payload words into the structure and returns 1 in V0; on a miss it returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void NormalCache_FindEntry__FP12BWorldSm_Pos_Orig(CpuContext c, IMemory m)
    {
        PSMemory psm = m as PSMemory;
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }

        uint baseHi = c.V0;
        c.A2 = c.V0 + 880u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(6, 2, 880, c.A2, baseHi);
        }

        c.A3 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(7, 0, c.A3);
        }

        uint tableBase = c.A2;
        // A1 points at byte 2 of the current entry, so A1 reads the second key and A1+1 reads the
        // third.
        c.A1 = c.A2 + 2u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(5, 6, 2, c.A1, tableBase);
        }

        c.V0 = psm.ReadU32(c.GP + 656u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.GP + 656u, c.V0);
        }

        // The halfword key is sign-extended here and in the loop, so both sides of the comparison
        // are widened the same way.
        c.T1 = ( uint ) ( int ) ( short ) psm.ReadU16(c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(9, c.A0, c.T1);
        }

        // The counter is bumped on every lookup, hit or miss.
        uint oldCounter = c.V0;
        c.V0 = c.V0 + 1u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 2, 1, c.V0, oldCounter);
        }

        psm.WriteU32(c.GP + 656u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.GP + 656u, c.V0);
        }

        // The structure's byte 116 is sign-extended, matching the signed read of entry byte 3.
        c.T0 = ( uint ) ( int ) ( sbyte ) psm.ReadU8(c.A0 + 116u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(8);
        }

        bool matched = false;
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = ( uint ) ( int ) ( short ) psm.ReadU16(c.A2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.A2, c.V0);
            }

            // An entry matches only if its halfword, byte 3 and byte 2 all equal the structure's
            // halfword, byte 116 and byte 91. Each later check runs only after the earlier ones
            // pass.
            if (c.V0 == c.T1)
            {
                c.V0 = ( uint ) ( int ) ( sbyte ) psm.ReadU8(c.A1 + 1u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }

                if (c.V0 == c.T0)
                {
                    c.V1 = ( uint ) ( int ) ( sbyte ) psm.ReadU8(c.A1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(3);
                    }

                    c.V0 = ( uint ) ( int ) ( sbyte ) psm.ReadU8(c.A0 + 91u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }

                    if (c.V1 == c.V0)
                    {
                        matched = true;
                        break;
                    }
                }
            }


            // On a miss at this entry, A1, A3 and A2 advance together, so they stay on the same
            // entry.
            uint oldKeyPtr = c.A1;
            c.A1 = c.A1 + 32u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(5, 5, 32, c.A1, oldKeyPtr);
            }

            uint oldIndex = c.A3;
            c.A3 = c.A3 + 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(7, 7, 1, c.A3, oldIndex);
            }

            uint index = c.A3;
            c.V0 = ( uint ) (( ( int ) c.A3 < 16 ) ? 1 : 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 7, 16, c.V0, index);
            }

            if (c.V0 == 0)
            {
                break;
            }


            uint oldEntry = c.A2;
            c.A2 = c.A2 + 32u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(6, 6, 32, c.A2, oldEntry);
            }
        }

        // A hit leaves A3 below 16 and A2 on the matching entry; its stamp is set to the current
        // counter, so AddEntry will not evict it next.
        if (matched)
        {
            c.V0 = psm.ReadU32(c.GP + 656u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.GP + 656u, c.V0);
            }

            psm.WriteU32(c.A2 + 28u, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.A2 + 28u, c.V0);
            }
        }
        else
        {
            // After a miss on every entry, A3 is 16; this advance of A2 is not used because the
            // index check below returns first.
            uint lastEntry = c.A2;
            c.A2 = c.A2 + 32u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(6, 6, 32, c.A2, lastEntry);
            }
        }

        Interrupts.Poll(c, m);
        uint finalIndex = c.A3;
        c.V0 = ( uint ) (( ( int ) c.A3 < 16 ) ? 1 : 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Slti(2, 7, 16, c.V0, finalIndex);
        }

        // An index of 16 means no entry matched, so the lookup returns 0 and the structure is left
        // unchanged.
        if (c.V0 == 0)
        {
            c.V0 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(2, 0, c.V0);
            }

            return;
        }

        c.V0 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(2, 0, c.V0);
        }

        // Copies entry words 4, 8 and 12 back to structure offsets 92, 96 and 100, reversing the
        // copy AddEntry made.
        c.T2 = psm.ReadU32(c.A2 + 4u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(10, c.A2 + 4u, c.T2);
        }

        c.T3 = psm.ReadU32(c.A2 + 8u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(11, c.A2 + 8u, c.T3);
        }

        c.T4 = psm.ReadU32(c.A2 + 12u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(12, c.A2 + 12u, c.T4);
        }

        psm.WriteU32(c.A0 + 92u, c.T2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(10, c.A0 + 92u, c.T2);
        }

        psm.WriteU32(c.A0 + 96u, c.T3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(11, c.A0 + 96u, c.T3);
        }

        psm.WriteU32(c.A0 + 100u, c.T4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(12, c.A0 + 100u, c.T4);
        }

        // Copies entry words 16, 20 and 24 back to structure offsets 104, 108 and 112.
        c.T2 = psm.ReadU32(c.A2 + 16u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(10, c.A2 + 16u, c.T2);
        }

        c.T3 = psm.ReadU32(c.A2 + 20u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(11, c.A2 + 20u, c.T3);
        }

        c.T4 = psm.ReadU32(c.A2 + 24u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(12, c.A2 + 24u, c.T4);
        }

        psm.WriteU32(c.A0 + 104u, c.T2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(10, c.A0 + 104u, c.T2);
        }

        psm.WriteU32(c.A0 + 108u, c.T3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(11, c.A0 + 108u, c.T3);
        }

        psm.WriteU32(c.A0 + 112u, c.T4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(12, c.A0 + 112u, c.T4);
        }

        c.V0 = 1u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }

        return;
    }

    /// <summary>
    /// Runs the hook installed in slot 626 if there is one, and the built-in reset otherwise.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(626)]
    public static void NormalCache_Init__Fv(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[626];
        if (hook != null)
        {
            hook(c, m);
        }
        else
        {
            NormalCache_Init__Fv_Orig(c, m);
        }
    }

    /// <summary>
    /// Resets the counter and all 16 entries to the cleared state. The payload words at offsets 4
    /// to 24 are not touched.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void NormalCache_Init__Fv_Orig(CpuContext c, IMemory m)
    {
        PSMemory psm = m as PSMemory;
        // Zeroing the counter means the first AddEntry or FindEntry after a reset stamps with 1.
        psm.WriteU32(c.GP + 656u, 0u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.GP + 656u, 0u);
        }

        c.A0 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 0, c.A0);
        }

        // The all-ones value in A1 supplies both the halfword 0xFFFF and the byte 0xFF written as
        // the keys of every cleared entry.
        c.A1 = 4294967295;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(5, c.A1);
        }

        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }

        uint baseHi = c.V0;
        c.V1 = c.V0 + 880u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(3, 2, 880, c.V1, baseHi);
        }

        while (true)
        {
            Interrupts.Poll(c, m);
            // Only the low 16 and low 8 bits of A1 are stored. A structure with halfword 0xFFFF,
            // byte 116 equal to 0xFF and byte 91 equal to 0 has the same keys and would match a
            // cleared entry.
            psm.WriteU16(c.V1, ( ushort ) (c.A1));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(5, c.V1, c.A1);
            }

            psm.WriteU8(c.V1 + 3u, ( byte ) (c.A1));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.V1 + 3u, c.A1);
            }

            psm.WriteU8(c.V1 + 2u, ( byte ) 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.V1 + 2u, 0u);
            }

            // Every stamp set to 0 makes all entries equally old, so AddEntry fills slot 0 first.
            psm.WriteU32(c.V1 + 28u, 0u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.V1 + 28u, 0u);
            }

            uint oldIndex = c.A0;
            c.A0 = c.A0 + 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 4, 1, c.A0, oldIndex);
            }

            uint index = c.A0;
            c.V0 = ( uint ) (( ( int ) c.A0 < 16 ) ? 1 : 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 4, 16, c.V0, index);
            }

            if (c.V0 == 0)
            {
                break;
            }


            uint oldPtr = c.V1;
            c.V1 = c.V1 + 32u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, 32, c.V1, oldPtr);
            }
        }

        // This last advance leaves V1 one entry past the table and has no further use here.
        uint lastPtr = c.V1;
        c.V1 = c.V1 + 32u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(3, 3, 32, c.V1, lastPtr);
        }

        return;
    }

    /// <summary>
    /// Runs the hook installed in slot 627 if there is one, and Check_Rot__FP12BWorldSm_Pos_Orig
    /// otherwise.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(627)]
    public static void Check_Rot__FP12BWorldSm_Pos(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[627];
        if (hook != null)
        {
            hook(c, m);
        }
        else
        {
            Check_Rot__FP12BWorldSm_Pos_Orig(c, m);
        }
    }

}
