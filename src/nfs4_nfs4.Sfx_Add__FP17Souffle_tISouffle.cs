/*
 * Runs a translated MIPS routine against a CPU context and emulated memory, behind a public entry
 * point that a mod hook can replace. The body takes the record pointer in A0, reads its first byte
 * as a type, and for types 1 to 13 loads a code address from a word table at 0x80057178. It
 * branches on that address to set the byte at record offset 3 and, depending on the case, a random
 * bit at offset 56 or a set of words at offsets 36 to 44. Every emulated instruction is mirrored
 * to PGXP tracking when tracking is enabled, passing the register's value from before the
 * operation.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// NoInlining keeps this entry as its own call target, and the HookSlot attribute ties it
        /// to slot 0x63D.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(0x63D)]
        public static void Sfx_Add__FP17Souffle_tISouffle(CpuContext c, IMemory m) {
            // A registered hook fully replaces the routine: the original body below is not run at
            // all when a hook is present.
            var __hook = __HookSlots[0x63D];
            if (__hook != null) { __hook(c, m); return; }
            // With no hook installed, the translated body runs with the same context and memory.
            Sfx_Add__FP17Souffle_tISouffle_Orig(c, m);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Sfx_Add__FP17Souffle_tISouffle_Orig(CpuContext c, IMemory m) {
            // The cast requires m to be a PSMemory; any other IMemory implementation throws
            // InvalidCastException here.
            PSMemory mem = (PSMemory)m;
            // addiu         $sp, $sp, -0x18           # $sp = FFFFFFE8
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)-24, c.SP, unchecked((uint)(c.SP + 24)));
            }
            // sw            $s0, 0x10($sp)            # 00000010
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 16, c.S0);
            }
            // or            $s0, $a0, $zero           # $s0 = 00000000
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(16, 4, c.S0);
            }
            // sw            $ra, 0x14($sp)            # 00000014
            mem.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 20, c.RA);
            }
            // lbu           $v0, 0x0($s0)             # 00000000
            c.V0 = mem.ReadU8(c.S0 + 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            // addiu         $v1, $v0, -0x1            # $v1 = FFFFFFFF
            uint __s130 = c.V0;
            // Subtracting 1 before an unsigned compare folds both bounds into one test: type 0
            // wraps to 0xFFFFFFFF and fails, so only types 1 to 13 pass. For example, type 5 gives
            // index 4.
            c.V1 = c.V0 - 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 2, (short)-1, c.V1, __s130);
            }
            // sltiu         $v0, $v1, 0xd             # $v0 = 00000001
            uint __x505 = c.V1;
            // V0 becomes 1 only when the index is below 13; it acts as the in-range flag tested
            // next.
            c.V0 = (c.V1 < 13) ? 1u : 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sltiu(2, 3, (ushort)13, c.V0, __x505);
            }
            // Out-of-range types skip the table entirely and write nothing to the record.
            if (c.V0 != 0) {
                // lui           $v0, 0x8005               # $v0 = 80050000
                c.V0 = 2147811328;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                // addiu         $v0, $v0, 0x7178          # $v0 = 80057178
                uint __x506 = c.V0;
                c.V0 = (uint)((c.V0 + 29048) & 0xFFFFFFFF);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, (short)29048, c.V0, __x506);
                }
                // sll           $v1, $v1,  2
                uint __x507 = c.V1;
                // Each table entry is a 32-bit word, so the index is scaled by 4. For type 5,
                // index 4 becomes byte offset 16 and the entry is read from 0x80057188.
                c.V1 = (uint)((int)c.V1 << 2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(3, 3, 2, c.V1, __x507);
                }
                // addu          $v1, $v1, $v0
                uint __x508 = c.V1;
                uint __x509 = c.V0;
                c.V1 = (uint)((c.V1 + c.V0) & 0xFFFFFFFF);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3, 3, 2, c.V1, __x508, __x509);
                }
                // lw            $v0, 0x0($v1)             # 00000000
                c.V0 = mem.ReadU32(c.V1 + 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V1, c.V0);
                }
                // jr            $v0
                uint __x516 = c.V0;
                // The case labels are the jump targets this translation recognizes. Any other
                // address goes to Dispatcher.Call, which returns straight away and skips the
                // epilogue below.
                switch (__x516) {
                case 2148397704:
                case 2148397712:
                    // These two targets share one tail. The first sets 31 and the second sets 8,
                    // and both then store that byte at offset 3 and a random bit at offset 56.
                    if (__x516 == 2148397704) {
                        // addiu         $v0, $zero, 0x1f          # $v0 = 0000001F
                        c.V0 = unchecked((uint)31);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                    } else {
                        // addiu         $v0, $zero, 0x8           # $v0 = 00000008
                        c.V0 = unchecked((uint)8);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                    }
                    // sb            $v0, 0x3($s0)             # 00000003
                    mem.WriteU8(c.S0 + 3, (byte)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.S0 + 3, c.V0);
                    }
                    // addiu         $ra, $zero, 0x80134D9C    # $ra = 80134D9C
                    c.RA = unchecked((uint)2148397724);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    // jal           random
                    random(c, m);
                    // andi          $v0, $v0, 0x1             # $v0 = 00000000
                    uint __x510 = c.V0;
                    // Only the lowest bit of random's result is kept, so offset 56 always receives
                    // 0 or 1.
                    c.V0 = c.V0 & 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Andi(2, 2, (ushort)1, c.V0, __x510);
                    }
                    // b             0x80134DF0
                    // sw            $v0, 0x38($s0)            # 00000038
                    mem.WriteU32(c.S0 + 56, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.S0 + 56, c.V0);
                    }
                    // Break reaches the shared epilogue, matching the branch to 0x80134DF0.
                    break;
                // Stores the same random bit at offset 56 as the case above, but writes 2 to
                // offset 3, and does so after the random call.
                case 2148397736:
                    // addiu         $ra, $zero, 0x80134DB0    # $ra = 80134DB0
                    c.RA = unchecked((uint)2148397744);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    // jal           random
                    random(c, m);
                    // andi          $v0, $v0, 0x1             # $v0 = 00000000
                    uint __x511 = c.V0;
                    c.V0 = c.V0 & 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Andi(2, 2, (ushort)1, c.V0, __x511);
                    }
                    // sw            $v0, 0x38($s0)            # 00000038
                    mem.WriteU32(c.S0 + 56, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.S0 + 56, c.V0);
                    }
                    // addiu         $v0, $zero, 0x2           # $v0 = 00000002
                    c.V0 = unchecked((uint)2);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    // b             0x80134DF0
                    // sb            $v0, 0x3($s0)             # 00000003
                    mem.WriteU8(c.S0 + 3, (byte)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.S0 + 3, c.V0);
                    }
                    break;
                // Only sets the offset-3 byte to 6; no other field changes.
                case 2148397764:
                    // addiu         $v0, $zero, 0x6           # $v0 = 00000006
                    c.V0 = unchecked((uint)6);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    // b             0x80134DF0
                    // sb            $v0, 0x3($s0)             # 00000003
                    mem.WriteU8(c.S0 + 3, (byte)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.S0 + 3, c.V0);
                    }
                    break;
                // Sets the offset-3 byte to 64, then rewrites three words. Offset 40 is zeroed,
                // offset 36 gets the negation of offset 32, and offset 44 gets a copy of offset
                // 24.
                case 2148397776:
                    // addiu         $v0, $zero, 0x40          # $v0 = 00000040
                    c.V0 = unchecked((uint)64);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    // sb            $v0, 0x3($s0)             # 00000003
                    mem.WriteU8(c.S0 + 3, (byte)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.S0 + 3, c.V0);
                    }
                    // lw            $v0, 0x20($s0)            # 00000020
                    c.V0 = mem.ReadU32(c.S0 + 32);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.S0 + 32, c.V0);
                    }
                    // lw            $v1, 0x18($s0)            # 00000018
                    c.V1 = mem.ReadU32(c.S0 + 24);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(3, c.S0 + 24, c.V1);
                    }
                    // sw            $zero, 0x28($s0)          # 00000028
                    mem.WriteU32(c.S0 + 40, 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(0, c.S0 + 40, 0);
                    }
                    // subu          $v0, $zero, $v0
                    uint __x514 = 0;
                    uint __x515 = c.V0;
                    // Negation is done as 0 minus the value with 32-bit wraparound. For example,
                    // 100 at offset 32 becomes 0xFFFFFF9C at offset 36.
                    c.V0 = (uint)((__x514 - __x515) & 0xFFFFFFFF);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(2, 0, 2, c.V0, __x514, __x515);
                    }
                    // sw            $v0, 0x24($s0)            # 00000024
                    mem.WriteU32(c.S0 + 36, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.S0 + 36, c.V0);
                    }
                    // sw            $v1, 0x2c($s0)            # 0000002C
                    mem.WriteU32(c.S0 + 44, c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(3, c.S0 + 44, c.V1);
                    }
                    break;
                // This target goes straight to the epilogue and changes nothing in the record.
                case 2148397808:
                    break;
                default:
                    Dispatcher.Call(c, m, c.V0);
                    return;
                }
            } else {
                // lui           $v0, 0x8005               # $v0 = 80050000
                c.V0 = 2147811328;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
            }
            // lw            $ra, 0x14($sp)            # 00000014
            c.RA = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 20, c.RA);
            }
            // lw            $s0, 0x10($sp)            # 00000010
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 16, c.S0);
            }
            // addiu         $sp, $sp, 0x18            # $sp = 00000000
            uint __s131 = c.SP;
            // Closes the 24-byte frame. The signed add gives the same 32-bit result as an unsigned
            // add would.
            c.SP = (uint)((int)c.SP + 24);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)24, c.SP, __s131);
            }
            return;
        }

        /// <summary>
        /// Uses the same hook pattern as the entry above but with slot 0x63E: a registered hook
        /// replaces the call, and otherwise the _Orig variant runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(0x63E)]
        public static void CalcStartSegment__FP16Skidmark_SegmentT0P8coorddefN22i(CpuContext c, IMemory m) {
            var __hook = __HookSlots[0x63E];
            if (__hook != null) { __hook(c, m); return; }
            CalcStartSegment__FP16Skidmark_SegmentT0P8coorddefN22i_Orig(c, m);
        }
    }
}
