/*
 * Picks which effect calls to make for one indexed slot of the object in A0. It uses that object's
 * fields, a coordinate pointer in A2, two word tables indexed by the low four bits of A3, and two
 * stack arguments. When the signed halfword at offset 0x8bc is 28, nothing is called. Otherwise at
 * most one TrgSfx_AddSkidmark call is made: either with a clamped distance and the new position,
 * which is then stored in a 12-byte row at 0x490 + index*12 and marked in the flags word at 0x48c,
 * or with the stored row, after which the flag is cleared. It then calls TrgSfx_AddCarSplash when
 * the second table word is 8, and otherwise may call TrgSfx_AddCarWheelSfx.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
#pragma warning disable CS0162, CS0164, CS0219

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// The inputs are A0 (object base), A1 (slot index), A2 (pointer to three words) and A3
        /// (table selector), plus two more words the caller placed at its SP+0x10 and SP+0x14.
        /// Every saved register is restored and SP is put back before returning.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Cars_AddCarSfx__FP8Car_tObjiP8coorddefiii_Orig(CpuContext c, IMemory m) {
            // All memory access goes through the PSMemory methods, so m must really be a PSMemory;
            // otherwise the cast throws InvalidCastException.
            PSMemory b = (PSMemory)m;
            /* addiu $sp, $sp, -0x48 */
            uint __oldsp = c.SP;
            // The 0x48-byte frame holds the saved S0–S7 at 0x20–0x3C and RA at 0x40. Offsets
            // 0x10–0x18 are the outgoing slots for the fifth to seventh arguments of the calls
            // below.
            c.SP = c.SP - 0x48;
            // Each emulated instruction is followed by this pattern: when tracking is on, PgxpCpu
            // gets the register numbers, the new value and the old inputs, so its shadow state
            // follows the same steps.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-0x48)), (uint)(int)c.SP, __oldsp);
            /* sw $s0, 0x20($sp) */
            b.WriteU32(c.SP + 0x20, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 0x20), c.S0);
            /* move $s0, $a0 */
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            /* sw $s1, 0x24($sp) */
            b.WriteU32(c.SP + 0x24, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.SP + 0x24), c.S1);
            /* move $s1, $a1 */
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            /* sw $s3, 0x2c($sp) */
            b.WriteU32(c.SP + 0x2c, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (uint)(c.SP + 0x2c), c.S3);
            /* andi $a3, $a3, 0xf */
            uint __oldrs = c.A3;
            // Only the low four bits of A3 are used, so the selector is always 0..15 whatever the
            // caller passed.
            c.A3 = c.A3 & 0xf;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 7, 0xf, c.A3, __oldrs);
            /* sll $a3, $a3, 2 */
            uint __old = c.A3;
            // Scales the selector to a word offset of 0..60, used for both tables below.
            c.A3 = c.A3 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 2, c.A3, __old);
            /* lui $v0, 0x8009 */
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            /* addiu $v0, $v0, 0xb44 */
            uint __oldt = c.V0;
            c.V0 = c.V0 + 2884;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)2884), (uint)(int)c.V0, __oldt);
            /* addu $v0, $a3, $v0 */
            uint __sum1327 = c.A3;
            uint __sum1328 = c.V0;
            // For example, A3 = 0x13 gives 3, then offset 12, so S6 is read from 0x80090B50.
            c.V0 = __sum1327 + __sum1328;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 2, (uint)(int)c.V0, __sum1327, __sum1328);
            /* sw $ra, 0x40($sp) */
            b.WriteU32(c.SP + 0x40, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 0x40), c.RA);
            /* sw $s7, 0x3c($sp) */
            b.WriteU32(c.SP + 0x3c, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, (uint)(c.SP + 0x3c), c.S7);
            /* sw $s6, 0x38($sp) */
            b.WriteU32(c.SP + 0x38, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, (uint)(c.SP + 0x38), c.S6);
            /* sw $s5, 0x34($sp) */
            b.WriteU32(c.SP + 0x34, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, (uint)(c.SP + 0x34), c.S5);
            /* sw $s4, 0x30($sp) */
            b.WriteU32(c.SP + 0x30, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (uint)(c.SP + 0x30), c.S4);
            /* sw $s2, 0x28($sp) */
            b.WriteU32(c.SP + 0x28, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)(c.SP + 0x28), c.S2);
            /* lw $s6, 0($v0) */
            c.S6 = b.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.V0, c.S6);
            /* lui $v0, 0x8009 */
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            /* addiu $v0, $v0, 0xbc4 */
            uint __oldt2 = c.V0;
            c.V0 = c.V0 + 3012;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)3012), (uint)(int)c.V0, __oldt2);
            /* addu $a3, $a3, $v0 */
            uint __sum2323 = c.A3;
            uint __sum2324 = c.V0;
            // The second table uses the same offset against base 0x80090BC4. With the example
            // above, S7 is read from 0x80090BD0.
            c.A3 = __sum2323 + __sum2324;
            if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 2, (uint)(int)c.A3, __sum2323, __sum2324);
            /* addiu $v0, $zero, 1 */
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            /* sllv $s4, $v0, $s1 */
            uint __rsll1331 = c.S1;
            uint __rtsll1331 = c.V0;
            // S4 is a one-bit mask for the slot, with the shift amount cut to five bits as sllv
            // does. For example, index 3 gives 8.
            c.S4 = __rtsll1331 << ((int)__rsll1331 & 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(20, 2, (int)__rsll1331 & 31, (uint)(int)c.S4, __rtsll1331);
            /* addiu $v0, $zero, 3 */
            c.V0 = 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            /* lw $t0, 0x58($sp) */
            c.T0 = b.ReadU32((uint)(c.SP + 0x58));
            // The caller's fifth argument sits 0x10 above its own SP, which is SP+0x58 after the
            // 0x48 frame. It is kept in T0.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, (uint)(c.SP + 0x58), c.T0);
            /* lw $a1, 0x5c($sp) */
            c.A1 = b.ReadU32((uint)(c.SP + 0x5c));
            // The sixth argument is read the same way from SP+0x58+4. From here on A1 holds it,
            // not the index.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)(c.SP + 0x5c), c.A1);
            /* lw $s2, 0($s0) */
            c.S2 = b.ReadU32((uint)(c.S0 + 0));
            // S2 is the object's first word. It is passed as the first argument to every callee
            // below.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (uint)(c.S0 + 0), c.S2);
            /* lw $s7, 0($a3) */
            c.S7 = b.ReadU32((uint)(c.A3 + 0));
            // S7, the second table word, decides between the splash call and the wheel call near
            // the end.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, (uint)(c.A3 + 0), c.S7);
            /* bne $t0, $v0 */
            bool __noSplashCount = c.T0 != c.V0;
            /* move $s3, $a2 */
            c.S3 = c.A2;
            // S3 keeps the coordinate pointer so it survives the calls.
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 6, c.S3);
            // When the fifth argument is 3, S6 is zeroed. The 0 < S6 test on the wheel path then
            // fails, and only the distance threshold can trigger that call.
            if (!__noSplashCount) {
                /* move $s6, $zero */
                c.S6 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(22, 0, c.S6);
            }
            /* lh $a0, 0x8bc($s0) */
            c.A0 = unchecked((uint)(short)b.ReadU16((uint)(c.S0 + 0x8bc)));
            // The halfword at 0x8BC is sign-extended, so values from 0x8000 up count as negative
            // and fall in the below-29 case.
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (uint)(c.S0 + 0x8bc), c.A0);
            /* lui $s5, 0x800a */
            c.S5 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(21, c.S5);
            /* lw $s5, -0x1828($s5) */
            uint __s5Addr = c.S5 - 0x1828;
            // S5 is a global word, passed unchanged as the sixth argument to the splash and wheel
            // calls.
            c.S5 = b.ReadU32(__s5Addr);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, __s5Addr, c.S5);
            /* slti $v0, $a0, 0x1d */
            uint __oldrs2 = c.A0;
            // V0 is 1 when the halfword is below 29 (signed). V1 starts at 0 and becomes 1 only
            // for values 29 and up.
            c.V0 = (uint)(((int)c.A0 < 29) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 29, c.V0, __oldrs2);
            /* move $v1, $zero */
            c.V1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
            /* bnez $v0 */
            if (c.V0 == 0u) {
                /* addiu $v1, $zero, 1 */
                c.V1 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                /* sllv $s5, $s5, $v1 */
                uint __rsll1334 = c.V1;
                uint __rtsll1334 = c.S5;
                // For values 29 and up, the global word is doubled, since V1 is 1 here. For
                // example, S5 = 0x100 becomes 0x200 before it is passed on.
                c.S5 = __rtsll1334 << ((int)__rsll1334 & 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(21, 21, (int)__rsll1334 & 31, (uint)(int)c.S5, __rtsll1334);
            }
            /* addiu $v0, $zero, 0x1c */
            c.V0 = 28u;
            // 28 is the one value that skips the whole body; only the register restore runs.
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            /* bne $a0, $v0 */
            bool __otherSurface = c.A0 != c.V0;
            /* slti $v0, $s1, 0x2 */
            uint __oldrs6 = c.S1;
            // V0 is 1 for index 0 or 1 and 0 for index 2 and up (signed compare). That result
            // picks the upper/lower case below.
            c.V0 = (uint)(((int)c.S1 < 2) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 2, c.V0, __oldrs6);
            if (__otherSurface) {
                // Indexes 2 and up count as upper.
                bool __upper = c.V0 == 0u;
                // The distance field is 0x488 for upper and 0x484 for lower. Both skid paths and
                // the wheel threshold read it.
                uint __distField = __upper ? 1160u : 1156u;
                // __checkFlag selects the second skid path, __storeFlags makes the single flags
                // write at 0x48C happen, and __samePoint records that the position matched the
                // stored row.
                bool __checkFlag = true;
                bool __storeFlags = false;
                bool __samePoint = false;
                /* beqz $a1 / beqz $t0 */
                if (c.A1 != 0u && c.T0 != 0u) {
                    /* sll $v0, $s1, 1 */
                    c.V0 = c.S1 << 1;
                    // This starts index*12, the byte offset of the slot's three-word row.
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 1, c.V0, c.S1);
                    /* bnez $v1 */
                    if (c.V1 == 0u) {
                        // Only values below 29 (V1 = 0) reach the compare-and-record path. Values
                        // 29 and up fall through to the flag check with __checkFlag still true.
                        __checkFlag = false;
                        /* addu $v0, $v0, $s1 */
                        uint __sum1 = c.V0;
                        c.V0 = __sum1 + c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, __sum1, c.S1);
                        /* sll $v0, $v0, 2 */
                        uint __old6 = c.V0;
                        c.V0 = __old6 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __old6);
                        /* addu $a0, $s0, $v0 */
                        c.A0 = c.S0 + c.V0;
                        // A0 = S0 + index*12, so the row's words are at A0+0x490, +0x494 and
                        // +0x498. For example, index 3 gives 0x4B4.
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 2, c.A0, c.S0, c.V0);
                        /* lw $v1, 0($s3) */
                        c.V1 = b.ReadU32(c.S3);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3, c.V1);
                        /* lw $v0, 0x490($a0) */
                        c.V0 = b.ReadU32(c.A0 + 0x490);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x490, c.V0);
                        /* bne $v1, $v0 */
                        bool __sameX = c.V1 == c.V0;
                        // This V0 value is overwritten before it is read again on every path.
                        if (__upper) {
                            /* addiu $v0, $zero, 0x2 */
                            c.V0 = 2u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                        if (__sameX) {
                            /* lw $v1, 8($s3) */
                            c.V1 = b.ReadU32(c.S3 + 8);
                            // Only the first and third words are compared. The middle word at
                            // offset 4 is never checked, so a change there alone counts as the
                            // same point.
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 8, c.V1);
                            /* lw $v0, 0x498($a0) */
                            c.V0 = b.ReadU32(c.A0 + 0x498);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x498, c.V0);
                            /* bne $v1, $v0 */
                            __samePoint = c.V1 == c.V0;
                            // On the lower side this leaves V0 at 8. The later compare with S7
                            // relies on that when no reset happens at 421.
                            c.V0 = __upper ? 2u : 8u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                        // The skidmark call and the row update happen only when the point differs
                        // from the stored row.
                        if (!__samePoint) {
                            /* beq $s1, ... */
                            bool __subtract = c.S1 == (__upper ? 2u : 0u);
                            /* lw $v1, 0x488($s0) / 0x484($s0) */
                            c.V1 = b.ReadU32(c.S0 + __distField);
                            // The field at 0x480 is subtracted for index 0 and index 2, and added
                            // for index 1 and 3.
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + __distField, c.V1);
                            /* lw $v0, 0x480($s0) */
                            c.V0 = b.ReadU32(c.S0 + 0x480);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x480, c.V0);
                            uint __sum12 = c.V1;
                            uint __sum13 = c.V0;
                            if (__subtract) {
                                /* subu $v1, $v1, $v0 */
                                c.V1 = __sum12 - __sum13;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, __sum12, __sum13);
                            } else {
                                /* addu $v1, $v1, $v0 */
                                c.V1 = __sum12 + __sum13;
                                // Any other index takes the add branch, since only 0 and 2
                                // subtract.
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __sum12, __sum13);
                            }
                            // The offset is -0x10000 for upper and -0x18000 (0xFFFE8000) for
                            // lower.
                            if (__upper) {
                                /* lui $a1, 0xffff */
                                c.A1 = 4294901760u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                            } else {
                                /* lui $a1, 0xfffe */
                                c.A1 = 4294836224u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                                /* ori $a1, $a1, 0x8000 */
                                uint __oldA1 = c.A1;
                                c.A1 = c.A1 | 0x8000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 0x8000, c.A1, __oldA1);
                            }
                            /* addu $a0, $v1, $a1 */
                            c.A0 = c.V1 + c.A1;
                            // A0 and V1 below both get the same sum. A0 is only used for the clamp
                            // tests, and V1 becomes the passed value.
                            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 5, c.A0, c.V1, c.A1);
                            /* lui $v0, 0x6 */
                            c.V0 = 393216u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            /* bgez $a0 */
                            if ((int)c.A0 < 0) {
                                /* move $a0, $zero */
                                c.A0 = 0u;
                                // A negative sum is clamped to 0 before the upper-limit test.
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                            }
                            /* slt $v0, $v0, $a0 */
                            uint __rs32 = c.V0;
                            uint __rsrs32 = c.A0;
                            // V0 is 1 when the sum is above 0x60000.
                            c.V0 = (uint)((int)__rs32 < (int)__rsrs32 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, __rs32, __rsrs32);
                            /* addu $v1, $v1, $a1 */
                            uint __sum35 = c.V1;
                            // Together these steps clamp V1 into 0..0x60000. For example, lower
                            // index 0 with 0x20000 at 0x484 and 0x30000 at 0x480:
                            // 0x20000-0x30000-0x18000 = -0x28000, which becomes 0.
                            c.V1 = __sum35 + c.A1;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, __sum35, c.A1);
                            // Upper example, index 3 with 0x50000 at 0x488 and 0x10000 at 0x480:
                            // 0x60000-0x10000 = 0x50000, which is in range and passed unchanged.
                            if (c.V0 != 0u) {
                                /* lui $v1, 0x6 */
                                c.V1 = 393216u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                /* move $a0, $s2 */
                                c.A0 = c.S2;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                            } else {
                                /* move $a0, $s2 */
                                c.A0 = c.S2;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                                /* bgez $v1 */
                                if ((int)c.V1 < 0) {
                                    /* move $v1, $zero */
                                    c.V1 = 0u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                                }
                            }
                            /* move $a1, $s1 */
                            c.A1 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                            /* move $a2, $s3 */
                            c.A2 = c.S3;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
                            /* move $a3, $zero */
                            c.A3 = 0u;
                            // A3 = 0 marks this call as the one with a fresh position. The
                            // stored-row call below passes 1.
                            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                            /* addiu $v0, $t0, -0x1 */
                            c.V0 = c.T0 - 1u;
                            // The seventh argument is the fifth argument minus one. For example, 1
                            // becomes 0, and 0 never reaches this point because of the nonzero
                            // check above.
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 8, unchecked((short)(-1)), c.V0, c.T0);
                            /* sw $v1, 0x10($sp) */
                            b.WriteU32(c.SP + 0x10, c.V1);
                            // The clamped distance goes in the fifth-argument slot.
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.SP + 0x10), c.V1);
                            /* sw $s0, 0x14($sp) */
                            b.WriteU32(c.SP + 0x14, c.S0);
                            // The object base is the sixth argument.
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 0x14), c.S0);
                            /* sw $v0, 0x18($sp) */
                            b.WriteU32(c.SP + 0x18, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 0x18), c.V0);
                            /* jal 0x8003e658 */
                            c.RA = __upper ? 2148040748u : 2148041144u;
                            // RA gets a constant that differs by branch. The saved RA is reloaded
                            // at exit, so this value only matters during the callee.
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            {
                                TrgSfx_AddSkidmark__FiiP8coorddefiiP8Car_tObji(c, m);
                            }
                            /* sll $v0, $s1, 1 */
                            c.V0 = c.S1 << 1;
                            // V0 is overwritten by the callee, so the row offset index*12 is
                            // computed again from S1. S1 and S0 survive the call because callees
                            // keep S registers.
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 1, c.V0, c.S1);
                            /* addu $v0, $v0, $s1 */
                            uint __sum2 = c.V0;
                            c.V0 = __sum2 + c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, __sum2, c.S1);
                            /* sll $v0, $v0, 2 */
                            uint __old63 = c.V0;
                            c.V0 = __old63 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __old63);
                            /* addu $v0, $s0, $v0 */
                            uint __sum3 = c.V0;
                            c.V0 = c.S0 + __sum3;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, c.S0, __sum3);
                            /* lw $t1, 0($s3) */
                            c.T1 = b.ReadU32((uint)(c.S3 + 0));
                            // The three coordinate words are read after the call, so any change
                            // the callee makes through S3 ends up in the row.
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, (uint)(c.S3 + 0), c.T1);
                            /* lw $t2, 4($s3) */
                            c.T2 = b.ReadU32((uint)(c.S3 + 4));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, (uint)(c.S3 + 4), c.T2);
                            /* lw $t3, 8($s3) */
                            c.T3 = b.ReadU32((uint)(c.S3 + 8));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(11, (uint)(c.S3 + 8), c.T3);
                            /* sw $t1, 0x490($v0) */
                            b.WriteU32((uint)(c.V0 + 1168), c.T1);
                            // Storing the point makes the next call with the same first and third
                            // words skip this path.
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, (uint)(c.V0 + 1168), c.T1);
                            /* sw $t2, 0x494($v0) */
                            b.WriteU32((uint)(c.V0 + 1172), c.T2);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, (uint)(c.V0 + 1172), c.T2);
                            /* sw $t3, 0x498($v0) */
                            b.WriteU32((uint)(c.V0 + 1176), c.T3);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(11, (uint)(c.V0 + 1176), c.T3);
                            /* lw $v0, 0x48c($s0) */
                            c.V0 = b.ReadU32((uint)(c.S0 + 1164));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 1164), c.V0);
                            /* or $v0, $v0, $s4 */
                            uint __or = c.V0;
                            uint __oror = c.S4;
                            // The slot's bit is set in the flags word. The write happens once, at
                            // the shared store at 416.
                            c.V0 = __or | __oror;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 20, c.V0, __or, __oror);
                            __storeFlags = true;
                        }
                    }
                }
                // Reached when either stack argument is zero or the halfword is 29 or more.
                if (__checkFlag) {
                    /* lw $v0, 0x48c($s0) */
                    c.V0 = b.ReadU32((uint)(c.S0 + 1164));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 1164), c.V0);
                    /* and $v0, $v0, $s4 */
                    uint __and = c.V0;
                    uint __andand = c.S4;
                    // The second skid path runs only if this slot's bit is set, meaning an earlier
                    // call stored a row for it.
                    c.V0 = __and & __andand;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 20, c.V0, __and, __andand);
                    /* move $a0, $s2 */
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                    /* beqz $v0 */
                    if (c.V0 != 0u) {
                        /* move $a1, $s1 */
                        c.A1 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                        /* sll $a2, $s1, 1 */
                        c.A2 = c.S1 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 17, 1, c.A2, c.S1);
                        /* addu $a2, $a2, $s1 */
                        uint __sum4 = c.A2;
                        c.A2 = __sum4 + c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 17, c.A2, __sum4, c.S1);
                        /* sll $a2, $a2, 2 */
                        uint __old109 = c.A2;
                        c.A2 = __old109 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 2, c.A2, __old109);
                        /* addiu $a2, $a2, 0x490 */
                        uint __opta = c.A2;
                        c.A2 = c.A2 + 1168;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)1168), (uint)(int)c.A2, __opta);
                        /* addu $a2, $s0, $a2 */
                        uint __sum10 = c.A2;
                        // A2 points at the stored row rather than at the coordinate pointer.
                        c.A2 = c.S0 + __sum10;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 16, 6, c.A2, c.S0, __sum10);
                        /* lw $v0, 0x488($s0) / 0x484($s0) */
                        c.V0 = b.ReadU32(c.S0 + __distField);
                        // Unlike the first path, the distance field is passed as is, with no
                        // offset and no clamp.
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + __distField, c.V0);
                        /* addiu $a3, $zero, 0x1 */
                        c.A3 = 1u;
                        // A3 = 1 tells this call apart from the fresh-position call.
                        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                        /* sw $s0, 0x14($sp) */
                        b.WriteU32(c.SP + 0x14, c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 0x14), c.S0);
                        /* sw $zero, 0x18($sp) */
                        b.WriteU32((uint)(c.SP + 0x18), 0u);
                        // The seventh argument is zero here.
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.SP + 0x18), 0u);
                        /* sw $v0, 0x10($sp) */
                        b.WriteU32(c.SP + 0x10, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 0x10), c.V0);
                        /* jal 0x8003e658 */
                        c.RA = __upper ? 2148040868u : 2148041264u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        {
                            TrgSfx_AddSkidmark__FiiP8coorddefiiP8Car_tObji(c, m);
                        }
                        /* lw $v0, 0x48c($s0) */
                        c.V0 = b.ReadU32((uint)(c.S0 + 1164));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 1164), c.V0);
                        /* subu $v0, $v0, $s4 */
                        uint __rt112 = c.V0;
                        uint __subs = c.S4;
                        // The bit is known to be set, so subtracting S4 clears just that bit. For
                        // example, flags 0x0B with mask 8 gives 0x03.
                        c.V0 = __rt112 - __subs;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 20, c.V0, __rt112, __subs);
                        __storeFlags = true;
                    }
                }
                // Both skid paths share this one write. When neither ran, the flags word is not
                // touched.
                if (__storeFlags) {
                    /* sw $v0, 0x48c($s0) */
                    b.WriteU32((uint)(c.S0 + 1164), c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S0 + 1164), c.V0);
                }
                // After this, V0 is 8 on every path, so the next test is S7 == 8 whatever happened
                // above.
                if (__upper || !__samePoint) {
                    /* addiu $v0, $zero, 0x8 */
                    c.V0 = 8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                /* move $a0, $s2 */
                c.A0 = c.S2;
                // S2 is the first argument of both the splash call and the wheel call.
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                /* beq $s7, $v0 */
                if (c.S7 == c.V0) {
                    /* move $a1, $s1 */
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                    /* move $a2, $s3 */
                    c.A2 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
                    /* addiu $v0, $s0, 0xac */
                    c.V0 = c.S0 + 172;
                    // The fifth argument is the address of offset 0xAC in the object, not the
                    // value stored there.
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, unchecked((short)172), c.V0, c.S0);
                    /* sw $v0, 0x10($sp) */
                    b.WriteU32(c.SP + 0x10, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 0x10), c.V0);
                    /* sw $s5, 0x14($sp) */
                    b.WriteU32(c.SP + 0x14, c.S5);
                    // S5 is the global word from above, doubled when the halfword was 29 or more.
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(21, (uint)(c.SP + 0x14), c.S5);
                    /* lw $v0, 0xc0($s0) */
                    c.V0 = b.ReadU32((uint)(c.S0 + 192));
                    // The seventh argument is the object's word at 0xC0.
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 192), c.V0);
                    /* addiu $a3, $zero, 0x8 */
                    c.A3 = 8u;
                    // A3 is 8, the same value S7 had to match.
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    /* sw $v0, 0x18($sp) */
                    b.WriteU32(c.SP + 0x18, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 0x18), c.V0);
                    /* jal 0x8003e5f8 */
                    c.RA = 2148041328u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    {
                        // The splash call replaces the wheel call; both never happen in one pass.
                        TrgSfx_AddCarSplash__FiiP8coorddefiT2ii(c, m);
                    }
                } else {
                    /* lw $v0, 0xc0($s0) */
                    c.V0 = b.ReadU32((uint)(c.S0 + 192));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 192), c.V0);
                    /* slt $v0, $s6, $v0 */
                    uint __rs39 = c.S6;
                    uint __rsrs39 = c.V0;
                    // The signed test S6 < field 0xC0 is the first condition for the direct wheel
                    // call.
                    c.V0 = (uint)((int)(__rs39) < (int)(__rsrs39) ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 22, 2, c.V0, __rs39, __rsrs39);
                    bool __direct = false;
                    /* bnez $v0 */
                    if (c.V0 != 0u) {
                        // These moves only load registers that get the same values again before
                        // the call. Only __direct changes the outcome.
                        if (__upper) {
                            /* move $a1, $s1 */
                            c.A1 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                        } else {
                            /* move $a0, $s2 */
                            c.A0 = c.S2;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                        }
                        /* blez $s6 */
                        __direct = (int)c.S6 > 0;
                    }
                    // The wheel call is made when 0 < S6 < field 0xC0, or otherwise when the
                    // distance field is above 0x40000.
                    bool __emit = true;
                    if (!__direct) {
                        /* lw $v1, 0x488($s0) / 0x484($s0) */
                        c.V1 = b.ReadU32(c.S0 + __distField);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + __distField, c.V1);
                        /* lui $v0, 0x4 */
                        c.V0 = 262144u;
                        // Threshold example: 0x40001 at the distance field emits the call, and
                        // 0x40000 exactly does not.
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        /* slt $v0, $v0, $v1 */
                        uint __rsslt57 = c.V0;
                        uint __rsslt57rt = c.V1;
                        c.V0 = (uint)((int)(__rsslt57) < (int)(__rsslt57rt) ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, __rsslt57, __rsslt57rt);
                        /* beqz $v0 */
                        __emit = c.V0 != 0u;
                        /* move $a0, $s2 */
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                    }
                    if (__emit) {
                        // In the direct upper case A1 already holds the index, so it is not set
                        // again.
                        if (!(__direct && __upper)) {
                            /* move $a1, $s1 */
                            c.A1 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                        }
                        /* move $a2, $s3 */
                        c.A2 = c.S3;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
                        /* move $a3, $s7 */
                        c.A3 = c.S7;
                        // The fourth argument is the second table word, which is not 8 on this
                        // path.
                        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 23, c.A3);
                        /* addiu $v0, $s0, 0xac */
                        c.V0 = c.S0 + 172;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, unchecked((short)172), c.V0, c.S0);
                        /* sw $v0, 0x10($sp) */
                        b.WriteU32(c.SP + 0x10, c.V0);
                        // The same 0xAC address and S5 word as the splash call fill slots 0x10 and
                        // 0x14. This call writes no 0x18 slot.
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 0x10), c.V0);
                        /* sw $s5, 0x14($sp) */
                        b.WriteU32(c.SP + 0x14, c.S5);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, (uint)(c.SP + 0x14), c.S5);
                        /* jal TrgSfx_AddCarWheelSfx */
                        c.RA = 2148041412u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        {
                            // Whether or not a call was made, control reaches the register restore
                            // next.
                            TrgSfx_AddCarWheelSfx__FiiP8coorddefiT2i(c, m);
                        }
                    }
                }
            }
            /* lw $ra, 0x40($sp) */
            c.RA = b.ReadU32(c.SP + 0x40);
            // RA and S0–S7 are reloaded from the frame in the reverse of the save layout, so the
            // caller's registers are kept.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x40, c.RA);
            /* lw $s7, 0x3c($sp) */
            c.S7 = b.ReadU32(c.SP + 0x3c);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 0x3c, c.S7);
            /* lw $s6, 0x38($sp) */
            c.S6 = b.ReadU32(c.SP + 0x38);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 0x38, c.S6);
            /* lw $s5, 0x34($sp) */
            c.S5 = b.ReadU32(c.SP + 0x34);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x34, c.S5);
            /* lw $s4, 0x30($sp) */
            c.S4 = b.ReadU32(c.SP + 0x30);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x30, c.S4);
            /* lw $s3, 0x2c($sp) */
            c.S3 = b.ReadU32(c.SP + 0x2c);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x2c, c.S3);
            /* lw $s2, 0x28($sp) */
            c.S2 = b.ReadU32(c.SP + 0x28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x28, c.S2);
            /* lw $s1, 0x24($sp) */
            c.S1 = b.ReadU32(c.SP + 0x24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x24, c.S1);
            /* lw $s0, 0x20($sp) */
            c.S0 = b.ReadU32(c.SP + 0x20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x20, c.S0);
            /* addiu $sp, $sp, 0x48 */
            uint __oldsp2 = c.SP;
            c.SP = c.SP + 0x48;
            // Releasing the 0x48-byte frame returns SP to its value at entry, as every path
            // through the body requires.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x48), c.SP, __oldsp2);
        }
    }
}
