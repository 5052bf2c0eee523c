/*
 * Packs a controller's state into one 32-bit word returned in V0, written as MIPS register steps
 * on a CpuContext and PSMemory. The entry method keeps A0 in S0 and A1 in S1 across a helper call,
 * then reads a type byte from a 32-byte record chosen by S1. Types 0x53 and 0x73 go to
 * EncodeAnalogPad, 0x23 goes to EncodeType23Pad, and anything else yields the plain digital word.
 * The encoders match S0 against single-bit mode values, load words from a table at 0x801144A4
 * indexed by S1, and pass partly built registers to small Finish helpers that OR in the last
 * fields. The helpers share state only through CpuContext registers, so each relies on registers
 * its caller set just before calling it.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static unsafe partial class nfs4_nfs4
    {
        /// <summary>
        /// Entry point. Sets V0 to the packed word and restores SP, RA, S0 and S1 to their entry
        /// values. Analog encodings set bit 0 of the result, and the digital encoding sets bit 1
        /// instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InGame_GetPSXPadValue__Fii_Orig(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            uint tmp;
            uint lhs, rhs;
            // The prologue opens a 32-byte frame and saves S0 at +16, S1 at +20 and RA at +24.
            // Every branch below returns from a helper instead of leaving early, so control always
            // reaches the matching restore at the end.
            tmp = c.SP;
            c.SP -= 32;
            // Each PgxpCpu call repeats the step before it for the tracker, using MIPS register
            // numbers (2 = V0, 3 = V1, 4 = A0, 5 = A1, 6 = A2, 16 = S0, 17 = S1, 29 = SP, 31 =
            // RA). Register values are the same whether or not tracking is on.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, tmp);
            memory.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            // S1 and S0 hold the two arguments across the call below. A0 and A1 themselves are not
            // changed first, so the call receives the same arguments.
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            memory.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            memory.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            // RA is loaded with a fixed return address before the call, as the call sequence in
            // this code expects.
            c.RA = 0x800DD5B8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800E4E08(c, m);
            // 0x80140000 - 1116 gives the base 0x8013FBA4.
            c.V0 = 0x80140000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            tmp = c.V0;
            c.V0 -= 1116;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1116), c.V0, tmp);
            // Records are 32 bytes apart, so the record address is base + S1 * 32. For example, S1
            // = 1 gives 0x8013FBC4.
            tmp = c.S1;
            c.V1 = c.S1 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 5, c.V1, tmp);
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
            // Byte loads are not tracked, so PGXP is told V0 now holds an untracked value.
            c.V0 = memory.ReadU8(c.V1 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // When byte +4 is nonzero, V1 becomes 0. That matches no type and is below 84, so the
            // result is the digital word. Both arms set V0 to 0x53 for the comparison that
            // follows.
            if (c.V0 != 0)
            {
                c.V0 = 0x53;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
            }
            else
            {
                c.V0 = 0x53;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V1 = memory.ReadU8(c.V1 + 5);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            }
            // The 0x53 test is taken before V0 is overwritten with the slti result. Because 84 is
            // 0x54, the less-than test separates 0x23 (below) from 0x73 (at or above). The byte is
            // 0..255, so the signed compare cannot be thrown off by sign.
            bool isType53 = c.V1 == c.V0;
            tmp = c.V1;
            c.V0 = (int)c.V1 < 84 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)84, c.V0, tmp);
            if (isType53)
            {
                EncodeAnalogPad(c, memory);
            }
            else
            {
                bool belowAnalog = c.V0 != 0;
                c.V0 = 0x23;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (belowAnalog)
                {
                    // S1 << 26 is prepared in V0 as the top of the digital word. EncodeType23Pad
                    // overwrites V0, so only the fallback uses this value.
                    bool isType23 = c.V1 == c.V0;
                    tmp = c.S1;
                    c.V0 = c.S1 << 26;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 26, c.V0, tmp);
                    if (isType23)
                    {
                        EncodeType23Pad(c, memory);
                    }
                    else
                    {
                        // The fallback builds (S1 << 26) | (S0 << 8) | 2. For example, S1 = 1 and
                        // S0 = 0x10 give 0x04001002.
                        ComposeDigitalWithButtons(c);
                    }
                }
                else
                {
                    c.V0 = 0x73;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    bool isType73 = c.V1 == c.V0;
                    tmp = c.S1;
                    c.V0 = c.S1 << 26;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 26, c.V0, tmp);
                    if (isType73)
                    {
                        EncodeAnalogPad(c, memory);
                    }
                    else
                    {
                        ComposeDigitalWithButtons(c);
                    }
                }
            }
            // The epilogue restores RA, S1 and S0 from the frame slots written at entry, then
            // releases the 32 bytes.
            c.RA = memory.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S1 = memory.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = memory.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            tmp = c.SP;
            c.SP += 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, tmp);
        }

        /// <summary>
        /// Finds S0's mode by a tree of signed compares and exact matches. The tested values are
        /// 0x100000, 0x200000 and 0x400000 at or below the first split, and 0x800000, 0x10000000,
        /// 0x20000000 and 0x40000000 above it. 0x80000000 is negative as a signed int, so it is
        /// tested in the lowest branch. Any other S0 gives the digital word. Analog words place
        /// S1's low two bits in bits 30-31, an optional flag in bits 24-25, two bytes in bits 16-23
        /// and 8-15, and set bit 0.
        /// </summary>
        private static void EncodeAnalogPad(CpuContext c, PSMemory memory)
        {
            uint tmp;
            uint lhs, rhs;
            c.V0 = 0x400000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            tmp = c.S1;
            // A1 = S1 * 4 indexes 4-byte words in the table. Later branches reuse it unchanged.
            c.A1 = c.S1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 17, 2, c.A1, tmp);
            // Mode 0x400000 biases the words at +136 and +144 by +128 and sets flag 0x1000000. For
            // example, S1 = 1 with words -20 and 5 gives 0x40000000 | 0x1000000 | (108 << 16) |
            // (133 << 8) | 1 = 0x416C8501.
            if (c.S0 == c.V0)
            {
                c.V0 = 0x80110000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                tmp = c.V0;
                c.V0 += 0x44A4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x44A4, c.V0, tmp);
                lhs = c.A1;
                rhs = c.V0;
                c.A1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, lhs, rhs);
                c.V0 = memory.ReadU32(c.A1 + 136);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 136, c.V0);
                c.V1 = 0x1000000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                tmp = c.V0;
                c.V0 += 128;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)128, c.V0, tmp);
                tmp = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, tmp);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs | rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                c.V1 = memory.ReadU32(c.A1 + 144);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 144, c.V1);
                tmp = c.S1;
                // A0 must hold S1 << 30 before FinishCenteredAxes, which ORs V0 and the biased V1
                // into it.
                c.A0 = c.S1 << 30;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 17, 30, c.A0, tmp);
                FinishCenteredAxes(c);
                return;
            }
            lhs = c.V0;
            rhs = c.S0;
            // This is a signed test of 0x400000 < S0. V0 is then preloaded with 0x10000000 for the
            // upper half of the tree.
            c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 16, c.V0, lhs, rhs);
            bool above = c.V0 != 0;
            c.V0 = 0x10000000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            if (!above)
            {
                c.V0 = 0x100000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // A0 = 0x80 is the value that later subtractions take words from, which flips each
                // axis around 128.
                c.A0 = 0x80;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                // Mode 0x100000 takes 128 minus each word at +136 and +144 and sets flag
                // 0x1000000. For example, a word of 30 becomes 98 (0x62).
                if (c.S0 == c.V0)
                {
                    c.V0 = 0x80110000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    tmp = c.V0;
                    c.V0 += 0x44A4;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x44A4, c.V0, tmp);
                    lhs = c.A1;
                    rhs = c.V0;
                    c.A1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, lhs, rhs);
                    c.V0 = memory.ReadU32(c.A1 + 136);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 136, c.V0);
                    c.V1 = 0x1000000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    lhs = c.A0;
                    rhs = c.V0;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 2, c.V0, lhs, rhs);
                    tmp = c.V0;
                    c.V0 = c.V0 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, tmp);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs | rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                    c.V1 = memory.ReadU32(c.A1 + 144);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 144, c.V1);
                    tmp = c.S1;
                    // A2 is the base that FinishInvertedAxes ORs into. A0 still holds 0x80 from
                    // before the compare, and that helper subtracts V1 from it.
                    c.A2 = c.S1 << 30;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 17, 30, c.A2, tmp);
                    FinishInvertedAxes(c);
                    return;
                }
                lhs = c.V0;
                rhs = c.S0;
                // At this point S0 is below 0x400000. This test splits off the values above
                // 0x100000.
                c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 16, c.V0, lhs, rhs);
                bool aboveMid = c.V0 != 0;
                c.V0 = 0x200000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                if (!aboveMid)
                {
                    // 0x80000000 reaches this branch only because it is negative as a signed int.
                    // A2 is set before the compare because EncodeInvertedAxis expects it, and A1
                    // still holds S1 * 4.
                    c.V0 = 0x80000000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    tmp = c.S1;
                    c.A2 = c.S1 << 30;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 17, 30, c.A2, tmp);
                    if (c.S0 == c.V0)
                    {
                        EncodeInvertedAxis(c, memory, 0x2000000);
                        return;
                    }
                    tmp = c.S1;
                    c.V0 = c.S1 << 26;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 26, c.V0, tmp);
                    ComposeDigitalWithButtons(c);
                    return;
                }
                tmp = c.S1;
                c.A1 = c.S1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 17, 2, c.A1, tmp);
                if (c.S0 == c.V0)
                {
                    // Mode 0x200000 produces the same layout as mode 0x400000 without the
                    // 0x1000000 flag.
                    EncodeCenteredAxes(c, memory, 136);
                    return;
                }
                tmp = c.S1;
                c.V0 = c.S1 << 26;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 26, c.V0, tmp);
                ComposeDigitalWithButtons(c);
                return;
            }
            tmp = c.S1;
            c.A1 = c.S1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 17, 2, c.A1, tmp);
            // Mode 0x10000000 uses the inverted words at +152 and +160 with flag 0x3000000. The
            // 0x80000000 case uses the same words with flag 0x2000000.
            if (c.S0 == c.V0)
            {
                tmp = c.S1;
                c.A2 = c.S1 << 30;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 17, 30, c.A2, tmp);
                EncodeInvertedAxis(c, memory, 0x3000000);
                return;
            }
            lhs = c.V0;
            rhs = c.S0;
            c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 16, c.V0, lhs, rhs);
            bool aboveHigh = c.V0 != 0;
            c.V0 = 0x20000000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Here S0 lies strictly between 0x400000 and 0x10000000, so the only match left is
            // 0x800000.
            if (!aboveHigh)
            {
                c.V0 = 0x800000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                tmp = c.S1;
                c.A0 = c.S1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 17, 2, c.A0, tmp);
                // Mode 0x800000 produces inverted words at +136 and +144 with no flag. A0 first
                // serves as the index, then is overwritten by the second loaded word, so the +144
                // load must come after the +136 load.
                if (c.S0 == c.V0)
                {
                    tmp = c.S1;
                    c.A1 = c.S1 << 30;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 17, 30, c.A1, tmp);
                    c.V0 = 0x80110000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    tmp = c.V0;
                    c.V0 += 0x44A4;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x44A4, c.V0, tmp);
                    lhs = c.A0;
                    rhs = c.V0;
                    c.A0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, lhs, rhs);
                    c.V0 = memory.ReadU32(c.A0 + 136);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 136, c.V0);
                    c.A0 = memory.ReadU32(c.A0 + 144);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 144, c.A0);
                    // V1 = 0x80 is the value that FinishFromA1 takes both words from.
                    c.V1 = 0x80;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    FinishFromA1(c);
                    return;
                }
                tmp = c.S1;
                c.V0 = c.S1 << 26;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 26, c.V0, tmp);
                ComposeDigitalWithButtons(c);
                return;
            }
            tmp = c.S1;
            c.A1 = c.S1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 17, 2, c.A1, tmp);
            // EncodeCenteredAxis adds only the low half of the table address, so V0 must hold
            // 0x80110000 on entry.
            if (c.S0 == c.V0)
            {
                c.V0 = 0x80110000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                EncodeCenteredAxis(c, memory, 0x2000000);
                return;
            }
            c.V0 = 0x40000000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The compare is taken before V0 is reloaded with 0x80110000 for EncodeCenteredAxis.
            bool isTopMode = c.S0 == c.V0;
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            if (isTopMode)
            {
                EncodeCenteredAxis(c, memory, 0x3000000);
                return;
            }
            tmp = c.S1;
            c.V0 = c.S1 << 26;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 26, c.V0, tmp);
            ComposeDigitalWithButtons(c);
        }

        /// <summary>
        /// Handles records of type 0x23 with the same compare-tree approach. The modes are 0x400,
        /// 0x4000 and 0x8000 at or below 0x8000, and 0x200000 and 0x800000 above it. Unmatched S0
        /// values give the digital word, with V0 = S1 &lt;&lt; 26 built just before.
        /// </summary>
        private static void EncodeType23Pad(CpuContext c, PSMemory memory)
        {
            uint tmp;
            uint lhs, rhs;
            tmp = 0;
            // The ori from register 0 loads 0x8000 without a sign extension.
            c.V0 = 0x8000;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)0x8000, c.V0, tmp);
            tmp = c.S1;
            c.V1 = c.S1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 2, c.V1, tmp);
            // Mode 0x8000 takes the single word at +120, shifted into bits 8-15 with no bias,
            // under flag 0x2000000.
            if (c.S0 == c.V0)
            {
                EncodeSingleAxis(c, memory, 120, 0x2000000);
                return;
            }
            lhs = c.V0;
            rhs = c.S0;
            c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 16, c.V0, lhs, rhs);
            bool above = c.V0 != 0;
            c.V0 = 0x200000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            if (!above)
            {
                c.V0 = 0x400;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V1 = 0x30A0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // Mode 0x400 reads no table. It returns (S1 << 30) | 0x30AFF01; for example, S1 =
                // 1 gives 0x430AFF01.
                if (c.S0 == c.V0)
                {
                    tmp = c.V1;
                    c.V1 = c.V1 | 0xFF01;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)0xFF01, c.V1, tmp);
                    tmp = c.S1;
                    c.V0 = c.S1 << 30;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 30, c.V0, tmp);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs | rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                    return;
                }
                c.V0 = 0x4000;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                tmp = c.S1;
                c.V1 = c.S1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 2, c.V1, tmp);
                // Mode 0x4000 takes the single word at +128 under flag 0x1000000. V1 is rebuilt as
                // S1 * 4 because EncodeSingleAxis indexes by V1.
                if (c.S0 == c.V0)
                {
                    EncodeSingleAxis(c, memory, 128, 0x1000000);
                    return;
                }
                tmp = c.S1;
                c.V0 = c.S1 << 26;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 26, c.V0, tmp);
                ComposeDigitalWithButtons(c);
                return;
            }
            tmp = c.S1;
            c.A1 = c.S1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 17, 2, c.A1, tmp);
            // Mode 0x200000 biases the words at +104 and +112 by +128 and sets no flag.
            if (c.S0 == c.V0)
            {
                EncodeCenteredAxes(c, memory, 104);
                return;
            }
            c.V0 = 0x800000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            tmp = c.S1;
            c.A0 = c.S1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 17, 2, c.A0, tmp);
            // Any S0 above 0x8000 other than 0x200000 and 0x800000 falls back to the digital word.
            if (c.S0 != c.V0)
            {
                tmp = c.S1;
                c.V0 = c.S1 << 26;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 26, c.V0, tmp);
                ComposeDigitalWithButtons(c);
                return;
            }
            tmp = c.S1;
            // Mode 0x800000 takes 128 minus the words at +104 and +112. A0 is used as the index
            // and then replaced by the second word, so the load order matters.
            c.A1 = c.S1 << 30;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 17, 30, c.A1, tmp);
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            tmp = c.V0;
            c.V0 += 0x44A4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x44A4, c.V0, tmp);
            lhs = c.A0;
            rhs = c.V0;
            c.A0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, lhs, rhs);
            c.V1 = 0x80;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            c.V0 = memory.ReadU32(c.A0 + 104);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 104, c.V0);
            c.A0 = memory.ReadU32(c.A0 + 112);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 112, c.A0);
            FinishFromA1(c);
        }

        /// <summary>
        /// Expects A1 = S1 * 4. Returns (S1 &lt;&lt; 30) | ((w0 + 128) &lt;&lt; 16) | ((w1 + 128)
        /// &lt;&lt; 8) | 1, where w0 is at table + A1 + offset and w1 is 8 bytes further on. With
        /// offset 136, it reads +136 and +144.
        /// </summary>
        private static void EncodeCenteredAxes(CpuContext c, PSMemory memory, uint offset)
        {
            uint tmp;
            uint lhs, rhs;
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            tmp = c.V0;
            c.V0 += 0x44A4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x44A4, c.V0, tmp);
            lhs = c.A1;
            rhs = c.V0;
            c.A1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, lhs, rhs);
            tmp = c.S1;
            c.A0 = c.S1 << 30;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 17, 30, c.A0, tmp);
            c.V1 = memory.ReadU32(c.A1 + offset);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + offset, c.V1);
            c.V0 = memory.ReadU32(c.A1 + offset + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + offset + 8, c.V0);
            // Each biased value stays within its own byte only if the word is in -128..127.
            // Nothing masks the sum before it is shifted.
            tmp = c.V1;
            c.V1 += 128;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)128, c.V1, tmp);
            tmp = c.V1;
            c.V1 = c.V1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, tmp);
            lhs = c.A0;
            rhs = c.V1;
            c.A0 = lhs | rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 3, c.A0, lhs, rhs);
            tmp = c.V0;
            c.V0 += 128;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)128, c.V0, tmp);
            tmp = c.V0;
            c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, tmp);
            FinishWithA0(c);
        }

        /// <summary>
        /// Expects A1 = S1 * 4 and A2 = S1 &lt;&lt; 30 from the caller. It reads the words at +152
        /// and +160 and stores 128 minus each in bits 16-23 and 8-15, with flags ORed above them.
        /// </summary>
        private static void EncodeInvertedAxis(CpuContext c, PSMemory memory, uint flags)
        {
            uint tmp;
            uint lhs, rhs;
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            tmp = c.V0;
            c.V0 += 0x44A4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x44A4, c.V0, tmp);
            lhs = c.A1;
            rhs = c.V0;
            c.A1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, lhs, rhs);
            // A0 = 0x80 is also the value FinishInvertedAxes subtracts the +160 word from.
            c.A0 = 0x80;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.V0 = memory.ReadU32(c.A1 + 152);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 152, c.V0);
            c.V1 = flags;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            lhs = c.A0;
            rhs = c.V0;
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 2, c.V0, lhs, rhs);
            tmp = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, tmp);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs | rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
            c.V1 = memory.ReadU32(c.A1 + 160);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 160, c.V1);
            FinishInvertedAxes(c);
        }

        /// <summary>
        /// Requires V0 = 0x80110000 on entry, since only 0x44A4 is added here, and A1 = S1 * 4. For
        /// example, S1 = 0, flags 0x3000000 and both words 0 give 0x03808001.
        /// </summary>
        private static void EncodeCenteredAxis(CpuContext c, PSMemory memory, uint flags)
        {
            uint tmp;
            uint lhs, rhs;
            tmp = c.V0;
            c.V0 += 0x44A4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x44A4, c.V0, tmp);
            lhs = c.A1;
            rhs = c.V0;
            c.A1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, lhs, rhs);
            tmp = c.S1;
            c.A0 = c.S1 << 30;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 17, 30, c.A0, tmp);
            c.V0 = memory.ReadU32(c.A1 + 152);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 152, c.V0);
            c.V1 = flags;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            tmp = c.V0;
            c.V0 += 128;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)128, c.V0, tmp);
            tmp = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, tmp);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs | rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
            c.V1 = memory.ReadU32(c.A1 + 160);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 160, c.V1);
            FinishCenteredAxes(c);
        }

        /// <summary>
        /// Indexes by V1 = S1 * 4 rather than A1. Returns (S1 &lt;&lt; 30) | flags | (word &lt;&lt;
        /// 8) | 1 with no bias. For example, S1 = 2, offset 120, flags 0x2000000 and word 0x40 give
        /// 0x82004001.
        /// </summary>
        private static void EncodeSingleAxis(CpuContext c, PSMemory memory, uint offset, uint flags)
        {
            uint tmp;
            uint lhs, rhs;
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            tmp = c.V0;
            c.V0 += 0x44A4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x44A4, c.V0, tmp);
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
            c.V0 = memory.ReadU32(c.V1 + offset);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + offset, c.V0);
            tmp = c.S1;
            c.A0 = c.S1 << 30;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 17, 30, c.A0, tmp);
            c.V1 = flags;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            tmp = c.V0;
            c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, tmp);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs | rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
            FinishWithA0(c);
        }

        /// <summary>
        /// Combines A2, the prepared upper fields in V0, and (A0 - V1) &lt;&lt; 8, where A0 is 0x80
        /// and V1 is the second word, then sets bit 0. A0 must still be 0x80 on entry, or the
        /// second axis is not flipped around 128.
        /// </summary>
        private static void FinishInvertedAxes(CpuContext c)
        {
            uint tmp;
            uint lhs, rhs;
            lhs = c.A2;
            rhs = c.V0;
            c.A2 = lhs | rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 6, 2, c.A2, lhs, rhs);
            lhs = c.A0;
            rhs = c.V1;
            c.A0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, lhs, rhs);
            tmp = c.A0;
            c.A0 = c.A0 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 8, c.A0, tmp);
            lhs = c.A2;
            rhs = c.A0;
            c.A2 = lhs | rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 6, 4, c.A2, lhs, rhs);
            tmp = c.A2;
            c.V0 = c.A2 | 1;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 6, (ushort)1, c.V0, tmp);
        }

        /// <summary>
        /// ORs V0 into A0, adds the +128-biased second word from V1 at bits 8-15, and sets bit 0.
        /// A0 must already hold S1 &lt;&lt; 30.
        /// </summary>
        private static void FinishCenteredAxes(CpuContext c)
        {
            uint tmp;
            uint lhs, rhs;
            lhs = c.A0;
            rhs = c.V0;
            c.A0 = lhs | rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 2, c.A0, lhs, rhs);
            tmp = c.V1;
            c.V1 += 128;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)128, c.V1, tmp);
            tmp = c.V1;
            c.V1 = c.V1 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, tmp);
            lhs = c.A0;
            rhs = c.V1;
            c.A0 = lhs | rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 3, c.A0, lhs, rhs);
            tmp = c.A0;
            c.V0 = c.A0 | 1;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 4, (ushort)1, c.V0, tmp);
        }

        /// <summary>
        /// Takes V1 = 0x80, V0 = first word, A0 = second word and A1 = S1 &lt;&lt; 30. The first
        /// difference goes into V0, so V1 is still 0x80 when the second word is subtracted from it.
        /// </summary>
        private static void FinishFromA1(CpuContext c)
        {
            uint tmp;
            uint lhs, rhs;
            lhs = c.V1;
            rhs = c.V0;
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, lhs, rhs);
            tmp = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, tmp);
            lhs = c.A1;
            rhs = c.V0;
            c.A1 = lhs | rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 5, 2, c.A1, lhs, rhs);
            lhs = c.V1;
            rhs = c.A0;
            c.V1 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, lhs, rhs);
            tmp = c.V1;
            c.V1 = c.V1 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, tmp);
            lhs = c.A1;
            rhs = c.V1;
            c.A1 = lhs | rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 5, 3, c.A1, lhs, rhs);
            tmp = c.A1;
            c.V0 = c.A1 | 1;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 5, (ushort)1, c.V0, tmp);
        }

        /// <summary>
        /// ORs the prepared fields in V0 into A0 and sets bit 0, which marks an analog result.
        /// </summary>
        private static void FinishWithA0(CpuContext c)
        {
            uint tmp;
            uint lhs, rhs;
            lhs = c.A0;
            rhs = c.V0;
            c.A0 = lhs | rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 2, c.A0, lhs, rhs);
            tmp = c.A0;
            c.V0 = c.A0 | 1;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 4, (ushort)1, c.V0, tmp);
        }

        /// <summary>
        /// S0 &lt;&lt; 8 keeps only the low 24 bits of S0, placing them in bits 8-31 above the type
        /// bits.
        /// </summary>
        private static void ComposeDigitalWithButtons(CpuContext c)
        {
            uint tmp;
            tmp = c.S0;
            c.V1 = c.S0 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 8, c.V1, tmp);
            ComposeDigital(c);
        }

        /// <summary>
        /// ORs V1 into the S1 &lt;&lt; 26 prefix already in V0 and sets bit 1, which separates
        /// digital results from analog ones that set bit 0.
        /// </summary>
        private static void ComposeDigital(CpuContext c)
        {
            uint tmp;
            uint lhs, rhs;
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs | rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
            tmp = c.V0;
            c.V0 = c.V0 | 2;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)2, c.V0, tmp);
        }
    }
}
