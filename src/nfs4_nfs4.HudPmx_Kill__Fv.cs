/*
 * Runs recompiled MIPS routines, each behind a hook-slot wrapper that calls an installed
 * replacement delegate if one is set and otherwise runs the matching _Orig body.
 * HudPmx_Kill__Fv_Orig reads the word stored at GP+0x1870 and passes it in A0 to purgememadr. The
 * four SPCHNFS routines share one pattern: reserve a 72-byte stack frame, zero a 12-word record at
 * SP+16, write an event code and argument-derived fields into it, then pass the record's address
 * in A0 to SPCH_AddEvent. All guest state flows through the shared CpuContext and the PSMemory
 * view, and each emulated load, store and add is also reported to PgxpCpu while Pgxp.CpuTracking
 * is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static unsafe partial class nfs4_nfs4 {
        /// <summary>
        /// The 729 in this attribute and the index read from __HookSlots below are the same number;
        /// changing one without the other makes the wrapper consult a different slot than the one
        /// it declares.
        /// </summary>
        [RecompOne.Runtime.Modding.HookSlot(729)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void HudPmx_Kill__Fv(CpuContext c, IMemory m) {
            // A non-null delegate replaces the original completely: it gets the same context and
            // memory and the _Orig body is not run, so a hook that wants the original behaviour
            // must call HudPmx_Kill__Fv_Orig itself.
            var slot = __HookSlots[729];
            if (slot is not null) { slot(c, m); return; }
            HudPmx_Kill__Fv_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void HudPmx_Kill__Fv_Orig(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException if the memory passed in is not a PSMemory;
            // every read and write below goes through this view.
            var memory = (PSMemory)m;

            /* lw a0, 0x1870(gp) */
            c.A0 = (uint)(memory.ReadU32(c.GP + 6256));
            // A0 now holds the word at GP+0x1870 (decimal 6256), loaded before the frame exists;
            // nothing touches A0 again until purgememadr takes it as its first argument.
            if (Pgxp.CpuTracking) {
                // In MIPS numbering register 4 is A0; the tracker receives the destination
                // register, the source address and the loaded value.
                PgxpCpu.Lw((byte)4, c.GP + 6256, c.A0);
            }

            /* addiu sp, sp, -0x18 */
            var old_reg_31 = c.SP;
            // Reserves a 24-byte frame; unchecked keeps the 32-bit wrap-around of the guest's
            // addiu instead of throwing in a checked build.
            c.SP = unchecked(c.SP - 24);
            if (Pgxp.CpuTracking) {
                // old_reg_31 keeps the pre-adjust SP so the tracker can relate the new SP
                // (register 29) to the old one.
                PgxpCpu.Addi((byte)29, (byte)29, (short)(-24), c.SP, old_reg_31);
            }

            /* sw ra, 0x10(sp) */
            memory.WriteU32((c.SP + 16), c.RA);
            // RA has to be saved before the jal sequence overwrites it; without this store the
            // reload below would hand the caller the wrong return address.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw((byte)31, c.SP + 16, c.RA);
            }

            /* jal purgememadr */
            c.RA = 0x80093A34;
            // RA is set to the guest address that follows the call, as jal does, so a callee that
            // saves and restores RA sees the value the guest code would have.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const((byte)31, c.RA);
            }
            // Afterwards only RA and SP are restored, so A0, V0 and the other registers are left
            // as purgememadr leaves them.
            purgememadr(c, m);

            /* lw ra, 0x10(sp) */
            c.RA = (uint)(memory.ReadU32((c.SP + 16)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw((byte)31, c.SP + 16, c.RA);
            }

            /* addiu sp, sp, 0x18 */
            var old_reg_32 = c.SP;
            // Releases the 24 bytes so SP equals its value on entry; an unbalanced adjustment
            // would shift every later stack access made by the caller.
            c.SP = unchecked(c.SP + 24);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi((byte)29, (byte)29, (short)24, c.SP, old_reg_32);
            }
        }

        /// <summary>
        /// Hook slot 730; the index must match the __HookSlots lookup below.
        /// </summary>
        [RecompOne.Runtime.Modding.HookSlot(730)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SPCHNFS_C_A_CONFIRM(CpuContext c, IMemory m) {
            // An installed delegate fully replaces SPCHNFS_C_A_CONFIRM_Orig; the original body
            // runs only when the slot is empty.
            var slot = __HookSlots[730];
            if (slot is not null) { slot(c, m); return; }
            SPCHNFS_C_A_CONFIRM_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SPCHNFS_C_A_CONFIRM_Orig(CpuContext c, IMemory m) {
            // Throws InvalidCastException if the memory passed in is not a PSMemory.
            var memory = (PSMemory)m;

            /* addiu sp, sp, -0x48 */
            var old_reg_29 = c.SP;
            // 72-byte frame: the event record occupies SP+16 through SP+63 and RA is kept at
            // SP+64, outside the record.
            c.SP = unchecked(c.SP - 72);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi((byte)29, (byte)29, (short)(-72), c.SP, old_reg_29);
            }

            /* sw ra, 0x40(sp) */
            memory.WriteU32((c.SP + 64), c.RA);
            // Saves RA before the call to SPCH_AddEvent overwrites it; it is reloaded from the
            // same slot at the end.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw((byte)31, c.SP + 64, c.RA);
            }

            /* addiu v1, zero, 0xB */
            c.V1 = unchecked((uint)0xB);
            // V1 counts down from 11; because the loop stops only once V1 goes negative, it makes
            // 12 passes.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const((byte)3, c.V1);
            }

            /* addiu v0, sp, 0x3C */
            var old_reg_2 = c.SP; c.V0 = unchecked(c.SP + 60);
            // V0 starts at the highest word of the record, SP+60, and walks down by 4 each pass.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi((byte)2, (byte)29, (short)60, c.V0, old_reg_2);
            }

            // Clears the record from the top down: pass 1 zeroes SP+60 and leaves V1=10, pass 2
            // zeroes SP+56 and leaves V1=9, and pass 12 zeroes SP+16 and leaves V1=-1, which
            // exits. Any record field not written below therefore reaches SPCH_AddEvent as zero.
            while (true) {
                // Interrupts.Poll is called at the top of each pass, 12 times per call of this
                // routine.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                /* sw zero, 0x0(v0) */
                memory.WriteU32(c.V0, 0u);
                if (Pgxp.CpuTracking) {
                    // Register 0 is the MIPS zero register, reported as the source of the stored
                    // value.
                    PgxpCpu.Sw((byte)0, c.V0, 0u);
                }

                /* addiu v1, v1, -0x1 */
                var old_reg_3 = c.V1; c.V1 = unchecked(c.V1 - 1u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi((byte)3, (byte)3, (short)(-1), c.V1, old_reg_3);
                }

                /* bgez v1, loop */
                if ((int)(c.V1) < 0) {
                    // Reached when V1 wraps from 0 to 0xFFFFFFFF, which the (int) cast reads as -1
                    // so the bgez test fails; SP+16 has just been cleared at that point.
                    break;
                }
                /* addiu v0, v0, -0x4 */
                var old_reg_2_1 = c.V0; c.V0 = unchecked(c.V0 - 4u);
                // This decrement is the branch's delay slot; inside the loop it runs only when the
                // branch is taken, so the next pass writes 4 bytes lower.
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi((byte)2, (byte)2, (short)(-4), c.V0, old_reg_2_1);
                }
            }
            /* addiu v0, v0, -0x4 */
            var old_reg_2_2 = c.V0; c.V0 = unchecked(c.V0 - 4u);
            // On MIPS the delay slot also executes when the branch falls through, so V0 steps from
            // SP+16 to SP+12 here; the next step replaces V0 with the event code.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi((byte)2, (byte)2, (short)(-4), c.V0, old_reg_2_2);
            }

            /* addiu v0, zero, 0x151 */
            c.V0 = unchecked((uint)0x151);
            // 0x151 becomes the record's first word; the three other SPCHNFS routines differ here
            // only in the code they write and in the fields that follow.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const((byte)2, c.V0);
            }

            /* sw v0, 0x10(sp) */
            memory.WriteU32((c.SP + 16), c.V0);
            // Writes the event code into the first record word, at SP+16.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw((byte)2, c.SP + 16, c.V0);
            }

            /* lw v0, 0x0(a0) */
            c.V0 = unchecked((uint)(memory.ReadU32(c.A0)));
            // V0 now holds the word A0 points to, not A0 itself, so A0 must be a readable guest
            // address.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw((byte)2, c.A0, c.V0);
            }

            /* sw a1, 0x18(sp) */
            memory.WriteU32((c.SP + 24), c.A1);
            // A1 is stored by value at SP+24, whereas A2 is dereferenced below to fill SP+28.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw((byte)5, c.SP + 24, c.A1);
            }

            /* sw v0, 0x14(sp) */
            memory.WriteU32((c.SP + 20), c.V0);
            // The word loaded through A0 becomes the record's second field, at SP+20.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw((byte)2, c.SP + 20, c.V0);
            }

            /* lw v0, 0x0(a2) */
            c.V0 = unchecked((uint)(memory.ReadU32(c.A2)));
            // V0 now holds the word A2 points to.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw((byte)2, c.A2, c.V0);
            }

            /* addiu a0, sp, 0x10 */
            var old_reg_4 = c.SP; c.A0 = unchecked(c.SP + 16);
            // A0 is repointed at the record only after its last use as an argument pointer; doing
            // this earlier would make the load through A0 read the record itself.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi((byte)4, (byte)29, (short)16, c.A0, old_reg_4);
            }

            /* sw v0, 0x1C(sp) */
            memory.WriteU32((c.SP + 28), c.V0);
            // Final layout: SP+16 0x151, SP+20 *A0, SP+24 A1, SP+28 *A2, and SP+32 through SP+60
            // still zero.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw((byte)2, c.SP + 28, c.V0);
            }

            /* jal SPCH_AddEvent */
            c.RA = 0x80093A88;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const((byte)31, c.RA);
            }
            // SPCH_AddEvent gets the record by address; the record sits in this frame, so it stays
            // in place only until SP is restored below.
            SPCH_AddEvent(c, m);

            /* lw ra, 0x40(sp) */
            c.RA = (uint)(memory.ReadU32((c.SP + 64)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw((byte)31, c.SP + 64, c.RA);
            }

            /* addiu sp, sp, 0x48 */
            var old_reg_51 = c.SP;
            // Releases the 72-byte frame so SP is back to its entry value.
            c.SP = unchecked(c.SP + 72);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi((byte)29, (byte)29, (short)72, c.SP, old_reg_51);
            }
        }

        [RecompOne.Runtime.Modding.HookSlot(731)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SPCHNFS_C_D_REQUEST_EMS(CpuContext c, IMemory m) {
            // Hook slot 731; an installed delegate runs instead of SPCHNFS_C_D_REQUEST_EMS_Orig,
            // never alongside it.
            var slot = __HookSlots[731];
            if (slot is not null) { slot(c, m); return; }
            SPCHNFS_C_D_REQUEST_EMS_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SPCHNFS_C_D_REQUEST_EMS_Orig(CpuContext c, IMemory m) {
            var memory = (PSMemory)m;

            /* addiu sp, sp, -0x48 */
            var old_reg_29 = c.SP;
            // Same 72-byte frame as the confirm routine: record at SP+16 to SP+63, RA at SP+64.
            c.SP = unchecked(c.SP - 72);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi((byte)29, (byte)29, (short)(-72), c.SP, old_reg_29);
            }

            /* sw ra, 0x40(sp) */
            memory.WriteU32((c.SP + 64), c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw((byte)31, c.SP + 64, c.RA);
            }

            /* addiu v1, zero, 0xB */
            c.V1 = unchecked((uint)0xB);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const((byte)3, c.V1);
            }

            /* addiu v0, sp, 0x3C */
            var old_reg_2 = c.SP; c.V0 = unchecked(c.SP + 60);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi((byte)2, (byte)29, (short)60, c.V0, old_reg_2);
            }

            // Zeroes the 12 record words from SP+60 down to SP+16, with the same count, exit test
            // and delay-slot handling as SPCHNFS_C_A_CONFIRM_Orig.
            while (true) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                /* sw zero, 0x0(v0) */
                memory.WriteU32(c.V0, 0u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw((byte)0, c.V0, 0u);
                }

                /* addiu v1, v1, -0x1 */
                var old_reg_3 = c.V1; c.V1 = unchecked(c.V1 - 1u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi((byte)3, (byte)3, (short)(-1), c.V1, old_reg_3);
                }

                /* bgez v1, loop */
                if ((int)(c.V1) < 0) {
                    break;
                }
                /* addiu v0, v0, -0x4 */
                var old_reg_2_1 = c.V0; c.V0 = unchecked(c.V0 - 4u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi((byte)2, (byte)2, (short)(-4), c.V0, old_reg_2_1);
                }
            }
            /* addiu v0, v0, -0x4 */
            var old_reg_2_2 = c.V0; c.V0 = unchecked(c.V0 - 4u);
            // Delay-slot decrement on the exit path; V0 is overwritten by the event code next.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi((byte)2, (byte)2, (short)(-4), c.V0, old_reg_2_2);
            }

            /* addiu v0, zero, 0x152 */
            c.V0 = unchecked((uint)0x152);
            // Event code 0x152 goes into the record's first word.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const((byte)2, c.V0);
            }

            /* sw v0, 0x10(sp) */
            memory.WriteU32((c.SP + 16), c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw((byte)2, c.SP + 16, c.V0);
            }

            /* lw v0, 0x0(a0) */
            c.V0 = unchecked((uint)(memory.ReadU32(c.A0)));
            // V0 holds the word A0 points to; it becomes the field at SP+20.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw((byte)2, c.A0, c.V0);
            }

            /* sw v0, 0x14(sp) */
            memory.WriteU32((c.SP + 20), c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw((byte)2, c.SP + 20, c.V0);
            }

            /* lw v0, 0x0(a1) */
            c.V0 = unchecked((uint)(memory.ReadU32(c.A1)));
            // Unlike the confirm routine, A1 is dereferenced here, and the word it points to goes
            // to SP+24; SP+28 onward keeps its zero.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw((byte)2, c.A1, c.V0);
            }

            /* addiu a0, sp, 0x10 */
            var old_reg_4 = c.SP; c.A0 = unchecked(c.SP + 16);
            // A0 is switched to the record after both argument pointers have been read.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi((byte)4, (byte)29, (short)16, c.A0, old_reg_4);
            }

            /* sw v0, 0x18(sp) */
            memory.WriteU32((c.SP + 24), c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw((byte)2, c.SP + 24, c.V0);
            }

            /* jal SPCH_AddEvent */
            c.RA = 0x80093ADC;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const((byte)31, c.RA);
            }
            // Record passed: SP+16 0x152, SP+20 *A0, SP+24 *A1, SP+28 through SP+60 zero.
            SPCH_AddEvent(c, m);

            /* lw ra, 0x40(sp) */
            c.RA = (uint)(memory.ReadU32((c.SP + 64)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw((byte)31, c.SP + 64, c.RA);
            }

            /* addiu sp, sp, 0x48 */
            var old_reg_51 = c.SP;
            // Restores SP to its entry value.
            c.SP = unchecked(c.SP + 72);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi((byte)29, (byte)29, (short)72, c.SP, old_reg_51);
            }
        }

        [RecompOne.Runtime.Modding.HookSlot(732)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SPCHNFS_D_C_BEGIN_PURS_REP_SPDR(CpuContext c, IMemory m) {
            // Hook slot 732; a non-null delegate replaces the whole body below.
            var slot = __HookSlots[732];
            if (slot is not null) { slot(c, m); return; }
            SPCHNFS_D_C_BEGIN_PURS_REP_SPDR_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SPCHNFS_D_C_BEGIN_PURS_REP_SPDR_Orig(CpuContext c, IMemory m) {
            var memory = (PSMemory)m;

            /* addiu sp, sp, -0x48 */
            var old_reg_29 = c.SP;
            // 72-byte frame; SP+88 below is therefore the caller's SP+16.
            c.SP = unchecked(c.SP - 72);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi((byte)29, (byte)29, (short)(-72), c.SP, old_reg_29);
            }

            /* sw ra, 0x40(sp) */
            memory.WriteU32((c.SP + 64), c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw((byte)31, c.SP + 64, c.RA);
            }

            /* addiu v1, zero, 0xB */
            c.V1 = unchecked((uint)0xB);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const((byte)3, c.V1);
            }

            /* addiu v0, sp, 0x3C */
            var old_reg_2 = c.SP; c.V0 = unchecked(c.SP + 60);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi((byte)2, (byte)29, (short)60, c.V0, old_reg_2);
            }

            // Zeroes the 12 record words from SP+60 down to SP+16, exactly as in the routines
            // above.
            while (true) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                /* sw zero, 0x0(v0) */
                memory.WriteU32(c.V0, 0u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw((byte)0, c.V0, 0u);
                }

                /* addiu v1, v1, -0x1 */
                var old_reg_3 = c.V1; c.V1 = unchecked(c.V1 - 1u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi((byte)3, (byte)3, (short)(-1), c.V1, old_reg_3);
                }

                /* bgez v1, loop */
                if ((int)(c.V1) < 0) {
                    break;
                }
                /* addiu v0, v0, -0x4 */
                var old_reg_2_1 = c.V0; c.V0 = unchecked(c.V0 - 4u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi((byte)2, (byte)2, (short)(-4), c.V0, old_reg_2_1);
                }
            }
            /* addiu v0, v0, -0x4 */
            var old_reg_2_2 = c.V0; c.V0 = unchecked(c.V0 - 4u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi((byte)2, (byte)2, (short)(-4), c.V0, old_reg_2_2);
            }

            /* addiu v0, zero, 0x154 */
            c.V0 = unchecked((uint)0x154);
            // Event code 0x154.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const((byte)2, c.V0);
            }

            /* sw v0, 0x10(sp) */
            memory.WriteU32((c.SP + 16), c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw((byte)2, c.SP + 16, c.V0);
            }

            /* lw v0, 0x0(a0) */
            c.V0 = unchecked((uint)(memory.ReadU32(c.A0)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw((byte)2, c.A0, c.V0);
            }

            /* sw a1, 0x18(sp) */
            memory.WriteU32((c.SP + 24), c.A1);
            // A1 is stored by value at SP+24, A0 and A2 are dereferenced around it.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw((byte)5, c.SP + 24, c.A1);
            }

            /* sw v0, 0x14(sp) */
            memory.WriteU32((c.SP + 20), c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw((byte)2, c.SP + 20, c.V0);
            }

            /* lw v0, 0x0(a2) */
            c.V0 = unchecked((uint)(memory.ReadU32(c.A2)));
            // V0 holds the word A2 points to; it becomes the field at SP+28.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw((byte)2, c.A2, c.V0);
            }

            /* sw v0, 0x1C(sp) */
            memory.WriteU32((c.SP + 28), c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw((byte)2, c.SP + 28, c.V0);
            }

            /* lw v0, 0x58(sp) */
            c.V0 = (uint)(memory.ReadU32((c.SP + 88)));
            // SP+88 is the caller's SP+16, which under the o32 convention is the fifth argument
            // slot, since only four arguments travel in A0 to A3; here that argument is a pointer.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw((byte)2, c.SP + 88, c.V0);
            }

            /* sw a3, 0x20(sp) */
            memory.WriteU32((c.SP + 32), c.A3);
            // A3 is stored by value at SP+32.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw((byte)7, c.SP + 32, c.A3);
            }

            /* lw v0, 0x0(v0) */
            c.V0 = unchecked((uint)(memory.ReadU32(c.V0)));
            // V0 now holds the word the fifth argument points to; it goes to SP+36.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw((byte)2, c.V0, c.V0);
            }

            /* addiu a0, sp, 0x10 */
            var old_reg_4 = c.SP; c.A0 = unchecked(c.SP + 16);
            // A0 is repointed at the record only after every argument has been read.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi((byte)4, (byte)29, (short)16, c.A0, old_reg_4);
            }

            /* sw v0, 0x24(sp) */
            memory.WriteU32((c.SP + 36), c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw((byte)2, c.SP + 36, c.V0);
            }

            /* jal SPCH_AddEvent */
            c.RA = 0x80093B44;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const((byte)31, c.RA);
            }
            // Record passed: SP+16 0x154, SP+20 *A0, SP+24 A1, SP+28 *A2, SP+32 A3, SP+36 *arg5,
            // SP+40 through SP+60 zero.
            SPCH_AddEvent(c, m);

            /* lw ra, 0x40(sp) */
            c.RA = (uint)(memory.ReadU32((c.SP + 64)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw((byte)31, c.SP + 64, c.RA);
            }

            /* addiu sp, sp, 0x48 */
            var old_reg_54 = c.SP;
            // Releases the frame; SP returns to its entry value.
            c.SP = unchecked(c.SP + 72);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi((byte)29, (byte)29, (short)72, c.SP, old_reg_54);
            }
        }

        [RecompOne.Runtime.Modding.HookSlot(733)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SPCHNFS_C_D_ENGAGE_PURS_REP_SPDR_REPLY(CpuContext c, IMemory m) {
            // Hook slot 733; the _Orig body runs only when no delegate is installed.
            var slot = __HookSlots[733];
            if (slot is not null) { slot(c, m); return; }
            SPCHNFS_C_D_ENGAGE_PURS_REP_SPDR_REPLY_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SPCHNFS_C_D_ENGAGE_PURS_REP_SPDR_REPLY_Orig(CpuContext c, IMemory m) {
            var memory = (PSMemory)m;

            /* addiu sp, sp, -0x48 */
            var old_reg_29 = c.SP;
            // 72-byte frame; stack arguments five to eight are read at SP+88, SP+92, SP+96 and
            // SP+100, which are the caller's SP+16 to SP+28.
            c.SP = unchecked(c.SP - 72);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi((byte)29, (byte)29, (short)(-72), c.SP, old_reg_29);
            }

            /* sw ra, 0x40(sp) */
            memory.WriteU32((c.SP + 64), c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw((byte)31, c.SP + 64, c.RA);
            }

            /* addiu v1, zero, 0xB */
            c.V1 = unchecked((uint)0xB);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const((byte)3, c.V1);
            }

            /* addiu v0, sp, 0x3C */
            var old_reg_2 = c.SP; c.V0 = unchecked(c.SP + 60);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi((byte)2, (byte)29, (short)60, c.V0, old_reg_2);
            }

            // Zeroes the 12 record words from SP+60 down to SP+16; this routine fills more of them
            // than the others.
            while (true) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                /* sw zero, 0x0(v0) */
                memory.WriteU32(c.V0, 0u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw((byte)0, c.V0, 0u);
                }

                /* addiu v1, v1, -0x1 */
                var old_reg_3 = c.V1; c.V1 = unchecked(c.V1 - 1u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi((byte)3, (byte)3, (short)(-1), c.V1, old_reg_3);
                }

                /* bgez v1, loop */
                if ((int)(c.V1) < 0) {
                    break;
                }
                /* addiu v0, v0, -0x4 */
                var old_reg_2_1 = c.V0; c.V0 = unchecked(c.V0 - 4u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi((byte)2, (byte)2, (short)(-4), c.V0, old_reg_2_1);
                }
            }
            /* addiu v0, v0, -0x4 */
            var old_reg_2_2 = c.V0; c.V0 = unchecked(c.V0 - 4u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi((byte)2, (byte)2, (short)(-4), c.V0, old_reg_2_2);
            }

            /* addiu v0, zero, 0x155 */
            c.V0 = unchecked((uint)0x155);
            // Event code 0x155.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const((byte)2, c.V0);
            }

            /* sw v0, 0x10(sp) */
            memory.WriteU32((c.SP + 16), c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw((byte)2, c.SP + 16, c.V0);
            }

            /* lw v0, 0x0(a0) */
            c.V0 = unchecked((uint)(memory.ReadU32(c.A0)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw((byte)2, c.A0, c.V0);
            }

            /* sw a1, 0x18(sp) */
            memory.WriteU32((c.SP + 24), c.A1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw((byte)5, c.SP + 24, c.A1);
            }

            /* sw v0, 0x14(sp) */
            memory.WriteU32((c.SP + 20), c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw((byte)2, c.SP + 20, c.V0);
            }

            /* lw v0, 0x0(a2) */
            c.V0 = unchecked((uint)(memory.ReadU32(c.A2)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw((byte)2, c.A2, c.V0);
            }

            /* sw v0, 0x1C(sp) */
            memory.WriteU32((c.SP + 28), c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw((byte)2, c.SP + 28, c.V0);
            }

            /* lw v0, 0x58(sp) */
            c.V0 = (uint)(memory.ReadU32((c.SP + 88)));
            // V0 holds the fifth stack argument, which is dereferenced below.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw((byte)2, c.SP + 88, c.V0);
            }

            /* sw a3, 0x20(sp) */
            memory.WriteU32((c.SP + 32), c.A3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw((byte)7, c.SP + 32, c.A3);
            }

            /* lw v0, 0x0(v0) */
            c.V0 = unchecked((uint)(memory.ReadU32(c.V0)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw((byte)2, c.V0, c.V0);
            }

            /* sw v0, 0x24(sp) */
            memory.WriteU32((c.SP + 36), c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw((byte)2, c.SP + 36, c.V0);
            }

            /* lw v0, 0x5C(sp) */
            c.V0 = (uint)(memory.ReadU32((c.SP + 92)));
            // V0 holds the sixth argument (SP+92), a pointer.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw((byte)2, c.SP + 92, c.V0);
            }

            /* lw v1, 0x0(v0) */
            c.V1 = unchecked((uint)(memory.ReadU32(c.V0)));
            // V1 keeps the word the sixth argument points to, because V0 is reused for the seventh
            // argument before this value is stored at SP+40.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw((byte)3, c.V0, c.V1);
            }

            /* lw v0, 0x60(sp) */
            c.V0 = (uint)(memory.ReadU32((c.SP + 96)));
            // The seventh argument (SP+96) is copied by value, not dereferenced.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw((byte)2, c.SP + 96, c.V0);
            }

            /* sw v0, 0x2C(sp) */
            memory.WriteU32((c.SP + 44), c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw((byte)2, c.SP + 44, c.V0);
            }

            /* lw v0, 0x64(sp) */
            c.V0 = (uint)(memory.ReadU32((c.SP + 100)));
            // V0 holds the eighth argument (SP+100), a pointer dereferenced below.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw((byte)2, c.SP + 100, c.V0);
            }

            /* sw v1, 0x28(sp) */
            memory.WriteU32((c.SP + 40), c.V1);
            // V1's pending value lands at SP+40, between the seventh and eighth fields.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw((byte)3, c.SP + 40, c.V1);
            }

            /* lw v0, 0x0(v0) */
            c.V0 = unchecked((uint)(memory.ReadU32(c.V0)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw((byte)2, c.V0, c.V0);
            }

            /* addiu a0, sp, 0x10 */
            var old_reg_4 = c.SP; c.A0 = unchecked(c.SP + 16);
            // A0 is switched to the record after all eight argument values have been consumed.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi((byte)4, (byte)29, (short)16, c.A0, old_reg_4);
            }

            /* sw v0, 0x30(sp) */
            memory.WriteU32((c.SP + 48), c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw((byte)2, c.SP + 48, c.V0);
            }

            /* jal SPCH_AddEvent */
            c.RA = 0x80093BD8;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const((byte)31, c.RA);
            }
            // Record passed: SP+16 0x155, SP+20 *A0, SP+24 A1, SP+28 *A2, SP+32 A3, SP+36 *arg5,
            // SP+40 *arg6, SP+44 arg7, SP+48 *arg8, SP+52 through SP+60 zero.
            SPCH_AddEvent(c, m);

            /* lw ra, 0x40(sp) */
            c.RA = (uint)(memory.ReadU32((c.SP + 64)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw((byte)31, c.SP + 64, c.RA);
            }

            /* addiu sp, sp, 0x48 */
            var old_reg_64 = c.SP;
            // Releases the 72-byte frame so the caller's stack arguments are back at its own
            // offsets.
            c.SP = unchecked(c.SP + 72);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi((byte)29, (byte)29, (short)72, c.SP, old_reg_64);
            }
        }
    }
}
