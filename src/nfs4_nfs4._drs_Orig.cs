/*
 * Reads a rectangle, described by the record whose address is in A0, into the word buffer whose
 * address is in A1, after clamping the record's 16-bit width and height against limits at
 * 0x80124990 and 0x80124992. The product of the two halfwords gives a count of 32-bit words, two
 * halfwords per word rounded up. That count splits into a remainder under 16, read one word at a
 * time from the location reached through the pointer at 0x80124A90, and a count of 16-word blocks
 * passed on through four more pointer-addressed writes. Before and between these writes the code
 * spins on bits of the word reached through 0x80124A94, calling _gpu_check_timeout on each pass.
 * V0 returns 0 on success and -1 on an empty rectangle or a timeout, and every exit restores the
 * saved registers through Leave.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static unsafe partial class nfs4_nfs4
{
    /// <summary>
    /// Uses the MIPS register convention held in CpuContext. A0 is the record: a word at +0 that is
    /// passed on unchanged, a width halfword at +4 and a height halfword at +6. A1 is the
    /// destination. The result is in V0, and A0, A1, A2, V1 and HI/LO come back changed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void _drs_Orig(CpuContext c, IMemory m) {
        // The cast through object reaches PSMemory's typed reads and writes. If m is any other
        // IMemory implementation, the cast throws InvalidCastException.
        PSMemory b = (PSMemory)(object)m;
        // ea and eb keep each operation's inputs so that PgxpCpu still receives them after the
        // destination register has overwritten one of them.
        uint ea;
        uint eb;
    
        // Opens a 40-byte frame. The saved registers go to SP+16 through SP+36, and Leave reloads
        // them from the same offsets, so changing a slot here means changing it there too.
        ea = c.SP;
        c.SP -= 40;
        // Each such block mirrors the step into PgxpCpu using MIPS register numbers, as the calls
        // show: 29 is SP, 31 is RA, 16 to 20 are S0 to S4, 2 is V0, 3 is V1, 4 is A0, 5 is A1, 6
        // is A2. The block is skipped entirely when tracking is off.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short)-40, c.SP, ea);
        }
        b.WriteU32(c.SP + 20, c.S1); // sw       $s1, 0x14($sp)
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.SP + 20, c.S1);
        }
        // S1 keeps the record address and S2 the destination cursor for the rest of the function,
        // because A0 and A1 are reused for scratch values below.
        c.S1 = c.A0; // move     $s1, $a0
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(17, 4, c.S1);
        }
        b.WriteU32(c.SP + 24, c.S2); // sw       $s2, 0x18($sp)
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(18, c.SP + 24, c.S2);
        }
        c.S2 = c.A1; // move     $s2, $a1
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(18, 5, c.S2);
        }
        b.WriteU32(c.SP + 36, c.RA); // sw       $ra, 0x24($sp)
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 36, c.RA);
        }
        b.WriteU32(c.SP + 32, c.S4); // sw       $s4, 0x20($sp)
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(20, c.SP + 32, c.S4);
        }
        b.WriteU32(c.SP + 28, c.S3); // sw       $s3, 0x1C($sp)
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(19, c.SP + 28, c.S3);
        }
        b.WriteU32(c.SP + 16, c.S0); // sw       $s0, 0x10($sp)
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 16, c.S0);
        }
        // RA is loaded with a constant return address before each call, as the MIPS jal would set
        // it. The C# call itself returns normally.
        c.RA = 0x800EF94C;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        // Called once here, before any of the wait loops below that call _gpu_check_timeout.
        _gpu_arm_timeout(c, m);

        // The width is read twice. A1 gets it sign-extended for the signed comparisons, and V1
        // gets it zero-extended as the value that will be stored back.
        c.A1 = (uint)(short)(b.ReadU16(c.S1 + 4)); // lh       $a1, 0x4($s1)
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(5, c.S1 + 4, c.A1);
        }
        c.V1 = (uint)b.ReadU16(c.S1 + 4); // lhu      $v1, 0x4($s1)
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(3, c.S1 + 4, c.V1);
        }
        // A negative width becomes 0. Both moves run, and the second one wins. For example, a
        // halfword of 0xFFF0 reads as -16 and is replaced by 0.
        if (((int)c.A1 < 0)) {
            c.A0 = c.V1; // move     $a0, $v1
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 3, c.A0);
            }
            c.A0 = 0; // move     $a0, $zero
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 0, c.A0);
            }
        } else {
            c.A0 = c.V1; // move     $a0, $v1
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 3, c.A0);
            }
            c.V0 = 0x80120000; // lui      $v0, 0x8012
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // The limit at 0x80124990 is read signed. When limit < width, the limit replaces the
            // width; otherwise the width is kept. Example: with a limit of 320, a width of 400
            // becomes 320 and a width of 200 stays 200.
            c.V0 = (uint)(short)(b.ReadU16(c.V0 + 18832)); // lh       $v0, 0x4990($v0)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.V0 + 18832, c.V0);
            }
            c.V1 = 0x80120000; // lui      $v1, 0x8012
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            c.V1 = (uint)b.ReadU16(c.V1 + 18832); // lhu      $v1, 0x4990($v1)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, c.V1 + 18832, c.V1);
            }
            ea = c.V0;
            eb = c.A1;
            c.V0 = (int)ea < (int)eb ? 1u : 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slt(2, 2, 5, c.V0, ea, eb);
            }
            if ((c.V0 != 0))
            {
                c.A0 = c.V1; // move     $a0, $v1
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 3, c.A0);
                }
            }
        }
        // The height is clamped the same way against the limit at 0x80124992. A0 holds the clamped
        // height for the store at +6, and V0 ends up holding it shifted left 16 for the sign
        // extension below.
        c.A1 = (uint)(short)(b.ReadU16(c.S1 + 6)); // lh       $a1, 0x6($s1)
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(5, c.S1 + 6, c.A1);
        }
        c.V1 = (uint)b.ReadU16(c.S1 + 6); // lhu      $v1, 0x6($s1)
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(3, c.S1 + 6, c.V1);
        }
        if (((int)c.A1 < 0)) {
            // The clamped width goes back into the record before the height is even read. The
            // record therefore changes even on the paths that later return -1.
            b.WriteU16(c.S1 + 4, (ushort)c.A0); // sh       $a0, 0x4($s1)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(4, c.S1 + 4, c.A0);
            }
            c.A0 = 0; // move     $a0, $zero
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 0, c.A0);
            }
            ea = c.A0;
            // A negative height becomes 0. That makes the product 0 and leads to the -1 return
            // below.
            c.V0 = c.A0 << 16; // sll      $v0, $a0, 16
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 4, 16, c.V0, ea);
            }
        } else {
            b.WriteU16(c.S1 + 4, (ushort)c.A0); // sh       $a0, 0x4($s1)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(4, c.S1 + 4, c.A0);
            }
            c.A0 = c.V1; // move     $a0, $v1
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 3, c.A0);
            }
            c.V0 = 0x80120000; // lui      $v0, 0x8012
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = (uint)(short)(b.ReadU16(c.V0 + 18834)); // lh       $v0, 0x4992($v0)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.V0 + 18834, c.V0);
            }
            c.V1 = 0x80120000; // lui      $v1, 0x8012
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            c.V1 = (uint)b.ReadU16(c.V1 + 18834); // lhu      $v1, 0x4992($v1)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, c.V1 + 18834, c.V1);
            }
            ea = c.V0;
            eb = c.A1;
            c.V0 = (int)ea < (int)eb ? 1u : 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slt(2, 2, 5, c.V0, ea, eb);
            }
            // On both paths V0 ends up holding the final height << 16. The taken path first shifts
            // the old height and then redoes the shift with the limit, so only the limit's shift
            // survives.
            if ((c.V0 != 0))
            {
                ea = c.A0;
                c.V0 = c.A0 << 16; // sll      $v0, $a0, 16
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 4, 16, c.V0, ea);
                }
                c.A0 = c.V1; // move     $a0, $v1
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 3, c.A0);
                }
                ea = c.A0;
                c.V0 = c.A0 << 16; // sll      $v0, $a0, 16
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 4, 16, c.V0, ea);
                }
            } else {
                ea = c.A0;
                c.V0 = c.A0 << 16; // sll      $v0, $a0, 16
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 4, 16, c.V0, ea);
                }
            }
        }
        // The width is read again from the record, now in its clamped form, sign-extended for the
        // multiply.
        c.V1 = (uint)(short)(b.ReadU16(c.S1 + 4)); // lh       $v1, 0x4($s1)
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(3, c.S1 + 4, c.V1);
        }
        ea = c.V0;
        // Shifting left 16 and then arithmetically right 16 sign-extends the low half of the
        // height.
        c.V0 = (uint)((int)c.V0 >> 16); // sra      $v0, $v0, 16
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(2, 2, 16, c.V0, ea);
        }
        ea = c.V1;
        eb = c.V0;
        // This is a signed 64-bit product, split into HI and LO, and only LO is used. With both
        // factors clamped to at most 32767, the product fits in 32 bits.
        long mult = (long)((int)ea * (long)(int)eb);
        c.HI = (uint)(mult >> 32);
        c.LO = (uint)(mult >> 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Mult(3, 2, c.HI, c.LO, ea, eb, true);
        }
        // The clamped height goes to +6, so the word at +4 sent later carries both clamped
        // halfwords.
        b.WriteU16(c.S1 + 6, (ushort)c.A0); // sh       $a0, 0x6($s1)
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(4, c.S1 + 6, c.A0);
        }
        c.A2 = c.LO; // mflo     $a2
        if (Pgxp.CpuTracking) {
            PgxpCpu.Mflo(6, c.A2, c.LO);
        }
        // Computes words = (w*h + 1) / 2, truncated toward zero. Adding the sign bit before the
        // arithmetic shift makes a negative value round toward zero instead of down. Example:
        // w=10, h=5 gives 50 → 51 → 25 words. w=1, h=3 gives 3 → 4 → 2 words, so an odd halfword
        // count is rounded up.
        ea = c.A2;
        c.V1 = ea + 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(3, 6, (short)1, c.V1, ea);
        }
        ea = c.V1;
        c.V0 = ea >> 31;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Srl(2, 3, 31, c.V0, ea);
        }
        ea = c.V1;
        eb = c.V0;
        c.V1 = ea + eb;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(3, 3, 2, c.V1, ea, eb);
        }
        ea = c.V1;
        c.A0 = (uint)((int)c.V1 >> 1); // sra      $a0, $v1, 1
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(4, 3, 1, c.A0, ea);
        }
        // A zero word count returns -1 before any wait or pointer-addressed write. Example: a
        // width of 0 gives a product of 0, V1 = 1 and A0 = 0.
        if (((int)c.A0 <= 0))
        {
            ea = c.V1;
            c.S0 = (uint)((int)c.V1 >> 5); // sra      $s0, $v1, 5
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(16, 3, 5, c.S0, ea);
            }
            c.V0 = 0xFFFFFFFF;              // addiu    $v0, $zero, -0x1
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
        } else {
            ea = c.V1;
            // S4 = V1 >> 5 and S0 = words - 16*S4. Because V1 is 2*words or 2*words+1, V1 >> 5
            // equals words >> 4, so S4 is the number of whole 16-word blocks and S0 is the
            // leftover under 16. Example: 25 words give S4 = 1 and S0 = 9.
            c.S0 = (uint)((int)c.V1 >> 5); // sra      $s0, $v1, 5
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(16, 3, 5, c.S0, ea);
            }
            c.V1 = c.S0; // move     $v1, $s0
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(3, 16, c.V1);
            }
            ea = c.V1;
            c.V0 = ea << 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 3, 4, c.V0, ea);
            }
            ea = c.A0;
            eb = c.V0;
            c.S0 = ea - eb;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(16, 4, 2, c.S0, ea, eb);
            }
            c.V0 = 0x80120000; // lui      $v0, 0x8012
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // This is a double indirection: the word at 0x80124A94 is an address, and the word it
            // points to is loaded. Bit 0x04000000 of that word must be set before the writes
            // below. The address is fetched again each time it is used.
            c.V0 = (uint)b.ReadU32(c.V0 + 19092); // lw       $v0, 0x4A94($v0)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V0 + 19092, c.V0);
            }
            c.S4 = c.V1; // move     $s4, $v1
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(20, 3, c.S4);
            }
            c.V0 = (uint)b.ReadU32(c.V0); // lw       $v0, 0x0($v0)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V0, c.V0);
            }
            c.V1 = 0x04000000;              // lui      $v1, 0x400
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            ea = c.V0;
            eb = c.V1;
            c.V0 = ea & eb;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Bitwise(2, 2, 3, c.V0, ea, eb);
            }
            if ((c.V0 == 0))
            {
                c.S3 = 0x04000000; // lui      $s3, 0x400
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(19, c.S3);
                }
                // Spins until bit 0x04000000 appears. Each pass polls interrupts and calls
                // _gpu_check_timeout. A nonzero V0 from that call leaves through Leave with V0 =
                // -1, skipping every write below. The -1 loaded just after that check is
                // overwritten at once.
                do {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.RA = 0x800EFA30;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    _gpu_check_timeout(c, m);
                    if ((c.V0 != 0))
                    {
                        c.V0 = 0xFFFFFFFF; // addiu    $v0, $zero, -0x1
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        Leave();
                        return;
                    }
                    c.V0 = 0xFFFFFFFF; // addiu    $v0, $zero, -0x1
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    c.V0 = 0x80120000; // lui      $v0, 0x8012
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    c.V0 = (uint)b.ReadU32(c.V0 + 19092); // lw       $v0, 0x4A94($v0)
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.V0 + 19092, c.V0);
                    }
                    c.V0 = (uint)b.ReadU32(c.V0); // lw       $v0, 0x0($v0)
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.V0, c.V0);
                    }
                    ea = c.V0;
                    eb = c.S3;
                    c.V0 = ea & eb;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Bitwise(2, 2, 19, c.V0, ea, eb);
                    }
                } while (((c.V0 == 0)));
            }
            // Stores 0x04000000 to the word reached through 0x80124A94. It then makes four stores
            // in a fixed order to the word reached through 0x80124A90: 0x01000000, 0xC0000000, the
            // record word at +0, and the record word at +4.
            c.V1 = 0x80120000; // lui      $v1, 0x8012
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            c.V1 = (uint)b.ReadU32(c.V1 + 19092); // lw       $v1, 0x4A94($v1)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.V1 + 19092, c.V1);
            }
            c.V0 = 0x04000000;              // lui      $v0, 0x400
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            b.WriteU32(c.V1, c.V0); // sw       $v0, 0x0($v1)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.V1, c.V0);
            }
            c.V1 = 0x80120000; // lui      $v1, 0x8012
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            c.V1 = (uint)b.ReadU32(c.V1 + 19088); // lw       $v1, 0x4A90($v1)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.V1 + 19088, c.V1);
            }
            c.V0 = 0x01000000;              // lui      $v0, 0x100
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            b.WriteU32(c.V1, c.V0); // sw       $v0, 0x0($v1)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.V1, c.V0);
            }
            c.V1 = 0x80120000; // lui      $v1, 0x8012
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            c.V1 = (uint)b.ReadU32(c.V1 + 19088); // lw       $v1, 0x4A90($v1)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.V1 + 19088, c.V1);
            }
            c.V0 = 0xC0000000;              // lui      $v0, 0xC000
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            b.WriteU32(c.V1, c.V0); // sw       $v0, 0x0($v1)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.V1, c.V0);
            }
            c.V1 = 0x80120000; // lui      $v1, 0x8012
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            c.V1 = (uint)b.ReadU32(c.V1 + 19088); // lw       $v1, 0x4A90($v1)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.V1 + 19088, c.V1);
            }
            // The record word at +0 is sent unchanged. The word at +4 holds the two clamped
            // halfwords written back above, not the caller's values.
            c.V0 = (uint)b.ReadU32(c.S1); // lw       $v0, 0x0($s1)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S1, c.V0);
            }
            b.WriteU32(c.V1, c.V0); // sw       $v0, 0x0($v1)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.V1, c.V0);
            }
            c.V1 = 0x80120000; // lui      $v1, 0x8012
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            c.V1 = (uint)b.ReadU32(c.V1 + 19088); // lw       $v1, 0x4A90($v1)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.V1 + 19088, c.V1);
            }
            c.V0 = (uint)b.ReadU32(c.S1 + 4); // lw       $v0, 0x4($s1)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S1 + 4, c.V0);
            }
            b.WriteU32(c.V1, c.V0); // sw       $v0, 0x0($v1)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.V1, c.V0);
            }
            c.V0 = 0x80120000; // lui      $v0, 0x8012
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // The second wait works like the first, but on bit 0x08000000 of the same indirectly
            // reached word. It finishes before any word is read back.
            c.V0 = (uint)b.ReadU32(c.V0 + 19092); // lw       $v0, 0x4A94($v0)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V0 + 19092, c.V0);
            }
            c.V0 = (uint)b.ReadU32(c.V0); // lw       $v0, 0x0($v0)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V0, c.V0);
            }
            c.V1 = 0x08000000;              // lui      $v1, 0x800
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            ea = c.V0;
            eb = c.V1;
            c.V0 = ea & eb;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Bitwise(2, 2, 3, c.V0, ea, eb);
            }
            if ((c.V0 == 0))
            {
                c.S1 = 0x08000000; // lui      $s1, 0x800
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(17, c.S1);
                }
                do {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.RA = 0x800EFADC;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    _gpu_check_timeout(c, m);
                    if ((c.V0 != 0))
                    {
                        c.V0 = 0xFFFFFFFF; // addiu    $v0, $zero, -0x1
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        Leave();
                        return;
                    }
                    c.V0 = 0xFFFFFFFF; // addiu    $v0, $zero, -0x1
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    c.V0 = 0x80120000; // lui      $v0, 0x8012
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    c.V0 = (uint)b.ReadU32(c.V0 + 19092); // lw       $v0, 0x4A94($v0)
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.V0 + 19092, c.V0);
                    }
                    c.V0 = (uint)b.ReadU32(c.V0); // lw       $v0, 0x0($v0)
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.V0, c.V0);
                    }
                    ea = c.V0;
                    eb = c.S1;
                    c.V0 = ea & eb;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Bitwise(2, 2, 17, c.V0, ea, eb);
                    }
                } while (((c.V0 == 0)));
            }
            // The code decrements and then compares with -1. An S0 of 0 therefore skips the loop,
            // and an S0 of n gives exactly n reads.
            ea = c.S0;
            c.S0 = c.S0 - 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 16, (short)-1, c.S0, ea);
            }
            c.V0 = 0xFFFFFFFF; // addiu    $v0, $zero, -0x1
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            if (((int)c.S0 == (int)c.V0))
            {
                c.V1 = 0xFFFFFFFF; // addiu    $v1, $zero, -0x1
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(3, c.V1);
                }
            } else {
                c.V1 = 0xFFFFFFFF; // addiu    $v1, $zero, -0x1
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(3, c.V1);
                }
                // Each pass loads the word reached through 0x80124A90 and stores it at S2. The
                // break comes before the pointer advance, so the advance after the loop leaves S2
                // one word past the last store, and the block writes below start there. Example: 9
                // words starting at 0x1000 end with a store at 0x1020, leaving S2 = 0x1024.
                do {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = 0x80120000; // lui      $v0, 0x8012
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    c.V0 = (uint)b.ReadU32(c.V0 + 19088); // lw       $v0, 0x4A90($v0)
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.V0 + 19088, c.V0);
                    }
                    c.V0 = (uint)b.ReadU32(c.V0); // lw       $v0, 0x0($v0)
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.V0, c.V0);
                    }
                    ea = c.S0;
                    c.S0 = c.S0 - 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(16, 16, (short)-1, c.S0, ea);
                    }
                    b.WriteU32(c.S2, c.V0); // sw       $v0, 0x0($s2)
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.S2, c.V0);
                    }
                    if (((int)c.S0 == (int)c.V1)) {
                        break;
                    }
                    ea = c.S2;
                    c.S2 = c.S2 + 4;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(18, 18, (short)4, c.S2, ea);
                    }
                } while (true);
                ea = c.S2;
                c.S2 = c.S2 + 4;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(18, 18, (short)4, c.S2, ea);
                }
            }
            // With no whole 16-word blocks (S4 = 0), nothing more is written and the function
            // returns 0.
            if ((c.S4 == 0))
            {
                c.V1 = 0x04000000; // lui      $v1, 0x400
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(3, c.V1);
                }
            } else {
                // Four stores follow, each through a pointer loaded from its own address. The word
                // through 0x80124A94 gets 0x04000003. The word through 0x80124A98 gets the cursor
                // S2. The word through 0x80124A9C gets S4 in the high half with 16 in the low
                // half. The word through 0x80124AA0 gets 0x01000200. No wait follows these stores.
                c.V1 = 0x04000000; // lui      $v1, 0x400
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(3, c.V1);
                }
                c.V0 = 0x80120000; // lui      $v0, 0x8012
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V0 = (uint)b.ReadU32(c.V0 + 19092); // lw       $v0, 0x4A94($v0)
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V0 + 19092, c.V0);
                }
                ea = c.V1;
                c.V1 = c.V1 | 0x3;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori(3, 3, (ushort)0x3, c.V1, ea);
                }
                b.WriteU32(c.V0, c.V1); // sw       $v1, 0x0($v0)
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(3, c.V0, c.V1);
                }
                c.V0 = 0x80120000; // lui      $v0, 0x8012
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V0 = (uint)b.ReadU32(c.V0 + 19096); // lw       $v0, 0x4A98($v0)
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V0 + 19096, c.V0);
                }
                c.A0 = 0x01000000;              // lui      $a0, 0x100
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(4, c.A0);
                }
                b.WriteU32(c.V0, c.S2); // sw       $s2, 0x0($v0)
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(18, c.V0, c.S2);
                }
                ea = c.S4;
                // Puts the block count in the high half; the OR with 0x10 below sets the low half
                // to the block size of 16. Example: S4 = 1 gives 0x00010010, and S4 = 3 gives
                // 0x00030010.
                c.V0 = c.S4 << 16; // sll      $v0, $s4, 16
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 20, 16, c.V0, ea);
                }
                c.V1 = 0x80120000; // lui      $v1, 0x8012
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(3, c.V1);
                }
                c.V1 = (uint)b.ReadU32(c.V1 + 19100); // lw       $v1, 0x4A9C($v1)
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.V1 + 19100, c.V1);
                }
                ea = c.V0;
                c.V0 = c.V0 | 0x10;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori(2, 2, (ushort)0x10, c.V0, ea);
                }
                b.WriteU32(c.V1, c.V0); // sw       $v0, 0x0($v1)
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.V1, c.V0);
                }
                c.V0 = 0x80120000; // lui      $v0, 0x8012
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V0 = (uint)b.ReadU32(c.V0 + 19104); // lw       $v0, 0x4AA0($v0)
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V0 + 19104, c.V0);
                }
                ea = c.A0;
                c.A0 = c.A0 | 0x200;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori(4, 4, (ushort)0x200, c.A0, ea);
                }
                b.WriteU32(c.V0, c.A0); // sw       $a0, 0x0($v0)
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(4, c.V0, c.A0);
                }
            }
            // A success result of 0. It survives Leave, which does not touch V0.
            c.V0 = 0; // move     $v0, $zero
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(2, 0, c.V0);
            }
        }
        Leave();

        // Reloads RA and S0 to S4 from the frame and pops the 40 bytes. It is called on every
        // exit, including the two timeout returns inside the wait loops, so the stack stays
        // balanced. V0, V1, A0 to A2 and HI/LO keep the values they had at the exit.
        void Leave() {
            c.RA = b.ReadU32(c.SP + 36); // lw       $ra, 0x24($sp)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 36, c.RA);
            }
            c.S4 = b.ReadU32(c.SP + 32); // lw       $s4, 0x20($sp)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(20, c.SP + 32, c.S4);
            }
            c.S3 = b.ReadU32(c.SP + 28); // lw       $s3, 0x1C($sp)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(19, c.SP + 28, c.S3);
            }
            c.S2 = b.ReadU32(c.SP + 24); // lw       $s2, 0x18($sp)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, c.SP + 24, c.S2);
            }
            c.S1 = b.ReadU32(c.SP + 20); // lw       $s1, 0x14($sp)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 20, c.S1);
            }
            c.S0 = b.ReadU32(c.SP + 16); // lw       $s0, 0x10($sp)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 16, c.S0);
            }
            ea = c.SP;
            c.SP += 40;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)40, c.SP, ea);
            }
        }
    }
}
