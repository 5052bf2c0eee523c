/*
 * Moves a one-byte selection stored per index in the object passed in A0 by the step in A2, wraps
 * it inside a range, and repeats until ValidCar__16tListIteratorCar7tPlayerc returns 1. The range
 * [S5, S4) depends on the flags word at offset 16 and on the table pointed to by offset 20: with
 * mask 137 set it is [0, table word 0); otherwise the lower bound is table word 0 and the width is
 * the length of a list terminated by a negative byte. Values below table word 0 name 204-byte
 * records, and each record owns a cell in a grid at a fixed base plus 192. For records whose byte
 * 2 is 7, the step first moves a cell counter from 0 to 4 and only carries into the slot when the
 * counter overflows. The loop also ends without a match once it returns to the starting value and
 * starting cell, which keeps a full cycle with no accepted value from looping forever.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
namespace Recompiled;
public static partial class nfs4_front {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017BE4_Orig(CpuContext c, IMemory m) {
        // t holds the old stack pointer so the PGXP tracker can see both the value before and
        // after the adjustment; every later t plays the same role for the instruction that follows
        // it.
        var mem = (PSMemory)m; uint t = c.SP;
        // The 72-byte frame stores the callee-saved registers at offsets 32 to 68, the starting
        // slot value at 16 and the starting cell value at 24; the last two are used by the cycle
        // check at the bottom of the loop.
        c.SP = c.SP - 72u;
        // Each Pgxp call repeats the operation before it in the precision tracker, and only when
        // CpuTracking is on. Byte loads use Invalidate because the tracker keeps no value for
        // them.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -72, c.SP, t);
        mem.WriteU32(c.SP + 40u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40u, c.S2);
        // S2 keeps the object pointer for the whole method, so A0 can be reused for call
        // arguments.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        mem.WriteU32(c.SP + 44u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 44u, c.S3);
        // The index defaults to 0 and stays 0 when A1 is the -1 sentinel.
        c.S3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
        mem.WriteU32(c.SP + 60u, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 60u, c.S7);
        // S7 keeps the step for every pass of the stepping loop.
        c.S7 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(23, 6, c.S7);
        // This is the -1 sentinel that A1 is compared with just below.
        c.V0 = 4294967295u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // RA must be saved because the method calls func_8001747C and
        // ValidCar__16tListIteratorCar7tPlayerc, which set it.
        mem.WriteU32(c.SP + 68u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 68u, c.RA);
        mem.WriteU32(c.SP + 64u, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 64u, c.FP);
        mem.WriteU32(c.SP + 56u, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 56u, c.S6);
        mem.WriteU32(c.SP + 52u, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 52u, c.S5);
        mem.WriteU32(c.SP + 48u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 48u, c.S4);
        mem.WriteU32(c.SP + 36u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36u, c.S1);
        mem.WriteU32(c.SP + 32u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32u, c.S0);
        // Both branches spill A1 to the caller's argument slot at SP+76, so the unchanged argument
        // can be passed to ValidCar__16tListIteratorCar7tPlayerc on every pass after A1 has been
        // reused. Only a real index also loads a halfword into S3.
        if (c.A1 == c.V0) {
            mem.WriteU32(c.SP + 76u, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 76u, c.A1);
        } else {
            mem.WriteU32(c.SP + 76u, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 76u, c.A1);
            // The first halfword of the spilled A1 becomes the index. Every later use sign-extends
            // it from 16 bits with a shift-left-16 and arithmetic-shift-right pair.
            c.S3 = mem.ReadU16(c.SP + 76u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(19, c.SP + 76u, c.S3);
        }
        // V1 keeps the flags word at offset 16 for both mask tests.
        c.V1 = mem.ReadU32(c.S2 + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 16u, c.V1);
        t = c.V1;
        c.V0 = c.V1 & 137u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 137, c.V0, t);
        // Mask 137 covers bits 0, 3 and 7. If any of them is set, the else branch uses the range
        // [0, table word 0) and skips the list count.
        if (c.V0 == 0u) {
            // S0 is cleared so it has a defined value before any record lookup sets it.
            c.S0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            t = c.V1;
            c.V0 = c.V1 & 66u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 66, c.V0, t);
            // With bits 1 and 6 of mask 66 clear, the index's list starts at table + 264 +
            // index*128.
            if (c.V0 == 0u) {
                // Shifting left 16 and then arithmetically right 9 both sign-extends the 16-bit
                // index and multiplies it by 128. For index 2, 0x20000 >> 9 gives 256, so S1
                // becomes table + 520.
                c.V0 = c.S3 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 16, c.V0, c.S3);
                t = c.V0;
                c.V0 = (uint)((int)t >> 9);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 9, c.V0, t);
                c.V1 = mem.ReadU32(c.S2 + 20u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 20u, c.V1);
                t = c.V0;
                c.V0 = t + 264u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 264, c.V0, t);
                c.S1 = c.V1 + c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(17, 3, 2, c.S1, c.V1, c.V0);
                // A negative first byte at the list head means an empty list, giving a count of 0.
                c.V0 = (uint)(sbyte)mem.ReadU8(c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // S5 is table word 0 and serves as the lower bound of the range.
                c.S5 = mem.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.V1, c.S5);
                if ((int)c.V0 < 0) {
                    c.S4 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
                } else {
                    c.S4 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
                    c.V1 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 17, c.V1);
                    // The loop counts the 4-byte entries after the head until it reaches one whose
                    // first byte is negative; the increment after the loop then adds the head.
                    // Bytes 3, 5 and -1 at S1, S1+4 and S1+8 give a count of 2.
                    while (true) {
                        // Polling on each pass lets the runtime service pending interrupts while
                        // the loop runs.
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        t = c.V1;
                        c.V1 = t + 4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 4, c.V1, t);
                        c.V0 = (uint)(sbyte)mem.ReadU8(c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if ((int)c.V0 < 0) break;
                        t = c.S4;
                        c.S4 = t + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 1, c.S4, t);
                    }
                    t = c.S4;
                    c.S4 = t + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 1, c.S4, t);
                }
            } else {
                // With mask 66 set, the list instead starts at table + 8 + index*128. Here the
                // index is sign-extended first and then shifted by 7.
                c.V0 = c.S3 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 16, c.V0, c.S3);
                t = c.V0;
                c.V0 = (uint)((int)t >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, t);
                c.V1 = c.V0 << 7;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 7, c.V1, c.V0);
                c.A0 = mem.ReadU32(c.S2 + 20u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 20u, c.A0);
                t = c.V1;
                c.V1 = t + 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 8, c.V1, t);
                c.S1 = c.A0 + c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(17, 4, 3, c.S1, c.A0, c.V1);
                c.V1 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                c.S5 = mem.ReadU32(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.A0, c.S5);
                // Only index 1 calls func_8001747C, with the table pointer in A0 and 1 in A1. If
                // the low halfword of its result is zero or negative, the list of index 0 at table
                // + 8 is used instead.
                if (c.V0 == c.V1) {
                    c.A1 = c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
                    // RA is given the return address that the called code may save or inspect. The
                    // recompiled call itself returns to the next line.
                    c.RA = 2147581068u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8001747C(c, m);
                    t = c.V0;
                    // Shifting left 16 tests only the low halfword as a signed value, so a result
                    // of 0x10000 counts as zero and takes the fallback.
                    c.V0 = t << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, t);
                    if ((int)c.V0 <= 0) {
                        c.V0 = mem.ReadU32(c.S2 + 20u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 20u, c.V0);
                        c.S1 = c.V0 + 8u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, 8, c.S1, c.V0);
                    }
                }
                // The list is counted the same way as in the other branch: head plus following
                // entries up to a negative first byte.
                c.V0 = (uint)(sbyte)mem.ReadU8(c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if ((int)c.V0 < 0) {
                    c.S4 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
                } else {
                    c.S4 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
                    c.V1 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 17, c.V1);
                    while (true) {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        t = c.V1;
                        c.V1 = t + 4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 4, c.V1, t);
                        c.V0 = (uint)(sbyte)mem.ReadU8(c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if ((int)c.V0 < 0) break;
                        t = c.S4;
                        c.S4 = t + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 1, c.S4, t);
                    }
                    t = c.S4;
                    c.S4 = t + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 1, c.S4, t);
                }
            }
            // The upper bound is the list count plus table word 0. With word 0 equal to 10 and a
            // count of 2, S4 is 12 and valid slot values are 10 and 11.
            t = c.S4;
            c.S4 = t + c.S5;
            if (Pgxp.CpuTracking) PgxpCpu.Add(20, 20, 21, c.S4, t, c.S5);
        } else {
            // For flagged objects the bounds are 0 and table word 0, so every value that names a
            // record is in range.
            c.S0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            c.V0 = mem.ReadU32(c.S2 + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 20u, c.V0);
            c.S4 = mem.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.V0, c.S4);
            c.S5 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 16, c.S5);
        }
        c.V0 = c.S3 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 16, c.V0, c.S3);
        c.V1 = mem.ReadU32(c.S2 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 4u, c.V1);
        // A1 keeps the sign-extended index, so the slot's address is the byte array at *(S2+4)
        // plus A1.
        c.A1 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 2, 16, c.A1, c.V0);
        t = c.V1;
        c.V1 = t + c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, t, c.A1);
        // The current slot is clamped before any stepping. A value at or above S4 is rewritten as
        // S4 - 1, so with S4 = 12 the value 15 becomes 11.
        c.V0 = mem.ReadU8(c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        t = c.V0;
        c.V0 = (uint)((int)t < (int)c.S4 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 20, c.V0, t, c.S4);
        if (c.V0 != 0u) {
            c.V0 = c.S4 - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 20, -1, c.V0, c.S4);
        } else {
            c.V0 = c.S4 - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 20, -1, c.V0, c.S4);
            // The byte store keeps only the low 8 bits of S4 - 1.
            mem.WriteU8(c.V1, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
        }
        c.V0 = mem.ReadU32(c.S2 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 4u, c.V0);
        c.V1 = c.V0 + c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 5, c.V1, c.V0, c.A1);
        // The slot is reread after the upper clamp, and a value below S5 is raised to S5. The byte
        // is read unsigned, so the signed compare sees 0 to 255.
        c.V0 = mem.ReadU8(c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        t = c.V0;
        c.V0 = (uint)((int)t < (int)c.S5 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 21, c.V0, t, c.S5);
        if (c.V0 == 0u) {
            // V0 records whether the range is non-empty. When S5 >= S4 the loop is skipped, and
            // only the clamping above has changed the slot.
            c.V0 = (uint)((int)c.S5 < (int)c.S4 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 21, 20, c.V0, c.S5, c.S4);
        } else {
            c.V0 = (uint)((int)c.S5 < (int)c.S4 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 21, 20, c.V0, c.S5, c.S4);
            mem.WriteU8(c.V1, (byte)c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.S5);
        }
        if (c.V0 != 0u) {
            c.V1 = mem.ReadU32(c.S2 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 4u, c.V1);
            c.A2 = mem.ReadU32(c.S2 + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S2 + 20u, c.A2);
            t = c.V1;
            c.V1 = t + c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, t, c.A1);
            // The clamped slot value is read twice. The copy in V1 becomes the starting value
            // stored at SP+16, and A0 is compared unsigned against table word 0.
            c.A0 = mem.ReadU8(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            c.V0 = mem.ReadU32(c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
            c.V1 = mem.ReadU8(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            t = c.V0;
            c.V0 = (uint)(c.A0 < t ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 4, 2, c.V0, c.A0, t);
            // A slot value at or beyond table word 0 has no record, so the starting cell value at
            // SP+24 is 0.
            if (c.V0 == 0u) {
                mem.WriteU8(c.SP + 16u, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 16u, c.V1);
                mem.WriteU8(c.SP + 24u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 24u, 0u);
            } else {
                mem.WriteU8(c.SP + 16u, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 16u, c.V1);
                // The record address is *(table+4) + value*204, built as value*3, times 17, times
                // 4 from shifts and adds. For value 2 this is 6, then 102, then 408.
                c.V0 = c.A0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, c.A0);
                t = c.V0;
                c.V0 = t + c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, t, c.A0);
                c.V1 = c.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, c.V0);
                t = c.V0;
                c.V0 = t + c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t, c.V1);
                t = c.V0;
                c.V0 = t << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t);
                // The grid base is a fixed address plus 22712. A record's cell sits at base + 192
                // + index*48 plus the record's first byte read as a signed column.
                c.A0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.V1 = mem.ReadU32(c.A2 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 4u, c.V1);
                t = c.A0;
                c.A0 = t + 22712u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 22712, c.A0, t);
                c.S0 = c.V1 + c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 2, c.S0, c.V1, c.V0);
                // A1*3 shifted by 4 gives the 48-byte row offset for this index.
                c.V0 = c.A1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, c.A1);
                t = c.V0;
                c.V0 = t + c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, t, c.A1);
                c.V1 = (uint)(sbyte)mem.ReadU8(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                t = c.V0;
                c.V0 = t << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, t);
                t = c.V1;
                c.V1 = t + c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t, c.V0);
                t = c.V1;
                c.V1 = t + c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, t, c.A0);
                c.V1 = mem.ReadU8(c.V1 + 192u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                // This saves the cell's starting value, which the cycle check compares against
                // later.
                mem.WriteU8(c.SP + 24u, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 24u, c.V1);
            }
            // For the loop, S6 keeps the grid base, S1 the index, and S3 the index's 48-byte row
            // offset.
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.S6 = c.V0 + 22712u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 2, 22712, c.S6, c.V0);
            c.V0 = c.S3 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 16, c.V0, c.S3);
            c.S1 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 2, 16, c.S1, c.V0);
            c.V0 = c.S1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 1, c.V0, c.S1);
            t = c.V0;
            c.V0 = t + c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, t, c.S1);
            c.S3 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(19, 2, 4, c.S3, c.V0);
            // FP holds 4, the counter value written whenever a step goes down into a record.
            c.FP = 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(30, c.FP);
            // Each pass steps the slot, wraps it, checks whether a full cycle has been completed,
            // and asks ValidCar__16tListIteratorCar7tPlayerc to accept the candidate.
            do {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.S2 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 4u, c.V0);
                c.A1 = mem.ReadU32(c.S2 + 20u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 20u, c.A1);
                c.A0 = c.V0 + c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 17, c.A0, c.V0, c.S1);
                c.V1 = mem.ReadU8(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = mem.ReadU32(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                t = c.V0;
                c.V0 = (uint)(c.V1 < t ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 3, 2, c.V0, c.V1, t);
                // A slot value with no record simply has the step added. The byte store truncates,
                // so 3 with step -1 becomes 2, while 0 with step -1 stores 255. That 255 reads
                // back as -1 in the signed wrap checks below and wraps to S4 - 1 when S5 is not
                // negative.
                if (c.V0 == 0u) {
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
                    c.V0 = c.S7 + c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 23, 3, c.V0, c.S7, c.V1);
                    mem.WriteU8(c.A0, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.V0);
                } else {
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
                    t = c.V0;
                    c.V0 = t + c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t, c.V1);
                    c.V1 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, c.V0);
                    t = c.V0;
                    c.V0 = t + c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t, c.V1);
                    // S0 becomes the 204-byte record for the current slot value. Later record
                    // lookups in the loop rebuild S0 the same way for whatever the slot holds at
                    // that point.
                    c.V1 = mem.ReadU32(c.A1 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 4u, c.V1);
                    t = c.V0;
                    c.V0 = t << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t);
                    c.S0 = c.V1 + c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 2, c.S0, c.V1, c.V0);
                    c.V1 = mem.ReadU8(c.S0 + 2u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    // Records whose byte 2 is 7 treat their grid cell as a counter that the step
                    // moves before the slot changes.
                    c.V0 = 7u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0) {
                        // The cell address is rebuilt from the record's signed first byte, and the
                        // step is added to the cell.
                        c.V1 = (uint)(sbyte)mem.ReadU8(c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        t = c.V1;
                        c.V1 = t + c.S3;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 19, c.V1, t, c.S3);
                        t = c.V1;
                        c.V1 = t + c.S6;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 22, c.V1, t, c.S6);
                        c.V0 = mem.ReadU8(c.V1 + 192u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        t = c.V0;
                        c.V0 = c.S7 + t;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 23, 2, c.V0, c.S7, t);
                        mem.WriteU8(c.V1 + 192u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 192u, c.V0);
                        c.V0 = (uint)(sbyte)mem.ReadU8(c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        t = c.V0;
                        c.V0 = t + c.S3;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, t, c.S3);
                        c.V1 = c.V0 + c.S6;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 22, c.V1, c.V0, c.S6);
                        c.A0 = (uint)(sbyte)mem.ReadU8(c.V1 + 192u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                        // A counter at 5 or more rolls over to 0 and carries 1 into the slot. A
                        // counter of 4 with step 1 becomes 0 and slot 6 becomes 7; if 7 is still
                        // below S4, the new record's cell also starts at 0.
                        c.V0 = (uint)((int)c.A0 < 5 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 5, c.V0, c.A0);
                        if (c.V0 == 0u) {
                            mem.WriteU8(c.V1 + 192u, (byte)0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 192u, 0u);
                            c.V1 = mem.ReadU32(c.S2 + 4u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 4u, c.V1);
                            t = c.V1;
                            c.V1 = t + c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 17, c.V1, t, c.S1);
                            c.V0 = mem.ReadU8(c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            t = c.V0;
                            c.V0 = t + 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, t);
                            mem.WriteU8(c.V1, (byte)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
                            c.V0 = mem.ReadU32(c.S2 + 4u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 4u, c.V0);
                            t = c.V0;
                            c.V0 = t + c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, t, c.S1);
                            c.V1 = mem.ReadU8(c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            // The new slot is read unsigned here, so the comparison with S4 sees 0
                            // to 255.
                            c.V0 = (uint)((int)c.V1 < (int)c.S4 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 20, c.V0, c.V1, c.S4);
                            if (c.V0 == 0u) {
                                c.V0 = c.V1 << 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
                            } else {
                                c.V0 = c.V1 << 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
                                t = c.V0;
                                c.V0 = t + c.V1;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t, c.V1);
                                c.A0 = mem.ReadU32(c.S2 + 20u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 20u, c.A0);
                                c.V1 = c.V0 << 4;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, c.V0);
                                t = c.V0;
                                c.V0 = t + c.V1;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t, c.V1);
                                c.V1 = mem.ReadU32(c.A0 + 4u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 4u, c.V1);
                                t = c.V0;
                                c.V0 = t << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t);
                                c.S0 = c.V1 + c.V0;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 2, c.S0, c.V1, c.V0);
                                c.V0 = (uint)(sbyte)mem.ReadU8(c.S0);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                t = c.V0;
                                c.V0 = t + c.S3;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, t, c.S3);
                                t = c.V0;
                                c.V0 = t + c.S6;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 22, c.V0, t, c.S6);
                                mem.WriteU8(c.V0 + 192u, (byte)0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 192u, 0u);
                            }
                        } else if ((int)c.A0 < 0) {
                            mem.WriteU8(c.V1 + 192u, (byte)c.FP);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 192u, c.FP);
                            c.V1 = mem.ReadU32(c.S2 + 4u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 4u, c.V1);
                            t = c.V1;
                            c.V1 = t + c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 17, c.V1, t, c.S1);
                            c.V0 = mem.ReadU8(c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            t = c.V0;
                            c.V0 = t - 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, t);
                            mem.WriteU8(c.V1, (byte)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
                            c.V0 = mem.ReadU32(c.S2 + 4u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 4u, c.V0);
                            t = c.V0;
                            c.V0 = t + c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, t, c.S1);
                            c.V1 = mem.ReadU8(c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            c.V0 = (uint)((int)c.V1 < (int)c.S5 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 21, c.V0, c.V1, c.S5);
                            if (c.V0 != 0u) {
                                c.V0 = c.V1 << 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
                            } else {
                                c.V0 = c.V1 << 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
                                t = c.V0;
                                c.V0 = t + c.V1;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t, c.V1);
                                c.A0 = mem.ReadU32(c.S2 + 20u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 20u, c.A0);
                                c.V1 = c.V0 << 4;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, c.V0);
                                t = c.V0;
                                c.V0 = t + c.V1;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t, c.V1);
                                c.V1 = mem.ReadU32(c.A0 + 4u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 4u, c.V1);
                                t = c.V0;
                                c.V0 = t << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t);
                                c.S0 = c.V1 + c.V0;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 2, c.S0, c.V1, c.V0);
                                c.V0 = (uint)(sbyte)mem.ReadU8(c.S0);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                t = c.V0;
                                c.V0 = t + c.S3;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, t, c.S3);
                                t = c.V0;
                                c.V0 = t + c.S6;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 22, c.V0, t, c.S6);
                                mem.WriteU8(c.V0 + 192u, (byte)c.FP);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 192u, c.FP);
                            }
                        }
                    } else {
                        // Other records set their own cell before the slot moves: to 4 when the
                        // step's low halfword is zero or negative, and to 0 otherwise.
                        c.V0 = (uint)(sbyte)mem.ReadU8(c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        t = c.V0;
                        c.V0 = t + c.S3;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, t, c.S3);
                        c.V1 = c.V0 + c.S6;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 22, c.V1, c.V0, c.S6);
                        c.V0 = c.S7 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 23, 16, c.V0, c.S7);
                        if ((int)c.V0 <= 0) {
                            mem.WriteU8(c.V1 + 192u, (byte)c.FP);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 192u, c.FP);
                        } else {
                            mem.WriteU8(c.V1 + 192u, (byte)0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 192u, 0u);
                        }
                        // The slot takes the full step, truncated to a byte.
                        c.V0 = mem.ReadU32(c.S2 + 4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 4u, c.V0);
                        t = c.V0;
                        c.V0 = t + c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, t, c.S1);
                        c.V1 = mem.ReadU8(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        t = c.V1;
                        c.V1 = c.S7 + t;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 23, 3, c.V1, c.S7, t);
                        mem.WriteU8(c.V0, (byte)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, c.V1);
                        // After a downward step, a new slot at or above S5 gets its cell set to 4.
                        // After an upward step, a new slot below S4 gets its cell set to 0. A step
                        // whose low halfword is zero sets nothing further.
                        c.V0 = c.S7 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 23, 16, c.V0, c.S7);
                        if ((int)c.V0 <= 0) {
                            if ((int)c.V0 < 0) {
                                c.V0 = mem.ReadU32(c.S2 + 4u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 4u, c.V0);
                                c.V1 = c.V0 + c.S1;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 17, c.V1, c.V0, c.S1);
                                c.V0 = (uint)(sbyte)mem.ReadU8(c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                t = c.V0;
                                c.V0 = (uint)((int)t < (int)c.S5 ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 21, c.V0, t, c.S5);
                                if (c.V0 == 0u) {
                                    c.V1 = mem.ReadU8(c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                    c.A0 = mem.ReadU32(c.S2 + 20u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 20u, c.A0);
                                    c.V0 = c.V1 << 1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
                                    t = c.V0;
                                    c.V0 = t + c.V1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t, c.V1);
                                    c.V1 = c.V0 << 4;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, c.V0);
                                    t = c.V0;
                                    c.V0 = t + c.V1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t, c.V1);
                                    c.V1 = mem.ReadU32(c.A0 + 4u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 4u, c.V1);
                                    t = c.V0;
                                    c.V0 = t << 2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t);
                                    c.S0 = c.V1 + c.V0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 2, c.S0, c.V1, c.V0);
                                    c.V0 = (uint)(sbyte)mem.ReadU8(c.S0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    t = c.V0;
                                    c.V0 = t + c.S3;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, t, c.S3);
                                    t = c.V0;
                                    c.V0 = t + c.S6;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 22, c.V0, t, c.S6);
                                    mem.WriteU8(c.V0 + 192u, (byte)c.FP);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 192u, c.FP);
                                }
                            }
                        } else {
                            c.V0 = mem.ReadU32(c.S2 + 4u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 4u, c.V0);
                            c.V1 = c.V0 + c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 17, c.V1, c.V0, c.S1);
                            c.V0 = (uint)(sbyte)mem.ReadU8(c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            t = c.V0;
                            c.V0 = (uint)((int)t < (int)c.S4 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 20, c.V0, t, c.S4);
                            if (c.V0 == 0u) {
                                c.V0 = c.S7 << 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 23, 16, c.V0, c.S7);
                            } else {
                                c.V0 = c.S7 << 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 23, 16, c.V0, c.S7);
                                c.V1 = mem.ReadU8(c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                c.A0 = mem.ReadU32(c.S2 + 20u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 20u, c.A0);
                                c.V0 = c.V1 << 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
                                t = c.V0;
                                c.V0 = t + c.V1;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t, c.V1);
                                c.V1 = c.V0 << 4;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, c.V0);
                                t = c.V0;
                                c.V0 = t + c.V1;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t, c.V1);
                                c.V1 = mem.ReadU32(c.A0 + 4u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 4u, c.V1);
                                t = c.V0;
                                c.V0 = t << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t);
                                c.S0 = c.V1 + c.V0;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 2, c.S0, c.V1, c.V0);
                                c.V0 = (uint)(sbyte)mem.ReadU8(c.S0);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                t = c.V0;
                                c.V0 = t + c.S3;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, t, c.S3);
                                t = c.V0;
                                c.V0 = t + c.S6;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 22, c.V0, t, c.S6);
                                mem.WriteU8(c.V0 + 192u, (byte)0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 192u, 0u);
                            }
                        }
                    }
                }
                // Upper wrap: a slot at or above S4, read as a signed byte, becomes S5, and if S5
                // names a record that record's cell is reset to 0. With the range 10 to 11, slot
                // 12 becomes 10.
                c.V0 = mem.ReadU32(c.S2 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 4u, c.V0);
                c.V1 = c.V0 + c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 17, c.V1, c.V0, c.S1);
                c.V0 = (uint)(sbyte)mem.ReadU8(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                t = c.V0;
                c.V0 = (uint)((int)t < (int)c.S4 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 20, c.V0, t, c.S4);
                if (c.V0 == 0u) {
                    mem.WriteU8(c.V1, (byte)c.S5);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.S5);
                    c.V0 = mem.ReadU32(c.S2 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 4u, c.V0);
                    c.A0 = mem.ReadU32(c.S2 + 20u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 20u, c.A0);
                    t = c.V0;
                    c.V0 = t + c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, t, c.S1);
                    c.V1 = mem.ReadU8(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = mem.ReadU32(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                    t = c.V0;
                    c.V0 = (uint)(c.V1 < t ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 3, 2, c.V0, c.V1, t);
                    if (c.V0 == 0u) {
                        c.V0 = c.V1 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
                    } else {
                        c.V0 = c.V1 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
                        t = c.V0;
                        c.V0 = t + c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t, c.V1);
                        c.V1 = c.V0 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, c.V0);
                        t = c.V0;
                        c.V0 = t + c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t, c.V1);
                        c.V1 = mem.ReadU32(c.A0 + 4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 4u, c.V1);
                        t = c.V0;
                        c.V0 = t << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t);
                        c.S0 = c.V1 + c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 2, c.S0, c.V1, c.V0);
                        c.V0 = (uint)(sbyte)mem.ReadU8(c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        t = c.V0;
                        c.V0 = t + c.S3;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, t, c.S3);
                        t = c.V0;
                        c.V0 = t + c.S6;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 22, c.V0, t, c.S6);
                        mem.WriteU8(c.V0 + 192u, (byte)0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 192u, 0u);
                    }
                }
                // Lower wrap: a slot below S5 becomes S4 - 1, and if that value names a record its
                // cell is set to 4. With the range 10 to 11, slot 9 becomes 11.
                c.V0 = mem.ReadU32(c.S2 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 4u, c.V0);
                c.V1 = c.V0 + c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 17, c.V1, c.V0, c.S1);
                c.V0 = (uint)(sbyte)mem.ReadU8(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                t = c.V0;
                c.V0 = (uint)((int)t < (int)c.S5 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 21, c.V0, t, c.S5);
                if (c.V0 == 0u) {
                    c.V0 = c.S4 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 20, -1, c.V0, c.S4);
                } else {
                    c.V0 = c.S4 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 20, -1, c.V0, c.S4);
                    mem.WriteU8(c.V1, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
                    c.V0 = mem.ReadU32(c.S2 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 4u, c.V0);
                    c.A0 = mem.ReadU32(c.S2 + 20u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 20u, c.A0);
                    t = c.V0;
                    c.V0 = t + c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, t, c.S1);
                    c.V1 = mem.ReadU8(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = mem.ReadU32(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                    t = c.V0;
                    c.V0 = (uint)(c.V1 < t ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 3, 2, c.V0, c.V1, t);
                    if (c.V0 == 0u) {
                        c.V0 = c.V1 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
                    } else {
                        c.V0 = c.V1 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
                        t = c.V0;
                        c.V0 = t + c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t, c.V1);
                        c.V1 = c.V0 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, c.V0);
                        t = c.V0;
                        c.V0 = t + c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t, c.V1);
                        c.V1 = mem.ReadU32(c.A0 + 4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 4u, c.V1);
                        t = c.V0;
                        c.V0 = t << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t);
                        c.S0 = c.V1 + c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 2, c.S0, c.V1, c.V0);
                        c.V0 = (uint)(sbyte)mem.ReadU8(c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        t = c.V0;
                        c.V0 = t + c.S3;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, t, c.S3);
                        t = c.V0;
                        c.V0 = t + c.S6;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 22, c.V0, t, c.S6);
                        mem.WriteU8(c.V0 + 192u, (byte)c.FP);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 192u, c.FP);
                    }
                }
                // Cycle check: the loop only considers stopping when the slot equals the starting
                // value at SP+16. A value with no record ends the loop at once, while a record
                // ends it only when the cell reached through S0 equals the starting cell value at
                // SP+24.
                c.V0 = mem.ReadU32(c.S2 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 4u, c.V0);
                c.A1 = c.V0 + c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 17, c.A1, c.V0, c.S1);
                c.V1 = mem.ReadU8(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = mem.ReadU8(c.SP + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // Both branches shift the slot left by 24. The equal branch then shifts it back
                // arithmetically so it can be compared as a signed byte with table word 0.
                if (c.V0 != c.V1) {
                    t = c.V1;
                    c.V1 = t << 24;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 24, c.V1, t);
                } else {
                    t = c.V1;
                    c.V1 = t << 24;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 24, c.V1, t);
                    c.V0 = mem.ReadU32(c.S2 + 20u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 20u, c.V0);
                    c.V0 = mem.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                    t = c.V1;
                    c.V1 = (uint)((int)t >> 24);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 24, c.V1, t);
                    t = c.V1;
                    c.V1 = (uint)((int)t < (int)c.V0 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, t, c.V0);
                    // Breaking here leaves the do-while and skips the
                    // ValidCar__16tListIteratorCar7tPlayerc call for this pass.
                    if (c.V1 == 0u) break;
                    c.V0 = (uint)(sbyte)mem.ReadU8(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.A3 = mem.ReadU8(c.SP + 24u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                    t = c.V0;
                    c.V0 = t + c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, t, c.S3);
                    t = c.V0;
                    c.V0 = t + c.S6;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 22, c.V0, t, c.S6);
                    c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 192u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    if (c.V0 == c.A3) break;
                }
                // Otherwise the candidate is passed to ValidCar__16tListIteratorCar7tPlayerc with
                // the object in A0, the original A1 argument from SP+76 (still -1 if that was
                // passed) and the slot value in A2.
                c.A2 = mem.ReadU8(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                c.A1 = mem.ReadU32(c.SP + 76u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 76u, c.A1);
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                c.RA = 2147582360u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                ValidCar__16tListIteratorCar7tPlayerc(c, m);
                t = c.V0;
                // XOR with 1 makes V0 zero only when the result is exactly 1, so the loop keeps
                // stepping whenever the callee returns 0 or any other value.
                c.V0 = t ^ 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, t);
            } while (c.V0 != 0u);
        }
        // Saved registers are reloaded from the same offsets they were spilled to. The frame is
        // released only after the last load, because every load addresses memory through SP.
        c.RA = mem.ReadU32(c.SP + 68u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 68u, c.RA);
        c.FP = mem.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 64u, c.FP);
        c.S7 = mem.ReadU32(c.SP + 60u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 60u, c.S7);
        c.S6 = mem.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 56u, c.S6);
        c.S5 = mem.ReadU32(c.SP + 52u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 52u, c.S5);
        c.S4 = mem.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 48u, c.S4);
        c.S3 = mem.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 44u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32u, c.S0);
        t = c.SP;
        c.SP = c.SP + 72u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 72, c.SP, t);
    }
}
