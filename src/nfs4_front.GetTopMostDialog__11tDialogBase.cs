/*
 * Keeps a table of eight dialog-object words at 0x80050000 + 12232, where slot i is at base + 4*i,
 * and tracks a shown flag in each object's word at +112. Display marks an unshown dialog as shown
 * and pushes it into slot 0, shifting the other slots up one. Hide clears the flag and removes
 * every slot that holds the object, moving the slots above it down. GetTopMostDialog returns
 * whatever slot 0 holds. Each public method runs an installed hook from __HookSlots if there is
 * one, otherwise its _Orig body, which works on CpuContext registers (argument in A0, result in
 * V0) and emulated memory.
 */
namespace Recompiled {
    using global::RecompOne.Runtime;
    using global::RecompOne.Runtime.Context;
    using global::RecompOne.Runtime.Memory;
    using global::RecompOne.Runtime.Modding;
    using global::RecompOne.Runtime.Pgxp;
    using System;
    using System.Runtime.CompilerServices;
    
    
    public static partial class nfs4_front {
        
        /// <summary>
        /// Runs the hook in slot 81 when one is installed, otherwise
        /// GetTopMostDialog__11tDialogBase_Orig. NoInlining keeps each wrapper as a separate method
        /// from its _Orig body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(81)]
        public static void GetTopMostDialog__11tDialogBase(CpuContext c, IMemory m) {
            // The slot is read on every call, so a hook installed or cleared at run time takes
            // effect on the next call. A non-null delegate fully replaces the _Orig body, which
            // then does not run at all.
            Action<CpuContext, IMemory> hook = __HookSlots[81];
            if ((hook != null)) {
                hook(c, m);
                return;
            }
            GetTopMostDialog__11tDialogBase_Orig(c, m);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetTopMostDialog__11tDialogBase_Orig(CpuContext c, IMemory m) {
            // Takes no argument and builds no stack frame. The word in slot 0 is returned in V0 as
            // stored, with no check for an empty slot.
            PSMemory mem = ((PSMemory)(m));
            c.V0 = 2147811328;
            // When PGXP CPU tracking is on, each step is mirrored to PgxpCpu with the MIPS
            // register numbers involved (2 = V0, 4 = A0, 16–18 = S0–S2, 29 = SP, 31 = RA). The
            // call passes the values already computed.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = mem.ReadU32((c.V0 + 12232));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, (c.V0 + 12232), c.V0);
            }
        }
        
