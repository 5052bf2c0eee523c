/*
 * Draws a zero-terminated byte string at a pen position, then links one 12-byte packet into a list
 * held in the 0x1F800000 region, and routes one hooked font entry point. Font_TextXY__FPcii_Orig
 * takes the string pointer in A0, x in A1 and y in A2, and reads one byte per loop pass. Each
 * printable byte is looked up with Font_Getcharacter__Fi, two values are read from the glyph with
 * geti, and the glyph is handed to a routine whose address is stored at GP+0x18B8. The pen x then
 * moves on by the glyph's own advance; spaces and control bytes move it by a shared width instead.
 * After the string ends, a packet is taken from the scratchpad allocator, spliced into the list
 * and filled by SetDrawMode_nfs4. All state passes through the CpuContext registers and the
 * IMemory given by the caller, so a call must supply A0 to A2 as a MIPS caller would.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Keeps the MIPS calling convention: it builds a 0x40-byte frame, saves S0 to S6 and RA at
        /// frame offsets 0x20 to 0x3C, and restores them all before returning, so the caller's
        /// saved registers come back unchanged. The pen position is not returned; it only lives in
        /// S2 during the loop. Every if (trackPgxp) line copies the register effect of the line
        /// above into the PGXP tracker, so removing or reordering a register step without its
        /// partner leaves the tracker out of step with the registers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Font_TextXY__FPcii_Orig(CpuContext c, IMemory m)
        {
            PSMemory ram = (PSMemory)m;
            bool trackPgxp = RecompOne.Runtime.Pgxp.Pgxp.CpuTracking;
            uint prevSp;
            uint prevV0;
            uint charCode;
            uint prevPtr;
            uint glyph;
            uint penX;
            uint offsetX;
            uint penY;
            uint offsetY;
            uint advanceX;
            uint advance;
            uint spaceX;
            uint spaceWidth;
            uint prevT3;
            uint prevT1;
            uint headWord;
            uint highMask;
            uint tailWord;
            uint lowMask;
            uint headHigh;
            uint tailLow;
            uint listPtr;
            uint listLow;
            uint tailHigh;
            uint tailValue;
            uint end;
            prevSp = c.SP;
            c.SP = c.SP + 0xFFFFFFC0U;
            if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)0xFFC0), c.SP, prevSp);
            ram.WriteU32(c.SP + 0x28U, c.S2);
            if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 0x28U, c.S2);
            // The arguments move into saved registers because the calls in the loop overwrite A0
            // to A3: S4 holds the string pointer, S2 the pen x and S6 the pen y.
            c.S2 = c.A1;
            if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 5, c.S2);
            ram.WriteU32(c.SP + 0x38U, c.S6);
            if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(22, c.SP + 0x38U, c.S6);
            c.S6 = c.A2;
            if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Move(22, 6, c.S6);
            ram.WriteU32(c.SP + 0x30U, c.S4);
            if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, c.SP + 0x30U, c.S4);
            c.S4 = c.A0;
            if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Move(20, 4, c.S4);
            ram.WriteU32(c.SP + 0x2CU, c.S3);
            if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.SP + 0x2CU, c.S3);
            // S3 holds the last byte read, and the loop exits when it is zero. Starting it at
            // 0xFFFFFFFF makes sure the first pass always reads a byte.
            c.S3 = 0xFFFFFFFFU;
            if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Const(19, c.S3);
            c.V0 = 0x80130000U;
            if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            ram.WriteU32(c.SP + 0x34U, c.S5);
            if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(21, c.SP + 0x34U, c.S5);
            prevV0 = c.V0;
            // S5 becomes the fixed base 0x80136E90. Fields at S5+0x78 and S5+0x88 are read for
            // every glyph drawn.
            c.S5 = c.V0 + 0x6E90U;
            if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(21, 2, unchecked((short)0x6E90), c.S5, prevV0);
            ram.WriteU32(c.SP + 0x3CU, c.RA);
            if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 0x3CU, c.RA);
            ram.WriteU32(c.SP + 0x24U, c.S1);
            if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 0x24U, c.S1);
            ram.WriteU32(c.SP + 0x20U, c.S0);
            if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 0x20U, c.S0);
            while (true)
            {
                // Interrupts are polled once per character, so a long string still lets pending
                // interrupts run.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // The exit check comes before the next read, so the terminating zero byte has
                // already gone through the space path once. For "A B", x grows by A's advance, the
                // space width, B's advance and one more space width for the NUL, and then the loop
                // stops.
                if (c.S3 == 0U)
                {
                    c.T3 = 0x1F800000U;
                    if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(11, c.T3);
                    break;
                }
                c.T3 = 0x1F800000U;
                if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(11, c.T3);
                c.S3 = ram.ReadU8(c.S4 + 0x0U);
                if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(19);
                charCode = c.S3;
                // ReadU8 gives 0 to 255, so the signed compare sends only bytes 0 to 32 (NUL,
                // control bytes and space) to the space-width path. Bytes 33 to 255, including
                // those of 128 and above, go to the glyph lookup.
                c.V0 = ((int)c.S3 < 33 ? 1U : 0U);
                if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 19, unchecked((short)0x21), c.V0, charCode);
                if (c.V0 != 0U)
                {
                    prevPtr = c.S4;
                    c.S4 = c.S4 + 0x1U;
                    if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(20, 20, unchecked((short)0x1), c.S4, prevPtr);
                }
                else
                {
                    prevPtr = c.S4;
                    c.S4 = c.S4 + 0x1U;
                    if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(20, 20, unchecked((short)0x1), c.S4, prevPtr);
                    c.A0 = c.S3;
                    if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 19, c.A0);
                    c.RA = 0x800CC850U;
                    if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    Font_Getcharacter__Fi(c, m);
                    c.S1 = c.V0;
                    if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 2, c.S1);
                    // A zero result from Font_Getcharacter__Fi skips the byte. Nothing is drawn
                    // and the pen does not move. The A0 set here is not used before the next pass
                    // overwrites it.
                    if (c.S1 == 0U)
                    {
                        glyph = c.S1;
                        c.A0 = c.S1 + 0x4U;
                        if (!trackPgxp) continue;
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 17, unchecked((short)0x4), c.A0, glyph);
                        continue;
                    }
                    else
                    {
                        glyph = c.S1;
                        c.A0 = c.S1 + 0x4U;
                        if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 17, unchecked((short)0x4), c.A0, glyph);
                        // geti is called twice with A1 = 2, on glyph+4 and then glyph+6. The first
                        // result is kept in S0 across the second call, and the second comes back
                        // in V0.
                        c.A1 = 0x2U;
                        if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                        c.RA = 0x800CC864U;
                        if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        geti(c, m);
                        glyph = c.S1;
                        c.A0 = c.S1 + 0x6U;
                        if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 17, unchecked((short)0x6), c.A0, glyph);
                        c.A1 = 0x2U;
                        if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                        c.S0 = c.V0;
                        if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 2, c.S0);
                        c.RA = 0x800CC874U;
                        if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        geti(c, m);
                        // This sets up the draw call's arguments. A0 and A1 are the pen plus the
                        // glyph's signed byte offsets at +9 and +10, A2 is the word at S5+0x88,
                        // and A3 is the first geti result. Stack slots 0x10, 0x14 and 0x18 hold
                        // the second geti result, the glyph pointer and the word at S5+0x78.
                        c.A2 = ram.ReadU32(c.S5 + 0x88U);
                        if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, c.S5 + 0x88U, c.A2);
                        // The offsets are sign-extended, so a byte of 0xFE places the glyph 2
                        // units left of or above the pen.
                        c.A0 = (uint)((sbyte)ram.ReadU8(c.S1 + 0x9U));
                        if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(4);
                        c.A1 = (uint)((sbyte)ram.ReadU8(c.S1 + 0xAU));
                        if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(5);
                        c.A3 = c.S0;
                        if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 16, c.A3);
                        ram.WriteU32(c.SP + 0x10U, c.V0);
                        if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 0x10U, c.V0);
                        ram.WriteU32(c.SP + 0x14U, c.S1);
                        if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 0x14U, c.S1);
                        c.V0 = ram.ReadU32(c.S5 + 0x78U);
                        if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S5 + 0x78U, c.V0);
                        // The draw routine is taken from the word at GP+0x18B8 and called through
                        // the dispatcher. Changing that word changes which routine draws every
                        // glyph.
                        c.V1 = ram.ReadU32(c.GP + 0x18B8U);
                        if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.GP + 0x18B8U, c.V1);
                        penX = c.S2;
                        offsetX = c.A0;
                        c.A0 = penX + offsetX;
                        if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 18, 4, c.A0, penX, offsetX);
                        penY = c.S6;
                        offsetY = c.A1;
                        c.A1 = penY + offsetY;
                        if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Add(5, 22, 5, c.A1, penY, offsetY);
                        ram.WriteU32(c.SP + 0x18U, c.V0);
                        if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 0x18U, c.V0);
                        c.RA = 0x800CC8A4U;
                        Dispatcher.Call(c, m, c.V1);
                        // The advance at glyph+8 is also a signed byte, so a negative value moves
                        // the pen left. The pen y in S6 never changes, so the whole string stays
                        // on one line.
                        c.V0 = (uint)((sbyte)ram.ReadU8(c.S1 + 0x8U));
                        if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                        advanceX = c.S2;
                        advance = c.V0;
                        c.S2 = advanceX + advance;
                        if (!trackPgxp) continue;
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(18, 18, 2, c.S2, advanceX, advance);
                        continue;
                    }
                }
                // Every byte from 0 to 32 adds the same unsigned width, read from the byte at
                // GP+0x1312.
                c.V0 = ram.ReadU8(c.GP + 0x1312U);
                if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                spaceX = c.S2;
                spaceWidth = c.V0;
                c.S2 = spaceX + spaceWidth;
                if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Add(18, 18, 2, c.S2, spaceX, spaceWidth);
            }
            // 0x1F800004 holds the next free packet address, and 0x1F800000 holds a pointer to the
            // list entry the new packet is linked after.
            prevT3 = c.T3;
            c.T3 = c.T3 | 0x4U;
            if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(11, 11, (ushort)0x4, c.T3, prevT3);
            // T1 = 0x00FFFFFF picks out the low 24 link bits of a list word, and T2 = 0xFF000000
            // keeps the top byte.
            c.T1 = 0xFF0000U;
            if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(9, c.T1);
            prevT1 = c.T1;
            c.T1 = c.T1 | 0xFFFFU;
            if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(9, 9, (ushort)0xFFFF, c.T1, prevT1);
            c.A1 = 0x0U;
            if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);
            c.A2 = c.A1;
            if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 5, c.A2);
            c.T2 = 0xFF000000U;
            if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(10, c.T2);
            // A0 is the new packet's address. A1 and A2 are zeroed for SetDrawMode_nfs4, and A3
            // gets the halfword at GP+0x1314.
            c.A0 = ram.ReadU32(c.T3);
            if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.T3, c.A0);
            c.A3 = ram.ReadU16(c.GP + 0x1314U);
            if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(7, c.GP + 0x1314U, c.A3);
            c.T0 = 0x1F800000U;
            if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(8, c.T0);
            c.T0 = ram.ReadU32(c.T0);
            if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(8, c.T0, c.T0);
            c.V1 = ram.ReadU32(c.A0);
            if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A0, c.V1);
            c.V0 = ram.ReadU32(c.T0);
            if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.T0, c.V0);
            // The new packet's first word keeps its own top byte and takes the entry's 24-bit
            // link. With a packet word of 0x03000000 and an entry word of 0x00801234, the packet
            // word becomes 0x03801234.
            headWord = c.V1;
            highMask = c.T2;
            c.V1 = headWord & highMask;
            if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(3, 3, 10, c.V1, headWord, highMask);
            tailWord = c.V0;
            lowMask = c.T1;
            c.V0 = tailWord & lowMask;
            if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 9, c.V0, tailWord, lowMask);
            headHigh = c.V1;
            tailLow = c.V0;
            c.V1 = headHigh | tailLow;
            if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(3, 3, 2, c.V1, headHigh, tailLow);
            ram.WriteU32(c.A0, c.V1);
            if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.A0, c.V1);
            // The entry word is read again after the packet word has been stored, and the
            // allocator pointer at 0x1F800004 moves forward by 12 bytes so the next packet does
            // not overlap this one.
            c.V0 = ram.ReadU32(c.T0);
            if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.T0, c.V0);
            listPtr = c.A0;
            c.V1 = c.A0 + 0xCU;
            if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 4, unchecked((short)0xC), c.V1, listPtr);
            ram.WriteU32(c.T3, c.V1);
            if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.T3, c.V1);
            // The entry keeps its top byte and now links to the packet's low 24 address bits. With
            // the packet at 0x800F4000 and an entry word of 0x00801234, the entry becomes
            // 0x000F4000. This finishes inserting the packet right after the entry.
            listLow = c.A0;
            lowMask = c.T1;
            c.V1 = listLow & lowMask;
            if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(3, 4, 9, c.V1, listLow, lowMask);
            tailHigh = c.V0;
            highMask = c.T2;
            c.V0 = tailHigh & highMask;
            if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 10, c.V0, tailHigh, highMask);
            tailValue = c.V0;
            listLow = c.V1;
            c.V0 = tailValue | listLow;
            if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 3, c.V0, tailValue, listLow);
            ram.WriteU32(c.T0, c.V0);
            if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.T0, c.V0);
            // The fifth argument, at stack slot 0x10, is zero. The packet is linked before
            // SetDrawMode_nfs4 fills it, so its contents are written after it is already reachable
            // from the list.
            ram.WriteU32(c.SP + 0x10U, 0x0U);
            if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + 0x10U, 0x0U);
            c.RA = 0x800CC920U;
            if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            SetDrawMode_nfs4(c, m);
            // The epilogue restores the registers in the reverse of the prologue's slots and only
            // then frees the frame, because the reads use the current SP.
            c.RA = ram.ReadU32(c.SP + 0x3CU);
            if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 0x3CU, c.RA);
            c.S6 = ram.ReadU32(c.SP + 0x38U);
            if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(22, c.SP + 0x38U, c.S6);
            c.S5 = ram.ReadU32(c.SP + 0x34U);
            if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, c.SP + 0x34U, c.S5);
            c.S4 = ram.ReadU32(c.SP + 0x30U);
            if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 0x30U, c.S4);
            c.S3 = ram.ReadU32(c.SP + 0x2CU);
            if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 0x2CU, c.S3);
            c.S2 = ram.ReadU32(c.SP + 0x28U);
            if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 0x28U, c.S2);
            c.S1 = ram.ReadU32(c.SP + 0x24U);
            if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 0x24U, c.S1);
            c.S0 = ram.ReadU32(c.SP + 0x20U);
            if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 0x20U, c.S0);
            end = c.SP;
            c.SP = c.SP + 0x40U;
            if (trackPgxp) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)0x40), c.SP, end);
        }
        /// <summary>
        /// Calls go through hook slot 1435. The slot is read on every call, so a hook installed or
        /// removed at run time takes effect on the next call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1435)]
        public static void Font_GetUVWH__FcPiN41(CpuContext c, IMemory m)
        {
            System.Action<CpuContext, IMemory> hook = __HookSlots[1435];
            // A registered hook fully replaces the original routine, which then never runs for
            // that call. The hook must therefore leave the registers and memory as the caller
            // expects.
            if (hook != null) { hook(c, m); return; }
            Font_GetUVWH__FcPiN41_Orig(c, m);
        }
    }
}
