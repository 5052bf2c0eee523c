/*
 * Two routines that work on the emulated CPU context and memory. Fog_InitFogTriggers__Fv goes
 * through hook slot 1643 to its _Orig body. That body clears two globals, sets a 32-word table to
 * 1 and calls Fog_ReadFogKeys__Fv. If that call returns 0, it adds one default key. It then
 * reserves one or two 132-byte records and passes each to BWorldSm_SetSlice__FiP12BWorldSm_Pos.
 * Fog_ReadFogKeys__Fv_Orig uses two flag words to pick one of four string addresses. It hands that
 * address through Fog_MakeTrackPathName__FPc to func_800E63D4, reads the returned buffer as a
 * count followed by pairs, and feeds each pair to Fog_AddKey__Fii.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Fog_ReadFogKeys__Fv_Orig(CpuContext c, IMemory m)
    {
        // The IMemory is cast to PSMemory for word reads and writes, so passing any other
        // implementation throws here.
        PSMemory b = (PSMemory)m;
        uint prevSp = c.SP;
        // A 40-byte frame is reserved. RA and S0–S3 are saved at SP+16..SP+32 and reloaded at the
        // end before SP is restored, so the caller sees them unchanged.
        c.SP = c.SP - 40;
        // Each Pgxp line repeats the step before it into PgxpCpu only when CpuTracking is on. It
        // uses MIPS register numbers: 2 V0, 3 V1, 4 A0, 5 A1, 16–19 S0–S3, 29 SP, 31 RA.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-40, c.SP, prevSp);
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint prevV0 = c.V0;
        // V1 points at a block whose words at +84 and +72 act as two flags that together choose
        // the string address put in A0.
        c.V1 = c.V0 + 17572;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)17572, c.V1, prevV0);
        b.WriteU32(c.SP + 32, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32, c.RA);
        b.WriteU32(c.SP + 28, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
        b.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        b.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        b.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.V0 = b.ReadU32(c.V1 + 84);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 84, c.V0);
        // pathSelected becomes true as soon as A0 holds a final address, and each later block runs
        // only while it is still false.
        bool pathSelected = false;
        // There are four outcomes, each 8 bytes apart from the same base 2148794368. +84 and +72
        // both nonzero gives -4564. +84 nonzero and +72 zero gives -4556. +84 zero and +72 nonzero
        // gives -4548. Both zero gives -4540.
        if (c.V0 == 0)
        {
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = b.ReadU32(c.V1 + 72);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 72, c.V0);
            if (c.V0 == 0)
            {
                c.A0 = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.V0 = 2148597760;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.A0 = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint prevA0First = c.A0;
                c.A0 = c.A0 - 4564;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)-4564, c.A0, prevA0First);
                pathSelected = true;
            }
        }

        if (!pathSelected)
        {
            uint prevV0Reload = c.V0;
            // V1 is rebuilt to the same address and +84 is read again. Reaching this block with
            // +84 nonzero means +72 was zero, so that case gives -4556.
            c.V1 = c.V0 + 17572;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)17572, c.V1, prevV0Reload);
            c.V0 = b.ReadU32(c.V1 + 84);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 84, c.V0);
            if (c.V0 == 0)
            {
                c.A0 = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            }
            else
            {
                c.A0 = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint prevA0Second = c.A0;
                c.A0 = c.A0 - 4556;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)-4556, c.A0, prevA0Second);
                pathSelected = true;
            }
        }

        if (!pathSelected)
        {
            // This point is reached only when +84 is zero, so +72 alone chooses between -4548 and
            // the fallback -4540.
            c.V0 = b.ReadU32(c.V1 + 72);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 72, c.V0);
            if (c.V0 == 0)
            {
                c.A0 = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            }
            else
            {
                c.A0 = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint prevA0Third = c.A0;
                c.A0 = c.A0 - 4548;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)-4548, c.A0, prevA0Third);
                pathSelected = true;
            }
        }

        if (!pathSelected)
        {
            c.A0 = 2148794368;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint prevA0Fourth = c.A0;
            c.A0 = c.A0 - 4540;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)-4540, c.A0, prevA0Fourth);
        }

        // Before each call, RA is loaded with the guest return address a jal would store, so a
        // callee that saves and reloads RA sees a consistent value.
        c.RA = 2148408240;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The pointer this call returns in V0 becomes A0 for func_800E63D4, and A1 is cleared to
        // zero.
        Fog_MakeTrackPathName__FPc(c, m);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
        c.A1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.RA = 2148408252;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800E63D4(c, m);
        c.S2 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
        // A null result leaves V0 at 0, so no keys are added and the caller is told none were
        // read.
        if (c.S2 == 0)
        {
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }
        else
        {
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            // The first word of the buffer is the entry count. It is compared unsigned against 32,
            // so any value of 32 or more, including what would be negative as signed, takes the
            // else branch and returns 0.
            c.S3 = b.ReadU32(c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.S2, c.S3);
            uint keyCountValue = c.S3;
            c.V0 = c.S3 < 32 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 19, (ushort)32, c.V0, keyCountValue);
            if (c.V0 != 0)
            {
                c.S1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);

                // S0 walks the buffer. Each pass reads S0+4 and S0+8 before S0 advances by 8, so
                // pair i sits at offsets 4+8i and 8+8i. With a count of 3, the pairs are at 4/8,
                // 12/16 and 20/24, giving three Fog_AddKey__Fii calls.
                c.S0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 18, c.S0);
                uint firstIndex = c.S1;
                uint firstCount = c.S3;
                // The loop condition is computed before the loop and again after each call. A
                // count of 0 therefore makes no calls, but the buffer is still purged and 1 is
                // returned.
                c.V0 = (int)firstIndex < (int)firstCount ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 19, c.V0, firstIndex, firstCount);
                while (true)
                {
                    // Interrupts.Poll runs at the top of every pass so pending emulated interrupts
                    // are serviced during the loop.
                    Interrupts.Poll(c, m);
                    if (c.V0 == 0)
                    {
                        break;
                    }

                    c.A0 = b.ReadU32(c.S0 + 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 4, c.A0);
                    c.A1 = b.ReadU32(c.S0 + 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 8, c.A1);
                    uint prevKeyPtr = c.S0;
                    c.S0 = c.S0 + 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)8, c.S0, prevKeyPtr);
                    uint prevIndex = c.S1;
                    c.S1 = c.S1 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, prevIndex);
                    c.RA = 2148408328;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // The pair arrives in A0 and A1. The loop relies on S0, S1 and S3 being
                    // callee-saved so that the pointer, index and count survive the call.
                    Fog_AddKey__Fii(c, m);
                    uint nextIndex = c.S1;
                    uint keyCount = c.S3;
                    c.V0 = (int)nextIndex < (int)keyCount ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 19, c.V0, nextIndex, keyCount);
                }

                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                c.RA = 2148408344;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Once all pairs are consumed, the buffer in S2 is handed to purgememadr and V0 is
                // set to 1 to report that keys were read.
                purgememadr(c, m);
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                // A count of 32 or more reports 0, and no entries are read.
                c.S1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
        }

        // The epilogue reloads RA and S0–S3 from the frame and releases the 40 bytes; V0 keeps the
        // 0 or 1 result.
        c.RA = b.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32, c.RA);
        c.S3 = b.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
        c.S2 = b.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = b.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = b.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint restoreSp = c.SP;
        c.SP = c.SP + 40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, restoreSp);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1643)]
    public static void Fog_InitFogTriggers__Fv(CpuContext c, IMemory m)
    {
        // When a delegate is installed in slot 1643 it runs instead, and the _Orig body below is
        // not called.
        Action<CpuContext, IMemory> hook = __HookSlots[1643];

        if (hook != null)
        {
            hook(c, m);
        }
        else
        {
            Fog_InitFogTriggers__Fv_Orig(c, m);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Fog_InitFogTriggers__Fv_Orig(CpuContext c, IMemory m)
    {
        PSMemory b = (PSMemory)m;
        uint prevSp = c.SP;
        // A 32-byte frame is reserved, with RA at SP+28 and S0–S2 at SP+16..SP+24, restored at the
        // end.
        c.SP = c.SP - 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-32, c.SP, prevSp);
        c.A0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        // V1 counts down from 31 and V0 starts at table start +124. Because the store comes before
        // the test, 1 is written for V1 = 31 through 0, covering 32 words from +124 down to +0.
        c.V1 = 31;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        c.V0 = 2148663296;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint tableHigh = c.V0;
        c.V0 = c.V0 + 17644;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)17644, c.V0, tableHigh);
        uint tableStart = c.V0;
        c.V0 = c.V0 + 124;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)124, c.V0, tableStart);
        b.WriteU32(c.SP + 28, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
        b.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        b.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        b.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // GP+5664 and GP+5676 are cleared before any keys are read.
        b.WriteU32(c.GP + 5664, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 5664, 0);
        b.WriteU32(c.GP + 5676, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 5676, 0);
        while (true)
        {
            Interrupts.Poll(c, m);
            b.WriteU32(c.V0, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0, c.A0);
            uint prevCount = c.V1;
            c.V1 = c.V1 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-1, c.V1, prevCount);
            if ((int)c.V1 < 0)
            {
                break;
            }

            uint prevSlot = c.V0;
            c.V0 = c.V0 - 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-4, c.V0, prevSlot);
        }

        uint lastSlot = c.V0;
        // This extra step leaves V0 one word below the table start, but V0 is overwritten by the
        // call result right after.
        c.V0 = c.V0 - 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-4, c.V0, lastSlot);
        c.RA = 2148408448;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Fog_ReadFogKeys__Fv(c, m);
        // A nonzero V0 from the reader means keys were loaded. On 0, a single key is added
        // instead, with A0 = 0 and A1 = the word at 2148663296+17796.
        if (c.V0 != 0)
        {
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A1 = b.ReadU32(c.V0 + 17796);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 17796, c.A1);
            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 2148408472;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Fog_AddKey__Fii(c, m);
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }

        // GP+5676 is read only after the key calls, and whatever value it holds is copied into
        // both GP+5668 and GP+5672.
        c.V1 = b.ReadU32(c.GP + 5676);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 5676, c.V1);
        c.V0 = b.ReadU32(c.V0 + 17584);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 17584, c.V0);
        c.S2 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
        b.WriteU32(c.GP + 5668, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.GP + 5668, c.V1);
        b.WriteU32(c.GP + 5672, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.GP + 5672, c.V1);
        // S2 becomes the record count: 2 when the word at 2148597760+17584 equals 1, otherwise 1.
        if (c.V0 != c.S2)
        {
            c.A0 = 2148794368;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        }
        else
        {
            c.A0 = 2148794368;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.S2 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
        }

        uint prevA0 = c.A0;
        c.A0 = c.A0 - 4532;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)-4532, c.A0, prevA0);
        uint sliceCount = c.S2;
        // A1 = ((S2<<5)+S2)<<2 = S2*132, so one record asks for 132 bytes and two ask for 264. A0
        // is the address base-4532 and A2 is 0 for reservememadr.
        c.A1 = c.S2 << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 18, 5, c.A1, sliceCount);
        uint shifted = c.A1;
        uint countAddend = c.S2;
        c.A1 = shifted + countAddend;
        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 18, c.A1, shifted, countAddend);
        uint sumBeforeShift = c.A1;
        c.A1 = c.A1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, sumBeforeShift);
        c.A2 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        c.RA = 2148408532;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        reservememadr(c, m);
        // The pointer reservememadr returns is stored at GP+5680 and read back from there on every
        // pass of the loop.
        b.WriteU32(c.GP + 5680, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 5680, c.V0);
        if (c.S2 == 0)
        {
            c.S0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        }
        else
        {
            c.S0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            c.S1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 16, c.S1);
            // Each pass calls BWorldSm_SetSlice__FiP12BWorldSm_Pos with A0 = 0 and A1 = block +
            // S1, where S1 steps by 132. With S2 = 2, the records at +0 and +132 are set, and S0
            // is incremented before the call and compared after it.
            while (true)
            {
                Interrupts.Poll(c, m);
                c.A0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.A1 = b.ReadU32(c.GP + 5680);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.GP + 5680, c.A1);
                uint prevIndex = c.S0;
                c.S0 = c.S0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, prevIndex);
                uint sliceBase = c.A1;
                uint sliceOffset = c.S1;
                c.A1 = sliceBase + sliceOffset;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 17, c.A1, sliceBase, sliceOffset);
                c.RA = 2148408568;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                BWorldSm_SetSlice__FiP12BWorldSm_Pos(c, m);
                uint index = c.S0;
                uint count = c.S2;
                c.V0 = (int)index < (int)count ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 18, c.V0, index, count);
                if (c.V0 == 0)
                {
                    break;
                }

                uint prevOffset = c.S1;
                c.S1 = c.S1 + 132;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)132, c.S1, prevOffset);
            }

            uint lastOffset = c.S1;
            // This final step leaves S1 one record past the last one, but S1 is reloaded from the
            // frame immediately after.
            c.S1 = c.S1 + 132;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)132, c.S1, lastOffset);
        }

        // The epilogue reloads RA and S0–S2 and releases the 32-byte frame.
        c.RA = b.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
        c.S2 = b.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = b.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = b.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint restoreSp = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, restoreSp);
    }
}
