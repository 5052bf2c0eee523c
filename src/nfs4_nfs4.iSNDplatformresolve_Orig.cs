/*
 * Reads a stream of tagged records through iSNDgettag and then resolves an output word for the
 * block they describe. The tag loop collects four values until iSNDgettag returns zero or tag 0xfe
 * appears: a key/offset (tag 0x88), the address of the output word (0x8a), a multiplier (0x82,
 * default 1) and a length (0x85, default 0). With a nonzero base in A1, it looks the key up in a
 * table at A2 of 8-byte {key, value} entries that ends with key 0xFFFFFFFF. If the output word is
 * still zero, it allocates a buffer with iSNDpsxmalloc and records it in the output word and the
 * table. It then passes base plus offset, the buffer and the size to iSNDdmqueuesplit and waits on
 * iSNDdmcomplete. V0 returns 7, or -6 when the allocation returns zero.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSNDplatformresolve_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // prev holds a register's old value for the Pgxp tracking calls, and product holds a
            // full 64-bit signed multiply before it is split into HI and LO.
            uint prev;
            long product;

            // Reserves a 72-byte frame. Callee-saved registers go at offsets 32..64, and the words
            // at 16, 20 and 24 receive iSNDgettag's three outputs on every call.
            prev = c.SP;
            c.SP = c.SP - 72u;
            // addiu $sp, $sp, -0x48
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, unchecked((short)-72), c.SP, prev);
            }
            mem.WriteU32(c.SP + 56u, c.S6);
            // sw $s6, 0x38($sp)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(22, c.SP + 56u, c.S6);
            }
            // S6 keeps the second argument as the base address. It decides after the loop whether
            // any lookup happens, and it is added to the 0x88 value to form the first
            // iSNDdmqueuesplit argument.
            c.S6 = c.A1;
            // or $s6, $a1, $zero
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(22, 5, c.S6);
            }
            mem.WriteU32(c.SP + 60u, c.S7);
            // sw $s7, 0x3c($sp)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(23, c.SP + 60u, c.S7);
            }
            // S7 keeps the third argument, the start of the 8-byte-entry table scanned after the
            // tag loop.
            c.S7 = c.A2;
            // or $s7, $a2, $zero
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(23, 6, c.S7);
            }
            mem.WriteU32(c.SP + 36u, c.S1);
            // sw $s1, 0x24($sp)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, c.SP + 36u, c.S1);
            }
            // S1 receives the 0x85 value and stays 0 if that tag never appears. S3, S4 and S2 are
            // copied from it, so they all start at 0.
            c.S1 = 0u;
            // or $s1, $zero, $zero
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(17, 0, c.S1);
            }
            mem.WriteU32(c.SP + 52u, c.S5);
            // sw $s5, 0x34($sp)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(21, c.SP + 52u, c.S5);
            }
            // S5 defaults to 1, so without a 0x82 tag the allocation is 16 bytes per rounded-up
            // unit of 28.
            c.S5 = 1u;
            // ori $s5, $zero, 0x1
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(21, c.S5);
            }
            mem.WriteU32(c.SP + 44u, c.S3);
            // sw $s3, 0x2c($sp)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(19, c.SP + 44u, c.S3);
            }
            // S3 receives the 0x88 value. It serves both as the table key and as the offset added
            // to the base.
            c.S3 = c.S1;
            // or $s3, $s1, $zero
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(19, 17, c.S3);
            }
            mem.WriteU32(c.SP + 48u, c.S4);
            // sw $s4, 0x30($sp)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(20, c.SP + 48u, c.S4);
            }
            // S4 receives the 0x8a value, the address of the word that gets the resolved pointer.
            c.S4 = c.S1;
            // or $s4, $s1, $zero
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(20, 17, c.S4);
            }
            mem.WriteU32(c.SP + 40u, c.S2);
            // sw $s2, 0x28($sp)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(18, c.SP + 40u, c.S2);
            }
            // S2 is the table index for the scan and starts at entry 0.
            c.S2 = c.S1;
            // or $s2, $s1, $zero
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(18, 17, c.S2);
            }
            mem.WriteU32(c.SP + 64u, c.RA);
            // sw $ra, 0x40($sp)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 64u, c.RA);
            }
            mem.WriteU32(c.SP + 32u, c.S0);
            // sw $s0, 0x20($sp)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 32u, c.S0);
            }
            // The first argument is spilled into the caller's argument slot at SP+72, and A0 is
            // pointed at that slot. iSNDgettag therefore receives the address of the cursor, and
            // every branch that returns to the loop top reloads A0 with this same address.
            mem.WriteU32(c.SP + 72u, c.A0);
            // sw $a0, 0x48($sp)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(4, c.SP + 72u, c.A0);
            }
            c.A0 = c.SP + 72u;
            // addiu $a0, $sp, 0x48
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 29, unchecked((short)72), c.A0, c.SP);
            }

            // restart chooses whether the loop top also reloads A1 and polls an extra time. The
            // 0x88 and 0x85 branches set A1 themselves and clear it.
            var restart = true;
            while (true) {
                if (restart) {
                    Interrupts.Poll(c, m);
                    // A1, A2 and A3 point at the three output words: the tag at SP+16, the first
                    // value at SP+20 and the second value at SP+24.
                    c.A1 = c.SP + 16u;
                    // addiu $a1, $sp, 0x10
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(5, 29, unchecked((short)16), c.A1, c.SP);
                    }
                }
                Interrupts.Poll(c, m);
                c.A2 = c.SP + 20u;
                // addiu $a2, $sp, 0x14
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(6, 29, unchecked((short)20), c.A2, c.SP);
                }
                c.A3 = c.SP + 24u;
                // addiu $a3, $sp, 0x18
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(7, 29, unchecked((short)24), c.A3, c.SP);
                }
                // RA is loaded with the return address the emulated call would have, as before
                // each call in this function.
                c.RA = 0x8010C414u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                iSNDgettag(c, m);
                // A zero result from iSNDgettag ends the stream. The value left in V0 at either
                // break is discarded, because every path after the loop assigns V0 to 7 or -6
                // before returning.
                if (c.V0 == 0u) {
                    c.V0 = 0xfeu;
                    // ori $v0, $zero, 0xfe
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    break;
                }
                c.V0 = 0xfeu;
                // ori $v0, $zero, 0xfe
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                // V1 holds the tag just read, and V0 is loaded with each known code in turn for
                // comparison.
                c.V1 = mem.ReadU32(c.SP + 16u);
                // lw $v1, 0x10($sp)
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.SP + 16u, c.V1);
                }
                // Tag 0xfe is the explicit end marker and ends the loop like a zero result.
                if (c.V1 == c.V0) {
                    c.V0 = 0x80u;
                    // ori $v0, $zero, 0x80
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    break;
                }
                c.V0 = 0x80u;
                // ori $v0, $zero, 0x80
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                // Tag 0x80 carries nothing used here, so the loop just fetches the next record.
                if (c.V1 == c.V0) {
                    c.A0 = c.SP + 72u;
                    // addiu $a0, $sp, 0x48
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 29, unchecked((short)72), c.A0, c.SP);
                    }
                    restart = true;
                    continue;
                }
                c.A0 = c.SP + 72u;
                // addiu $a0, $sp, 0x48
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, unchecked((short)72), c.A0, c.SP);
                }
                c.V0 = 0x88u;
                // ori $v0, $zero, 0x88
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                // For tag 0x88 the first value becomes S3. A later 0x88 overwrites an earlier one,
                // as with every tag here, so the last occurrence wins.
                if (c.V1 == c.V0) {
                    c.V0 = 0x8au;
                    // ori $v0, $zero, 0x8a
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    c.S3 = mem.ReadU32(c.SP + 20u);
                    // lw $s3, 0x14($sp)
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(19, c.SP + 20u, c.S3);
                    }
                    c.A1 = c.SP + 16u;
                    // addiu $a1, $sp, 0x10
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(5, 29, unchecked((short)16), c.A1, c.SP);
                    }
                    restart = false;
                    continue;
                }
                c.V0 = 0x8au;
                // ori $v0, $zero, 0x8a
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                // For tag 0x8a the second value at SP+24, not the first, becomes S4, the output
                // word's address.
                if (c.V1 == c.V0) {
                    c.V0 = 0x82u;
                    // ori $v0, $zero, 0x82
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    c.S4 = mem.ReadU32(c.SP + 24u);
                    // lw $s4, 0x18($sp)
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(20, c.SP + 24u, c.S4);
                    }
                    c.A0 = c.SP + 72u;
                    // addiu $a0, $sp, 0x48
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 29, unchecked((short)72), c.A0, c.SP);
                    }
                    restart = true;
                    continue;
                }
                c.V0 = 0x82u;
                // ori $v0, $zero, 0x82
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                // For tag 0x82 the first value becomes S5, which multiplies the allocation size.
                if (c.V1 == c.V0) {
                    c.V0 = 0x85u;
                    // ori $v0, $zero, 0x85
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    c.S5 = mem.ReadU32(c.SP + 20u);
                    // lw $s5, 0x14($sp)
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(21, c.SP + 20u, c.S5);
                    }
                    c.A0 = c.SP + 72u;
                    // addiu $a0, $sp, 0x48
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 29, unchecked((short)72), c.A0, c.SP);
                    }
                    restart = true;
                    continue;
                }
                c.V0 = 0x85u;
                // ori $v0, $zero, 0x85
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                // Any tag other than the ones tested above is skipped the same way as 0x80.
                if (c.V1 != c.V0) {
                    c.A0 = c.SP + 72u;
                    // addiu $a0, $sp, 0x48
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 29, unchecked((short)72), c.A0, c.SP);
                    }
                    restart = true;
                    continue;
                }
                c.A0 = c.SP + 72u;
                // addiu $a0, $sp, 0x48
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, unchecked((short)72), c.A0, c.SP);
                }
                // For tag 0x85 the first value becomes S1, the length that is rounded up to a
                // multiple of 28 later.
                c.S1 = mem.ReadU32(c.SP + 20u);
                // lw $s1, 0x14($sp)
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(17, c.SP + 20u, c.S1);
                }
                c.A1 = c.SP + 16u;
                // addiu $a1, $sp, 0x10
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(5, 29, unchecked((short)16), c.A1, c.SP);
                }
                restart = false;
            }

            // With a zero base the stream is only parsed: no lookup, no write and no call, and the
            // result is 7. The shift into V0 has no effect because V0 is reassigned at once.
            if (c.S6 == 0u) {
                c.V0 = c.S2 << 3;
                // sll $v0, $s2, 3
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 18, 3, c.V0, c.S2);
                }
                c.V0 = 7u;
                // ori $v0, $zero, 0x7
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            } else {
                c.V0 = c.S2 << 3;
                // sll $v0, $s2, 3
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 18, 3, c.V0, c.S2);
                }
                // A0 is the address of entry S2 (0 here) in the table. Each entry is a key word
                // followed by a value word, so entry n is at S7 + n*8.
                c.A0 = c.V0 + c.S7;
                // addu $a0, $v0, $s7
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(4, 2, 23, c.A0, c.V0, c.S7);
                }
                c.V1 = mem.ReadU32(c.A0);
                // lw $v1, 0x0($a0)
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.A0, c.V1);
                }
                c.V0 = uint.MaxValue;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                // A first key of 0xFFFFFFFF means an empty table. The scan is skipped and S2 stays
                // 0, which is the terminator's index.
                if (c.V1 != c.V0) {
                    c.A1 = c.V0;
                    // or $a1, $v0, $zero
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(5, 2, c.A1);
                    }
                    c.V1 = c.A0;
                    // or $v1, $a0, $zero
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(3, 4, c.V1);
                    }
                    // Each pass compares the current key with S3. On a mismatch it peeks at the
                    // next key, stops at the terminator, and otherwise advances S2. Example: with
                    // keys {5, 9, -1}, S3 = 9 stops at index 1 with found set. S3 = 4 stops with
                    // S2 = 1, which the miss branch raises to 2, the terminator's index.
                    var found = false;
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.A0 = c.V1;
                        // or $a0, $v1, $zero
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 3, c.A0);
                        }
                        c.V0 = mem.ReadU32(c.A0);
                        // lw $v0, 0x0($a0)
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.A0, c.V0);
                        }
                        if (c.V0 == c.S3) {
                            found = true;
                            break;
                        }
                        c.V1 = c.A0 + 8u;
                        // addiu $v1, $a0, 0x8
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(3, 4, unchecked((short)8), c.V1, c.A0);
                        }
                        c.V0 = mem.ReadU32(c.A0 + 8u);
                        // lw $v0, 0x8($a0)
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.A0 + 8u, c.V0);
                        }
                        if (c.V0 == c.A1) {
                            break;
                        }
                        prev = c.S2;
                        c.S2 = c.S2 + 1u;
                        // addiu $s2, $s2, 0x1
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(18, 18, unchecked((short)1), c.S2, prev);
                        }
                    }
                    // On a hit V1 equals A0, the matching entry, so its value word at +4 is copied
                    // to the output word.
                    if (found) {
                        c.V0 = mem.ReadU32(c.V1 + 4u);
                        // lw $v0, 0x4($v1)
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.V1 + 4u, c.V0);
                        }
                        mem.WriteU32(c.S4, c.V0);
                        // sw $v0, 0x0($s4)
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.S4, c.V0);
                        }
                    } else {
                        // On a miss S2 moves onto the terminator's index, the slot that the new
                        // entry is written to below.
                        prev = c.S2;
                        c.S2 = c.S2 + 1u;
                        // addiu $s2, $s2, 0x1
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(18, 18, unchecked((short)1), c.S2, prev);
                        }
                    }
                }

                Interrupts.Poll(c, m);
                // A nonzero output word, whether just copied from the table or already set by the
                // caller, returns 7 without allocating anything.
                c.V0 = mem.ReadU32(c.S4);
                // lw $v0, 0x0($s4)
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.S4, c.V0);
                }
                if (c.V0 != 0u) {
                    c.V0 = 7u;
                    // ori $v0, $zero, 0x7
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                } else {
                    c.V0 = 7u;
                    // ori $v0, $zero, 0x7
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    // Multiplying by this constant, keeping HI, adding S1 back, shifting right by
                    // 4 and subtracting S1's sign bit (V1) computes the signed quotient S1 / 28
                    // without a divide. The shifts below rebuild 28 * S0 to detect a remainder.
                    c.V0 = 0x92490000u;
                    // lui $v0, 0x9249
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    prev = c.V0;
                    c.V0 = c.V0 | 0x2493u;
                    // ori $v0, $v0, 0x2493
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Ori(2, 2, unchecked((ushort)9363), c.V0, prev);
                    }
                    product = (long)(int)c.S1 * (long)(int)c.V0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    // mult $s1, $v0
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mult(17, 2, c.HI, c.LO, c.S1, c.V0, true);
                    }
                    c.V1 = unchecked((uint)((int)c.S1 >> 31));
                    // sra $v1, $s1, 31
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(3, 17, 31, c.V1, c.S1);
                    }
                    c.T0 = c.HI;
                    // mfhi $t0
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mfhi(8, c.T0, c.HI);
                    }
                    c.V0 = c.T0 + c.S1;
                    // addu $v0, $t0, $s1
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 8, 17, c.V0, c.T0, c.S1);
                    }
                    prev = c.V0;
                    c.V0 = unchecked((uint)((int)c.V0 >> 4));
                    // sra $v0, $v0, 4
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(2, 2, 4, c.V0, prev);
                    }
                    c.S0 = c.V0 - c.V1;
                    // subu $s0, $v0, $v1
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(16, 2, 3, c.S0, c.V0, c.V1);
                    }
                    // (S0 << 3) - S0 equals 7 * S0, and the following << 2 turns it into 28 * S0.
                    c.V0 = c.S0 << 3;
                    // sll $v0, $s0, 3
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 16, 3, c.V0, c.S0);
                    }
                    prev = c.V0;
                    c.V0 = c.V0 - c.S0;
                    // subu $v0, $v0, $s0
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(2, 2, 16, c.V0, prev, c.S0);
                    }
                    prev = c.V0;
                    c.V0 = c.V0 << 2;
                    // sll $v0, $v0, 2
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                    }
                    // A nonzero remainder rounds the quotient up. Example: S1 = 100 gives 3, and
                    // since 28 * 3 = 84 differs, S0 becomes 4. S1 = 56 gives exactly 2 and stays
                    // 2, and S1 = 0 stays 0.
                    if (c.S1 == c.V0) {
                        c.V0 = c.S5 << 4;
                        // sll $v0, $s5, 4
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sll(2, 21, 4, c.V0, c.S5);
                        }
                    } else {
                        c.V0 = c.S5 << 4;
                        // sll $v0, $s5, 4
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sll(2, 21, 4, c.V0, c.S5);
                        }
                        prev = c.S0;
                        c.S0 = c.S0 + 1u;
                        // addiu $s0, $s0, 0x1
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(16, 16, unchecked((short)1), c.S0, prev);
                        }
                    }
                    // The byte count is S0 * (S5 * 16), keeping only the low 32 bits from LO. With
                    // S0 = 4 and S5 = 1, iSNDpsxmalloc receives 64.
                    product = (long)(int)c.S0 * (long)(int)c.V0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    // mult $s0, $v0
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mult(16, 2, c.HI, c.LO, c.S0, c.V0, true);
                    }
                    c.S0 = c.LO;
                    // mflo $s0
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mflo(16, c.S0, c.LO);
                    }
                    c.A0 = c.S0;
                    // or $a0, $s0, $zero
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(4, 16, c.A0);
                    }
                    c.RA = 0x8010C52Cu;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    iSNDpsxmalloc(c, m);
                    c.S1 = c.V0;
                    // or $s1, $v0, $zero
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(17, 2, c.S1);
                    }
                    c.A1 = c.S1;
                    // or $a1, $s1, $zero
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(5, 17, c.A1);
                    }
                    // A zero pointer from iSNDpsxmalloc returns -6 and leaves the output word and
                    // the table unchanged.
                    if (c.S1 == 0u) {
                        c.V0 = 0xfffffffau;
                        // addiu $v0, $zero, -0x6
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                    } else {
                        // Arguments for iSNDdmqueuesplit: A0 is the base plus the 0x88 value, A1
                        // is the new buffer, A2 is the byte count and A3 is the constant 1. Its V0
                        // is kept in S0 for the completion loop.
                        c.A0 = c.S6 + c.S3;
                        // addu $a0, $s6, $s3
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(4, 22, 19, c.A0, c.S6, c.S3);
                        }
                        c.A2 = c.S0;
                        // or $a2, $s0, $zero
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(6, 16, c.A2);
                        }
                        c.A3 = 1u;
                        // ori $a3, $zero, 0x1
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(7, c.A3);
                        }
                        c.RA = 0x8010C55Cu;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        iSNDdmqueuesplit(c, m);
                        c.S0 = c.V0;
                        // or $s0, $v0, $zero
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(16, 2, c.S0);
                        }
                        c.V0 = c.S2 << 3;
                        // sll $v0, $s2, 3
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sll(2, 18, 3, c.V0, c.S2);
                        }
                        prev = c.V0;
                        c.V0 = c.V0 + c.S7;
                        // addu $v0, $v0, $s7
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(2, 2, 23, c.V0, prev, c.S7);
                        }
                        // The buffer pointer goes to the output word, and the pair {S3, buffer}
                        // goes into table slot S2, the index the scan ended on.
                        mem.WriteU32(c.S4, c.S1);
                        // sw $s1, 0x0($s4)
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(17, c.S4, c.S1);
                        }
                        mem.WriteU32(c.V0, c.S3);
                        // sw $s3, 0x0($v0)
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(19, c.V0, c.S3);
                        }
                        mem.WriteU32(c.V0 + 4u, c.S1);
                        // sw $s1, 0x4($v0)
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(17, c.V0 + 4u, c.S1);
                        }
                        // Calls iSNDdmcomplete with the value from iSNDdmqueuesplit until it
                        // returns nonzero, polling interrupts on each pass. Only then is 7
                        // returned.
                        do {
                            Interrupts.Poll(c, m);
                            c.A0 = c.S0;
                            // or $a0, $s0, $zero
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(4, 16, c.A0);
                            }
                            c.RA = 0x8010C57Cu;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            iSNDdmcomplete(c, m);
                        } while (c.V0 == 0u);
                        c.V0 = 7u;
                        // ori $v0, $zero, 0x7
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                    }
                }
            }

            // Restores RA and S0..S7 from the frame and releases the 72 bytes. V0 is not touched,
            // so it carries the result back.
            c.RA = mem.ReadU32(c.SP + 64u);
            // lw $ra, 0x40($sp)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 64u, c.RA);
            }
            c.S7 = mem.ReadU32(c.SP + 60u);
            // lw $s7, 0x3c($sp)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(23, c.SP + 60u, c.S7);
            }
            c.S6 = mem.ReadU32(c.SP + 56u);
            // lw $s6, 0x38($sp)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(22, c.SP + 56u, c.S6);
            }
            c.S5 = mem.ReadU32(c.SP + 52u);
            // lw $s5, 0x34($sp)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(21, c.SP + 52u, c.S5);
            }
            c.S4 = mem.ReadU32(c.SP + 48u);
            // lw $s4, 0x30($sp)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(20, c.SP + 48u, c.S4);
            }
            c.S3 = mem.ReadU32(c.SP + 44u);
            // lw $s3, 0x2c($sp)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(19, c.SP + 44u, c.S3);
            }
            c.S2 = mem.ReadU32(c.SP + 40u);
            // lw $s2, 0x28($sp)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, c.SP + 40u, c.S2);
            }
            c.S1 = mem.ReadU32(c.SP + 36u);
            // lw $s1, 0x24($sp)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 36u, c.S1);
            }
            c.S0 = mem.ReadU32(c.SP + 32u);
            // lw $s0, 0x20($sp)
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 32u, c.S0);
            }
            prev = c.SP;
            c.SP = c.SP + 72u;
            // addiu $sp, $sp, 0x48
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, unchecked((short)72), c.SP, prev);
            }
        }
    }
}
