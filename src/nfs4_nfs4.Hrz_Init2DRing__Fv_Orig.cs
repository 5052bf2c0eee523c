/*
 * Fills several tables in emulated memory by running a MIPS routine against a CpuContext register
 * file and a PSMemory view, and mirrors each step to PgxpCpu when tracking is on. The first stage
 * writes 17 eight-byte entries from fixedsin and fixedcos results scaled by fixedmult. The second
 * picks 16 word pointers through a byte-indexed lookup and keeps a byte difference from each
 * pointed record. The third turns those differences into 16.16 ratios of the largest one. The
 * fourth builds two 17-entry byte ramps between pairs of 4-byte values, then Hrz_InitSky__Fv runs
 * and one word is copied out; each stage reads what the one before it left in registers, the
 * 96-byte frame or fixed addresses.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Keeps the MIPS calling convention by hand: S0, S1 and RA are saved at SP+80, SP+84 and SP+88
    /// and restored before SP is released. SP+16..SP+79 serve as a 16-word scratch array, later
    /// reused for two 4-byte values at SP+16 and SP+24 and three step bytes at SP+32..34.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Hrz_Init2DRing__Fv_Orig(CpuContext c, IMemory m)
    {
        var b = (PSMemory)m;
        uint sp0 = c.SP;
        c.SP -= 96u;
        // Each Pgxp.CpuTracking line repeats the step before it for PgxpCpu using MIPS register
        // numbers (29 is SP, 17 is S1, 31 is RA, 2 is V0). Byte and unaligned accesses invalidate
        // the tracked register or memory instead.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -96, c.SP, sp0);
        b.WriteU32(c.SP + 84u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 84u, c.S1);
        // S1 is the index i of the first loop and is reset to 0 before each later loop that reuses
        // it.
        c.S1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        b.WriteU32(c.SP + 88u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 88u, c.RA);
        b.WriteU32(c.SP + 80u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 80u, c.S0);
    // The exit test comes after the increment and checks i < 17, so i runs 0..16 and 17 entries
    // are written.
    for (;;)
    {
        // Every loop polls interrupts once per pass so pending interrupts are serviced during the
        // long table fills.
        Interrupts.Poll(c, m);
        // Double dereference: the base value is the word at offset 4 of the structure whose
        // address sits at GP+4916.
        c.V0 = b.ReadU32(c.GP + 4916u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 4916u, c.V0);
        c.V0 = b.ReadU32(c.V0 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4u, c.V0);
        uint v1_218 = c.S1;
        // The argument is base + i*4096, for example base + 8192 at i = 2. It is kept in S0
        // because S0 is callee-saved and must survive the calls.
        c.S0 = c.S1 << 12;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 17, 12, c.S0, v1_218);
        uint t0_1232 = c.S0;
        uint t2_532 = c.V0;
        c.S0 = t0_1232 + t2_532;
        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, t0_1232, t2_532);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        // RA is loaded with the address following the call so callees see the same return address
        // the machine code would give them.
        c.RA = 0x800D0B10u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        fixedsin(c, m);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
        // fixedmult takes the fixedsin result in A0 and the constant 0x7D00 in A1 and returns its
        // result in V0.
        c.A1 = 0x7D00u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 0x800D0B1Cu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        fixedmult(c, m);
        // A0 gets the argument back for fixedcos before S0 is reused for the entry offset.
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.V1 = b.ReadU32(c.GP + 4924u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 4924u, c.V1);
        // The entry offset is i*8, so entries are 8 bytes apart; at i = 2 the entry starts at
        // table+16.
        uint v1_222 = c.S1;
        c.S0 = c.S1 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 17, 3, c.S0, v1_222);
        uint t0_1233 = c.S0;
        uint t2_535 = c.V1;
        c.V1 = t0_1233 + t2_535;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 16, 3, c.V1, t0_1233, t2_535);
        // Halfword +0 gets the scaled fixedsin result truncated to 16 bits and +2 is zeroed; +6 is
        // not written here.
        b.WriteU16(c.V1, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1, c.V0);
        b.WriteU16(c.V1 + 2u, (ushort)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + 2u, 0U);
        c.RA = 0x800D0B38u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        fixedcos(c, m);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
        c.A1 = 0x7D00u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 0x800D0B44u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        fixedmult(c, m);
        // The table base is reloaded from GP+4924 because V1 is not preserved across the calls.
        c.V1 = b.ReadU32(c.GP + 4924u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 4924u, c.V1);
        uint v0_1427 = c.S1;
        // S1 is advanced before the store, but S0 still holds the old i*8, so the fixedcos result
        // lands at +4 of the same entry.
        c.S1 = c.S1 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, v0_1427);
        uint v0_1431 = c.S0;
        uint v1_232 = c.V1;
        c.S0 = v0_1431 + v1_232;
        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 3, c.S0, v0_1431, v1_232);
        b.WriteU16(c.S0 + 4u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 4u, c.V0);
        uint v0_1443 = c.S1;
        c.V0 = ((int)c.S1 < 17) ? 1U : 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 17, c.V0, v0_1443);
        if (c.V0 == 0u) break;
        // A2 = 1 is set on both exits. It becomes the starting maximum for the second loop, so the
        // later divisor is at least 1.
        c.A2 = 0x1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
    }
        c.A2 = 0x1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.S1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint v1_242 = c.V0;
        // T0 points to a table of eight words indexed by the low 3 bits of a selector byte.
        c.T0 = c.V0 + 5608u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, 5608, c.T0, v1_242);
        c.A3 = b.ReadU32(c.GP + 4916u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.GP + 4916u, c.A3);
        uint sp2 = c.SP;
        // A1 walks the stack array of differences and A0 walks a 16-word output at 0x80121AA4.
        c.A1 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, sp2);
        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint v1_251 = c.V0;
        c.A0 = c.V0 + 6820u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 6820, c.A0, v1_251);
    // The test runs before the body, so exactly 16 pointers are chosen (i = 0..15).
    for (;;)
    {
        Interrupts.Poll(c, m);
        uint v0_1486 = c.S1;
        c.V0 = ((int)c.S1 < 16) ? 1U : 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 16, c.V0, v0_1486);
        if (c.V0 == 0u)
        {
            uint a3_1501 = c.A3;
            uint v1_260 = c.S1;
            c.V0 = a3_1501 + v1_260;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 17, c.V0, a3_1501, v1_260);
            break;
        }
        uint a3_1508 = c.A3;
        uint v1_264 = c.S1;
        c.V0 = a3_1508 + v1_264;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 17, c.V0, a3_1508, v1_264);
        // The selector byte is at structure+32+i. For example, byte 0x0B keeps 3, which scales to
        // offset 12 and picks the word at T0+12.
        c.V0 = b.ReadU8(c.V0 + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        uint v0_1519 = c.V0;
        c.V0 = c.V0 & 0x7u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 7, c.V0, v0_1519);
        uint v0_1527 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, v0_1527);
        uint v0_1532 = c.V0;
        uint v1_271 = c.T0;
        c.V0 = v0_1532 + v1_271;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, v0_1532, v1_271);
        c.V0 = b.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
        // The chosen pointer p is stored to the output before its bytes are read.
        b.WriteU32(c.A0, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
        // The difference is byte p[9] minus byte p[5] as a 32-bit signed value, so it can be
        // negative.
        c.V1 = b.ReadU8(c.V0 + 9u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = b.ReadU8(c.V0 + 5u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        uint v1_274 = c.V1;
        uint v0_1535 = c.V0;
        c.V1 = v1_274 - v0_1535;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, v1_274, v0_1535);
        uint a2_562 = c.A2;
        uint v1_277 = c.V1;
        // Signed running maximum: A2 ends as the larger of 1 and every difference, and each
        // difference is stored whether or not it raises the maximum.
        c.V0 = ((int)a2_562 < (int)v1_277) ? 1U : 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 3, c.V0, a2_562, v1_277);
        if (c.V0 == 0u)
        {
            b.WriteU32(c.A1, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1, c.V1);
        }
        else
        {
            b.WriteU32(c.A1, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1, c.V1);
            c.A2 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 3, c.A2);
        }
        uint a1_1597 = c.A1;
        c.A1 = c.A1 + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, a1_1597);
        uint a0_562 = c.A0;
        c.A0 = c.A0 + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, a0_562);
        uint v0_1556 = c.S1;
        c.S1 = c.S1 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, v0_1556);
    }
        c.S1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint v1_290 = c.V0;
        // The third loop reads the 16 stack differences and writes 16 quotients at 0x80121B6C.
        c.A1 = c.V0 + 7020u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, 7020, c.A1, v1_290);
        uint sp3 = c.SP;
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, sp3);
    for (;;)
    {
        Interrupts.Poll(c, m);
        c.V0 = b.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
        uint v0_1583 = c.V0;
        // Shifting by 16 before dividing yields a 16.16 ratio. With difference 3 and maximum 6,
        // 0x30000/6 = 0x8000 (one half), and the entry equal to the maximum gives 0x10000;
        // negative differences give negative quotients.
        c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, v0_1583);
        uint v0_1587 = c.V0;
        uint a2_576 = c.A2;
        if (a2_576 != 0u)
        {
            // Emulates the MIPS DIV rules. INT_MIN / -1 gives LO = 0x80000000 and HI = 0, and a
            // zero divisor leaves HI and LO unchanged and then calls Bios.Break. Here A2 is at
            // least 1 from the second loop.
            if (v0_1587 == 0x80000000u && a2_576 == 0xFFFFFFFFu)
            {
                c.LO = 0x80000000u;
                c.HI = 0;
            }
            else
            {
                c.LO = (uint)((int)v0_1587 / (int)a2_576);
                c.HI = (uint)((int)v0_1587 % (int)a2_576);
            }
        }
        if (Pgxp.CpuTracking) PgxpCpu.Div(2, 6, c.HI, c.LO, v0_1587, a2_576, true);
        if (a2_576 == 0u) Bios.Break(c, m);
        c.At = 0xFFFFFFFFu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
        if (a2_576 != c.At)
        {
            c.At = 0x80000000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        }
        else
        {
            c.At = 0x80000000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            if (c.V0 == c.At) Bios.Break(c, m);
        }
        // The quotient comes from LO. A0 and S1 advance before the store, while A1 advances only
        // when another pass follows.
        c.V0 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
        uint a0_592 = c.A0;
        c.A0 = c.A0 + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, a0_592);
        uint v0_1594 = c.S1;
        c.S1 = c.S1 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, v0_1594);
        b.WriteU32(c.A1, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
        uint v0_1603 = c.S1;
        c.V0 = ((int)c.S1 < 16) ? 1U : 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 16, c.V0, v0_1603);
        if (c.V0 == 0u) break;
        uint a1_1612 = c.A1;
        c.A1 = c.A1 + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, a1_1612);
    }
        // Steps A1 past the last stored word, matching the increment the final pass skipped.
        uint a1_1615 = c.A1;
        c.A1 = c.A1 + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, a1_1615);
        c.T1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(9, 0, c.T1);
        // T4 = 16 lets the inner loop fold its weight as 16 - i.
        c.T4 = 0x10u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(12, c.T4);
        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint v1_318 = c.V0;
        // T0 = 0x80121AE4 starts two 68-byte blocks of 17 four-byte entries that end exactly where
        // the third loop's output begins. T3 keeps that base, T2 is the current block offset and
        // T1 counts blocks 0..1.
        c.T0 = c.V0 + 6884u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, 6884, c.T0, v1_318);
        c.T3 = c.T0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(11, 8, c.T3);
        c.T2 = c.T1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(10, 9, c.T2);
    for (;;)
    {
        Interrupts.Poll(c, m);
        uint v0_1627 = c.T1;
        c.V0 = ((int)c.T1 < 2) ? 1U : 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 9, 2, c.V0, v0_1627);
        if (c.V0 == 0u)
        {
            c.S1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            break;
        }
        c.S1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        c.A3 = c.T2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 10, c.A3);
        // For block k, copies 4 bytes from structure+24+4k to SP+16..19 (value A) and 4 bytes from
        // structure+16+4k to SP+24..27 (value B). Left/right pairs let these addresses be
        // unaligned.
        c.V0 = b.ReadU32(c.GP + 4916u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 4916u, c.V0);
        uint v1_347 = c.T1;
        c.A0 = c.T1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 9, 2, c.A0, v1_347);
        c.V1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
        uint a3_1671 = c.V0;
        uint a0_634 = c.A0;
        c.V0 = a3_1671 + a0_634;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, a3_1671, a0_634);
        uint v1_354 = c.V1;
        uint a0_636 = c.A0;
        c.V1 = v1_354 + a0_636;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, v1_354, a0_636);
        c.T5 = b.ReadWordLeft(c.T5, c.V0 + 27u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(13);
        c.T5 = b.ReadWordRight(c.T5, c.V0 + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(13);
        b.WriteWordLeft(c.SP + 19u, c.T5);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 19u, c.T5);
        b.WriteWordRight(c.SP + 16u, c.T5);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 16u, c.T5);
        c.T5 = b.ReadWordLeft(c.T5, c.V1 + 19u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(13);
        c.T5 = b.ReadWordRight(c.T5, c.V1 + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(13);
        b.WriteWordLeft(c.SP + 27u, c.T5);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 27u, c.T5);
        b.WriteWordRight(c.SP + 24u, c.T5);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 24u, c.T5);
    // The inner loop fills entries 0..15 of the current block.
    for (;;)
    {
        Interrupts.Poll(c, m);
        uint v0_1655 = c.S1;
        c.V0 = ((int)c.S1 < 16) ? 1U : 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 16, c.V0, v0_1655);
        if (c.V0 == 0u)
        {
            uint v0_1658 = c.S1;
            c.V0 = ((int)c.S1 < 9) ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 9, c.V0, v0_1658);
            break;
        }
        uint v0_1666 = c.S1;
        // The weight w is i for i < 9 and 16 - i otherwise, giving 0,1,...,8,7,...,1, so the ramp
        // rises to its peak at entry 8 and falls back.
        c.V0 = ((int)c.S1 < 9) ? 1U : 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 9, c.V0, v0_1666);
        if (c.V0 != 0u)
        {
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        }
        else
        {
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            uint t4_942 = c.T4;
            uint v1_759 = c.S1;
            c.A1 = t4_942 - v1_759;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 12, 17, c.A1, t4_942, v1_759);
        }
            // Per byte channel, step = (A - B)/8 rounded toward zero: 7 is added to a negative
            // difference before the arithmetic shift. For example, 160 gives 20 and -160 becomes
            // -153, which shifts to -20.
            c.V0 = b.ReadU8(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.A2 = b.ReadU8(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            uint v0_1675 = c.V0;
            uint a2_602 = c.A2;
            c.V0 = v0_1675 - a2_602;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 6, c.V0, v0_1675, a2_602);
            if ((int)(c.V0) < 0)
            {
                uint v0_1677 = c.V0;
                c.V0 = c.V0 + 0x7u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 7, c.V0, v0_1677);
            }
            c.A0 = b.ReadU8(c.SP + 17u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            c.V1 = b.ReadU8(c.SP + 25u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            uint v0_1680 = c.V0;
            c.V0 = (uint)((int)(c.V0) >> 3);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 3, c.V0, v0_1680);
            // Steps are stored as bytes and read back unsigned, but the output is also truncated
            // to a byte, so it equals B + step*w mod 256. For example, B = 200 and step -20 is
            // stored as 236, and at w = 8 this gives 200 + 236*8 = 2088, whose low byte 40 matches
            // A.
            b.WriteU8(c.SP + 32u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 32u, c.V0);
            uint a0_918 = c.A0;
            uint v1_797 = c.V1;
            c.V0 = a0_918 - v1_797;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, a0_918, v1_797);
            if ((int)(c.V0) < 0)
            {
                uint v0_1687 = c.V0;
                c.V0 = c.V0 + 0x7u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 7, c.V0, v0_1687);
            }
            c.A0 = b.ReadU8(c.SP + 18u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            c.V1 = b.ReadU8(c.SP + 26u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            uint v0_1690 = c.V0;
            c.V0 = (uint)((int)(c.V0) >> 3);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 3, c.V0, v0_1690);
            uint a0_938 = c.A0;
            uint v1_810 = c.V1;
            c.A0 = a0_938 - v1_810;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, a0_938, v1_810);
            // Both branches store channel 1's step; only channel 2's difference in A0 is adjusted
            // when negative.
            if ((int)(c.A0) >= 0)
            {
                b.WriteU8(c.SP + 33u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 33u, c.V0);
            }
            else
            {
                b.WriteU8(c.SP + 33u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 33u, c.V0);
                uint a0_942 = c.A0;
                c.A0 = c.A0 + 0x7u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 7, c.A0, a0_942);
            }
            c.V0 = b.ReadU8(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint v0_1701 = c.V0;
            uint a1_1822 = c.A1;
            // The product goes through HI/LO as with MULT, and only the low word in LO is used.
            long _wide_1702 = (long)(int)(v0_1701) * (long)(int)(a1_1822);
            c.LO = (uint)_wide_1702;
            c.HI = (uint)(_wide_1702 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 5, c.HI, c.LO, v0_1701, a1_1822, true);
            uint a3_1711 = c.A3;
            uint t3_693 = c.T3;
            // The entry address is T3 + T2 + 4i, that is, block k at base + 68k.
            c.V1 = a3_1711 + t3_693;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 7, 11, c.V1, a3_1711, t3_693);
            uint a0_953 = c.A0;
            c.V0 = (uint)((int)(c.A0) >> 3);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 3, c.V0, a0_953);
            b.WriteU8(c.SP + 34u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 34u, c.V0);
            c.T5 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(13, c.T5, c.LO);
            uint a2_632 = c.A2;
            uint t5_828 = c.T5;
            c.V0 = a2_632 + t5_828;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 13, c.V0, a2_632, t5_828);
            // Output bytes +0..+2 hold channels 0..2; byte +3 is not written by this loop.
            b.WriteU8(c.V1, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
            c.V0 = b.ReadU8(c.SP + 33u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint v0_1705 = c.V0;
            uint a1_1835 = c.A1;
            long _wide_1706 = (long)(int)(v0_1705) * (long)(int)(a1_1835);
            c.LO = (uint)_wide_1706;
            c.HI = (uint)(_wide_1706 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 5, c.HI, c.LO, v0_1705, a1_1835, true);
            c.V0 = b.ReadU8(c.SP + 25u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.T5 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(13, c.T5, c.LO);
            uint v0_1707 = c.V0;
            uint t5_829 = c.T5;
            c.V0 = v0_1707 + t5_829;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 13, c.V0, v0_1707, t5_829);
            b.WriteU8(c.V1 + 1u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 1u, c.V0);
            c.V0 = b.ReadU8(c.SP + 34u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint v0_1709 = c.V0;
            uint a1_1845 = c.A1;
            long _wide_1710 = (long)(int)(v0_1709) * (long)(int)(a1_1845);
            c.LO = (uint)_wide_1710;
            c.HI = (uint)(_wide_1710 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 5, c.HI, c.LO, v0_1709, a1_1845, true);
            // A3 and S1 advance between the last multiply and its read from LO, following the
            // instruction sequence; LO still holds the product.
            uint a3_1719 = c.A3;
            c.A3 = c.A3 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, a3_1719);
            uint v0_1721 = c.S1;
            c.S1 = c.S1 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, v0_1721);
            c.V0 = b.ReadU8(c.SP + 26u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.T5 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(13, c.T5, c.LO);
            uint v0_1723 = c.V0;
            uint t5_832 = c.T5;
            c.V0 = v0_1723 + t5_832;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 13, c.V0, v0_1723, t5_832);
            b.WriteU8(c.V1 + 2u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 2u, c.V0);
        }
        // After the 16 ramp entries, all 4 bytes of entry 0 are copied to entry 16 at T0+64. Each
        // block therefore ends with a duplicate of its first entry, and T0 and T2 then step 68
        // bytes to the next block.
        c.T6 = b.ReadWordLeft(c.T6, c.T0 + 3u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(14);
        c.T6 = b.ReadWordRight(c.T6, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(14);
        b.WriteWordLeft(c.T0 + 67u, c.T6);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T0 + 67u, c.T6);
        b.WriteWordRight(c.T0 + 64u, c.T6);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T0 + 64u, c.T6);
        uint t0_1718 = c.T0;
        c.T0 = c.T0 + 68u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 68, c.T0, t0_1718);
        uint t2_606 = c.T2;
        c.T2 = c.T2 + 68u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 68, c.T2, t2_606);
        uint t1_953 = c.T1;
        c.T1 = c.T1 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 1, c.T1, t1_953);
    }
        // Hrz_InitSky__Fv runs only after all four tables are filled.
        c.RA = 0x800D0DA0u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Hrz_InitSky__Fv(c, m);
        // The word at offset 8 of the structure whose address is at GP+4920 is copied to
        // 0x8013F68C. The saved registers are restored in between because the copy uses only V0
        // and V1.
        c.V0 = b.ReadU32(c.GP + 4920u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 4920u, c.V0);
        c.RA = b.ReadU32(c.SP + 88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 88u, c.RA);
        c.S1 = b.ReadU32(c.SP + 84u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 84u, c.S1);
        c.S0 = b.ReadU32(c.SP + 80u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 80u, c.S0);
        c.V1 = b.ReadU32(c.V0 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 8u, c.V1);
        c.V0 = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        b.WriteU32(c.V0 - 2420u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 - 2420u, c.V1);
        uint sp_1020 = c.SP;
        // Releases the 96-byte frame taken on entry.
        c.SP = c.SP + 96u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 96, c.SP, sp_1020);
    }
}
