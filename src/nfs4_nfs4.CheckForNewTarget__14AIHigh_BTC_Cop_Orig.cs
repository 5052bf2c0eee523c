using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Modding;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Picks the closest eligible suspect and retargets the cop in s5 (a0). It returns v0 = 1
        /// only when a new, different suspect was assigned. It returns 0 when nothing changed, and
        /// also when the old target was cleared because no suspect qualified.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForNewTarget__14AIHigh_BTC_Cop_Orig(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
                uint tmp;     // expression temporary
            tmp = c.SP; c.SP = c.SP - 56u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -56, c.SP, tmp);  // addiu sp, sp, -56
            mem.WriteU32(c.SP + 36u, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 36u, c.S5);  // sw s5, 36(sp)
            c.S5 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(21, 4, c.S5);  // move s5, a0
            mem.WriteU32(c.SP + 28u, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);  // sw s3, 28(sp)
            c.S3 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);  // move s3, zero
            mem.WriteU32(c.SP + 32u, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32u, c.S4);  // sw s4, 32(sp)
            // Starting best distance and range limit: lui 10000 gives 10000 << 16 = 655360000, so
            // a suspect is kept only if it is strictly closer than that.
            c.S4 = 655360000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(20, c.S4);  // lui s4, 10000
            mem.WriteU32(c.SP + 24u, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);  // sw s2, 24(sp)
            c.S2 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 19, c.S2);  // move s2, s3
            c.V0 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);  // lui v0, -32687
            mem.WriteU32(c.SP + 44u, c.S7); if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 44u, c.S7);  // sw s7, 44(sp)
            tmp = c.V0; c.S7 = c.V0 - 9836u; if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 2, -9836, c.S7, tmp);  // addiu s7, v0, -9836
            c.V0 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);  // lui v0, -32687
            mem.WriteU32(c.SP + 20u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);  // sw s1, 20(sp)
            tmp = c.V0; c.S1 = c.V0 + 3268u; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, 3268, c.S1, tmp);  // addiu s1, v0, 3268
            mem.WriteU32(c.SP + 48u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 48u, c.RA);  // sw ra, 48(sp)
            mem.WriteU32(c.SP + 40u, c.S6); if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 40u, c.S6);  // sw s6, 40(sp)
            mem.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);  // sw s0, 16(sp)
            // The current target is kept aside so that, after the scan, an unchanged target is not
            // assigned again.
            c.S6 = mem.ReadU32(uint.CreateTruncating((int)c.S5 + 88)); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.S5 + 88u, c.S6);  // lw s6, 88(s5)
            uint var_v0;  // slicer variable
            // Interrupts are polled at the loop head so they are serviced on every pass. The car
            // count is also re-read from memory on each pass.
            L3:
            Interrupts.Poll(c, m);  // poll interrupts
            c.V0 = 2148794368u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);  // lui v0, -32600
            c.V0 = mem.ReadU32(uint.CreateTruncating((int)c.V0 - 9492)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9492u, c.V0);  // lw v0, -9492(v0)
            // Signed compare, so a zero or negative count skips the scan and leaves s3 = 0.
            tmp = c.S2; var_v0 = c.V0; c.V0 = ((int)tmp < (int)var_v0) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 2, c.V0, tmp, var_v0);  // slt v0, s2, v0
            if (c.V0 == 0) goto L86;  // beq v0, zero, $L86
            c.A1 = mem.ReadU32(uint.CreateTruncating((int)c.S1)); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1, c.A1);  // lw a1, 0(s1)
            // A car is never a candidate if its byte at 145 is zero or if bit 512 of its word at
            // 608 is set.
            c.V0 = mem.ReadU8(uint.CreateTruncating((int)c.A1 + 145)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);  // lbu v0, 145(a1)
            if (c.V0 == 0) goto L68;  // beq v0, zero, $L68
            c.V0 = mem.ReadU32(uint.CreateTruncating((int)c.A1 + 608)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 608u, c.V0);  // lw v0, 608(a1)
            var_v0 = c.V0; c.V0 = c.V0 & 512u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 512, c.V0, var_v0);  // andi v0, v0, 512
            if (c.V0 != 0) goto L68;  // bne v0, zero, $L68
            c.V0 = mem.ReadU32(uint.CreateTruncating((int)c.A1 + 596)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 596u, c.V0);  // lw v0, 596(a1)
            // The car index at 596 times 4 selects a word in the s7 table; for example, index 3
            // reads s7 + 12.
            tmp = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp);  // sll v0, v0, 2
            tmp = c.V0; var_v0 = c.S7; c.V0 = tmp + var_v0; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 23, c.V0, tmp, var_v0);  // addu v0, v0, s7
            c.S0 = mem.ReadU32(uint.CreateTruncating((int)c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.V0, c.S0);  // lw s0, 0(v0)
            c.V0 = mem.ReadU32(uint.CreateTruncating((int)c.S0 + 120)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 120u, c.V0);  // lw v0, 120(s0)
            // Suspects whose word at 120 is zero are skipped.
            if (c.V0 == 0) goto L68;  // beq v0, zero, $L68
            // Distance is measured from the cop's own car (word 0 of the cop) to the candidate car
            // in a1.
            c.A0 = mem.ReadU32(uint.CreateTruncating((int)c.S5)); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S5, c.A0);  // lw a0, 0(s5)
            // RA gets the guest return address before each call, as the jal would, so callees that
            // save it see the expected value.
            c.RA = 2147865964u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);  // jal AIWorld_ApxSplineDistance__FP8Car_tObjT0
             AIWorld_ApxSplineDistance__FP8Car_tObjT0(c, m);
            if ((int)(c.V0) < 0) goto L53;  // bltz v0, $L53
            c.V1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);  // move v1, v0
            goto L54;  // b $L54
            // A negative distance is negated so that only its magnitude is compared.
            L53:
            c.V1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);  // move v1, v0
            uint var_0;  // immed temporary
            var_v0 = c.V1; var_0 = 0u; c.V1 = var_0 - var_v0; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, var_0, var_v0);  // subu v1, zero, v1
            // Strict less-than means that on a tie the earlier car in the list wins.
            L54:
            var_v0 = c.V1; tmp = c.S4; c.V0 = ((int)var_v0 < (int)tmp) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 20, c.V0, var_v0, tmp);  // slt v0, v1, s4
            if (c.V0 == 0) goto L68;  // beq v0, zero, $L68
            c.S4 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(20, 3, c.S4);  // move s4, v1
            c.S3 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 16, c.S3);  // move s3, s0
            L68:
            tmp = c.S1; c.S1 = c.S1 + 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, tmp);  // addiu s1, s1, 4
            tmp = c.S2; c.S2 = c.S2 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, tmp);  // addiu s2, s2, 1
            goto L3;  // b $L3
            // Assign only if a suspect was found and it differs from the current target.
            L86:
            if (c.S3 == 0) goto L100;  // beq s3, zero, $L100
            c.A0 = c.S5; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);  // move a0, s5
            if (c.S3 == c.S6) goto L100;  // beq s3, s6, $L100
            c.A1 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);  // move a1, s3
            c.RA = 2147866032u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);  // jal AssignToPlayer__14AIHigh_BTC_CopP15AIHigh_BTC_Perp
             AssignToPlayer__14AIHigh_BTC_CopP15AIHigh_BTC_Perp(c, m);
            c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);  // li v0, 1
            goto L118;  // b $L118
            // Reached with no suspect in range or with the same target as before. The target is
            // cleared with a null suspect only when one was set and none qualified.
            L100:
            c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);  // move v0, zero
            if (c.S6 == 0) goto L118;  // beq s6, zero, $L118
            c.A0 = c.S5; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);  // move a0, s5
            if (c.S3 != 0) goto L118;  // bne s3, zero, $L118
            c.A1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);  // move a1, zero
            c.RA = 2147866064u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);  // jal AssignToPlayer__14AIHigh_BTC_CopP15AIHigh_BTC_Perp
             AssignToPlayer__14AIHigh_BTC_CopP15AIHigh_BTC_Perp(c, m);
            c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);  // move v0, zero
            L118:
            c.RA = mem.ReadU32(uint.CreateTruncating((int)c.SP + 48)); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 48u, c.RA);  // lw ra, 48(sp)
            c.S7 = mem.ReadU32(uint.CreateTruncating((int)c.SP + 44)); if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 44u, c.S7);  // lw s7, 44(sp)
            c.S6 = mem.ReadU32(uint.CreateTruncating((int)c.SP + 40)); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 40u, c.S6);  // lw s6, 40(sp)
            c.S5 = mem.ReadU32(uint.CreateTruncating((int)c.SP + 36)); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 36u, c.S5);  // lw s5, 36(sp)
            c.S4 = mem.ReadU32(uint.CreateTruncating((int)c.SP + 32)); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);  // lw s4, 32(sp)
            c.S3 = mem.ReadU32(uint.CreateTruncating((int)c.SP + 28)); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);  // lw s3, 28(sp)
            c.S2 = mem.ReadU32(uint.CreateTruncating((int)c.SP + 24)); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);  // lw s2, 24(sp)
            c.S1 = mem.ReadU32(uint.CreateTruncating((int)c.SP + 20)); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);  // lw s1, 20(sp)
            c.S0 = mem.ReadU32(uint.CreateTruncating((int)c.SP + 16)); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);  // lw s0, 16(sp)
            tmp = c.SP; c.SP = c.SP + 56u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 56, c.SP, tmp);  // addiu sp, sp, 56
            return;
        }

        /// <summary>
        /// A mod hook in slot 113 replaces the routine entirely, and the original body does not run
        /// while a hook is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(113)]
        public static void StartArrest__14AIHigh_BTC_CopP15AIHigh_BTC_Perp(CpuContext c, IMemory m) {
            var hook = __HookSlots[113];
            if (hook != null) { hook(c, m); return; }
            StartArrest__14AIHigh_BTC_CopP15AIHigh_BTC_Perp_Orig(c, m);
        }

        /// <summary>
        /// Starts an arrest only from state 0 at offset 96, moving it to 3. The radio call is made
        /// only if the cop's car has bit 512 set in its word at 608.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StartArrest__14AIHigh_BTC_CopP15AIHigh_BTC_Perp_Orig(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
                uint tmp;     // expression temporary
            tmp = c.SP; c.SP = c.SP - 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, tmp);  // addiu sp, sp, -24
            mem.WriteU32(c.SP + 16u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);  // sw ra, 16(sp)
            c.V0 = mem.ReadU32(uint.CreateTruncating((int)c.A0 + 96)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 96u, c.V0);  // lw v0, 96(a0)
            // v0 is set to 3 before the branch, so the branch tests the earlier state kept in tmp.
            tmp = c.V0; c.V0 = 3u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);  // li v0, 3
            if (tmp != 0) goto L11;  // bne v0, zero, $L11
            c.V1 = mem.ReadU32(uint.CreateTruncating((int)c.A0 + 0)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);  // lw v1, 0(a0)
            // The state becomes 3 before the flag check, whether or not the radio call follows.
            mem.WriteU32(c.A0 + 96u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 96u, c.V0);  // sw v0, 96(a0)
            c.V0 = mem.ReadU32(uint.CreateTruncating((int)c.V1 + 608)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 608u, c.V0);  // lw v0, 608(v1)
            uint var_v0;  // slicer variable
            var_v0 = c.V0; c.V0 = c.V0 & 512u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 512, c.V0, var_v0);  // andi v0, v0, 512
            if (c.V0 == 0) goto L11;  // beq v0, zero, $L11
            c.A0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);  // move a0, v1
            c.RA = 2147866172u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);  // jal Mobile__6SpeechP8Car_tObj
             Mobile__6SpeechP8Car_tObj(c, m);
            // Virtual call through the speech object's table. The entry holds a signed 16-bit
            // this-offset at 72 and the function address at 76. a0 becomes the adjusted object and
            // a1 = 1, and Dispatcher.Call resolves the guest address at run time.
            c.V1 = mem.ReadU32(uint.CreateTruncating((int)c.V0 + 76)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 76u, c.V1);  // lw v1, 76(v0)
            c.A0 = (uint)(short)mem.ReadU16(uint.CreateTruncating((int)c.V1 + 72)); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + 72u, c.A0);  // lh a0, 72(v1)
            uint var_0, var_1;  // immed temporary
            var_0 = c.V0; var_1 = c.A0; c.A0 = var_0 + var_1; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 4, c.A0, var_0, var_1);  // addu a0, v0, a0
            c.V0 = mem.ReadU32(uint.CreateTruncating((int)c.V1 + 76)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 76u, c.V0);  // lw v0, 76(v1)
            c.A1 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);  // li a1, 1
            c.RA = 2147866208u; Dispatcher.Call(c, m, c.V0);  // jalr v0
            L11:
            c.RA = mem.ReadU32(uint.CreateTruncating((int)c.SP + 16)); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);  // lw ra, 16(sp)
            tmp = c.SP; c.SP = c.SP + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, tmp);  // addiu sp, sp, 24
            return;
        }

        /// <summary>
        /// A mod hook in slot 114 replaces the routine entirely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(114)]
        public static void FinishArrest__14AIHigh_BTC_CopP15AIHigh_BTC_Perp(CpuContext c, IMemory m) {
            var hook = __HookSlots[114];
            if (hook != null) { hook(c, m); return; }
            FinishArrest__14AIHigh_BTC_CopP15AIHigh_BTC_Perp_Orig(c, m);
        }

        /// <summary>
        /// Finishes only when the state at 96 is 3 or 0. Any other state, including 4, returns
        /// untouched, so a repeated call does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FinishArrest__14AIHigh_BTC_CopP15AIHigh_BTC_Perp_Orig(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
                uint tmp;     // expression temporary
            tmp = c.SP; c.SP = c.SP - 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, tmp);  // addiu sp, sp, -24
            mem.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);  // sw s0, 16(sp)
            c.S0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);  // move s0, a0
            mem.WriteU32(c.SP + 20u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);  // sw ra, 20(sp)
            c.V1 = mem.ReadU32(uint.CreateTruncating((int)c.S0 + 96)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 96u, c.V1);  // lw v1, 96(s0)
            c.V0 = 3u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);  // li v0, 3
            if (c.V1 == c.V0) goto L11;  // beq v1, v0, $L11
            if (c.V1 != 0) goto L18;  // bne v1, zero, $L18
            L11:
            c.V1 = mem.ReadU32(uint.CreateTruncating((int)c.S0 + 20)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 20u, c.V1);  // lw v1, 20(s0)
            // State 4 is stored before the virtual call and HudOff, so both already see it.
            c.V0 = 4u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);  // li v0, 4
            mem.WriteU32(c.S0 + 96u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 96u, c.V0);  // sw v0, 96(s0)
            // Virtual call on the cop through its table at offset 20, with the this-offset at 24
            // and the function at 28. a1 is not touched here, so the suspect passed in reaches the
            // callee.
            c.A0 = (uint)(short)mem.ReadU16(uint.CreateTruncating((int)c.V1 + 24)); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + 24u, c.A0);  // lh a0, 24(v1)
            c.V0 = mem.ReadU32(uint.CreateTruncating((int)c.V1 + 28)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 28u, c.V0);  // lw v0, 28(v1)
            uint var_0, var_1;  // immed temporary
            var_0 = c.S0; var_1 = c.A0; c.A0 = var_0 + var_1; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 4, c.A0, var_0, var_1);  // addu a0, s0, a0
            c.RA = 2147866296u; Dispatcher.Call(c, m, c.V0);  // jalr v0
            c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);  // move a0, s0
            c.RA = 2147866304u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);  // jal HudOff__14AIHigh_BTC_Cop
             HudOff__14AIHigh_BTC_Cop(c, m);
            L18:
            c.RA = mem.ReadU32(uint.CreateTruncating((int)c.SP + 20)); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);  // lw ra, 20(sp)
            c.S0 = mem.ReadU32(uint.CreateTruncating((int)c.SP + 16)); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);  // lw s0, 16(sp)
            tmp = c.SP; c.SP = c.SP + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, tmp);  // addiu sp, sp, 24
            return;
        }

        /// <summary>
        /// A mod hook in slot 115 replaces the routine entirely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(115)]
        public static void FalseArrest__14AIHigh_BTC_CopP15AIHigh_BTC_Perp(CpuContext c, IMemory m) {
            var hook = __HookSlots[115];
            if (hook != null) { hook(c, m); return; }
            FalseArrest__14AIHigh_BTC_CopP15AIHigh_BTC_Perp_Orig(c, m);
        }

        /// <summary>
        /// Leaf routine with no stack frame. It sets state 2 at 96 only when the suspect in a1 is
        /// the cop's current target at 88; otherwise nothing changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FalseArrest__14AIHigh_BTC_CopP15AIHigh_BTC_Perp_Orig(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
                        c.V0 = mem.ReadU32(uint.CreateTruncating((int)c.A0 + 88)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 88u, c.V0);  // lw v0, 88(a0)
            uint var_v0;  // slicer variable
            var_v0 = c.V0; c.V0 = 2u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);  // li v0, 2
            // The compare uses the loaded target kept in var_v0, because v0 already holds 2 for
            // the store.
            if (var_v0 != c.A1) goto L7;  // bne v0, a1, $L7
            mem.WriteU32(c.A0 + 96u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 96u, c.V0);  // sw v0, 96(a0)
            L7:
            return;
        }
    }
}
