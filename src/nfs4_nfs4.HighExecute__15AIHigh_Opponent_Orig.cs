/*
 * Runs one update step for the controller whose address arrives in A0, working on emulated MIPS
 * registers in CpuContext and on emulated memory. The word at controller offset 8 picks a handler
 * from an 11-entry jump table. Handlers run the HandleCops, CheckForWipeOut, DoReAction,
 * DoRearEnder and DoProvokedAttack calls, keep a mode word at offset 176, and can swap the state
 * object at offset 4 for a newly built normal or chase state, writing the matching number at
 * offset 8. States of 11 or more, and handlers that break out of the switch, end by running
 * StateExecute__12AIState_Base on whatever object is at offset 4 at that point. The first handled
 * case returns without running it, and unknown table entries are handed to Dispatcher. Every
 * register or memory step is also reported to PgxpCpu, with MIPS register numbers, when
 * Pgxp.CpuTracking is set.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void HighExecute__15AIHigh_Opponent_Orig(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException unless the memory object really is a PSMemory,
            // so this method cannot run on any other IMemory.
            PSMemory b = (PSMemory)m;
            // oldSp, lhs and rhs keep a register's value from before it is overwritten, so each
            // PgxpCpu call gets both the input operands and the result.
            uint oldSp;
            uint lhs;
            uint rhs;

            oldSp = c.SP;
            c.SP = c.SP - 80u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, -80, c.SP, oldSp);
            }
            // S2, RA, S3, S1 and S0 are saved before any of them changes, because this method
            // reuses all of them and the epilogue reloads them from these same slots.
            b.WriteU32((uint)(c.SP + 64u), c.S2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(18, c.SP + 64u, c.S2);
            }
            // The controller pointer moves into S2 because A0 is overwritten for every call's
            // first argument. Under the MIPS o32 convention, callees preserve S registers, so S2
            // still holds the pointer after each call.
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(18, 4, c.S2);
            }
            b.WriteU32((uint)(c.SP + 72u), c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 72u, c.RA);
            }
            b.WriteU32((uint)(c.SP + 68u), c.S3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(19, c.SP + 68u, c.S3);
            }
            b.WriteU32((uint)(c.SP + 60u), c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, c.SP + 60u, c.S1);
            }
            b.WriteU32((uint)(c.SP + 56u), c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 56u, c.S0);
            }
            // Reads the controller's state number at offset 8 into V1. This value picks the
            // jump-table entry and is overwritten whenever a new state object is installed.
            c.V1 = b.ReadU32((uint)(c.S2 + 8u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.S2 + 8u, c.V1);
            }
            lhs = c.V1;
            // The compare is unsigned, so a state stored as a negative number is treated as very
            // large and fails the range check like 11 or more.
            c.V0 = c.V1 < 11 ? 1u : 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sltiu(2, 3, 11, c.V0, lhs);
            }
            // An out-of-range state skips the switch entirely and falls through to the
            // StateExecute call at L_8002FFB0. The V0 loaded here is not used on that path.
            if (c.V0 == 0u) {
                c.V0 = 2147811328u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
            } else {
                c.V0 = 2147811328u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                lhs = c.V0;
                // Builds the jump-table base address from an upper half plus an offset. The
                // entries are 4-byte words indexed by the state number.
                c.V0 = c.V0 + 22760u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, 22760, c.V0, lhs);
                }
                lhs = c.V1;
                // Scales the state number to a byte offset. For example, state 3 becomes 12, so
                // the word read is the fourth table entry.
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(3, 3, 2, c.V1, lhs);
                }
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                }
                c.V0 = b.ReadU32((uint)c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V1, c.V0);
                }
                rhs = c.V0;
                // The table entry is a code address. Entries that match one of the known handler
                // addresses run inline below, and anything else goes to the default branch.
                switch (rhs) {
                    case 2147893240u:
                        // A0 = 8 is the argument to func_800702E4. Its result in V0 then becomes
                        // the first argument of the __14AIState_NormalP8Car_tObj call, and the
                        // second argument is the word at controller offset 0.
                        c.A0 = 8;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(4, c.A0);
                        }
                        c.RA = 2147893248u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        func_800702E4(c, m);
                        c.A1 = b.ReadU32((uint)c.S2);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(5, c.S2, c.A1);
                        }
                        c.A0 = c.V0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 2, c.A0);
                        }
                        c.RA = 2147893260u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        __14AIState_NormalP8Car_tObj(c, m);
                        // Loads the controller's current state object from offset 4. A zero word
                        // means there is no old object, so the indirect call below is skipped.
                        c.V1 = b.ReadU32((uint)(c.S2 + 4u));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(3, c.S2 + 4u, c.V1);
                        }
                        if (c.V1 == 0u) {
                            // The new object in V0 is copied to S0 on both branches. S0 keeps it
                            // across the indirect call, which can overwrite V0.
                            c.S0 = c.V0;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(16, 2, c.S0);
                            }
                        } else {
                            c.S0 = c.V0;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(16, 2, c.S0);
                            }
                            // The indirect call reads a table pointer at offset 4 of the old
                            // object and a signed halfword at offset 16 of that table. It adds the
                            // halfword to the object address to form A0, passes 3 in A1, and calls
                            // the code address stored at table offset 20 through Dispatcher.
                            c.V0 = b.ReadU32((uint)(c.V1 + 4u));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(2, c.V1 + 4u, c.V0);
                            }
                            c.A1 = 3;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(5, c.A1);
                            }
                            c.A0 = (uint)(short)b.ReadU16((uint)(c.V0 + 16u));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(4, c.V0 + 16u, c.A0);
                            }
                            c.V0 = b.ReadU32((uint)(c.V0 + 20u));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(2, c.V0 + 20u, c.V0);
                            }
                            lhs = c.V1;
                            rhs = c.A0;
                            c.A0 = lhs + rhs;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(4, 3, 4, c.A0, lhs, rhs);
                            }
                            c.RA = 2147893304u;
                            Dispatcher.Call(c, m, c.V0);
                        }
                        c.V0 = 2;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        // Only after the old object has been handled is offset 4 overwritten with
                        // the new object and offset 8 set to 2. Doing it earlier would lose the
                        // old pointer the indirect call needs.
                        b.WriteU32((uint)(c.S2 + 4u), c.S0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(16, c.S2 + 4u, c.S0);
                        }
                        b.WriteU32((uint)(c.S2 + 8u), c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.S2 + 8u, c.V0);
                        }
                        // Jumps straight to the epilogue, so the freshly installed normal state
                        // does not get a StateExecute call in this step.
                        goto L_8002FFBC;
                    case 2147893320u:
                        // Second handled case: first HandleCops__13AIHigh_Player and then
                        // CheckForWipeOut__15AIHigh_Opponent run on the controller. After that, up
                        // to three reaction checks are tried in a fixed order.
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 18, c.A0);
                        }
                        c.RA = 2147893328u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        HandleCops__13AIHigh_Player(c, m);
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 18, c.A0);
                        }
                        c.RA = 2147893336u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        CheckForWipeOut__15AIHigh_Opponent(c, m);
                        c.A0 = b.ReadU32((uint)c.S2);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(4, c.S2, c.A0);
                        }
                        // DoReAction receives the address 1268 bytes past the object at controller
                        // offset 0, with 64 in A1.
                        c.A1 = 64;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(5, c.A1);
                        }
                        lhs = c.A0;
                        c.A0 = c.A0 + 1268u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(4, 4, 1268, c.A0, lhs);
                        }
                        c.RA = 2147893352u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        AIScript_DoReAction__FP10AIScript_t20AIScript_tAIReaction(c, m);
                        c.S1 = c.V0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(17, 2, c.S1);
                        }
                        // A result of -1 (uint.MaxValue) means the call found no reaction. Every
                        // comparison in this case tests for that same value.
                        c.V0 = uint.MaxValue;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        // S3 keeps the -1 result, and S0 keeps it after the next call. Later tests
                        // compare against them instead of reloading the constant. Any result other
                        // than -1 jumps to the store with mode 2.
                        if (c.S1 == c.V0) {
                            c.S3 = c.S1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(19, 17, c.S3);
                            }
                        } else {
                            c.S3 = c.S1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(19, 17, c.S3);
                            }
                            c.V0 = 2;
                            if (!Pgxp.CpuTracking) {
                                goto L_8002FB40;
                            }
                            PgxpCpu.Const(2, c.V0);
                            goto L_8002FB40;
                        }
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 18, c.A0);
                        }
                        c.RA = 2147893384u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        // DoRearEnder is tried only when DoReAction returned -1. Any other result
                        // from it stores mode 1.
                        DoRearEnder__15AIHigh_Opponent(c, m);
                        c.S1 = c.V0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(17, 2, c.S1);
                        }
                        if (c.S1 == c.S3) {
                            c.S0 = c.S1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(16, 17, c.S0);
                            }
                        } else {
                            c.S0 = c.S1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(16, 17, c.S0);
                            }
                            c.V0 = 1;
                            if (!Pgxp.CpuTracking) {
                                goto L_8002FB40;
                            }
                            PgxpCpu.Const(2, c.V0);
                            goto L_8002FB40;
                        }
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 18, c.A0);
                        }
                        c.RA = 2147893412u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        // DoProvokedAttack is tried only when both earlier calls returned -1. Any
                        // other result stores mode 3, but -1 jumps past the store, so offset 176
                        // keeps whatever it held before.
                        DoProvokedAttack__15AIHigh_Opponent(c, m);
                        c.S1 = c.V0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(17, 2, c.S1);
                        }
                        if (c.S1 == c.S0) {
                            c.V0 = 3;
                            if (!Pgxp.CpuTracking) {
                                goto L_8002FB50;
                            }
                            PgxpCpu.Const(2, c.V0);
                            goto L_8002FB50;
                        }
                        c.V0 = 3;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                    // Records at offset 176 which call produced a reaction: 2 for DoReAction, 1
                    // for DoRearEnder, 3 for DoProvokedAttack.
                    L_8002FB40:
                        b.WriteU32((uint)(c.S2 + 176u), c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.S2 + 176u, c.V0);
                        }
                    L_8002FB50:
                        c.V0 = b.ReadU32((uint)(c.S2 + 176u));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.S2 + 176u, c.V0);
                        }
                        // A zero mode means no reaction is active, so the chase state is not built
                        // and the current state object simply runs at L_8002FFB0.
                        if (c.V0 == 0u) {
                            lhs = c.SP;
                            c.A0 = c.SP + 40u;
                            if (!Pgxp.CpuTracking) {
                                goto L_8002FFB0;
                            }
                            PgxpCpu.Addi(4, 29, 40, c.A0, lhs);
                            goto L_8002FFB0;
                        }
                        lhs = c.SP;
                        c.A0 = c.SP + 40u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(4, 29, 40, c.A0, lhs);
                        }
                        // Zero-fills the 12-byte local block at SP+40 (A1 = 0, A2 = 12). The same
                        // address is passed later as the fourth argument of the chase-state call.
                        c.A1 = 0u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(5, 0, c.A1);
                        }
                        c.A2 = 12;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(6, c.A2);
                        }
                        c.RA = 2147893456u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        memset(c, m);
                        c.V0 = b.ReadU32((uint)(c.S2 + 176u));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.S2 + 176u, c.V0);
                        }
                        c.V1 = 2;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(3, c.V1);
                        }
                        lhs = c.V0;
                        // Computes S0 = max(mode - 1, 2) with a signed compare. For example, mode
                        // 1 gives 0 and becomes 2, mode 3 gives 2 and stays 2, and mode 5 would
                        // give 4.
                        c.S0 = c.V0 - 1u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(16, 2, -1, c.S0, lhs);
                        }
                        lhs = c.S0;
                        rhs = c.V1;
                        c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Slt(2, 16, 3, c.V0, lhs, rhs);
                        }
                        if (c.V0 == 0u) {
                            c.V1 = c.S0;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(3, 16, c.V1);
                            }
                        }
                        c.S0 = c.V1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(16, 3, c.S0);
                        }
                        // func_800702E4 is called with 148, and its result becomes the first
                        // argument of the chase-state call.
                        c.A0 = 148;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(4, c.A0);
                        }
                        c.RA = 2147893496u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        func_800702E4(c, m);
                        c.A0 = c.V0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 2, c.A0);
                        }
                        // These words fill the outgoing stack argument slots at SP+16, +20, +24,
                        // +28 and +32. Under o32 they follow the four register arguments: 32, the
                        // same upper-half constant twice, S0 at +28, and 65536 at +32.
                        c.V0 = 32;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        b.WriteU32((uint)(c.SP + 16u), c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                        }
                        c.V0 = 9830400;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(2, c.V0);
                        }
                        b.WriteU32((uint)(c.SP + 20u), c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.SP + 20u, c.V0);
                        }
                        b.WriteU32((uint)(c.SP + 24u), c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.SP + 24u, c.V0);
                        }
                        c.V0 = 65536;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(2, c.V0);
                        }
                        // Forms a table base, then indexes it by S1 times 4. S1 is the result of
                        // whichever reaction call stored the mode, so a result of 5 reads the word
                        // 20 bytes past the base into A2.
                        c.V1 = 2148597760u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(3, c.V1);
                        }
                        lhs = c.V1;
                        c.V1 = c.V1 + 3232u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(3, 3, 3232, c.V1, lhs);
                        }
                        b.WriteU32((uint)(c.SP + 32u), c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.SP + 32u, c.V0);
                        }
                        lhs = c.S1;
                        c.V0 = c.S1 << 2;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sll(2, 17, 2, c.V0, lhs);
                        }
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                        }
                        b.WriteU32((uint)(c.SP + 28u), c.S0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(16, c.SP + 28u, c.S0);
                        }
                        c.A1 = b.ReadU32((uint)c.S2);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(5, c.S2, c.A1);
                        }
                        c.A2 = b.ReadU32((uint)c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(6, c.V0, c.A2);
                        }
                        lhs = c.SP;
                        c.A3 = c.SP + 40u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(7, 29, 40, c.A3, lhs);
                        }
                        c.RA = 2147893564u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        // A1 is the word at controller offset 0 and A3 points at the zeroed local
                        // block. The returned chase object replaces the old one below, using the
                        // same teardown call as the first case.
                        __13AIState_ChaseP8Car_tObjT1P8coorddefiiiii(c, m);
                        c.V1 = b.ReadU32((uint)(c.S2 + 4u));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(3, c.S2 + 4u, c.V1);
                        }
                        if (c.V1 == 0u) {
                            c.S0 = c.V0;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(16, 2, c.S0);
                            }
                        } else {
                            c.S0 = c.V0;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(16, 2, c.S0);
                            }
                            c.V0 = b.ReadU32((uint)(c.V1 + 4u));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(2, c.V1 + 4u, c.V0);
                            }
                            c.A1 = 3;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(5, c.A1);
                            }
                            c.A0 = (uint)(short)b.ReadU16((uint)(c.V0 + 16u));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(4, c.V0 + 16u, c.A0);
                            }
                            c.V0 = b.ReadU32((uint)(c.V0 + 20u));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(2, c.V0 + 20u, c.V0);
                            }
                            lhs = c.V1;
                            rhs = c.A0;
                            c.A0 = lhs + rhs;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(4, 3, 4, c.A0, lhs, rhs);
                            }
                            c.RA = 2147893608u;
                            Dispatcher.Call(c, m, c.V0);
                        }
                        // Installs the chase object with state number 4. The break then reaches
                        // L_8002FFB0, so unlike the first case the new state runs in this same
                        // step.
                        c.V0 = 4;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        b.WriteU32((uint)(c.S2 + 4u), c.S0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(16, c.S2 + 4u, c.S0);
                        }
                        b.WriteU32((uint)(c.S2 + 8u), c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.S2 + 8u, c.V0);
                        }
                        break;
                    case 2147893624u:
                        // Third handled case. The current state object is read into S0 before the
                        // calls, because SetMurderMode__13AIState_Chaseii is then applied to it
                        // with 1 and 15.
                        c.S0 = b.ReadU32((uint)(c.S2 + 4u));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(16, c.S2 + 4u, c.S0);
                        }
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 18, c.A0);
                        }
                        c.RA = 2147893636u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        HandleCops__13AIHigh_Player(c, m);
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 18, c.A0);
                        }
                        c.RA = 2147893644u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        CheckForWipeOut__15AIHigh_Opponent(c, m);
                        c.A1 = 1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(5, c.A1);
                        }
                        c.A2 = 15;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(6, c.A2);
                        }
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 16, c.A0);
                        }
                        c.RA = 2147893660u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        SetMurderMode__13AIState_Chaseii(c, m);
                        // Branches on the mode at offset 176. Mode 2 re-runs DoReAction, mode 1
                        // re-runs DoRearEnder and mode 3 counts down a timer. Any other value goes
                        // directly to the check at L_8002FF1C.
                        c.V1 = b.ReadU32((uint)(c.S2 + 176u));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(3, c.S2 + 176u, c.V1);
                        }
                        c.V0 = 2;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        // On the mode-2 path the comparison result put into V0 is not used before
                        // V0 is overwritten.
                        if (c.V1 == c.V0) {
                            lhs = c.V1;
                            c.V0 = (int)c.V1 < 3 ? 1u : 0u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Slti(2, 3, 3, c.V0, lhs);
                            }
                        } else {
                            lhs = c.V1;
                            c.V0 = (int)c.V1 < 3 ? 1u : 0u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Slti(2, 3, 3, c.V0, lhs);
                            }
                            if (c.V0 == 0u) {
                                c.V0 = 1;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(2, c.V0);
                                }
                            } else {
                                c.V0 = 1;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                if (c.V1 != c.V0) {
                                    goto L_8002FF1C;
                                }
                                goto L_8002FE70;
                            }
                            c.V0 = 3;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, c.V0);
                            }
                            if (c.V1 != c.V0) {
                                goto L_8002FF1C;
                            }
                            goto L_8002FE90;
                        }
                        // Re-runs DoReAction with the same arguments as in the second case. A -1
                        // result clears the mode so the check at L_8002FF1C falls back to a normal
                        // state.
                        c.A0 = b.ReadU32((uint)c.S2);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(4, c.S2, c.A0);
                        }
                        c.A1 = 64;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(5, c.A1);
                        }
                        lhs = c.A0;
                        c.A0 = c.A0 + 1268u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(4, 4, 1268, c.A0, lhs);
                        }
                        c.RA = 2147893736u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        AIScript_DoReAction__FP10AIScript_t20AIScript_tAIReaction(c, m);
                        c.V1 = 4294967295u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(3, c.V1);
                        }
                        if (c.V0 != c.V1) {
                            goto L_8002FF1C;
                        }
                        b.WriteU32((uint)(c.S2 + 176u), 0u);
                        if (!Pgxp.CpuTracking) {
                            goto L_8002FF1C;
                        }
                        PgxpCpu.Sw(0, c.S2 + 176u, 0u);
                        goto L_8002FF1C;
                    // Mode 1: re-runs DoRearEnder on the controller. As above, a -1 result clears
                    // the mode at offset 176.
                    L_8002FE70:
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 18, c.A0);
                        }
                        c.RA = 2147893764u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        DoRearEnder__15AIHigh_Opponent(c, m);
                        c.V1 = 4294967295u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(3, c.V1);
                        }
                        if (c.V0 != c.V1) {
                            goto L_8002FF1C;
                        }
                        b.WriteU32((uint)(c.S2 + 176u), 0u);
                        if (!Pgxp.CpuTracking) {
                            goto L_8002FF1C;
                        }
                        PgxpCpu.Sw(0, c.S2 + 176u, 0u);
                        goto L_8002FF1C;
                    L_8002FE90:
                        c.V0 = b.ReadU32((uint)(c.S2 + 188u));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.S2 + 188u, c.V0);
                        }
                        c.V1 = 2148794368u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(3, c.V1);
                        }
                        c.V1 = b.ReadU32((uint)(c.V1 - 10172u));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(3, c.V1 - 10172u, c.V1);
                        }
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = lhs - rhs;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                        }
                        if ((int)c.V0 > 0) {
                            b.WriteU32((uint)(c.S2 + 188u), c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(2, c.S2 + 188u, c.V0);
                            }
                        } else {
                            b.WriteU32((uint)(c.S2 + 188u), c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(2, c.S2 + 188u, c.V0);
                            }
                            b.WriteU32((uint)(c.S2 + 176u), 0u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(0, c.S2 + 176u, 0u);
                            }
                        }
                    L_8002FF1C:
                        c.V0 = b.ReadU32((uint)(c.S2 + 176u));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.S2 + 176u, c.V0);
                        }
                        if (c.V0 != 0u) {
                            c.V0 = 2148597760u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lui(2, c.V0);
                            }
                        } else {
                            c.V0 = 2148597760u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lui(2, c.V0);
                            }
                            // A global word chooses the value written at offset 1360 of the object
                            // at controller offset 0: -1 when that word is nonzero, 1 when it is
                            // zero.
                            c.V0 = b.ReadU32((uint)(c.V0 + 17620u));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(2, c.V0 + 17620u, c.V0);
                            }
                            c.V1 = b.ReadU32((uint)c.S2);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(3, c.S2, c.V1);
                            }
                            if (c.V0 != 0u) {
                                c.A1 = 4294967295u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(5, c.A1);
                                }
                            } else {
                                c.A1 = 4294967295u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(5, c.A1);
                                }
                                c.A1 = 1;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(5, c.A1);
                                }
                            }
                            c.A0 = 8;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(4, c.A0);
                            }
                            b.WriteU32((uint)(c.V1 + 1360u), c.A1);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(5, c.V1 + 1360u, c.A1);
                            }
                            c.RA = 2147893864u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            func_800702E4(c, m);
                            c.A1 = b.ReadU32((uint)c.S2);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(5, c.S2, c.A1);
                            }
                            c.A0 = c.V0;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(4, 2, c.A0);
                            }
                            c.RA = 2147893876u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            // Builds and installs a normal state exactly as in the first case.
                            // This path also clears the mode, and its break means the new state
                            // runs in this same step.
                            __14AIState_NormalP8Car_tObj(c, m);
                            c.V1 = b.ReadU32((uint)(c.S2 + 4u));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(3, c.S2 + 4u, c.V1);
                            }
                            if (c.V1 == 0u) {
                                c.S0 = c.V0;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Move(16, 2, c.S0);
                                }
                            } else {
                                c.S0 = c.V0;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Move(16, 2, c.S0);
                                }
                                c.V0 = b.ReadU32((uint)(c.V1 + 4u));
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(2, c.V1 + 4u, c.V0);
                                }
                                c.A1 = 3;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(5, c.A1);
                                }
                                c.A0 = (uint)(short)b.ReadU16((uint)(c.V0 + 16u));
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lh(4, c.V0 + 16u, c.A0);
                                }
                                c.V0 = b.ReadU32((uint)(c.V0 + 20u));
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(2, c.V0 + 20u, c.V0);
                                }
                                lhs = c.V1;
                                rhs = c.A0;
                                c.A0 = lhs + rhs;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(4, 3, 4, c.A0, lhs, rhs);
                                }
                                c.RA = 2147893920u;
                                Dispatcher.Call(c, m, c.V0);
                            }
                            c.V0 = 2;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, c.V0);
                            }
                            b.WriteU32((uint)(c.S2 + 4u), c.S0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(16, c.S2 + 4u, c.S0);
                            }
                            b.WriteU32((uint)(c.S2 + 8u), c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(2, c.S2 + 8u, c.V0);
                            }
                            b.WriteU32((uint)(c.S2 + 176u), 0u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(0, c.S2 + 176u, 0u);
                            }
                        }
                        break;
                    // This table entry needs no extra work, so only the current state object is
                    // executed.
                    case 2147893936u:
                        break;
                    default:
                        // An unknown handler address is called through Dispatcher, and this method
                        // returns as soon as that call comes back, so none of the later steps here
                        // run.
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
            }
        L_8002FFB0:
            c.A0 = b.ReadU32((uint)(c.S2 + 4u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.S2 + 4u, c.A0);
            }
            c.RA = 2147893948u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            StateExecute__12AIState_Base(c, m);
        L_8002FFBC:
            c.RA = b.ReadU32((uint)(c.SP + 72u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 72u, c.RA);
            }
            c.S3 = b.ReadU32((uint)(c.SP + 68u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(19, c.SP + 68u, c.S3);
            }
            c.S2 = b.ReadU32((uint)(c.SP + 64u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, c.SP + 64u, c.S2);
            }
            c.S1 = b.ReadU32((uint)(c.SP + 60u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 60u, c.S1);
            }
            c.S0 = b.ReadU32((uint)(c.SP + 56u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 56u, c.S0);
            }
            oldSp = c.SP;
            c.SP = c.SP + 80u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, 80, c.SP, oldSp);
            }
        }
    }
}
