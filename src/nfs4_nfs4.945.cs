/*
 * Starts and cancels asynchronous segment loads, working directly on guest MIPS registers in
 * CpuContext and on guest memory through PSMemory. asyncloadsegmentcallback_Orig gets a request
 * record from queuefetch and fills it from its four arguments. If the word at GP+0x197C is
 * non-zero it starts a FILE_read and attaches a completion callback; if that word is zero it
 * completes the request at once through finishrequest. asyncloadsegment forwards to it with the
 * fourth argument forced to zero, and cancelasyncload finds a record with locaterequest, sets its
 * offset 0xC flag, cancels the pending file operation and may release the record. Each public
 * entry first checks a numbered hook slot, so a registered delegate can replace the _Orig body,
 * and every register or memory step is mirrored to PgxpCpu when CpuTracking is on, using MIPS
 * register numbers.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Context;
using System.Runtime.CompilerServices;
#pragma warning disable CS8981
namespace Recompiled
{
public static partial class nfs4_nfs4
{
        /// <summary>
        /// Takes four arguments in A0–A3 and returns V0. V0 is 0 when queuefetch yields no record
        /// or FILE_read returns zero; otherwise it is the word at offset 0 of the request record.
        /// S0–S4 and RA are saved in a 0x30-byte frame because they carry the arguments and the
        /// record pointer across the calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void asyncloadsegmentcallback_Orig(CpuContext c, IMemory m)
        {
			// The explicit cast throws InvalidCastException if m is any IMemory other than
			// PSMemory.
			var memory = (PSMemory)m;
            uint temp_t1;
            uint temp_t8;
            // The old SP is kept in temp_t1 only so the PGXP Addi record can receive both the
            // source and the result value.
            temp_t1 = c.SP;
            c.SP = c.SP - 0x30;
            // Each guest operation is repeated to PgxpCpu only while CpuTracking is set, with 29
            // meaning SP, 31 RA, 4–7 A0–A3 and 16–20 S0–S4.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)(-0x30)), c.SP, temp_t1);
            }
            // Each callee-saved register is stored to the frame before it is overwritten, and all
            // of them are reloaded from the same offsets before returning.
            memory.WriteU32(c.SP + 0x24, c.S3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.SP + 0x24, c.S3);
            }
            // Arguments are moved into saved registers so they survive the calls: A0 to S3, A1 to
            // S4, A2 to S1, A3 to S2.
            c.S3 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 4, c.S3);
            }
            memory.WriteU32(c.SP + 0x28, c.S4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, c.SP + 0x28, c.S4);
            }
            c.S4 = c.A1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(20, 5, c.S4);
            }
            memory.WriteU32(c.SP + 0x1C, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 0x1C, c.S1);
            }
            c.S1 = c.A2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 6, c.S1);
            }
            memory.WriteU32(c.SP + 0x20, c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 0x20, c.S2);
            }
            c.S2 = c.A3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 7, c.S2);
            }
            // A0 becomes 0x80140000 - 0xE58 = 0x8013F1A8 for queuefetch, while A1–A3 still hold
            // the caller's values because only copies were taken.
            c.A0 = unchecked((uint)(int)0x80140000);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
            }
            temp_t1 = c.A0;
            c.A0 = c.A0 - 0xE58;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, unchecked((short)(-0xE58)), c.A0, temp_t1);
            }
            memory.WriteU32(c.SP + 0x2C, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 0x2C, c.RA);
            }
            memory.WriteU32(c.SP + 0x18, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 0x18, c.S0);
            }
            // RA is set to the guest return address before each call so callee code that saves or
            // reads RA sees what the guest would; the C# call itself returns normally.
            c.RA = 0x800F2228;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            }
            queuefetch(c, m);
            // From here S0 holds the request record pointer, and every field access below is
            // relative to it.
            c.S0 = c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 2, c.S0);
            }
            // A zero record means nothing was queued, so the method returns 0 without writing any
            // record field.
            if (c.S0 == 0) {
                c.V0 = 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
                }
            } else
            {
                c.V0 = 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
                }
                c.A0 = c.S0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                }
                c.RA = 0x800F223C;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                }
                newrequestid(c, m);
                // The word at GP+0x197C is loaded after newrequestid returns. It selects the
                // branch below and is also FILE_read's first argument.
                c.A0 = memory.ReadU32((uint)(c.GP + unchecked((short)0x197C)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)(c.GP + unchecked((short)0x197C)), c.A0);
                }
                // Offsets 0x8, 0xC and 0x10 are cleared; 0xC is the flag cancelasyncload tests and
                // sets, so a new record starts uncancelled.
                memory.WriteU32(c.S0 + 0x8, 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 0x8, 0);
                }
                memory.WriteU32(c.S0 + 0xC, 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 0xC, 0);
                }
                memory.WriteU32(c.S0 + 0x10, 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 0x10, 0);
                }
                // The record keeps the fourth argument at 0x14, the first at 0x20 and the third at
                // 0x24; 0x24 keeps the value before any clamping below.
                memory.WriteU32(c.S0 + 0x14, c.S2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.S0 + 0x14, c.S2);
                }
                memory.WriteU32(c.S0 + 0x20, c.S3);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.S0 + 0x20, c.S3);
                }
                memory.WriteU32(c.S0 + 0x24, c.S1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.S0 + 0x24, c.S1);
                }
                // A non-zero global starts a file read; a zero global completes the request
                // immediately in the else branch.
                if (c.A0 != 0)
                {
                    // The second argument is stored at 0x28 in both branches before anything else
                    // uses the record.
                    memory.WriteU32(c.S0 + 0x28, c.S4);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, c.S0 + 0x28, c.S4);
                    }
                    // The third argument is clamped to the signed word at GP+0x195C. For example,
                    // S1 = 0x8000 with the global at 0x4000 becomes 0x4000, while S1 = 0x2000
                    // stays as it is.
                    c.V1 = memory.ReadU32((uint)(c.GP + unchecked((short)0x195C)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, (uint)(c.GP + unchecked((short)0x195C)), c.V1);
                    }
                    temp_t8 = c.V1;
                    temp_t1 = c.S1;
                    c.V0 = (uint)(((int)temp_t8 < (int)temp_t1) ? 1 : 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 3, 17, c.V0, temp_t8, temp_t1);
                    }
                    // Both branches load 100 into V0. Only the branch where the global is smaller
                    // replaces S1.
                    if (c.V0 == 0)
                    {
                        c.V0 = 0x64;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        }
                    } else
                    {
                        c.V0 = 0x64;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        }
                        c.S1 = c.V1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 3, c.S1);
                        }
                    }
                    // The fifth and sixth arguments go on the stack at SP+0x10 and SP+0x14, after
                    // the four register arguments, as the MIPS o32 convention requires: the value
                    // 100 and the record pointer.
                    memory.WriteU32(c.SP + 0x10, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
                    }
                    memory.WriteU32(c.SP + 0x14, c.S0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 0x14, c.S0);
                    }
                    // A1 and A2 are read back from the record, so the call is FILE_read(global,
                    // first argument, second argument, clamped length, 100, record).
                    c.A1 = memory.ReadU32(c.S0 + 0x20);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S0 + 0x20, c.A1);
                    }
                    c.A2 = memory.ReadU32(c.S0 + 0x28);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, c.S0 + 0x28, c.A2);
                    }
                    c.A3 = c.S1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 17, c.A3);
                    }
                    c.RA = 0x800F22A0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    }
                    FILE_read(c, m);
                    // The FILE_read result is stored at offset 0x18 in both outcomes;
                    // cancelasyncload later passes that field to FILE_cancelop.
                    if (c.V0 != 0)
                    {
                        memory.WriteU32(c.S0 + 0x18, c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 0x18, c.V0);
                        }
                        // A non-zero result is passed with the address 0x800F0000 + 0x1D58 =
                        // 0x800F1D58 to FILE_callbackop.
                        c.A0 = c.V0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 2, c.A0);
                        }
                        c.A1 = unchecked((uint)(int)0x800F0000);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1);
                        }
                        temp_t8 = c.A1;
                        c.A1 = (uint)(c.A1 + unchecked((short)0x1D58));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, unchecked((short)0x1D58), c.A1, temp_t8);
                        }
                        c.RA = 0x800F22C0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        }
                        FILE_callbackop(c, m);
                        // The return value is the word at offset 0 of the record, not the
                        // FILE_read result.
                        c.V0 = memory.ReadU32(c.S0 + 0x0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 0x0, c.V0);
                        }
                    } else
                    {
                        // A zero result leaves 0 at offset 0x18 and makes the method return 0.
                        memory.WriteU32(c.S0 + 0x18, c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 0x18, c.V0);
                        }
                        c.V0 = 0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
                        }
                    }
                } else
                {
                    // When the global is zero, no read is issued: the second argument is still
                    // recorded at 0x28 before finishrequest receives the record.
                    memory.WriteU32(c.S0 + 0x28, c.S4);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, c.S0 + 0x28, c.S4);
                    }
                    c.A0 = c.S0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                    }
                    c.RA = 0x800F2268;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    }
                    finishrequest(c, m);
                    // As on the read path, the return value is the record's first word.
                    c.V0 = memory.ReadU32(c.S0 + 0x0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 0x0, c.V0);
                    }
                }
            }
            // Saved registers are restored in reverse order of their use, and RA is restored first
            // so the guest return address is the one the caller passed in.
            c.RA = memory.ReadU32(c.SP + 0x2C);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 0x2C, c.RA);
            }
            c.S4 = memory.ReadU32(c.SP + 0x28);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 0x28, c.S4);
            }
            c.S3 = memory.ReadU32(c.SP + 0x24);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 0x24, c.S3);
            }
            c.S2 = memory.ReadU32(c.SP + 0x20);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 0x20, c.S2);
            }
            c.S1 = memory.ReadU32(c.SP + 0x1C);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 0x1C, c.S1);
            }
            c.S0 = memory.ReadU32(c.SP + 0x18);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 0x18, c.S0);
            }
            temp_t1 = c.SP;
            // Popping the same 0x30 bytes that were reserved keeps SP balanced for the caller.
            c.SP = c.SP + 0x30;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 0x30, c.SP, temp_t1);
            }
        }

        /// <summary>
        /// Hook entry for slot 2019.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2019)]
        public static void asyncloadsegment(CpuContext c, IMemory m)
        {
            // A non-null delegate in slot 2019 runs instead of asyncloadsegment_Orig and nothing
            // else follows; with no delegate the original body runs.
            var slot = __HookSlots[2019];
            if (slot != null) {
                slot(c, m);
                return;
            }
			asyncloadsegment_Orig(c, m);
        }

        /// <summary>
        /// Behaves like asyncloadsegmentcallback with A3 forced to 0; A0–A2 pass through unchanged
        /// and the callback's V0 is returned as is. Its 0x18-byte frame exists only to save RA
        /// across the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void asyncloadsegment_Orig(CpuContext c, IMemory m)
        {
			var memory = (PSMemory)m;
            uint temp_t1;
            temp_t1 = c.SP;
            c.SP = c.SP - 0x18;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)(-0x18)), c.SP, temp_t1);
            }
            memory.WriteU32(c.SP + 0x10, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 0x10, c.RA);
            }
            // A zero fourth argument leaves offset 0x14 of the record at 0, which is one of the
            // two conditions cancelasyncload needs before calling cancelrequest.
            c.A3 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 0, c.A3);
            }
            c.RA = 0x800F22F4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            }
            // The call goes through asyncloadsegmentcallback rather than
            // asyncloadsegmentcallback_Orig, so a delegate hooked on that entry also applies here.
            asyncloadsegmentcallback(c, m);
            c.RA = memory.ReadU32(c.SP + 0x10);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 0x10, c.RA);
            }
            temp_t1 = c.SP;
            c.SP = c.SP + 0x18;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 0x18, c.SP, temp_t1);
            }
        }

        /// <summary>
        /// Hook entry for slot 2020. It follows the same pattern as slot 2019: a non-null delegate
        /// replaces cancelasyncload_Orig entirely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2020)]
        public static void cancelasyncload(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[2020];
            if (slot != null) {
                slot(c, m);
                return;
            }
			cancelasyncload_Orig(c, m);
        }

        /// <summary>
        /// Cancels one request. The caller's A0 goes to locaterequest unchanged, and S0 is saved
        /// because it holds the found record across the calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void cancelasyncload_Orig(CpuContext c, IMemory m)
        {
			var memory = (PSMemory)m;
            uint temp_t1;
            temp_t1 = c.SP;
            c.SP = c.SP - 0x18;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)(-0x18)), c.SP, temp_t1);
            }
            memory.WriteU32(c.SP + 0x14, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 0x14, c.RA);
            }
            memory.WriteU32(c.SP + 0x10, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
            }
            c.RA = 0x800F2314;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            }
            locaterequest(c, m);
            c.S0 = c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 2, c.S0);
            }
            // With no record found, nothing is written and V0 keeps locaterequest's zero result.
            if (c.S0 != 0)
            {
                c.V0 = memory.ReadU32(c.S0 + 0xC);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 0xC, c.V0);
                }
                // If the 0xC flag is already non-zero, the method returns 1 and does nothing else,
                // so repeated cancels of one record issue FILE_cancelop only once.
                if (c.V0 != 0)
                {
                    c.V0 = 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    }
                } else
                {
                    c.V0 = 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    }
                    // The file handle at offset 0x18 is loaded into A0 before the flag is written;
                    // it is FILE_cancelop's only register argument.
                    c.A0 = memory.ReadU32(c.S0 + 0x18);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 + 0x18, c.A0);
                    }
                    // The flag is set to 1 before FILE_cancelop runs, so any later cancelasyncload
                    // call on this record takes the early-return path above.
                    memory.WriteU32(c.S0 + 0xC, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 0xC, c.V0);
                    }
                    c.RA = 0x800F233C;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    }
                    FILE_cancelop(c, m);
                    // Offset 0x18 is read again after the call, not reused from A0, so the test
                    // sees the field as it stands after FILE_cancelop.
                    c.V0 = memory.ReadU32(c.S0 + 0x18);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 0x18, c.V0);
                    }
                    // The record is released only when both the handle at 0x18 and the field at
                    // 0x14 are zero. For example, a record from asyncloadsegment (0x14 = 0) whose
                    // handle is now 0 reaches cancelrequest; a non-zero handle leaves the record
                    // in place.
                    if (c.V0 == 0)
                    {
                        c.V0 = memory.ReadU32(c.S0 + 0x14);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 0x14, c.V0);
                        }
                        if (c.V0 == 0)
                        {
                            // cancelrequest receives the record itself, not the handle.
                            c.A0 = c.S0;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                            }
                            c.RA = 0x800F2364;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                            }
                            cancelrequest(c, m);
                        }
                    }
                }
            }
            // RA and S0 are reloaded from the frame before SP is restored by 0x18.
            c.RA = memory.ReadU32(c.SP + 0x14);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 0x14, c.RA);
            }
            c.S0 = memory.ReadU32(c.SP + 0x10);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
            }
            temp_t1 = c.SP;
            c.SP = c.SP + 0x18;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 0x18, c.SP, temp_t1);
            }
        }

        /// <summary>
        /// Hook entry for slot 2021. A non-null delegate replaces getasyncreadadr_Orig; otherwise
        /// the original runs with the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2021)]
        public static void getasyncreadadr(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[2021];
            if (slot != null) {
                slot(c, m);
                return;
            }
			getasyncreadadr_Orig(c, m);
        }

    }

#pragma warning restore CS8981
#pragma warning restore CS0219
#pragma warning restore CS0164
#pragma warning restore CS0105
#pragma warning restore CS0162
#pragma warning restore CS0168
#pragma warning restore CS8985
#pragma warning restore CS8603
#pragma warning restore CS8625
#pragma warning restore CS8600
#pragma warning restore CS8602
#pragma warning restore CS8632
#pragma warning restore CS8618
#pragma warning restore CS8977
#pragma warning restore CS8765
#pragma warning restore CS8764
#pragma warning restore CS0114
#pragma warning restore CS1591

}
