/*
 * Walks a list of request entries and, for each of four slots per entry whose flag nibble is not
 * 15, looks up a rule, unpacks a sample and calls a guest function whose address is held in a
 * global word. iSPCH_ConstantRuleSet_Orig gets the entry count from func_801010DC and each entry
 * base from iSPCH_GetOffset8, then per slot calls iSPCH_GetRuleID and iSPCH_UnPackSample before
 * the indirect call through Dispatcher. Registers in CpuContext and guest memory in PSMemory carry
 * all state between these calls, and each register step is mirrored into the PGXP tracker when
 * CpuTracking is on. iSPCH_MakeSampleRequests lets a hook in slot 2332 replace
 * iSPCH_MakeSampleRequests_Orig.
 */
using System;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
public static partial class nfs4_nfs4 {
    /// <summary>
    /// Uses the first argument (kept in S6) for the rule lookup and the second (kept in S7) for the
    /// entry count and entry lookups, and returns nothing in V0 that callers can rely on.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void iSPCH_ConstantRuleSet_Orig(CpuContext c, IMemory m) {
            // The cast gives typed reads and writes; any IMemory that is not a PSMemory throws
            // InvalidCastException here.
            PSMemory b = (PSMemory)m;
        // V0 is built as an upper address, and the word at that base minus 31860 is then loaded;
        // this same word is the indirect call target in the slot loop, and when it is zero the
        // method only saves and restores registers.
        c.V0 = 2148794368u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        c.V0 = b.ReadU32(c.V0 - 31860u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.V0 - 31860u, c.V0);
        }
        uint sp;
        sp = c.SP;
        // Reserves a 72-byte frame: offsets 32 to 68 hold the saved registers, and offsets 16 to
        // 31 are scratch space used by the slot loop.
        c.SP = c.SP - 72u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (-72), c.SP, sp);
        }
        b.WriteU32(c.SP + 56u, c.S6);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(22, c.SP + 56u, c.S6);
        }
        // S6 and S7 keep the two incoming arguments across the calls below, because A0 and A1 are
        // overwritten for each callee.
        c.S6 = c.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(22, 4, c.S6);
        }
        b.WriteU32(c.SP + 60u, c.S7);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(23, c.SP + 60u, c.S7);
        }
        c.S7 = c.A1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(23, 5, c.S7);
        }
        b.WriteU32(c.SP + 68u, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 68u, c.RA);
        }
        b.WriteU32(c.SP + 64u, c.FP);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(30, c.SP + 64u, c.FP);
        }
        b.WriteU32(c.SP + 52u, c.S5);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(21, c.SP + 52u, c.S5);
        }
        b.WriteU32(c.SP + 48u, c.S4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(20, c.SP + 48u, c.S4);
        }
        b.WriteU32(c.SP + 44u, c.S3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(19, c.SP + 44u, c.S3);
        }
        b.WriteU32(c.SP + 40u, c.S2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(18, c.SP + 40u, c.S2);
        }
        b.WriteU32(c.SP + 36u, c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.SP + 36u, c.S1);
        }
        uint fpHigh;
        uint s2High;
        uint requestBase;
        uint entryBase;
        uint slotIndex;
        uint packedFlags;
        uint stackBase;
        uint ruleIndex;
        uint ruleOffset;
        uint ruleTable;
        uint sampleIndex;
        uint sampleTable;
        uint frameBase;
        uint frameSlot;
        uint shiftAmount;
        uint shiftBase;
        uint prevSlot;
        uint nextSlot;
        uint loopEntryBase;
        uint loopSlotIndex;
        uint exitEntryBase;
        uint exitSlotIndex;
        uint prevRequest;
        uint nextRequest;
        uint requestCount;
        uint prevCursor;
        uint finalCursor;
        // Both branches save S0, because the epilogue restores it whether or not any work was
        // done.
        if (c.V0 == 0u) {
            b.WriteU32(c.SP + 32u, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 32u, c.S0);
            }
        } else {
            b.WriteU32(c.SP + 32u, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 32u, c.S0);
            }
            // func_801010DC receives the second argument, and its V0 result becomes S5, the number
            // of entries to walk.
            c.A0 = c.S7;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 23, c.A0);
            }
            // RA is loaded with a fixed guest return address before each direct call, so the
            // callee sees the link value its own save and restore logic expects.
            c.RA = 2148539824u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            func_801010DC(c, m);
            c.S5 = c.V0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(21, 2, c.S5);
            }
            // The count is tested as signed, so zero or a negative result such as 0xFFFFFFFF (read
            // as -1) walks no entries.
            if ((int)c.S5 <= 0) {
                c.S3 = 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(19, 0, c.S3);
                }
            } else {
                c.S3 = 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(19, 0, c.S3);
                }
                // FP and S2 come from the same upper base: FP is the start of a byte table indexed
                // by a signed halfword, and S2 is a cursor into 12-byte records that advances once
                // per entry.
                c.V0 = 2148859904u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                fpHigh = c.V0;
                c.FP = c.V0 - 26696u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(30, 2, (-26696), c.FP, fpHigh);
                }
                c.V0 = 2148859904u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                s2High = c.V0;
                c.S2 = c.V0 - 26592u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(18, 2, (-26592), c.S2, s2High);
                }
                // Outer loop: S3 is the entry index, starting at 0 and running while S3 is less
                // than S5.
                while (true) {
                    // Polling on every pass gives pending interrupts a chance to be serviced
                    // during long walks.
                    Interrupts.Poll(c, m);
                    c.A0 = c.S7;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(4, 23, c.A0);
                    }
                    requestBase = c.S7;
                    c.A1 = c.S7 + 4u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(5, 23, (short)4, c.A1, requestBase);
                    }
                    c.A2 = c.S3;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(6, 19, c.A2);
                    }
                    c.RA = 2148539868u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    // iSPCH_GetOffset8 gets the second argument, that argument plus 4, and the
                    // entry index; its result in S4 is the base used for all four slots.
                    iSPCH_GetOffset8(c, m);
                    c.S4 = c.V0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(20, 2, c.S4);
                    }
                    c.S1 = 0u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(17, 0, c.S1);
                    }
                    entryBase = c.S4;
                    slotIndex = c.S1;
                    c.V0 = entryBase + slotIndex;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 20, 17, c.V0, entryBase, slotIndex);
                    }
                    // Inner loop over slots S1 from 0 to 3, where the slot's flag byte is at S4 +
                    // 4 + S1.
                    while (true) {
                        Interrupts.Poll(c, m);
                        // Byte loads carry no PGXP precision, so the tracker entry for the
                        // register is invalidated instead of propagated.
                        c.V0 = b.ReadU8(c.V0 + 4u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Invalidate(2);
                        }
                        packedFlags = c.V0;
                        // Only the high nibble is tested: a byte of 0xF3 gives 15 and the slot is
                        // skipped, while 0x3F gives 3 and the slot is processed.
                        c.A1 = c.V0 >> 4;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Srl(5, 2, 4, c.A1, packedFlags);
                        }
                        c.V0 = 15u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        if (c.A1 != c.V0) {
                            c.A0 = c.S6;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(4, 22, c.A0);
                            }
                            c.RA = 2148539912u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            // iSPCH_GetRuleID takes the first argument; its V0 result is kept in
                            // S0 until after iSPCH_UnPackSample, whose own V0 result replaces it.
                            iSPCH_GetRuleID(c, m);
                            stackBase = c.SP;
                            // A2 points at stack offset 16, a scratch area that iSPCH_UnPackSample
                            // receives as its third argument.
                            c.A2 = c.SP + 16u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(6, 29, (short)16, c.A2, stackBase);
                            }
                            c.A0 = 2148794368u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lui(4, c.A0);
                            }
                            // The record at S2 supplies two signed halfwords: the one at offset 0
                            // indexes a word table whose base is read from the global at minus
                            // 31836, and the one at offset 8 indexes the byte table at FP. For
                            // example, a first halfword of 3 selects the word at table base plus
                            // 12.
                            c.V1 = (uint)(short)b.ReadU16(c.S2);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(3, c.S2, c.V1);
                            }
                            c.A0 = b.ReadU32(c.A0 - 31836u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(4, c.A0 - 31836u, c.A0);
                            }
                            c.A1 = (uint)(short)b.ReadU16(c.S2 + 8u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(5, c.S2 + 8u, c.A1);
                            }
                            ruleIndex = c.V1;
                            c.V1 = c.V1 << 2;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(3, 3, 2, c.V1, ruleIndex);
                            }
                            ruleOffset = c.V1;
                            ruleTable = c.A0;
                            c.V1 = ruleOffset + ruleTable;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(3, 3, 4, c.V1, ruleOffset, ruleTable);
                            }
                            sampleIndex = c.A1;
                            sampleTable = c.FP;
                            c.A1 = sampleIndex + sampleTable;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(5, 5, 30, c.A1, sampleIndex, sampleTable);
                            }
                            c.A0 = b.ReadU32(c.V1);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(4, c.V1, c.A0);
                            }
                            c.A1 = b.ReadU8(c.A1);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Invalidate(5);
                            }
                            c.S0 = c.V0;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(16, 2, c.S0);
                            }
                            c.RA = 2148539960u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            // A zero result from iSPCH_UnPackSample skips the indirect call for
                            // this slot; both branches load A1 with the saved rule ID.
                            iSPCH_UnPackSample(c, m);
                            if (c.V0 == 0u) {
                                c.A1 = c.S0;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Move(5, 16, c.A1);
                                }
                            } else {
                                c.A1 = c.S0;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Move(5, 16, c.A1);
                                }
                                frameBase = c.SP;
                                frameSlot = c.S1;
                                c.V1 = frameBase + frameSlot;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(3, 29, 17, c.V1, frameBase, frameSlot);
                                }
                                c.A3 = 1u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(7, c.A3);
                                }
                                c.V0 = 2148794368u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lui(2, c.V0);
                                }
                                // A0 is the first halfword of the first argument, read
                                // zero-extended, unlike the signed halfwords read from the record.
                                c.A0 = b.ReadU16(c.S6);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lh(4, c.S6, c.A0);
                                }
                                // The byte at stack offset 28 plus the slot index lies inside the
                                // scratch area passed to iSPCH_UnPackSample and supplies a shift
                                // amount. Only its low 5 bits are used, so a value of 5 turns A3's
                                // 1 into a mask of 32 in A2.
                                c.A2 = b.ReadU8(c.V1 + 28u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Invalidate(6);
                                }
                                // The target word is read again rather than reused from entry,
                                // because the calls above run between the two reads.
                                c.V0 = b.ReadU32(c.V0 - 31860u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(2, c.V0 - 31860u, c.V0);
                                }
                                shiftAmount = c.A2;
                                shiftBase = c.A3;
                                c.A2 = shiftBase << ((int)(shiftAmount & 31));
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sll(6, 7, (int)(shiftAmount & 31), c.A2, shiftBase);
                                }
                                c.RA = 2148540004u;
                                // Dispatcher.Call runs the guest code at the address in V0, with
                                // A0 holding the halfword, A1 the rule ID, A2 the bit mask and A3
                                // the value 1.
                                Dispatcher.Call(c, m, c.V0);
                            }
                        }
                        prevSlot = c.S1;
                        c.S1 = c.S1 + 1u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(17, 17, (short)1, c.S1, prevSlot);
                        }
                        nextSlot = c.S1;
                        // The slot loop ends once S1 reaches 4, so four flag bytes per entry are
                        // visited, at S4 + 4 through S4 + 7.
                        c.V0 = (uint)((int)c.S1 < 4 ? 1 : 0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Slti(2, 17, (short)4, c.V0, nextSlot);
                        }
                        if (c.V0 == 0u) {
                            break;
                        }
                        loopEntryBase = c.S4;
                        loopSlotIndex = c.S1;
                        c.V0 = loopEntryBase + loopSlotIndex;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(2, 20, 17, c.V0, loopEntryBase, loopSlotIndex);
                        }
                    }
                    exitEntryBase = c.S4;
                    exitSlotIndex = c.S1;
                    c.V0 = exitEntryBase + exitSlotIndex;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 20, 17, c.V0, exitEntryBase, exitSlotIndex);
                    }
                    prevRequest = c.S3;
                    c.S3 = c.S3 + 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(19, 19, (short)1, c.S3, prevRequest);
                    }
                    nextRequest = c.S3;
                    requestCount = c.S5;
                    // Signed compare: with S5 = 3, entries 0, 1 and 2 are visited, and the loop
                    // exits when S3 becomes 3.
                    c.V0 = (uint)((int)nextRequest < (int)requestCount ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slt(2, 19, 21, c.V0, nextRequest, requestCount);
                    }
                    if (c.V0 == 0u) {
                        break;
                    }
                    prevCursor = c.S2;
                    // Moves the cursor on by one 12-byte record before the next entry, so entry n
                    // reads record n.
                    c.S2 = c.S2 + 12u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(18, 18, (short)12, c.S2, prevCursor);
                    }
                }
                finalCursor = c.S2;
                c.S2 = c.S2 + 12u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(18, 18, (short)12, c.S2, finalCursor);
                }
            }
        }
        // The epilogue restores every saved register from the same offsets the prologue used and
        // releases the 72-byte frame, so callers get S0 to S7, FP and RA back unchanged.
        c.RA = b.ReadU32(c.SP + 68u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 68u, c.RA);
        }
        c.FP = b.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(30, c.SP + 64u, c.FP);
        }
        c.S7 = b.ReadU32(c.SP + 60u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(23, c.SP + 60u, c.S7);
        }
        c.S6 = b.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(22, c.SP + 56u, c.S6);
        }
        c.S5 = b.ReadU32(c.SP + 52u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(21, c.SP + 52u, c.S5);
        }
        c.S4 = b.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(20, c.SP + 48u, c.S4);
        }
        c.S3 = b.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(19, c.SP + 44u, c.S3);
        }
        c.S2 = b.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(18, c.SP + 40u, c.S2);
        }
        c.S1 = b.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 36u, c.S1);
        }
        c.S0 = b.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 32u, c.S0);
        }
        uint restoreSp;
        restoreSp = c.SP;
        c.SP = c.SP + 72u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 72, c.SP, restoreSp);
        }
    }

    /// <summary>
    /// If slot 2332 of __HookSlots holds a delegate, that delegate runs instead of
    /// iSPCH_MakeSampleRequests_Orig, which is then not called; otherwise the call passes straight
    /// through with the same context and memory.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(2332)]
    public static void iSPCH_MakeSampleRequests(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory> __hook = __HookSlots[2332];
        if (__hook != null) {
            __hook(c, m);
            return;
        }
        iSPCH_MakeSampleRequests_Orig(c, m);
    }
}
}
