/*
 * Combines up to three transform stages into a 36-byte block at the destination passed in A0,
 * using the three signed values in A1, A2 and A3. It takes each value's absolute size and adds the
 * sum of the three sizes to the word behind a stack-passed pointer. It also clears the word behind
 * a second stack-passed pointer. fixedxformy always builds the middle block in a local buffer. The
 * x stage runs only when the first value's size is 14 or more, and the z stage only when the third
 * value's size is 14 or more; each one is multiplied in with
 * Math_fasttransmult__FP10matrixtdefN20, and a skipped stage becomes a plain copy. V0 returns 1
 * when any stage counted as large, and the second method routes hook slot 974 to either a
 * registered hook or its _Orig routine.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Inputs are A0 as the destination, A1 to A3 as three signed values, and pointers in the
        /// caller's stack slots at +16 and +24. The caller's +20 slot is never read. V0 returns 0
        /// or 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] // Methods should not be inlined for execution to be able to be halted / resumed after a delay, another thread takes execution, etc.
        public static void Newton_OptzRotxform__FP10matrixtdefiiiPiiT4_Orig(CpuContext c, IMemory m)
        {
            PSMemory b = (PSMemory)m;
            uint temp;   // Temp storage, used by math instructions
            // The frame is 208 bytes. Local blocks sit at SP+16 (x stage), SP+56 (y stage), SP+96
            // (z stage) and SP+136 (running product). Saved registers fill SP+176 to SP+204, and
            // the caller's stack arguments now appear at SP+224 and SP+232.
            uint temp_sp_entry = c.SP;
            c.SP = c.SP - 208;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -208, c.SP, temp_sp_entry);
            // Each callee-saved register is spilled before it is first overwritten, and all of
            // them are reloaded at the end in the same slots.
            b.WriteU32(c.SP + 200, (uint)(c.S6));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 200, c.S6);
            // The destination pointer is kept in S6 because the A registers do not survive the
            // calls below.
            c.S6 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(22, 4, c.S6);
            b.WriteU32(c.SP + 192, (uint)(c.S4));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 192, c.S4);
            c.S4 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 5, c.S4);
            // The second value moves into A1 so it becomes fixedxformy's second argument.
            c.A1 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 6, c.A1);
            b.WriteU32(c.SP + 196, (uint)(c.S5));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 196, c.S5);
            c.S5 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 7, c.S5);
            b.WriteU32(c.SP + 184, (uint)(c.S2));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 184, c.S2);
            uint temp_sp_21fb38 = c.SP;
            // S2 is the y-stage buffer at SP+56, which is also the copy source when the x stage is
            // skipped.
            c.S2 = c.SP + 56;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 29, 56, c.S2, temp_sp_21fb38);
            // V0 holds the pointer from the caller's +16 slot; its target word is zeroed further
            // down.
            c.V0 = b.ReadU32(c.SP + 224);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 224, c.V0);
            // A2 holds the pointer from the caller's +24 slot. It is used as the running-sum word
            // and also stays in place as fixedxformy's third argument.
            c.A2 = b.ReadU32(c.SP + 232);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 232, c.A2);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            b.WriteU32(c.SP + 180, (uint)(c.S1));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 180, c.S1);
            // This is an absolute value: a non-negative value is kept and anything else is
            // negated, so -5 becomes 5. int.MinValue negates to itself and stays negative, so the
            // later "< 14" tests treat it as small.
            if ((int)(c.S4) >= 0) {
                c.S1 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 20, c.S1);
                goto L0;
            }
            c.S1 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 20, c.S1);
            temp = c.S1;
            c.S1 = 0 - c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 0, 17, c.S1, 0, temp);
            L0:
            b.WriteU32(c.SP + 176, (uint)(c.S0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 176, c.S0);
            // Same absolute value as above, for the second value, into S0.
            if ((int)(c.A1) >= 0) {
                c.S0 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
                goto L1;
            }
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            temp = c.S0;
            c.S0 = 0 - c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 0, 16, c.S0, 0, temp);
            L1:
            b.WriteU32(c.SP + 188, (uint)(c.S3));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 188, c.S3);
            // Same absolute value again, for the third value, into S3.
            if ((int)(c.S5) >= 0) {
                c.S3 = c.S5;
                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 21, c.S3);
                goto L2;
            }
            c.S3 = c.S5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 21, c.S3);
            temp = c.S3;
            c.S3 = 0 - c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(19, 0, 19, c.S3, 0, temp);
            L2:
            b.WriteU32(c.SP + 204, (uint)(c.RA));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 204, c.RA);
            b.WriteU32(c.V0, (uint)(0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, (uint)0);
            uint temp_s1_21fe00 = c.S1;
            uint temp_s0_22047c = c.S0;
            // The three sizes are summed and added to the word at A2. For example, values -5, 30
            // and 2 add 37.
            c.V0 = temp_s1_21fe00 + temp_s0_22047c;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 16, c.V0, temp_s1_21fe00, temp_s0_22047c);
            c.V1 = b.ReadU32(c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2, c.V1);
            uint temp_v0_7832f0 = c.V0;
            uint temp_s3_21fee4 = c.S3;
            c.V0 = temp_v0_7832f0 + temp_s3_21fee4;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, temp_v0_7832f0, temp_s3_21fee4);
            uint temp_v1_78d418 = c.V1;
            uint temp_v0_783318 = c.V0;
            c.V1 = temp_v1_78d418 + temp_v0_783318;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_78d418, temp_v0_783318);
            b.WriteU32(c.A2, (uint)(c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A2, c.V1);
            // RA is set to the guest return address before each call, the same way a jal
            // instruction would set it.
            c.RA = 0x800a2adcu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // This call always runs and writes the y block to SP+56, whatever the thresholds
            // decide afterwards.
            fixedxformy(c, m);
            uint temp_s0_slti = c.S0;
            // S0 becomes 1 when the second size is 20 or more: slti gives 1 for small values and
            // the xor below flips it. For a size of 30, slti gives 0 and the xor gives 1.
            c.S0 = ((int)c.S0 < 20) ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(16, 16, 20, c.S0, temp_s0_slti);
            uint temp_s1_slti = c.S1;
            c.S1 = ((int)c.S1 < 14) ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(17, 17, 14, c.S1, temp_s1_slti);
            // A first-value size under 14 skips the x stage. Both branches apply the xor, so S0
            // holds the same flag on either path.
            if (c.S1 != 0) {
                uint temp_s0_xor_taken = c.S0;
                c.S0 = (uint)(c.S0 ^ 1);
                if (Pgxp.CpuTracking) PgxpCpu.Ori(16, 16, 0x0001, c.S0, temp_s0_xor_taken);
                goto L13;
            }
            uint temp_s0_xor = c.S0;
            c.S0 = (uint)(c.S0 ^ 1);
            if (Pgxp.CpuTracking) PgxpCpu.Ori(16, 16, 0x0001, c.S0, temp_s0_xor);
            uint temp_sp_21f998 = c.SP;
            // This is the x-stage path: fixedxformx builds a block at SP+16 from the first value.
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, temp_sp_21f998);
            c.A1 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
            c.RA = 0x800a2af8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedxformx(c, m);
            uint temp_sp_21fa50 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, temp_sp_21fa50);
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            uint temp_sp_21faf8 = c.SP;
            c.A2 = c.SP + 136;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 136, c.A2, temp_sp_21faf8);
            c.RA = 0x800a2b08u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Multiplies the x block by the y block (A0, A1) into the product buffer at SP+136
            // (A2).
            Math_fasttransmult__FP10matrixtdefN20(c, m);
            // A large first value forces the result flag to 1, regardless of the y flag.
            c.S0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            goto L15;
            L13:
            uint temp_sp_21fca8 = c.SP;
            // Copies 36 bytes from SP+56 to SP+136. The loop does two 16-byte rounds, until the
            // source reaches SP+88, then copies one trailing word from SP+88 to SP+168.
            c.V0 = c.SP + 136;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 136, c.V0, temp_sp_21fca8);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            uint temp_sp_21fe0c = c.SP;
            c.V1 = c.SP + 88;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, 88, c.V1, temp_sp_21fe0c);
            L14:
            Interrupts.Poll(c, m);
            c.T0 = b.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A0, c.T0);
            c.T1 = b.ReadU32(c.A0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.A0 + 4, c.T1);
            c.T2 = b.ReadU32(c.A0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.A0 + 8, c.T2);
            c.T3 = b.ReadU32(c.A0 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.A0 + 12, c.T3);
            b.WriteU32(c.V0, (uint)(c.T0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.V0, c.T0);
            b.WriteU32(c.V0 + 4, (uint)(c.T1));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.V0 + 4, c.T1);
            b.WriteU32(c.V0 + 8, (uint)(c.T2));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.V0 + 8, c.T2);
            b.WriteU32(c.V0 + 12, (uint)(c.T3));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.V0 + 12, c.T3);
            uint temp_a0_22037c = c.A0;
            c.A0 = c.A0 + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 16, c.A0, temp_a0_22037c);
            // The exit test uses the already-advanced source, while the destination advance is
            // done on both paths. That way V0 points at SP+168 when the trailing word is copied.
            if (c.A0 != c.V1) {
                uint temp_v0_22035c = c.V0;
                c.V0 = c.V0 + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 16, c.V0, temp_v0_22035c);
                goto L14;
            }
            uint temp_v0_220328 = c.V0;
            c.V0 = c.V0 + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 16, c.V0, temp_v0_220328);
            c.T0 = b.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A0, c.T0);
            b.WriteU32(c.V0, (uint)(c.T0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.V0, c.T0);
            L15:
            uint temp_s3_21faa0 = c.S3;
            // A third-value size under 14 copies the product straight to the destination.
            // Otherwise the z stage is built and multiplied in.
            c.V0 = ((int)c.S3 < 14) ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, 14, c.V0, temp_s3_21faa0);
            if (c.V0 != 0) {
                c.A0 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
                goto L21;
            }
            c.A0 = c.S6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
            uint temp_sp_21fe64 = c.SP;
            // S0 holds the z buffer at SP+96 across the fixedxformz call, so it can be passed to
            // the multiply afterwards.
            c.S0 = c.SP + 96;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 96, c.S0, temp_sp_21fe64);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = c.S5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
            c.RA = 0x800a2b70u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedxformz(c, m);
            uint temp_sp_21fde8 = c.SP;
            c.A0 = c.SP + 136;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 136, c.A0, temp_sp_21fde8);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.A2 = c.S6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 22, c.A2);
            c.RA = 0x800a2b80u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Multiplies the product at SP+136 by the z block and writes the result directly into
            // the caller's destination in S6.
            Math_fasttransmult__FP10matrixtdefN20(c, m);
            // A large third value forces the result flag to 1.
            c.S0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            goto L23;
            L21:
            uint temp_sp_21f9b4 = c.SP;
            // Copies 36 bytes from SP+136 into the destination with the same pattern. The loop
            // stops when the source reaches SP+168, and the word at SP+168 goes last.
            c.V0 = c.SP + 136;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 136, c.V0, temp_sp_21f9b4);
            uint temp_sp_21fe94 = c.SP;
            c.V1 = c.SP + 168;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, 168, c.V1, temp_sp_21fe94);
            L22:
            Interrupts.Poll(c, m);
            c.T0 = b.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V0, c.T0);
            c.T1 = b.ReadU32(c.V0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V0 + 4, c.T1);
            c.T2 = b.ReadU32(c.V0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V0 + 8, c.T2);
            c.T3 = b.ReadU32(c.V0 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V0 + 12, c.T3);
            b.WriteU32(c.A0, (uint)(c.T0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A0, c.T0);
            b.WriteU32(c.A0 + 4, (uint)(c.T1));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A0 + 4, c.T1);
            b.WriteU32(c.A0 + 8, (uint)(c.T2));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A0 + 8, c.T2);
            b.WriteU32(c.A0 + 12, (uint)(c.T3));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.A0 + 12, c.T3);
            uint temp_v0_21f9d0 = c.V0;
            c.V0 = c.V0 + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 16, c.V0, temp_v0_21f9d0);
            if (c.V0 != c.V1) {
                uint temp_a0_21f9c0 = c.A0;
                c.A0 = c.A0 + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 16, c.A0, temp_a0_21f9c0);
                goto L22;
            }
            uint temp_a0_22011c = c.A0;
            c.A0 = c.A0 + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 16, c.A0, temp_a0_22011c);
            c.T0 = b.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V0, c.T0);
            b.WriteU32(c.A0, (uint)(c.T0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A0, c.T0);
            L23:
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            // Reloads RA and S0 to S6 from the slots written on entry before the frame is
            // released.
            c.RA = b.ReadU32(c.SP + 204);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 204, c.RA);
            c.S6 = b.ReadU32(c.SP + 200);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 200, c.S6);
            c.S5 = b.ReadU32(c.SP + 196);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 196, c.S5);
            c.S4 = b.ReadU32(c.SP + 192);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 192, c.S4);
            c.S3 = b.ReadU32(c.SP + 188);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 188, c.S3);
            c.S2 = b.ReadU32(c.SP + 184);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 184, c.S2);
            c.S1 = b.ReadU32(c.SP + 180);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 180, c.S1);
            c.S0 = b.ReadU32(c.SP + 176);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 176, c.S0);
            uint temp_sp_21b4cc = c.SP;
            // Releases exactly the 208 bytes reserved on entry, so the caller's SP is restored.
            c.SP = c.SP + 208;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 208, c.SP, temp_sp_21b4cc);
        }

        /// <summary>
        /// When slot 974 holds a hook, the hook runs with the same context and memory, and the
        /// _Orig routine is not called at all.
        /// </summary>
        [HookSlot(974)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Newton_QDUpdateRot64Hz__FP13BO_tNewtonObj(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[974];
            if (hook != null) { hook(c, m); return; }
            Newton_QDUpdateRot64Hz__FP13BO_tNewtonObj_Orig(c, m);
        }
    }
}
