/*
 * Advances a read state record in guest memory by one block, and when its remaining count reaches
 * zero, runs a fixed sequence of calls. Each public entry point checks its hook slot first and
 * runs the original body only when no hook is registered. The original body mirrors guest register
 * and memory traffic. When CPU tracking is on, each arithmetic step, load and store is followed by
 * a matching PGXP call, so the tracking state sees the same values. S0 and RA are saved in a
 * 24-byte stack frame and restored before returning, whichever path is taken.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Dispatch.Dispatcher;

namespace Recompiled {
    public static unsafe partial class nfs4_nfs4 {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(2491)]
        public static void _read_data_int(CpuContext c, IMemory m) {
            var hook = __HookSlots[2491];
            if (hook != null) { hook(c, m); return; }
            _read_data_int_Orig(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void _read_data_int_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            uint prevSp = c.SP;
            // Allocates a 24-byte frame; offsets 16 and 20 hold the caller's S0 and RA, which are
            // read back at the end.
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)(-24), c.SP, prevSp);
            }
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 16, c.S0);
            }
            // S0 becomes the record base, this constant minus 10880; every later field offset (8,
            // 16, 20, 32, 36, 44, 48, 52) is relative to it and S0 is not changed again before the
            // restore.
            c.S0 = 2148794368U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(16, c.S0);
            }
            uint baseHi = c.S0;
            c.S0 = c.S0 - 10880;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 16, (short)(-10880), c.S0, baseHi);
            }
            mem.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 20, c.RA);
            }
            c.V0 = mem.ReadU32(c.S0 + 16);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S0 + 16, c.V0);
            }
            c.V1 = mem.ReadU32(c.S0 + 8);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.S0 + 8, c.V1);
            }
            uint shiftSrc = c.V0;
            // Field +16 counts words; shifting left by 2 turns it into bytes. For example, 512
            // becomes 2048, which is added to the pointer at +8 so the pointer moves past one
            // block.
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 2, 2, c.V0, shiftSrc);
            }
            uint lhs = c.V1;
            uint rhs = c.V0;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
            }
            mem.WriteU32(c.S0 + 8, c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, c.S0 + 8, c.V1);
            }
            c.V0 = mem.ReadU32(c.S0 + 20);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S0 + 20, c.V0);
            }
            uint remainingSrc = c.V0;
            // Field +20 drops by one and +32 rises by one on every call; the fields are unsigned,
            // so a +20 already at zero wraps to 0xFFFFFFFF and the branch below is skipped.
            c.V0 = c.V0 - 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, (short)(-1), c.V0, remainingSrc);
            }
            mem.WriteU32(c.S0 + 20, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0 + 20, c.V0);
            }
            c.V0 = mem.ReadU32(c.S0 + 32);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S0 + 32, c.V0);
            }
            uint readSrc = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, (short)1, c.V0, readSrc);
            }
            mem.WriteU32(c.S0 + 32, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0 + 32, c.V0);
            }
            // +20 is reloaded from memory, and only the call that brings it to exactly zero runs
            // the block below.
            c.V0 = mem.ReadU32(c.S0 + 20);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S0 + 20, c.V0);
            }
            if (c.V0 == 0) {
                c.A0 = mem.ReadU32(c.S0 + 44);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(4, c.S0 + 44, c.A0);
                }
                // RA is set to the guest return address before each call, so the callee and the
                // tracker see the value a guest jal would leave.
                c.RA = 2148570420U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                CdReadyCallback(c, m);
                c.V0 = 2148794368U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                // Bit 0 of the word at the shared constant minus 10812 decides whether
                // CdDataCallback runs, with A0 taken from field +48.
                c.V0 = mem.ReadU32(c.V0 - 10812);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V0 - 10812, c.V0);
                }
                uint flags = c.V0;
                c.V0 = c.V0 & 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 2, (ushort)1, c.V0, flags);
                }
                if (c.V0 != 0) {
                    c.A0 = mem.ReadU32(c.S0 + 48);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(4, c.S0 + 48, c.A0);
                    }
                    c.RA = 2148570456U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CdDataCallback(c, m);
                }
                // A0 is built from an upper constant minus 28120 and passed to CdSyncCallback.
                c.A0 = 2148597760U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(4, c.A0);
                }
                uint callbackHi = c.A0;
                c.A0 = c.A0 - 28120;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 4, (short)(-28120), c.A0, callbackHi);
                }
                c.RA = 2148570468U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                CdSyncCallback(c, m);
                // CdControlF receives A0 = 9 and A1 = 0.
                c.A0 = 9U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(4, c.A0);
                }
                c.A1 = 0U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 0, c.A1);
                }
                c.RA = 2148570480U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                CdControlF(c, m);
                c.V1 = 2148794368U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(3, c.V1);
                }
                // The word at the shared constant minus 10816 is used as a guest code address; a
                // zero value means no call is made.
                c.V1 = mem.ReadU32(c.V1 - 10816);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.V1 - 10816, c.V1);
                }
                c.V0 = 1U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                if (c.V1 == 0) {
                    // Field +36 is set to 1 on both branches; only the nonzero branch goes on to
                    // call out.
                    mem.WriteU32(c.S0 + 36, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.S0 + 36, c.V0);
                    }
                } else {
                    mem.WriteU32(c.S0 + 36, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.S0 + 36, c.V0);
                    }
                    c.A1 = mem.ReadU32(c.S0 + 52);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(5, c.S0 + 52, c.A1);
                    }
                    c.A0 = 2U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(4, c.A0);
                    }
                    c.RA = 2148570512U;
                    // The dispatcher calls the stored address with A0 = 2 and A1 from field +52,
                    // after +36 has already been written.
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V1);
                }
            }
            // Restores RA and S0 from the frame slots saved at entry, then releases the 24 bytes,
            // so the caller sees its own values on either path.
            c.RA = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 20, c.RA);
            }
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 16, c.S0);
            }
            uint frameSp = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)24, c.SP, frameSp);
            }
            return;
        }

        /// <summary>
        /// Wrapper for slot 2492 with the same pattern: a registered hook replaces _read_issue_Orig
        /// entirely.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(2492)]
        public static void _read_issue(CpuContext c, IMemory m) {
            var hook = __HookSlots[2492];
            if (hook != null) { hook(c, m); return; }
            _read_issue_Orig(c, m);
        }

    }
}
