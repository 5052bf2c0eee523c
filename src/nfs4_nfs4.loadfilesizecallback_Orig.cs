/*
 * Finishes asynchronous file requests that run on a CpuContext and IMemory pair, with a request
 * record pointer arriving in A2. It also provides hook-slot wrappers that let a registered
 * delegate replace a handler. Each handler builds a 40-byte stack frame, saves S0, S1 and RA, and
 * copies the record pointer into both S0 and S1. It then calls FILE_completeop on the record word
 * at +24 and chooses the next step from record fields: FILE_close, FILE_read or FILE_size. A
 * follow-up's result is written back to +24, and a non-zero result goes to FILE_callbackop with a
 * fixed address in A1. When Pgxp.CpuTracking is set, every register and memory step is mirrored
 * into PgxpCpu, using MIPS register numbers (2 V0, 4–7 A0–A3, 16 S0, 17 S1, 29 SP, 31 RA).
 */
namespace Recompiled;

using RecompOne.Runtime.Modding;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;


public static partial class nfs4_nfs4 {

    /// <summary>
    /// Runs FILE_completeop for the record in A2. If the record word at +12 is non-zero it then
    /// closes the file; otherwise it passes the completion result to reservememadr and starts
    /// FILE_read into the reserved address.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void loadfilesizecallback_Orig(CpuContext c, IMemory m) {
        // The cast gives access to ReadU32 and WriteU32; if m is some other IMemory
        // implementation, the cast throws InvalidCastException.
        PSMemory RAM = (PSMemory) m;
        // s keeps the pre-decrement SP so the Pgxp Addi record gets both the old and new values.
        // The frame layout is: SP+16 and SP+20 for outgoing stack arguments, SP+24 for S0, SP+28
        // for S1, SP+32 for RA.
        var s = c.SP;
        c.SP = c.SP - 40;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, -40, c.SP, s);
        }
        // S1 is callee-saved, so it is spilled before it is overwritten with the record pointer
        // and reloaded in the epilogue.
        RAM.WriteU32(c.SP + 28, c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.SP + 28, c.S1);
        }
        // The record pointer is moved out of A2 into S1 because the argument registers are
        // reloaded for each nested call.
        c.S1 = c.A2;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(17, 6, c.S1);
        }
        // RA must be saved because every nested call below overwrites it; the epilogue reloads it
        // from SP+32.
        RAM.WriteU32(c.SP + 32, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 32, c.RA);
        }
        RAM.WriteU32(c.SP + 24, c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 24, c.S0);
        }
        // The record word at +24 is FILE_completeop's only argument. The same slot is later
        // overwritten with whichever follow-up call's result is produced.
        c.A0 = RAM.ReadU32(c.S1 + 24);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.S1 + 24, c.A0);
        }
        // S0 and S1 now hold the same record pointer. The close branch addresses the record
        // through S1 and the read branch through S0, so both see the same fields.
        c.S0 = c.S1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(16, 17, c.S0);
        }
        // Before each call RA gets a fixed constant, as the link register would hold after a call.
        // The caller's RA comes back from SP+32 at exit.
        c.RA = 0x800F1BA8;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        FILE_completeop(c, m);
        // V1 takes the +12 word, and only V1 changes here, so V0 still holds FILE_completeop's
        // result for the read branch below.
        c.V1 = RAM.ReadU32(c.S1 + 12);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.S1 + 12, c.V1);
        }
        // The flag merges both branches into one FILE_callbackop call site; it stays false when
        // the chosen follow-up returns zero.
        bool callback = false;
        if (c.V1 != 0) {
            // FILE_close receives A0 from record +28, A1 = 99 and A2 = the record pointer.
            c.A1 = 99;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(5, c.A1);
            }
            c.A0 = RAM.ReadU32(c.S1 + 28);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.S1 + 28, c.A0);
            }
            c.A2 = c.S1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(6, 17, c.A2);
            }
            c.RA = 0x800F1BC4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            FILE_close(c, m);
            // When FILE_close returns zero, no callback is made and the handler goes straight to
            // the epilogue.
            RAM.WriteU32(c.S1 + 24, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S1 + 24, c.V0);
            }
            if (c.V0 != 0) {
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 2, c.A0);
                }
                // A1 is built as 0x800F0000 + 6744 = 0x800F1A58 and passed to FILE_callbackop
                // together with the non-zero close result in A0.
                c.A1 = 0x800F0000;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(5, c.A1);
                }
                var t33 = c.A1;
                c.A1 = c.A1 + 6744;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(5, 5, 6744, c.A1, t33);
                }
                callback = true;
            }
        } else {
            c.A1 = 99;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(5, c.A1);
            }
            // For reservememadr, A0 is 0x80050000 + 30376 = 0x800576A8, A1 is FILE_completeop's
            // result and A2 is the record word at +36.
            c.A0 = 0x80050000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(4, c.A0);
            }
            var t42 = c.A0;
            c.A0 = c.A0 + 30376;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 4, 30376, c.A0, t42);
            }
            c.A2 = RAM.ReadU32(c.S0 + 36);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(6, c.S0 + 36, c.A2);
            }
            // V0 here is still FILE_completeop's return value, because only V1 was loaded since
            // that call.
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 2, c.A1);
            }
            c.RA = 0x800F1BF0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            reservememadr(c, m);
            // reservememadr's result is stored at both +16 and +40. The +40 copy is read back
            // below as FILE_read's third argument.
            RAM.WriteU32(c.S0 + 16, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0 + 16, c.V0);
            }
            RAM.WriteU32(c.S0 + 40, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0 + 40, c.V0);
            }
            // FILE_read takes six arguments. The first four go in A0–A3, and the fifth and sixth
            // go on the stack at SP+16 and SP+20 as the MIPS o32 convention lays them out: here
            // the value 99 and the record pointer.
            c.V0 = 99;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            RAM.WriteU32(c.SP + 16, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.SP + 16, c.V0);
            }
            RAM.WriteU32(c.SP + 20, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 20, c.S0);
            }
            c.A0 = RAM.ReadU32(c.S0 + 28);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.S0 + 28, c.A0);
            }
            c.A1 = RAM.ReadU32(c.S0 + 32);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(5, c.S0 + 32, c.A1);
            }
            // A3 comes from a global word at GP+6492, not from the record.
            c.A3 = RAM.ReadU32(c.GP + 6492);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(7, c.GP + 6492, c.A3);
            }
            c.A2 = RAM.ReadU32(c.S0 + 40);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(6, c.S0 + 40, c.A2);
            }
            c.RA = 0x800F1C1C;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            FILE_read(c, m);
            // FILE_read's result replaces the +24 word. A non-zero value triggers the callback
            // with A1 = 0x800F0000 + 6836 = 0x800F1AB4.
            RAM.WriteU32(c.S0 + 24, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0 + 24, c.V0);
            }
            if (c.V0 != 0) {
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 2, c.A0);
                }
                c.A1 = 0x800F0000;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(5, c.A1);
                }
                var t127 = c.A1;
                c.A1 = c.A1 + 6836;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(5, 5, 6836, c.A1, t127);
                }
                callback = true;
            }
        }
        // Both branches reach this point, so at most one FILE_callbackop call happens per run.
        if (callback) {
            c.RA = 0x800F1C38;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            FILE_callbackop(c, m);
        }
        // The epilogue reloads RA, S1 and S0 from the same offsets the prologue used, then
        // releases the 40 bytes; changing one side without the other corrupts the caller's
        // registers.
        c.RA = RAM.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 32, c.RA);
        }
        c.S1 = RAM.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 28, c.S1);
        }
        c.S0 = RAM.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 24, c.S0);
        }
        var t171 = c.SP;
        c.SP = c.SP + 40;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 40, c.SP, t171);
        }
    }

    /// <summary>
    /// When hook slot 2009 holds a delegate, that delegate fully replaces the handler and
    /// loadfileopencallback_Orig is skipped; a null slot falls through to it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2009)]
    public static void loadfileopencallback(CpuContext c, IMemory m)
    {
        var f = __HookSlots[2009];
        if (f != null) {
            f(c, m);
            return;
        }
        loadfileopencallback_Orig(c, m);
    }

    /// <summary>
    /// Runs FILE_completeop for the record in A2. A zero result ends the request through
    /// cancelrequest or finishrequest. A non-zero result leads to FILE_close, FILE_read or
    /// FILE_size, chosen by the +12 and +16 fields.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void loadfileopencallback_Orig(CpuContext c, IMemory m) {
        PSMemory RAM = (PSMemory) m;
        var s = c.SP;
        c.SP = c.SP - 40;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, -40, c.SP, s);
        }
        RAM.WriteU32(c.SP + 24, c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 24, c.S0);
        }
        c.S0 = c.A2;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(16, 6, c.S0);
        }
        RAM.WriteU32(c.SP + 32, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 32, c.RA);
        }
        RAM.WriteU32(c.SP + 28, c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.SP + 28, c.S1);
        }
        c.A0 = RAM.ReadU32(c.S0 + 24);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.S0 + 24, c.A0);
        }
        // S1 is a second copy of the record pointer; the FILE_size path addresses the record
        // through S1.
        c.S1 = c.S0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(17, 16, c.S1);
        }
        c.RA = 0x800F1C6C;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        FILE_completeop(c, m);
        // The completion result stays in A0 and is also stored at +28. FILE_close and FILE_size
        // use A0 unchanged, and FILE_read reloads +28, so all three receive the same value.
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 2, c.A0);
        }
        RAM.WriteU32(c.S0 + 28, c.A0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(4, c.S0 + 28, c.A0);
        }
        // A zero completion result ends the request without a callback: cancelrequest is called if
        // +12 is non-zero, finishrequest otherwise, and each gets the record pointer in A0.
        if (c.A0 == 0) {
            c.V0 = RAM.ReadU32(c.S0 + 12);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S0 + 12, c.V0);
            }
            if (c.V0 != 0) {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 16, c.A0);
                }
                c.RA = 0x800F1C90;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                cancelrequest(c, m);
            } else {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 16, c.A0);
                }
                c.RA = 0x800F1CA0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                finishrequest(c, m);
            }
        } else {
            bool callback = false;
            // On a non-zero completion, a set +12 field again selects FILE_close, using the same
            // A1 value and callback address as the size handler.
            c.V0 = RAM.ReadU32(c.S0 + 12);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S0 + 12, c.V0);
            }
            if (c.V0 != 0) {
                c.A1 = 99;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(5, c.A1);
                }
                c.A2 = c.S0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(6, 16, c.A2);
                }
                c.RA = 0x800F1CC0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                FILE_close(c, m);
                RAM.WriteU32(c.S0 + 24, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.S0 + 24, c.V0);
                }
                if (c.V0 != 0) {
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(4, 2, c.A0);
                    }
                    c.A1 = 0x800F0000;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(5, c.A1);
                    }
                    var t33 = c.A1;
                    c.A1 = c.A1 + 6744;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(5, 5, 6744, c.A1, t33);
                    }
                    callback = true;
                }
            } else {
                c.A1 = 99;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(5, c.A1);
                }
                // When +16 is zero, FILE_read uses the existing +40 word as its third argument and
                // reservememadr is not called. When +16 is non-zero, FILE_size is called instead.
                c.V0 = RAM.ReadU32(c.S0 + 16);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.S0 + 16, c.V0);
                }
                if (c.V0 == 0) {
                    c.V0 = 99;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    RAM.WriteU32(c.SP + 16, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.SP + 16, c.V0);
                    }
                    RAM.WriteU32(c.SP + 20, c.S0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(16, c.SP + 20, c.S0);
                    }
                    c.A0 = RAM.ReadU32(c.S0 + 28);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(4, c.S0 + 28, c.A0);
                    }
                    c.A1 = RAM.ReadU32(c.S0 + 32);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(5, c.S0 + 32, c.A1);
                    }
                    // The stack arguments and the GP+6492 global match those of the size handler's
                    // FILE_read call, so both reads receive the same six-argument layout.
                    c.A3 = RAM.ReadU32(c.GP + 6492);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(7, c.GP + 6492, c.A3);
                    }
                    c.A2 = RAM.ReadU32(c.S0 + 40);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(6, c.S0 + 40, c.A2);
                    }
                    c.RA = 0x800F1D08;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    FILE_read(c, m);
                    RAM.WriteU32(c.S0 + 24, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.S0 + 24, c.V0);
                    }
                    if (c.V0 != 0) {
                        c.A0 = c.V0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 2, c.A0);
                        }
                        c.A1 = 0x800F0000;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(5, c.A1);
                        }
                        var t117 = c.A1;
                        c.A1 = c.A1 + 6836;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(5, 5, 6836, c.A1, t117);
                        }
                        callback = true;
                    }
                } else {
                    c.V0 = 99;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    // FILE_size receives A0 = the completion result, A1 = 99 and A2 = the record
                    // pointer.
                    c.A2 = c.S1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(6, 17, c.A2);
                    }
                    c.RA = 0x800F1D28;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    FILE_size(c, m);
                    // The write goes to S1+24, which is the same record slot that S0+24 names.
                    RAM.WriteU32(c.S1 + 24, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.S1 + 24, c.V0);
                    }
                    if (c.V0 != 0) {
                        c.A0 = c.V0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 2, c.A0);
                        }
                        // The FILE_size callback address is 0x800F0000 + 7048 = 0x800F1B88.
                        c.A1 = 0x800F0000;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(5, c.A1);
                        }
                        var t127 = c.A1;
                        c.A1 = c.A1 + 7048;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(5, 5, 7048, c.A1, t127);
                        }
                        callback = true;
                    }
                }
            }
            // The callback runs only when the close, read or size call returned non-zero; the
            // zero-completion path never reaches it.
            if (callback) {
                c.RA = 0x800F1D44;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                FILE_callbackop(c, m);
            }
        }
        // The epilogue reverses the prologue's spills at SP+24, SP+28 and SP+32 and restores SP by
        // 40.
        c.RA = RAM.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 32, c.RA);
        }
        c.S1 = RAM.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 28, c.S1);
        }
        c.S0 = RAM.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 24, c.S0);
        }
        var t167 = c.SP;
        c.SP = c.SP + 40;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 40, c.SP, t167);
        }
    }

    /// <summary>
    /// Hook slot 2010 works like slot 2009: a non-null delegate runs instead of
    /// loadsegreadcallback_Orig, and a null slot falls back to it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2010)]
    public static void loadsegreadcallback(CpuContext c, IMemory m)
    {
        var f = __HookSlots[2010];
        if (f != null) {
            f(c, m);
            return;
        }
        loadsegreadcallback_Orig(c, m);
    }
}
