/*
 * Applies a caller-supplied list of entries, whose address arrives in A0, to tables in emulated
 * memory, then runs a fixed series of follow-up calls and stores. It first saves the registers it
 * uses in a 40-byte stack frame and calls Input_StartUp__Fv. It then walks the list until it
 * reaches a zero key, choosing one of three entry layouts by the key's signed value. After the
 * walk it passes the list start to purgememadr, calls timedwait with 100 and then func_800E4E08,
 * and probes func_800E4DA4 repeatedly, adding a different power of two to one shared word for each
 * expected 16-bit result. Last it copies five words from one area to another, calls
 * Device_SetHardCodedKeys__Fv, and restores the saved registers and stack pointer. Whenever
 * Pgxp.CpuTracking is set, each register or memory step is followed by a matching PgxpCpu call
 * that names the register numbers involved (4 is A0, 16 to 20 are S0 to S4, 29 is SP, 31 is RA).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8009C7C8_Orig(CpuContext c, IMemory m)
    {
        // The direct cast throws InvalidCastException if m is any IMemory other than PSMemory, so
        // callers must pass that implementation.
        PSMemory b = (PSMemory)m;
        // spPrev is kept only so the tracking call can see the stack pointer before and after the
        // 40-byte frame is reserved.
        uint spPrev = c.SP;
        c.SP = c.SP - 40;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, -40, c.SP, spPrev);
        }
        // Frame layout: S0 at 16, S1 at 20, S2 at 24, S3 at 28, S4 at 32 and RA at 36; the
        // epilogue reads the same slots back, so the two must change together.
        b.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, c.SP + 24, c.S2);
        }
        // S2 keeps the list start for the whole call, because S0 is moved along the list and the
        // start is needed again for purgememadr.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(18, 4, c.S2);
        }
        b.WriteU32(c.SP + 36, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 36, c.RA);
        }
        b.WriteU32(c.SP + 32, c.S4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(20, c.SP + 32, c.S4);
        }
        b.WriteU32(c.SP + 28, c.S3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(19, c.SP + 28, c.S3);
        }
        b.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 20, c.S1);
        }
        b.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 16, c.S0);
        }
        // RA is loaded with the address the call returns to before each direct call, so the called
        // routine sees the same link value it would on the emulated CPU.
        c.RA = 2148124652;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        Input_StartUp__Fv(c, m);
        // S0 becomes the walking cursor; it always points at the key word of the current entry.
        c.S0 = c.S2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(16, 18, c.S0);
        }
        // The same base value is used for S4, for S1 below, and later for the shared flag word and
        // the five source words near the end.
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // If the first key is already zero the list is empty: only S4 is set and the walk is
        // skipped, but every step after the walk still runs.
        c.V1 = b.ReadU32(c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.S2, c.V1);
        }
        if (c.V1 == 0u)
        {
            uint basePrev = c.V0;
            c.S4 = c.V0 + 20172;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(20, 2, 20172, c.S4, basePrev);
            }
        }
        else
        {
            uint basePrev = c.V0;
            c.S4 = c.V0 + 20172;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(20, 2, 20172, c.S4, basePrev);
            }
            // S1 is the base of the key lookup table at S1 + 14932, and S3 is the base of an array
            // of 12-byte records used by the handler path.
            c.S1 = 2148597760;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(17, c.S1);
            }
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            uint altBase = c.V0;
            c.S3 = c.V0 - 248;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(19, 2, -248, c.S3, altBase);
            }
            // One pass per entry. Keys below 77 use an 8-byte entry (key, value), except keys 75
            // and 76, which use key, count and count more words; keys 77 to 258 use an 8-byte
            // entry (key, value); keys of 259 and above use a 12-byte entry (key, index, value).
            // The walk ends when the next key word is zero.
            while (true)
            {
                // Interrupts.Poll runs at the top of every iteration of every loop in this method,
                // so pending interrupt work is serviced during long walks and scans.
                Interrupts.Poll(c, m);
                c.A1 = b.ReadU32(c.S0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(5, c.S0, c.A1);
                }
                uint entryKey = c.A1;
                // Comparisons are signed, so a key with its top bit set counts as negative and
                // takes the below-77 path.
                c.V0 = (int)c.A1 < 259 ? 1u : 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 5, 259, c.V0, entryKey);
                }
                if (c.V0 != 0u)
                {
                    uint keyForLow = c.A1;
                    c.V0 = (int)c.A1 < 77 ? 1u : 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 5, 77, c.V0, keyForLow);
                    }
                    if (c.V0 != 0u)
                    {
                        // The lookup table at S1 + 14932 is a run of 8-byte pairs (key, address)
                        // that ends at the first pair whose key is zero.
                        uint tableLow = c.S1;
                        c.V1 = c.S1 + 14932;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(3, 17, 14932, c.V1, tableLow);
                        }
                        c.V0 = b.ReadU32(c.S1 + 14932);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.S1 + 14932, c.V0);
                        }
                        // An empty table (first key zero) leaves A0 at zero, which the check below
                        // treats as no match.
                        if (c.V0 == 0u)
                        {
                            c.A0 = 0u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 0, c.A0);
                            }
                        }
                        else
                        {
                            c.A0 = 0u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 0, c.A0);
                            }
                            c.V0 = b.ReadU32(c.V1);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.V1, c.V0);
                            }
                            // The scan does not stop on a match; it runs to the terminator, so
                            // when a key appears twice the address from the later pair wins. For
                            // example, pairs (5, X), (5, Y), (0, …) give A0 = Y for key 5.
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                if (c.V0 == c.A1)
                                {
                                    c.A0 = b.ReadU32(c.V1 + 4);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(4, c.V1 + 4, c.A0);
                                    }
                                }
                                uint scanLow = c.V1;
                                c.V1 = c.V1 + 8;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(3, 3, 8, c.V1, scanLow);
                                }
                                c.V0 = b.ReadU32(c.V1);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(2, c.V1, c.V0);
                                }
                                if (c.V0 == 0u)
                                    break;
                            }
                        }
                        // A0 equal to zero means no usable address was found; the write is skipped
                        // but the cursor is still advanced past the entry below.
                        if (c.A0 != 0)
                        {
                            c.V0 = b.ReadU32(c.S0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.S0, c.V0);
                            }
                            // Within this path, keys 75 and 76 carry a count at S0 + 4 followed by
                            // that many words; smaller keys carry one value at S0 + 4.
                            uint kindValue = c.V0;
                            c.V0 = (int)c.V0 < 75 ? 1u : 0u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Slti(2, 2, 75, c.V0, kindValue);
                            }
                            if (c.V0 == 0u)
                            {
                                c.V0 = b.ReadU32(c.S0 + 4);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(2, c.S0 + 4, c.V0);
                                }
                                // A count of zero or below, read as signed, copies nothing.
                                if ((int)c.V0 <= 0)
                                {
                                    c.A1 = 0u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(5, 0, c.A1);
                                    }
                                }
                                else
                                {
                                    c.A1 = 0u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(5, 0, c.A1);
                                    }
                                    c.V1 = c.S0;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(3, 16, c.V1);
                                    }
                                    // Copies the words at S0 + 8, S0 + 12 and so on into
                                    // consecutive words at the looked-up address. With count 3,
                                    // the words at S0 + 8, S0 + 12 and S0 + 16 go to A0, A0 + 4
                                    // and A0 + 8; the count is re-read from S0 + 4 on every pass.
                                    while (true)
                                    {
                                        Interrupts.Poll(c, m);
                                        c.V0 = b.ReadU32(c.V1 + 8);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lw(2, c.V1 + 8, c.V0);
                                        }
                                        uint srcPrev = c.V1;
                                        c.V1 = c.V1 + 4;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Addi(3, 3, 4, c.V1, srcPrev);
                                        }
                                        uint indexPrev = c.A1;
                                        c.A1 = c.A1 + 1;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Addi(5, 5, 1, c.A1, indexPrev);
                                        }
                                        b.WriteU32(c.A0, c.V0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(2, c.A0, c.V0);
                                        }
                                        c.V0 = b.ReadU32(c.S0 + 4);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lw(2, c.S0 + 4, c.V0);
                                        }
                                        uint indexNow = c.A1;
                                        uint countNow = c.V0;
                                        c.V0 = (uint)((int)indexNow < (int)countNow ? 1 : 0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Slt(2, 5, 2, c.V0, indexNow, countNow);
                                        }
                                        // The destination advances only when another word remains,
                                        // so with count 1 exactly one word is written at the
                                        // original A0.
                                        if (c.V0 == 0u)
                                            break;
                                        uint dstPrev = c.A0;
                                        c.A0 = c.A0 + 4;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Addi(4, 4, 4, c.A0, dstPrev);
                                        }
                                    }
                                    uint dstLast = c.A0;
                                    c.A0 = c.A0 + 4;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(4, 4, 4, c.A0, dstLast);
                                    }
                                }
                            }
                            else
                            {
                                // For keys below 75 the single value at S0 + 4 is stored at the
                                // looked-up address.
                                c.V0 = b.ReadU32(c.S0 + 4);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(2, c.S0 + 4, c.V0);
                                }
                                b.WriteU32(c.A0, c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sw(2, c.A0, c.V0);
                                }
                            }
                        }
                        // The key is checked again outside the A0 test so that a 75 or 76 entry is
                        // skipped at its full length even when the lookup failed. With count 3 the
                        // cursor moves 12 here and 8 more below, 20 bytes in all: key, count and
                        // three words.
                        c.V0 = b.ReadU32(c.S0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.S0, c.V0);
                        }
                        uint kindAgain = c.V0;
                        c.V0 = (int)c.V0 < 75 ? 1u : 0u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slti(2, 2, 75, c.V0, kindAgain);
                        }
                        if (c.V0 == 0u)
                        {
                            c.V0 = b.ReadU32(c.S0 + 4);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.S0 + 4, c.V0);
                            }
                            uint countWords = c.V0;
                            c.V0 = c.V0 << 2;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(2, 2, 2, c.V0, countWords);
                            }
                            uint entryBase = c.S0;
                            uint entrySkip = c.V0;
                            c.S0 = entryBase + entrySkip;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(16, 16, 2, c.S0, entryBase, entrySkip);
                            }
                        }
                    }
                    else
                    {
                        // Handler path for keys 77 to 258; the value computed into V1 on the next
                        // step is overwritten before it is used.
                        uint tableHandler = c.S1;
                        c.V1 = c.S1 + 14932;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(3, 17, 14932, c.V1, tableHandler);
                        }
                        uint handlerKey = c.A1;
                        // The value at S0 + 4 is stored at S4 + key*4 - 308, which puts key 77
                        // exactly at S4 and each later key one word further on; key 78 lands at S4
                        // + 4 and key 258 at S4 + 724.
                        c.V0 = c.A1 << 2;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 5, 2, c.V0, handlerKey);
                        }
                        c.V1 = b.ReadU32(c.S0 + 4);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(3, c.S0 + 4, c.V1);
                        }
                        uint keyOffset = c.V0;
                        uint keyBase = c.S4;
                        c.V0 = keyOffset + keyBase;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(2, 2, 20, c.V0, keyOffset, keyBase);
                        }
                        b.WriteU32(c.V0 - 308, c.V1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(3, c.V0 - 308, c.V1);
                        }
                        c.A0 = b.ReadU32(c.S0 + 4);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(4, c.S0 + 4, c.A0);
                        }
                        uint rawArg = c.A0;
                        // The low byte of the same value selects a 12-byte record from S3: the
                        // offset is byte*3*4, formed as (byte<<1)+byte and then shifted left by 2.
                        c.V1 = c.A0 & 255u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(3, 4, 255, c.V1, rawArg);
                        }
                        uint argIndex = c.V1;
                        c.V0 = c.V1 << 1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 3, 1, c.V0, argIndex);
                        }
                        uint argDoubled = c.V0;
                        uint argSingle = c.V1;
                        c.V0 = argDoubled + argSingle;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(2, 2, 3, c.V0, argDoubled, argSingle);
                        }
                        uint argTriple = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 2, 2, c.V0, argTriple);
                        }
                        uint handlerOffset = c.V0;
                        uint handlerBase = c.S3;
                        c.V0 = handlerOffset + handlerBase;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(2, 2, 19, c.V0, handlerOffset, handlerBase);
                        }
                        // The word at offset 8 of the selected record is used as a routine
                        // address. For a value of 517 the low byte is 5, the record starts at S3 +
                        // 60, the address is read from S3 + 68, and the argument passed is 517 >>
                        // 8 = 2.
                        c.V0 = b.ReadU32(c.V0 + 8);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.V0 + 8, c.V0);
                        }
                        // A zero address in the record means nothing is called for this entry; the
                        // store into the S4 array has already happened either way.
                        if (c.V0 != 0u)
                        {
                            uint argShift = c.A0;
                            // The shift is arithmetic, so a negative value passes a negative
                            // argument; the low byte used for the index is simply dropped.
                            c.A0 = (uint)((int)c.A0 >> 8);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sra(4, 4, 8, c.A0, argShift);
                            }
                            c.RA = 2148124900;
                            // Dispatcher.Call runs the routine at the address in V0 with the
                            // context and memory. After it returns, the walk uses only S0, S1, S3
                            // and S4, so it relies on the called routine leaving those registers
                            // as they were.
                            Dispatcher.Call(c, m, c.V0);
                        }
                    }
                    // Both the below-77 path and the handler path finish with this 8-byte step;
                    // the 75/76 case has already added its extra words.
                    uint entryNext = c.S0;
                    c.S0 = c.S0 + 8;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(16, 16, 8, c.S0, entryNext);
                    }
                }
                else
                {
                    uint keyForHigh = c.A1;
                    c.V0 = (int)c.A1 < 77 ? 1u : 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 5, 77, c.V0, keyForHigh);
                    }
                    // The path for keys of 259 and above uses the same lookup scan as the below-77
                    // path, with the same rules: the last matching pair wins and an empty table
                    // gives zero.
                    uint tableHigh = c.S1;
                    c.V1 = c.S1 + 14932;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 17, 14932, c.V1, tableHigh);
                    }
                    c.V0 = b.ReadU32(c.S1 + 14932);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.S1 + 14932, c.V0);
                    }
                    if (c.V0 == 0u)
                    {
                        c.A0 = 0u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(4, 0, c.A0);
                        }
                    }
                    else
                    {
                        c.A0 = 0u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(4, 0, c.A0);
                        }
                        c.V0 = b.ReadU32(c.V1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.V1, c.V0);
                        }
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            if (c.V0 == c.A1)
                            {
                                c.A0 = b.ReadU32(c.V1 + 4);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(4, c.V1 + 4, c.A0);
                                }
                            }
                            uint scanHigh = c.V1;
                            c.V1 = c.V1 + 8;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(3, 3, 8, c.V1, scanHigh);
                            }
                            c.V0 = b.ReadU32(c.V1);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.V1, c.V0);
                            }
                            if (c.V0 == 0u)
                                break;
                        }
                    }
                    // The entry's index at S0 + 4 selects a 180-byte slot from the looked-up base:
                    // index*3 is formed, then *16 minus itself gives index*45, and the shift by 2
                    // gives index*180. For index 2 the value from S0 + 8 is written at A0 + 360.
                    if (c.A0 != 0)
                    {
                        c.V1 = b.ReadU32(c.S0 + 4);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(3, c.S0 + 4, c.V1);
                        }
                        uint countHigh = c.V1;
                        c.V0 = c.V1 << 1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 3, 1, c.V0, countHigh);
                        }
                        uint sumLeft = c.V0;
                        uint sumRight = c.V1;
                        c.V0 = sumLeft + sumRight;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(2, 2, 3, c.V0, sumLeft, sumRight);
                        }
                        uint triple = c.V0;
                        c.V1 = c.V0 << 4;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(3, 2, 4, c.V1, triple);
                        }
                        uint shifted = c.V1;
                        uint subtrahend = c.V0;
                        c.V1 = shifted - subtrahend;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sub(3, 3, 2, c.V1, shifted, subtrahend);
                        }
                        uint stride = c.V1;
                        c.V1 = c.V1 << 2;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(3, 3, 2, c.V1, stride);
                        }
                        c.V0 = b.ReadU32(c.S0 + 8);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.S0 + 8, c.V0);
                        }
                        uint slotBase = c.A0;
                        uint slotOffset = c.V1;
                        c.A0 = slotBase + slotOffset;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(4, 4, 3, c.A0, slotBase, slotOffset);
                        }
                        b.WriteU32(c.A0, c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(2, c.A0, c.V0);
                        }
                    }
                    uint entryHigh = c.S0;
                    // Entries on this path are 12 bytes: key, index and value. The cursor is
                    // advanced even when no address was found.
                    c.S0 = c.S0 + 12;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(16, 16, 12, c.S0, entryHigh);
                    }
                }
                // The next entry's key is read after the cursor moves; a zero key ends the walk.
                c.V0 = b.ReadU32(c.S0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S0, c.V0);
                }
                if (c.V0 == 0u)
                    break;
            }
        }
        // purgememadr receives the list start kept in S2, not the advanced cursor.
        c.A0 = c.S2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 18, c.A0);
        }
        c.RA = 2148125132;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        purgememadr(c, m);
        // timedwait is called with 100 in A0; func_800E4E08 below gets no argument set here, so A0
        // still holds whatever timedwait left in it.
        c.A0 = 100u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(4, c.A0);
        }
        c.RA = 2148125140;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        timedwait(c, m);
        c.RA = 2148125148;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        func_800E4E08(c, m);
        c.A0 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 0, c.A0);
        }
        c.RA = 2148125156;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // Each probe calls func_800E4DA4 and keeps only the low 16 bits of V0 before comparing
        // them with a constant.
        func_800E4DA4(c, m);
        uint rawResult1 = c.V0;
        c.V0 = c.V0 & 65535u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(2, 2, 65535, c.V0, rawResult1);
        }
        c.V1 = 3840u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(3, c.V1);
        }
        // A result of 3840 clears the word at base + 17628. The following probes address base +
        // 17572 + 56, which is that same word, so this clear happens before any of them adds to
        // it.
        if (c.V0 == c.V1)
        {
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            b.WriteU32(c.V0 + 17628, 0u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.V0 + 17628, 0u);
            }
        }
        else
        {
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
        }
        c.A0 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 0, c.A0);
        }
        c.RA = 2148125184;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        func_800E4DA4(c, m);
        uint rawResult2 = c.V0;
        c.V0 = c.V0 & 65535u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(2, 2, 65535, c.V0, rawResult2);
        }
        uint zeroSource1 = 0u;
        c.V1 = 41088u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Ori(3, 0, 41088, c.V1, zeroSource1);
        }
        // Results and additions: 41088 adds 2, 49153 adds 4, 2313 adds 8, 1600 adds 16, 1552 adds
        // 32, 2320 adds 64, 20496 adds 128, and 1568 from both the A0 = 0 and A0 = 4 probes adds
        // 256. These are additions rather than ORs, so if the first probe did not clear the word
        // they build on whatever it already held.
        if (c.V0 == c.V1)
        {
            c.V1 = 2148597760;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            uint counterBase = c.V1;
            c.V1 = c.V1 + 17572;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, 17572, c.V1, counterBase);
            }
            c.V0 = b.ReadU32(c.V1 + 56);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V1 + 56, c.V0);
            }
            uint counterOld = c.V0;
            c.V0 = c.V0 + 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, 2, c.V0, counterOld);
            }
            b.WriteU32(c.V1 + 56, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.V1 + 56, c.V0);
            }
        }
        else
        {
            c.V1 = 2148597760;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
        }
        c.A0 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 0, c.A0);
        }
        c.RA = 2148125228;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        func_800E4DA4(c, m);
        uint rawResult3 = c.V0;
        c.V0 = c.V0 & 65535u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(2, 2, 65535, c.V0, rawResult3);
        }
        uint zeroSource2 = 0u;
        c.V1 = 49153u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Ori(3, 0, 49153, c.V1, zeroSource2);
        }
        if (c.V0 == c.V1)
        {
            c.V1 = 2148597760;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            uint counterBase = c.V1;
            c.V1 = c.V1 + 17572;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, 17572, c.V1, counterBase);
            }
            c.V0 = b.ReadU32(c.V1 + 56);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V1 + 56, c.V0);
            }
            uint counterOld = c.V0;
            c.V0 = c.V0 + 4;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, 4, c.V0, counterOld);
            }
            b.WriteU32(c.V1 + 56, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.V1 + 56, c.V0);
            }
        }
        else
        {
            c.V1 = 2148597760;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
        }
        c.A0 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 0, c.A0);
        }
        c.RA = 2148125272;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        func_800E4DA4(c, m);
        uint rawResult4 = c.V0;
        c.V0 = c.V0 & 65535u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(2, 2, 65535, c.V0, rawResult4);
        }
        c.V1 = 2313u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(3, c.V1);
        }
        if (c.V0 == c.V1)
        {
            c.V1 = 2148597760;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            uint counterBase = c.V1;
            c.V1 = c.V1 + 17572;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, 17572, c.V1, counterBase);
            }
            c.V0 = b.ReadU32(c.V1 + 56);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V1 + 56, c.V0);
            }
            uint counterOld = c.V0;
            c.V0 = c.V0 + 8;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, 8, c.V0, counterOld);
            }
            b.WriteU32(c.V1 + 56, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.V1 + 56, c.V0);
            }
        }
        else
        {
            c.V1 = 2148597760;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
        }
        c.A0 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 0, c.A0);
        }
        c.RA = 2148125316;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        func_800E4DA4(c, m);
        uint rawResult5 = c.V0;
        c.V0 = c.V0 & 65535u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(2, 2, 65535, c.V0, rawResult5);
        }
        c.V1 = 1600u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(3, c.V1);
        }
        if (c.V0 == c.V1)
        {
            c.V1 = 2148597760;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            uint counterBase = c.V1;
            c.V1 = c.V1 + 17572;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, 17572, c.V1, counterBase);
            }
            c.V0 = b.ReadU32(c.V1 + 56);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V1 + 56, c.V0);
            }
            uint counterOld = c.V0;
            c.V0 = c.V0 + 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, 16, c.V0, counterOld);
            }
            b.WriteU32(c.V1 + 56, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.V1 + 56, c.V0);
            }
        }
        else
        {
            c.V1 = 2148597760;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
        }
        c.A0 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 0, c.A0);
        }
        c.RA = 2148125360;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        func_800E4DA4(c, m);
        uint rawResult6 = c.V0;
        c.V0 = c.V0 & 65535u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(2, 2, 65535, c.V0, rawResult6);
        }
        c.V1 = 1552u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(3, c.V1);
        }
        if (c.V0 == c.V1)
        {
            c.V1 = 2148597760;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            uint counterBase = c.V1;
            c.V1 = c.V1 + 17572;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, 17572, c.V1, counterBase);
            }
            c.V0 = b.ReadU32(c.V1 + 56);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V1 + 56, c.V0);
            }
            uint counterOld = c.V0;
            c.V0 = c.V0 + 32;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, 32, c.V0, counterOld);
            }
            b.WriteU32(c.V1 + 56, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.V1 + 56, c.V0);
            }
        }
        else
        {
            c.V1 = 2148597760;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
        }
        c.A0 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 0, c.A0);
        }
        c.RA = 2148125404;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        func_800E4DA4(c, m);
        uint rawResult7 = c.V0;
        c.V0 = c.V0 & 65535u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(2, 2, 65535, c.V0, rawResult7);
        }
        c.V1 = 2320u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(3, c.V1);
        }
        if (c.V0 == c.V1)
        {
            c.V1 = 2148597760;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            uint counterBase = c.V1;
            c.V1 = c.V1 + 17572;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, 17572, c.V1, counterBase);
            }
            c.V0 = b.ReadU32(c.V1 + 56);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V1 + 56, c.V0);
            }
            uint counterOld = c.V0;
            c.V0 = c.V0 + 64;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, 64, c.V0, counterOld);
            }
            b.WriteU32(c.V1 + 56, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.V1 + 56, c.V0);
            }
        }
        else
        {
            c.V1 = 2148597760;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
        }
        c.A0 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 0, c.A0);
        }
        c.RA = 2148125448;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        func_800E4DA4(c, m);
        uint rawResult8 = c.V0;
        c.V0 = c.V0 & 65535u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(2, 2, 65535, c.V0, rawResult8);
        }
        c.V1 = 20496u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(3, c.V1);
        }
        // S0 is zeroed on both branches, both to pass zero as A0 to the next probe and as the
        // default for the 256 test below.
        if (c.V0 != c.V1)
        {
            c.S0 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 0, c.S0);
            }
        }
        else
        {
            c.S0 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 0, c.S0);
            }
            c.V1 = 2148597760;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            uint counterBase = c.V1;
            c.V1 = c.V1 + 17572;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, 17572, c.V1, counterBase);
            }
            c.V0 = b.ReadU32(c.V1 + 56);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V1 + 56, c.V0);
            }
            uint counterOld = c.V0;
            c.V0 = c.V0 + 128;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, 128, c.V0, counterOld);
            }
            b.WriteU32(c.V1 + 56, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.V1 + 56, c.V0);
            }
        }
        c.A0 = c.S0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 16, c.A0);
        }
        c.RA = 2148125496;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        func_800E4DA4(c, m);
        uint rawResult9 = c.V0;
        c.V0 = c.V0 & 65535u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(2, 2, 65535, c.V0, rawResult9);
        }
        c.V1 = 1568u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(3, c.V1);
        }
        // Only when the A0 = 0 probe gives 1568 is a second probe made with A0 = 4.
        if (c.V0 == c.V1)
        {
            c.A0 = 4u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(4, c.A0);
            }
            c.RA = 2148125520;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            func_800E4DA4(c, m);
            uint secondRaw = c.V0;
            c.V0 = c.V0 & 65535u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 2, 65535, c.V0, secondRaw);
            }
            uint secondMasked = c.V0;
            // XOR with 1568 gives zero only when the second result is also 1568; the unsigned test
            // against 1 then turns that zero into S0 = 1 and any other result into S0 = 0.
            c.V0 = c.V0 ^ 1568u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(2, 2, 1568, c.V0, secondMasked);
            }
            uint secondDiff = c.V0;
            c.S0 = (uint)(c.V0 < 1 ? 1 : 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sltiu(16, 2, 1, c.S0, secondDiff);
            }
        }
        // S0 is nonzero only when both probes returned 1568; then 256 is added to the shared word.
        if (c.S0 == 0u)
        {
            c.V1 = 2148597760;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
        }
        else
        {
            c.V1 = 2148597760;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            uint counterBase = c.V1;
            c.V1 = c.V1 + 17572;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, 17572, c.V1, counterBase);
            }
            c.V0 = b.ReadU32(c.V1 + 56);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V1 + 56, c.V0);
            }
            uint counterOld = c.V0;
            c.V0 = c.V0 + 256;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, 256, c.V0, counterOld);
            }
            b.WriteU32(c.V1 + 56, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.V1 + 56, c.V0);
            }
        }
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        uint settingsBase = c.V0;
        c.V0 = c.V0 + 17572;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 2, 17572, c.V0, settingsBase);
        }
        // Five words at base + 17572 + 240 through + 256 are copied to a second area at offsets
        // -9916 through -9900 from another base. The loads and stores run out of order, but each
        // source keeps its place: +240 goes to -9916, +244 to -9912, +248 to -9908, +252 to -9904
        // and +256 to -9900.
        c.V1 = b.ReadU32(c.V0 + 240);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.V0 + 240, c.V1);
        }
        c.A0 = b.ReadU32(c.V0 + 244);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.V0 + 244, c.A0);
        }
        c.A1 = b.ReadU32(c.V0 + 252);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(5, c.V0 + 252, c.A1);
        }
        c.A2 = b.ReadU32(c.V0 + 248);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(6, c.V0 + 248, c.A2);
        }
        c.V0 = b.ReadU32(c.V0 + 256);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V0 + 256, c.V0);
        }
        // At is reloaded before each of the five stores; each store uses the same base with a
        // different offset.
        c.At = 2148794368;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(1, c.At);
        }
        b.WriteU32(c.At - 9916, c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(3, c.At - 9916, c.V1);
        }
        c.At = 2148794368;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(1, c.At);
        }
        b.WriteU32(c.At - 9912, c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(4, c.At - 9912, c.A0);
        }
        c.At = 2148794368;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(1, c.At);
        }
        b.WriteU32(c.At - 9904, c.A1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(5, c.At - 9904, c.A1);
        }
        c.At = 2148794368;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(1, c.At);
        }
        b.WriteU32(c.At - 9908, c.A2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(6, c.At - 9908, c.A2);
        }
        c.At = 2148794368;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(1, c.At);
        }
        b.WriteU32(c.At - 9900, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.At - 9900, c.V0);
        }
        c.RA = 2148125636;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // Device_SetHardCodedKeys__Fv runs only after the five words are in place at their
        // destination.
        Device_SetHardCodedKeys__Fv(c, m);
        // The saved registers are read back from the same slots the prologue used, and then the 40
        // bytes are released so SP is back to its value on entry.
        c.RA = b.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 36, c.RA);
        }
        c.S4 = b.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(20, c.SP + 32, c.S4);
        }
        c.S3 = b.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, c.SP + 28, c.S3);
        }
        c.S2 = b.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 24, c.S2);
        }
        c.S1 = b.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 20, c.S1);
        }
        c.S0 = b.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 16, c.S0);
        }
        uint spRestore = c.SP;
        c.SP = c.SP + 40;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 40, c.SP, spRestore);
        }
    }
}
