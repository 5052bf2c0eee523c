/*
 * Cancels an outstanding file operation named by a handle in A0, working directly on guest memory
 * through the MIPS register context and mirroring each register step into PGXP tracking when that
 * is enabled. The handle's top byte selects a 48-byte entry in a table whose base is read from a
 * control block, and its low 20 bits must match the entry's own id before anything changes.
 * Depending on the entry's state, the code marks it, flags it as the active operation and may stop
 * a read, or unlinks it from a pending list and calls its completion callback. FILE_waitop goes
 * through hook slot 1908, running a registered delegate in place of its original.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
namespace Recompiled {
public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FILE_cancelop_Orig(CpuContext c, IMemory m) {
        RecompOne.Runtime.Memory.PSMemory b = (RecompOne.Runtime.Memory.PSMemory)(object)m;
        // Set only when the pending-list search finds no match; it then skips all later writes and
        // the second SR restore at the end.
        bool srRestored = false;
        uint oldSp = c.SP;
        c.SP = c.SP - 48;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, oldSp);
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        c.A2 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        b.WriteU32(c.SP + 44, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 44, c.RA);
        b.WriteU32(c.SP + 40, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 40, c.S0);
        // S0 keeps the untouched SR so it can be written back at exit; the mask 4294966270 clears
        // bits 0 and 10 of SR while the control block and table are read and changed.
        c.S0 = c.SR;
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(16);
        c.At = 4294966270;
        if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
        uint srValue = c.S0;
        uint srMask = c.At;
        c.T0 = srValue & srMask;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 16, 1, c.T0, srValue, srMask);
        c.SR = c.T0;
        // A zero handle changes nothing: the frame is unwound and SR is restored.
        if (c.A1 == 0) {
            c.A0 = 983040;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        } else {
            c.A0 = 983040;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint idHigh = c.A0;
            // A0 becomes the low-20-bit id mask, 0xFFFFF, which both the handle and the entry's
            // first word are masked with.
            c.A0 = c.A0 | 65535;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 65535, c.A0, idHigh);
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint tableHigh = c.V0;
            c.T0 = c.V0 - 572;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, -572, c.T0, tableHigh);
            uint handle = c.A1;
            // Slot index is the handle's top byte; (slot*2 + slot) << 4 gives slot*48, e.g. handle
            // 0x02012345 gives slot 2 and offset 96.
            c.V1 = c.A1 >> 24;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 5, 24, c.V1, handle);
            uint slot = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, slot);
            uint doubled = c.V0;
            uint single = c.V1;
            c.V0 = doubled + single;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, doubled, single);
            // The word at control block +24 is the table base, so A3 ends up as the address of the
            // selected entry.
            c.V1 = b.ReadU32(c.T0 + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T0 + 24, c.V1);
            uint tripled = c.V0;
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, tripled);
            uint entryOffset = c.V0;
            uint listBase = c.V1;
            c.A3 = entryOffset + listBase;
            if (Pgxp.CpuTracking) PgxpCpu.Add(7, 2, 3, c.A3, entryOffset, listBase);
            c.V0 = b.ReadU32(c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);
            uint handleBits = c.A1;
            uint idMask = c.A0;
            c.V1 = handleBits & idMask;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 5, 4, c.V1, handleBits, idMask);
            uint entryBits = c.V0;
            uint entryMask = c.A0;
            c.V0 = entryBits & entryMask;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, entryBits, entryMask);
            // A stale handle, whose id differs from the entry's id, leaves the entry alone.
            if (c.V1 != c.V0) {
                uint handleWord = c.A1;
                c.V0 = c.A1 >> 20;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 5, 20, c.V0, handleWord);
            } else {
                uint handleWord = c.A1;
                c.V0 = c.A1 >> 20;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 5, 20, c.V0, handleWord);
                uint shifted = c.V0;
                // Bits 20 to 23 of the handle give a kind value; kinds 3 and 10 fall through
                // without any change.
                c.V1 = c.V0 & 15;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, 15, c.V1, shifted);
                c.V0 = 3;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0) {
                    c.V0 = 10;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 10;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 != c.V0) {
                        // Control block +20 is compared with the entry address; a match takes the
                        // else branch, which writes 1 to entry +4 and sets A2 to 1.
                        c.V0 = b.ReadU32(c.T0 + 20);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 20, c.V0);
                        c.A1 = c.A3;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 7, c.A1);
                        if (c.V0 != c.A1) {
                            c.V0 = 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // An entry whose +8 word is 1 is just marked with 0xFFFFFFFF below,
                            // with no list search, and A2 stays 0.
                            c.V1 = b.ReadU32(c.A1 + 8);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 8, c.V1);
                            c.V0 = 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (c.V1 == c.V0) {
                                c.V0 = uint.MaxValue;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            } else {
                                c.V0 = uint.MaxValue;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                // Control block +32 heads a singly linked list whose next pointers
                                // are at +44 of each node; an empty list leaves V0 at 0.
                                c.V0 = b.ReadU32(c.T0 + 32);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 32, c.V0);
                                if (c.V0 == 0) {
                                    c.V1 = 0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                                } else {
                                    c.V1 = 0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                                    // The match is tested before advancing, so on a hit V1 is the
                                    // predecessor, or 0 when the entry is the head;
                                    // Interrupts.Poll runs once per visited node.
                                    do {
                                        RecompOne.Runtime.Interrupts.Poll(c, m);
                                        if (c.V0 == c.A1) break;
                                        c.V1 = c.V0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                                        c.V0 = b.ReadU32(c.V1 + 44);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 44, c.V0);
                                    } while (c.V0 != 0);
                                }
                                // V0 of 0 means the entry was not in the list, so SR is restored
                                // here and nothing else is written.
                                if (c.V0 == 0) {
                                    c.SR = c.S0;
                                    srRestored = true;
                                } else {
                                    // Unlinking copies the entry's next pointer either into the
                                    // list head (V0 - 540 equals control block +32) or into the
                                    // predecessor's +44 field.
                                    if (c.V1 == 0) {
                                        c.V0 = 2148794368;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                        c.V1 = b.ReadU32(c.A1 + 44);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 44, c.V1);
                                        b.WriteU32(c.V0 - 540, c.V1);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 - 540, c.V1);
                                    } else {
                                        c.V0 = 2148794368;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                        c.V0 = b.ReadU32(c.A1 + 44);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 44, c.V0);
                                        b.WriteU32(c.V1 + 44, c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 44, c.V0);
                                    }
                                    c.V1 = 2148794368;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                    uint queueHigh = c.V1;
                                    c.V1 = c.V1 - 572;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -572, c.V1, queueHigh);
                                    // After unlinking, the counter at control block +12 drops by
                                    // one and A2 becomes 2, which later enables the callback.
                                    c.V0 = b.ReadU32(c.V1 + 12);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 12, c.V0);
                                    c.A2 = 2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                    uint pending = c.V0;
                                    c.V0 = c.V0 - 1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, pending);
                                    b.WriteU32(c.V1 + 12, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 12, c.V0);
                                    c.V0 = uint.MaxValue;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                }
                            }
                            if (!srRestored) {
                                // Both the state-1 path and the unlink path finish by writing
                                // 0xFFFFFFFF to entry +8; V0 is then 1, matching the value set on
                                // the active-entry path.
                                b.WriteU32(c.A1 + 8, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 8, c.V0);
                                c.V0 = 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                        } else {
                            c.V0 = 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            b.WriteU32(c.A1 + 4, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 4, c.V0);
                            c.A2 = c.V0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
                        }
                        if (!srRestored) {
                            bool readStopped = false;
                            // A2 is 1 only for the active entry; any other value skips the
                            // read-stop check and leads to the A2 == 2 callback test.
                            if (c.A2 != c.V0) {
                                c.V0 = 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            } else {
                                c.V0 = 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                c.V0 = b.ReadU32(c.A1);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                                c.V1 = 4;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                                uint flagsWord = c.V0;
                                c.V0 = c.V0 >> 20;
                                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 20, c.V0, flagsWord);
                                uint flagsShifted = c.V0;
                                c.V0 = c.V0 & 15;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 15, c.V0, flagsShifted);
                                // For the active entry, only a kind of 4 in bits 20 to 23 of entry
                                // word 0 stops the read; stopreadfile gets A0 from the word that
                                // entry +36 points to.
                                if (c.V0 != c.V1) {
                                    c.V0 = 2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                } else {
                                    c.V0 = 2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    c.V0 = b.ReadU32(c.A1 + 36);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 36, c.V0);
                                    c.A0 = b.ReadU32(c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0, c.A0);
                                    c.RA = 2148453076;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    stopreadfile(c, m);
                                    readStopped = true;
                                }
                            }
                            // The callback runs only for an entry unlinked from the pending list
                            // (A2 of 2) and only if entry +40 holds a non-zero address.
                            if (!readStopped && c.A2 == c.V0) {
                                c.V0 = b.ReadU32(c.A1 + 40);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 40, c.V0);
                                if (c.V0 != 0) {
                                    c.A0 = b.ReadU32(c.A1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1, c.A0);
                                    // The callback receives A0 = entry word 0, A1 = 0xFFFFFFFF and
                                    // A2 = entry +20, and is invoked through the dispatcher at
                                    // that guest address.
                                    c.A2 = b.ReadU32(c.A1 + 20);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A1 + 20, c.A2);
                                    c.A1 = uint.MaxValue;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                    c.RA = 2148453124;
                                    Dispatcher.Call(c, m, c.V0);
                                }
                            }
                        }
                    }
                }
            }
        }
        // Skipped when SR was already restored on the not-found path, so SR is written back
        // exactly once.
        if (!srRestored) c.SR = c.S0;
        c.RA = b.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 44, c.RA);
        c.S0 = b.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 40, c.S0);
        uint frameSp = c.SP;
        c.SP = c.SP + 48;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, frameSp);
    }
    
    /// <summary>
    /// A delegate stored in hook slot 1908 fully replaces the original routine; the original runs
    /// only while the slot is empty.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1908)]
    public static void FILE_waitop(CpuContext c, IMemory m) {
        System.Action<CpuContext, IMemory> slotDelegate = __HookSlots[1908];
        if (slotDelegate != null) {
            slotDelegate(c, m);
            return;
        }
        FILE_waitop_Orig(c, m);
    }
}
}
