/*
 * Runs, on the emulated MIPS registers and memory, routines that add a packet record to a circular
 * buffer of fixed-size slots and report how much room that buffer has left. Each public entry
 * first checks its hook slot and otherwise runs the matching _Orig body. Both bodies first test a
 * signed global byte. When it is zero they return -10 in V0. Otherwise they take a record pointer
 * from a word table indexed by A0. Submit brackets its work with iSNDenteraudio and iSNDleaveaudio
 * and returns the record's word at +4 from before it is incremented, or -13 when no slot is free;
 * submitspace returns the free-slot count.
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

public static unsafe partial class nfs4_nfs4 {
    /// <summary>
    /// When __HookSlots[2356] holds a delegate, that delegate runs instead of the body and
    /// SNDPKTPLAY_submit_Orig is not called; with an empty slot the body runs on the same context
    /// and memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2356)]
    public static void SNDPKTPLAY_submit(CpuContext c, IMemory m) { Action<CpuContext, IMemory> hook = __HookSlots[2356]; if (hook != null) { hook(c, m); return; } SNDPKTPLAY_submit_Orig(c, m); }
    /// <summary>
    /// Takes an index in A0 and a packet pointer in A1 and leaves its result in V0; S0, S1 and RA
    /// are saved in a 32-byte stack frame and restored on both top-level paths.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SNDPKTPLAY_submit_Orig(CpuContext c, IMemory m) {
    var mem = (PSMemory)m;
    // 0x80039240: lui         $v0, 0x8004
    c.V0 = 2148859904u;
    // When Pgxp.CpuTracking is set, each emulated step is also reported to PgxpCpu with its
    // register numbers and values, here and after every later step.
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lui(2, c.V0);
    }
    // 0x80039244: lb          $v0, -0x7458($v0)
    c.V0 = (uint)(sbyte)(int)mem.ReadU8(c.V0 - 29736u);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Invalidate(2);
    }
    // 0x80039248: addiu       $sp, $sp, -0x20
    uint macro_addiu_tmp = c.SP;
    // Adding 4294967264u is adding -32 with 32-bit wraparound, which reserves the 32-byte frame.
    c.SP = unchecked(c.SP + 4294967264u);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(29, 29, (short)(-32), c.SP, macro_addiu_tmp);
    }
    // 0x8003924C: sw          $s1, 0x14($sp)
    mem.WriteU32(unchecked(c.SP + 20u), c.S1);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(17, unchecked(c.SP + 20u), c.S1);
    }
    // 0x80039250: move        $s1, $a1
    c.S1 = c.A1;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(17, 5, c.S1);
    }
    // 0x80039254: sw          $ra, 0x18($sp)
    mem.WriteU32(unchecked(c.SP + 24u), c.RA);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(31, unchecked(c.SP + 24u), c.RA);
    }
    // 0x8003925C: sw          $s0, 0x10($sp)
    mem.WriteU32(unchecked(c.SP + 16u), c.S0);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(16, unchecked(c.SP + 16u), c.S0);
    }
    // Zero flag: nothing is read or written beyond the frame, and neither iSNDenteraudio nor
    // iSNDleaveaudio is called.
    if (c.V0 == 0u) {
        // 0x80039260: li          $v0, 0xFFFFFFF6
        c.V0 = 4294967286u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
    } else {
        // 0x80039294: lui         $v1, 0x8004
        c.V1 = 2148859904u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(3, c.V1);
        }
        // 0x80039298: addiu       $v1, $v1, -0x67F0
        uint prevV1 = c.V1;
        // V1 becomes 0x80040000 - 26448, the base of a table of 32-bit record pointers; A0 * 4
        // selects an entry, so A0 = 3 reads the word at base + 12.
        c.V1 = unchecked(c.V1 + 4294934576u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(3, 3, (short)(-26448), c.V1, prevV1);
        }
        // 0x8003929C: sll         $v0, $a0, 2
        uint prevA0 = c.A0;
        c.V0 = unchecked(c.A0 << 2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 4, 2, c.V0, prevA0);
        }
        // 0x800392A0: addu        $v0, $v0, $v1
        uint lhs = c.V0;
        uint rhs = c.V1;
        c.V0 = unchecked(c.V0 + c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
        }
        // 0x800392A4: lw          $s0, 0x0($v0)
        c.S0 = mem.ReadU32(c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.V0, c.S0);
        }
        // 0x800392A8: jal         0x80037EC0
        c.RA = 2148546268u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        // This call is paired with iSNDleaveaudio at the end of this branch, which runs whether
        // the record is full or a packet is stored.
        iSNDenteraudio(c, m);
        // 0x800392B0: lhu         $v1, 0xE($s0)
        c.V1 = mem.ReadU16(c.S0 + 14u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(3, c.S0 + 14u, c.V1);
        }
        // 0x800392B4: lhu         $v0, 0x8($s0)
        c.V0 = mem.ReadU16(c.S0 + 8u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, c.S0 + 8u, c.V0);
        }
        // 0x800392B8: sll         $v1, $v1, 16
        prevV1 = c.V1;
        c.V1 = unchecked(c.V1 << 16);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(3, 3, 16, c.V1, prevV1);
        }
        // 0x800392BC: sra         $v1, $v1, 16
        prevV1 = c.V1;
        c.V1 = (uint)(((int)c.V1) >> (int)(16 & 31));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(3, 3, 16, c.V1, prevV1);
        }
        // 0x800392C0: sll         $v0, $v0, 16
        uint prevV0 = c.V0;
        c.V0 = unchecked(c.V0 << 16);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 2, 16, c.V0, prevV0);
        }
        // 0x800392C4: sra         $v0, $v0, 16
        prevV0 = c.V0;
        c.V0 = (uint)(((int)c.V0) >> (int)(16 & 31));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(2, 2, 16, c.V0, prevV0);
        }
        // 0x800392C8: addiu       $v0, $v0, -0x1
        prevV0 = c.V0;
        c.V0 = unchecked(c.V0 + 4294967295u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 2, (short)(-1), c.V0, prevV0);
        }
        // 0x800392CC: slt         $v1, $v1, $v0
        lhs = c.V1;
        rhs = c.V0;
        // Room test: the packet is stored only if h14 < h8 - 1, so one slot always stays empty;
        // with h8 = 8 and h14 = 7 the result is 0 and the record counts as full.
        c.V1 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Slt(3, 3, 2, c.V1, lhs, rhs);
        }
        if (c.V1 == 0u) {
            // Full record: S1 becomes 0xFFFFFFF3, i.e. -13, which reaches V0 after iSNDleaveaudio.
            c.S1 = 4294967283u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(17, c.S1);
            }
        } else {
            // The slot index is h10 + h14, both sign-extended, wrapped into range by one
            // subtraction of h8, so it stays below h8 only while the sum is below 2 * h8.
            c.A0 = mem.ReadU16(c.S0 + 10u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(4, c.S0 + 10u, c.A0);
            }
            c.V1 = mem.ReadU16(c.S0 + 14u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, c.S0 + 14u, c.V1);
            }
            c.V0 = mem.ReadU16(c.S0 + 8u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.S0 + 8u, c.V0);
            }
            prevA0 = c.A0;
            c.A0 = unchecked(c.A0 << 16);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(4, 4, 16, c.A0, prevA0);
            }
            prevA0 = c.A0;
            c.A0 = (uint)(((int)c.A0) >> (int)(16 & 31));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(4, 4, 16, c.A0, prevA0);
            }
            prevV1 = c.V1;
            c.V1 = unchecked(c.V1 << 16);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(3, 3, 16, c.V1, prevV1);
            }
            prevV1 = c.V1;
            c.V1 = (uint)(((int)c.V1) >> (int)(16 & 31));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(3, 3, 16, c.V1, prevV1);
            }
            lhs = c.A0;
            rhs = c.V1;
            c.A0 = unchecked(c.A0 + c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(4, 4, 3, c.A0, lhs, rhs);
            }
            prevV0 = c.V0;
            c.V0 = unchecked(c.V0 << 16);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 2, 16, c.V0, prevV0);
            }
            prevV0 = c.V0;
            c.V0 = (uint)(((int)c.V0) >> (int)(16 & 31));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(2, 2, 16, c.V0, prevV0);
            }
            lhs = c.A0;
            rhs = c.V0;
            c.V0 = ((int)c.A0 < (int)c.V0) ? 1u : 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slt(2, 4, 2, c.V0, lhs, rhs);
            }
            // Both arms leave V0 = index * 2 with A0 = index; in the else arm the first shift is
            // discarded when V0 is reloaded to subtract h8.
            if (c.V0 != 0u) {
                prevA0 = c.A0;
                c.V0 = unchecked(c.A0 << 1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 4, 1, c.V0, prevA0);
                }
            } else {
                prevA0 = c.A0;
                c.V0 = unchecked(c.A0 << 1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 4, 1, c.V0, prevA0);
                }
                c.V0 = mem.ReadU16(c.S0 + 8u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.S0 + 8u, c.V0);
                }
                prevV0 = c.V0;
                c.V0 = unchecked(c.V0 << 16);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 16, c.V0, prevV0);
                }
                prevV0 = c.V0;
                c.V0 = (uint)(((int)c.V0) >> (int)(16 & 31));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(2, 2, 16, c.V0, prevV0);
                }
                lhs = c.A0;
                rhs = c.V0;
                c.A0 = unchecked(c.A0 - c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(4, 4, 2, c.A0, lhs, rhs);
                }
                prevA0 = c.A0;
                c.V0 = unchecked(c.A0 << 1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 4, 1, c.V0, prevA0);
                }
            }
            lhs = c.V0;
            rhs = c.A0;
            // V0 = index * 3, shifted left by 3 to give index * 24, plus 40: slots are 24 bytes
            // long from offset 40. Example: h8 = 8, h10 = 5, h14 = 4 gives 9, wrapped to 1, so the
            // offset is 64.
            c.V0 = unchecked(c.V0 + c.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
            }
            prevV0 = c.V0;
            c.V0 = unchecked(c.V0 << 3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 2, 3, c.V0, prevV0);
            }
            prevV0 = c.V0;
            c.V0 = unchecked(c.V0 + 40u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, (short)40, c.V0, prevV0);
            }
            // The packet's word at +4 goes to slot + 4, and the record's word at +4 goes to slot +
            // 0.
            c.V1 = mem.ReadU32(unchecked(c.S1 + 4u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, unchecked(c.S1 + 4u), c.V1);
            }
            lhs = c.S0;
            rhs = c.V0;
            c.A0 = unchecked(c.S0 + c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(4, 16, 2, c.A0, lhs, rhs);
            }
            mem.WriteU32(unchecked(c.A0 + 4u), c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, unchecked(c.A0 + 4u), c.V1);
            }
            c.V0 = mem.ReadU32(c.S0 + 4u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S0 + 4u, c.V0);
            }
            mem.WriteU32(c.A0, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.A0, c.V0);
            }
            // The byte at record + 38 sets how many words are copied from packet + 12 onward into
            // slot + 8 onward; 0 skips the loop.
            c.V0 = mem.ReadU8(unchecked(c.S0 + 38u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            c.V1 = 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(3, 0, c.V1);
            }
            if (c.V0 != 0u) {
                c.A1 = c.S1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 17, c.A1);
                }
                // Each pass reads the source before A1 advances by 4, so the first word comes from
                // packet + 12. With a count of 3, packet + 12, + 16 and + 20 land at slot + 8, +
                // 12 and + 16.
                while (true) {
                    // Interrupts.Poll runs once per pass, so emulated interrupts can be serviced
                    // during the copy.
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU32(unchecked(c.A1 + 12u));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, unchecked(c.A1 + 12u), c.V0);
                    }
                    uint prevA1 = c.A1;
                    c.A1 = unchecked(c.A1 + 4u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(5, 5, (short)4, c.A1, prevA1);
                    }
                    prevV1 = c.V1;
                    c.V1 = unchecked(c.V1 + 1u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3, 3, (short)1, c.V1, prevV1);
                    }
                    mem.WriteU32(unchecked(c.A0 + 8u), c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, unchecked(c.A0 + 8u), c.V0);
                    }
                    c.V0 = mem.ReadU8(unchecked(c.S0 + 38u));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    lhs = c.V1;
                    rhs = c.V0;
                    // The count byte is re-read on every pass and compared signed against the
                    // copied-word total in V1, so a change to it during the loop moves the bound.
                    c.V0 = (uint)(((int)c.V1) < ((int)c.V0) ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slt(2, 3, 2, c.V0, lhs, rhs);
                    }
                    if (c.V0 == 0u) {
                        break;
                    }
                    prevA0 = c.A0;
                    c.A0 = unchecked(c.A0 + 4u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 4, (short)4, c.A0, prevA0);
                    }
                }
                prevA0 = c.A0;
                c.A0 = unchecked(c.A0 + 4u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 4, (short)4, c.A0, prevA0);
                }
            }
            // The halfword at +14 is incremented and stored back as 16 bits, so 0xFFFF wraps to 0.
            c.V0 = mem.ReadU16(unchecked(c.S0 + 14u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, unchecked(c.S0 + 14u), c.V0);
            }
            prevV0 = c.V0;
            c.V0 = unchecked(c.V0 + 1u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, (short)1, c.V0, prevV0);
            }
            mem.WriteU16(unchecked(c.S0 + 14u), (ushort)(c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, unchecked(c.S0 + 14u), c.V0);
            }
            // The word at record + 16 adds up the packet's +4 word, the same value stored at slot
            // + 4.
            c.V0 = mem.ReadU32(unchecked(c.S0 + 16u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, unchecked(c.S0 + 16u), c.V0);
            }
            c.V1 = mem.ReadU32(unchecked(c.S1 + 4u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, unchecked(c.S1 + 4u), c.V1);
            }
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = unchecked(c.V0 + c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            }
            mem.WriteU32(unchecked(c.S0 + 16u), c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, unchecked(c.S0 + 16u), c.V0);
            }
            // S1 takes the record's +4 word before the increment, so the caller gets the value
            // stamped into slot + 0; for example, 41 is returned and 42 is stored.
            c.S1 = mem.ReadU32(unchecked(c.S0 + 4u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, unchecked(c.S0 + 4u), c.S1);
            }
            c.V0 = mem.ReadU32(unchecked(c.S0 + 4u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, unchecked(c.S0 + 4u), c.V0);
            }
            prevV0 = c.V0;
            c.V0 = unchecked(c.V0 + 1u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, (short)1, c.V0, prevV0);
            }
            mem.WriteU32(unchecked(c.S0 + 4u), c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, unchecked(c.S0 + 4u), c.V0);
            }
        }
        // This is the return address after iSNDleaveaudio, set the way the MIPS code would set it.
        c.RA = 2148546548u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        iSNDleaveaudio(c, m);
        // V0 is the pre-increment counter after a store, or -13 when the record was full.
        c.V0 = c.S1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(2, 17, c.V0);
        }
    }
    // The shared epilogue reloads RA, S1 and S0 from the frame and releases the 32 bytes; on the
    // -10 path these registers still hold their entry values.
    c.RA = mem.ReadU32(unchecked(c.SP + 24u));
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(31, unchecked(c.SP + 24u), c.RA);
    }
    c.S1 = mem.ReadU32(unchecked(c.SP + 20u));
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(17, unchecked(c.SP + 20u), c.S1);
    }
    c.S0 = mem.ReadU32(unchecked(c.SP + 16u));
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(16, unchecked(c.SP + 16u), c.S0);
    }
    uint macro_addiu_tmp_0 = c.SP;
    c.SP = unchecked(c.SP + 32u);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(29, 29, (short)32, c.SP, macro_addiu_tmp_0);
    }
    }
    /// <summary>
    /// Same hook dispatch as above, using slot 2357 and SNDPKTPLAY_submitspace_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2357)]
    public static void SNDPKTPLAY_submitspace(CpuContext c, IMemory m) { Action<CpuContext, IMemory> hook = __HookSlots[2357]; if (hook != null) { hook(c, m); return; } SNDPKTPLAY_submitspace_Orig(c, m); }
    /// <summary>
    /// Reads only: it uses the same flag byte and pointer table as SNDPKTPLAY_submit, but writes no
    /// memory and calls neither audio bracket.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SNDPKTPLAY_submitspace_Orig(CpuContext c, IMemory m) {
    var mem = (PSMemory)m;
    // 0x80039444: lui         $v0, 0x8004
    c.V0 = 2148859904u;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lui(2, c.V0);
    }
    // 0x80039448: lb          $v0, -0x7458($v0)
    c.V0 = (uint)(sbyte)(int)mem.ReadU8(c.V0 - 29736u);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Invalidate(2);
    }
    // 0x80039454: lui         $v1, 0x8004
    c.V1 = 2148859904u;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lui(3, c.V1);
    }
    if (c.V0 != 0u) {
        // 0x8003945C: addiu       $v1, $v1, -0x67F0
        uint prevV1 = c.V1;
        c.V1 = unchecked(c.V1 + 4294934576u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(3, 3, (short)(-26448), c.V1, prevV1);
        }
        // 0x80039460: sll         $v0, $a0, 2
        uint prevA0 = c.A0;
        // A0 * 4 indexes the same record-pointer table used by SNDPKTPLAY_submit.
        c.V0 = unchecked(c.A0 << 2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 4, 2, c.V0, prevA0);
        }
        // 0x80039464: addu        $v0, $v0, $v1
        uint lhs = c.V0;
        uint rhs = c.V1;
        c.V0 = unchecked(c.V0 + c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
        }
        // 0x80039468: lw          $v1, 0x0($v0)
        c.V1 = mem.ReadU32(c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.V0, c.V1);
        }
        // 0x8003946C: lh          $v0, 0x8($v1)
        c.V0 = mem.ReadU16(c.V1 + 8u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, c.V1 + 8u, c.V0);
        }
        // 0x80039470: lh          $v1, 0xE($v1)
        c.V1 = mem.ReadU16(c.V1 + 14u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(3, c.V1 + 14u, c.V1);
        }
        // 0x80039474: sll         $v0, $v0, 16
        uint prevV0 = c.V0;
        c.V0 = unchecked(c.V0 << 16);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 2, 16, c.V0, prevV0);
        }
        // 0x80039478: sra         $v0, $v0, 16
        prevV0 = c.V0;
        c.V0 = (uint)(((int)c.V0) >> (int)(16 & 31));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(2, 2, 16, c.V0, prevV0);
        }
        // 0x8003947C: sll         $v1, $v1, 16
        prevV1 = c.V1;
        c.V1 = unchecked(c.V1 << 16);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(3, 3, 16, c.V1, prevV1);
        }
        // 0x80039480: sra         $v1, $v1, 16
        prevV1 = c.V1;
        c.V1 = (uint)(((int)c.V1) >> (int)(16 & 31));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(3, 3, 16, c.V1, prevV1);
        }
        // 0x80039484: subu        $v0, $v0, $v1
        lhs = c.V0;
        rhs = c.V1;
        // V0 = h8 - h14 - 1 free slots, matching submit's room test; with h8 = 8 and h14 = 3 it
        // returns 4, and with h14 = 7 it returns 0.
        c.V0 = unchecked(c.V0 - c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
        }
        // 0x8003948C: addiu       $v0, $v0, -0x1
        prevV0 = c.V0;
        c.V0 = unchecked(c.V0 + 4294967295u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 2, (short)(-1), c.V0, prevV0);
        }
        // The early return means the -10 assignment below runs only when the flag byte is zero.
        return;
    }
    // 0x800394B4: li          $v0, 0xFFFFFFF6
    c.V0 = 4294967286u;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(2, c.V0);
    }
    }
    /// <summary>
    /// When hook slot 2358 holds a delegate, that delegate runs instead; otherwise
    /// SNDPKTPLAY_unsafeframesoutstanding_Orig runs with the same context and memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2358)]
    public static void SNDPKTPLAY_unsafeframesoutstanding(CpuContext c, IMemory m) { Action<CpuContext, IMemory> hook = __HookSlots[2358]; if (hook != null) { hook(c, m); return; } SNDPKTPLAY_unsafeframesoutstanding_Orig(c, m); }
}
