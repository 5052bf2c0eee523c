/*
 * Builds small word values from memory for callers in nfs4_main, working entirely through the
 * CpuContext registers and PSMemory. Arguments arrive in A0/A1 and each result is left in V0. Each
 * register operation is followed by a matching PgxpCpu call when Pgxp.CpuTracking is on, so the
 * tracker's view stays in step with the real registers. Public entry points with a HookSlot
 * attribute run any delegate in __HookSlots and otherwise call the _Orig body. func_801D2E40_Orig
 * writes several words through pointers stored near 0x802A6AA8, calls func_801D3EBC, then waits on
 * a status bit.
 */
namespace Recompiled {
    using global::RecompOne.Runtime.Context;
    using global::RecompOne.Runtime.Memory;
    using global::System.Runtime.CompilerServices;
    using global::RecompOne.Runtime.Pgxp;
    using global::RecompOne.Runtime;
    using global::RecompOne.Runtime.Modding;

    public static partial class nfs4_main {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801D2DA8_Orig(CpuContext c, IMemory m) {
            var userMemory = (PSMemory)(object)m;
            uint temp_a0;
            uint temp_sp;
            uint temp_sp_2;
            uint temp_upper_mul;
            // A0 is treated as a record pointer, so zero takes the else branch and reads nothing.
            if (c.A0 != 0) {
                temp_sp = c.SP;
                // The 16-byte frame is only scratch for the four field values. It is released at
                // the shared epilogue, so those stores are never read back here.
                c.SP -= 0x10;
                if (Pgxp.CpuTracking) {
                    // The PGXP calls use MIPS register numbers: 2 V0, 3 V1, 4 A0, 5 A1, 6 A2, 29
                    // SP.
                    PgxpCpu.Addi(29, 29, -16, c.SP, temp_sp);
                }
                c.A1 = userMemory.ReadU8(c.A0);
                if (Pgxp.CpuTracking) {
                    // Byte loads get no tracked value, so register 5 is marked invalid instead of
                    // mirrored.
                    PgxpCpu.Invalidate(5);
                }
                temp_a0 = c.A1;
                // Dropping the low three bits maps the byte 0..255 onto 0..31, which is the first
                // field.
                c.A1 = c.A1 >> 3;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Srl(5, 5, 3, c.A1, temp_a0);
                }
                userMemory.WriteU32(c.SP + 0, c.A1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(5, c.SP, c.A1);
                }
                // The halfword is sign-extended, so negative values become large unsigned numbers
                // before the negation below.
                c.A2 = (uint)(short) userMemory.ReadU16(c.A0 + 4);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(6, c.A0 + 4, c.A2);
                }
                temp_a0 = 0;
                temp_upper_mul = c.A2;
                // 0 minus the value is a two's-complement negation. The following mask keeps only
                // its low byte, so any halfword ends up in 0..255.
                c.A2 = temp_a0 - temp_upper_mul;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(6, 0, 6, c.A2, temp_a0, temp_upper_mul);
                }
                temp_upper_mul = c.A2;
                c.A2 &= 0xFF;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(6, 6, 255, c.A2, temp_upper_mul);
                }
                temp_upper_mul = c.A2;
                // After the 0xFF mask the value is non-negative, so the arithmetic shift behaves
                // like a logical one and gives 0..31. For example, a halfword of -16 becomes 16,
                // then 2.
                c.A2 = (uint)((int) c.A2 >> 3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(6, 6, 3, c.A2, temp_upper_mul);
                }
                userMemory.WriteU32(c.SP + 8, c.A2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(6, c.SP + 8, c.A2);
                }
                c.V0 = userMemory.ReadU8(c.A0 + 2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                temp_upper_mul = c.A1;
                // Moves the field from byte 0 into bits 10..14.
                c.A1 <<= 10;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(5, 5, 10, c.A1, temp_upper_mul);
                }
                temp_a0 = c.V0;
                c.V0 = c.V0 >> 3;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Srl(2, 2, 3, c.V0, temp_a0);
                }
                userMemory.WriteU32(c.SP + 4, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.SP + 4, c.V0);
                }
                temp_upper_mul = c.V0;
                // Moves the field from byte 2 into bits 15..19. Each field is at most 31, so none
                // of the shifted fields overlap.
                c.V0 <<= 0xF;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 15, c.V0, temp_upper_mul);
                }
                c.V1 = (uint)(short) userMemory.ReadU16(c.A0 + 6);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.A0 + 6, c.V1);
                }
                // Only bits 0..19 are used by the fields, so ORing this constant into the top byte
                // cannot collide with them.
                c.A0 = 0xE2000000;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(4, c.A0);
                }
                uint temp_a0_2 = c.A1;
                temp_upper_mul = c.A0;
                c.A1 = temp_a0_2 | temp_upper_mul;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(5, 5, 4, c.A1, temp_a0_2, temp_upper_mul);
                }
                uint temp_v0 = c.V0;
                temp_a0_2 = c.A1;
                c.V0 = temp_v0 | temp_a0_2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(2, 2, 5, c.V0, temp_v0, temp_a0_2);
                }
                temp_a0_2 = 0;
                temp_upper_mul = c.V1;
                c.V1 = temp_a0_2 - temp_upper_mul;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(3, 0, 3, c.V1, temp_a0_2, temp_upper_mul);
                }
                temp_upper_mul = c.V1;
                c.V1 &= 0xFF;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(3, 3, 255, c.V1, temp_upper_mul);
                }
                temp_upper_mul = c.V1;
                // Same negate, mask and shift as for offset 4. A halfword of 8 becomes 0xFFFFFFF8,
                // then 248, then 31.
                c.V1 = (uint)((int) c.V1 >> 3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(3, 3, 3, c.V1, temp_upper_mul);
                }
                temp_upper_mul = c.V1;
                // Places the offset-6 field at bits 5..9, and the offset-4 field in A2 fills bits
                // 0..4.
                c.A0 = c.V1 << 5;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(4, 3, 5, c.A0, temp_upper_mul);
                }
                temp_a0_2 = c.V0;
                temp_upper_mul = c.A0;
                c.V0 = temp_a0_2 | temp_upper_mul;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(2, 2, 4, c.V0, temp_a0_2, temp_upper_mul);
                }
                temp_v0 = c.V0;
                temp_a0_2 = c.A2;
                // Worked example with byte0=64, byte2=32, h4=-16 and h6=8. The fields are
                // 8<<10=0x2000, 4<<15=0x20000, 31<<5=0x3E0 and 2, so V0 = 0xE20223E2.
                c.V0 = temp_v0 | temp_a0_2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(2, 2, 6, c.V0, temp_v0, temp_a0_2);
                }
                userMemory.WriteU32(c.SP + 12, c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(3, c.SP + 12, c.V1);
                }
            } else {
                temp_sp_2 = c.SP;
                c.SP -= 0x10;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(29, 29, -16, c.SP, temp_sp_2);
                }
                // The null path still moves SP down so that the shared epilogue's +0x10 balances
                // it on both branches.
                c.V0 = 0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(2, 0, c.V0);
                }
            }
            // Common exit that restores SP. V0 holds the packed word, or 0 when A0 was zero.
            uint temp_sp_3 = c.SP;
            c.SP += 0x10;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, 16, c.SP, temp_sp_3);
            }
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(87)]
        public static void func_801D2E28(CpuContext c, IMemory m) {
            // A non-null delegate in slot 87 fully replaces func_801D2E28_Orig for this call.
            var hookFunc = __HookSlots[87];
            if (hookFunc != null) {
                hookFunc(c, m);
            } else {
                func_801D2E28_Orig(c, m);
            }
        }
        /// <summary>
        /// Returns in V0 the word found by following the pointer stored at 0x802A6A98. It reads two
        /// levels deep and changes nothing else.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801D2E28_Orig(CpuContext c, IMemory m) {
            var userMemory = (PSMemory)(object)m;
            c.V0 = 0x802A0000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = userMemory.ReadU32(c.V0 + 0x6A98);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V0 + 0x6A98, c.V0);
            }
            // Second dereference: V0 now holds an address and the word at it becomes the result. A
            // zero pointer here would be read as address 0.
            c.V0 = userMemory.ReadU32(c.V0 + 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V0, c.V0);
            }
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(88)]
        public static void func_801D2E40(CpuContext c, IMemory m) {
            // Slot 88 overrides func_801D2E40_Orig in the same way.
            var hookFunc = __HookSlots[88];
            if (hookFunc != null) {
                hookFunc(c, m);
            } else {
                func_801D2E40_Orig(c, m);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801D2E40_Orig(CpuContext c, IMemory m) {
            var userMemory = (PSMemory)(object)m;
            uint temp_sp = c.SP;
            // The 32-byte frame saves S0 at +16, S1 at +20 and RA at +24. They are reloaded from
            // the same offsets before returning, because this method overwrites all three.
            c.SP -= 0x20;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, -32, c.SP, temp_sp);
            }
            userMemory.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 16, c.S0);
            }
            // The count is moved into S0 because the calls below may change A1. S0 is saved and
            // restored here, so it survives them.
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(16, 5, c.S0);
            }
            c.A1 = 0x802A0000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(5, c.A1);
            }
            c.A1 = userMemory.ReadU32(c.A1 + 0x6AB4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(5, c.A1 + 0x6AB4, c.A1);
            }
            userMemory.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 24, c.RA);
            }
            userMemory.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, c.SP + 20, c.S1);
            }
            c.V0 = userMemory.ReadU32(c.A1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.A1, c.V0);
            }
            c.V1 = 0x8000000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            uint temp_v0 = c.V0;
            uint temp_v1 = c.V1;
            // Read-modify-write that sets bit 27 in the word pointed to from 0x802A6AB4 and keeps
            // its other bits.
            c.V0 = temp_v0 | temp_v1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Bitwise(2, 2, 3, c.V0, temp_v0, temp_v1);
            }
            userMemory.WriteU32(c.A1, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.A1, c.V0);
            }
            c.V0 = 0x802A0000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = userMemory.ReadU32(c.V0 + 0x6AB0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V0 + 0x6AB0, c.V0);
            }
            // The word reached through 0x802A6AB0 is zeroed first. It is written again with
            // 0x11000002 only after the address and count are in place.
            userMemory.WriteU32(c.V0, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.V0, 0);
            }
            uint temp_v0_2 = c.S0;
            c.V0 = c.S0 << 2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 16, 2, c.V0, temp_v0_2);
            }
            temp_v0_2 = c.V0;
            // Computes count*4-4, the byte offset of the last 32-bit word of the block. With
            // A0=0x80100000 and A1=16, the address stored is 0x8010003C. A count of 0 gives A0-4,
            // because the subtraction wraps.
            c.V0 -= 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, -4, c.V0, temp_v0_2);
            }
            c.V1 = 0x802A0000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            c.V1 = userMemory.ReadU32(c.V1 + 0x6AA8);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.V1 + 0x6AA8, c.V1);
            }
            temp_v0_2 = c.A0;
            uint temp_v0_3 = c.V0;
            c.A0 = temp_v0_2 + temp_v0_3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(4, 4, 2, c.A0, temp_v0_2, temp_v0_3);
            }
            userMemory.WriteU32(c.V1, c.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(4, c.V1, c.A0);
            }
            c.V0 = 0x802A0000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = userMemory.ReadU32(c.V0 + 0x6AAC);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V0 + 0x6AAC, c.V0);
            }
            c.V1 = 0x11000000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            // The count itself goes to the word reached through 0x802A6AAC.
            userMemory.WriteU32(c.V0, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.V0, c.S0);
            }
            c.V0 = 0x802A0000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = userMemory.ReadU32(c.V0 + 0x6AB0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V0 + 0x6AB0, c.V0);
            }
            temp_v0_2 = c.V1;
            // 0x11000000 | 2 gives 0x11000002. This is the last setup write before the call.
            c.V1 = c.V1 | 2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(3, 3, 2, c.V1, temp_v0_2);
            }
            userMemory.WriteU32(c.V0, c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, c.V0, c.V1);
            }
            // RA is set to the return address within this routine before func_801D3EBC runs, so
            // the callee sees that value in RA.
            c.RA = 0x801D2EB8;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            func_801D3EBC(c, m);
            c.V0 = 0x802A0000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = userMemory.ReadU32(c.V0 + 0x6AB0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V0 + 0x6AB0, c.V0);
            }
            c.V0 = userMemory.ReadU32(c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V0, c.V0);
            }
            c.V1 = 0x1000000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            temp_v0_2 = c.V0;
            temp_v1 = c.V1;
            // Tests bit 24 of the word reached through 0x802A6AB0. The pointer is reloaded first
            // because func_801D3EBC runs between the write and this check.
            c.V0 = temp_v0_2 & temp_v1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Bitwise(2, 2, 3, c.V0, temp_v0_2, temp_v1);
            }
            // Bit already clear: there is no wait and the count is returned.
            if (c.V0 == 0) {
                c.V0 = c.S0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(2, 16, c.V0);
                }
            } else {
                c.V0 = c.S0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(2, 16, c.V0);
                }
                // The mask is kept in S1, which is restored at exit, so it stays valid across the
                // calls made in the loop.
                c.S1 = 0x1000000;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(17, c.S1);
                }
                uint temp_a0_3;
                bool timedOut = false;
                // This method never clears bit 24 itself. The loop ends only when the code run
                // between checks clears the bit, or when func_801D3EF0 returns nonzero.
                while (true) {
                    Interrupts.Poll(c, m);
                    c.RA = 0x801D2EE4;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    func_801D3EF0(c, m);
                    // A nonzero result from func_801D3EF0 ends the wait with 0xFFFFFFFF in V0. The
                    // timedOut flag is set so the count is not written over that value afterwards.
                    if (c.V0 != 0) {
                        c.V0 = 0xFFFFFFFF;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        timedOut = true;
                        break;
                    }
                    c.V0 = 0xFFFFFFFF;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    c.V0 = 0x802A0000;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    // The pointer is fetched again on every pass rather than cached, so a change
                    // to the word at 0x802A6AB0 is picked up.
                    c.V0 = userMemory.ReadU32(c.V0 + 0x6AB0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.V0 + 0x6AB0, c.V0);
                    }
                    c.V0 = userMemory.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.V0, c.V0);
                    }
                    temp_a0_3 = c.V0;
                    temp_v0_2 = c.S1;
                    c.V0 = temp_a0_3 & temp_v0_2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Bitwise(2, 2, 17, c.V0, temp_a0_3, temp_v0_2);
                    }
                    if (c.V0 == 0) {
                        break;
                    }
                    c.V0 = c.S0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(2, 16, c.V0);
                    }
                }
                // Only the path that ends because the bit cleared returns the count.
                if (!timedOut) {
                    c.V0 = c.S0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(2, 16, c.V0);
                    }
                }
            }
            // Restores RA, S1 and S0 from the frame, then releases the 32 bytes so SP matches its
            // value on entry.
            c.RA = userMemory.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 24, c.RA);
            }
            c.S1 = userMemory.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 20, c.S1);
            }
            c.S0 = userMemory.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 16, c.S0);
            }
            temp_v0_2 = c.SP;
            c.SP += 0x20;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, 32, c.SP, temp_v0_2);
            }
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(89)]
        public static void func_801D2F20(CpuContext c, IMemory m) {
            // Slot 89 follows the same rule: an installed delegate runs instead of
            // func_801D2F20_Orig.
            var hookFunc = __HookSlots[89];
            if (hookFunc != null) {
                hookFunc(c, m);
            } else {
                func_801D2F20_Orig(c, m);
            }
        }
    }
}
