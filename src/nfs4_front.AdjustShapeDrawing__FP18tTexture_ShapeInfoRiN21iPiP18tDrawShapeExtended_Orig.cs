/*
 * Adjusts a shape's two coordinate words and then fills a buffer with packed 24-bit colour words,
 * working on an emulated MIPS register context and memory. When tracking is enabled, each MIPS
 * step is also mirrored to the PGXP tracker. Control runs top to bottom. First, flag bits 1024,
 * 256 and 32 in the word at A3 choose offsets from the record at A0. Those offsets are applied to
 * the words at A1 and A2. Then exactly one colour mode is chosen, testing flag bits 16, 128 and 64
 * in that order, with a fallback that replicates the fifth argument. Every mode writes its result
 * to the address passed as the sixth argument.
 */
using System.Runtime.CompilerServices;
using Recompiled;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Arguments follow the MIPS convention. A0 is a record whose 16-bit fields at +16, +18,
        /// +20 and +22 are read. A1 and A2 address two 32-bit coordinates (x and y below) that are
        /// updated in place. A3 addresses a flag word. The fifth to seventh arguments are loaded
        /// from the caller's stack at SP+16, SP+20 and SP+24. Nothing is returned in V0 by design;
        /// registers are left as the last taken path set them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AdjustShapeDrawing__FP18tTexture_ShapeInfoRiN21iPiP18tDrawShapeExtended_Orig(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException for any other IMemory, so callers must pass the
            // PlayStation memory implementation.
            PSMemory ps1 = (PSMemory)m;
            // The flag word is re-read from memory before each group of tests rather than kept in
            // a register. The bit-32 step rewrites it in memory, so the later reads see that
            // update.
            c.V0 = ps1.ReadU32(c.A3);
            // Each Pgxp.CpuTracking block repeats the operation just performed for the tracker.
            // The integer arguments are MIPS register numbers (0 = zero, 2 = V0, 3 = V1, 4 to 7 =
            // A0 to A3, 8 to 11 = T0 to T3), followed by the address or values involved.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.A3, c.V0);
            }

            // The fifth argument, kept in T1, is a scalar. In the bit-16 and bit-128 modes it
            // multiplies colour bytes. In the fallback mode it is copied into all three bytes of
            // the output word.
            c.T1 = ps1.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(9, c.SP + 16, c.T1);
            }

            // The sixth argument, kept in T2, is the output address. The bit-16 and fallback modes
            // write one word there; the bit-128 and bit-64 modes write four consecutive words, 16
            // bytes in all.
            c.T2 = ps1.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(10, c.SP + 20, c.T2);
            }

            // The seventh argument, kept in T3, points to a second record. Its first halfword is a
            // reference coordinate for the bit-32 and bit-64 steps, and bytes from offset 4 onward
            // hold colour values.
            c.T3 = ps1.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(11, c.SP + 24, c.T3);
            }

            // Bit 1024 decides whether the record offsets at +20 and +22 are applied
            // unconditionally or only to a non-positive y.
            uint _tmp1 = c.V0;
            c.V0 = c.V0 & 1024;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 2, 1024, c.V0, _tmp1);
            }

            // With bit 1024 clear, x and y change only when y is zero or negative; a positive y
            // leaves both words as they are. Both branches copy A0 into T0, because every later
            // access to the record goes through T0.
            if (c.V0 == 0)
            {
                c.T0 = c.A0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(8, 4, c.T0);
                }

                // The signed test below reads y from memory. For example, y = 5 skips the block,
                // while y = -30 enters it.
                c.V0 = ps1.ReadU32(c.A2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.A2, c.V0);
                }

                if ((int)c.V0 <= 0)
                {
                    // The offsets at +20 and +22 are loaded as signed halfwords, so stored values
                    // of 0x8000 and above act as negative offsets.
                    c.V1 = (uint)(short)ps1.ReadU16(c.T0 + 20);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(3, c.T0 + 20, c.V1);
                    }

                    c.V0 = ps1.ReadU32(c.A1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.A1, c.V0);
                    }

                    uint _tmp6 = c.V0;
                    uint _tmp7 = c.V1;
                    c.V0 = _tmp6 - _tmp7;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(2, 2, 3, c.V0, _tmp6, _tmp7);
                    }

                    // x is written back as x minus the +20 field. With x = 40 and a field of 8,
                    // the stored x becomes 32.
                    ps1.WriteU32(c.A1, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.A1, c.V0);
                    }

                    c.V0 = (uint)(short)ps1.ReadU16(c.T0 + 22);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, c.T0 + 22, c.V0);
                    }

                    c.V1 = ps1.ReadU32(c.A2);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(3, c.A2, c.V1);
                    }

                    uint _tmp8 = c.V0;
                    uint _tmp9 = c.V1;
                    // y is offset and then negated: y = -(field22 + y). With y = -30 and a field
                    // of 10, the sum -20 is negated to 20, so a non-positive y comes out
                    // non-negative after the offset.
                    c.V0 = _tmp8 + _tmp9;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 2, 3, c.V0, _tmp8, _tmp9);
                    }

                    uint _tmp10 = 0;
                    uint _tmp11 = c.V0;
                    // Negation is computed as 0 - value in unsigned arithmetic, which gives the
                    // two's-complement negative. Like all arithmetic here, it wraps silently on
                    // overflow.
                    c.V0 = _tmp10 - _tmp11;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(2, 0, 2, c.V0, _tmp10, _tmp11);
                    }

                    ps1.WriteU32(c.A2, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.A2, c.V0);
                    }
                }
            }
            else
            {
                // With bit 1024 set, both offsets are subtracted whatever the sign of y: x -=
                // field at +20 and y -= field at +22. For example, y = 50 with a field of 12 gives
                // 38.
                c.T0 = c.A0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(8, 4, c.T0);
                }

                c.V1 = (uint)(short)ps1.ReadU16(c.T0 + 20);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(3, c.T0 + 20, c.V1);
                }

                c.V0 = ps1.ReadU32(c.A1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.A1, c.V0);
                }

                uint _tmp2 = c.V0;
                uint _tmp3 = c.V1;
                c.V0 = _tmp2 - _tmp3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(2, 2, 3, c.V0, _tmp2, _tmp3);
                }

                ps1.WriteU32(c.A1, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.A1, c.V0);
                }

                c.V1 = (uint)(short)ps1.ReadU16(c.T0 + 22);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(3, c.T0 + 22, c.V1);
                }

                c.V0 = ps1.ReadU32(c.A2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.A2, c.V0);
                }

                uint _tmp4 = c.V0;
                uint _tmp5 = c.V1;
                c.V0 = _tmp4 - _tmp5;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(2, 2, 3, c.V0, _tmp4, _tmp5);
                }

                ps1.WriteU32(c.A2, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.A2, c.V0);
                }
            }

            // Bit 256 centres the coordinates: each drops by half of a 16-bit size field, +16 for
            // x and +18 for y.
            c.V0 = ps1.ReadU32(c.A3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.A3, c.V0);
            }

            uint _tmp12 = c.V0;
            c.V0 = c.V0 & 256;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 2, 256, c.V0, _tmp12);
            }

            if (c.V0 != 0)
            {
                // The halfword is loaded unsigned, but shifting it left 16 and then
                // arithmetic-right 17 treats it as signed and halves it, rounding toward negative
                // infinity. So 100 gives 50, 7 gives 3, and 0xFFFD (-3) gives -2.
                c.V0 = ps1.ReadU16(c.T0 + 16);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.T0 + 16, c.V0);
                }

                c.V1 = ps1.ReadU32(c.A1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.A1, c.V1);
                }

                uint _tmp13 = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 2, 16, c.V0, _tmp13);
                }

                uint _tmp14 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 17);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(2, 2, 17, c.V0, _tmp14);
                }

                uint _tmp15 = c.V1;
                uint _tmp16 = c.V0;
                // x -= half the +16 field. For example, x = 60 with a field of 32 becomes 44.
                c.V1 = _tmp15 - _tmp16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(3, 3, 2, c.V1, _tmp15, _tmp16);
                }

                ps1.WriteU32(c.A1, c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(3, c.A1, c.V1);
                }

                // The same signed halving is applied to y using the field at +18: y = 40 with a
                // field of 20 becomes 30.
                c.V0 = ps1.ReadU16(c.T0 + 18);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.T0 + 18, c.V0);
                }

                c.V1 = ps1.ReadU32(c.A2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.A2, c.V1);
                }

                uint _tmp17 = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 2, 16, c.V0, _tmp17);
                }

                uint _tmp18 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 17);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(2, 2, 17, c.V0, _tmp18);
                }

                uint _tmp19 = c.V1;
                uint _tmp20 = c.V0;
                c.V1 = _tmp19 - _tmp20;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(3, 3, 2, c.V1, _tmp19, _tmp20);
                }

                ps1.WriteU32(c.A2, c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(3, c.A2, c.V1);
                }
            }

            // Bit 32 mirrors y about the reference coordinate held in the first halfword of the T3
            // record, then records the mirror by setting bit 2 in the flag word.
            c.V0 = ps1.ReadU32(c.A3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.A3, c.V0);
            }

            uint _tmp21 = c.V0;
            c.V0 = c.V0 & 32;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 2, 32, c.V0, _tmp21);
            }

            if (c.V0 != 0)
            {
                // The new y is 2*ref - (y + h) + 1, where h is the signed field at +18. With ref =
                // 100, y = 90 and h = 10, y becomes 200 - 100 + 1 = 101. Rows 90..99 therefore map
                // to 110..101, on the far side of the reference.
                c.V0 = (uint)(short)ps1.ReadU16(c.T3);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.T3, c.V0);
                }

                c.A0 = (uint)(short)ps1.ReadU16(c.T0 + 18);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(4, c.T0 + 18, c.A0);
                }

                c.V1 = ps1.ReadU32(c.A2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.A2, c.V1);
                }

                uint _tmp22 = c.V0;
                c.V0 = c.V0 << 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 2, 1, c.V0, _tmp22);
                }

                uint _tmp23 = c.V1;
                uint _tmp24 = c.A0;
                c.V1 = _tmp23 + _tmp24;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(3, 3, 4, c.V1, _tmp23, _tmp24);
                }

                uint _tmp25 = c.V0;
                uint _tmp26 = c.V1;
                c.V0 = _tmp25 - _tmp26;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(2, 2, 3, c.V0, _tmp25, _tmp26);
                }

                uint _tmp27 = c.V0;
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, 1, c.V0, _tmp27);
                }

                ps1.WriteU32(c.A2, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.A2, c.V0);
                }

                // The flag word is read fresh from memory after the y store and written back with
                // bit 2 ORed in. The colour modes below test only bits 16, 128 and 64, so setting
                // bit 2 does not change which mode runs.
                c.V0 = ps1.ReadU32(c.A3);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.A3, c.V0);
                }

                uint _tmp28 = c.V0;
                c.V0 = c.V0 | 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(2, 2, 2, c.V0, _tmp28);
                }

                ps1.WriteU32(c.A3, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.A3, c.V0);
                }
            }

            // From here A3 holds the flag value itself, not its address. All remaining tests use
            // this copy, and the flag word's address is no longer available in A3.
            c.A3 = ps1.ReadU32(c.A3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(7, c.A3, c.A3);
            }

            uint _tmp29 = c.A3;
            // The colour modes are exclusive and tested in a fixed order: bit 16, then 128, then
            // 64, then the fallback. Each mode returns once its words are stored.
            c.V0 = c.A3 & 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 7, 16, c.V0, _tmp29);
            }

            if (c.V0 == 0)
            {
                uint _tmp30 = c.A3;
                c.V0 = c.A3 & 128;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 7, 128, c.V0, _tmp30);
                }
            }
            else
            {
                // Bit 16 scales one colour triple from the T3 record by T1/128 and packs the
                // result into a single word at T2.
                uint _tmp30 = c.A3;
                c.V0 = c.A3 & 128;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 7, 128, c.V0, _tmp30);
                }

                // Byte +6 of the T3 record ends up in bits 16 to 23 of the result, bits 8 to 15 of
                // the word at +4 in bits 8 to 15, and byte +4 in bits 0 to 7.
                c.V0 = ps1.ReadU8(c.T3 + 6);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }

                uint _tmp31 = c.V0;
                uint _tmp32 = c.T1;
                // Each product is a 64-bit signed multiply split into LO (low 32 bits) and HI
                // (high 32 bits), as the MIPS mult instruction does. Only LO is read afterwards.
                var _mult = (long)(int)_tmp31 * (long)(int)_tmp32;
                c.LO = (uint)_mult;
                c.HI = (uint)(_mult >> 32);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mult(2, 9, c.HI, c.LO, _tmp31, _tmp32, true);
                }

                c.V0 = ps1.ReadU32(c.T3 + 4);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.T3 + 4, c.V0);
                }

                c.V1 = c.LO;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mflo(3, c.V1, c.LO);
                }

                // Before an arithmetic shift by 7, a negative product gets 127 added, so the
                // division by 128 truncates toward zero. For example, -200 gives (-200 + 127) >> 7
                // = -1 rather than -2. Products are never negative when T1 is non-negative,
                // because the colour bytes are in 0..255.
                if ((int)c.V1 < 0)
                {
                    uint _tmp33 = c.V1;
                    c.V1 = c.V1 + 127;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, 127, c.V1, _tmp33);
                    }
                }

                uint _tmp34 = c.V0;
                // The shift and mask take bits 8 to 15 of the word at T3+4 as the middle colour
                // value.
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(2, 2, 8, c.V0, _tmp34);
                }

                uint _tmp35 = c.V0;
                c.V0 = c.V0 & 255;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 2, 255, c.V0, _tmp35);
                }

                uint _tmp36 = c.V0;
                uint _tmp37 = c.T1;
                var _mult38 = (long)(int)_tmp36 * (long)(int)_tmp37;
                c.LO = (uint)_mult38;
                c.HI = (uint)(_mult38 >> 32);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mult(2, 9, c.HI, c.LO, _tmp36, _tmp37, true);
                }

                uint _tmp39 = c.V1;
                // Each scaled value is product / 128. For example, a byte of 200 with T1 = 64
                // gives 12800 / 128 = 100. T1 = 128 leaves the bytes unchanged, and smaller T1
                // scales them down proportionally.
                c.V0 = (uint)((int)c.V1 >> 7);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(2, 3, 7, c.V0, _tmp39);
                }

                c.A0 = c.LO;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mflo(4, c.A0, c.LO);
                }

                // Both arms shift the first scaled value into bits 16 to 23. Only a negative
                // second product also gets the +127 bias before its own division.
                if ((int)c.A0 >= 0)
                {
                    uint _tmp40 = c.V0;
                    c.A1 = c.V0 << 16;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(5, 2, 16, c.A1, _tmp40);
                    }
                }
                else
                {
                    uint _tmp40 = c.V0;
                    c.A1 = c.V0 << 16;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(5, 2, 16, c.A1, _tmp40);
                    }

                    uint _tmp41 = c.A0;
                    c.A0 = c.A0 + 127;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 4, 127, c.A0, _tmp41);
                    }
                }

                // The scaled values are ORed in without masking to 8 bits. Each one stays inside
                // its own byte only while it is in 0..255, which holds for T1 between 0 and 128.
                c.V0 = ps1.ReadU8(c.T3 + 4);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }

                uint _tmp42 = c.V0;
                uint _tmp43 = c.T1;
                var _mult44 = (long)(int)_tmp42 * (long)(int)_tmp43;
                c.LO = (uint)_mult44;
                c.HI = (uint)(_mult44 >> 32);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mult(2, 9, c.HI, c.LO, _tmp42, _tmp43, true);
                }

                uint _tmp45 = c.A0;
                // The second scaled value is moved into bits 8 to 15 before it is combined with
                // the first.
                c.V0 = (uint)((int)c.A0 >> 7);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(2, 4, 7, c.V0, _tmp45);
                }

                uint _tmp46 = c.V0;
                c.V0 = c.V0 << 8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 2, 8, c.V0, _tmp46);
                }

                c.V1 = c.LO;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mflo(3, c.V1, c.LO);
                }

                if ((int)c.V1 >= 0)
                {
                    uint _tmp47 = c.A1;
                    uint _tmp48 = c.V0;
                    c.A0 = _tmp47 | _tmp48;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Bitwise(4, 5, 2, c.A0, _tmp47, _tmp48);
                    }
                }
                else
                {
                    uint _tmp49 = c.A1;
                    uint _tmp50 = c.V0;
                    c.A0 = _tmp49 | _tmp50;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Bitwise(4, 5, 2, c.A0, _tmp49, _tmp50);
                    }

                    uint _tmp51 = c.V1;
                    c.V1 = c.V1 + 127;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, 127, c.V1, _tmp51);
                    }
                }

                uint _tmp52 = c.V1;
                // The third scaled value is ORed in unshifted as bits 0 to 7, completing the
                // packed word.
                c.V0 = (uint)((int)c.V1 >> 7);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(2, 3, 7, c.V0, _tmp52);
                }

                uint _tmp53 = c.A0;
                uint _tmp54 = c.V0;
                c.V0 = _tmp53 | _tmp54;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(2, 4, 2, c.V0, _tmp53, _tmp54);
                }

                // The packed word is stored at the sixth-argument address, and the routine returns
                // without reaching the other modes.
                ps1.WriteU32(c.T2, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.T2, c.V0);
                }

                return;
            }

            // This point is reached only with bit 16 clear, and V0 holds flags & 128 for the test.
            if (c.V0 == 0)
            {
                uint _tmp55 = c.A3;
                c.V0 = c.A3 & 64;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 7, 64, c.V0, _tmp55);
                }
            }
            else
            {
                uint _tmp55 = c.A3;
                c.V0 = c.A3 & 64;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 7, 64, c.V0, _tmp55);
                }

                // Bit 128 repeats the scaled packing four times. Pass i reads the colour bytes of
                // the 4-byte entry at T3 + 4*i and stores the packed word at T2 + 4*i. T0 becomes
                // the pass counter, so the record pointer it held is overwritten.
                c.T0 = 0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(8, 0, c.T0);
                }

                uint _tmp105 = c.T0;
                // Computing (i << 16) >> 14 sign-extends the 16-bit counter and multiplies it by
                // 4, giving the byte offset of entry i. For i = 3 the offset is 12.
                c.V1 = c.T0 << 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(3, 8, 16, c.V1, _tmp105);
                }

                while (true)
                {
                    // Pending emulated interrupts are polled at the start of every pass, so they
                    // are serviced while this loop runs.
                    Interrupts.Poll(c, m);
                    uint _tmp106 = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 14);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(3, 3, 14, c.V1, _tmp106);
                    }

                    uint _tmp107 = c.T3;
                    uint _tmp108 = c.V1;
                    // A3 = T3 + offset addresses entry i. Its byte +6, bits 8 to 15 of its word at
                    // +4, and its byte +4 supply the three colour values, exactly as in the bit-16
                    // mode.
                    c.A3 = _tmp107 + _tmp108;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(7, 11, 3, c.A3, _tmp107, _tmp108);
                    }

                    c.V0 = ps1.ReadU8(c.A3 + 6);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }

                    uint _tmp109 = c.V0;
                    uint _tmp110 = c.T1;
                    var _mult111 = (long)(int)_tmp109 * (long)(int)_tmp110;
                    c.LO = (uint)_mult111;
                    c.HI = (uint)(_mult111 >> 32);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mult(2, 9, c.HI, c.LO, _tmp109, _tmp110, true);
                    }

                    c.V0 = ps1.ReadU32(c.A3 + 4);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.A3 + 4, c.V0);
                    }

                    c.A0 = c.LO;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mflo(4, c.A0, c.LO);
                    }

                    if ((int)c.A0 >= 0)
                    {
                        uint _tmp112 = c.V1;
                        uint _tmp113 = c.T2;
                        // V1 becomes the destination T2 + offset on both arms. Only a negative
                        // product additionally gets the +127 bias.
                        c.V1 = _tmp112 + _tmp113;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(3, 3, 10, c.V1, _tmp112, _tmp113);
                        }
                    }
                    else
                    {
                        uint _tmp112 = c.V1;
                        uint _tmp113 = c.T2;
                        c.V1 = _tmp112 + _tmp113;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(3, 3, 10, c.V1, _tmp112, _tmp113);
                        }

                        uint _tmp114 = c.A0;
                        c.A0 = c.A0 + 127;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(4, 4, 127, c.A0, _tmp114);
                        }
                    }

                    uint _tmp115 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 8);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(2, 2, 8, c.V0, _tmp115);
                    }

                    uint _tmp116 = c.V0;
                    c.V0 = c.V0 & 255;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(2, 2, 255, c.V0, _tmp116);
                    }

                    uint _tmp117 = c.V0;
                    uint _tmp118 = c.T1;
                    var _mult119 = (long)(int)_tmp117 * (long)(int)_tmp118;
                    c.LO = (uint)_mult119;
                    c.HI = (uint)(_mult119 >> 32);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mult(2, 9, c.HI, c.LO, _tmp117, _tmp118, true);
                    }

                    uint _tmp120 = c.A0;
                    c.V0 = (uint)((int)c.A0 >> 7);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(2, 4, 7, c.V0, _tmp120);
                    }

                    c.A1 = c.LO;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mflo(5, c.A1, c.LO);
                    }

                    if ((int)c.A1 >= 0)
                    {
                        uint _tmp121 = c.V0;
                        c.A2 = c.V0 << 16;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(6, 2, 16, c.A2, _tmp121);
                        }
                    }
                    else
                    {
                        uint _tmp121 = c.V0;
                        c.A2 = c.V0 << 16;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(6, 2, 16, c.A2, _tmp121);
                        }

                        uint _tmp122 = c.A1;
                        c.A1 = c.A1 + 127;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(5, 5, 127, c.A1, _tmp122);
                        }
                    }

                    c.V0 = ps1.ReadU8(c.A3 + 4);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }

                    uint _tmp123 = c.V0;
                    uint _tmp124 = c.T1;
                    var _mult125 = (long)(int)_tmp123 * (long)(int)_tmp124;
                    c.LO = (uint)_mult125;
                    c.HI = (uint)(_mult125 >> 32);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mult(2, 9, c.HI, c.LO, _tmp123, _tmp124, true);
                    }

                    uint _tmp126 = c.A1;
                    c.V0 = (uint)((int)c.A1 >> 7);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(2, 5, 7, c.V0, _tmp126);
                    }

                    uint _tmp127 = c.V0;
                    c.V0 = c.V0 << 8;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 2, 8, c.V0, _tmp127);
                    }

                    c.A0 = c.LO;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mflo(4, c.A0, c.LO);
                    }

                    if ((int)c.A0 >= 0)
                    {
                        uint _tmp128 = c.A2;
                        uint _tmp129 = c.V0;
                        c.A1 = _tmp128 | _tmp129;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Bitwise(5, 6, 2, c.A1, _tmp128, _tmp129);
                        }
                    }
                    else
                    {
                        uint _tmp128 = c.A2;
                        uint _tmp129 = c.V0;
                        c.A1 = _tmp128 | _tmp129;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Bitwise(5, 6, 2, c.A1, _tmp128, _tmp129);
                        }

                        uint _tmp130 = c.A0;
                        c.A0 = c.A0 + 127;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(4, 4, 127, c.A0, _tmp130);
                        }
                    }

                    uint _tmp131 = c.A0;
                    c.V0 = (uint)((int)c.A0 >> 7);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(2, 4, 7, c.V0, _tmp131);
                    }

                    uint _tmp132 = c.A1;
                    uint _tmp133 = c.V0;
                    c.V0 = _tmp132 | _tmp133;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Bitwise(2, 5, 2, c.V0, _tmp132, _tmp133);
                    }

                    // The packed word for entry i is written at T2 + 4*i.
                    ps1.WriteU32(c.V1, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.V1, c.V0);
                    }

                    uint _tmp134 = c.T0;
                    // The counter advances and is sign-extended from 16 bits for the < 4 test. The
                    // loop therefore runs for i = 0, 1, 2, 3 and stops after the fourth store.
                    c.V0 = c.T0 + 1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 8, 1, c.V0, _tmp134);
                    }

                    c.T0 = c.V0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(8, 2, c.T0);
                    }

                    uint _tmp135 = c.V0;
                    c.V0 = c.V0 << 16;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 2, 16, c.V0, _tmp135);
                    }

                    uint _tmp136 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(2, 2, 16, c.V0, _tmp136);
                    }

                    uint _tmp137 = c.V0;
                    c.V0 = (uint)((int)c.V0 < 4 ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 2, 4, c.V0, _tmp137);
                    }

                    if (c.V0 == 0)
                    {
                        break;
                    }

                    uint _tmp138 = c.T0;
                    c.V1 = c.T0 << 16;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(3, 8, 16, c.V1, _tmp138);
                    }
                }

                uint _tmp139 = c.T0;
                c.V1 = c.T0 << 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(3, 8, 16, c.V1, _tmp139);
                }

                return;
            }

            if (c.V0 == 0)
            {
                // On the fallback path this is the first step of replicating T1: V0 receives T1
                // shifted into bits 16 and up.
                uint _tmp56 = c.T1;
                c.V0 = c.T1 << 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 9, 16, c.V0, _tmp56);
                }
            }
            else
            {
                // Bit 64 writes four grey words. Their level falls as y, and y plus the height
                // field, move away from the reference coordinate in the T3 record.
                uint _tmp56 = c.T1;
                c.V0 = c.T1 << 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 9, 16, c.V0, _tmp56);
                }

                // The reference coordinate and y are read as raw 16-bit halfwords. Their
                // difference is then handled as a 16-bit value through the << 16 sign tests below.
                c.A1 = ps1.ReadU16(c.T3);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(5, c.T3, c.A1);
                }

                c.V1 = ps1.ReadU16(c.A2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(3, c.A2, c.V1);
                }

                uint _tmp57 = c.A1;
                uint _tmp58 = c.V1;
                c.V0 = _tmp57 - _tmp58;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(2, 5, 3, c.V0, _tmp57, _tmp58);
                }

                uint _tmp59 = c.V0;
                // d1 = |ref - y + 1| is computed in 16-bit terms. Shifting left 16 exposes bit 15
                // as the sign, and a negative value is negated.
                c.A0 = c.V0 + 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 2, 1, c.A0, _tmp59);
                }

                uint _tmp60 = c.A0;
                c.V0 = c.A0 << 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 4, 16, c.V0, _tmp60);
                }

                if ((int)c.V0 >= 0)
                {
                    c.A3 = c.A0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(7, 4, c.A3);
                    }
                }
                else
                {
                    c.A3 = c.A0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(7, 4, c.A3);
                    }

                    uint _tmp61 = 0;
                    uint _tmp62 = c.A0;
                    c.A3 = _tmp61 - _tmp62;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(7, 0, 4, c.A3, _tmp61, _tmp62);
                    }
                }

                uint _tmp63 = c.A3;
                // d1 is doubled and then capped: a doubled 16-bit value of 129 or more becomes
                // 128. With ref = 100 and y = 90, d1 = 2 * 11 = 22.
                c.V0 = c.A3 << 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 7, 1, c.V0, _tmp63);
                }

                c.A3 = c.V0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(7, 2, c.A3);
                }

                uint _tmp64 = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 2, 16, c.V0, _tmp64);
                }

                uint _tmp65 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(2, 2, 16, c.V0, _tmp65);
                }

                uint _tmp66 = c.V0;
                c.V0 = (uint)((int)c.V0 < 129 ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 2, 129, c.V0, _tmp66);
                }

                if (c.V0 == 0)
                {
                    // The cap keeps d1 within 0..128, so the level 128 - d1 computed later stays
                    // between 0 and 128.
                    c.A3 = 128;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(7, c.A3);
                    }
                }

                // The second distance uses the far edge, d2 = |ref - (y + h) + 1|, with h the
                // halfword at +18 of the shape record. T0 still holds A0 on this path because the
                // bit-128 loop did not run.
                c.V0 = ps1.ReadU16(c.T0 + 18);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.T0 + 18, c.V0);
                }

                uint _tmp67 = c.V1;
                uint _tmp68 = c.V0;
                c.V0 = _tmp67 + _tmp68;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 3, 2, c.V0, _tmp67, _tmp68);
                }

                uint _tmp69 = c.A1;
                uint _tmp70 = c.V0;
                c.V0 = _tmp69 - _tmp70;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(2, 5, 2, c.V0, _tmp69, _tmp70);
                }

                uint _tmp71 = c.V0;
                c.V1 = c.V0 + 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 2, 1, c.V1, _tmp71);
                }

                uint _tmp72 = c.V1;
                c.V0 = c.V1 << 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 3, 16, c.V0, _tmp72);
                }

                if ((int)c.V0 >= 0)
                {
                    c.A0 = c.V1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 3, c.A0);
                    }
                }
                else
                {
                    c.A0 = c.V1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 3, c.A0);
                    }

                    uint _tmp73 = 0;
                    uint _tmp74 = c.V1;
                    c.A0 = _tmp73 - _tmp74;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(4, 0, 3, c.A0, _tmp73, _tmp74);
                    }
                }

                uint _tmp75 = c.A0;
                // d2 is doubled and capped the same way. With ref = 100, y = 90 and h = 10, d2 = 2
                // * |100 - 100 + 1| = 2.
                c.V0 = c.A0 << 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 4, 1, c.V0, _tmp75);
                }

                c.A0 = c.V0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 2, c.A0);
                }

                uint _tmp76 = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 2, 16, c.V0, _tmp76);
                }

                uint _tmp77 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(2, 2, 16, c.V0, _tmp77);
                }

                uint _tmp78 = c.V0;
                c.V0 = (uint)((int)c.V0 < 129 ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 2, 129, c.V0, _tmp78);
                }

                // If the doubled d2 is 129 or more, both A0 and its shifted copy become 128, so
                // the level computed below is 0.
                if (c.V0 != 0)
                {
                    uint _tmp79 = c.A0;
                    c.V0 = c.A0 << 16;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 4, 16, c.V0, _tmp79);
                    }
                }
                else
                {
                    uint _tmp79 = c.A0;
                    c.V0 = c.A0 << 16;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 4, 16, c.V0, _tmp79);
                    }

                    c.A0 = 128;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(4, c.A0);
                    }

                    uint _tmp80 = c.A0;
                    c.V0 = c.A0 << 16;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 4, 16, c.V0, _tmp80);
                    }
                }

                uint _tmp81 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(2, 2, 16, c.V0, _tmp81);
                }

                c.A1 = 128;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(5, c.A1);
                }

                uint _tmp82 = c.A1;
                uint _tmp83 = c.V0;
                // The level is 128 - d2, and it is then replicated into bits 0 to 7, 8 to 15 and
                // 16 to 23. For d2 = 2 the level is 126 = 0x7E, packed as 0x7E7E7E.
                c.V0 = _tmp82 - _tmp83;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(2, 5, 2, c.V0, _tmp82, _tmp83);
                }

                uint _tmp84 = c.V0;
                c.V1 = c.V0 << 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(3, 2, 16, c.V1, _tmp84);
                }

                uint _tmp85 = c.V0;
                c.A0 = c.V0 << 8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(4, 2, 8, c.A0, _tmp85);
                }

                uint _tmp86 = c.V1;
                uint _tmp87 = c.A0;
                c.V1 = _tmp86 | _tmp87;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(3, 3, 4, c.V1, _tmp86, _tmp87);
                }

                uint _tmp88 = c.V1;
                uint _tmp89 = c.V0;
                c.V1 = _tmp88 | _tmp89;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(3, 3, 2, c.V1, _tmp88, _tmp89);
                }

                // The other level uses d1, sign-extended from A3, as 128 - d1. For d1 = 22 the
                // level is 106 = 0x6A, packed as 0x6A6A6A.
                uint _tmp90 = c.A3;
                c.V0 = c.A3 << 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 7, 16, c.V0, _tmp90);
                }

                uint _tmp91 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(2, 2, 16, c.V0, _tmp91);
                }

                uint _tmp92 = c.A1;
                uint _tmp93 = c.V0;
                c.A1 = _tmp92 - _tmp93;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(5, 5, 2, c.A1, _tmp92, _tmp93);
                }

                uint _tmp94 = c.A1;
                c.V0 = c.A1 << 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 5, 16, c.V0, _tmp94);
                }

                // The words at T2 and T2+4 get the far-edge level, and the words at T2+8 and T2+12
                // get the level from y. A distance of 0 gives 0x808080, and a capped 128 gives 0.
                ps1.WriteU32(c.T2, c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(3, c.T2, c.V1);
                }

                ps1.WriteU32(c.T2 + 4, c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(3, c.T2 + 4, c.V1);
                }

                uint _tmp95 = c.A1;
                c.V1 = c.A1 << 8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(3, 5, 8, c.V1, _tmp95);
                }

                uint _tmp96 = c.V0;
                uint _tmp97 = c.V1;
                c.V0 = _tmp96 | _tmp97;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(2, 2, 3, c.V0, _tmp96, _tmp97);
                }

                uint _tmp98 = c.V0;
                uint _tmp99 = c.A1;
                c.V0 = _tmp98 | _tmp99;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(2, 2, 5, c.V0, _tmp98, _tmp99);
                }

                ps1.WriteU32(c.T2 + 8, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.T2 + 8, c.V0);
                }

                ps1.WriteU32(c.T2 + 12, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.T2 + 12, c.V0);
                }

                return;
            }

            // The fallback runs when none of bits 16, 128 and 64 is set. T1 is copied into bits 0
            // to 7, 8 to 15 and 16 to 23 and stored as one word at T2; for example, T1 = 128 gives
            // 0x808080. The bytes stay separate only for T1 in 0..255.
            uint _tmp100 = c.T1;
            c.V1 = c.T1 << 8;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 9, 8, c.V1, _tmp100);
            }

            uint _tmp101 = c.V0;
            uint _tmp102 = c.V1;
            c.V0 = _tmp101 | _tmp102;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(2, 2, 3, c.V0, _tmp101, _tmp102);
            }

            uint _tmp103 = c.V0;
            uint _tmp104 = c.T1;
            c.V0 = _tmp103 | _tmp104;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(2, 2, 9, c.V0, _tmp103, _tmp104);
            }

            ps1.WriteU32(c.T2, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.T2, c.V0);
            }
        }
    }
}
