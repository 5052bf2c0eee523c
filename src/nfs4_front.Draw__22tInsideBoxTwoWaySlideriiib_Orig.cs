/*
 * Draws a two-way slider widget. The object's address arrives in A0, a screen x and y in A1 and
 * A2, and a size in A3, with the MIPS routine run on a CpuContext register file and PSMemory. It
 * runs Calibrate first when a flag is set, stores x and y into the object at offsets 32 and 34,
 * then gets two fade colours and a text fade from CalcFadeVal and CalcTextFadeUnselToSel. Those
 * values feed five PSXDrawSquare calls, one FETextRender_FullTextRGB call on the result of
 * TextSys_Word, and two DrawSlider calls, each preceded by an indirect call through the pointer at
 * object offset 28. Arguments past the fourth go through the 88-byte frame at SP+16 upward, and
 * S0–S6 and RA are saved at SP+56..84 and restored before return; each instruction is mirrored to
 * PgxpCpu when Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Register convention: A0 is the object, A1 x, A2 y, A3 a size, and V0 carries each
        /// callee's result back. Object fields are re-read from memory before each use, so a callee
        /// that writes offsets 8, 28, 32, 34 or 38 changes what later steps draw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Draw__22tInsideBoxTwoWaySlideriiib_Orig(CpuContext c, IMemory m)
        {
            // The explicit cast throws InvalidCastException unless m is a PSMemory.
            var x = (PSMemory)m;
            // Reserves 88 bytes. SP+16..48 hold outgoing stack arguments and SP+56..84 hold saved
            // registers, and the same amount is added back at the end.
            var t0 = c.SP; c.SP = (uint)(c.SP - 88u); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-88), c.SP, t0);
            x.WriteU32((uint)(c.SP + 80u), c.S6); if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 80u, c.S6);
            // The incoming arguments move into callee-saved registers (S6 object, S0 x, S1 y, S2
            // size) so they survive the calls below. Each register is stored to the frame before
            // it is overwritten.
            c.S6 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(22, 4, c.S6);
            x.WriteU32((uint)(c.SP + 56u), c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 56u, c.S0);
            c.S0 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            x.WriteU32((uint)(c.SP + 60u), c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 60u, c.S1);
            c.S1 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 6, c.S1);
            x.WriteU32((uint)(c.SP + 84u), c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 84u, c.RA);
            x.WriteU32((uint)(c.SP + 76u), c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 76u, c.S5);
            x.WriteU32((uint)(c.SP + 72u), c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 72u, c.S4);
            x.WriteU32((uint)(c.SP + 68u), c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 68u, c.S3);
            x.WriteU32((uint)(c.SP + 64u), c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 64u, c.S2);
            // The word at object offset 44 acts as a flag, and Calibrate runs only when it is
            // nonzero. A3 is copied into S2 before the call, so Calibrate may clobber A3 without
            // losing the size.
            c.V0 = x.ReadU32((uint)(c.S6 + 44u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 44u, c.V0);
            c.S2 = c.A3; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 7, c.S2);
            if (c.V0 != 0u)
            {
                // RA is set to the address a MIPS jump-and-link would store, so callees that save
                // or inspect RA see the expected value.
                c.RA = 0x8001F748; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Calibrate__22tInsideBoxTwoWaySlider(c, m);
            }
            // Arguments for the first CalcFadeVal are two constant words and the sign-extended
            // halfword at object offset 8. The second call differs only in its second constant.
            c.A0 = 0x00550000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            var t1 = c.A0; c.A0 = (uint)(c.A0 | 0x1E00u); if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)0x1E00u, c.A0, t1);
            c.A1 = 0x00C80000; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            var t2 = c.A1; c.A1 = (uint)(c.A1 | 0x3C1Eu); if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, (ushort)0x3C1Eu, c.A1, t2);
            // Casting ReadU16 to short and then to uint gives a sign-extending halfword load:
            // 0xFFFE becomes 0xFFFFFFFE (-2).
            c.A2 = (uint)(short)x.ReadU16((uint)(c.S6 + 8u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S6 + 8u, c.A2);
            // The arithmetic shift halves the size, rounding toward negative infinity: 100 gives
            // 50, and -5 gives -3.
            var t3 = c.S2; c.S2 = (uint)((int)c.S2 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 18, 1, c.S2, t3);
            // x and y are truncated to 16 bits and stored in the object. Every later draw reads
            // them back from offsets 32 and 34, not from registers.
            x.WriteU16((uint)(c.S6 + 32u), (ushort)c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.S6 + 32u, c.S0);
            x.WriteU16((uint)(c.S6 + 34u), (ushort)c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.S6 + 34u, c.S1);
            c.RA = 0x8001F76C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CalcFadeVal__Fiii(c, m);
            c.A0 = 0x00550000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            var t4 = c.A0; c.A0 = (uint)(c.A0 | 0x1E00u); if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)0x1E00u, c.A0, t4);
            c.A1 = (uint)(0u | 0XBEBE); if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, (ushort)0xBEBE, c.A1, 0u);
            c.A2 = (uint)(short)x.ReadU16((uint)(c.S6 + 8u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S6 + 8u, c.A2);
            // The first fade result is kept in S0 before the second call overwrites V0. It becomes
            // the first argument of the first four squares.
            c.S0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 0x8001F784; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CalcFadeVal__Fiii(c, m);
            // Text fade query with arguments 6, the halfword at offset 8 and 0. Its result, kept
            // in S5, feeds the text render.
            c.A0 = 0x00000006; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A2 = 0x00000000; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.A1 = (uint)(short)x.ReadU16((uint)(c.S6 + 8u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S6 + 8u, c.A1);
            c.S4 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(20, 2, c.S4);
            c.RA = 0x8001F798; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CalcTextFadeUnselToSel__F13tMenuTextTypess(c, m);
            c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            // S1 = size/2 - 4 is used by the squares and by the right slider's x; with A3 = 100,
            // S2 is 50 and S1 is 46. S3 = 1 is the squares' fifth argument and later an x offset
            // and a slider argument.
            var t5 = c.S2; c.S1 = c.S2 - 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 18, (short)(-4), c.S1, t5);
            c.A3 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 17, c.A3);
            c.S3 = 0x00000001; if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
            c.A1 = (uint)(short)x.ReadU16((uint)(c.S6 + 32u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S6 + 32u, c.A1);
            c.A2 = (uint)(short)x.ReadU16((uint)(c.S6 + 34u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S6 + 34u, c.A2);
            c.S5 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(21, 2, c.S5);
            // PSXDrawSquare's fifth argument goes on the stack at SP+16, because the first four
            // occupy A0–A3.
            x.WriteU32((uint)(c.SP + 16u), c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 16u, c.S3);
            c.RA = 0x8001F7BC; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // First square at (x, y), with S1 and 1 as its last two arguments.
            PSXDrawSquare__Fiiiii(c, m);
            c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = (uint)(short)x.ReadU16((uint)(c.S6 + 32u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S6 + 32u, c.A1);
            c.A2 = (uint)(short)x.ReadU16((uint)(c.S6 + 34u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S6 + 34u, c.A2);
            c.A3 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 17, c.A3);
            x.WriteU32((uint)(c.SP + 16u), c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 16u, c.S3);
            // The second square is shifted right by S1+8: with x = 20 and S1 = 46 it starts at 74.
            var t6 = c.A1; var t7 = c.S1; c.A1 = t6 + t7; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 17, c.A1, t6, t7);
            var t8 = c.A1; c.A1 = c.A1 + 8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 8, c.A1, t8);
            c.RA = 0x8001F7DC; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            PSXDrawSquare__Fiiiii(c, m);
            c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = (uint)(short)x.ReadU16((uint)(c.S6 + 32u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S6 + 32u, c.A1);
            c.A2 = (uint)(short)x.ReadU16((uint)(c.S6 + 34u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S6 + 34u, c.A2);
            c.A3 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 17, c.A3);
            x.WriteU32((uint)(c.SP + 16u), c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 16u, c.S3);
            // The third square keeps the stored x and moves down 8.
            var t9 = c.A2; c.A2 = c.A2 + 8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 8, c.A2, t9);
            c.RA = 0x8001F7F8; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            PSXDrawSquare__Fiiiii(c, m);
            c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = (uint)(short)x.ReadU16((uint)(c.S6 + 32u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S6 + 32u, c.A1);
            c.A2 = (uint)(short)x.ReadU16((uint)(c.S6 + 34u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S6 + 34u, c.A2);
            c.A3 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 17, c.A3);
            x.WriteU32((uint)(c.SP + 16u), c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 16u, c.S3);
            // The fourth square combines both offsets: x+S1+9 and y+8, so (75, y+8) for x = 20, S1
            // = 46.
            var t10 = c.A1; var t11 = c.S1; c.A1 = t10 + t11; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 17, c.A1, t10, t11);
            var t12 = c.A1; c.A1 = c.A1 + 9u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 9, c.A1, t12);
            var t13 = c.A2; c.A2 = c.A2 + 8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 8, c.A2, t13);
            c.RA = 0x8001F81C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            PSXDrawSquare__Fiiiii(c, m);
            // The fifth square takes its first argument from the second fade result in S4, sits at
            // x+S1+3 (69 for x = 20, S1 = 46), and has fixed last arguments 2 and 9.
            c.A0 = c.S4; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
            c.A3 = 0x00000002; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.A1 = (uint)(short)x.ReadU16((uint)(c.S6 + 32u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S6 + 32u, c.A1);
            c.A2 = (uint)(short)x.ReadU16((uint)(c.S6 + 34u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S6 + 34u, c.A2);
            c.V0 = 0x00000009; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            x.WriteU32((uint)(c.SP + 16u), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            var t14 = c.A1; var t15 = c.S1; c.A1 = t14 + t15; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 17, c.A1, t14, t15);
            var t16 = c.A1; c.A1 = c.A1 + 3u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 3, c.A1, t16);
            c.RA = 0x8001F840; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            PSXDrawSquare__Fiiiii(c, m);
            // TextSys_Word receives the word at object offset 4, and its result becomes the text
            // render's first argument. S2 is lowered here to size/2 - 8 (42 for A3 = 100) for use
            // as a slider argument.
            c.A0 = x.ReadU32((uint)(c.S6 + 4u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S6 + 4u, c.A0);
            var t17 = c.S2; c.S2 = c.S2 - 8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)(-8), c.S2, t17);
            c.RA = 0x8001F84C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.TextSys_Word__Fi(c, m);
            c.A0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            // These loads are unsigned, but the shift-left-16 and arithmetic-shift-right-16 pairs
            // below sign-extend the sums to 16 bits. The text lands at (x+4, y+10), and x = 32766
            // would wrap to -32766.
            c.A1 = x.ReadU16((uint)(c.S6 + 32u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S6 + 32u, c.A1);
            c.A2 = x.ReadU16((uint)(c.S6 + 34u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S6 + 34u, c.A2);
            c.A3 = c.S5; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 21, c.A3);
            // The text render's fifth and sixth arguments, on the stack, are both zero.
            x.WriteU32((uint)(c.SP + 16u), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
            x.WriteU32((uint)(c.SP + 20u), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20u, 0u);
            var t18 = c.A1; c.A1 = c.A1 + 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, t18);
            var t19 = c.A1; c.A1 = c.A1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, t19);
            var t20 = c.A1; c.A1 = (uint)((int)c.A1 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, t20);
            var t21 = c.A2; c.A2 = c.A2 + 10u; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 10, c.A2, t21);
            var t22 = c.A2; c.A2 = c.A2 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 16, c.A2, t22);
            var t23 = c.A2; c.A2 = (uint)((int)c.A2 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 16, c.A2, t23);
            c.RA = 0x8001F880; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FETextRender_FullTextRGB__FPcssics(c, m);
            // Indirect call: the word at object offset 28 is a pointer whose word at 12 points to
            // a table. The signed halfword at table offset 16 is added to the pointer to form A0,
            // and the word at 20 is the target that Dispatcher.Call resolves; A1 is -1.
            c.V1 = x.ReadU32((uint)(c.S6 + 28u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S6 + 28u, c.V1);
            c.V0 = x.ReadU32((uint)(c.V1 + 12u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 12u, c.V0);
            c.A1 = 0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A0 = (uint)(short)x.ReadU16((uint)(c.V0 + 16u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 16u, c.A0);
            c.V0 = x.ReadU32((uint)(c.V0 + 20u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20u, c.V0);
            var t24 = c.V1; var t25 = c.A0; c.A0 = t24 + t25; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, t24, t25);
            c.RA = 0x8001F8A4;
            Dispatcher.Call(c, m, c.V0);
            // Only the low byte of the returned value is kept, and it becomes DrawSlider's first
            // argument.
            var t26 = c.V0; c.A0 = (uint)((int)c.V0 & 0xFF); if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 2, (ushort)0xFFu, c.A0, t26);
            // S2 (size/2 - 8) is sign-extended from 16 bits once, and the second slider reuses it.
            var t27 = c.S2; c.S2 = (uint)((int)c.S2 << 16); if (Pgxp.CpuTracking) PgxpCpu.Sll(18, 18, 16, c.S2, t27);
            var t28 = c.S2; c.S2 = (uint)((int)c.S2 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 18, 16, c.S2, t28);
            // S0's fade colour was last used by the fourth square, so S0 is reused as the constant
            // 4 stored at SP+28 and SP+32 for both sliders.
            c.S0 = 0x00000004; if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            c.A3 = x.ReadU16((uint)(c.S6 + 32u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S6 + 32u, c.A3);
            c.V0 = x.ReadU16((uint)(c.S6 + 34u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S6 + 34u, c.V0);
            c.V1 = x.ReadU32((uint)(c.S6 + 28u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S6 + 28u, c.V1);
            // The left slider's x is x+1 (S3), sign-extended to 16 bits below. Its A1 and A2 are
            // bytes 8 and 9 of the object at offset 28.
            var t29 = c.A3; var t30 = c.S3; c.A3 = t29 + t30; if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 19, c.A3, t29, t30);
            var t31 = c.V0; c.V0 = c.V0 + 2u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 2, c.V0, t31);
            var t32 = c.V0; c.V0 = c.V0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, t32);
            // These byte loads mark A1 and A2 as untracked in PGXP instead of recording a value.
            c.A1 = x.ReadU8((uint)(c.V1 + 8u)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
            c.A2 = x.ReadU8((uint)(c.V1 + 9u)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            var t33 = c.V0; c.V0 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, t33);
            // Left slider stack arguments at SP+16..48 are y+2, size/2-8, the signed halfword at
            // offset 38, 4, 4, 1, 0, the halfword at offset 8, and 0.
            x.WriteU32((uint)(c.SP + 16u), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            x.WriteU32((uint)(c.SP + 20u), c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 20u, c.S2);
            c.V0 = (uint)(short)x.ReadU16((uint)(c.S6 + 38u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S6 + 38u, c.V0);
            var t34 = c.A3; c.A3 = (uint)((int)c.A3 << 16); if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 16, c.A3, t34);
            x.WriteU32((uint)(c.SP + 28u), c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 28u, c.S0);
            x.WriteU32((uint)(c.SP + 32u), c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32u, c.S0);
            x.WriteU32((uint)(c.SP + 36u), c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36u, c.S3);
            x.WriteU32((uint)(c.SP + 40u), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 40u, 0u);
            x.WriteU32((uint)(c.SP + 24u), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
            c.V0 = (uint)(short)x.ReadU16((uint)(c.S6 + 8u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S6 + 8u, c.V0);
            var t35 = c.A3; c.A3 = (uint)((int)c.A3 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 16, c.A3, t35);
            x.WriteU32((uint)(c.SP + 48u), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 48u, 0u);
            x.WriteU32((uint)(c.SP + 44u), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 44u, c.V0);
            c.RA = 0x8001F910; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // DrawSlider takes thirteen arguments: four in A0–A3 and nine at SP+16..48.
            DrawSlider__FsssssssssbT9ss(c, m);
            // The indirect call is repeated before the second slider, so its result is fetched
            // fresh and not reused from the first.
            c.V1 = x.ReadU32((uint)(c.S6 + 28u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S6 + 28u, c.V1);
            c.V0 = x.ReadU32((uint)(c.V1 + 12u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 12u, c.V0);
            c.A1 = 0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A0 = (uint)(short)x.ReadU16((uint)(c.V0 + 16u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 16u, c.A0);
            c.V0 = x.ReadU32((uint)(c.V0 + 20u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20u, c.V0);
            var t36 = c.V1; var t37 = c.A0; c.A0 = t36 + t37; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, t36, t37);
            c.RA = 0x8001F934;
            Dispatcher.Call(c, m, c.V0);
            var t38 = c.V0; c.A0 = (uint)((int)c.V0 & 0xFF); if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 2, (ushort)0xFFu, c.A0, t38);
            c.V1 = x.ReadU16((uint)(c.S6 + 34u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S6 + 34u, c.V1);
            c.V0 = x.ReadU32((uint)(c.S6 + 28u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 28u, c.V0);
            // The right slider's x is x + S1 + 10, which is x + size/2 + 6; with x = 20 and A3 =
            // 100 it is 76. Its stack arguments match the left slider's except SP+36, which is 0
            // here instead of 1.
            c.A3 = x.ReadU16((uint)(c.S6 + 32u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S6 + 32u, c.A3);
            var t39 = c.V1; c.V1 = c.V1 + 2u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 2, c.V1, t39);
            var t40 = c.V1; c.V1 = c.V1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, t40);
            var t41 = c.V1; c.V1 = (uint)((int)c.V1 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, t41);
            var t42 = c.A3; var t43 = c.S1; c.A3 = t42 + t43; if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 17, c.A3, t42, t43);
            c.A1 = x.ReadU8((uint)(c.V0 + 8u)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
            c.A2 = x.ReadU8((uint)(c.V0 + 9u)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            var t44 = c.A3; c.A3 = c.A3 + 10u; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 10, c.A3, t44);
            x.WriteU32((uint)(c.SP + 16u), c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16u, c.V1);
            x.WriteU32((uint)(c.SP + 20u), c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 20u, c.S2);
            c.V0 = (uint)(short)x.ReadU16((uint)(c.S6 + 38u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S6 + 38u, c.V0);
            var t45 = c.A3; c.A3 = (uint)((int)c.A3 << 16); if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 16, c.A3, t45);
            x.WriteU32((uint)(c.SP + 28u), c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 28u, c.S0);
            x.WriteU32((uint)(c.SP + 32u), c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32u, c.S0);
            x.WriteU32((uint)(c.SP + 36u), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 36u, 0u);
            x.WriteU32((uint)(c.SP + 40u), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 40u, 0u);
            x.WriteU32((uint)(c.SP + 24u), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
            c.V0 = (uint)(short)x.ReadU16((uint)(c.S6 + 8u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S6 + 8u, c.V0);
            var t46 = c.A3; c.A3 = (uint)((int)c.A3 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 16, c.A3, t46);
            x.WriteU32((uint)(c.SP + 48u), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 48u, 0u);
            x.WriteU32((uint)(c.SP + 44u), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 44u, c.V0);
            c.RA = 0x8001F998; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            DrawSlider__FsssssssssbT9ss(c, m);
            // The epilogue restores RA and S0–S6 from the frame and releases the 88 bytes, leaving
            // the caller's callee-saved registers as they were.
            c.RA = x.ReadU32((uint)(c.SP + 84u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 84u, c.RA);
            c.S6 = x.ReadU32((uint)(c.SP + 80u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 80u, c.S6);
            c.S5 = x.ReadU32((uint)(c.SP + 76u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 76u, c.S5);
            c.S4 = x.ReadU32((uint)(c.SP + 72u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 72u, c.S4);
            c.S3 = x.ReadU32((uint)(c.SP + 68u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 68u, c.S3);
            c.S2 = x.ReadU32((uint)(c.SP + 64u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 64u, c.S2);
            c.S1 = x.ReadU32((uint)(c.SP + 60u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 60u, c.S1);
            c.S0 = x.ReadU32((uint)(c.SP + 56u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 56u, c.S0);
            var t47 = c.SP; c.SP = (uint)(c.SP + 88u); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)88, c.SP, t47);
        }
    }
}
