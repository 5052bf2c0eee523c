/*
 * Runs one periodic step for the object whose address arrives in A0, working only through the MIPS
 * registers held in c and the memory in m. A guard call on the object stored at offset 72 decides
 * whether anything happens. When the guard passes, the step may first adjust that stored object
 * through table calls. It then either counts down a pending entry kept at offsets 80 and 84, or,
 * when none is pending, picks a path from the low two bits of the count at offset 88, writes a
 * code to the stored object's offset 40 and starts playback through SPCHNFS_D_C_INTRO_CALL,
 * SPCH_PlaySpeech and func_80093CE0. Each register and memory step is mirrored to PgxpCpu when
 * Pgxp.CpuTracking is on, and S0 to S2 and RA live in a 32-byte frame that every path restores at
 * L8.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using static Recompiled.nfs4_nfs4;
namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Status__Q26Speech15DispatchSpeaker_Orig(CpuContext c, IMemory m) {
            // The cast requires m to be a PSMemory and throws InvalidCastException otherwise. mem
            // does every load and store here, while the interface m is what Dispatcher.Call and
            // the directly named callees receive.
            PSMemory mem = (PSMemory)m;
            // oldSp keeps the stack pointer from before the adjustment, only so the tracker can
            // record the source value of the frame allocation.
            uint oldSp = c.SP;
            // SP drops by 32. The saved words occupy offsets 16 to 28, and offsets 0 to 15 stay
            // free, as the MIPS o32 convention reserves that area for callees to spill their
            // arguments.
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking) {
                // Register numbers given to PgxpCpu follow MIPS numbering: 29 is SP, 31 is RA, 16
                // to 18 are S0 to S2, 2 and 3 are V0 and V1, 4 to 6 are A0 to A2, and 0 is the
                // zero register.
                PgxpCpu.Addi(29, 29, (short)(-32), c.SP, oldSp);
            }
            // S0, S1 and S2 are callee-saved under the MIPS convention, and this method overwrites
            // all three. Their entry values therefore go into the frame at offsets 24, 20 and 16,
            // with RA at 28, and L8 reads them back from the same slots.
            mem.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            }
            // S2 keeps the incoming object pointer for the whole method, because it survives calls
            // made through Dispatcher.Call while A0 to A3, V0 and V1 may not. Every offset
            // described below as belonging to this object is relative to S2.
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(18, 4, c.S2);
            }
            // RA must be saved before the first call, because each call below loads a new value
            // into RA.
            mem.WriteU32(c.SP + 28u, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 28u, c.RA);
            }
            mem.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            }
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }
            // The word at this object's offset 72 is a pointer to a second object, called the
            // stored object below. It is read again from memory after calls rather than kept in a
            // register, so a callee that changes it is seen at the next read.
            c.V1 = mem.ReadU32(c.S2 + 72u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.S2 + 72u, c.V1);
            }
            uint lhs0;
            uint rhs0;
            // S0 is set to 0 on both sides. It ends as 1 when the stored pointer is null or when
            // the guard call returns 0, and it stays 0 only when the guard call returns nonzero.
            if (c.V1 == 0u) {
                c.S0 = 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(16, 0, c.S0);
                }
            }
            else {
                c.S0 = 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(16, 0, c.S0);
                }
                // Table call pattern used throughout: the called object keeps a table pointer at
                // its offset 76. A slot in that table holds a signed 16-bit adjustment and, four
                // bytes later, a routine address. The slot at table offset 216 is used here.
                c.V0 = mem.ReadU32(c.V1 + 76u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V1 + 76u, c.V0);
                }
                // The halfword is sign-extended. An adjustment stored as 0xFFF8 becomes
                // 0xFFFFFFF8, and adding it to an object at 0x1000 gives 0x0FF8, which moves the
                // pointer back by 8.
                c.A0 = (uint)(short)mem.ReadU16(c.V0 + 216u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(4, c.V0 + 216u, c.A0);
                }
                // V0 is reused: it first holds the table pointer, then the routine address read
                // from table offset 220.
                c.V0 = mem.ReadU32(c.V0 + 220u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V0 + 220u, c.V0);
                }
                // lhs0 and rhs0 capture the operands before A0 is overwritten, so the tracker
                // receives the original inputs of the add.
                lhs0 = c.V1;
                rhs0 = c.A0;
                c.A0 = lhs0 + rhs0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(4, 3, 4, c.A0, lhs0, rhs0);
                }
                // RA is loaded with a fixed return address before each call, as a MIPS
                // jump-and-link would set it, so the callee sees where control resumes.
                c.RA = 2148102404u;
                // Dispatcher.Call runs the routine at the address in V0 with the current registers
                // and memory. Its result comes back in V0.
                Dispatcher.Call(c, m, c.V0);
                // A nonzero result jumps to L0 with S0 still 0, and that lets the main work run.
                if (c.V0 != 0u) {
                    goto L0;
                }
            }

            // This line is reached when the stored pointer is null or the guard call returned 0.
            // S0 = 1 makes the test after L0 go straight to the epilogue, so on such calls even
            // the countdown at offset 80 does not move.
            c.S0 = 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(16, c.S0);
            }
            L0: ;
            // These are scratch copies of operands for the tracker, one pair or one source per
            // traced arithmetic step. Each holds a value only for the step that sets it.
            uint lhs1, rhs1, src1, lhs2, rhs2, lhs3, rhs3, lhs4, rhs4, src2, lhs5, rhs5, src3, lhs6, rhs6, lhs7, rhs7, src4, lhs8, rhs8, src5, lhs9, rhs9, lhs10, rhs10, lhs11, rhs11, src6, src7, src8, lhs12, rhs12, lhs13, rhs13, lhs14, rhs14, lhs15, rhs15, src9, src10, src11, lhs16, rhs16, src12, lhs17, rhs17, lhs18, rhs18, src13, lhs19, rhs19, src14, src15, lhs20, rhs20, lhs21, rhs21, src16, lhs22, rhs22, lhs23, rhs23, src17, lhs24, rhs24, lhs25, rhs25, src18, lhs26, rhs26, src19, src20, src21;
            // Everything up to L8 runs only when the guard passed. The first part may adjust the
            // stored object; the part after L1 handles a pending entry or starts a new one.
            if (c.S0 == 0u) {
                // Slot 200 on the stored object returns an address. The word at offset 608 of the
                // block at that address is then tested.
                c.V1 = mem.ReadU32(c.S2 + 72u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.S2 + 72u, c.V1);
                }
                c.V0 = mem.ReadU32(c.V1 + 76u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V1 + 76u, c.V0);
                }
                c.A0 = (uint)(short)mem.ReadU16(c.V0 + 200u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(4, c.V0 + 200u, c.A0);
                }
                c.V0 = mem.ReadU32(c.V0 + 204u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V0 + 204u, c.V0);
                }
                lhs1 = c.V1;
                rhs1 = c.A0;
                c.A0 = lhs1 + rhs1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(4, 3, 4, c.A0, lhs1, rhs1);
                }
                c.RA = 2148102460u;
                Dispatcher.Call(c, m, c.V0);
                c.V0 = mem.ReadU32(c.V0 + 608u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V0 + 608u, c.V0);
                }
                src1 = c.V0;
                // Only bit 9 (mask 512) matters. A word of 0x200 or 0x3FF passes, and 0x1FF does
                // not, in which case control goes straight to L1.
                c.V0 = c.V0 & 512u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 2, (ushort)512, c.V0, src1);
                }
                if (c.V0 != 0u) {
                    // With the bit set, slot 192 on the stored object yields a value. The word at
                    // the stored object's offset 68 then chooses which signed threshold that value
                    // is checked against.
                    c.V1 = mem.ReadU32(c.S2 + 72u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(3, c.S2 + 72u, c.V1);
                    }
                    c.V0 = mem.ReadU32(c.V1 + 76u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.V1 + 76u, c.V0);
                    }
                    c.A0 = (uint)(short)mem.ReadU16(c.V0 + 192u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(4, c.V0 + 192u, c.A0);
                    }
                    c.V0 = mem.ReadU32(c.V0 + 196u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.V0 + 196u, c.V0);
                    }
                    lhs2 = c.V1;
                    rhs2 = c.A0;
                    c.A0 = lhs2 + rhs2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(4, 3, 4, c.A0, lhs2, rhs2);
                    }
                    c.RA = 2148102516u;
                    Dispatcher.Call(c, m, c.V0);
                    // A1 keeps the stored object pointer and V1 its offset-68 word. Both branches
                    // below move the slot-192 value into A0.
                    c.A1 = mem.ReadU32(c.S2 + 72u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(5, c.S2 + 72u, c.A1);
                    }
                    c.V1 = mem.ReadU32(c.A1 + 68u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(3, c.A1 + 68u, c.V1);
                    }
                    if (c.V1 == 0u) {
                        c.A0 = c.V0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 2, c.A0);
                        }
                    }
                    else {
                        c.A0 = c.V0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 2, c.A0);
                        }
                        // When offset 68 is nonzero, the value must be strictly greater than
                        // 22937600 under a signed compare. A value with the top bit set counts as
                        // negative and fails.
                        c.V0 = 22937600u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(2, c.V0);
                        }
                        lhs3 = c.V0;
                        rhs3 = c.A0;
                        c.V0 = (uint)((int)lhs3 < (int)rhs3 ? 1 : 0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Slt(2, 2, 4, c.V0, lhs3, rhs3);
                        }
                        // At or below the limit nothing changes, and control goes to L1.
                        if (c.V0 == 0u) {
                            goto L1;
                        }

                        // Above the limit, the stored object's offset 68 and then its offset 40
                        // are cleared, and after both writes slot 16 is called on it.
                        mem.WriteU32(c.A1 + 68u, 0u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(0, c.A1 + 68u, 0u);
                        }
                        c.V0 = mem.ReadU32(c.S2 + 72u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.S2 + 72u, c.V0);
                        }
                        mem.WriteU32(c.V0 + 40u, 0u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(0, c.V0 + 40u, 0u);
                        }
                        c.V1 = mem.ReadU32(c.S2 + 72u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(3, c.S2 + 72u, c.V1);
                        }
                        c.V0 = mem.ReadU32(c.V1 + 76u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.V1 + 76u, c.V0);
                        }
                        // Slot 16 follows the same pattern, with the adjustment at table offset 16
                        // and the routine at 20.
                        c.A0 = (uint)(short)mem.ReadU16(c.V0 + 16u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(4, c.V0 + 16u, c.A0);
                        }
                        c.V0 = mem.ReadU32(c.V0 + 20u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.V0 + 20u, c.V0);
                        }
                        lhs4 = c.V1;
                        rhs4 = c.A0;
                        c.A0 = lhs4 + rhs4;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(4, 3, 4, c.A0, lhs4, rhs4);
                        }
                        c.RA = 2148102608u;
                        Dispatcher.Call(c, m, c.V0);
                        goto L1;
                    }

                    // Reached only when offset 68 is zero. Lui gives 6488064 and the Ori adds
                    // 65535, so the limit is 6553599. V0 becomes 1 when the slot-192 value is
                    // above it.
                    c.V0 = 6488064u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    src2 = c.V0;
                    c.V0 = c.V0 | 65535u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Ori(2, 2, (ushort)65535, c.V0, src2);
                    }
                    lhs5 = c.V0;
                    rhs5 = c.A0;
                    c.V0 = (uint)((int)lhs5 < (int)rhs5 ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slt(2, 2, 4, c.V0, lhs5, rhs5);
                    }
                    // At or below 6553599 the stored object gets two more table calls; above it,
                    // control falls to L1 unchanged. A value of 6553599 runs the calls, and
                    // 6553600 does not.
                    if (c.V0 == 0u) {
                        c.V0 = mem.ReadU32(c.A1 + 76u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.A1 + 76u, c.V0);
                        }
                        src3 = c.V0;
                        // S1 holds the address of the table's slot at offset 48, so that slot's
                        // routine address at S1+4 can still be read after the slot-216 call made
                        // first.
                        c.S1 = c.V0 + 48u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(17, 2, (short)48, c.S1, src3);
                        }
                        c.A0 = (uint)(short)mem.ReadU16(c.V0 + 216u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(4, c.V0 + 216u, c.A0);
                        }
                        // S0 is formed from the slot-48 adjustment before the first call, because
                        // S0 survives that call and A0 does not.
                        c.S0 = (uint)(short)mem.ReadU16(c.V0 + 48u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(16, c.V0 + 48u, c.S0);
                        }
                        c.V0 = mem.ReadU32(c.V0 + 220u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.V0 + 220u, c.V0);
                        }
                        lhs6 = c.A1;
                        rhs6 = c.A0;
                        c.A0 = lhs6 + rhs6;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(4, 5, 4, c.A0, lhs6, rhs6);
                        }
                        lhs7 = c.A1;
                        rhs7 = c.S0;
                        c.S0 = lhs7 + rhs7;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(16, 5, 16, c.S0, lhs7, rhs7);
                        }
                        c.RA = 2148102672u;
                        // Slot 216 runs first. Its result becomes A1, the second argument of the
                        // slot-48 routine, whose first argument is the stored object moved by the
                        // slot-48 adjustment.
                        Dispatcher.Call(c, m, c.V0);
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 16, c.A0);
                        }
                        // The slot-48 routine address is read through S1 only after the call, and
                        // V0 is copied to A1 before V1 is used as the call target.
                        c.V1 = mem.ReadU32(c.S1 + 4u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(3, c.S1 + 4u, c.V1);
                        }
                        c.A1 = c.V0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(5, 2, c.A1);
                        }
                        c.RA = 2148102692u;
                        Dispatcher.Call(c, m, c.V1);
                    }
                }

                // From here this object's own fields steer the flow. A nonzero word at offset 84
                // marks a pending entry, and offset 80 is its countdown.
                L1: ;
                c.V0 = mem.ReadU32(c.S2 + 84u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.S2 + 84u, c.V0);
                }
                // While an entry is pending, no new playback starts. Each call that passes the
                // guard only decrements offset 80 and acts on the call that brings it to zero.
                if (c.V0 != 0u) {
                    c.V0 = mem.ReadU32(c.S2 + 80u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.S2 + 80u, c.V0);
                    }
                    src4 = c.V0;
                    // For example, a count of 96 is stored as 95, and a count of 1 becomes 0 and
                    // takes the else branch. The subtraction does not check for zero, so a stored
                    // 0 becomes 0xFFFFFFFF and is stored as a nonzero count.
                    c.V0 = c.V0 - 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, (short)(-1), c.V0, src4);
                    }
                    if (c.V0 != 0u) {
                        // While still counting, only the new value is stored; nothing else happens
                        // on this call.
                        mem.WriteU32(c.S2 + 80u, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.S2 + 80u, c.V0);
                        }
                    }
                    else {
                        // The zero is written back before any call. The pending pointer at offset
                        // 84 is then read again for the comparisons below.
                        mem.WriteU32(c.S2 + 80u, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.S2 + 80u, c.V0);
                        }
                        c.V1 = mem.ReadU32(c.S2 + 84u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(3, c.S2 + 84u, c.V1);
                        }
                        // When the pending pointer is this object itself, StatusReply is called
                        // with this object in A0, and this branch does nothing more.
                        if (c.V1 == c.S2) {
                            c.A0 = c.S2;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(4, 18, c.A0);
                            }
                            c.RA = 2148102752u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            StatusReply__Q26Speech15DispatchSpeaker(c, m);
                        }
                        else {
                            // Otherwise V0 becomes 1 only when the stored pointer at offset 72 is
                            // non-null and that object's own offset-72 word equals the pending
                            // pointer. A null stored pointer leaves V0 at 0.
                            c.A0 = mem.ReadU32(c.S2 + 72u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(4, c.S2 + 72u, c.A0);
                            }
                            if (c.A0 == 0u) {
                                c.V0 = 0u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Move(2, 0, c.V0);
                                }
                            }
                            else {
                                c.V0 = 0u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Move(2, 0, c.V0);
                                }
                                c.V0 = mem.ReadU32(c.A0 + 72u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(2, c.A0 + 72u, c.V0);
                                }
                                lhs8 = c.V1;
                                rhs8 = c.V0;
                                // XOR followed by an unsigned less-than-1 test checks for
                                // equality. Equal words XOR to 0, and 0 < 1 gives 1; any
                                // difference gives a nonzero XOR and a result of 0.
                                c.V0 = lhs8 ^ rhs8;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Bitwise(2, 3, 2, c.V0, lhs8, rhs8);
                                }
                                src5 = c.V0;
                                c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sltiu(2, 2, (ushort)1, c.V0, src5);
                                }
                            }

                            // On a match, slot 16 is called on the pending object and nothing
                            // more.
                            if (c.V0 != 0u) {
                                c.V0 = mem.ReadU32(c.V1 + 76u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(2, c.V1 + 76u, c.V0);
                                }
                                c.A0 = (uint)(short)mem.ReadU16(c.V0 + 16u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lh(4, c.V0 + 16u, c.A0);
                                }
                                c.V0 = mem.ReadU32(c.V0 + 20u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(2, c.V0 + 20u, c.V0);
                                }
                                lhs9 = c.V1;
                                rhs9 = c.A0;
                                c.A0 = lhs9 + rhs9;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(4, 3, 4, c.A0, lhs9, rhs9);
                                }
                                c.RA = 2148102828u;
                                Dispatcher.Call(c, m, c.V0);
                            }
                            else {
                                // With no match, slot 16 is still called on the pending object.
                                // After that, the offset-908 word of a block reached through GP is
                                // cleared, and slot 112 is called on this object.
                                c.V0 = mem.ReadU32(c.V1 + 76u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(2, c.V1 + 76u, c.V0);
                                }
                                c.A0 = (uint)(short)mem.ReadU16(c.V0 + 16u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lh(4, c.V0 + 16u, c.A0);
                                }
                                c.V0 = mem.ReadU32(c.V0 + 20u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(2, c.V0 + 20u, c.V0);
                                }
                                lhs10 = c.V1;
                                rhs10 = c.A0;
                                c.A0 = lhs10 + rhs10;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(4, 3, 4, c.A0, lhs10, rhs10);
                                }
                                c.RA = 2148102864u;
                                Dispatcher.Call(c, m, c.V0);
                                // This is a GP-relative load: the word at GP+2108 is itself an
                                // address, and offset 908 of the block at that address is cleared.
                                c.V0 = mem.ReadU32(c.GP + 2108u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(2, c.GP + 2108u, c.V0);
                                }
                                mem.WriteU32(c.V0 + 908u, 0u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sw(0, c.V0 + 908u, 0u);
                                }
                                // This object's own table pointer also sits at its offset 76, the
                                // same layout as the stored object, and its slot-112 adjustment is
                                // added to S2.
                                c.V0 = mem.ReadU32(c.S2 + 76u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(2, c.S2 + 76u, c.V0);
                                }
                                c.A0 = (uint)(short)mem.ReadU16(c.V0 + 112u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lh(4, c.V0 + 112u, c.A0);
                                }
                                c.V0 = mem.ReadU32(c.V0 + 116u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(2, c.V0 + 116u, c.V0);
                                }
                                lhs11 = c.S2;
                                rhs11 = c.A0;
                                c.A0 = lhs11 + rhs11;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(4, 18, 4, c.A0, lhs11, rhs11);
                                }
                                c.RA = 2148102904u;
                                Dispatcher.Call(c, m, c.V0);
                            }
                        }
                    }
                }
                else {
                    // With no pending entry, a positive count at offset 80 is decremented, stored,
                    // and the method returns. For example, 3 becomes 2 and the method returns;
                    // only a count of 0 or below lets a new entry start.
                    c.V0 = mem.ReadU32(c.S2 + 80u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.S2 + 80u, c.V0);
                    }
                    if ((int)c.V0 <= 0) {
                        src6 = c.V0;
                        c.V0 = c.V0 - 1u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(2, 2, (short)(-1), c.V0, src6);
                        }
                    }
                    else {
                        src7 = c.V0;
                        c.V0 = c.V0 - 1u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(2, 2, (short)(-1), c.V0, src7);
                        }
                        mem.WriteU32(c.S2 + 80u, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.S2 + 80u, c.V0);
                        }
                        goto L8;
                    }

                    // A new entry needs the stored object's words at offsets 20 and 44 both to be
                    // zero, and V1 becomes 1 only then. If either is nonzero, the method reaches
                    // the epilogue without touching any count.
                    c.A0 = mem.ReadU32(c.S2 + 72u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(4, c.S2 + 72u, c.A0);
                    }
                    c.V0 = mem.ReadU32(c.A0 + 20u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.A0 + 20u, c.V0);
                    }
                    if (c.V0 != 0u) {
                        c.V1 = 0u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(3, 0, c.V1);
                        }
                    }
                    else {
                        c.V1 = 0u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(3, 0, c.V1);
                        }
                        c.V0 = mem.ReadU32(c.A0 + 44u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.A0 + 44u, c.V0);
                        }
                        src8 = c.V0;
                        // An unsigned compare against 1 is true only for 0.
                        c.V1 = (uint)(c.V0 < 1u ? 1 : 0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sltiu(3, 2, (ushort)1, c.V1, src8);
                        }
                    }

                    if (c.V1 != 0u) {
                        // S0 ends as 1 when the stored object's offset-72 pointer is non-null and
                        // slot 216 returns different values for that object and for the stored
                        // object. A null pointer gives S0 = 0.
                        c.V1 = mem.ReadU32(c.A0 + 72u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(3, c.A0 + 72u, c.V1);
                        }
                        if (c.V1 == 0u) {
                            c.S0 = 0u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(16, 0, c.S0);
                            }
                        }
                        else {
                            c.S0 = 0u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(16, 0, c.S0);
                            }
                            // Slot 216 is called first on the object at the stored object's offset
                            // 72, through that object's own table.
                            c.V0 = mem.ReadU32(c.V1 + 76u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(2, c.V1 + 76u, c.V0);
                            }
                            c.A0 = (uint)(short)mem.ReadU16(c.V0 + 216u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(4, c.V0 + 216u, c.A0);
                            }
                            c.V0 = mem.ReadU32(c.V0 + 220u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(2, c.V0 + 220u, c.V0);
                            }
                            lhs12 = c.V1;
                            rhs12 = c.A0;
                            c.A0 = lhs12 + rhs12;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(4, 3, 4, c.A0, lhs12, rhs12);
                            }
                            c.RA = 2148103024u;
                            Dispatcher.Call(c, m, c.V0);
                            // Slot 216 is then called on the stored object itself, with its
                            // routine address in V1 and the adjusted object in A0.
                            c.V1 = mem.ReadU32(c.S2 + 72u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(3, c.S2 + 72u, c.V1);
                            }
                            c.A1 = mem.ReadU32(c.V1 + 76u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(5, c.V1 + 76u, c.A1);
                            }
                            c.A0 = (uint)(short)mem.ReadU16(c.A1 + 216u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(4, c.A1 + 216u, c.A0);
                            }
                            lhs13 = c.V1;
                            rhs13 = c.A0;
                            c.A0 = lhs13 + rhs13;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(4, 3, 4, c.A0, lhs13, rhs13);
                            }
                            c.V1 = mem.ReadU32(c.A1 + 220u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(3, c.A1 + 220u, c.V1);
                            }
                            // The first result is kept in S0, because the second call returns its
                            // result in V0.
                            c.S0 = c.V0;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(16, 2, c.S0);
                            }
                            c.RA = 2148103068u;
                            Dispatcher.Call(c, m, c.V1);
                            lhs14 = c.S0;
                            rhs14 = c.V0;
                            // XOR followed by 0 < x unsigned tests for inequality: equal results
                            // give 0, and any difference gives 1.
                            c.S0 = lhs14 ^ rhs14;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Bitwise(16, 16, 2, c.S0, lhs14, rhs14);
                            }
                            lhs15 = 0u;
                            rhs15 = c.S0;
                            c.S0 = (uint)(lhs15 < rhs15 ? 1 : 0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sltu(16, 0, 16, c.S0, lhs15, rhs15);
                            }
                        }

                        // When the results differ, Promote receives the object at the stored
                        // object's offset 72 in A0.
                        if (c.S0 != 0u) {
                            c.V0 = mem.ReadU32(c.S2 + 72u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(2, c.S2 + 72u, c.V0);
                            }
                            c.A0 = mem.ReadU32(c.V0 + 72u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(4, c.V0 + 72u, c.A0);
                            }
                            c.RA = 2148103104u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            Promote__Q26Speech7Speaker(c, m);
                        }

                        // The low two bits of the count at offset 88 select one of four paths. A
                        // count of 6 gives mode 2, and a count of 7 gives mode 3.
                        c.V0 = mem.ReadU32(c.S2 + 88u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.S2 + 88u, c.V0);
                        }
                        src9 = c.V0;
                        c.V1 = c.V0 & 3u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Andi(3, 2, (ushort)3, c.V1, src9);
                        }
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        // Mode 1 sets V0 and then skips to L5, which writes code 1.
                        if (c.V1 == c.V0) {
                            src10 = c.V1;
                            c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Slti(2, 3, (short)2, c.V0, src10);
                            }
                        }
                        else {
                            src11 = c.V1;
                            c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Slti(2, 3, (short)2, c.V0, src11);
                            }
                            // Modes 2 and 3 arrive here and load V0 = 2 and then 3 for the
                            // comparisons. Mode 2 continues below the comparisons, and mode 3 goes
                            // to L3.
                            if (c.V0 == 0u) {
                                c.V0 = 2u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(2, c.V0);
                                }
                            }
                            else {
                                // Mode 0 arrives here and goes to L2, which writes code 38.
                                c.V0 = 2u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                if (c.V1 != 0u) {
                                    goto L7;
                                }

                                goto L2;
                            }

                            if (c.V1 == c.V0) {
                                c.V0 = 3u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(2, c.V0);
                                }
                            }
                            else {
                                c.V0 = 3u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                if (c.V1 != c.V0) {
                                    goto L7;
                                }

                                goto L3;
                            }

                            // Mode 2: S0 starts at 0. It becomes 1 only when the slot-192 value is
                            // at most 2621439 and CalcMph returns 51 or more for both the slot-200
                            // result and the slot-216 result.
                            c.V1 = mem.ReadU32(c.S2 + 72u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(3, c.S2 + 72u, c.V1);
                            }
                            c.V0 = mem.ReadU32(c.V1 + 76u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(2, c.V1 + 76u, c.V0);
                            }
                            c.S0 = 0u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(16, 0, c.S0);
                            }
                            c.A0 = (uint)(short)mem.ReadU16(c.V0 + 192u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(4, c.V0 + 192u, c.A0);
                            }
                            c.V0 = mem.ReadU32(c.V0 + 196u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(2, c.V0 + 196u, c.V0);
                            }
                            lhs16 = c.V1;
                            rhs16 = c.A0;
                            c.A0 = lhs16 + rhs16;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(4, 3, 4, c.A0, lhs16, rhs16);
                            }
                            c.RA = 2148103212u;
                            Dispatcher.Call(c, m, c.V0);
                            // Lui gives 2555904 and the Ori adds 65535, so the limit is 2621439. A
                            // larger slot-192 value leaves S0 at 0.
                            c.V1 = 2555904u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lui(3, c.V1);
                            }
                            src12 = c.V1;
                            c.V1 = c.V1 | 65535u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Ori(3, 3, (ushort)65535, c.V1, src12);
                            }
                            lhs17 = c.V1;
                            rhs17 = c.V0;
                            c.V1 = (uint)((int)lhs17 < (int)rhs17 ? 1 : 0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Slt(3, 3, 2, c.V1, lhs17, rhs17);
                            }
                            if (c.V1 == 0u) {
                                c.V1 = mem.ReadU32(c.S2 + 72u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(3, c.S2 + 72u, c.V1);
                                }
                                c.V0 = mem.ReadU32(c.V1 + 76u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(2, c.V1 + 76u, c.V0);
                                }
                                // The slot-200 result on the stored object feeds the first CalcMph
                                // call.
                                c.A0 = (uint)(short)mem.ReadU16(c.V0 + 200u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lh(4, c.V0 + 200u, c.A0);
                                }
                                c.V0 = mem.ReadU32(c.V0 + 204u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(2, c.V0 + 204u, c.V0);
                                }
                                lhs18 = c.V1;
                                rhs18 = c.A0;
                                c.A0 = lhs18 + rhs18;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(4, 3, 4, c.A0, lhs18, rhs18);
                                }
                                c.RA = 2148103268u;
                                Dispatcher.Call(c, m, c.V0);
                                // CalcMph takes this object in A0 and the table result in A1, and
                                // its result comes back in V0.
                                c.A0 = c.S2;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Move(4, 18, c.A0);
                                }
                                c.A1 = c.V0;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Move(5, 2, c.A1);
                                }
                                c.RA = 2148103280u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(31, c.RA);
                                }
                                CalcMph__Q26Speech7SpeakerP8Car_tObj(c, m);
                                src13 = c.V0;
                                // A result of 50 gives 1 and ends the check with S0 = 0; a result
                                // of 51 gives 0 and leads to the second check.
                                c.V0 = (uint)((int)c.V0 < 51 ? 1 : 0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Slti(2, 2, (short)51, c.V0, src13);
                                }
                                if (c.V0 == 0u) {
                                    c.V1 = mem.ReadU32(c.S2 + 72u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(3, c.S2 + 72u, c.V1);
                                    }
                                    c.V0 = mem.ReadU32(c.V1 + 76u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(2, c.V1 + 76u, c.V0);
                                    }
                                    // The slot-216 result on the stored object feeds the second
                                    // CalcMph call.
                                    c.A0 = (uint)(short)mem.ReadU16(c.V0 + 216u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lh(4, c.V0 + 216u, c.A0);
                                    }
                                    c.V0 = mem.ReadU32(c.V0 + 220u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(2, c.V0 + 220u, c.V0);
                                    }
                                    lhs19 = c.V1;
                                    rhs19 = c.A0;
                                    c.A0 = lhs19 + rhs19;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Add(4, 3, 4, c.A0, lhs19, rhs19);
                                    }
                                    c.RA = 2148103328u;
                                    Dispatcher.Call(c, m, c.V0);
                                    c.A0 = c.S2;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Move(4, 18, c.A0);
                                    }
                                    c.A1 = c.V0;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Move(5, 2, c.A1);
                                    }
                                    c.RA = 2148103340u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Const(31, c.RA);
                                    }
                                    CalcMph__Q26Speech7SpeakerP8Car_tObj(c, m);
                                    src14 = c.V0;
                                    c.V0 = (uint)((int)c.V0 < 51 ? 1 : 0);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Slti(2, 2, (short)51, c.V0, src14);
                                    }
                                    src15 = c.V0;
                                    // XOR with 1 flips the flag, so S0 is 1 when the second result
                                    // is 51 or more, for example 60, and 0 for a result such as
                                    // 49.
                                    c.S0 = c.V0 ^ 1u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Ori(16, 2, (ushort)1, c.S0, src15);
                                    }
                                }
                            }

                            // With S0 = 0, control falls into L2 and writes code 38, as mode 0
                            // does. With S0 = 1, code 8 goes to the stored object's offset 40 and
                            // control goes to L7.
                            if (c.S0 == 0u) {
                                c.V0 = 8u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(2, c.V0);
                                }
                            }
                            else {
                                c.V0 = 8u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                c.V1 = mem.ReadU32(c.S2 + 72u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(3, c.S2 + 72u, c.V1);
                                }
                                mem.WriteU32(c.V1 + 40u, c.V0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sw(2, c.V1 + 40u, c.V0);
                                }
                                goto L7;
                            }

                            // L2 sets code 38 for the stored object's offset 40; L6 performs the
                            // write.
                            L2: ;
                            c.V1 = mem.ReadU32(c.S2 + 72u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(3, c.S2 + 72u, c.V1);
                            }
                            c.V0 = 38u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, c.V0);
                            }
                            goto L6;
                            // Mode 3: slot 160 is called on the stored object. A nonzero result
                            // together with an offset-88 count of exactly 7 clears offset 40 and
                            // calls slot 16 through L4. Every other case goes on to the threshold
                            // test further down.
                            L3: ;
                            c.V1 = mem.ReadU32(c.S2 + 72u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(3, c.S2 + 72u, c.V1);
                            }
                            c.V0 = mem.ReadU32(c.V1 + 76u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(2, c.V1 + 76u, c.V0);
                            }
                            c.A0 = (uint)(short)mem.ReadU16(c.V0 + 160u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(4, c.V0 + 160u, c.A0);
                            }
                            c.V0 = mem.ReadU32(c.V0 + 164u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(2, c.V0 + 164u, c.V0);
                            }
                            lhs20 = c.V1;
                            rhs20 = c.A0;
                            c.A0 = lhs20 + rhs20;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(4, 3, 4, c.A0, lhs20, rhs20);
                            }
                            c.RA = 2148103416u;
                            Dispatcher.Call(c, m, c.V0);
                            if (c.V0 == 0u) {
                                c.V0 = 7u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(2, c.V0);
                                }
                            }
                            else {
                                c.V0 = 7u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                c.V1 = mem.ReadU32(c.S2 + 88u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(3, c.S2 + 88u, c.V1);
                                }
                                // This comparison uses the whole offset-88 word, not its low two
                                // bits, so a count of 11, which is also mode 3, does not match 7.
                                if (c.V1 == c.V0) {
                                    c.V0 = mem.ReadU32(c.S2 + 72u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(2, c.S2 + 72u, c.V0);
                                    }
                                    // Code 0 clears offset 40 before slot 16 is loaded. L4 then
                                    // calls it, increments offset 88 and returns, without starting
                                    // playback.
                                    mem.WriteU32(c.V0 + 40u, 0u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sw(0, c.V0 + 40u, 0u);
                                    }
                                    c.V1 = mem.ReadU32(c.S2 + 72u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(3, c.S2 + 72u, c.V1);
                                    }
                                    c.V0 = mem.ReadU32(c.V1 + 76u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(2, c.V1 + 76u, c.V0);
                                    }
                                    c.A0 = (uint)(short)mem.ReadU16(c.V0 + 16u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lh(4, c.V0 + 16u, c.A0);
                                    }
                                    c.V0 = mem.ReadU32(c.V0 + 20u);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(2, c.V0 + 20u, c.V0);
                                    }
                                    goto L4;
                                }
                            }

                            // Slot 192 is used again. A value above 1310719 (1245184 plus the
                            // Ori's 65535) goes to L5 and code 1; a value at or below it loads
                            // slot 120 for L4.
                            c.V1 = mem.ReadU32(c.S2 + 72u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(3, c.S2 + 72u, c.V1);
                            }
                            c.V0 = mem.ReadU32(c.V1 + 76u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(2, c.V1 + 76u, c.V0);
                            }
                            c.A0 = (uint)(short)mem.ReadU16(c.V0 + 192u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(4, c.V0 + 192u, c.A0);
                            }
                            c.V0 = mem.ReadU32(c.V0 + 196u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(2, c.V0 + 196u, c.V0);
                            }
                            lhs21 = c.V1;
                            rhs21 = c.A0;
                            c.A0 = lhs21 + rhs21;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(4, 3, 4, c.A0, lhs21, rhs21);
                            }
                            c.RA = 2148103520u;
                            Dispatcher.Call(c, m, c.V0);
                            c.V1 = 1245184u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lui(3, c.V1);
                            }
                            src16 = c.V1;
                            c.V1 = c.V1 | 65535u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Ori(3, 3, (ushort)65535, c.V1, src16);
                            }
                            lhs22 = c.V1;
                            rhs22 = c.V0;
                            c.V1 = (uint)((int)lhs22 < (int)rhs22 ? 1 : 0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Slt(3, 3, 2, c.V1, lhs22, rhs22);
                            }
                            if (c.V1 != 0u) {
                                goto L5;
                            }

                            c.V1 = mem.ReadU32(c.S2 + 72u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(3, c.S2 + 72u, c.V1);
                            }
                            c.V0 = mem.ReadU32(c.V1 + 76u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(2, c.V1 + 76u, c.V0);
                            }
                            // Slot 120 on the stored object is loaded here and run at L4.
                            c.A0 = (uint)(short)mem.ReadU16(c.V0 + 120u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(4, c.V0 + 120u, c.A0);
                            }
                            c.V0 = mem.ReadU32(c.V0 + 124u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(2, c.V0 + 124u, c.V0);
                            }
                            // This call is shared by the slot-16 and slot-120 cases, and both
                            // leave with offset 88 one higher. For example, 7 becomes 8, and 8 has
                            // low bits 0, which selects mode 0 the next time the mode is chosen.
                            L4: ;
                            lhs23 = c.V1;
                            rhs23 = c.A0;
                            c.A0 = lhs23 + rhs23;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(4, 3, 4, c.A0, lhs23, rhs23);
                            }
                            c.RA = 2148103576u;
                            Dispatcher.Call(c, m, c.V0);
                            // Offset 88 is read from memory again after the call, so the increment
                            // applies to its current value.
                            c.V0 = mem.ReadU32(c.S2 + 88u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(2, c.S2 + 88u, c.V0);
                            }
                            src17 = c.V0;
                            c.V0 = c.V0 + 1u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(2, 2, (short)1, c.V0, src17);
                            }
                            mem.WriteU32(c.S2 + 88u, c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(2, c.S2 + 88u, c.V0);
                            }
                            goto L8;
                        }

                        // L5 sets code 1. Mode 1 uses it, and so does mode 3 when the slot-192
                        // value exceeds 1310719.
                        L5: ;
                        c.V1 = mem.ReadU32(c.S2 + 72u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(3, c.S2 + 72u, c.V1);
                        }
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        // The chosen code is written to the stored object's offset 40, which
                        // func_80093CE0 later receives by address.
                        L6: ;
                        mem.WriteU32(c.V1 + 40u, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.V1 + 40u, c.V0);
                        }
                        // Playback setup starts by clearing the offset-908 word in the block
                        // reached through GP. Two table calls then produce a base and an index for
                        // a word lookup.
                        L7: ;
                        c.V0 = mem.ReadU32(c.GP + 2108u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.GP + 2108u, c.V0);
                        }
                        mem.WriteU32(c.V0 + 908u, 0u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(0, c.V0 + 908u, 0u);
                        }
                        c.V0 = mem.ReadU32(c.S2 + 76u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.S2 + 76u, c.V0);
                        }
                        // Slot 240 of this object's own table is used with its adjustment applied
                        // to S2. The resulting base is kept in S0 across the next call.
                        c.A0 = (uint)(short)mem.ReadU16(c.V0 + 240u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(4, c.V0 + 240u, c.A0);
                        }
                        c.V0 = mem.ReadU32(c.V0 + 244u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.V0 + 244u, c.V0);
                        }
                        lhs24 = c.S2;
                        rhs24 = c.A0;
                        c.A0 = lhs24 + rhs24;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(4, 18, 4, c.A0, lhs24, rhs24);
                        }
                        c.RA = 2148103648u;
                        Dispatcher.Call(c, m, c.V0);
                        // Slot 136 on the stored object returns an index. The routine address is
                        // held in V1 and the adjusted object in A0.
                        c.V1 = mem.ReadU32(c.S2 + 72u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(3, c.S2 + 72u, c.V1);
                        }
                        c.A1 = mem.ReadU32(c.V1 + 76u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(5, c.V1 + 76u, c.A1);
                        }
                        c.A0 = (uint)(short)mem.ReadU16(c.A1 + 136u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(4, c.A1 + 136u, c.A0);
                        }
                        lhs25 = c.V1;
                        rhs25 = c.A0;
                        c.A0 = lhs25 + rhs25;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(4, 3, 4, c.A0, lhs25, rhs25);
                        }
                        c.V1 = mem.ReadU32(c.A1 + 140u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(3, c.A1 + 140u, c.V1);
                        }
                        c.S0 = c.V0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(16, 2, c.S0);
                        }
                        c.RA = 2148103692u;
                        Dispatcher.Call(c, m, c.V1);
                        src18 = c.V0;
                        // The index is multiplied by 4 and added to the base, and the word 8 bytes
                        // beyond that is read. With base 0x2000 and index 3, the word comes from
                        // 0x2014.
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sll(2, 2, 2, c.V0, src18);
                        }
                        lhs26 = c.S0;
                        rhs26 = c.V0;
                        c.S0 = lhs26 + rhs26;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(16, 16, 2, c.S0, lhs26, rhs26);
                        }
                        c.A0 = mem.ReadU32(c.S0 + 8u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(4, c.S0 + 8u, c.A0);
                        }
                        // Arguments for SPCHNFS_D_C_INTRO_CALL: A0 is the looked-up word, A1 is
                        // the word at this object's offset 56, and A2 is this object's address
                        // plus 24. The looked-up word is also stored at offset 60 before the call.
                        c.A1 = mem.ReadU32(c.S2 + 56u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(5, c.S2 + 56u, c.A1);
                        }
                        src19 = c.S2;
                        c.A2 = c.S2 + 24u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(6, 18, (short)24, c.A2, src19);
                        }
                        mem.WriteU32(c.S2 + 60u, c.A0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(4, c.S2 + 60u, c.A0);
                        }
                        c.RA = 2148103720u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        SPCHNFS_D_C_INTRO_CALL(c, m);
                        c.RA = 2148103728u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        // SPCH_PlaySpeech runs with the argument registers as
                        // SPCHNFS_D_C_INTRO_CALL left them; nothing is set here.
                        SPCH_PlaySpeech(c, m);
                        c.A0 = mem.ReadU32(c.S2 + 72u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(4, c.S2 + 72u, c.A0);
                        }
                        src20 = c.A0;
                        // func_80093CE0 receives the address of the stored object's offset 40,
                        // where the code was written. A second SPCH_PlaySpeech call follows it.
                        c.A0 = c.A0 + 40u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(4, 4, (short)40, c.A0, src20);
                        }
                        c.RA = 2148103740u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        func_80093CE0(c, m);
                        c.RA = 2148103748u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        SPCH_PlaySpeech(c, m);
                        c.A0 = mem.ReadU32(c.S2 + 72u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(4, c.S2 + 72u, c.A0);
                        }
                        // After playback, offset 80 becomes 96, offset 84 takes the stored object
                        // pointer, and offset 88 goes up by one. The 96th later call that passes
                        // the guard then brings the count to zero. For example, a count of 2 at
                        // offset 88 becomes 3, which selects mode 3 when a mode is next chosen.
                        c.V1 = mem.ReadU32(c.S2 + 88u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(3, c.S2 + 88u, c.V1);
                        }
                        c.V0 = 96u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        mem.WriteU32(c.S2 + 80u, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.S2 + 80u, c.V0);
                        }
                        src21 = c.V1;
                        c.V1 = c.V1 + 1u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(3, 3, (short)1, c.V1, src21);
                        }
                        // The pointer written to offset 84 is read after both playback calls, so
                        // if those calls change offset 72, the new value is the one recorded.
                        mem.WriteU32(c.S2 + 84u, c.A0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(4, c.S2 + 84u, c.A0);
                        }
                        mem.WriteU32(c.S2 + 88u, c.V1);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(3, c.S2 + 88u, c.V1);
                        }
                    }
                }
            }

            // Every path ends here: RA and S0 to S2 are read back from the frame, and SP rises by
            // 32, undoing the prologue.
            L8: ;
            c.RA = mem.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 28u, c.RA);
            }
            c.S2 = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            }
            c.S1 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            }
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            }
            // frameSp records SP before the release, for the tracker.
            uint frameSp = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)32, c.SP, frameSp);
            }
        }
    }
}
