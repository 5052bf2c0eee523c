using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Draws one left/right choice row. A0 is the item, A1 and A2 become the first two
        /// halfwords of the draw block at sp+0x20, and A3 picks the slide step and whether the snap
        /// to 14 applies. Item fields used: +0x00 flag word, +0x04 label passed to the text calls,
        /// +0x08 signed halfword passed on the stack, +0x20 slide offset, +0x22 and +0x26 halfwords
        /// whose minimum scales the block, +0x26 fade level.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Draw__28tMenuItemNFS4LeftRightChoiceiib_Orig(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException unless m is a PSMemory.
            PSMemory mem = (PSMemory)m;
            // The 64-byte frame holds the outgoing stack arguments at sp+0x10..0x18, the draw
            // block at sp+0x20..0x27 and the saved registers at sp+0x28..0x38. The +64 at the end
            // must match this. Each Pgxp call repeats the step above it for the precision tracker,
            // so it must follow the assignment and gets the old value from the _backup variable.
            var _backup = c.SP;
            c.SP = c.SP - 64;

            // Track: addiu $sp, $sp, -0x40
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -64, c.SP, _backup);
            // S0–S3 are saved before being overwritten with the arguments and restored from the
            // same slots on exit. The slots are S0 at 0x28, S1 at 0x2C, S2 at 0x30, S3 at 0x34 and
            // RA at 0x38.
            mem.WriteU32(c.SP + 40U, c.S0);
            // Track: sw $s0, 0x28($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 40U, c.S0);
            c.S0 = c.A0;
            // Track: or $s0, $a0, $zero
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            mem.WriteU32(c.SP + 48U, c.S2);
            // Track: sw $s2, 0x30($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 48U, c.S2);
            c.S2 = c.A1;
            // Track: or $s2, $a1, $zero
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
            mem.WriteU32(c.SP + 52U, c.S3);
            // Track: sw $s3, 0x34($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 52U, c.S3);
            c.S3 = c.A2;
            // Track: or $s3, $a2, $zero
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 6, c.S3);
            mem.WriteU32(c.SP + 44U, c.S1);
            // Track: sw $s1, 0x2C($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 44U, c.S1);
            c.S1 = c.A3;
            // Track: or $s1, $a3, $zero
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 7, c.S1);
            // Both branches save RA. Only a zero A3 runs the snap check below.
            if (c.S1 != 0)
            {
                mem.WriteU32(c.SP + 56U, c.RA);
                // Track: sw $ra, 0x38($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 56U, c.RA);
            }
            else
            {
                mem.WriteU32(c.SP + 56U, c.RA);
                // Track: sw $ra, 0x38($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 56U, c.RA);
                // When A3 is zero and the slide offset is below 16 (offset − 14 < 2, signed), the
                // offset becomes 14. This covers negatives too: 15 → 14, 3 → 14, −5 → 14. This
                // path jumps to L0 and skips the font, measuring and slide steps.
                c.V0 = (uint)(short)mem.ReadU16(c.S0 + 32U);
                // Track: lh $v0, 0x20($s0)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 32U, c.V0);
                var _backup_0 = c.V0;
                c.V0 = (uint)(c.V0 - 14);

                // Track: addiu $v0, $v0, -0xE
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -14, c.V0, _backup_0);
                var _backup_1 = c.V0;
                c.V0 = ((int)c.V0 < 2) ? 1U : 0U;
                // Track: slti $v0, $v0, 2
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 2, c.V0, _backup_1);
                if (c.V0 != 0)
                {
                    c.V0 = 14U;
                    // Track: addiu $v0, $zero, 0xE
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    goto L0;
                }
                c.V0 = 14U;
                // Track: addiu $v0, $zero, 0xE
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            // Font 0 is selected before the label at +0x04 is looked up and measured.
            c.A0 = 0U;
            // Track: or $a0, $zero, $zero
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            // RA is set to the return address each callee would see. Keep each value paired with
            // its call.
            c.RA = 0x8001AA74U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FETextRender_SetFont__Fi(c, m);
            c.A0 = mem.ReadU32(c.S0 + 4U);
            // Track: lw $a0, 0x4($s0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 4U, c.A0);
            c.RA = 0x8001AA80U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.TextSys_Word__Fi(c, m);
            c.A0 = c.V0;
            // Track: or $a0, $v0, $zero
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            c.RA = 0x8001AA88U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.textpixels(c, m);
            // The width is sign-extended to 16 bits. The wrap span in A0 is 165 when the width is
            // below 140, otherwise width + 25. Both give 165 at width 140. For example, width 100
            // → 165 and width 150 → 175.
            c.V1 = c.V0;
            // Track: or $v1, $v0, $zero
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
            var _backup_2 = c.V1;
            c.V0 = c.V1 << 16;
            // Track: sll $v0, $v1, 16
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 16, c.V0, _backup_2);
            var _backup_3 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 16);
            // Track: sra $v0, $v0, 16
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, _backup_3);
            var _backup_4 = c.V0;
            c.V0 = ((int)c.V0 < 140) ? 1U : 0U;
            // Track: slti $v0, $v0, 0x8C
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 140, c.V0, _backup_4);
            if (c.V0 != 0)
            {
                c.A0 = 165U;
                // Track: addiu $a0, $zero, 0xA5
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            }
            else
            {
                c.A0 = 165U;
                // Track: addiu $a0, $zero, 0xA5
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                var _backup_5 = c.V1;
                c.A0 = c.V1 + 25U;

                // Track: addiu $a0, $v1, 0x19
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 25, c.A0, _backup_5);
            }
            // The slide offset drops by 2 when A3 is non-zero and by 4 when it is zero. In the
            // zero case the second store overwrites the first.
            c.V1 = mem.ReadU16(c.S0 + 32U);
            // Track: lh $v1, 0x20($s0)
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 32U, c.V1);
            var _backup_6 = c.V1;
            c.V0 = c.V1 - 2;

            // Track: addiu $v0, $v1, -0x2
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -2, c.V0, _backup_6);
            if (c.S1 != 0)
            {
                mem.WriteU16(c.S0 + 32U, (ushort)c.V0);
                // Track: sh $v0, 0x20($s0)
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 32U, c.V0);
            }
            else
            {
                mem.WriteU16(c.S0 + 32U, (ushort)c.V0);
                // Track: sh $v0, 0x20($s0)
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 32U, c.V0);
                var _backup_7 = c.V1;
                c.V0 = c.V1 - 4;

                // Track: addiu $v0, $v1, -0x4
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -4, c.V0, _backup_7);
                mem.WriteU16(c.S0 + 32U, (ushort)c.V0);
                // Track: sh $v0, 0x20($s0)
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 32U, c.V0);
            }
            // An offset that went negative gets the wrap span added and stored. For example, −2
            // with span 165 → 163. A non-negative offset jumps to L1 without storing the sum. With
            // A3 zero the offset is at least 16 before the −4, so only the A3 non-zero path can
            // wrap.
            c.V0 = (uint)(short)mem.ReadU16(c.S0 + 32U);
            // Track: lh $v0, 0x20($s0)
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 32U, c.V0);
            c.V1 = mem.ReadU16(c.S0 + 32U);
            // Track: lh $v1, 0x20($s0)
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 32U, c.V1);
            if ((int)c.V0 >= 0)
            {
                var __acc = c.V1;
                var __add = c.A0;
                c.V0 = (uint)(__acc + __add);
                // Track: add $v0, $v1, $a0
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 4, c.V0, __acc, __add);
                goto L1;
            }
            else
            {
                var __and1 = c.V1;
                var __and2 = c.A0;
                c.V0 = (uint)(__and1 + __and2);
                // Track: add $v0, $v1, $a0
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 4, c.V0, __and1, __and2);
            }
            // Also reached from the snap path, which stores 14 here.
            L0:;
            mem.WriteU16(c.S0 + 32U, (ushort)c.V0);
            // Track: sh $v0, 0x20($s0)
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 32U, c.V0);
            L1:;
            // Fade step: with bit 0 of the flag word clear the level at +0x26 rises by 12, with it
            // set the level falls by 12. It is then clamped to 0..128. Examples: 120 + 12 = 132 →
            // 128, and 5 − 12 = −7 → 0. From 0, eleven steps reach 128.
            c.V0 = mem.ReadU32(c.S0 + 0U);
            // Track: lw $v0, 0x0($s0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0U, c.V0);
            var _backup_8 = c.V0;
            c.V0 = c.V0 ^ 1;
            // Track: xori $v0, $v0, 0x1
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, _backup_8);
            var _backup_9 = c.V0;
            c.V0 = c.V0 & 1;
            // Track: andi $v0, $v0, 0x1
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, _backup_9);
            if (c.V0 != 0)
            {
                c.V0 = mem.ReadU16(c.S0 + 38U);
                // Track: lh $v0, 0x26($s0)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 38U, c.V0);
                var _backup_10 = c.V0;
                c.V0 = c.V0 + 12;

                // Track: addiu $v0, $v0, 0xC
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 12, c.V0, _backup_10);
            }
            else
            {
                c.V0 = mem.ReadU16(c.S0 + 38U);
                // Track: lh $v0, 0x26($s0)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 38U, c.V0);
                var _backup_11 = c.V0;
                c.V0 = c.V0 - 12;

                // Track: addiu $v0, $v0, -0xC
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -12, c.V0, _backup_11);
            }
            mem.WriteU16(c.S0 + 38U, (ushort)c.V0);
            // Track: sh $v0, 0x26($s0)
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 38U, c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.S0 + 38U);
            // Track: lh $v0, 0x26($s0)
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 38U, c.V0);
            // A negative level is stored as 0 and skips the 128 check. Both branches compute the
            // same compare.
            if ((int)c.V0 >= 0)
            {
                var _backup_12 = c.V0;
                c.V0 = ((int)c.V0 < 129) ? 1U : 0U;
                // Track: slti $v0, $v0, 0x81
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 129, c.V0, _backup_12);
            }
            else
            {
                var _backup_13 = c.V0;
                c.V0 = ((int)c.V0 < 129) ? 1U : 0U;
                // Track: slti $v0, $v0, 0x81
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 129, c.V0, _backup_13);
                mem.WriteU16(c.S0 + 38U, (ushort)0);
                // Track: sh $zero, 0x26($s0)
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 38U, 0);
                goto L2;
            }
            if (c.V0 != 0)
            {
                c.V0 = 115U;
                // Track: addiu $v0, $zero, 0x73
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                goto L3;
            }
            c.V0 = 115U;
            // Track: addiu $v0, $zero, 0x73
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // A level above 128 is stored as 128.
            c.V0 = 128U;
            // Track: addiu $v0, $zero, 0x80
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.S0 + 38U, (ushort)c.V0);
            // Track: sh $v0, 0x26($s0)
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 38U, c.V0);
        L2:;
            c.V0 = 115U;
            // Track: addiu $v0, $zero, 0x73
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        L3:;
            // The 115 stored here in halfword 2 of the block is overwritten by the scaled value
            // below.
            mem.WriteU16(c.SP + 36U, (ushort)c.V0);
            // Track: sh $v0, 0x24($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 36U, c.V0);
            // Draw block at sp+0x20: halfword 0 is the A1 argument, halfword 1 the A2 argument,
            // halfword 2 the scaled value and halfword 3 the constant 11. Its address is passed in
            // A1.
            c.V0 = 11U;
            // Track: addiu $v0, $zero, 0xB
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 32U, (ushort)c.S2);
            // Track: sh $s2, 0x20($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 32U, c.S2);
            mem.WriteU16(c.SP + 34U, (ushort)c.S3);
            // Track: sh $s3, 0x22($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 34U, c.S3);
            mem.WriteU16(c.SP + 38U, (ushort)c.V0);
            // Track: sh $v0, 0x26($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 38U, c.V0);
            // Halfword 2 = min(+0x22, +0x26) × 115 / 128, rounded toward zero. Since +0x26 is
            // clamped to at most 128, the result never exceeds 115. Examples: min 128 → 115, and
            // min 64 → 7360 / 128 = 57.
            c.V1 = (uint)(short)mem.ReadU16(c.S0 + 38U);
            // Track: lh $v1, 0x26($s0)
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 38U, c.V1);
            c.V0 = (uint)(short)mem.ReadU16(c.S0 + 34U);
            // Track: lh $v0, 0x22($s0)
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 34U, c.V0);
            c.A0 = mem.ReadU16(c.S0 + 38U);
            // Track: lh $a0, 0x26($s0)
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0 + 38U, c.A0);
            var _backup_14 = c.V0;
            var _backup_15 = c.V1;
            c.V0 = ((int)_backup_14 < (int)_backup_15) ? 1U : 0U;
            // Track: slt $v0, $v0, $v1
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _backup_14, _backup_15);
            c.V1 = mem.ReadU16(c.S0 + 34U);
            // Track: lh $v1, 0x22($s0)
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 34U, c.V1);
            // This takes +0x22 when it is below +0x26, otherwise +0x26. The <<16, >>16 pair
            // sign-extends it, because A0 and V1 were read without sign extension.
            if (c.V0 == 0)
            {
                var _backup_16 = c.A0;
                c.V0 = c.A0 << 16;
                // Track: sll $v0, $a0, 16
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, _backup_16);
            }
            else
            {
                var _backup_17 = c.A0;
                c.V0 = c.A0 << 16;
                // Track: sll $v0, $a0, 16
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, _backup_17);
                c.A0 = c.V1;
                // Track: or $a0, $v1, $zero
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
                var _backup_18 = c.A0;
                c.V0 = c.A0 << 16;
                // Track: sll $v0, $a0, 16
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, _backup_18);
            }
            var _backup_19 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 16);
            // Track: sra $v0, $v0, 16
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, _backup_19);
            c.V1 = 115U;
            // Track: addiu $v1, $zero, 0x73
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            var _backup_20 = c.V0;
            var _backup_21 = c.V1;
            // The full product goes to HI and LO as mult does, and only LO is used. Halfword × 115
            // always fits in 32 bits.
            long __longProduct = (long)(int)_backup_20 * (long)(int)_backup_21;
            c.LO = (uint)__longProduct;
            c.HI = (uint)(__longProduct >> 32);
            // Track: mult $v0, $v1
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, _backup_20, _backup_21, true);
            c.V0 = c.LO;
            // Track: mflo $v0
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
            // Adding 127 before the arithmetic shift makes negatives truncate toward zero, like
            // signed division by 128. For example, −11500 → (−11500 + 127) >> 7 = −89.
            if ((int)c.V0 < 0)
            {
                var _backup_22 = c.V0;
                c.V0 = c.V0 + 127;

                // Track: addiu $v0, $v0, 0x7F
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 127, c.V0, _backup_22);
            }
            var _backup_23 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 7);
            // Track: sra $v0, $v0, 7
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 7, c.V0, _backup_23);
            mem.WriteU16(c.SP + 36U, (ushort)c.V0);
            // Track: sh $v0, 0x24($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 36U, c.V0);
            // Call arguments: A0 is the word at +0x04, A1 the block, A2 is 140 and A3 the slide
            // offset. The stack words are sp+0x10 = signed +0x08, sp+0x14 = 0 only when A3 was
            // zero and the offset equals 14 (otherwise 1), and sp+0x18 = 0 on this pass and 1 on
            // the second.
            c.A3 = (uint)(short)mem.ReadU16(c.S0 + 32U);
            // Track: lh $a3, 0x20($s0)
            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S0 + 32U, c.A3);
            c.V0 = (uint)(short)mem.ReadU16(c.S0 + 8U);
            // Track: lh $v0, 0x8($s0)
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 8U, c.V0);
            c.A0 = 0U;
            // Track: or $a0, $zero, $zero
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            if (c.S1 != 0)
            {
                mem.WriteU32(c.SP + 16U, c.V0);
                // Track: sw $v0, 0x10($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16U, c.V0);
            }
            else
            {
                mem.WriteU32(c.SP + 16U, c.V0);
                // Track: sw $v0, 0x10($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16U, c.V0);
                c.V1 = (uint)(short)mem.ReadU16(c.S0 + 32U);
                // Track: lh $v1, 0x20($s0)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 32U, c.V1);
                c.V0 = 14U;
                // Track: addiu $v0, $zero, 0xE
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // The compare is against the exact offset 14 left by the snap. Any other offset
                // passes 1.
                if (c.V1 == c.V0)
                {
                    var _backup_24 = c.SP;
                    c.A1 = c.SP + 32U;

                    // Track: addiu $a1, $sp, 0x20
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 32, c.A1, _backup_24);
                    goto L4;
                }
                var _backup_25 = c.SP;
                c.A1 = c.SP + 32U;

                // Track: addiu $a1, $sp, 0x20
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 32, c.A1, _backup_25);
            }
            c.A0 = 1U;
            // Track: addiu $a0, $zero, 0x1
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            var _backup_26 = c.SP;
            c.A1 = c.SP + 32U;

            // Track: addiu $a1, $sp, 0x20
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 32, c.A1, _backup_26);
        L4:;
            mem.WriteU32(c.SP + 20U, c.A0);
            // Track: sw $a0, 0x14($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 20U, c.A0);
            mem.WriteU32(c.SP + 24U, 0U);
            // Track: sw $zero, 0x18($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24U, 0);
            c.A0 = mem.ReadU32(c.S0 + 4U);
            // Track: lw $a0, 0x4($s0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 4U, c.A0);
            c.A2 = 140U;
            // Track: addiu $a2, $zero, 0x8C
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.RA = 0x8001ABD0U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8001A158(c, m);
            // The second pass runs only when bit 0x200 of the flag word is set. Otherwise the
            // function goes straight to the register restore.
            c.V0 = mem.ReadU32(c.S0 + 0U);
            // Track: lw $v0, 0x0($s0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0U, c.V0);
            var _backup_27 = c.V0;
            c.V0 = c.V0 & 512;
            // Track: andi $v0, $v0, 0x200
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 512, c.V0, _backup_27);
            if (c.V0 == 0)
            {
                c.A0 = 2147811328U;
                // Track: lui $a0, 0x8005
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            }
            else
            {
                c.A0 = 2147811328U;
                // Track: lui $a0, 0x8005
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                var _backup_28 = c.A0;
                // A0 = 0x80050000 − 2916 = 0x8004F49C.
                c.A0 = c.A0 - 2916;

                // Track: addiu $a0, $a0, -0xB64
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -2916, c.A0, _backup_28);
                c.RA = 0x8001ABECU;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.func_800CC52C(c, m);
                // Halfword 1 of the block becomes 280 minus the A2 argument. For example, 100 →
                // 180. Halfwords 0, 2 and 3 are rewritten the same way as on the first pass.
                c.V0 = 280U;
                // Track: addiu $v0, $zero, 0x118
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                var _backup_29 = c.V0;
                var _backup_30 = c.S3;
                c.V0 = _backup_29 - _backup_30;
                // Track: subu $v0, $v0, $s3
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 19, c.V0, _backup_29, _backup_30);
                mem.WriteU16(c.SP + 34U, (ushort)c.V0);
                // Track: sh $v0, 0x22($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34U, c.V0);
                c.V0 = 115U;
                // Track: addiu $v0, $zero, 0x73
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.SP + 36U, (ushort)c.V0);
                // Track: sh $v0, 0x24($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 36U, c.V0);
                c.V0 = 11U;
                // Track: addiu $v0, $zero, 0xB
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.SP + 32U, (ushort)c.S2);
                // Track: sh $s2, 0x20($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 32U, c.S2);
                mem.WriteU16(c.SP + 38U, (ushort)c.V0);
                // Track: sh $v0, 0x26($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 38U, c.V0);
                c.V1 = (uint)(short)mem.ReadU16(c.S0 + 34U);
                // Track: lh $v1, 0x22($s0)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 34U, c.V1);
                c.V0 = (uint)(short)mem.ReadU16(c.S0 + 38U);
                // Track: lh $v0, 0x26($s0)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 38U, c.V0);
                c.A0 = mem.ReadU16(c.S0 + 34U);
                // Track: lh $a0, 0x22($s0)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0 + 34U, c.A0);
                var _backup_31 = c.V0;
                var _backup_32 = c.V1;
                // The compare order is reversed from the first pass, but it still picks the
                // minimum of +0x22 and +0x26. On a tie both operands are equal.
                c.V0 = ((int)_backup_31 < (int)_backup_32) ? 1U : 0U;
                // Track: slt $v0, $v0, $v1
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _backup_31, _backup_32);
                c.V1 = mem.ReadU16(c.S0 + 38U);
                // Track: lh $v1, 0x26($s0)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 38U, c.V1);
                if (c.V0 == 0)
                {
                    var _backup_33 = c.A0;
                    c.V0 = c.A0 << 16;
                    // Track: sll $v0, $a0, 16
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, _backup_33);
                }
                else
                {
                    var _backup_34 = c.A0;
                    c.V0 = c.A0 << 16;
                    // Track: sll $v0, $a0, 16
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, _backup_34);
                    c.A0 = c.V1;
                    // Track: or $a0, $v1, $zero
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
                    var _backup_35 = c.A0;
                    c.V0 = c.A0 << 16;
                    // Track: sll $v0, $a0, 16
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, _backup_35);
                }
                var _backup_36 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                // Track: sra $v0, $v0, 16
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, _backup_36);
                c.V1 = 115U;
                // Track: addiu $v1, $zero, 0x73
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                var _backup_37 = c.V0;
                var _backup_38 = c.V1;
                long __longProduct_1 = (long)(int)_backup_37 * (long)(int)_backup_38;
                c.LO = (uint)__longProduct_1;
                c.HI = (uint)(__longProduct_1 >> 32);
                // Track: mult $v0, $v1
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, _backup_37, _backup_38, true);
                c.V0 = c.LO;
                // Track: mflo $v0
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                if ((int)c.V0 < 0)
                {
                    var _backup_39 = c.V0;
                    c.V0 = c.V0 + 127;

                    // Track: addiu $v0, $v0, 0x7F
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 127, c.V0, _backup_39);
                }
                var _backup_40 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 7);
                // Track: sra $v0, $v0, 7
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 7, c.V0, _backup_40);
                mem.WriteU16(c.SP + 36U, (ushort)c.V0);
                // Track: sh $v0, 0x24($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 36U, c.V0);
                c.A3 = (uint)(short)mem.ReadU16(c.S0 + 32U);
                // Track: lh $a3, 0x20($s0)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S0 + 32U, c.A3);
                c.V0 = (uint)(short)mem.ReadU16(c.S0 + 8U);
                // Track: lh $v0, 0x8($s0)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 8U, c.V0);
                c.A0 = 0U;
                // Track: or $a0, $zero, $zero
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                if (c.S1 != 0)
                {
                    mem.WriteU32(c.SP + 16U, c.V0);
                    // Track: sw $v0, 0x10($sp)
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16U, c.V0);
                }
                else
                {
                    mem.WriteU32(c.SP + 16U, c.V0);
                    // Track: sw $v0, 0x10($sp)
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16U, c.V0);
                    c.V1 = (uint)(short)mem.ReadU16(c.S0 + 32U);
                    // Track: lh $v1, 0x20($s0)
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 32U, c.V1);
                    c.V0 = 14U;
                    // Track: addiu $v0, $zero, 0xE
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0)
                    {
                        var _backup_41 = c.SP;
                        c.A1 = c.SP + 32U;

                        // Track: addiu $a1, $sp, 0x20
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 32, c.A1, _backup_41);
                        goto L5;
                    }
                    var _backup_42 = c.SP;
                    c.A1 = c.SP + 32U;

                    // Track: addiu $a1, $sp, 0x20
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 32, c.A1, _backup_42);
                }
                c.A0 = 1U;
                // Track: addiu $a0, $zero, 0x1
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                var _backup_43 = c.SP;
                c.A1 = c.SP + 32U;

                // Track: addiu $a1, $sp, 0x20
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 32, c.A1, _backup_43);
            L5:;
                // This 1 goes to sp+0x18 and marks the second call to func_8001A158. The first
                // pass stores 0 there.
                c.V0 = 1U;
                // Track: addiu $v0, $zero, 0x1
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU32(c.SP + 20U, c.A0);
                // Track: sw $a0, 0x14($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 20U, c.A0);
                mem.WriteU32(c.SP + 24U, c.V0);
                // Track: sw $v0, 0x18($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24U, c.V0);
                c.A0 = mem.ReadU32(c.S0 + 4U);
                // Track: lw $a0, 0x4($s0)
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 4U, c.A0);
                c.A2 = 140U;
                // Track: addiu $a2, $zero, 0x8C
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.RA = 0x8001AC98U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8001A158(c, m);
                c.RA = 0x8001ACA0U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Font_ReSetBlitter runs only after the second pass.
                nfs4_nfs4.Font_ReSetBlitter__Fv(c, m);
            }
            // Registers are restored from the slots written at entry and SP returns by 64, so the
            // caller sees S0–S3 and RA unchanged.
            c.RA = mem.ReadU32(c.SP + 56U);
            // Track: lw $ra, 0x38($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 56U, c.RA);
            c.S3 = mem.ReadU32(c.SP + 52U);
            // Track: lw $s3, 0x34($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 52U, c.S3);
            c.S2 = mem.ReadU32(c.SP + 48U);
            // Track: lw $s2, 0x30($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 48U, c.S2);
            c.S1 = mem.ReadU32(c.SP + 44U);
            // Track: lw $s1, 0x2C($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 44U, c.S1);
            c.S0 = mem.ReadU32(c.SP + 40U);
            // Track: lw $s0, 0x28($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 40U, c.S0);
            var _backup_44 = c.SP;
            c.SP = c.SP + 64;

            // Track: addiu $sp, $sp, 0x40
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 64, c.SP, _backup_44);
        }
    }
}