        /// <summary>
        /// Runs the hook in slot 82 when one is installed, otherwise Display__11tDialogBase_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(82)]
        public static void Display__11tDialogBase(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> hook = __HookSlots[82];
            if ((hook != null)) {
                hook(c, m);
                return;
            }
            Display__11tDialogBase_Orig(c, m);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Display__11tDialogBase_Orig(CpuContext c, IMemory m) {
            // A0 holds the dialog object. If its word at +112 is already nonzero, the call only
            // saves and restores registers. Otherwise it sets +112 to 1, pushes the object into
            // slot 0, calls ShouldTimeOut twice, stores a global word into +116, calls
            // AudioCmn_PlayFESFX with 15, and sets +140.
            PSMemory mem = ((PSMemory)(m));
            // The 32-byte frame holds S0 at +16, S1 at +20 and RA at +24. S1 keeps the object
            // across the calls below, because A0 is reused for their arguments.
            uint temp_sp = c.SP;
            c.SP = (c.SP - 32);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, -32, c.SP, temp_sp);
            }
            mem.WriteU32((c.SP + 20), c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, (c.SP + 20), c.S1);
            }
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(17, 4, c.S1);
            }
            mem.WriteU32((c.SP + 24), c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, (c.SP + 24), c.RA);
            }
            mem.WriteU32((c.SP + 16), c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, (c.SP + 16), c.S0);
            }
            c.V0 = mem.ReadU32((c.S1 + 112));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, (c.S1 + 112), c.V0);
            }
            // A1 is set to 7 on both paths, but it is only used on the else path, where it starts
            // the shift loop's counter.
            if ((c.V0 != 0)) {
                c.A1 = 7;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(5, c.A1);
                }
            }  else {
                c.A1 = 7;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(5, c.A1);
                }
                c.V0 = 2147811328;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                uint temp_v0 = c.V0;
                c.A2 = (c.V0 + 12232);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(6, 2, 12232, c.A2, temp_v0);
                }
                // The halfword at +136 is copied into +138. Before the table is touched, +112
                // becomes 1 and +132 is cleared.
                c.V1 = mem.ReadU16((c.S1 + 136));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, (c.S1 + 136), c.V1);
                }
                c.V0 = 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU32((c.S1 + 112), c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, (c.S1 + 112), c.V0);
                }
                mem.WriteU32((c.S1 + 132), 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(0, (c.S1 + 132), 0);
                }
                mem.WriteU16((c.S1 + 138), ((ushort)(c.V1)));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(3, (c.S1 + 138), c.V1);
                }
                // Shifts slots 0..6 up by one, working from the top down so no word is overwritten
                // before it has been copied. The slot 7 word from before the call is dropped.
                // Trace: i = 7 copies slot 6 to slot 7, then i = 6 copies slot 5 to slot 6, and so
                // on. At i = 1 the loop loads slot 0 and then breaks, and the store after the loop
                // copies slot 0 into slot 1.
                while (true) {
                    // Polled once per pass, so pending interrupts are serviced while the loop
                    // runs.
                    Interrupts.Poll(c, m);
                    uint temp_a1_2 = c.A1;
                    // The shift left by 16 followed by an arithmetic shift right by 16 treats the
                    // counter as a signed 16-bit value. V1 becomes the address of slot i and V0
                    // the address of slot i-1.
                    c.V0 = (c.A1 << 16);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 5, 16, c.V0, temp_a1_2);
                    }
                    uint temp_a1_3 = c.A1;
                    c.A0 = (c.A1 - 1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 5, -1, c.A0, temp_a1_3);
                    }
                    c.A1 = c.A0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(5, 4, c.A1);
                    }
                    uint temp_v0_3 = c.V0;
                    c.V0 = ((uint)(((int)c.V0) >> 16));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(2, 2, 16, c.V0, temp_v0_3);
                    }
                    uint temp_v0_4 = c.V0;
                    c.V1 = (c.V0 << 2);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(3, 2, 2, c.V1, temp_v0_4);
                    }
                    uint temp_v0_5 = c.V0;
                    c.V0 = (c.V0 - 1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, -1, c.V0, temp_v0_5);
                    }
                    uint temp_v0_6 = c.V0;
                    c.V0 = (c.V0 << 2);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 2, c.V0, temp_v0_6);
                    }
                    uint temp_v0_7 = c.V0;
                    uint temp_a2 = c.A2;
                    c.V0 = (c.V0 + c.A2);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 6, c.V0, temp_v0_7, temp_a2);
                    }
                    uint temp_v1_2 = c.V1;
                    uint temp_a2_2 = c.A2;
                    c.V1 = (c.V1 + c.A2);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(3, 3, 6, c.V1, temp_v1_2, temp_a2_2);
                    }
                    c.V0 = mem.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.V0, c.V0);
                    }
                    uint temp_a0 = c.A0;
                    c.A0 = (c.A0 << 16);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(4, 4, 16, c.A0, temp_a0);
                    }
                    // The test uses the decremented counter. The loop exits when that counter
                    // reaches 0, leaving V1 at slot 1 and V0 holding slot 0 for the store that
                    // follows.
                    if ((((int)c.A0) <= 0)) {
                        break;
                    }
                    mem.WriteU32(c.V1, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.V1, c.V0);
                    }
                }
                mem.WriteU32(c.V1, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.V1, c.V0);
                }
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 17, c.A0);
                }
                // With the other slots shifted, the object goes into slot 0, so GetTopMostDialog
                // returns it until another Display or a Hide changes the table.
                c.S0 = 2147811328;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(16, c.S0);
                }
                mem.WriteU32((c.S0 + 12232), c.S1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(17, (c.S0 + 12232), c.S1);
                }
                // RA is set to the return address the call would have had, so any code in the
                // callee that reads RA sees a consistent value.
                c.RA = 2147584516;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                // A0 is the object for this call. The second call passes whatever slot 0 holds
                // after the first call returns. The values both calls leave in V0 are overwritten
                // without being read.
                ShouldTimeOut__11tDialogBase(c, m);
                c.A0 = mem.ReadU32((c.S0 + 12232));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(4, (c.S0 + 12232), c.A0);
                }
                c.RA = 2147584528;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                ShouldTimeOut__11tDialogBase(c, m);
                // Reads the word at 0x80140000 - 4212 and stores it into the object's +116. A0 =
                // 15 is the argument passed to AudioCmn_PlayFESFX.
                c.V0 = 2148794368;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V0 = mem.ReadU32((c.V0 - 4212));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, (c.V0 - 4212), c.V0);
                }
                c.A0 = 15;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(4, c.A0);
                }
                c.RA = 2147584548;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                mem.WriteU32((c.S1 + 116), c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, (c.S1 + 116), c.V0);
                }
                nfs4_nfs4.AudioCmn_PlayFESFX__Fi(c, m);
                // After the sound call, +132 is cleared again and +140 is set to 128.
                c.V0 = 128;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU32((c.S1 + 132), 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(0, (c.S1 + 132), 0);
                }
                mem.WriteU32((c.S1 + 140), c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, (c.S1 + 140), c.V0);
                }
            }
            // Restores RA, S1 and S0 from the frame and releases 32 bytes. Both paths end here, so
            // the caller's saved registers are intact either way.
            c.RA = mem.ReadU32((c.SP + 24));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, (c.SP + 24), c.RA);
            }
            c.S1 = mem.ReadU32((c.SP + 20));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, (c.SP + 20), c.S1);
            }
            c.S0 = mem.ReadU32((c.SP + 16));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, (c.SP + 16), c.S0);
            }
            uint temp_sp_3 = c.SP;
            c.SP = (c.SP + 32);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, 32, c.SP, temp_sp_3);
            }
            return;
        }
        
        /// <summary>
        /// Runs the hook in slot 83 when one is installed, otherwise Hide__11tDialogBase_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(83)]
        public static void Hide__11tDialogBase(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> hook = __HookSlots[83];
            if ((hook != null)) {
                hook(c, m);
                return;
            }
            Hide__11tDialogBase_Orig(c, m);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Hide__11tDialogBase_Orig(CpuContext c, IMemory m) {
            // A0 holds the dialog object. When its +112 word is zero, nothing else happens.
            // Otherwise +112 is cleared and slots 0..7 are each compared with the object. Every
            // match is removed by moving the slots above it down one, zeroing slot 7, and calling
            // AudioCmn_PlayFESFX with 18.
            PSMemory mem = ((PSMemory)(m));
            // The frame holds S0 at +16, S1 at +20, S2 at +24 and RA at +28. S2 keeps the object,
            // S1 the table base and S0 the slot index, all preserved across the blockmove and
            // sound calls.
            uint temp_sp = c.SP;
            c.SP = (c.SP - 32);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, -32, c.SP, temp_sp);
            }
            mem.WriteU32((c.SP + 24), c.S2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(18, (c.SP + 24), c.S2);
            }
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(18, 4, c.S2);
            }
            mem.WriteU32((c.SP + 28), c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, (c.SP + 28), c.RA);
            }
            mem.WriteU32((c.SP + 20), c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, (c.SP + 20), c.S1);
            }
            mem.WriteU32((c.SP + 16), c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, (c.SP + 16), c.S0);
            }
            c.V0 = mem.ReadU32((c.S2 + 112));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, (c.S2 + 112), c.V0);
            }
            if ((c.V0 == 0)) {
                c.S0 = 0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(16, 0, c.S0);
                }
            }  else {
                c.S0 = 0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(16, 0, c.S0);
                }
                mem.WriteU32((c.S2 + 112), 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(0, (c.S2 + 112), 0);
                }
                c.V0 = 2147811328;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                uint temp_v0 = c.V0;
                c.S1 = (c.V0 + 12232);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(17, 2, 12232, c.S1, temp_v0);
                }
                uint temp_s0_4 = c.S0;
                c.V0 = (c.S0 << 16);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 16, 16, c.V0, temp_s0_4);
                }
                // S0 is the slot index i, starting at 0. Each pass sign-extends it into A3, forms
                // the slot address base + 4*i in A1, and loads that slot into V0 to compare with
                // the object.
                while (true) {
                    Interrupts.Poll(c, m);
                    uint temp_v0_8 = c.V0;
                    c.A3 = ((uint)(((int)c.V0) >> 16));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(7, 2, 16, c.A3, temp_v0_8);
                    }
                    uint temp_a3 = c.A3;
                    c.V1 = (c.A3 << 2);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(3, 7, 2, c.V1, temp_a3);
                    }
                    uint temp_v1_4 = c.V1;
                    uint temp_s1 = c.S1;
                    c.A1 = (c.V1 + c.S1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(5, 3, 17, c.A1, temp_v1_4, temp_s1);
                    }
                    c.V0 = mem.ReadU32(c.A1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.A1, c.V0);
                    }
                    // Both branches compute S0 + 1. The match branch recomputes it after the
                    // calls, because V0 does not survive them.
                    if ((c.V0 != c.S2)) {
                        uint temp_s0_7 = c.S0;
                        c.V0 = (c.S0 + 1);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(2, 16, 1, c.V0, temp_s0_7);
                        }
                    }  else {
                        uint temp_s0_9 = c.S0;
                        c.V0 = (c.S0 + 1);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(2, 16, 1, c.V0, temp_s0_9);
                        }
                        uint temp_s1_2 = c.S1;
                        // The call to blockmove gets A0 = address of slot i+1, A1 = address of
                        // slot i, and A2 = (7 - i) * 4 bytes, which spans slots i+1..7. Example: a
                        // match in slot 2 gives A0 = base + 12, A1 = base + 8 and A2 = 20 bytes,
                        // five slots. A match in slot 7 gives A2 = 0.
                        c.A0 = (c.S1 + 4);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(4, 17, 4, c.A0, temp_s1_2);
                        }
                        uint temp_v1_5 = c.V1;
                        uint temp_a0_4 = c.A0;
                        c.A0 = (c.V1 + c.A0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(4, 3, 4, c.A0, temp_v1_5, temp_a0_4);
                        }
                        c.A2 = 7;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(6, c.A2);
                        }
                        uint temp_a2_2 = c.A2;
                        uint temp_a3_2 = c.A3;
                        c.A2 = (c.A2 - c.A3);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sub(6, 6, 7, c.A2, temp_a2_2, temp_a3_2);
                        }
                        uint temp_a2_3 = c.A2;
                        c.A2 = (c.A2 << 2);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sll(6, 6, 2, c.A2, temp_a2_3);
                        }
                        // The object's +112 is cleared again and slot i is zeroed before the move.
                        // Slot 7 (S1 + 28) is zeroed after it, so the top slot is empty after each
                        // removal.
                        mem.WriteU32((c.S2 + 112), 0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(0, (c.S2 + 112), 0);
                        }
                        mem.WriteU32(c.A1, 0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(0, c.A1, 0);
                        }
                        c.RA = 2147584696;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        nfs4_nfs4.blockmove(c, m);
                        c.A0 = 18;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(4, c.A0);
                        }
                        mem.WriteU32((c.S1 + 28), 0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(0, (c.S1 + 28), 0);
                        }
                        c.RA = 2147584708;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        nfs4_nfs4.AudioCmn_PlayFESFX__Fi(c, m);
                        c.V0 = (c.S0 + 1);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(2, 16, 1, c.V0, c.S0);
                        }
                    }
                    c.S0 = c.V0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(16, 2, c.S0);
                    }
                    uint temp_v0_9 = c.V0;
                    c.V0 = (c.V0 << 16);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 16, c.V0, temp_v0_9);
                    }
                    uint temp_v0_10 = c.V0;
                    c.V0 = ((uint)(((int)c.V0) >> 16));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(2, 2, 16, c.V0, temp_v0_10);
                    }
                    uint temp_v0_11 = c.V0;
                    // The loop continues while the sign-extended index is below 8, so indexes 0
                    // through 7 are each visited once and the loop always ends after eight passes.
                    c.V0 = (uint)((((int)c.V0) < 8) ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slti(2, 2, 8, c.V0, temp_v0_11);
                    }
                    if ((c.V0 == 0)) {
                        break;
                    }
                    uint temp_s0_11 = c.S0;
                    c.V0 = (c.S0 << 16);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 16, 16, c.V0, temp_s0_11);
                    }
                }
                uint temp_s0_12 = c.S0;
                c.V0 = (c.S0 << 16);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 16, 16, c.V0, temp_s0_12);
                }
            }
            // Restores RA, S2, S1 and S0 and releases the 32-byte frame on both the unshown and
            // the shown path.
            c.RA = mem.ReadU32((c.SP + 28));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, (c.SP + 28), c.RA);
            }
            c.S2 = mem.ReadU32((c.SP + 24));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, (c.SP + 24), c.S2);
            }
            c.S1 = mem.ReadU32((c.SP + 20));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, (c.SP + 20), c.S1);
            }
            c.S0 = mem.ReadU32((c.SP + 16));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, (c.SP + 16), c.S0);
            }
            uint temp_sp_3 = c.SP;
            c.SP = (c.SP + 32);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, 32, c.SP, temp_sp_3);
            }
            return;
        }
        
        /// <summary>
        /// Runs the hook in slot 84 when one is installed, otherwise Draw__11tDialogBase_Orig, in
        /// the same way as the other wrappers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(84)]
        public static void Draw__11tDialogBase(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> hook = __HookSlots[84];
            if ((hook != null)) {
                hook(c, m);
                return;
            }
            Draw__11tDialogBase_Orig(c, m);
        }
    }
}
