/*
 * Advances a 64-slot ring of 32-byte records at 0x801131E8, plus a single record at 0x801131C8
 * whose id is held in the word at GP+2920 (0xFFFFFFFF means none). All work goes through the
 * CpuContext registers and IMemory under MIPS conventions: register 29 is the stack pointer, 31
 * the return address, arguments pass in A0–A2, and S0/S1 are saved and restored. When
 * Pgxp.CpuTracking is on, each register write is mirrored to PgxpCpu under the same register
 * number, and byte loads invalidate the target register's tracking instead. The steps run in a
 * fixed order: refresh the single record and clear it once SNDtimeremaining reports under 5,
 * re-issue pending ring entries, call func_8009A29C when GP+2932 and GP+2928 differ, drive the
 * radio static from the current record, possibly call func_8009B438, then call func_8009B21C_Orig.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using Pgxp = RecompOne.Runtime.Pgxp.Pgxp;
using PgxpCpu = RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8009B57C_Orig(CpuContext c, IMemory m) {
        uint old;
        uint lhs;
        uint rhs;

        // Opens a 32-byte frame. RA, S1 and S0 are stored at SP+24, +20 and +16 and reloaded from
        // the same slots before the frame is released, so S0 and S1 can carry loop state across
        // the calls below.
        old = c.SP;
        c.SP = c.SP - 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, old);

        // The word at GP+2920 holds the single record's id. When it is 0xFFFFFFFF, the value kept
        // in V1, this whole first block is skipped.
        c.V0 = m.ReadU32(c.GP + 2920);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 2920, c.V0);
        c.V1 = 0xFFFFFFFFu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        m.WriteU32(c.SP + 24, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
        m.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        m.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);

        if (c.V0 != c.V1) {
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            old = c.V0;
            c.V0 = c.V0 + 0x31C8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)12744, c.V0, old);
            // Sets up the arguments for AudioCmn_GetAsyncSfx__Fiib. A2 is always 1. A1 is the
            // record's word at +24, unless that word is 0xFFFFFFFF; then the word at +8 plus
            // 0x4000 is used instead (+8 = 0x120 gives 0x4120). A0 is the byte at +30
            // sign-extended, so 0xFF arrives as -1.
            c.A1 = m.ReadU32(c.V0 + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 24, c.A1);
            c.A2 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            if (c.A1 == c.V1) {
                c.A1 = m.ReadU32(c.V0 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 8, c.A1);
                c.A0 = (uint)(sbyte)m.ReadU8(c.V0 + 30);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                old = c.A1;
                c.A1 = c.A1 + 0x4000;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)16384, c.A1, old);
            }
            else {
                c.A0 = (uint)(sbyte)m.ReadU8(c.V0 + 30);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            }
            // Each call first loads RA with a fixed return address, which the callee can save and
            // read in the usual way.
            c.RA = 0x8009B5CC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AudioCmn_GetAsyncSfx__Fiib(c, m);
            // SNDtimeremaining gets the id from GP+2920 in A0. Its result in V0 is compared as a
            // signed value, so anything below 5, negatives included, takes the clear-out branch.
            c.A0 = m.ReadU32(c.GP + 2920);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 2920, c.A0);
            c.RA = 0x8009B5D8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SNDtimeremaining(c, m);
            old = c.V0;
            c.V0 = (uint)((int)c.V0 < 5 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)5, c.V0, old);

            if (c.V0 != 0) {
                // GP+2916 and GP+2912 are ring indices. Shifting by 5 turns an index into a byte
                // offset of 32-byte entries: index 3 gives 0x60, which is entry 0x80113248. When
                // the two indices are equal, no entry is examined here.
                c.V1 = m.ReadU32(c.GP + 2916);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 2916, c.V1);
                c.V0 = m.ReadU32(c.GP + 2912);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 2912, c.V0);
                bool changed = c.V1 != c.V0;
                old = c.V1;
                c.V1 = c.V1 << 5;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 5, c.V1, old);
                if (changed) {
                    c.V0 = 0x80110000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    old = c.V0;
                    c.V0 = c.V0 + 0x31E8;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)12776, c.V0, old);
                    c.A0 = c.V1 + c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 2, c.A0, c.V1, c.V0);
                    // Only the entry at GP+2916 is touched. If its signed byte +30 is 3, its word
                    // +24 is 0x13, and the word at 0x801131C8 (the single record's first word) is
                    // zero, word +24 is rewritten to 0x14. Any other combination leaves the entry
                    // unchanged.
                    c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 30);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0) {
                        c.V0 = 0xFFFFFFFFu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.V1 = m.ReadU32(c.A0 + 24);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 24, c.V1);
                        c.V0 = 0x13;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 == c.V0) {
                            c.V0 = 0xFFFFFFFFu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.V0 = 0x80110000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = m.ReadU32(c.V0 + 12744);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 12744, c.V0);
                            if (c.V0 == 0) {
                                c.V0 = 0xFFFFFFFFu;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                c.V0 = 0x14;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                m.WriteU32(c.A0 + 24, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 24, c.V0);
                            }
                        }
                    }
                }
                // The id slot is set to 0xFFFFFFFF and func_8009A0D0 is called with the single
                // record's address. Later steps in this call therefore see no single record.
                c.V0 = 0xFFFFFFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                m.WriteU32(c.GP + 2920, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 2920, c.V0);
                c.A0 = 0x80110000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                old = c.A0;
                c.A0 = c.A0 + 0x31C8;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)12744, c.A0, old);
                c.RA = 0x8009B654;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8009A0D0(c, m);
            }
        }

        // Walks the ring from GP+2916 up to, but not including, GP+2912. The end index is re-read
        // from memory after each entry, so the walk follows any change a callee makes to GP+2912.
        // GP+2916 itself is not advanced here.
        c.S0 = m.ReadU32(c.GP + 2916);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.GP + 2916, c.S0);
        c.V0 = m.ReadU32(c.GP + 2912);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 2912, c.V0);
        bool pending = c.S0 != c.V0;
        c.V0 = 0x80110000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        if (pending) {
            c.S1 = c.V0 + 0x31E8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, (short)12776, c.S1, c.V0);
            do {
                old = c.S0;
                c.V0 = c.S0 << 5;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 5, c.V0, old);
                // Interrupts.Poll runs once per entry, so pending interrupt work can run during a
                // long walk.
                Interrupts.Poll(c, m);
                c.V1 = c.V0 + c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 17, c.V1, c.V0, c.S1);
                // An entry is passed over if its byte +29 is nonzero, its signed byte +30 is 3, or
                // that byte is negative. Every other entry gets the same
                // AudioCmn_GetAsyncSfx__Fiib arguments as the single record, including the +8 plus
                // 0x4000 substitute when word +24 is 0xFFFFFFFF.
                c.V0 = m.ReadU8(c.V1 + 29);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 != 0) {
                    c.V0 = (uint)((int)c.S0 < 0x3F ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)63, c.V0, c.S0);
                }
                else {
                    c.V0 = (uint)((int)c.S0 < 0x3F ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)63, c.V0, c.S0);
                    c.A0 = (uint)(sbyte)m.ReadU8(c.V1 + 30);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    c.V0 = 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.A0 != c.V0) {
                        c.V0 = (uint)((int)c.S0 < 0x3F ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)63, c.V0, c.S0);
                        c.V0 = 0xFFFFFFFFu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if ((int)c.A0 >= 0) {
                            c.A1 = m.ReadU32(c.V1 + 24);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 24, c.A1);
                            c.A2 = 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                            if (c.A1 == c.V0) {
                                c.A1 = m.ReadU32(c.V1 + 8);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 8, c.A1);
                                old = c.A1;
                                c.A1 = c.A1 + 0x4000;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)16384, c.A1, old);
                            }
                            c.RA = 0x8009B6C0;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            AudioCmn_GetAsyncSfx__Fiib(c, m);
                        }
                    }
                    c.V0 = (uint)((int)c.S0 < 0x3F ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)63, c.V0, c.S0);
                }
                // The next index wraps after 63. S0 below 63 (signed) gives S0+1, otherwise 0, so
                // 62 goes to 63 and 63 goes to 0.
                c.V1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                if (c.V0 != 0) {
                    c.V1 = c.S0 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 16, (short)1, c.V1, c.S0);
                }
                c.V0 = m.ReadU32(c.GP + 2912);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 2912, c.V0);
                c.S0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 3, c.S0);
            } while (c.S0 != c.V0);
            old = c.S0;
            c.V0 = c.S0 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 5, c.V0, old);
        }

        // func_8009A29C runs only when the words at GP+2932 and GP+2928 differ. No arguments are
        // prepared for it here.
        c.V1 = m.ReadU32(c.GP + 2932);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 2932, c.V1);
        c.V0 = m.ReadU32(c.GP + 2928);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 2928, c.V0);
        if (c.V1 != c.V0) {
            c.RA = 0x8009B6FC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8009A29C(c, m);
        }

        // Picks the record that drives the static. If GP+2920 holds an id, the single record is
        // used. Otherwise the ring entry one past GP+2916 is used (index 63 or above goes to entry
        // 0), but only when GP+2916 differs from both GP+2932 and GP+2912. In every other case A0
        // stays 0.
        c.V1 = m.ReadU32(c.GP + 2920);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 2920, c.V1);
        c.V0 = 0xFFFFFFFFu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        bool playing = c.V1 != c.V0;
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        if (playing) {
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A0 = c.V0 + 0x31C8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)12744, c.A0, c.V0);
        }
        else {
            c.V1 = m.ReadU32(c.GP + 2916);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 2916, c.V1);
            c.V0 = m.ReadU32(c.GP + 2932);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 2932, c.V0);
            if (c.V1 != c.V0) {
                c.V0 = m.ReadU32(c.GP + 2912);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 2912, c.V0);
                bool hasNext = c.V1 != c.V0;
                c.V0 = 0x80110000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                if (hasNext) {
                    c.A0 = c.V0 + 0x31E8;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)12776, c.A0, c.V0);
                    c.V0 = (uint)((int)c.V1 < 0x3F ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)63, c.V0, c.V1);
                    bool wraps = c.V0 == 0;
                    c.V0 = c.V1 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)1, c.V0, c.V1);
                    if (!wraps) {
                        old = c.V0;
                        c.V0 = c.V0 << 5;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, old);
                        lhs = c.V0;
                        rhs = c.A0;
                        c.A0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 4, c.A0, lhs, rhs);
                    }
                }
            }
        }

        // If a record was chosen and its byte +31 is nonzero, CopSpeak_RadioStaticActive__Fi gets
        // a level in A0. The level is 48 when the record's first word is zero. Otherwise it is the
        // signed halfword at that pointer +142, plus 32, capped at 127. So 50 gives 82, and 100
        // gives 132, capped to 127. There is no lower bound: -40 gives -8. When no such record
        // exists, CopSpeak_RadioStaticSquelch__Fv runs instead, so exactly one of the two is
        // called.
        bool squelch = true;
        if (c.A0 != 0) {
            c.V0 = m.ReadU8(c.A0 + 31);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 != 0) {
                c.V0 = m.ReadU32(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                c.A0 = 48;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                if (c.V0 != 0) {
                    c.V0 = (uint)(short)m.ReadU16(c.V0 + 142);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 142, c.V0);
                    c.V1 = c.V0 + 32;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)32, c.V1, c.V0);
                    c.V0 = (uint)((int)c.V1 < 128 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)128, c.V0, c.V1);
                    c.A0 = 127;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    if (c.V0 != 0) {
                        c.A0 = c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
                    }
                }
                c.RA = 0x8009B7A0;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CopSpeak_RadioStaticActive__Fi(c, m);
                squelch = false;
            }
        }
        if (squelch) {
            c.RA = 0x8009B7B0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CopSpeak_RadioStaticSquelch__Fv(c, m);
        }

        // Decides whether to skip func_8009B438. It is skipped only when all of these hold:
        // GP+2932 differs from GP+2912; the entry at GP+2932 has byte +29 zero; the entry at
        // GP+2916 has the same first word, a non-negative signed byte +30 and byte +29 zero; and
        // the forward ring distance from GP+2916 to GP+2932 is under 17.
        c.A1 = m.ReadU32(c.GP + 2932);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.GP + 2932, c.A1);
        c.V0 = m.ReadU32(c.GP + 2912);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 2912, c.V0);
        bool behind = c.A1 != c.V0;
        c.V0 = 0x80110000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        bool skipAnimation = false;
        if (behind) {
            c.A0 = c.V0 + 0x31E8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)12776, c.A0, c.V0);
            c.V0 = c.A1 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 5, c.V0, c.A1);
            c.V1 = c.V0 + c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 4, c.V1, c.V0, c.A0);
            c.V0 = m.ReadU8(c.V1 + 29);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 == 0) {
                c.A2 = m.ReadU32(c.GP + 2916);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.GP + 2916, c.A2);
                c.V1 = m.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1, c.V1);
                c.V0 = c.A2 << 5;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 5, c.V0, c.A2);
                lhs = c.V0;
                rhs = c.A0;
                c.A0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 4, c.A0, lhs, rhs);
                c.V0 = m.ReadU32(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                if (c.V1 == c.V0) {
                    c.V0 = (uint)(sbyte)m.ReadU8(c.A0 + 30);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    if ((int)c.V0 >= 0) {
                        c.V0 = m.ReadU8(c.A0 + 29);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        bool active = c.V0 != 0;
                        // (A1 - (A2 - 64)) & 63 is the forward distance modulo 64. With A2 = 60
                        // and A1 = 5 it gives 9, so the call is skipped. With A2 = 10 and A1 = 40
                        // it gives 30, so the call can run.
                        c.V0 = c.A2 - 64;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, (short)(-64), c.V0, c.A2);
                        if (!active) {
                            lhs = c.A1;
                            rhs = c.V0;
                            c.V0 = lhs - rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 2, c.V0, lhs, rhs);
                            old = c.V0;
                            c.V0 = c.V0 & 63;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)63, c.V0, old);
                            old = c.V0;
                            c.V0 = (uint)((int)c.V0 < 17 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)17, c.V0, old);
                            skipAnimation = c.V0 != 0;
                        }
                    }
                }
            }
        }

        if (!skipAnimation) {
            // Even when not skipped, func_8009B438 runs only if GP+2916 differs from both GP+2932
            // and GP+2912.
            c.V1 = m.ReadU32(c.GP + 2916);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 2916, c.V1);
            c.V0 = m.ReadU32(c.GP + 2932);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 2932, c.V0);
            if (c.V1 != c.V0) {
                c.V0 = m.ReadU32(c.GP + 2912);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 2912, c.V0);
                if (c.V1 != c.V0) {
                    c.RA = 0x8009B860;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8009B438(c, m);
                }
            }
        }

        // func_8009B21C_Orig is called on every path. The saved registers are then reloaded and
        // the frame is released.
        c.RA = 0x8009B868;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8009B21C_Orig(c, m);
        c.RA = m.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        c.S1 = m.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = m.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        old = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, old);
    }
}
