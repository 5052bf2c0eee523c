/*
 * Builds six bytes at offset 87 of the structure whose address arrives in A0. It first zeroes them
 * with bzero, then sets some of them to 1 by one of three routes. If the halfword at offset 230
 * and the pointer at offset 40 are both nonzero, it walks a table of five-byte entries and marks
 * bytes whose index byte at offset 93 names the entry, but only while a global word at a fixed
 * address stays below 61 after adding the entry's amount. Otherwise the bytes at offsets 232 and
 * 52 choose among these: a single bit test that adds 10 to that global and sets bytes 87 and 88,
 * setting all six bytes, or setting byte 87 alone. Work runs on an emulated MIPS register context,
 * and each register step is mirrored into Pgxp tracking when it is enabled.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Expects the structure address in A0. Only S0, RA and SP are restored on exit; V0, V1, A0 to
    /// A3, T0 to T3 and At are left holding whatever the last path put there.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _pad_filter_Orig(CpuContext c, IMemory m)
    {
        // Every memory access below goes through the PSMemory view of m, so m must be a PSMemory
        // or the cast throws.
        var b = (PSMemory)m;
        uint __original_sp = c.SP;
        // The 24-byte frame holds the caller's S0 at SP+16 and RA at SP+20; the epilogue reads
        // them back from the same slots.
        c.SP -= 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, __original_sp);
        b.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // S0 keeps the structure address for the whole method, because A0 is reused for bzero's
        // argument and as a cursor.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        uint __pre_s_0 = c.S0;
        // With A0 = S0+87 and A1 = 6, bzero clears bytes S0+87 through S0+92. Every later path
        // only ever writes 1 into this range, so a byte left untouched reads as 0.
        c.A0 = c.S0 + 87;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 87, c.A0, __pre_s_0);
        b.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        c.A1 = 6;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        // RA is loaded with a fixed return address before calling bzero, as a MIPS call would set
        // it. The caller's RA was stored at SP+20 first so it survives this overwrite.
        c.RA = 2148526712u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        bzero(c, m);
        // The halfword at offset 230 gates the table path here and is read again by both fallback
        // blocks.
        c.V0 = b.ReadU16(c.S0 + 230);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 230, c.V0);
        bool handled = false;
        if (c.V0 != 0)
        {
            c.V0 = b.ReadU32(c.S0 + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 40, c.V0);
            if (c.V0 != 0)
            {
                // Once set, handled skips both fallback blocks, even if the table loop ends up
                // marking nothing.
                handled = true;
                c.V0 = b.ReadU8(c.S0 + 52);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint __pre_v_1 = c.V0;
                // T1 becomes the byte at offset 52 capped at 6. For example, 3 gives T1 = 3 and
                // 200 gives T1 = 6. The cap keeps the scans over offset 93 within the six marked
                // bytes at offset 87.
                c.V0 = ((uint)c.V0 < (uint)7) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 7, c.V0, __pre_v_1);
                if (c.V0 == 0)
                {
                    c.T1 = 6;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
                }
                else
                {
                    c.T1 = 6;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
                    c.T1 = b.ReadU8(c.S0 + 52);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                }
                // The byte at offset 233 is the table entry count. Zero skips the loop and leaves
                // all six bytes cleared.
                c.V0 = b.ReadU8(c.S0 + 233);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 == 0)
                {
                    c.T0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(8, 0, c.T0);
                }
                else
                {
                    // T0 is the entry index being matched, T3 holds the value 1 written when
                    // marking, and T2 is the entry's byte offset, which advances by 5 per entry.
                    c.T0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(8, 0, c.T0);
                    c.T3 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(11, c.T3);
                    c.T2 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(10, 0, c.T2);
                    while (true)
                    {
                        // Interrupts are polled at the head of every loop pass, here and in the
                        // other loops.
                        Interrupts.Poll(c, m);
                        c.V0 = b.ReadU32(c.S0 + 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 4, c.V0);
                        // A2 records whether the scan below found a hit. It is cleared on every
                        // pass so that a hit in an earlier entry does not carry over.
                        c.A2 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                        ulong __pre_v_2 = c.T2;
                        ulong __pre_v_3 = c.V0;
                        // Entry T0 starts at the table pointer from offset 4 plus T2. For example,
                        // entry 2 starts at table+10, so this reads byte table+12.
                        c.V0 = (uint)(__pre_v_2 + __pre_v_3);
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 10, 2, c.V0, (uint)__pre_v_2, (uint)__pre_v_3);
                        c.V0 = b.ReadU8(c.V0 + 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        // The mask depends on entry byte +2. A zero byte gives A3 = 1, which tests
                        // only bit 0 of each pointed byte; a nonzero byte gives 255, which accepts
                        // any set bit.
                        if (c.V0 == 0)
                        {
                            c.A3 = 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                        }
                        else
                        {
                            c.A3 = 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                            c.A3 = 255;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                        }

                        // A1 walks the index bytes from S0+93 while A0 walks the bytes at the
                        // pointer from offset 40. They move in step, and V1 counts positions up to
                        // T1.
                        uint __pre_s_4 = c.S0;
                        c.A1 = c.S0 + 93;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, 93, c.A1, __pre_s_4);
                        c.A0 = b.ReadU32(c.S0 + 40);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 40, c.A0);
                        // When T1 is 0 no position is scanned, A2 stays 0, and the entry adds
                        // nothing.
                        if (c.T1 == 0)
                        {
                            c.V1 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                        }
                        else
                        {
                            c.V1 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                c.V0 = b.ReadU8(c.A1);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                // A position hits when its index byte equals T0 and the pointed
                                // byte at the same position shares a bit with the mask. For
                                // example, with T0 = 2, index bytes 0,2 and pointed bytes 0,4
                                // under mask 255, position 1 hits.
                                if (c.V0 == c.T0)
                                {
                                    c.V0 = b.ReadU8(c.A0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    uint __pre_m_7 = c.V0;
                                    uint __pre_m_8 = c.A3;
                                    c.V0 = __pre_m_7 & __pre_m_8;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 7, c.V0, __pre_m_7, __pre_m_8);
                                    if (c.V0 != 0)
                                    {
                                        c.A2 = 1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                        // The scan stops at the first hit. The marking loop below
                                        // revisits every position anyway.
                                        break;
                                    }
                                }

                                ulong __pre_v_5 = c.A1;
                                c.A1 = (uint)(__pre_v_5 + 1);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, (uint)__pre_v_5);
                                ulong __pre_v_6 = c.V1;
                                c.V1 = (uint)(__pre_v_6 + 1);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, (uint)__pre_v_6);
                                ulong __pre_b_6 = c.V1;
                                ulong __pre_b_7 = c.T1;
                                // The signed compare ends the scan after T1 positions. A0 still
                                // advances before the exit branch, so both cursors stay in step.
                                c.V0 = (uint)(((int)(__pre_b_6) < (int)(__pre_b_7)) ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 9, c.V0, (uint)__pre_b_6, (uint)__pre_b_7);
                                ulong __pre_v_9 = c.A0;
                                c.A0 = (uint)(__pre_v_9 + 1);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, (uint)__pre_v_9);
                                if (c.V0 == 0)
                                {
                                    break;
                                }
                            }
                        }

                        Interrupts.Poll(c, m);
                        if (c.A2 != 0)
                        {
                            c.V0 = b.ReadU32(c.S0 + 4);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 4, c.V0);
                            ulong __pre_v_11 = c.T2;
                            ulong __pre_v_12 = c.V0;
                            c.V0 = (uint)(__pre_v_11 + __pre_v_12);
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 10, 2, c.V0, (uint)__pre_v_11, (uint)__pre_v_12);
                            // Entry byte +3 is the amount added to the global word.
                            c.V1 = b.ReadU8(c.V0 + 3);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            c.V0 = 2148794368u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            // The global word at this fixed address is shared with the offset-87
                            // path below, which adds 10 to it.
                            c.V0 = b.ReadU32(c.V0 - 28752);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 28752, c.V0);
                            ulong __pre_v_14 = c.V0;
                            ulong __pre_v_15 = c.V1;
                            c.V1 = (uint)(__pre_v_14 + __pre_v_15);
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 3, c.V1, (uint)__pre_v_14, (uint)__pre_v_15);
                            ulong __pre_b_14 = c.V1;
                            // The sum is kept only while it is below 61 (signed). For example, a
                            // global of 50 plus 8 stores 58 and goes on to mark; 50 plus 11 gives
                            // 61, so nothing is stored or marked for this entry.
                            c.V0 = (uint)(((int)(__pre_b_14) < (int)(61)) ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 61, c.V0, (uint)__pre_b_14);
                            if (c.V0 == 0)
                            {
                                c.A2 = 0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                            }
                            else
                            {
                                c.At = 2148794368u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                b.WriteU32(c.At - 28752, c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 28752, c.V1);

                                // This second scan restarts both cursors at S0+93 and S0+87 and
                                // needs no mask. Every position i below T1 whose index byte equals
                                // T0 gets a 1 at S0+87+i. For example, with T0 = 1, T1 = 3 and
                                // index bytes 1,0,1, bytes 87 and 89 are set.
                                uint __pre_s_16 = c.S0;
                                c.A1 = c.S0 + 93;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, 93, c.A1, __pre_s_16);
                                uint __pre_s_17 = c.S0;
                                c.A0 = c.S0 + 87;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 87, c.A0, __pre_s_17);
                                if (c.T1 == 0)
                                {
                                    c.V1 = 0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                                }
                                else
                                {
                                    c.V1 = 0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                                    while (true)
                                    {
                                        Interrupts.Poll(c, m);
                                        c.V0 = b.ReadU8(c.A1);
                                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                        if (c.V0 != c.T0)
                                        {
                                            ulong __pre_v_18 = c.A1;
                                            c.A1 = (uint)(__pre_v_18 + 1);
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, (uint)__pre_v_18);
                                        }
                                        else
                                        {
                                            ulong __pre_v_19 = c.A1;
                                            c.A1 = (uint)(__pre_v_19 + 1);
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, (uint)__pre_v_19);
                                            // T3 is 1 here, so a marked byte always becomes
                                            // exactly 1.
                                            b.WriteU8(c.A0, (byte)c.T3);
                                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.T3);
                                        }

                                        ulong __pre_v_20 = c.V1;
                                        c.V1 = (uint)(__pre_v_20 + 1);
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, (uint)__pre_v_20);
                                        ulong __pre_b_21 = c.V1;
                                        ulong __pre_b_22 = c.T1;
                                        c.V0 = (uint)(((int)(__pre_b_21) < (int)(__pre_b_22)) ? 1 : 0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 9, c.V0, (uint)__pre_b_21, (uint)__pre_b_22);
                                        ulong __pre_v_23 = c.A0;
                                        c.A0 = (uint)(__pre_v_23 + 1);
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, (uint)__pre_v_23);
                                        if (c.V0 == 0)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        // The count at offset 233 is re-read on every pass. T0 is then incremented
                        // and compared signed against it, and T2 moves to the next five-byte
                        // entry.
                        c.V0 = b.ReadU8(c.S0 + 233);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        ulong __pre_v_26 = c.T0;
                        c.T0 = (uint)(__pre_v_26 + 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 1, c.T0, (uint)__pre_v_26);
                        ulong __pre_b_27 = c.T0;
                        ulong __pre_b_28 = c.V0;
                        c.V0 = (uint)(((int)(__pre_b_27) < (int)(__pre_b_28)) ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 2, c.V0, (uint)__pre_b_27, (uint)__pre_b_28);
                        ulong __pre_v_29 = c.T2;
                        c.T2 = (uint)(__pre_v_29 + 5);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 5, c.T2, (uint)__pre_v_29);
                        if (c.V0 == 0)
                        {
                            break;
                        }
                    }
                }
            }
        }

        // This block runs when the halfword at offset 230 is zero or the pointer at offset 40 is
        // null.
        if (!handled)
        {
            c.V1 = b.ReadU8(c.S0 + 232);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            ulong __pre_v_33 = c.V1;
            // V1 - 4 as an unsigned value is below 2 only for V1 = 4 or 5. V1 = 3 wraps to
            // 0xFFFFFFFF and fails. Together with the equality test against 7 below, checkAnalog
            // stays true only for 4, 5 or 7.
            c.V0 = (uint)(__pre_v_33 - 4);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -4, c.V0, (uint)__pre_v_33);
            ulong __pre_v_34 = c.V0;
            c.V0 = ((uint)c.V0 < (uint)2) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 2, c.V0, (uint)__pre_v_34);
            bool checkAnalog = true;
            if (c.V0 != 0)
            {
                c.V0 = 7;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 7;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0)
                {
                    checkAnalog = false;
                }
            }

            if (checkAnalog)
            {
                c.V0 = b.ReadU16(c.S0 + 230);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 230, c.V0);
                // A nonzero halfword here means the table path was skipped only because the
                // pointer was null. In that case this block does nothing and the last block
                // decides.
                if (c.V0 == 0)
                {
                    c.V0 = b.ReadU8(c.S0 + 52);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    ulong __pre_v_35 = c.V0;
                    // A byte at offset 52 below 2 leaves handled false, so the last block runs.
                    // Any larger value sets handled and so suppresses the last block, whether or
                    // not the tests below pass.
                    c.V0 = ((uint)c.V0 < (uint)2) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 2, c.V0, (uint)__pre_v_35);
                    if (c.V0 != 0)
                    {
                        c.V1 = 64;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    }
                    else
                    {
                        handled = true;
                        c.V1 = 64;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                        c.A0 = b.ReadU32(c.S0 + 40);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 40, c.A0);
                        c.V0 = b.ReadU8(c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        ulong __pre_b_36 = c.V0;
                        // Masking with 192 keeps the top two bits, and they must read 01. For
                        // example, 0x5A passes and 0xC0 does not. Bit 0 of the next pointed byte
                        // must also be set.
                        c.V0 = (uint)(c.V0 & 192);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 192, c.V0, (uint)__pre_b_36);
                        if (c.V0 == c.V1)
                        {
                            c.V0 = b.ReadU8(c.A0 + 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            ulong __pre_b_37 = c.V0;
                            c.V0 = (uint)(c.V0 & 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, (uint)__pre_b_37);
                            if (c.V0 != 0)
                            {
                                c.V0 = 2148794368u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                c.V0 = b.ReadU32(c.V0 - 28752);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 28752, c.V0);
                                ulong __pre_b_39 = c.V0;
                                c.V0 = (uint)(c.V0 + 10);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 10, c.V0, (uint)__pre_b_39);
                                ulong __pre_v_40 = c.V0;
                                // Adding 10 to the global must stay below 61 (signed). For
                                // example, 45 becomes 55 and proceeds, while 51 would reach 61 and
                                // leaves everything unchanged.
                                c.V0 = ((int)c.V0 < 61) ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 61, c.V0, (uint)__pre_v_40);
                                if (c.V0 == 0)
                                {
                                    c.V0 = 1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                }
                                else
                                {
                                    c.V0 = 1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    // Bytes 88 and 87 are set to 1 and the global is stored back
                                    // with 10 added. The global is re-read from memory before the
                                    // add.
                                    b.WriteU8(c.S0 + 88, (byte)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 88, c.V0);
                                    b.WriteU8(c.S0 + 87, (byte)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 87, c.V0);
                                    c.V0 = 2148794368u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                    c.V0 = b.ReadU32(c.V0 - 28752);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 28752, c.V0);
                                    ulong __pre_b_44 = c.V0;
                                    c.V0 = (uint)(c.V0 + 10);
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 10, c.V0, (uint)__pre_b_44);
                                    c.At = 2148794368u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                    b.WriteU32(c.At - 28752, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 28752, c.V0);
                                }
                            }
                        }
                    }
                }
            }
        }

        // Reached when neither earlier block set handled.
        if (!handled)
        {
            c.V1 = b.ReadU8(c.S0 + 232);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 3;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // When the byte at offset 232 equals 3, only byte 87 is set. Any other value sets all
            // six bytes, but only if the halfword at offset 230 is zero.
            if (c.V1 != c.V0)
            {
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = b.ReadU16(c.S0 + 230);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 230, c.V0);
                if (c.V0 != 0)
                {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V1 = 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    uint __pre_s_46 = c.S0;
                    // V1 counts down from 5 while A0 steps from S0+5 to S0+0. The writes at A0+87
                    // therefore cover S0+92 down to S0+87, and the loop stops once V1 turns
                    // negative, after six writes.
                    c.A0 = c.S0 + 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 5, c.A0, __pre_s_46);
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        b.WriteU8(c.A0 + 87, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 87, c.V0);
                        ulong __pre_v_47 = c.V1;
                        c.V1 = (uint)(__pre_v_47 - 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, (uint)__pre_v_47);
                        ulong __pre_v_48 = c.A0;
                        c.A0 = (uint)(__pre_v_48 - 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -1, c.A0, (uint)__pre_v_48);
                        if ((int)(c.V1) < 0)
                        {
                            break;
                        }
                    }
                }
            }
            else
            {
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                b.WriteU8(c.S0 + 87, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 87, c.V0);
            }
        }

        // RA and S0 come back from the slots filled in the prologue, and SP is raised by the same
        // 24 bytes.
        c.RA = b.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = b.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint __original_sp_50 = c.SP;
        c.SP += 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, __original_sp_50);
    }
}
