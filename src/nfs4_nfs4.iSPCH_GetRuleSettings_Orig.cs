/*
 * Three routines work on guest memory through a CpuContext register set and a PSMemory view.
 * Arguments arrive in A0–A2 and results leave in V0, and each register or memory step is mirrored
 * to the PgxpCpu tracker when Pgxp.CpuTracking is on. iSPCH_GetRuleSettings_Orig scans a table of
 * two-byte rule entries, whose start comes from iSPCH_GetRuleDataAddr, in twelve passes and builds
 * bit masks indexed by entry position. iSPCH_CheckSentenceRules does one masked byte comparison,
 * and iSPCH_InitSample resets a 16-byte record. Both go through hook slots, where an installed
 * delegate replaces the original body.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Uses an 80-byte frame that saves S0–S7, FP and RA, and spills A0–A2 into the caller's
        /// argument slots at SP+80, 84 and 88 so they can be reread after the nested and dispatched
        /// calls. V0 returns the low byte of the accepted-bit mask (S6), and the low byte of the
        /// fallback mask (S5) is written through A2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSPCH_GetRuleSettings_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint tp;
            uint mem1;
            int accum;
            int a0;
            uint old;
            uint other;
            bool skip;
            bool setBit;

            tp = c.SP - 80;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -80, tp, c.SP);
            c.SP = tp;
            mem.WriteU32(c.SP + 64, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 64, c.S6);
            c.S6 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(22, 0, c.S6);
            mem.WriteU32(c.SP + 76, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 76, c.RA);
            mem.WriteU32(c.SP + 72, c.FP);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 72, c.FP);
            mem.WriteU32(c.SP + 68, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 68, c.S7);
            mem.WriteU32(c.SP + 60, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 60, c.S5);
            mem.WriteU32(c.SP + 56, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 56, c.S4);
            mem.WriteU32(c.SP + 52, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 52, c.S3);
            mem.WriteU32(c.SP + 48, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 48, c.S2);
            mem.WriteU32(c.SP + 44, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 44, c.S1);
            mem.WriteU32(c.SP + 40, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 40, c.S0);
            mem.WriteU32(c.SP + 80, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 80, c.A0);
            mem.WriteU32(c.SP + 84, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 84, c.A1);
            mem.WriteU32(c.SP + 88, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 88, c.A2);
            // Byte 7 of the A0 record is sign-extended by shifting left and then right 24 bits and
            // becomes the entry count for every pass. A byte of 0x80–0xFF therefore reads as
            // negative, and all passes process nothing.
            mem1 = mem.ReadU8(c.A0 + 7);
            accum = (int)mem1;
            a0 = (int)((accum << 24) >> 24);
            c.A3 = (uint)a0;
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            // S5 collects bits for entries that have no callback or whose callback returns a
            // negative value; like S6, it starts at zero.
            c.S5 = c.S6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 22, c.S5);
            mem.WriteU32(c.SP + 36, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 36, c.A3);
            c.RA = 2148581492u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            iSPCH_GetRuleDataAddr(c, m);
            // The word array passed in A1 is indexed by pass number. S7 tracks A1 + 4*pass,
            // starting at pass 1.
            a0 = (int)mem.ReadU32(c.SP + 84);
            c.A3 = (uint)a0;
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 84, c.A3);
            // S4 is the pass number and runs from 1 through 12.
            c.S4 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
            // The table start returned in V0 by iSPCH_GetRuleDataAddr is kept at SP+32 and
            // reloaded at the start of each pass.
            mem.WriteU32(c.SP + 32, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32, c.V0);
            uint a3_0 = c.A3;
            c.S7 = c.A3 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 7, 4, c.S7, a3_0);
            while (true)
            {
                Interrupts.Poll(c, m);
                c.A3 = mem.ReadU32(c.SP + 36);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 36, c.A3);
                // A count of zero or less still reaches the pass increment, so all twelve passes
                // run anyway.
                if ((int)c.A3 <= 0)
                {
                    c.S2 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                }
                else
                {
                    c.S2 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                    c.FP = c.S7;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(30, 23, c.FP);
                    // The entry pointer restarts at the table start on each pass, so each pass
                    // rescans the same count of entries.
                    c.S1 = mem.ReadU32(c.SP + 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 32, c.S1);
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        // Each entry is two bytes. Byte 0 is saved at SP+16, the low nibble of
                        // byte 1 at SP+20 selects the pass, and its high nibble at SP+24 selects
                        // how the entry is evaluated.
                        c.V0 = mem.ReadU8(c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        mem.WriteU32(c.SP + 16, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                        c.V1 = mem.ReadU8(c.S1 + 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.S3 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
                        old = c.V1;
                        c.V1 = c.V1 & 0xf;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 15, c.V1, old);
                        mem.WriteU32(c.SP + 20, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 20, c.V1);
                        c.V0 = mem.ReadU8(c.S1 + 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        old = c.V0;
                        c.V0 = c.V0 >> 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 4, c.V0, old);
                        mem.WriteU32(c.SP + 24, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
                        c.V0 = 12;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        skip = false;
                        // Passes 1–11 accept only entries whose low nibble equals the pass number
                        // and put the word A1[pass] in A2. Pass 12 accepts only low nibble 0, with
                        // A2 = 0, so low nibbles 12–15 match no pass. V0 = 7 is the base for the
                        // bit position below.
                        if (c.S4 != c.V0)
                        {
                            c.A0 = c.V1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
                            if (c.A0 != c.S4)
                            {
                                c.V0 = 7;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                skip = true;
                            }
                            else
                            {
                                c.V0 = 7;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                c.A2 = mem.ReadU32(c.FP);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.FP, c.A2);
                            }
                        }
                        else
                        {
                            c.A0 = c.V1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
                            c.A2 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                            if (c.A0 != 0)
                            {
                                skip = true;
                            }
                            else
                            {
                                c.V0 = 7;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                        }
                        if (!skip)
                        {
                            // The bit depends on the entry index S2, not on the pass: index 0
                            // gives 1<<7 = 0x80 and index 7 gives 0x01. Past index 7 the shift is
                            // masked to five bits, so index 8 gives 7-8 = -1, &31 = 31, which is
                            // bit 31 and is dropped by the final byte truncation.
                            old = c.V0;
                            other = c.S2;
                            c.V0 = old - other;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 18, c.V0, old, other);
                            c.V1 = 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                            old = c.V0;
                            c.S0 = c.V1 << ((int)old & 31);
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 3, (int)old & 31, c.S0, c.V1);
                            c.V1 = 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                            c.V0 = mem.ReadU32(c.SP + 24);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 24, c.V0);
                            c.A1 = mem.ReadU32(c.SP + 16);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 16, c.A1);
                            setBit = false;
                            // High nibble 4 is decided directly from the argument array; any other
                            // value goes through an optional function pointer stored at a fixed
                            // global address.
                            if (c.V0 != c.V1)
                            {
                                c.V0 = 0x80140000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                c.V0 = mem.ReadU32(c.V0 - 31864);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 31864, c.V0);
                                // A zero pointer means there is no callback. V0 is then forced to
                                // -1, which sends the entry into S5 below.
                                if (c.V0 != 0)
                                {
                                    // The callback gets, in A0, the 16-bit value at the start of
                                    // the A0 record; in A1, entry byte 0; and in A2, the word
                                    // chosen by the pass branch above.
                                    c.A3 = mem.ReadU32(c.SP + 80);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 80, c.A3);
                                    c.A0 = mem.ReadU16(c.A3);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A3, c.A0);
                                    c.RA = 2148581724u;
                                    // The dispatcher runs the guest function at that address with
                                    // the current registers, and its V0 is read as a signed
                                    // verdict.
                                    Dispatcher.Call(c, m, c.V0);
                                }
                                else
                                {
                                    c.V0 = 0xffffffff;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                }
                                // Zero leaves this entry's bit clear and positive sets it in S6.
                                // Negative records it in S5 instead and leaves S6 unchanged, since
                                // S3 stays 0.
                                if (c.V0 == 0)
                                {
                                    c.S3 = 0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
                                }
                                else if ((int)c.V0 > 0)
                                {
                                    setBit = true;
                                }
                                else
                                {
                                    old = c.S5;
                                    other = c.S0;
                                    c.S5 = old | other;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(21, 21, 16, c.S5, old, other);
                                }
                            }
                            else
                            {
                                c.V0 = 0x80140000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                // A0 still holds the low nibble, so this reads the word at A1 +
                                // 4*nibble. That is A1[pass] for passes 1–11 and A1[0] for pass
                                // 12, and any nonzero word accepts the entry.
                                c.A3 = mem.ReadU32(c.SP + 84);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 84, c.A3);
                                old = c.A0;
                                c.V0 = c.A0 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, old);
                                old = c.V0;
                                other = c.A3;
                                c.V0 = old + other;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, old, other);
                                c.V0 = mem.ReadU32(c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                                setBit = c.V0 != 0;
                            }
                            if (setBit)
                            {
                                Interrupts.Poll(c, m);
                                c.S3 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 16, c.S3);
                            }
                            // S3 is zero unless the bit was accepted, so this OR changes nothing
                            // for rejected or skipped entries.
                            old = c.S6;
                            other = c.S3;
                            c.S6 = old | other;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(22, 22, 19, c.S6, old, other);
                        }
                        // The count is reread from SP+36 because A3 may have been overwritten in
                        // the branches above. S2 runs from 0 up to count-1.
                        c.A3 = mem.ReadU32(c.SP + 36);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 36, c.A3);
                        old = c.S2;
                        c.S2 = c.S2 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, old);
                        c.V0 = ((int)c.S2 < (int)c.A3) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 7, c.V0, c.S2, c.A3);
                        if (c.V0 == 0) break;
                        old = c.S1;
                        c.S1 = c.S1 + 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 2, c.S1, old);
                    }
                    old = c.S1;
                    c.S1 = c.S1 + 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 2, c.S1, old);
                }
                // The loop ends once S4 reaches 13, after twelve passes in all.
                old = c.S4;
                c.S4 = c.S4 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 1, c.S4, old);
                c.V0 = ((int)c.S4 < 13) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 20, 13, c.V0, c.S4);
                if (c.V0 == 0) break;
                old = c.S7;
                c.S7 = c.S7 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, 4, c.S7, old);
            }
            old = c.S7;
            c.S7 = c.S7 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, 4, c.S7, old);
            // The third argument is an output byte pointer and receives the low byte of S5, while
            // V0 returns the low byte of S6. Example: entries 0 and 2 accepted and entry 1 with no
            // callback give V0 = 0x80|0x20 = 0xA0 and a stored byte of 0x40.
            c.A3 = mem.ReadU32(c.SP + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 88, c.A3);
            old = c.S6;
            c.V0 = c.S6 & 255;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 22, 255, c.V0, old);
            mem.WriteU8(c.A3, (byte)c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3, c.S5);
            // Callee-saved registers and RA are restored from the frame before the 80 bytes are
            // released.
            c.RA = mem.ReadU32(c.SP + 76);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 76, c.RA);
            c.FP = mem.ReadU32(c.SP + 72);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 72, c.FP);
            c.S7 = mem.ReadU32(c.SP + 68);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 68, c.S7);
            c.S6 = mem.ReadU32(c.SP + 64);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 64, c.S6);
            c.S5 = mem.ReadU32(c.SP + 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 60, c.S5);
            c.S4 = mem.ReadU32(c.SP + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 56, c.S4);
            c.S3 = mem.ReadU32(c.SP + 52);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 52, c.S3);
            c.S2 = mem.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 48, c.S2);
            c.S1 = mem.ReadU32(c.SP + 44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 44, c.S1);
            c.S0 = mem.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 40, c.S0);
            old = c.SP;
            c.SP = c.SP + 80;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 80, c.SP, old);
        }

        /// <summary>
        /// Hook slot 2569: an installed delegate replaces the whole body and must leave its own
        /// result in V0; otherwise the original runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2569)]
        public static void iSPCH_CheckSentenceRules(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[2569];
            if (hook != null) { hook(c, m); return; }
            iSPCH_CheckSentenceRules_Orig(c, m);
        }

        /// <summary>
        /// Has no stack frame. Returns V0 = 1 when byte 2 of the record at A2 equals A0 in every
        /// bit that byte 1 enables and A1 does not exclude, and 0 otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSPCH_CheckSentenceRules_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint zero;
            uint old;
            uint other;

            // NOR with zero inverts A1 into a keep-mask of bits that are not excluded, and A1
            // stays inverted on return.
            zero = 0;
            old = c.A1;
            c.A1 = ~(zero | old);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 0, 5, c.A1, zero, old);
            c.V1 = mem.ReadU8(c.A2 + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = mem.ReadU8(c.A2 + 2);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            old = c.V1;
            other = c.A1;
            c.V1 = old & other;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 5, c.V1, old, other);
            old = c.V0;
            other = c.A0;
            c.V0 = old ^ other;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, old, other);
            // Because the mask comes from a byte, any bits of A0 above the low 8 never affect the
            // result. Example: byte1 = 0x0F, A1 = 0x01, byte2 = 0x05 and A0 = 0x15 give mask 0x0E
            // and difference 0x10, which masks to 0, so V0 = 1. With A0 = 0x07 the difference 0x02
            // survives, so V0 = 0.
            old = c.V0;
            other = c.V1;
            c.V0 = old & other;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, old, other);
            old = c.V0;
            // Unsigned less-than-1 is true only for zero, so any mismatch in an enabled bit yields
            // 0.
            c.V0 = (c.V0 < 1) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 1, c.V0, old);
        }

        /// <summary>
        /// Hook slot 2570 follows the same pattern: a nonnull delegate runs instead of the original
        /// body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2570)]
        public static void iSPCH_InitSample(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[2570];
            if (hook != null) { hook(c, m); return; }
            iSPCH_InitSample_Orig(c, m);
        }

        /// <summary>
        /// Resets the 16-byte record at A0: the words at +0 and +8 become 0, the word at +4 becomes
        /// 0xFFFFFFFF, and bytes +12 through +15 each become 255. V0 is left holding 255.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSPCH_InitSample_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;

            c.V0 = 0xffffffff;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.A0 + 4, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 4, c.V0);
            c.V0 = 255;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Stores of zero pass register 0 to the tracker, as a store from the zero register.
            mem.WriteU32(c.A0, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0, 0);
            mem.WriteU32(c.A0 + 8, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 8, 0);
            // Byte stores invalidate the tracked memory rather than record a tracked value.
            mem.WriteU8(c.A0 + 12, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 12, c.V0);
            mem.WriteU8(c.A0 + 13, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 13, c.V0);
            mem.WriteU8(c.A0 + 14, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 14, c.V0);
            mem.WriteU8(c.A0 + 15, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 15, c.V0);
            return;
        }
    }
}
