/*
 * Maps a pair of arguments in A0 and A1 to a numeric code returned in V0, with each routine
 * reading and writing registers on a shared CpuContext. The public entry points first look in a
 * numbered hook slot and, if a delegate is stored there, run it instead of the _Orig body. The
 * _Orig routine runs four comparison blocks in order. Each block is gated on A0 and then on A1,
 * and each may overwrite V1. Between blocks V0 holds the comparison key, and at the end it
 * receives V1. When PGXP CPU tracking is enabled, every register write is also reported to the
 * tracker.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Dispatcher for slot 516. A registered hook fully replaces the body, so it must leave the
        /// result in V0 itself; with no hook, the _Orig routine runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(516)]
        public static void ChooseLoopedSample__F6s_typeT0(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> hook = __HookSlots[516];
            if (hook != null) {
                hook(c, m);
                return;
            }

            ChooseLoopedSample__F6s_typeT0_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ChooseLoopedSample__F6s_typeT0_Orig(CpuContext c, IMemory m) {
            // Both flags only suppress later assignments. skipV0Reset avoids rewriting V0 with the
            // 1 it already holds, and skipV1Default stops the V1 = 40 assignment when A1 matched
            // none of block two's keys.
            bool skipV0Reset = false;
            bool skipV1Default = false;

            // V0 is loaded with the key for the first A0 test, so this block handles A0 == 2.
            c.V0 = 2;
            // PGXP register 2 is V0 and register 3 is V1. The tracker learns of each constant only
            // when CPU tracking is on.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // Any A0 other than 2 leaves V1 at 44. That becomes the result unless a later block
            // changes it.
            if (c.A0 != c.V0) {
                c.V1 = 44;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(3, c.V1);
                }
            } else {
                c.V1 = 44;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(3, c.V1);
                }
                // With A0 == 2, an A1 of 0 picks 42; a nonzero A1 keeps 44 and carries on into the
                // chain.
                if (c.A1 != 0) {
                    c.V0 = 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                } else {
                    c.V0 = 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    c.V1 = 42;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(3, c.V1);
                    }
                }
                // Each step compares A1 with the value just loaded into V0 and sets V1 on a match.
                // The chain maps 16→45, 17→46, 18→47, 11→43 and 12→44. V0 is reloaded on both
                // sides so the next compare sees the next key.
                if (c.A1 != c.V0) {
                    c.V0 = 17;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                } else {
                    c.V0 = 17;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    c.V1 = 45;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(3, c.V1);
                    }
                }
                if (c.A1 != c.V0) {
                    c.V0 = 18;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                } else {
                    c.V0 = 18;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    c.V1 = 46;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(3, c.V1);
                    }
                }
                if (c.A1 != c.V0) {
                    c.V0 = 11;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                } else {
                    c.V0 = 11;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    c.V1 = 47;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(3, c.V1);
                    }
                }
                if (c.A1 != c.V0) {
                    c.V0 = 12;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                } else {
                    c.V0 = 12;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    c.V1 = 43;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(3, c.V1);
                    }
                }
                if (c.A1 != c.V0) {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    // No key in the chain matched and V0 already holds 1, so the reset below is
                    // skipped. Both paths leave V0 == 1.
                    skipV0Reset = true;
                } else {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    c.V1 = 44;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(3, c.V1);
                    }
                }
            }
            if (!skipV0Reset) {
                c.V0 = 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            // V0 is 1 here, so block two runs only for A0 == 1. An A1 of 0, 16, 3 or 11 sets V1 to
            // 40; any other A1 keeps the earlier V1. Example: with A0=1 and A1=16, the 16 match
            // loads V0 with 3 and skipV1Default stays false, so V1 = 40.
            if (c.A0 != c.V0) {
                c.V0 = 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            } else {
                c.V0 = 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                if (c.A1 == 0) {
                    c.V0 = 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                } else {
                    c.V0 = 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    if (c.A1 == c.V0) {
                        c.V0 = 3;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                    } else {
                        c.V0 = 3;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        if (c.A1 == c.V0) {
                            c.V0 = 11;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, c.V0);
                            }
                        } else {
                            c.V0 = 11;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, c.V0);
                            }
                            if (c.A1 != c.V0) {
                                c.V0 = 2;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                // A1 matched none of 0, 16, 3 or 11, so the 40 fallback below must
                                // not overwrite V1.
                                skipV1Default = true;
                            } else {
                                c.V0 = 2;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(2, c.V0);
                                }
                            }
                        }
                    }
                }
                // Every matching path ends with V0 = 2, the same value the non-matching path
                // loads. The next block therefore tests A0 == 2.
                if (!skipV1Default) {
                    c.V1 = 40;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(3, c.V1);
                    }
                    c.V0 = 2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                }
            }
            // This test is for A0 == 2. An A1 of 3 yields 41 and overrides the 44 that block one
            // left for that A1.
            if (c.A0 != c.V0) {
                c.V0 = 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            } else {
                c.V0 = 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                c.V0 = 3;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                if (c.A1 != c.V0) {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                } else {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    c.V1 = 41;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(3, c.V1);
                    }
                }
            }
            // V0 is 1 on every path here, so this tests A0 == 1; an A1 of 12 sets V1 to 44.
            if (c.A0 != c.V0) {
                c.V0 = 12;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            } else {
                c.V0 = 12;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                if (c.A1 == c.V0) {
                    c.V1 = 44;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(3, c.V1);
                    }
                }
            }
            // The chosen code moves from V1 into V0 as the return value. For example, A0=2 with
            // A1=0 gives 42, and any A0 other than 1 or 2 gives 44.
            c.V0 = c.V1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(2, 3, c.V0);
            }
        }

        /// <summary>
        /// Slot 517 dispatcher with the same hook-first rule as slot 516.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(517)]
        public static void AudioCmn_SFX__Fi6s_typeT1iii(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> hook = __HookSlots[517];
            if (hook != null) {
                hook(c, m);
                return;
            }

            AudioCmn_SFX__Fi6s_typeT1iii_Orig(c, m);
        }
    }
}
