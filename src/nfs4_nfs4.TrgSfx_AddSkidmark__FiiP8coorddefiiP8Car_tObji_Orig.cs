/*
 * Updates a position triple in place, then runs a small per-slot state machine on an emulated CPU
 * context. It adds an arithmetically shifted offset from an object to the three words behind the
 * third argument. It then picks one slot from the first argument masked to 0..7 and the second
 * argument. Each slot has a state word, a 28-byte record and two related table words. The state
 * word and the caller's flag decide whether to fill the record or call one of the Skidmark helpers
 * (Add, AddStretch, Stretch, EndStretch). The position update runs before any branch, so every
 * path writes the three words back. Every path restores S0, S1, RA and SP before returning.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static unsafe partial class nfs4_nfs4
    {
        /// <summary>
        /// Register arguments: A0 is the slot index (masked to 0..7), A1 is a second index, A2
        /// points at three 32-bit words updated in place, and A3 is a flag. The fifth to seventh
        /// arguments come from the caller's stack. The sixth is an object pointer read at +8,
        /// +172..+180, +192, +232 and +236. Nothing here sets a result in V0 for the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TrgSfx_AddSkidmark__FiiP8coorddefiiP8Car_tObji_Orig(CpuContext c, IMemory m)
        {
            // The explicit cast needs a PSMemory behind the IMemory. Any other implementation
            // throws InvalidCastException here, before the frame is built.
            var b = (PSMemory)m;
            // Scratch values that hold an operand's value from before an operation, so the
            // tracking calls can see both old and new values. They carry no state between steps.
            uint v, v1, a4, a3, at, t0, sp;

            // Opens a 56-byte frame. S0, S1 and RA are saved at +40, +44 and +48. Outgoing stack
            // arguments for the callees go at +16..+28, and a small byte buffer goes at +32..+35.
            sp = c.SP;
            c.SP = c.SP - 56u;
            // Each operation is mirrored into PgxpCpu only while Pgxp.CpuTracking is set. The
            // integer arguments are MIPS register numbers, for example 29 for SP, 16 for S0 and 17
            // for S1.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFC8), c.SP, sp);

            // S0 and S1 are callee-saved and hold the two slot indices across the helper calls, so
            // their caller values are stored first and reloaded in the epilogue.
            b.WriteU32(c.SP + 40u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 40u, c.S0);

            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);

            b.WriteU32(c.SP + 44u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 44u, c.S1);

            c.S1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);

            // The position pointer moves to T2 because A2 is reused later as an outgoing argument.
            c.T2 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(10, 6, c.T2);

            // The flag moves to T1 because A3 is about to receive the sixth argument.
            c.T1 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(9, 7, c.T1);

            // With the 56-byte frame, SP+72, +76 and +80 are the caller's SP+16, +20 and +24.
            // These hold the fifth, sixth and seventh arguments. A3 takes the sixth, the object
            // pointer.
            c.A3 = b.ReadU32(c.SP + 76u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 76u, c.A3);

            // The fifth argument is the value that is scaled down to a byte further on.
            c.A0 = b.ReadU32(c.SP + 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 72u, c.A0);

            // The seventh argument is not examined. It is passed to every helper and stored at
            // record+16 when a record is filled.
            c.T4 = b.ReadU32(c.SP + 80u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.SP + 80u, c.T4);

            a4 = c.S1;
            // A signed compare, so a negative second index also counts as below 2 and selects the
            // +232 word.
            c.V0 = (uint)(((int)c.S1 < 2) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, unchecked((short)0x0002), c.V0, a4);

            // RA is saved because each helper call below loads RA with its own return address.
            b.WriteU32(c.SP + 48u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 48u, c.RA);

            // The word at object+192 is used once, to choose the distance threshold in the
            // flag-clear path.
            c.T3 = b.ReadU32(c.A3 + 192u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.A3 + 192u, c.T3);

            // The halfword at object+8 is sign-extended, so 0xFFFF becomes -1. It is passed on the
            // stack to Skidmark_Add and Skidmark_AddStretch.
            c.T5 = unchecked((uint)(short)b.ReadU16(c.A3 + 8u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(13, c.A3 + 8u, c.T5);

            // Both arms point A1 at object+172 (the offset source for the position update) and
            // load the same upper half of a constant. They differ only in the word loaded into T0:
            // +236 when the second index is 2 or more, +232 otherwise.
            if (c.V0 == 0u)
            {
                a3 = c.A3;
                c.A1 = c.A3 + 172u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 7, unchecked((short)0x00AC), c.A1, a3);

                c.T0 = b.ReadU32(c.A3 + 236u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A3 + 236u, c.T0);

                c.V1 = 0x92490000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            }
            else
            {
                t0 = c.A3;
                c.A1 = c.A3 + 172u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 7, unchecked((short)0x00AC), c.A1, t0);

                c.T0 = b.ReadU32(c.A3 + 232u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A3 + 232u, c.T0);

                c.V1 = 0x92490000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            }

            at = c.V1;
            // Completes the 32-bit multiplier. As a signed value it is negative, which matters for
            // the high-word arithmetic below.
            c.V1 = c.V1 | 0x2493u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)0x2493), c.V1, at);

            at = c.A0;
            // Shift-and-subtract gives the fifth argument times 255. For example, 2 becomes 512 -
            // 2 = 510.
            c.V0 = c.A0 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 8, c.V0, at);

            at = c.V0;
            t0 = c.A0;
            c.V0 = at - t0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, at, t0);

            at = c.V0;
            t0 = c.V1;
            {
                // A full 64-bit signed product, split into HI and LO as the emulated multiply unit
                // holds them. Only HI is used afterwards.
                long prod = (long)(int)at * (long)(int)t0;
                c.LO = (uint)(prod); c.HI = (uint)(prod >> 32);
            }
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, at, t0, true);

            at = c.S0;
            // Masks the first index to 0..7, so out-of-range values wrap back into the tables. For
            // example, 9 selects slot 1 and -1 selects slot 7.
            c.S0 = c.S0 & 7u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 16, unchecked((ushort)0x0007), c.S0, at);

            c.T6 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(14, c.T6, c.HI);

            at = c.T6;
            v1 = c.V0;
            // Adds the multiplicand back to the high word. For example, with 510 the high word is
            // -219, giving a sum of 291.
            c.V1 = at + v1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 14, 2, c.V1, at, v1);

            at = c.V1;
            // The arithmetic shift keeps the sign. For the 510 example, 291 >> 18 gives 0.
            c.V1 = unchecked((uint)((int)c.V1 >> 18));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 18, c.V1, at);

            at = c.V0;
            // Shifting the scaled value right by 31 gives -1 for a negative value and 0 otherwise.
            // Subtracting it raises negative results by one, so the quotient rounds toward zero
            // instead of down.
            c.V0 = unchecked((uint)((int)c.V0 >> 31));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, at);

            at = c.V1;
            t0 = c.V0;
            c.V1 = at - t0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, at, t0);

            at = c.V1;
            // Clamps from above only. Results of 256 or more become 255, while smaller results
            // pass through unchanged, including negative ones. Only the low byte is stored
            // afterwards.
            c.V0 = (uint)(((int)c.V1 < 256) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)0x0100), c.V0, at);

            // Both arms preload 255. The less-than-256 arm then replaces it with the computed
            // value, so the second load of 255 has no effect there.
            if (c.V0 == 0u)
            {
                c.A0 = 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            }
            else
            {
                c.A0 = 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);

                c.A0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
            }

            c.V1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);

            a4 = c.S1;
            // Second index times 4 is the column offset within the 16-byte rows of the per-slot
            // word tables.
            c.A0 = c.S1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 17, 2, c.A0, a4);

            // Writes the clamped byte three times at SP+32..34. The address SP+32 is later passed
            // to the helpers as a pointer and copied into records.
            b.WriteU8(c.SP + 34u, ((byte)c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 34u, c.V1);

            b.WriteU8(c.SP + 33u, ((byte)c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 33u, c.V1);

            b.WriteU8(c.SP + 32u, ((byte)c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 32u, c.V1);

            // First of three identical steps. Each adds (object word at +172, +176, +180 shifted
            // right arithmetically by 6) into the matching word at T2. For example, an offset of
            // 640 adds 10, and 0xFFFFFFFF (-1) adds -1.
            c.V0 = b.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);

            c.V1 = b.ReadU32(c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T2, c.V1);

            a4 = c.V0;
            c.V0 = unchecked((uint)((int)c.V0 >> 6));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, a4);

            at = c.V1;
            t0 = c.V0;
            c.V1 = at + t0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, at, t0);

            // The first coordinate is written back immediately. The second follows the same
            // pattern.
            b.WriteU32(c.T2, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T2, c.V1);

            c.V0 = b.ReadU32(c.A1 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 4u, c.V0);

            c.V1 = b.ReadU32(c.T2 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T2 + 4u, c.V1);

            a4 = c.V0;
            c.V0 = unchecked((uint)((int)c.V0 >> 6));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, a4);

            at = c.V1;
            t0 = c.V0;
            c.V1 = at + t0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, at, t0);

            b.WriteU32(c.T2 + 4u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T2 + 4u, c.V1);

            c.V0 = b.ReadU32(c.A1 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 8u, c.V0);

            c.V1 = b.ReadU32(c.T2 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T2 + 8u, c.V1);

            a4 = c.V0;
            c.V0 = unchecked((uint)((int)c.V0 >> 6));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, a4);

            at = c.V1;
            t0 = c.V0;
            // The third sum stays in A2 because the flag-clear path compares it against record+8
            // as the new third coordinate. It is stored only after the address arithmetic.
            c.A2 = at + t0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 3, 2, c.A2, at, t0);

            // Base of the state-word table, formed as an upper half minus 1696. Entries are 4
            // bytes apart per second index and 16 bytes apart per masked first index.
            c.V1 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

            at = c.V1;
            c.V1 = c.V1 - 1696u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)0xF960), c.V1, at);

            at = c.S0;
            c.V0 = c.S0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 4, c.V0, at);

            at = c.A0;
            t0 = c.V0;
            // A1 = second index*4 + slot*16, the shared offset into the three 16-byte-row tables
            // (state, -1568 base, -1440 base). For example, slot 3 with second index 1 gives 4 +
            // 48 = 52. A1 keeps this value into the branches below.
            c.A1 = at + t0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 4, 2, c.A1, at, t0);

            at = c.A1;
            v = c.V1;
            c.A0 = at + v;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 5, 3, c.A0, at, v);

            b.WriteU32(c.T2 + 8u, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.T2 + 8u, c.A2);

            // Reads the slot's state word. A value of 0 means the record is not yet started. A
            // nonzero value with the flag set means add or stretch, then reset to 0. A nonzero
            // value with the flag clear runs a distance test. Only the values 0 and 2 are compared
            // against.
            c.V1 = b.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);

            if (c.V1 == 0u)
            {
                // State 0 with the flag set changes nothing beyond the position update. V0 is set
                // to 1 and control goes straight to the epilogue.
                if (c.T1 != 0u)
                {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                    // State 0 with the flag clear marks the slot as 1, then fills its 28-byte
                    // record below.
                    b.WriteU32(c.A0, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);

                    // Record address = base (upper half minus 2592) + second index*28 + slot*112.
                    // Each product is built as (n*8 - n) shifted left, giving n*7*4 and n*7*16.
                    // For example, slot 3 with second index 1 gives 28 + 336 = 364 past the base.
                    c.A0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);

                    at = c.A0;
                    c.A0 = c.A0 - 2592u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0xF5E0), c.A0, at);

                    v = c.S1;
                    c.V1 = c.S1 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 3, c.V1, v);

                    at = c.V1;
                    v = c.S1;
                    c.V1 = at - v;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 17, c.V1, at, v);

                    at = c.V1;
                    c.V1 = c.V1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, at);

                    at = c.S0;
                    c.V0 = c.S0 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 3, c.V0, at);

                    at = c.V0;
                    v = c.S0;
                    c.V0 = at - v;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 16, c.V0, at, v);

                    at = c.V0;
                    c.V0 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, at);

                    at = c.V1;
                    t0 = c.V0;
                    c.V1 = at + t0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, at, t0);

                    at = c.V1;
                    t0 = c.A0;
                    c.V1 = at + t0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, at, t0);

                    // The left/right unaligned pair loads the four bytes at SP+32..35 into T7
                    // whatever their alignment. The matching store pair writes them to
                    // record+12..15, so the record receives the three clamped bytes.
                    c.T7 = b.ReadWordLeft(c.T7, c.SP + 35u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(15);

                    c.T7 = b.ReadWordRight(c.T7, c.SP + 32u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(15);

                    b.WriteWordLeft(c.V1 + 15u, c.T7);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 15u, c.T7);

                    b.WriteWordRight(c.V1 + 12u, c.T7);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 12u, c.T7);

                    // Record+16 takes the seventh argument unchanged.
                    b.WriteU32(c.V1 + 16u, c.T4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.V1 + 16u, c.T4);

                    // Copies the just-updated three coordinates into record+0, +4 and +8. These
                    // are the reference point for the later distance test.
                    c.T7 = b.ReadU32(c.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.T2, c.T7);

                    c.T8 = b.ReadU32(c.T2 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.T2 + 4u, c.T8);

                    c.T9 = b.ReadU32(c.T2 + 8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.T2 + 8u, c.T9);

                    b.WriteU32(c.V1, c.T7);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(15, c.V1, c.T7);

                    b.WriteU32(c.V1 + 4u, c.T8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.V1 + 4u, c.T8);

                    b.WriteU32(c.V1 + 8u, c.T9);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.V1 + 8u, c.T9);

                    // Clears record+20. The flag-clear path skips the distance test while this
                    // word is 0, so the next call with the flag clear goes to the far branch.
                    b.WriteU32(c.V1 + 20u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 20u, 0u);
                }
            }
            else if (c.T1 != 0u)
            {
                // V0 = 2 serves both as the state compared against and, in the equal case, as the
                // shift amount that multiplies second index*7 by 4.
                c.V0 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                // State nonzero and not 2: calls Skidmark_Add. Register arguments are the record,
                // the position pointer, the byte buffer at SP+32 and the T0 word chosen from
                // object+232/+236. The stack carries T4 at +16 and T5 at +20.
                if (c.V1 != c.V0)
                {
                    v = c.S1;
                    c.A0 = c.S1 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 17, 3, c.A0, v);

                    at = c.S0;
                    c.V0 = c.S0 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 3, c.V0, at);

                    at = c.V0;
                    v = c.S0;
                    c.V0 = at - v;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 16, c.V0, at, v);

                    at = c.V0;
                    c.V0 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, at);

                    at = c.A0;
                    v = c.S1;
                    c.A0 = at - v;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 17, c.A0, at, v);

                    at = c.A0;
                    c.A0 = c.A0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, at);

                    c.V1 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

                    at = c.V1;
                    c.V1 = c.V1 - 2592u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)0xF5E0), c.V1, at);

                    at = c.A0;
                    t0 = c.V1;
                    c.A0 = at + t0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 3, c.A0, at, t0);

                    at = c.V0;
                    t0 = c.A0;
                    c.A0 = at + t0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 4, c.A0, at, t0);

                    c.A1 = c.T2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 10, c.A1);

                    sp = c.SP;
                    c.A2 = c.SP + 32u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 32, c.A2, sp);

                    c.A3 = c.T0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 8, c.A3);

                    b.WriteU32(c.SP + 16u, c.T4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.SP + 16u, c.T4);

                    b.WriteU32(c.SP + 20u, c.T5);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.SP + 20u, c.T5);

                    // RA is set to the return address the callee sees in the context. Control
                    // returns here when the C# call returns.
                    c.RA = 0x800BC410u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

                    Skidmark_Add__FP5tSkidP8coorddefP7CVECTORiii(c, m);

                    // Each arm ends by loading the upper half needed for the state-word address in
                    // the shared reset code.
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    // State 2 with the flag set: calls Skidmark_Stretch. A2 is again the slot's
                    // record, computed as (second index*7) << 2.
                    v = c.S1;
                    c.A0 = c.S1 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 17, 3, c.A0, v);

                    v = c.S0;
                    c.V1 = c.S0 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 3, c.V1, v);

                    at = c.V1;
                    v = c.S0;
                    c.V1 = at - v;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 16, c.V1, at, v);

                    at = c.V1;
                    c.V1 = c.V1 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, at);

                    v = c.S1;
                    c.A2 = c.S1 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 17, 3, c.A2, v);

                    at = c.A2;
                    v = c.S1;
                    c.A2 = at - v;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 17, c.A2, at, v);

                    at = c.V0;
                    t0 = c.A2;
                    c.A2 = t0 << ((int)at & 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, (int)at & 31, c.A2, t0);

                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

                    at = c.V0;
                    c.V0 = c.V0 - 2592u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xF5E0), c.V0, at);

                    at = c.A2;
                    t0 = c.V0;
                    c.A2 = at + t0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, at, t0);

                    at = c.V1;
                    t0 = c.A2;
                    c.A2 = at + t0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(6, 3, 6, c.A2, at, t0);

                    sp = c.SP;
                    c.V0 = c.SP + 32u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 32, c.V0, sp);

                    // The stack arguments are the byte-buffer pointer at +16, the T0 word at +20
                    // and T4 at +24.
                    b.WriteU32(c.SP + 16u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);

                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

                    at = c.V0;
                    c.V0 = c.V0 - 1568u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xF9E0), c.V0, at);

                    at = c.A1;
                    t0 = c.V0;
                    // Loads the slot's word from the table based at minus 1568 into A0, then its
                    // word from the table based at minus 1440 into A1. Both use the shared offset
                    // kept in A1, so A1 is read before it is overwritten.
                    c.V0 = at + t0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, at, t0);

                    b.WriteU32(c.SP + 20u, c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 20u, c.T0);

                    b.WriteU32(c.SP + 24u, c.T4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.SP + 24u, c.T4);

                    c.A0 = b.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0, c.A0);

                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

                    at = c.V0;
                    c.V0 = c.V0 - 1440u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xFA60), c.V0, at);

                    at = c.A1;
                    t0 = c.V0;
                    c.V0 = at + t0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, at, t0);

                    c.A1 = b.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0, c.A1);

                    // A3 passes the position pointer as Stretch's fourth argument.
                    c.A3 = c.T2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 10, c.A3);

                    c.RA = 0x800BC3CCu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

                    Skidmark_Stretch__FP16Skidmark_SegmentiP5tSkidP8coorddefP7CVECTORii(c, m);

                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }

                // Whichever helper ran, the flag-set path ends by writing 0 to the slot's state
                // word. The next call then starts again from the record-filling state.
                at = c.V0;
                c.V0 = c.V0 - 1696u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xF960), c.V0, at);

                at = c.S1;
                c.V1 = c.S1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 2, c.V1, at);

                at = c.S0;
                c.A0 = c.S0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 16, 4, c.A0, at);

                at = c.V1;
                t0 = c.A0;
                c.V1 = at + t0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, at, t0);

                at = c.V1;
                v = c.V0;
                c.V1 = at + v;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, at, v);

                b.WriteU32(c.V1, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1, 0u);
            }
            else
            {
                c.V0 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                // Flag clear and state nonzero: recomputes the slot's record address into V1 the
                // same way as the fill path.
                c.A0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);

                at = c.A0;
                c.A0 = c.A0 - 2592u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0xF5E0), c.A0, at);

                v = c.S1;
                c.V1 = c.S1 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 3, c.V1, v);

                at = c.V1;
                v = c.S1;
                c.V1 = at - v;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 17, c.V1, at, v);

                at = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, at);

                at = c.S0;
                c.V0 = c.S0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 3, c.V0, at);

                at = c.V0;
                v = c.S0;
                c.V0 = at - v;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 16, c.V0, at, v);

                at = c.V0;
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, at);

                at = c.V1;
                t0 = c.V0;
                c.V1 = at + t0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, at, t0);

                at = c.V1;
                t0 = c.A0;
                c.V1 = at + t0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, at, t0);

                // Record+20 gates the distance test. While it is 0 (as left by the fill path), A3
                // stays 0 and the far branch runs.
                c.V0 = b.ReadU32(c.V1 + 20u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 20u, c.V0);

                if (c.V0 == 0u)
                {
                    c.A3 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                }
                else
                {
                    // A3 starts at 0 and becomes 1 only when the distance estimate falls below the
                    // threshold.
                    c.A3 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);

                    c.A0 = b.ReadU32(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1, c.A0);

                    c.V0 = b.ReadU32(c.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T2, c.V0);

                    at = c.A0;
                    t0 = c.V0;
                    // Absolute difference of the first coordinates. For example, record 100 and
                    // new 40 give 60. With record 40 and new 100 the difference is -60, which
                    // fails the greater-than-0 test and is recomputed as 60. Equal values give 0.
                    c.A1 = at - t0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 4, 2, c.A1, at, t0);

                    if ((int)c.A1 <= 0)
                    {
                        at = c.V0;
                        t0 = c.A0;
                        c.A1 = at - t0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 4, c.A1, at, t0);
                    }

                    // Record+8 is compared against A2, the new third coordinate still held from
                    // the update. The result is the absolute difference in the same way.
                    c.V1 = b.ReadU32(c.V1 + 8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 8u, c.V1);

                    at = c.V1;
                    t0 = c.A2;
                    c.A0 = at - t0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 3, 6, c.A0, at, t0);

                    if ((int)c.A0 > 0)
                    {
                        c.V0 = 0x00090000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 0x00090000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

                        at = c.A2;
                        t0 = c.V1;
                        c.A0 = at - t0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 6, 3, c.A0, at, t0);
                    }

                    at = c.V0;
                    // V0 becomes 0x9FFFF. If the object's +192 word is greater than that (signed),
                    // the threshold is 0xC000; otherwise it is 0x3000. The 0xC000 load in the else
                    // arm is replaced at once.
                    c.V0 = c.V0 | 0xFFFFu;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)0xFFFF), c.V0, at);

                    at = c.V0;
                    t0 = c.T3;
                    c.V0 = (uint)(((int)at < (int)t0) ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 11, c.V0, at, t0);

                    if (c.V0 != 0u)
                    {
                        at = 0u;
                        c.V1 = 0xC000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 0, unchecked((ushort)0xC000), c.V1, at);
                    }
                    else
                    {
                        at = 0u;
                        c.V1 = 0xC000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 0, unchecked((ushort)0xC000), c.V1, at);

                        c.V1 = 0x3000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    }

                    // Estimates the distance as larger difference + smaller difference >> 2. For
                    // example, differences 0x2000 and 0x800 give 0x2200, which is close under
                    // either threshold. Differences 0x2800 and 0x2800 give 0x3200, which is close
                    // only under the 0xC000 threshold.
                    at = c.A0;
                    t0 = c.A1;
                    c.V0 = (uint)(((int)at < (int)t0) ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 5, c.V0, at, t0);

                    if (c.V0 == 0u)
                    {
                        at = c.A0;
                        // This first shifted value is discarded. The next step replaces V0 with
                        // the smaller difference shifted.
                        c.V0 = unchecked((uint)((int)c.A0 >> 2));
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 2, c.V0, at);

                        at = c.A1;
                        c.V0 = unchecked((uint)((int)c.A1 >> 2));
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 5, 2, c.V0, at);

                        at = c.A0;
                        t0 = c.V0;
                        c.V0 = at + t0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, at, t0);
                    }
                    else
                    {
                        at = c.A0;
                        c.V0 = unchecked((uint)((int)c.A0 >> 2));
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 2, c.V0, at);

                        at = c.A1;
                        t0 = c.V0;
                        c.V0 = at + t0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, at, t0);
                    }

                    at = c.V0;
                    t0 = c.V1;
                    c.V0 = (uint)(((int)at < (int)t0) ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, at, t0);

                    // Only an estimate strictly below the threshold counts as close. An estimate
                    // equal to the threshold takes the far branch.
                    if (c.V0 != 0u)
                    {
                        c.A3 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    }
                }

                // Close: starts or continues a stretch on the slot. Far, or no test run: adds a
                // mark or ends the stretch, then sets state 1.
                if (c.A3 != 0u)
                {
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

                    at = c.V0;
                    c.V0 = c.V0 - 1696u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xF960), c.V0, at);

                    at = c.S1;
                    c.V1 = c.S1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 2, c.V1, at);

                    at = c.S0;
                    c.A2 = c.S0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 16, 4, c.A2, at);

                    at = c.V1;
                    t0 = c.A2;
                    c.A1 = at + t0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 3, 6, c.A1, at, t0);

                    at = c.A1;
                    t0 = c.V0;
                    // T1 is reused for the state-word address, since the flag's value is no longer
                    // needed on this path.
                    c.T1 = at + t0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(9, 5, 2, c.T1, at, t0);

                    c.V0 = b.ReadU32(c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T1, c.V0);

                    // T3 is reused as the constant 2, both for the state compare and as a shift
                    // amount. Its role in the threshold choice is finished.
                    c.T3 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(11, c.T3);

                    // Close and state not 2: calls Skidmark_AddStretch. Unlike Stretch, it
                    // receives the addresses of the two table words, not their values, so it has
                    // the locations of both entries.
                    if (c.V0 != c.T3)
                    {
                        c.A0 = 0x80120000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);

                        at = c.A0;
                        c.A0 = c.A0 - 1568u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0xF9E0), c.A0, at);

                        at = c.V1;
                        t0 = c.A0;
                        c.A0 = at + t0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, at, t0);

                        at = c.A2;
                        t0 = c.A0;
                        c.A0 = at + t0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 6, 4, c.A0, at, t0);

                        c.A1 = 0x80120000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);

                        at = c.A1;
                        c.A1 = c.A1 - 1440u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)0xFA60), c.A1, at);

                        at = c.V1;
                        t0 = c.A1;
                        c.A1 = at + t0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 3, 5, c.A1, at, t0);

                        // A1 = address of the slot's word in the table based at minus 1440. The
                        // record address is then built into A2 with an explicit shift by 2.
                        at = c.A2;
                        t0 = c.A1;
                        c.A1 = at + t0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 6, 5, c.A1, at, t0);

                        v = c.S0;
                        c.V1 = c.S0 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 3, c.V1, v);

                        at = c.V1;
                        v = c.S0;
                        c.V1 = at - v;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 16, c.V1, at, v);

                        at = c.V1;
                        c.V1 = c.V1 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, at);

                        v = c.S1;
                        c.A2 = c.S1 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 17, 3, c.A2, v);

                        at = c.A2;
                        v = c.S1;
                        c.A2 = at - v;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 17, c.A2, at, v);

                        at = c.A2;
                        c.A2 = c.A2 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 2, c.A2, at);

                        c.V0 = 0x80120000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

                        at = c.V0;
                        c.V0 = c.V0 - 2592u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xF5E0), c.V0, at);

                        at = c.A2;
                        t0 = c.V0;
                        c.A2 = at + t0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, at, t0);

                        at = c.V1;
                        t0 = c.A2;
                        c.A2 = at + t0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 3, 6, c.A2, at, t0);

                        c.A3 = c.T2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 10, c.A3);

                        sp = c.SP;
                        c.V0 = c.SP + 32u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 32, c.V0, sp);

                        // The state becomes 2 before the call, so the next close call takes the
                        // Stretch branch.
                        b.WriteU32(c.T1, c.T3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.T1, c.T3);

                        // The stack arguments are the byte buffer at +16, T0 at +20, T4 at +24 and
                        // T5 at +28, one more than the Stretch calls pass.
                        b.WriteU32(c.SP + 16u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);

                        b.WriteU32(c.SP + 20u, c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 20u, c.T0);

                        b.WriteU32(c.SP + 24u, c.T4);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.SP + 24u, c.T4);

                        b.WriteU32(c.SP + 28u, c.T5);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.SP + 28u, c.T5);

                        c.RA = 0x800BC6C0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

                        Skidmark_AddStretch__FPP16Skidmark_SegmentPiP5tSkidP8coorddefP7CVECTORiii(c, m);
                    }
                    else
                    {
                        // Close and state already 2: calls Skidmark_Stretch with the two table
                        // values. The state word is not written, so it stays 2.
                        c.A0 = 0x80120000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);

                        v = c.S0;
                        c.V1 = c.S0 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 3, c.V1, v);

                        at = c.V1;
                        v = c.S0;
                        c.V1 = at - v;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 16, c.V1, at, v);

                        at = c.V1;
                        c.V1 = c.V1 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, at);

                        v = c.S1;
                        c.A2 = c.S1 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 17, 3, c.A2, v);

                        at = c.A2;
                        v = c.S1;
                        c.A2 = at - v;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 17, c.A2, at, v);

                        at = c.T3;
                        t0 = c.A2;
                        // The shift amount comes from T3, which holds 2 here, giving second
                        // index*28.
                        c.A2 = t0 << ((int)at & 31);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, (int)at & 31, c.A2, t0);

                        c.V0 = 0x80120000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

                        at = c.V0;
                        c.V0 = c.V0 - 2592u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xF5E0), c.V0, at);

                        at = c.A2;
                        t0 = c.V0;
                        c.A2 = at + t0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, at, t0);

                        at = c.V1;
                        t0 = c.A2;
                        c.A2 = at + t0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 3, 6, c.A2, at, t0);

                        sp = c.SP;
                        c.V0 = c.SP + 32u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 32, c.V0, sp);

                        b.WriteU32(c.SP + 16u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);

                        c.V0 = 0x80120000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

                        at = c.V0;
                        c.V0 = c.V0 - 1568u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xF9E0), c.V0, at);

                        at = c.A1;
                        t0 = c.V0;
                        c.V0 = at + t0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, at, t0);

                        b.WriteU32(c.SP + 20u, c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 20u, c.T0);

                        b.WriteU32(c.SP + 24u, c.T4);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.SP + 24u, c.T4);

                        c.A0 = b.ReadU32(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0, c.A0);

                        c.V0 = 0x80120000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

                        at = c.V0;
                        c.V0 = c.V0 - 1440u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xFA60), c.V0, at);

                        at = c.A1;
                        t0 = c.V0;
                        c.V0 = at + t0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, at, t0);

                        c.A1 = b.ReadU32(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0, c.A1);

                        c.A3 = c.T2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 10, c.A3);

                        c.RA = 0x800BC654u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

                        Skidmark_Stretch__FP16Skidmark_SegmentiP5tSkidP8coorddefP7CVECTORii(c, m);
                    }
                }
                else
                {
                    // Far branch: reads the slot's state word again through the shared offset in
                    // A1.
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

                    at = c.V0;
                    c.V0 = c.V0 - 1696u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xF960), c.V0, at);

                    at = c.S1;
                    c.A0 = c.S1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 17, 2, c.A0, at);

                    at = c.S0;
                    c.V1 = c.S0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 4, c.V1, at);

                    at = c.A0;
                    t0 = c.V1;
                    c.A1 = at + t0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 4, 3, c.A1, at, t0);

                    at = c.A1;
                    t0 = c.V0;
                    c.V0 = at + t0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, at, t0);

                    c.V1 = b.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0, c.V1);

                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                    // State not 2: calls Skidmark_Add with the same arguments as the flag-set Add
                    // call.
                    if (c.V1 != c.V0)
                    {
                        v = c.S1;
                        c.A0 = c.S1 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 17, 3, c.A0, v);

                        at = c.S0;
                        c.V0 = c.S0 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 3, c.V0, at);

                        at = c.V0;
                        v = c.S0;
                        c.V0 = at - v;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 16, c.V0, at, v);

                        at = c.V0;
                        c.V0 = c.V0 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, at);

                        at = c.A0;
                        v = c.S1;
                        c.A0 = at - v;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 17, c.A0, at, v);

                        at = c.A0;
                        c.A0 = c.A0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, at);

                        c.V1 = 0x80120000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

                        at = c.V1;
                        c.V1 = c.V1 - 2592u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)0xF5E0), c.V1, at);

                        at = c.A0;
                        t0 = c.V1;
                        c.A0 = at + t0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 3, c.A0, at, t0);

                        at = c.V0;
                        t0 = c.A0;
                        c.A0 = at + t0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 4, c.A0, at, t0);

                        c.A1 = c.T2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 10, c.A1);

                        sp = c.SP;
                        c.A2 = c.SP + 32u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 32, c.A2, sp);

                        c.A3 = c.T0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 8, c.A3);

                        b.WriteU32(c.SP + 16u, c.T4);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.SP + 16u, c.T4);

                        b.WriteU32(c.SP + 20u, c.T5);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.SP + 20u, c.T5);

                        c.RA = 0x800BC5ACu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

                        Skidmark_Add__FP5tSkidP8coorddefP7CVECTORiii(c, m);

                        c.A0 = 0x80120000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    }
                    else
                    {
                        // State 2: calls Skidmark_EndStretch with the same argument layout as
                        // Stretch (two table values, record, position pointer, and stack words at
                        // +16..+24).
                        v = c.S1;
                        c.A0 = c.S1 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 17, 3, c.A0, v);

                        v = c.S0;
                        c.V1 = c.S0 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 3, c.V1, v);

                        at = c.V1;
                        v = c.S0;
                        c.V1 = at - v;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 16, c.V1, at, v);

                        at = c.V1;
                        c.V1 = c.V1 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, at);

                        v = c.S1;
                        c.A2 = c.S1 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 17, 3, c.A2, v);

                        at = c.A2;
                        v = c.S1;
                        c.A2 = at - v;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 17, c.A2, at, v);

                        at = c.V0;
                        t0 = c.A2;
                        c.A2 = t0 << ((int)at & 31);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, (int)at & 31, c.A2, t0);

                        c.V0 = 0x80120000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

                        at = c.V0;
                        c.V0 = c.V0 - 2592u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xF5E0), c.V0, at);

                        at = c.A2;
                        t0 = c.V0;
                        c.A2 = at + t0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, at, t0);

                        at = c.V1;
                        t0 = c.A2;
                        c.A2 = at + t0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 3, 6, c.A2, at, t0);

                        sp = c.SP;
                        c.V0 = c.SP + 32u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 32, c.V0, sp);

                        b.WriteU32(c.SP + 16u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);

                        c.V0 = 0x80120000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

                        at = c.V0;
                        c.V0 = c.V0 - 1568u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xF9E0), c.V0, at);

                        at = c.A1;
                        t0 = c.V0;
                        c.V0 = at + t0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, at, t0);

                        b.WriteU32(c.SP + 20u, c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 20u, c.T0);

                        b.WriteU32(c.SP + 24u, c.T4);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.SP + 24u, c.T4);

                        c.A0 = b.ReadU32(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0, c.A0);

                        c.V0 = 0x80120000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

                        at = c.V0;
                        c.V0 = c.V0 - 1440u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xFA60), c.V0, at);

                        at = c.A1;
                        t0 = c.V0;
                        c.V0 = at + t0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, at, t0);

                        c.A1 = b.ReadU32(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0, c.A1);

                        c.A3 = c.T2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 10, c.A3);

                        c.RA = 0x800BC568u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

                        // Each arm leaves A0 holding the upper half for the state-word address
                        // written below.
                        Skidmark_EndStretch__FP16Skidmark_SegmentiP5tSkidP8coorddefP7CVECTORii(c, m);

                        c.A0 = 0x80120000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    }

                    // After Add or EndStretch the slot's state is set to 1. For example, state 2
                    // followed by a far call runs EndStretch and drops to 1, and a later close
                    // call with record+20 nonzero runs AddStretch and returns to 2.
                    at = c.A0;
                    c.A0 = c.A0 - 1696u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0xF960), c.A0, at);

                    at = c.S1;
                    c.V0 = c.S1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 2, c.V0, at);

                    at = c.S0;
                    c.V1 = c.S0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 4, c.V1, at);

                    at = c.V0;
                    t0 = c.V1;
                    c.V0 = at + t0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, at, t0);

                    at = c.V0;
                    t0 = c.A0;
                    c.V0 = at + t0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, at, t0);

                    c.V1 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);

                    b.WriteU32(c.V0, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
                }
            }

            // All paths converge here. RA, S1 and S0 are reloaded from the frame, and SP gets its
            // 56 bytes back, so the caller sees its callee-saved registers unchanged.
            c.RA = b.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 48u, c.RA);

            c.S1 = b.ReadU32(c.SP + 44u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 44u, c.S1);

            c.S0 = b.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 40u, c.S0);

            v = c.SP;
            c.SP = c.SP + 56u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 56, c.SP, v);

            return;
        }
    }
}
