/*
 * Builds a 16-entry table of 15-bit colour halfwords in a fixed record in emulated memory, hands
 * that record to Texture_Vramf__FP8shapetbliiii and then calls DrawSync_nfs4. The routine works on
 * the shared CpuContext registers and PSMemory. Arguments arrive in A0 to A3, and callee-saved
 * registers and RA are spilled to an 88-byte stack frame and reloaded before return. Two colours
 * packed as three bytes each come from A1 and A2; each byte is scaled to a 0..31 field and the
 * fields are placed at bits 10, 5 and 0. Entries either blend the two colours by the loop index or
 * follow a fixed zero, flagged and unflagged pattern, chosen by the low byte of A3 and the top
 * byte of A1. Most steps also report their operands and results to PgxpCpu when Pgxp.CpuTracking
 * is set, and nothing here reads anything back from those calls.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Argument use: A0 is kept in S4, compared with 15 to decide whether blended entries get
        /// bit 15, and scaled by 16 for the texture call. A1 and A2 each supply three colour bytes,
        /// and A1's top byte also serves as a flag. Only the low byte of A3 is tested.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Font_ComputeColors__Fiiic_Orig(CpuContext c, IMemory m)
        {
            var b = (PSMemory)m;
            // v0 and v1 keep an operand's old value when a register is updated in place, so the
            // PgxpCpu call can receive both the source and the result.
            uint v0 = 0;
            uint v1 = 0;
            // Opens the 88-byte frame. Saved registers go to SP+48..SP+80 and the incoming A1 and
            // A2 words to SP+24 and SP+32 for byte reads. SP+16 carries the fifth argument of the
            // texture call, and the frame is released by the matching add in the epilogue.
            c.SP -= 88;
            // Register numbers passed to PgxpCpu follow MIPS numbering, so 29 is SP, 31 is RA and
            // 16 to 23 are S0 to S7.
            if (Pgxp.CpuTracking){ PgxpCpu.Addi(29, 29, unchecked((short)(-88)), c.SP, (uint)(c.SP + 88)); }

            // Each callee-saved register is stored before its first overwrite. The stores are
            // interleaved with setup work, but each one precedes the matching register's first
            // write, so the epilogue reloads restore the caller's values.
            b.WriteU32(c.SP + 64, c.S4);
            if (Pgxp.CpuTracking){ PgxpCpu.Sw(20, c.SP + 64, c.S4); }

            // S4 keeps A0 through the loop and the tail, because A0 itself is reused as scratch.
            c.S4 = c.A0;
            if (Pgxp.CpuTracking){ PgxpCpu.Move(20, 4, c.S4); }

            b.WriteU32(c.SP + 72, c.S6);
            if (Pgxp.CpuTracking){ PgxpCpu.Sw(22, c.SP + 72, c.S6); }

            // Only the low byte of S6 matters: it is masked with 255 at the top of every loop pass
            // to choose between the blend path and the fixed path.
            c.S6 = c.A3;
            if (Pgxp.CpuTracking){ PgxpCpu.Move(22, 7, c.S6); }

            c.V0 = 255u << 24;
            if (Pgxp.CpuTracking){ PgxpCpu.Lui(2, c.V0); }

            b.WriteU32(c.SP + 68, c.S5);
            if (Pgxp.CpuTracking){ PgxpCpu.Sw(21, c.SP + 68, c.S5); }

            // S5 keeps only A1's top byte. With a nonzero S6 byte, a zero S5 selects the fixed
            // pattern instead of blending.
            c.S5 = (uint)(c.A1 & c.V0);
            if (Pgxp.CpuTracking){ PgxpCpu.Bitwise(21, 5, 2, c.S5, c.A1, c.V0); }

            // T1 is the multiplier for the first scaling. A byte b becomes b*31 through a shift by
            // 5 and a subtract, then is multiplied by T1; HI plus b*31, shifted right 7 and
            // sign-corrected, gives the field. Traced: b=255 gives 7905, HI=-3937, 3968>>7 = 31.
            // b=128 gives 3968, HI=-1977, 1991>>7 = 15. b=0 gives 0.
            c.T1 = 32896u << 16;
            if (Pgxp.CpuTracking){ PgxpCpu.Lui(9, c.T1); }

            v0 = c.T1;
            c.T1 |= 32897u;
            if (Pgxp.CpuTracking){ PgxpCpu.Ori(9, 9, unchecked((ushort)(32897)), c.T1, v0); }

            // T2 is the loop index 0..15. It is both the blend weight of the A1 colour and the
            // value that selects the bands of the fixed pattern.
            c.T2 = 0;
            if (Pgxp.CpuTracking){ PgxpCpu.Move(10, 0, c.T2); }

            // Upper half of T9. The lower half is OR'd in further down, and the finished T9 is the
            // multiplier for the loop's second scaling, which shifts by 11 instead of 7.
            c.T9 = 35089u << 16;
            if (Pgxp.CpuTracking){ PgxpCpu.Lui(25, c.T9); }

            // A1 is spilled so its bytes can be read one at a time. SP+24 feeds bits 10-14 of the
            // packed colour, SP+25 bits 5-9 and SP+26 bits 0-4. The loop reads the same three
            // bytes again for blending.
            b.WriteU32(c.SP + 24, c.A1);
            if (Pgxp.CpuTracking){ PgxpCpu.Sw(5, c.SP + 24, c.A1); }

            c.V0 = b.ReadU8(c.SP + 24);
            if (Pgxp.CpuTracking){ PgxpCpu.Invalidate(2); }

            c.A0 = b.ReadU8(c.SP + 26);
            if (Pgxp.CpuTracking){ PgxpCpu.Invalidate(4); }

            // T0 is the upper half of the record address. T0+4256 is the record base that T7 walks
            // and that is rebuilt later as the first texture argument.
            c.T0 = 32786u << 16;
            if (Pgxp.CpuTracking){ PgxpCpu.Lui(8, c.T0); }

            // RA has to be saved because both calls at the end overwrite it with their return
            // addresses.
            b.WriteU32(c.SP + 80, c.RA);
            if (Pgxp.CpuTracking){ PgxpCpu.Sw(31, c.SP + 80, c.RA); }

            b.WriteU32(c.SP + 76, c.S7);
            if (Pgxp.CpuTracking){ PgxpCpu.Sw(23, c.SP + 76, c.S7); }

            // Starts scaling the first byte: A1 = b*31, then a signed 32x32 to 64-bit multiply by
            // T1.
            c.A1 = c.V0 << 5;
            if (Pgxp.CpuTracking){ PgxpCpu.Sll(5, 2, 5, c.A1, c.V0); }

            v0 = c.A1;
            c.A1 -= c.V0;
            if (Pgxp.CpuTracking){ PgxpCpu.Sub(5, 5, 2, c.A1, v0, c.V0); }

            {
                // The 64-bit product is split into LO and HI as the MIPS mult does. Only HI is
                // used by the scaling sequence.
                long acc = (long)(int)c.A1 * (long)(int)c.T1; c.LO = (uint)acc; c.HI = (uint)(acc >> 32);
                if (Pgxp.CpuTracking){ PgxpCpu.Mult(5, 9, c.HI, c.LO, c.A1, c.T1, signed: true); }
            }

            b.WriteU32(c.SP + 60, c.S3);
            if (Pgxp.CpuTracking){ PgxpCpu.Sw(19, c.SP + 60, c.S3); }

            b.WriteU32(c.SP + 56, c.S2);
            if (Pgxp.CpuTracking){ PgxpCpu.Sw(18, c.SP + 56, c.S2); }

            b.WriteU32(c.SP + 52, c.S1);
            if (Pgxp.CpuTracking){ PgxpCpu.Sw(17, c.SP + 52, c.S1); }

            b.WriteU32(c.SP + 48, c.S0);
            if (Pgxp.CpuTracking){ PgxpCpu.Sw(16, c.SP + 48, c.S0); }

            c.V0 = c.T0 + 4256u;
            if (Pgxp.CpuTracking){ PgxpCpu.Addi(2, 8, unchecked((short)(4256)), c.V0, c.T0); }

            // T7 starts at the record base and serves as the write cursor for the colour entries.
            c.T7 = c.V0;
            if (Pgxp.CpuTracking){ PgxpCpu.Move(15, 2, c.T7); }

            // Record header: byte 35 at offset 0, halfwords 16, 1, 0 and 0 at offsets 4, 6, 8 and
            // 10, and two halfwords from globals at offsets 12 and 14.
            c.V0 = 35;
            if (Pgxp.CpuTracking){ PgxpCpu.Const(2, c.V0); }

            b.WriteU8(c.T0 + 4256u, (byte)(c.V0));
            if (Pgxp.CpuTracking){ PgxpCpu.InvalidateMem(c.T0 + 4256u, c.V0); }

            c.V0 = 16;
            if (Pgxp.CpuTracking){ PgxpCpu.Const(2, c.V0); }

            // Second scaling input: the third byte of A1 (SP+26) times 31, which ends in bits 0-4.
            c.V1 = c.A0 << 5;
            if (Pgxp.CpuTracking){ PgxpCpu.Sll(3, 4, 5, c.V1, c.A0); }

            v0 = c.V1;
            c.V1 -= c.A0;
            if (Pgxp.CpuTracking){ PgxpCpu.Sub(3, 3, 4, c.V1, v0, c.A0); }

            // HI of the first product must be copied out before the next mult replaces it; T3 and
            // T1 below follow the same rule.
            c.T4 = c.HI;
            if (Pgxp.CpuTracking){ PgxpCpu.Mfhi(12, c.T4, c.HI); }

            b.WriteU16(c.T7 + 4u, (ushort)(c.V0));
            if (Pgxp.CpuTracking){ PgxpCpu.Sh(2, c.T7 + 4u, c.V0); }

            // Second byte of A1 (SP+25), which is scaled for bits 5-9.
            c.A3 = b.ReadU8(c.SP + 25);
            if (Pgxp.CpuTracking){ PgxpCpu.Invalidate(7); }

            {
                long acc = (long)(int)c.V1 * (long)(int)c.T1; c.LO = (uint)acc; c.HI = (uint)(acc >> 32);
                if (Pgxp.CpuTracking){ PgxpCpu.Mult(3, 9, c.HI, c.LO, c.V1, c.T1, signed: true); }
            }

            c.V0 = 1;
            if (Pgxp.CpuTracking){ PgxpCpu.Const(2, c.V0); }

            b.WriteU16(c.T7 + 6u, (ushort)(c.V0));
            if (Pgxp.CpuTracking){ PgxpCpu.Sh(2, c.T7 + 6u, c.V0); }

            b.WriteU16(c.T7 + 8u, (ushort)(0));
            if (Pgxp.CpuTracking){ PgxpCpu.Sh(0, c.T7 + 8u, 0); }

            b.WriteU16(c.T7 + 10u, (ushort)(0));
            if (Pgxp.CpuTracking){ PgxpCpu.Sh(0, c.T7 + 10u, 0); }

            // The byte just written is read back and stored as a whole word, so the first word of
            // the record ends up holding the value 35.
            c.V0 = b.ReadU8(c.T0 + 4256u);
            if (Pgxp.CpuTracking){ PgxpCpu.Invalidate(2); }

            // T9 is complete here and stays unchanged for the whole loop.
            v0 = c.T9;
            c.T9 |= 39459u;
            if (Pgxp.CpuTracking){ PgxpCpu.Ori(25, 25, unchecked((ushort)(39459)), c.T9, v0); }

            // A2 is spilled so its three bytes at SP+32..34 can be read as the second colour
            // inside the loop, which frees A2 for reuse.
            b.WriteU32(c.SP + 32, c.A2);
            if (Pgxp.CpuTracking){ PgxpCpu.Sw(6, c.SP + 32, c.A2); }

            // Low halfwords of the global words at GP+4864 and GP+4868 are copied to record
            // offsets 12 and 14. The same two globals are read again as full words for the texture
            // call.
            c.A2 = b.ReadU16(c.GP + 4864u);
            if (Pgxp.CpuTracking){ PgxpCpu.Lh(6, c.GP + 4864u, c.A2); }

            c.A0 = c.A3 << 5;
            if (Pgxp.CpuTracking){ PgxpCpu.Sll(4, 7, 5, c.A0, c.A3); }

            v0 = c.A0;
            c.A0 -= c.A3;
            if (Pgxp.CpuTracking){ PgxpCpu.Sub(4, 4, 7, c.A0, v0, c.A3); }

            c.A3 = b.ReadU16(c.GP + 4868u);
            if (Pgxp.CpuTracking){ PgxpCpu.Lh(7, c.GP + 4868u, c.A3); }

            c.T3 = c.HI;
            if (Pgxp.CpuTracking){ PgxpCpu.Mfhi(11, c.T3, c.HI); }

            // S1 = 15 is the total blend weight, since the weights are T2 and 15-T2. It is also
            // the S4 value that turns on bit 15 in blended entries.
            c.S1 = 15;
            if (Pgxp.CpuTracking){ PgxpCpu.Const(17, c.S1); }

            b.WriteU32(c.T0 + 4256u, c.V0);
            if (Pgxp.CpuTracking){ PgxpCpu.Sw(2, c.T0 + 4256u, c.V0); }

            {
                long acc = (long)(int)c.A0 * (long)(int)c.T1; c.LO = (uint)acc; c.HI = (uint)(acc >> 32);
                if (Pgxp.CpuTracking){ PgxpCpu.Mult(4, 9, c.HI, c.LO, c.A0, c.T1, signed: true); }
            }

            b.WriteU16(c.T7 + 12u, (ushort)(c.A2));
            if (Pgxp.CpuTracking){ PgxpCpu.Sh(6, c.T7 + 12u, c.A2); }

            b.WriteU16(c.T7 + 14u, (ushort)(c.A3));
            if (Pgxp.CpuTracking){ PgxpCpu.Sh(7, c.T7 + 14u, c.A3); }

            // S0 = scaled third byte, left unshifted in bits 0-4. The (x>>31) subtraction adds 1
            // only for negative x, so it has no effect on these nonnegative inputs.
            c.V0 = c.T3 + c.V1;
            if (Pgxp.CpuTracking){ PgxpCpu.Add(2, 11, 3, c.V0, c.T3, c.V1); }

            v0 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 7);
            if (Pgxp.CpuTracking){ PgxpCpu.Sra(2, 2, 7, c.V0, v0); }

            v0 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 31);
            if (Pgxp.CpuTracking){ PgxpCpu.Sra(3, 3, 31, c.V1, v0); }

            c.S0 = c.V0 - c.V1;
            if (Pgxp.CpuTracking){ PgxpCpu.Sub(16, 2, 3, c.S0, c.V0, c.V1); }

            // Scaled first byte, moved to bits 10-14.
            c.V1 = c.T4 + c.A1;
            if (Pgxp.CpuTracking){ PgxpCpu.Add(3, 12, 5, c.V1, c.T4, c.A1); }

            v0 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 7);
            if (Pgxp.CpuTracking){ PgxpCpu.Sra(3, 3, 7, c.V1, v0); }

            v0 = c.A1;
            c.A1 = (uint)((int)c.A1 >> 31);
            if (Pgxp.CpuTracking){ PgxpCpu.Sra(5, 5, 31, c.A1, v0); }

            v0 = c.V1;
            c.V1 -= c.A1;
            if (Pgxp.CpuTracking){ PgxpCpu.Sub(3, 3, 5, c.V1, v0, c.A1); }

            v0 = c.V1;
            c.V1 = c.V1 << 10;
            if (Pgxp.CpuTracking){ PgxpCpu.Sll(3, 3, 10, c.V1, v0); }

            c.T1 = c.HI;
            if (Pgxp.CpuTracking){ PgxpCpu.Mfhi(9, c.T1, c.HI); }

            // Scaled second byte, moved to bits 5-9.
            c.V0 = c.T1 + c.A0;
            if (Pgxp.CpuTracking){ PgxpCpu.Add(2, 9, 4, c.V0, c.T1, c.A0); }

            v0 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 7);
            if (Pgxp.CpuTracking){ PgxpCpu.Sra(2, 2, 7, c.V0, v0); }

            v0 = c.A0;
            c.A0 = (uint)((int)c.A0 >> 31);
            if (Pgxp.CpuTracking){ PgxpCpu.Sra(4, 4, 31, c.A0, v0); }

            v0 = c.V0;
            c.V0 -= c.A0;
            if (Pgxp.CpuTracking){ PgxpCpu.Sub(2, 2, 4, c.V0, v0, c.A0); }

            v0 = c.V0;
            c.V0 = c.V0 << 5;
            if (Pgxp.CpuTracking){ PgxpCpu.Sll(2, 2, 5, c.V0, v0); }

            // A0 briefly holds the second field with bit 15 set, used only to build S3.
            c.A0 = c.V0 | 32768u;
            if (Pgxp.CpuTracking){ PgxpCpu.Ori(4, 2, unchecked((ushort)(32768)), c.A0, c.V0); }

            // S3 is the first two fields with bit 15 and S2 the same without it; S0 is OR'd in
            // wherever they are used. Example: bytes 255, 128, 0 give S2 = 31<<10 | 15<<5 = 0x7DE0
            // and S3 = 0xFDE0.
            c.S3 = c.V1 | c.A0;
            if (Pgxp.CpuTracking){ PgxpCpu.Bitwise(19, 3, 4, c.S3, c.V1, c.A0); }

            c.S2 = c.V1 | c.V0;
            if (Pgxp.CpuTracking){ PgxpCpu.Bitwise(18, 3, 2, c.S2, c.V1, c.V0); }

            // Runs for T2 = 0..15 and stores one halfword at T7+16 per pass, with T7 stepping by
            // 2, so the entries land at record offsets 16 through 46.
            while (true)
            {
                // Services pending emulated interrupts once per entry, before the entry is
                // computed.
                Interrupts.Poll(c, m);
                // skipMix marks an entry chosen without blending. keepZero marks an entry whose
                // zero value must be stored as it is, instead of being replaced by 1024.
                bool skipMix = false;
                bool keepZero = false;

                c.V0 = c.S6 & 255u;
                if (Pgxp.CpuTracking){ PgxpCpu.Andi(2, 22, unchecked((ushort)(255)), c.V0, c.S6); }

                // The blend path runs when the S6 low byte is zero, or when it is nonzero and S5
                // is nonzero. In the latter case the slti result below is overwritten by the first
                // blend read.
                if (c.V0 != 0)
                {
                    if (c.S5 != 0)
                    {
                        c.V0 = (uint)(((int)(c.T2) < 8) ? 1 : 0);
                        if (Pgxp.CpuTracking){ PgxpCpu.Slti(2, 10, unchecked((short)(8)), c.V0, c.T2); }
                    }
                    else
                    {
                        // With S5 zero the fixed pattern applies: entries 0-7 are 0, entries 8-11
                        // are the full A1 colour with bit 15 (S3|S0), and entries 12-15 are the
                        // colour without bit 15 (S2|S0).
                        c.V0 = (uint)(((int)(c.T2) < 8) ? 1 : 0);
                        if (Pgxp.CpuTracking){ PgxpCpu.Slti(2, 10, unchecked((short)(8)), c.V0, c.T2); }

                        if (c.V0 != 0)
                        {
                            c.V0 = 0;
                            if (Pgxp.CpuTracking){ PgxpCpu.Move(2, 0, c.V0); }

                            skipMix = true;
                            keepZero = true;
                        }
                        else
                        {
                            c.V0 = 0;
                            if (Pgxp.CpuTracking){ PgxpCpu.Move(2, 0, c.V0); }

                            c.V0 = (uint)(((int)(c.T2) < 12) ? 1 : 0);
                            if (Pgxp.CpuTracking){ PgxpCpu.Slti(2, 10, unchecked((short)(12)), c.V0, c.T2); }

                            if (c.V0 != 0)
                            {
                                c.V0 = c.S3 | c.S0;
                                if (Pgxp.CpuTracking){ PgxpCpu.Bitwise(2, 19, 16, c.V0, c.S3, c.S0); }

                                skipMix = true;
                                keepZero = true;
                            }
                            else
                            {
                                c.V0 = c.S3 | c.S0;
                                if (Pgxp.CpuTracking){ PgxpCpu.Bitwise(2, 19, 16, c.V0, c.S3, c.S0); }

                                // Only S2|S0 reaches the store for entries 12-15. Because keepZero
                                // stays false here, a colour whose fields are all zero is stored
                                // as 1024.
                                c.V0 = c.S2 | c.S0;
                                if (Pgxp.CpuTracking){ PgxpCpu.Bitwise(2, 18, 16, c.V0, c.S2, c.S0); }

                                skipMix = true;
                            }
                        }
                    }
                }

                // Blend: each byte of the A1 colour is weighted by T2 and each byte of the A2
                // colour by 15-T2. Every weighted byte is scaled with T9 and shift 11, and the
                // matching fields of the two colours are added.
                if (!skipMix)
                {
                    c.V0 = b.ReadU8(c.SP + 24);
                    if (Pgxp.CpuTracking){ PgxpCpu.Invalidate(2); }

                    {
                        // The byte times T2 is at most 255*15, so LO holds the product exactly and
                        // HI is ignored.
                        long acc = (long)(int)c.V0 * (long)(int)c.T2; c.LO = (uint)acc; c.HI = (uint)(acc >> 32);
                        if (Pgxp.CpuTracking){ PgxpCpu.Mult(2, 10, c.HI, c.LO, c.V0, c.T2, signed: true); }
                    }

                    c.V0 = c.LO;
                    if (Pgxp.CpuTracking){ PgxpCpu.Mflo(2, c.V0, c.LO); }

                    c.V1 = b.ReadU8(c.SP + 25);
                    if (Pgxp.CpuTracking){ PgxpCpu.Invalidate(3); }

                    {
                        long acc = (long)(int)c.V1 * (long)(int)c.T2; c.LO = (uint)acc; c.HI = (uint)(acc >> 32);
                        if (Pgxp.CpuTracking){ PgxpCpu.Mult(3, 10, c.HI, c.LO, c.V1, c.T2, signed: true); }
                    }

                    c.V1 = c.LO;
                    if (Pgxp.CpuTracking){ PgxpCpu.Mflo(3, c.V1, c.LO); }

                    // Weighted first byte times 31, the input to the T9 scaling.
                    c.A1 = c.V0 << 5;
                    if (Pgxp.CpuTracking){ PgxpCpu.Sll(5, 2, 5, c.A1, c.V0); }

                    v0 = c.A1;
                    c.A1 -= c.V0;
                    if (Pgxp.CpuTracking){ PgxpCpu.Sub(5, 5, 2, c.A1, v0, c.V0); }

                    {
                        // Scaling a weighted byte w: w*31 times T9, then HI plus w*31, >>11,
                        // sign-corrected. Traced: 255*15 = 3825, *31 = 118575, HI = -55087, and
                        // 63488>>11 = 31. A weight of 0 gives 0 whatever the byte.
                        long acc = (long)(int)c.A1 * (long)(int)c.T9; c.LO = (uint)acc; c.HI = (uint)(acc >> 32);
                        if (Pgxp.CpuTracking){ PgxpCpu.Mult(5, 25, c.HI, c.LO, c.A1, c.T9, signed: true); }
                    }

                    // Each HI is copied to its own register right after the mult, because the next
                    // mult overwrites it.
                    c.T4 = c.HI;
                    if (Pgxp.CpuTracking){ PgxpCpu.Mfhi(12, c.T4, c.HI); }

                    c.A3 = c.V1 << 5;
                    if (Pgxp.CpuTracking){ PgxpCpu.Sll(7, 3, 5, c.A3, c.V1); }

                    v0 = c.A3;
                    c.A3 -= c.V1;
                    if (Pgxp.CpuTracking){ PgxpCpu.Sub(7, 7, 3, c.A3, v0, c.V1); }

                    {
                        long acc = (long)(int)c.A3 * (long)(int)c.T9; c.LO = (uint)acc; c.HI = (uint)(acc >> 32);
                        if (Pgxp.CpuTracking){ PgxpCpu.Mult(7, 25, c.HI, c.LO, c.A3, c.T9, signed: true); }
                    }

                    c.T5 = c.HI;
                    if (Pgxp.CpuTracking){ PgxpCpu.Mfhi(13, c.T5, c.HI); }

                    c.V0 = b.ReadU8(c.SP + 26);
                    if (Pgxp.CpuTracking){ PgxpCpu.Invalidate(2); }

                    {
                        long acc = (long)(int)c.V0 * (long)(int)c.T2; c.LO = (uint)acc; c.HI = (uint)(acc >> 32);
                        if (Pgxp.CpuTracking){ PgxpCpu.Mult(2, 10, c.HI, c.LO, c.V0, c.T2, signed: true); }
                    }

                    c.V0 = c.LO;
                    if (Pgxp.CpuTracking){ PgxpCpu.Mflo(2, c.V0, c.LO); }

                    // Second colour: the first byte of the A2 copy, with weight A0 = 15 - T2. At
                    // T2 = 15 that weight is 0 and the entry comes from the A1 colour alone.
                    c.V1 = b.ReadU8(c.SP + 32);
                    if (Pgxp.CpuTracking){ PgxpCpu.Invalidate(3); }

                    c.A0 = c.S1 - c.T2;
                    if (Pgxp.CpuTracking){ PgxpCpu.Sub(4, 17, 10, c.A0, c.S1, c.T2); }

                    {
                        long acc = (long)(int)c.V1 * (long)(int)c.A0; c.LO = (uint)acc; c.HI = (uint)(acc >> 32);
                        if (Pgxp.CpuTracking){ PgxpCpu.Mult(3, 4, c.HI, c.LO, c.V1, c.A0, signed: true); }
                    }

                    c.V1 = c.LO;
                    if (Pgxp.CpuTracking){ PgxpCpu.Mflo(3, c.V1, c.LO); }

                    c.A2 = c.V0 << 5;
                    if (Pgxp.CpuTracking){ PgxpCpu.Sll(6, 2, 5, c.A2, c.V0); }

                    v0 = c.A2;
                    c.A2 -= c.V0;
                    if (Pgxp.CpuTracking){ PgxpCpu.Sub(6, 6, 2, c.A2, v0, c.V0); }

                    {
                        long acc = (long)(int)c.A2 * (long)(int)c.T9; c.LO = (uint)acc; c.HI = (uint)(acc >> 32);
                        if (Pgxp.CpuTracking){ PgxpCpu.Mult(6, 25, c.HI, c.LO, c.A2, c.T9, signed: true); }
                    }

                    c.S7 = c.HI;
                    if (Pgxp.CpuTracking){ PgxpCpu.Mfhi(23, c.S7, c.HI); }

                    c.T0 = c.V1 << 5;
                    if (Pgxp.CpuTracking){ PgxpCpu.Sll(8, 3, 5, c.T0, c.V1); }

                    v0 = c.T0;
                    c.T0 -= c.V1;
                    if (Pgxp.CpuTracking){ PgxpCpu.Sub(8, 8, 3, c.T0, v0, c.V1); }

                    {
                        long acc = (long)(int)c.T0 * (long)(int)c.T9; c.LO = (uint)acc; c.HI = (uint)(acc >> 32);
                        if (Pgxp.CpuTracking){ PgxpCpu.Mult(8, 25, c.HI, c.LO, c.T0, c.T9, signed: true); }
                    }

                    c.T6 = c.HI;
                    if (Pgxp.CpuTracking){ PgxpCpu.Mfhi(14, c.T6, c.HI); }

                    // The other two A2 bytes (SP+33 and SP+34) get the same 15 - T2 weight held in
                    // A0.
                    c.V0 = b.ReadU8(c.SP + 33);
                    if (Pgxp.CpuTracking){ PgxpCpu.Invalidate(2); }

                    {
                        long acc = (long)(int)c.V0 * (long)(int)c.A0; c.LO = (uint)acc; c.HI = (uint)(acc >> 32);
                        if (Pgxp.CpuTracking){ PgxpCpu.Mult(2, 4, c.HI, c.LO, c.V0, c.A0, signed: true); }
                    }

                    c.V0 = c.LO;
                    if (Pgxp.CpuTracking){ PgxpCpu.Mflo(2, c.V0, c.LO); }

                    c.T1 = b.ReadU8(c.SP + 34);
                    if (Pgxp.CpuTracking){ PgxpCpu.Invalidate(9); }

                    {
                        long acc = (long)(int)c.T1 * (long)(int)c.A0; c.LO = (uint)acc; c.HI = (uint)(acc >> 32);
                        if (Pgxp.CpuTracking){ PgxpCpu.Mult(9, 4, c.HI, c.LO, c.T1, c.A0, signed: true); }
                    }

                    c.T1 = c.LO;
                    if (Pgxp.CpuTracking){ PgxpCpu.Mflo(9, c.T1, c.LO); }

                    c.A0 = c.V0 << 5;
                    if (Pgxp.CpuTracking){ PgxpCpu.Sll(4, 2, 5, c.A0, c.V0); }

                    v0 = c.A0;
                    c.A0 -= c.V0;
                    if (Pgxp.CpuTracking){ PgxpCpu.Sub(4, 4, 2, c.A0, v0, c.V0); }

                    {
                        long acc = (long)(int)c.A0 * (long)(int)c.T9; c.LO = (uint)acc; c.HI = (uint)(acc >> 32);
                        if (Pgxp.CpuTracking){ PgxpCpu.Mult(4, 25, c.HI, c.LO, c.A0, c.T9, signed: true); }
                    }

                    // Finishes the fields: T8, T4 and A3 are the A1 colour's first, second and
                    // third fields, and A2, A1 and A0 are the A2 colour's.
                    c.V0 = c.T4 + c.A1;
                    if (Pgxp.CpuTracking){ PgxpCpu.Add(2, 12, 5, c.V0, c.T4, c.A1); }

                    v0 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 11);
                    if (Pgxp.CpuTracking){ PgxpCpu.Sra(2, 2, 11, c.V0, v0); }

                    v0 = c.A1;
                    c.A1 = (uint)((int)c.A1 >> 31);
                    if (Pgxp.CpuTracking){ PgxpCpu.Sra(5, 5, 31, c.A1, v0); }

                    c.T8 = c.V0 - c.A1;
                    if (Pgxp.CpuTracking){ PgxpCpu.Sub(24, 2, 5, c.T8, c.V0, c.A1); }

                    c.V0 = c.T5 + c.A3;
                    if (Pgxp.CpuTracking){ PgxpCpu.Add(2, 13, 7, c.V0, c.T5, c.A3); }

                    v0 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 11);
                    if (Pgxp.CpuTracking){ PgxpCpu.Sra(2, 2, 11, c.V0, v0); }

                    v0 = c.A3;
                    c.A3 = (uint)((int)c.A3 >> 31);
                    if (Pgxp.CpuTracking){ PgxpCpu.Sra(7, 7, 31, c.A3, v0); }

                    c.T4 = c.V0 - c.A3;
                    if (Pgxp.CpuTracking){ PgxpCpu.Sub(12, 2, 7, c.T4, c.V0, c.A3); }

                    c.V0 = c.S7 + c.A2;
                    if (Pgxp.CpuTracking){ PgxpCpu.Add(2, 23, 6, c.V0, c.S7, c.A2); }

                    // T3 is taken from HI before the last mult on V1 replaces it. That mult's HI
                    // is read later into T1.
                    c.T3 = c.HI;
                    if (Pgxp.CpuTracking){ PgxpCpu.Mfhi(11, c.T3, c.HI); }

                    c.V1 = c.T1 << 5;
                    if (Pgxp.CpuTracking){ PgxpCpu.Sll(3, 9, 5, c.V1, c.T1); }

                    v0 = c.V1;
                    c.V1 -= c.T1;
                    if (Pgxp.CpuTracking){ PgxpCpu.Sub(3, 3, 9, c.V1, v0, c.T1); }

                    {
                        long acc = (long)(int)c.V1 * (long)(int)c.T9; c.LO = (uint)acc; c.HI = (uint)(acc >> 32);
                        if (Pgxp.CpuTracking){ PgxpCpu.Mult(3, 25, c.HI, c.LO, c.V1, c.T9, signed: true); }
                    }

                    v0 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 11);
                    if (Pgxp.CpuTracking){ PgxpCpu.Sra(2, 2, 11, c.V0, v0); }

                    v0 = c.A2;
                    c.A2 = (uint)((int)c.A2 >> 31);
                    if (Pgxp.CpuTracking){ PgxpCpu.Sra(6, 6, 31, c.A2, v0); }

                    c.A3 = c.V0 - c.A2;
                    if (Pgxp.CpuTracking){ PgxpCpu.Sub(7, 2, 6, c.A3, c.V0, c.A2); }

                    c.V0 = c.T6 + c.T0;
                    if (Pgxp.CpuTracking){ PgxpCpu.Add(2, 14, 8, c.V0, c.T6, c.T0); }

                    v0 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 11);
                    if (Pgxp.CpuTracking){ PgxpCpu.Sra(2, 2, 11, c.V0, v0); }

                    v0 = c.T0;
                    c.T0 = (uint)((int)c.T0 >> 31);
                    if (Pgxp.CpuTracking){ PgxpCpu.Sra(8, 8, 31, c.T0, v0); }

                    c.A2 = c.V0 - c.T0;
                    if (Pgxp.CpuTracking){ PgxpCpu.Sub(6, 2, 8, c.A2, c.V0, c.T0); }

                    c.V0 = c.T3 + c.A0;
                    if (Pgxp.CpuTracking){ PgxpCpu.Add(2, 11, 4, c.V0, c.T3, c.A0); }

                    v0 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 11);
                    if (Pgxp.CpuTracking){ PgxpCpu.Sra(2, 2, 11, c.V0, v0); }

                    v0 = c.A0;
                    c.A0 = (uint)((int)c.A0 >> 31);
                    if (Pgxp.CpuTracking){ PgxpCpu.Sra(4, 4, 31, c.A0, v0); }

                    c.A1 = c.V0 - c.A0;
                    if (Pgxp.CpuTracking){ PgxpCpu.Sub(5, 2, 4, c.A1, c.V0, c.A0); }

                    c.T1 = c.HI;
                    if (Pgxp.CpuTracking){ PgxpCpu.Mfhi(9, c.T1, c.HI); }

                    c.V0 = c.T1 + c.V1;
                    if (Pgxp.CpuTracking){ PgxpCpu.Add(2, 9, 3, c.V0, c.T1, c.V1); }

                    v0 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 11);
                    if (Pgxp.CpuTracking){ PgxpCpu.Sra(2, 2, 11, c.V0, v0); }

                    v0 = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 31);
                    if (Pgxp.CpuTracking){ PgxpCpu.Sra(3, 3, 31, c.V1, v0); }

                    c.A0 = c.V0 - c.V1;
                    if (Pgxp.CpuTracking){ PgxpCpu.Sub(4, 2, 3, c.A0, c.V0, c.V1); }

                    // Entries 0-3 on the blend path are forced to 0 and marked keepZero, so they
                    // stay 0.
                    c.V0 = (uint)(((int)(c.T2) < 4) ? 1 : 0);
                    if (Pgxp.CpuTracking){ PgxpCpu.Slti(2, 10, unchecked((short)(4)), c.V0, c.T2); }

                    if (c.V0 != 0)
                    {
                        b.WriteU32(c.SP + 40, c.S7);
                        if (Pgxp.CpuTracking){ PgxpCpu.Sw(23, c.SP + 40, c.S7); }

                        c.V0 = 0;
                        if (Pgxp.CpuTracking){ PgxpCpu.Move(2, 0, c.V0); }

                        keepZero = true;
                    }
                    else
                    {
                        b.WriteU32(c.SP + 40, c.S7);
                        if (Pgxp.CpuTracking){ PgxpCpu.Sw(23, c.SP + 40, c.S7); }

                        // Adds the two colours' matching fields. The first-field sum is shifted to
                        // bits 10-14, the second to bits 5-9, and the third stays in bits 0-4.
                        c.V0 = c.T8 + c.A2;
                        if (Pgxp.CpuTracking){ PgxpCpu.Add(2, 24, 6, c.V0, c.T8, c.A2); }

                        c.V1 = c.T4 + c.A1;
                        if (Pgxp.CpuTracking){ PgxpCpu.Add(3, 12, 5, c.V1, c.T4, c.A1); }

                        v0 = c.A3;
                        v1 = c.A0;
                        c.A0 = v0 + v1;
                        if (Pgxp.CpuTracking){ PgxpCpu.Add(4, 7, 4, c.A0, v0, v1); }

                        v0 = c.V0;
                        c.V0 = c.V0 << 10;
                        if (Pgxp.CpuTracking){ PgxpCpu.Sll(2, 2, 10, c.V0, v0); }

                        v0 = c.V1;
                        c.V1 = c.V1 << 5;
                        if (Pgxp.CpuTracking){ PgxpCpu.Sll(3, 3, 5, c.V1, v0); }

                        v0 = c.V0;
                        c.V0 |= c.V1;
                        if (Pgxp.CpuTracking){ PgxpCpu.Bitwise(2, 2, 3, c.V0, v0, c.V1); }

                        // Bit 15 is added to a blended entry only when the A0 argument, kept in
                        // S4, equals 15.
                        if (c.S4 != c.S1)
                        {
                            v0 = c.V0;
                            c.V0 |= c.A0;
                            if (Pgxp.CpuTracking){ PgxpCpu.Bitwise(2, 2, 4, c.V0, v0, c.A0); }
                        }
                        else
                        {
                            v0 = c.V0;
                            c.V0 |= c.A0;
                            if (Pgxp.CpuTracking){ PgxpCpu.Bitwise(2, 2, 4, c.V0, v0, c.A0); }

                            v0 = c.V0;
                            c.V0 |= 32768u;
                            if (Pgxp.CpuTracking){ PgxpCpu.Ori(2, 2, unchecked((ushort)(32768)), c.V0, v0); }
                        }
                    }
                }

                // A zero that was not marked keepZero becomes 1024. This covers blended entries
                // 4-15 whose fields all come out 0 and fixed entries 12-15 of an all-zero colour.
                if (!keepZero && c.V0 == 0)
                {
                    c.V0 = 1024;
                    if (Pgxp.CpuTracking){ PgxpCpu.Const(2, c.V0); }
                }

                // The entry for index T2 goes to record offset 16 + 2*T2.
                b.WriteU16(c.T7 + 16u, (ushort)(c.V0));
                if (Pgxp.CpuTracking){ PgxpCpu.Sh(2, c.T7 + 16u, c.V0); }

                v0 = c.T2;
                c.T2 = c.T2 + 1;
                if (Pgxp.CpuTracking){ PgxpCpu.Addi(10, 10, unchecked((short)(1)), c.T2, v0); }

                c.V0 = (uint)((int)c.T2 < 16 ? 1 : 0);
                if (Pgxp.CpuTracking){ PgxpCpu.Slti(2, 10, unchecked((short)(16)), c.V0, c.T2); }

                // The loop exits right after index 15 is stored, before the cursor steps, so the
                // post-loop add below puts T7 two bytes past the last entry.
                if (c.V0 == 0)
                {
                    break;
                }

                v0 = c.T7;
                c.T7 = c.T7 + 2;
                if (Pgxp.CpuTracking){ PgxpCpu.Addi(15, 15, unchecked((short)(2)), c.T7, v0); }

            }

            v0 = c.T7;
            c.T7 = c.T7 + 2;
            if (Pgxp.CpuTracking){ PgxpCpu.Addi(15, 15, unchecked((short)(2)), c.T7, v0); }

            // A0 is rebuilt as the record base because it was used as scratch in the loop.
            c.A0 = 32786u << 16;
            if (Pgxp.CpuTracking){ PgxpCpu.Lui(4, c.A0); }

            v0 = c.A0;
            c.A0 = c.A0 + 4256u;
            if (Pgxp.CpuTracking){ PgxpCpu.Addi(4, 4, unchecked((short)(4256)), c.A0, v0); }

            // A3 = word at GP+4864 plus A0*16 taken from S4; for example, S4 = 2 adds 32.
            c.A3 = c.S4 << 4;
            if (Pgxp.CpuTracking){ PgxpCpu.Sll(7, 20, 4, c.A3, c.S4); }

            c.A1 = b.ReadU32(c.GP + 4864u);
            if (Pgxp.CpuTracking){ PgxpCpu.Lw(5, c.GP + 4864u, c.A1); }

            c.A2 = b.ReadU32(c.GP + 4868u);
            if (Pgxp.CpuTracking){ PgxpCpu.Lw(6, c.GP + 4868u, c.A2); }

            v0 = c.A3;
            c.A3 = c.A1 + c.A3;
            if (Pgxp.CpuTracking){ PgxpCpu.Add(7, 5, 7, c.A3, c.A1, v0); }

            // The fifth argument of the call goes in the stack slot at SP+16: the word at GP+4868.
            b.WriteU32(c.SP + 16, c.A2);
            if (Pgxp.CpuTracking){ PgxpCpu.Sw(6, c.SP + 16, c.A2); }

            // RA is set to the emulated return address before each call, matching the jal the
            // routine replaces.
            c.RA = 2148320204u;
            if (Pgxp.CpuTracking){ PgxpCpu.Const(31, c.RA); }

            Texture_Vramf__FP8shapetbliiii(c, m);
            // DrawSync_nfs4 is called with A0 = 0.
            c.A0 = 0;
            if (Pgxp.CpuTracking){ PgxpCpu.Move(4, 0, c.A0); }

            c.RA = 2148320212u;
            if (Pgxp.CpuTracking){ PgxpCpu.Const(31, c.RA); }

            DrawSync_nfs4(c, m);
            // Epilogue: RA and S7 to S0 are reloaded from the same slots the prologue used, and
            // only after both calls, since those calls may change them.
            c.RA = b.ReadU32(c.SP + 80);
            if (Pgxp.CpuTracking){ PgxpCpu.Lw(31, c.SP + 80, c.RA); }

            c.S7 = b.ReadU32(c.SP + 76);
            if (Pgxp.CpuTracking){ PgxpCpu.Lw(23, c.SP + 76, c.S7); }

            c.S6 = b.ReadU32(c.SP + 72);
            if (Pgxp.CpuTracking){ PgxpCpu.Lw(22, c.SP + 72, c.S6); }

            c.S5 = b.ReadU32(c.SP + 68);
            if (Pgxp.CpuTracking){ PgxpCpu.Lw(21, c.SP + 68, c.S5); }

            c.S4 = b.ReadU32(c.SP + 64);
            if (Pgxp.CpuTracking){ PgxpCpu.Lw(20, c.SP + 64, c.S4); }

            c.S3 = b.ReadU32(c.SP + 60);
            if (Pgxp.CpuTracking){ PgxpCpu.Lw(19, c.SP + 60, c.S3); }

            c.S2 = b.ReadU32(c.SP + 56);
            if (Pgxp.CpuTracking){ PgxpCpu.Lw(18, c.SP + 56, c.S2); }

            c.S1 = b.ReadU32(c.SP + 52);
            if (Pgxp.CpuTracking){ PgxpCpu.Lw(17, c.SP + 52, c.S1); }

            c.S0 = b.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking){ PgxpCpu.Lw(16, c.SP + 48, c.S0); }

            // Releasing the frame restores the caller's SP. It must come after the reloads because
            // they address SP+48..SP+80.
            c.SP += 88;
            if (Pgxp.CpuTracking){ PgxpCpu.Addi(29, 29, unchecked((short)(88)), c.SP, (uint)(c.SP - 88)); }

            return;
        }
    }
}
