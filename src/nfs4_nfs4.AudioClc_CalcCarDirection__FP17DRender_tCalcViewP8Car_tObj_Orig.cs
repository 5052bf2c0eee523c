/*
 * Computes a dot product between the offset of one structure from another and a three-word vector
 * held in the first, and leaves it in V0, where the caller reads it. The code works on the MIPS
 * register file in CpuContext and on guest memory through PSMemory. A1 points at the object whose
 * words at 160, 164 and 168 are reduced by the words at 0, 4 and 8 of the structure at A0. Each
 * difference and each word at 264, 268 and 272 is divided by 256, rounding toward zero, before the
 * three products are summed. A second entry point checks hook slot 484 and lets a registered
 * delegate run in place of the routine it otherwise forwards to.
 */
using System.Buffers.Binary;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Inputs are A0 and A1 as pointers and SP as the stack pointer. The output is V0. A0, A1,
        /// A2, A3, V1, T0, HI and LO are overwritten. SP comes back to its entry value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AudioClc_CalcCarDirection__FP17DRender_tCalcViewP8Car_tObj_Orig(CpuContext c, IMemory m) {
            // The cast throws if the IMemory passed in is not a PSMemory.
            PSMemory b = (PSMemory)m;
                        // A1 is copied into A3 because A1 is reused for the Y and Z terms while
                        // the object's later fields are still needed.
                        c.A3 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 5, c.A3);
            // Whenever Pgxp.CpuTracking is on, each step is mirrored to PgxpCpu using MIPS
            // register numbers (2 = V0, 3 = V1, 4 = A0, 5 = A1, 6 = A2, 7 = A3, 8 = T0, 29 = SP).
            c.V1 = b.ReadU32(c.A3 + 160);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3 + 160, c.V1);
            c.V0 = b.ReadU32(c.A0 + 0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0, c.V0);
            uint _prev_381c04_f6d7;
            _prev_381c04_f6d7 = c.SP;
            // This opens a 16-byte stack frame. The three differences are stored at SP+0, SP+4 and
            // SP+8, but this routine never reads them back.
            c.SP = (uint)((uint)c.SP + unchecked((uint)(-16)));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -16, c.SP, _prev_381c04_f6d7);
            uint _lhs_381bec_5195 = c.V1;
            uint _rhs_381bec_ad44 = c.V0;
            // The subtraction wraps as unsigned, so an overflowing difference gives the low 32
            // bits and never throws.
            c.V1 = (uint)((uint)_lhs_381bec_5195 - (uint)_rhs_381bec_ad44);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, _lhs_381bec_5195, _rhs_381bec_ad44);
            b.WriteU32(c.SP + 0, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 0, c.V1);
            c.A1 = b.ReadU32(c.A3 + 164);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A3 + 164, c.A1);
            c.V0 = b.ReadU32(c.A0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 4, c.V0);
            uint _lhs_381d6c_d7d3 = c.A1;
            uint _rhs_381d6c_e70e = c.V0;
            c.A2 = (uint)((uint)_lhs_381d6c_d7d3 - (uint)_rhs_381d6c_e70e);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 5, 2, c.A2, _lhs_381d6c_d7d3, _rhs_381d6c_e70e);
            b.WriteU32(c.SP + 4, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 4, c.A2);
            c.A1 = b.ReadU32(c.A3 + 168);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A3 + 168, c.A1);
            c.V0 = b.ReadU32(c.A0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 8, c.V0);
            uint _lhs_381e3c_ebff = c.A1;
            uint _rhs_381e3c_864c = c.V0;
            c.A0 = (uint)((uint)_lhs_381e3c_ebff - (uint)_rhs_381e3c_864c);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 5, 2, c.A0, _lhs_381e3c_ebff, _rhs_381e3c_864c);
            // Adding 255 to a negative value before the arithmetic shift makes the division by 256
            // round toward zero. For -300: adding 255 gives -45, and -45 >> 8 gives -1. A plain
            // shift would give -2. Both branches store Z, so only the bias differs.
            if ((int)(c.V1) >= (int)(0)) {
                {
                    b.WriteU32(c.SP + 8, c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 8, c.A0);
                }
            }
            else {
                b.WriteU32(c.SP + 8, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 8, c.A0);
                uint _prev_381e74_756f = c.V1;
                c.V1 = (uint)((uint)c.V1 + (uint)(255));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, _prev_381e74_756f);
            }
            c.V0 = b.ReadU32(c.A3 + 264);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 264, c.V0);
            // Both branches shift the X difference, and only the negative field at 264 is biased.
            // This is the same rounding rule applied to the second operand.
            if ((int)(c.V0) >= (int)(0)) {
                {
                    uint _prev_381e94_3bf4 = c.V1;
                    c.V1 = (uint)((int)(c.V1) >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, _prev_381e94_3bf4);
                }
            }
            else {
                uint _prev_381e94_4963 = c.V1;
                c.V1 = (uint)((int)(c.V1) >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, _prev_381e94_4963);
                uint _prev_381ea4_987b = c.V0;
                c.V0 = (uint)((uint)c.V0 + (uint)(255));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, _prev_381ea4_987b);
            }
            uint _prev_381eb0_2c92 = c.V0;
            c.V0 = (uint)((int)(c.V0) >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, _prev_381eb0_2c92);
            uint _lhs_381ebc_538b = c.V1;
            uint _rhs_381ebc_9810 = c.V0;
            { long _product = (long)(int)(_lhs_381ebc_538b) * (long)(int)(_rhs_381ebc_9810); c.LO = (uint)_product; c.HI = (uint)(_product >> 32); }
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, _lhs_381ebc_538b, _rhs_381ebc_9810, true);
            c.A1 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 6, c.A1);
            c.V1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
            // The Y difference gets the same toward-zero bias here, so that the shift further down
            // truncates it correctly.
            if ((int)(c.A1) < (int)(0)) {
                uint _prev_381edc_2db9 = c.A1;
                c.A1 = (uint)((uint)c.A1 + (uint)(255));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 255, c.A1, _prev_381edc_2db9);
            }
            c.V0 = b.ReadU32(c.A3 + 268);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 268, c.V0);
            if ((int)(c.V0) >= (int)(0)) {
                {
                    uint _prev_381ef4_2f60 = c.A1;
                    c.A1 = (uint)((int)(c.A1) >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 8, c.A1, _prev_381ef4_2f60);
                }
            }
            else {
                uint _prev_381ef4_4e12 = c.A1;
                c.A1 = (uint)((int)(c.A1) >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 8, c.A1, _prev_381ef4_4e12);
                uint _prev_381f04_1142 = c.V0;
                c.V0 = (uint)((uint)c.V0 + (uint)(255));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, _prev_381f04_1142);
            }
            uint _prev_381f10_7048 = c.V0;
            // Example: a Y difference of 512 and a field of 768 reduce to 2 and 3, so this term
            // contributes 6.
            c.V0 = (uint)((int)(c.V0) >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, _prev_381f10_7048);
            uint _lhs_381f1c_0781 = c.A1;
            uint _rhs_381f1c_756e = c.V0;
            { long _product = (long)(int)(_lhs_381f1c_0781) * (long)(int)(_rhs_381f1c_756e); c.LO = (uint)_product; c.HI = (uint)(_product >> 32); }
            if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, _lhs_381f1c_0781, _rhs_381f1c_756e, true);
            // The Z difference is moved into A1 so it can be biased and shifted like the X and Y
            // terms. The copy at SP+8 has already been stored.
            c.A1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
            c.T0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
            // Both branches add the Y product to the X product. The negative branch also applies
            // the bias for the Z difference.
            if ((int)(c.A1) >= (int)(0)) {
                {
                    uint _lhs_381f2c_2212 = c.V1;
                    uint _rhs_381f2c_58cd = c.T0;
                    c.V1 = (uint)((uint)_lhs_381f2c_2212 + (uint)_rhs_381f2c_58cd);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 8, c.V1, _lhs_381f2c_2212, _rhs_381f2c_58cd);
                }
            }
            else {
                uint _lhs_381f2c_9656 = c.V1;
                uint _rhs_381f2c_aec1 = c.T0;
                c.V1 = (uint)((uint)_lhs_381f2c_9656 + (uint)_rhs_381f2c_aec1);
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 8, c.V1, _lhs_381f2c_9656, _rhs_381f2c_aec1);
                uint _prev_381f3c_28f8 = c.A1;
                c.A1 = (uint)((uint)c.A1 + (uint)(255));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 255, c.A1, _prev_381f3c_28f8);
            }
            // This reads the third vector word, which pairs with the Z difference.
            c.V0 = b.ReadU32(c.A3 + 272);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 272, c.V0);
            if ((int)(c.V0) >= (int)(0)) {
                {
                    uint _prev_381f54_8099 = c.A1;
                    c.A1 = (uint)((int)(c.A1) >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 8, c.A1, _prev_381f54_8099);
                }
            }
            else {
                uint _prev_381f54_a4c7 = c.A1;
                c.A1 = (uint)((int)(c.A1) >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 8, c.A1, _prev_381f54_a4c7);
                uint _prev_381f64_bd15 = c.V0;
                c.V0 = (uint)((uint)c.V0 + (uint)(255));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, _prev_381f64_bd15);
            }
            uint _prev_381f70_e5e2 = c.V0;
            c.V0 = (uint)((int)(c.V0) >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, _prev_381f70_e5e2);
            uint _lhs_381f7c_c847 = c.A1;
            uint _rhs_381f7c_ae35 = c.V0;
            { long _product = (long)(int)(_lhs_381f7c_c847) * (long)(int)(_rhs_381f7c_ae35); c.LO = (uint)_product; c.HI = (uint)(_product >> 32); }
            if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, _lhs_381f7c_c847, _rhs_381f7c_ae35, true);
            c.T0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
            uint _lhs_381f8c_521a = c.V1;
            uint _rhs_381f8c_d2a4 = c.T0;
            // V0 holds the final sum. With the three reduced pairs (1,2), (2,3) and (-1,4), the
            // result is 2 + 6 - 4 = 4. The addition wraps as unsigned on overflow.
            c.V0 = (uint)((uint)_lhs_381f8c_521a + (uint)_rhs_381f8c_d2a4);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 8, c.V0, _lhs_381f8c_521a, _rhs_381f8c_d2a4);
            uint _prev_381f94_bc84 = c.SP;
            // The stack frame is released before returning, so the caller's SP is unchanged.
            c.SP = (uint)((uint)c.SP + (uint)(16));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 16, c.SP, _prev_381f94_bc84);
      }
        /// <summary>
        /// This is the entry point at hook slot 484.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(484)]
        public static void func_8007571C(CpuContext c, IMemory m) {
            // If slot 484 holds a delegate, only that delegate runs, with the same context and
            // memory. Otherwise the call falls through to func_8007571C_Orig.
            var __t = __HookSlots[484]; if (__t != null) { __t(c, m); return; }
            func_8007571C_Orig(c, m);
        }
    }
}
