/*
 * Runs a post-game step for the object passed in A0, working only through CpuContext registers and
 * emulated memory. A state byte at offset 4 of a fixed global block, together with the byte at
 * offset 298, decides whether the controllers are handled first or the post-game menu is called at
 * once. On the controller path, both pads are reset and per-pad words at offsets 872 to 892 of the
 * object are cleared. Two helper calls then fill those words with small codes, and if +880 or +884
 * ends up non-zero a prepared menu entry is patched instead of calling the menu. Every path ends
 * in MainLoop with the object in A0 and a pointer in A1, after which the saved registers and SP
 * are restored.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// A0 carries the object pointer. S0 to S5 and RA are stored in this frame on entry and
        /// reloaded before return, and SP ends where it started, so callers see only the memory
        /// writes and whatever MainLoop does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RunPostGame__14tFEApplication_Orig(CpuContext c, IMemory m)
        {
            // All reads and writes go through PSMemory. The explicit cast throws
            // InvalidCastException if m is some other IMemory implementation.
            var b = (PSMemory)m;
            var spOnEntry = c.SP;
            // Reserves a 64-byte frame. Saved registers sit at SP+32 to SP+59, SP+16 to SP+23 is
            // handed to the post-game menu, and SP+24 receives a halfword pad number from
            // func_80049CC8.
            c.SP = c.SP - 64U;
            // Each guarded PgxpCpu call mirrors the step just done, using MIPS register numbers
            // (29 is SP, 31 is RA, 16 to 21 are S0 to S5, 2 and 3 are V0 and V1, 4 to 6 are A0 to
            // A2). These calls run only while Pgxp.CpuTracking is on.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-64), c.SP, spOnEntry);
            b.WriteU32(c.SP + 40U, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40U, c.S2);
            // V0 is loaded with a fixed upper half. Adding 22712 gives S0, the base of a global
            // block: +4 holds the state byte, +298 a second selector byte, and +866 onward one
            // byte per pad.
            c.V0 = 2148597760U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            b.WriteU32(c.SP + 32U, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32U, c.S0);
            var frontHi = c.V0;
            c.S0 = c.V0 + 22712U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, unchecked((short)22712), c.S0, frontHi);
            b.WriteU32(c.SP + 56U, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 56U, c.RA);
            b.WriteU32(c.SP + 52U, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 52U, c.S5);
            b.WriteU32(c.SP + 48U, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 48U, c.S4);
            b.WriteU32(c.SP + 44U, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 44U, c.S3);
            b.WriteU32(c.SP + 36U, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36U, c.S1);
            // The byte load replaces V1's tracked value, so PGXP is told to drop it rather than
            // record a move.
            c.V1 = b.ReadU8(c.S0 + 4U);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 6U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // State 6 skips all controller handling; control leaves this branch and lands at L5
            // with S2 already set.
            if (c.V1 == c.V0)
            {
                // S2 keeps the object pointer for the whole function because A0 is reused as a
                // call argument. Both branches copy it before anything else touches A0.
                c.S2 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            }
            else
            {
                c.S2 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
                // Any non-zero state other than 6 goes on to controller handling. A zero state
                // does so only when the byte at +298 is non-zero; otherwise it also ends at L5.
                if (c.V1 != 0U)
                {
                    c.V0 = 2148597760U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 2148597760U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = b.ReadU8(c.S0 + 298U);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    if (c.V0 == 0U)
                    {
                        c.V0 = 2148597760U;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        goto L5;
                    }
                    else
                    {
                        c.V0 = 2148597760U;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                }
                var menuHi = c.V0;
                // S5 is a second address built from the same upper half. It is the first argument
                // to both func_80049CC8 and func_8004A194 below, and is kept in a saved register
                // so it survives the reset calls.
                c.S5 = c.V0 + 3592U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 2, unchecked((short)3592), c.S5, menuHi);
                c.RA = 2147571116U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // A0 still equals the object pointer at this call because only S2 was copied from
                // it.
                func_8004AD14(c, m);
                // Loop setup: S1 counts pads from 0, S4 keeps the block base for the per-pad byte
                // lookup, S3 holds -1, and S0 walks the object four bytes per pad.
                c.S1 = 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                c.S4 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(20, 16, c.S4);
                c.S3 = uint.MaxValue;
                if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                c.S0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 18, c.S0);
                // Runs exactly twice. The exit test comes after the stores, so pad 0 writes +872,
                // +880 and +888, and pad 1 writes +876, +884 and +892 before S1 reaches 2.
                while (true)
                {
                    // Pending interrupts get a chance to run once per pad, ahead of that pad's
                    // controller reset.
                    Interrupts.Poll(c, m);
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    var padIndex = c.S1;
                    var padBase = c.S4;
                    c.V0 = padIndex + padBase;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 20, c.V0, padIndex, padBase);
                    // A1 is the block byte at 866 plus the pad index: +866 for pad 0 and +867 for
                    // pad 1.
                    c.A1 = b.ReadU8(c.V0 + 866U);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                    var indexBefore = c.S1;
                    // The index is bumped before the call, but A0 already holds the old value, so
                    // the reset still receives 0 and then 1.
                    c.S1 = c.S1 + 1U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, indexBefore);
                    c.RA = 2147571152U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Front_ResetPSXController__Fii(c, m);
                    // Clears this pad's words at +872 and +880 to 0. The -1 stored at +888 (or
                    // +892 for pad 1) is the value the bit handling below treats as unset.
                    b.WriteU32(c.S0 + 872U, 0U);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 872U, 0U);
                    b.WriteU32(c.S0 + 880U, 0U);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 880U, 0U);
                    b.WriteU32(c.S0 + 888U, c.S3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.S0 + 888U, c.S3);
                    var indexAfter = c.S1;
                    // Signed compare, as slti does: with S1 = 1 the loop continues, and with S1 =
                    // 2 it stops.
                    c.V0 = (uint)((int)c.S1 < 2 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, unchecked((short)2), c.V0, indexAfter);
                    if (c.V0 == 0U) break;
                    var slotBefore = c.S0;
                    c.S0 = c.S0 + 4U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)4), c.S0, slotBefore);
                }
                var lastSlot = c.S0;
                c.S0 = c.S0 + 4U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)4), c.S0, lastSlot);
                c.A0 = c.S5;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
                c.V0 = 2148794368U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // A1 is a signed halfword read from a fixed global address. The same value is read
                // again for func_8004A194.
                c.A1 = ((uint)(short)(b.ReadU16(c.V0 - 9492U)));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.V0 - 9492U, c.A1);
                var spForPad = c.SP;
                // A2 points at the stack slot SP+24, where the helper can leave a halfword pad
                // number read back further down.
                c.A2 = c.SP + 24U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)24), c.A2, spForPad);
                c.RA = 2147571196U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80049CC8(c, m);
                // A zero result skips every write driven by that pad number. The later code that
                // reads SP+24 then reads whatever the slot already holds.
                if (c.V0 == 0U)
                {
                    c.V0 = 2148597760U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 2148597760U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // This is the byte at +3 of the global block. A value of 1 selects handling
                    // that covers both the +888 and +892 slots; any other value updates only +888.
                    c.V1 = b.ReadU8(c.V0 + 22715U);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = 1U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 != c.V0)
                    {
                        c.V1 = 6U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                        // The pad number is sign-extended and scaled by 4 to index a word. For
                        // example, pad 1 gives offset 4, so the store lands at +892.
                        c.V0 = ((uint)(short)(b.ReadU16(c.SP + 24U)));
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 24U, c.V0);
                        var padNumber = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, padNumber);
                        var appBase = c.S2;
                        var padOffset = c.V0;
                        c.V0 = appBase + padOffset;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 2, c.V0, appBase, padOffset);
                        b.WriteU32(c.V0 + 888U, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 888U, c.V1);
                    }
                    else
                    {
                        // With the byte at +3 equal to 1, the slot gets 7 for pad number 0 and 8
                        // for any other pad number. Pad 1 therefore writes 8 to +892.
                        c.V1 = 6U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                        c.V1 = ((uint)(short)(b.ReadU16(c.SP + 24U)));
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 24U, c.V1);
                        c.A0 = 7U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        var padValue = c.V1;
                        c.V0 = c.V1 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, padValue);
                        if (c.V1 == 0U)
                        {
                            var firstAppBase = c.S2;
                            var firstPadOffset = c.V0;
                            c.V0 = firstAppBase + firstPadOffset;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 2, c.V0, firstAppBase, firstPadOffset);
                        }
                        else
                        {
                            var secondAppBase = c.S2;
                            var secondPadOffset = c.V0;
                            c.V0 = secondAppBase + secondPadOffset;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 2, c.V0, secondAppBase, secondPadOffset);
                            c.A0 = 8U;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        }
                        b.WriteU32(c.V0 + 888U, c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0 + 888U, c.A0);
                    }
                    // In both schemes the word at 880 + 4 * pad becomes 1, so L4 later finds +880
                    // or +884 non-zero for pads 0 and 1.
                    c.V0 = ((uint)(short)(b.ReadU16(c.SP + 24U)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 24U, c.V0);
                    c.V1 = 1U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    var padSlot = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, padSlot);
                    var slotAppBase = c.S2;
                    var slotOffset = c.V0;
                    c.V0 = slotAppBase + slotOffset;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 2, c.V0, slotAppBase, slotOffset);
                    b.WriteU32(c.V0 + 880U, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 880U, c.V1);
                }
                c.V0 = 2148794368U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A1 = ((uint)(short)(b.ReadU16(c.V0 - 9492U)));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.V0 - 9492U, c.A1);
                c.A0 = c.S5;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
                c.RA = 2147571308U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Called with S5 and the same global halfword. Its result is reduced to a 16-bit
                // bit set in A0.
                func_8004A194(c, m);
                var rawButtons = c.V0;
                // A left shift by 16 followed by an arithmetic right shift by 16 keeps only the
                // low half with its sign. A result of 65544 (65536 + 8) becomes 8.
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, rawButtons);
                var shiftedButtons = c.V0;
                c.A0 = ((uint)(((int)c.V0) >> 16));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 16, c.A0, shiftedButtons);
                // With no bits set, the +888 and +892 codes stay as they are and control goes
                // straight to L4.
                if (c.A0 == 0U)
                {
                    c.V0 = 2148597760U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 2148597760U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = b.ReadU8(c.V0 + 22715U);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.V1 = 1U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    // A value other than 1 here leads to the single-slot code after this inner
                    // block, with V1 still 1 and V0 holding -1.
                    if (c.V0 != c.V1)
                    {
                        c.V0 = uint.MaxValue;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = uint.MaxValue;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        var buttonsForAny = c.A0;
                        // Only bits 1 and 2 affect slot +888. If neither is set, that slot is left
                        // unchanged and the test on bits 4 and 8 follows.
                        c.V0 = c.A0 & 3U;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, unchecked((ushort)3), c.V0, buttonsForAny);
                        if (c.V0 == 0U)
                        {
                            c.V0 = uint.MaxValue;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                        else
                        {
                            c.V0 = uint.MaxValue;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // Sets +880 to 1, which makes L4 choose the +880 menu path.
                            b.WriteU32(c.S2 + 880U, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 + 880U, c.V1);
                            c.V1 = b.ReadU32(c.S2 + 888U);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 888U, c.V1);
                            // If +888 still holds the -1 from the reset loop, the code becomes 1
                            // when bit 2 is set and 4 otherwise.
                            if (c.V1 == c.V0)
                            {
                                var buttonsUnsetFirst = c.A0;
                                c.V0 = c.A0 & 2U;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, unchecked((ushort)2), c.V0, buttonsUnsetFirst);
                            }
                            else
                            {
                                var buttonsSetFirst = c.A0;
                                c.V0 = c.A0 & 2U;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, unchecked((ushort)2), c.V0, buttonsSetFirst);
                                // When +888 already holds a code, the pad number at SP+24 decides.
                                // Pad 0 gives 10 with bit 2 and 13 without; any other pad number
                                // falls back to 1 or 4.
                                c.V0 = ((uint)(short)(b.ReadU16(c.SP + 24U)));
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 24U, c.V0);
                                if (c.V0 != 0U)
                                {
                                    var buttonsOtherPad = c.A0;
                                    c.V0 = c.A0 & 2U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, unchecked((ushort)2), c.V0, buttonsOtherPad);
                                }
                                else
                                {
                                    var buttonsFirstPad = c.A0;
                                    c.V0 = c.A0 & 2U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, unchecked((ushort)2), c.V0, buttonsFirstPad);
                                    if (c.V0 != 0U)
                                    {
                                        c.V0 = 10U;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        goto L1;
                                    }
                                    else
                                    {
                                        c.V0 = 10U;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        c.V0 = 13U;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        goto L1;
                                    }
                                }
                            }
                            if (c.V0 != 0U)
                            {
                                c.V0 = 1U;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                            else
                            {
                                c.V0 = 1U;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                c.V0 = 4U;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                            // Every branch of the bits 1 and 2 test meets here to store its code
                            // into +888.
                            L1:

                            b.WriteU32(c.S2 + 888U, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 888U, c.V0);
                        }
                        var buttonsForSecond = c.A0;
                        // Bits 4 and 8 do for slot +892 and flag +884 what bits 1 and 2 did above.
                        // With neither set, control goes to L4.
                        c.V0 = c.A0 & 12U;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, unchecked((ushort)12), c.V0, buttonsForSecond);
                        if (c.V0 == 0U)
                        {
                            c.A1 = 1U;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            goto L4;
                        }
                        else
                        {
                            c.A1 = 1U;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            // The code depends on whether +892 still holds -1. In both cases +884
                            // is first set to 1.
                            c.V1 = b.ReadU32(c.S2 + 892U);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 892U, c.V1);
                            c.V0 = uint.MaxValue;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (c.V1 == c.V0)
                            {
                                b.WriteU32(c.S2 + 884U, c.A1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S2 + 884U, c.A1);
                            }
                            else
                            {
                                b.WriteU32(c.S2 + 884U, c.A1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S2 + 884U, c.A1);
                                // For an already-set +892, pad number 1 gives 11 with bit 8 and 14
                                // without. Any other pad number goes to L2 and gets 2 or 5.
                                c.V0 = ((uint)(short)(b.ReadU16(c.SP + 24U)));
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 24U, c.V0);
                                if (c.V0 != c.A1)
                                {
                                    var buttonsSecondOther = c.A0;
                                    c.V0 = c.A0 & 8U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, unchecked((ushort)8), c.V0, buttonsSecondOther);
                                    goto L2;
                                }
                                else
                                {
                                    var buttonsSecondOwn = c.A0;
                                    c.V0 = c.A0 & 8U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, unchecked((ushort)8), c.V0, buttonsSecondOwn);
                                    if (c.V0 == 0U)
                                    {
                                        c.V0 = 11U;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    }
                                    else
                                    {
                                        c.V0 = 11U;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        b.WriteU32(c.S2 + 892U, c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 892U, c.V0);
                                        goto L4;
                                    }
                                }
                                c.V0 = 14U;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                b.WriteU32(c.S2 + 892U, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 892U, c.V0);
                                goto L4;
                            }
                            // Unset +892 also goes to L2 with bit 8 isolated.
                            var buttonsSecondUnset = c.A0;
                            c.V0 = c.A0 & 8U;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, unchecked((ushort)8), c.V0, buttonsSecondUnset);
                        }
                        // The code is 2 when bit 8 is set and 5 otherwise. For example, +892 at -1
                        // with bit set 8 stores 2.
                        L2:

                        if (c.V0 == 0U)
                        {
                            c.V0 = 2U;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                        else
                        {
                            c.V0 = 2U;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            b.WriteU32(c.S2 + 892U, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 892U, c.V0);
                            goto L4;
                        }
                        c.V0 = 5U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        b.WriteU32(c.S2 + 892U, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 892U, c.V0);
                        goto L4;
                    }
                    // Single-slot scheme, reached when the byte at +3 is not 1 and some bit is
                    // set. +880 becomes 1 from the V1 still holding 1, and only +888 changes.
                    b.WriteU32(c.S2 + 880U, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 + 880U, c.V1);
                    c.V1 = b.ReadU32(c.S2 + 888U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 888U, c.V1);
                    // An unset +888 (still -1) becomes 0 when bit 2 is set and 3 otherwise. An
                    // already-set +888 becomes 9 with bit 2 and 12 without. Example: -1 with bit 2
                    // set gives 0, while +880 is still 1.
                    if (c.V1 == c.V0)
                    {
                        var buttonsSingleUnset = c.A0;
                        c.V0 = c.A0 & 2U;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, unchecked((ushort)2), c.V0, buttonsSingleUnset);
                    }
                    else
                    {
                        var buttonsSingleSet = c.A0;
                        c.V0 = c.A0 & 2U;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, unchecked((ushort)2), c.V0, buttonsSingleSet);
                        if (c.V0 != 0U)
                        {
                            c.V0 = 9U;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            goto L3;
                        }
                        else
                        {
                            c.V0 = 9U;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.V0 = 12U;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            goto L3;
                        }
                    }
                    if (c.V0 == 0U)
                    {
                        c.V0 = 3U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 3U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        b.WriteU32(c.S2 + 888U, 0U);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 888U, 0U);
                        goto L4;
                    }
                    L3:

                    b.WriteU32(c.S2 + 888U, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 888U, c.V0);
                }
                L4:

                c.V0 = b.ReadU32(c.S2 + 880U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 880U, c.V0);
                if (c.V0 == 0U)
                {
                    c.V0 = 2147811328U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 2147811328U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                    // V1 is a pointer loaded from a fixed global. V1 + 14032 becomes A1 for
                    // MainLoop and is also stored at +100 of the structure another global points
                    // to. V1 + 12728 is an entry whose word at +28 gets a fixed address, and whose
                    // halfwords at +128, +32, +36 and +34 get 0, 7, 0 and 0.
                    c.V1 = b.ReadU32(c.V0 + 7904U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 7904U, c.V1);
                    c.V0 = 2148597760U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    var continueTextHi = c.V0;
                    c.V0 = c.V0 + 23580U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)23580), c.V0, continueTextHi);
                    var continueMenuBase = c.V1;
                    c.A1 = c.V1 + 14032U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 3, unchecked((short)14032), c.A1, continueMenuBase);
                    var continueItemBase = c.V1;
                    c.V1 = c.V1 + 12728U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)12728), c.V1, continueItemBase);
                    b.WriteU32(c.V1 + 28U, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 28U, c.V0);
                    c.V0 = 2147811328U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.A2 = b.ReadU32(c.V0 + 11844U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 11844U, c.A2);
                    c.V0 = 7U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    b.WriteU16(c.V1 + 128U, (ushort)0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + 128U, 0U);
                    b.WriteU16(c.V1 + 32U, ((ushort)c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 32U, c.V0);
                    b.WriteU16(c.V1 + 36U, (ushort)0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + 36U, 0U);
                    b.WriteU16(c.V1 + 34U, (ushort)0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + 34U, 0U);
                    b.WriteU32(c.A2 + 100U, c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A2 + 100U, c.A1);
                    // Skips the post-game menu, so A0 (the object) and A1 (the pointer built
                    // above) go straight to MainLoop.
                    goto L6;
                }
                c.V0 = b.ReadU32(c.S2 + 884U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 884U, c.V0);
                if (c.V0 == 0U)
                {
                    c.V0 = 2147811328U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 2147811328U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                    // Same pattern as the +880 case, but with offsets 14160 and 12868, a different
                    // fixed address at +28, and 1 instead of 0 at +128.
                    c.V1 = b.ReadU32(c.V0 + 7904U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 7904U, c.V1);
                    c.V0 = 1U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    var quitMenuBase = c.V1;
                    c.A1 = c.V1 + 14160U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 3, unchecked((short)14160), c.A1, quitMenuBase);
                    var quitItemBase = c.V1;
                    c.V1 = c.V1 + 12868U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)12868), c.V1, quitItemBase);
                    b.WriteU16(c.V1 + 128U, ((ushort)c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 128U, c.V0);
                    c.V0 = 2148597760U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    var quitTextHi = c.V0;
                    c.V0 = c.V0 + 23588U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)23588), c.V0, quitTextHi);
                    b.WriteU32(c.V1 + 28U, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 28U, c.V0);
                    c.V0 = 2147811328U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.A2 = b.ReadU32(c.V0 + 11844U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 11844U, c.A2);
                    c.V0 = 7U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    b.WriteU16(c.V1 + 32U, ((ushort)c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 32U, c.V0);
                    b.WriteU16(c.V1 + 36U, (ushort)0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + 36U, 0U);
                    b.WriteU16(c.V1 + 34U, (ushort)0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + 34U, 0U);
                    b.WriteU32(c.A2 + 100U, c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A2 + 100U, c.A1);
                    goto L6;
                }
            }
            L5:

            var spForCommand = c.SP;
            // The post-game menu receives SP+16 as a structure to fill. The word it leaves at
            // SP+20 becomes MainLoop's second argument, and A0 is reloaded from S2 because the
            // call may change it.
            c.A0 = c.SP + 16U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, spForCommand);
            c.RA = 2147571752U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            MenuExtended_PostGameMenu__FR12tMenuCommand(c, m);
            c.A1 = b.ReadU32(c.SP + 20U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 20U, c.A1);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            L6:

            c.RA = 2147571768U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            MainLoop__14tFEApplicationP5tMenu(c, m);
            // The registers are reloaded from the same slots the prologue used. SP is raised by 64
            // only afterwards, so these reads still address this frame.
            c.RA = b.ReadU32(c.SP + 56U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 56U, c.RA);
            c.S5 = b.ReadU32(c.SP + 52U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 52U, c.S5);
            c.S4 = b.ReadU32(c.SP + 48U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 48U, c.S4);
            c.S3 = b.ReadU32(c.SP + 44U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 44U, c.S3);
            c.S2 = b.ReadU32(c.SP + 40U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40U, c.S2);
            c.S1 = b.ReadU32(c.SP + 36U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36U, c.S1);
            c.S0 = b.ReadU32(c.SP + 32U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32U, c.S0);
            var spOnExit = c.SP;
            c.SP = c.SP + 64U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)64), c.SP, spOnExit);
        }
    }
}
