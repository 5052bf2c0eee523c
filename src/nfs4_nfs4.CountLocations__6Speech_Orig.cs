/*
 * Location-bank routines for a Speech object, run against emulated CPU registers and memory:
 * arguments arrive in A0–A3, results leave in V0, and every memory access goes through PSMemory.
 * CountLocations and CheckLocationBank both pick the same bank by indexing a 4-byte pointer table
 * at 0x80110000+12448 with the word at 0x80110000+17632. CountLocations stores the bank's entry
 * count at offset 864 of the Speech object, and CheckLocationBank uses that stored count as its
 * loop bound, so it depends on the count having been set for the current bank. Distance measures
 * how far a position lies outside a bank's start/end range on a wrap-around scale. The wrapper
 * methods first offer the call to a numbered hook slot and fall back to the _Orig body only when
 * the slot is empty.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

public static partial class nfs4_nfs4 {
    /// <summary>
    /// &lt;Speech::CountLocations(void)&gt;
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CountLocations__6Speech_Orig(CpuContext c, IMemory m) {
        PSMemory p = (PSMemory)m;
        c.V1 = 0x80110000u;
        // Each PgxpCpu call mirrors the preceding register operation with its register numbers and
        // values, and only when Pgxp.CpuTracking is on.
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = 0x80110000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The count at offset 864 is reset before the bank lookup, so a missing or empty bank
        // leaves it at 0.
        p.WriteU32(c.A0 + 864, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 864, 0u);
        // The word at 0x80110000+17632 is a slot index; shifting it left by 2 makes a byte offset
        // into the pointer table at 0x80110000+12448, e.g. index 3 reads the word at base+12.
        c.V0 = p.ReadU32(c.V0 + 17632);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 17632, c.V0);
        uint prevV1 = c.V1;
        c.V1 += 12448;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 12448, c.V1, prevV1);
        uint prevV0 = c.V0;
        c.V0 <<= 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prevV0);
        uint tableOffset = c.V0;
        uint tableBase = c.V1;
        c.V0 = tableOffset + tableBase;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tableOffset, tableBase);
        c.A1 = p.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0, c.A1);
        // A zero table word means no bank, and a zero first word means the entry list is empty;
        // either way the count stays 0.
        if (c.A1 == 0u) return;
        c.V0 = p.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
        if (c.V0 == 0u) return;
        // Entries are 8 bytes apart and the list ends at the first entry whose first word is zero;
        // each pass adds one to the stored count, so three entries followed by a zero word leave 3
        // at offset 864. Polling once per pass lets emulated interrupts run inside the loop.
        do {
            Interrupts.Poll(c, m);
            c.V1 = p.ReadU32(c.A0 + 864);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 864, c.V1);
            uint storedCount = c.V1;
            // The signed compare caps the count at 16: once 16 entries are counted the method
            // returns even if more non-zero entries follow.
            c.V0 = ((int)c.V1 < 16) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 16, c.V0, storedCount);
            if (c.V0 == 0u) {
                uint lastEntry = c.A1;
                // A1 still moves on by 8 on this exit, as after a normal step, but the count is
                // not changed.
                c.A1 += 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 8, c.A1, lastEntry);
                return;
            }
            uint prevA1 = c.A1;
            c.A1 += 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 8, c.A1, prevA1);
            uint prevCount = c.V1;
            c.V0 = c.V1 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, prevCount);
            p.WriteU32(c.A0 + 864, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 864, c.V0);
            c.V0 = p.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
        } while (c.V0 != 0u);
    }

    /// <summary>
    /// &lt;Speech::CheckLocationBank(Speech::LocationBank *, char *, int)&gt;
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] [HookSlot(791)]
    public static void CheckLocationBank__6SpeechPQ26Speech12LocationBankPci(CpuContext c, IMemory m) {
        // A hook registered in slot 791 fully replaces the body; the _Orig method is not called
        // when one is set.
        var overrideHook = __HookSlots[791];
        if (overrideHook != null) {
            overrideHook(c, m);
            return;
        }
        CheckLocationBank__6SpeechPQ26Speech12LocationBankPci_Orig(c, m);
    }

    /// <summary>
    /// &lt;Speech::CheckLocationBank(Speech::LocationBank *, char *, int)&gt;
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckLocationBank__6SpeechPQ26Speech12LocationBankPci_Orig(CpuContext c, IMemory m) {
        PSMemory p = (PSMemory)m;
        uint prevSp = c.SP;
        // A0 is the Speech object, A1 an output array, A2 a string pointer and A3 an int; they
        // move into callee-saved S5, S0, S6 and S7 because the calls below may overwrite the A
        // registers. The 56-byte frame holds RA and S0–S7, reloaded from the same slots before
        // return.
        c.SP -= 56u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-56, c.SP, prevSp);
        p.WriteU32(c.SP + 36, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 36, c.S5);
        c.S5 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 4, c.S5);
        p.WriteU32(c.SP + 40, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 40, c.S6);
        c.S6 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(22, 6, c.S6);
        p.WriteU32(c.SP + 44, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 44, c.S7);
        c.S7 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(23, 7, c.S7);
        c.V1 = 0x80110000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = 0x80110000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Same bank lookup as CountLocations: S1 receives the bank pointer for the current slot
        // index.
        c.V0 = p.ReadU32(c.V0 + 17632);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 17632, c.V0);
        uint prevV1 = c.V1;
        c.V1 += 12448;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 12448, c.V1, prevV1);
        p.WriteU32(c.SP + 48, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 48, c.RA);
        p.WriteU32(c.SP + 32, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32, c.S4);
        p.WriteU32(c.SP + 28, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
        p.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        p.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        p.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        uint prevV0 = c.V0;
        c.V0 <<= 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prevV0);
        uint tableOffset = c.V0;
        uint tableBase = c.V1;
        c.V0 = tableOffset + tableBase;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tableOffset, tableBase);
        c.S1 = p.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.V0, c.S1);
        // With no bank, S4 stays 0, so the method returns 0 without writing to the output array.
        if (c.S1 == 0u) {
            c.S4 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
        } else {
            c.S4 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
            c.S3 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 20, c.S3);
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            uint bankEntry = c.S1;
            // S1 walks the 8-byte bank entries (name pointer at +0, 16-bit values at +4 and +6),
            // S2 points at the +6 half, S0 walks 16-byte output records and S3 counts passes.
            c.S2 = c.S1 + 6u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 17, 6, c.S2, bankEntry);
            while (true) {
                Interrupts.Poll(c, m);
                // The bound is re-read from offset 864 each pass, the value CountLocations stores;
                // the compare is signed, so a count of 0 or less runs no passes.
                c.V0 = p.ReadU32(c.S5 + 864);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 864, c.V0);
                uint index = c.S3;
                uint count = c.V0;
                c.V0 = ((int)index < (int)count) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 19, 2, c.V0, index, count);
                if (c.V0 == 0u) {
                    break;
                }
                c.V0 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 20, c.V0);
                c.A0 = p.ReadU32(c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
                // RA is loaded with the fixed return address of each call site before the call, as
                // a jal there would set it.
                c.RA = 0x800952E0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The entry name's length from strlen becomes the third argument of func_800EBB2C,
                // called with the A2 string and the entry name.
                strlen(c, m);
                c.A0 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
                c.A1 = p.ReadU32(c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1, c.A1);
                c.A2 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
                c.RA = 0x800952F0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800EBB2C(c, m);
                // A zero result counts as a match: the record at S0 gets the sign-extended half at
                // entry+4 in word 0, the half at entry+6 in word 4, the A3 int in word 8 and the
                // name pointer in word 12, and the return flag S4 becomes 1.
                if (c.V0 == 0u) {
                    c.V0 = (uint)(short)p.ReadU16(c.S2 - 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 - 2, c.V0);
                    c.V1 = (uint)(short)p.ReadU16(c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2, c.V1);
                    c.A0 = p.ReadU32(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
                    c.S4 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                    p.WriteU32(c.S0 + 8, c.S7);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.S0 + 8, c.S7);
                    p.WriteU32(c.S0, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                    p.WriteU32(c.S0 + 4, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 4, c.V1);
                    p.WriteU32(c.S0 + 12, c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 12, c.A0);
                }
                // All cursors advance on every pass, matched or not, so output record i always
                // belongs to bank entry i, and records for non-matching entries are left
                // unwritten.
                uint prevS2 = c.S2;
                c.S2 += 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 8, c.S2, prevS2);
                uint prevS1 = c.S1;
                c.S1 += 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 8, c.S1, prevS1);
                uint prevS0 = c.S0;
                c.S0 += 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 16, c.S0, prevS0);
                uint prevS3 = c.S3;
                c.S3 = c.S3 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 1, c.S3, prevS3);
            }
        }
        // V0 returns 1 if at least one entry matched, else 0.
        c.V0 = c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 20, c.V0);
        c.RA = p.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 48, c.RA);
        c.S7 = p.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 44, c.S7);
        c.S6 = p.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 40, c.S6);
        c.S5 = p.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 36, c.S5);
        c.S4 = p.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32, c.S4);
        c.S3 = p.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
        c.S2 = p.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = p.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = p.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint restoreSp = c.SP;
        c.SP += 56u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 56, c.SP, restoreSp);
    }

    /// <summary>
    /// &lt;Speech::LocationBank::Distance(int)&gt;
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] [HookSlot(792)]
    public static void Distance__Q26Speech12LocationBanki(CpuContext c, IMemory m) {
        // Slot 792 works the same way: a non-null hook handles the call alone.
        var overrideHook = __HookSlots[792];
        if (overrideHook != null) {
            overrideHook(c, m);
            return;
        }
        Distance__Q26Speech12LocationBanki_Orig(c, m);
    }

    /// <summary>
    /// &lt;Speech::LocationBank::Distance(int)&gt;
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Distance__Q26Speech12LocationBanki_Orig(CpuContext c, IMemory m) {
        PSMemory p = (PSMemory)m;
        // A0 points at the bank: word 0 is the range start and word 4 its end; A1 is the position.
        // The word at 0x80140000-9540 is used as the length of the wrap-around scale, called L
        // below.
        c.A2 = p.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A0, c.A2);
        c.A0 = p.ReadU32(c.A0 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 4, c.A0);
        uint bankEnd = c.A0;
        uint bankStart = c.A2;
        // end < start (signed) means the range wraps past L back to low values; otherwise it is a
        // plain interval.
        c.V0 = ((int)bankEnd < (int)bankStart) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 6, c.V0, bankEnd, bankStart);
        bool measureToStart = false;
        bool pickShorter = false;
        if (c.V0 == 0u) {
            uint wrapPos = c.A1;
            uint wrapStart = c.A2;
            c.V0 = ((int)wrapPos < (int)wrapStart) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 6, c.V0, wrapPos, wrapStart);
            // Positions from start to end inclusive set neither flag, so the result is 0.
            if (c.V0 == 0u) {
                uint highEnd = c.A0;
                uint highPos = c.A1;
                c.V0 = ((int)highEnd < (int)highPos) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 5, c.V0, highEnd, highPos);
                uint diffPos = c.A1;
                uint diffEnd = c.A0;
                c.A0 = diffPos - diffEnd;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 5, 4, c.A0, diffPos, diffEnd);
                // For a position above a plain range, the forward gap pos-end competes with the
                // way round, start+L-pos; e.g. start 100, end 200, L 1000, pos 250 gives 50 and
                // 850, so the result is 50.
                if (c.V0 != 0u) {
                    c.V0 = 0x80140000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = p.ReadU32(c.V0 - 9540);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9540, c.V0);
                    uint sumStart = c.A2;
                    uint sumLength = c.V0;
                    c.V0 = sumStart + sumLength;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 2, c.V0, sumStart, sumLength);
                    uint wrappedStart = c.V0;
                    uint wrapFromPos = c.A1;
                    c.V1 = wrappedStart - wrapFromPos;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 2, 5, c.V1, wrappedStart, wrapFromPos);
                    pickShorter = true;
                }
            } else {
                // For a position below a plain range, V1 = pos+L-end is the way round and A0 =
                // start-pos is set under measureToStart; e.g. start 100, end 200, L 1000, pos 50
                // gives 50 and 850, so 50.
                uint lowEnd = c.A0;
                uint lowPos = c.A1;
                c.V0 = ((int)lowEnd < (int)lowPos) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 5, c.V0, lowEnd, lowPos);
                c.V0 = 0x80140000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = p.ReadU32(c.V0 - 9540);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9540, c.V0);
                uint sumPos = c.A1;
                uint sumLen = c.V0;
                c.V0 = sumPos + sumLen;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, sumPos, sumLen);
                uint wrappedPos = c.V0;
                uint wrapFromEnd = c.A0;
                c.V1 = wrappedPos - wrapFromEnd;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 2, 4, c.V1, wrappedPos, wrapFromEnd);
                measureToStart = true;
            }
        } else {
            uint innerPos = c.A1;
            uint innerStart = c.A2;
            c.V0 = ((int)innerPos < (int)innerStart) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 6, c.V0, innerPos, innerStart);
            // In a wrapped range any position at or above start is inside, so the result is 0.
            if (c.V0 == 0u) {
                uint pastEnd = c.A0;
                uint pastPos = c.A1;
                c.V0 = ((int)pastEnd < (int)pastPos) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 5, c.V0, pastEnd, pastPos);
            } else {
                uint rangeEnd = c.A0;
                uint rangePos = c.A1;
                c.V0 = ((int)rangeEnd < (int)rangePos) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 5, c.V0, rangeEnd, rangePos);
                // Below start in a wrapped range, pos is outside only when end < pos; the result
                // is then the smaller of pos-end and start-pos, e.g. start 900, end 100, pos 300
                // gives 200 and 600, so 200. A pos at or below end is inside and gives 0.
                uint gapPos = c.A1;
                uint gapEnd = c.A0;
                c.V1 = gapPos - gapEnd;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 5, 4, c.V1, gapPos, gapEnd);
                measureToStart = c.V0 != 0u;
            }
        }
        if (measureToStart) {
            Interrupts.Poll(c, m);
            uint backStart = c.A2;
            uint backPos = c.A1;
            c.A0 = backStart - backPos;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 6, 5, c.A0, backStart, backPos);
            pickShorter = true;
        }
        // The result is the smaller of A0 and V1 by signed compare; on a tie V1 is kept, which
        // equals A0 anyway.
        if (pickShorter) {
            Interrupts.Poll(c, m);
            uint forward = c.A0;
            uint backward = c.V1;
            c.V0 = ((int)forward < (int)backward) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, forward, backward);
            if (c.V0 != 0u) {
                c.V1 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
            }
            c.V0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
            return;
        }
        // Reached only when the position lies inside the range.
        c.V0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
    }

    /// <summary>
    /// &lt;Speech::FindClosestLocationTo(Speech::LocationBank *, int)&gt;
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] [HookSlot(793)]
    public static void FindClosestLocationTo__6SpeechPQ26Speech12LocationBanki(CpuContext c, IMemory m) {
        // Slot 793 follows the same rule: a non-null hook handles the call alone, otherwise the
        // _Orig body runs.
        var overrideHook = __HookSlots[793];
        if (overrideHook != null) {
            overrideHook(c, m);
            return;
        }
        FindClosestLocationTo__6SpeechPQ26Speech12LocationBanki_Orig(c, m);
    }
}
