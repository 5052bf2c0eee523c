/*
 * Exchanges one byte through a register block whose address is stored in a fixed global, using the
 * structure passed in A0 and the byte passed in A1. It waits for a ready bit and starts a 400
 * delay with setRC2wait, then writes a control halfword. It waits with a timeout for a status bit,
 * may run a 60 delay through setRC2wait and chkRC2wait, writes the caller's byte and stores the
 * byte found before that write into a buffer indexed by a counter in the structure. V0 returns
 * that byte, or 0xFFFFFFFE on timeout. When Pgxp.CpuTracking is on, every register and memory
 * change is mirrored into PgxpCpu.
 */
using System;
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
        public static void _padSioRW2_Orig(CpuContext c, IMemory m)
        {
            // The cast requires the memory object to be a PSMemory; any other IMemory
            // implementation makes the method throw InvalidCastException before any state changes.
            PSMemory b = (PSMemory)m;
            // t keeps the entry SP so the tracker can be given both the old and the new stack
            // pointer for the frame adjustment.
            uint t = c.SP;
            uint tmp2;
            uint tmp3;
            // storeV0 picks V0 (34) instead of S1 as the halfword written at offset 14. timedOut
            // skips all bookkeeping after the wait loop and leaves V0 at 0xFFFFFFFE.
            bool storeV0 = false;
            bool timedOut = false;
            // Reserves a 40-byte frame. Slots SP+16 through SP+32 hold S0, S1, S2, S3 and RA, and
            // the epilogue reloads them from the same slots.
            c.SP = c.SP - 40u;
            if (Pgxp.CpuTracking)
            {
                {
                    // The tracker takes MIPS register numbers: 29 is SP, 16–19 are S0–S3, 31 is
                    // RA, 2–3 are V0–V1, 4–7 are A0–A3 and 8–10 are T0–T2.
                    PgxpCpu.Addi(29, 29, unchecked((short)-40), c.SP, t);
                }
            }
            {
                b.WriteU32(c.SP + 16u, c.S0);
            }
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }
            // S0 holds the structure pointer for the whole call, because A0 is later reused as a
            // call argument and as a scratch address.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking)
            {
                {
                    PgxpCpu.Move(16, 4, c.S0);
                }
            }
            {
                b.WriteU32(c.SP + 28u, c.S3);
            }
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(19, c.SP + 28u, c.S3);
            }
            // S3 keeps the caller's byte until the write near the end; only its low 8 bits are
            // stored.
            c.S3 = c.A1;
            if (Pgxp.CpuTracking)
            {
                {
                    PgxpCpu.Move(19, 5, c.S3);
                }
            }
            {
                // RA must be saved because it is overwritten with fixed values before each
                // setRC2wait and chkRC2wait call. The caller's value comes back only from this
                // slot.
                b.WriteU32(c.SP + 32u, c.RA);
            }
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 32u, c.RA);
            }
            {
                b.WriteU32(c.SP + 24u, c.S2);
            }
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            }
            {
                b.WriteU32(c.SP + 20u, c.S1);
            }
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            }
            {
                // The word at S0+60 is the buffer base pointer. Here only its first byte is
                // examined, to choose the halfword written later.
                c.V0 = b.ReadU32(c.S0 + 60u);
            }
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S0 + 60u, c.V0);
            }
            {
                c.V0 = b.ReadU8(c.V0);
            }
            if (Pgxp.CpuTracking)
            {
                // Byte loads are not recorded as tracked values; the destination register's
                // tracked value is only invalidated.
                PgxpCpu.Invalidate(2);
            }
            {
                c.V1 = 8u;
            }
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(3, c.V1);
            }
            {
                tmp2 = c.V0;
                // The byte is zero-extended, so the arithmetic shift gives its high nibble, 0..15.
                // Equality with 8 therefore means a first buffer byte of 0x80..0x8F.
                c.V0 = (uint)((int)c.V0 >> 4);
            }
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(2, 2, 4, c.V0, tmp2);
            }
            {
                // 136 is the default halfword. It is replaced by 34 only when the first buffer
                // byte has high nibble 8 and the counter at S0+68 is 9 or more.
                c.S1 = 136u;
            }
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(17, c.S1);
            }
            // Example: first byte 0x83 and counter 12 gives 12 < 9 false, so S1 becomes 34. With
            // counter 5, S1 stays 136.
            if (c.V0 == c.V1)
            {
                {
                    c.V0 = b.ReadU8(c.S0 + 68u);
                }
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                {
                    tmp2 = c.V0;
                    c.V0 = (uint)(c.V0 < 9u ? 1 : 0);
                }
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sltiu(2, 2, (ushort)9, c.V0, tmp2);
                }
                if (c.V0 == 0)
                {
                    {
                        c.S1 = 34u;
                    }
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(17, c.S1);
                    }
                }
            }
            {
                c.V1 = 2148794368u;
            }
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            {
                // V1 receives the pointer stored at global 2148794368 − 28724. The same global is
                // reloaded at the two later uses instead of being kept in a saved register.
                c.V1 = b.ReadU32(c.V1 - 28724u);
            }
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.V1 - 28724u, c.V1);
            }
            // Spins with no timeout until bit value 2 of the halfword at pointer+4 is set.
            // Interrupts are polled on every pass so they are not starved while waiting.
            do
            {
                Interrupts.Poll(c, m);
                {
                    c.V0 = b.ReadU16(c.V1 + 4u);
                }
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.V1 + 4u, c.V0);
                }
                {
                    tmp2 = c.V0;
                    c.V0 = c.V0 & 2u;
                }
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 2, (ushort)2, c.V0, tmp2);
                }
            } while (c.V0 == 0);
            {
                // 400 is passed in A0 to setRC2wait. The fixed RA value overwrites the caller's,
                // which is why RA was saved in the frame.
                c.A0 = 400u;
            }
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(4, c.A0);
            }
            {
                c.RA = 2148556072u;
            }
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            {
                setRC2wait(c, m);
            }
            {
                c.A0 = 2148794368u;
            }
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(4, c.A0);
            }
            {
                c.A0 = b.ReadU32(c.A0 - 28724u);
            }
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.A0 - 28724u, c.A0);
            }
            {
                // This byte is read before S3 is written to the same address at the end. It
                // becomes S2, which is both the return value and the buffer entry.
                c.V0 = b.ReadU8(c.A0);
            }
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            {
                c.V1 = b.ReadU8(c.S0 + 68u);
            }
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }
            // Only when the counter at S0+68 is zero can the byte just read change the halfword.
            // If its high nibble is 8 (e.g. 0x8A), 34 is written; otherwise S1 is written.
            if (c.V1 != 0)
            {
                {
                    tmp2 = c.V0;
                    c.S2 = c.V0 & 255u;
                }
                if (Pgxp.CpuTracking)
                {
                    {
                        PgxpCpu.Andi(18, 2, (ushort)255, c.S2, tmp2);
                    }
                }
            }
            else
            {
                {
                    tmp2 = c.V0;
                    c.S2 = c.V0 & 255u;
                }
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(18, 2, (ushort)255, c.S2, tmp2);
                }
                {
                    tmp2 = c.S2;
                    c.V1 = (uint)((int)c.S2 >> 4);
                }
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(3, 18, 4, c.V1, tmp2);
                }
                {
                    c.V0 = 8u;
                }
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                if (c.V1 == c.V0)
                {
                    storeV0 = true;
                }
                {
                    // V0 is set to 34 on this path even when storeV0 stays false; in that case S1
                    // is written and this V0 is discarded.
                    c.V0 = 34u;
                }
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            if (!storeV0)
            {
                {
                    // Writes the chosen control halfword at offset 14 of the register block. Only
                    // the low 16 bits of S1 are used.
                    b.WriteU16(c.A0 + 14u, unchecked((ushort)c.S1));
                }
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(17, c.A0 + 14u, c.S1);
                }
            }
            else
            {
                {
                    b.WriteU16(c.A0 + 14u, unchecked((ushort)c.V0));
                }
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.A0 + 14u, c.V0);
                }
            }
            {
                c.V1 = 2148794368u;
            }
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            {
                // Reads a second global pointer at 2148794368 − 28728. If bit 128 of the word it
                // points to is already set, the timed wait is skipped and timedOut stays false.
                c.V1 = b.ReadU32(c.V1 - 28728u);
            }
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.V1 - 28728u, c.V1);
            }
            {
                c.V0 = b.ReadU32(c.V1);
            }
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V1, c.V0);
            }
            {
                tmp2 = c.V0;
                c.V0 = c.V0 & 128u;
            }
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 2, (ushort)128, c.V0, tmp2);
            }
            if (c.V0 == 0)
            {
                {
                    // T1, T0 and A2 address three halfwords at offsets 4384, 4388 and 4392 of the
                    // same base. T1 is read as the running count, A2 as the wrap amount and T0
                    // supplies the 512 scaling bit.
                    c.T1 = 528482304u;
                }
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(9, c.T1);
                }
                {
                    tmp2 = c.T1;
                    c.T1 = c.T1 | 4384u;
                }
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(9, 9, (ushort)4384, c.T1, tmp2);
                }
                {
                    c.A2 = 528482304u;
                }
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(6, c.A2);
                }
                {
                    tmp2 = c.A2;
                    c.A2 = c.A2 | 4392u;
                }
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(6, 6, (ushort)4392, c.A2, tmp2);
                }
                {
                    // T2 = 65536 is the wrap amount used when the halfword at A2 reads zero.
                    c.T2 = 65536u;
                }
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(10, c.T2);
                }
                {
                    c.T0 = 528482304u;
                }
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(8, c.T0);
                }
                {
                    tmp2 = c.T0;
                    c.T0 = c.T0 | 4388u;
                }
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(8, 8, (ushort)4388, c.T0, tmp2);
                }
                {
                    // A3 keeps the status-word pointer so the loop can test bit 128 again at the
                    // bottom of each pass.
                    c.A3 = c.V1;
                }
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(7, 3, c.A3);
                }
                {
                    c.A0 = 2148859904u;
                }
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(4, c.A0);
                }
                {
                    // A0 is the start count and A1 the limit, both loaded once from globals. The
                    // loop compares against them but never changes them.
                    c.A0 = b.ReadU32(c.A0 - 25108u);
                }
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.A0 - 25108u, c.A0);
                }
                {
                    c.A1 = 2148859904u;
                }
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(5, c.A1);
                }
                {
                    c.A1 = b.ReadU32(c.A1 - 25112u);
                }
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(5, c.A1 - 25112u, c.A1);
                }
                do
                {
                    Interrupts.Poll(c, m);
                    {
                        c.V0 = b.ReadU16(c.T1);
                    }
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, c.T1, c.V0);
                    }
                    {
                        tmp2 = c.V0;
                        // Masking to 16 bits keeps the count in 0..65535, so any sign extension
                        // from the halfword load is removed.
                        c.V1 = c.V0 & 65535u;
                    }
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(3, 2, (ushort)65535, c.V1, tmp2);
                    }
                    {
                        tmp2 = c.V1;
                        tmp3 = c.A0;
                        c.V0 = (uint)(tmp2 < tmp3 ? 1 : 0);
                    }
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sltu(2, 3, 4, c.V0, tmp2, tmp3);
                    }
                    // A count below the start means it has wrapped, so the wrap amount is added.
                    // Example: start 60000, count 500 and A2 reading 0 gives 500 + 65536 = 66036,
                    // which is 6036 past the start.
                    if (c.V0 != 0)
                    {
                        {
                            c.V0 = b.ReadU16(c.A2);
                        }
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(2, c.A2, c.V0);
                        }
                        if (c.V0 != 0)
                        {
                            {
                                c.V0 = b.ReadU16(c.A2);
                            }
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lh(2, c.A2, c.V0);
                            }
                            {
                                tmp2 = c.V0;
                                tmp3 = c.V1;
                                c.V1 = tmp2 + tmp3;
                            }
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(3, 2, 3, c.V1, tmp2, tmp3);
                            }
                        }
                        else
                        {
                            {
                                tmp2 = c.V1;
                                tmp3 = c.T2;
                                c.V1 = tmp2 + tmp3;
                            }
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(3, 3, 10, c.V1, tmp2, tmp3);
                            }
                        }
                    }
                    {
                        c.V0 = b.ReadU16(c.T0);
                    }
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, c.T0, c.V0);
                    }
                    {
                        tmp2 = c.V0;
                        c.V0 = c.V0 & 512u;
                    }
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(2, 2, (ushort)512, c.V0, tmp2);
                    }
                    // With bit 512 clear, the elapsed count is divided by 8 before the limit test.
                    // Example: start 1000, count 9000 gives 8000 >> 3 = 1000; with a limit of
                    // 1000, 1000 < 1000 is false, so the wait times out.
                    if (c.V0 == 0)
                    {
                        {
                            tmp2 = c.V1;
                            tmp3 = c.A0;
                            c.V0 = tmp2 - tmp3;
                        }
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sub(2, 3, 4, c.V0, tmp2, tmp3);
                        }
                        {
                            tmp2 = c.V0;
                            c.V0 = c.V0 >> 3;
                        }
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Srl(2, 2, 3, c.V0, tmp2);
                        }
                        {
                            tmp2 = c.V0;
                            tmp3 = c.A1;
                            c.V0 = (uint)(tmp2 < tmp3 ? 1 : 0);
                        }
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sltu(2, 2, 5, c.V0, tmp2, tmp3);
                        }
                        if (c.V0 == 0)
                        {
                            timedOut = true;
                        }
                        {
                            // V0 is set to 0xFFFFFFFE on every pass that reaches this point. On
                            // the break it stays as the timeout result, and otherwise the status
                            // read below overwrites it.
                            c.V0 = 4294967294u;
                        }
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        if (timedOut)
                        {
                            break;
                        }
                    }
                    else
                    {
                        {
                            // With bit 512 set, the raw difference is compared with the limit
                            // unscaled. Unsigned comparison means a result past the limit ends the
                            // wait.
                            tmp2 = c.V1;
                            tmp3 = c.A0;
                            c.V0 = tmp2 - tmp3;
                        }
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sub(2, 3, 4, c.V0, tmp2, tmp3);
                        }
                        {
                            tmp2 = c.V0;
                            tmp3 = c.A1;
                            c.V0 = (uint)(tmp2 < tmp3 ? 1 : 0);
                        }
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sltu(2, 2, 5, c.V0, tmp2, tmp3);
                        }
                        if (c.V0 == 0)
                        {
                            timedOut = true;
                        }
                        {
                            c.V0 = 4294967294u;
                        }
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        if (timedOut)
                        {
                            break;
                        }
                    }
                    {
                        // The loop ends normally once bit 128 of the status word is set, leaving
                        // V0 = 128 and timedOut false.
                        c.V0 = b.ReadU32(c.A3);
                    }
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.A3, c.V0);
                    }
                    {
                        tmp2 = c.V0;
                        c.V0 = c.V0 & 128u;
                    }
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(2, 2, (ushort)128, c.V0, tmp2);
                    }
                } while (c.V0 == 0);
            }
            // After a timeout nothing below runs: no byte is written and the counters at S0+68 and
            // S0+69 are left unchanged.
            if (!timedOut)
            {
                {
                    c.V1 = b.ReadU8(c.S0 + 232u);
                }
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                {
                    c.V0 = 8u;
                }
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                // A byte of 8 at S0+232 skips the second delay. Both branches leave V0 = 2 for the
                // comparison that follows.
                if (c.V1 == c.V0)
                {
                    {
                        c.V0 = 2u;
                    }
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                }
                else
                {
                    {
                        c.V0 = 2u;
                    }
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    {
                        c.V1 = 2148794368u;
                    }
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(3, c.V1);
                    }
                    {
                        // The second delay runs only when the word at global 2148794368 − 28756
                        // equals 2.
                        c.V1 = b.ReadU32(c.V1 - 28756u);
                    }
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(3, c.V1 - 28756u, c.V1);
                    }
                    if (c.V1 == c.V0)
                    {
                        {
                            c.A0 = 60u;
                        }
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(4, c.A0);
                        }
                        {
                            c.RA = 2148556392u;
                        }
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        {
                            setRC2wait(c, m);
                        }
                        // Calls chkRC2wait until it returns nonzero in V0, with no timeout,
                        // polling interrupts before each call.
                        do
                        {
                            Interrupts.Poll(c, m);
                            {
                                c.RA = 2148556400u;
                            }
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, c.RA);
                            }
                            {
                                chkRC2wait(c, m);
                            }
                        } while (c.V0 == 0);
                    }
                }
                {
                    c.V0 = 2148794368u;
                }
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                {
                    c.V0 = b.ReadU32(c.V0 - 28724u);
                }
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 - 28724u, c.V0);
                }
                {
                    // Writes the caller's byte to the same address whose previous contents were
                    // captured in S2.
                    b.WriteU8(c.V0, unchecked((byte)c.S3));
                }
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0, c.S3);
                }
                {
                    // S0+69 is incremented as a byte, so 255 wraps to 0.
                    c.V0 = b.ReadU8(c.S0 + 69u);
                }
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                {
                    c.V1 = b.ReadU8(c.S0 + 68u);
                }
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                {
                    tmp2 = c.V0;
                    c.V0 = c.V0 + 1u;
                }
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, tmp2);
                }
                {
                    b.WriteU8(c.S0 + 69u, unchecked((byte)c.V0));
                }
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S0 + 69u, c.V0);
                }
                {
                    c.V0 = 255u;
                }
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                // The comparison uses the counter value read just before. At 255 the buffer store
                // is skipped, but the counter is still incremented below and wraps to 0.
                if (c.V1 != c.V0)
                {
                    {
                        c.V1 = b.ReadU8(c.S0 + 68u);
                    }
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(3);
                    }
                    {
                        c.V0 = b.ReadU32(c.S0 + 60u);
                    }
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.S0 + 60u, c.V0);
                    }
                    {
                        // The buffer slot address is base + counter. Example: base pointer P and
                        // counter 3 store S2 at P+3.
                        tmp2 = c.V0;
                        tmp3 = c.V1;
                        c.V0 = tmp2 + tmp3;
                    }
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 2, 3, c.V0, tmp2, tmp3);
                    }
                    {
                        b.WriteU8(c.V0, unchecked((byte)c.S2));
                    }
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.V0, c.S2);
                    }
                }
                {
                    c.V1 = b.ReadU8(c.S0 + 68u);
                }
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                {
                    // V0 = S2 (0..255) is the success result returned to the caller.
                    c.V0 = c.S2;
                }
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(2, 18, c.V0);
                }
                {
                    tmp2 = c.V1;
                    c.V1 = c.V1 + 1u;
                }
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, unchecked((short)1), c.V1, tmp2);
                }
                {
                    // The counter write keeps only 8 bits, so 255 + 1 is stored as 0.
                    b.WriteU8(c.S0 + 68u, unchecked((byte)c.V1));
                }
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S0 + 68u, c.V1);
                }
            }
            {
                // Restores RA and S0–S3 from the slots filled in the prologue. This runs after a
                // timeout as well, so the caller always gets its registers back.
                c.RA = b.ReadU32(c.SP + 32u);
            }
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 32u, c.RA);
            }
            {
                c.S3 = b.ReadU32(c.SP + 28u);
            }
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(19, c.SP + 28u, c.S3);
            }
            {
                c.S2 = b.ReadU32(c.SP + 24u);
            }
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            }
            {
                c.S1 = b.ReadU32(c.SP + 20u);
            }
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            }
            {
                c.S0 = b.ReadU32(c.SP + 16u);
            }
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            }
            {
                // Releases the 40-byte frame, returning SP to the entry value kept in t.
                tmp2 = c.SP;
                c.SP = c.SP + 40u;
            }
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, unchecked((short)40), c.SP, tmp2);
            }
            return;
        }

        /// <summary>
        /// Dispatches through slot 2402 of __HookSlots so a replacement can be installed at run
        /// time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(2402)]
        public static void _padClrIntSio0(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[2402];
            // An installed hook fully replaces the routine; _padClrIntSio0_Orig runs only when the
            // slot is null.
            if (hook != null) { hook(c, m); return; }
            _padClrIntSio0_Orig(c, m);
        }
    }
}
