/*
 * Two routines update entries of a shared table of 44-byte records at a fixed address, chosen by
 * the index passed in A0, working on a CpuContext register file and an emulated memory. Each
 * routine does its full work only when the entry's byte at offset 28 equals 2. Otherwise it stores
 * the requested value straight into the entry and returns 0 in V0. The effect-level routine builds
 * a one- or two-bit mask and calls iSNDpsxeffecton or iSNDpsxeffectoff. The volume routine turns
 * its request into two words through iSNDatolrv or iSNDatodlrv, caches bytes of them in the entry,
 * and passes them to iSNDsetvol; every register change is mirrored to PGXP when CpuTracking is on,
 * and the hook wrappers let a handler in __HookSlots replace a routine.
 */
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Sets an effect level for the entry chosen by A0, with the level in A2. When the entry's
        /// byte at offset 28 is not 2, the level's low byte is only stored at offset 35. Otherwise
        /// a bit mask is built in A0, and iSNDpsxeffecton is called for a nonzero A2 and
        /// iSNDpsxeffectoff for zero. V0 is 0 on every path, and RA and SP are restored before
        /// returning.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void iSNDplatformfxlevel_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // The memory is cast to PSMemory for its byte, halfword and word accessors; passing
            // any other IMemory implementation makes this cast throw.
            var b = (RecompOne.Runtime.Memory.PSMemory)m;
            // before and other keep the operand values an instruction read, so each PGXP call gets
            // the inputs as they were before the destination register was overwritten.
            uint before = c.SP, other;
            // Reserves a 24-byte stack frame, of which only the word at SP+16 is used, to keep RA
            // across the calls; the add at the end must match this size.
            c.SP = c.SP - 24u;
            // Each guarded block mirrors the register operation above it to the PGXP tracker using
            // MIPS register numbers (29 is SP, 4 is A0, 2 is V0, 3 is V1); with CpuTracking off
            // they are skipped and the computed values are the same.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)(-24), c.SP, before);
            }
            before = c.A0;
            // The shifts, adds and subtract up to the second shift by 2 form A0 * 44 without a
            // multiply: 2x, then 3x, 12x, 11x and 44x. For A0 = 3 the steps give 6, 9, 36, 33 and
            // finally 132, the byte offset of entry 3.
            c.V0 = c.A0 << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 4, 1, c.V0, before);
            }
            before = c.V0;
            other = c.A0;
            c.V0 = c.V0 + c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, before, other);
            }
            before = c.V0;
            c.V0 = c.V0 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, before);
            }
            before = c.V0;
            other = c.A0;
            c.V0 = c.V0 - c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 4, c.V0, before, other);
            }
            before = c.V0;
            c.V0 = c.V0 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, before);
            }
            // V1 becomes a fixed table base: a high half loaded here, then 29396 subtracted.
            // Adding the entry offset leaves V1 pointing at entry A0 for every field read below.
            c.V1 = 2148859904u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            }
            before = c.V1;
            c.V1 = c.V1 - 29396u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)(-29396), c.V1, before);
            }
            before = c.V0;
            other = c.V1;
            c.V1 = c.V0 + c.V1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 2, 3, c.V1, before, other);
            }
            // RA is saved because the branches below load it with a fixed value before each call;
            // it is reloaded from SP+16 at the end.
            b.WriteU32(c.SP + 16u, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            }
            // The byte at offset 28 selects the path. A1 keeps this byte after the 255 mask, so in
            // the type-2 path the effect callee receives A1 = 2.
            c.V0 = b.ReadU8((uint)(c.V1 + (short)28));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            }
            before = c.V0;
            c.A1 = unchecked(c.V0 & 255);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(5, 2, (ushort)255, c.A1, before);
            }
            c.V0 = 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            // Any type other than 2 only records the level: the low byte of A2 goes to offset 35
            // and nothing is called. A3 is set to 1 on both sides of this branch.
            if (c.A1 != c.V0) {
                c.A3 = 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
                }
                b.WriteU8((uint)(c.V1 + (short)35), (byte)c.A2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1 + 35u, c.A2);
                }
                c.V0 = 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
                }
            } else {
                c.A3 = 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
                }
                // Byte 31 is compared with the type byte, which is 2 here. If they differ, the
                // mask holds one bit for the index; if they match, a second bit taken from byte 32
                // is added.
                c.V0 = b.ReadU8((uint)(c.V1 + (short)31));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                }
                if (c.V0 != c.A1) {
                    before = c.A0;
                    // The shift count is the index masked to 0..31, as in a variable MIPS shift,
                    // so index 5 gives 32 and index 32 gives bit 0 again.
                    c.A0 = c.A3 << (int)(c.A0 & 31u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 7, (int)(before & 31u), c.A0, c.A3);
                    }
                } else {
                    before = c.A0;
                    c.A0 = c.A3 << (int)(c.A0 & 31u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 7, (int)(before & 31u), c.A0, c.A3);
                    }
                    // Byte 32 supplies the second bit number, also masked to 0..31. For index 3
                    // and byte 32 equal to 5 the mask is 8 | 32 = 40; if both numbers are equal,
                    // the mask keeps a single bit.
                    c.V0 = b.ReadU8((uint)(c.V1 + (short)32));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                    }
                    before = c.V0;
                    c.V0 = c.A3 << (int)(c.V0 & 31u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 7, (int)(before & 31u), c.V0, c.A3);
                    }
                    before = c.A0;
                    other = c.V0;
                    c.A0 = unchecked((uint)((uint)(c.A0 | c.V0)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(4, 4, 2, c.A0, before, other);
                    }
                }
                // A2 still holds the caller's level, so a nonzero level calls the on routine for
                // the bits in A0, and zero calls the off routine; A1 (2) and A3 (1) are passed
                // along unchanged.
                if (c.A2 != 0) {
                    c.RA = 2148534912u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    }
                    iSNDpsxeffecton(c, m
);
                    // V0 is cleared after the call, so any value the callee leaves in V0 is
                    // discarded and the caller sees 0.
                    c.V0 = 0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
                    }
                } else {
                    c.RA = 2148534928u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    }
                    iSNDpsxeffectoff(c, m
);
                    c.V0 = 0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
                    }
                }
            }
            // Reloads the caller's RA and pops the 24-byte frame, leaving SP as it was on entry.
            c.RA = b.ReadU32(c.SP + 16u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            }
            before = c.SP;
            c.SP = c.SP + 24u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)24, c.SP, before);
            }
        }

        /// <summary>
        /// When __HookSlots holds a handler at slot 2297, that handler runs instead and
        /// iSNDvol_Orig is skipped; otherwise the routine below runs with the same context and
        /// memory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(2297)]
        public static void iSNDvol(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            var __h = __HookSlots[2297];
            if (__h != null) { __h(c, m); return; }
            iSNDvol_Orig(c, m);
        }

        /// <summary>
        /// Sets the volume of the entry chosen by A0 from the request in A1. For an entry type
        /// other than 2, the low byte of A1 is stored at offset 34. For type 2, byte 30 chooses
        /// iSNDatolrv (0) or iSNDatodlrv (1) to turn the request into two words on the stack. The
        /// first bytes of those words are cached at offsets 36 and 37, and the words are handed to
        /// iSNDsetvol. V0 is 0 on return.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void iSNDvol_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            var b = (RecompOne.Runtime.Memory.PSMemory)m;
            uint before = c.SP, other;
            // In the 48-byte frame, SP+16 and SP+20 hold the fifth and sixth call arguments and
            // SP+24 and SP+28 the two output words; S0, S1 and RA are saved at 32, 36 and 40.
            c.SP = c.SP - 48u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)(-48), c.SP, before);
            }
            b.WriteU32(c.SP + 36u, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 36u, c.S1);
            }
            // The index is kept in S1 because A0 is reused as an argument for the conversion
            // calls; iSNDsetvol gets the index back from S1.
            c.S1 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 4, c.S1);
            }
            before = c.S1;
            // Same times-44 sequence as in the effect-level routine; for A0 = 2 the steps give 4,
            // 6, 24, 22 and 88.
            c.V0 = c.S1 << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 17, 1, c.V0, before);
            }
            before = c.V0;
            other = c.S1;
            c.V0 = c.V0 + c.S1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 17, c.V0, before, other);
            }
            before = c.V0;
            c.V0 = c.V0 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, before);
            }
            before = c.V0;
            other = c.S1;
            c.V0 = c.V0 - c.S1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 17, c.V0, before, other);
            }
            before = c.V0;
            c.V0 = c.V0 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, before);
            }
            c.V1 = 2148859904u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            }
            before = c.V1;
            c.V1 = c.V1 - 29396u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)(-29396), c.V1, before);
            }
            // S0 is saved before it takes the entry address, which must survive the calls below;
            // it is restored at the end together with S1.
            b.WriteU32(c.SP + 32u, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 32u, c.S0);
            }
            before = c.V0;
            other = c.V1;
            c.S0 = c.V0 + c.V1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(16, 2, 3, c.S0, before, other);
            }
            b.WriteU32(c.SP + 40u, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 40u, c.RA);
            }
            // Only type-2 entries go through conversion and iSNDsetvol.
            c.V1 = b.ReadU8((uint)(c.S0 + (short)28));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
            }
            c.V0 = 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            if (c.V1 != c.V0) {
                // For other types, the low byte of A1 is written to offset 34 and no call is made.
                b.WriteU8((uint)(c.S0 + (short)34), (byte)c.A1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 34u, c.A1);
                }
                c.V0 = 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
                }
            } else {
                // Byte 30 picks the conversion, and 0 takes the else branch. A2 is set to SP+24 in
                // every branch, so each path reaches the shared tail with A2 pointing at the first
                // output word.
                c.V0 = b.ReadU8((uint)(c.S0 + (short)30));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                }
                if (c.V0 != 0) {
                    before = c.SP;
                    c.A2 = unchecked(c.SP + (uint)24);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, (short)24, c.A2, before);
                    }
                    c.V1 = b.ReadU8((uint)(c.S0 + (short)30));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                    }
                    // Byte 30 is read again and compared with 1, which separates conversion 1 from
                    // any other nonzero value.
                    c.V0 = 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    }
                    // For a byte 30 value other than 0 or 1, no conversion runs, and the shared
                    // tail reads the frame words at SP+24 and SP+28 as they stand.
                    if (c.V1 != c.V0) {
                        before = c.SP;
                        c.A2 = unchecked(c.SP + (uint)24);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, (short)24, c.A2, before);
                        }
                    } else {
                        before = c.SP;
                        c.A2 = unchecked(c.SP + (uint)24);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, (short)24, c.A2, before);
                        }
                        // Conversion 1 receives the halfword at offset 24 in A0, the caller's A1
                        // unchanged, and output pointers SP+24 and SP+28 in A2 and A3.
                        c.A0 = b.ReadU16((uint)(c.S0 + (short)24));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.S0 + 24u, c.A0);
                        }
                        c.V0 = b.ReadU8((uint)(c.S0 + (short)36));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                        }
                        before = c.SP;
                        c.A3 = unchecked(c.SP + (uint)28);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 29, (short)28, c.A3, before);
                        }
                        before = c.V0;
                        // Shifting left by 24 and then arithmetically right by 24 sign-extends the
                        // byte from offset 36: 240 (0xF0) becomes -16, while 100 stays 100. The
                        // result goes to SP+16 as the fifth argument.
                        c.V0 = c.V0 << 24;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 24, c.V0, before);
                        }
                        before = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 24);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 24, c.V0, before);
                        }
                        b.WriteU32(c.SP + (uint)16, c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                        }
                        // Byte 37 is sign-extended the same way and stored at SP+20 as the sixth
                        // argument, so the pair cached by the previous call feeds this conversion.
                        c.V0 = b.ReadU8((uint)(c.S0 + (short)37));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                        }
                        before = c.A0;
                        // Keeps only the low 16 bits of the halfword passed to iSNDatodlrv.
                        c.A0 = unchecked(c.A0 & 65535);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, before);
                        }
                        before = c.V0;
                        c.V0 = c.V0 << 24;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 24, c.V0, before);
                        }
                        before = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 24);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 24, c.V0, before);
                        }
                        b.WriteU32(c.SP + (uint)20, c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 20u, c.V0);
                        }
                        c.RA = 2148535128u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        }
                        iSNDatodlrv(c, m
);
                    }
                } else {
                    before = c.SP;
                    c.A2 = unchecked(c.SP + (uint)24);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, (short)24, c.A2, before);
                    }
                    // Conversion 0 takes the halfword at offset 24 sign-extended, so 0xFFFF
                    // arrives as -1. It also receives the caller's A1 and the same two output
                    // pointers.
                    c.A0 = unchecked((uint)(short)b.ReadU16((uint)(c.S0 + (short)24)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.S0 + 24u, c.A0);
                    }
                    before = c.SP;
                    c.A3 = unchecked(c.SP + (uint)28);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 29, (short)28, c.A3, before);
                    }
                    c.RA = 2148535056u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    }
                    iSNDatolrv(c, m
);
                }
                // After the conversion, the first byte of each output word is cached at offsets 36
                // and 37; on its next run, the conversion-1 path reads these back as its fifth and
                // sixth arguments.
                c.V0 = b.ReadU8((uint)(c.SP + (short)24));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                }
                b.WriteU8((uint)(c.S0 + (short)36), (byte)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 36u, c.V0);
                }
                c.V0 = b.ReadU8((uint)(c.SP + (short)28));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                }
                b.WriteU8((uint)(c.S0 + (short)37), (byte)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 37u, c.V0);
                }
                // iSNDsetvol receives the index in A0 and the full output words in A1 and A2.
                c.A1 = b.ReadU32(c.SP + 24u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.SP + 24u, c.A1);
                }
                c.A2 = b.ReadU32(c.SP + 28u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, c.SP + 28u, c.A2);
                }
                c.A0 = c.S1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                }
                c.RA = 2148535168u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                }
                iSNDsetvol(c, m
);
                // V0 is set to 0, discarding any value returned by iSNDsetvol.
                c.V0 = 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
                }
            }
            // Reloads RA, S1 and S0 from the frame and releases the 48 bytes, so the caller's
            // saved registers come back as they were.
            c.RA = b.ReadU32(c.SP + 40u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 40u, c.RA);
            }
            c.S1 = b.ReadU32(c.SP + 36u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 36u, c.S1);
            }
            c.S0 = b.ReadU32(c.SP + 32u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 32u, c.S0);
            }
            before = c.SP;
            c.SP = c.SP + 48u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)48, c.SP, before);
            }
        }

        /// <summary>
        /// Hook entry for slot 2298; with no handler it runs func_80100B98_Orig, whose body is
        /// empty, so the call leaves context and memory unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(2298)]
        public static void func_80100B98(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            var __h = __HookSlots[2298];
            if (__h != null) { __h(c, m); return; }
            func_80100B98_Orig(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80100B98_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        }

        /// <summary>
        /// Hook entry for slot 2299; without a handler, the empty func_80100BA0_Orig runs and
        /// nothing changes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(2299)]
        public static void func_80100BA0(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            var __h = __HookSlots[2299];
            if (__h != null) { __h(c, m); return; }
            func_80100BA0_Orig(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80100BA0_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        }

        /// <summary>
        /// Hook entry for slot 2300; without a handler, the empty func_80100BA8_Orig runs and
        /// nothing changes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(2300)]
        public static void func_80100BA8(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            var __h = __HookSlots[2300];
            if (__h != null) { __h(c, m); return; }
            func_80100BA8_Orig(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80100BA8_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        }

        /// <summary>
        /// Hook entry for slot 2301; without a handler, the empty func_80100BB0_Orig runs and
        /// nothing changes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(2301)]
        public static void func_80100BB0(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            var __h = __HookSlots[2301];
            if (__h != null) { __h(c, m); return; }
            func_80100BB0_Orig(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80100BB0_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        }

        /// <summary>
        /// Hook entry for slot 2302: a handler stored there replaces iSNDpsxfxinit_Orig, which
        /// otherwise runs with the same context and memory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(2302)]
        public static void iSNDpsxfxinit(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            var __h = __HookSlots[2302];
            if (__h != null) { __h(c, m); return; }
            iSNDpsxfxinit_Orig(c, m);
        }
    }
}
