using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
using static Recompiled.nfs4_nfs4;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Puts the 4-byte input at a1 into the ring of player a0. Returns 1 in v0 on success, and
        /// 0 when the queue is blocking or the next slot is still occupied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SimQueue_Put__FiP14Input_tResults_Orig(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            // addiu	sp, sp, -0x28
            {
                // The 0x28-byte frame holds s0 to s4 and ra. They are restored on every exit,
                // including both early returns, because all exits go through L_800D062C.
                uint _t22 = c.SP;
                c.SP = (uint)((int)c.SP + -0x28);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-0x28, c.SP, _t22);
            }
            // sw	s2, 0x18(sp)
            mem.WriteU32(c.SP + 0x18, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x18, c.S2);
            // move	s2, a0
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            // sw	s4, 0x20(sp)
            mem.WriteU32(c.SP + 0x20, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x20, c.S4);
            // move	s4, a1
            c.S4 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 5, c.S4);
            // lui	v0, 0x8014
            c.V0 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // sw	s3, 0x1C(sp)
            mem.WriteU32(c.SP + 0x1C, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x1C, c.S3);
            // addiu	s3, v0, -0xC04
            {
                uint _t5 = c.V0;
                c.S3 = (uint)((int)c.V0 + -0xC04);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, (short)-0xC04, c.S3, _t5);
            }
            // sll	v0, s2, 2
            {
                uint _t13 = c.S2;
                c.V0 = c.S2 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 2, c.V0, _t13);
            }
            // sw	s0, 0x10(sp)
            mem.WriteU32(c.SP + 0x10, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
            // addu	s0, v0, s3
            {
                uint _t18 = c.V0;
                uint _t31 = c.S3;
                c.S0 = _t18 + _t31;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 19, c.S0, _t18, _t31);
            }
            // sw	ra, 0x24(sp)
            mem.WriteU32(c.SP + 0x24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x24, c.RA);
            // sw	s1, 0x14(sp)
            mem.WriteU32(c.SP + 0x14, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14, c.S1);
            // lw	v0, 0x204(s0)
            c.V0 = mem.ReadU32(c.S0 + 0x204);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x204, c.V0);
            // andi	s1, v0, 0x1F
            {
                // The write counter at base + 0x204 + player*4 only ever grows. Masking it with
                // 0x1F turns it into a ring position from 0 to 31. If the 32-bit counter wraps,
                // the positions still follow in order, because 2^32 is a multiple of 32. Example:
                // a counter of 0x25 gives slot 5.
                uint _t24 = c.V0;
                c.S1 = c.V0 & 0x1F;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(17, 2, 0x1F, c.S1, _t24);
            }
            // RA is set to the return address the jal would produce, so the callee sees the same
            // value as on the console. A0 still holds the player index from entry, and that is the
            // callee's argument.
            c.RA = 0x800B80E0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // jal	SimQueue_IsBlocking__Fi
            SimQueue_IsBlocking__Fi(c, m);
            // bnez	v0, L_800D062C
            if (c.V0 != 0) {
                // move	v0, zero
                c.V0 = 0;
                // A blocking queue returns 0 without touching the slot or the counter.
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                goto L_800D062C;
            }
            // move	v0, zero
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            // sll	v0, s1, 2
            {
                uint _t25 = c.S1;
                c.V0 = c.S1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 2, c.V0, _t25);
            }
            // sll	v1, s2, 7
            {
                uint _t26 = c.S2;
                c.V1 = c.S2 << 7;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 18, 7, c.V1, _t26);
            }
            // addu	v0, v0, v1
            {
                uint _t27 = c.V0;
                uint _t28 = c.V1;
                c.V0 = _t27 + _t28;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _t27, _t28);
            }
            // addu	v1, v0, s3
            {
                // Player p owns 32 four-byte entries at base + p*0x80, and each entry has an
                // occupancy word 0x100 above it. Example: player 1, slot 5 gives entry 0x8013F3FC
                // + 0x80 + 0x14 = 0x8013F490 and occupancy word 0x8013F590. A nonzero occupancy
                // word rejects the input with 0 and leaves the counter unchanged.
                uint _t29 = c.V0;
                uint _t30 = c.S3;
                c.V1 = _t29 + _t30;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 19, c.V1, _t29, _t30);
            }
            // lw	v0, 0x100(v1)
            c.V0 = mem.ReadU32(c.V1 + 0x100);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0x100, c.V0);
            // bnez	v0, L_800D062C
            if (c.V0 != 0) {
                // move	v0, zero
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                goto L_800D062C;
            }
            // move	v0, zero
            c.V0 = 0;
            // The input word is stored before its occupancy word is set to 1, and the counter
            // advances only after both. An entry counted as written is therefore always complete.
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            // li	a0, 1
            c.A0 = 1;
            // lwl and lwr each merge part of the word into the register's earlier contents. Only
            // the pair together yields the full 4-byte value from a source that may be unaligned,
            // so neither half can be dropped or separated from the other.
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            // lwl	a2, 3(s4)
            c.A2 = mem.ReadWordLeft(c.A2, c.S4 + 3);
            // Precision tracking is dropped for partial-word loads and stores rather than followed
            // through them.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            // lwr	a2, 0(s4)
            c.A2 = mem.ReadWordRight(c.A2, c.S4 + 0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            // swl	a2, 3(v1)
            mem.WriteWordLeft(c.V1 + 3, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 3, c.A2);
            // swr	a2, 0(v1)
            mem.WriteWordRight(c.V1 + 0, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0, c.A2);
            // sw	a0, 0x100(v1)
            mem.WriteU32(c.V1 + 0x100, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1 + 0x100, c.A0);
            // lw	v0, 0x204(s0)
            c.V0 = mem.ReadU32(c.S0 + 0x204);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x204, c.V0);
            // addu	v0, v0, a0
            {
                uint _t39 = c.V0;
                uint _t40 = c.A0;
                c.V0 = _t39 + _t40;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _t39, _t40);
            }
            // sw	v0, 0x204(s0)
            mem.WriteU32(c.S0 + 0x204, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x204, c.V0);
            // lui	v0, 0x8011
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // addiu	v0, v0, 0x44A4
            {
                // The counter at gp+0xEDC advances after a successful put in two cases. The first
                // is when the word at 0x801144A4+0xC is 1 and the player is not 0. The second is
                // when that word is 0 and either the count at +0x3C8 is below 2 or the player is
                // not 0. Any other value at +0xC leaves the counter untouched. Every successful
                // path returns 1.
                uint _t43 = c.V0;
                c.V0 = (uint)((int)c.V0 + 0x44A4);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x44A4, c.V0, _t43);
            }
            // lw	v1, 0xC(v0)
            c.V1 = mem.ReadU32(c.V0 + 0xC);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 0xC, c.V1);
            // beqz	v1, L_800D05E0
            if (c.V1 == 0) goto L_800D05E0;
            // nop
            // bne	v1, a0, L_800D0610
            if (c.V1 != c.A0) goto L_800D0610;
            // nop
            // beqz	s2, L_800D0610
            if (c.S2 == 0) goto L_800D0610;
            // nop
            // lw	v0, 0xEDC(gp)
            c.V0 = mem.ReadU32(c.GP + 0xEDC);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0xEDC, c.V0);
            // addu	v0, v0, a0
            {
                uint _t49 = c.V0;
                uint _t52 = c.A0;
                c.V0 = _t49 + _t52;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _t49, _t52);
            }
            // j	L_800D060C
            goto L_800D060C;
            // lw	v0, 0x3C8(v0)
            L_800D05E0:
            c.V0 = mem.ReadU32(c.V0 + 0x3C8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x3C8, c.V0);
            // slti	v0, v0, 2
            {
                // The compare is signed, so a zero or negative count at +0x3C8 also counts as
                // below 2.
                uint _t53 = c.V0;
                c.V0 = ((int)c.V0 < (short)2) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 2, c.V0, _t53);
            }
            // bnez	v0, L_800D05FC
            if (c.V0 != 0) goto L_800D05FC;
            // nop
            // beqz	s2, L_800D062C
            if (c.S2 == 0) {
                // li	v0, 1
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                goto L_800D062C;
            }
            // li	v0, 1
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // lw	v0, 0xEDC(gp)
            L_800D05FC:
            c.V0 = mem.ReadU32(c.GP + 0xEDC);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0xEDC, c.V0);
            // addiu	v0, v0, 1
            {
                uint _t55 = c.V0;
                c.V0 = (uint)((int)c.V0 + 1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, _t55);
            }
            // sw	v0, 0xEDC(gp)
            L_800D060C:
            mem.WriteU32(c.GP + 0xEDC, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 0xEDC, c.V0);
            // li	v0, 1
            L_800D0610:
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // lw	ra, 0x24(sp)
            L_800D062C:
            c.RA = mem.ReadU32(c.SP + 0x24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x24, c.RA);
            // lw	s4, 0x20(sp)
            c.S4 = mem.ReadU32(c.SP + 0x20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x20, c.S4);
            // lw	s3, 0x1C(sp)
            c.S3 = mem.ReadU32(c.SP + 0x1C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x1C, c.S3);
            // lw	s2, 0x18(sp)
            c.S2 = mem.ReadU32(c.SP + 0x18);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x18, c.S2);
            // lw	s1, 0x14(sp)
            c.S1 = mem.ReadU32(c.SP + 0x14);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14, c.S1);
            // lw	s0, 0x10(sp)
            c.S0 = mem.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
            // jr	ra
            // addiu	sp, sp, 0x28
            {
                uint _t32 = c.SP;
                c.SP = (uint)((int)c.SP + 0x28);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x28, c.SP, _t32);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1231)]
        public static void SimQueue_SetCurrentInput__Fi(CpuContext c, IMemory m) {
            // A handler registered in slot 1231 replaces the original body entirely. The original
            // runs only when the slot is empty.
            var slot = __HookSlots[1231];
            if (slot != null) { slot(c, m); return; }
            SimQueue_SetCurrentInput__Fi_Orig(c, m);
        }

        /// <summary>
        /// For each of the first n players, copies the entry at ring position a0 into the
        /// current-input array at 0x8013F0D0 + player*4. Here n is the signed word at
        /// 0x801144A4+0x3C8. It then clears those entries' occupancy words and advances the read
        /// counter at base + 0x200. When n is zero or negative both loops are skipped, but the
        /// counter still advances.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SimQueue_SetCurrentInput__Fi_Orig(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            // move	v1, zero
            c.V1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
            // lui	v0, 0x8011
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // addiu	a1, v0, 0x44A4
            {
                uint _t2 = c.V0;
                c.A1 = (uint)((int)c.V0 + 0x44A4);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, (short)0x44A4, c.A1, _t2);
            }
            // lw	v0, 0x3C8(a1)
            c.V0 = mem.ReadU32(c.A1 + 0x3C8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 0x3C8, c.V0);
            // nop
            // blez	v0, L_800D0384
            if ((int)c.V0 <= 0) {
                // andi	a0, a0, 0x1F
                {
                    // a0 is masked to 0..31 on both paths, because the second loop uses it even
                    // when the first loop is skipped.
                    uint _t4 = c.A0;
                    c.A0 = c.A0 & 0x1F;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 0x1F, c.A0, _t4);
                }
                goto L_800D0384;
            }
            // andi	a0, a0, 0x1F
            {
                uint _t5 = c.A0;
                c.A0 = c.A0 & 0x1F;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 0x1F, c.A0, _t5);
            }
            // lui	v0, 0x8014
            c.V0 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // addiu	t0, v0, -0xC04
            {
                uint _t6 = c.V0;
                c.T0 = (uint)((int)c.V0 + -0xC04);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, (short)-0xC04, c.T0, _t6);
            }
            // move	a3, a1
            c.A3 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 5, c.A3);
            // lui	a2, 0x8014
            c.A2 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            // addiu	a2, a2, -0xF30
            {
                uint _t10 = c.A2;
                c.A2 = (uint)((int)c.A2 + -0xF30);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)-0xF30, c.A2, _t10);
            }
            // sll	a1, a0, 2
            {
                uint _t12 = c.A0;
                c.A1 = c.A0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 4, 2, c.A1, _t12);
            }
            // L_800D02B0:
            L_800D02B0:
            // [overlay] VSync
            RecompOne.Runtime.Interrupts.Poll(c, m);
            // addu	v0, a1, t0
            {
                // Example: position 3 with n = 2 copies 0x8013F408 to 0x8013F0D0 and 0x8013F488 to
                // 0x8013F0D4. It then clears 0x8013F508 and 0x8013F588. Entries are copied whether
                // or not their occupancy word is set.
                uint _t17 = c.A1;
                uint _t18 = c.T0;
                c.V0 = _t17 + _t18;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 8, c.V0, _t17, _t18);
            }
            // lwl	t1, 3(v0)
            c.T1 = mem.ReadWordLeft(c.T1, c.V0 + 3);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            // lwr	t1, 0(v0)
            c.T1 = mem.ReadWordRight(c.T1, c.V0 + 0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            // swl	t1, 3(a2)
            mem.WriteWordLeft(c.A2 + 3, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 3, c.T1);
            // swr	t1, 0(a2)
            mem.WriteWordRight(c.A2 + 0, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 0, c.T1);
            // addiu	a2, a2, 4
            {
                uint _t19 = c.A2;
                c.A2 = (uint)((int)c.A2 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 4, c.A2, _t19);
            }
            // lw	v0, 0x3C8(a3)
            c.V0 = mem.ReadU32(c.A3 + 0x3C8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 0x3C8, c.V0);
            // addiu	v1, v1, 1
            {
                // The player count is reloaded after every copy, so the loop bound follows any
                // change made while interrupts are polled at the loop head.
                uint _t22 = c.V1;
                c.V1 = (uint)((int)c.V1 + 1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, _t22);
            }
            // slt	v0, v1, v0
            {
                uint _t24 = c.V1;
                uint _t25 = c.V0;
                c.V0 = ((int)_t24 < (int)_t25) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, _t24, _t25);
            }
            // bnez	v0, L_800D02B0
            if (c.V0 != 0) {
                // addiu	a1, a1, 0x80
                {
                    // This step runs on both paths as the branch's delay slot. After the last
                    // pass, a1 is reloaded before it is used again.
                    uint _t16 = c.A1;
                    c.A1 = (uint)((int)c.A1 + 0x80);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)0x80, c.A1, _t16);
                }
                goto L_800D02B0;
            }
            // addiu	a1, a1, 0x80
            {
                uint _t27 = c.A1;
                c.A1 = (uint)((int)c.A1 + 0x80);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)0x80, c.A1, _t27);
            }
            // lui	v0, 0x8011
            L_800D0384:
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // addiu	a1, v0, 0x44A4
            {
                uint _t28 = c.V0;
                c.A1 = (uint)((int)c.V0 + 0x44A4);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, (short)0x44A4, c.A1, _t28);
            }
            // lw	v0, 0x3C8(a1)
            c.V0 = mem.ReadU32(c.A1 + 0x3C8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 0x3C8, c.V0);
            // nop
            // blez	v0, L_800D036C
            if ((int)c.V0 <= 0) {
                // move	v1, zero
                c.V1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                goto L_800D036C;
            }
            // move	v1, zero
            c.V1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
            // lui	v0, 0x8014
            c.V0 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // addiu	a2, v0, -0xC04
            {
                uint _t29 = c.V0;
                c.A2 = (uint)((int)c.V0 + -0xC04);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, (short)-0xC04, c.A2, _t29);
            }
            // sll	a0, a0, 2
            {
                uint _t31 = c.A0;
                c.A0 = c.A0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, _t31);
            }
            // L_800D0318:
            L_800D0318:
            // [overlay] VSync
            RecompOne.Runtime.Interrupts.Poll(c, m);
            // addu	v0, a0, a2
            {
                // Only the occupancy words are cleared. The entry contents stay in memory.
                uint _t36 = c.A0;
                uint _t37 = c.A2;
                c.V0 = _t36 + _t37;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 6, c.V0, _t36, _t37);
            }
            // sw	zero, 0x100(v0)
            mem.WriteU32(c.V0 + 0x100, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 0x100, 0);
            // lw	v0, 0x3C8(a1)
            c.V0 = mem.ReadU32(c.A1 + 0x3C8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 0x3C8, c.V0);
            // addiu	v1, v1, 1
            {
                uint _t41 = c.V1;
                c.V1 = (uint)((int)c.V1 + 1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, _t41);
            }
            // slt	v0, v1, v0
            {
                uint _t43 = c.V1;
                uint _t44 = c.V0;
                c.V0 = ((int)_t43 < (int)_t44) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, _t43, _t44);
            }
            // bnez	v0, L_800D0318
            if (c.V0 != 0) {
                // addiu	a0, a0, 0x80
                {
                    uint _t34 = c.A0;
                    c.A0 = (uint)((int)c.A0 + 0x80);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0x80, c.A0, _t34);
                }
                goto L_800D0318;
            }
            // addiu	a0, a0, 0x80
            {
                uint _t45 = c.A0;
                c.A0 = (uint)((int)c.A0 + 0x80);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0x80, c.A0, _t45);
            }
            // lui	v1, 0x8014
            L_800D036C:
            c.V1 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // addiu	v1, v1, -0xC04
            {
                // The read counter advances once per call, whatever n is.
                uint _t47 = c.V1;
                c.V1 = (uint)((int)c.V1 + -0xC04);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-0xC04, c.V1, _t47);
            }
            // lw	v0, 0x200(v1)
            c.V0 = mem.ReadU32(c.V1 + 0x200);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0x200, c.V0);
            // nop
            // addiu	v0, v0, 1
            {
                uint _t53 = c.V0;
                c.V0 = (uint)((int)c.V0 + 1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, _t53);
            }
            // sw	v0, 0x200(v1)
            mem.WriteU32(c.V1 + 0x200, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0x200, c.V0);
            // nop
            // jr	ra
            // nop
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1232)]
        public static void SimQueue_GetCurrentInput__FiP14Input_tResults(CpuContext c, IMemory m) {
            // A handler registered in slot 1232 replaces the original body entirely. The original
            // runs only when the slot is empty.
            var slot = __HookSlots[1232];
            if (slot != null) { slot(c, m); return; }
            SimQueue_GetCurrentInput__FiP14Input_tResults_Orig(c, m);
        }

        /// <summary>
        /// Copies the word for player a0 from the current-input array at 0x8013F0D0 + a0*4 to a1;
        /// for example, player 1 reads 0x8013F0D4. The index is neither masked nor range-checked.
        /// It must be below the count SetCurrentInput used, or the word read is not current.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SimQueue_GetCurrentInput__FiP14Input_tResults_Orig(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            // lui	v0, 0x8014
            c.V0 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // addiu	v0, v0, -0xF30
            {
                uint _t1 = c.V0;
                c.V0 = (uint)((int)c.V0 + -0xF30);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-0xF30, c.V0, _t1);
            }
            // sll	a0, a0, 2
            {
                uint _t3 = c.A0;
                c.A0 = c.A0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, _t3);
            }
            // addu	a0, a0, v0
            {
                uint _t14 = c.A0;
                uint _t15 = c.V0;
                c.A0 = _t14 + _t15;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, _t14, _t15);
            }
            // lwl	v1, 3(a0)
            c.V1 = mem.ReadWordLeft(c.V1, c.A0 + 3);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            // lwr	v1, 0(a0)
            c.V1 = mem.ReadWordRight(c.V1, c.A0 + 0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            // swl	v1, 3(a1)
            mem.WriteWordLeft(c.A1 + 3, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 3, c.V1);
            // swr	v1, 0(a1)
            mem.WriteWordRight(c.A1 + 0, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 0, c.V1);
            // nop
            // jr	ra
            // nop
            return;
        }
    }
}
