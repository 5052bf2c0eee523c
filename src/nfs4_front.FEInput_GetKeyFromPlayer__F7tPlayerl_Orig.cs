/*
 * Scans a 16-entry key table to turn a player's input into a result code, and supplies the
 * constructor, destructor and byte accessor of a small list-iterator object in emulated memory,
 * plus hookable entry points. Every method works on a CpuContext and PSMemory. Arguments arrive in
 * A0–A2 and results return in V0, following the MIPS calling convention. When Pgxp.CpuTracking is
 * on, each register or memory step is mirrored to PgxpCpu. The key lookup calls
 * FEInput_GetDebounceKey__Fii and FEInput_GetNoDebounceKey__Fii many times with the player in A1,
 * so it depends on S0–S5 surviving those calls.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_front
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FEInput_GetKeyFromPlayer__F7tPlayerl_Orig(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if the memory passed in is not a PSMemory.
        PSMemory rdram = (PSMemory)m;

        // FEInput_GetKeyFromPlayer__F7tPlayerl
        c.SP = c.SP - 48u;
        // Opens a 48-byte frame. S0–S5 are saved at SP+16 through SP+36 and RA at SP+40, and the
        // epilogue restores them from the same slots.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-48)), c.SP, c.SP + 48u);
        rdram.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        // S3 holds the player argument and S5 holds the mask argument for the whole method,
        // because A0 and A1 are reused for every key query.
        c.S3 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
        rdram.WriteU32(c.SP + 36u, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 36u, c.S5);
        c.S5 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 5, c.S5);
        rdram.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        // S1 is the table index, starting at entry 0. S2, cleared below, is the found flag.
        c.S1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        c.V0 = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        rdram.WriteU32(c.SP + 32u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32u, c.S4);
        uint tableHi = c.V0;
        // S4 is the table base. Each entry is 8 bytes: word 0 is the key code passed to the key
        // queries, and word 1 is the result bits, which are tested against the mask and returned
        // on a match.
        c.S4 = c.V0 + 7108u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 2, unchecked((short)7108), c.S4, tableHi);
        rdram.WriteU32(c.SP + 40u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 40u, c.RA);
        rdram.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        rdram.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        c.S2 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
        // Tells apart leaving the loop on a hit from leaving it after all 16 entries miss.
        bool matched = false;
        while (true)
        {
            // Polls once per entry so pending interrupts are serviced during the scan.
            Interrupts.Poll(c, m);
            uint indexSrc = c.S1;
            c.V0 = c.S1 & 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 17, unchecked((ushort)65535), c.V0, indexSrc);
            uint indexMasked = c.V0;
            // Index times 8 gives the entry offset. For example, index 3 gives offset 24, so the
            // entry is at S4+24.
            c.V0 = c.V0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, indexMasked);
            uint entryOffset = c.V0;
            uint tableBase = c.S4;
            c.S0 = entryOffset + tableBase;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 20, c.S0, entryOffset, tableBase);
            c.A0 = rdram.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
            c.A1 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
            // RA is loaded with the return address that the MIPS call would produce before each
            // callee runs.
            c.RA = 2147630328u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FEInput_GetDebounceKey__Fii(c, m);
            // A debounced press of the entry's key matches it whatever the mask says.
            if (c.V0 == 0u)
            {
                c.V0 = rdram.ReadU32(c.S0 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 4u, c.V0);
                uint keyMask = c.S5;
                uint keyBits = c.V0;
                c.V0 = keyMask & keyBits;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 21, 2, c.V0, keyMask, keyBits);
                // If the entry's result bits overlap the mask, only the debounced query can match
                // it. For example, mask 0x4 with word 1 of 0x6 gives 4, so the no-debounce query
                // is skipped. With no overlap, the held state from FEInput_GetNoDebounceKey__Fii
                // also counts.
                if (c.V0 == 0u)
                {
                    c.A0 = rdram.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                    c.RA = 2147630368u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    FEInput_GetNoDebounceKey__Fii(c, m);
                    if (c.V0 != 0u)
                    {
                        c.S2 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                    }
                }
            }
            else
            {
                c.S2 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
            }
            if (c.S2 != 0u)
            {
                // V1 gets the upper half of the table address so the matched entry can be found
                // again after the loop.
                c.V1 = 2147811328u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                matched = true;
                break;
            }
            else
            {
                c.V1 = 2147811328u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                uint counterPrev = c.S1;
                // The counter is incremented, cut to 16 bits and kept only while below 16. After
                // entry 15 it becomes 16, and the loop ends with matched still false.
                c.S1 = c.S1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, counterPrev);
                uint counterNext = c.S1;
                c.V0 = c.S1 & 65535u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 17, unchecked((ushort)65535), c.V0, counterNext);
                uint counterMasked = c.V0;
                c.V0 = (uint)((c.V0 < 16u) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)16), c.V0, counterMasked);
                if (c.V0 == 0u)
                {
                    break;
                }
                else
                {
                    // Clears the found flag again before the next entry.
                    c.S2 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                }
            }
        }
        if (matched)
        {
            uint matchHi = c.V1;
            // S1 still holds the matching index, so the entry is rebuilt from V1. Its word 1
            // becomes the result in V0. For example, a match at index 2 reads the table base plus
            // 16 plus 4.
            c.V1 = c.V1 + 7108u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)7108), c.V1, matchHi);
            uint matchIndexSrc = c.S1;
            c.V0 = c.S1 & 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 17, unchecked((ushort)65535), c.V0, matchIndexSrc);
            uint matchIndexMasked = c.V0;
            c.V0 = c.V0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, matchIndexMasked);
            uint matchOffset = c.V0;
            uint matchTable = c.V1;
            c.V0 = matchOffset + matchTable;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, matchOffset, matchTable);
            uint matchAddr = c.V0 + 4u;
            c.V0 = rdram.ReadU32(matchAddr);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, matchAddr, c.V0);
        }
        else
        {
            // No table entry matched, so five fixed key codes are tried in order and the first
            // debounced press wins: 16384 returns 2, 4096 returns 16, 8192 returns 4, 32768
            // returns 8, and key code 8 returns 8192 if pressed, otherwise 0.
            c.S2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            c.A0 = 16384u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A1 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
            c.RA = 2147630420u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FEInput_GetDebounceKey__Fii(c, m);
            if (c.V0 != 0u)
            {
                // Both branches load the candidate result. On the not-pressed path, the next
                // query's return value replaces it in V0.
                c.V0 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.A0 = 4096u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.A1 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                c.RA = 2147630440u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                FEInput_GetDebounceKey__Fii(c, m);
                if (c.V0 != 0u)
                {
                    c.V0 = 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.A0 = 8192u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                    c.RA = 2147630460u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    FEInput_GetDebounceKey__Fii(c, m);
                    if (c.V0 != 0u)
                    {
                        c.V0 = 4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        uint zeroBase = 0u;
                        // Key code 32768 is built by ORing onto zero rather than by a plain
                        // constant load.
                        c.A0 = 32768u;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 0, unchecked((ushort)32768), c.A0, zeroBase);
                        c.A1 = c.S3;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                        c.RA = 2147630480u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        FEInput_GetDebounceKey__Fii(c, m);
                        if (c.V0 != 0u)
                        {
                            // A0 is also set to 8 on this path, but only V0 carries the result.
                            c.A0 = 8u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            c.V0 = 8u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                        else
                        {
                            c.A0 = 8u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            c.A1 = c.S3;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                            c.RA = 2147630496u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            FEInput_GetDebounceKey__Fii(c, m);
                            uint zero = 0u;
                            uint keyState = c.V0;
                            // Any nonzero key state becomes 1, and shifting left by 13 turns it
                            // into 8192. A zero state stays 0.
                            c.V0 = (uint)((zero < keyState) ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 0, 2, c.V0, zero, keyState);
                            uint pressedFlag = c.V0;
                            c.V0 = c.V0 << 13;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 13, c.V0, pressedFlag);
                        }
                    }
                }
            }
        }
        // The saved registers are restored without touching V0, so the result chosen above reaches
        // the caller.
        c.RA = rdram.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 40u, c.RA);
        c.S5 = rdram.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 36u, c.S5);
        c.S4 = rdram.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
        c.S3 = rdram.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        c.S2 = rdram.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = rdram.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = rdram.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint spBefore = c.SP;
        c.SP = c.SP + 48u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, spBefore);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(309)]
    public static void __13tListIteratorPsPc(CpuContext c, IMemory m)
    {
        // An installed hook fully replaces the original body. The return keeps the _Orig method
        // from also running.
        if (__HookSlots[309] is { } __h) { __h(c, m); return; }
        __13tListIteratorPsPc_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void __13tListIteratorPsPc_Orig(CpuContext c, IMemory m)
    {
        PSMemory rdram = (PSMemory)m;
        // __13tListIteratorPsPc
        c.V0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
        c.V1 = 2147549184u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        uint vtableHi = c.V1;
        // A fixed address is stored in the object's word at offset 12. The destructor writes the
        // same value there.
        c.V1 = c.V1 + 4976u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)4976), c.V1, vtableHi);
        rdram.WriteU32(c.V0 + 12u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 12u, c.V1);
        // A1 goes to offset 0 and A2 to offset 4. The bytes at offsets 8 and 9 are cleared.
        // Value__13tListIterator7tPlayer later reads through the pointer at offset 4.
        rdram.WriteU32(c.V0, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0, c.A1);
        rdram.WriteU32(c.V0 + 4u, c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.V0 + 4u, c.A2);
        rdram.WriteU8(c.V0 + 9u, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 9u, 0u);
        rdram.WriteU8(c.V0 + 8u, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 8u, 0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(310)]
    public static void ___13tListIterator(CpuContext c, IMemory m)
    {
        if (__HookSlots[310] is { } __h) { __h(c, m); return; }
        ___13tListIterator_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ___13tListIterator_Orig(CpuContext c, IMemory m)
    {
        PSMemory rdram = (PSMemory)m;

        // ___13tListIterator
        c.SP = c.SP - 24u;
        // A 24-byte frame is opened only to save RA at SP+16 around the possible call below.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, c.SP + 24u);
        c.V0 = 2147549184u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint vtableHi = c.V0;
        c.V0 = c.V0 + 4976u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)4976), c.V0, vtableHi);
        // Bit 0 of A1 decides whether func_800A4910 is called. A0 still holds the object for that
        // call, and A1 is passed as 1. Offset 12 is rewritten on both paths.
        uint flags = c.A1;
        c.A1 = c.A1 & 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, unchecked((ushort)1), c.A1, flags);
        rdram.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        if (c.A1 == 0u)
        {
            rdram.WriteU32(c.A0 + 12u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 12u, c.V0);
        }
        else
        {
            rdram.WriteU32(c.A0 + 12u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 12u, c.V0);
            c.RA = 2147630648u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.func_800A4910(c, m);
        }
        c.RA = rdram.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        uint spBefore = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, spBefore);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(311)]
    public static void Value__13tListIterator7tPlayer(CpuContext c, IMemory m)
    {
        if (__HookSlots[311] is { } __h) { __h(c, m); return; }
        Value__13tListIterator7tPlayer_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Value__13tListIterator7tPlayer_Orig(CpuContext c, IMemory m)
    {
        PSMemory rdram = (PSMemory)m;
        // Value__13tListIterator7tPlayer
        c.V0 = rdram.ReadU32(c.A0 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 4u, c.V0);
        c.V0 = rdram.ReadU8(c.V0);
        // The byte load is not recorded as tracked data, so V0's PGXP state is invalidated.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(312)]
    public static void func_80023E5C(CpuContext c, IMemory m)
    {
        // Slot 312 works like the other wrappers: an installed delegate replaces
        // func_80023E5C_Orig, and otherwise the original runs.
        if (__HookSlots[312] is { } __h) { __h(c, m); return; }
        func_80023E5C_Orig(c, m);
    }
}
