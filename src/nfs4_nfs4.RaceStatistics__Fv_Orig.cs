/*
 * Computes a layout from guest globals and emits it through the Font_, TextSys_, Hud_ and sprintf
 * routines, with each statement applying one MIPS instruction to the CpuContext registers or to
 * PSMemory. Nothing is passed in. The inputs are N at 0x80140000 - 9484, the words at G =
 * 0x80110000 + 17572 and G + 4 (called M here), the word at G + 184, L at GP + 5184, and two
 * per-row pointer tables. A 176-byte frame holds the saved registers, halfword locals and a
 * sprintf buffer at sp+32. Heading text and one or two Hud_FBuildF4__FiiiiiUlcc calls come first,
 * then a loop over N rows with an inner loop over M sub-lines, then two closing calls that reuse
 * the saved halfwords.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// The method reads no argument registers, because a0–a3 are each written before they are
        /// first read. It keeps s0–s7, fp and ra as it found them by saving them at sp+136..172 and
        /// reloading them at the end, and it puts c.SP back to its entry value. v0, v1, a0–a3, t0,
        /// t1, LO and HI come back holding whatever the last steps produced. Values held in
        /// s-registers across the many calls depend on the MIPS o32 rule that callees keep s0–s7
        /// and fp intact.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RaceStatistics__Fv_Orig(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException unless m is a PSMemory. Memory access below
            // goes through b, while every callee is handed the same object as m. The sprintf
            // buffer and the outgoing stack arguments written here are therefore in the memory the
            // callees are given.
            PSMemory b = (PSMemory)m;
            // Opens the 176-byte frame; l000585b0_sp keeps the entry SP only so that the tracker
            // can be handed both values. In the frame, sp+16..28 hold the fifth to eighth
            // arguments of Hud_FBuildF4__FiiiiiUlcc, because o32 passes only the first four in
            // a0–a3. sp+32..71 is the text buffer handed to sprintf, func_800D9938 and
            // Font_TextXY__FPcii. sp+72..128 hold locals, and sp+136..172 hold s0–s7, fp and ra in
            // that order.
            uint l000585b0_sp = c.SP;
            c.SP -= 176u;
            // Each PgxpCpu line repeats the step just done. It names MIPS registers by number (29
            // sp, 9 t1, 31 ra, 2 v0, 4–7 a0–a3, 16–23 s0–s7, 30 fp) and passes the new value plus
            // the operand values taken before the write. These lines run only while
            // Pgxp.CpuTracking is set, and none of the C# arithmetic reads anything back from
            // them. The l…_lhs, _rhs and _upper copies exist to hand over pre-write operands when
            // a register is its own source.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-176), c.SP, l000585b0_sp); }
            // $t1 = 0x80110000
            c.T1 = 2148597760u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(9, (uint)c.T1); }
            // G = 0x80110000 + 17572 = 0x801144A4 is built in t1 with a lui/addiu pair. The word
            // at G is compared with 1 at four places in this method. The word at G + 4 (M) sizes
            // the height h and the inner sub-line loop. Later fp itself is set to G, so that fp +
            // 4 and fp + 184 reach these words.
            uint l000585b8_upper = c.T1;
            // $t1 = $t1 + 17572
            c.T1 = c.T1 + 17572u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(9, 9, (short)17572, c.T1, l000585b8_upper); }
            // $a1 = 150
            c.A1 = 150u;
            // a1 = 150 is used only as the multiplier for N. LO becomes 150N, the total span
            // passed to later calls, while 75N (half of it) is subtracted from 160 to get s4. The
            // values therefore run from 160 - 75N to 160 + 75N. Each row advances by 150, which
            // matches the += 150 steps of s5 and s6 at the end of every row.
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            // sw $s7, 164($sp)
            b.WriteU32((c.SP + 164u), c.S7);
            // Callee-saved registers go to the frame before they are reused. s7 is stored here and
            // s2 a few lines below, each just before it is given a new value (160 and 1). Moving
            // either constant load above its store would lose the caller's value, and the epilogue
            // would restore the wrong value. The epilogue reloads each register from the same
            // offset used here.
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(23, c.SP + 164u, c.S7); }
            // $s7 = 160
            c.S7 = 160u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(23, c.S7); }
            // sw $s2, 144($sp)
            b.WriteU32((c.SP + 144u), c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 144u, c.S2); }
            // $s2 = 1
            c.S2 = 1u;
            // s2 = 1 is the comparison constant for the tests of M and of the word at G that come
            // next. It is also the fifth argument of the first Hud_FBuildF4__FiiiiiUlcc call. The
            // row loop overwrites s2 with a per-row value, which is why the later tests against 1
            // load it into t1 instead.
            if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }
            // sw $ra, 172($sp)
            b.WriteU32((c.SP + 172u), c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 172u, c.RA); }
            // sw $fp, 168($sp)
            b.WriteU32((c.SP + 168u), c.FP);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(30, c.SP + 168u, c.FP); }
            // sw $s6, 160($sp)
            b.WriteU32((c.SP + 160u), c.S6);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 160u, c.S6); }
            // sw $s5, 156($sp)
            b.WriteU32((c.SP + 156u), c.S5);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 156u, c.S5); }
            // sw $s4, 152($sp)
            b.WriteU32((c.SP + 152u), c.S4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 152u, c.S4); }
            // sw $s3, 148($sp)
            b.WriteU32((c.SP + 148u), c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 148u, c.S3); }
            // sw $s1, 140($sp)
            b.WriteU32((c.SP + 140u), c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 140u, c.S1); }
            // sw $s0, 136($sp)
            b.WriteU32((c.SP + 136u), c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 136u, c.S0); }
            // $a2 = lw($t1 + 4)
            c.A2 = b.ReadU32((c.T1 + 4u));
            // a2 = M, the word at G + 4. Wherever M is needed after a call, it is read again from
            // memory (lw(t1 + 4), later lw(fp + 4)), because a2 is not preserved across calls.
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.T1 + 4u, c.A2); }
            // $v1 = 0x80140000
            c.V1 = 2148794368u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, (uint)c.V1); }
            // $v1 = lw($v1 - 9484)
            c.V1 = b.ReadU32((c.V1 - 9484u));
            // v1 = N, the word at 0x8013DAF4 (0x80140000 - 9484). The same word is reloaded as the
            // outer loop bound on every pass. It is also tested once more (signed N < 2) to choose
            // the starting value of s5.
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 9484u, c.V1); }
            // $a0 = $a2 + 1
            uint l000585fc_lhs = c.A2;
            // a0 = M + 1, the factor in the default h = 12(M + 1) + 40 computed below. For M = 2
            // it is 3.
            c.A0 = c.A2 + 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 6, (short)1, c.A0, l000585fc_lhs); }
            // $v1 = $v1 * $a1
            uint l00058600_lhs = c.V1;
            uint l00058600_rhs = c.A1;
            {
                // This is a signed 32×32 multiply into 64 bits, split into LO and HI as the MIPS
                // mult instruction does. Only LO is read later, as s3 = 150N. For N = 2, LO = 300
                // and HI = 0. Because HI is dropped, a product wider than 32 bits keeps only its
                // low word, and later uses cut it further to a signed 16-bit value.
                long result = ((long)(int)(l00058600_lhs) * (long)(int)(l00058600_rhs));
                c.LO = unchecked((uint)result);
                c.HI = unchecked((uint)(result >> 32));
            }
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 5, (uint)c.HI, (uint)c.LO, l00058600_lhs, l00058600_rhs, true); }
            // $v0 = $a0 << 1
            uint l00058604_lhs = c.A0;
            // Multiplies by 12 using shifts and one add: (a0 << 1) + a0 gives 3a0, and << 2 then
            // gives 12a0. For a0 = 3 (M = 2) the steps give 6, then 9, then 36.
            c.V0 = (uint)(c.A0 << 1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 1, c.V0, l00058604_lhs); }
            // $v0 = $v0 + $a0
            uint l00058608_lhs = c.V0;
            uint l00058608_rhs = c.A0;
            c.V0 = l00058608_lhs + l00058608_rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, l00058608_lhs, l00058608_rhs); }
            // $a0 = $v0 << 2
            uint l0005860c_lhs = c.V0;
            c.A0 = (uint)(c.V0 << 2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 2, 2, c.A0, l0005860c_lhs); }
            // $t1 = $a0 + 40
            uint l00058610_lhs = c.A0;
            // t1 = 12(M + 1) + 40 is the default h: 76 for M = 2 and 64 for M = 1. It is stored at
            // sp+88 at once, so the M == 1 and G == 1 adjustments below can rewrite it in memory
            // rather than in a register.
            c.T1 = c.A0 + 40u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(9, 4, (short)40, c.T1, l00058610_lhs); }
            // $v0 = $v1 << 2
            uint l00058614_lhs = c.V1;
            // Derives 75N with shifts: v0 = (N << 2) + N = 5N, then v1 = (5N << 4) - 5N = 75N, and
            // s4 = 160 - 75N. N = 1 gives 85 and N = 2 gives 10. N = 3 gives -65, held as a
            // wrapped uint. Every later use sign-extends the low 16 bits, so the negative value is
            // kept.
            c.V0 = (uint)(c.V1 << 2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 2, c.V0, l00058614_lhs); }
            // $v0 = $v0 + $v1
            uint l00058618_lhs = c.V0;
            uint l00058618_rhs = c.V1;
            c.V0 = l00058618_lhs + l00058618_rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, l00058618_lhs, l00058618_rhs); }
            // $v1 = $v0 << 4
            uint l0005861c_lhs = c.V0;
            c.V1 = (uint)(c.V0 << 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 4, c.V1, l0005861c_lhs); }
            // $v1 = $v1 - $v0
            uint l00058620_lhs = c.V1;
            uint l00058620_rhs = c.V0;
            c.V1 = l00058620_lhs - l00058620_rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, l00058620_lhs, l00058620_rhs); }
            // $s4 = $s7 - $v1
            uint l00058624_lhs = c.S7;
            uint l00058624_rhs = c.V1;
            c.S4 = l00058624_lhs - l00058624_rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(20, 23, 3, c.S4, l00058624_lhs, l00058624_rhs); }
            // sh $t1, 88($sp)
            b.WriteU16((c.SP + 88u), (ushort)c.T1);
            // Both stores keep only the low 16 bits: sp+88 = h and sp+72 = 160 - 75N. After the
            // row loop, these two halfwords are reloaded with sp+80 (150N) and sp+96 (120 - h/2)
            // and sign-extended. They become the four arguments of OptionsBarThing__Fiiii and
            // Hud_RenderPauseBox__Fiiii.
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(9, c.SP + 88u, c.T1); }
            // sh $s4, 72($sp)
            b.WriteU16((c.SP + 72u), (ushort)c.S4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(20, c.SP + 72u, c.S4); }
            // $s3 = $lo
            c.S3 = c.LO;
            // s3 = 150N, taken from LO. Both arms of the M == 1 test store it at sp+80, so that
            // halfword is written on every path. s3 is also passed, sign-extended, as a3 of the
            // first Hud_FBuildF4__FiiiiiUlcc call.
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(19, c.S3, c.LO); }
            // if ($a2 != $s2)
            if (c.A2 != c.S2)
            {
                // sh $s3, 80($sp)
                b.WriteU16((c.SP + 80u), (ushort)c.S3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(19, c.SP + 80u, c.S3); }
            }
            else
            {
                // sh $s3, 80($sp)
                b.WriteU16((c.SP + 80u), (ushort)c.S3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(19, c.SP + 80u, c.S3); }
                // $a0 = $a0 + 28
                uint l000586d4_lhs = c.A0;
                // This runs only when M == 1. a0 still holds 12(M + 1) = 24, so a0 + 28 = 52
                // replaces the default 64 at sp+88. The result is 12 less than the general formula
                // gives.
                c.A0 = c.A0 + 28u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)28, c.A0, l000586d4_lhs); }
                // sh $a0, 88($sp)
                b.WriteU16((c.SP + 88u), (ushort)c.A0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.SP + 88u, c.A0); }
            }
            // $t1 = 0x80110000
            c.T1 = 2148597760u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(9, (uint)c.T1); }
            // $v0 = lw($t1 + 17572)
            c.V0 = b.ReadU32((c.T1 + 17572u));
            // If the word at G equals 1, h at sp+88 grows by 27: 76 becomes 103, and with M = 1,
            // 52 becomes 79. Any other value, including 0, leaves h unchanged.
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T1 + 17572u, c.V0); }
            // if ($v0 == $s2)
            if (c.V0 == c.S2)
            {
                // $t1 = lh($sp + 88)
                c.T1 = b.ReadU16((c.SP + 88u));
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(9, c.SP + 88u, c.T1); }
                // $t1 = $t1 + 27
                uint l000586e0_lhs = c.T1;
                // ReadU16 returns the halfword without sign extension, so the add of 27 works on
                // the unsigned value. The result is stored back truncated to 16 bits. Those 16
                // bits are the same as a signed add would produce, and later reads sign-extend
                // them.
                c.T1 = c.T1 + 27u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(9, 9, (short)27, c.T1, l000586e0_lhs); }
                // sh $t1, 88($sp)
                b.WriteU16((c.SP + 88u), (ushort)c.T1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(9, c.SP + 88u, c.T1); }
            }
            // $a0 = 57
            c.A0 = 57u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            // $t1 = lh($sp + 88)
            c.T1 = b.ReadU16((c.SP + 88u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(9, c.SP + 88u, c.T1); }
            // $v0 = 120
            c.V0 = 120u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // $t1 = $t1 << 16
            uint l000586f8_lhs = c.T1;
            // t1 << 16 followed by an arithmetic >> 17 sign-extends the 16-bit h and halves it in
            // one step, rounding toward minus infinity. h = 76 gives s0 = 38, and h = 103 gives
            // 51. The shifted h << 16 is kept at sp+104 and turned back into h before the row loop
            // with an arithmetic >> 16.
            c.T1 = (uint)(c.T1 << 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(9, 9, 16, c.T1, l000586f8_lhs); }
            // $s0 = $t1 s>> 17
            uint l000586fc_lhs = c.T1;
            c.S0 = (uint)((int)c.T1 >> 17);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(16, 9, 17, c.S0, l000586fc_lhs); }
            // $v0 = $v0 - $s0
            uint l00058700_lhs = c.V0;
            uint l00058700_rhs = c.S0;
            // v0 = 120 - h/2, which is 82 for h = 76. It is stored as a full word at sp+108 and is
            // the start of an h-long span centred on 120. It returns as sp+96 for the two closing
            // calls, and as sp+124 for per-row call arguments and the fifth-argument arithmetic.
            c.V0 = l00058700_lhs - l00058700_rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 16, c.V0, l00058700_lhs, l00058700_rhs); }
            // sw $t1, 104($sp)
            b.WriteU32((c.SP + 104u), c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.SP + 104u, c.T1); }
            // sw $v0, 108($sp)
            b.WriteU32((c.SP + 108u), c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 108u, c.V0); }
            // $ra = 0x800DAC84
            c.RA = 2148379780u;
            // c.RA gets the guest return address for this call site. The C# callee returns by an
            // ordinary method return rather than by jumping to c.RA. Every call below is preceded
            // by the same kind of assignment.
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // TextSys_Word__Fi gets a0 = 57. Its v0 is passed straight to textpixels as a0, and
            // the v0 from textpixels is halved below to offset s7 from 160.
            TextSys_Word__Fi(c, m);
            // $a0 = $v0
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
            // $ra = 0x800DAC8C
            c.RA = 2148379788u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // textpixels takes the word-57 result in a0. Its own v0 stays live only until the
            // arithmetic shift a few lines below, after which v0 is reused for constants.
            textpixels(c, m);
            // $v1 = $s4 + 10
            uint l00058728_lhs = c.S4;
            // Sets the row cursors before the loop. s6 = s4 + 10, which is 20 for N = 2. s5 = 160,
            // changed to 85 below when N ≥ 2. Both cursors grow by 150 per row.
            c.V1 = c.S4 + 10u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 20, (short)10, c.V1, l00058728_lhs); }
            // $s6 = $v1
            c.S6 = c.V1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(22, 3, c.S6); }
            // $s5 = 160
            c.S5 = 160u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(21, c.S5); }
            // $v0 = $v0 s>> 1
            uint l00058730_lhs = c.V0;
            // s7 = 160 - (textpixels result >> 1). The shift is arithmetic, so a negative result
            // stays negative. A result of 80 gives 120, and 81 also gives 120. s7 is the a1 for
            // the word-57 text, and it is set to 0 before it becomes the row index.
            c.V0 = (uint)((int)c.V0 >> 1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 1, c.V0, l00058730_lhs); }
            // $s7 = $s7 - $v0
            uint l00058734_lhs = c.S7;
            uint l00058734_rhs = c.V0;
            c.S7 = l00058734_lhs - l00058734_rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(23, 23, 2, c.S7, l00058734_lhs, l00058734_rhs); }
            // $t1 = lh($sp + 108)
            c.T1 = b.ReadU16((c.SP + 108u));
            // Copies the halfword at sp+108 to sp+96. The closing calls then reload 120 - h/2 as a
            // sign-extended halfword, like the other three saved arguments.
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(9, c.SP + 108u, c.T1); }
            // $v0 = 118
            c.V0 = 118u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // sh $t1, 96($sp)
            b.WriteU16((c.SP + 96u), (ushort)c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(9, c.SP + 96u, c.T1); }
            // $t1 = 0x80110000
            c.T1 = 2148597760u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(9, (uint)c.T1); }
            // $t1 = $t1 + 17572
            uint l00058748_upper = c.T1;
            c.T1 = c.T1 + 17572u;
            // G is rebuilt and M read again because t1 and a2 were overwritten by the steps and
            // calls above.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(9, 9, (short)17572, c.T1, l00058748_upper); }
            // $v1 = lw($t1 + 4)
            c.V1 = b.ReadU32((c.T1 + 4u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.T1 + 4u, c.V1); }
            // $s0 = $v0 - $s0
            uint l00058750_lhs = c.V0;
            uint l00058750_rhs = c.S0;
            // s0 = 118 - h/2, two less than the value at sp+108; it is 80 for h = 76. It becomes
            // a2 of the word-57 text and is the base for s1 and fp.
            c.S0 = l00058750_lhs - l00058750_rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(16, 2, 16, c.S0, l00058750_lhs, l00058750_rhs); }
            // $v1 = $v1 + 2
            uint l00058754_lhs = c.V1;
            c.V1 = c.V1 + 2u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)2, c.V1, l00058754_lhs); }
            // $v0 = $v1 << 1
            uint l00058758_lhs = c.V1;
            // 12(M + 2) is built the same way as 12(M + 1) earlier: v0 = (v1 << 1) + v1, then <<
            // 2. M = 2 gives v1 = 4 and v0 = 48.
            c.V0 = (uint)(c.V1 << 1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, l00058758_lhs); }
            // $v0 = $v0 + $v1
            uint l0005875c_lhs = c.V0;
            uint l0005875c_rhs = c.V1;
            c.V0 = l0005875c_lhs + l0005875c_rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, l0005875c_lhs, l0005875c_rhs); }
            // $v0 = $v0 << 2
            uint l00058760_lhs = c.V0;
            c.V0 = (uint)(c.V0 << 2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, l00058760_lhs); }
            // $v0 = $s0 + $v0
            uint l00058764_lhs = c.S0;
            uint l00058764_rhs = c.V0;
            c.V0 = l00058764_lhs + l00058764_rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 16, 2, c.V0, l00058764_lhs, l00058764_rhs); }
            // $fp = $v0 + 19
            uint l00058768_lhs = c.V0;
            // fp = s0 + 12(M + 2) + 19. With s0 = 80 and M = 2 this gives 80 + 48 + 19 = 147. Both
            // arms below save its low half at sp+112. fp is then the a2 of the optional second
            // Hud_FBuildF4__FiiiiiUlcc call, after which it is given a new role holding G.
            c.FP = c.V0 + 19u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(30, 2, (short)19, c.FP, l00058768_lhs); }
            // $v0 = 0x80140000
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, (uint)c.V0); }
            // $v0 = lw($v0 - 9484)
            c.V0 = b.ReadU32((c.V0 - 9484u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 9484u, c.V0); }
            // $v0 = $v0 < 2
            uint l0005877c_lhs = c.V0;
            // This is a signed N < 2 test. N = 0, N = 1 or a negative word leaves s5 = 160, while
            // N ≥ 2 sets s5 = 85. Both arms first store the low half of fp at sp+112, which later
            // gives the a2 base for the word-62 and word-63 text (plus 1 and plus 13).
            c.V0 = (uint)(((int)l0005877c_lhs < (int)(2u)) ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, (short)2, c.V0, l0005877c_lhs); }
            // if ($v0 != 0)
            if (c.V0 != 0u)
            {
                // sh $fp, 112($sp)
                b.WriteU16((c.SP + 112u), (ushort)c.FP);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(30, c.SP + 112u, c.FP); }
            }
            else
            {
                // sh $fp, 112($sp)
                b.WriteU16((c.SP + 112u), (ushort)c.FP);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(30, c.SP + 112u, c.FP); }
                // $s5 = 85
                c.S5 = 85u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(21, c.S5); }
            }
            // $a0 = 6
            c.A0 = 6u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            // $ra = 0x800DACF8
            c.RA = 2148379896u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Font_TextColor__Fi gets a0 = 6. Word 57 is then fetched again instead of reused,
            // because the v0 and a0 from the first fetch are not preserved across the textpixels
            // and Font_TextColor__Fi calls.
            Font_TextColor__Fi(c, m);
            // $a0 = 57
            c.A0 = 57u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            // $ra = 0x800DAD00
            c.RA = 2148379904u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            TextSys_Word__Fi(c, m);
            // $a0 = $v0
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
            // $a1 = $s7 << 16
            uint l0005880c_lhs = c.S7;
            // a1 = s7 sign-extended from its low 16 bits, and a2 = s0 = 118 - h/2. With a
            // textpixels result of 80 and h = 76, Font_TextXY__FPcii receives the word-57 pointer
            // with (120, 80).
            c.A1 = (uint)(c.S7 << 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 23, 16, c.A1, l0005880c_lhs); }
            // $a1 = $a1 s>> 16
            uint l00058810_lhs = c.A1;
            c.A1 = (uint)((int)c.A1 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 16, c.A1, l00058810_lhs); }
            // $a2 = $s0
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 16, c.A2); }
            // $ra = 0x800DAD14
            c.RA = 2148379924u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Font_TextXY__FPcii(c, m);
            // $a0 = 0
            c.A0 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
            // $v0 = $s4 << 16
            uint l00058820_lhs = c.S4;
            // s4 is sign-extended in place here, turning 160 - 75N into a signed 16-bit value. It
            // stays in that form for both Hud_FBuildF4__FiiiiiUlcc calls before the loop, each of
            // which passes it as a1.
            c.V0 = (uint)(c.S4 << 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 20, 16, c.V0, l00058820_lhs); }
            // $s4 = $v0 s>> 16
            uint l00058824_lhs = c.V0;
            c.S4 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(20, 2, 16, c.S4, l00058824_lhs); }
            // $a1 = $s4
            c.A1 = c.S4;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 20, c.A1); }
            // $v0 = $s0 + 17
            uint l00058828_lhs = c.S0;
            // s1 = sign-extended (s0 + 17), and a2 = s1 + 11. With s0 = 80 these are 97 and 108.
            // s1 is copied into s3 before the loop and then serves as the a2 base for every row.
            c.V0 = c.S0 + 17u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, (short)17, c.V0, l00058828_lhs); }
            // $v0 = $v0 << 16
            uint l0005882c_lhs = c.V0;
            c.V0 = (uint)(c.V0 << 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, l0005882c_lhs); }
            // $s1 = $v0 s>> 16
            uint l00058830_lhs = c.V0;
            c.S1 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(17, 2, 16, c.S1, l00058830_lhs); }
            // $a2 = $s1 + 11
            uint l00058834_lhs = c.S1;
            c.A2 = c.S1 + 11u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 17, (short)11, c.A2, l00058834_lhs); }
            // $v0 = $s3 << 16
            uint l00058838_lhs = c.S3;
            // a3 = sign-extended 150N, also kept in s0 for the optional second call. The stack
            // words give 1 (from s2), 0, 0 and 0 as arguments five to eight. For N = 2 and h = 76
            // the call receives (0, 10, 108, 300, 1, 0, 0, 0).
            c.V0 = (uint)(c.S3 << 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 19, 16, c.V0, l00058838_lhs); }
            // $s0 = $v0 s>> 16
            uint l0005883c_lhs = c.V0;
            c.S0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(16, 2, 16, c.S0, l0005883c_lhs); }
            // $a3 = $s0
            c.A3 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 16, c.A3); }
            // sw $s2, 16($sp)
            b.WriteU32((c.SP + 16u), c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 16u, c.S2); }
            // sw $zero, 20($sp)
            b.WriteU32((c.SP + 20u), 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 20u, 0u); }
            // sw $zero, 24($sp)
            b.WriteU32((c.SP + 24u), 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 24u, 0u); }
            // sw $zero, 28($sp)
            b.WriteU32((c.SP + 28u), 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 28u, 0u); }
            // $ra = 0x800DAD54
            c.RA = 2148379988u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // All four outgoing words at sp+16..28 are written again before each
            // Hud_FBuildF4__FiiiiiUlcc call in this method. No call therefore depends on what an
            // earlier call left in those slots.
            Hud_FBuildF4__FiiiiiUlcc(c, m);
            // $t1 = 0x80110000
            c.T1 = 2148597760u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(9, (uint)c.T1); }
            // $v0 = lw($t1 + 17572)
            c.V0 = b.ReadU32((c.T1 + 17572u));
            // Second test of the word at G. Both arms set s7 = 0, so the row index starts at 0.
            // When the word equals 1, the arm also makes an extra call and clears s7 again
            // afterwards.
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T1 + 17572u, c.V0); }
            // if ($v0 != $s2)
            if (c.V0 != c.S2)
            {
                // $s7 = 0
                c.S7 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(23, 0, c.S7); }
            }
            else
            {
                // $s7 = 0
                c.S7 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(23, 0, c.S7); }
                // $a0 = 0
                c.A0 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                // $a1 = $s4
                c.A1 = c.S4;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 20, c.A1); }
                // $a2 = $fp << 16
                uint l00058884_lhs = c.FP;
                // The extra call reuses a0 = 0, a1 = s4 and a3 = 150N, but takes a2 from fp
                // sign-extended, which is 147 in the example. As the fifth argument it passes v0,
                // which is known to equal 1 here, followed by 0, 0 and 0.
                c.A2 = (uint)(c.FP << 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 30, 16, c.A2, l00058884_lhs); }
                // $a2 = $a2 s>> 16
                uint l00058888_lhs = c.A2;
                c.A2 = (uint)((int)c.A2 >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(6, 6, 16, c.A2, l00058888_lhs); }
                // $a3 = $s0
                c.A3 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 16, c.A3); }
                // sw $v0, 16($sp)
                b.WriteU32((c.SP + 16u), c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16u, c.V0); }
                // sw $zero, 20($sp)
                b.WriteU32((c.SP + 20u), 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 20u, 0u); }
                // sw $zero, 24($sp)
                b.WriteU32((c.SP + 24u), 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 24u, 0u); }
                // sw $zero, 28($sp)
                b.WriteU32((c.SP + 28u), 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 28u, 0u); }
                // $ra = 0x800DAD90
                c.RA = 2148380048u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Hud_FBuildF4__FiiiiiUlcc(c, m);
                // $s7 = 0
                c.S7 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(23, 0, c.S7); }
            }
            // $t1 = lw($sp + 108)
            c.T1 = b.ReadU32((c.SP + 108u));
            // Loop invariants are kept in the frame because the calls clobber the t-registers.
            // sp+124 = 120 - h/2 (the word from sp+108), sp+120 = h (sp+104 shifted right 16,
            // arithmetic), and sp+128 = h - 8. With h = 76 these are 82, 76 and 68. s3 = s1 (97 in
            // the example) becomes the per-row a2 base.
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.SP + 108u, c.T1); }
            // $s3 = $s1
            c.S3 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 17, c.S3); }
            // sw $t1, 124($sp)
            b.WriteU32((c.SP + 124u), c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.SP + 124u, c.T1); }
            // $t1 = lw($sp + 104)
            c.T1 = b.ReadU32((c.SP + 104u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.SP + 104u, c.T1); }
            // $fp = 0x80110000
            c.FP = 2148597760u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(30, (uint)c.FP); }
            // $fp = $fp + 17572
            uint l000588e4_upper = c.FP;
            // fp changes role here. From now on it holds G, so fp + 4 reads M and fp + 184 reads
            // the word compared with the row index. The earlier fp value survives only as the
            // halfword at sp+112.
            c.FP = c.FP + 17572u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(30, 30, (short)17572, c.FP, l000588e4_upper); }
            // $t1 = $t1 s>> 16
            uint l000588e8_lhs = c.T1;
            c.T1 = (uint)((int)c.T1 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(9, 9, 16, c.T1, l000588e8_lhs); }
            // sw $t1, 120($sp)
            b.WriteU32((c.SP + 120u), c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.SP + 120u, c.T1); }
            // $t1 = $t1 - 8
            uint l000588ec_lhs = c.T1;
            c.T1 = c.T1 - 8u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(9, 9, (short)(-8), c.T1, l000588ec_lhs); }
            // sw $t1, 128($sp)
            b.WriteU32((c.SP + 128u), c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.SP + 128u, c.T1); }
            // Outer loop over rows i = 0, 1, … while (short)i < N, with N read again from memory
            // on each pass. Each pass measures the row's entry and makes one or two
            // Hud_FBuildF4__FiiiiiUlcc calls. It may also print a label, the sub-lines, and
            // further lines gated by L (the word at GP + 5184). It then adds 150 to s6 and s5 and
            // 1 to s7. The only exit is the break at the top.
            while (true)
            {
                // Interrupts.Poll is called at the head of every pass of both loops in this
                // method, before the pass does anything else.
                Interrupts.Poll(c, m);
                // $v1 = $s7 << 16
                uint l000588f0_lhs = c.S7;
                c.V1 = (uint)(c.S7 << 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 23, 16, c.V1, l000588f0_lhs); }
                // $v0 = 0x80140000
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, (uint)c.V0); }
                // $v0 = lw($v0 - 9484)
                c.V0 = b.ReadU32((c.V0 - 9484u));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 9484u, c.V0); }
                // $s0 = $v1 s>> 16
                uint l000588fc_lhs = c.V1;
                // s0 = i, sign-extended from the low 16 bits of s7. Because the compare with N is
                // signed, N ≤ 0 skips all row work and leaves only the two closing calls.
                c.S0 = (uint)((int)c.V1 >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(16, 3, 16, c.S0, l000588fc_lhs); }
                // $v0 = $s0 < $v0
                uint l00058900_lhs = c.S0;
                uint l00058900_rhs = c.V0;
                c.V0 = (uint)(((int)l00058900_lhs < (int)l00058900_rhs) ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 16, 2, c.V0, l00058900_lhs, l00058900_rhs); }
                // if ($v0 == 0) leave the loop
                if (c.V0 == 0u)
                {
                    // $v0 = 0x80110000
                    c.V0 = 2148597760u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, (uint)c.V0); }
                    break;
                }
                // $v0 = 0x80110000
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, (uint)c.V0); }
                // $v0 = $v0 + 3268
                uint l0005890c_upper = c.V0;
                // s1 = 0x80110CC4 (0x80110000 + 3268) + 4i, the word slot for row i in a pointer
                // table; for i = 1 it is 0x80110CC8. s4 = 4i is also kept, to index a second table
                // at 0x80110D0C the same way. s1 is read again later when L ≥ 3.
                c.V0 = c.V0 + 3268u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)3268, c.V0, l0005890c_upper); }
                // $s4 = $s0 << 2
                uint l00058910_lhs = c.S0;
                c.S4 = (uint)(c.S0 << 2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(20, 16, 2, c.S4, l00058910_lhs); }
                // $s1 = $s4 + $v0
                uint l00058914_lhs = c.S4;
                uint l00058914_rhs = c.V0;
                c.S1 = l00058914_lhs + l00058914_rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(17, 20, 2, c.S1, l00058914_lhs, l00058914_rhs); }
                // $v0 = lw($s1)
                c.V0 = b.ReadU32(c.S1);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1, c.V0); }
                // $a0 = lw($v0 + 648)
                c.A0 = b.ReadU32((c.V0 + 648u));
                // textpixels receives lw(P + 648) + 92, where P is the pointer held in row i's
                // slot. Its v0 is halved to place the row's label, computed next.
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0 + 648u, c.A0); }
                // $a0 = $a0 + 92
                uint l00058920_lhs = c.A0;
                c.A0 = c.A0 + 92u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)92, c.A0, l00058920_lhs); }
                // $ra = 0x800DADF8
                c.RA = 2148380152u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                textpixels(c, m);
                // $a0 = 0
                c.A0 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                // $t0 = $s5 << 16
                uint l0005892c_lhs = c.S5;
                c.T0 = (uint)(c.S5 << 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(8, 21, 16, c.T0, l0005892c_lhs); }
                // $t0 = $t0 s>> 16
                uint l00058930_lhs = c.T0;
                c.T0 = (uint)((int)c.T0 >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(8, 8, 16, c.T0, l00058930_lhs); }
                // $a1 = $t0 - 2
                uint l00058934_lhs = c.T0;
                // a1 = (short)s5 - 2 and a2 = s3 + 11. s5 is sign-extended through t0, so the same
                // value also gives s2 below.
                c.A1 = c.T0 - 2u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 8, (short)(-2), c.A1, l00058934_lhs); }
                // $a2 = $s3 + 11
                uint l00058938_lhs = c.S3;
                c.A2 = c.S3 + 11u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 19, (short)11, c.A2, l00058938_lhs); }
                // $a3 = 1
                c.A3 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                // $v0 = $v0 s>> $a3
                uint l00058940_lhs = c.V0;
                uint l00058940_s = c.A3;
                // v0 = textpixels result >> 1 (a3 is 1 here, so the variable shift is by 1), then
                // v0 + 2, and s2 = (short)s5 - v0. With s5 = 85 and a result of 40, s2 = 85 - 22 =
                // 63, the a1 kept for the row's label.
                c.V0 = (uint)((int)l00058940_lhs >> (int)(l00058940_s & 31));
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, (int)(l00058940_s & 31), c.V0, l00058940_lhs); }
                // $v0 = $v0 + 2
                uint l00058944_lhs = c.V0;
                c.V0 = c.V0 + 2u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)2, c.V0, l00058944_lhs); }
                // $t1 = lw($sp + 124)
                c.T1 = b.ReadU32((c.SP + 124u));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.SP + 124u, c.T1); }
                // $s2 = $t0 - $v0
                uint l0005894c_lhs = c.T0;
                uint l0005894c_rhs = c.V0;
                c.S2 = l0005894c_lhs - l0005894c_rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(18, 8, 2, c.S2, l0005894c_lhs, l0005894c_rhs); }
                // sw $zero, 20($sp)
                b.WriteU32((c.SP + 20u), 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 20u, 0u); }
                // sw $zero, 24($sp)
                b.WriteU32((c.SP + 24u), 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 24u, 0u); }
                // sw $zero, 28($sp)
                b.WriteU32((c.SP + 28u), 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 28u, 0u); }
                // $v1 = $s3 - $t1
                uint l0005895c_lhs = c.S3;
                uint l0005895c_rhs = c.T1;
                c.V1 = l0005895c_lhs - l0005895c_rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 19, 9, c.V1, l0005895c_lhs, l0005895c_rhs); }
                // $t1 = lw($sp + 120)
                c.T1 = b.ReadU32((c.SP + 120u));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.SP + 120u, c.T1); }
                // $v1 = $v1 + 19
                uint l00058964_lhs = c.V1;
                c.V1 = c.V1 + 19u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)19, c.V1, l00058964_lhs); }
                // $v1 = $t1 - $v1
                uint l00058968_lhs = c.T1;
                uint l00058968_rhs = c.V1;
                // The fifth argument is h - (s3 - (120 - h/2) + 19). With s3 = 97 and h = 76: 97 -
                // 82 = 15, 15 + 19 = 34, and 76 - 34 = 42. The call receives (0, s5 - 2, s3 + 11,
                // 1, 42, 0, 0, 0); for the first row with s5 = 85 that is (0, 83, 108, 1, 42, 0,
                // 0, 0).
                c.V1 = l00058968_lhs - l00058968_rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 9, 3, c.V1, l00058968_lhs, l00058968_rhs); }
                // sw $v1, 16($sp)
                b.WriteU32((c.SP + 16u), c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 16u, c.V1); }
                // $ra = 0x800DAE44
                c.RA = 2148380228u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // After this call s0 still holds i, which is tested as a signed value next. i ≤ 0
                // means the first row, which gets only the one call.
                Hud_FBuildF4__FiiiiiUlcc(c, m);
                // if ($s0 <= 0)
                if (unchecked((int)(c.S0) <= (int)(0u)))
                {
                    // $a0 = 0
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                }
                else
                {
                    // $a0 = 0
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                    // $a1 = $s6 << 16
                    uint l00058980_lhs = c.S6;
                    // Each row after the first (i > 0) gets another call with a1 = (short)s6 - 2,
                    // a2 = 120 - h/2 from sp+124, a3 = 1, and the fifth argument h - 8 from
                    // sp+128, then 0, 0, 0. With N = 2, the second row has s6 = 170, so the call
                    // receives (0, 168, 82, 1, 68, 0, 0, 0).
                    c.A1 = (uint)(c.S6 << 16);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 22, 16, c.A1, l00058980_lhs); }
                    // $a1 = $a1 s>> 16
                    uint l00058984_lhs = c.A1;
                    c.A1 = (uint)((int)c.A1 >> 16);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 16, c.A1, l00058984_lhs); }
                    // $a1 = $a1 - 2
                    uint l00058988_lhs = c.A1;
                    c.A1 = c.A1 - 2u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)(-2), c.A1, l00058988_lhs); }
                    // $a2 = lw($sp + 124)
                    c.A2 = b.ReadU32((c.SP + 124u));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.SP + 124u, c.A2); }
                    // $t1 = lw($sp + 128)
                    c.T1 = b.ReadU32((c.SP + 128u));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.SP + 128u, c.T1); }
                    // $a3 = 1
                    c.A3 = 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                    // sw $zero, 20($sp)
                    b.WriteU32((c.SP + 20u), 0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 20u, 0u); }
                    // sw $zero, 24($sp)
                    b.WriteU32((c.SP + 24u), 0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 24u, 0u); }
                    // sw $zero, 28($sp)
                    b.WriteU32((c.SP + 28u), 0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 28u, 0u); }
                    // sw $t1, 16($sp)
                    b.WriteU32((c.SP + 16u), c.T1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.SP + 16u, c.T1); }
                    // $ra = 0x800DAE78
                    c.RA = 2148380280u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    Hud_FBuildF4__FiiiiiUlcc(c, m);
                }
                // $v0 = lw($gp + 5184)
                c.V0 = b.ReadU32((c.GP + 5184u));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 5184u, c.V0); }
                // $v0 = $v0 < 3
                uint l000589b0_lhs = c.V0;
                // L, the word at GP + 5184, gates the per-row label, which is printed only when L
                // ≥ 3 (signed). Later lines compare the same word against 2j + 4, 2M + 4, 2M + 6
                // and 2M + 8.
                c.V0 = (uint)(((int)l000589b0_lhs < (int)(3u)) ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, (short)3, c.V0, l000589b0_lhs); }
                // if ($v0 == 0)
                if (c.V0 == 0u)
                {
                    // $a0 = 3
                    c.A0 = 3u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                    // $ra = 0x800DAE94
                    c.RA = 2148380308u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    Font_TextColor__Fi(c, m);
                    // $a0 = $sp + 32
                    uint l000589c0_lhs = c.SP;
                    c.A0 = c.SP + 32u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)32, c.A0, l000589c0_lhs); }
                    // $v0 = lw($s1)
                    c.V0 = b.ReadU32(c.S1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1, c.V0); }
                    // $a1 = 0x80140000
                    c.A1 = 2148794368u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, (uint)c.A1); }
                    // $a2 = lw($v0 + 648)
                    c.A2 = b.ReadU32((c.V0 + 648u));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.V0 + 648u, c.A2); }
                    // $a1 = $a1 - 5008
                    uint l000589d0_lhs = c.A1;
                    // Builds sprintf(sp+32, format at 0x8013EC70 (0x80140000 - 5008), lw(P + 648)
                    // + 92). P is read again from s1 because v0 was lost in the calls. After
                    // Font_TextColor__Fi(3), the buffer goes to Font_TextXY__FPcii with a1 = s2
                    // and a2 = s3 - 4, which is 93 in the example.
                    c.A1 = c.A1 - 5008u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)(-5008), c.A1, l000589d0_lhs); }
                    // $a2 = $a2 + 92
                    uint l000589d4_lhs = c.A2;
                    c.A2 = c.A2 + 92u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short)92, c.A2, l000589d4_lhs); }
                    // $ra = 0x800DAEB0
                    c.RA = 2148380336u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    sprintf(c, m);
                    // $a0 = $sp + 32
                    uint l000589e0_lhs = c.SP;
                    c.A0 = c.SP + 32u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)32, c.A0, l000589e0_lhs); }
                    // $a1 = $s2
                    c.A1 = c.S2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
                    // $a2 = $s3 - 4
                    uint l000589e8_lhs = c.S3;
                    c.A2 = c.S3 - 4u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 19, (short)(-4), c.A2, l000589e8_lhs); }
                    // $ra = 0x800DAEC0
                    c.RA = 2148380352u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    Font_TextXY__FPcii(c, m);
                }
                // $v0 = lw($fp + 4)
                c.V0 = b.ReadU32((c.FP + 4u));
                // M is read again through fp + 4 and compared with 1 held in t1, since s2 no
                // longer holds 1. M == 1 and M ≤ 0 both skip the sub-line loop, so only M ≥ 2 runs
                // it. On every path v0 ends up holding M for the 2M + 4 test after this block.
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.FP + 4u, c.V0); }
                // $t1 = 1
                c.T1 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(9, c.T1); }
                // if ($v0 != $t1)
                if (c.V0 != c.T1)
                {
                    // if ($v0 <= 0)
                    if (unchecked((int)(c.V0) <= (int)(0u)))
                    {
                        // $s1 = 0
                        c.S1 = 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
                    }
                    else
                    {
                        // $s1 = 0
                        c.S1 = 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
                        // $v0 = 0x80110000
                        c.V0 = 2148597760u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, (uint)c.V0); }
                        // $v0 = $v0 + 3340
                        uint l00058a0c_upper = c.V0;
                        // s2 = 0x80110D0C (0x80110000 + 3340) + 4i, row i's slot in the second
                        // pointer table. The inner loop reads pointer Q from this slot on each
                        // pass, and s1 counts sub-lines j from 0.
                        c.V0 = c.V0 + 3340u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)3340, c.V0, l00058a0c_upper); }
                        // $s2 = $s4 + $v0
                        uint l00058a10_lhs = c.S4;
                        uint l00058a10_rhs = c.V0;
                        c.S2 = l00058a10_lhs + l00058a10_rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(18, 20, 2, c.S2, l00058a10_lhs, l00058a10_rhs); }
                        // $v0 = $s1 << 16
                        uint l00058a14_lhs = c.S1;
                        c.V0 = (uint)(c.S1 << 16);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 17, 16, c.V0, l00058a14_lhs); }
                        // Inner loop over j while (short)j < M, with M read again from fp + 4
                        // after each pass. A pass prints sub-line j only when 2j + 4 < L;
                        // otherwise it only advances j. With L = 10 and M = 5, j = 0, 1 and 2
                        // print (4, 6 and 8 are below 10), while j = 3 and 4 do not.
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            // $a1 = $v0 s>> 16
                            uint l00058a18_lhs = c.V0;
                            c.A1 = (uint)((int)c.V0 >> 16);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 2, 16, c.A1, l00058a18_lhs); }
                            // $v0 = $a1 << 1
                            uint l00058a1c_lhs = c.A1;
                            c.V0 = (uint)(c.A1 << 1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 5, 1, c.V0, l00058a1c_lhs); }
                            // $v1 = lw($gp + 5184)
                            c.V1 = b.ReadU32((c.GP + 5184u));
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.GP + 5184u, c.V1); }
                            // $v0 = $v0 + 4
                            uint l00058a24_lhs = c.V0;
                            c.V0 = c.V0 + 4u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)4, c.V0, l00058a24_lhs); }
                            // $v0 = $v0 < $v1
                            uint l00058a28_lhs = c.V0;
                            uint l00058a28_rhs = c.V1;
                            // Signed compare of 2j + 4 against L. a1 still holds j from the
                            // arithmetic shift at the top of the pass.
                            c.V0 = (uint)(((int)l00058a28_lhs < (int)l00058a28_rhs) ? 1 : 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, l00058a28_lhs, l00058a28_rhs); }
                            // if ($v0 == 0)
                            if (c.V0 == 0u)
                            {
                                // $v0 = $a1 << 2
                                uint l00058a30_lhs = c.A1;
                                c.V0 = (uint)(c.A1 << 2);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 5, 2, c.V0, l00058a30_lhs); }
                            }
                            else
                            {
                                // $v0 = $a1 << 2
                                uint l00058a34_lhs = c.A1;
                                c.V0 = (uint)(c.A1 << 2);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 5, 2, c.V0, l00058a34_lhs); }
                                // $a0 = lw($s2)
                                c.A0 = b.ReadU32(c.S2);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2, c.A0); }
                                // $v0 = $a0 + $v0
                                uint l00058a3c_lhs = c.A0;
                                uint l00058a3c_rhs = c.V0;
                                c.V0 = l00058a3c_lhs + l00058a3c_rhs;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 2, c.V0, l00058a3c_lhs, l00058a3c_rhs); }
                                // $v1 = lw($v0 + 984)
                                c.V1 = b.ReadU32((c.V0 + 984u));
                                // Chooses the argument for Font_TextColor__Fi. Let a = lw(Q + 984
                                // + 4j). If a is nonzero and equals lw(Q + 1000), the argument is
                                // 3. If a is zero or differs from that word, it is 4.
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 984u, c.V1); }
                                // if ($v1 != 0)
                                if (c.V1 != 0u)
                                {
                                    // $v0 = lw($a0 + 1000)
                                    c.V0 = b.ReadU32((c.A0 + 1000u));
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 1000u, c.V0); }
                                    // if ($v1 == $v0)
                                    if (c.V1 == c.V0)
                                    {
                                        // $a0 = 3
                                        c.A0 = 3u;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                                    }
                                    else
                                    {
                                        // $a0 = 3
                                        c.A0 = 3u;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                                        // $a0 = 4
                                        c.A0 = 4u;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                                    }
                                }
                                else
                                {
                                    // $a0 = 4
                                    c.A0 = 4u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                                }
                                // $s0 = $s1 << 16
                                uint l00058a5c_lhs = c.S1;
                                // s0 = j << 16; after the calls it is shifted back to recover j,
                                // sign-extended. It survives Font_TextColor__Fi, TextSys_Word__Fi
                                // and sprintf because s-registers are preserved across calls.
                                c.S0 = (uint)(c.S1 << 16);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 17, 16, c.S0, l00058a5c_lhs); }
                                // $ra = 0x800DAF3C
                                c.RA = 2148380476u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                Font_TextColor__Fi(c, m);
                                // $a0 = 52
                                c.A0 = 52u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                                // $ra = 0x800DAF44
                                c.RA = 2148380484u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                // Word 52 becomes the sprintf format for the buffer at sp+32. a2 =
                                // j + 1 is passed as the first variadic argument.
                                TextSys_Word__Fi(c, m);
                                // $a0 = $sp + 32
                                uint l00058a6c_lhs = c.SP;
                                c.A0 = c.SP + 32u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)32, c.A0, l00058a6c_lhs); }
                                // $a1 = $v0
                                c.A1 = c.V0;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }
                                // $s0 = $s0 s>> 16
                                uint l00058a74_lhs = c.S0;
                                c.S0 = (uint)((int)c.S0 >> 16);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sra(16, 16, 16, c.S0, l00058a74_lhs); }
                                // $a2 = $s0 + 1
                                uint l00058a78_lhs = c.S0;
                                c.A2 = c.S0 + 1u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 16, (short)1, c.A2, l00058a78_lhs); }
                                // $ra = 0x800DAF58
                                c.RA = 2148380504u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                sprintf(c, m);
                                // $a0 = $sp + 32
                                uint l00058a84_lhs = c.SP;
                                c.A0 = c.SP + 32u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)32, c.A0, l00058a84_lhs); }
                                // $a1 = $s6 << 16
                                uint l00058a88_lhs = c.S6;
                                c.A1 = (uint)(c.S6 << 16);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 22, 16, c.A1, l00058a88_lhs); }
                                // $a1 = $a1 s>> 16
                                uint l00058a8c_lhs = c.A1;
                                c.A1 = (uint)((int)c.A1 >> 16);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 16, c.A1, l00058a8c_lhs); }
                                // $a2 = $s0 << 1
                                uint l00058a90_lhs = c.S0;
                                // a2 = s3 + 12j + 12, computed as ((j << 1) + j) << 2 plus s3 plus
                                // 12. With s3 = 97, j = 0 gives 109 and j = 1 gives 121. a1 =
                                // (short)s6.
                                c.A2 = (uint)(c.S0 << 1);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 16, 1, c.A2, l00058a90_lhs); }
                                // $a2 = $a2 + $s0
                                uint l00058a94_lhs = c.A2;
                                uint l00058a94_rhs = c.S0;
                                c.A2 = l00058a94_lhs + l00058a94_rhs;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 6, 16, c.A2, l00058a94_lhs, l00058a94_rhs); }
                                // $a2 = $a2 << 2
                                uint l00058a98_lhs = c.A2;
                                c.A2 = (uint)(c.A2 << 2);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 6, 2, c.A2, l00058a98_lhs); }
                                // $a2 = $s3 + $a2
                                uint l00058a9c_lhs = c.S3;
                                uint l00058a9c_rhs = c.A2;
                                c.A2 = l00058a9c_lhs + l00058a9c_rhs;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 19, 6, c.A2, l00058a9c_lhs, l00058a9c_rhs); }
                                // $a2 = $a2 + 12
                                uint l00058aa0_lhs = c.A2;
                                c.A2 = c.A2 + 12u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short)12, c.A2, l00058aa0_lhs); }
                                // $ra = 0x800DAF7C
                                c.RA = 2148380540u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                Font_TextXY__FPcii(c, m);
                                // $v0 = lw($s2)
                                c.V0 = b.ReadU32(c.S2);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2, c.V0); }
                                // $s0 = $s0 << 2
                                uint l00058ab0_lhs = c.S0;
                                // Reloads Q from s2 and turns s0 into 4j, so lw(Q + 984 + 4j) can
                                // be read again after the calls overwrote a0.
                                c.S0 = (uint)(c.S0 << 2);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 16, 2, c.S0, l00058ab0_lhs); }
                                // $v0 = $v0 + $s0
                                uint l00058ab4_lhs = c.V0;
                                uint l00058ab4_rhs = c.S0;
                                c.V0 = l00058ab4_lhs + l00058ab4_rhs;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 16, c.V0, l00058ab4_lhs, l00058ab4_rhs); }
                                // $a0 = lw($v0 + 984)
                                c.A0 = b.ReadU32((c.V0 + 984u));
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0 + 984u, c.A0); }
                                // if ($a0 == 0)
                                if (c.A0 == 0u)
                                {
                                    // $a0 = 0
                                    c.A0 = 0u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                                }
                                // $a1 = $sp + 32
                                uint l00058ac4_lhs = c.SP;
                                c.A1 = c.SP + 32u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, (short)32, c.A1, l00058ac4_lhs); }
                                // $ra = 0x800DAFA4
                                c.RA = 2148380580u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                // func_800D9938 gets that word in a0 and the buffer sp+32 in a1.
                                // The same buffer address then goes to Font_TextXY__FPcii at
                                // ((short)s5 + 5, s3 + 12j + 12).
                                func_800D9938(c, m);
                                // $a0 = $sp + 32
                                uint l00058ad0_lhs = c.SP;
                                c.A0 = c.SP + 32u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)32, c.A0, l00058ad0_lhs); }
                                // $a1 = $s5 << 16
                                uint l00058ad4_lhs = c.S5;
                                c.A1 = (uint)(c.S5 << 16);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 21, 16, c.A1, l00058ad4_lhs); }
                                // $a1 = $a1 s>> 16
                                uint l00058ad8_lhs = c.A1;
                                c.A1 = (uint)((int)c.A1 >> 16);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 16, c.A1, l00058ad8_lhs); }
                                // $a1 = $a1 + 5
                                uint l00058adc_lhs = c.A1;
                                // a1 = (short)s5 + 5. a2 repeats the 12j + 12 offset using j
                                // recovered through s1, so both texts of sub-line j get the same
                                // a2.
                                c.A1 = c.A1 + 5u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)5, c.A1, l00058adc_lhs); }
                                // $v0 = $s1 << 16
                                uint l00058ae0_lhs = c.S1;
                                c.V0 = (uint)(c.S1 << 16);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 17, 16, c.V0, l00058ae0_lhs); }
                                // $v0 = $v0 s>> 16
                                uint l00058ae4_lhs = c.V0;
                                c.V0 = (uint)((int)c.V0 >> 16);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, l00058ae4_lhs); }
                                // $a2 = $v0 << 1
                                uint l00058ae8_lhs = c.V0;
                                c.A2 = (uint)(c.V0 << 1);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 2, 1, c.A2, l00058ae8_lhs); }
                                // $a2 = $a2 + $v0
                                uint l00058aec_lhs = c.A2;
                                uint l00058aec_rhs = c.V0;
                                c.A2 = l00058aec_lhs + l00058aec_rhs;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 6, 2, c.A2, l00058aec_lhs, l00058aec_rhs); }
                                // $a2 = $a2 << 2
                                uint l00058af0_lhs = c.A2;
                                c.A2 = (uint)(c.A2 << 2);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 6, 2, c.A2, l00058af0_lhs); }
                                // $a2 = $s3 + $a2
                                uint l00058af4_lhs = c.S3;
                                uint l00058af4_rhs = c.A2;
                                c.A2 = l00058af4_lhs + l00058af4_rhs;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 19, 6, c.A2, l00058af4_lhs, l00058af4_rhs); }
                                // $a2 = $a2 + 12
                                uint l00058af8_lhs = c.A2;
                                c.A2 = c.A2 + 12u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short)12, c.A2, l00058af8_lhs); }
                                // $ra = 0x800DAFD4
                                c.RA = 2148380628u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                Font_TextXY__FPcii(c, m);
                            }
                            // $v0 = $s1 + 1
                            uint l00058b04_lhs = c.S1;
                            // j = s1 + 1, compared as (short)j < M with M read again. When the
                            // loop continues, v0 = j << 16, so the shift at the loop head yields j
                            // again.
                            c.V0 = c.S1 + 1u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 17, (short)1, c.V0, l00058b04_lhs); }
                            // $s1 = $v0
                            c.S1 = c.V0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 2, c.S1); }
                            // $v0 = $v0 << 16
                            uint l00058b0c_lhs = c.V0;
                            c.V0 = (uint)(c.V0 << 16);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, l00058b0c_lhs); }
                            // $v1 = lw($fp + 4)
                            c.V1 = b.ReadU32((c.FP + 4u));
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.FP + 4u, c.V1); }
                            // $v0 = $v0 s>> 16
                            uint l00058b14_lhs = c.V0;
                            c.V0 = (uint)((int)c.V0 >> 16);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, l00058b14_lhs); }
                            // $v0 = $v0 < $v1
                            uint l00058b18_lhs = c.V0;
                            uint l00058b18_rhs = c.V1;
                            c.V0 = (uint)(((int)l00058b18_lhs < (int)l00058b18_rhs) ? 1 : 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, l00058b18_lhs, l00058b18_rhs); }
                            // if ($v0 == 0) leave the loop
                            if (c.V0 == 0u)
                            {
                                break;
                            }
                            // $v0 = $s1 << 16
                            uint l00058b20_lhs = c.S1;
                            c.V0 = (uint)(c.S1 << 16);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 17, 16, c.V0, l00058b20_lhs); }
                        }
                        // $v0 = $s1 << 16
                        uint l00058b24_lhs = c.S1;
                        c.V0 = (uint)(c.S1 << 16);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 17, 16, c.V0, l00058b24_lhs); }
                        // $v0 = lw($fp + 4)
                        c.V0 = b.ReadU32((c.FP + 4u));
                        // After the inner loop, v0 is reloaded with M for the test that follows.
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.FP + 4u, c.V0); }
                    }
                }
                // $v1 = lw($gp + 5184)
                c.V1 = b.ReadU32((c.GP + 5184u));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.GP + 5184u, c.V1); }
                // $v0 = $v0 << 1
                uint l00058b30_lhs = c.V0;
                c.V0 = (uint)(c.V0 << 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, l00058b30_lhs); }
                // $v0 = $v0 + 4
                uint l00058b34_lhs = c.V0;
                // v0 = 2M + 4 is compared with L, so the word-55 line appears only when 2M + 4 <
                // L. Both arms set t1 = 0x80110000, so the read of the word at G after this block
                // uses the right address on either path.
                c.V0 = c.V0 + 4u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)4, c.V0, l00058b34_lhs); }
                // $v0 = $v0 < $v1
                uint l00058b38_lhs = c.V0;
                uint l00058b38_rhs = c.V1;
                c.V0 = (uint)(((int)l00058b38_lhs < (int)l00058b38_rhs) ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, l00058b38_lhs, l00058b38_rhs); }
                // if ($v0 == 0)
                if (c.V0 == 0u)
                {
                    // $t1 = 0x80110000
                    c.T1 = 2148597760u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(9, (uint)c.T1); }
                }
                else
                {
                    // $t1 = 0x80110000
                    c.T1 = 2148597760u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(9, (uint)c.T1); }
                    // $a0 = 55
                    c.A0 = 55u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                    // $ra = 0x800DB018
                    c.RA = 2148380696u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    TextSys_Word__Fi(c, m);
                    // $a0 = $sp + 32
                    uint l00058b4c_lhs = c.SP;
                    c.A0 = c.SP + 32u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)32, c.A0, l00058b4c_lhs); }
                    // $a1 = $v0
                    c.A1 = c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }
                    // $ra = 0x800DB024
                    c.RA = 2148380708u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    // Word 55 is formatted into sp+32 with sprintf. Font_TextColor__Fi(3) then
                    // runs before the buffer is placed.
                    sprintf(c, m);
                    // $a0 = 3
                    c.A0 = 3u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                    // $ra = 0x800DB02C
                    c.RA = 2148380716u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    Font_TextColor__Fi(c, m);
                    // $v0 = lw($fp + 4)
                    c.V0 = b.ReadU32((c.FP + 4u));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.FP + 4u, c.V0); }
                    // $t1 = 1
                    c.T1 = 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(9, c.T1); }
                    // $v1 = $v0 << 1
                    uint l00058b68_lhs = c.V0;
                    c.V1 = (uint)(c.V0 << 1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 1, c.V1, l00058b68_lhs); }
                    // $v1 = $v1 + $v0
                    uint l00058b6c_lhs = c.V1;
                    uint l00058b6c_rhs = c.V0;
                    c.V1 = l00058b6c_lhs + l00058b6c_rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, l00058b6c_lhs, l00058b6c_rhs); }
                    // $v1 = $v1 << 2
                    uint l00058b70_lhs = c.V1;
                    c.V1 = (uint)(c.V1 << 2);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, l00058b70_lhs); }
                    // $a2 = $s3 + $v1
                    uint l00058b74_lhs = c.S3;
                    uint l00058b74_rhs = c.V1;
                    // a2 = s3 + 12M, plus 12 more unless M == 1, and a1 = (short)s6. With s3 = 97,
                    // M = 1 gives 109 and M = 2 gives 97 + 24 + 12 = 133.
                    c.A2 = l00058b74_lhs + l00058b74_rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 19, 3, c.A2, l00058b74_lhs, l00058b74_rhs); }
                    // $v1 = $s6 << 16
                    uint l00058b78_lhs = c.S6;
                    c.V1 = (uint)(c.S6 << 16);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 22, 16, c.V1, l00058b78_lhs); }
                    // if ($v0 == $t1)
                    if (c.V0 == c.T1)
                    {
                        // $a1 = $v1 s>> 16
                        uint l00058b80_lhs = c.V1;
                        c.A1 = (uint)((int)c.V1 >> 16);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 3, 16, c.A1, l00058b80_lhs); }
                    }
                    else
                    {
                        // $a1 = $v1 s>> 16
                        uint l00058b84_lhs = c.V1;
                        c.A1 = (uint)((int)c.V1 >> 16);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 3, 16, c.A1, l00058b84_lhs); }
                        // $a2 = $a2 + 12
                        uint l00058b88_lhs = c.A2;
                        c.A2 = c.A2 + 12u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short)12, c.A2, l00058b88_lhs); }
                    }
                    // $a0 = $sp + 32
                    uint l00058b8c_lhs = c.SP;
                    c.A0 = c.SP + 32u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)32, c.A0, l00058b8c_lhs); }
                    // $ra = 0x800DB05C
                    c.RA = 2148380764u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    Font_TextXY__FPcii(c, m);
                    // $v0 = $s7 << 16
                    uint l00058b98_lhs = c.S7;
                    c.V0 = (uint)(c.S7 << 16);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 23, 16, c.V0, l00058b98_lhs); }
                    // $v1 = lw($fp + 184)
                    c.V1 = b.ReadU32((c.FP + 184u));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.FP + 184u, c.V1); }
                    // $v0 = $v0 s>> 16
                    uint l00058ba0_lhs = c.V0;
                    // Compares the word at G + 184 with i, sign-extended. If they are equal, the
                    // text uses word 54. Otherwise Q is taken from row i's slot in the 0x80110D0C
                    // table. If lw(Q + 972) == 2, func_800D9938 fills the buffer from lw(Q + 980).
                    // If not, the text uses word 61 when the word at G is 1 and lw(Q + 968) is
                    // nonzero, and word 53 otherwise.
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, l00058ba0_lhs); }
                    // wordPending is true while a0 holds a word number that still has to be
                    // fetched and formatted. Only the func_800D9938 branch clears it, because that
                    // branch has already handed sp+32 to func_800D9938 instead.
                    bool wordPending = true;
                    // if ($v1 != $v0)
                    if (c.V1 != c.V0)
                    {
                        // $v1 = 0x80110000
                        c.V1 = 2148597760u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, (uint)c.V1); }
                        // $v1 = $v1 + 3340
                        uint l00058bac_upper = c.V1;
                        c.V1 = c.V1 + 3340u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)3340, c.V1, l00058bac_upper); }
                        // $v0 = $v0 << 2
                        uint l00058bb0_lhs = c.V0;
                        c.V0 = (uint)(c.V0 << 2);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, l00058bb0_lhs); }
                        // $v0 = $v0 + $v1
                        uint l00058bb4_lhs = c.V0;
                        uint l00058bb4_rhs = c.V1;
                        c.V0 = l00058bb4_lhs + l00058bb4_rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, l00058bb4_lhs, l00058bb4_rhs); }
                        // $a0 = lw($v0)
                        c.A0 = b.ReadU32(c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0, c.A0); }
                        // $v1 = lw($a0 + 972)
                        c.V1 = b.ReadU32((c.A0 + 972u));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 972u, c.V1); }
                        // $v0 = 2
                        c.V0 = 2u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        // if ($v1 != $v0)
                        if (c.V1 != c.V0)
                        {
                            // $t1 = 0x80110000
                            c.T1 = 2148597760u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(9, (uint)c.T1); }
                            // $v0 = lw($t1 + 17572)
                            c.V0 = b.ReadU32((c.T1 + 17572u));
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T1 + 17572u, c.V0); }
                            // $t1 = 1
                            c.T1 = 1u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(9, c.T1); }
                            // if ($v0 == $t1)
                            if (c.V0 == c.T1)
                            {
                                // $v0 = lw($a0 + 968)
                                c.V0 = b.ReadU32((c.A0 + 968u));
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 968u, c.V0); }
                                // if ($v0 != 0)
                                if (c.V0 != 0u)
                                {
                                    // $a0 = 61
                                    c.A0 = 61u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                                }
                                else
                                {
                                    // $a0 = 61
                                    c.A0 = 61u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                                    // $a0 = 53
                                    c.A0 = 53u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                                }
                            }
                            else
                            {
                                // $a0 = 53
                                c.A0 = 53u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                            }
                        }
                        else
                        {
                            // $t1 = 0x80110000
                            c.T1 = 2148597760u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(9, (uint)c.T1); }
                            // $a0 = lw($a0 + 980)
                            c.A0 = b.ReadU32((c.A0 + 980u));
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 + 980u, c.A0); }
                            // $a1 = $sp + 32
                            uint l00058bd4_lhs = c.SP;
                            c.A1 = c.SP + 32u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, (short)32, c.A1, l00058bd4_lhs); }
                            // $ra = 0x800DB0A8
                            c.RA = 2148380840u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            func_800D9938(c, m);
                            // $v0 = $s5 << 16
                            uint l00058be0_lhs = c.S5;
                            c.V0 = (uint)(c.S5 << 16);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 21, 16, c.V0, l00058be0_lhs); }
                            // v0 = s5 << 16 here matches what the pending path sets after sprintf,
                            // so the shared position code below sees the same v0 on either path.
                            wordPending = false;
                        }
                    }
                    else
                    {
                        // $v1 = 0x80110000
                        c.V1 = 2148597760u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, (uint)c.V1); }
                        // $a0 = 54
                        c.A0 = 54u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                    }
                    if (wordPending)
                    {
                        // $ra = 0x800DB0DC
                        c.RA = 2148380892u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        // This is the shared step for words 54, 61 and 53: TextSys_Word__Fi(a0),
                        // then sprintf(sp+32, that word). Afterwards v0 = s5 << 16 for the
                        // position arithmetic below.
                        TextSys_Word__Fi(c, m);
                        // $a0 = $sp + 32
                        uint l00058bf0_lhs = c.SP;
                        c.A0 = c.SP + 32u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)32, c.A0, l00058bf0_lhs); }
                        // $a1 = $v0
                        c.A1 = c.V0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }
                        // $ra = 0x800DB0E8
                        c.RA = 2148380904u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        sprintf(c, m);
                        // $v0 = $s5 << 16
                        uint l00058bfc_lhs = c.S5;
                        c.V0 = (uint)(c.S5 << 16);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 21, 16, c.V0, l00058bfc_lhs); }
                    }
                    // $v0 = $v0 s>> 16
                    uint l00058c00_lhs = c.V0;
                    // a1 = (short)s5 + 5. a2 = s3 + 12, or s3 + 12M + 12 when M ≠ 1; the v1 << t1
                    // step, with t1 = 1, is a shift by one. This is the same a2 as the word-55
                    // line, 133 for s3 = 97 and M = 2.
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, l00058c00_lhs); }
                    // $v1 = lw($fp + 4)
                    c.V1 = b.ReadU32((c.FP + 4u));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.FP + 4u, c.V1); }
                    // $t1 = 1
                    c.T1 = 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(9, c.T1); }
                    // if ($v1 == $t1)
                    if (c.V1 == c.T1)
                    {
                        // $a1 = $v0 + 5
                        uint l00058c10_lhs = c.V0;
                        c.A1 = c.V0 + 5u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 2, (short)5, c.A1, l00058c10_lhs); }
                        // $a2 = $s3 + 12
                        uint l00058c14_lhs = c.S3;
                        c.A2 = c.S3 + 12u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 19, (short)12, c.A2, l00058c14_lhs); }
                    }
                    else
                    {
                        // $a1 = $v0 + 5
                        uint l00058c18_lhs = c.V0;
                        c.A1 = c.V0 + 5u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 2, (short)5, c.A1, l00058c18_lhs); }
                        // $v0 = $v1 << $t1
                        uint l00058c1c_lhs = c.V1;
                        uint l00058c1c_s = c.T1;
                        c.V0 = (uint)(l00058c1c_lhs << (int)(l00058c1c_s & 31));
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, (int)(l00058c1c_s & 31), c.V0, l00058c1c_lhs); }
                        // $v0 = $v0 + $v1
                        uint l00058c20_lhs = c.V0;
                        uint l00058c20_rhs = c.V1;
                        c.V0 = l00058c20_lhs + l00058c20_rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, l00058c20_lhs, l00058c20_rhs); }
                        // $v0 = $v0 << 2
                        uint l00058c24_lhs = c.V0;
                        c.V0 = (uint)(c.V0 << 2);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, l00058c24_lhs); }
                        // $v0 = $s3 + $v0
                        uint l00058c28_lhs = c.S3;
                        uint l00058c28_rhs = c.V0;
                        c.V0 = l00058c28_lhs + l00058c28_rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 19, 2, c.V0, l00058c28_lhs, l00058c28_rhs); }
                        // $a2 = $v0 + 12
                        uint l00058c2c_lhs = c.V0;
                        c.A2 = c.V0 + 12u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 2, (short)12, c.A2, l00058c2c_lhs); }
                    }
                    // $a0 = $sp + 32
                    uint l00058c30_lhs = c.SP;
                    c.A0 = c.SP + 32u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)32, c.A0, l00058c30_lhs); }
                    // $ra = 0x800DB124
                    c.RA = 2148380964u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    Font_TextXY__FPcii(c, m);
                    // $t1 = 0x80110000
                    c.T1 = 2148597760u;
                    // t1 = 0x80110000 again because the calls clobber t1. The printing path and
                    // the skipping path both leave this value for the read of the word at G that
                    // follows.
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(9, (uint)c.T1); }
                }
                // $v0 = lw($t1 + 17572)
                c.V0 = b.ReadU32((c.T1 + 17572u));
                // The word-62 and word-63 lines are considered only when the word at G is 1. They
                // need L greater than 2M + 6 and 2M + 8 respectively. With M = 2 and L = 11, word
                // 62 appears (10 < 11) but word 63 does not (12 < 11 fails).
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T1 + 17572u, c.V0); }
                // $t1 = 1
                c.T1 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(9, c.T1); }
                // if ($v0 == $t1)
                if (c.V0 == c.T1)
                {
                    // $v0 = lw($fp + 4)
                    c.V0 = b.ReadU32((c.FP + 4u));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.FP + 4u, c.V0); }
                    // $v1 = lw($gp + 5184)
                    c.V1 = b.ReadU32((c.GP + 5184u));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.GP + 5184u, c.V1); }
                    // $v0 = $v0 << $t1
                    uint l00058c4c_lhs = c.V0;
                    uint l00058c4c_s = c.T1;
                    c.V0 = (uint)(l00058c4c_lhs << (int)(l00058c4c_s & 31));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, (int)(l00058c4c_s & 31), c.V0, l00058c4c_lhs); }
                    // $v0 = $v0 + 6
                    uint l00058c50_lhs = c.V0;
                    c.V0 = c.V0 + 6u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)6, c.V0, l00058c50_lhs); }
                    // $v0 = $v0 < $v1
                    uint l00058c54_lhs = c.V0;
                    uint l00058c54_rhs = c.V1;
                    c.V0 = (uint)(((int)l00058c54_lhs < (int)l00058c54_rhs) ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, l00058c54_lhs, l00058c54_rhs); }
                    // if ($v0 != 0)
                    if (c.V0 != 0u)
                    {
                        // $a0 = 62
                        c.A0 = 62u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                        // $ra = 0x800DB15C
                        c.RA = 2148381020u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        // Word 62 is formatted into sp+32 and, after Font_TextColor__Fi(3), placed
                        // with a1 = (short)s6 and the a2 computed next.
                        TextSys_Word__Fi(c, m);
                        // $a0 = $sp + 32
                        uint l00058c64_lhs = c.SP;
                        c.A0 = c.SP + 32u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)32, c.A0, l00058c64_lhs); }
                        // $a1 = $v0
                        c.A1 = c.V0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }
                        // $ra = 0x800DB168
                        c.RA = 2148381032u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        sprintf(c, m);
                        // $a0 = 3
                        c.A0 = 3u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                        // $ra = 0x800DB170
                        c.RA = 2148381040u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        Font_TextColor__Fi(c, m);
                        // $a0 = $sp + 32
                        uint l00058c78_lhs = c.SP;
                        c.A0 = c.SP + 32u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)32, c.A0, l00058c78_lhs); }
                        // $a1 = $s6 << 16
                        uint l00058c7c_lhs = c.S6;
                        c.A1 = (uint)(c.S6 << 16);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 22, 16, c.A1, l00058c7c_lhs); }
                        // $t1 = lh($sp + 112)
                        c.T1 = b.ReadU16((c.SP + 112u));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(9, c.SP + 112u, c.T1); }
                        // $a1 = $a1 s>> 16
                        uint l00058c84_lhs = c.A1;
                        c.A1 = (uint)((int)c.A1 >> 16);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 16, c.A1, l00058c84_lhs); }
                        // $s0 = $t1 << 16
                        uint l00058c88_lhs = c.T1;
                        c.S0 = (uint)(c.T1 << 16);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 9, 16, c.S0, l00058c88_lhs); }
                        // $s0 = $s0 s>> 16
                        uint l00058c8c_lhs = c.S0;
                        c.S0 = (uint)((int)c.S0 >> 16);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(16, 16, 16, c.S0, l00058c8c_lhs); }
                        // $s0 = $s0 + 1
                        uint l00058c90_lhs = c.S0;
                        // a2 = (short)(halfword at sp+112) + 1, that is the earlier fp value plus
                        // 1 (148 in the example). The value is kept in s0 so that both texts of
                        // this line get the same a2.
                        c.S0 = c.S0 + 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)1, c.S0, l00058c90_lhs); }
                        // $a2 = $s0
                        c.A2 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 16, c.A2); }
                        // $ra = 0x800DB194
                        c.RA = 2148381076u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        Font_TextXY__FPcii(c, m);
                        // $v1 = 0x80110000
                        c.V1 = 2148597760u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, (uint)c.V1); }
                        // $v1 = $v1 + 3340
                        uint l00058ca0_upper = c.V1;
                        c.V1 = c.V1 + 3340u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)3340, c.V1, l00058ca0_upper); }
                        // $v0 = $s7 << 16
                        uint l00058ca4_lhs = c.S7;
                        c.V0 = (uint)(c.S7 << 16);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 23, 16, c.V0, l00058ca4_lhs); }
                        // $v0 = $v0 s>> 14
                        uint l00058ca8_lhs = c.V0;
                        // (s7 << 16) >> 14 gives i × 4 with sign extension in one step. Added to
                        // 0x80110D0C it addresses Q again. sprintf(sp+32, format at 0x8013EC6C
                        // (0x80140000 - 5012), lw(Q + 960)) fills the buffer, which is then placed
                        // at ((short)s5 + 5, s0).
                        c.V0 = (uint)((int)c.V0 >> 14);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 14, c.V0, l00058ca8_lhs); }
                        // $v0 = $v0 + $v1
                        uint l00058cac_lhs = c.V0;
                        uint l00058cac_rhs = c.V1;
                        c.V0 = l00058cac_lhs + l00058cac_rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, l00058cac_lhs, l00058cac_rhs); }
                        // $a0 = $sp + 32
                        uint l00058cb0_lhs = c.SP;
                        c.A0 = c.SP + 32u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)32, c.A0, l00058cb0_lhs); }
                        // $v0 = lw($v0)
                        c.V0 = b.ReadU32(c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
                        // $a1 = 0x80140000
                        c.A1 = 2148794368u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, (uint)c.A1); }
                        // $a2 = lw($v0 + 960)
                        c.A2 = b.ReadU32((c.V0 + 960u));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.V0 + 960u, c.A2); }
                        // $a1 = $a1 - 5012
                        uint l00058cc0_lhs = c.A1;
                        c.A1 = c.A1 - 5012u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)(-5012), c.A1, l00058cc0_lhs); }
                        // $ra = 0x800DB1C0
                        c.RA = 2148381120u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        sprintf(c, m);
                        // $a0 = $sp + 32
                        uint l00058ccc_lhs = c.SP;
                        c.A0 = c.SP + 32u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)32, c.A0, l00058ccc_lhs); }
                        // $a1 = $s5 << 16
                        uint l00058cd0_lhs = c.S5;
                        c.A1 = (uint)(c.S5 << 16);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 21, 16, c.A1, l00058cd0_lhs); }
                        // $a1 = $a1 s>> 16
                        uint l00058cd4_lhs = c.A1;
                        c.A1 = (uint)((int)c.A1 >> 16);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 16, c.A1, l00058cd4_lhs); }
                        // $a1 = $a1 + 5
                        uint l00058cd8_lhs = c.A1;
                        c.A1 = c.A1 + 5u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)5, c.A1, l00058cd8_lhs); }
                        // $a2 = $s0
                        c.A2 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 16, c.A2); }
                        // $ra = 0x800DB1D8
                        c.RA = 2148381144u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        Font_TextXY__FPcii(c, m);
                    }
                    // $v0 = lw($fp + 4)
                    c.V0 = b.ReadU32((c.FP + 4u));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.FP + 4u, c.V0); }
                    // $v1 = lw($gp + 5184)
                    c.V1 = b.ReadU32((c.GP + 5184u));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.GP + 5184u, c.V1); }
                    // $v0 = $v0 << 1
                    uint l00058cec_lhs = c.V0;
                    c.V0 = (uint)(c.V0 << 1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, l00058cec_lhs); }
                    // $v0 = $v0 + 8
                    uint l00058cf0_lhs = c.V0;
                    // Same pattern for word 63, with threshold 2M + 8 < L and a2 base sp+112 + 13
                    // (160 in the example). The sprintf argument is lw(Q + 964), and the format
                    // address is the same 0x8013EC6C.
                    c.V0 = c.V0 + 8u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)8, c.V0, l00058cf0_lhs); }
                    // $v0 = $v0 < $v1
                    uint l00058cf4_lhs = c.V0;
                    uint l00058cf4_rhs = c.V1;
                    c.V0 = (uint)(((int)l00058cf4_lhs < (int)l00058cf4_rhs) ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, l00058cf4_lhs, l00058cf4_rhs); }
                    // if ($v0 != 0)
                    if (c.V0 != 0u)
                    {
                        // $a0 = 63
                        c.A0 = 63u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                        // $ra = 0x800DB1FC
                        c.RA = 2148381180u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        TextSys_Word__Fi(c, m);
                        // $a0 = $sp + 32
                        uint l00058d04_lhs = c.SP;
                        c.A0 = c.SP + 32u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)32, c.A0, l00058d04_lhs); }
                        // $a1 = $v0
                        c.A1 = c.V0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }
                        // $ra = 0x800DB208
                        c.RA = 2148381192u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        sprintf(c, m);
                        // $a0 = 3
                        c.A0 = 3u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                        // $ra = 0x800DB210
                        c.RA = 2148381200u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        Font_TextColor__Fi(c, m);
                        // $a0 = $sp + 32
                        uint l00058d18_lhs = c.SP;
                        c.A0 = c.SP + 32u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)32, c.A0, l00058d18_lhs); }
                        // $a1 = $s6 << 16
                        uint l00058d1c_lhs = c.S6;
                        c.A1 = (uint)(c.S6 << 16);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 22, 16, c.A1, l00058d1c_lhs); }
                        // $t1 = lh($sp + 112)
                        c.T1 = b.ReadU16((c.SP + 112u));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(9, c.SP + 112u, c.T1); }
                        // $a1 = $a1 s>> 16
                        uint l00058d24_lhs = c.A1;
                        c.A1 = (uint)((int)c.A1 >> 16);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 16, c.A1, l00058d24_lhs); }
                        // $s0 = $t1 << 16
                        uint l00058d28_lhs = c.T1;
                        c.S0 = (uint)(c.T1 << 16);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 9, 16, c.S0, l00058d28_lhs); }
                        // $s0 = $s0 s>> 16
                        uint l00058d2c_lhs = c.S0;
                        c.S0 = (uint)((int)c.S0 >> 16);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(16, 16, 16, c.S0, l00058d2c_lhs); }
                        // $s0 = $s0 + 13
                        uint l00058d30_lhs = c.S0;
                        c.S0 = c.S0 + 13u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)13, c.S0, l00058d30_lhs); }
                        // $a2 = $s0
                        c.A2 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 16, c.A2); }
                        // $ra = 0x800DB234
                        c.RA = 2148381236u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        Font_TextXY__FPcii(c, m);
                        // $v1 = 0x80110000
                        c.V1 = 2148597760u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, (uint)c.V1); }
                        // $v1 = $v1 + 3340
                        uint l00058d40_upper = c.V1;
                        c.V1 = c.V1 + 3340u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)3340, c.V1, l00058d40_upper); }
                        // $v0 = $s7 << 16
                        uint l00058d44_lhs = c.S7;
                        c.V0 = (uint)(c.S7 << 16);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 23, 16, c.V0, l00058d44_lhs); }
                        // $v0 = $v0 s>> 14
                        uint l00058d48_lhs = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 14);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 14, c.V0, l00058d48_lhs); }
                        // $v0 = $v0 + $v1
                        uint l00058d4c_lhs = c.V0;
                        uint l00058d4c_rhs = c.V1;
                        c.V0 = l00058d4c_lhs + l00058d4c_rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, l00058d4c_lhs, l00058d4c_rhs); }
                        // $a0 = $sp + 32
                        uint l00058d50_lhs = c.SP;
                        c.A0 = c.SP + 32u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)32, c.A0, l00058d50_lhs); }
                        // $v0 = lw($v0)
                        c.V0 = b.ReadU32(c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
                        // $a1 = 0x80140000
                        c.A1 = 2148794368u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, (uint)c.A1); }
                        // $a2 = lw($v0 + 964)
                        c.A2 = b.ReadU32((c.V0 + 964u));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.V0 + 964u, c.A2); }
                        // $a1 = $a1 - 5012
                        uint l00058d60_lhs = c.A1;
                        c.A1 = c.A1 - 5012u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)(-5012), c.A1, l00058d60_lhs); }
                        // $ra = 0x800DB260
                        c.RA = 2148381280u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        sprintf(c, m);
                        // $a0 = $sp + 32
                        uint l00058d6c_lhs = c.SP;
                        c.A0 = c.SP + 32u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)32, c.A0, l00058d6c_lhs); }
                        // $a1 = $s5 << 16
                        uint l00058d70_lhs = c.S5;
                        c.A1 = (uint)(c.S5 << 16);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 21, 16, c.A1, l00058d70_lhs); }
                        // $a1 = $a1 s>> 16
                        uint l00058d74_lhs = c.A1;
                        c.A1 = (uint)((int)c.A1 >> 16);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 16, c.A1, l00058d74_lhs); }
                        // $a1 = $a1 + 5
                        uint l00058d78_lhs = c.A1;
                        c.A1 = c.A1 + 5u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)5, c.A1, l00058d78_lhs); }
                        // $a2 = $s0
                        c.A2 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 16, c.A2); }
                        // $ra = 0x800DB278
                        c.RA = 2148381304u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        Font_TextXY__FPcii(c, m);
                    }
                }
                // $s6 = $s6 + 150
                uint l00058d88_lhs = c.S6;
                // Moves to the next row: s6 and s5 advance by 150, and s7 = i + 1. With N = 2 the
                // rows use s5 = 85 then 235, and s6 = 20 then 170.
                c.S6 = c.S6 + 150u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(22, 22, (short)150, c.S6, l00058d88_lhs); }
                // $s5 = $s5 + 150
                uint l00058d8c_lhs = c.S5;
                c.S5 = c.S5 + 150u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(21, 21, (short)150, c.S5, l00058d8c_lhs); }
                // $s7 = $s7 + 1
                uint l00058d90_lhs = c.S7;
                c.S7 = c.S7 + 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(23, 23, (short)1, c.S7, l00058d90_lhs); }
            }
            // $t1 = lh($sp + 72)
            c.T1 = b.ReadU16((c.SP + 72u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(9, c.SP + 72u, c.T1); }
            // $s3 = $t1 << 16
            uint l00058d9c_lhs = c.T1;
            // After the loop, the four saved halfwords are reloaded and sign-extended: s3 = 160 -
            // 75N (sp+72), s2 = 120 - h/2 (sp+96), s1 = 150N (sp+80) and s0 = h (sp+88). For N = 2
            // and h = 76 these are 10, 82, 300 and 76.
            c.S3 = (uint)(c.T1 << 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(19, 9, 16, c.S3, l00058d9c_lhs); }
            // $s3 = $s3 s>> 16
            uint l00058da0_lhs = c.S3;
            c.S3 = (uint)((int)c.S3 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(19, 19, 16, c.S3, l00058da0_lhs); }
            // $t1 = lh($sp + 96)
            c.T1 = b.ReadU16((c.SP + 96u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(9, c.SP + 96u, c.T1); }
            // $a0 = $s3
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
            // $s2 = $t1 << 16
            uint l00058dac_lhs = c.T1;
            c.S2 = (uint)(c.T1 << 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(18, 9, 16, c.S2, l00058dac_lhs); }
            // $s2 = $s2 s>> 16
            uint l00058db0_lhs = c.S2;
            c.S2 = (uint)((int)c.S2 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(18, 18, 16, c.S2, l00058db0_lhs); }
            // $t1 = lh($sp + 80)
            c.T1 = b.ReadU16((c.SP + 80u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(9, c.SP + 80u, c.T1); }
            // $a1 = $s2
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
            // $s1 = $t1 << 16
            uint l00058dbc_lhs = c.T1;
            c.S1 = (uint)(c.T1 << 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(17, 9, 16, c.S1, l00058dbc_lhs); }
            // $s1 = $s1 s>> 16
            uint l00058dc0_lhs = c.S1;
            c.S1 = (uint)((int)c.S1 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(17, 17, 16, c.S1, l00058dc0_lhs); }
            // $t1 = lh($sp + 88)
            c.T1 = b.ReadU16((c.SP + 88u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(9, c.SP + 88u, c.T1); }
            // $a2 = $s1
            c.A2 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 17, c.A2); }
            // $s0 = $t1 << 16
            uint l00058dcc_lhs = c.T1;
            c.S0 = (uint)(c.T1 << 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 9, 16, c.S0, l00058dcc_lhs); }
            // $s0 = $s0 s>> 16
            uint l00058dd0_lhs = c.S0;
            c.S0 = (uint)((int)c.S0 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(16, 16, 16, c.S0, l00058dd0_lhs); }
            // $a3 = $s0
            c.A3 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 16, c.A3); }
            // $ra = 0x800DB2D0
            c.RA = 2148381392u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // OptionsBarThing__Fiiii receives these values in a0–a3. They are also kept in s3..s0,
            // so the next call can be given the same four values without computing them again.
            OptionsBarThing__Fiiii(c, m);
            // $a0 = $s3
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
            // $a1 = $s2
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
            // $a2 = $s1
            c.A2 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 17, c.A2); }
            // $a3 = $s0
            c.A3 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 16, c.A3); }
            // $ra = 0x800DB2E4
            c.RA = 2148381412u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Hud_RenderPauseBox__Fiiii receives the same four values. They are reloaded from
            // s3..s0 because a0–a3 are not preserved across the previous call.
            Hud_RenderPauseBox__Fiiii(c, m);
            // $ra = lw($sp + 172)
            c.RA = b.ReadU32((c.SP + 172u));
            // Epilogue: each saved register is reloaded from the offset used in the prologue,
            // starting with ra. SP is moved back by 176 last, because all of these loads address
            // the frame through SP.
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 172u, c.RA); }
            // $fp = lw($sp + 168)
            c.FP = b.ReadU32((c.SP + 168u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, c.SP + 168u, c.FP); }
            // $s7 = lw($sp + 164)
            c.S7 = b.ReadU32((c.SP + 164u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 164u, c.S7); }
            // $s6 = lw($sp + 160)
            c.S6 = b.ReadU32((c.SP + 160u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 160u, c.S6); }
            // $s5 = lw($sp + 156)
            c.S5 = b.ReadU32((c.SP + 156u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 156u, c.S5); }
            // $s4 = lw($sp + 152)
            c.S4 = b.ReadU32((c.SP + 152u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 152u, c.S4); }
            // $s3 = lw($sp + 148)
            c.S3 = b.ReadU32((c.SP + 148u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 148u, c.S3); }
            // $s2 = lw($sp + 144)
            c.S2 = b.ReadU32((c.SP + 144u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 144u, c.S2); }
            // $s1 = lw($sp + 140)
            c.S1 = b.ReadU32((c.SP + 140u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 140u, c.S1); }
            // $s0 = lw($sp + 136)
            c.S0 = b.ReadU32((c.SP + 136u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 136u, c.S0); }
            // $sp = $sp + 176
            uint l00058e10_sp = c.SP;
            c.SP += 176u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)176, c.SP, l00058e10_sp); }
        }
    }
}
