/*
 * Computes a signed dot product for an object and provides thin stubs that pass arguments on to
 * the memory routines reservememadr and purgememadr. Every routine works on the emulated registers
 * in the shared CpuContext and on the emulated memory. Each one opens a stack frame by lowering SP
 * and closes it by raising SP by the same amount before returning. The _Orig bodies mirror each
 * register operation to PgxpCpu when Pgxp.CpuTracking is on, passing MIPS register numbers (2 V0,
 * 3 V1, 4–7 A0–A3, 8–11 T0–T3, 29 SP, 31 RA). Each hooked entry point runs an installed hook
 * instead of its _Orig body, and otherwise falls through to that body.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Takes the object pointer in A0 and leaves a signed 32-bit result in V0. It finds a
        /// 32-byte table entry by the object's halfword index at +8 and subtracts the entry's three
        /// words from the object's three words at +160. It then divides each difference and each of
        /// the words at +324/+328/+332 by 256 with truncation, and returns the sum of the three
        /// products, wrapping modulo 2^32. There is no hook wrapper here, and nothing outside the
        /// 48-byte frame is written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Newton_CalculateRoadPosition__FP13BO_tNewtonObj_Orig(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            // The 48-byte frame is scratch space: the table entry goes at SP+0..8, the differences
            // at SP+16..24 and the object's words at SP+32..40. SP is restored by the same amount
            // at the end.
            uint __saved_sp = c.SP;
            c.SP = (uint)(c.SP - 48);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, __saved_sp);
            // T0 keeps the object pointer for the whole routine because A0 is reused as a working
            // register further down.
            c.T0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(8, 4, c.T0);
            // The halfword is sign-extended, so the values 0x8000 and above become negative
            // indices and address entries below the table base.
            c.V0 = ((uint)(short)memory.ReadU16(c.T0 + 8));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T0 + 8, c.V0);
            // The table base pointer is not a constant. It is read from a fixed global word on
            // every call, so a change to that word redirects the lookup.
            c.V1 = ((uint)2148794368ul);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, (uint)c.V1);
            c.V1 = memory.ReadU32(c.V1 - 9548);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9548, c.V1);
            uint __Subject_35 = c.V0;
            // The entry stride is 32 bytes (index << 5). For example, index 3 gives offset 96, so
            // the entry's words are read at base+96, +100 and +104.
            c.V0 <<= 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, (uint)c.V0, __Subject_35);
            uint __Op32L_21 = c.V0; uint __Op32R_21 = c.V1;
            c.V0 = __Op32L_21 + __Op32R_21;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, (uint)c.V0, __Op32L_21, __Op32R_21);
            // Only the first 12 bytes of the 32-byte entry are used: three consecutive words,
            // copied onto the stack.
            c.T1 = memory.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V0, c.T1);
            c.T2 = memory.ReadU32(c.V0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V0 + 4, c.T2);
            c.T3 = memory.ReadU32(c.V0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V0 + 8, c.T3);
            memory.WriteU32(c.SP, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP, c.T1);
            memory.WriteU32(c.SP + 4, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 4, c.T2);
            memory.WriteU32(c.SP + 8, c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.SP + 8, c.T3);
            // The three words at object +160, +164 and +168 are copied to SP+32..40 and then read
            // back. The subtraction therefore uses the stack copies, not direct memory reads.
            c.T1 = memory.ReadU32(c.T0 + 160);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.T0 + 160, c.T1);
            c.T2 = memory.ReadU32(c.T0 + 164);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.T0 + 164, c.T2);
            c.T3 = memory.ReadU32(c.T0 + 168);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.T0 + 168, c.T3);
            memory.WriteU32(c.SP + 32, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 32, c.T1);
            memory.WriteU32(c.SP + 36, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 36, c.T2);
            memory.WriteU32(c.SP + 40, c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.SP + 40, c.T3);
            c.V1 = memory.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 32, c.V1);
            c.V0 = memory.ReadU32(c.SP);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP, c.V0);
            c.A0 = memory.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 36, c.A0);
            c.A1 = memory.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 40, c.A1);
            uint __Op1234L_27 = c.V1; uint __Op1234R_27 = c.V0;
            // A3 = object word minus entry word for the first component. The same is done for the
            // second component (A0) and the third (A1). All three subtractions are unsigned and
            // wrap, which matches two's-complement subtraction.
            c.A3 = __Op1234L_27 - __Op1234R_27;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 3, 2, (uint)c.A3, __Op1234L_27, __Op1234R_27);
            c.V0 = memory.ReadU32(c.SP + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 4, c.V0);
            c.V1 = memory.ReadU32(c.SP + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 8, c.V1);
            // The three differences are stored at SP+16..24 inside the frame. The arithmetic below
            // continues from the register copies.
            memory.WriteU32(c.SP + 16, unchecked((uint)c.A3));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 16, unchecked((uint)c.A3));
            uint __Op1234L_14 = c.A0; uint __Op1234R_14 = c.V0;
            c.A0 = __Op1234L_14 - __Op1234R_14;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, (uint)c.A0, __Op1234L_14, __Op1234R_14);
            uint __Op1234L_16 = c.A1; uint __Op1234R_16 = c.V1;
            c.A1 = __Op1234L_16 - __Op1234R_16;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 3, (uint)c.A1, __Op1234L_16, __Op1234R_16);
            memory.WriteU32(c.SP + 20, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 20, c.A0);
            memory.WriteU32(c.SP + 24, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 24, c.A1);
            // The word at +324 is paired with the first difference. The +328 word is paired with
            // the second difference and the +332 word with the third.
            c.A2 = memory.ReadU32(c.T0 + 324);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.T0 + 324, c.A2);
            uint __a2_078; uint __mult_109; uint __mult_110; long __mult_212;
            // If the value is negative, 255 is added before the arithmetic shift right by 8, so
            // the shift rounds toward zero like a signed division by 256. For example, -300
            // becomes -45 and then -1. Without the bias, -300 >> 8 would give -2. Positive 300 >>
            // 8 gives 1.
            if (unchecked((int)c.A2) >= 0)
            {
                c.V0 = c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0);
            }
            else
            {
                c.V0 = c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0);
                __a2_078 = c.A2;
                c.A2 += 255;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 255, c.A2, __a2_078);
            }
            // The same round-toward-zero rule is applied to the difference. The shift of A2
            // appears in both branches, and only the bias on V0 depends on the sign.
            if (unchecked((int)c.V0) >= 0)
            {
                __mult_109 = c.A2;
                c.A2 = (uint)((int)c.A2 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 8, (uint)c.A2, __mult_109);
            }
            else
            {
                __mult_110 = c.A2;
                c.A2 = (uint)((int)c.A2 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 8, (uint)c.A2, __mult_110);
                __a2_078 = c.V0;
                c.V0 += 255;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, __a2_078);
            }
            uint __mixed_119 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, (uint)c.V0, __mixed_119);
            uint __Mult32L_24 = c.A2; uint __Mult32R_24 = c.V0;
            // This is the signed 32×32 multiply into a 64-bit product. LO gets the low 32 bits and
            // HI the high 32. Only LO is read afterward, so a product beyond the int range is cut
            // to its low word.
            __mult_212 = (long)unchecked((int)__Mult32L_24) * (long)unchecked((int)__Mult32R_24);
            c.LO = unchecked((uint)__mult_212); c.HI = unchecked((uint)(__mult_212 >> 32));
            if (Pgxp.CpuTracking) PgxpCpu.Mult(6, 2, c.HI, c.LO, __Mult32L_24, __Mult32R_24, true);
            c.V1 = memory.ReadU32(c.T0 + 328);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T0 + 328, c.V1);
            // A2 holds the first scaled product until all three terms are added together.
            c.A2 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
            uint __a0_510; uint __mult_220; uint __mult_111; uint __mult_112; uint __mult_113; long __mult_214;
            // The second term follows the same pattern: the weight at +328 and the second
            // difference (A0) are each truncated by /256, multiplied, and the low word is taken
            // into T1.
            if (unchecked((int)c.V1) >= 0)
            {
                c.V0 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
            }
            else
            {
                c.V0 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
                __a0_510 = c.V1;
                c.V1 += 255;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, __a0_510);
            }
            if (unchecked((int)c.V0) >= 0)
            {
                __mult_220 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, (uint)c.V1, __mult_220);
            }
            else
            {
                __mult_111 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, (uint)c.V1, __mult_111);
                __mult_112 = c.V0;
                c.V0 += 255;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, __mult_112);
            }
            __mult_113 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, (uint)c.V0, __mult_113);
            uint __Mult32L_30 = c.V1; uint __Mult32R_30 = c.V0;
            __mult_214 = (long)unchecked((int)__Mult32L_30) * (long)unchecked((int)__Mult32R_30);
            c.LO = unchecked((uint)__mult_214); c.HI = unchecked((uint)(__mult_214 >> 32));
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, __Mult32L_30, __Mult32R_30, true);
            c.A0 = memory.ReadU32(c.T0 + 332);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T0 + 332, c.A0);
            c.T1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
            uint __Add32L_17; uint __Add32R_17; uint __a2_079; uint __Add32L_18; uint __Add32R_18; uint __a0_511; uint __Add32L_19; uint __Add32R_19; uint __v0_587; uint __Add32L_20; uint __Add32R_20;
            // Here the running sum V1 = first product + second product is formed in both branches.
            // Only the +255 bias on the third weight (A0) depends on its sign.
            if (unchecked((int)c.A0) >= 0)
            {
                __Add32L_17 = c.A2; __Add32R_17 = c.T1;
                c.V1 = __Add32L_17 + __Add32R_17;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 6, 9, (uint)c.V1, __Add32L_17, __Add32R_17);
            }
            else
            {
                __Add32L_18 = c.A2; __Add32R_18 = c.T1;
                c.V1 = __Add32L_18 + __Add32R_18;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 6, 9, (uint)c.V1, __Add32L_18, __Add32R_18);
                __a0_511 = c.A0;
                c.A0 += 255;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 255, c.A0, __a0_511);
            }
            // The third difference (A1) is copied to V0, so its sign test and bias use the same
            // rounding toward zero as the other operands.
            c.V0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
            if (unchecked((int)c.V0) >= 0)
            {
                __Add32L_19 = c.A0; __Add32R_19 = 8;
                c.A0 = (uint)((int)c.A0 >> (int)(__Add32R_19 % 32));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 8, (uint)c.A0, __Add32L_19);
            }
            else
            {
                __Add32L_20 = c.A0; __Add32R_20 = 8;
                c.A0 = (uint)((int)c.A0 >> (int)(__Add32R_20 % 32));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 8, (uint)c.A0, __Add32L_20);
                __v0_587 = c.V0;
                c.V0 += 255;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, __v0_587);
            }
            uint __mult_221 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, (uint)c.V0, __mult_221);
            uint __Mult32L_37 = c.A0; uint __Mult32R_37 = c.V0;
            // This reuses the same 64-bit temporary as the second product. That is safe because
            // the second product's low word was already moved into T1.
            __mult_214 = (long)unchecked((int)__Mult32L_37) * (long)unchecked((int)__Mult32R_37);
            c.LO = unchecked((uint)__mult_214); c.HI = unchecked((uint)(__mult_214 >> 32));
            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, __Mult32L_37, __Mult32R_37, true);
            c.T1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
            uint __Add32L_21; uint __Add32R_21;
            __Add32L_21 = c.V1; __Add32R_21 = c.T1;
            // V0 = (first + second) + third product. This is the routine's result and stays in V0
            // when the frame is released.
            c.V0 = __Add32L_21 + __Add32R_21;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 9, (uint)c.V0, __Add32L_21, __Add32R_21);
            // The frame is released by adding back the 48 bytes taken at entry. Nothing in memory
            // is written outside the frame.
            __a2_079 = c.SP;
            c.SP = (uint)(c.SP + 48);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, __a2_079);
        }

        /// <summary>
        /// Entry point for slot 987. If __HookSlots[987] holds a delegate, that delegate alone runs
        /// and the _Orig body is skipped. If the slot is null, the call falls through unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(987)]
        public static void func_800A48C0(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[987];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            nfs4_nfs4.func_800A48C0_Orig(c, m);
        }

        /// <summary>
        /// Calls reservememadr with A1 set to the caller's A0 and with A0 and A2 both cleared to
        /// zero. A3 and the other registers pass through unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A48C0_Orig(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            uint __saved_sp = c.SP;
            c.SP = (uint)(c.SP - 24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, __saved_sp);
            // A1 must take A0's value before A0 is cleared. A2 is then copied from the cleared A0,
            // so it also becomes zero.
            c.A1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            // RA is saved at SP+16 inside the 24-byte frame, because the call sequence below
            // overwrites it.
            memory.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            c.A2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
            // RA is loaded with a fixed code address before the call, so the callee sees the same
            // return address it would see on the original machine.
            c.RA = 2148157656u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, (uint)c.RA);
            nfs4_nfs4.reservememadr(c, m);
            // RA is restored from the frame after the call, so the caller gets its own return
            // address back. V0 and the other registers are left as reservememadr set them.
            c.RA = memory.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            uint __a3_280 = c.SP;
            c.SP = (uint)(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, __a3_280);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(988)]
        public static void func_800A48E8(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[988];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            nfs4_nfs4.func_800A48E8_Orig(c, m);
        }

        /// <summary>
        /// Same sequence as func_800A48C0_Orig (A1 = incoming A0, A0 = A2 = 0, then reservememadr).
        /// Only the fixed return address loaded into RA differs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A48E8_Orig(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            uint __saved_sp = c.SP;
            c.SP = (uint)(c.SP - 24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, __saved_sp);
            c.A1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            memory.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            c.A2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
            c.RA = 2148157696u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, (uint)c.RA);
            nfs4_nfs4.reservememadr(c, m);
            c.RA = memory.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            uint ____j_446 = c.SP;
            c.SP = (uint)(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, ____j_446);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(989)]
        public static void func_800A4910(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[989];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            nfs4_nfs4.func_800A4910_Orig(c, m);
        }

        /// <summary>
        /// Calls purgememadr without touching A0–A3, so the caller's argument registers become the
        /// callee's arguments directly. Only RA is saved and restored around the call, in a 24-byte
        /// frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A4910_Orig(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            uint __saved_sp = c.SP;
            c.SP = (uint)(c.SP - 24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, __saved_sp);
            memory.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            c.RA = 2148157728u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, (uint)c.RA);
            nfs4_nfs4.purgememadr(c, m);
            c.RA = memory.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            uint __a1_676 = c.SP;
            c.SP = (uint)(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, __a1_676);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(990)]
        public static void func_800A4930(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[990];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            nfs4_nfs4.func_800A4930_Orig(c, m);
        }

        /// <summary>
        /// Identical to func_800A4910_Orig apart from the fixed address put in RA before calling
        /// purgememadr.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A4930_Orig(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            uint __saved_sp = c.SP;
            c.SP = (uint)(c.SP - 24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, __saved_sp);
            memory.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            c.RA = 2148157760u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, (uint)c.RA);
            nfs4_nfs4.purgememadr(c, m);
            c.RA = memory.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            uint __a2_088 = c.SP;
            c.SP = (uint)(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, __a2_088);
        }

        /// <summary>
        /// Hooked entry point for slot 991. An installed delegate replaces
        /// Nfs2_SystemNLibStartUp__Fv_Orig entirely. If none is installed, that body runs with the
        /// same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(991)]
        public static void Nfs2_SystemNLibStartUp__Fv(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[991];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            nfs4_nfs4.Nfs2_SystemNLibStartUp__Fv_Orig(c, m);
        }
    }
}
