/*
 * Converts a double, given as two 32-bit words in A0 (low) and A1 (high), to a 32-bit signed
 * integer in V0. It also provides two small routines that act on a record pointed to by A0 and
 * pass it on to LoadImage_nfs4. Each routine works on the shared CpuContext registers through the
 * PSMemory view of m. Each register or memory step is mirrored into PgxpCpu when Pgxp.CpuTracking
 * is on. Methods marked with HookSlot first look up __HookSlots at their index and run an
 * installed hook instead of the _Orig body.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        // __fixdfsi
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void __fixdfsi_Orig(CpuContext c, IMemory m) {
            // Opens a 56-byte frame and saves S0–S3 and RA at SP+32..SP+48. Every path, including
            // the zero exit, falls through to the shared epilogue that restores them, which is why
            // finished is a flag rather than an early return.
            PSMemory mem = (PSMemory)(object)m;
            uint prev, lhs, rhs;
            bool finished = false;

            prev = c.SP;
            c.SP = c.SP - 56u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-56), c.SP, prev);
            // V0 = 0x7FFFFFFF, a mask that strips the sign bit from the high word for the zero
            // test below.
            c.V0 = 2147418112u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            prev = c.V0;
            c.V0 = c.V0 | 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)65535, c.V0, prev);
            mem.WriteU32(c.SP + 36u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36u, c.S1);
            mem.WriteU32(c.SP + 32u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32u, c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            lhs = c.S1;
            rhs = c.V0;
            c.V0 = lhs & rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 17, 2, c.V0, lhs, rhs);
            mem.WriteU32(c.SP + 48u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 48u, c.RA);
            mem.WriteU32(c.SP + 44u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 44u, c.S3);
            mem.WriteU32(c.SP + 40u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40u, c.S2);
            // When the high word without its sign and the low word are both 0, the result is just
            // the sign bit of the high word: 0 for +0.0 and 0x80000000 for -0.0. A zero high
            // magnitude with a nonzero low word falls through to the general path.
            if (c.V0 == 0u) {
                c.V0 = 2147483648u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                if (c.S0 == 0u) {
                    lhs = c.S1;
                    rhs = c.V0;
                    c.V0 = lhs & rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 17, 2, c.V0, lhs, rhs);
                    finished = true;
                }
            }

            if (!finished) {
                prev = c.S1;
                // S2 is the 11-bit biased exponent from bits 20–30 of the high word. S3 = S2 -
                // 1053 turns positive once the magnitude reaches 2^31; for 2^31, S2 = 1054, so S3
                // = 1.
                c.V0 = (uint)((int)c.S1 >> 20);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 17, 20, c.V0, prev);
                prev = c.V0;
                c.S2 = c.V0 & 2047u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(18, 2, (ushort)2047, c.S2, prev);
                prev = c.S2;
                c.S3 = c.S2 - 1053u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 18, (short)(-1053), c.S3, prev);
                c.A0 = 34u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                // The value is too large for an int. It is reported through _err_math with A0 = 34
                // and A1 = 17, and the result then saturates to 0x7FFFFFFF, or to 0x80000000 when
                // the high word is negative.
                if ((int)c.S3 > 0) {
                    c.A1 = 17u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    // RA is given a fixed value before the call, and the callee may clobber it.
                    // That is why RA is reloaded from the frame at the end rather than kept in the
                    // register.
                    c.RA = 2148495852u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Function call: `_err_math`
                    _err_math(c, m);
                    c.V0 = 2147418112u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    prev = c.V0;
                    c.V0 = c.V0 | 65535u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)65535, c.V0, prev);
                    if ((int)c.S1 < 0) {
                        c.V0 = 2147483648u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                } else {
                    // Builds the mantissa's high part as (hi & 0x000FFFFF) | 0x00100000, adding
                    // the implicit leading 1. The low word goes to SP+24 and this word to SP+28,
                    // so A0 = SP+24 points at the pair.
                    c.V0 = 983040u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    prev = c.V0;
                    c.V0 = c.V0 | 65535u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)65535, c.V0, prev);
                    prev = c.SP;
                    c.A0 = c.SP + 24u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)24, c.A0, prev);
                    lhs = c.S1;
                    rhs = c.V0;
                    c.V0 = lhs & rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 17, 2, c.V0, lhs, rhs);
                    c.V1 = 1048576u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs | rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                    mem.WriteU32(c.SP + 28u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 28u, c.V0);
                    // 10 goes to SP+16, the stack slot past the four register arguments. A2 and A3
                    // are reloaded from the pair, so _dbl_shift gets the same two words both in
                    // registers and through A0, with A1 = 0.
                    c.V0 = 10u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU32(c.SP + 24u, c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
                    mem.WriteU32(c.SP + 16u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                    c.A2 = mem.ReadU32(c.SP + 24u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 24u, c.A2);
                    c.A3 = mem.ReadU32(c.SP + 28u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 28u, c.A3);
                    c.A1 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    c.RA = 2148495928u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Function call: `_dbl_shift`
                    _dbl_shift(c, m);
                    // The range test uses an unsigned compare, so S2 - 1022 wraps to a huge value
                    // when S2 < 1022. Only exponents 1022 through 1053 pass; smaller ones give 0.
                    // For example, 1.0 has S2 = 1023, giving 1 - 1022 + 1022 = 1 < 32, so it
                    // passes.
                    prev = c.S2;
                    c.V0 = c.S2 - 1022u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 18, (short)(-1022), c.V0, prev);
                    prev = c.V0;
                    c.V0 = (uint)(c.V0 < 32u ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)32, c.V0, prev);
                    // The high word is read back from memory rather than reused from A3. The
                    // result therefore reflects whatever _dbl_shift left at SP+28.
                    c.V1 = mem.ReadU32(c.SP + 28u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 28u, c.V1);
                    bool inRange = c.V0 != 0u;
                    if (inRange) {
                        lhs = 0u;
                        rhs = c.S3;
                        c.V0 = lhs - rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 19, c.V0, lhs, rhs);
                    }
                    // Shifts the word arithmetically right by (-S3) & 31, which is 1053 - S2 for
                    // in-range exponents. For S2 = 1023 the shift is 30. A zero word, or an
                    // exponent out of range, takes the else branch and yields 0.
                    if (inRange && c.V1 != 0u) {
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V1 = (uint)((int)rhs >> ((int)lhs & 31));
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, (int)lhs & 31, c.V1, rhs);
                        c.V0 = c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                        // A set sign bit in the input's high word means the magnitude is negated
                        // in two's complement.
                        if ((int)c.S1 < 0) {
                            lhs = 0u;
                            rhs = c.V0;
                            c.V0 = lhs - rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
                        }
                    } else {
                        c.V0 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    }
                }
            }

            // The shared epilogue restores RA and S0–S3 and releases the 56-byte frame. V0 carries
            // the result out unchanged.
            c.RA = mem.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 48u, c.RA);
            c.S3 = mem.ReadU32(c.SP + 44u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 44u, c.S3);
            c.S2 = mem.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40u, c.S2);
            c.S1 = mem.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32u, c.S0);
            prev = c.SP;
            c.SP = c.SP + 56u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)56, c.SP, prev);
        }

        // checkrect
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2121)]
        public static void checkrect(CpuContext c, IMemory m) {
            // A non-null delegate in slot 2121 fully replaces checkrect_Orig, which then does not
            // run.
            Action<CpuContext, IMemory> hook = __HookSlots[2121];
            if (hook != null) { hook(c, m); return; }
            checkrect_Orig(c, m);
        }

        // checkrect
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void checkrect_Orig(CpuContext c, IMemory m) {
            // Reads the 16-bit field at A0+4 and, if its bit 0 is set, sets bit 0 of the 16-bit
            // field at A0+6. When the bit is clear, memory is left as it was. V0 is the only
            // register this body changes.
            PSMemory mem = (PSMemory)(object)m;
            uint prev;
            c.V0 = mem.ReadU16(c.A0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 4u, c.V0);
            prev = c.V0;
            c.V0 = c.V0 & 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, prev);
            if (c.V0 != 0u) {
                c.V0 = mem.ReadU16(c.A0 + 6u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 6u, c.V0);
                prev = c.V0;
                c.V0 = c.V0 | 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)1, c.V0, prev);
                mem.WriteU16(c.A0 + 6u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 6u, c.V0);
            }
        }

        // vramimage
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2122)]
        public static void vramimage(CpuContext c, IMemory m) {
            // A non-null delegate in slot 2122 replaces vramimage_Orig entirely.
            Action<CpuContext, IMemory> hook = __HookSlots[2122];
            if (hook != null) { hook(c, m); return; }
            vramimage_Orig(c, m);
        }

        /// <summary>
        /// Uses a 32-byte frame holding S0, S1 and RA. The A0/A1 arguments are kept in S0/S1 so the
        /// same pair can be passed to LoadImage_nfs4 after checkrect, even if a checkrect hook
        /// changes the argument registers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void vramimage_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)(object)m;
            uint prev = c.SP;
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, prev);
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            mem.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            mem.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            c.RA = 2148496088u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Function call: `checkrect`
            checkrect(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.RA = 2148496100u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Function call: `LoadImage`
            LoadImage_nfs4(c, m);
            c.RA = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            c.S1 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            // After the saved registers are restored, stores 1 to the fixed word at At - 4112. V0
            // also holds 1 when the routine returns.
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.At = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At - 4112u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 4112u, c.V0);
            prev = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, prev);
        }

        // vramfxya
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2123)]
        public static void vramfxya(CpuContext c, IMemory m) {
            // A non-null delegate in slot 2123 replaces vramfxya_Orig entirely; otherwise
            // vramfxya_Orig runs with the same context and memory.
            Action<CpuContext, IMemory> hook = __HookSlots[2123];
            if (hook != null) { hook(c, m); return; }
            vramfxya_Orig(c, m);
        }
    }
}
