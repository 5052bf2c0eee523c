/*
 * Runs fade transitions for menu items. Each object keeps a signed 16-bit level at offset 32, a
 * signed per-step change at 34 and an in-progress word at 36, all in emulated memory reached
 * through a CpuContext register set. The TransitionOn/Off routines set these fields. func_8001C43C
 * moves the level one step, clamps it to 0..128, calls a routine found through the table whose
 * address sits at offset 24, then calls UpdateTransition__9tMenuItemb. The TransitionIsFinished
 * routines recompute offset 36 and return its inverse in V0. Each HookSlot entry runs a registered
 * override from __HookSlots when one is set, and its _Orig body otherwise.
 */
using global::System;
using global::System.Runtime;
using global::System.Runtime.CompilerServices;
using global::RecompOne.Runtime.Context;
using global::RecompOne.Runtime.Dispatch;
using global::RecompOne.Runtime.Memory;
using global::RecompOne.Runtime.Modding;
using global::RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_front {

        /// <summary>
        /// Recomputes the in-progress word at A0+36 from the step at +34 and the level at +32, then
        /// returns its inverse in V0, so V0 is 1 when the fade is done. The flag becomes 1 only for
        /// a negative step with level above 0, or a positive step with level below 128; a zero step
        /// always gives 0. Example: step 30, level 120 gives flag 1 and V0 0; step 30, level 128
        /// gives flag 0 and V0 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TransitionIsFinished__27tMenuItemGoToMenuButtonFade_Orig(CpuContext c, IMemory m) {
            PSMemory b = (PSMemory)(m);
            // The halfword is sign-extended, so 0xFFE2 written by TransitionOn reads back as -30.
            // Pgxp calls mirror each step only while tracking is on.
            c.V0 = (uint)(short)b.ReadU16((c.A0 + 34u));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, (c.A0 + 34u), c.V0);}
            // Both branches clear +36 first, so any path that ends at L1 reports the fade as
            // finished.
            if ((int)c.V0 >= 0) {
                b.WriteU32((c.A0 + 36u), 0u);
                if (Pgxp.CpuTracking) {PgxpCpu.Sw(0, (c.A0 + 36u), 0u);}
            }
            else { {
                b.WriteU32((c.A0 + 36u), 0u);
                if (Pgxp.CpuTracking) {PgxpCpu.Sw(0, (c.A0 + 36u), 0u);}
                c.V0 = (uint)(short)b.ReadU16((c.A0 + 32u));
                if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, (c.A0 + 32u), c.V0);}
                // Negative step with the level still above 0 means the fade is still running, so
                // control jumps straight to writing 1.
                if ((int)c.V0 > 0) {
                    c.V0 = 1u;
                    if (!Pgxp.CpuTracking) {goto L0;}
                    PgxpCpu.Const(2, c.V0); goto L0;
                }
                else { {
                    // Negative step with level 0 or below: the step reread at the next check is
                    // negative, so control reaches L1 and the cleared flag stays.
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
                }}
            }}
            c.V0 = (uint)(short)b.ReadU16((c.A0 + 34u));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, (c.A0 + 34u), c.V0);}
            // A zero step also lands at L1 with the flag already cleared.
            if ((int)c.V0 <= 0) { goto L1; }
            c.V0 = (uint)(short)b.ReadU16((c.A0 + 32u));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, (c.A0 + 32u), c.V0);}
            uint a0 = c.V0;
            // Positive step: the fade counts as running only until the level reaches the 128
            // ceiling that func_8001C43C clamps to.
            c.V0 = ((int)c.V0 < 128 ? 1u : 0u);
            if (Pgxp.CpuTracking) {PgxpCpu.Slti(2, 2, (short)128, c.V0, a0);}
            if (c.V0 == 0u) { goto L1; }
            c.V0 = 1u;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
            L0:
            b.WriteU32((c.A0 + 36u), c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, (c.A0 + 36u), c.V0);}
            L1:
            c.V0 = b.ReadU32((c.A0 + 36u));
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, (c.A0 + 36u), c.V0);}
            uint a1 = c.V0;
            // The flag holds only 0 or 1 on every path here, so xor with 1 inverts it into the
            // finished result.
            c.V0 = (c.V0 ^ 1u);
            if (Pgxp.CpuTracking) {PgxpCpu.Ori(2, 2, (ushort)1, c.V0, a1);}
        }
        /// <summary>
        /// A registered slot 172 override runs instead of the _Orig body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(172)]
        public static void func_8001C43C(CpuContext c, IMemory m) { Action<CpuContext, IMemory> __action = __HookSlots[172]; if (__action != null) { __action(c, m); } else { func_8001C43C_Orig(c, m); } }
        /// <summary>
        /// Advances one fade step on the object in A0 and passes A1 on unchanged to
        /// UpdateTransition__9tMenuItemb. S0, S1 and RA are saved in a 32-byte frame because both
        /// calls reuse the argument registers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001C43C_Orig(CpuContext c, IMemory m) {
            PSMemory b = (PSMemory)(m);
            uint sp = c.SP;
            c.SP = (c.SP - 32u);
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(29, 29, (short)(-32), c.SP, sp);}
            b.WriteU32((c.SP + 16u), c.S0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(16, (c.SP + 16u), c.S0);}
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) {PgxpCpu.Move(16, 4, c.S0);}
            b.WriteU32((c.SP + 24u), c.RA);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(31, (c.SP + 24u), c.RA);}
            b.WriteU32((c.SP + 20u), c.S1);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(17, (c.SP + 20u), c.S1);}
            // New level = level(+32) + step(+34), clamped to 0..128. Examples: 120 + 30 = 150
            // stores 128; 20 + -30 = -10 stores 0; 98 - 30 = 68 stores 68.
            c.V0 = (uint)(short)b.ReadU16((c.S0 + 32u));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, (c.S0 + 32u), c.V0);}
            c.V1 = (uint)(short)b.ReadU16((c.S0 + 34u));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(3, (c.S0 + 34u), c.V1);}
            uint a0_0 = c.V0;
            uint a1_0 = c.V1;
            c.V1 = (a0_0 + a1_0);
            if (Pgxp.CpuTracking) {PgxpCpu.Add(3, 2, 3, c.V1, a0_0, a1_0);}
            uint a1_1 = c.V1;
            c.V0 = ((int)c.V1 < 129 ? 1u : 0u);
            if (Pgxp.CpuTracking) {PgxpCpu.Slti(2, 3, (short)129, c.V0, a1_1);}
            if (c.V0 != 0u) {
                // A1 is copied to S1 on both branches so it survives the dispatched call.
                c.S1 = c.A1;
                if (Pgxp.CpuTracking) {PgxpCpu.Move(17, 5, c.S1);}
            }
            else { {
                c.S1 = c.A1;
                if (Pgxp.CpuTracking) {PgxpCpu.Move(17, 5, c.S1);}
                c.V1 = 128u;
                if (Pgxp.CpuTracking) {PgxpCpu.Const(3, c.V1);}
            }}
            // This check runs after the upper cap; a capped 128 is never negative, so the two
            // clamps cannot interfere.
            if ((int)c.V1 < 0) {
                c.V1 = 0u;
                if (Pgxp.CpuTracking) {PgxpCpu.Move(3, 0, c.V1);}
            }
            // The word at +24 points to a table. Its halfword at +72 is an offset added to the
            // object address to form the callee's A0, and its word at +76 is the address handed to
            // Dispatcher.Call.
            c.V0 = b.ReadU32((c.S0 + 24u));
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, (c.S0 + 24u), c.V0);}
            // The clamped level is stored before the dispatched call, so that routine sees the
            // updated value.
            b.WriteU16((c.S0 + 32u), (ushort)c.V1);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(3, (c.S0 + 32u), c.V1);}
            c.A0 = (uint)(short)b.ReadU16((c.V0 + 72u));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(4, (c.V0 + 72u), c.A0);}
            c.V0 = b.ReadU32((c.V0 + 76u));
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, (c.V0 + 76u), c.V0);}
            uint a0_1 = c.S0;
            uint a1_2 = c.A0;
            c.A0 = (a0_1 + a1_2);
            if (Pgxp.CpuTracking) {PgxpCpu.Add(4, 16, 4, c.A0, a0_1, a1_2);}
            // RA is set to the return address the emulated callee expects, as a fixed constant.
            c.RA = 2147599512u;
            Dispatcher.Call(c, m, c.V0); 
            // A0 and A1 are reloaded from S0 and S1 because the dispatched call may have changed
            // them.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) {PgxpCpu.Move(4, 16, c.A0);}
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) {PgxpCpu.Move(5, 17, c.A1);}
            c.RA = 2147599524u;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
            UpdateTransition__9tMenuItemb(c, m); 
            c.RA = b.ReadU32((c.SP + 24u));
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(31, (c.SP + 24u), c.RA);}
            c.S1 = b.ReadU32((c.SP + 20u));
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(17, (c.SP + 20u), c.S1);}
            c.S0 = b.ReadU32((c.SP + 16u));
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(16, (c.SP + 16u), c.S0);}
            uint sp_3 = c.SP;
            c.SP = (c.SP + 32u);
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(29, 29, (short)32, c.SP, sp_3);}
            return;
        }
        /// <summary>
        /// A registered slot 173 override runs instead of the _Orig body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(173)]
        public static void __22tMenuItemLeftRightFadeUiP13tListIterator(CpuContext c, IMemory m) { Action<CpuContext, IMemory> __action = __HookSlots[173]; if (__action != null) { __action(c, m); } else { __22tMenuItemLeftRightFadeUiP13tListIterator_Orig(c, m); } }
        /// <summary>
        /// Runs __24tMenuItemLeftRightChoiceUiP13tListIterator with the same arguments, then writes
        /// this type's table address at +24 and zeroes the word at +40 and the halfword at +8. It
        /// returns the object pointer in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void __22tMenuItemLeftRightFadeUiP13tListIterator_Orig(CpuContext c, IMemory m) {
            PSMemory b = (PSMemory)(m);
            uint sp = c.SP;
            c.SP = (c.SP - 24u);
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(29, 29, (short)(-24), c.SP, sp);}
            b.WriteU32((c.SP + 16u), c.S0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(16, (c.SP + 16u), c.S0);}
            b.WriteU32((c.SP + 20u), c.RA);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(31, (c.SP + 20u), c.RA);}
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) {PgxpCpu.Move(16, 4, c.S0);}
            c.RA = 2147599564u;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
            __24tMenuItemLeftRightChoiceUiP13tListIterator(c, m); 
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) {PgxpCpu.Move(2, 16, c.V0);}
            // Upper and lower halves are combined, as a lui/addi pair does, into the address
            // stored at +24.
            c.V1 = 2147549184u;
            if (Pgxp.CpuTracking) {PgxpCpu.Lui(3, c.V1);}
            uint v1 = c.V1;
            c.V1 = (c.V1 + 3928u);
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(3, 3, (short)3928, c.V1, v1);}
            b.WriteU32((c.V0 + 24u), c.V1);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(3, (c.V0 + 24u), c.V1);}
            b.WriteU32((c.V0 + 40u), 0u);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(0, (c.V0 + 40u), 0u);}
            b.WriteU16((c.V0 + 8u), (ushort)0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(0, (c.V0 + 8u), 0u);}
            c.RA = b.ReadU32((c.SP + 20u));
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(31, (c.SP + 20u), c.RA);}
            c.S0 = b.ReadU32((c.SP + 16u));
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(16, (c.SP + 16u), c.S0);}
            uint sp_2 = c.SP;
            c.SP = (c.SP + 24u);
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(29, 29, (short)24, c.SP, sp_2);}
            return;
        }
        /// <summary>
        /// A registered slot 174 override runs instead of the _Orig body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(174)]
        public static void TransitionOff__22tMenuItemLeftRightFade(CpuContext c, IMemory m) { Action<CpuContext, IMemory> __action = __HookSlots[174]; if (__action != null) { __action(c, m); } else { TransitionOff__22tMenuItemLeftRightFade_Orig(c, m); } }
        /// <summary>
        /// Starts a fade from level 0 upward by 30 per step and marks it running. Through
        /// func_8001C43C the level goes 0, 30, 60, 90, 120, then 128, where
        /// TransitionIsFinished__22tMenuItemLeftRightFade reports it done.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TransitionOff__22tMenuItemLeftRightFade_Orig(CpuContext c, IMemory m) {
            PSMemory b = (PSMemory)(m);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
            b.WriteU32((c.A0 + 36u), c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, (c.A0 + 36u), c.V0);}
            c.V0 = 30u;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
            b.WriteU16((c.A0 + 34u), (ushort)c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, (c.A0 + 34u), c.V0);}
            b.WriteU16((c.A0 + 32u), (ushort)0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(0, (c.A0 + 32u), 0u);}
            return;
        }
        /// <summary>
        /// A registered slot 175 override runs instead of the _Orig body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(175)]
        public static void TransitionOn__22tMenuItemLeftRightFade(CpuContext c, IMemory m) { Action<CpuContext, IMemory> __action = __HookSlots[175]; if (__action != null) { __action(c, m); } else { TransitionOn__22tMenuItemLeftRightFade_Orig(c, m); } }
        /// <summary>
        /// Starts a fade from level 128 downward by 30 per step and zeroes the word at +40 and the
        /// halfword at +8 as the constructor does. Stepping gives 128, 98, 68, 38, 8, then clamps
        /// to 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TransitionOn__22tMenuItemLeftRightFade_Orig(CpuContext c, IMemory m) {
            PSMemory b = (PSMemory)(m);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
            b.WriteU32((c.A0 + 36u), c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, (c.A0 + 36u), c.V0);}
            // 4294967266 stored as a halfword is 0xFFE2, which reads back signed as -30.
            c.V0 = 4294967266u;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
            b.WriteU16((c.A0 + 34u), (ushort)c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, (c.A0 + 34u), c.V0);}
            // V0 holds 128 across the two clears and is then written as the starting level.
            c.V0 = 128u;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
            b.WriteU32((c.A0 + 40u), 0u);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(0, (c.A0 + 40u), 0u);}
            b.WriteU16((c.A0 + 8u), (ushort)0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(0, (c.A0 + 8u), 0u);}
            b.WriteU16((c.A0 + 32u), (ushort)c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, (c.A0 + 32u), c.V0);}
            return;
        }
        /// <summary>
        /// A registered slot 176 override runs instead of the _Orig body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(176)]
        public static void TransitionIsFinished__22tMenuItemLeftRightFade(CpuContext c, IMemory m) { Action<CpuContext, IMemory> __action = __HookSlots[176]; if (__action != null) { __action(c, m); } else { TransitionIsFinished__22tMenuItemLeftRightFade_Orig(c, m); } }
        /// <summary>
        /// Applies the same rule as the GoToMenuButtonFade version through a different branch
        /// order. A zero step, or a level at the end it is moving toward, gives flag 0; otherwise
        /// the flag is 1. V0 returns flag xor 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TransitionIsFinished__22tMenuItemLeftRightFade_Orig(CpuContext c, IMemory m) {
            PSMemory b = (PSMemory)(m);
            c.V0 = (uint)(short)b.ReadU16((c.A0 + 34u));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, (c.A0 + 34u), c.V0);}
            // A zero step skips this block, reaches L0 and clears the flag.
            if (c.V0 != 0u) {
                if ((int)c.V0 < 0) {
                    c.V0 = (uint)(short)b.ReadU16((c.A0 + 32u));
                    if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, (c.A0 + 32u), c.V0);}
                    // Negative step with the level at or below 0 means the fade-down is done.
                    if ((int)c.V0 <= 0) { goto L0; }
                    c.V0 = (uint)(short)b.ReadU16((c.A0 + 34u));
                    if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, (c.A0 + 34u), c.V0);}
                }
                // Only a negative step can reach here with V0 at or below 0, so the fade is marked
                // running.
                if ((int)c.V0 <= 0) {
                    c.V0 = 1u;
                    if (!Pgxp.CpuTracking) {goto L2;}
                    PgxpCpu.Const(2, c.V0); goto L2;
                }
                else { {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
                    // The 1 loaded just above is overwritten. For a positive step the level
                    // decides: below 128 jumps to L1 and sets the flag, while 128 or more falls
                    // through to L0.
                    c.V0 = (uint)(short)b.ReadU16((c.A0 + 32u));
                    if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, (c.A0 + 32u), c.V0);}
                    uint a0_0 = c.V0;
                    c.V0 = ((int)c.V0 < 128 ? 1u : 0u);
                    if (Pgxp.CpuTracking) {PgxpCpu.Slti(2, 2, (short)128, c.V0, a0_0);}
                    if (c.V0 != 0u) { goto L1; }
                }}
            }
            L0:
            b.WriteU32((c.A0 + 36u), 0u);
            if (!Pgxp.CpuTracking) {goto L3;}
            PgxpCpu.Sw(0, (c.A0 + 36u), 0u); goto L3;
            L1:
            c.V0 = 1u;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
            L2:
            b.WriteU32((c.A0 + 36u), c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, (c.A0 + 36u), c.V0);}
            L3:
            c.V0 = b.ReadU32((c.A0 + 36u));
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, (c.A0 + 36u), c.V0);}
            uint a1_4 = c.V0;
            c.V0 = (c.V0 ^ 1u);
            if (Pgxp.CpuTracking) {PgxpCpu.Ori(2, 2, (ushort)1, c.V0, a1_4);}
        }
        /// <summary>
        /// A registered slot 177 override runs instead of func_8001C598_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(177)]
        public static void func_8001C598(CpuContext c, IMemory m) { Action<CpuContext, IMemory> __action = __HookSlots[177]; if (__action != null) { __action(c, m); } else { func_8001C598_Orig(c, m); } }
    }
}
