/*
 * Implements several routines as step-by-step translations of MIPS instruction sequences. They all
 * work on a shared CpuContext register file and on emulated memory: a 64-bit negation built on a
 * 64-bit add helper, and two word operations on 24-bit link fields. Arguments arrive in A0–A3 plus
 * a stack slot, and results are written through memory with the result pointer returned in V0.
 * Each routine that moves SP on entry moves it back by the same amount before leaving.
 * _mainasu_Orig lays out the complemented operand and the constant one in its own frame, and
 * _add_mant_d_Orig reads its fifth argument from that caller frame, so the two frame layouts must
 * stay in step. Each routine marked with HookSlot checks its slot for a replacement delegate and
 * otherwise runs its _Orig body.
 */
namespace Recompiled;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;
using System;


public static partial class nfs4_nfs4
{
    /// <summary>
    /// Writes the 64-bit two's-complement negation of A1 (low word) and A2 (high word) to the eight
    /// bytes at A0 and returns A0 in V0. It complements both words, then adds one through
    /// _add_mant_d. Example: low 5, high 0 becomes 0xFFFFFFFA/0xFFFFFFFF, and adding one gives
    /// 0xFFFFFFFB/0xFFFFFFFF. For zero, the complement plus one carries out of the top word and
    /// yields zero again.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _mainasu_Orig(CpuContext c, IMemory m)
    {
        // The memory interface is cast to PSMemory for its word accessors, so passing any other
        // IMemory implementation throws InvalidCastException here.
        PSMemory mem = (PSMemory)m;
        uint oldSp = c.SP;
        // The 40-byte frame holds the saved S0 at +32 and RA at +36, and the constant addend at
        // +24/+28. Slot +16 is the fifth argument for the callee. Slots +44 and +48 are the
        // caller's home slots for A1 and A2.
        c.SP = (c.SP - 40u);
        // When CpuTracking is on, each register or memory step is reported to PgxpCpu with MIPS
        // register numbers (29 = SP, 16 = S0, 4 = A0, 31 = RA), the new value and the input
        // values.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)(-40), c.SP, oldSp);
        }
        mem.WriteU32((c.SP + 32u), c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, (c.SP + 32u), c.S0);
        }
        // The result pointer goes in callee-saved S0 because _add_mant_d_Orig uses A0–A3 and V0–V1
        // as scratch.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(16, 4, c.S0);
        }
        c.V0 = 1u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        mem.WriteU32((c.SP + 48u), c.A2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(6, (c.SP + 48u), c.A2);
        }
        uint highZero = 0u;
        uint highWord = c.A2;
        // NOR with zero is a plain bitwise NOT, giving the ones' complement of the high word.
        c.A2 = (~(highZero | highWord));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(6, 0, 6, c.A2, highZero, highWord);
        }
        mem.WriteU32((c.SP + 44u), c.A1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(5, (c.SP + 44u), c.A1);
        }
        uint lowZero = 0u;
        uint lowWord = c.A1;
        // Ones' complement of the low word; the one added later turns the pair into its negation.
        c.A1 = (~(lowZero | lowWord));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(5, 0, 5, c.A1, lowZero, lowWord);
        }
        // The addend one is laid out as a 64-bit pair in the frame: high word 0 at +28, low word 1
        // at +24.
        mem.WriteU32((c.SP + 28u), 0u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, (c.SP + 28u), 0u);
        }
        mem.WriteU32((c.SP + 24u), c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, (c.SP + 24u), c.V0);
        }
        // The complemented words replace the originals in the home slots, so +44/+48 now hold the
        // first operand and later receive the sum.
        mem.WriteU32((c.SP + 48u), c.A2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(6, (c.SP + 48u), c.A2);
        }
        mem.WriteU32((c.SP + 44u), c.A1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(5, (c.SP + 44u), c.A1);
        }
        // The addend's high word, zero, goes in the fifth-argument slot, which _add_mant_d_Orig
        // reads at its own SP+32.
        mem.WriteU32((c.SP + 16u), 0u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, (c.SP + 16u), 0u);
        }
        // Loads the arguments: A3 = 1 (addend low word), and A1/A2 = the complemented low/high
        // words.
        c.A3 = mem.ReadU32((c.SP + 24u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(7, (c.SP + 24u), c.A3);
        }
        c.A1 = mem.ReadU32((c.SP + 44u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(5, (c.SP + 44u), c.A1);
        }
        c.A2 = mem.ReadU32((c.SP + 48u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(6, (c.SP + 48u), c.A2);
        }
        mem.WriteU32((c.SP + 36u), c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, (c.SP + 36u), c.RA);
        }
        uint frameSp = c.SP;
        // The destination is the same pair of home slots that holds the operand. _add_mant_d_Orig
        // has already copied its operands into registers and its own frame before it writes T1, so
        // the in-place result does not disturb the inputs.
        c.A0 = (c.SP + 44u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 29, (short)44, c.A0, frameSp);
        }
        // RA gets a fixed value before the call, mirroring the jump-and-link; control itself comes
        // back through the C# call.
        c.RA = 2148563192u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        _add_mant_d(c, m);
        // Copies the eight-byte sum, low word first, from the frame to the result buffer.
        c.V0 = mem.ReadU32((c.SP + 44u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, (c.SP + 44u), c.V0);
        }
        c.V1 = mem.ReadU32((c.SP + 48u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, (c.SP + 48u), c.V1);
        }
        mem.WriteU32(c.S0, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S0, c.V0);
        }
        mem.WriteU32((c.S0 + 4u), c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(3, (c.S0 + 4u), c.V1);
        }
        c.V0 = c.S0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(2, 16, c.V0);
        }
        // RA and S0 are restored and the frame released, so the caller sees the same SP and S0 as
        // on entry.
        c.RA = mem.ReadU32((c.SP + 36u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, (c.SP + 36u), c.RA);
        }
        c.S0 = mem.ReadU32((c.SP + 32u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, (c.SP + 32u), c.S0);
        }
        uint popSp = c.SP;
        c.SP = (c.SP + 40u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)40, c.SP, popSp);
        }
    }

    /// <summary>
    /// Dispatches through hook slot 2468. A non-null delegate there runs instead of
    /// _add_mant_d_Orig and returns right after, so the hook takes over the whole add, including
    /// writing the result.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2468)]
    public static void _add_mant_d(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory> hook = __HookSlots[2468];
        if (hook is not null)
        {
            hook(c, m);
            return;
        }
        _add_mant_d_Orig(c, m);
    }

    /// <summary>
    /// Adds two 64-bit values, (A1 low, A2 high) and (A3 low, fifth stack argument high), writes
    /// the sum low-then-high to the eight bytes at A0 and returns A0 in V0. The low words are added
    /// as two 16-bit halves so the carry can be caught: bit 16 of each partial sum is the carry
    /// out. Example: 0xFFFFFFFF + 1 gives 0xFFFF+1 = 0x10000 on the low halves (carry) and
    /// 0xFFFF+1+0 = 0x10000 on the upper halves (carry). The low word becomes 0 and the high word
    /// gains one.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _add_mant_d_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint oldSp = c.SP;
        // The 16-byte frame holds the four 16-bit halves at +0..+12. Slots +20, +24 and +28 are
        // the caller's home slots for A1, A2 and A3, and +32 is the caller's fifth argument.
        c.SP = (c.SP - 16u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)(-16), c.SP, oldSp);
        }
        // T1 keeps the destination because A0 is reused for the low-half sum.
        c.T1 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(9, 4, c.T1);
        }
        uint firstWord = c.A1;
        // Splits the first low word into halves: T0 takes the upper half, A1 the lower.
        c.T0 = (c.A1 >> 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Srl(8, 5, 16, c.T0, firstWord);
        }
        mem.WriteU32((c.SP + 20u), c.A1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(5, (c.SP + 20u), c.A1);
        }
        uint firstFull = c.A1;
        c.A1 = (c.A1 & 65535u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(5, 5, (ushort)65535, c.A1, firstFull);
        }
        uint secondWord = c.A3;
        // Splits the second low word the same way: V1 takes the upper half, A3 the lower.
        c.V1 = (c.A3 >> 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Srl(3, 7, 16, c.V1, secondWord);
        }
        mem.WriteU32((c.SP + 28u), c.A3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(7, (c.SP + 28u), c.A3);
        }
        uint secondFull = c.A3;
        c.A3 = (c.A3 & 65535u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(7, 7, (ushort)65535, c.A3, secondFull);
        }
        uint firstLow = c.A1;
        uint secondLow = c.A3;
        // Sum of the two lower halves, at most 0xFFFF + 0xFFFF = 0x1FFFE, so bit 16 is the only
        // bit that can be set above the half.
        c.A0 = (firstLow + secondLow);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(4, 5, 7, c.A0, firstLow, secondLow);
        }
        mem.WriteU32(c.SP, c.A1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(5, c.SP, c.A1);
        }
        c.A1 = 65536u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(5, c.A1);
        }
        uint lowSum = c.A0;
        uint carryBit = c.A1;
        // V0 is non-zero exactly when the lower halves carried.
        c.V0 = (lowSum & carryBit);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(2, 4, 5, c.V0, lowSum, carryBit);
        }
        // The first operand's high word is parked at +24 and re-read after a possible increment.
        mem.WriteU32((c.SP + 24u), c.A2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(6, (c.SP + 24u), c.A2);
        }
        mem.WriteU32((c.SP + 4u), c.T0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(8, (c.SP + 4u), c.T0);
        }
        mem.WriteU32((c.SP + 12u), c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(3, (c.SP + 12u), c.V1);
        }
        mem.WriteU32((c.SP + 8u), c.A3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(7, (c.SP + 8u), c.A3);
        }
        // Both branches store the raw lower-half sum; its bit 16 is dropped later by the 0xFFFF
        // mask.
        if (c.V0 == 0)
        {
            mem.WriteU32(c.SP, c.A0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(4, c.SP, c.A0);
            }
        }
        else
        {
            mem.WriteU32(c.SP, c.A0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(4, c.SP, c.A0);
            }
            uint firstHigh;
            firstHigh = c.T0;
            // A carry from the lower halves is added into the first operand's upper half before
            // the upper halves are summed.
            c.V0 = (c.T0 + 1u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 8, (short)1, c.V0, firstHigh);
            }
            mem.WriteU32((c.SP + 4u), c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, (c.SP + 4u), c.V0);
            }
        }
        c.V0 = mem.ReadU32((c.SP + 4u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, (c.SP + 4u), c.V0);
        }
        uint highLeft = c.V0;
        uint highRight = c.V1;
        // Upper-half sum with carry in, at most 0xFFFF + 1 + 0xFFFF = 0x1FFFF; its bit 16 is the
        // carry out of the whole low word.
        c.A3 = (highLeft + highRight);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(7, 2, 3, c.A3, highLeft, highRight);
        }
        uint highSum = c.A3;
        uint highCarryBit = c.A1;
        c.V0 = (highSum & highCarryBit);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(2, 7, 5, c.V0, highSum, highCarryBit);
        }
        if (c.V0 == 0)
        {
            mem.WriteU32((c.SP + 4u), c.A3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(7, (c.SP + 4u), c.A3);
            }
        }
        else
        {
            mem.WriteU32((c.SP + 4u), c.A3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(7, (c.SP + 4u), c.A3);
            }
            uint exponent;
            exponent = c.A2;
            // A carry out of the low word increments the first high word, which wraps at 2^32 like
            // any uint addition.
            c.A2 = (c.A2 + 1u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(6, 6, (short)1, c.A2, exponent);
            }
            mem.WriteU32((c.SP + 24u), c.A2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(6, (c.SP + 24u), c.A2);
            }
        }
        uint highPart = c.A3;
        // Shifting left by 16 pushes the upper half's carry bit past bit 31, and the mask drops
        // the lower half's carry, so the two parts combine into the wrapped low word.
        c.V0 = (c.A3 << 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 7, 16, c.V0, highPart);
        }
        uint lowPart = c.A0;
        c.A0 = (c.A0 & 65535u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, lowPart);
        }
        c.V1 = mem.ReadU32((c.SP + 24u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, (c.SP + 24u), c.V1);
        }
        // Reads the second operand's high word from the caller's fifth-argument slot.
        c.A1 = mem.ReadU32((c.SP + 32u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(5, (c.SP + 32u), c.A1);
        }
        uint shiftedHigh = c.V0;
        uint maskedLow = c.A0;
        c.V0 = (shiftedHigh | maskedLow);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(2, 2, 4, c.V0, shiftedHigh, maskedLow);
        }
        mem.WriteU32((c.SP + 20u), c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, (c.SP + 20u), c.V0);
        }
        uint exponentLeft = c.V1;
        uint exponentRight = c.A1;
        // High word of the result: the first high word (plus any carry) plus the second high word.
        // Overflow beyond 32 bits is discarded.
        c.V1 = (exponentLeft + exponentRight);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(3, 3, 5, c.V1, exponentLeft, exponentRight);
        }
        mem.WriteU32((c.SP + 24u), c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(3, (c.SP + 24u), c.V1);
        }
        c.V0 = mem.ReadU32((c.SP + 20u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, (c.SP + 20u), c.V0);
        }
        c.V1 = mem.ReadU32((c.SP + 24u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, (c.SP + 24u), c.V1);
        }
        // The result goes to the destination low word first, the order in which _mainasu_Orig
        // reads it back.
        mem.WriteU32(c.T1, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.T1, c.V0);
        }
        mem.WriteU32((c.T1 + 4u), c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(3, (c.T1 + 4u), c.V1);
        }
        c.V0 = c.T1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(2, 9, c.V0);
        }
        uint popSp = c.SP;
        c.SP = (c.SP + 16u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)16, c.SP, popSp);
        }
    }

    /// <summary>
    /// Hook slot 2469: an installed delegate replaces TermPrim_Orig entirely.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2469)]
    public static void TermPrim(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory> hook = __HookSlots[2469];
        if (hook is not null)
        {
            hook(c, m);
            return;
        }
        TermPrim_Orig(c, m);
    }

    /// <summary>
    /// Sets the low 24 bits of the word at A0 to all ones and keeps its top byte. These are the
    /// bits AddPrim_Orig treats as the link address, so the entry's link becomes 0xFFFFFF. Example:
    /// 0x04123456 becomes 0x04FFFFFF. The written word is left in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void TermPrim_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        // Builds 0x00FFFFFF from a load-upper of 0x00FF0000 followed by an OR with 0xFFFF.
        c.V1 = 16711680u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        c.V0 = mem.ReadU32(c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.A0, c.V0);
        }
        uint maskHigh = c.V1;
        c.V1 = (c.V1 | 65535u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Ori(3, 3, (ushort)65535, c.V1, maskHigh);
        }
        uint tag = c.V0;
        uint endMarker = c.V1;
        c.V0 = (tag | endMarker);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(2, 2, 3, c.V0, tag, endMarker);
        }
        mem.WriteU32(c.A0, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.A0, c.V0);
        }
    }

    /// <summary>
    /// Hook slot 2470: a delegate placed there runs in place of AddPrim_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2470)]
    public static void AddPrim(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory> hook = __HookSlots[2470];
        if (hook is not null)
        {
            hook(c, m);
            return;
        }
        AddPrim_Orig(c, m);
    }

    /// <summary>
    /// Links the entry at A1 directly after the entry at A0. The low 24 bits of each word hold the
    /// next address, and the top byte is kept. The new entry takes over the old link first, and
    /// only then is the A0 entry pointed at it, so these two writes cannot be swapped. Example: A0
    /// word 0x00123450, and A1 = 0x80100000 holding 0x04000000, gives 0x04123450 at A1 and
    /// 0x00100000 at A0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AddPrim_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        // A2 becomes 0x00FFFFFF to select the link bits, and A3 = 0xFF000000 selects the top byte.
        c.A2 = 16711680u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(6, c.A2);
        }
        uint addressMaskHigh = c.A2;
        c.A2 = (c.A2 | 65535u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Ori(6, 6, (ushort)65535, c.A2, addressMaskHigh);
        }
        c.A3 = 4278190080u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(7, c.A3);
        }
        c.V1 = mem.ReadU32(c.A1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.A1, c.V1);
        }
        c.V0 = mem.ReadU32(c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.A0, c.V0);
        }
        uint primTag = c.V1;
        uint sizeMask = c.A3;
        c.V1 = (primTag & sizeMask);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(3, 3, 7, c.V1, primTag, sizeMask);
        }
        uint tableTag = c.V0;
        uint addressMask = c.A2;
        c.V0 = (tableTag & addressMask);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(2, 2, 6, c.V0, tableTag, addressMask);
        }
        uint primSize = c.V1;
        uint nextAddress = c.V0;
        // The new entry keeps its own top byte and inherits the A0 entry's link.
        c.V1 = (primSize | nextAddress);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(3, 3, 2, c.V1, primSize, nextAddress);
        }
        mem.WriteU32(c.A1, c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(3, c.A1, c.V1);
        }
        // The A0 word is read again so its top byte is taken after the first write.
        c.V0 = mem.ReadU32(c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.A0, c.V0);
        }
        uint primAddress = c.A1;
        uint primAddressMask = c.A2;
        // Only the low 24 bits of the entry's address fit in the link, so A1's top byte is lost;
        // 0x80100000 becomes 0x100000.
        c.A1 = (primAddress & primAddressMask);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(5, 5, 6, c.A1, primAddress, primAddressMask);
        }
        uint currentTag = c.V0;
        uint tableSizeMask = c.A3;
        c.V0 = (currentTag & tableSizeMask);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(2, 2, 7, c.V0, currentTag, tableSizeMask);
        }
        uint tableSize = c.V0;
        uint linkedAddress = c.A1;
        c.V0 = (tableSize | linkedAddress);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(2, 2, 5, c.V0, tableSize, linkedAddress);
        }
        mem.WriteU32(c.A0, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.A0, c.V0);
        }
    }

    /// <summary>
    /// Hook slot 2471: runs the delegate there if one is set and returns, otherwise falls through
    /// to CD_get_intr_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2471)]
    public static void CD_get_intr(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory> hook = __HookSlots[2471];
        if (hook is not null)
        {
            hook(c, m);
            return;
        }
        CD_get_intr_Orig(c, m);
    }
}
