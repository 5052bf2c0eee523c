/*
 * Fills a set of per-channel buffers for one stream with packet data, working entirely on the
 * emulated CPU registers in c and memory in m. The first argument (A0, kept in S7) selects a
 * stream record (S2) from a word table, and the second (A1, kept in S5) picks a slot used for a
 * halfword array, for marker bytes and for the queue address. If the buffer's remaining count is
 * zero it is reset, and a first pass zeroes 16 units per channel. The main loop then fetches
 * packets with iSNDpacketget and copies chunks with blockmove until the buffer is full or packets
 * run out. Afterwards each channel gets marker bits and is queued with iSNDdmqueue, and a stream
 * counter is advanced; exitKind records how the loop ended and decides which of these closing
 * stages run.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Outputs go only to memory: the stream record fields, the channel buffers and the slot
        /// entry; V0 and the argument registers hold scratch values on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSNDfillspuwithpackets_Orig(CpuContext c, IMemory m) {
            // Exit kinds of the main loop, ordered so that later stages can test them with "<".
            // Kinds 0 and 1 run channel setup and the stream advance, kind 2 runs only the stream
            // advance, and kind 3 skips both. SkipBufferWrite differs from FallThrough only by
            // skipping the packet-left store after the loop.
            const int FallThrough = 0;
            const int SkipBufferWrite = 1;
            const int SkipChannelSetup = 2;
            const int SkipStreamAdvance = 3;

            // The frame is 72 bytes. S0–S7 and RA are saved at SP+32..SP+64 and reloaded from the
            // same slots at exit, SP+24 receives the word that iSNDpacketget leaves for sizing,
            // and SP+16 carries the fifth iSNDdmqueue argument.
            var mem = (PSMemory)m;
            uint sp_0 = c.SP;
            c.SP = c.SP - 72;
            // Each register step is mirrored into PgxpCpu with MIPS register numbers (29 = SP, 4 =
            // A0, 2 = V0, 16–23 = S0–S7, 31 = RA), and only while Pgxp.CpuTracking is set. The
            // tracking call follows the update because it needs both the new value and the saved
            // old one.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -72, c.SP, sp_0);
            mem.WriteU32(c.SP + 60, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 60, c.S7);
            // S7 keeps the stream index across calls, because A0 is reused both as the table base
            // and as a call argument.
            c.S7 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(23, 4, c.S7);
            c.A0 = 2148859904;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint a0_2 = c.A0;
            // The table base is the fixed upper constant minus 29612. The stream pointer is the
            // word at base + S7*4 + 1272, so S7 = 3 reads base + 1284.
            c.A0 = c.A0 - 29612;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -29612, c.A0, a0_2);
            uint s7_3 = c.S7;
            c.V0 = c.S7 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 23, 2, c.V0, s7_3);
            uint v0_4 = c.V0;
            uint a0_5 = c.A0;
            c.V0 = v0_4 + a0_5;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, v0_4, a0_5);
            mem.WriteU32(c.SP + 64, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 64, c.RA);
            mem.WriteU32(c.SP + 56, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 56, c.S6);
            mem.WriteU32(c.SP + 52, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 52, c.S5);
            mem.WriteU32(c.SP + 48, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 48, c.S4);
            mem.WriteU32(c.SP + 44, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 44, c.S3);
            mem.WriteU32(c.SP + 40, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40, c.S2);
            mem.WriteU32(c.SP + 36, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36, c.S1);
            mem.WriteU32(c.SP + 32, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
            // S2 is the stream record; every field offset used below (S2+8 through S2+72) is
            // relative to it.
            c.S2 = mem.ReadU32(c.V0 + 1272);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.V0 + 1272, c.S2);
            // S5 is the slot index. It selects the halfword at S2+44 + S5*2, decides which marker
            // bits are set, and is shifted to form the queue address.
            c.S5 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 5, c.S5);
            // This is read as a signed byte, so values of 128 and above index backwards from base
            // + 216.
            c.V1 = (uint)(sbyte)mem.ReadU8(c.S2 + 66);
            // Byte loads give the tracker no value to follow, so the destination register is
            // invalidated instead; byte stores below use InvalidateMem for the same reason.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            uint a0_7 = c.A0;
            c.A0 = c.A0 + 216;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 216, c.A0, a0_7);
            uint v1_8 = c.V1;
            // The shifts and adds compute ((V1*3)*4 - V1)*4 = 44*V1, selecting a 44-byte record.
            // S4 = base + 216 + 44*V1, so V1 = 2 gives base + 304.
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, v1_8);
            uint v0_9 = c.V0;
            uint v1_10 = c.V1;
            c.V0 = v0_9 + v1_10;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, v0_9, v1_10);
            uint v0_11 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, v0_11);
            uint v0_12 = c.V0;
            uint v1_13 = c.V1;
            c.V0 = v0_12 - v1_13;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, v0_12, v1_13);
            uint v0_14 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, v0_14);
            // The halfword at S2+60 is the amount still to fill in the current buffer. It is read
            // zero-extended, so it always compares as 0..65535.
            c.V1 = mem.ReadU16(c.S2 + 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + 60, c.V1);
            if (c.V1 != 0)
            {
                uint v0_16 = c.V0;
                uint a0_17 = c.A0;
                // S4 is computed the same way on both branches; only the zero case also resets the
                // buffer counters.
                c.S4 = v0_16 + a0_17;
                if (Pgxp.CpuTracking) PgxpCpu.Add(20, 2, 4, c.S4, v0_16, a0_17);
            }
            else
            {
                uint v0_18 = c.V0;
                uint a0_19 = c.A0;
                c.S4 = v0_18 + a0_19;
                if (Pgxp.CpuTracking) PgxpCpu.Add(20, 2, 4, c.S4, v0_18, a0_19);
                // A new buffer starts here. Remaining (S2+60) is set to the full size at S2+68,
                // the write position S2+62 is set to 0, and slot S5's halfword in the array
                // pointed to by S2+44 is set to 0. Each copied chunk later adds to that halfword.
                c.V0 = mem.ReadU16(c.S2 + 68);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 68, c.V0);
                c.V1 = mem.ReadU32(c.S2 + 44);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 44, c.V1);
                mem.WriteU16(c.S2 + 62, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S2 + 62, 0);
                mem.WriteU16(c.S2 + 60, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 60, c.V0);
                uint s5_34 = c.S5;
                c.V0 = c.S5 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 21, 1, c.V0, s5_34);
                uint v0_36 = c.V0;
                uint v1_37 = c.V1;
                c.V0 = v0_36 + v1_37;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, v0_36, v1_37);
                // The slot entry is at the word pointer S2+44 plus S5*2, so slot 3 clears the
                // halfword at pointer + 6.
                mem.WriteU16(c.V0, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0, 0);
            }
            // When the word at S2+20 is zero (the counter that the end of this method increases by
            // S2+70), every channel buffer gets 16 units zeroed first. The position/remaining pair
            // then moves by 16 before any packet data is copied.
            c.V0 = mem.ReadU32(c.S2 + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 20, c.V0);
            if (c.V0 == 0)
            {
                // The channel count is the byte at S4+31. A count of zero skips the loop and
                // leaves S0 = 0. Every per-channel loop here follows this pattern: S0 counts up
                // with a signed compare against the count, re-read after each call, and S1 (or A0)
                // walks the word array at S2+72, four bytes per channel.
                c.V0 = mem.ReadU8(c.S4 + 31);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 == 0)
                {
                    c.S0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                }
                else
                {
                    c.S0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                    c.S1 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 18, c.S1);
                    // A1 is reloaded with 16 before every call because argument registers are not
                    // preserved across calls under the MIPS convention.
                    c.A1 = 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        // The word at S2+72 + 4*i is channel i's buffer address and is passed in
                        // A0.
                        c.A0 = mem.ReadU32(c.S1 + 72);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 72, c.A0);
                        uint s1_37 = c.S1;
                        c.S1 = c.S1 + 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, s1_37);
                        c.RA = 2148550064;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        iSNDpsxzerospu(c, m);
                        c.V0 = mem.ReadU8(c.S4 + 31);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        uint s0_39 = c.S0;
                        c.S0 = c.S0 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, s0_39);
                        uint s0_40 = c.S0;
                        uint v0_41 = c.V0;
                        c.V0 = (uint)((int)s0_40 < (int)v0_41 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, s0_40, v0_41);
                        // The loop leaves once S0 reaches the channel count, so a count of 4 makes
                        // exactly four calls.
                        if (c.V0 == 0) break;
                        c.A1 = 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    }
                    c.A1 = 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                }
                // The 16 zeroed units count as already written. For example, position 0 and
                // remaining 2048 become 16 and 2032.
                c.V0 = mem.ReadU16(c.S2 + 62);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 62, c.V0);
                c.V1 = mem.ReadU16(c.S2 + 60);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + 60, c.V1);
                uint v0_45 = c.V0;
                c.V0 = c.V0 + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 16, c.V0, v0_45);
                uint v1_46 = c.V1;
                c.V1 = c.V1 - 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -16, c.V1, v1_46);
                mem.WriteU16(c.S2 + 62, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 62, c.V0);
                mem.WriteU16(c.S2 + 60, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S2 + 60, c.V1);
            }
            // The copy loop runs only while remaining is nonzero. If it is zero here (for example,
            // S2+68 held 0), exitKind stays FallThrough and both closing stages still run.
            c.V0 = mem.ReadU16(c.S2 + 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 60, c.V0);
            int exitKind = FallThrough;
            if (c.V0 != 0)
            {
                // S6 = 2 is the byte written at both marker positions of every channel when
                // packets run out and S2+54 is 2 or more.
                c.S6 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // The halfword at S2+52 is what is left of the current packet. When it reaches
                    // zero, a new packet is requested for every channel before copying continues.
                    c.V0 = mem.ReadU16(c.S2 + 52);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 52, c.V0);
                    if (c.V0 == 0)
                    {
                        c.V0 = mem.ReadU8(c.S4 + 31);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (c.V0 == 0)
                        {
                            c.S0 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                        }
                        else
                        {
                            c.S0 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                            c.S1 = c.S2;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 18, c.S1);
                            c.A0 = c.S7;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 23, c.A0);
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                // Each iSNDpacketget call gets stream S7, channel index S0 and the
                                // frame address SP+24. Its V0 result is stored at S2+36 + 4*i.
                                c.A1 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                uint sp_92 = c.SP;
                                c.A2 = c.SP + 24;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 24, c.A2, sp_92);
                                c.RA = 2148550180;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                iSNDpacketget(c, m);
                                mem.WriteU32(c.S1 + 36, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 36, c.V0);
                                uint s1_96 = c.S1;
                                // S1 advances by 4 per channel, so the results fill consecutive
                                // words from S2+36.
                                c.S1 = c.S1 + 4;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, s1_96);
                                c.V0 = mem.ReadU8(c.S4 + 31);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                uint s0_98 = c.S0;
                                c.S0 = c.S0 + 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, s0_98);
                                uint s0_99 = c.S0;
                                uint v0_100 = c.V0;
                                c.V0 = (uint)((int)s0_99 < (int)v0_100 ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, s0_99, v0_100);
                                if (c.V0 == 0) break;
                                c.A0 = c.S7;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 23, c.A0);
                            }
                            c.A0 = c.S7;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 23, c.A0);
                        }
                        // Only the first channel's result is tested. A nonzero word continues to
                        // packet sizing with the upper half of the multiplier already in V0; zero
                        // means no packet came back.
                        c.V0 = mem.ReadU32(c.S2 + 36);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 36, c.V0);
                        if (c.V0 != 0)
                        {
                            c.V0 = 2454257664;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        }
                        else
                        {
                            // With no packet, the halfword at S2+64 is compared, signed, with the
                            // word at S2+20 minus the word at S2+24. If it is smaller, exitKind =
                            // SkipStreamAdvance and the method returns with no channel setup and
                            // no counter advance.
                            c.V0 = 2454257664;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = mem.ReadU32(c.S2 + 20);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 20, c.V0);
                            c.A0 = mem.ReadU32(c.S2 + 24);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 24, c.A0);
                            c.V1 = mem.ReadU16(c.S2 + 64);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + 64, c.V1);
                            uint v0_113 = c.V0;
                            uint a0_114 = c.A0;
                            c.V0 = v0_113 - a0_114;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, v0_113, a0_114);
                            uint v1_115 = c.V1;
                            uint v0_116 = c.V0;
                            c.V1 = (uint)((int)v1_115 < (int)v0_116 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, v1_115, v0_116);
                            if (c.V1 != 0)
                            {
                                exitKind = SkipStreamAdvance;
                                break;
                            }
                            // Otherwise the halfwords S2+56 and S2+54 are compared unsigned. If
                            // S2+56 is below S2+54, the method skips channel setup but still
                            // advances the stream counter.
                            c.V1 = mem.ReadU16(c.S2 + 54);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + 54, c.V1);
                            c.V0 = mem.ReadU16(c.S2 + 56);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 56, c.V0);
                            uint v0_120 = c.V0;
                            uint v1_121 = c.V1;
                            c.V0 = (uint)(v0_120 < v1_121 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, v0_120, v1_121);
                            if (c.V0 != 0)
                            {
                                uint v1_124 = c.V1;
                                c.V0 = (uint)(c.V1 < 2 ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 2, c.V0, v1_124);
                                exitKind = SkipChannelSetup;
                                break;
                            }
                            uint v1_126 = c.V1;
                            c.V0 = (uint)(c.V1 < 2 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 2, c.V0, v1_126);
                            // When S2+54 is 0 or 1, the unfilled rest of each channel buffer is
                            // zeroed, starting at buffer + position S2+62 for a length of
                            // remaining S2+60. For example, position 512 and remaining 1536 zero
                            // 1536 units from buffer + 512.
                            if (c.V0 != 0)
                            {
                                c.V0 = mem.ReadU8(c.S4 + 31);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                if (c.V0 == 0)
                                {
                                    c.S0 = 0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                                }
                                else
                                {
                                    c.S0 = 0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                                    c.S1 = c.S2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 18, c.S1);
                                    do
                                    {
                                        Interrupts.Poll(c, m);
                                        c.V0 = mem.ReadU32(c.S1 + 72);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 72, c.V0);
                                        uint s1_137 = c.S1;
                                        c.S1 = c.S1 + 4;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, s1_137);
                                        // Position and remaining are re-read on every iteration
                                        // rather than kept in registers, because the callee may
                                        // alter registers other than the saved S registers.
                                        c.A0 = mem.ReadU16(c.S2 + 62);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S2 + 62, c.A0);
                                        c.A1 = mem.ReadU16(c.S2 + 60);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S2 + 60, c.A1);
                                        uint v0_141 = c.V0;
                                        uint a0_142 = c.A0;
                                        c.A0 = v0_141 + a0_142;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 4, c.A0, v0_141, a0_142);
                                        c.RA = 2148550328;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        iSNDpsxzerospu(c, m);
                                        c.V0 = mem.ReadU8(c.S4 + 31);
                                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                        uint s0_147 = c.S0;
                                        c.S0 = c.S0 + 1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, s0_147);
                                        uint s0_148 = c.S0;
                                        uint v0_149 = c.V0;
                                        c.V0 = (uint)((int)s0_148 < (int)v0_149 ? 1 : 0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, s0_148, v0_149);
                                    } while (c.V0 != 0);
                                }
                            }
                            else
                            {
                                // When S2+54 is 2 or more, each channel buffer instead gets byte 2
                                // written at offset 1 and at offset S2+68 - 15. A size of 2048
                                // puts the second byte at offset 2033.
                                c.V0 = mem.ReadU8(c.S4 + 31);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                if (c.V0 == 0)
                                {
                                    c.S0 = 0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                                }
                                else
                                {
                                    c.S0 = 0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                                    c.A0 = c.S2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                                    while (true)
                                    {
                                        Interrupts.Poll(c, m);
                                        c.V0 = mem.ReadU32(c.A0 + 72);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 72, c.V0);
                                        mem.WriteU8(c.V0 + 1, (byte)c.S6);
                                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 1, c.S6);
                                        c.V0 = mem.ReadU16(c.S2 + 68);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 68, c.V0);
                                        c.V1 = mem.ReadU32(c.A0 + 72);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 72, c.V1);
                                        uint s0_188 = c.S0;
                                        c.S0 = c.S0 + 1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, s0_188);
                                        uint v0_189 = c.V0;
                                        uint v1_190 = c.V1;
                                        c.V0 = v0_189 + v1_190;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, v0_189, v1_190);
                                        // V0 is the size S2+68 plus the buffer address, so
                                        // subtracting 15 here addresses the second marker byte
                                        // without a separate add.
                                        mem.WriteU8(c.V0 - 15, (byte)c.S6);
                                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 - 15, c.S6);
                                        c.V0 = mem.ReadU8(c.S4 + 31);
                                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                        uint s0_192 = c.S0;
                                        uint v0_193 = c.V0;
                                        c.V0 = (uint)((int)s0_192 < (int)v0_193 ? 1 : 0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, s0_192, v0_193);
                                        // A0 steps to the next buffer word only when another
                                        // channel follows.
                                        if (c.V0 == 0) break;
                                        uint a0_194 = c.A0;
                                        c.A0 = c.A0 + 4;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, a0_194);
                                    }
                                    uint a0_195 = c.A0;
                                    c.A0 = c.A0 + 4;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, a0_195);
                                }
                            }
                            // S2+54 is incremented only when nothing was written into the buffer
                            // (position still 0). Remaining is then forced to 0 so the next call
                            // starts a fresh buffer.
                            c.V0 = mem.ReadU16(c.S2 + 62);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 62, c.V0);
                            if (c.V0 == 0)
                            {
                                c.V0 = mem.ReadU16(c.S2 + 54);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 54, c.V0);
                                uint v0_199 = c.V0;
                                c.V0 = c.V0 + 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, v0_199);
                                mem.WriteU16(c.S2 + 54, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 54, c.V0);
                            }
                            mem.WriteU16(c.S2 + 60, 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S2 + 60, 0);
                            // Breaking with SkipBufferWrite skips the packet-left store but still
                            // runs channel setup and the stream advance.
                            exitKind = SkipBufferWrite;
                            break;
                        }
                        // For packet sizing, V1 is the word left at SP+24 multiplied by 4, and V0
                        // is the 32-bit multiplier formed from the upper half loaded earlier ORed
                        // with 9363.
                        c.V1 = mem.ReadU32(c.SP + 24);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 24, c.V1);
                        uint v0_203 = c.V0;
                        c.V0 = c.V0 | 9363;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 9363, c.V0, v0_203);
                        uint v1_204 = c.V1;
                        c.V1 = c.V1 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, v1_204);
                        uint v1_205 = c.V1;
                        uint v0_206 = c.V0;
                        // This is a signed 32×32 multiply into HI:LO, as MIPS mult does; only HI
                        // is used for the size.
                        long full_207 = (long)(int)v1_205 * (long)(int)v0_206;
                        c.LO = (uint)full_207;
                        c.HI = (uint)(full_207 >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, v1_205, v0_206, true);
                        // For a new packet, the consumed offset S2+50 and the counter S2+54
                        // restart at 0.
                        mem.WriteU16(c.S2 + 54, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S2 + 54, 0);
                        mem.WriteU16(c.S2 + 50, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S2 + 50, 0);
                        // The size is HI + V1, shifted right arithmetically by 2, minus V1 >> 31.
                        // For a negative V1 that sign term is -1, so subtracting it adds 1 to the
                        // result.
                        c.T0 = c.HI;
                        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
                        uint t0_209 = c.T0;
                        uint v1_210 = c.V1;
                        c.V0 = t0_209 + v1_210;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 8, 3, c.V0, t0_209, v1_210);
                        uint v0_211 = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, v0_211);
                        uint v1_212 = c.V1;
                        c.V1 = (uint)((int)c.V1 >> 31);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 31, c.V1, v1_212);
                        uint v0_213 = c.V0;
                        uint v1_214 = c.V1;
                        c.V0 = v0_213 - v1_214;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, v0_213, v1_214);
                        // The same size goes to S2+52 (packet left, reduced as data is copied) and
                        // to S2+48 (the per-channel stride that stays fixed for this packet).
                        mem.WriteU16(c.S2 + 52, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 52, c.V0);
                        mem.WriteU16(c.S2 + 48, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 48, c.V0);
                        c.V0 = mem.ReadU16(c.S2 + 52);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 52, c.V0);
                    }
                    // S3 = min(packet left S2+52, buffer remaining S2+60), compared unsigned. For
                    // example, 300 left and 128 remaining copy 128.
                    c.V1 = mem.ReadU16(c.S2 + 60);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + 60, c.V1);
                    uint v0_217 = c.V0;
                    uint v1_218 = c.V1;
                    c.V0 = (uint)(v0_217 < v1_218 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, v0_217, v1_218);
                    if (c.V0 != 0)
                    {
                        c.S3 = mem.ReadU16(c.S2 + 52);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(19, c.S2 + 52, c.S3);
                    }
                    else
                    {
                        c.S3 = mem.ReadU16(c.S2 + 60);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(19, c.S2 + 60, c.S3);
                    }
                    // Slot S5's halfword in the array at S2+44 grows by (S3*8 - S3) >> 2, which is
                    // 7*S3/4 rounded down. S3 = 128 adds 224 and S3 = 3 adds 5.
                    c.V0 = mem.ReadU32(c.S2 + 44);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 44, c.V0);
                    uint s5_221 = c.S5;
                    c.A0 = c.S5 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 21, 1, c.A0, s5_221);
                    uint a0_223 = c.A0;
                    uint v0_224 = c.V0;
                    c.A0 = a0_223 + v0_224;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, a0_223, v0_224);
                    uint s3_225 = c.S3;
                    c.V0 = c.S3 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 3, c.V0, s3_225);
                    uint v0_226 = c.V0;
                    uint s3_227 = c.S3;
                    c.V0 = v0_226 - s3_227;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 19, c.V0, v0_226, s3_227);
                    c.V1 = mem.ReadU16(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0, c.V1);
                    uint v0_230 = c.V0;
                    // The shift is arithmetic, but 7*S3 stays non-negative for any halfword S3.
                    c.V0 = (uint)((int)c.V0 >> 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, v0_230);
                    uint v1_231 = c.V1;
                    uint v0_232 = c.V0;
                    c.V1 = v1_231 + v0_232;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, v1_231, v0_232);
                    mem.WriteU16(c.A0, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A0, c.V1);
                    c.V0 = mem.ReadU8(c.S4 + 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    if (c.V0 == 0)
                    {
                        c.S0 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                    }
                    else
                    {
                        c.S0 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                        c.S1 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 18, c.S1);
                        do
                        {
                            Interrupts.Poll(c, m);
                            // The source offset for channel i is stride S2+48 × i, taken from the
                            // low word of a signed multiply. With a stride of 700, channel 2
                            // starts 1400 past the consumed point.
                            c.V0 = mem.ReadU16(c.S2 + 48);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 48, c.V0);
                            uint v0_239 = c.V0;
                            uint s0_240 = c.S0;
                            long full_241 = (long)(int)v0_239 * (long)(int)s0_240;
                            c.LO = (uint)full_241;
                            c.HI = (uint)(full_241 >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 16, c.HI, c.LO, v0_239, s0_240, true);
                            c.A2 = c.S3;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
                            c.V1 = mem.ReadU32(c.S1 + 72);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 72, c.V1);
                            uint s1_247 = c.S1;
                            c.S1 = c.S1 + 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, s1_247);
                            c.A1 = mem.ReadU16(c.S2 + 62);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S2 + 62, c.A1);
                            // A0 = the first channel's packet word S2+36 + consumed S2+50 + stride
                            // offset. Only the first result word is used as the base; the other
                            // channels are reached through the stride.
                            c.A0 = mem.ReadU32(c.S2 + 36);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 36, c.A0);
                            c.V0 = mem.ReadU16(c.S2 + 50);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 50, c.V0);
                            uint v1_252 = c.V1;
                            uint a1_253 = c.A1;
                            // A1 = channel buffer word + position S2+62, and A2 = S3 is the length
                            // passed to blockmove.
                            c.A1 = v1_252 + a1_253;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 3, 5, c.A1, v1_252, a1_253);
                            uint a0_254 = c.A0;
                            uint v0_255 = c.V0;
                            c.A0 = a0_254 + v0_255;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, a0_254, v0_255);
                            c.T0 = c.LO;
                            if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                            uint a0_257 = c.A0;
                            uint t0_258 = c.T0;
                            c.A0 = a0_257 + t0_258;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 8, c.A0, a0_257, t0_258);
                            c.RA = 2148550672;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            blockmove(c, m);
                            // The channel count is re-read after each blockmove, as in the other
                            // loops.
                            c.V0 = mem.ReadU8(c.S4 + 31);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            uint s0_260 = c.S0;
                            c.S0 = c.S0 + 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, s0_260);
                            uint s0_261 = c.S0;
                            uint v0_262 = c.V0;
                            c.V0 = (uint)((int)s0_261 < (int)v0_262 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, s0_261, v0_262);
                        } while (c.V0 != 0);
                    }
                    // After S3 units are copied to every channel, position S2+62 and consumed
                    // S2+50 grow by S3, while remaining S2+60 and packet-left S2+52 shrink by S3.
                    c.V0 = mem.ReadU16(c.S2 + 62);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 62, c.V0);
                    c.V1 = mem.ReadU16(c.S2 + 50);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + 50, c.V1);
                    uint v0_265 = c.V0;
                    uint s3_267 = c.S3;
                    c.V0 = v0_265 + s3_267;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, v0_265, s3_267);
                    mem.WriteU16(c.S2 + 62, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 62, c.V0);
                    c.V0 = mem.ReadU16(c.S2 + 60);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 60, c.V0);
                    uint v1_270 = c.V1;
                    uint s3_271 = c.S3;
                    c.V1 = v1_270 + s3_271;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 19, c.V1, v1_270, s3_271);
                    mem.WriteU16(c.S2 + 50, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S2 + 50, c.V1);
                    uint v0_274 = c.V0;
                    uint s3_275 = c.S3;
                    c.V0 = v0_274 - s3_275;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 19, c.V0, v0_274, s3_275);
                    mem.WriteU16(c.S2 + 60, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 60, c.V0);
                    c.V0 = mem.ReadU16(c.S2 + 52);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 52, c.V0);
                    c.V1 = mem.ReadU16(c.S2 + 60);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + 60, c.V1);
                    uint v0_280 = c.V0;
                    uint s3_281 = c.S3;
                    c.V0 = v0_280 - s3_281;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 19, c.V0, v0_280, s3_281);
                    // The loop ends once remaining reaches 0. The packet-left value for that case
                    // is stored after the loop; otherwise it is stored here and the next pass
                    // checks whether a new packet is needed. For example, remaining 128 with S3 =
                    // 128 exits.
                    if (c.V1 == 0) break;
                    mem.WriteU16(c.S2 + 52, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 52, c.V0);
                }
                // This completes the packet-left store skipped by the break. The other exits go
                // straight to the closing stages without it.
                if (exitKind == FallThrough)
                {
                    mem.WriteU16(c.S2 + 52, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 52, c.V0);
                }
            }
            // Channel setup runs for FallThrough and SkipBufferWrite, including when the copy loop
            // never ran.
            if (exitKind < SkipChannelSetup)
            {
                // For slot 0, 4 is ORed into byte 1 of every channel buffer. The test S5 < count
                // here just means count > 0.
                if (c.S5 == 0)
                {
                    c.V0 = mem.ReadU8(c.S4 + 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    uint s5_285 = c.S5;
                    uint v0_286 = c.V0;
                    c.V0 = (uint)((int)s5_285 < (int)v0_286 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 21, 2, c.V0, s5_285, v0_286);
                    if (c.V0 == 0)
                    {
                        c.S0 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                    }
                    else
                    {
                        c.S0 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                        do
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = mem.ReadU32(c.A0 + 72);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 72, c.V0);
                            c.V1 = mem.ReadU8(c.V0 + 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            uint a0_287 = c.A0;
                            c.A0 = c.A0 + 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, a0_287);
                            uint v1_288 = c.V1;
                            c.V1 = c.V1 | 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 4, c.V1, v1_288);
                            mem.WriteU8(c.V0 + 1, (byte)c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 1, c.V1);
                            c.V0 = mem.ReadU8(c.S4 + 31);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            uint s0_289 = c.S0;
                            c.S0 = c.S0 + 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, s0_289);
                            uint s0_290 = c.S0;
                            uint v0_291 = c.V0;
                            c.V0 = (uint)((int)s0_290 < (int)v0_291 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, s0_290, v0_291);
                        } while (c.V0 != 0);
                    }
                }
                else
                {
                    // For the last slot, where S5 equals halfword S2+56 - 1, 1 is ORed into the
                    // byte at buffer + S2+68 - 15 of every channel; other slots get no marker.
                    // S2+56 = 4 selects slot 3.
                    c.V0 = mem.ReadU16(c.S2 + 56);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 56, c.V0);
                    uint v0_292 = c.V0;
                    c.V0 = c.V0 - 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, v0_292);
                    if (c.S5 == c.V0)
                    {
                        c.V0 = mem.ReadU8(c.S4 + 31);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (c.V0 == 0)
                        {
                            c.S0 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                        }
                        else
                        {
                            c.S0 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                            c.A0 = c.S2;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                            do
                            {
                                Interrupts.Poll(c, m);
                                c.V1 = mem.ReadU16(c.S2 + 68);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + 68, c.V1);
                                c.V0 = mem.ReadU32(c.A0 + 72);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 72, c.V0);
                                uint v1_293 = c.V1;
                                uint v0_294 = c.V0;
                                c.V1 = v1_293 + v0_294;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, v1_293, v0_294);
                                c.V0 = mem.ReadU8(c.V1 - 15);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                uint a0_295 = c.A0;
                                c.A0 = c.A0 + 4;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, a0_295);
                                uint v0_296 = c.V0;
                                c.V0 = c.V0 | 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, v0_296);
                                mem.WriteU8(c.V1 - 15, (byte)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 15, c.V0);
                                c.V0 = mem.ReadU8(c.S4 + 31);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                uint s0_297 = c.S0;
                                c.S0 = c.S0 + 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, s0_297);
                                uint s0_298 = c.S0;
                                uint v0_299 = c.V0;
                                c.V0 = (uint)((int)s0_298 < (int)v0_299 ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, s0_298, v0_299);
                            } while (c.V0 != 0);
                        }
                    }
                }
                // Each channel i is queued with iSNDdmqueue, using A0 = the channel buffer word,
                // A2 = size S2+68 and A3 = 2.
                c.V0 = mem.ReadU8(c.S4 + 31);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 == 0)
                {
                    c.S0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                }
                else
                {
                    c.S0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                    c.S1 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 18, c.S1);
                    do
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = mem.ReadU32(c.S2 + 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 8, c.V0);
                        uint v0_300 = c.V0;
                        uint s0_301 = c.S0;
                        long full_302 = (long)(int)v0_300 * (long)(int)s0_301;
                        c.LO = (uint)full_302;
                        c.HI = (uint)(full_302 >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 16, c.HI, c.LO, v0_300, s0_301, true);
                        c.A0 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                        // A1 = word at S2 + (S5 << (byte S2+67 & 31)) + word S2+8 × i. For
                        // example, a shift of 11 with S5 = 2 adds 4096, and S2+8 = 512 adds 1024
                        // for channel 2.
                        c.V1 = mem.ReadU32(c.S2);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2, c.V1);
                        c.V0 = mem.ReadU8(c.S2 + 67);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        c.A2 = mem.ReadU16(c.S2 + 68);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S2 + 68, c.A2);
                        uint v0_303 = c.V0;
                        uint s5_304 = c.S5;
                        // Only the low five bits of the byte are used as the shift count, matching
                        // MIPS sllv.
                        c.V0 = s5_304 << ((int)v0_303 & 31);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 21, (int)v0_303 & 31, c.V0, s5_304);
                        uint v1_305 = c.V1;
                        uint v0_306 = c.V0;
                        c.V1 = v1_305 + v0_306;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, v1_305, v0_306);
                        c.T0 = c.LO;
                        if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                        // A0 stays 0 unless this is slot 0. In that case it becomes 1 only for
                        // channel 0, because Sltiu with 1 is true only when S0 is 0.
                        if (c.S5 != 0)
                        {
                            uint v1_307 = c.V1;
                            uint t0_308 = c.T0;
                            c.A1 = v1_307 + t0_308;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 3, 8, c.A1, v1_307, t0_308);
                        }
                        else
                        {
                            uint v1_309 = c.V1;
                            uint t0_310 = c.T0;
                            c.A1 = v1_309 + t0_310;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 3, 8, c.A1, v1_309, t0_310);
                            uint s0_311 = c.S0;
                            c.A0 = (uint)(c.S0 < 1 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(4, 16, 1, c.A0, s0_311);
                        }
                        // SP+16 is the fifth-argument stack slot of the MIPS calling convention,
                        // so this flag reaches iSNDdmqueue through memory.
                        mem.WriteU32(c.SP + 16, c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 16, c.A0);
                        c.A0 = mem.ReadU32(c.S1 + 72);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 72, c.A0);
                        uint s1_313 = c.S1;
                        c.S1 = c.S1 + 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, s1_313);
                        c.A3 = 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                        c.RA = 2148551016;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        iSNDdmqueue(c, m);
                        // Each call's V0 overwrites the word at S2+32, so after the loop it holds
                        // the last channel's result.
                        mem.WriteU32(c.S2 + 32, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 32, c.V0);
                        c.V0 = mem.ReadU8(c.S4 + 31);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        uint s0_315 = c.S0;
                        c.S0 = c.S0 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, s0_315);
                        uint s0_316 = c.S0;
                        uint v0_317 = c.V0;
                        c.V0 = (uint)((int)s0_316 < (int)v0_317 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, s0_316, v0_317);
                    } while (c.V0 != 0);
                }
            }
            // The stream advance runs unless the no-packet test against S2+64 ended the loop. It
            // records slot S5 in the halfword at S2+58 and adds the halfword at S2+70 to the word
            // at S2+20.
            if (exitKind < SkipStreamAdvance)
            {
                c.V1 = mem.ReadU16(c.S2 + 70);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + 70, c.V1);
                c.V0 = mem.ReadU32(c.S2 + 20);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 20, c.V0);
                // Only the low 16 bits of S5 are stored.
                mem.WriteU16(c.S2 + 58, (ushort)c.S5);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(21, c.S2 + 58, c.S5);
                uint v0_323 = c.V0;
                uint v1_324 = c.V1;
                c.V0 = v0_323 + v1_324;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, v0_323, v1_324);
                mem.WriteU32(c.S2 + 20, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 20, c.V0);
            }
            // RA and S0–S7 are restored from the slots written on entry; the argument and result
            // registers keep whatever the body left in them.
            c.RA = mem.ReadU32(c.SP + 64);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 64, c.RA);
            c.S7 = mem.ReadU32(c.SP + 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 60, c.S7);
            c.S6 = mem.ReadU32(c.SP + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 56, c.S6);
            c.S5 = mem.ReadU32(c.SP + 52);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 52, c.S5);
            c.S4 = mem.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 48, c.S4);
            c.S3 = mem.ReadU32(c.SP + 44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 44, c.S3);
            c.S2 = mem.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40, c.S2);
            c.S1 = mem.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36, c.S1);
            c.S0 = mem.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
            uint sp_360 = c.SP;
            // The frame is released last, after all reloads from it, so SP returns to its value on
            // entry.
            c.SP = c.SP + 72;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 72, c.SP, sp_360);
            return;
        }
    }
}
