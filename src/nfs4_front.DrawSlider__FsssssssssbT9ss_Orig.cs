/*
 * Draws a slider as a run of equal rectangles and appends one 24-byte packet per rectangle to a
 * linked list. The list head and the next-free pointer live in the words at 0x1f800000 and
 * 0x1f800004. It first takes the first argument's offset from the second, scales it by the stack
 * value at SP+132, and divides it by the third argument's offset from the second, which gives how
 * far into the run the filled part reaches. The stack word at SP+148 picks the direction: zero
 * steps upward from the fourth argument, and nonzero steps downward from the far end of the run.
 * Each packet gets four corner points and a word from CalcFadeVal__Fiii and CalcFadeVal__Fii (or
 * zero when SP+152 is set), and then SetPolyF4 and SetSemiTrans run on it. Every callee-saved
 * register it touches is kept in a 112-byte frame and restored before return.
 */
namespace Recompiled
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Runtime.CompilerServices;

    using global::RecompOne.Runtime;
    using global::RecompOne.Runtime.Context;
    using global::RecompOne.Runtime.Memory;
    using global::RecompOne.Runtime.Pgxp;

    public static partial class nfs4_front
    {
        #pragma warning disable IOV003

        #pragma warning disable 429

        // *** DrawSlider ***
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawSlider__FsssssssssbT9ss_Orig(CpuContext c, IMemory m)
        {
            #pragma warning disable 438
            // Every read and write below goes through p, so m must really be a PSMemory or this
            // cast throws InvalidCastException.
            PSMemory p = (PSMemory)m;

            // Opens a 112-byte frame. Caller stack arguments start at entry SP+16, which is SP+128
            // from here on. So offsets 128 to 160 below read caller arguments, while offsets 16 to
            // 108 are this frame's own slots.
            uint temp = c.SP;c.SP = c.SP - 112;if(Pgxp.CpuTracking){PgxpCpu.Addi(29, 29, (short)(-112), c.SP, temp);}
            // A shift left by 16 followed by an arithmetic shift right by 16 keeps only the low
            // halfword as a signed value, so the first three arguments act as 16-bit signed
            // numbers. Example: 0x0001FFFF becomes 0xFFFFFFFF, that is -1. When Pgxp.CpuTracking
            // is set, each step also hands its register numbers and values to PgxpCpu, so any edit
            // to a step must keep its tracking call matching it.
            uint temp_2 = c.A0;c.A0 = c.A0 << 16;if(Pgxp.CpuTracking){PgxpCpu.Sll(4, 4, 16, c.A0, temp_2);}
            uint temp_3 = c.A0;c.A0 = (uint)((int)c.A0 >> 16);if(Pgxp.CpuTracking){PgxpCpu.Sra(4, 4, 16, c.A0, temp_3);}
            uint temp_4 = c.A1;c.A1 = c.A1 << 16;if(Pgxp.CpuTracking){PgxpCpu.Sll(5, 5, 16, c.A1, temp_4);}
            uint temp_5 = c.A1;c.A1 = (uint)((int)c.A1 >> 16);if(Pgxp.CpuTracking){PgxpCpu.Sra(5, 5, 16, c.A1, temp_5);}
            // T0 is the signed halfword argument at SP+132. It serves as the multiplier in the
            // scaling below and, in the upward branch, as the distance from the start of the run
            // to its end bound.
            c.T0 = (uint)(short)p.ReadU16(c.SP + 132);if(Pgxp.CpuTracking){PgxpCpu.Lh(8, c.SP + 132, c.T0);}
            uint temp_6 = c.A0;
            uint temp_7 = c.A1;
            // Scaled position = (A0 - A1) * T0 / (A2 - A1). Example: A0 = 50, A1 = 0, A2 = 100, T0
            // = 200 gives 50 * 200 = 10000, then 10000 / 100 = 100.
            c.A0 = temp_6 - temp_7;if(Pgxp.CpuTracking){PgxpCpu.Sub(4, 4, 5, c.A0, temp_6, temp_7);}
            uint temp_8 = c.A0; 
            uint temp_9 = c.T0;
            // The signed 64-bit product is split into LO and HI. Only LO, the low 32 bits, feeds
            // the division, so a product outside the int range wraps.
            long temp_10 = (long)(int)temp_8 * (long)(int)temp_9;c.LO = (uint)temp_10;
            c.HI = (uint)((ulong)temp_10 >> 32);
            if(Pgxp.CpuTracking){PgxpCpu.Mult(4, 8, c.HI, c.LO, temp_8, temp_9, true);}
            uint temp_11 = c.A2;c.A2 = c.A2 << 16;if(Pgxp.CpuTracking){PgxpCpu.Sll(6, 6, 16, c.A2, temp_11);}
            c.T1 = c.LO;if(Pgxp.CpuTracking){PgxpCpu.Mflo(9, c.T1, c.LO);}
            uint temp_12 = c.A2;c.A2 = (uint)((int)c.A2 >> 16);if(Pgxp.CpuTracking){PgxpCpu.Sra(6, 6, 16, c.A2, temp_12);}
            uint temp_13 = c.A2;
            uint temp_14 = c.A1;
            c.A2 = temp_13 - temp_14;if(Pgxp.CpuTracking){PgxpCpu.Sub(6, 6, 5, c.A2, temp_13, temp_14);}
            uint temp_15 = c.T1; 
            uint temp_16 = c.A2;
            // Signed divide of the product by (A2 - A1). A zero divisor leaves LO and HI holding
            // the multiply's result. The pair 0x80000000 / -1 gets the fixed result LO =
            // 0x80000000, HI = 0, so C# never throws OverflowException.
            if(temp_16 != 0) { if((temp_15 == 0x80000000) && (temp_16 == 0xffffffff)) { c.LO = 0x80000000; c.HI = 0; } else { c.LO = (uint)((int)temp_15 / (int)temp_16); c.HI = (uint)((int)temp_15 % (int)temp_16); }}if(Pgxp.CpuTracking){PgxpCpu.Div(9, 6, c.HI, c.LO, temp_15, temp_16, true);}
            // Bios.Break runs when the divisor is zero, and on the next lines when the divisor is
            // -1 and the dividend is 0x80000000. After these checks At holds 0x80000000 on every
            // path.
            if (c.A2 == 0) { Bios.Break(c, m); }c.At = 0xffffffff;if(Pgxp.CpuTracking){PgxpCpu.Const(1, c.At);}
            if(c.A2 != c.At) { c.At = 0x80000000;if(Pgxp.CpuTracking){PgxpCpu.Lui(1, c.At);} }
            else { c.At = 0x80000000;if(Pgxp.CpuTracking){PgxpCpu.Lui(1, c.At);} if(c.T1 == c.At) { Bios.Break(c, m); } }
            // A2 now holds the scaled position, truncated toward zero by the signed division. Both
            // direction branches save it as a halfword at SP+32.
            c.A2 = c.LO;if(Pgxp.CpuTracking){PgxpCpu.Mflo(6, c.A2, c.LO);}
            // A1 is the signed halfword argument at SP+156. It is tested for zero below, and it
            // becomes the third argument of CalcFadeVal__Fiii.
            c.A1 = (uint)(short)p.ReadU16(c.SP + 156);if(Pgxp.CpuTracking){PgxpCpu.Lh(5, c.SP + 156, c.A1);}
            // Each callee-saved register is stored before its first overwrite. S3 is then reloaded
            // with the halfword at SP+128, the second coordinate of the top corners of every
            // rectangle.
            p.WriteU32(c.SP + 84, c.S3);if(Pgxp.CpuTracking){PgxpCpu.Sw(19, c.SP + 84, c.S3);}
            c.S3 = p.ReadU16(c.SP + 128);if(Pgxp.CpuTracking){PgxpCpu.Lh(19, c.SP + 128, c.S3);}
            // The halfword at SP+136 is copied into the frame slot at SP+16. Each loop pass reads
            // it back as the distance from the top corners to the bottom corners.
            c.T2 = p.ReadU16(c.SP + 136);if(Pgxp.CpuTracking){PgxpCpu.Lh(10, c.SP + 136, c.T2);}
            p.WriteU32(c.SP + 100, c.S7);if(Pgxp.CpuTracking){PgxpCpu.Sw(23, c.SP + 100, c.S7);}
            // S7 is the halfword at SP+140, the extent of each rectangle along the first
            // coordinate. It is added to S1 for the far corners and is part of the stride between
            // rectangles.
            c.S7 = p.ReadU16(c.SP + 140);if(Pgxp.CpuTracking){PgxpCpu.Lh(23, c.SP + 140, c.S7);}
            p.WriteU32(c.SP + 96, c.S6);if(Pgxp.CpuTracking){PgxpCpu.Sw(22, c.SP + 96, c.S6);}
            // S6 is the halfword at SP+160. Each CalcFadeVal__Fii call receives it, sign-extended,
            // as its second argument.
            c.S6 = p.ReadU16(c.SP + 160);if(Pgxp.CpuTracking){PgxpCpu.Lh(22, c.SP + 160, c.S6);}
            p.WriteU32(c.SP + 104, c.FP);if(Pgxp.CpuTracking){PgxpCpu.Sw(30, c.SP + 104, c.FP);}
            // FP is built as 0xC80000 | 15390 = 0x00C83C1E and stays fixed for the whole call. It
            // is the first argument of every CalcFadeVal__Fiii call. When the SP+156 argument is
            // zero, it is passed on unchanged to CalcFadeVal__Fii.
            c.FP = 0xc80000;if(Pgxp.CpuTracking){PgxpCpu.Lui(30, c.FP);}
            p.WriteU16(c.SP + 16, (ushort)c.T2);if(Pgxp.CpuTracking){PgxpCpu.Sh(10, c.SP + 16, c.T2);}
            // The halfword at SP+144 is copied to SP+24. After each rectangle, S1 moves by S7 plus
            // this value, so it is the spacing left between rectangles.
            c.T2 = p.ReadU16(c.SP + 144);if(Pgxp.CpuTracking){PgxpCpu.Lh(10, c.SP + 144, c.T2);}
            // A0 takes the whole word at SP+132. The downward branch adds it to the fourth
            // argument to place its first rectangle. The upward branch overwrites A0 before
            // reading it.
            c.A0 = p.ReadU32(c.SP + 132);if(Pgxp.CpuTracking){PgxpCpu.Lw(4, c.SP + 132, c.A0);}
            uint temp_17 = c.FP;c.FP = c.FP | 15390; if(Pgxp.CpuTracking){PgxpCpu.Ori(30, 30, (ushort)15390, c.FP, temp_17);}
            // RA and the remaining saved registers go into the frame here. The epilogue reads the
            // same slots, so these offsets must stay matched with the restores at the end.
            p.WriteU32(c.SP + 108, c.RA);if(Pgxp.CpuTracking){PgxpCpu.Sw(31, c.SP + 108, c.RA);}
            p.WriteU32(c.SP + 92, c.S5);if(Pgxp.CpuTracking){PgxpCpu.Sw(21, c.SP + 92, c.S5);}
            p.WriteU32(c.SP + 88, c.S4);if(Pgxp.CpuTracking){PgxpCpu.Sw(20, c.SP + 88, c.S4);}
            p.WriteU32(c.SP + 80, c.S2);if(Pgxp.CpuTracking){PgxpCpu.Sw(18, c.SP + 80, c.S2);}
            p.WriteU32(c.SP + 76, c.S1);if(Pgxp.CpuTracking){PgxpCpu.Sw(17, c.SP + 76, c.S1);}
            p.WriteU32(c.SP + 72, c.S0);if(Pgxp.CpuTracking){PgxpCpu.Sw(16, c.SP + 72, c.S0);}
            p.WriteU16(c.SP + 24, (ushort)c.T2);if(Pgxp.CpuTracking){PgxpCpu.Sh(10, c.SP + 24, c.T2);}
            // V0 is the word at SP+148 and selects the direction: zero takes the upward branch,
            // anything else the downward branch.
            c.V0 = p.ReadU32(c.SP + 148);if(Pgxp.CpuTracking){PgxpCpu.Lw(2, c.SP + 148, c.V0);}
            uint temp_18 = c.A1;
            // The unsigned compare with 1 makes T1 = 1 only when the SP+156 argument is zero, and
            // 0 otherwise. It is kept at SP+40 and later used as the right-shift count for the
            // three interpolated values.
            c.T1 = (uint)(c.A1 < 1 ? 1 : 0);if(Pgxp.CpuTracking){PgxpCpu.Sltiu(9, 5, (ushort)1, c.T1, temp_18);}
            p.WriteU16(c.SP + 40, (ushort)c.T1);if(Pgxp.CpuTracking){PgxpCpu.Sh(9, c.SP + 40, c.T1);}
            // Upward branch: the first rectangle starts at the fourth argument, and S1 grows until
            // it reaches the end bound start + T0.
            if(c.V0 == 0)
            {
                // The scaled position is stored as a halfword so each pass can reload it and
                // sign-extend it when testing whether the current rectangle lies inside the filled
                // part.
                p.WriteU16(c.SP + 32, (ushort)c.A2);if(Pgxp.CpuTracking){PgxpCpu.Sh(6, c.SP + 32, c.A2);}
                // V1 is the fourth argument as a signed 16-bit start, and A0 = start + T0 is the
                // end bound. If the start is not below the end, which means T0 <= 0, no rectangle
                // is drawn.
                uint temp_19 = c.A3;c.V0 = c.A3 << 16;if(Pgxp.CpuTracking){PgxpCpu.Sll(2, 7, 16, c.V0, temp_19);}
                uint temp_20 = c.V0;c.V1 = (uint)((int)c.V0 >> 16);if(Pgxp.CpuTracking){PgxpCpu.Sra(3, 2, 16, c.V1, temp_20);}
                uint temp_21 = c.V1; 
                uint temp_22 = c.T0;
                c.A0 = temp_21 + temp_22;if(Pgxp.CpuTracking){PgxpCpu.Add(4, 3, 8, c.A0, temp_21, temp_22);}
                uint temp_23 = c.V1; 
                uint temp_24 = c.A0;
                c.V0 = (uint)((int)temp_23 < (int)temp_24 ? 1 : 0);if(Pgxp.CpuTracking){PgxpCpu.Slt(2, 3, 4, c.V0, temp_23, temp_24);}
                if(c.V0 == 0)
                {
                    // With nothing to draw, S1 is still set from A3 and control goes straight to
                    // the epilogue.
                    c.S1 = c.A3;if(Pgxp.CpuTracking){PgxpCpu.Move(17, 7, c.S1);}
                }
                else
                {
                    c.S1 = c.A3;if(Pgxp.CpuTracking){PgxpCpu.Move(17, 7, c.S1);}
                    // Loop setup: S5 holds the 24-bit mask 0x00FFFFFF, S2 holds the run length
                    // that divides every offset, and S4 holds the zero-flag of the SP+156
                    // argument. Slots 52, 56 and 48 keep the start, the SP+156 argument and the
                    // end across the calls made inside the loop.
                    c.S5 = 0xff0000;if(Pgxp.CpuTracking){PgxpCpu.Lui(21, c.S5);}
                    uint temp_25 = c.S5;c.S5 = c.S5 | 65535; if(Pgxp.CpuTracking){PgxpCpu.Ori(21, 21, (ushort)65535, c.S5, temp_25);}
                    c.S2 = c.T0;if(Pgxp.CpuTracking){PgxpCpu.Move(18, 8, c.S2);}
                    c.S4 = c.T1;if(Pgxp.CpuTracking){PgxpCpu.Move(20, 9, c.S4);}
                    p.WriteU32(c.SP + 52, c.V1);if(Pgxp.CpuTracking){PgxpCpu.Sw(3, c.SP + 52, c.V1);}
                    p.WriteU32(c.SP + 56, c.A1);if(Pgxp.CpuTracking){PgxpCpu.Sw(5, c.SP + 56, c.A1);}
                    p.WriteU32(c.SP + 48, c.A0);if(Pgxp.CpuTracking){PgxpCpu.Sw(4, c.SP + 48, c.A0);}
                    // A1 is primed with the base 0x1f800000 for the first pass. The loop head ORs
                    // 4 into it, and the last line of the loop primes it again.
                    c.A1 = 0x1f800000;if(Pgxp.CpuTracking){PgxpCpu.Lui(5, c.A1);}
                    // One pass per rectangle. This loop exits only through the bound check at its
                    // bottom.
                    while(true)
                    {
                        // Interrupts.Poll runs once per rectangle, so pending interrupts get
                        // serviced while a long run is drawn.
                        Interrupts.Poll(c, m);
                        // A1 becomes 0x1f800004, the word holding the address where the next
                        // packet is built.
                        uint temp_26 = c.A1;c.A1 = c.A1 | 4; if(Pgxp.CpuTracking){PgxpCpu.Ori(5, 5, (ushort)4, c.A1, temp_26);}
                        c.T2 = 0xff000000;if(Pgxp.CpuTracking){PgxpCpu.Lui(10, c.T2);}
                        // S0 takes that address. This rectangle's 24-byte packet is written at S0
                        // through S0+23.
                        c.S0 = p.ReadU32(c.A1);if(Pgxp.CpuTracking){PgxpCpu.Lw(16, c.A1, c.S0);}
                        c.A0 = 0x1f800000;if(Pgxp.CpuTracking){PgxpCpu.Lui(4, c.A0);}
                        // A0 becomes the address stored at 0x1f800000, the list entry the new
                        // packet is linked in front of.
                        c.A0 = p.ReadU32(c.A0);if(Pgxp.CpuTracking){PgxpCpu.Lw(4, c.A0, c.A0);}
                        c.V1 = p.ReadU32(c.S0);if(Pgxp.CpuTracking){PgxpCpu.Lw(3, c.S0, c.V1);}
                        c.V0 = p.ReadU32(c.A0);if(Pgxp.CpuTracking){PgxpCpu.Lw(2, c.A0, c.V0);}
                        uint temp_27 = c.V1;
                        uint temp_28 = c.T2;
                        // The packet's first word keeps its own top byte (mask 0xFF000000) and
                        // takes the low 24 bits of the entry's word. The packet now points to
                        // whatever the entry pointed to.
                        c.V1 = temp_27 & temp_28;if(Pgxp.CpuTracking){PgxpCpu.Bitwise(3, 3, 10, c.V1, temp_27, temp_28);}
                        uint temp_29 = c.V0; 
                        uint temp_30 = c.S5;
                        c.V0 = temp_29 & temp_30;if(Pgxp.CpuTracking){PgxpCpu.Bitwise(2, 2, 21, c.V0, temp_29, temp_30);}
                        uint temp_31 = c.V1; 
                        uint temp_32 = c.V0;
                        c.V1 = temp_31 | temp_32;if(Pgxp.CpuTracking){PgxpCpu.Bitwise(3, 3, 2, c.V1, temp_31, temp_32);}
                        // The first word of the packet is written before the entry is re-read, so
                        // the old link is captured before the entry changes.
                        p.WriteU32(c.S0, c.V1);if(Pgxp.CpuTracking){PgxpCpu.Sw(3, c.S0, c.V1);}
                        c.V1 = p.ReadU32(c.A0);if(Pgxp.CpuTracking){PgxpCpu.Lw(3, c.A0, c.V1);}
                        uint temp_33 = c.S0;
                        c.V0 = temp_33 + 24; if(Pgxp.CpuTracking){PgxpCpu.Addi(2, 16, (short)24, c.V0, temp_33);}
                        // The free pointer at 0x1f800004 moves 24 bytes past this packet, so the
                        // next pass builds in fresh memory.
                        p.WriteU32(c.A1, c.V0);if(Pgxp.CpuTracking){PgxpCpu.Sw(2, c.A1, c.V0);}
                        uint temp_34 = c.S0; 
                        uint temp_35 = c.S5;
                        c.V0 = temp_34 & temp_35;if(Pgxp.CpuTracking){PgxpCpu.Bitwise(2, 16, 21, c.V0, temp_34, temp_35);}
                        uint temp_36 = c.V1; 
                        uint temp_37 = c.T2;
                        // The entry's word keeps its top byte and gets the low 24 bits of S0, so
                        // the entry now points at the new packet. Together with the earlier step,
                        // this inserts the packet at the head of the list. Example: entry
                        // 0x0A123400 and S0 = 0x80100000 give 0x0A000000 | 0x00100000 =
                        // 0x0A100000.
                        c.V1 = temp_36 & temp_37;if(Pgxp.CpuTracking){PgxpCpu.Bitwise(3, 3, 10, c.V1, temp_36, temp_37);}
                        uint temp_38 = c.V1; 
                        uint temp_39 = c.V0;
                        c.V1 = temp_38 | temp_39;if(Pgxp.CpuTracking){PgxpCpu.Bitwise(3, 3, 2, c.V1, temp_38, temp_39);}
                        p.WriteU32(c.A0, c.V1);if(Pgxp.CpuTracking){PgxpCpu.Sw(3, c.A0, c.V1);}
                        uint temp_40 = c.S1; 
                        uint temp_41 = c.S7;
                        // V1 is the far edge S1 + S7. The stores below lay out the corner pairs
                        // (S1, S3), (V1, S3), (S1, S3 + h) and (V1, S3 + h) at offsets 8, 12, 16
                        // and 20, with h read from SP+16. Example: S1 = 10, S7 = 8, S3 = 40, h = 6
                        // gives (10,40), (18,40), (10,46), (18,46).
                        c.V1 = temp_40 + temp_41;if(Pgxp.CpuTracking){PgxpCpu.Add(3, 17, 23, c.V1, temp_40, temp_41);}
                        p.WriteU16(c.S0 + 8, (ushort)c.S1);if(Pgxp.CpuTracking){PgxpCpu.Sh(17, c.S0 + 8, c.S1);}
                        p.WriteU16(c.S0 + 10, (ushort)c.S3);if(Pgxp.CpuTracking){PgxpCpu.Sh(19, c.S0 + 10, c.S3);}
                        p.WriteU16(c.S0 + 12, (ushort)c.V1);if(Pgxp.CpuTracking){PgxpCpu.Sh(3, c.S0 + 12, c.V1);}
                        p.WriteU16(c.S0 + 14, (ushort)c.S3);if(Pgxp.CpuTracking){PgxpCpu.Sh(19, c.S0 + 14, c.S3);}
                        p.WriteU16(c.S0 + 16, (ushort)c.S1);if(Pgxp.CpuTracking){PgxpCpu.Sh(17, c.S0 + 16, c.S1);}
                        c.T2 = p.ReadU16(c.SP + 16);if(Pgxp.CpuTracking){PgxpCpu.Lh(10, c.SP + 16, c.T2);}
                        p.WriteU16(c.S0 + 20, (ushort)c.V1);if(Pgxp.CpuTracking){PgxpCpu.Sh(3, c.S0 + 20, c.V1);}
                        uint temp_42 = c.S3; 
                        uint temp_43 = c.T2;
                        // The bottom corners' second coordinate, S3 + h, goes to offsets 18 and
                        // 22.
                        c.V0 = temp_42 + temp_43;if(Pgxp.CpuTracking){PgxpCpu.Add(2, 19, 10, c.V0, temp_42, temp_43);}
                        p.WriteU16(c.S0 + 18, (ushort)c.V0);if(Pgxp.CpuTracking){PgxpCpu.Sh(2, c.S0 + 18, c.V0);}
                        p.WriteU16(c.S0 + 22, (ushort)c.V0);if(Pgxp.CpuTracking){PgxpCpu.Sh(2, c.S0 + 22, c.V0);}
                        // The word at SP+152 decides the value written at offset 4 of the packet:
                        // nonzero writes 0 and skips both fade calls.
                        c.T2 = p.ReadU32(c.SP + 152);if(Pgxp.CpuTracking){PgxpCpu.Lw(10, c.SP + 152, c.T2);}
                        if(c.T2 != 0)
                        {
                            c.V0 = 0;if(Pgxp.CpuTracking){PgxpCpu.Move(2, 0, c.V0);}
                        }
                        else
                        {
                            c.V0 = 0;if(Pgxp.CpuTracking){PgxpCpu.Move(2, 0, c.V0);}
                            // Compares S1 with start + scaled position, both as signed 16-bit
                            // values. Rectangles starting before that limit take the fade path,
                            // and the rest get the constant 0x00280F00. Example: start 10 and
                            // position 100 give limit 110, so S1 = 100 fades and S1 = 110 gets the
                            // constant.
                            uint temp_44 = c.S1;c.V0 = c.S1 << 16;if(Pgxp.CpuTracking){PgxpCpu.Sll(2, 17, 16, c.V0, temp_44);}
                            c.T2 = p.ReadU16(c.SP + 32);if(Pgxp.CpuTracking){PgxpCpu.Lh(10, c.SP + 32, c.T2);}
                            uint temp_45 = c.V0;c.A0 = (uint)((int)c.V0 >> 16);if(Pgxp.CpuTracking){PgxpCpu.Sra(4, 2, 16, c.A0, temp_45);}
                            uint temp_46 = c.T2;c.V0 = c.T2 << 16;if(Pgxp.CpuTracking){PgxpCpu.Sll(2, 10, 16, c.V0, temp_46);}
                            c.T2 = p.ReadU32(c.SP + 52);if(Pgxp.CpuTracking){PgxpCpu.Lw(10, c.SP + 52, c.T2);}
                            uint temp_47 = c.V0;c.V0 = (uint)((int)c.V0 >> 16);if(Pgxp.CpuTracking){PgxpCpu.Sra(2, 2, 16, c.V0, temp_47);}
                            uint temp_48 = c.T2; 
                            uint temp_49 = c.V0;
                            c.V0 = temp_48 + temp_49;if(Pgxp.CpuTracking){PgxpCpu.Add(2, 10, 2, c.V0, temp_48, temp_49);}
                            uint temp_50 = c.A0; 
                            uint temp_51 = c.V0;
                            c.V0 = (uint)((int)temp_50 < (int)temp_51 ? 1 : 0);if(Pgxp.CpuTracking){PgxpCpu.Slt(2, 4, 2, c.V0, temp_50, temp_51);}
                            if(c.V0 != 0)
                            {
                                c.T2 = p.ReadU32(c.SP + 56);if(Pgxp.CpuTracking){PgxpCpu.Lw(10, c.SP + 56, c.T2);}
                                // A zero SP+156 argument skips the interpolation and hands FP
                                // straight on to CalcFadeVal__Fii.
                                if(c.T2 == 0)
                                {
                                    c.V0 = c.FP;if(Pgxp.CpuTracking){PgxpCpu.Move(2, 30, c.V0);}
                                    c.A0 = c.V0;if(Pgxp.CpuTracking){PgxpCpu.Move(4, 2, c.A0);}
                                }
                                else
                                {
                                    c.V0 = c.FP;if(Pgxp.CpuTracking){PgxpCpu.Move(2, 30, c.V0);}
                                    c.T2 = p.ReadU32(c.SP + 52);if(Pgxp.CpuTracking){PgxpCpu.Lw(10, c.SP + 52, c.T2);}
                                    uint temp_52 = c.A0; 
                                    uint temp_53 = c.T2;
                                    // A0 = S1 - start, this rectangle's offset into the run. The
                                    // shift-and-add sequences below multiply it by 190, 124 and
                                    // -210, and each product is divided by S2, the run length.
                                    c.A0 = temp_52 - temp_53;if(Pgxp.CpuTracking){PgxpCpu.Sub(4, 4, 10, c.A0, temp_52, temp_53);}
                                    // Traced: A3 = A0*2 + A0 = 3*A0, then *32 = 96*A0, minus A0 =
                                    // 95*A0, then *2 = 190*A0.
                                    uint temp_54 = c.A0;c.A3 = c.A0 << 1;if(Pgxp.CpuTracking){PgxpCpu.Sll(7, 4, 1, c.A3, temp_54);}
                                    uint temp_55 = c.A3; 
                                    uint temp_56 = c.A0;
                                    c.A3 = temp_55 + temp_56;if(Pgxp.CpuTracking){PgxpCpu.Add(7, 7, 4, c.A3, temp_55, temp_56);}
                                    uint temp_57 = c.A3;c.A3 = c.A3 << 5;if(Pgxp.CpuTracking){PgxpCpu.Sll(7, 7, 5, c.A3, temp_57);}
                                    uint temp_58 = c.A3; 
                                    uint temp_59 = c.A0;
                                    c.A3 = temp_58 - temp_59;if(Pgxp.CpuTracking){PgxpCpu.Sub(7, 7, 4, c.A3, temp_58, temp_59);}
                                    uint temp_60 = c.A3;c.A3 = c.A3 << 1;if(Pgxp.CpuTracking){PgxpCpu.Sll(7, 7, 1, c.A3, temp_60);}
                                    uint temp_61 = c.A3; 
                                    uint temp_62 = c.S2;
                                    // A3 becomes 190*offset / S2, truncated toward zero, under the
                                    // same zero and overflow guards as the first division.
                                    if(temp_62 != 0) { if((temp_61 == 0x80000000) && (temp_62 == 0xffffffff)) { c.LO = 0x80000000; c.HI = 0; } else { c.LO = (uint)((int)temp_61 / (int)temp_62); c.HI = (uint)((int)temp_61 % (int)temp_62); }}if(Pgxp.CpuTracking){PgxpCpu.Div(7, 18, c.HI, c.LO, temp_61, temp_62, true);}
                                    if (c.S2 == 0) { Bios.Break(c, m); }c.At = 0xffffffff;if(Pgxp.CpuTracking){PgxpCpu.Const(1, c.At);}
                                    if(c.S2 != c.At) { c.At = 0x80000000;if(Pgxp.CpuTracking){PgxpCpu.Lui(1, c.At);} }
                                    else { c.At = 0x80000000;if(Pgxp.CpuTracking){PgxpCpu.Lui(1, c.At);} if(c.A3 == c.At) { Bios.Break(c, m); } }
                                    c.A3 = c.LO;if(Pgxp.CpuTracking){PgxpCpu.Mflo(7, c.A3, c.LO);}
                                    // V1 = (A0*32 - A0)*4 = 124*A0, which is then divided by S2.
                                    uint temp_63 = c.A0;c.V1 = c.A0 << 5;if(Pgxp.CpuTracking){PgxpCpu.Sll(3, 4, 5, c.V1, temp_63);}
                                    uint temp_64 = c.V1; 
                                    uint temp_65 = c.A0;
                                    c.V1 = temp_64 - temp_65;if(Pgxp.CpuTracking){PgxpCpu.Sub(3, 3, 4, c.V1, temp_64, temp_65);}
                                    uint temp_66 = c.V1;c.V1 = c.V1 << 2;if(Pgxp.CpuTracking){PgxpCpu.Sll(3, 3, 2, c.V1, temp_66);}
                                    uint temp_67 = c.V1; 
                                    uint temp_68 = c.S2;
                                    if(temp_68 != 0) { if((temp_67 == 0x80000000) && (temp_68 == 0xffffffff)) { c.LO = 0x80000000; c.HI = 0; } else { c.LO = (uint)((int)temp_67 / (int)temp_68); c.HI = (uint)((int)temp_67 % (int)temp_68); }}if(Pgxp.CpuTracking){PgxpCpu.Div(3, 18, c.HI, c.LO, temp_67, temp_68, true);}
                                    if (c.S2 == 0) { Bios.Break(c, m); }c.At = 0xffffffff;if(Pgxp.CpuTracking){PgxpCpu.Const(1, c.At);}
                                    if(c.S2 != c.At) { c.At = 0x80000000;if(Pgxp.CpuTracking){PgxpCpu.Lui(1, c.At);} }
                                    else { c.At = 0x80000000;if(Pgxp.CpuTracking){PgxpCpu.Lui(1, c.At);} if(c.V1 == c.At) { Bios.Break(c, m); } }
                                    c.V1 = c.LO;if(Pgxp.CpuTracking){PgxpCpu.Mflo(3, c.V1, c.LO);}
                                    // V0 = 7*A0, then A1 = (7*A0*16 - 7*A0)*2 = 210*A0.
                                    // Subtracting from zero negates it, so this value falls as the
                                    // offset grows.
                                    uint temp_69 = c.A0;c.V0 = c.A0 << 3;if(Pgxp.CpuTracking){PgxpCpu.Sll(2, 4, 3, c.V0, temp_69);}
                                    uint temp_70 = c.V0; 
                                    uint temp_71 = c.A0;
                                    c.V0 = temp_70 - temp_71;if(Pgxp.CpuTracking){PgxpCpu.Sub(2, 2, 4, c.V0, temp_70, temp_71);}
                                    uint temp_72 = c.V0;c.A1 = c.V0 << 4;if(Pgxp.CpuTracking){PgxpCpu.Sll(5, 2, 4, c.A1, temp_72);}
                                    uint temp_73 = c.A1; 
                                    uint temp_74 = c.V0;
                                    c.A1 = temp_73 - temp_74;if(Pgxp.CpuTracking){PgxpCpu.Sub(5, 5, 2, c.A1, temp_73, temp_74);}
                                    uint temp_75 = c.A1;c.A1 = c.A1 << 1;if(Pgxp.CpuTracking){PgxpCpu.Sll(5, 5, 1, c.A1, temp_75);}
                                    uint temp_76 = 0;
                                    uint temp_77 = c.A1;
                                    c.A1 = temp_76 - temp_77;if(Pgxp.CpuTracking){PgxpCpu.Sub(5, 0, 5, c.A1, temp_76, temp_77);}
                                    uint temp_78 = c.A1; 
                                    uint temp_79 = c.S2;
                                    if(temp_79 != 0) { if((temp_78 == 0x80000000) && (temp_79 == 0xffffffff)) { c.LO = 0x80000000; c.HI = 0; } else { c.LO = (uint)((int)temp_78 / (int)temp_79); c.HI = (uint)((int)temp_78 % (int)temp_79); }}if(Pgxp.CpuTracking){PgxpCpu.Div(5, 18, c.HI, c.LO, temp_78, temp_79, true);}
                                    if (c.S2 == 0) { Bios.Break(c, m); }c.At = 0xffffffff;if(Pgxp.CpuTracking){PgxpCpu.Const(1, c.At);}
                                    if(c.S2 != c.At) { c.At = 0x80000000;if(Pgxp.CpuTracking){PgxpCpu.Lui(1, c.At);} }
                                    else { c.At = 0x80000000;if(Pgxp.CpuTracking){PgxpCpu.Lui(1, c.At);} if(c.A1 == c.At) { Bios.Break(c, m); } }
                                    c.A1 = c.LO;if(Pgxp.CpuTracking){PgxpCpu.Mflo(5, c.A1, c.LO);}
                                    // A2 gets the SP+156 argument for CalcFadeVal__Fiii, and A0
                                    // gets the fixed FP value.
                                    c.A2 = p.ReadU32(c.SP + 56);if(Pgxp.CpuTracking){PgxpCpu.Lw(6, c.SP + 56, c.A2);}
                                    c.A0 = c.FP;if(Pgxp.CpuTracking){PgxpCpu.Move(4, 30, c.A0);}
                                    uint temp_80 = c.S4; 
                                    uint temp_81 = c.A3;
                                    // Each quotient is shifted right arithmetically by S4, the
                                    // zero-flag of the SP+156 argument. V1 gets +66 and A1 gets
                                    // +210 before their shift, while A3 is shifted as it is.
                                    c.A3 = (uint)((int)temp_81 >> ((int)temp_80 & 31));if(Pgxp.CpuTracking){PgxpCpu.Sra(7, 7, (int)temp_80 & 31, c.A3, temp_81);}
                                    uint temp_82 = c.V1;c.V1 = c.V1 + 66; if(Pgxp.CpuTracking){PgxpCpu.Addi(3, 3, (short)66, c.V1, temp_82);}
                                    uint temp_83 = c.S4; 
                                    uint temp_84 = c.V1;
                                    c.V1 = (uint)((int)temp_84 >> ((int)temp_83 & 31));if(Pgxp.CpuTracking){PgxpCpu.Sra(3, 3, (int)temp_83 & 31, c.V1, temp_84);}
                                    uint temp_85 = c.A1;c.A1 = c.A1 + 210; if(Pgxp.CpuTracking){PgxpCpu.Addi(5, 5, (short)210, c.A1, temp_85);}
                                    uint temp_86 = c.S4; 
                                    uint temp_87 = c.A1;
                                    c.A1 = (uint)((int)temp_87 >> ((int)temp_86 & 31));if(Pgxp.CpuTracking){PgxpCpu.Sra(5, 5, (int)temp_86 & 31, c.A1, temp_87);}
                                    // The three values are packed into one word with OR. A1 goes
                                    // to bits 16 and up, V1 to bits 8 to 23 (shift left 16,
                                    // arithmetic shift right 8), and A3 is sign-extended from its
                                    // low halfword. Example with shift 0: offset 0 gives 210, 66,
                                    // 0, packed 0x00D24200. An offset equal to the run length
                                    // gives 0, 190, 190, packed 0x0000BEBE.
                                    uint temp_88 = c.A1;c.A1 = c.A1 << 16;if(Pgxp.CpuTracking){PgxpCpu.Sll(5, 5, 16, c.A1, temp_88);}
                                    uint temp_89 = c.V1;c.V1 = c.V1 << 16;if(Pgxp.CpuTracking){PgxpCpu.Sll(3, 3, 16, c.V1, temp_89);}
                                    uint temp_90 = c.V1;c.V1 = (uint)((int)c.V1 >> 8);if(Pgxp.CpuTracking){PgxpCpu.Sra(3, 3, 8, c.V1, temp_90);}
                                    uint temp_91 = c.A1; 
                                    uint temp_92 = c.V1;
                                    c.A1 = temp_91 | temp_92;if(Pgxp.CpuTracking){PgxpCpu.Bitwise(5, 5, 3, c.A1, temp_91, temp_92);}
                                    uint temp_93 = c.A3;c.A3 = c.A3 << 16;if(Pgxp.CpuTracking){PgxpCpu.Sll(7, 7, 16, c.A3, temp_93);}
                                    uint temp_94 = c.A3;c.A3 = (uint)((int)c.A3 >> 16);if(Pgxp.CpuTracking){PgxpCpu.Sra(7, 7, 16, c.A3, temp_94);}
                                    uint temp_95 = c.A1; 
                                    uint temp_96 = c.A3;
                                    c.A1 = temp_95 | temp_96;if(Pgxp.CpuTracking){PgxpCpu.Bitwise(5, 5, 7, c.A1, temp_95, temp_96);}
                                    // Before each call, RA is loaded with a fixed value, and the
                                    // callee gets it through the shared context c.
                                    c.RA = 0x80024f08;if(Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
                                    // CalcFadeVal__Fiii takes A0 = FP, A1 = packed word and A2 =
                                    // the SP+156 argument. Its V0 result becomes the first
                                    // argument of the CalcFadeVal__Fii call that follows.
                                    CalcFadeVal__Fiii(c, m);
                                    c.A0 = c.V0;if(Pgxp.CpuTracking){PgxpCpu.Move(4, 2, c.A0);}
                                }
                            }
                            else
                            {
                                // Rectangles at or past the limit use the constant 0x280000 | 3840
                                // = 0x00280F00 as the first argument instead.
                                c.A0 = 0x280000;if(Pgxp.CpuTracking){PgxpCpu.Lui(4, c.A0);}
                                uint temp_97 = c.A0;c.A0 = c.A0 | 3840; if(Pgxp.CpuTracking){PgxpCpu.Ori(4, 4, (ushort)3840, c.A0, temp_97);}
                            }
                            // Both paths end in CalcFadeVal__Fii with A1 = S6 sign-extended from
                            // 16 bits. Its V0 result is the value stored in the packet.
                            uint temp_98 = c.S6;c.A1 = c.S6 << 16;if(Pgxp.CpuTracking){PgxpCpu.Sll(5, 22, 16, c.A1, temp_98);}
                            uint temp_99 = c.A1;c.A1 = (uint)((int)c.A1 >> 16);if(Pgxp.CpuTracking){PgxpCpu.Sra(5, 5, 16, c.A1, temp_99);}
                            c.RA = 0x80024f2c;if(Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
                            CalcFadeVal__Fii(c, m);
                        }
                        c.A0 = c.S0;if(Pgxp.CpuTracking){PgxpCpu.Move(4, 16, c.A0);}
                        // Offset 4 of the packet receives V0 from whichever path ran, or zero when
                        // SP+152 was set.
                        p.WriteU32(c.S0 + 4, c.V0);if(Pgxp.CpuTracking){PgxpCpu.Sw(2, c.S0 + 4, c.V0);}
                        c.RA = 0x80024f38;if(Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
                        // SetPolyF4, then SetSemiTrans with A1 = 0, run on the packet after all
                        // its fields are written. A0 is reloaded from S0 before each call, since a
                        // call may change A0 while S0 survives it.
                        nfs4_nfs4.SetPolyF4(c, m);
                        c.A0 = c.S0;if(Pgxp.CpuTracking){PgxpCpu.Move(4, 16, c.A0);}
                        c.A1 = 0;if(Pgxp.CpuTracking){PgxpCpu.Move(5, 0, c.A1);}
                        c.RA = 0x80024f44;if(Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
                        nfs4_nfs4.SetSemiTrans(c, m);
                        // The next rectangle starts S7 plus the spacing from SP+24 further on.
                        // Example: S1 = 10, S7 = 8 and spacing 2 give 20.
                        c.T2 = p.ReadU16(c.SP + 24);if(Pgxp.CpuTracking){PgxpCpu.Lh(10, c.SP + 24, c.T2);}
                        uint temp_100 = c.S7; 
                        uint temp_101 = c.T2;
                        c.V0 = temp_100 + temp_101;if(Pgxp.CpuTracking){PgxpCpu.Add(2, 23, 10, c.V0, temp_100, temp_101);}
                        uint temp_102 = c.S1; 
                        uint temp_103 = c.V0;
                        c.V0 = temp_102 + temp_103;if(Pgxp.CpuTracking){PgxpCpu.Add(2, 17, 2, c.V0, temp_102, temp_103);}
                        c.S1 = c.V0;if(Pgxp.CpuTracking){PgxpCpu.Move(17, 2, c.S1);}
                        uint temp_104 = c.V0;c.V0 = c.V0 << 16;if(Pgxp.CpuTracking){PgxpCpu.Sll(2, 2, 16, c.V0, temp_104);}
                        c.T2 = p.ReadU32(c.SP + 48);if(Pgxp.CpuTracking){PgxpCpu.Lw(10, c.SP + 48, c.T2);}
                        // The loop stops when the new S1, as a signed 16-bit value, is no longer
                        // below the end bound kept at SP+48. Example: start 10, T0 = 100, stride
                        // 10 draws at 10, 20, ..., 100, and 110 ends it, ten rectangles in all.
                        uint temp_105 = c.V0;c.V0 = (uint)((int)c.V0 >> 16);if(Pgxp.CpuTracking){PgxpCpu.Sra(2, 2, 16, c.V0, temp_105);}
                        uint temp_106 = c.V0; 
                        uint temp_107 = c.T2;
                        c.V0 = (uint)((int)temp_106 < (int)temp_107 ? 1 : 0);if(Pgxp.CpuTracking){PgxpCpu.Slt(2, 2, 10, c.V0, temp_106, temp_107);}
                        // Leaving the loop goes to the epilogue shared by every path.
                        if(c.V0 == 0) { break; }
                        // The base is restored because the loop head ORs 4 into A1 to reach the
                        // free-pointer word.
                        c.A1 = 0x1f800000;if(Pgxp.CpuTracking){PgxpCpu.Lui(5, c.A1);}
                    }
                }
            }
            else
            {
                // Downward branch: the same scaled position is saved for the per-rectangle test.
                p.WriteU16(c.SP + 32, (ushort)c.A2);if(Pgxp.CpuTracking){PgxpCpu.Sh(6, c.SP + 32, c.A2);}
                uint temp_180 = c.A3;
                uint temp_181 = c.A0;
                // The first rectangle sits at A3 + word(SP+132) - 1, the last unit of the run, and
                // later rectangles step back toward A3. Example: A3 = 10 and length 100 give 109.
                c.V0 = temp_180 + temp_181;if(Pgxp.CpuTracking){PgxpCpu.Add(2, 7, 4, c.V0, temp_180, temp_181);}
                uint temp_182 = c.V0;c.V0 = c.V0 - 1; if(Pgxp.CpuTracking){PgxpCpu.Addi(2, 2, (short)(-1), c.V0, temp_182);}
                c.S1 = c.V0;if(Pgxp.CpuTracking){PgxpCpu.Move(17, 2, c.S1);}
                // Both sides are shifted left 16, so the signed compare sees only their low
                // halfwords. If the first rectangle would lie below A3, the run is empty and
                // nothing is drawn.
                uint temp_183 = c.V0;c.V0 = c.V0 << 16;if(Pgxp.CpuTracking){PgxpCpu.Sll(2, 2, 16, c.V0, temp_183);}
                uint temp_184 = c.A3;c.V1 = c.A3 << 16;if(Pgxp.CpuTracking){PgxpCpu.Sll(3, 7, 16, c.V1, temp_184);}
                uint temp_185 = c.V0; 
                uint temp_186 = c.V1;
                c.V0 = (uint)((int)temp_185 < (int)temp_186 ? 1 : 0);if(Pgxp.CpuTracking){PgxpCpu.Slt(2, 2, 3, c.V0, temp_185, temp_186);}
                if(c.V0 != 0)
                {
                    uint temp_187 = c.V1;c.A0 = (uint)((int)c.V1 >> 16);if(Pgxp.CpuTracking){PgxpCpu.Sra(4, 3, 16, c.A0, temp_187);}
                }
                else
                {
                    uint temp_188 = c.V1;c.A0 = (uint)((int)c.V1 >> 16);if(Pgxp.CpuTracking){PgxpCpu.Sra(4, 3, 16, c.A0, temp_188);}
                    // Loop setup: S4 holds the mask 0x00FFFFFF, S2 the run length, SP+60 the start
                    // (the loop's lower bound), SP+64 the end start + S2, and S5 the SP+156
                    // argument. The shift flag is read back from SP+40 when needed.
                    c.S4 = 0xff0000;if(Pgxp.CpuTracking){PgxpCpu.Lui(20, c.S4);}
                    uint temp_189 = c.S4;c.S4 = c.S4 | 65535; if(Pgxp.CpuTracking){PgxpCpu.Ori(20, 20, (ushort)65535, c.S4, temp_189);}
                    c.S2 = c.T0;if(Pgxp.CpuTracking){PgxpCpu.Move(18, 8, c.S2);}
                    p.WriteU32(c.SP + 60, c.A0);if(Pgxp.CpuTracking){PgxpCpu.Sw(4, c.SP + 60, c.A0);}
                    uint temp_190 = c.A0; 
                    uint temp_191 = c.S2;
                    c.T2 = temp_190 + temp_191;if(Pgxp.CpuTracking){PgxpCpu.Add(10, 4, 18, c.T2, temp_190, temp_191);}
                    c.S5 = c.A1;if(Pgxp.CpuTracking){PgxpCpu.Move(21, 5, c.S5);}
                    p.WriteU32(c.SP + 64, c.T2);if(Pgxp.CpuTracking){PgxpCpu.Sw(10, c.SP + 64, c.T2);}
                    // The body runs at least once, because entry already required the first
                    // rectangle not to be below the start.
                    do
                    {
                        Interrupts.Poll(c, m);
                        // The list splice, free-pointer advance and corner layout below match the
                        // upward loop, with S4 as the 24-bit mask.
                        c.A1 = 0x1f800000;if(Pgxp.CpuTracking){PgxpCpu.Lui(5, c.A1);}
                        uint temp_108 = c.A1;c.A1 = c.A1 | 4; if(Pgxp.CpuTracking){PgxpCpu.Ori(5, 5, (ushort)4, c.A1, temp_108);}
                        c.T2 = 0xff000000;if(Pgxp.CpuTracking){PgxpCpu.Lui(10, c.T2);}
                        c.S0 = p.ReadU32(c.A1);if(Pgxp.CpuTracking){PgxpCpu.Lw(16, c.A1, c.S0);}
                        c.A0 = 0x1f800000;if(Pgxp.CpuTracking){PgxpCpu.Lui(4, c.A0);}
                        c.A0 = p.ReadU32(c.A0);if(Pgxp.CpuTracking){PgxpCpu.Lw(4, c.A0, c.A0);}
                        c.V1 = p.ReadU32(c.S0);if(Pgxp.CpuTracking){PgxpCpu.Lw(3, c.S0, c.V1);}
                        c.V0 = p.ReadU32(c.A0);if(Pgxp.CpuTracking){PgxpCpu.Lw(2, c.A0, c.V0);}
                        uint temp_109 = c.V1;
                        uint temp_110 = c.T2;
                        c.V1 = temp_109 & temp_110;if(Pgxp.CpuTracking){PgxpCpu.Bitwise(3, 3, 10, c.V1, temp_109, temp_110);}
                        uint temp_111 = c.V0; 
                        uint temp_112 = c.S4;
                        c.V0 = temp_111 & temp_112;if(Pgxp.CpuTracking){PgxpCpu.Bitwise(2, 2, 20, c.V0, temp_111, temp_112);}
                        uint temp_113 = c.V1; 
                        uint temp_114 = c.V0;
                        c.V1 = temp_113 | temp_114;if(Pgxp.CpuTracking){PgxpCpu.Bitwise(3, 3, 2, c.V1, temp_113, temp_114);}
                        p.WriteU32(c.S0, c.V1);if(Pgxp.CpuTracking){PgxpCpu.Sw(3, c.S0, c.V1);}
                        c.V1 = p.ReadU32(c.A0);if(Pgxp.CpuTracking){PgxpCpu.Lw(3, c.A0, c.V1);}
                        uint temp_115 = c.S0;
                        c.V0 = temp_115 + 24; if(Pgxp.CpuTracking){PgxpCpu.Addi(2, 16, (short)24, c.V0, temp_115);}
                        p.WriteU32(c.A1, c.V0);if(Pgxp.CpuTracking){PgxpCpu.Sw(2, c.A1, c.V0);}
                        uint temp_116 = c.S0; 
                        uint temp_117 = c.S4;
                        c.V0 = temp_116 & temp_117;if(Pgxp.CpuTracking){PgxpCpu.Bitwise(2, 16, 20, c.V0, temp_116, temp_117);}
                        uint temp_118 = c.V1; 
                        uint temp_119 = c.T2;
                        c.V1 = temp_118 & temp_119;if(Pgxp.CpuTracking){PgxpCpu.Bitwise(3, 3, 10, c.V1, temp_118, temp_119);}
                        uint temp_120 = c.V1; 
                        uint temp_121 = c.V0;
                        c.V1 = temp_120 | temp_121;if(Pgxp.CpuTracking){PgxpCpu.Bitwise(3, 3, 2, c.V1, temp_120, temp_121);}
                        p.WriteU32(c.A0, c.V1);if(Pgxp.CpuTracking){PgxpCpu.Sw(3, c.A0, c.V1);}
                        uint temp_122 = c.S1; 
                        uint temp_123 = c.S7;
                        c.V1 = temp_122 + temp_123;if(Pgxp.CpuTracking){PgxpCpu.Add(3, 17, 23, c.V1, temp_122, temp_123);}
                        p.WriteU16(c.S0 + 8, (ushort)c.S1);if(Pgxp.CpuTracking){PgxpCpu.Sh(17, c.S0 + 8, c.S1);}
                        p.WriteU16(c.S0 + 10, (ushort)c.S3);if(Pgxp.CpuTracking){PgxpCpu.Sh(19, c.S0 + 10, c.S3);}
                        p.WriteU16(c.S0 + 12, (ushort)c.V1);if(Pgxp.CpuTracking){PgxpCpu.Sh(3, c.S0 + 12, c.V1);}
                        p.WriteU16(c.S0 + 14, (ushort)c.S3);if(Pgxp.CpuTracking){PgxpCpu.Sh(19, c.S0 + 14, c.S3);}
                        p.WriteU16(c.S0 + 16, (ushort)c.S1);if(Pgxp.CpuTracking){PgxpCpu.Sh(17, c.S0 + 16, c.S1);}
                        c.T2 = p.ReadU16(c.SP + 16);if(Pgxp.CpuTracking){PgxpCpu.Lh(10, c.SP + 16, c.T2);}
                        p.WriteU16(c.S0 + 20, (ushort)c.V1);if(Pgxp.CpuTracking){PgxpCpu.Sh(3, c.S0 + 20, c.V1);}
                        uint temp_124 = c.S3; 
                        uint temp_125 = c.T2;
                        c.V0 = temp_124 + temp_125;if(Pgxp.CpuTracking){PgxpCpu.Add(2, 19, 10, c.V0, temp_124, temp_125);}
                        p.WriteU16(c.S0 + 18, (ushort)c.V0);if(Pgxp.CpuTracking){PgxpCpu.Sh(2, c.S0 + 18, c.V0);}
                        p.WriteU16(c.S0 + 22, (ushort)c.V0);if(Pgxp.CpuTracking){PgxpCpu.Sh(2, c.S0 + 22, c.V0);}
                        // The SP+152 flag again forces zero into the packet word and skips the
                        // fade calls.
                        c.T2 = p.ReadU32(c.SP + 152);if(Pgxp.CpuTracking){PgxpCpu.Lw(10, c.SP + 152, c.T2);}
                        if(c.T2 != 0)
                        {
                            c.V0 = 0;if(Pgxp.CpuTracking){PgxpCpu.Move(2, 0, c.V0);}
                        }
                        else
                        {
                            c.V0 = 0;if(Pgxp.CpuTracking){PgxpCpu.Move(2, 0, c.V0);}
                            // Here the filled part sits at the end of the run. V1 = S1 as a signed
                            // 16-bit value is compared with end - scaled position. Rectangles
                            // below that limit get 0x00280F00, and the rest go through the fade
                            // path. Example: end 110 and position 30 give limit 80, so S1 = 79
                            // gets the constant and S1 = 80 fades.
                            uint temp_126 = c.S1;c.V0 = c.S1 << 16;if(Pgxp.CpuTracking){PgxpCpu.Sll(2, 17, 16, c.V0, temp_126);}
                            c.T2 = p.ReadU16(c.SP + 32);if(Pgxp.CpuTracking){PgxpCpu.Lh(10, c.SP + 32, c.T2);}
                            uint temp_127 = c.V0;c.V1 = (uint)((int)c.V0 >> 16);if(Pgxp.CpuTracking){PgxpCpu.Sra(3, 2, 16, c.V1, temp_127);}
                            uint temp_128 = c.T2;c.V0 = c.T2 << 16;if(Pgxp.CpuTracking){PgxpCpu.Sll(2, 10, 16, c.V0, temp_128);}
                            c.T2 = p.ReadU32(c.SP + 64);if(Pgxp.CpuTracking){PgxpCpu.Lw(10, c.SP + 64, c.T2);}
                            uint temp_129 = c.V0;c.V0 = (uint)((int)c.V0 >> 16);if(Pgxp.CpuTracking){PgxpCpu.Sra(2, 2, 16, c.V0, temp_129);}
                            uint temp_130 = c.T2; 
                            uint temp_131 = c.V0;
                            c.V0 = temp_130 - temp_131;if(Pgxp.CpuTracking){PgxpCpu.Sub(2, 10, 2, c.V0, temp_130, temp_131);}
                            uint temp_132 = c.V1; 
                            uint temp_133 = c.V0;
                            c.V0 = (uint)((int)temp_132 < (int)temp_133 ? 1 : 0);if(Pgxp.CpuTracking){PgxpCpu.Slt(2, 3, 2, c.V0, temp_132, temp_133);}
                            if(c.V0 != 0)
                            {
                                c.A0 = 0x280000;if(Pgxp.CpuTracking){PgxpCpu.Lui(4, c.A0);}
                                uint temp_168 = c.A0;c.A0 = c.A0 | 3840; if(Pgxp.CpuTracking){PgxpCpu.Ori(4, 4, (ushort)3840, c.A0, temp_168);}
                            }
                            else
                            {
                                c.A0 = 0x280000;if(Pgxp.CpuTracking){PgxpCpu.Lui(4, c.A0);}
                                // A zero SP+156 argument, held in S5, passes FP straight to
                                // CalcFadeVal__Fii without interpolation.
                                if(c.S5 == 0)
                                {
                                    uint temp_192 = c.T2; 
                                    uint temp_193 = c.V1;
                                    c.A0 = temp_192 - temp_193;if(Pgxp.CpuTracking){PgxpCpu.Sub(4, 10, 3, c.A0, temp_192, temp_193);}
                                    c.V0 = c.FP;if(Pgxp.CpuTracking){PgxpCpu.Move(2, 30, c.V0);}
                                    c.A0 = c.V0;if(Pgxp.CpuTracking){PgxpCpu.Move(4, 2, c.A0);}
                                }
                                else
                                {
                                    uint temp_134 = c.T2; 
                                    uint temp_135 = c.V1;
                                    // The offset is measured from the end, A0 = end - S1, so it
                                    // grows as S1 steps down. Example: end 110 and S1 = 109 give
                                    // offset 1. The same 190, 124 and -210 scalings divided by S2
                                    // follow.
                                    c.A0 = temp_134 - temp_135;if(Pgxp.CpuTracking){PgxpCpu.Sub(4, 10, 3, c.A0, temp_134, temp_135);}
                                    uint temp_136 = c.A0;c.A3 = c.A0 << 1;if(Pgxp.CpuTracking){PgxpCpu.Sll(7, 4, 1, c.A3, temp_136);}
                                    uint temp_137 = c.A3; 
                                    uint temp_138 = c.A0;
                                    c.A3 = temp_137 + temp_138;if(Pgxp.CpuTracking){PgxpCpu.Add(7, 7, 4, c.A3, temp_137, temp_138);}
                                    uint temp_139 = c.A3;c.A3 = c.A3 << 5;if(Pgxp.CpuTracking){PgxpCpu.Sll(7, 7, 5, c.A3, temp_139);}
                                    uint temp_140 = c.A3; 
                                    uint temp_141 = c.A0;
                                    c.A3 = temp_140 - temp_141;if(Pgxp.CpuTracking){PgxpCpu.Sub(7, 7, 4, c.A3, temp_140, temp_141);}
                                    uint temp_142 = c.A3;c.A3 = c.A3 << 1;if(Pgxp.CpuTracking){PgxpCpu.Sll(7, 7, 1, c.A3, temp_142);}
                                    uint temp_143 = c.A3; 
                                    uint temp_144 = c.S2;
                                    if(temp_144 != 0) { if((temp_143 == 0x80000000) && (temp_144 == 0xffffffff)) { c.LO = 0x80000000; c.HI = 0; } else { c.LO = (uint)((int)temp_143 / (int)temp_144); c.HI = (uint)((int)temp_143 % (int)temp_144); }}if(Pgxp.CpuTracking){PgxpCpu.Div(7, 18, c.HI, c.LO, temp_143, temp_144, true);}
                                    if (c.S2 == 0) { Bios.Break(c, m); }c.At = 0xffffffff;if(Pgxp.CpuTracking){PgxpCpu.Const(1, c.At);}
                                    if(c.S2 != c.At) { c.At = 0x80000000;if(Pgxp.CpuTracking){PgxpCpu.Lui(1, c.At);} }
                                    else { c.At = 0x80000000;if(Pgxp.CpuTracking){PgxpCpu.Lui(1, c.At);} if(c.A3 == c.At) { Bios.Break(c, m); } }
                                    c.A3 = c.LO;if(Pgxp.CpuTracking){PgxpCpu.Mflo(7, c.A3, c.LO);}
                                    uint temp_145 = c.A0;c.V1 = c.A0 << 5;if(Pgxp.CpuTracking){PgxpCpu.Sll(3, 4, 5, c.V1, temp_145);}
                                    uint temp_146 = c.V1; 
                                    uint temp_147 = c.A0;
                                    c.V1 = temp_146 - temp_147;if(Pgxp.CpuTracking){PgxpCpu.Sub(3, 3, 4, c.V1, temp_146, temp_147);}
                                    uint temp_148 = c.V1;c.V1 = c.V1 << 2;if(Pgxp.CpuTracking){PgxpCpu.Sll(3, 3, 2, c.V1, temp_148);}
                                    uint temp_149 = c.V1; 
                                    uint temp_150 = c.S2;
                                    if(temp_150 != 0) { if((temp_149 == 0x80000000) && (temp_150 == 0xffffffff)) { c.LO = 0x80000000; c.HI = 0; } else { c.LO = (uint)((int)temp_149 / (int)temp_150); c.HI = (uint)((int)temp_149 % (int)temp_150); }}if(Pgxp.CpuTracking){PgxpCpu.Div(3, 18, c.HI, c.LO, temp_149, temp_150, true);}
                                    if (c.S2 == 0) { Bios.Break(c, m); }c.At = 0xffffffff;if(Pgxp.CpuTracking){PgxpCpu.Const(1, c.At);}
                                    if(c.S2 != c.At) { c.At = 0x80000000;if(Pgxp.CpuTracking){PgxpCpu.Lui(1, c.At);} }
                                    else { c.At = 0x80000000;if(Pgxp.CpuTracking){PgxpCpu.Lui(1, c.At);} if(c.V1 == c.At) { Bios.Break(c, m); } }
                                    c.V1 = c.LO;if(Pgxp.CpuTracking){PgxpCpu.Mflo(3, c.V1, c.LO);}
                                    uint temp_194 = c.A0;c.V0 = c.A0 << 3;if(Pgxp.CpuTracking){PgxpCpu.Sll(2, 4, 3, c.V0, temp_194);}
                                    uint temp_195 = c.V0; 
                                    uint temp_196 = c.A0;
                                    c.V0 = temp_195 - temp_196;if(Pgxp.CpuTracking){PgxpCpu.Sub(2, 2, 4, c.V0, temp_195, temp_196);}
                                    uint temp_197 = c.V0;c.A1 = c.V0 << 4;if(Pgxp.CpuTracking){PgxpCpu.Sll(5, 2, 4, c.A1, temp_197);}
                                    uint temp_198 = c.A1; 
                                    uint temp_199 = c.V0;
                                    c.A1 = temp_198 - temp_199;if(Pgxp.CpuTracking){PgxpCpu.Sub(5, 5, 2, c.A1, temp_198, temp_199);}
                                    uint temp_200 = c.A1;c.A1 = c.A1 << 1;if(Pgxp.CpuTracking){PgxpCpu.Sll(5, 5, 1, c.A1, temp_200);}
                                    uint temp_201 = 0;
                                    uint temp_202 = c.A1;
                                    c.A1 = temp_201 - temp_202;if(Pgxp.CpuTracking){PgxpCpu.Sub(5, 0, 5, c.A1, temp_201, temp_202);}
                                    uint temp_203 = c.A1; 
                                    uint temp_204 = c.S2;
                                    if(temp_204 != 0) { if((temp_203 == 0x80000000) && (temp_204 == 0xffffffff)) { c.LO = 0x80000000; c.HI = 0; } else { c.LO = (uint)((int)temp_203 / (int)temp_204); c.HI = (uint)((int)temp_203 % (int)temp_204); }}if(Pgxp.CpuTracking){PgxpCpu.Div(5, 18, c.HI, c.LO, temp_203, temp_204, true);}
                                    if (c.S2 == 0) { Bios.Break(c, m); }c.At = 0xffffffff;if(Pgxp.CpuTracking){PgxpCpu.Const(1, c.At);}
                                    if(c.S2 != c.At) { c.At = 0x80000000;if(Pgxp.CpuTracking){PgxpCpu.Lui(1, c.At);} }
                                    else { c.At = 0x80000000;if(Pgxp.CpuTracking){PgxpCpu.Lui(1, c.At);} if(c.A1 == c.At) { Bios.Break(c, m); } }
                                    c.A1 = c.LO;if(Pgxp.CpuTracking){PgxpCpu.Mflo(5, c.A1, c.LO);}
                                    c.A0 = c.FP;if(Pgxp.CpuTracking){PgxpCpu.Move(4, 30, c.A0);}
                                    // The shift count comes back from SP+40, the zero-flag of the
                                    // SP+156 argument, and A2 gets that argument from S5 for the
                                    // call.
                                    c.T2 = p.ReadU16(c.SP + 40);if(Pgxp.CpuTracking){PgxpCpu.Lh(10, c.SP + 40, c.T2);}
                                    c.A2 = c.S5;if(Pgxp.CpuTracking){PgxpCpu.Move(6, 21, c.A2);}
                                    c.V0 = c.T2;if(Pgxp.CpuTracking){PgxpCpu.Move(2, 10, c.V0);}
                                    uint temp_151 = c.V0; 
                                    uint temp_152 = c.A3;
                                    c.A3 = (uint)((int)temp_152 >> ((int)temp_151 & 31));if(Pgxp.CpuTracking){PgxpCpu.Sra(7, 7, (int)temp_151 & 31, c.A3, temp_152);}
                                    uint temp_153 = c.V1;c.V1 = c.V1 + 66; if(Pgxp.CpuTracking){PgxpCpu.Addi(3, 3, (short)66, c.V1, temp_153);}
                                    uint temp_154 = c.V0; 
                                    uint temp_155 = c.V1;
                                    c.V1 = (uint)((int)temp_155 >> ((int)temp_154 & 31));if(Pgxp.CpuTracking){PgxpCpu.Sra(3, 3, (int)temp_154 & 31, c.V1, temp_155);}
                                    uint temp_156 = c.A1;c.A1 = c.A1 + 210; if(Pgxp.CpuTracking){PgxpCpu.Addi(5, 5, (short)210, c.A1, temp_156);}
                                    uint temp_157 = c.V0; 
                                    uint temp_158 = c.A1;
                                    c.A1 = (uint)((int)temp_158 >> ((int)temp_157 & 31));if(Pgxp.CpuTracking){PgxpCpu.Sra(5, 5, (int)temp_157 & 31, c.A1, temp_158);}
                                    // Packing matches the upward branch: A1 in bits 16 and up, V1
                                    // in bits 8 to 23, and A3 from its sign-extended low halfword.
                                    uint temp_159 = c.A1;c.A1 = c.A1 << 16;if(Pgxp.CpuTracking){PgxpCpu.Sll(5, 5, 16, c.A1, temp_159);}
                                    uint temp_160 = c.V1;c.V1 = c.V1 << 16;if(Pgxp.CpuTracking){PgxpCpu.Sll(3, 3, 16, c.V1, temp_160);}
                                    uint temp_161 = c.V1;c.V1 = (uint)((int)c.V1 >> 8);if(Pgxp.CpuTracking){PgxpCpu.Sra(3, 3, 8, c.V1, temp_161);}
                                    uint temp_162 = c.A1; 
                                    uint temp_163 = c.V1;
                                    c.A1 = temp_162 | temp_163;if(Pgxp.CpuTracking){PgxpCpu.Bitwise(5, 5, 3, c.A1, temp_162, temp_163);}
                                    uint temp_164 = c.A3;c.A3 = c.A3 << 16;if(Pgxp.CpuTracking){PgxpCpu.Sll(7, 7, 16, c.A3, temp_164);}
                                    uint temp_165 = c.A3;c.A3 = (uint)((int)c.A3 >> 16);if(Pgxp.CpuTracking){PgxpCpu.Sra(7, 7, 16, c.A3, temp_165);}
                                    uint temp_166 = c.A1; 
                                    uint temp_167 = c.A3;
                                    c.A1 = temp_166 | temp_167;if(Pgxp.CpuTracking){PgxpCpu.Bitwise(5, 5, 7, c.A1, temp_166, temp_167);}
                                    c.RA = 0x8002516c;if(Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
                                    // Called with A0 = FP, A1 = packed word and A2 = the SP+156
                                    // argument. Its result feeds CalcFadeVal__Fii as the first
                                    // argument.
                                    CalcFadeVal__Fiii(c, m);
                                    c.A0 = c.V0;if(Pgxp.CpuTracking){PgxpCpu.Move(4, 2, c.A0);}
                                }
                            }
                            // As in the upward loop, S6 sign-extended is the second argument of
                            // CalcFadeVal__Fii.
                            uint temp_169 = c.S6;c.A1 = c.S6 << 16;if(Pgxp.CpuTracking){PgxpCpu.Sll(5, 22, 16, c.A1, temp_169);}
                            uint temp_170 = c.A1;c.A1 = (uint)((int)c.A1 >> 16);if(Pgxp.CpuTracking){PgxpCpu.Sra(5, 5, 16, c.A1, temp_170);}
                            c.RA = 0x80025190;if(Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
                            CalcFadeVal__Fii(c, m);
                        }
                        c.A0 = c.S0;if(Pgxp.CpuTracking){PgxpCpu.Move(4, 16, c.A0);}
                        // The result of whichever path ran, or zero, is stored at offset 4 of the
                        // packet before the two setup calls.
                        p.WriteU32(c.S0 + 4, c.V0);if(Pgxp.CpuTracking){PgxpCpu.Sw(2, c.S0 + 4, c.V0);}
                        c.RA = 0x8002519c;if(Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
                        // SetPolyF4, then SetSemiTrans with A1 = 0, each receive the packet
                        // address reloaded from S0.
                        nfs4_nfs4.SetPolyF4(c, m);
                        c.A0 = c.S0;if(Pgxp.CpuTracking){PgxpCpu.Move(4, 16, c.A0);}
                        c.A1 = 0;if(Pgxp.CpuTracking){PgxpCpu.Move(5, 0, c.A1);}
                        c.RA = 0x800251a8;if(Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
                        nfs4_nfs4.SetSemiTrans(c, m);
                        c.T2 = p.ReadU16(c.SP + 24);if(Pgxp.CpuTracking){PgxpCpu.Lh(10, c.SP + 24, c.T2);}
                        uint temp_171 = c.S7; 
                        uint temp_172 = c.T2;
                        c.V0 = temp_171 + temp_172;if(Pgxp.CpuTracking){PgxpCpu.Add(2, 23, 10, c.V0, temp_171, temp_172);}
                        uint temp_173 = c.S1; 
                        uint temp_174 = c.V0;
                        // S1 moves back by S7 plus the spacing at SP+24. Example: 109 with stride
                        // 10 gives 99.
                        c.V0 = temp_173 - temp_174;if(Pgxp.CpuTracking){PgxpCpu.Sub(2, 17, 2, c.V0, temp_173, temp_174);}
                        c.S1 = c.V0;if(Pgxp.CpuTracking){PgxpCpu.Move(17, 2, c.S1);}
                        uint temp_175 = c.V0;c.V0 = c.V0 << 16;if(Pgxp.CpuTracking){PgxpCpu.Sll(2, 2, 16, c.V0, temp_175);}
                        c.T2 = p.ReadU32(c.SP + 60);if(Pgxp.CpuTracking){PgxpCpu.Lw(10, c.SP + 60, c.T2);}
                        uint temp_176 = c.V0;c.V0 = (uint)((int)c.V0 >> 16);if(Pgxp.CpuTracking){PgxpCpu.Sra(2, 2, 16, c.V0, temp_176);}
                        uint temp_177 = c.V0; 
                        uint temp_178 = c.T2;
                        // The loop repeats while the new S1, as a signed 16-bit value, is not
                        // below the start at SP+60. Example: start 10, first 109, stride 10 draws
                        // at 109, 99, ..., 19, and 9 ends it, ten rectangles.
                        c.V0 = (uint)((int)temp_177 < (int)temp_178 ? 1 : 0);if(Pgxp.CpuTracking){PgxpCpu.Slt(2, 2, 10, c.V0, temp_177, temp_178);}
                    }
                    while(c.V0 == 0);
                }
            }
            // Epilogue shared by all paths: RA, FP and S0 to S7 come back from the same slots they
            // were saved to.
            c.RA = p.ReadU32(c.SP + 108);if(Pgxp.CpuTracking){PgxpCpu.Lw(31, c.SP + 108, c.RA);}
            c.FP = p.ReadU32(c.SP + 104);if(Pgxp.CpuTracking){PgxpCpu.Lw(30, c.SP + 104, c.FP);}
            c.S7 = p.ReadU32(c.SP + 100);if(Pgxp.CpuTracking){PgxpCpu.Lw(23, c.SP + 100, c.S7);}
            c.S6 = p.ReadU32(c.SP + 96);if(Pgxp.CpuTracking){PgxpCpu.Lw(22, c.SP + 96, c.S6);}
            c.S5 = p.ReadU32(c.SP + 92);if(Pgxp.CpuTracking){PgxpCpu.Lw(21, c.SP + 92, c.S5);}
            c.S4 = p.ReadU32(c.SP + 88);if(Pgxp.CpuTracking){PgxpCpu.Lw(20, c.SP + 88, c.S4);}
            c.S3 = p.ReadU32(c.SP + 84);if(Pgxp.CpuTracking){PgxpCpu.Lw(19, c.SP + 84, c.S3);}
            c.S2 = p.ReadU32(c.SP + 80);if(Pgxp.CpuTracking){PgxpCpu.Lw(18, c.SP + 80, c.S2);}
            c.S1 = p.ReadU32(c.SP + 76);if(Pgxp.CpuTracking){PgxpCpu.Lw(17, c.SP + 76, c.S1);}
            c.S0 = p.ReadU32(c.SP + 72);if(Pgxp.CpuTracking){PgxpCpu.Lw(16, c.SP + 72, c.S0);}
            // SP is raised last, because every restore above addresses its slot relative to the
            // lowered SP.
            uint temp_179 = c.SP;c.SP = c.SP + 112;if(Pgxp.CpuTracking){PgxpCpu.Addi(29, 29, (short)112, c.SP, temp_179);}
            return;
        }
    }
}
