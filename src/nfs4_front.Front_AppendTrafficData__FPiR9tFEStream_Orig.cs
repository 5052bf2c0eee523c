/*
 * Writes a stream of 32-bit words at the address in A0, built from a record whose base is in A1.
 * For each entry counted by the signed halfword at record+580, it calls func_80016374 with a fixed
 * address and the matching halfword from the array at record+582. It then writes eleven triples,
 * each made of a constant, the current halfword at record+4 and a value, and increments that
 * halfword by one. After the loop it appends the constant 13 and a value derived from the count
 * divided by three, and returns in V0 the address just past the last word. S0 is the write cursor,
 * S1 holds the record base, and every register step is mirrored to PgxpCpu when Pgxp.CpuTracking
 * is set.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Front_AppendTrafficData__FPiR9tFEStream_Orig(CpuContext c, IMemory m) {
        // The cast means m must be a PSMemory, otherwise it throws InvalidCastException.
        PSMemory b = (PSMemory)m;
        uint prev = c.SP;
        // Opens a 40-byte frame. S0, S1, S2, S3 and RA are saved at SP+16 through SP+32 and
        // restored in the epilogue, so callers keep their values.
        c.SP -= 40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, prev);
        b.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // S0 takes the output pointer and S1 the record base. Both are callee-saved registers, so
        // they survive the call to func_80016374 inside the loop.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        b.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
        b.WriteU32(c.SP + 32, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32, c.RA);
        b.WriteU32(c.SP + 28, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
        b.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        // The loop count is a signed halfword. Zero or negative skips the loop entirely, so no
        // triples are written and S0 still points at the output start.
        c.V0 = (uint)(short)b.ReadU16(c.S1 + 580);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 580, c.V0);
        uint lhs, rhs;
        // The test sits ahead of a do-while. A positive count therefore always runs at least one
        // pass, and the bound is re-checked only at the bottom of each pass.
        if ((int)c.V0 <= 0) {
            c.S2 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
        } else {
            c.S2 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            // S3 holds the constant 1. It is stored as the value of the 262 and 268 triples on
            // every pass.
            c.S3 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
            while (true) {
                // Gives pending interrupts a chance to run once per pass.
                Interrupts.Poll(c, m);
                c.A0 = 2148597760;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                prev = c.S2;
                // Shifting left 16 and then arithmetic-right 15 turns the low halfword of S2 into
                // a signed byte offset of index*2. For index 3 the offset is 6, so the read below
                // comes from record+588.
                c.V0 = c.S2 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 16, c.V0, prev);
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 >> 15);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 15, c.V0, prev);
                lhs = c.S1;
                rhs = c.V0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, lhs, rhs);
                // The second argument to func_80016374 is the signed halfword for this entry. The
                // first argument is the fixed address assembled in A0.
                c.A1 = (uint)(short)b.ReadU16(c.V0 + 582);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.V0 + 582, c.A1);
                prev = c.A0;
                c.A0 = c.A0 + 21804;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 21804, c.A0, prev);
                // RA is given a fixed value before the call, so func_80016374 finds a return
                // address in RA.
                c.RA = 2147656676;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The call may change A0–A3, V0, V1 and memory, but not S0–S3. That is why the
                // cursor, the record base, the index and the constant 1 are all kept in S
                // registers.
                func_80016374(c, m);
                c.V1 = 260;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                // The first triple starts at the cursor. Its value comes from the byte read a few
                // steps below.
                b.WriteU32(c.S0, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0, c.V1);
                prev = c.S0;
                c.S0 = c.S0 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, prev);
                prev = c.S2;
                c.A0 = c.S2 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, 1, c.A0, prev);
                c.S2 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
                // The halfword at record+4 is re-read before every triple. A pass writes the same
                // number eleven times unless memory at that address changes between reads.
                c.V1 = (uint)(short)b.ReadU16(c.S1 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 4, c.V1);
                prev = c.A0;
                c.A0 = c.A0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, prev);
                b.WriteU32(c.S0, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0, c.V1);
                // Here V0 is whatever func_80016374 left in it. The byte at one past that address
                // becomes the value of the 260 triple and is zero-extended into a word.
                c.V0 = b.ReadU8(c.V0 + 1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                prev = c.S0;
                c.S0 = c.S0 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, prev);
                b.WriteU32(c.S0, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                prev = c.S0;
                c.S0 = c.S0 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, prev);
                c.V0 = 262;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                b.WriteU32(c.S0, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                c.V0 = (uint)(short)b.ReadU16(c.S1 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 4, c.V0);
                prev = c.S0;
                c.S0 = c.S0 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, prev);
                b.WriteU32(c.S0, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                prev = c.S0;
                c.S0 = c.S0 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, prev);
                b.WriteU32(c.S0, c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.S0, c.S3);
                prev = c.S0;
                c.S0 = c.S0 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, prev);
                c.V0 = 266;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                b.WriteU32(c.S0, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                c.V0 = (uint)(short)b.ReadU16(c.S1 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 4, c.V0);
                prev = c.S0;
                c.S0 = c.S0 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, prev);
                b.WriteU32(c.S0, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                prev = c.S0;
                c.S0 = c.S0 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, prev);
                b.WriteU32(c.S0, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0, 0);
                prev = c.S0;
                c.S0 = c.S0 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, prev);
                c.V0 = 267;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                b.WriteU32(c.S0, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                c.V0 = (uint)(short)b.ReadU16(c.S1 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 4, c.V0);
                prev = c.S0;
                c.S0 = c.S0 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, prev);
                b.WriteU32(c.S0, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                prev = c.S0;
                c.S0 = c.S0 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, prev);
                b.WriteU32(c.S0, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0, 0);
                prev = c.S0;
                c.S0 = c.S0 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, prev);
                c.V0 = 261;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                b.WriteU32(c.S0, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                c.V0 = (uint)(short)b.ReadU16(c.S1 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 4, c.V0);
                prev = c.S0;
                c.S0 = c.S0 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, prev);
                b.WriteU32(c.S0, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                prev = c.S0;
                c.S0 = c.S0 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, prev);
                // V0 is 4 here, both as the stored value and as the cursor step. The add on the
                // next lines is therefore the same 4-byte advance as everywhere else.
                c.V0 = 4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                b.WriteU32(c.S0, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                lhs = c.S0;
                rhs = c.V0;
                c.S0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, lhs, rhs);
                c.V0 = 280;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                b.WriteU32(c.S0, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                c.V0 = (uint)(short)b.ReadU16(c.S1 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 4, c.V0);
                prev = c.S0;
                c.S0 = c.S0 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, prev);
                b.WriteU32(c.S0, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                prev = c.S0;
                c.S0 = c.S0 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, prev);
                c.V0 = 8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                b.WriteU32(c.S0, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                prev = c.S0;
                c.S0 = c.S0 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, prev);
                c.V0 = 268;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                b.WriteU32(c.S0, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                c.V0 = (uint)(short)b.ReadU16(c.S1 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 4, c.V0);
                prev = c.S0;
                c.S0 = c.S0 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, prev);
                b.WriteU32(c.S0, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                prev = c.S0;
                c.S0 = c.S0 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, prev);
                b.WriteU32(c.S0, c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.S0, c.S3);
                prev = c.S0;
                c.S0 = c.S0 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, prev);
                c.V0 = 293;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                b.WriteU32(c.S0, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                c.V0 = (uint)(short)b.ReadU16(c.S1 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 4, c.V0);
                prev = c.S0;
                c.S0 = c.S0 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, prev);
                b.WriteU32(c.S0, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                prev = c.S0;
                c.S0 = c.S0 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, prev);
                b.WriteU32(c.S0, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0, 0);
                prev = c.S0;
                c.S0 = c.S0 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, prev);
                c.V0 = 272;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                b.WriteU32(c.S0, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                c.V0 = (uint)(short)b.ReadU16(c.S1 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 4, c.V0);
                prev = c.S0;
                c.S0 = c.S0 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, prev);
                b.WriteU32(c.S0, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                prev = c.S0;
                c.S0 = c.S0 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, prev);
                b.WriteU32(c.S0, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0, 0);
                prev = c.S0;
                c.S0 = c.S0 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, prev);
                c.V0 = 274;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                b.WriteU32(c.S0, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                c.V0 = (uint)(short)b.ReadU16(c.S1 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 4, c.V0);
                prev = c.S0;
                c.S0 = c.S0 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, prev);
                b.WriteU32(c.S0, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                prev = c.S0;
                c.S0 = c.S0 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, prev);
                b.WriteU32(c.S0, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0, 0);
                prev = c.S0;
                c.S0 = c.S0 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, prev);
                c.V0 = 269;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                b.WriteU32(c.S0, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                c.V0 = (uint)(short)b.ReadU16(c.S1 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 4, c.V0);
                prev = c.S0;
                c.S0 = c.S0 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, prev);
                b.WriteU32(c.S0, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                prev = c.S0;
                c.S0 = c.S0 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, prev);
                // This is the 33rd word of the pass: 11 triples of 3 words. The cursor is left on
                // this word, not past it, until the step at the bottom of the loop or after it.
                b.WriteU32(c.S0, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0, 0);
                // This read is unsigned, unlike the earlier ones. Adding 1 and storing the low 16
                // bits makes 0xFFFF wrap to 0.
                c.V0 = b.ReadU16(c.S1 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 4, c.V0);
                prev = c.A0;
                // A0 was (S2+1)<<16, so the arithmetic shift leaves the new index sign-extended
                // from 16 bits. It is then compared with the count.
                c.A0 = (uint)((int)c.A0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, prev);
                prev = c.V0;
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, prev);
                b.WriteU16(c.S1 + 4, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 4, c.V0);
                // The count is re-read on every pass rather than cached. A change at record+580
                // during a pass, for example by func_80016374, changes how many passes run.
                c.V0 = (uint)(short)b.ReadU16(c.S1 + 580);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 580, c.V0);
                lhs = c.A0;
                rhs = c.V0;
                c.A0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(4, 4, 2, c.A0, lhs, rhs);
                // The loop exits once the new index is no longer below the count. With a count of
                // 2, the passes use index 0 and index 1, then stop.
                if (c.A0 == 0) break;
                // Moves the cursor past the final zero of the pass, so the next pass starts on a
                // fresh word. Each pass therefore takes 132 bytes.
                prev = c.S0;
                c.S0 = c.S0 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, prev);
            }
            // Does the same advance for the last pass, which left the loop through the break
            // before its step.
            prev = c.S0;
            c.S0 = c.S0 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, prev);
        }
        // A0 becomes 0x55555556. The signed 64-bit product of the count and this constant is
        // formed below.
        c.A0 = 1431633920;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.V0 = b.ReadU16(c.S1 + 580);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 580, c.V0);
        prev = c.A0;
        c.A0 = c.A0 | 21846;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 21846, c.A0, prev);
        prev = c.V0;
        // Shifting left and then arithmetic-right 16 sign-extends the unsigned halfword read into
        // V1. The shifted copy left in V0 is used for the sign mask.
        c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, prev);
        prev = c.V0;
        c.V1 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 16, c.V1, prev);
        lhs = c.V1;
        rhs = c.A0;
        // Only the high 32 bits of the product (HI) are used. For a count of 7, the product is
        // 10021590362, so HI is 2. For 10, HI is 3.
        ulong product = (ulong)((long)(int)lhs * (long)(int)rhs);
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 4, c.HI, c.LO, lhs, rhs, true);
        prev = c.V0;
        // V0 becomes 0 for a count of zero or more, and all ones for a negative count. Subtracting
        // it adds 1 to HI when the count is negative. For -3, HI is -2, so the result is -1.
        c.V0 = (uint)((int)c.V0 >> 31);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, prev);
        c.A2 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(6, c.A2, c.HI);
        // Both branches compute HI minus the sign mask, which is the count divided by three
        // rounded toward zero. Only a positive count goes on to the minimum check.
        if ((int)c.V1 <= 0) {
            lhs = c.A2;
            rhs = c.V0;
            c.A0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 6, 2, c.A0, lhs, rhs);
        } else {
            lhs = c.A2;
            rhs = c.V0;
            c.A0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 6, 2, c.A0, lhs, rhs);
            // A positive quotient is kept as it is. For counts 1 and 2 the quotient is 0, so the
            // else branch raises it to 1.
            if ((int)c.A0 > 0) {
                c.V0 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
            } else {
                c.V0 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
                // The earlier move into V0 is overwritten here, so the stored value is 1.
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
        }
        // The trailer written below is tag 13 followed by the computed value. With no passes, it
        // starts at the original output address.
        c.V0 = 13;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        b.WriteU32(c.S0, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
        prev = c.S0;
        c.S0 = c.S0 + 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, prev);
        prev = c.S0;
        // V0 is the return value: the address just past the trailer's value word. The next append
        // can start there.
        c.V0 = c.S0 + 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 4, c.V0, prev);
        b.WriteU32(c.S0, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0, c.A0);
        // Restores the saved registers from the offsets they were stored at in the prologue. The
        // frame is then released by adding back the same 40 bytes.
        c.RA = b.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32, c.RA);
        c.S3 = b.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
        c.S2 = b.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = b.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = b.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        prev = c.SP;
        c.SP = c.SP + 40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, prev);
    }
}
