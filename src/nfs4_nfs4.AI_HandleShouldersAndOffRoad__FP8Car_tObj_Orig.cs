/*
 * Adjusts three signed 32-bit score words stored one after another at 0x80110000 - 0x26C0 (+0, +4,
 * +8). They belong to the position just below the car's position value at +0x6C4, to that position
 * itself, and to the position just above it. The limits come from a 32-byte record chosen by the
 * car's halfword at +0x8, in a table whose base pointer is read from 0x80140000 - 0x254C. The
 * record byte at +0x1D packs two nibbles, high h and low l, giving the allowed range 6 - h through
 * l + 7. A position exactly on a limit gets a delta chosen from car flags, plus 0xFF9C0000 more
 * when a clearance value falls below the car's word at +0x134, while a position strictly beyond
 * the range gets 0xFC180000 added. Edge blocks run first and the beyond blocks last, and each
 * block rereads the table base and position from memory.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AI_HandleShouldersAndOffRoad__FP8Car_tObj_Orig(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is not a PSMemory; every read and write below
        // goes through b.
        var b = (PSMemory)m;
        // A3 holds the car pointer for the whole method, because A0 is reused below for record
        // bytes and positions.
        c.A3 = c.A0;
        // When Pgxp.CpuTracking is on, each step is mirrored to PgxpCpu using MIPS register
        // numbers (2 = v0, 3 = v1, 4 = a0, 5 = a1, 6 = a2, 7 = a3, 8 = t0, 9 = t1, 10 = t2, 11 =
        // t3), so each tracking call must name the register its line writes.
        if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 4, c.A3); }
        // T1 becomes the signed delta that the three edge blocks add to a score. It starts from
        // this upper half and is finished in the branches below.
        c.T1 = 0xFFFB0000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(9, c.T1); }
        // Bit 0x10 of the car's word at +0x260 chooses which delta family applies.
        c.V0 = b.ReadU32(c.A3 + 0x260);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A3 + 0x260, c.V0); }
        // T2 is the signed table index. The halfword is sign-extended, so 0xFFFF becomes
        // 0xFFFFFFFF (-1). Shifting left by 5 later turns the index into a byte offset of 32 bytes
        // per record.
        c.T2 = (uint)(short)b.ReadU16(c.A3 + 0x8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(10, c.A3 + 0x8, c.T2); }
        var s = c.V0;
        c.V0 = c.V0 & 0x10;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 0x10, c.V0, s); }
        // Bit clear: T1 = 0xFFFB0000 | 0x199A = 0xFFFB199A, which is -321126 as a signed int.
        if (c.V0 == 0)
        {
            var t = c.T1;
            c.T1 = c.T1 | 0x199A;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(9, 9, 0x199A, c.T1, t); }
        }
        else
        {
            // Bit set: T1 briefly holds 0xFFFB199A, then is replaced with 0xFFDA0000 (-2490368)
            // once the pointer below is loaded.
            var t2 = c.T1;
            c.T1 = c.T1 | 0x199A;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(9, 9, 0x199A, c.T1, t2); }
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // V1 is a pointer word stored at 0x80110000 - 0x26B0, 0x10 bytes past the first score
            // word. When it is zero, the delta stays 0xFFDA0000.
            c.V1 = b.ReadU32(c.V0 - 0x26B0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 - 0x26B0, c.V1); }
            c.T1 = 0xFFDA0000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(9, c.T1); }
            if (c.V1 != 0)
            {
                // Bit 0 of the pointed-to object's word at +0x260 gates the last override. When
                // that bit is clear, only V0 is loaded and T1 keeps 0xFFDA0000.
                c.V0 = b.ReadU32(c.V1 + 0x260);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 0x260, c.V0); }
                var d = c.V0;
                c.V0 = c.V0 & 0x1;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 0x1, c.V0, d); }
                if (c.V0 == 0)
                {
                    c.V0 = 0x80000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                }
                else
                {
                    // V0 becomes 0x80000 | 0xE38E = 0x8E38E (583566), the threshold compared
                    // against the object's word at +0x568.
                    c.V0 = 0x80000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    c.V1 = b.ReadU32(c.V1 + 0x568);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 0x568, c.V1); }
                    var f = c.V0;
                    c.V0 = c.V0 | 0xE38E;
                    if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 0xE38E, c.V0, f); }
                    var g = c.V0;
                    var h = c.V1;
                    // This is a signed compare, so the override applies only when 0x8E38E < the
                    // +0x568 word. For example, 0x90000 qualifies but 0x8E38E itself does not, and
                    // neither does any negative value.
                    c.V0 = (uint)((int)g < (int)h ? 1u : 0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, g, h); }
                    if (c.V0 != 0)
                    {
                        var j = c.T2;
                        c.V0 = c.T2 << 5;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 10, 5, c.V0, j); }
                        // Only on this path does the delta become positive: T1 = 0x50000 (327680),
                        // so the edge blocks raise the scores instead of lowering them.
                        c.T1 = 0x50000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(9, c.T1); }
                    }
                }
            }
        }
        // From here on, V0 must hold T2 * 32 on entry to each block, and every path through a
        // block restores it before the next block adds the table base.
        var k = c.T2;
        c.V0 = c.T2 << 5;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 10, 5, c.V0, k); }

        // T0 is the table base read from the word at 0x80140000 - 0x254C. A record's address is
        // base + T2 * 32, so index 3 gives base + 0x60.
        c.T0 = 0x80140000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(8, c.T0); }
        c.T0 = b.ReadU32(c.T0 - 0x254C);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.T0 - 0x254C, c.T0); }
        // This is the car's position value. This block tests position - 1 against the two limits.
        c.V1 = b.ReadU32(c.A3 + 0x6C4);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A3 + 0x6C4, c.V1); }
        var add1 = c.V0;
        var and2 = c.T0;
        c.V0 = add1 + and2;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 8, c.V0, add1, and2); }
        var cue = c.V1;
        c.A1 = c.V1 - 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 3, -1, c.A1, cue); }
        // Byte +0x1D is zero-extended, so each nibble is 0 to 15. The low limit is 6 - (byte >>
        // 4), in the range -9 to 6, and the high limit is (byte & 0xF) + 7, in the range 7 to 22.
        // For 0x23 the range is 4 through 10.
        c.A0 = b.ReadU8(c.V0 + 0x1D);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
        c.V0 = 0x6;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        var dir1 = c.A0;
        c.V1 = c.A0 >> 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 4, 4, c.V1, dir1); }
        var sub6 = c.V0;
        var sub7 = c.V1;
        c.V0 = sub6 - sub7;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, sub6, sub7); }
        var nearPrev = true;
        // nearPrev is true when position - 1 equals either limit exactly. With byte 0x23, position
        // 5 matches the low limit 4 and position 11 matches the high limit 10.
        if (c.A1 == c.V0)
        {
            var and3 = c.A0;
            c.V0 = c.A0 & 0xF;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, 0xF, c.V0, and3); }
        }
        else
        {
            var and4 = c.A0;
            c.V0 = c.A0 & 0xF;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, 0xF, c.V0, and4); }
            var addiu8 = c.V0;
            c.V0 = c.V0 + 7;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 7, c.V0, addiu8); }
            // The equality works on raw 32-bit values, so a negative position - 1 still matches a
            // negative low limit such as 6 - 15 = 0xFFFFFFF7.
            nearPrev = c.A1 == c.V0;
            var i1 = c.T2;
            c.V0 = c.T2 << 5;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 10, 5, c.V0, i1); }
        }
        // Edge handling for score word 0: add the delta T1, then add a further 0xFF9C0000
        // (-6553600) if the low-side clearance is below the car's threshold.
        if (nearPrev)
        {
            c.A1 = 0x80110000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            c.V0 = b.ReadU32(c.A1 - 0x26C0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1 - 0x26C0, c.V0); }
            var lhs9 = c.V0;
            var rhs10 = c.T1;
            // A2 keeps the sum that gets stored, so a later penalty is added on top of the delta
            // rather than to the old value.
            c.A2 = lhs9 + rhs10;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 2, 9, c.A2, lhs9, rhs10); }
            b.WriteU32(c.A1 - 0x26C0, c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.A1 - 0x26C0, c.A2); }
            // Here the record address is rebuilt from the car's halfword at +0x8 instead of from
            // T2.
            c.V0 = (uint)(short)b.ReadU16(c.A3 + 0x8);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A3 + 0x8, c.V0); }
            var sll11 = c.V0;
            c.V0 = c.V0 << 5;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, sll11); }
            var lhs12 = c.V0;
            var rhs13 = c.T0;
            c.V0 = lhs12 + rhs13;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 8, c.V0, lhs12, rhs13); }
            // Low-side clearance = (signed halfword +0x18 << 8) - ((byte +0x1E << 15) * (byte
            // +0x1D >> 4)). For example, +0x18 = 1000, +0x1E = 2 and a high nibble of 3 give
            // 256000 - 196608 = 59392.
            c.A0 = b.ReadU8(c.V0 + 0x1E);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
            c.V1 = b.ReadU8(c.V0 + 0x1D);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            var sll14 = c.A0;
            c.A0 = c.A0 << 15;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 15, c.A0, sll14); }
            var srl15 = c.V1;
            c.V1 = c.V1 >> 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 4, c.V1, srl15); }
            var mult16 = c.A0;
            var mult17 = c.V1;
            // The product is a signed 64-bit multiply, but only its low 32 bits in LO feed the
            // subtraction. HI is written because the multiply sets both.
            var p16 = (long)(int)mult16 * (int)mult17;
            c.LO = (uint)p16;
            c.HI = (uint)(p16 >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 3, c.HI, c.LO, mult16, mult17, true); }
            // The address is computed from the record pointer still held in V0 before V0 is
            // overwritten with the halfword.
            c.V0 = (uint)(short)b.ReadU16(c.V0 + 0x18);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0 + 0x18, c.V0); }
            var sll18 = c.V0;
            c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, sll18); }
            // The car's word at +0x134 is the signed threshold the clearance is compared against.
            c.V1 = b.ReadU32(c.A3 + 0x134);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A3 + 0x134, c.V1); }
            c.T3 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(11, c.T3, c.LO); }
            var sub19 = c.V0;
            var sub20 = c.T3;
            c.V0 = sub19 - sub20;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 11, c.V0, sub19, sub20); }
            var sub21 = c.V0;
            var sub22 = c.V1;
            // This is a signed compare, so a clearance below the threshold triggers the extra
            // subtraction. For example, 59392 < 60000 does, and 59392 against 59392 does not.
            c.V0 = (uint)((int)sub21 < (int)sub22 ? 1u : 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, sub21, sub22); }
            if (c.V0 == 0)
            {
                // V0 receives 0xFF9C0000 on both paths, but only the taken path adds it.
                c.V0 = 0xFF9C0000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            }
            else
            {
                c.V0 = 0xFF9C0000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                var lhs23 = c.A2;
                var rhs24 = c.V0;
                c.V0 = lhs23 + rhs24;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 6, 2, c.V0, lhs23, rhs24); }
                // This overwrites the value stored above, so word 0 ends as old + T1 + 0xFF9C0000.
                b.WriteU32(c.A1 - 0x26C0, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1 - 0x26C0, c.V0); }
            }
            var i2 = c.T2;
            // V0 = T2 * 32 and T0 = table base are restored because this block overwrote both and
            // the next block needs them.
            c.V0 = c.T2 << 5;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 10, 5, c.V0, i2); }
            c.T0 = 0x80140000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(8, c.T0); }
            c.T0 = b.ReadU32(c.T0 - 0x254C);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.T0 - 0x254C, c.T0); }
        }

        // The same limit test is applied to position + 1, and it feeds score word 2 at +8.
        c.V1 = b.ReadU32(c.A3 + 0x6C4);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A3 + 0x6C4, c.V1); }
        var add25 = c.V0;
        var and26 = c.T0;
        c.V0 = add25 + and26;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 8, c.V0, add25, and26); }
        var addiu27 = c.V1;
        c.A1 = c.V1 + 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 3, 1, c.A1, addiu27); }
        c.A0 = b.ReadU8(c.V0 + 0x1D);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
        c.V0 = 0x6;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        var dir28 = c.A0;
        c.V1 = c.A0 >> 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 4, 4, c.V1, dir28); }
        var sub29 = c.V0;
        var sub30 = c.V1;
        c.V0 = sub29 - sub30;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, sub29, sub30); }
        var nearNext = true;
        if (c.A1 == c.V0)
        {
            var and31 = c.A0;
            c.V0 = c.A0 & 0xF;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, 0xF, c.V0, and31); }
        }
        else
        {
            var and31b = c.A0;
            c.V0 = c.A0 & 0xF;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, 0xF, c.V0, and31b); }
            var addiu32 = c.V0;
            c.V0 = c.V0 + 7;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 7, c.V0, addiu32); }
            nearNext = c.A1 == c.V0;
            var i3 = c.T2;
            c.V0 = c.T2 << 5;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 10, 5, c.V0, i3); }
        }
        // Edge handling for word 2 mirrors word 0 but uses the high side: byte +0x1F, the low
        // nibble of +0x1D, and halfword +0x1A.
        if (nearNext)
        {
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            var a33 = c.V0;
            // A1 holds the score base so that both writes below can address word 2 as A1 + 8.
            c.A1 = c.V0 - 0x26C0;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 2, -0x26C0, c.A1, a33); }
            c.V0 = b.ReadU32(c.A1 + 0x8);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1 + 0x8, c.V0); }
            var lhs34 = c.V0;
            var rhs35 = c.T1;
            c.A2 = lhs34 + rhs35;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 2, 9, c.A2, lhs34, rhs35); }
            b.WriteU32(c.A1 + 0x8, c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.A1 + 0x8, c.A2); }
            c.V0 = (uint)(short)b.ReadU16(c.A3 + 0x8);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A3 + 0x8, c.V0); }
            var sll36 = c.V0;
            c.V0 = c.V0 << 5;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, sll36); }
            var lhs37 = c.V0;
            var rhs38 = c.T0;
            c.V0 = lhs37 + rhs38;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 8, c.V0, lhs37, rhs38); }
            // High-side clearance = (halfword +0x1A << 8) - ((byte +0x1F << 15) * (byte +0x1D &
            // 0xF)). With +0x1A = 500, +0x1F = 1 and a low nibble of 3, it is 128000 - 98304 =
            // 29696.
            c.A0 = b.ReadU8(c.V0 + 0x1F);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
            c.V1 = b.ReadU8(c.V0 + 0x1D);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            var sll39 = c.A0;
            c.A0 = c.A0 << 15;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 15, c.A0, sll39); }
            var andi40 = c.V1;
            c.V1 = c.V1 & 0xF;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, 0xF, c.V1, andi40); }
            var mult41 = c.A0;
            var mult42 = c.V1;
            var p42 = (long)(int)mult41 * (int)mult42;
            c.LO = (uint)p42;
            c.HI = (uint)(p42 >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 3, c.HI, c.LO, mult41, mult42, true); }
            c.V0 = (uint)(short)b.ReadU16(c.V0 + 0x1A);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0 + 0x1A, c.V0); }
            var sll43 = c.V0;
            c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, sll43); }
            c.V1 = b.ReadU32(c.A3 + 0x134);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A3 + 0x134, c.V1); }
            c.T3 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(11, c.T3, c.LO); }
            var sub44 = c.V0;
            var sub45 = c.T3;
            c.V0 = sub44 - sub45;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 11, c.V0, sub44, sub45); }
            var sub46 = c.V0;
            var sub47 = c.V1;
            c.V0 = (uint)((int)sub46 < (int)sub47 ? 1u : 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, sub46, sub47); }
            if (c.V0 == 0)
            {
                c.V0 = 0xFF9C0000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            }
            else
            {
                c.V0 = 0xFF9C0000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                var lhs48 = c.A2;
                var rhs49 = c.V0;
                c.V0 = lhs48 + rhs49;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 6, 2, c.V0, lhs48, rhs49); }
                b.WriteU32(c.A1 + 0x8, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1 + 0x8, c.V0); }
            }
            var i4 = c.T2;
            c.V0 = c.T2 << 5;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 10, 5, c.V0, i4); }
        }

        // The table base is kept in A2 from here on, because the clearance tests later in this
        // block use A2 and T0 is not reloaded.
        c.A2 = 0x80140000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
        c.A2 = b.ReadU32(c.A2 - 0x254C);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.A2 - 0x254C, c.A2); }
        // Now the position itself is tested. It sits in A0 and the record byte sits in A1, which
        // swaps the register roles used by the blocks above.
        c.A0 = b.ReadU32(c.A3 + 0x6C4);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A3 + 0x6C4, c.A0); }
        var add50 = c.V0;
        var add51 = c.A2;
        c.V0 = add50 + add51;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 6, c.V0, add50, add51); }
        c.A1 = b.ReadU8(c.V0 + 0x1D);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
        c.V0 = 0x6;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        var dir52 = c.A1;
        c.V1 = c.A1 >> 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 5, 4, c.V1, dir52); }
        var sub53 = c.V0;
        var sub54 = c.V1;
        c.V0 = sub53 - sub54;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, sub53, sub54); }
        var onEdge = true;
        // onEdge is true when the position equals either limit exactly.
        if (c.A0 == c.V0)
        {
            var and55 = c.A1;
            c.V0 = c.A1 & 0xF;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 5, 0xF, c.V0, and55); }
        }
        else
        {
            var and55b = c.A1;
            c.V0 = c.A1 & 0xF;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 5, 0xF, c.V0, and55b); }
            var addiu56 = c.V0;
            c.V0 = c.V0 + 7;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 7, c.V0, addiu56); }
            onEdge = c.A0 == c.V0;
        }
        // Edge handling for word 1 at +4: add T1, then choose which side's clearance to test from
        // the position.
        if (onEdge)
        {
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            var a57 = c.V0;
            c.V0 = c.V0 - 0x26C0;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -0x26C0, c.V0, a57); }
            c.V1 = b.ReadU32(c.V0 + 0x4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 0x4, c.V1); }
            var lhs58 = c.V1;
            var rhs59 = c.T1;
            c.V1 = lhs58 + rhs59;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 9, c.V1, lhs58, rhs59); }
            b.WriteU32(c.V0 + 0x4, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 + 0x4, c.V1); }
            c.V0 = b.ReadU32(c.A3 + 0x6C4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A3 + 0x6C4, c.V0); }
            var p60 = c.V0;
            // Positions below 7 use the low-side test, and positions of 7 or more use the
            // high-side test. A1 = (position < 7) ^ 1 is 1 only for the high side.
            c.V0 = (uint)((int)c.V0 < 7 ? 1u : 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 7, c.V0, p60); }
            var penalty = false;
            if (c.V0 == 0)
            {
                // V0 is 0 here, so A1 = 1 and the high-side test after this branch runs.
                var s61 = c.V0;
                c.A1 = c.V0 ^ 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(5, 2, 0x1, c.A1, s61); }
            }
            else
            {
                // V0 is 1 here, so A1 = 0 and the high-side test after this branch is skipped.
                var t61 = c.V0;
                c.A1 = c.V0 ^ 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(5, 2, 0x1, c.A1, t61); }
                c.V0 = (uint)(short)b.ReadU16(c.A3 + 0x8);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A3 + 0x8, c.V0); }
                var sll62 = c.V0;
                c.V0 = c.V0 << 5;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, sll62); }
                var lhs63 = c.V0;
                var rhs64 = c.A2;
                c.V0 = lhs63 + rhs64;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 6, c.V0, lhs63, rhs64); }
                c.A0 = b.ReadU8(c.V0 + 0x1E);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
                c.V1 = b.ReadU8(c.V0 + 0x1D);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                var sll65 = c.A0;
                c.A0 = c.A0 << 15;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 15, c.A0, sll65); }
                var srl66 = c.V1;
                c.V1 = c.V1 >> 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 4, c.V1, srl66); }
                var mult67 = c.A0;
                var mult68 = c.V1;
                var p66 = (long)(int)mult67 * (int)mult68;
                c.LO = (uint)p66;
                c.HI = (uint)(p66 >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 3, c.HI, c.LO, mult67, mult68, true); }
                c.V0 = (uint)(short)b.ReadU16(c.V0 + 0x18);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0 + 0x18, c.V0); }
                var sll69 = c.V0;
                c.V0 = c.V0 << 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, sll69); }
                c.V1 = b.ReadU32(c.A3 + 0x134);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A3 + 0x134, c.V1); }
                c.T3 = c.LO;
                if (Pgxp.CpuTracking) { PgxpCpu.Mflo(11, c.T3, c.LO); }
                var sub70 = c.V0;
                var sub71 = c.T3;
                c.V0 = sub70 - sub71;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 11, c.V0, sub70, sub71); }
                var sub72 = c.V0;
                var sub73 = c.V1;
                c.V0 = (uint)((int)sub72 < (int)sub73 ? 1u : 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, sub72, sub73); }
                // penalty records the low-side result. V0 is then set to the score address's upper
                // half for the penalty step.
                penalty = c.V0 != 0;
                c.V0 = 0x80110000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            }
            // This runs only for positions of 7 or more, since A1 is 0 for lower positions and
            // penalty starts false.
            if (!penalty && c.A1 != 0)
            {
                c.V0 = (uint)(short)b.ReadU16(c.A3 + 0x8);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A3 + 0x8, c.V0); }
                var sll75 = c.V0;
                c.V0 = c.V0 << 5;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, sll75); }
                var lhs76 = c.V0;
                var rhs77 = c.A2;
                c.V0 = lhs76 + rhs77;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 6, c.V0, lhs76, rhs77); }
                c.A0 = b.ReadU8(c.V0 + 0x1F);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
                c.V1 = b.ReadU8(c.V0 + 0x1D);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                var sll78 = c.A0;
                c.A0 = c.A0 << 15;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 15, c.A0, sll78); }
                var andi79 = c.V1;
                c.V1 = c.V1 & 0xF;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, 0xF, c.V1, andi79); }
                var mult80 = c.A0;
                var mult81 = c.V1;
                var p79 = (long)(int)mult80 * (int)mult81;
                c.LO = (uint)p79;
                c.HI = (uint)(p79 >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 3, c.HI, c.LO, mult80, mult81, true); }
                c.V0 = (uint)(short)b.ReadU16(c.V0 + 0x1A);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0 + 0x1A, c.V0); }
                var sll82 = c.V0;
                c.V0 = c.V0 << 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, sll82); }
                c.V1 = b.ReadU32(c.A3 + 0x134);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A3 + 0x134, c.V1); }
                c.T3 = c.LO;
                if (Pgxp.CpuTracking) { PgxpCpu.Mflo(11, c.T3, c.LO); }
                var sub83 = c.V0;
                var sub84 = c.T3;
                c.V0 = sub83 - sub84;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 11, c.V0, sub83, sub84); }
                var sub85 = c.V0;
                var sub86 = c.V1;
                c.V0 = (uint)((int)sub85 < (int)sub86 ? 1u : 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, sub85, sub86); }
                penalty = c.V0 != 0;
                c.V0 = 0x80110000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            }
            // V0 holds 0x80110000 on every path into here, set by whichever side test ran.
            if (penalty)
            {
                var a87 = c.V0;
                c.V0 = c.V0 - 0x26C0;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -0x26C0, c.V0, a87); }
                // Word 1 is reread from memory, so the penalty adds to the value that already
                // includes T1.
                c.V1 = b.ReadU32(c.V0 + 0x4);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 0x4, c.V1); }
                c.A0 = 0xFF9C0000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                var lhs88 = c.V1;
                var rhs88 = c.A0;
                c.V1 = lhs88 + rhs88;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 4, c.V1, lhs88, rhs88); }
                b.WriteU32(c.V0 + 0x4, c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 + 0x4, c.V1); }
            }
        }

        // From here on, positions strictly beyond the range are handled. Each hit adds 0xFC180000,
        // which is -65536000.
        c.V1 = 0x80140000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        c.V1 = b.ReadU32(c.V1 - 0x254C);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 0x254C, c.V1); }
        var i5 = c.T2;
        c.V0 = c.T2 << 5;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 10, 5, c.V0, i5); }
        var add89 = c.V0;
        var add90 = c.V1;
        c.V0 = add89 + add90;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, add89, add90); }
        c.V1 = b.ReadU32(c.A3 + 0x6C4);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A3 + 0x6C4, c.V1); }
        c.A0 = b.ReadU8(c.V0 + 0x1D);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
        c.V0 = 0x6;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        var add91 = c.V1;
        // Position - 1 goes into A1 and is compared against both limits with signed ordering.
        c.A1 = c.V1 - 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 3, -1, c.A1, add91); }
        var dir92 = c.A0;
        c.V1 = c.A0 >> 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 4, 4, c.V1, dir92); }
        var sub93 = c.V0;
        var sub94 = c.V1;
        c.V0 = sub93 - sub94;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, sub93, sub94); }
        var sub95 = c.A1;
        var sub96 = c.V0;
        // This tests whether position - 1 < low limit, signed. With byte 0x23 and position 4, the
        // value 3 is below 4, so it is outside.
        c.V0 = (uint)((int)sub95 < (int)sub96 ? 1u : 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 5, 2, c.V0, sub95, sub96); }
        var outsidePrev = true;
        // Below the low limit needs no second test; this branch only gives V0 the score address's
        // upper half.
        if (c.V0 != 0)
        {
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        }
        else
        {
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            var and97 = c.A0;
            c.V0 = c.A0 & 0xF;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, 0xF, c.V0, and97); }
            var addiu98 = c.V0;
            c.V0 = c.V0 + 7;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 7, c.V0, addiu98); }
            // Otherwise the value is outside when (byte & 0xF) + 7 < position - 1, signed. With
            // byte 0x23, a value of 11 is outside and 10 is not.
            var sub99 = c.V0;
            var sub100 = c.A1;
            c.V0 = (uint)((int)sub99 < (int)sub100 ? 1u : 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 5, c.V0, sub99, sub100); }
            outsidePrev = c.V0 != 0;
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        }
        if (outsidePrev)
        {
            // V0 is 0x80110000 from either branch above, so this addresses word 0.
            c.V1 = b.ReadU32(c.V0 - 0x26C0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 - 0x26C0, c.V1); }
            c.A0 = 0xFC180000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            var lhs101 = c.V1;
            var rhs101 = c.A0;
            // Word 0 drops by 0x3E80000 as a 32-bit sum.
            c.V1 = lhs101 + rhs101;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 4, c.V1, lhs101, rhs101); }
            b.WriteU32(c.V0 - 0x26C0, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 - 0x26C0, c.V1); }
        }

        var i6 = c.T2;
        c.V0 = c.T2 << 5;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 10, 5, c.V0, i6); }
        c.V1 = 0x80140000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        c.V1 = b.ReadU32(c.V1 - 0x254C);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 0x254C, c.V1); }
        // The same outside test is applied to the position itself, with A0 holding the position
        // and A1 holding the record byte.
        c.A0 = b.ReadU32(c.A3 + 0x6C4);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A3 + 0x6C4, c.A0); }
        var add102 = c.V0;
        var add103 = c.V1;
        c.V0 = add102 + add103;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, add102, add103); }
        c.A1 = b.ReadU8(c.V0 + 0x1D);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
        c.V0 = 0x6;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        var dir104 = c.A1;
        c.V1 = c.A1 >> 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 5, 4, c.V1, dir104); }
        var sub105 = c.V0;
        var sub106 = c.V1;
        c.V0 = sub105 - sub106;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, sub105, sub106); }
        var sub107 = c.A0;
        var sub108 = c.V0;
        // These tests use signed ordering, so a low limit of 6 - 15 = 0xFFFFFFF7 acts as -9 rather
        // than as a large unsigned value.
        c.V0 = (uint)((int)sub107 < (int)sub108 ? 1u : 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 2, c.V0, sub107, sub108); }
        var outsideCurrent = true;
        if (c.V0 != 0)
        {
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        }
        else
        {
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            var and109 = c.A1;
            c.V0 = c.A1 & 0xF;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 5, 0xF, c.V0, and109); }
            var addiu110 = c.V0;
            c.V0 = c.V0 + 7;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 7, c.V0, addiu110); }
            var sub111 = c.V0;
            var sub112 = c.A0;
            c.V0 = (uint)((int)sub111 < (int)sub112 ? 1u : 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 4, c.V0, sub111, sub112); }
            outsideCurrent = c.V0 != 0;
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        }
        // Word 1 at +4 gets the same off-range subtraction.
        if (outsideCurrent)
        {
            var a113 = c.V0;
            c.V0 = c.V0 - 0x26C0;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -0x26C0, c.V0, a113); }
            c.V1 = b.ReadU32(c.V0 + 0x4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 0x4, c.V1); }
            c.A0 = 0xFC180000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            var lhs114 = c.V1;
            var rhs114 = c.A0;
            c.V1 = lhs114 + rhs114;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 4, c.V1, lhs114, rhs114); }
            b.WriteU32(c.V0 + 0x4, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 + 0x4, c.V1); }
        }

        // The last block repeats the outside test for position + 1 and applies it to word 2 at +8.
        c.V1 = 0x80140000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        c.V1 = b.ReadU32(c.V1 - 0x254C);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 0x254C, c.V1); }
        var i7 = c.T2;
        c.V0 = c.T2 << 5;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 10, 5, c.V0, i7); }
        var add115 = c.V0;
        var add116 = c.V1;
        c.V0 = add115 + add116;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, add115, add116); }
        c.V1 = b.ReadU32(c.A3 + 0x6C4);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A3 + 0x6C4, c.V1); }
        c.A0 = b.ReadU8(c.V0 + 0x1D);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
        c.V0 = 0x6;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        var add117 = c.V1;
        // Position + 1 goes into A1.
        c.A1 = c.V1 + 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 3, 1, c.A1, add117); }
        var dir118 = c.A0;
        c.V1 = c.A0 >> 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 4, 4, c.V1, dir118); }
        var sub119 = c.V0;
        var sub120 = c.V1;
        c.V0 = sub119 - sub120;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, sub119, sub120); }
        var sub121 = c.A1;
        var sub122 = c.V0;
        c.V0 = (uint)((int)sub121 < (int)sub122 ? 1u : 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 5, 2, c.V0, sub121, sub122); }
        var outsideNext = true;
        if (c.V0 != 0)
        {
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        }
        else
        {
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            var and123 = c.A0;
            c.V0 = c.A0 & 0xF;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, 0xF, c.V0, and123); }
            var addiu124 = c.V0;
            c.V0 = c.V0 + 7;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 7, c.V0, addiu124); }
            var sub125 = c.V0;
            var sub126 = c.A1;
            c.V0 = (uint)((int)sub125 < (int)sub126 ? 1u : 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 5, c.V0, sub125, sub126); }
            outsideNext = c.V0 != 0;
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        }
        // Both outside comparisons exclude the limits themselves. With the same record and
        // position, a position on a limit gets only the edge adjustments above, never this one.
        if (outsideNext)
        {
            var a127 = c.V0;
            c.V0 = c.V0 - 0x26C0;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -0x26C0, c.V0, a127); }
            c.V1 = b.ReadU32(c.V0 + 0x8);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 0x8, c.V1); }
            c.A0 = 0xFC180000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            var lhs128 = c.V1;
            var rhs128 = c.A0;
            c.V1 = lhs128 + rhs128;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 4, c.V1, lhs128, rhs128); }
            b.WriteU32(c.V0 + 0x8, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 + 0x8, c.V1); }
        }
    }
}
