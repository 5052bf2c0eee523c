/*
 * Runs machine-level routines against a CpuContext register set and an IMemory. When
 * Pgxp.CpuTracking is on, each register operation is mirrored to PgxpCpu using MIPS register
 * numbers. Each _Orig body makes a 0x18-byte stack frame, saves RA at SP+0x10 and reloads it
 * before returning. __fixsfsi_Orig truncates the single-precision bits in A0 to a signed integer
 * in V0, saturating and calling _err_math on positive overflow. The public initjoy, initfileio and
 * setdirectory entry points run a hook from __HookSlots when one is registered, and otherwise call
 * their _Orig bodies. initjoy_Orig and initfileio_Orig keep their state in fixed memory words.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        // __fixsfsi function
        // Converts a float (IEEE-754 single-precision) to a signed integer.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void __fixsfsi_Orig(CpuContext c, IMemory m) {
            PSMemory psm = (PSMemory)m;
            // Allocates the 24-byte frame; sp_orig is kept only so the tracker can record the old
            // and new stack pointer.
            uint sp_orig = c.SP;
            c.SP -= 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, sp_orig);
            
            // Clear the sign bit (0x7FFFFFFF)
            c.V0 = 0x7FFF_0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint v0_orig0 = c.V0;
            // V0 becomes 0x7FFFFFFF, which masks off the sign bit and leaves the exponent and
            // fraction.
            c.V0 |= 0xFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 0xFFFF, c.V0, v0_orig0);
            
            uint and_a = c.A0;
            uint and_b = c.V0;
            c.V0 = and_a & and_b;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 4, 2, c.V0, and_a, and_b);
            // A nonzero magnitude goes on to the exponent path. RA is stored in both branches so
            // the shared exit at L1 can always reload it, and _err_math below overwrites RA.
            if (c.V0 != 0) {
                psm.WriteU32(c.SP + 0x10, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            }
            else {
                psm.WriteU32(c.SP + 0x10, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
                // A zero magnitude means the input is +0.0 or -0.0, and the result is A0 with only
                // its sign bit kept, so +0.0 gives 0.
                c.V0 = 0x8000_0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint and2_a = c.A0;
                uint and2_b = c.V0;
                c.V0 = and2_a & and2_b;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 4, 2, c.V0, and2_a, and2_b);
                goto L1;
            }

            // Extract exponent
            uint srl_a = c.A0;
            // The shift and the 0xFF mask leave the 8-bit biased exponent in A1 whatever the sign;
            // for example, 1.0f (0x3F800000) gives 127.
            c.V0 = (uint)((int)c.A0 >> 23);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 23, c.V0, srl_a);
            uint andi_v0_in = c.V0;
            c.A1 = c.V0 & 0xFF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, 0xFF, c.A1, andi_v0_in);
            
            uint addiu_a1_in = c.A1;
            // 157 is 127 + 30, so A2 > 0 means the magnitude is at least 2^31 and cannot fit in a
            // signed 32-bit result. A2 is also reused as the negated shift count below.
            c.A2 = c.A1 - 157;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 5, -157, c.A2, addiu_a1_in);
            if ((int)c.A2 <= 0) {
                c.V1 = 0x0080_0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            }
            else {
                // V1 gets the implicit leading mantissa bit 0x800000 on both paths.
                c.V1 = 0x0080_0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // A negative input that is too large saturates to 0x80000000 with no error call.
                if ((int)c.A0 < 0) {
                    c.A0 = 34;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                }
                else {
                    c.A0 = 34;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.A1 = 18;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    // RA holds the return address the callee sees. _err_math is given A0 = 34 and
                    // A1 = 18, and a positive overflow then saturates to 0x7FFFFFFF.
                    c.RA = 0x800F_42DC;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    _err_math(c, m);
                    c.V0 = 0x7FFF_0000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint or_a = c.V0;
                    c.V0 |= 0xFFFF;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 0xFFFF, c.V0, or_a);
                    goto L1;
                }
                c.V0 = 0x8000_0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                goto L1;
            }

            // Build mantissa with the implicit leading bit
            c.V0 = 0x007F_0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint ori3_v0_in = c.V0;
            c.V0 |= 0xFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 0xFFFF, c.V0, ori3_v0_in);
            uint and3_a = c.A0;
            uint and3_b = c.V0;
            c.V0 = and3_a & and3_b;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 4, 2, c.V0, and3_a, and3_b);
            uint or_v0 = c.V0;
            uint or_v1 = c.V1;
            c.V0 |= c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, or_v0, or_v1);
            uint sllv_v0_src = c.V0;
            c.V1 = (uint)((int)c.V0 << 7);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 7, c.V1, sllv_v0_src);
            uint addiu_a1_src = c.A1;
            // Unsigned exponent - 126 is below 32 only for exponents 126 to 157, since smaller
            // exponents wrap to a huge value. So any magnitude below 0.5 returns 0.
            c.V0 = c.A1 - 126u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, -126, c.V0, addiu_a1_src);
            uint sltiu_v0_src = c.V0;
            c.V0 = c.V0 < 32u ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 32, c.V0, sltiu_v0_src);
            if (c.V0 != 0) {
                // A zero shifted mantissa returns 0 directly.
                if (c.V1 == 0) {
                    uint sub_a_zero = 0u;
                    uint sub_b_a2 = c.A2;
                    c.V0 = sub_a_zero - sub_b_a2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 6, c.V0, sub_a_zero, sub_b_a2);
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    goto L1;
                }
                else {
                    uint sub_a_zero0 = 0u;
                    uint sub_b_a20 = c.A2;
                    // -A2 equals 157 minus the exponent and is masked to 0..31, as the variable
                    // shift does. Bit 31 of V1 is clear, so the arithmetic shift fills with zeros.
                    // For 1.0f, 0x40000000 >> 30 = 1; exponent 126 shifts by 31 and gives 0.
                    c.V0 = sub_a_zero0 - sub_b_a20;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 6, c.V0, sub_a_zero0, sub_b_a20);
                    uint srav_v1_rt = c.V0;
                    uint srav_v1_rs = c.V1;
                    c.V1 = (uint)((int)srav_v1_rs >> ((int)srav_v1_rt & 31));
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, (int)srav_v1_rt & 31, c.V1, srav_v1_rs);
                }
            }
            else {
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                goto L1;
            }
            // A negative input has its magnitude negated, so the result truncates toward zero. For
            // -3.5f (0xC0600000) the exponent is 128 and the mantissa 0xE00000, so V1 = 0x70000000
            // >> 29 = 3 and the result is -3.
            if ((int)c.A0 >= 0) {
                c.V0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
            }
            else {
                c.V0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                uint subu_zero_v0 = 0u;
                uint subu_v0 = c.V0;
                c.V0 = subu_zero_v0 - subu_v0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, subu_zero_v0, subu_v0);
            }
// Every path ends here: RA is reloaded from the frame and the 24 bytes are released, leaving the
// result in V0.
L1: ;
            c.RA = psm.ReadU32((uint)(c.SP + 0x10));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            uint sp_prev = c.SP;
            c.SP += 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, sp_prev);
        }
        // initjoy function
        // Initializes joystick.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2079)]
        public static void initjoy(CpuContext c, IMemory m) {
            // A hook registered in slot 2079 replaces the body entirely, and initjoy_Orig is not
            // run after it.
            Action<CpuContext, IMemory>? __hook = __HookSlots[2079];
            if (__hook != null) __hook(c, m);
            else initjoy_Orig(c, m);
        }

        // initjoy_Orig contains the original recompiled function body.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void initjoy_Orig(CpuContext c, IMemory m) {
            PSMemory psm = (PSMemory)m;
            // The word at GP+0x17CC is read as a flag before the frame is built; zero means setup
            // has not run yet.
            c.V0 = psm.ReadU32((uint)(c.GP + 0x17CC));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 6092, c.V0);
            uint sp_prev = c.SP;
            c.SP -= 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, sp_prev);
            psm.WriteU32(c.SP + 0x10, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            c.At = 0x8014_0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // A0 is stored to 0x8013EF64 on every call, whether or not setup runs.
            psm.WriteU32((uint)(c.At - 0x109C), c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At - 4252, c.A0);
            // On the first call only, func_800E4CF4 runs and the flag is set to 1, so later calls
            // just store A0 and return.
            if (c.V0 == 0) {
                c.RA = 0x800F_4378;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800E4CF4(c, m);
                c.V0 = 0x0000_0001;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                psm.WriteU32((uint)(c.GP + 0x17CC), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 6092, c.V0);
            }
            c.RA = psm.ReadU32((uint)(c.SP + 0x10));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            uint sp_prev0 = c.SP;
            c.SP += 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, sp_prev0);
        }
        // initfileio function
        // Initializes file i/o system.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2080)]
        public static void initfileio(CpuContext c, IMemory m) {
            // A hook in slot 2080 replaces initfileio_Orig completely when present.
            Action<CpuContext, IMemory>? __hook = __HookSlots[2080];
            if (__hook != null) __hook(c, m);
            else initfileio_Orig(c, m);
        }

        // initfileio_Orig contains the original recompiled function body.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void initfileio_Orig(CpuContext c, IMemory m) {
            PSMemory psm = (PSMemory)m;
            c.V0 = 0x8014_0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // If the word at 0x8013EF38 is zero, bit 0 of the word at 0x8013EF40 is set before
            // psxdevelopmentsystem is called.
            c.V0 = psm.ReadU32((uint)(c.V0 - 0x10C8));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4296, c.V0);
            uint sp_prev = c.SP;
            c.SP -= 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, sp_prev);
            if (c.V0 != 0) {
                psm.WriteU32(c.SP + 0x10, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            }
            else {
                psm.WriteU32(c.SP + 0x10, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
                c.V0 = 0x8014_0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = psm.ReadU32((uint)(c.V0 - 0x10C0));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4288, c.V0);
                uint ori_v0_in = c.V0;
                // Sets bit 0 and keeps the word's other bits as they were.
                c.V0 |= 0x0001;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 0x0001, c.V0, ori_v0_in);
                c.At = 0x8014_0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                psm.WriteU32((uint)(c.At - 0x10C0), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 4288, c.V0);
            }
            c.RA = 0x800F_43C4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The V0 it returns picks the branch. Zero stores 1 into the word at 0x8013EF3C.
            // Nonzero runs func_80107670 and addsystemtask, stores 2 there and sets bit 1 of the
            // word at 0x8013EF40.
            psxdevelopmentsystem(c, m);
            if (c.V0 == 0) {
                c.V0 = 0x0000_0001;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else {
                c.V0 = 0x0000_0001;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.RA = 0x800F_43D4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80107670(c, m);
                c.A0 = 0x800F_0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint addiu_a0_hi = c.A0;
                // 18652 is 0x48DC, so A0 becomes 0x800F48DC and is passed to addsystemtask with A1
                // and A2 both zero.
                c.A0 = c.A0 + 18652;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 18652, c.A0, addiu_a0_hi);
                c.A1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                c.A2 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
                c.RA = 0x800F_43E8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                addsystemtask(c, m);
                c.V0 = 0x8014_0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The word at 0x8013EF40 is read again after the calls, so bit 1 is ORed into its
                // current value and bit 0 and any other bits are kept.
                c.V0 = psm.ReadU32((uint)(c.V0 - 0x10C0));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4288, c.V0);
                c.V1 = 0x0000_0002;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                c.At = 0x8014_0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                psm.WriteU32((uint)(c.At - 0x10C4), c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 4292, c.V1);
                uint or_v0 = c.V0;
                uint or_v1 = c.V1;
                c.V0 |= c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, or_v0, or_v1);
                c.At = 0x8014_0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                psm.WriteU32((uint)(c.At - 0x10C0), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 4288, c.V0);
                goto L0;
            }
            // Only reached when psxdevelopmentsystem returned 0; V0 is 1 at this point.
            c.At = 0x8014_0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            psm.WriteU32((uint)(c.At - 0x10C4), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 4292, c.V0);
L0: ;
            c.RA = psm.ReadU32((uint)(c.SP + 0x10));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            uint sp_prev0 = c.SP;
            c.SP += 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, sp_prev0);
        }
        // setdirectory function
        // Changes the directory on the device.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2081)]
        public static void setdirectory(CpuContext c, IMemory m) {
            // A hook in slot 2081 is called instead of setdirectory_Orig when one is registered.
            Action<CpuContext, IMemory>? __hook = __HookSlots[2081];
            if (__hook != null) __hook(c, m);
            else setdirectory_Orig(c, m);
        }
    }
}
