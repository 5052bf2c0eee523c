/*
 * Looks up and updates per-channel records in emulated memory, one CPU-register step at a time
 * through a CpuContext and PSMemory. iSNDgetchan_Orig turns a handle into a slot index by masking
 * its low five bits and checking the slot against a count byte and a table of 100-byte entries.
 * iSNDplatform3dpos_Orig finds a channel's 44-byte record and stores a 16-bit argument in it. For
 * records whose mode byte is 2, it may call iSNDatolrv or iSNDatodlrv, depending on another byte,
 * to fill two stack words. It then copies them into the record and passes them to iSNDsetvol. The
 * two public wrappers run a hook from __HookSlots when one is installed and fall back to the _Orig
 * routine otherwise, and every register or memory step is mirrored into the Pgxp tracker while
 * Pgxp.CpuTracking is on.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Takes a handle in A0 and returns in V0 either its slot index (A0 &amp; 31) or -8 (4294967288
    /// as unsigned). Example: A0 = 37 gives slot 5. It succeeds only if 5 is below the count byte,
    /// the entry at table + 500 has a nonzero byte at offset 11, and the first word of that entry
    /// equals 37.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSNDgetchan_Orig(CpuContext c, IMemory m)
    {
        PSMemory memory = (PSMemory)m;
        // Negative handles get -8 before any memory is read.
        if ((int)c.A0 < 0)
        {
            c.V0 = 2148859904U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = 4294967288U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            return;
        }
        else
        {
            c.V0 = 2148859904U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            uint baseAddr;
            baseAddr = c.V0;
            // V1 points at a shared control block: the byte at +17 is the slot count and the word
            // at +148 is the entry table pointer, both used below.
            c.V1 = c.V0 - 29796U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 2, -29796, c.V1, baseAddr);
            }
            // The count is an unsigned byte, so it can be 0 to 255, but the mask below limits
            // slots to 0 to 31; a count of 0 rejects every handle.
            c.V0 = memory.ReadU8(c.V1 + 17U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            uint chanArg;
            chanArg = c.A0;
            // Only the low five bits select the slot; the full A0 is kept for the comparison with
            // the entry's first word at the end.
            c.A1 = c.A0 & 31U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(5, 4, 31, c.A1, chanArg);
            }
            uint slotIndex;
            uint slotCount;
            slotIndex = c.A1;
            slotCount = c.V0;
            // Signed compare: a slot at or above the count falls to the -8 return.
            c.V0 = (((int)slotIndex) < ((int)slotCount)) ? 1U : 0U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slt(2, 5, 2, c.V0, slotIndex, slotCount);
            }
            if (c.V0 != 0)
            {
                uint doubledSrc;
                doubledSrc = c.A1;
                c.V0 = c.A1 << 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 5, 1, c.V0, doubledSrc);
                }
            }
            else
            {
                uint doubledSrcElse;
                doubledSrcElse = c.A1;
                c.V0 = c.A1 << 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 5, 1, c.V0, doubledSrcElse);
                }
                c.V0 = 4294967288U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                return;
            }
        }
        {
            uint sumLhs;
            uint sumRhs;
            sumLhs = c.V0;
            sumRhs = c.A1;
            c.V0 = sumLhs + sumRhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 5, c.V0, sumLhs, sumRhs);
            }
            uint shift3Src;
            shift3Src = c.V0;
            c.V0 = c.V0 << 3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 3, c.V0, shift3Src);
            }
            uint sum2Lhs;
            uint sum2Rhs;
            sum2Lhs = c.V0;
            sum2Rhs = c.A1;
            c.V0 = sum2Lhs + sum2Rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 5, c.V0, sum2Lhs, sum2Rhs);
            }
            c.V1 = memory.ReadU32(c.V1 + 148U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.V1 + 148U, c.V1);
            }
            uint shift2Src;
            shift2Src = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 2, c.V0, shift2Src);
            }
            uint tableBase;
            uint tableOffset;
            tableBase = c.V1;
            tableOffset = c.V0;
            c.V1 = tableBase + tableOffset;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 2, c.V1, tableBase, tableOffset);
            }
            // The signed byte at +11 of the entry gates the check; zero skips the comparison and
            // the handle is refused.
            c.V0 = (uint)(sbyte)memory.ReadU8(c.V1 + 11U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            bool matched = false;
            if (c.V0 != 0)
            {
                c.V0 = memory.ReadU32(c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V1, c.V0);
                }
                // A match needs the entry's first word to equal the whole handle, not just its low
                // five bits, so a handle whose upper bits differ from the stored word is refused.
                matched = c.V0 == c.A0;
            }
            if (!matched)
            {
                // On failure A1 is replaced by -8, so the single move below returns either the
                // slot or the error code.
                c.A1 = 4294967288U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(5, c.A1);
                }
            }
            c.V0 = c.A1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(2, 5, c.V0);
            }
        }
        return;
    }

    /// <summary>
    /// Dispatches through hook slot 2279: an installed Action in __HookSlots runs instead of
    /// iSNDpatchkey_Orig, not around it.
    /// </summary>
    [HookSlot(2279), MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void iSNDpatchkey(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory> _hook = __HookSlots[2279];

        if (_hook != null)
        {
            _hook(c, m);
        }
        else
        {
            iSNDpatchkey_Orig(c, m);
        }
    }

    /// <summary>
    /// Same dispatch for slot 2278: a hook replaces iSNDplatform3dpos_Orig entirely, so it must do
    /// all of that routine's work itself.
    /// </summary>
    [HookSlot(2278), MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void iSNDplatform3dpos(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory> _hook = __HookSlots[2278];

        if (_hook != null)
        {
            _hook(c, m);
        }
        else
        {
            iSNDplatform3dpos_Orig(c, m);
        }
    }

    /// <summary>
    /// Takes a channel index in A0 and a 16-bit value in A1 and returns 0 in V0 on every path. The
    /// 48-byte frame saves S0, S1 and RA at +32, +36 and +40. Offsets +16 and +20 carry stacked
    /// arguments for iSNDatodlrv, and +24 and +28 are the output words whose addresses go out in A2
    /// and A3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static
void iSNDplatform3dpos_Orig(CpuContext c, IMemory m)
    {
        PSMemory memory = (PSMemory)m;
        uint oldSp;
        oldSp = c.SP;
        c.SP = c.SP - 48;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, -48, c.SP, oldSp);
        }
        memory.WriteU32(c.SP + 36U, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 36U, c.S1);
        }
        // S1 keeps the channel index across the calls below because A0 is reused for the second
        // argument.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(17, 4, c.S1);
        }
        c.A0 = c.A1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 5, c.A0);
        }
        uint chanIndex;
        chanIndex = c.S1;
        // Computes 44 * channel: 2c + c = 3c (kept in T0 for the later 100-byte stride), times 4 =
        // 12c, minus c = 11c, times 4 = 44c. Channel 3 lands at record table + 132.
        c.V0 = c.S1 << 1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 17, 1, c.V0, chanIndex);
        }
        uint tripleLhs;
        uint tripleRhs;
        tripleLhs = c.V0;
        tripleRhs = c.S1;
        c.T0 = tripleLhs + tripleRhs;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(8, 2, 17, c.T0, tripleLhs, tripleRhs);
        }
        uint tripleValue;
        tripleValue = c.T0;
        c.V1 = c.T0 << 2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(3, 8, 2, c.V1, tripleValue);
        }
        uint subLhs;
        uint subRhs;
        subLhs = c.V1;
        subRhs = c.S1;
        c.V1 = subLhs - subRhs;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(3, 3, 17, c.V1, subLhs, subRhs);
        }
        uint entryShiftSrc;
        entryShiftSrc = c.V1;
        c.V1 = c.V1 << 2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(3, 3, 2, c.V1, entryShiftSrc);
        }
        c.V0 = 2148859904U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        uint tableHigh;
        tableHigh = c.V0;
        c.V0 = c.V0 - 29396U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 2, -29396, c.V0, tableHigh);
        }
        memory.WriteU32(c.SP + 32U, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 32U, c.S0);
        }
        uint entryOffset;
        uint tableBase;
        entryOffset = c.V1;
        tableBase = c.V0;
        // S0 is the channel's 44-byte record and stays fixed until the epilogue.
        c.S0 = entryOffset + tableBase;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(16, 3, 2, c.S0, entryOffset, tableBase);
        }
        memory.WriteU32(c.SP + 40U, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 40U, c.RA);
        }
        // The 16-bit argument is written into the record before the mode check, so it is stored
        // even when nothing else runs.
        memory.WriteU16(c.S0 + 24U, (ushort)c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(4, c.S0 + 24U, c.A0);
        }
        c.V1 = memory.ReadU8(c.S0 + 28U);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(3);
        }
        c.V0 = 2U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // Only mode byte 2 at +28 proceeds; any other value returns 0 with no calls.
        if (c.V1 != c.V0)
        {
            c.V0 = 0U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(2, 0, c.V0);
            }
        }
        else
        {
            c.V0 = 0U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(2, 0, c.V0);
            }
            c.V1 = memory.ReadU8(c.S0 + 30U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }
            c.V0 = 1U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // The byte at +30 picks the helper: 1 goes to iSNDatodlrv and 0 to iSNDatolrv. Any
            // other value calls neither but still runs the write-back and iSNDsetvol steps that
            // follow.
            if (c.V1 != c.V0)
            {
                uint stackLeft;
                stackLeft = c.SP;
                c.A2 = c.SP + 24U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(6, 29, 24, c.A2, stackLeft);
                }
                c.V0 = memory.ReadU8(c.S0 + 30U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                if (c.V0 != 0)
                {
                    uint stackModeSet;
                    stackModeSet = c.SP;
                    c.A2 = c.SP + 24U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(6, 29, 24, c.A2, stackModeSet);
                    }
                }
                else
                {
                    uint stackModeClear;
                    stackModeClear = c.SP;
                    c.A2 = c.SP + 24U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(6, 29, 24, c.A2, stackModeClear);
                    }
                    c.V0 = 2148859904U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    uint tripleShift2Src;
                    tripleShift2Src = c.T0;
                    c.V1 = c.T0 << 3;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(3, 8, 3, c.V1, tripleShift2Src);
                    }
                    uint chanSum2Lhs;
                    uint chanSum2Rhs;
                    chanSum2Lhs = c.V1;
                    chanSum2Rhs = c.S1;
                    c.V1 = chanSum2Lhs + chanSum2Rhs;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(3, 3, 17, c.V1, chanSum2Lhs, chanSum2Rhs);
                    }
                    // Same 100-byte stride as in iSNDgetchan_Orig. The word at base - 29648 is the
                    // same table pointer that iSNDgetchan_Orig reads at its block + 148.
                    c.V0 = memory.ReadU32(c.V0 - 29648U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.V0 - 29648U, c.V0);
                    }
                    uint chanSum2Shift;
                    chanSum2Shift = c.V1;
                    c.V1 = c.V1 << 2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(3, 3, 2, c.V1, chanSum2Shift);
                    }
                    uint recordOffset2;
                    uint recordBase2;
                    recordOffset2 = c.V1;
                    recordBase2 = c.V0;
                    c.V1 = recordOffset2 + recordBase2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(3, 3, 2, c.V1, recordOffset2, recordBase2);
                    }
                    // A1 gets the sign-extended byte at +45 of the channel's 100-byte entry; A0
                    // still holds the 16-bit argument, and A2 and A3 point at the two output
                    // words.
                    c.A1 = (uint)(sbyte)memory.ReadU8(c.V1 + 45U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(5);
                    }
                    uint stackRight2;
                    stackRight2 = c.SP;
                    c.A3 = c.SP + 28U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(7, 29, 28, c.A3, stackRight2);
                    }
                    // RA is loaded with a fixed return address before each call, so the callee
                    // finds one in the context.
                    c.RA = 2148530360U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    iSNDatolrv(c, m);
                }
            }
            else
            {
                uint stackVolume;
                stackVolume = c.SP;
                c.A2 = c.SP + 24U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(6, 29, 24, c.A2, stackVolume);
                }
                c.V1 = 2148859904U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }
                uint tripleShiftSrc;
                tripleShiftSrc = c.T0;
                c.V0 = c.T0 << 3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 8, 3, c.V0, tripleShiftSrc);
                }
                uint chanSumLhs;
                uint chanSumRhs;
                chanSumLhs = c.V0;
                chanSumRhs = c.S1;
                c.V0 = chanSumLhs + chanSumRhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 17, c.V0, chanSumLhs, chanSumRhs);
                }
                uint chanSumShift;
                chanSumShift = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 2, 2, c.V0, chanSumShift);
                }
                c.A1 = memory.ReadU32(c.V1 - 29648U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(5, c.V1 - 29648U, c.A1);
                }
                // Unlike the other branch, this one also passes the record's current bytes at +36
                // and +37, as stacked arguments.
                c.V1 = memory.ReadU8(c.S0 + 36U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                uint recordOffset;
                uint recordBase;
                recordOffset = c.V0;
                recordBase = c.A1;
                c.V0 = recordOffset + recordBase;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 5, c.V0, recordOffset, recordBase);
                }
                uint firstRaw;
                firstRaw = c.V1;
                // Shifting left 24 and then arithmetic right 24 sign-extends the byte at +36. For
                // example, 0xF0 becomes -16. The result goes to SP+16 as the fifth argument.
                c.V1 = c.V1 << 24;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(3, 3, 24, c.V1, firstRaw);
                }
                c.A1 = (uint)(sbyte)memory.ReadU8(c.V0 + 45U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(5);
                }
                uint firstShifted;
                firstShifted = c.V1;
                c.V1 = (uint)(((int)c.V1) >> 24);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(3, 3, 24, c.V1, firstShifted);
                }
                memory.WriteU32(c.SP + 16U, c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(3, c.SP + 16U, c.V1);
                }
                // The byte at +37 is sign-extended the same way and passed as the sixth argument
                // at SP+20.
                c.V0 = memory.ReadU8(c.S0 + 37U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                uint stackPan;
                stackPan = c.SP;
                c.A3 = c.SP + 28U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(7, 29, 28, c.A3, stackPan);
                }
                uint secondRaw;
                secondRaw = c.V0;
                c.V0 = c.V0 << 24;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 2, 24, c.V0, secondRaw);
                }
                uint secondShifted;
                secondShifted = c.V0;
                c.V0 = (uint)(((int)c.V0) >> 24);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(2, 2, 24, c.V0, secondShifted);
                }
                memory.WriteU32(c.SP + 20U, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.SP + 20U, c.V0);
                }
                c.RA = 2148530300U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                iSNDatodlrv(c, m);
            }
            // Only the first byte of each output word is written back into the record at +36 and
            // +37, the fields passed to iSNDatodlrv on a later call; the full words then go to
            // iSNDsetvol with the channel in A0.
            c.V0 = memory.ReadU8(c.SP + 24U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            memory.WriteU8(c.S0 + 36U, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.S0 + 36U, c.V0);
            }
            c.V0 = memory.ReadU8(c.SP + 28U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            memory.WriteU8(c.S0 + 37U, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.S0 + 37U, c.V0);
            }
            c.A1 = memory.ReadU32(c.SP + 24U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(5, c.SP + 24U, c.A1);
            }
            c.A2 = memory.ReadU32(c.SP + 28U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(6, c.SP + 28U, c.A2);
            }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 17, c.A0);
            }
            c.RA = 2148530400U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            iSNDsetvol(c, m);
            c.V0 = 0U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(2, 0, c.V0);
            }
        }
        // Restores RA, S1 and S0 and pops the frame; every path, including the early return for a
        // mode other than 2, reaches here.
        c.RA = memory.ReadU32(c.SP + 40U);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 40U, c.RA);
        }
        c.S1 = memory.ReadU32(c.SP + 36U);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 36U, c.S1);
        }
        c.S0 = memory.ReadU32(c.SP + 32U);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 32U, c.S0);
        }
        uint frameSp;
        frameSp = c.SP;
        c.SP = c.SP + 48;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 48, c.SP, frameSp);
        }
    }
}
