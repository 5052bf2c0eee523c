/*
 * Widens a 32-bit single-precision float, passed as raw bits in A0, into a 64-bit double returned
 * with its low word in V0 and its high word in V1. The public entry runs a replacement registered
 * in __HookSlots if there is one, and otherwise runs the translated body, which works on
 * CpuContext registers and a 72-byte stack frame in PSMemory. The body handles three cases. Zero
 * keeps only its sign. A normal input gets a rebiased exponent, and _dbl_shift moves its mantissa
 * across a 64-bit scratch pair. A subnormal input is shifted until bit 20 of the high word holds
 * the leading one, with the exponent adjusted on each step. While Pgxp.CpuTracking is set, every
 * register or memory change is mirrored to PgxpCpu, and each loop pass calls Interrupts.Poll.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// A non-null hook in slot 2106 fully replaces the body and gets the same context and
        /// memory, so it must set V0/V1 itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2106)]
        public static void __extendsfdf2(CpuContext c, IMemory m) {
            var hook = __HookSlots[2106];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            __extendsfdf2_Orig(c, m);
        }
        /// <summary>
        /// Frame layout: S0–S5 and RA are saved at SP+40..64. SP+24 (low) and SP+28 (high) form the
        /// scratch 64-bit pair, and SP+16 holds the fifth argument for _dbl_shift.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void __extendsfdf2_Orig(CpuContext c, IMemory m) {
    PSMemory ps = (PSMemory)m;
    c.SP = c.SP - 72;
    if(Pgxp.CpuTracking) PgxpCpu.Addi(Pgxp.GPR_SP, Pgxp.GPR_SP, -72, c.SP, (c.SP + 72));
    // 0x7FFFFFFF masks off the sign, so the branch below only sees magnitude; both +0 and -0 take
    // the zero path.
    c.V0 = 2147418112;
    if(Pgxp.CpuTracking) PgxpCpu.Lui(Pgxp.GPR_V0, 2147418112);
    var __alt0 = c.V0;
    c.V0 = c.V0 | 65535;
    if(Pgxp.CpuTracking) PgxpCpu.Ori(Pgxp.GPR_V0, Pgxp.GPR_V0, 65535, c.V0, __alt0);
            ps.WriteU32(c.SP + 52, c.S3);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(Pgxp.GPR_S3, c.SP + 52, c.S3);
    c.S3 = c.A0;
    if(Pgxp.CpuTracking) PgxpCpu.Move(Pgxp.GPR_S3, Pgxp.GPR_A0, c.S3);
    var __alt1 = c.S3;
    var __alt2 = c.V0;
    c.V0 = c.S3 & c.V0;
    if(Pgxp.CpuTracking) PgxpCpu.Bitwise(Pgxp.GPR_V0, Pgxp.GPR_S3, Pgxp.GPR_V0, c.V0, __alt1, __alt2);
            ps.WriteU32(c.SP + 64, c.RA);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(Pgxp.GPR_RA, c.SP + 64, c.RA);
            ps.WriteU32(c.SP + 60, c.S5);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(Pgxp.GPR_S5, c.SP + 60, c.S5);
            ps.WriteU32(c.SP + 56, c.S4);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(Pgxp.GPR_S4, c.SP + 56, c.S4);
            ps.WriteU32(c.SP + 48, c.S2);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(Pgxp.GPR_S2, c.SP + 48, c.S2);
            ps.WriteU32(c.SP + 44, c.S1);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(Pgxp.GPR_S1, c.SP + 44, c.S1);
    // A nonzero magnitude is a subnormal or normal input. S0 is saved inside each branch, just
    // before it is first overwritten.
    if ((int)c.V0 != 0) {
            ps.WriteU32(c.SP + 40, c.S0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(Pgxp.GPR_S0, c.SP + 40, c.S0);
    c.V0 = 8323072;
    if(Pgxp.CpuTracking) PgxpCpu.Lui(Pgxp.GPR_V0, 8323072);
    var __alt5 = c.V0;
    c.V0 = c.V0 | 65535;
    if(Pgxp.CpuTracking) PgxpCpu.Ori(Pgxp.GPR_V0, Pgxp.GPR_V0, 65535, c.V0, __alt5);
    var __alt6 = c.S3;
    var __alt7 = c.V0;
    c.V1 = c.S3 & c.V0;
    if(Pgxp.CpuTracking) PgxpCpu.Bitwise(Pgxp.GPR_V1, Pgxp.GPR_S3, Pgxp.GPR_V0, c.V1, __alt6, __alt7);
    var __alt8 = c.S3;
    // An arithmetic shift copies the sign into the upper bits, so the &255 step is needed to leave
    // only the 8-bit exponent field.
    c.V0 = (uint)((int)c.S3 >> 23);
    if(Pgxp.CpuTracking) PgxpCpu.Sra(Pgxp.GPR_V0, Pgxp.GPR_S3, 23, c.V0, __alt8);
    var __alt9 = c.V0;
    c.V0 = c.V0 & 255;
    if(Pgxp.CpuTracking) PgxpCpu.Andi(Pgxp.GPR_V0, Pgxp.GPR_V0, 255, c.V0, __alt9);
            // The 23-bit mantissa starts in the high word of the scratch pair, with the low word
            // zeroed before any shift.
            ps.WriteU32(c.SP + 28, c.V1);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(Pgxp.GPR_V1, c.SP + 28, c.V1);
    if ((int)c.V0 == 0) {
            ps.WriteU32(c.SP + 24, 0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(Pgxp.GPR_ZERO, c.SP + 24, 0);
    // 0xFFE00000 tests for mantissa bits at or above bit 21, which do not fit beside the 20-bit
    // boundary at which the double's exponent starts.
    c.V0 = 4292870144;
    if(Pgxp.CpuTracking) PgxpCpu.Lui(Pgxp.GPR_V0, 4292870144);
    var __alt28 = c.V1;
    var __alt29 = c.V0;
    c.V0 = c.V1 & c.V0;
    if(Pgxp.CpuTracking) PgxpCpu.Bitwise(Pgxp.GPR_V0, Pgxp.GPR_V1, Pgxp.GPR_V0, c.V0, __alt28, __alt29);
    if ((int)c.V0 == 0) {
    // 894 is the starting exponent for a subnormal. It rises by one per _dbl_shift call and falls
    // by one per left shift below. For example, a mantissa of exactly 0x100000 keeps 894.
    c.S2 = 894;
    if(Pgxp.CpuTracking) PgxpCpu.Const(Pgxp.GPR_S2, 894);
    } else {
    c.S2 = 894;
    if(Pgxp.CpuTracking) PgxpCpu.Const(Pgxp.GPR_S2, 894);
    c.S5 = 1;
    if(Pgxp.CpuTracking) PgxpCpu.Const(Pgxp.GPR_S5, 1);
    c.S4 = 4292870144;
    if(Pgxp.CpuTracking) PgxpCpu.Lui(Pgxp.GPR_S4, 4292870144);
    // The loop calls _dbl_shift on the pair until no bit in S4's mask remains, adding one to S2
    // per call; the increment after the loop counts the final call. With bit 22 set this takes two
    // calls, giving S2 = 896.
    while (true) {
      Interrupts.Poll(c, m);
    var __alt30 = c.SP;
    c.A0 = c.SP + 24;
    if(Pgxp.CpuTracking) PgxpCpu.Addi(Pgxp.GPR_A0, Pgxp.GPR_SP, 24, c.A0, __alt30);
    // The fifth argument goes to the stack word at SP+16. A0 points at the pair, and A2/A3 carry
    // its current low and high words.
    ps.WriteU32(c.SP + 16, 1);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(Pgxp.GPR_S5, c.SP + 16, 1);
    c.A2 = ps.ReadU32(c.SP + 24);
    if(Pgxp.CpuTracking) PgxpCpu.Lw(Pgxp.GPR_A2, c.SP + 24, c.A2);
    c.A3 = ps.ReadU32(c.SP + 28);
    if(Pgxp.CpuTracking) PgxpCpu.Lw(Pgxp.GPR_A3, c.SP + 28, c.A3);
    c.A1 = 1;
    if(Pgxp.CpuTracking) PgxpCpu.Const(Pgxp.GPR_A1, 1);
    c.RA = 2148491740;
    if(Pgxp.CpuTracking) PgxpCpu.Const(Pgxp.GPR_RA, 2148491740);
    _dbl_shift(c, m);
    c.V0 = ps.ReadU32(c.SP + 28);
    if(Pgxp.CpuTracking) PgxpCpu.Lw(Pgxp.GPR_V0, c.SP + 28, c.V0);
    var __alt31 = c.V0;
    var __alt32 = c.S4;
    c.V0 = c.V0 & c.S4;
    if(Pgxp.CpuTracking) PgxpCpu.Bitwise(Pgxp.GPR_V0, Pgxp.GPR_V0, Pgxp.GPR_S4, c.V0, __alt31, __alt32);
    // The test reads the high word back from memory because _dbl_shift updates the pair through
    // its pointer.
    if ((int)c.V0 == 0) {
      break;
    }
    var __alt33 = c.S2;
    c.S2 = c.S2 + 1;
    if(Pgxp.CpuTracking) PgxpCpu.Addi(Pgxp.GPR_S2, Pgxp.GPR_S2, 1, c.S2, __alt33);
}
    var __alt34 = c.S2;
    c.S2 = c.S2 + 1;
    if(Pgxp.CpuTracking) PgxpCpu.Addi(Pgxp.GPR_S2, Pgxp.GPR_S2, 1, c.S2, __alt34);
    }
    c.V1 = ps.ReadU32(c.SP + 28);
    if(Pgxp.CpuTracking) PgxpCpu.Lw(Pgxp.GPR_V1, c.SP + 28, c.V1);
    c.V0 = 1048576;
    if(Pgxp.CpuTracking) PgxpCpu.Lui(Pgxp.GPR_V0, 1048576);
    var __alt35 = c.V1;
    var __alt36 = c.V0;
    c.V0 = c.V1 & c.V0;
    if(Pgxp.CpuTracking) PgxpCpu.Bitwise(Pgxp.GPR_V0, Pgxp.GPR_V1, Pgxp.GPR_V0, c.V0, __alt35, __alt36);
    // If bit 20 is already set, no left shift is needed. Otherwise the loop below shifts the high
    // word left one bit at a time and decrements S2 each time. A mantissa of 1 needs 20 shifts,
    // giving S2 = 874.
    if ((int)c.V0 != 0) {
    c.A0 = 1048576;
    if(Pgxp.CpuTracking) PgxpCpu.Lui(Pgxp.GPR_A0, 1048576);
    } else {
    c.A0 = 1048576;
    if(Pgxp.CpuTracking) PgxpCpu.Lui(Pgxp.GPR_A0, 1048576);
    while (true) {
      Interrupts.Poll(c, m);
    var __alt37 = c.V1;
    c.V0 = c.V1 << 1;
    if(Pgxp.CpuTracking) PgxpCpu.Sll(Pgxp.GPR_V0, Pgxp.GPR_V1, 1, c.V0, __alt37);
            // Each shifted value is stored straight back into SP+28, so the code after the loop
            // reads the normalised word from memory.
            ps.WriteU32(c.SP + 28, c.V0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(Pgxp.GPR_V0, c.SP + 28, c.V0);
    c.V1 = c.V0;
    if(Pgxp.CpuTracking) PgxpCpu.Move(Pgxp.GPR_V1, Pgxp.GPR_V0, c.V1);
    var __alt38 = c.V1;
    var __alt39 = c.A0;
    c.V0 = c.V1 & c.A0;
    if(Pgxp.CpuTracking) PgxpCpu.Bitwise(Pgxp.GPR_V0, Pgxp.GPR_V1, Pgxp.GPR_A0, c.V0, __alt38, __alt39);
    if ((int)c.V0 != 0) {
      break;
    }
    var __alt40 = c.S2;
    c.S2 = c.S2 - 1;
    if(Pgxp.CpuTracking) PgxpCpu.Addi(Pgxp.GPR_S2, Pgxp.GPR_S2, -1, c.S2, __alt40);
}
    var __alt41 = c.S2;
    c.S2 = c.S2 - 1;
    if(Pgxp.CpuTracking) PgxpCpu.Addi(Pgxp.GPR_S2, Pgxp.GPR_S2, -1, c.S2, __alt41);
    }
    // 0xFFEFFFFF clears bit 20: once normalised, the leading one is implied by the exponent and is
    // not stored.
    c.V1 = 4293853184;
    if(Pgxp.CpuTracking) PgxpCpu.Lui(Pgxp.GPR_V1, 4293853184);
    c.V0 = ps.ReadU32(c.SP + 28);
    if(Pgxp.CpuTracking) PgxpCpu.Lw(Pgxp.GPR_V0, c.SP + 28, c.V0);
    var __alt42 = c.V1;
    c.V1 = c.V1 | 65535;
    if(Pgxp.CpuTracking) PgxpCpu.Ori(Pgxp.GPR_V1, Pgxp.GPR_V1, 65535, c.V1, __alt42);
    var __alt43 = c.V0;
    var __alt44 = c.V1;
    c.V0 = c.V0 & c.V1;
    if(Pgxp.CpuTracking) PgxpCpu.Bitwise(Pgxp.GPR_V0, Pgxp.GPR_V0, Pgxp.GPR_V1, c.V0, __alt43, __alt44);
            ps.WriteU32(c.SP + 28, c.V0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(Pgxp.GPR_V0, c.SP + 28, c.V0);
    // V0 is set to 0x80000000 on both paths so that the shared code after the branch can extract
    // the sign.
    c.V0 = 2147483648;
    if(Pgxp.CpuTracking) PgxpCpu.Lui(Pgxp.GPR_V0, 2147483648);
    } else {
            ps.WriteU32(c.SP + 24, 0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(Pgxp.GPR_ZERO, c.SP + 24, 0);
    var __alt10 = c.V0;
    // 896 rebiases the float exponent for the double field. For example, 1.0f has exponent 127,
    // which gives S2 = 1023 and an exponent part of 0x3FF00000 in the high word.
    c.S2 = c.V0 + 896;
    if(Pgxp.CpuTracking) PgxpCpu.Addi(Pgxp.GPR_S2, Pgxp.GPR_V0, 896, c.S2, __alt10);
    var __alt11 = c.SP;
    c.A0 = c.SP + 24;
    if(Pgxp.CpuTracking) PgxpCpu.Addi(Pgxp.GPR_A0, Pgxp.GPR_SP, 24, c.A0, __alt11);
    c.V0 = 3;
    if(Pgxp.CpuTracking) PgxpCpu.Const(Pgxp.GPR_V0, 3);
            // A normal input passes 3 as the fifth argument, where the subnormal loop passes 1.
            ps.WriteU32(c.SP + 16, 3);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(Pgxp.GPR_V0, c.SP + 16, 3);
    c.A2 = ps.ReadU32(c.SP + 24);
    if(Pgxp.CpuTracking) PgxpCpu.Lw(Pgxp.GPR_A2, c.SP + 24, c.A2);
    c.A3 = ps.ReadU32(c.SP + 28);
    if(Pgxp.CpuTracking) PgxpCpu.Lw(Pgxp.GPR_A3, c.SP + 28, c.A3);
    c.A1 = 1;
    if(Pgxp.CpuTracking) PgxpCpu.Const(Pgxp.GPR_A1, 1);
    c.RA = 2148491684;
    if(Pgxp.CpuTracking) PgxpCpu.Const(Pgxp.GPR_RA, 2148491684);
    _dbl_shift(c, m);
    c.V0 = 2147483648;
    if(Pgxp.CpuTracking) PgxpCpu.Lui(Pgxp.GPR_V0, 2147483648);
    }
    var __alt12 = c.S3;
    var __alt13 = c.V0;
    // The result's high word is built from three parts: the sign from the input bits, the exponent
    // shifted to bits 20–30, and the mantissa bits held in SP+28.
    c.V0 = c.S3 & c.V0;
    if(Pgxp.CpuTracking) PgxpCpu.Bitwise(Pgxp.GPR_V0, Pgxp.GPR_S3, Pgxp.GPR_V0, c.V0, __alt12, __alt13);
    var __alt14 = c.S2;
    c.V1 = c.S2 << 20;
    if(Pgxp.CpuTracking) PgxpCpu.Sll(Pgxp.GPR_V1, Pgxp.GPR_S2, 20, c.V1, __alt14);
    c.A0 = ps.ReadU32(c.SP + 28);
    if(Pgxp.CpuTracking) PgxpCpu.Lw(Pgxp.GPR_A0, c.SP + 28, c.A0);
    var __alt15 = c.V0;
    var __alt16 = c.V1;
    c.V0 = c.V0 | c.V1;
    if(Pgxp.CpuTracking) PgxpCpu.Bitwise(Pgxp.GPR_V0, Pgxp.GPR_V0, Pgxp.GPR_V1, c.V0, __alt15, __alt16);
    var __alt17 = c.V0;
    var __alt18 = c.A0;
    c.S1 = c.V0 | c.A0;
    if(Pgxp.CpuTracking) PgxpCpu.Bitwise(Pgxp.GPR_S1, Pgxp.GPR_V0, Pgxp.GPR_A0, c.S1, __alt17, __alt18);
    // The low word comes entirely from the scratch pair; it holds any mantissa bits _dbl_shift
    // moved out of the high word.
    c.S0 = ps.ReadU32(c.SP + 24);
    if(Pgxp.CpuTracking) PgxpCpu.Lw(Pgxp.GPR_S0, c.SP + 24, c.S0);
    } else {
            ps.WriteU32(c.SP + 40, c.S0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(Pgxp.GPR_S0, c.SP + 40, c.S0);
    c.V0 = 2147483648;
    if(Pgxp.CpuTracking) PgxpCpu.Lui(Pgxp.GPR_V0, 2147483648);
    var __alt3 = c.S3;
    var __alt4 = c.V0;
    c.S1 = c.S3 & c.V0;
    if(Pgxp.CpuTracking) PgxpCpu.Bitwise(Pgxp.GPR_S1, Pgxp.GPR_S3, Pgxp.GPR_V0, c.S1, __alt3, __alt4);
    c.S0 = 0;
    if(Pgxp.CpuTracking) PgxpCpu.Move(Pgxp.GPR_S0, Pgxp.GPR_ZERO, c.S0);
    }
    // The result leaves in V0 (low) and V1 (high), copied from S0/S1 before those saved registers
    // are restored.
    c.V0 = c.S0;
    if(Pgxp.CpuTracking) PgxpCpu.Move(Pgxp.GPR_V0, Pgxp.GPR_S0, c.V0);
    c.V1 = c.S1;
    if(Pgxp.CpuTracking) PgxpCpu.Move(Pgxp.GPR_V1, Pgxp.GPR_S1, c.V1);
    // The saved registers and RA are reloaded from the same offsets they were stored at, and the
    // frame is then released, leaving SP unchanged for the caller.
    c.RA = ps.ReadU32(c.SP + 64);
    if(Pgxp.CpuTracking) PgxpCpu.Lw(Pgxp.GPR_RA, c.SP + 64, c.RA);
    c.S5 = ps.ReadU32(c.SP + 60);
    if(Pgxp.CpuTracking) PgxpCpu.Lw(Pgxp.GPR_S5, c.SP + 60, c.S5);
    c.S4 = ps.ReadU32(c.SP + 56);
    if(Pgxp.CpuTracking) PgxpCpu.Lw(Pgxp.GPR_S4, c.SP + 56, c.S4);
    c.S3 = ps.ReadU32(c.SP + 52);
    if(Pgxp.CpuTracking) PgxpCpu.Lw(Pgxp.GPR_S3, c.SP + 52, c.S3);
    c.S2 = ps.ReadU32(c.SP + 48);
    if(Pgxp.CpuTracking) PgxpCpu.Lw(Pgxp.GPR_S2, c.SP + 48, c.S2);
    c.S1 = ps.ReadU32(c.SP + 44);
    if(Pgxp.CpuTracking) PgxpCpu.Lw(Pgxp.GPR_S1, c.SP + 44, c.S1);
    c.S0 = ps.ReadU32(c.SP + 40);
    if(Pgxp.CpuTracking) PgxpCpu.Lw(Pgxp.GPR_S0, c.SP + 40, c.S0);
    var __alt52 = c.SP;
    c.SP = c.SP + 72;
    if(Pgxp.CpuTracking) PgxpCpu.Addi(Pgxp.GPR_SP, Pgxp.GPR_SP, 72, c.SP, __alt52);
        }
        /// <summary>
        /// Uses the same dispatch on slot 2107: a registered hook runs instead of
        /// __truncdfsf2_Orig, and nothing runs after it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2107)]
        public static void __truncdfsf2(CpuContext c, IMemory m) {
            var hook = __HookSlots[2107];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            __truncdfsf2_Orig(c, m);
        }
    }
}
