/*
 * Queues transfer requests into a ten-slot table inside a shared block at 0x80148C54. Large
 * requests are first cut into chunks. The code works directly on the CPU registers in CpuContext
 * and on memory through PSMemory. iSNDdmqueue_Orig takes a ticket from the block's counter at +8,
 * fills the first free slot from A0–A3 and a fifth stack argument, counts the entry in the byte at
 * +0xC and calls iSNDdmservice. iSNDdmqueuesplit_Orig cuts a length into pieces of at most 0x1000
 * and, before queueing each piece through iSNDdmqueue, calls iSNDdmservice until the counted
 * entries are three or fewer.
 */
namespace Recompiled;

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

public static partial class nfs4_nfs4 {
    /// <summary>
    /// The slot gets A0 at +4, A1&gt;&gt;3 at +8, A2 rounded up to 64-unit blocks at +0xA, and the
    /// low bytes of A3 and the fifth argument at +0xB and +0xC. V0 returns the ticket, or 0 when
    /// all ten slots are taken.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSNDdmqueue_Orig(CpuContext c, IMemory m) {
        var ram = (PSMemory) m;
        uint temp_sp;
        uint temp_a2;
        uint temp_a2_2;
        uint temp_v0;
        uint temp_add;
        uint temp_t1;
        uint temp_at;
        uint temp_s0;
        uint temp_t0;
        uint temp_t0_2;
        uint temp_v0_2;
        uint temp_a1;
        uint temp_a2_3;
        uint temp_t0_3;
        uint temp_v1;
        uint temp_v1_2;
        uint temp_sp_2;
        bool queued = false;
        temp_sp = c.SP;
        // Uses a 0x18-byte frame holding RA at +0x14 and S0 at +0x10, both reloaded at the end, so
        // the caller sees them unchanged.
        c.SP = c.SP - 0x18u;
        // Each tracking block reports the step just taken to PgxpCpu, naming registers by number,
        // for example 29 for SP and 31 for RA. A change to a step must be matched in the block
        // after it.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short) (-0x18), c.SP, temp_sp);
        }
        // The fifth argument sits at the caller's SP+0x10, which is +0x28 here after the 0x18
        // drop. Only its low byte is stored.
        c.T2 = ram.ReadU32(c.SP + 0x28u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(10, c.SP + 0x28u, c.T2);
        }
        temp_a2 = c.A2;
        // Rounds A2 up before the later >>6. For A2=100, 100&0x3F=36, so A2 becomes 164 and
        // 164>>6=2, the ceiling of 100/64. For A2=0x800 there is no remainder and the result is
        // 32.
        c.V0 = c.A2 & 0x3Fu;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 6, (ushort) 0x3F, c.V0, temp_a2);
        }
        ram.WriteU32(c.SP + 0x14u, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 0x14u, c.RA);
        }
        // S0 is saved in both branches; the test only decides whether 0x40 is added.
        if (c.V0 != 0u) {
            ram.WriteU32(c.SP + 0x10u, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 0x10u, c.S0);
            }
            temp_a2_2 = c.A2;
            c.A2 = c.A2 + 0x40u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(6, 6, (short) 0x40, c.A2, temp_a2_2);
            }
        } else {
            ram.WriteU32(c.SP + 0x10u, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 0x10u, c.S0);
            }
        }
        c.V0 = 0x80150000u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        temp_v0 = c.V0;
        // 0x80150000 − 0x73AC = 0x80148C54. This base stays in V1 until it is copied to S0.
        c.V1 = c.V0 - 0x73ACu;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(3, 2, (short) (-0x73AC), c.V1, temp_v0);
        }
        // The word at +8 is advanced on every call, including calls that then find no free slot.
        c.V0 = ram.ReadU32(c.V1 + 8u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.V1 + 8u, c.V0);
        }
        temp_add = c.V0;
        c.V0 = c.V0 + 1u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 2, (short) 1, c.V0, temp_add);
        }
        ram.WriteU32(c.V1 + 8u, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.V1 + 8u, c.V0);
        }
        c.V0 = ram.ReadU32(c.V1 + 8u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.V1 + 8u, c.V0);
        }
        // SR is kept in T1 and written back with bits 0 and 10 cleared while the table is searched
        // and filled. T1 is put back before the service call and on the failure path.
        c.T1 = c.SR;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.At = 0xFFFFFBFEu;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(1, c.At);
        }
        temp_t1 = c.T1;
        temp_at = c.At;
        c.T0 = temp_t1 & temp_at;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Bitwise(8, 9, 1, c.T0, temp_t1, temp_at);
        }
        c.SR = c.T0;
        // If the increment wrapped 0xFFFFFFFF to 0, the counter is set to 1. Tickets go into slot
        // word 0, where zero marks a free slot, so a zero ticket would make a filled slot look
        // free.
        if (c.V0 != 0u) {
            c.T0 = 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(8, 0, c.T0);
            }
        } else {
            c.T0 = 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(8, 0, c.T0);
            }
            c.V0 = 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            ram.WriteU32(c.V1 + 8u, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.V1 + 8u, c.V0);
            }
            c.T0 = 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(8, 0, c.T0);
            }
        }
        // S0 keeps the block base for the loop while V1 steps through 0x14-byte slots starting at
        // +0x10.
        c.S0 = c.V1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(16, 3, c.S0);
        }
        temp_s0 = c.S0;
        c.V1 = c.S0 + 0x10u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(3, 16, (short) 0x10, c.V1, temp_s0);
        }
        while (true) {
            // Interrupts are polled on every pass of the search.
            Interrupts.Poll(c, m);
            c.V0 = ram.ReadU32(c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V1, c.V0);
            }
            // A non-zero first word means the slot is taken. T0 counts inspected slots on both
            // paths.
            if (c.V0 != 0u) {
                temp_t0 = c.T0;
                c.T0 = c.T0 + 1u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(8, 8, (short) 1, c.T0, temp_t0);
                }
            } else {
                temp_t0_2 = c.T0;
                c.T0 = c.T0 + 1u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(8, 8, (short) 1, c.T0, temp_t0_2);
                }
                // The byte at +0xC grows by one per placed entry, and iSNDdmqueuesplit waits on
                // it. Adding to 0xFF wraps it to 0.
                c.V0 = ram.ReadU8(c.S0 + 0xCu);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                temp_v0_2 = c.V0;
                c.V0 = c.V0 + 1u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, (short) 1, c.V0, temp_v0_2);
                }
                ram.WriteU8(c.S0 + 0xCu, (byte)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.S0 + 0xCu, c.V0);
                }
                // The ticket is reread from +8 and becomes slot word 0, which marks the slot as
                // taken.
                c.V0 = ram.ReadU32(c.S0 + 0x08u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.S0 + 0x08u, c.V0);
                }
                ram.WriteU32(c.V1 + 4u, c.A0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(4, c.V1 + 4u, c.A0);
                }
                ram.WriteU32(c.V1 + 0u, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.V1 + 0u, c.V0);
                }
                temp_a1 = c.A1;
                // The value is stored as 16 bits: 0x1000 becomes 0x200, and bits above 16 after
                // the shift are dropped.
                c.V0 = c.A1 >> 3;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Srl(2, 5, 3, c.V0, temp_a1);
                }
                ram.WriteU16(c.V1 + 8u, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.V1 + 8u, c.V0);
                }
                temp_a2_3 = c.A2;
                // The arithmetic shift gives the block count, for example 0x1000 becomes 64. Only
                // its low byte is kept.
                c.V0 = (uint)((int)c.A2 >> 6);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(2, 6, 6, c.V0, temp_a2_3);
                }
                ram.WriteU8(c.V1 + 0xAu, (byte)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.V1 + 0xAu, c.V0);
                }
                ram.WriteU8(c.V1 + 0xBu, (byte)c.A3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.V1 + 0xBu, c.A3);
                }
                ram.WriteU8(c.V1 + 0xCu, (byte)c.T2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.V1 + 0xCu, c.T2);
                }
                // SR is restored before iSNDdmservice runs.
                c.SR = c.T1;
                c.RA = 0x8010B9C0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                iSNDdmservice(c, m);
                // The return value is whatever +8 holds after iSNDdmservice returns.
                c.V0 = ram.ReadU32(c.S0 + 0x08u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.S0 + 0x08u, c.V0);
                }
                queued = true;
                break;
            }
            temp_t0_3 = c.T0;
            // T0 reaches 10 only after the tenth slot fails, so the slots checked lie at +0x10,
            // +0x24, … +0xC4 (0x10 + 9×0x14).
            c.V0 = (uint)((int)c.T0 < 0xA ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 8, (short) 0xA, c.V0, temp_t0_3);
            }
            if (c.V0 == 0u) {
                break;
            }
            temp_v1 = c.V1;
            c.V1 = c.V1 + 0x14u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 3, (short) 0x14, c.V1, temp_v1);
            }
        }
        // All ten slots were taken: nothing is written to the table, SR is restored and V0 is 0,
        // yet the counter at +8 has already advanced.
        if (!queued) {
            temp_v1_2 = c.V1;
            c.V1 = c.V1 + 0x14u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 3, (short) 0x14, c.V1, temp_v1_2);
            }
            c.SR = c.T1;
            c.V0 = 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(2, 0, c.V0);
            }
        }
        // Reloads the saved RA and S0 so the RA set before the service call does not reach the
        // caller.
        c.RA = ram.ReadU32(c.SP + 0x14u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 0x14u, c.RA);
        }
        c.S0 = ram.ReadU32(c.SP + 0x10u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 0x10u, c.S0);
        }
        temp_sp_2 = c.SP;
        c.SP = c.SP + 0x18u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short) 0x18, c.SP, temp_sp_2);
        }
    }

    /// <summary>
    /// Runs the delegate in __HookSlots[2556] when one is set; otherwise it runs
    /// iSNDdmqueuesplit_Orig with the same context and memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2556)]
    public static void iSNDdmqueuesplit(CpuContext c, IMemory m) {
        if (__HookSlots[2556] is {} hook) {
            hook(c, m);
        } else {
            iSNDdmqueuesplit_Orig(c, m);
        }
    }

    /// <summary>
    /// A0 moves to S2 and A1 to S3, and both advance by each chunk. A2 moves to S1 as the remaining
    /// length, and A3 moves to S6, which is passed unchanged to every chunk. V0 returns what the
    /// last iSNDdmqueue left, or 0 when the length is 0 or negative.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSNDdmqueuesplit_Orig(CpuContext c, IMemory m) {
        var ram = (PSMemory) m;
        uint temp_sp;
        uint temp_v0_2;
        uint temp_s1;
        uint temp_s0;
        uint temp_v0_3;
        uint temp_v0_4;
        uint temp_s4;
        uint temp_v0_5;
        uint temp_v0_6;
        uint temp_s2;
        uint temp_s0_2;
        uint temp_s1_2;
        uint temp_s0_3;
        uint temp_s3;
        uint temp_s0_4;
        uint temp_s3_2;
        uint temp_s0_5;
        uint temp_sp_2;
        temp_sp = c.SP;
        // Uses a 0x38-byte frame holding S0–S6 and RA, all reloaded before return.
        c.SP = c.SP - 0x38u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short) (-0x38), c.SP, temp_sp);
        }
        ram.WriteU32(c.SP + 0x20u, c.S2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(18, c.SP + 0x20u, c.S2);
        }
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(18, 4, c.S2);
        }
        ram.WriteU32(c.SP + 0x24u, c.S3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(19, c.SP + 0x24u, c.S3);
        }
        c.S3 = c.A1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(19, 5, c.S3);
        }
        ram.WriteU32(c.SP + 0x1Cu, c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.SP + 0x1Cu, c.S1);
        }
        c.S1 = c.A2;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(17, 6, c.S1);
        }
        ram.WriteU32(c.SP + 0x30u, c.S6);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(22, c.SP + 0x30u, c.S6);
        }
        c.S6 = c.A3;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(22, 7, c.S6);
        }
        // This 0 is the return value when the chunk loop is skipped.
        c.V0 = 0u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(2, 0, c.V0);
        }
        ram.WriteU32(c.SP + 0x34u, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 0x34u, c.RA);
        }
        ram.WriteU32(c.SP + 0x2Cu, c.S5);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(21, c.SP + 0x2Cu, c.S5);
        }
        ram.WriteU32(c.SP + 0x28u, c.S4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(20, c.SP + 0x28u, c.S4);
        }
        if ((int)c.S1 <= 0) {
            ram.WriteU32(c.SP + 0x18u, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 0x18u, c.S0);
            }
        } else {
            ram.WriteU32(c.SP + 0x18u, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 0x18u, c.S0);
            }
            c.V0 = 0x80150000u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            temp_v0_2 = c.V0;
            c.S5 = c.V0 - 0x73ACu;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(21, 2, (short) (-0x73AC), c.S5, temp_v0_2);
            }
            // S4 = 10 is the base from which the counted entries are subtracted in the wait test.
            c.S4 = 0xAu;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(20, c.S4);
            }
            while (true) {
                Interrupts.Poll(c, m);
                // The chunk is the signed minimum of S1 and 0x1000. For S1=0x2800 the chunks are
                // 0x1000, 0x1000 and 0x800. The cap keeps A2>>6 at 64 or less, so the block count
                // fits the slot's byte.
                c.S0 = 0x1000u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(16, c.S0);
                }
                temp_s1 = c.S1;
                temp_s0 = c.S0;
                c.V0 = (uint)((int)temp_s1 < (int)temp_s0 ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slt(2, 17, 16, c.V0, temp_s1, temp_s0);
                }
                if (c.V0 != 0u) {
                    c.S0 = c.S1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(16, 17, c.S0);
                    }
                }
                while (true) {
                    Interrupts.Poll(c, m);
                    // The byte is sign-extended through <<24 then >>24. The test 10 − count < 7
                    // holds when count > 3: a count of 4 gives 6, so iSNDdmservice runs and the
                    // byte is read again, while 3 gives 7 and leaves the loop. This code never
                    // lowers the byte, so the wait ends only once it reads 3 or less.
                    c.V0 = ram.ReadU8(c.S5 + 0xCu);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    temp_v0_3 = c.V0;
                    c.V0 = c.V0 << 24;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 24, c.V0, temp_v0_3);
                    }
                    temp_v0_4 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 24);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(2, 2, 24, c.V0, temp_v0_4);
                    }
                    temp_s4 = c.S4;
                    temp_v0_5 = c.V0;
                    c.V0 = temp_s4 - temp_v0_5;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(2, 20, 2, c.V0, temp_s4, temp_v0_5);
                    }
                    temp_v0_6 = c.V0;
                    c.V0 = (uint)((int)c.V0 < 7 ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slti(2, 2, (short) 7, c.V0, temp_v0_6);
                    }
                    if (c.V0 == 0u) {
                        // A0 holds the current S2 both for the service calls and for the queue
                        // call that follows.
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 18, c.A0);
                        }
                        break;
                    }
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(4, 18, c.A0);
                    }
                    c.RA = 0x8010BA74u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    iSNDdmservice(c, m);
                }
                // The fifth argument 0 at SP+0x10 is what iSNDdmqueue reads at its SP+0x28, so
                // each slot's +0xC byte is 0.
                ram.WriteU32(c.SP + 0x10u, 0u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(0, c.SP + 0x10u, 0u);
                }
                c.A1 = c.S3;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 19, c.A1);
                }
                c.A2 = c.S0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(6, 16, c.A2);
                }
                c.A3 = c.S6;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(7, 22, c.A3);
                }
                c.RA = 0x8010BA90u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                // The result is not checked; a 0 from a full table does not stop the remaining
                // chunks.
                iSNDdmqueue(c, m);
                temp_s2 = c.S2;
                temp_s0_2 = c.S0;
                // S2 advances and S1 shrinks by the chunk; once S1 is 0 or below the loop ends.
                c.S2 = temp_s2 + temp_s0_2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(18, 18, 16, c.S2, temp_s2, temp_s0_2);
                }
                temp_s1_2 = c.S1;
                temp_s0_3 = c.S0;
                c.S1 = temp_s1_2 - temp_s0_3;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(17, 17, 16, c.S1, temp_s1_2, temp_s0_3);
                }
                if ((int)c.S1 <= 0) {
                    break;
                }
                // S3 is advanced here only when more length remains.
                temp_s3 = c.S3;
                temp_s0_4 = c.S0;
                c.S3 = temp_s3 + temp_s0_4;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(19, 19, 16, c.S3, temp_s3, temp_s0_4);
                }
            }
            // On exit S3 is advanced past the final chunk as well, though it is reloaded from the
            // stack right after, so the caller never sees the change.
            temp_s3_2 = c.S3;
            temp_s0_5 = c.S0;
            c.S3 = temp_s3_2 + temp_s0_5;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(19, 19, 16, c.S3, temp_s3_2, temp_s0_5);
            }
        }
        // All saved registers and SP are reloaded; V0 keeps the last value from iSNDdmqueue.
        c.RA = ram.ReadU32(c.SP + 0x34u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 0x34u, c.RA);
        }
        c.S6 = ram.ReadU32(c.SP + 0x30u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(22, c.SP + 0x30u, c.S6);
        }
        c.S5 = ram.ReadU32(c.SP + 0x2Cu);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(21, c.SP + 0x2Cu, c.S5);
        }
        c.S4 = ram.ReadU32(c.SP + 0x28u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(20, c.SP + 0x28u, c.S4);
        }
        c.S3 = ram.ReadU32(c.SP + 0x24u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(19, c.SP + 0x24u, c.S3);
        }
        c.S2 = ram.ReadU32(c.SP + 0x20u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(18, c.SP + 0x20u, c.S2);
        }
        c.S1 = ram.ReadU32(c.SP + 0x1Cu);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 0x1Cu, c.S1);
        }
        c.S0 = ram.ReadU32(c.SP + 0x18u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 0x18u, c.S0);
        }
        temp_sp_2 = c.SP;
        c.SP = c.SP + 0x38u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short) 0x38, c.SP, temp_sp_2);
        }
    }

    /// <summary>
    /// Runs the delegate in __HookSlots[2557] when one is set; otherwise it runs
    /// iSNDdmcomplete_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2557)]
    public static void iSNDdmcomplete(CpuContext c, IMemory m) {
        if (__HookSlots[2557] is {} hook) {
            hook(c, m);
        } else {
            iSNDdmcomplete_Orig(c, m);
        }
    }
}
