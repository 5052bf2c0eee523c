/*
 * Handles one key press for a menu object that owns a scrolling list. The key code is read from
 * the word that A2 points to, and the global pointer word at 2147811328 + 11640 supplies the
 * selection index (a half at +116) and a word at +120. That word gates all work, and through it
 * the entry count is read. Key 1024 moves the selection forward and key 512 moves it back; each
 * shifts two five-entry halfword arrays in the menu object and plays a sound. Keys 2048 and 4096
 * play a sound and flip a per-index flag word. Every handled key overwrites the key word with 1;
 * other keys leave it unchanged.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front
{
    /// <summary>
    /// Takes the menu object in A0 and, in A2, a pointer to the key word; A1 and A3 are not read.
    /// Results come only through memory writes, and S0, S1 and RA are restored before returning.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void ProcessInput__18tInsideBoxSongMenu7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(CpuContext c, IMemory m) {
    // The cast gives access to the typed read and write helpers; it throws InvalidCastException if
    // m is some other IMemory.
    PSMemory b = (PSMemory)m;
    // Each PGXP call below mirrors the preceding operation with its MIPS register numbers (2 is
    // V0, 16 is S0, 31 is RA) and runs only while CPU tracking is on.
    c.V0 = 2147811328;
    if (Pgxp.CpuTracking)
        PgxpCpu.Lui(2, c.V0);
    c.V0 = b.ReadU32(c.V0 + 11640u);
    if (Pgxp.CpuTracking)
        PgxpCpu.Lw(2, c.V0 + 11640u, c.V0);
    // The frame is 32 bytes, with S0 at +16, S1 at +20 and RA at +24; the epilogue reloads from
    // the same offsets, so the two must change together.
    c.SP = c.SP - 32u;
    if (Pgxp.CpuTracking)
        PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, c.SP + 32u);
    b.WriteU32(c.SP + 16u, c.S0);
    if (Pgxp.CpuTracking)
        PgxpCpu.Sw(16, c.SP + 16u, c.S0);
    // S0 keeps the menu object as the base for its fields at +110 and +112 and for the two
    // halfword arrays at +116 and +126.
    c.S0 = c.A0 + 0u;
    if (Pgxp.CpuTracking)
        PgxpCpu.Move(16, 4, c.S0);
    b.WriteU32(c.SP + 24u, c.RA);
    if (Pgxp.CpuTracking)
        PgxpCpu.Sw(31, c.SP + 24u, c.RA);
    b.WriteU32(c.SP + 20u, c.S1);
    if (Pgxp.CpuTracking)
        PgxpCpu.Sw(17, c.SP + 20u, c.S1);
    // When the word at global +120 is zero, the whole body is skipped and only the registers are
    // restored.
    c.V0 = b.ReadU32(c.V0 + 120u);
    if (Pgxp.CpuTracking)
        PgxpCpu.Lw(2, c.V0 + 120u, c.V0);
    // The key word pointer sits in S1, which this code itself saves and restores, so it stays
    // valid across the sound calls.
    c.S1 = c.A2 + 0u;
    if (Pgxp.CpuTracking)
        PgxpCpu.Move(17, 6, c.S1);
    if (c.V0 != 0u) {
        uint prev;
        c.V1 = b.ReadU32(c.S1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(3, c.S1, c.V1);
        // Sound choice: key 2048 loads argument 5, key 4096 loads 6, and any other key plays no
        // sound here.
        c.V0 = 2048u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, 2048u);
        bool playSound;
        if (c.V1 != c.V0) {
            c.V0 = 4096u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, 4096u);
            c.A0 = 6u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(4, 6u);
            playSound = c.V1 == c.V0;
        } else {
            c.V0 = 4096u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, 4096u);
            c.A0 = 5u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(4, 5u);
            playSound = true;
        }
        if (playSound) {
            // RA is loaded with a fixed return address before the call, as a jal would do.
            c.RA = 2147610672u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147610672u);
            nfs4_nfs4.AudioCmn_PlayFESFX__Fi(c, m);
        }
        // The key is loaded again because V1 may be changed by the sound call.
        c.V1 = b.ReadU32(c.S1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(3, c.S1, c.V1);
        c.V0 = 1024u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, 1024u);
        // storeResult decides whether V0 (always 1 when it is used) is written back to the key
        // word. moved adds the index write and a second sound.
        bool storeResult = true;
        bool moved = false;
        if (c.V1 == c.V0) {
            c.V0 = (uint)((int)c.V1 < 1025 ? 1 : 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Slti(2, 3, unchecked((short)1025), c.V0, c.V1);
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, 2147811328u);
            // The entry count is the word that the pointer at global +120 points to; the index is
            // the signed half at global +116.
            c.V1 = b.ReadU32(c.V0 + 11640u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.V0 + 11640u, c.V1);
            c.V0 = b.ReadU32(c.V1 + 120u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.V1 + 120u, c.V0);
            c.V0 = b.ReadU32(c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.V0, c.V0);
            c.V1 = (uint)(short)b.ReadU16(c.V1 + 116u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(3, c.V1 + 116u, c.V1);
            prev = c.V0;
            c.V0 = c.V0 - 1u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, unchecked((short)-1), c.V0, prev);
            prev = c.V1;
            // The forward move needs index < count - 1. With count 5, index 3 may move, but index
            // 4 is the last entry and stays.
            c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Slt(3, 3, 2, c.V1, prev, c.V0);
            // At the last entry nothing moves, but the press still counts as handled and the key
            // word becomes 1.
            if (c.V1 == 0u) {
                c.V0 = 1u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, 1u);
            } else {
                c.V0 = 1u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, 1u);
                // A nonzero half at menu +110 blocks a new move; the blocked press still sets the
                // key word to 1.
                c.V0 = (uint)(short)b.ReadU16(c.S0 + 110u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lh(2, c.S0 + 110u, c.V0);
                if (c.V0 != 0u) {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, 1u);
                } else {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, 1u);
                    c.A1 = 0u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(5, 0, c.A1);
                    c.V0 = 21u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, 21u);
                    // A forward move stores 21 at +110 and -4 (the low half of 4294967292) at
                    // +112.
                    b.WriteU16(c.S0 + 110u, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.S0 + 110u, c.V0);
                    c.V0 = 4294967292u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, 4294967292u);
                    b.WriteU16(c.S0 + 112u, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.S0 + 112u, c.V0);
                    // The loop copies entries 1 to 4 into 0 to 3 in both arrays. A1 goes 1, 2, 3,
                    // 4 while A0 holds the destination offset 2*(A1-1).
                    c.A0 = c.A1 << 1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(4, 5, 1, c.A0, c.A1);
                    while (true) {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        prev = c.A1;
                        c.A1 = c.A1 + 1u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(5, 5, unchecked((short)1), c.A1, prev);
                        c.V0 = c.A1 << 1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(2, 5, 1, c.V0, c.A1);
                        prev = c.V0;
                        c.V0 = c.S0 + c.V0;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Add(2, 16, 2, c.V0, c.S0, prev);
                        c.V1 = b.ReadU16(c.V0 + 116u);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lh(3, c.V0 + 116u, c.V1);
                        prev = c.A0;
                        c.A0 = c.S0 + c.A0;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Add(4, 16, 4, c.A0, c.S0, prev);
                        b.WriteU16(c.A0 + 116u, (ushort)c.V1);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sh(3, c.A0 + 116u, c.V1);
                        c.V0 = b.ReadU16(c.V0 + 126u);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lh(2, c.V0 + 126u, c.V0);
                        b.WriteU16(c.A0 + 126u, (ushort)c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sh(2, c.A0 + 126u, c.V0);
                        // The loop stops once A1 reaches 4, after entry 4 has been copied into
                        // entry 3.
                        c.V0 = (uint)((int)c.A1 < 4 ? 1 : 0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Slti(2, 5, unchecked((short)4), c.V0, c.A1);
                        if (c.V0 == 0u)
                            break;
                        c.A0 = c.A1 << 1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(4, 5, 1, c.A0, c.A1);
                    }
                    c.A0 = c.A1 << 1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(4, 5, 1, c.A0, c.A1);
                    c.V0 = 2147811328u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(2, 2147811328u);
                    c.V1 = b.ReadU32(c.V0 + 11640u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(3, c.V0 + 11640u, c.V1);
                    // Entry 4 of each array (116 + 8 and 126 + 8) is cleared to leave the freed
                    // slot empty.
                    b.WriteU16(c.S0 + 124u, (ushort)0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sh(0, c.S0 + 124u, 0u);
                    b.WriteU16(c.S0 + 134u, (ushort)0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sh(0, c.S0 + 134u, 0u);
                    // The unsigned index read here plus 1 gives the new index. V1 still holds the
                    // global pointer, so the write after the branches goes to global +116; A0 = 4
                    // is the sound for this move.
                    c.V0 = b.ReadU16(c.V1 + 116u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lh(2, c.V1 + 116u, c.V0);
                    c.A0 = 4u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(4, 4u);
                    prev = c.V0;
                    c.V0 = c.V0 + 1u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, prev);
                    moved = true;
                }
            }
        } else {
            // On this branch the key is not 1024, and V0 is 1 when the signed key is below 1025.
            c.V0 = (uint)((int)c.V1 < 1025 ? 1 : 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Slti(2, 3, unchecked((short)1025), c.V0, c.V1);
            if (c.V0 == 0u) {
                c.V0 = 512u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, 512u);
                c.V0 = 2048u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, 2048u);
                // Keys 2048 and 4096, whose sound has already played, go on to the flag toggle.
                // Any other key above 1024 clears storeResult and leaves the key word as it was.
                if (c.V1 == c.V0) {
                    c.V0 = 4096u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, 4096u);
                } else {
                    c.V0 = 4096u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, 4096u);
                    if (c.V1 != c.V0)
                        storeResult = false;
                }
                if (storeResult) {
                    c.V0 = 2147811328u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(2, 2147811328u);
                    c.V1 = b.ReadU32(c.V0 + 11640u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(3, c.V0 + 11640u, c.V1);
                    // The flag address is 2148597760 + 22712 + index*4 + 924, one word per index;
                    // index 2, for example, adds 8.
                    c.V0 = 2148597760u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(2, 2148597760u);
                    c.V1 = (uint)(short)b.ReadU16(c.V1 + 116u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lh(3, c.V1 + 116u, c.V1);
                    prev = c.V0;
                    c.V0 = c.V0 + 22712u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(2, 2, unchecked((short)22712), c.V0, prev);
                    prev = c.V1;
                    c.V1 = c.V1 << 2;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(3, 3, 2, c.V1, prev);
                    prev = c.V1;
                    c.V1 = c.V1 + c.V0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0);
                    c.V0 = b.ReadU32(c.V1 + 924u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(2, c.V1 + 924u, c.V0);
                    prev = c.V0;
                    // sltiu with 1 turns zero into 1 and any nonzero value into 0, so the stored
                    // word flips between set and clear.
                    c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sltiu(2, 2, (ushort)1, c.V0, prev);
                    b.WriteU32(c.V1 + 924u, c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, c.V1 + 924u, c.V0);
                    // The handled toggle reports 1 into the key word.
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, 1u);
                }
            } else {
                c.V0 = 512u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, 512u);
                // Key 512 moves the selection back; any other key below 1025 goes to the else
                // branch and writes nothing.
                if (c.V1 == c.V0) {
                    c.V0 = 2147811328u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(2, 2147811328u);
                    c.V0 = b.ReadU32(c.V0 + 11640u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(2, c.V0 + 11640u, c.V0);
                    c.V0 = (uint)(short)b.ReadU16(c.V0 + 116u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lh(2, c.V0 + 116u, c.V0);
                    // An index of 0 or less cannot move back; the press still sets the key word to
                    // 1.
                    if ((int)c.V0 <= 0) {
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, 1u);
                    } else {
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, 1u);
                        c.V0 = (uint)(short)b.ReadU16(c.S0 + 110u);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lh(2, c.S0 + 110u, c.V0);
                        // As in the forward case, a nonzero half at +110 blocks the move.
                        if (c.V0 != 0u) {
                            c.V0 = 1u;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(2, 1u);
                        } else {
                            c.V0 = 1u;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(2, 1u);
                            // A backward move stores -21 (the low half of 4294967275) at +110 and
                            // 4 at +112, and starts the copy from the top entry.
                            c.A1 = 4u;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(5, 4u);
                            c.V0 = 4294967275u;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(2, 4294967275u);
                            b.WriteU16(c.S0 + 110u, (ushort)c.V0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sh(2, c.S0 + 110u, c.V0);
                            c.V0 = c.A1 + 0u;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Move(2, 5, c.V0);
                            b.WriteU16(c.S0 + 112u, (ushort)c.V0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sh(2, c.S0 + 112u, c.V0);
                            // The loop copies entries 3..0 into 4..1 in both arrays, working from
                            // the top down so no entry is overwritten before it is read. A1 goes
                            // 3, 2, 1, 0, and A0 holds the destination offset 2*(A1+1).
                            while (true) {
                                RecompOne.Runtime.Interrupts.Poll(c, m);
                                c.A0 = c.A1 << 1;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Sll(4, 5, 1, c.A0, c.A1);
                                prev = c.A1;
                                c.A1 = c.A1 - 1u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Addi(5, 5, unchecked((short)-1), c.A1, prev);
                                c.V0 = c.A1 << 1;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Sll(2, 5, 1, c.V0, c.A1);
                                prev = c.V0;
                                c.V0 = c.S0 + c.V0;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Add(2, 16, 2, c.V0, c.S0, prev);
                                c.V1 = b.ReadU16(c.V0 + 116u);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lh(3, c.V0 + 116u, c.V1);
                                prev = c.A0;
                                c.A0 = c.S0 + c.A0;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Add(4, 16, 4, c.A0, c.S0, prev);
                                b.WriteU16(c.A0 + 116u, (ushort)c.V1);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Sh(3, c.A0 + 116u, c.V1);
                                c.V0 = b.ReadU16(c.V0 + 126u);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lh(2, c.V0 + 126u, c.V0);
                                // The break comes before the second array's store, so with A1 at 0
                                // the copy of entry 0 into entry 1 is left for the store just
                                // after the loop.
                                if ((int)c.A1 <= 0)
                                    break;
                                b.WriteU16(c.A0 + 126u, (ushort)c.V0);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Sh(2, c.A0 + 126u, c.V0);
                            }
                            b.WriteU16(c.A0 + 126u, (ushort)c.V0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sh(2, c.A0 + 126u, c.V0);
                            c.V0 = 2147811328u;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lui(2, 2147811328u);
                            c.V1 = b.ReadU32(c.V0 + 11640u);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lw(3, c.V0 + 11640u, c.V1);
                            // Entry 0 of each array is cleared to leave the freed slot empty.
                            b.WriteU16(c.S0 + 116u, (ushort)0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sh(0, c.S0 + 116u, 0u);
                            b.WriteU16(c.S0 + 126u, (ushort)0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sh(0, c.S0 + 126u, 0u);
                            // The index minus 1 becomes the new index, written to global +116
                            // through V1. A0 = 3 is the sound for this move.
                            c.V0 = b.ReadU16(c.V1 + 116u);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lh(2, c.V1 + 116u, c.V0);
                            c.A0 = 3u;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(4, 3u);
                            prev = c.V0;
                            c.V0 = c.V0 - 1u;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Addi(2, 2, unchecked((short)-1), c.V0, prev);
                            moved = true;
                        }
                    }
                } else {
                    c.V0 = 2147811328u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(2, 2147811328u);
                    // Keys below 1025 other than 512 and 1024 leave the key word unchanged and
                    // play no sound.
                    storeResult = false;
                }
            }
        }
        if (moved) {
            // V1 was loaded again with the global pointer on both move paths, so this stores the
            // new selection index before the move sound plays.
            b.WriteU16(c.V1 + 116u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.V1 + 116u, c.V0);
            c.RA = 2147611080u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147611080u);
            nfs4_nfs4.AudioCmn_PlayFESFX__Fi(c, m);
            // After the move sound, V0 is set to 1 so the key word records a handled press.
            c.V0 = 1u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, 1u);
        }
        if (storeResult) {
            // On every path that reaches here, V0 is 1.
            b.WriteU32(c.S1, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.S1, c.V0);
        }
    }
    // The epilogue runs on every path, including the one where the gate word was zero, and undoes
    // the 32-byte frame.
    c.RA = b.ReadU32(c.SP + 24u);
    if (Pgxp.CpuTracking)
        PgxpCpu.Lw(31, c.SP + 24u, c.RA);
    c.S1 = b.ReadU32(c.SP + 20u);
    if (Pgxp.CpuTracking)
        PgxpCpu.Lw(17, c.SP + 20u, c.S1);
    c.S0 = b.ReadU32(c.SP + 16u);
    if (Pgxp.CpuTracking)
        PgxpCpu.Lw(16, c.SP + 16u, c.S0);
    c.SP = c.SP + 32u;
    if (Pgxp.CpuTracking)
        PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, c.SP - 32u);
    }
}
