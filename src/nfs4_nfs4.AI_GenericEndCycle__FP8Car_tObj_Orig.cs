/*
 * Runs per-car AI steps against an emulated MIPS CPU state: each method works on registers in the
 * CpuContext and words in PSMemory, and mirrors register operations into PgxpCpu when
 * Pgxp.CpuTracking is on. AI_GenericEndCycle__FP8Car_tObj_Orig calls
 * AI_ProcessObservationsAndChooseLane, AI_CalculateDesiredLatPosition and
 * AI_CalculateAdjustedDesiredSpeed in that order, each on the car pointer it got in A0.
 * AI_TargetLane__FP8Car_tObji_Orig compares a car field with A1 and adds 0x50000 to one of two
 * words in a table at 0x80110000 - 0x26c0. AI_ClearLaneMerits__Fv_Orig zeroes the first three
 * words of that same table. Entry points marked with HookSlot run the delegate stored in
 * __HookSlots at their slot instead of the _Orig body when one is set.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void AI_GenericEndCycle__FP8Car_tObj_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            unchecked {
                // Prologue reserves a 24-byte frame and saves S0 and RA at offsets 16 and 20,
                // because the calls below overwrite RA and S0 is reused to hold the car pointer.
                uint spBefore = c.SP;
                c.SP -= 24u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(29, 29, (short)-24, c.SP, spBefore);
                }
                mem.WriteU32((uint)(c.SP + 16u), (uint)c.S0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(16, (uint)(c.SP + 16u), (uint)c.S0);
                }
                mem.WriteU32((uint)(c.SP + 20u), (uint)c.RA);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(31, (uint)(c.SP + 20u), (uint)c.RA);
                }
                // The car pointer is kept in S0 so it survives each call, and A0 is reloaded from
                // S0 before the second and third calls since a callee may leave A0 changed.
                c.S0 = c.A0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(16, 4, (uint)c.S0);
                }
                // Before each call RA gets the guest return address, as a jal would set it; the
                // three values step by 8.
                c.RA = (uint)0x800582ec;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                AI_ProcessObservationsAndChooseLane__FP8Car_tObj(c, m);
                c.A0 = (uint)(c.S0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 16, (uint)c.A0);
                }
                c.RA = (uint)0x800582f4;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                AI_CalculateDesiredLatPosition__FP8Car_tObj(c, m);
                c.A0 = (uint)(c.S0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 16, (uint)c.A0);
                }
                c.RA = (uint)0x800582fc;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                AI_CalculateAdjustedDesiredSpeed__FP8Car_tObj(c, m);
                // Epilogue restores RA and S0 from the frame before popping the 24 bytes, so the
                // caller sees both unchanged.
                c.RA = mem.ReadU32((uint)(c.SP + 20u));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(31, (uint)(c.SP + 20u), (uint)c.RA);
                }
                c.S0 = mem.ReadU32((uint)(c.SP + 16u));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(16, (uint)(c.SP + 16u), (uint)c.S0);
                }
                uint spEpBefore = c.SP;
                c.SP += 24u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(29, 29, (short)24, c.SP, spEpBefore);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(43)]
        public static void AI_TargetLane__FP8Car_tObji(CpuContext c, IMemory m) {
            // A non-null delegate in slot 43 fully replaces the original body, which is then not
            // called.
            Action<CpuContext, IMemory> hook = __HookSlots[43];
            if (hook != null) {
                hook(c, m);
                return;
            }
            AI_TargetLane__FP8Car_tObji_Orig(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void AI_TargetLane__FP8Car_tObji_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            unchecked {
                // V1 is the word at offset 1732 of the car in A0; it is compared as a signed value
                // against A1 in both tests below.
                c.V1 = mem.ReadU32((uint)(c.A0 + 1732u));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, (uint)(c.A0 + 1732u), (uint)c.V1);
                }
                {
                    uint __lhs = (uint)c.V1;
                    uint __rhs = (uint)c.A1;
                    // V0 becomes 1 only when V1 < A1 (signed), for example V1 = 1 and A1 = 3.
                    c.V0 = (uint)((int)__lhs < (int)__rhs ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slt(2, 3, 5, (uint)c.V0, __lhs, __rhs);
                    }
                }
                if (unchecked((uint)c.V0 == 0)) {
                        uint __lhs = (uint)c.A1;
                        uint __rhs = (uint)c.V1;
                        c.V0 = (uint)((int)__lhs < (int)__rhs ? 1 : 0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Slt(2, 5, 3, (uint)c.V0, __lhs, __rhs);
                        }
                    }
                    else
                    {
                        {
                // This branch handles V1 < A1; the V0 set here is replaced by the table address
                // below.
                uint __lhs = (uint)c.A1;
                uint __rhs = (uint)c.V1;
                c.V0 = (uint)((int)__lhs < (int)__rhs ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slt(2, 5, 3, (uint)c.V0, __lhs, __rhs);
                }
            }

            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, (uint)c.V0);
            }

            uint v0Before = (uint)c.V0;
            // The base is 0x80110000 - 0x26c0, the same table AI_ClearLaneMerits__Fv_Orig clears.
            c.V0 = (uint)(c.V0 - 0x26c0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, (short)-9920, (uint)c.V0, v0Before);
            }

            // The word at base+8 is incremented by 0x50000 with unchecked addition, so 0 becomes
            // 0x50000 and values near 0xFFFFFFFF wrap.
            c.V1 = mem.ReadU32((uint)(c.V0 + 8u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, (uint)(c.V0 + 8u), (uint)c.V1);
            }

            c.A0 = 0x50000u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(4, (uint)c.A0);
            }

            {
                uint __lhs = (uint)c.V1;
                uint __rhs = (uint)c.A0;
                c.V1 = (uint)(__lhs + __rhs);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3, 3, 4, (uint)c.V1, __lhs, __rhs);
                }
            }

            mem.WriteU32((uint)(c.V0 + 8u), (uint)c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, (uint)(c.V0 + 8u), (uint)c.V1);
            }
            // Returning here keeps the second block from also running for this case.
            return;
                    }
                    // Reached only when V1 >= A1; if V0 is 0 the two are equal and only V0 is
                    // loaded, with no memory change.
                    if (unchecked((uint)c.V0 == 0)) {
                        c.V0 = 0x80110000u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(2, (uint)c.V0);
                        }
                    }
                    else
                    {
                        // Taken when A1 < V1: the word at base+0 gets 0x50000 added. For example,
                        // V1 = 3 and A1 = 1 update base+0, while V1 = 1 and A1 = 3 update base+8.
                        c.V0 = 0x80110000u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(2, (uint)c.V0);
                        }

                        c.V1 = mem.ReadU32((uint)(c.V0 - 0x26c0u));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(3, (uint)(c.V0 - 0x26c0u), (uint)c.V1);
                        }

                        c.A0 = 0x50000u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(4, (uint)c.A0);
                        }

                        uint __lhs = (uint)c.V1;
                        uint __rhs = (uint)c.A0;
                        c.V1 = (uint)(__lhs + __rhs);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(3, 3, 4, (uint)c.V1, __lhs, __rhs);
                        }

                        mem.WriteU32((uint)(c.V0 - 0x26c0u), (uint)c.V1);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(3, (uint)(c.V0 - 0x26c0u), (uint)c.V1);
                        }
                    }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(44)]
        public static void AI_ClearLaneMerits__Fv(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> hook = __HookSlots[44];
            if (hook != null) {
                hook(c, m);
                return;
            }
            AI_ClearLaneMerits__Fv_Orig(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void AI_ClearLaneMerits__Fv_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            unchecked {
                // V0 starts as a counter at 0, and V1 is set to the table base that
                // AI_TargetLane__FP8Car_tObji_Orig updates.
                c.V0 = 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(2, 0, (uint)c.V0);
                }

                c.A0 = 0x80110000u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(4, (uint)c.A0);
                }

                uint a0Before = (uint)c.A0;
                c.V1 = (uint)(c.A0 - 0x26c0u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 4, (short)-9920, (uint)c.V1, a0Before);
                }

// V0 is 1 after the first increment, so the break test succeeds on the first pass and the body
// runs once, zeroing base+8 and base+4 while the store at the bottom of the loop is skipped.
while (true)
{
    // Pending interrupts are serviced on each pass before any stores.
    Interrupts.Poll(c, m);
    uint v0Before = (uint)c.V0;
    c.V0 = (uint)(c.V0 + 1u);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(2, 2, (short)1, (uint)c.V0, v0Before);
    }

    mem.WriteU32((uint)(c.V1 + 8u), (uint)0u);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(0, (uint)(c.V1 + 8u), (uint)0u);
    }

    mem.WriteU32((uint)(c.V1 + 4u), (uint)0u);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(0, (uint)(c.V1 + 4u), (uint)0u);
    }
    if ((int)c.V0 > 0) break;

    mem.WriteU32((uint)(c.A0 - 0x26c0u), (uint)0u);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(0, (uint)(c.A0 - 0x26c0u), (uint)0u);
    }
}

                // This zeroes base+0, so the three words from base+0 through base+8 are all zero
                // on return.
                mem.WriteU32((uint)(c.A0 - 0x26c0u), (uint)0u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(0, (uint)(c.A0 - 0x26c0u), (uint)0u);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(45)]
        public static void AI_DoReactions__FP8Car_tObj(CpuContext c, IMemory m) {
            // A non-null delegate in slot 45 runs in place of AI_DoReactions__FP8Car_tObj_Orig,
            // with the same context and memory.
            Action<CpuContext, IMemory> hook = __HookSlots[45];
            if (hook != null) {
                hook(c, m);
                return;
            }
            AI_DoReactions__FP8Car_tObj_Orig(c, m);
        }
    }
}
