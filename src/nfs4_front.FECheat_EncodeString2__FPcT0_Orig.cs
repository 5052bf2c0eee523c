/*
 * Three routines in the frontend partial class run on an emulated MIPS register file (CpuContext)
 * and emulated memory (PSMemory). The encode routine reads eight bytes at the address in A0 and
 * writes their bitwise complement to the address in A1. It keeps a copy of those complemented
 * bytes in an 8-byte stack frame, then uses that copy to swap bits inside the output. The bonus
 * routine sets one bit of a fixed 32-bit word after calling another routine. The two hooked entry
 * points run a registered hook from __HookSlots if one is set, and otherwise run the _Orig body.
 * Each PgxpCpu call repeats the step above it for the tracking layer, using MIPS register numbers
 * (2=V0, 3=V1, 4=A0, 5=A1, 6=A2, 7=A3, 8=T0, 16=S0, 29=SP, 31=RA), and only runs when
 * Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Takes the source address in A0 and the destination address in A1, and always processes
        /// exactly eight bytes. The only output is the eight bytes written at the destination; no
        /// value is returned in V0. The three loops must run in order, because the second and third
        /// loops read bits from the stack copy that the first loop fills.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FECheat_EncodeString2__FPcT0_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint t_0_0_sp = c.SP;
            c.SP = c.SP - 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-8)), c.SP, t_0_0_sp);
            // A2 keeps the source base because A0 is reused as the per-byte pointer, and T0 keeps
            // the destination base because A1 is reused in the third loop.
            c.A2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
            c.T0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(8, 5, c.T0);
            c.A3 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            uint t_1_2 = c.A2;
            uint t_1_3 = c.A3;
            c.A0 = t_1_2 + t_1_3;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 6, 7, c.A0, t_1_2, t_1_3);
            // First loop, A3 = 0..7: the complement of src[i] goes to both stack[i] and dst[i].
            for (; ; )
            {
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU8(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint t_2_0 = c.SP;
                uint t_2_1 = c.A3;
                c.V1 = t_2_0 + t_2_1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 29, 7, c.V1, t_2_0, t_2_1);
                uint t_2_3 = 0u;
                uint t_2_4 = c.V0;
                // NOR with zero is a bitwise NOT, and the byte store keeps the low eight bits, so
                // a source byte of 0x3C is stored as 0xC3.
                c.V0 = ~(t_2_3 | t_2_4);
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 2, c.V0, t_2_3, t_2_4);
                mem.WriteU8(c.V1, (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
                uint t_3_0 = c.T0;
                uint t_3_1 = c.A3;
                c.V1 = t_3_0 + t_3_1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 8, 7, c.V1, t_3_0, t_3_1);
                // Reads the source byte a second time instead of reusing the stored value, and
                // writes the same complement to dst[i].
                c.V0 = mem.ReadU8(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint t_3_3 = c.A3;
                c.A3 = c.A3 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 1, c.A3, t_3_3);
                uint t_3_4 = 0u;
                uint t_3_5 = c.V0;
                c.V0 = ~(t_3_4 | t_3_5);
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 2, c.V0, t_3_4, t_3_5);
                mem.WriteU8(c.V1, (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
                uint t_4_0 = c.A3;
                // The signed compare-with-8 ends the loop once A3 reaches 8, so each loop in this
                // method runs a fixed eight passes (seven for the third loop).
                c.V0 = ((int)c.A3 < 8) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 7, 8, c.V0, t_4_0);
                if (c.V0 == 0u) break;
                uint t_5_0 = c.A2;
                uint t_5_1 = c.A3;
                c.A0 = t_5_0 + t_5_1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 6, 7, c.A0, t_5_0, t_5_1);
            }
            uint t_6_0 = c.A2;
            uint t_6_1 = c.A3;
            c.A0 = t_6_0 + t_6_1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 6, 7, c.A0, t_6_0, t_6_1);
            c.A3 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            // Second loop, A3 = i = 0..7: it exchanges bit i of dst[0] with bit i of dst[i]. It
            // takes both bits from the stack copy, so updates already made to dst[0] do not feed
            // into later passes.
            for (; ; )
            {
                Interrupts.Poll(c, m);
                c.V1 = mem.ReadU8(c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                uint t_8_0 = c.T0;
                uint t_8_1 = c.A3;
                c.A0 = t_8_0 + t_8_1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 8, 7, c.A0, t_8_0, t_8_1);
                uint t_8_3 = c.A3;
                uint t_8_4 = c.V1;
                // The value is a zero-extended byte, so the arithmetic shift acts like a logical
                // one here.
                c.V0 = (uint)((int)t_8_4 >> ((int)t_8_3 & 31));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, (int)t_8_3 & 31, c.V0, t_8_4);
                uint t_8_6 = c.V0;
                c.V0 = c.V0 & 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, t_8_6);
                uint t_8_8 = c.A3;
                uint t_8_9 = c.V0;
                c.V0 = t_8_9 << ((int)t_8_8 & 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (int)t_8_8 & 31, c.V0, t_8_9);
                uint t_8_11 = c.V1;
                uint t_8_12 = c.V0;
                // XOR with the isolated bit clears bit i of dst[0] whether or not it was set. For
                // example, with i = 2 and dst[0] = 0x07, the mask is 0x04 and the result is 0x03.
                c.V1 = t_8_11 ^ t_8_12;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, t_8_11, t_8_12);
                mem.WriteU8(c.T0, (byte)(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T0, c.V1);
                // Clears bit i of dst[i] in the same way. When i is 0, A0 equals T0, so both
                // halves act on byte 0 and the byte keeps its value.
                c.V1 = mem.ReadU8(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                uint t_8_14 = c.A3;
                uint t_8_15 = c.V1;
                c.V0 = (uint)((int)t_8_15 >> ((int)t_8_14 & 31));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, (int)t_8_14 & 31, c.V0, t_8_15);
                uint t_8_17 = c.V0;
                c.V0 = c.V0 & 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, t_8_17);
                uint t_8_19 = c.A3;
                uint t_8_20 = c.V0;
                c.V0 = t_8_20 << ((int)t_8_19 & 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (int)t_8_19 & 31, c.V0, t_8_20);
                uint t_8_22 = c.V1;
                uint t_8_23 = c.V0;
                c.V1 = t_8_22 ^ t_8_23;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, t_8_22, t_8_23);
                uint t_8_25 = c.SP;
                uint t_8_26 = c.A3;
                c.V0 = t_8_25 + t_8_26;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 7, c.V0, t_8_25, t_8_26);
                mem.WriteU8(c.A0, (byte)(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.V1);
                // Loads stack[i], the untouched complement of byte i, as the source of the bit
                // that goes into dst[0].
                c.V0 = mem.ReadU8(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.V1 = mem.ReadU8(c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                uint t_8_29 = c.A3;
                uint t_8_30 = c.V0;
                c.V0 = (uint)((int)t_8_30 >> ((int)t_8_29 & 31));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, (int)t_8_29 & 31, c.V0, t_8_30);
                uint t_8_32 = c.V0;
                c.V0 = c.V0 & 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, t_8_32);
                uint t_8_34 = c.A3;
                uint t_8_35 = c.V0;
                c.V0 = t_8_35 << ((int)t_8_34 & 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (int)t_8_34 & 31, c.V0, t_8_35);
                uint t_8_37 = c.V1;
                uint t_8_38 = c.V0;
                // ORs bit i of stack[i] into the cleared bit i of dst[0]. For example, with i = 3,
                // stack[3] = 0x08 and stack[0] = 0x00, dst[0] gains 0x08 and dst[3] loses it.
                c.V1 = t_8_37 | t_8_38;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, t_8_37, t_8_38);
                mem.WriteU8(c.T0, (byte)(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T0, c.V1);
                // Reads stack[0], the original complemented first byte, as the source of bit i for
                // dst[i].
                c.V0 = mem.ReadU8(c.SP);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.V1 = mem.ReadU8(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                uint t_8_41 = c.A3;
                uint t_8_42 = c.V0;
                c.V0 = (uint)((int)t_8_42 >> ((int)t_8_41 & 31));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, (int)t_8_41 & 31, c.V0, t_8_42);
                uint t_8_44 = c.V0;
                c.V0 = c.V0 & 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, t_8_44);
                uint t_8_46 = c.A3;
                uint t_8_47 = c.V0;
                c.V0 = t_8_47 << ((int)t_8_46 & 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (int)t_8_46 & 31, c.V0, t_8_47);
                uint t_8_49 = c.A3;
                // A3 is incremented before the exit test, but the shift above has already used the
                // old value.
                c.A3 = c.A3 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 1, c.A3, t_8_49);
                uint t_8_50 = c.V1;
                uint t_8_51 = c.V0;
                c.V1 = t_8_50 | t_8_51;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, t_8_50, t_8_51);
                uint t_8_53 = c.A3;
                c.V0 = ((int)c.A3 < 8) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 7, 8, c.V0, t_8_53);
                if (c.V0 == 0u) break;
                mem.WriteU8(c.A0, (byte)(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.V1);
            }
            mem.WriteU8(c.A0, (byte)(c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.V1);
            // Third loop, A3 = i = 1..7: it exchanges bit 0 and bit i-1 within dst[i]. dst[0] is
            // not touched, and when i is 1 both positions are bit 0, so that byte keeps its value.
            c.A3 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            for (; ; )
            {
                Interrupts.Poll(c, m);
                uint t_13_0 = c.T0;
                uint t_13_1 = c.A3;
                c.A2 = t_13_0 + t_13_1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 8, 7, c.A2, t_13_0, t_13_1);
                uint t_13_3 = c.A3;
                // A0 holds i-1, the second bit position of the swap.
                c.A0 = c.A3 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 7, unchecked((short)(-1)), c.A0, t_13_3);
                c.V0 = mem.ReadU8(c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint t_13_7 = c.SP;
                uint t_13_8 = c.A3;
                c.A1 = t_13_7 + t_13_8;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 29, 7, c.A1, t_13_7, t_13_8);
                uint t_13_10 = c.V0;
                // Clears bit 0 of dst[i]. Its new value comes from bit i-1 of stack[i].
                c.V0 = c.V0 & 0xfeu;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 254, c.V0, t_13_10);
                mem.WriteU8(c.A2, (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2, c.V0);
                uint t_13_13 = c.V0;
                c.V1 = c.V0 & 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, 255, c.V1, t_13_13);
                uint t_13_15 = c.A0;
                uint t_13_16 = c.V1;
                c.V0 = (uint)((int)t_13_16 >> ((int)t_13_15 & 31));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, (int)t_13_15 & 31, c.V0, t_13_16);
                uint t_13_18 = c.V0;
                c.V0 = c.V0 & 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, t_13_18);
                uint t_13_20 = c.A0;
                uint t_13_21 = c.V0;
                c.V0 = t_13_21 << ((int)t_13_20 & 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (int)t_13_20 & 31, c.V0, t_13_21);
                uint t_13_23 = c.V1;
                uint t_13_24 = c.V0;
                // Clears bit i-1 with the same isolate-and-XOR step as the second loop. The second
                // loop changed only bit i of this byte, so bits 0 and i-1 still match the stack
                // copy.
                c.V1 = t_13_23 ^ t_13_24;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, t_13_23, t_13_24);
                mem.WriteU8(c.A2, (byte)(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2, c.V1);
                c.V0 = mem.ReadU8(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint t_13_26 = c.A0;
                uint t_13_27 = c.V0;
                c.V0 = (uint)((int)t_13_27 >> ((int)t_13_26 & 31));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, (int)t_13_26 & 31, c.V0, t_13_27);
                uint t_13_29 = c.V0;
                c.V0 = c.V0 & 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, t_13_29);
                uint t_13_31 = c.V1;
                uint t_13_32 = c.V0;
                // Bit i-1 of stack[i], shifted down, becomes bit 0 of dst[i].
                c.V1 = t_13_31 | t_13_32;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, t_13_31, t_13_32);
                mem.WriteU8(c.A2, (byte)(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2, c.V1);
                c.V0 = mem.ReadU8(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint t_14_3 = c.A3;
                c.A3 = c.A3 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 1, c.A3, t_14_3);
                uint t_15_0 = c.V0;
                c.V0 = c.V0 & 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, t_15_0);
                uint t_15_2 = c.A0;
                uint t_15_3 = c.V0;
                // Bit 0 of stack[i], shifted up to i-1, completes the swap. For example, with i =
                // 5 and stack[5] = 0x10, bit 4 moves to bit 0 and bit 0, which is clear, moves to
                // bit 4.
                c.V0 = t_15_3 << ((int)t_15_2 & 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (int)t_15_2 & 31, c.V0, t_15_3);
                uint t_15_5 = c.V1;
                uint t_15_6 = c.V0;
                c.V1 = t_15_5 | t_15_6;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, t_15_5, t_15_6);
                uint t_15_8 = c.A3;
                c.V0 = ((int)c.A3 < 8) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 7, 8, c.V0, t_15_8);
                if (c.V0 == 0u) break;
                mem.WriteU8(c.A2, (byte)(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2, c.V1);
            }
            mem.WriteU8(c.A2, (byte)(c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2, c.V1);
            uint t_16_1 = c.SP;
            // Restores SP to its value on entry.
            c.SP = c.SP + 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 8, c.SP, t_16_1);
        }

        /// <summary>
        /// Calls the hook registered in slot 298 in place of the _Orig body when one is set. The
        /// hook then gets the same context and memory and is fully responsible for the effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(298)]
        public static void FECheat_ActivateBonus__F10tCheatCode(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[298];
            if (hook != null) { hook(c, m); return; }
            FECheat_ActivateBonus__F10tCheatCode_Orig(c, m);
        }


        /// <summary>
        /// Sets one bit of a 32-bit word in memory, chosen by the argument in A0, after calling
        /// func_800233A0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FECheat_ActivateBonus__F10tCheatCode_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint t_0_0_sp = c.SP;
            // A 24-byte frame holds S0 at SP+16 and RA at SP+20, so both can be restored after the
            // call.
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, t_0_0_sp);
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            mem.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            // The argument is moved to S0 so that it is still available after func_800233A0
            // returns.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            // RA is loaded with a constant return address before the call, the same way a MIPS
            // call instruction sets the link register.
            c.RA = 2147628556u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800233A0(c, m);
            c.A0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            uint t_25_0 = c.S0;
            uint t_25_1 = c.V0;
            // Only the low five bits of the argument set the shift amount: an argument of 3 gives
            // mask 0x8, and so does an argument of 35.
            c.V0 = t_25_1 << ((int)t_25_0 & 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (int)t_25_0 & 31, c.V0, t_25_1);
            // The target word sits at a fixed address, 6828 bytes below the constant placed in A0.
            c.V1 = mem.ReadU32(c.A0 - 6828u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 - 6828u, c.V1);
            c.RA = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            // S0 is restored only after the shift above has read the argument, so moving this
            // reload earlier would change which bit is set.
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint t_26_0 = c.V1;
            uint t_26_1 = c.V0;
            // The OR keeps every bit that was already set, so calling this again with the same
            // argument leaves the word unchanged.
            c.V1 = t_26_0 | t_26_1;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, t_26_0, t_26_1);
            mem.WriteU32(c.A0 - 6828u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 - 6828u, c.V1);
            uint t_27_1 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, t_27_1);
        }

        /// <summary>
        /// Runs the hook in slot 299 if one is registered, and otherwise runs func_80023634_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(299)]
        public static void func_80023634(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[299];
            if (hook != null) { hook(c, m); return; }
            func_80023634_Orig(c, m);
        }
    }
}
