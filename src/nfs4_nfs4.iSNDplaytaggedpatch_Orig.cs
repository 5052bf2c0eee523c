/*
 * Plays a tagged sound patch using emulated MIPS registers in CpuContext and memory in PSMemory.
 * A0 points to a tag-stream header and A1 to a note record, whose signed bytes at offsets 5 and 6
 * are tested against per-timbre ranges. The routine reads the stream with iSNDgettag and fills two
 * 38-word parameter arrays in its stack frame. Each time tag 254 or the end of the stream is
 * reached, it calls iSNDplaytaggedtimbre for a timbre whose ranges admit the note and collects the
 * returned handles in a stack list. Calls run between iSNDenteraudio and iSNDleaveaudio; a
 * negative timbre result stops every handle collected so far with SNDstop, and the final status is
 * returned in V0.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSNDplaytaggedpatch_Orig(CpuContext c, IMemory m) { PSMemory b = (PSMemory)m;
            uint temp_sp = c.SP;
            // The 440-byte frame holds outgoing stack arguments at 16 to 24, array P (38 words) at
            // 32, array Q (38 words) at 184, the handle list at 336, the stream cursor at 384, the
            // gettag outputs at 388 to 396, and the saved registers from 400 to 436.
            c.SP = c.SP - 440u;
            // Each Pgxp call repeats the step just taken for the tracker, using MIPS register
            // numbers (29 is SP, 31 is RA), and runs only while Pgxp.CpuTracking is set.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)-440, c.SP, temp_sp); }
            b.WriteU32(c.SP + 428, c.S7); if (Pgxp.CpuTracking) { PgxpCpu.Sw(23, c.SP + 428, c.S7); }
            // S7 keeps the note record pointer across every call below, because A1 is overwritten
            // by the argument setup.
            c.S7 = c.A1; if (Pgxp.CpuTracking) { PgxpCpu.Move(23, 5, c.S7); }
            b.WriteU32(c.SP + 420, c.S5); if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 420, c.S5); }
            // S5 holds the timbre start position recorded by tag 253; it stays 0 until that tag is
            // seen.
            c.S5 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 0, c.S5); }
            b.WriteU32(c.SP + 416, c.S4); if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 416, c.S4); }
            // S4 starts at 4294967287, which is -9 as a signed value, so the function returns -9
            // if no timbre call ever stores a result here.
            c.S4 = 4294967287u; if (Pgxp.CpuTracking) { PgxpCpu.Const(20, c.S4); }
            b.WriteU32(c.SP + 408, c.S2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 408, c.S2); }
            // S2 counts the handles stored at SP+336, S3 will point at a channel record, and S6
            // holds the value drawn for tag 36; all three start at zero.
            c.S2 = c.S5; if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 21, c.S2); }
            b.WriteU32(c.SP + 412, c.S3); if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 412, c.S3); }
            c.S3 = c.S5; if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 21, c.S3); }
            b.WriteU32(c.SP + 424, c.S6); if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 424, c.S6); }
            c.S6 = c.S5; if (Pgxp.CpuTracking) { PgxpCpu.Move(22, 21, c.S6); }
            b.WriteU32(c.SP + 436, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 436, c.RA); }
            b.WriteU32(c.SP + 432, c.FP); if (Pgxp.CpuTracking) { PgxpCpu.Sw(30, c.SP + 432, c.FP); }
            b.WriteU32(c.SP + 404, c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 404, c.S1); }
            // S0 is saved on both branches so that the shared epilogue at L_80100A70 restores a
            // valid value even on the early exit.
            if (c.A0 != 0)
            {
                b.WriteU32(c.SP + 400, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 400, c.S0); }
            }
            else
            {
                b.WriteU32(c.SP + 400, c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 400, c.S0); }
                // A null header gives -8 (4294967288 as uint) and returns before audio is entered,
                // so no iSNDleaveaudio call is needed.
                c.V0 = 4294967288u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                goto L_80100A70;
            }
            // Both bytes are sign-extended, so the range tests below compare signed values; a byte
            // 0xF0 becomes -16, not 240.
            c.S1 = (uint)(sbyte)b.ReadU8(c.S7 + 5); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(17); }
            c.S0 = (uint)(sbyte)b.ReadU8(c.S7 + 6); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(16); }
            b.WriteU32(c.SP + 384, c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.SP + 384, c.A0); }
            // Bit 1 of the flag byte at header+3 picks where the tags begin: header+8 when set,
            // header+4 when clear. For a header at 0x1000 with flag 0x02, the cursor becomes
            // 0x1008.
            c.V0 = b.ReadU8(c.A0 + 3); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            uint temp_v0_4 = c.V0;
            c.V0 = c.V0 & 2; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)2, c.V0, temp_v0_4); }
            if (c.V0 != 0)
            {
                uint temp_a0_5 = c.A0;
                c.V0 = c.A0 + 8; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 4, (short)8, c.V0, temp_a0_5); }
            }
            else
            {
                uint temp_a0_7 = c.A0;
                // The first add is overwritten at once; only header+4 survives on this branch.
                c.V0 = c.A0 + 8; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 4, (short)8, c.V0, temp_a0_7); }
                uint temp_a0_6 = c.A0;
                c.V0 = c.A0 + 4; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 4, (short)4, c.V0, temp_a0_6); }
            }
            // The cursor lives in memory at SP+384 so that iSNDgettag can advance it through the
            // pointer it is given.
            b.WriteU32(c.SP + 384, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 384, c.V0); }
            uint temp_sp_2 = c.SP;
            // func_80102468 is passed only the address of array P, before the first reset.
            c.A0 = c.SP + 32; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)32, c.A0, temp_sp_2); }
            // RA is loaded with the return address in the emulated program before each call; the
            // C# call itself returns normally.
            c.RA = 2148543416u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80102468(c, m);
            uint temp_sp_3 = c.SP;
            c.A0 = c.SP + 32; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)32, c.A0, temp_sp_3); }
            uint temp_sp_4 = c.SP;
            // iSNDresettimbre takes P in A0 and Q in A1; it is called again after every tag 254 so
            // that each timbre's tags start from a reset pair.
            c.A1 = c.SP + 184; if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, (short)184, c.A1, temp_sp_4); }
            c.RA = 2148543428u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            iSNDresettimbre(c, m);
            c.RA = 2148543436u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Every path after this point passes through iSNDleaveaudio before returning.
            iSNDenteraudio(c, m);
            c.RA = 2148543444u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            iSNDfindfreekey(c, m);
            // FP holds the key from iSNDfindfreekey; it is written into byte 55 of each channel
            // record only when more than one timbre plays.
            c.FP = c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Move(30, 2, c.FP); }
        L_80100534:
            RecompOne.Runtime.Interrupts.Poll(c, m);
            uint temp_sp_5 = c.SP;
            // L_80100534 reloads A0 before reading the next tag; L_80100544 is entered by paths
            // that have already set A0 to SP+384.
            c.A0 = c.SP + 384; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)384, c.A0, temp_sp_5); }
        L_80100544:
            RecompOne.Runtime.Interrupts.Poll(c, m);
            uint temp_sp_6 = c.SP;
            c.A1 = c.SP + 388; if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, (short)388, c.A1, temp_sp_6); }
            uint temp_sp_7 = c.SP;
            c.A2 = c.SP + 392; if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, (short)392, c.A2, temp_sp_7); }
            uint temp_sp_8 = c.SP;
            c.A3 = c.SP + 396; if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, (short)396, c.A3, temp_sp_8); }
            c.RA = 2148543468u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // iSNDgettag gets the cursor pointer and three output slots: the tag at SP+388 and two
            // values at SP+392 and SP+396. A zero return ends the stream.
            iSNDgettag(c, m);
            if (c.V0 == 0)
            {
                // V0 is set to 253 on both branches; on the end-of-stream branch the value is
                // unused.
                c.V0 = 253u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                goto L_801008BC;
            }
            c.V0 = 253u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            c.A1 = b.ReadU32(c.SP + 388); if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 388, c.A1); }
            // Tag 253 marks the start of a timbre. S5 takes the cursor as it stands after that tag
            // and is later passed as A0 to iSNDplaytaggedtimbre.
            if (c.A1 != c.V0)
            {
                c.V0 = 254u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            }
            else
            {
                c.V0 = 254u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                c.S5 = b.ReadU32(c.SP + 384); if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 384, c.S5); }
                uint temp_sp_18 = c.SP;
                c.A0 = c.SP + 384; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)384, c.A0, temp_sp_18); }
                goto L_80100544;
            }
            if (c.A1 != c.V0)
            {
                uint temp_a1_2 = c.A1;
                // On the tag 254 path, this comparison result is replaced by the load that
                // follows.
                c.V0 = ((int)c.A1 < 38) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 5, (short)38, c.V0, temp_a1_2); }
            }
            else
            {
                // Tag 254 closes a timbre. P[1] to P[4] (SP+36 to SP+48) are bounds, and the
                // timbre plays only if P[1] <= S0 <= P[2] and P[3] <= S1 <= P[4]. With P[1]=0,
                // P[2]=60 and S0=72, the test 60 < 72 skips it.
                uint temp_a1_3 = c.A1;
                c.V0 = ((int)c.A1 < 38) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 5, (short)38, c.V0, temp_a1_3); }
                c.V0 = b.ReadU32(c.SP + 36); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 36, c.V0); }
                uint temp_s0_1 = c.S0;
                uint temp_v0_5 = c.V0;
                c.V0 = ((int)temp_s0_1 < (int)temp_v0_5) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 16, 2, c.V0, temp_s0_1, temp_v0_5); }
                if (c.V0 != 0)
                {
                    uint temp_sp_9 = c.SP;
                    c.A0 = c.SP + 32; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)32, c.A0, temp_sp_9); }
                }
                else
                {
                    uint temp_sp_10 = c.SP;
                    c.A0 = c.SP + 32; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)32, c.A0, temp_sp_10); }
                    c.V0 = b.ReadU32(c.SP + 40); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 40, c.V0); }
                    uint temp_v0_6 = c.V0;
                    uint temp_s0_2 = c.S0;
                    c.V0 = ((int)temp_v0_6 < (int)temp_s0_2) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 16, c.V0, temp_v0_6, temp_s0_2); }
                    if (c.V0 == 0)
                    {
                        c.V0 = b.ReadU32(c.SP + 44); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 44, c.V0); }
                        uint temp_s1 = c.S1;
                        uint temp_v0_7 = c.V0;
                        c.V0 = ((int)temp_s1 < (int)temp_v0_7) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 17, 2, c.V0, temp_s1, temp_v0_7); }
                        if (c.V0 == 0)
                        {
                            c.V0 = b.ReadU32(c.SP + 48); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 48, c.V0); }
                            uint temp_v0_8 = c.V0;
                            uint temp_s1_2 = c.S1;
                            c.V0 = ((int)temp_v0_8 < (int)temp_s1_2) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 17, c.V0, temp_v0_8, temp_s1_2); }
                            if (c.V0 != 0)
                            {
                                c.A1 = c.S7; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 23, c.A1); }
                            }
                            else
                            {
                                c.A1 = c.S7; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 23, c.A1); }
                                c.A0 = c.S5; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 21, c.A0); }
                                uint temp_sp_11 = c.SP;
                                // The arguments are A0 = start position, A1 = note record, A2 = P
                                // and A3 = Q. The fifth to seventh arguments S1, S0 and S6 go to
                                // SP+16, SP+20 and SP+24, above the 16-byte area that o32 reserves
                                // for the four register arguments.
                                c.A2 = c.SP + 32; if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, (short)32, c.A2, temp_sp_11); }
                                uint temp_sp_12 = c.SP;
                                c.A3 = c.SP + 184; if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, (short)184, c.A3, temp_sp_12); }
                                b.WriteU32(c.SP + 16, c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 16, c.S1); }
                                b.WriteU32(c.SP + 20, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 20, c.S0); }
                                b.WriteU32(c.SP + 24, c.S6); if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 24, c.S6); }
                                c.RA = 2148543620u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                iSNDplaytaggedtimbre(c, m);
                                c.S4 = c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 2, c.S4); }
                                // A negative result abandons the stream; L_801009BC stops the S2
                                // handles already stored and returns this error.
                                if ((int)c.S4 < 0)
                                {
                                    uint temp_s2 = c.S2;
                                    c.V0 = c.S2 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 18, 2, c.V0, temp_s2); }
                                    goto L_801009BC;
                                }
                                else
                                {
                                    uint temp_s2_2 = c.S2;
                                    c.V0 = c.S2 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 18, 2, c.V0, temp_s2_2); }
                                    uint temp_sp_13 = c.SP;
                                    uint temp_v0_9 = c.V0;
                                    // Handle number S2 goes to SP+336 + 4*S2; for example, with
                                    // S2=2 it lands at SP+344.
                                    c.V0 = temp_sp_13 + temp_v0_9; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 2, c.V0, temp_sp_13, temp_v0_9); }
                                    b.WriteU32(c.V0 + 336, c.S4); if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.V0 + 336, c.S4); }
                                    uint temp_s2_3 = c.S2;
                                    c.S2 = c.S2 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, (short)1, c.S2, temp_s2_3); }
                                    uint temp_sp_14 = c.SP;
                                    c.A0 = c.SP + 32; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)32, c.A0, temp_sp_14); }
                                }
                            }
                        }
                    }
                }
                // Played or skipped, the P and Q arrays are reset here before the next timbre's
                // tags are read.
                uint temp_sp_15 = c.SP;
                c.A1 = c.SP + 184; if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, (short)184, c.A1, temp_sp_15); }
                c.RA = 2148543656u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                iSNDresettimbre(c, m);
                uint temp_sp_16 = c.SP;
                c.A0 = c.SP + 384; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)384, c.A0, temp_sp_16); }
                goto L_80100544;
            }
            // For any other tag, V0 is the signed test tag < 38, so tags of 38 and above are read
            // and ignored.
            if (c.V0 == 0)
            {
                uint temp_sp_19 = c.SP;
                c.A0 = c.SP + 384; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)384, c.A0, temp_sp_19); }
                goto L_80100544;
            }
            else
            {
                uint temp_sp_20 = c.SP;
                c.A0 = c.SP + 384; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)384, c.A0, temp_sp_20); }
                uint temp_a1_4 = c.A1;
                // Tag t stores its first value in P[t] at SP+32+4t and its second in Q[t] at
                // SP+184+4t. For t=5 these are SP+52 and SP+204.
                c.A0 = c.A1 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 5, 2, c.A0, temp_a1_4); }
                c.A2 = b.ReadU32(c.SP + 392); if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.SP + 392, c.A2); }
                uint temp_sp_17 = c.SP;
                uint temp_a0_8 = c.A0;
                c.V0 = temp_sp_17 + temp_a0_8; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 4, c.V0, temp_sp_17, temp_a0_8); }
                b.WriteU32(c.V0 + 32, c.A2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.V0 + 32, c.A2); }
                c.V1 = b.ReadU32(c.SP + 396); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 396, c.V1); }
                b.WriteU32(c.V0 + 184, c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 + 184, c.V1); }
                c.V0 = 36u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // Only tag 36 goes on past the array stores: its first value becomes the argument
                // to randrange.
                if (c.A1 != c.V0)
                {
                    uint temp_sp_21 = c.SP;
                    c.A0 = c.SP + 384; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)384, c.A0, temp_sp_21); }
                    goto L_80100544;
                }
            }
            uint temp_sp_22 = c.SP;
            c.A0 = c.SP + 384; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)384, c.A0, temp_sp_22); }
            c.A0 = c.A2; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 6, c.A0); }
            c.RA = 2148543720u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            randrange(c, m);
            // The drawn value is kept in S6 and is passed as the seventh argument to each later
            // iSNDplaytaggedtimbre call.
            c.S6 = c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Move(22, 2, c.S6); }
            goto L_80100534;
        // At the end of the stream the last timbre gets the same range test and call as for tag
        // 254, but P and Q are not reset afterwards.
        L_801008BC:
            c.V0 = b.ReadU32(c.SP + 36); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 36, c.V0); }
            uint temp_s0_3 = c.S0;
            uint temp_v0_10 = c.V0;
            c.V0 = ((int)temp_s0_3 < (int)temp_v0_10) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 16, 2, c.V0, temp_s0_3, temp_v0_10); }
            if (c.V0 == 0)
            {
                c.V0 = b.ReadU32(c.SP + 40); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 40, c.V0); }
                uint temp_v0_11 = c.V0;
                uint temp_s0_4 = c.S0;
                c.V0 = ((int)temp_v0_11 < (int)temp_s0_4) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 16, c.V0, temp_v0_11, temp_s0_4); }
                if (c.V0 == 0)
                {
                    c.V0 = b.ReadU32(c.SP + 44); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 44, c.V0); }
                    uint temp_s1_3 = c.S1;
                    uint temp_v0_12 = c.V0;
                    c.V0 = ((int)temp_s1_3 < (int)temp_v0_12) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 17, 2, c.V0, temp_s1_3, temp_v0_12); }
                    if (c.V0 == 0)
                    {
                        c.V0 = b.ReadU32(c.SP + 48); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 48, c.V0); }
                        uint temp_v0_13 = c.V0;
                        uint temp_s1_4 = c.S1;
                        c.V0 = ((int)temp_v0_13 < (int)temp_s1_4) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 17, c.V0, temp_v0_13, temp_s1_4); }
                        if (c.V0 != 0)
                        {
                            // Both branches set A0 from S5; only the in-range branch goes on to
                            // make the call.
                            c.A0 = c.S5; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 21, c.A0); }
                        }
                        else
                        {
                            c.A0 = c.S5; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 21, c.A0); }
                            c.A1 = c.S7; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 23, c.A1); }
                            uint temp_sp_24 = c.SP;
                            c.A2 = c.SP + 32; if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, (short)32, c.A2, temp_sp_24); }
                            uint temp_sp_25 = c.SP;
                            c.A3 = c.SP + 184; if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, (short)184, c.A3, temp_sp_25); }
                            b.WriteU32(c.SP + 16, c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 16, c.S1); }
                            b.WriteU32(c.SP + 20, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 20, c.S0); }
                            b.WriteU32(c.SP + 24, c.S6); if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 24, c.S6); }
                            c.RA = 2148543836u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            iSNDplaytaggedtimbre(c, m);
                            c.S4 = c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 2, c.S4); }
                            // A failure on the final timbre also goes to L_801009BC with the
                            // handles collected so far.
                            if ((int)c.S4 < 0)
                            {
                                uint temp_s2_4 = c.S2;
                                c.V0 = c.S2 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 18, 2, c.V0, temp_s2_4); }
                                goto L_801009BC;
                            }
                            else
                            {
                                uint temp_s2_5 = c.S2;
                                c.V0 = c.S2 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 18, 2, c.V0, temp_s2_5); }
                                uint temp_sp_26 = c.SP;
                                uint temp_v0_14 = c.V0;
                                c.V0 = temp_sp_26 + temp_v0_14; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 2, c.V0, temp_sp_26, temp_v0_14); }
                                b.WriteU32(c.V0 + 336, c.S4); if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.V0 + 336, c.S4); }
                                uint temp_s2_6 = c.S2;
                                c.S2 = c.S2 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, (short)1, c.S2, temp_s2_6); }
                            }
                        }
                    }
                }
            }
            // With no handle stored, V0=1 is left unused and control falls to L_801009BC, which
            // has nothing to stop and returns S4, still -9.
            if (c.S2 == 0)
            {
                c.V0 = 1u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            }
            else
            {
                c.V0 = 1u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // With exactly one handle, bytes 54 and 55 of its channel record are both cleared.
                if (c.S2 == c.V0)
                {
                    c.A0 = b.ReadU32(c.SP + 336); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 336, c.A0); }
                    c.RA = 2148543888u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    iSNDgetchan(c, m);
                    c.A0 = c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
                    // A negative channel number skips the record update, and the handle is still
                    // returned.
                    if ((int)c.A0 < 0)
                    {
                        c.V0 = 2148859904u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    }
                    else
                    {
                        c.V0 = 2148859904u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        uint temp_a0_11 = c.A0;
                        // The channel index is scaled by 100 using shifts and adds: 3c, then 24c,
                        // then 25c, then 100c. For c=3 the steps give 9, 72, 75 and finally 300.
                        c.V1 = c.A0 << 1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 4, 1, c.V1, temp_a0_11); }
                        uint temp_v1 = c.V1;
                        uint temp_a0_12 = c.A0;
                        c.V1 = temp_v1 + temp_a0_12; if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 4, c.V1, temp_v1, temp_a0_12); }
                        uint temp_v1_2 = c.V1;
                        c.V1 = c.V1 << 3; if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 3, c.V1, temp_v1_2); }
                        uint temp_v1_3 = c.V1;
                        uint temp_a0_14 = c.A0;
                        c.V1 = temp_v1_3 + temp_a0_14; if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 4, c.V1, temp_v1_3, temp_a0_14); }
                        // The table base is read from the global word at 0x80150000 - 29648, the
                        // same word the loop below reads through S5+148.
                        c.V0 = b.ReadU32(c.V0 + 38064 - 67712); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 38064 - 67712, c.V0); }
                        uint temp_v1_4 = c.V1;
                        c.V1 = c.V1 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, temp_v1_4); }
                        uint temp_v0_15 = c.V0;
                        uint temp_v1_5 = c.V1;
                        c.S3 = temp_v0_15 + temp_v1_5; if (Pgxp.CpuTracking) { PgxpCpu.Add(19, 2, 3, c.S3, temp_v0_15, temp_v1_5); }
                        b.WriteU8(c.S3 + 55, (byte)(0u)); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S3 + 55, 0u); }
                        b.WriteU8(c.S3 + 54, (byte)(0u)); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S3 + 54, 0u); }
                    }
                }
                else
                {
                    uint temp_s2_10 = c.S2;
                    if ((int)temp_s2_10 <= 0)
                    {
                        c.S0 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
                    }
                    else
                    {
                        c.S0 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
                        c.V0 = 2148859904u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        uint temp_v0_16 = c.V0;
                        // S5 is no longer needed as a start position, so it is reused as a base;
                        // S5+148 reaches the same global word as the single-handle case.
                        c.S5 = c.V0 - 29796; if (Pgxp.CpuTracking) { PgxpCpu.Addi(21, 2, (short)-29796, c.S5, temp_v0_16); }
                        uint temp_sp_27 = c.SP;
                        // S1 walks the handle list at SP+336, one word per handle, while S0 counts
                        // up to S2.
                        c.S1 = c.SP + 336; if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 29, (short)336, c.S1, temp_sp_27); }
                    L_80100C3C:
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        c.A0 = b.ReadU32(c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1, c.A0); }
                        c.RA = 2148543972u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        iSNDgetchan(c, m);
                        c.A0 = c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
                        if ((int)c.A0 < 0)
                        {
                            uint temp_a0_19 = c.A0;
                            c.V0 = c.A0 << 1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 1, c.V0, temp_a0_19); }
                        }
                        else
                        {
                            uint temp_a0_20 = c.A0;
                            c.V0 = c.A0 << 1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 1, c.V0, temp_a0_20); }
                            uint temp_v0_17 = c.V0;
                            uint temp_a0_21 = c.A0;
                            c.V0 = temp_v0_17 + temp_a0_21; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, temp_v0_17, temp_a0_21); }
                            uint temp_v0_18 = c.V0;
                            c.V0 = c.V0 << 3; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 3, c.V0, temp_v0_18); }
                            uint temp_v0_19 = c.V0;
                            uint temp_a0_23 = c.A0;
                            c.V0 = temp_v0_19 + temp_a0_23; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, temp_v0_19, temp_a0_23); }
                            c.V1 = b.ReadU32(c.S5 + 148); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S5 + 148, c.V1); }
                            uint temp_v0_20 = c.V0;
                            c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, temp_v0_20); }
                            uint temp_v1_6 = c.V1;
                            uint temp_v0_21 = c.V0;
                            c.S3 = temp_v1_6 + temp_v0_21; if (Pgxp.CpuTracking) { PgxpCpu.Add(19, 3, 2, c.S3, temp_v1_6, temp_v0_21); }
                            // In the multi-handle case, byte 55 receives the low byte of the FP
                            // key and byte 54 is cleared for each channel found.
                            b.WriteU8(c.S3 + 55, (byte)(c.FP)); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S3 + 55, c.FP); }
                            b.WriteU8(c.S3 + 54, (byte)(0u)); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S3 + 54, 0u); }
                        }
                        uint temp_s0 = c.S0;
                        c.S0 = c.S0 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)1, c.S0, temp_s0); }
                        uint temp_s0_5 = c.S0;
                        uint temp_s2_11 = c.S2;
                        c.V0 = ((int)temp_s0_5 < (int)temp_s2_11) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 16, 18, c.V0, temp_s0_5, temp_s2_11); }
                        if (c.V0 != 0)
                        {
                            uint temp_s1_5 = c.S1;
                            c.S1 = c.S1 + 4; if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, temp_s1_5); }
                            goto L_80100C3C;
                        }
                        uint temp_s1_6 = c.S1;
                        c.S1 = c.S1 + 4; if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, temp_s1_6); }
                    }
                    // After the loop, only the record S3 last pointed at has byte 54 set to 1;
                    // records for negative channel numbers are skipped, so S3 keeps the previous
                    // record.
                    c.V0 = 1u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    b.WriteU8(c.S3 + 54, (byte)(c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S3 + 54, c.V0); }
                }
                c.RA = 2148544048u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // Audio is left before returning S4, the last handle stored.
                iSNDleaveaudio(c, m);
                c.V0 = c.S4; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 20, c.V0); }
                goto L_80100A70;
            }
        // This path is reached on a timbre failure, with S4 negative, or with no handle stored,
        // with S4 = -9. Audio is left first, and then each stored handle is stopped.
        L_801009BC:
            c.S0 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
            c.RA = 2148544064u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            iSNDleaveaudio(c, m);
            uint temp_s2_12 = c.S2;
            if ((int)temp_s2_12 <= 0)
            {
                uint temp_sp_28 = c.SP;
                c.S1 = c.SP + 336; if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 29, (short)336, c.S1, temp_sp_28); }
            }
            else
            {
                uint temp_sp_29 = c.SP;
                c.S1 = c.SP + 336; if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 29, (short)336, c.S1, temp_sp_29); }
            L_801009E4:
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // The handle is loaded before S1 advances, and SNDstop receives it in A0.
                c.A0 = b.ReadU32(c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1, c.A0); }
                uint temp_s1_7 = c.S1;
                c.S1 = c.S1 + 4; if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, temp_s1_7); }
                uint temp_s0_6 = c.S0;
                c.S0 = c.S0 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)1, c.S0, temp_s0_6); }
                c.RA = 2148544088u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                SNDstop(c, m);
                uint temp_s0_7 = c.S0;
                uint temp_s2_13 = c.S2;
                c.V0 = ((int)temp_s0_7 < (int)temp_s2_13) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 16, 18, c.V0, temp_s0_7, temp_s2_13); }
                if (c.V0 != 0) goto L_801009E4;
            }
            c.V0 = c.S4; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 20, c.V0); }
        L_80100A70:
            c.RA = b.ReadU32(c.SP + 436); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 436, c.RA); }
            c.FP = b.ReadU32(c.SP + 432); if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, c.SP + 432, c.FP); }
            c.S7 = b.ReadU32(c.SP + 428); if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 428, c.S7); }
            c.S6 = b.ReadU32(c.SP + 424); if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 424, c.S6); }
            c.S5 = b.ReadU32(c.SP + 420); if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 420, c.S5); }
            c.S4 = b.ReadU32(c.SP + 416); if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 416, c.S4); }
            c.S3 = b.ReadU32(c.SP + 412); if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 412, c.S3); }
            c.S2 = b.ReadU32(c.SP + 408); if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 408, c.S2); }
            c.S1 = b.ReadU32(c.SP + 404); if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 404, c.S1); }
            c.S0 = b.ReadU32(c.SP + 400); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 400, c.S0); }
            uint temp_sp_30 = c.SP;
            c.SP = c.SP + 440; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)440, c.SP, temp_sp_30); }
        }

    }
}
