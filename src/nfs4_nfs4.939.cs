/*
 * Runs one MIPS routine against a CpuContext and PSMemory, using the record pointer in A0 and the
 * two offsets in A1 and A2. It first calls shapedepth, keeps the result in S5, and then picks one
 * of three paths from the record's first byte. With bit 3 clear, it builds a four-halfword block
 * on the stack and passes that block, together with A0 + 16, to vramimage. With bit 3 set, low
 * bits equal to 2 and bit 1 of a global word clear, it hands the same arguments to fastmovfxya.
 * Otherwise it walks the area given by the record's halfwords at +4 and +6 in pieces of at most
 * 255, appends one 40-byte packet per piece to a chain kept in two globals, and calls
 * shapetoclutid for each packet.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Bios;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Entry follows the MIPS calling convention held in CpuContext: A0 points at the record, and
    /// A1 and A2 are offsets added to positions. There is no return value in V0 that callers can
    /// rely on. S0–S7, FP and RA are saved in an 80-byte frame and restored at L0, so callers see
    /// them unchanged. Every register or memory step is followed by a PgxpCpu call with the MIPS
    /// register numbers when Pgxp.CpuTracking is set, which keeps that tracker's shadow state in
    /// step with the real values.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void movfxya_Orig(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if the IMemory passed in is not a PSMemory. All
        // later reads and writes go through this typed reference.
        PSMemory b = (PSMemory) m;

        // The old SP is kept so the Pgxp Addi mirror gets both operands. The immediate 0xFFB0 is
        // -80 as a signed 16-bit value, which matches the 80-byte frame.
        uint ddd = c.SP;
        c.SP = c.SP - 80u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, unchecked((short)0xFFB0), c.SP, ddd);
        }
        // S6 is saved before it is overwritten with A0. From here on S6 is the record pointer, and
        // it stays stable across every call below.
        b.WriteU32(c.SP + 64u, c.S6);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(22, c.SP + 64, c.S6);
        }
        c.S6 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(22, 4, c.S6);
        }
        // The saved registers fill SP+40..SP+76: S0 at 40, rising through S7 at 68, then FP at 72
        // and RA at 76. L0 reloads them from the same slots.
        b.WriteU32(c.SP + 76u, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 76, c.RA);
        }
        b.WriteU32(c.SP + 72u, c.FP);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(30, c.SP + 72, c.FP);
        }
        b.WriteU32(c.SP + 68u, c.S7);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(23, c.SP + 68, c.S7);
        }
        b.WriteU32(c.SP + 60u, c.S5);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(21, c.SP + 60, c.S5);
        }
        b.WriteU32(c.SP + 56u, c.S4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(20, c.SP + 56, c.S4);
        }
        b.WriteU32(c.SP + 52u, c.S3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(19, c.SP + 52, c.S3);
        }
        b.WriteU32(c.SP + 48u, c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, c.SP + 48, c.S2);
        }
        b.WriteU32(c.SP + 44u, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 44, c.S1);
        }
        b.WriteU32(c.SP + 40u, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 40, c.S0);
        }
        // A1 and A2 go above the 80-byte frame into the caller's argument slots at SP+84 and
        // SP+88. They are reloaded from there whenever needed, because the calls below may
        // overwrite the A registers.
        b.WriteU32(c.SP + 84u, c.A1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(5, c.SP + 84, c.A1);
        }
        b.WriteU32(c.SP + 88u, c.A2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(6, c.SP + 88, c.A2);
        }
        // RA is loaded with a fixed value before each call. Any callee that saves or inspects RA
        // therefore sees that constant, not a host return address.
        c.RA = 0x800F14A8u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // shapedepth sees the same A0, A1 and A2 the routine received. Its V0 result becomes S5,
        // which is used below as a multiplier and as the divisor in both divisions.
        Recompiled.nfs4_nfs4.shapedepth(c, m);
        // The record's first byte holds the flags tested below. Because this is a byte load, the
        // tracker is told that register 3 no longer holds a tracked value.
        c.V1 = b.ReadU8(c.S6 + 0u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(3);
        }
        c.S5 = c.V0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(21, 2, c.S5);
        }
        uint aaa1 = c.V1;
        // Bit 3 of the flag byte chooses the path. When it is clear, control leaves this if/else
        // and goes to the vramimage path after it. When it is set, every branch inside ends with a
        // jump to L0.
        c.V0 = c.V1 & 0x8u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(2, 3, 8, c.V0, aaa1);
        }
        // Only V1 is masked here. No call is made on this branch; the code drops through to the
        // stack-block setup that follows the if/else.
        if (c.V0 == 0U)
            {
                uint aaa2 = c.V1;
                c.V1 = c.V1 & 0x3u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(3, 3, 3, c.V1, aaa2);
                }
            }
            else
            {
                uint aaa3 = c.V1;
                c.V1 = c.V1 & 0x3u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(3, 3, 3, c.V1, aaa3);
                }
                c.V0 = 2u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                // The fast path is possible only when the low two flag bits equal exactly 2. Other
                // values, such as 0, 1 or 3, go straight to the general tiling code.
                if (c.V1 == c.V0)
                {
                    c.V0 = 0x80140000u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    // This is the word at 0x80140000 - 4108. Its bit 1 decides between fastmovfxya
                    // and the general path. The low byte of the same word is read again later for
                    // each packet's byte at +7.
                    c.V0 = b.ReadU32(c.V0 - 4108u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.V0 - 4108u, c.V0);
                    }
                    uint aaa4 = c.V0;
                    c.V0 = c.V0 & 0x2u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(2, 2, 2, c.V0, aaa4);
                    }
                    if (c.V0 == 0U)
                    {
                        // A1 and A2 are reloaded from the argument slots because shapedepth may
                        // have changed them. The reload makes fastmovfxya receive the routine's
                        // original arguments with A0 = S6.
                        c.A1 = b.ReadU32(c.SP + 84u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(5, c.SP + 84, c.A1);
                        }
                        c.A2 = b.ReadU32(c.SP + 88u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(6, c.SP + 88, c.A2);
                        }
                        c.A0 = c.S6;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(4, 22, c.A0);
                        }
                        c.RA = 0x800F14F0u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        // Once fastmovfxya returns, the routine skips all remaining work and goes
                        // directly to the shared register restore at L0.
                        Recompiled.nfs4_nfs4.fastmovfxya(c, m);
                        goto L0;
                    }
                }
                // The halfword at +6 is read twice. V0 gets the sign-extended copy for the test,
                // and V1 the zero-extended copy, which the loop sign-extends again with a shift
                // pair.
                c.V0 = (uint) (short) b.ReadU16(c.S6 + 6u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.S6 + 6, c.V0);
                }
                c.V1 = b.ReadU16(c.S6 + 6u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(3, c.S6 + 6, c.V1);
                }
                // A zero or negative extent at +6 means there is nothing to emit. The routine then
                // exits without producing any packets.
                if ((int) c.V0 <= 0)
                {
                    c.A3 = 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(7, 0, c.A3);
                    }
                    goto L0;
                }
                // A3 is the running offset along the +6 extent. It starts at 0 and grows by S1
                // after each strip until it reaches that extent.
                c.A3 = 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(7, 0, c.A3);
                }
                do
                {
                    // The outer loop polls for interrupts once per strip. The inner loop below
                    // does the same once per packet, so long walks do not hold off the runtime's
                    // interrupt handling.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = b.ReadU32(c.S6 + 12u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.S6 + 12, c.V0);
                    }
                    uint aaa5 = c.V0;
                    // The shift left by 4 followed by the arithmetic shift right by 20 extract
                    // bits 16–27 of the word at +12 as a signed 12-bit value. For example,
                    // 0x00A50000 becomes 0x0A500000 and then 165.
                    c.V0 = c.V0 << 4;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 2, 4, c.V0, aaa5);
                    }
                    uint aaa6 = c.V0;
                    c.V0 = (uint) ((int) c.V0 >> 20);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(2, 2, 20, c.V0, aaa6);
                    }
                    uint aaa7 = c.V0;
                    uint aaa8 = c.A3;
                    // A0 is that field plus the strip offset A3. FP keeps only its low byte, while
                    // bit 8 of A0 is used separately below for T0.
                    c.A0 = aaa7 + aaa8;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(4, 2, 7, c.A0, aaa7, aaa8);
                    }
                    uint aaa9 = c.A0;
                    c.FP = c.A0 & 0xFFu;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(30, 4, 255, c.FP, aaa9);
                    }
                    c.V0 = 255u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    uint aaa10 = c.V0;
                    uint aaa11 = c.FP;
                    // Setting A2 = 255 - FP keeps FP + A2, which is later written as a byte at +29
                    // and +37, at or below 255 so it does not wrap. For example, FP = 10 gives A2
                    // = 245.
                    c.A2 = aaa10 - aaa11;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(6, 2, 30, c.A2, aaa10, aaa11);
                    }
                    uint aaa12 = c.V1;
                    // This shift pair turns the zero-extended halfword held in V1 back into a
                    // signed 16-bit value. For example, 0xFFFF becomes -1.
                    c.V0 = c.V1 << 16;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 3, 16, c.V0, aaa12);
                    }
                    uint aaa13 = c.V0;
                    c.V0 = (uint) ((int) c.V0 >> 16);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(2, 2, 16, c.V0, aaa13);
                    }
                    uint aaa14 = c.V0;
                    uint aaa15 = c.A3;
                    // V1 is the remaining extent, height minus A3. If it is smaller than A2, it
                    // replaces A2. With a height of 100 and A3 = 0, A2 becomes min(245, 100) =
                    // 100.
                    c.V1 = aaa14 - aaa15;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(3, 2, 7, c.V1, aaa14, aaa15);
                    }
                    uint aaa16 = c.V1;
                    uint aaa17 = c.A2;
                    c.V0 = ((int) aaa16 < (int) aaa17) ? 1U : 0U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slt(2, 3, 6, c.V0, aaa16, aaa17);
                    }
                    if (c.V0 != 0U)
                    {
                        c.A2 = c.V1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(6, 3, c.A2);
                        }
                    }
                    // The halfword at +4 bounds the inner walk. If it is zero or negative, no
                    // packets are emitted for this strip, S3 is set to 0, and S1 keeps whatever
                    // value it last held.
                    c.V0 = (uint) (short) b.ReadU16(c.S6 + 4u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, c.S6 + 4, c.V0);
                    }
                    if ((int) c.V0 <= 0)
                    {
                        c.S3 = 0u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(19, 0, c.S3);
                        }
                    }
                    else
                    {
                        c.S3 = 0u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(19, 0, c.S3);
                        }
                        uint aaa18 = c.A0;
                        // T0 becomes 0x10 when bit 8 of A0 is set and 0 otherwise. For example, A0
                        // = 0x1F0 gives 0x100 >> 4 = 0x10. T0 is later ORed into the halfword at
                        // +22.
                        c.V0 = c.A0 & 0x100u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(2, 4, 256, c.V0, aaa18);
                        }
                        c.T1 = b.ReadU32(c.SP + 88u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(9, c.SP + 88, c.T1);
                        }
                        uint aaa19 = c.V0;
                        c.T0 = (uint) ((int) c.V0 >> 4);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sra(8, 2, 4, c.T0, aaa19);
                        }
                        uint aaa20 = c.A3;
                        uint aaa21 = c.T1;
                        // S7 is the strip start plus the caller's A2 argument. It is written as
                        // the first value of the top two pairs, and S7 + S1 is written as the
                        // first value of the bottom two pairs.
                        c.S7 = aaa20 + aaa21;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(23, 7, 9, c.S7, aaa20, aaa21);
                        }
                        uint aaa22 = c.S3;
                        uint aaa23 = c.S5;
                        // S3 starts at 0, so this first LO is 0. Each later pass sets LO = S3 * S5
                        // at the bottom of the loop, and the top of the loop reads it back.
                        long aaa24 = (long) (int) aaa22 * (long) (int) aaa23;
                        c.LO = (uint) aaa24;
                        c.HI = (uint) (aaa24 >> 32);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Mult(19, 21, c.HI, c.LO, aaa22, aaa23, true);
                        }
                        while (true)
                        {
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            c.V0 = b.ReadU32(c.S6 + 12u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.S6 + 12, c.V0);
                            }
                            uint aaa25 = c.V0;
                            // Shifting left by 20 moves bits 0–11 of the word at +12 to the top of
                            // the register. The arithmetic shift right by 20 then yields them as a
                            // signed 12-bit value in A1.
                            c.V0 = c.V0 << 20;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(2, 2, 20, c.V0, aaa25);
                            }
                            c.A0 = c.LO;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Mflo(4, c.A0, c.LO);
                            }
                            // A0 is S3 * S5. When it is negative, adding 15 makes the later shift
                            // right by 4 round toward zero instead of down. For example, -20
                            // becomes -5, and -5 >> 4 gives -1, matching -20 / 16.
                            if ((int) c.A0 >= 0)
                            {
                                uint aaa26 = c.V0;
                                c.A1 = (uint) ((int) c.V0 >> 20);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sra(5, 2, 20, c.A1, aaa26);
                                }
                            }
                            else
                            {
                                uint aaa27 = c.V0;
                                c.A1 = (uint) ((int) c.V0 >> 20);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sra(5, 2, 20, c.A1, aaa27);
                                }
                                uint aaa28 = c.A0;
                                c.A0 = c.A0 + 15u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(4, 4, (short) 15, c.A0, aaa28);
                                }
                            }
                            uint aaa29 = c.A1;
                            // V1 = A1 * 16 is divided by S5 as signed 32-bit values. If S5 is 0,
                            // LO and HI are left unchanged. The 0x80000000 / -1 case is handled by
                            // hand, giving LO = 0x80000000 and HI = 0, because C# int division
                            // would throw OverflowException there.
                            c.V1 = c.A1 << 4;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(3, 5, 4, c.V1, aaa29);
                            }
                            uint aaa30 = c.V1;
                            uint aaa31 = c.S5;
                            if (aaa31 != 0u) { if (aaa30 == 0x80000000u && aaa31 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0; } else { c.LO = (uint)((int)aaa30 / (int)aaa31); c.HI = (uint)((int)aaa30 % (int)aaa31); } }
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Div(3, 21, c.HI, c.LO, aaa30, aaa31, true);
                            }
                            // Bios.Break runs after the division has been done, in two cases: a
                            // zero divisor, and the -1 divisor with a 0x80000000 dividend. The At
                            // register ends up holding 0x80000000 on both branches.
                            if (c.S5 == 0u)
                            {
                                RecompOne.Runtime.Bios.Bios.Break(c, m);
                            }
                            c.At = 0xFFFFFFFFu;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(1, c.At);
                            }
                            if (c.S5 != c.At)
                            {
                                c.At = 0x80000000u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(1, c.At);
                                }
                            }
                            else
                            {
                                c.At = 0x80000000u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(1, c.At);
                                }
                                if (c.V1 == c.At)
                                {
                                    RecompOne.Runtime.Bios.Bios.Break(c, m);
                                }
                            }
                            // V1 holds the quotient A1 * 16 / S5. S4 then becomes A1 plus (S3 *
                            // S5) / 16, with the division rounded toward zero.
                            c.V1 = c.LO;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Mflo(3, c.V1, c.LO);
                            }
                            uint aaa32 = c.A0;
                            c.V0 = (uint) ((int) c.A0 >> 4);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sra(2, 4, 4, c.V0, aaa32);
                            }
                            uint aaa33 = c.A1;
                            uint aaa34 = c.V0;
                            c.S4 = aaa33 + aaa34;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(20, 5, 2, c.S4, aaa33, aaa34);
                            }
                            // The constant 4294967232 is 0xFFFFFFC0, so the AND rounds S4 down to
                            // a multiple of 64. The rounded value is multiplied by 16 and divided
                            // by S5, using the same zero-divisor and overflow handling as above.
                            c.V0 = 4294967232u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            uint aaa35 = c.S4;
                            uint aaa36 = c.V0;
                            c.V0 = aaa35 & aaa36;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Bitwise(2, 20, 2, c.V0, aaa35, aaa36);
                            }
                            uint aaa37 = c.V0;
                            c.V0 = c.V0 << 4;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(2, 2, 4, c.V0, aaa37);
                            }
                            uint aaa38 = c.V0;
                            uint aaa39 = c.S5;
                            if (aaa39 != 0u) { if (aaa38 == 0x80000000u && aaa39 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0; } else { c.LO = (uint)((int)aaa38 / (int)aaa39); c.HI = (uint)((int)aaa38 % (int)aaa39); } }
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Div(2, 21, c.HI, c.LO, aaa38, aaa39, true);
                            }
                            if (c.S5 == 0u)
                            {
                                RecompOne.Runtime.Bios.Bios.Break(c, m);
                            }
                            c.At = 0xFFFFFFFFu;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(1, c.At);
                            }
                            if (c.S5 != c.At)
                            {
                                c.At = 0x80000000u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(1, c.At);
                                }
                            }
                            else
                            {
                                c.At = 0x80000000u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(1, c.At);
                                }
                                if (c.V0 == c.At)
                                {
                                    RecompOne.Runtime.Bios.Bios.Break(c, m);
                                }
                            }
                            c.V0 = c.LO;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Mflo(2, c.V0, c.LO);
                            }
                            uint aaa40 = c.V1;
                            uint aaa41 = c.S3;
                            // S2 = A1 * 16 / S5 + S3 - (S4 rounded down to 64) * 16 / S5. With S5
                            // = 16 this reduces to (A1 + S3) mod 64 for non-negative values. For
                            // example, A1 = 0 and S3 = 200 give 200 - 192 = 8.
                            c.V1 = aaa40 + aaa41;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(3, 3, 19, c.V1, aaa40, aaa41);
                            }
                            uint aaa42 = c.V1;
                            uint aaa43 = c.V0;
                            c.S2 = aaa42 - aaa43;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(18, 3, 2, c.S2, aaa42, aaa43);
                            }
                            c.V1 = (uint) (short) b.ReadU16(c.S6 + 4u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lh(3, c.S6 + 4, c.V1);
                            }
                            c.V0 = 255u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            uint aaa44 = c.V0;
                            uint aaa45 = c.S2;
                            // S1 = 255 - S2, reduced to the remaining width (halfword at +4 minus
                            // S3) when that is smaller. This keeps S2 + S1, written as a byte at
                            // +20 and +36, from wrapping.
                            c.S1 = aaa44 - aaa45;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(17, 2, 18, c.S1, aaa44, aaa45);
                            }
                            uint aaa46 = c.V1;
                            uint aaa47 = c.S3;
                            c.V1 = aaa46 - aaa47;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(3, 3, 19, c.V1, aaa46, aaa47);
                            }
                            uint aaa48 = c.V1;
                            uint aaa49 = c.S1;
                            c.V0 = ((int) aaa48 < (int) aaa49) ? 1U : 0U;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Slt(2, 3, 17, c.V0, aaa48, aaa49);
                            }
                            if (c.V0 != 0U)
                            {
                                c.S1 = c.V1;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(17, 3, c.S1);
                                }
                            }
                            // The global word at 0x80140000 - 3704 works as a bump pointer. Its
                            // current value becomes this packet's address S0, and the pointer is
                            // advanced by 40 bytes, so each packet uses the next 40 bytes with no
                            // reuse.
                            c.S0 = 0x80140000u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(16, c.S0);
                            }
                            c.S0 = b.ReadU32(c.S0 - 3704u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(16, c.S0 - 3704, c.S0);
                            }
                            uint aaa50 = c.S0;
                            c.V0 = c.S0 + 40u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(2, 16, 40, c.V0, aaa50);
                            }
                            c.At = 0x80140000u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(1, c.At);
                            }
                            b.WriteU32(c.At - 3704u, c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(2, c.At - 3704, c.V0);
                            }
                            // The byte at +3 is set to the constant 9. The byte at +7 is written
                            // twice: first 44, then the low byte of the word at 0x80140000 - 4108
                            // ORed with 0x2C, and the second value is the one that remains.
                            c.V0 = 9u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            b.WriteU8(c.S0 + 3u, (byte) c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(c.S0+3u, c.V0);
                            }
                            c.V0 = 44u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            b.WriteU8(c.S0 + 7u, (byte) c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(c.S0+7u, c.V0);
                            }
                            c.V0 = 0x80140000u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(2, c.V0);
                            }
                            c.V0 = b.ReadU8(c.V0 - 4108u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(2);
                            }
                            c.A0 = c.S6;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 22, c.A0);
                            }
                            uint aaa51 = c.V0;
                            c.V0 = c.V0 | 0x2Cu;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Ori(2, 2, 44, c.V0, aaa51);
                            }
                            b.WriteU8(c.S0 + 7u, (byte) c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(c.S0+7u, c.V0);
                            }
                            // A2, A3 and T0 are not preserved across calls, so they are parked at
                            // SP+24, SP+28 and SP+32 before shapetoclutid runs. They are reloaded
                            // later in the reverse roles.
                            b.WriteU32(c.SP + 24u, c.A2);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(6, c.SP + 24, c.A2);
                            }
                            b.WriteU32(c.SP + 28u, c.A3);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(7, c.SP + 28, c.A3);
                            }
                            b.WriteU32(c.SP + 32u, c.T0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(8, c.SP + 32, c.T0);
                            }
                            c.RA = 0x800F1668u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, c.RA);
                            }
                            // shapetoclutid is called with A0 = S6, the record. Its V0 result is
                            // stored as the halfword at +14 of this packet.
                            Recompiled.nfs4_nfs4.shapetoclutid(c, m);
                            c.A1 = c.S1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(5, 17, c.A1);
                            }
                            b.WriteU16(c.S0 + 14u, (ushort) c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(2, c.S0 + 14, c.V0);
                            }
                            // The flag byte is read again after the call. Only its low two bits
                            // are used, shifted into bits 7–8 of the halfword at +22.
                            c.V1 = b.ReadU8(c.S6 + 0u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(3);
                            }
                            uint aaa52 = c.S2;
                            uint aaa53 = c.A1;
                            // The bytes are written in pairs: S2 at +12 and +28, S2 + S1 at +20
                            // and +36, FP at +13 and +21, and FP + A2 at +29 and +37. The packet
                            // thus spans S1 along the width and A2 along the strip.
                            c.A0 = aaa52 + aaa53;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(4, 18, 5, c.A0, aaa52, aaa53);
                            }
                            b.WriteU8(c.S0 + 12u, (byte) c.S2);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(c.S0+12u, c.S2);
                            }
                            b.WriteU8(c.S0 + 13u, (byte) c.FP);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(c.S0+13u, c.FP);
                            }
                            b.WriteU8(c.S0 + 20u, (byte) c.A0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(c.S0+20u, c.A0);
                            }
                            b.WriteU8(c.S0 + 21u, (byte) c.FP);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(c.S0+21u, c.FP);
                            }
                            b.WriteU8(c.S0 + 28u, (byte) c.S2);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(c.S0+28u, c.S2);
                            }
                            c.A2 = b.ReadU32(c.SP + 24u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(6, c.SP + 24, c.A2);
                            }
                            b.WriteU8(c.S0 + 36u, (byte) c.A0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(c.S0+36u, c.A0);
                            }
                            uint aaa54 = c.FP;
                            uint aaa55 = c.A2;
                            c.V0 = aaa54 + aaa55;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(2, 30, 6, c.V0, aaa54, aaa55);
                            }
                            uint aaa56 = c.V1;
                            c.V1 = c.V1 & 0x3u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(3, 3, 3, c.V1, aaa56);
                            }
                            uint aaa57 = c.V1;
                            c.V1 = c.V1 << 7;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(3, 3, 7, c.V1, aaa57);
                            }
                            b.WriteU8(c.S0 + 29u, (byte) c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(c.S0+29u, c.V0);
                            }
                            b.WriteU8(c.S0 + 37u, (byte) c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(c.S0+37u, c.V0);
                            }
                            uint aaa58 = c.S4;
                            // The halfword at +22 combines three parts: (flag & 3) << 7, the T0
                            // bit (0x10), and bits 6–9 of S4 shifted down. For example, flags 1,
                            // T0 = 0x10 and S4 = 0x1C0 give 0x80 | 0x10 | 7 = 0x97.
                            c.V0 = c.S4 & 0x3C0u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(2, 20, 960, c.V0, aaa58);
                            }
                            c.T0 = b.ReadU32(c.SP + 32u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(8, c.SP + 32, c.T0);
                            }
                            uint aaa59 = c.V0;
                            c.V0 = (uint) ((int) c.V0 >> 6);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sra(2, 2, 6, c.V0, aaa59);
                            }
                            uint aaa60 = c.V1;
                            uint aaa61 = c.T0;
                            c.V1 = aaa60 | aaa61;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Bitwise(3, 3, 8, c.V1, aaa60, aaa61);
                            }
                            uint aaa62 = c.V1;
                            uint aaa63 = c.V0;
                            c.V1 = aaa62 | aaa63;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Bitwise(3, 3, 2, c.V1, aaa62, aaa63);
                            }
                            b.WriteU16(c.S0 + 22u, (ushort) c.V1);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(3, c.S0 + 22, c.V1);
                            }
                            c.A3 = b.ReadU32(c.SP + 28u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(7, c.SP + 28, c.A3);
                            }
                            // A1 becomes the width step: S1, or 1 if S1 is not positive. S1 then
                            // becomes the strip step: A2, or 1 if not positive. Both steps are
                            // therefore at least 1, so S3 and A3 always advance and both loops
                            // end.
                            if ((int) c.A1 > 0)
                            {
                                c.S1 = c.A2;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(17, 6, c.S1);
                                }
                            }
                            else
                            {
                                c.S1 = c.A2;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(17, 6, c.S1);
                                }
                                c.A1 = 1u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(5, c.A1);
                                }
                            }
                            if ((int) c.S1 <= 0)
                            {
                                c.S1 = 1u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(17, c.S1);
                                }
                            }
                            // The caller's A1 argument is added to S3 to form V0, and V1 is V0
                            // plus the width step.
                            c.T1 = b.ReadU32(c.SP + 84u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(9, c.SP + 84, c.T1);
                            }
                            uint aaa64 = c.S3;
                            uint aaa65 = c.T1;
                            c.V0 = aaa64 + aaa65;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(2, 19, 9, c.V0, aaa64, aaa65);
                            }
                            uint aaa66 = c.V0;
                            uint aaa67 = c.A1;
                            c.V1 = aaa66 + aaa67;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(3, 2, 5, c.V1, aaa66, aaa67);
                            }
                            // The four halfword pairs cover every combination of the two edges:
                            // (+8,+10) = (V0, S7), (+16,+18) = (V1, S7), (+24,+26) = (V0, S7 + S1)
                            // and (+32,+34) = (V1, S7 + S1).
                            b.WriteU16(c.S0 + 8u, (ushort) c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(2, c.S0 + 8, c.V0);
                            }
                            b.WriteU16(c.S0 + 24u, (ushort) c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(2, c.S0 + 24, c.V0);
                            }
                            uint aaa68 = c.S7;
                            uint aaa69 = c.S1;
                            c.V0 = aaa68 + aaa69;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(2, 23, 17, c.V0, aaa68, aaa69);
                            }
                            b.WriteU16(c.S0 + 26u, (ushort) c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(2, c.S0 + 26, c.V0);
                            }
                            b.WriteU16(c.S0 + 34u, (ushort) c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(2, c.S0 + 34, c.V0);
                            }
                            c.V0 = 0x80140000u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(2, c.V0);
                            }
                            // The previous packet's address is read from 0x80140000 - 3712 before
                            // that global is overwritten with S0 further down. The new packet is
                            // linked in using this value.
                            c.V0 = b.ReadU32(c.V0 - 3712u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.V0 - 3712, c.V0);
                            }
                            b.WriteU16(c.S0 + 10u, (ushort) c.S7);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(23, c.S0 + 10, c.S7);
                            }
                            b.WriteU16(c.S0 + 18u, (ushort) c.S7);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(23, c.S0 + 18, c.S7);
                            }
                            b.WriteU16(c.S0 + 16u, (ushort) c.V1);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(3, c.S0 + 16, c.V1);
                            }
                            b.WriteU16(c.S0 + 32u, (ushort) c.V1);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(3, c.S0 + 32, c.V1);
                            }
                            c.T5 = 0x80140000u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(13, c.T5);
                            }
                            c.T5 = b.ReadU32(c.T5 - 3712u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(13, c.T5 - 3712, c.T5);
                            }
                            // With MIPS word-left semantics at an address two bytes past a word
                            // boundary, the new packet's first word takes the three link bytes
                            // from the previous packet. The previous packet then gets the low 24
                            // bits of S0, placed in the top bytes of T7 by the shift left by 8.
                            c.T6 = b.ReadWordLeft(c.T6, c.V0 + 2u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(14);
                            }
                            uint aaa70 = c.S0;
                            c.T7 = c.S0 << 8;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(15, 16, 8, c.T7, aaa70);
                            }
                            b.WriteWordLeft(c.S0 + 2u, c.T6);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(c.S0+2u, c.T6);
                            }
                            b.WriteWordLeft(c.V0 + 2u, c.T7);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(c.V0+2u, c.T7);
                            }
                            c.V0 = (uint) (short) b.ReadU16(c.S6 + 4u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lh(2, c.S6 + 4, c.V0);
                            }
                            uint aaa71 = c.S3;
                            uint aaa72 = c.A1;
                            c.S3 = aaa71 + aaa72;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(19, 19, 5, c.S3, aaa71, aaa72);
                            }
                            c.At = 0x80140000u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(1, c.At);
                            }
                            // Storing S0 as the new tail completes the append, so the next packet
                            // links after this one.
                            b.WriteU32(c.At - 3712u, c.S0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(16, c.At - 3712, c.S0);
                            }
                            // S3 has already advanced by the width step. The inner loop ends once
                            // S3 reaches or passes the halfword at +4. Otherwise LO is set to S3 *
                            // S5 for the next pass.
                            uint aaa73 = c.S3;
                            uint aaa74 = c.V0;
                            c.V0 = ((int) aaa73 < (int) aaa74) ? 1U : 0U;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Slt(2, 19, 2, c.V0, aaa73, aaa74);
                            }
                            if (c.V0 == 0U)
                            {
                                break;
                            }
                            uint aaa75 = c.S3;
                            uint aaa76 = c.S5;
                            long aaa77 = (long) (int) aaa75 * (long) (int) aaa76;
                            c.LO = (uint) aaa77;
                            c.HI = (uint) (aaa77 >> 32);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Mult(19, 21, c.HI, c.LO, aaa75, aaa76, true);
                            }
                        }
                        uint aaa78 = c.S3;
                        uint aaa79 = c.S5;
                        long aaa80 = (long) (int) aaa78 * (long) (int) aaa79;
                        c.LO = (uint) aaa80;
                        c.HI = (uint) (aaa80 >> 32);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Mult(19, 21, c.HI, c.LO, aaa78, aaa79, true);
                        }
                    }
                    // A3 advances by S1, the strip step chosen in the inner loop, or by its last
                    // value if the width was not positive. The loop repeats while A3 stays below
                    // the halfword at +6, read again on each pass.
                    uint aaa81 = c.A3;
                    uint aaa82 = c.S1;
                    c.A3 = aaa81 + aaa82;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(7, 7, 17, c.A3, aaa81, aaa82);
                    }
                    c.V0 = (uint) (short) b.ReadU16(c.S6 + 6u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, c.S6 + 6, c.V0);
                    }
                    c.V1 = b.ReadU16(c.S6 + 6u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(3, c.S6 + 6, c.V1);
                    }
                    uint aaa83 = c.A3;
                    uint aaa84 = c.V0;
                    c.V0 = ((int) aaa83 < (int) aaa84) ? 1U : 0U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slt(2, 7, 2, c.V0, aaa83, aaa84);
                    }
                } while (c.V0 != 0U);
                goto L0;
            }
            // This path is reached only when bit 3 of the flag byte is clear. It reads two
            // halfwords from the table at 0x80150000 - 25556, at offsets +4 and +8.
            c.V0 = 0x80150000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            uint aaa85 = c.V0;
            c.V0 = c.V0 - 25556u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, unchecked((short)0x9C2C), c.V0, aaa85);
            }
            // ReadU16 zero-extends its result. Since only the low 16 bits of each sum are stored,
            // sign or zero extension does not change the halfwords written.
            c.V1 = b.ReadU16(c.V0 + 4u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(3, c.V0 + 4, c.V1);
            }
            c.T1 = b.ReadU32(c.SP + 84u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(9, c.SP + 84, c.T1);
            }
            c.V0 = b.ReadU16(c.V0 + 8u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.V0 + 8, c.V0);
            }
            uint aaa86 = c.V1;
            uint aaa87 = c.T1;
            c.V1 = aaa86 + aaa87;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 9, c.V1, aaa86, aaa87);
            }
            c.T1 = b.ReadU32(c.SP + 88u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(9, c.SP + 88, c.T1);
            }
            // The stack block at SP+16 holds four halfwords: table[+4] + A1, table[+8] + A2, and
            // the record's halfwords at +4 and +6. Its address goes to vramimage in A0.
            b.WriteU16(c.SP + 16u, (ushort) c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(3, c.SP + 16, c.V1);
            }
            uint aaa88 = c.V0;
            uint aaa89 = c.T1;
            c.V0 = aaa88 + aaa89;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 9, c.V0, aaa88, aaa89);
            }
            b.WriteU16(c.SP + 18u, (ushort) c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 18, c.V0);
            }
            c.V0 = b.ReadU16(c.S6 + 4u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.S6 + 4, c.V0);
            }
            uint aaa90 = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, 16, c.A0, aaa90);
            }
            b.WriteU16(c.SP + 20u, (ushort) c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 20, c.V0);
            }
            c.V0 = b.ReadU16(c.S6 + 6u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.S6 + 6, c.V0);
            }
            uint aaa91 = c.S6;
            // A1 = S6 + 16 passes vramimage the part of the record that starts 16 bytes in, next
            // to the stack block in A0.
            c.A1 = c.S6 + 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(5, 22, 16, c.A1, aaa91);
            }
            b.WriteU16(c.SP + 22u, (ushort) c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 22, c.V0);
            }
            c.RA = 0x800F17B0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            Recompiled.nfs4_nfs4.vramimage(c, m);
        // Every path ends here. The saved registers are restored from the same frame slots they
        // were written to, and SP goes back up by 80, so the caller sees S0–S7, FP, RA and SP as
        // they were before the call.
        L0:
            c.RA = b.ReadU32(c.SP + 76u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 76, c.RA);
            }
            c.FP = b.ReadU32(c.SP + 72u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(30, c.SP + 72, c.FP);
            }
            c.S7 = b.ReadU32(c.SP + 68u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(23, c.SP + 68, c.S7);
            }
            c.S6 = b.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(22, c.SP + 64, c.S6);
            }
            c.S5 = b.ReadU32(c.SP + 60u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(21, c.SP + 60, c.S5);
            }
            c.S4 = b.ReadU32(c.SP + 56u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(20, c.SP + 56, c.S4);
            }
            c.S3 = b.ReadU32(c.SP + 52u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(19, c.SP + 52, c.S3);
            }
            c.S2 = b.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, c.SP + 48, c.S2);
            }
            c.S1 = b.ReadU32(c.SP + 44u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 44, c.S1);
            }
            c.S0 = b.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 40, c.S0);
            }
            uint aaa92 = c.SP;
            c.SP = c.SP + 80u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 80, c.SP, aaa92);
            }
    }
}
