/*
 * Runs a memory-card session for one slot on the CpuContext register set. It builds a string on
 * the stack with sprintf, passes it to loadshapeadr and sets up a file record at SP+5632. It then
 * polls MCRD_handlecardevents once per frame and acts on each event code through two tables of
 * code addresses. The first event loop reads the file into the buffer at SP+16, checks it with
 * VerifySuccessfulRead and a compare against a per-slot global word. On a match it fills the
 * buffer with SavePinkSlipsCars and ChecksumData, and a second loop writes it with MCRD_savefile.
 * Each path leaves a result code in S2, which is returned in V0 after a final wait for event 22
 * and cleanup.
 */
namespace Recompiled {
    using RecompOne.Runtime;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Pgxp;
    using RecompOne.Runtime.Dispatch;

    public static partial class nfs4_front {
        /// <summary>
        /// A0 carries the slot argument, and only its low 16 bits are used, sign-extended. A1
        /// carries a second value whose low half is kept at SP+5680 for SavePinkSlipsCars. Register
        /// S2 is the result code, handed back in V0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80035580_Orig(CpuContext c, IMemory m)
        {
            // The cast gives direct ReadU32/WriteU16 access. If m is not a PSMemory instance, the
            // cast throws InvalidCastException before any register changes.
            PSMemory raw_m = (PSMemory)m;
            uint prev;
            // Frame layout used below: SP+16 is the card data buffer, SP+1128 is passed into
            // SavePinkSlipsCars, SP+5568 is the sprintf buffer and SP+5632 is the file record.
            // Halfwords sit at 5680 and 5688, the slot table pointer at 5696, and the saved
            // registers at 5704..5740.
            c.SP = c.SP - 5744;
            // Each guarded PgxpCpu call records the register operation just done (register
            // numbers, new value, old value from prev) only when Pgxp.CpuTracking is on. The
            // arithmetic itself never depends on it.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, -5744, c.SP, c.SP + 5744);
            }
            // Callee-saved registers S0..S7, FP and RA are stored at the top of the frame and
            // reloaded in the epilogue. Paths that end through Dispatcher.Call return before that
            // reload.
            raw_m.WriteU32(c.SP + 5704, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 5704, c.S0);
            }
            // Both S0 and S7 take the incoming A0. S0 is reshaped after func_80034520, and S7
            // keeps the raw value for the second sign extension further down.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(16, 4, c.S0);
            }
            raw_m.WriteU32(c.SP + 5732, c.S7);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(23, c.SP + 5732, c.S7);
            }
            c.S7 = c.S0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(23, 16, c.S7);
            }
            raw_m.WriteU32(c.SP + 5740, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 5740, c.RA);
            }
            raw_m.WriteU32(c.SP + 5736, c.FP);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(30, c.SP + 5736, c.FP);
            }
            raw_m.WriteU32(c.SP + 5728, c.S6);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(22, c.SP + 5728, c.S6);
            }
            raw_m.WriteU32(c.SP + 5724, c.S5);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(21, c.SP + 5724, c.S5);
            }
            raw_m.WriteU32(c.SP + 5720, c.S4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(20, c.SP + 5720, c.S4);
            }
            raw_m.WriteU32(c.SP + 5716, c.S3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(19, c.SP + 5716, c.S3);
            }
            raw_m.WriteU32(c.SP + 5712, c.S2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(18, c.SP + 5712, c.S2);
            }
            raw_m.WriteU32(c.SP + 5708, c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, c.SP + 5708, c.S1);
            }
            // A1 is overwritten by the later calls, so its low half is parked here and reread with
            // sign extension just before SavePinkSlipsCars.
            raw_m.WriteU16(c.SP + 5680, (ushort)c.A1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(5, c.SP + 5680, c.A1);
            }
            // RA receives the address the call returns to, the way a jal would set it, before each
            // call. Callees and the dispatcher see the same link value.
            c.RA = 2147702204;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            func_80034520(c, m);
            prev = c.S0;
            // The shift left then arithmetic shift right by 16 sign-extends the low half of the
            // argument. For example, 0x00010003 becomes 3 and 0x0000FFFF becomes -1.
            c.S0 = (uint)((int)c.S0 << 16);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(16, 16, 16, c.S0, prev);
            }
            prev = c.S0;
            c.S0 = (uint)((int)c.S0 >> 16);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(16, 16, 16, c.S0, prev);
            }
            // Slot code = argument*4+1; argument 0 gives 1 and argument 1 gives 5. It is stored as
            // a halfword at SP+5688, and S4 keeps it shifted left by 16 so that S4>>16 recovers it
            // sign-extended.
            c.V0 = (uint)((int)c.S0 << 2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 16, 2, c.V0, c.S0);
            }
            prev = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, 1, c.V0, prev);
            }
            // S3 is the exit flag of the main event loop, S5 the exit flag of the save loop, and
            // S2 the result code. All three start at 0.
            c.S3 = 0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(19, 0, c.S3);
            }
            c.S5 = c.S3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(21, 19, c.S5);
            }
            c.S2 = c.S3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(18, 19, c.S2);
            }
            // S1 points at the stack buffer at SP+5568. sprintf writes into it and loadshapeadr
            // then receives it as its first argument.
            c.S1 = c.SP + 5568;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(17, 29, 5568, c.S1, c.SP);
            }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 17, c.A0);
            }
            // The format address is formed as an upper-half constant plus 5780, the usual
            // lui/addiu pair. The next word loaded into A2 is sprintf's third argument.
            c.A1 = 2147549184;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(5, c.A1);
            }
            prev = c.A1;
            c.A1 = c.A1 + 5780;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(5, 5, 5780, c.A1, prev);
            }
            raw_m.WriteU16(c.SP + 5688, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 5688, c.V0);
            }
            prev = c.V0;
            c.V0 = (uint)((int)c.V0 << 16);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 2, 16, c.V0, prev);
            }
            c.S4 = c.V0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(20, 2, c.S4);
            }
            // S6 = 21 is the event code the first wait loop keeps polling through.
            c.S6 = 21;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(22, c.S6);
            }
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            c.A2 = raw_m.ReadU32(c.V0 + 30624);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(6, c.V0 + 30624, c.A2);
            }
            c.V0 = 2147811328;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V1 = 2147811328;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            // Three globals are set before sprintf. +7920 gets the sign-extended slot argument,
            // +7940 gets 1 (cleared back to 0 just before returning) and +7936 gets 0. V0 and V1
            // hold the same upper-half base.
            raw_m.WriteU32(c.V0 + 7920, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.V0 + 7920, c.S0);
            }
            c.V0 = 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            raw_m.WriteU32(c.V1 + 7940, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.V1 + 7940, c.V0);
            }
            c.V0 = 2147811328;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            raw_m.WriteU32(c.V0 + 7936, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.V0 + 7936, 0);
            }
            c.RA = 2147702304;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            nfs4_nfs4.sprintf(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 17, c.A0);
            }
            c.A1 = c.S3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 19, c.A1);
            }
            c.RA = 2147702316;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            // loadshapeadr(buffer, 0) returns a value in V0 that is copied to FP. FP survives the
            // later calls and is handed to func_800DCEA4, shapepointer and purgememadr.
            nfs4_nfs4.loadshapeadr(c, m);
            c.A0 = c.SP + 5632;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 29, 5632, c.A0, c.SP);
            }
            c.A1 = (uint)((int)c.S4 >> 16);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(5, 20, 16, c.A1, c.S4);
            }
            c.A2 = 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(6, c.A2);
            }
            c.FP = c.V0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(30, 2, c.FP);
            }
            c.RA = 2147702336;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            // Init_MemcardFile receives the record at SP+5632, the slot code (S4>>16) and 1. The
            // record's further fields are filled below before the file calls use it.
            Init_MemcardFile__FR12MCRDFILE_defsb(c, m);
            // Waits as long as MCRD_handlecardevents(slot code) returns 21. Each pass runs
            // func_800DCEA4 and VSync(0), so the check happens once per frame, and Interrupts.Poll
            // lets pending interrupts run. On exit V0 holds the upper-half base used next.
            for (;;) {
                Interrupts.Poll(c, m);
                c.A0 = (uint)((int)c.S4 >> 16);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(4, 20, 16, c.A0, c.S4);
                }
                c.RA = 2147702344;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                MCRD_handlecardevents(c, m);
                if (c.V0 != c.S6) {
                    c.V0 = 2148597760;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    break;
                }
                c.V0 = 2148597760;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.RA = 2147702360;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                nfs4_nfs4.func_800DCEA4(c, m);
                c.A0 = 0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 0, c.A0);
                }
                c.RA = 2147702368;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                nfs4_nfs4.VSync_nfs4(c, m);
            }
            prev = c.V0;
            // V0 becomes a table base at +22712. S7 is sign-extended again and S4 is replaced by
            // S7*4, so S4+1 equals the slot code again for arguments that fit in 16 bits. For
            // argument 1, the entry address stored at SP+5696 is base+22712+4.
            c.V0 = c.V0 + 22712;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, 22712, c.V0, prev);
            }
            c.V1 = c.S7 << 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(3, 23, 16, c.V1, c.S7);
            }
            c.S7 = (uint)((int)c.V1 >> 16);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(23, 3, 16, c.S7, c.V1);
            }
            c.S4 = c.S7 << 2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(20, 23, 2, c.S4, c.S7);
            }
            // ReadU16 zero-extends here, but the value is only used after a 16-bit left shift and
            // an arithmetic right shift. That restores the sign, as the halfword load recorded for
            // Pgxp does.
            c.T0 = raw_m.ReadU16(c.SP + 5688);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(8, c.SP + 5688, c.T0);
            }
            prev = c.V0;
            c.V0 = c.S4 + c.V0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 20, 2, c.V0, c.S4, prev);
            }
            raw_m.WriteU32(c.SP + 5696, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.SP + 5696, c.V0);
            }
            // Record offset 20 (SP+5652) points at the data buffer at SP+16, and offset 16
            // (SP+5648) starts at 0. Both are set before MCRD_loadfile or VerifySuccessfulRead
            // touch the buffer.
            c.V0 = c.SP + 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 29, 16, c.V0, c.SP);
            }
            raw_m.WriteU32(c.SP + 5652, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.SP + 5652, c.V0);
            }
            raw_m.WriteU32(c.SP + 5648, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.SP + 5648, 0);
            }
            // S1 holds the slot code shifted left by 16 for the rest of the method. Every S1>>16
            // below is the sign-extended slot code passed to the MCRD calls.
            c.S1 = c.T0 << 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(17, 8, 16, c.S1, c.T0);
            }
            // Main event loop, running until S3 becomes nonzero. Each frame it runs func_800DCEA4,
            // then MCRD_handlecardevents (result kept in S0), then systemtask(0) and VSync(0).
            // Only then does it act on the event code.
            for (;;) {
                Interrupts.Poll(c, m);
                if (c.S3 != 0) {
                    break;
                }
                c.RA = 2147702436;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                nfs4_nfs4.func_800DCEA4(c, m);
                c.A0 = (uint)((int)c.S1 >> 16);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(4, 17, 16, c.A0, c.S1);
                }
                c.RA = 2147702444;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                MCRD_handlecardevents(c, m);
                c.A0 = 0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 0, c.A0);
                }
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(16, 2, c.S0);
                }
                c.RA = 2147702456;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                nfs4_nfs4.systemtask(c, m);
                c.A0 = 0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 0, c.A0);
                }
                c.RA = 2147702464;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                nfs4_nfs4.VSync_nfs4(c, m);
                // Event code minus 2 is compared unsigned against 22, so only codes 2..23 index
                // the table. Code 1 wraps to 0xFFFFFFFF and codes 0 or above 23 fail the test, so
                // no action is taken and the loop repeats. Code 5 reads entry 3 at base+5968+12.
                c.V1 = c.S0 - 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 16, -2, c.V1, c.S0);
                }
                c.V0 = (uint)((int)((uint)c.V1 < (uint)22 ? 1 : 0));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sltiu(2, 3, 22, c.V0, c.V1);
                }
                if (c.V0 == 0) {
                    c.V0 = 2147549184;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                }
                else {
                    c.V0 = 2147549184;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    prev = c.V0;
                    c.V0 = c.V0 + 5968;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, 5968, c.V0, prev);
                    }
                    prev = c.V1;
                    c.V1 = c.V1 << 2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(3, 3, 2, c.V1, prev);
                    }
                    prev = c.V1;
                    c.V1 = c.V1 + c.V0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0);
                    }
                    // The table entry is a code address, and the switch maps each known one to a
                    // label. 2147702420 goes back to the loop head with no action. Any address not
                    // listed is handed to Dispatcher.Call, and this method returns immediately
                    // after.
                    c.V0 = raw_m.ReadU32(c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.V1, c.V0);
                    }
                    {
                        uint __target = c.V0;
                        if (__target <= 2147702712)
                        {
                            if (__target <= 2147702508)
                            {
                                if (__target == 2147702420)
                                {
                                    continue;
                                }
                                else if (__target == 2147702508)
                                {
                                    goto L0;
                                }
                            }
                            else
                            {
                                if (__target == 2147702532)
                                {
                                    goto L1;
                                }
                                else if (__target == 2147702712)
                                {
                                    goto L2;
                                }
                            }
                        }
                        else if (__target <= 2147702824)
                        {
                            if (__target == 2147702792)
                            {
                                goto L3;
                            }
                            else if (__target == 2147702824)
                            {
                                goto L4;
                            }
                        }
                        else
                        {
                            if (__target == 2147702836)
                            {
                                goto L5;
                            }
                            else if (__target == 2147702900)
                            {
                                goto L6;
                            }
                            else if (__target == 2147702948)
                            {
                                goto L8;
                            }
                        }
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                        return;
                    }

                    // Starts a read: MCRD_loadfile(slot code, record at SP+5632, 0). The loop then
                    // waits for the next event to report the outcome.
                    L0:
                    c.A0 = (uint)((int)c.S1 >> 16);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(4, 17, 16, c.A0, c.S1);
                    }
                    c.A1 = c.SP + 5632;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(5, 29, 5632, c.A1, c.SP);
                    }
                    c.A2 = 0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(6, 0, c.A2);
                    }
                    c.RA = 2147702524;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    MCRD_loadfile(c, m);
                    continue;

                    // After a read, VerifySuccessfulRead checks the buffer at SP+16, and a zero
                    // result goes to the load error path L6. Otherwise two words are compared: the
                    // one 1084 bytes past this slot's table entry, and the word at SP+5284, which
                    // is offset 5268 into the buffer.
                    L1:
                    c.A0 = c.SP + 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
                    }
                    c.RA = 2147702540;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    VerifySuccessfulRead__FP12tMemCardData(c, m);
                    if (c.V0 == 0) {
                        goto L6;
                    }
                    c.T0 = raw_m.ReadU32(c.SP + 5696);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(8, c.SP + 5696, c.T0);
                    }
                    c.V1 = raw_m.ReadU32(c.T0 + 1084);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(3, c.T0 + 1084, c.V1);
                    }
                    c.V0 = raw_m.ReadU32(c.SP + 5284);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.SP + 5284, c.V0);
                    }
                    // Both branches set S3 to 1. On a mismatch the result code becomes 1 and the
                    // next loop test exits. On a match execution goes on to rebuild and save the
                    // data, and S3 is later replaced by a nonzero pointer, so the main loop still
                    // ends afterwards.
                    if (c.V1 == c.V0) {
                        c.S3 = 1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(19, c.S3);
                        }
                    }
                    else {
                        c.S3 = 1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(19, c.S3);
                        }
                        c.S2 = c.S3;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(18, 19, c.S2);
                        }
                        continue;
                    }
                    // SavePinkSlipsCars gets a global at +21804, the address SP+1128 inside the
                    // data buffer, the slot argument S7 and the sign-extended halfword saved from
                    // A1 at entry.
                    c.A0 = 2148597760;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(4, c.A0);
                    }
                    prev = c.A0;
                    c.A0 = c.A0 + 21804;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 4, 21804, c.A0, prev);
                    }
                    c.A1 = c.SP + 1128;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(5, 29, 1128, c.A1, c.SP);
                    }
                    c.T0 = raw_m.ReadU16(c.SP + 5680);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(8, c.SP + 5680, c.T0);
                    }
                    c.A2 = c.S7;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(6, 23, c.A2);
                    }
                    c.A3 = c.T0 << 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(7, 8, 16, c.A3, c.T0);
                    }
                    prev = c.A3;
                    c.A3 = (uint)((int)c.A3 >> 16);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(7, 7, 16, c.A3, prev);
                    }
                    c.RA = 2147702616;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    nfs4_front.SavePinkSlipsCars__11tCarManagerR12tSaveCarInfoss(c, m);
                    c.S0 = 21;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(16, c.S0);
                    }
                    // Same frame-by-frame wait as the first one, repeating while the event code is
                    // 21. In this loop A0 holds FP when func_800DCEA4 runs.
                    for (;;) {
                        Interrupts.Poll(c, m);
                        c.A0 = (uint)((int)c.S1 >> 16);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sra(4, 17, 16, c.A0, c.S1);
                        }
                        c.RA = 2147702628;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        MCRD_handlecardevents(c, m);
                        if (c.V0 != c.S0) {
                            c.A0 = c.FP;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(4, 30, c.A0);
                            }
                            break;
                        }
                        c.A0 = c.FP;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 30, c.A0);
                        }
                        c.RA = 2147702644;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        nfs4_nfs4.func_800DCEA4(c, m);
                        c.A0 = 0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 0, c.A0);
                        }
                        c.RA = 2147702652;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        nfs4_nfs4.VSync_nfs4(c, m);
                    }
                    c.A1 = 0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(5, 0, c.A1);
                    }
                    // Record offset 16 is set to 512. shapepointer(FP, 0) fills offset 24, and
                    // offsets 28 and 32 are zeroed. ChecksumData then runs over the filled buffer
                    // before any save is issued.
                    c.V0 = 512;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    raw_m.WriteU32(c.SP + 5648, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.SP + 5648, c.V0);
                    }
                    c.RA = 2147702676;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    nfs4_nfs4.shapepointer(c, m);
                    c.A0 = c.SP + 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
                    }
                    raw_m.WriteU32(c.SP + 5656, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.SP + 5656, c.V0);
                    }
                    raw_m.WriteU32(c.SP + 5660, 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(0, c.SP + 5660, 0);
                    }
                    raw_m.WriteU32(c.SP + 5664, 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(0, c.SP + 5664, 0);
                    }
                    c.RA = 2147702696;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    nfs4_front.ChecksumData__FP12tMemCardData(c, m);
                    c.V0 = 2147549184;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    // S6 becomes the base of the second event table. S3 becomes a global base
                    // whose word at +52 gates MCRD_savefile in L3. Because S3 is nonzero here, the
                    // main loop also ends once this save loop finishes.
                    c.S6 = c.V0 + 6056;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(22, 2, 6056, c.S6, c.V0);
                    }
                    c.V0 = 2147811328;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    c.S3 = c.V0 + 12792;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(19, 2, 12792, c.S3, c.V0);
                    }
                    // Save loop, running until S5 is nonzero; its per-frame calls match the main
                    // loop. Event codes 2..23 index the second table and any other code just polls
                    // again. The exit goes through L7, which sets S3 to 1 and continues, so the
                    // main loop test breaks.
                    L2:
                    Interrupts.Poll(c, m);
                    if (c.S5 != 0) {
                        goto L7;
                    }
                    c.RA = 2147702728;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    nfs4_nfs4.func_800DCEA4(c, m);
                    c.A0 = (uint)((int)c.S1 >> 16);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(4, 17, 16, c.A0, c.S1);
                    }
                    c.RA = 2147702736;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    MCRD_handlecardevents(c, m);
                    c.A0 = 0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(4, 0, c.A0);
                    }
                    c.S0 = c.V0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(16, 2, c.S0);
                    }
                    c.RA = 2147702748;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    nfs4_nfs4.systemtask(c, m);
                    c.A0 = 0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(4, 0, c.A0);
                    }
                    c.RA = 2147702756;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    nfs4_nfs4.VSync_nfs4(c, m);
                    prev = c.S0;
                    c.S0 = c.S0 - 2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(16, 16, -2, c.S0, prev);
                    }
                    c.V0 = (uint)((int)((uint)c.S0 < (uint)22 ? 1 : 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sltiu(2, 16, 22, c.V0, c.S0);
                    }
                    if (c.V0 == 0) {
                        c.V0 = c.S0 << 2;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sll(2, 16, 2, c.V0, c.S0);
                        }
                        goto L2;
                    }
                    c.V0 = c.S0 << 2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 16, 2, c.V0, c.S0);
                    }
                    prev = c.V0;
                    c.V0 = c.V0 + c.S6;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 22, c.V0, prev, c.S6);
                    }
                    c.V0 = raw_m.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.V0, c.V0);
                    }
                    {
                        // Entries of the second table lead to L2 (no action), L3 (issue save), L4
                        // (success) or L5 (failure). Any other address goes to Dispatcher.Call
                        // with an immediate return.
                        uint __target = c.V0;
                        if (__target <= 2147702792)
                        {
                            if (__target == 2147702712)
                            {
                                goto L2;
                            }
                            else if (__target == 2147702792)
                            {
                                goto L3;
                            }
                        }
                        else
                        {
                            if (__target == 2147702824)
                            {
                                goto L4;
                            }
                            else if (__target == 2147702836)
                            {
                                goto L5;
                            }
                        }
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                        return;
                    }

                    // MCRD_savefile(slot code, record) is issued only when the word at S3+52 is
                    // nonzero. Otherwise the loop keeps polling until a later event.
                    L3:
                    c.V0 = raw_m.ReadU32(c.S3 + 52);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.S3 + 52, c.V0);
                    }
                    if (c.V0 == 0) {
                        c.A0 = (uint)((int)c.S1 >> 16);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sra(4, 17, 16, c.A0, c.S1);
                        }
                        goto L2;
                    }
                    c.A0 = (uint)((int)c.S1 >> 16);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(4, 17, 16, c.A0, c.S1);
                    }
                    c.A1 = c.SP + 5632;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(5, 29, 5632, c.A1, c.SP);
                    }
                    c.RA = 2147702816;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    MCRD_savefile(c, m);
                    goto L2;

                    // Success: result code 0, and S5 = 1 ends the save loop.
                    L4:
                    c.S5 = 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(21, c.S5);
                    }
                    c.S2 = 0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(18, 0, c.S2);
                    }
                    goto L2;

                    // Save failure. The dialog at (word at global +6568) + 720 is hidden, then the
                    // status word at the pointer MCRD_getcard returns selects the code: -3 gives
                    // 6, -1 gives 4, anything else gives 3. For example, status -1 fails the first
                    // compare and matches the second, so S2 ends as 4.
                    L5:
                    c.V0 = 2147811328;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    c.A0 = raw_m.ReadU32(c.V0 + 6568);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(4, c.V0 + 6568, c.A0);
                    }
                    prev = c.A0;
                    c.A0 = c.A0 + 720;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 4, 720, c.A0, prev);
                    }
                    c.RA = 2147702852;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    Hide__11tDialogBase(c, m);
                    c.A0 = c.S4 + 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 20, 1, c.A0, c.S4);
                    }
                    c.RA = 2147702860;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    MCRD_getcard(c, m);
                    c.V1 = raw_m.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(3, c.V0, c.V1);
                    }
                    c.V0 = 4294967293;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    if (c.V1 == c.V0) {
                        c.S2 = 6;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(18, c.S2);
                        }
                    }
                    else {
                        c.S2 = 6;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(18, c.S2);
                        }
                        c.V0 = 4294967295;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        if (c.V1 != c.V0) {
                            c.S2 = 3;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(18, c.S2);
                            }
                        }
                        else {
                            c.S2 = 3;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(18, c.S2);
                            }
                            c.S2 = 4;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(18, c.S2);
                            }
                        }
                    }
                    // S5 = 1 makes the next L2 pass jump to L7 and leave both loops with the code
                    // chosen above.
                    c.S5 = 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(21, c.S5);
                    }
                    goto L2;

                    // Load failure, reached from the first table or from a failed
                    // VerifySuccessfulRead. Status -2 gives 5, -1 gives 4 and any other value
                    // gives 2. Execution then falls into L7.
                    L6:
                    c.A0 = c.S4 + 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 20, 1, c.A0, c.S4);
                    }
                    c.RA = 2147702908;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    MCRD_getcard(c, m);
                    c.V1 = raw_m.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(3, c.V0, c.V1);
                    }
                    c.V0 = 4294967294;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    if (c.V1 == c.V0) {
                        c.S2 = 5;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(18, c.S2);
                        }
                    }
                    else {
                        c.S2 = 5;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(18, c.S2);
                        }
                        c.V0 = 4294967295;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        if (c.V1 != c.V0) {
                            c.S2 = 2;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(18, c.S2);
                            }
                        }
                        else {
                            c.S2 = 2;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(18, c.S2);
                            }
                            c.S2 = 4;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(18, c.S2);
                            }
                        }
                    }
                    // S3 = 1 followed by continue makes the main loop test break at once, keeping
                    // whatever code S2 holds.
                    L7:
                    c.S3 = 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(19, c.S3);
                    }
                    continue;

                    // Ends the main loop with result code 2 by falling to the end of the loop
                    // body, after which the S3 test breaks.
                    L8:
                    c.S3 = 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(19, c.S3);
                    }
                    c.S2 = 2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(18, c.S2);
                    }
                }
            }
            // After either loop, polls MCRD_handlecardevents on the slot code once per frame until
            // it returns exactly 22. Only then is cleanup done.
            c.T0 = raw_m.ReadU16(c.SP + 5688);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(8, c.SP + 5688, c.T0);
            }
            c.S1 = 22;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(17, c.S1);
            }
            c.S0 = c.T0 << 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(16, 8, 16, c.S0, c.T0);
            }
            for (;;) {
                Interrupts.Poll(c, m);
                c.A0 = (uint)((int)c.S0 >> 16);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(4, 16, 16, c.A0, c.S0);
                }
                c.RA = 2147702980;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                MCRD_handlecardevents(c, m);
                if (c.V0 == c.S1) {
                    break;
                }
                c.RA = 2147702996;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                nfs4_nfs4.func_800DCEA4(c, m);
                c.A0 = 0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 0, c.A0);
                }
                c.RA = 2147703004;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                nfs4_nfs4.VSync_nfs4(c, m);
            }
            c.A0 = c.FP;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 30, c.A0);
            }
            c.RA = 2147703020;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            // purgememadr receives the loadshapeadr result kept in FP. func_80034544 follows, then
            // the global flag at +7940 set to 1 at entry is cleared.
            nfs4_nfs4.purgememadr(c, m);
            c.RA = 2147703028;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            func_80034544(c, m);
            c.V0 = 2147811328;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            raw_m.WriteU32(c.V0 + 7940, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.V0 + 7940, 0);
            }
            // Return value: 0 after a completed save, 1 when the read data and the slot's global
            // word differ, and 2 to 6 from the failure paths L5, L6 and L8.
            c.V0 = c.S2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(2, 18, c.V0);
            }
            // Saved registers are reloaded from the same frame slots they were stored in, and the
            // 5744-byte frame is popped. The caller sees its S0..S7, FP and RA unchanged.
            c.RA = raw_m.ReadU32(c.SP + 5740);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 5740, c.RA);
            }
            c.FP = raw_m.ReadU32(c.SP + 5736);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(30, c.SP + 5736, c.FP);
            }
            c.S7 = raw_m.ReadU32(c.SP + 5732);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(23, c.SP + 5732, c.S7);
            }
            c.S6 = raw_m.ReadU32(c.SP + 5728);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(22, c.SP + 5728, c.S6);
            }
            c.S5 = raw_m.ReadU32(c.SP + 5724);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(21, c.SP + 5724, c.S5);
            }
            c.S4 = raw_m.ReadU32(c.SP + 5720);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(20, c.SP + 5720, c.S4);
            }
            c.S3 = raw_m.ReadU32(c.SP + 5716);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(19, c.SP + 5716, c.S3);
            }
            c.S2 = raw_m.ReadU32(c.SP + 5712);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, c.SP + 5712, c.S2);
            }
            c.S1 = raw_m.ReadU32(c.SP + 5708);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 5708, c.S1);
            }
            c.S0 = raw_m.ReadU32(c.SP + 5704);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 5704, c.S0);
            }
            prev = c.SP;
            c.SP = c.SP + 5744;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, 5744, c.SP, prev);
            }
            return;
        }
    }
}
