/*
 * Moves a value stored in a state object by one step each call, clamps it, and draws from it, as a
 * translated routine working on an emulated CPU context and memory. The object pointer arrives in
 * A0 and a direction flag in A1. The word at offset 4 moves by 4 and is kept in 0..92, and below
 * 92 it may raise the word at offset 8. The clamped value sets a packed three-byte level in 16
 * records of 48 bytes, reached through a pointer at a fixed address, and then decides between
 * teardown and drawing the current credit. func_80035F20 goes through hook slot 587, so a
 * registered replacement can run in its place.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class nfs4_front
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Draw__14tCreditManagerb_Orig(CpuContext c, IMemory m) {
            PSMemory b = (PSMemory)m;
            uint spIn = c.SP;
            // Opens a 24-byte stack frame. S0 is saved at SP+16 and RA at SP+20, and both are
            // restored before the frame is released at the end, so the caller gets them back
            // unchanged.
            c.SP -= 24;
            // Each Pgxp.CpuTracking block reports the step just done to the PGXP tracker, with
            // register numbers and operands, only when tracking is on. The emulated result is
            // computed either way.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, spIn); }
            b.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
            // S0 holds the object pointer for the whole method, because A0 is reused for scratch
            // work in the loop and for call arguments.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            uint posBeforeInc;
            // A nonzero A1 moves the offset-4 value up by 4, and zero moves it down by 4. Both
            // branches store RA before loading the value.
            if (c.A1 != 0)
            {
                b.WriteU32(c.SP + 20, c.RA);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20, c.RA); }
                c.V0 = b.ReadU32(c.S0 + 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 4, c.V0); }
                posBeforeInc = c.V0;
                c.V0 += 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 4, c.V0, posBeforeInc); }
            }
            else
            {
                b.WriteU32(c.SP + 20, c.RA);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20, c.RA); }
                c.V0 = b.ReadU32(c.S0 + 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 4, c.V0); }
                uint posBeforeDec = c.V0;
                c.V0 -= 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -4, c.V0, posBeforeDec); }
            }
            // The moved value is written back and then read again, so the clamp below works on the
            // stored word.
            b.WriteU32(c.S0 + 4, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 4, c.V0); }
            c.V0 = b.ReadU32(c.S0 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 4, c.V0); }
            // Negative results are clamped to 0. For example, 2 moving down gives -2, which
            // becomes 0.
            if ((int)c.V0 >= 0)
            {
                c.V1 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
            }
            else
            {
                c.V1 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
                c.V0 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                c.V1 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
            }
            uint posCheck = c.V1;
            // Upper clamp: values of 93 or more become 92, so the final value is always in 0..92
            // (for example, 96 becomes 92). V0 ends as 1 only when the final value is below 92,
            // including when 92 is reached exactly.
            c.V0 = ((int)c.V1 < (int)93 ? 1u : 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, (short)93, c.V0, posCheck); }
            uint posLow;
            uint posHigh;
            uint posLimit;
            if (c.V0 != 0)
            {
                posLow = c.V1;
                c.V0 = ((int)c.V1 < (int)92 ? 1u : 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, (short)92, c.V0, posLow); }
            }
            else
            {
                posHigh = c.V1;
                c.V0 = ((int)c.V1 < (int)92 ? 1u : 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, (short)92, c.V0, posHigh); }
                c.V1 = 92;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                posLimit = c.V1;
                c.V0 = ((int)c.V1 < (int)92 ? 1u : 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, (short)92, c.V0, posLimit); }
            }
            uint fadeMax;
            uint posValue;
            uint fadeCandidate;
            uint fadeCurrent;
            // At 92 the clamped value is only stored. Below 92 the offset-8 word is also updated.
            if (c.V0 == 0)
            {
                b.WriteU32(c.S0 + 4, c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 4, c.V1); }
            }
            else
            {
                b.WriteU32(c.S0 + 4, c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 4, c.V1); }
                c.V0 = 128;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                c.A0 = b.ReadU32(c.S0 + 8);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 8, c.A0); }
                fadeMax = c.V0;
                posValue = c.V1;
                // The candidate is 128 minus the position, and the larger of it and the current
                // offset-8 word is kept, compared as signed values. For example, position 36 gives
                // 92; if 100 is already stored, 100 stays.
                c.V1 = fadeMax - posValue;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 2, 3, c.V1, fadeMax, posValue); }
                fadeCandidate = c.V1;
                fadeCurrent = c.A0;
                c.V0 = ((int)fadeCandidate < (int)fadeCurrent ? 1u : 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 4, c.V0, fadeCandidate, fadeCurrent); }
                if (c.V0 != 0)
                {
                    c.V1 = c.A0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 4, c.V1); }
                }
                b.WriteU32(c.S0 + 8, c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 8, c.V1); }
            }
            // Loop setup: A2 counts records from 0, A3 holds 128, and A1 gets the first record
            // address from the word at a fixed address.
            c.A2 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
            c.A3 = 128;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
            c.V0 = 2147811328;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.A1 = b.ReadU32(c.V0 + 8936);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V0 + 8936, c.A1); }
            uint flags;
            uint index;
            uint levelMax;
            uint posOffset;
            uint levelForBlue;
            uint levelForGreen;
            uint blueBits;
            uint greenBits;
            uint blueGreen;
            uint redBits;
            uint indexCheck;
            uint entryPtr;
            uint lastEntryPtr;
            do
            {
                // Interrupts.Poll is called once per record, before any of that record's memory is
                // touched.
                Interrupts.Poll(c, m);
                c.V0 = b.ReadU16(c.A1 + 132);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A1 + 132, c.V0); }
                flags = c.V0;
                // Sets the bit with value 2 in the record's halfword at +132 and keeps its other
                // bits.
                c.V0 |= 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 2, c.V0, flags); }
                b.WriteU16(c.A1 + 132, (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 132, c.V0); }
                // The position is read again from the object on every pass rather than kept in a
                // register.
                c.A0 = b.ReadU32(c.S0 + 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 4, c.A0); }
                index = c.A2;
                c.A2++;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, 1, c.A2, index); }
                levelMax = c.A3;
                posOffset = c.A0;
                // The level is 128 minus the position, copied into bits 0-7, 8-15 and 16-23 and
                // stored at +140. Position 0 gives 128, stored as 0x808080; position 92 gives 36,
                // stored as 0x242424. The level therefore always fits in one byte.
                c.A0 = levelMax - posOffset;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 7, 4, c.A0, levelMax, posOffset); }
                levelForBlue = c.A0;
                c.V0 = c.A0 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 16, c.V0, levelForBlue); }
                levelForGreen = c.A0;
                c.V1 = c.A0 << 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 4, 8, c.V1, levelForGreen); }
                blueBits = c.V0;
                greenBits = c.V1;
                c.V0 = blueBits | greenBits;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, blueBits, greenBits); }
                blueGreen = c.V0;
                redBits = c.A0;
                c.V0 = blueGreen | redBits;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 4, c.V0, blueGreen, redBits); }
                b.WriteU32(c.A1 + 140, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1 + 140, c.V0); }
                indexCheck = c.A2;
                // A2 was incremented before this test, so the loop handles exactly 16 records (A2
                // from 1 through 16), stepping 48 bytes between them.
                c.V0 = ((int)c.A2 < (int)16 ? 1u : 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 6, (short)16, c.V0, indexCheck); }
                if (c.V0 == 0)
                {
                    break;
                }
                entryPtr = c.A1;
                c.A1 += 48;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 48, c.A1, entryPtr); }
            }
            while (true);
            lastEntryPtr = c.A1;
            // A1 also steps past the last record after the loop ends. This method does not read it
            // again.
            c.A1 += 48;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 48, c.A1, lastEntryPtr); }
            c.V0 = b.ReadU32(c.S0 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 4, c.V0); }
            // At position 0, a nonzero word at +20 leads to teardown through RealDeInit. Otherwise
            // a nonzero word at +16 leads to a call to func_80035F20 and then to DrawCurrCredit,
            // unless the word at +28 is -1.
            if (c.V0 == 0)
            {
                c.V0 = b.ReadU32(c.S0 + 20);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 20, c.V0); }
                if (c.V0 != 0)
                {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                    // RA is set to the emulated return address before each call, as a MIPS jal
                    // would set it.
                    c.RA = 2147704536;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    RealDeInit__14tCreditManager(c, m);
                }
            }
            else
            {
                c.V0 = b.ReadU32(c.S0 + 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 16, c.V0); }
                if (c.V0 != 0)
                {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                    c.RA = 2147704568;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    func_80035F20(c, m);
                    c.V1 = b.ReadU32(c.S0 + 28);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 28, c.V1); }
                    // 4294967295 is -1 as a 32-bit word. When +28 holds -1, the current-credit
                    // draw is skipped.
                    c.V0 = 4294967295;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    if (c.V1 != c.V0)
                    {
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                        c.RA = 2147704592;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        DrawCurrCredit__14tCreditManager(c, m);
                    }
                }
            }
            // Restores RA and S0 from the frame and releases its 24 bytes.
            c.RA = b.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20, c.RA); }
            c.S0 = b.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
            uint spOut = c.SP;
            c.SP += 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, spOut); }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(587)]
        public static void func_80035F20(CpuContext c, IMemory m) {
            // Slot 587 holds an optional replacement. When it is set, the replacement runs instead
            // of func_80035F20_Orig, not in addition to it.
            Action<CpuContext, IMemory> b = __HookSlots[587];
            if (b != null) { b(c, m); return; }
            func_80035F20_Orig(c, m);
        }
    }
}
