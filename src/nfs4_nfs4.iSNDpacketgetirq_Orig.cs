/*
 * Guest routines run against emulated memory: a getirq step that advances, copies or resets a
 * position word in a 44-byte table entry, a setirq step that advances a slot index and passes a
 * value from the chosen record to InterruptCallback_nfs4, and a callback that runs the two in that
 * order. All of them reach shared state from one fixed base: a slot index word at base minus
 * 26444, and a table at base minus 29612 holding a pointer array at +1272 and 44-byte entries
 * starting at +216. Registers live in the CpuContext. Each register or memory step is echoed to
 * PgxpCpu while Pgxp.CpuTracking is on, and byte loads invalidate the register's tracking instead.
 * The public wrappers consult a hook slot first and run the _Orig body only when that slot is
 * null.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    /// <summary>
    /// Takes the record for the current slot. When its signed byte at +66 is non-negative, it picks
    /// the 44-byte entry that byte names and tests that entry's position word (+12, in 4096 units
    /// after &gt;&gt;12) against the record's halfword margin at +64 and its length word at +12.
    /// Inside the window nothing is written. Below the length the position is copied to +16;
    /// otherwise it is reset to 0. In either case, an entry linked by the byte at +32 gets the same
    /// change when that byte is under 128.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSNDpacketgetirq_Orig(CpuContext c1, IMemory m0) {
        PSMemory m = (PSMemory)m0;
        // V1 and V0 both start from the same fixed base; V1 becomes the table pointer and V0 the
        // address of the slot index.
        c1.V1 = 2148859904u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c1.V1); }
        c1.V0 = 2148859904u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c1.V0); }
        // Slot index; scaled by 4 below, it selects a word from the pointer array at table+1272.
        c1.V0 = m.ReadU32(c1.V0 - 26444u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c1.V0 - 26444u, c1.V0); }
        uint tmp_V1 = c1.V1;
        // A3 keeps the table base for the rest of the method; entries are reached later as A3 +
        // 216 + 44*n.
        c1.A3 = c1.V1 - 29612u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 3, (short)-29612, c1.A3, tmp_V1); }
        uint tmp_V0 = c1.V0;
        c1.V0 = c1.V0 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c1.V0, tmp_V0); }
        uint tmp_V0_1 = c1.V0;
        uint tmp_A3 = c1.A3;
        c1.V0 = tmp_V0_1 + tmp_A3;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 7, c1.V0, tmp_V0_1, tmp_A3); }
        c1.A1 = m.ReadU32(c1.V0 + 1272u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c1.V0 + 1272u, c1.A1); }
        // Signed byte at record+66 selects an entry. A negative value takes the early return
        // below, which writes no memory and leaves only V0 = byte*2 in the registers.
        c1.V1 = (uint)(sbyte)m.ReadU8(c1.A1 + 66u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
        if ((int)c1.V1 < 0) {
            uint tmp_V1_1 = c1.V1;
            c1.V0 = c1.V1 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c1.V0, tmp_V1_1); }
            return;
        }
        uint tmp_V1_2 = c1.V1;
        // These steps give 3n, then 12n, then 11n, then 44n: for example n = 2 gives 6, 24, 22 and
        // 88, so entries are 44 bytes apart.
        c1.V0 = c1.V1 << 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c1.V0, tmp_V1_2); }
        uint tmp_V0_2 = c1.V0;
        uint tmp_V1_3 = c1.V1;
        c1.V0 = tmp_V0_2 + tmp_V1_3;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c1.V0, tmp_V0_2, tmp_V1_3); }
        uint tmp_V0_3 = c1.V0;
        c1.V0 = c1.V0 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c1.V0, tmp_V0_3); }
        uint tmp_V0_4 = c1.V0;
        uint tmp_V1_4 = c1.V1;
        c1.V0 = tmp_V0_4 - tmp_V1_4;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c1.V0, tmp_V0_4, tmp_V1_4); }
        uint tmp_V0_5 = c1.V0;
        c1.V0 = c1.V0 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c1.V0, tmp_V0_5); }
        uint tmp_A3_1 = c1.A3;
        c1.V1 = c1.A3 + 216u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 7, (short)216, c1.V1, tmp_A3_1); }
        uint tmp_V0_6 = c1.V0;
        uint tmp_V1_5 = c1.V1;
        // A0 = table + 216 + 44n, the selected entry; its field +12 is the position tested below,
        // and +16 receives a copy of it.
        c1.A0 = tmp_V0_6 + tmp_V1_5;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 2, 3, c1.A0, tmp_V0_6, tmp_V1_5); }
        c1.V0 = m.ReadU32(c1.A0 + 12u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c1.A0 + 12u, c1.V0); }
        // ReadU16 zero-extends, so the margin at record+64 is compared as a value from 0 to 65535.
        c1.A2 = m.ReadU16(c1.A1 + 64u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(6, c1.A1 + 64u, c1.A2); }
        uint tmp_V0_7 = c1.V0;
        c1.V0 = c1.V0 >> 12;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 12, c1.V0, tmp_V0_7); }
        uint tmp_A2 = c1.A2;
        uint tmp_V0_8 = c1.V0;
        c1.V0 = (uint)(tmp_A2 < tmp_V0_8 ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 6, 2, c1.V0, tmp_A2, tmp_V0_8); }
        // Window test. With margin 2, length 100 and position word 81920 (20 after >>12): 2 < 20
        // and 20 < 98, so the method returns with nothing written. A position at or below the
        // margin, or at or past length minus margin, falls through.
        if (c1.V0 != 0u) {
            c1.V1 = m.ReadU32(c1.A0 + 12u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c1.A0 + 12u, c1.V1); }
            c1.V0 = m.ReadU32(c1.A1 + 12u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c1.A1 + 12u, c1.V0); }
            uint tmp_V1_6 = c1.V1;
            c1.V1 = c1.V1 >> 12;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 12, c1.V1, tmp_V1_6); }
            uint tmp_V0_9 = c1.V0;
            uint tmp_A2_1 = c1.A2;
            // Length minus margin is unsigned; if the margin exceeds the length it wraps to a
            // large value, and the upper test then passes for any position.
            c1.V0 = tmp_V0_9 - tmp_A2_1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 6, c1.V0, tmp_V0_9, tmp_A2_1); }
            uint tmp_V1_7 = c1.V1;
            uint tmp_V0_10 = c1.V0;
            c1.V1 = (uint)(tmp_V1_7 < tmp_V0_10 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sltu(3, 3, 2, c1.V1, tmp_V1_7, tmp_V0_10); }
            if (c1.V1 != 0u) {
                return;
            }
        }
        c1.V0 = m.ReadU32(c1.A0 + 12u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c1.A0 + 12u, c1.V0); }
        c1.V1 = m.ReadU32(c1.A1 + 12u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c1.A1 + 12u, c1.V1); }
        uint tmp_V0_11 = c1.V0;
        // As in the window test, the position in 4096 units is compared with the length word.
        c1.V0 = c1.V0 >> 12;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 12, c1.V0, tmp_V0_11); }
        uint tmp_V0_12 = c1.V0;
        uint tmp_V1_8 = c1.V1;
        c1.V0 = (uint)(tmp_V0_12 < tmp_V1_8 ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 2, 3, c1.V0, tmp_V0_12, tmp_V1_8); }
        // Position still below the length: the raw word, not the shifted value, is copied into
        // entry+16.
        if (c1.V0 != 0u) {
            c1.V0 = m.ReadU32(c1.A0 + 12u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c1.A0 + 12u, c1.V0); }
            m.WriteU32(c1.A0 + 16u, c1.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c1.A0 + 16u, c1.V0); }
            c1.V0 = m.ReadU8(c1.A0 + 32u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            uint tmp_V0_13 = c1.V0;
            c1.V0 = c1.V0 << 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 24, c1.V0, tmp_V0_13); }
            // Shifting the +32 byte into the sign bit tests whether it is 128 or more; such values
            // mean no linked entry, and the method returns after the copy.
            if ((int)c1.V0 < 0) {
                return;
            }
            c1.V0 = m.ReadU8(c1.A0 + 32u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            uint tmp_V0_14 = c1.V0;
            c1.V0 = c1.V0 << 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 24, c1.V0, tmp_V0_14); }
            uint tmp_V0_15 = c1.V0;
            // The arithmetic shift restores the byte as 0 to 127 (the sign case has already
            // returned), and the next steps build 44 times it as before.
            c1.V0 = (uint)((int)c1.V0 >> 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 24, c1.V0, tmp_V0_15); }
            uint tmp_V0_16 = c1.V0;
            c1.V1 = c1.V0 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 1, c1.V1, tmp_V0_16); }
            uint tmp_V1_9 = c1.V1;
            uint tmp_V0_17 = c1.V0;
            c1.V1 = tmp_V1_9 + tmp_V0_17;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c1.V1, tmp_V1_9, tmp_V0_17); }
            uint tmp_V1_10 = c1.V1;
            c1.V1 = c1.V1 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c1.V1, tmp_V1_10); }
            uint tmp_V1_11 = c1.V1;
            uint tmp_V0_18 = c1.V0;
            c1.V1 = tmp_V1_11 - tmp_V0_18;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c1.V1, tmp_V1_11, tmp_V0_18); }
            uint tmp_V1_12 = c1.V1;
            c1.V1 = c1.V1 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c1.V1, tmp_V1_12); }
            c1.V0 = m.ReadU32(c1.A0 + 12u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c1.A0 + 12u, c1.V0); }
            uint tmp_V1_13 = c1.V1;
            uint tmp_A3_2 = c1.A3;
            c1.V1 = tmp_V1_13 + tmp_A3_2;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 7, c1.V1, tmp_V1_13, tmp_A3_2); }
            // The linked entry is reached here as table + 44*n2, so +232 is that entry's +16 field
            // (216 + 16), mirroring the copy just made.
            m.WriteU32(c1.V1 + 232u, c1.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c1.V1 + 232u, c1.V0); }
            return;
        }
        // Position has reached or passed the length: it is reset to 0 in the selected entry.
        m.WriteU32(c1.A0 + 12u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c1.A0 + 12u, 0u); }
        c1.V0 = m.ReadU8(c1.A0 + 32u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        uint tmp_V0_19 = c1.V0;
        c1.V0 = c1.V0 << 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 24, c1.V0, tmp_V0_19); }
        // When the +32 byte is under 128, the linked entry's position is cleared as well; 228 =
        // 216 + 12 addresses its +12 field.
        if ((int)c1.V0 >= 0) {
            c1.V1 = m.ReadU8(c1.A0 + 32u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            uint tmp_V1_14 = c1.V1;
            c1.V1 = c1.V1 << 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 24, c1.V1, tmp_V1_14); }
            uint tmp_V1_15 = c1.V1;
            c1.V1 = (uint)((int)c1.V1 >> 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 24, c1.V1, tmp_V1_15); }
            uint tmp_V1_16 = c1.V1;
            c1.V0 = c1.V1 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c1.V0, tmp_V1_16); }
            uint tmp_V0_20 = c1.V0;
            uint tmp_V1_17 = c1.V1;
            c1.V0 = tmp_V0_20 + tmp_V1_17;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c1.V0, tmp_V0_20, tmp_V1_17); }
            uint tmp_V0_21 = c1.V0;
            c1.V0 = c1.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c1.V0, tmp_V0_21); }
            uint tmp_V0_22 = c1.V0;
            uint tmp_V1_18 = c1.V1;
            c1.V0 = tmp_V0_22 - tmp_V1_18;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c1.V0, tmp_V0_22, tmp_V1_18); }
            uint tmp_V0_23 = c1.V0;
            c1.V0 = c1.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c1.V0, tmp_V0_23); }
            uint tmp_V0_24 = c1.V0;
            uint tmp_A3_3 = c1.A3;
            c1.V0 = tmp_V0_24 + tmp_A3_3;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 7, c1.V0, tmp_V0_24, tmp_A3_3); }
            m.WriteU32(c1.V0 + 228u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c1.V0 + 228u, 0u); }
        }
    }

    /// <summary>
    /// Calls iSNDpsxdisablespuirq first. Unless the flag byte at table+1 is set, it then makes up
    /// to two tries to advance the slot index and find a record whose byte at +66 is non-negative.
    /// On success it stores a value derived from the record's first word, calls
    /// InterruptCallback_nfs4 and then iSNDpsxenablespuirq. The flag path and the path where both
    /// tries fail return without calling the enable routine.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSNDpacketsetirq_Orig(CpuContext c1, IMemory m0) {
        PSMemory m = (PSMemory)m0;
        uint tmp_SP = c1.SP;
        // Guest stack frame of 24 bytes: RA is saved at +20 and S0 at +16, and both are restored
        // from the same slots before returning.
        c1.SP = c1.SP - 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)-24, c1.SP, tmp_SP); }
        m.WriteU32(c1.SP + 20u, c1.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c1.SP + 20u, c1.RA); }
        m.WriteU32(c1.SP + 16u, c1.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c1.SP + 16u, c1.S0); }
        // RA is loaded with the guest return address before each call, so a callee that saves RA
        // in its frame stores the value the guest code would.
        c1.RA = 2148549224u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c1.RA); }
        iSNDpsxdisablespuirq(c1, m0);
        c1.V0 = 2148859904u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c1.V0); }
        uint tmp_V0 = c1.V0;
        c1.V1 = c1.V0 - 29612u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, (short)-29612, c1.V1, tmp_V0); }
        // Flag byte at table+1: a nonzero value skips the whole search; S0 is zeroed on both
        // paths.
        c1.V0 = m.ReadU8(c1.V1 + 1u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        if (c1.V0 != 0u) {
            c1.S0 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c1.S0); }
        } else {
            c1.S0 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c1.S0); }
            c1.A0 = 2148859904u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c1.A0); }
            c1.A1 = c1.V1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 3, c1.A1); }
            // S0 counts tries. The body runs at most twice (S0 = 0 and 1) and ends early only
            // through the break after a record is used.
            do {
                // Pending interrupts are serviced on each pass, before the slot index is touched.
                Interrupts.Poll(c1, m0);
                c1.V0 = m.ReadU32(c1.A0 - 26444u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c1.A0 - 26444u, c1.V0); }
                uint tmp_V0_1 = c1.V0;
                c1.V0 = c1.V0 + 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)1, c1.V0, tmp_V0_1); }
                m.WriteU32(c1.A0 - 26444u, c1.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c1.A0 - 26444u, c1.V0); }
                c1.V0 = m.ReadU32(c1.A0 - 26444u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c1.A0 - 26444u, c1.V0); }
                // Increment, then clamp: any positive result is reset to 0, so 0 becomes 1 and
                // then 0; a negative index only moves one step toward 0.
                if ((int)c1.V0 > 0) {
                    m.WriteU32(c1.A0 - 26444u, 0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c1.A0 - 26444u, 0u); }
                }
                c1.V0 = m.ReadU32(c1.A0 - 26444u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c1.A0 - 26444u, c1.V0); }
                uint tmp_V0_2 = c1.V0;
                c1.V0 = c1.V0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c1.V0, tmp_V0_2); }
                uint tmp_V0_3 = c1.V0;
                uint tmp_A1 = c1.A1;
                c1.V0 = tmp_V0_3 + tmp_A1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 5, c1.V0, tmp_V0_3, tmp_A1); }
                // Record pointer for the resulting slot; a zero pointer or a negative byte at +66
                // counts as a failed try.
                c1.V1 = m.ReadU32(c1.V0 + 1272u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c1.V0 + 1272u, c1.V1); }
                if (c1.V1 != 0u) {
                    c1.V0 = (uint)(sbyte)m.ReadU8(c1.V1 + 66u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    if ((int)c1.V0 >= 0) {
                        c1.V0 = m.ReadU32(c1.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c1.V1, c1.V0); }
                        c1.V1 = 2148859904u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c1.V1); }
                        c1.A1 = 2148532224u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c1.A1); }
                        c1.A0 = 9u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c1.A0); }
                        uint tmp_A1_1 = c1.A1;
                        c1.A1 = c1.A1 + 17208u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)17208, c1.A1, tmp_A1_1); }
                        // V1 = pointer loaded from the fixed base minus 28312; the halfword is
                        // written at +420 from it.
                        c1.V1 = m.ReadU32(c1.V1 - 28312u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c1.V1 - 28312u, c1.V1); }
                        uint tmp_V0_4 = c1.V0;
                        c1.V0 = c1.V0 + 8u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)8, c1.V0, tmp_V0_4); }
                        uint tmp_V0_5 = c1.V0;
                        // (word + 8) >> 3 with an arithmetic shift gives floor(word/8) + 1 for
                        // non-negative words: 0 gives 1, 7 gives 1, 8 gives 2 and 4096 gives 513.
                        // Only the low 16 bits are stored.
                        c1.V0 = (uint)((int)c1.V0 >> 3);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 3, c1.V0, tmp_V0_5); }
                        m.WriteU16(c1.V1 + 420u, (ushort)c1.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c1.V1 + 420u, c1.V0); }
                        c1.RA = 2148549408u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c1.RA); }
                        // A0 = 9 and A1 = the address built above are passed as arguments in the
                        // guest calling convention.
                        InterruptCallback_nfs4(c1, m0);
                        c1.RA = 2148549416u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c1.RA); }
                        // The enable call happens only here, after the callback, and the break
                        // skips the try counter.
                        iSNDpsxenablespuirq(c1, m0);
                        break;
                    }
                }
                uint tmp_S0 = c1.S0;
                c1.S0 = c1.S0 + 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)1, c1.S0, tmp_S0); }
                uint tmp_S0_1 = c1.S0;
                c1.V0 = (uint)((int)c1.S0 < 2 ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, (short)2, c1.V0, tmp_S0_1); }
            } while (c1.V0 != 0u);
        }
        c1.RA = m.ReadU32(c1.SP + 20u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c1.SP + 20u, c1.RA); }
        c1.S0 = m.ReadU32(c1.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c1.SP + 16u, c1.S0); }
        uint tmp_SP_1 = c1.SP;
        c1.SP = c1.SP + 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)24, c1.SP, tmp_SP_1); }
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2374)]
    public static void iSNDpacketsetirq(CpuContext c1, IMemory m0) {
        // A non-null hook in slot 2374 runs instead of the original body; in that case this
        // wrapper does not call the original.
        Action<CpuContext, IMemory> __hook = __HookSlots[2374];
        if (__hook != null) {
            __hook(c1, m0);
        } else {
            iSNDpacketsetirq_Orig(c1, m0);
        }
    }

    /// <summary>
    /// Runs iSNDpacketgetirq and then iSNDpacketsetirq in that order, so the current slot's entry
    /// is updated before setirq advances the slot index. Only RA is saved, at +16 in a 24-byte
    /// frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSNDpacketirqcallback_Orig(CpuContext c1, IMemory m0) {
        PSMemory m = (PSMemory)m0;
        uint tmp_SP = c1.SP;
        c1.SP = c1.SP - 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)-24, c1.SP, tmp_SP); }
        m.WriteU32(c1.SP + 16u, c1.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c1.SP + 16u, c1.RA); }
        c1.RA = 2148549448u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c1.RA); }
        iSNDpacketgetirq(c1, m0);
        c1.RA = 2148549456u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c1.RA); }
        iSNDpacketsetirq(c1, m0);
        c1.RA = m.ReadU32(c1.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c1.SP + 16u, c1.RA); }
        uint tmp_SP_1 = c1.SP;
        c1.SP = c1.SP + 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)24, c1.SP, tmp_SP_1); }
        return;
    }

    /// <summary>
    /// Same hook dispatch as iSNDpacketsetirq, through slot 2375.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2375)]
    public static void iSNDpacketirqcallback(CpuContext c1, IMemory m0) {
        Action<CpuContext, IMemory> __hook = __HookSlots[2375];
        if (__hook != null) {
            __hook(c1, m0);
        } else {
            iSNDpacketirqcallback_Orig(c1, m0);
        }
    }

    /// <summary>
    /// Slot 2376 dispatch; a null entry falls back to iSNDpsxzerospu_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2376)]
    public static void iSNDpsxzerospu(CpuContext c1, IMemory m0) {
        Action<CpuContext, IMemory> __hook = __HookSlots[2376];
        if (__hook != null) {
            __hook(c1, m0);
        } else {
            iSNDpsxzerospu_Orig(c1, m0);
        }
    }

}
