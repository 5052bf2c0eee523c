/*
 * Runs one step of replay input for the index passed in A0, which S1 keeps for the whole method.
 * Input_Fetch__Fi runs first. A per-index word counter in the table at 0x8013E6E4 (entry S1*4)
 * then drives everything else. When that counter is 0, the 128-byte record at 0x80118324 + S1*128
 * is refilled from a buffer at SP+16 that Replay_RetreivingControllerData__Fv fills, unless a byte
 * test instead stores 3 in the word at GP+3740. That word then selects the step's work: 2 decodes
 * the counter-th byte of each 32-byte row of the record into three flags and four output bytes at
 * 0x8013E504..0x8013E507, 3 zeroes those four bytes, and other values do neither. Last, the
 * counter is incremented, may lead to Replay_ReplayChooseCamera__Fii, and is reset to 0 when it
 * reaches 32.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using static RecompOne.Runtime.Interrupts;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        #region Functions

        /// <summary>
        /// NoInlining keeps this method as its own call on the .NET side, so the JIT does not fold
        /// it into its callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Replay_GetInput__Fi_Orig(CpuContext c, IMemory m)
        {
            // The memory argument is cast to PSMemory for every access below, so a memory object
            // of any other type makes this line throw InvalidCastException. Each operation in the
            // method is followed by a PgxpCpu call that runs only when Pgxp.CpuTracking is set.
            // Its numbers name the registers involved, as Move(17, 4, ...) beside S1 = A0 shows.
            // Byte loads and left/right accesses give the tracker no value, so they only
            // Invalidate.
            PSMemory memory = (PSMemory)m;
            {
                // sp_prev holds SP from before the 160-byte drop only so the tracking call can be
                // given both the old and the new value.
                uint sp_prev = c.SP;
                c.SP = c.SP - 160u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-160)), c.SP, sp_prev);
            }
            // S1, RA and S0 are stored at SP+148, SP+152 and SP+144, and the same three slots are
            // read back just before SP is raised by 160 at the end. S1 is copied from A0 between
            // the stores, and all later index arithmetic reads S1 rather than A0.
            memory.WriteU32(c.SP + 148u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 148u, c.S1);
            c.S1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            memory.WriteU32(c.SP + 152u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 152u, c.RA);
            memory.WriteU32(c.SP + 144u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 144u, c.S0);
            // RA is set to a fixed constant before each of the three calls, each call with its own
            // value. The C# call then returns normally, so the constant is only data seen by the
            // callee and by the tracker.
            c.RA = 0x800b5824u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Input_Fetch__Fi
            Input_Fetch__Fi(c, m);
            {
                uint op_in = c.S1;
                // V0 = S1*4, the byte offset of this index's entry in a table of 32-bit words.
                c.V0 = c.S1 << (2 & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 2, c.V0, op_in);
            }
            // 0x80140000 - 0x191c = 0x8013E6E4, the base of the counter table; with index 2 the
            // word read below is at 0x8013E6EC.
            c.V1 = 0x80140000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            {
                uint op_in = c.V1; c.V1 = c.V1 - 0x191cu; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(-6428)), c.V1, op_in);
            }
            {
                uint op_a = c.V0; uint op_b = c.V1;
                c.V0 = op_a + op_b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, op_a, op_b);
            }
            c.V0 = memory.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            // A nonzero counter skips the whole refill block, so the record is reloaded at most
            // once per 32-step cycle, when its counter is 0. V0 gets 0x80120000 in both arms, but
            // the next read of V0 comes after it is set to 2 below.
            if (c.V0 != 0u)
            {
                c.V0 = 0x80120000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 0x80120000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // Only reached with a zero counter. The word at GP+3748 is used as an offset added
                // to 0x80118424 (0x80120000 - 0x7bdc), and the byte 0xa2c past that sum chooses
                // between refilling the record and setting mode 3.
                c.V1 = memory.ReadU32(c.GP + 3748u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 3748u, c.V1);
                {
                    uint op_in = c.V0; c.V0 = c.V0 - 0x7bdcu; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-31708)), c.V0, op_in);
                }
                {
                    uint op_a = c.V1; uint op_b = c.V0;
                    c.V1 = op_a + op_b; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, op_a, op_b);
                }
                c.V0 = memory.ReadU8(c.V1 + 0xa2cu); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // A zero byte stores 3 in the word at GP+3740. That word is read just after this
                // block, so this index gets its four output bytes cleared in this same step and no
                // refill happens.
                if (c.V0 == 0u)
                {
                    c.A0 = c.SP + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, c.SP);
                    c.V0 = 0x00000003u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    memory.WriteU32(c.GP + 3740u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 3740u, c.V0);
                }
                else
                {
                    // A0 points at the 128 bytes from SP+16 up to SP+144 inside the frame; this is
                    // the buffer Replay_RetreivingControllerData__Fv is handed, and after it
                    // returns those bytes are copied into this index's record.
                    c.A0 = c.SP + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, c.SP);
                    c.V0 = 0x80120000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    {
                        // V0 = 0x80120000 - 0x7cdc = 0x80118324, the base of a table of 128-byte
                        // records, one per index.
                        uint op_in = c.V0; c.V0 = c.V0 - 0x7cdcu; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-31964)), c.V0, op_in);
                    }
                    {
                        uint op_in = c.S1;
                        // S0 = 0x80118324 + S1*128, this index's record; index 1 gives 0x801183A4.
                        // S0 is the copy destination and is advanced by the loops below.
                        c.S0 = c.S1 << (7 & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 17, 7, c.S0, op_in);
                    }
                    {
                        uint op_a = c.S0; uint op_b = c.V0;
                        c.S0 = op_a + op_b; if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, op_a, op_b);
                    }
                    c.RA = 0x800b5884u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Replay_RetreivingControllerData__Fv
                    Replay_RetreivingControllerData__Fv(c, m);
                    {
                        uint op_in = c.S0;
                        // Only the destination's low two bits pick the copy form. A word-aligned
                        // S0 uses plain word loads and stores. Any other S0 uses left/right pairs,
                        // which read and write words at addresses that are not multiples of 4, for
                        // both source and destination.
                        c.V0 = c.S0 & 3u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, 3, c.V0, op_in);
                    }
                    if (c.V0 == 0u)
                    {
                        // V1 walks the source from SP+16 and V0 marks its end at SP+144, so the
                        // loop makes 128 / 16 = 8 passes. Each pass moves four words through A3,
                        // T0, T1 and T2.
                        c.V1 = c.SP + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, unchecked((short)16), c.V1, c.SP);
                        c.V0 = c.SP + 144u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)144), c.V0, c.SP);
                        while (true)
                        {
                            // Poll, from the Interrupts helpers, is called once at the top of
                            // every pass, so it runs eight times per refill.
                            Poll(c, m);
                            c.A3 = memory.ReadU32(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V1, c.A3);
                            c.T0 = memory.ReadU32(c.V1 + 0x4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V1 + 0x4u, c.T0);
                            c.T1 = memory.ReadU32(c.V1 + 0x8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V1 + 0x8u, c.T1);
                            c.T2 = memory.ReadU32(c.V1 + 0xcu); if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1 + 0xcu, c.T2);
                            // All four words of the chunk are loaded before any is stored, and the
                            // store addresses follow the same 0, 4, 8, 12 offsets as the loads.
                            memory.WriteU32(c.S0, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.S0, c.A3);
                            memory.WriteU32(c.S0 + 0x4u, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.S0 + 0x4u, c.T0);
                            memory.WriteU32(c.S0 + 0x8u, c.T1); if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.S0 + 0x8u, c.T1);
                            memory.WriteU32(c.S0 + 0xcu, c.T2); if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.S0 + 0xcu, c.T2);
                            {
                                uint op_in = c.V1;
                                c.V1 = c.V1 + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, op_in);
                            }
                            // The end test sits between the two pointer steps. The final pass
                            // therefore leaves S0 at the start of the last chunk it wrote, and the
                            // step after the loop brings S0 to record+128 so both pointers end at
                            // their region's end.
                            if (c.V1 == c.V0)
                            {
                                break;
                            }
                            {
                                uint op_in = c.S0;
                                c.S0 = c.S0 + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)16), c.S0, op_in);
                            }
                        }
                        {
                            uint op_in = c.S0;
                            c.S0 = c.S0 + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)16), c.S0, op_in);
                        }
                    }
                    else
                    {
                        // Same bounds as the aligned loop, 8 passes of 16 bytes from SP+16 to
                        // SP+144.
                        c.V1 = c.SP + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, unchecked((short)16), c.V1, c.SP);
                        c.V0 = c.SP + 144u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)144), c.V0, c.SP);
                        while (true)
                        {
                            Poll(c, m);
                            // Each word is built from a left read at the word's highest byte
                            // address (offset+3) and a right read at its lowest (offset). The
                            // register's current value is passed in for the bytes a half does not
                            // cover, so the pair together yields the full word.
                            c.A3 = memory.ReadWordLeft(c.A3, c.V1 + 0x3u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                            c.A3 = memory.ReadWordRight(c.A3, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                            c.T0 = memory.ReadWordLeft(c.T0, c.V1 + 0x7u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                            c.T0 = memory.ReadWordRight(c.T0, c.V1 + 0x4u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                            c.T1 = memory.ReadWordLeft(c.T1, c.V1 + 0xbu); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                            c.T1 = memory.ReadWordRight(c.T1, c.V1 + 0x8u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                            c.T2 = memory.ReadWordLeft(c.T2, c.V1 + 0xfu); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                            c.T2 = memory.ReadWordRight(c.T2, c.V1 + 0xcu); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                            // Stores mirror the reads: WriteWordLeft at offset+3 and
                            // WriteWordRight at offset cover one 4-byte word between them. The
                            // tracker invalidates each address written, since the pieces carry no
                            // tracked value.
                            memory.WriteWordLeft(c.S0 + 0x3u, c.A3); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x3u, c.A3);
                            memory.WriteWordRight(c.S0, c.A3); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0, c.A3);
                            memory.WriteWordLeft(c.S0 + 0x7u, c.T0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x7u, c.T0);
                            memory.WriteWordRight(c.S0 + 0x4u, c.T0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x4u, c.T0);
                            memory.WriteWordLeft(c.S0 + 0xbu, c.T1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0xbu, c.T1);
                            memory.WriteWordRight(c.S0 + 0x8u, c.T1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x8u, c.T1);
                            memory.WriteWordLeft(c.S0 + 0xfu, c.T2); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0xfu, c.T2);
                            memory.WriteWordRight(c.S0 + 0xcu, c.T2); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0xcu, c.T2);
                            {
                                uint op_in = c.V1;
                                c.V1 = c.V1 + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, op_in);
                            }
                            // Same ordering as the aligned loop: V1 steps and is tested first, and
                            // S0 steps only when another pass follows.
                            if (c.V1 == c.V0)
                            {
                                break;
                            }
                            {
                                uint op_in = c.S0;
                                c.S0 = c.S0 + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)16), c.S0, op_in);
                            }
                        }
                        {
                            uint op_in = c.S0;
                            // Brings S0 to record+128, matching the aligned form's end state.
                            c.S0 = c.S0 + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)16), c.S0, op_in);
                        }
                    }
                }
            }
            // The word at GP+3740 now chooses the per-step work: 2 decodes the record, 3 clears
            // the output bytes, any other value does neither. It is read after the refill block so
            // that a 3 stored there takes effect in the same call.
            c.V1 = memory.ReadU32(c.GP + 3740u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 3740u, c.V1);
            c.V0 = 0x00000002u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0)
            {
                c.A0 = 0x80120000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.V0 = 0x00000003u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Every arm from here on leaves A1 = S1*4, which the shared counter update after
                // this block uses as its table offset.
                if (c.V1 != c.V0)
                {
                    {
                        uint op_in = c.S1;
                        c.A1 = c.S1 << (2 & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 17, 2, c.A1, op_in);
                    }
                }
                else
                {
                    {
                        uint op_in = c.S1;
                        c.A1 = c.S1 << (2 & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 17, 2, c.A1, op_in);
                    }
                    // Mode 3 writes zero to the four bytes 0x8013E504..0x8013E507 (0x80140000 -
                    // 0x1afc onward), the same bytes mode 2 fills below. The record and the flag
                    // fields are left as they are.
                    c.At = 0x80140000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    memory.WriteU8(c.At - 0x1afcu, unchecked((byte)0x00000000u)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At - 0x1afcu, 0);
                    c.At = 0x80140000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    memory.WriteU8(c.At - 0x1afbu, unchecked((byte)0x00000000u)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At - 0x1afbu, 0);
                    c.At = 0x80140000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    memory.WriteU8(c.At - 0x1afau, unchecked((byte)0x00000000u)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At - 0x1afau, 0);
                    c.At = 0x80140000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    memory.WriteU8(c.At - 0x1af9u, unchecked((byte)0x00000000u)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At - 0x1af9u, 0);
                }
            }
            else
            {
                // Mode 2 starts: A0 = 0x80118324, the record table base, used when forming the
                // first three byte addresses.
                c.A0 = 0x80120000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                {
                    uint op_in = c.A0; c.A0 = c.A0 - 0x7cdcu; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(-31964)), c.A0, op_in);
                }
                {
                    uint op_in = c.S1;
                    // The shift count comes from V0, which still holds 2 from the compare above,
                    // so A1 = S1*4 exactly as the other arms compute it.
                    c.A1 = c.S1 << (int)(c.V0 & 0x1Fu); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 17, (int)(c.V0 & 0x1Fu), c.A1, op_in);
                }
                c.V0 = 0x80140000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                {
                    uint op_in = c.V0; c.V0 = c.V0 - 0x191cu; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-6428)), c.V0, op_in);
                }
                {
                    uint op_a = c.A1; uint op_b = c.V0;
                    c.V0 = op_a + op_b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, op_a, op_b);
                }
                // The counter is read again and used as a byte offset into the record: counter +
                // S1*128 + 0x80118324. With index 0 and counter 5 that is 0x80118329. The tail
                // resets the counter to 0 on reaching 32, so it counts 0..31 from a zero start.
                // The reads at +0x20, +0x40 and +0x60 then land in the same column of the record's
                // second, third and fourth 32-byte rows.
                c.V0 = memory.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                {
                    uint op_in = c.S1;
                    c.V1 = c.S1 << (7 & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 7, c.V1, op_in);
                }
                {
                    uint op_a = c.V0; uint op_b = c.V1;
                    c.V0 = op_a + op_b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, op_a, op_b);
                }
                {
                    uint op_a = c.V0; uint op_b = c.A0;
                    c.V0 = op_a + op_b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, op_a, op_b);
                }
                // The byte is sign-extended, but masking with 0x80 leaves only bit 7 either way,
                // so the test is the same as for an unsigned read.
                c.V0 = unchecked((uint)(sbyte)memory.ReadU8(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                {
                    uint op_in = c.V0;
                    c.V0 = c.V0 & 0x00000080u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)0x0080), c.V0, op_in);
                }
                // Bit 7 sets the word at +0x18 of an object reached through two pointers: the word
                // at 0x80110D0C + S1*4, then the word 0x288 past it. A clear bit stores 0 and a
                // set bit stores 1. The two arms differ only in the value written.
                if (c.V0 == 0u)
                {
                    c.V0 = 0x80110000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    {
                        uint op_in = c.V0;
                        c.V0 = c.V0 + 0xd0cu; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 3340, c.V0, op_in);
                    }
                    {
                        uint op_a = c.A1; uint op_b = c.V0;
                        c.V0 = op_a + op_b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, op_a, op_b);
                    }
                    c.V0 = memory.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                    c.V0 = memory.ReadU32(c.V0 + 0x288u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x288u, c.V0);
                    memory.WriteU32(c.V0 + 0x18u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 0x18u, 0u);
                }
                else
                {
                    c.V0 = 0x80110000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    {
                        uint op_in = c.V0; c.V0 = c.V0 + 0xd0cu; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 3340, c.V0, op_in);
                    }
                    {
                        uint op_a = c.A1; uint op_b = c.V0;
                        c.V0 = op_a + op_b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, op_a, op_b);
                    }
                    c.V0 = memory.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                    c.V1 = memory.ReadU32(c.V0 + 0x288u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 0x288u, c.V1);
                    c.V0 = 0x00000001u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    memory.WriteU32(c.V1 + 0x18u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0x18u, c.V0);
                }
                c.A0 = 0x80120000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                {
                    uint op_in = c.A0; c.A0 = c.A0 - 0x7cdcu; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(-31964)), c.A0, op_in);
                }
                {
                    uint op_in = c.S1;
                    c.A1 = c.S1 << (2 & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 17, 2, c.A1, op_in);
                }
                c.V0 = 0x80140000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                {
                    uint op_in = c.V0; c.V0 = c.V0 - 0x191cu; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-6428)), c.V0, op_in);
                }
                {
                    uint op_a = c.A1; uint op_b = c.V0;
                    c.V0 = op_a + op_b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, op_a, op_b);
                }
                c.V0 = memory.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                {
                    uint op_in = c.S1;
                    c.V1 = c.S1 << (7 & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 7, c.V1, op_in);
                }
                {
                    uint op_a = c.V0; uint op_b = c.V1;
                    c.V0 = op_a + op_b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, op_a, op_b);
                }
                {
                    uint op_a = c.V0; uint op_b = c.A0;
                    c.V0 = op_a + op_b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, op_a, op_b);
                }
                // Same bit-7 test on the byte in the record's second row, 0x20 further on.
                c.V0 = memory.ReadU8(c.V0 + 0x20u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                {
                    uint op_in = c.V0;
                    c.V0 = c.V0 & 0x00000080u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)0x0080), c.V0, op_in);
                }
                // The second row's flag goes to the word at +0x1c of the same object reached
                // through 0x80110D0C + S1*4 and its +0x288 pointer.
                if (c.V0 == 0u)
                {
                    c.V0 = 0x80110000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    {
                        uint op_in = c.V0;
                        c.V0 = c.V0 + 0xd0cu; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 3340, c.V0, op_in);
                    }
                    {
                        uint op_a = c.A1; uint op_b = c.V0;
                        c.V0 = op_a + op_b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, op_a, op_b);
                    }
                    c.V0 = memory.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                    c.V0 = memory.ReadU32(c.V0 + 0x288u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x288u, c.V0);
                    memory.WriteU32(c.V0 + 0x1cu, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 0x1cu, 0u);
                }
                else
                {
                    c.V0 = 0x80110000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    {
                        uint op_in = c.V0; c.V0 = c.V0 + 0xd0cu; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 3340, c.V0, op_in);
                    }
                    {
                        uint op_a = c.A1; uint op_b = c.V0;
                        c.V0 = op_a + op_b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, op_a, op_b);
                    }
                    c.V0 = memory.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                    c.V1 = memory.ReadU32(c.V0 + 0x288u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 0x288u, c.V1);
                    c.V0 = 0x00000001u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    memory.WriteU32(c.V1 + 0x1cu, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0x1cu, c.V0);
                }
                c.A0 = 0x80120000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                {
                    uint op_in = c.A0; c.A0 = c.A0 - 0x7cdcu; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(-31964)), c.A0, op_in);
                }
                {
                    uint op_in = c.S1;
                    c.A1 = c.S1 << (2 & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 17, 2, c.A1, op_in);
                }
                c.V0 = 0x80140000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                {
                    uint op_in = c.V0; c.V0 = c.V0 - 0x191cu; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-6428)), c.V0, op_in);
                }
                {
                    uint op_a = c.A1; uint op_b = c.V0;
                    c.V0 = op_a + op_b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, op_a, op_b);
                }
                c.V0 = memory.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                {
                    uint op_in = c.S1;
                    c.V1 = c.S1 << (7 & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 7, c.V1, op_in);
                }
                {
                    uint op_a = c.V0; uint op_b = c.V1;
                    c.V0 = op_a + op_b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, op_a, op_b);
                }
                {
                    uint op_a = c.V0; uint op_b = c.A0;
                    c.V0 = op_a + op_b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, op_a, op_b);
                }
                // Third row, 0x40 past the first; its flag goes to the word at +0x20 of that
                // object.
                c.V0 = memory.ReadU8(c.V0 + 0x40u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                {
                    uint op_in = c.V0;
                    c.V0 = c.V0 & 0x00000080u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)0x0080), c.V0, op_in);
                }
                if (c.V0 == 0u)
                {
                    c.V0 = 0x80110000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    {
                        uint op_in = c.V0;
                        c.V0 = c.V0 + 0xd0cu; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 3340, c.V0, op_in);
                    }
                    {
                        uint op_a = c.A1; uint op_b = c.V0;
                        c.V0 = op_a + op_b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, op_a, op_b);
                    }
                    c.V0 = memory.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                    c.V0 = memory.ReadU32(c.V0 + 0x288u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x288u, c.V0);
                    memory.WriteU32(c.V0 + 0x20u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 0x20u, 0u);
                }
                else
                {
                    c.V0 = 0x80110000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    {
                        uint op_in = c.V0; c.V0 = c.V0 + 0xd0cu; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 3340, c.V0, op_in);
                    }
                    {
                        uint op_a = c.A1; uint op_b = c.V0;
                        c.V0 = op_a + op_b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, op_a, op_b);
                    }
                    c.V0 = memory.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                    c.V1 = memory.ReadU32(c.V0 + 0x288u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 0x288u, c.V1);
                    c.V0 = 0x00000001u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    memory.WriteU32(c.V1 + 0x20u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0x20u, c.V0);
                }
                // With the three flags stored, bit 7 is cleared in place in the first three rows'
                // bytes, so the values decoded next lie in 0..127. The fourth row's byte is not
                // masked.
                c.A1 = 0x80120000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                {
                    uint op_in = c.A1; c.A1 = c.A1 - 0x7cdcu; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(-31964)), c.A1, op_in);
                }
                {
                    uint op_in = c.S1;
                    c.A0 = c.S1 << (2 & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 17, 2, c.A0, op_in);
                }
                c.V0 = 0x80140000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                {
                    uint op_in = c.V0; c.V0 = c.V0 - 0x191cu; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-6428)), c.V0, op_in);
                }
                {
                    uint op_a = c.A0; uint op_b = c.V0;
                    c.A0 = op_a + op_b; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, op_a, op_b);
                }
                // A0 keeps the counter's address, A2 = S1*128 and A1 = 0x80118324. Each access
                // below reads the counter again and rebuilds the same record address from these
                // three values.
                c.V1 = memory.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                {
                    uint op_in = c.S1;
                    c.A2 = c.S1 << (7 & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 17, 7, c.A2, op_in);
                }
                {
                    uint op_a = c.V1; uint op_b = c.A2;
                    c.V1 = op_a + op_b; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 6, c.V1, op_a, op_b);
                }
                {
                    uint op_a = c.V1; uint op_b = c.A1;
                    c.V1 = op_a + op_b; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, op_a, op_b);
                }
                c.V0 = memory.ReadU8(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                {
                    uint op_in = c.V0;
                    c.V0 = c.V0 & 0x0000007fu; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)0x007f), c.V0, op_in);
                }
                memory.WriteU8(c.V1, unchecked((byte)c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
                c.V1 = memory.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                {
                    uint op_a = c.V1; uint op_b = c.A2;
                    c.V1 = op_a + op_b; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 6, c.V1, op_a, op_b);
                }
                {
                    uint op_a = c.V1; uint op_b = c.A1;
                    c.V1 = op_a + op_b; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, op_a, op_b);
                }
                c.V0 = memory.ReadU8(c.V1 + 0x20u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                {
                    uint op_in = c.V0;
                    c.V0 = c.V0 & 0x0000007fu; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)0x007f), c.V0, op_in);
                }
                memory.WriteU8(c.V1 + 0x20u, unchecked((byte)c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0x20u, c.V0);
                c.V1 = memory.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                {
                    uint op_a = c.V1; uint op_b = c.A2;
                    c.V1 = op_a + op_b; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 6, c.V1, op_a, op_b);
                }
                {
                    uint op_a = c.V1; uint op_b = c.A1;
                    c.V1 = op_a + op_b; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, op_a, op_b);
                }
                c.V0 = memory.ReadU8(c.V1 + 0x40u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                {
                    uint op_in = c.V0;
                    c.V0 = c.V0 & 0x0000007fu; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)0x007f), c.V0, op_in);
                }
                memory.WriteU8(c.V1 + 0x40u, unchecked((byte)c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0x40u, c.V0);
                c.V0 = memory.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                {
                    uint op_a = c.V0; uint op_b = c.A2;
                    c.V0 = op_a + op_b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, op_a, op_b);
                }
                {
                    uint op_a = c.V0; uint op_b = c.A1;
                    c.V0 = op_a + op_b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, op_a, op_b);
                }
                // First-row byte: signed read, minus 0x40, times 4, with the low 8 bits stored at
                // 0x8013E504. For example 0x50 gives (80 - 64) * 4 = 64 = 0x40, and 0x30 gives
                // -64, stored as 0xC0. Because bit 7 was just cleared, the signed read here is
                // never negative.
                c.V0 = unchecked((uint)(sbyte)memory.ReadU8(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                {
                    uint op_in = c.V0;
                    c.V0 = c.V0 - 0x40u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-64)), c.V0, op_in);
                }
                {
                    uint op_in = c.V0;
                    c.V0 = c.V0 << (2 & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, op_in);
                }
                c.At = 0x80140000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                memory.WriteU8(c.At - 0x1afcu, unchecked((byte)c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At - 0x1afcu, c.V0);
                c.V0 = memory.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                {
                    uint op_a = c.V0; uint op_b = c.A2;
                    c.V0 = op_a + op_b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, op_a, op_b);
                }
                {
                    uint op_a = c.V0; uint op_b = c.A1;
                    c.V0 = op_a + op_b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, op_a, op_b);
                }
                // Second-row byte, times 8, truncated to a byte, goes to 0x8013E505. For example
                // 0x10 gives 0x80, and 0x7F gives 0x3F8, stored as 0xF8.
                c.V0 = memory.ReadU8(c.V0 + 0x20u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                {
                    uint op_in = c.V0;
                    c.V0 = c.V0 << (3 & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, op_in);
                }
                c.At = 0x80140000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                memory.WriteU8(c.At - 0x1afbu, unchecked((byte)c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At - 0x1afbu, c.V0);
                c.V0 = memory.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                {
                    uint op_a = c.V0; uint op_b = c.A2;
                    c.V0 = op_a + op_b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, op_a, op_b);
                }
                {
                    uint op_a = c.V0; uint op_b = c.A1;
                    c.V0 = op_a + op_b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, op_a, op_b);
                }
                // Third-row byte, likewise times 8 and truncated, goes to 0x8013E506.
                c.V0 = memory.ReadU8(c.V0 + 0x40u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                {
                    uint op_in = c.V0;
                    c.V0 = c.V0 << (3 & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, op_in);
                }
                c.At = 0x80140000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                memory.WriteU8(c.At - 0x1afau, unchecked((byte)c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At - 0x1afau, c.V0);
                c.V0 = memory.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                {
                    uint op_a = c.V0; uint op_b = c.A2;
                    c.V0 = op_a + op_b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, op_a, op_b);
                }
                {
                    uint op_a = c.V0; uint op_b = c.A1;
                    c.V0 = op_a + op_b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, op_a, op_b);
                }
                // Fourth-row byte is copied as it stands, bit 7 included, to 0x8013E507.
                c.V0 = memory.ReadU8(c.V0 + 0x60u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.At = 0x80140000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                memory.WriteU8(c.At - 0x1af9u, unchecked((byte)c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At - 0x1af9u, c.V0);
                {
                    uint op_in = c.S1;
                    // A1 held the record table base in this arm, so it is set back to S1*4 for the
                    // shared tail.
                    c.A1 = c.S1 << (2 & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 17, 2, c.A1, op_in);
                }
            }
            c.V0 = 0x80140000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            {
                uint op_in = c.V0; c.V0 = c.V0 - 0x191cu; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-6428)), c.V0, op_in);
            }
            {
                uint op_a = c.A1; uint op_b = c.V0;
                // V0 = 0x8013E6E4 + S1*4, the counter's address, which is valid in every arm
                // because each one left A1 = S1*4.
                c.V0 = op_a + op_b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, op_a, op_b);
            }
            c.V1 = memory.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0, c.V1);
            // The word at GP+3736 only decides whether the camera check runs. Both arms store the
            // incremented counter, so the count advances once per call either way.
            c.A0 = memory.ReadU32(c.GP + 3736u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 3736u, c.A0);
            {
                uint op_in = c.V1;
                c.V1 = c.V1 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)1), c.V1, op_in);
            }
            if (c.A0 == 0u)
            {
                memory.WriteU32(c.V0, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
                {
                    uint op_in = c.S1;
                    c.V1 = c.S1 << (2 & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 2, c.V1, op_in);
                }
            }
            else
            {
                memory.WriteU32(c.V0, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
                // V1 = 0x80120000 - 0x7cfc = 0x80118304, the base of a table with 16-byte entries,
                // indexed by S1*16.
                c.V1 = 0x80120000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                {
                    uint op_in = c.V1; c.V1 = c.V1 - 0x7cfcu; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(-31996)), c.V1, op_in);
                }
                {
                    uint op_in = c.S1;
                    c.V0 = c.S1 << (4 & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 4, c.V0, op_in);
                }
                {
                    uint op_a = c.V0; uint op_b = c.V1;
                    c.V0 = op_a + op_b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, op_a, op_b);
                }
                // The word at +8 of this index's entry is compared with 0x13. For index 2 that
                // word is at 0x80118304 + 32 + 8 = 0x8011832C. Any other value skips the call.
                c.V1 = memory.ReadU32(c.V0 + 0x8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 0x8u, c.V1);
                c.V0 = 0x00000013u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0)
                {
                    {
                        uint op_in = c.S1;
                        c.V1 = c.S1 << (2 & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 2, c.V1, op_in);
                    }
                }
                else
                {
                    {
                        uint op_in = c.S1;
                        c.V1 = c.S1 << (2 & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 2, c.V1, op_in);
                    }
                    c.V0 = 0x80120000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // A nonzero word at 0x8011F364 (0x80120000 - 0xc9c) is also needed before
                    // Replay_ReplayChooseCamera__Fii is called.
                    c.V0 = memory.ReadU32(c.V0 - 0xc9cu); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3228u, c.V0);
                    if (c.V0 == 0u)
                    {
                        c.V0 = 0x80110000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 0x80110000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        {
                            uint op_in = c.V0; c.V0 = c.V0 + 0xd0cu; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 3340, c.V0, op_in);
                        }
                        {
                            uint op_a = c.A1; uint op_b = c.V0;
                            c.V0 = op_a + op_b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, op_a, op_b);
                        }
                        c.V0 = memory.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                        // A1 still holds S1*4 here, so it indexes the pointer table at 0x80110D0C.
                        // The call then gets A0 = the index and A1 = the sign-extended 16-bit
                        // value at +8 of the object that table entry points to.
                        c.A1 = unchecked((uint)(short)memory.ReadU16(c.V0 + 0x8u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.V0 + 0x8u, c.A1);
                        c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        c.RA = 0x800b5c34u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // Replay_ReplayChooseCamera__Fii
                        Replay_ReplayChooseCamera__Fii(c, m);
                        {
                            uint op_in = c.S1;
                            // V1 is rebuilt from S1 after the call, as in every arm of this block,
                            // so the final step can form the counter's address from V1.
                            c.V1 = c.S1 << (2 & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 2, c.V1, op_in);
                        }
                    }
                }
            }
            c.V0 = 0x80140000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            {
                uint op_in = c.V0; c.V0 = c.V0 - 0x191cu; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-6428)), c.V0, op_in);
            }
            {
                uint op_a = c.V1; uint op_b = c.V0;
                // A0 = 0x8013E6E4 + S1*4 again, and the counter is read back after the increment
                // and any call.
                c.A0 = op_a + op_b; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 2, c.A0, op_a, op_b);
            }
            c.V1 = memory.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
            c.V0 = 0x00000020u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // A counter equal to 32 is reset to 0. A counter of 31 on entry becomes 32 above and
            // is stored back here as 0, so the next call takes the refill path and starts a new
            // 32-step cycle. Only the exact value 32 triggers the reset.
            if (c.V1 == c.V0)
            {
                memory.WriteU32(c.A0, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0, 0u);
            }
            // RA, S1 and S0 come back from the slots written at entry, and SP is raised by the
            // same 160, leaving all four as they were when the method was called.
            c.RA = memory.ReadU32(c.SP + 152u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 152u, c.RA);
            c.S1 = memory.ReadU32(c.SP + 148u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 148u, c.S1);
            c.S0 = memory.ReadU32(c.SP + 144u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 144u, c.S0);
            {
                uint sp_prev = c.SP;
                c.SP = c.SP + 160u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)160), c.SP, sp_prev);
            }
            return;
        }

        #endregion Functions
    }
}
