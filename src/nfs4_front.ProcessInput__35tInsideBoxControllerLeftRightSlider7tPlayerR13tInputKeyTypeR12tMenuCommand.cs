/*
 * Handles menu input for a left/right slider item placed inside a box, then always hands the call
 * on to the generic slider input handler; the file also holds a set of thin forwarding routines.
 * Each routine works on a CpuContext register file and PSMemory, takes its arguments in A0 to A3,
 * and builds its stack frame below SP. Each public entry first checks its numbered slot in
 * __HookSlots, so a registered hook can replace the body. In the slider handler, the word that A2
 * points to selects the work: for 2048 or 4096 it may store 1 at offset 368 of a structure reached
 * through a pointer in memory, and the 4096 case first makes an indirect call through a table on
 * the object at A0+28. When Pgxp.CpuTracking is on, each register and memory step is also reported
 * to PgxpCpu using MIPS register numbers, so each of those calls must stay next to the step it
 * mirrors.
 */
#nullable disable
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        // Hook carrier for ProcessInput__35tInsideBoxControllerLeftRightSlider7tPlayerR13tInputKeyTypeR12tMenuCommand.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(248)]
        public static void ProcessInput__35tInsideBoxControllerLeftRightSlider7tPlayerR13tInputKeyTypeR12tMenuCommand(CpuContext c, IMemory m) { var __h = __HookSlots[248]; if (__h != null) { __h(c, m); return; } ProcessInput__35tInsideBoxControllerLeftRightSlider7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(c, m); }

        /// <summary>
        /// Body behind hook slot 248, reached only when no hook is set. A0 is the item object, A1
        /// and A3 are passed through untouched, and A2 points to a 32-bit key word. The same four
        /// values reach
        /// ProcessInput__24tMenuItemLeftRightSlider7tPlayerR13tInputKeyTypeR12tMenuCommand at the
        /// end, whichever branch ran.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ProcessInput__35tInsideBoxControllerLeftRightSlider7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(CpuContext c, IMemory m)
        {
            // The cast to PSMemory throws InvalidCastException if m is any other IMemory
            // implementation.
            var ps = (PSMemory)m;
            uint __pre_sp;
            __pre_sp = c.SP;
            // Reserves a 40-byte frame. S0 to S3 and RA are saved at SP+16 through SP+32, so the
            // caller gets them back unchanged from the restores at the end.
            c.SP = c.SP - 40u;
            if (Pgxp.CpuTracking) {
                // The tracker receives register 29 (SP), the -40 immediate, and both the new and
                // previous SP values.
                PgxpCpu.Addi(29, 29, unchecked((short)(-40)), c.SP, __pre_sp);
            }
            ps.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }
            // Arguments are copied into saved registers because the indirect call and the base
            // handler may overwrite A0 to A3. S0 keeps the object, S2 keeps A1, S1 keeps the key
            // pointer, and S3 later keeps A3.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(16, 4, c.S0);
            }
            ps.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            }
            c.S2 = c.A1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(18, 5, c.S2);
            }
            ps.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            }
            c.S1 = c.A2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(17, 6, c.S1);
            }
            ps.WriteU32(c.SP + 28u, c.S3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(19, c.SP + 28u, c.S3);
            }
            ps.WriteU32(c.SP + 32u, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 32u, c.RA);
            }
            // Reads the key word through the pointer from A2. The branches below compare it only
            // against 2048 and 4096.
            c.V1 = ps.ReadU32(c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.S1, c.V1);
            }
            c.V0 = 2048u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // passToItem true means the key is neither 2048 nor 4096, so the flag logic is skipped
            // and control goes straight to the base handler. Both arms copy A3 into S3 first, so
            // that value is saved on every path.
            bool passToItem = false;
            if (c.V1 == c.V0) {
                c.S3 = c.A3;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(19, 7, c.S3);
                }
            } else {
                c.S3 = c.A3;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(19, 7, c.S3);
                }
                c.V0 = 4096u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                // Example: key 8 gives passToItem true. Key 4096 gives false and enters the block
                // below, as does key 2048 from the first arm.
                passToItem = c.V1 != c.V0;
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 16, c.A0);
                }
            }
            if (!passToItem) {
                c.V0 = 4096u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                // setFlag starts true, so key 2048 always leads to the store of 1. Only key 4096
                // can clear it, through the comparison after the indirect call.
                bool setFlag = true;
                if (c.V1 != c.V0) {
                    c.V0 = 2147811328u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                } else {
                    c.V0 = 2147811328u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    // Follows the object's pointer at offset 28 to a second object, then that
                    // object's pointer at offset 12 to a table. The table entry holds a signed
                    // 16-bit adjustment at +16 and a target address at +20.
                    c.V1 = ps.ReadU32(c.S0 + 28u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(3, c.S0 + 28u, c.V1);
                    }
                    c.V0 = ps.ReadU32(c.V1 + 12u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.V1 + 12u, c.V0);
                    }
                    // The called routine receives 0xFFFFFFFF in A1.
                    c.A1 = uint.MaxValue;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(5, c.A1);
                    }
                    // Sign extension keeps negative adjustments negative. For example, a halfword
                    // of 0xFFF8 becomes -8, so A0 ends up 8 bytes below the pointer from offset
                    // 28.
                    c.A0 = (uint)(short)ps.ReadU16(c.V0 + 16u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(4, c.V0 + 16u, c.A0);
                    }
                    c.V0 = ps.ReadU32(c.V0 + 20u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.V0 + 20u, c.V0);
                    }
                    uint __add_a = c.V1;
                    uint __add_b = c.A0;
                    // The sum wraps in 32 bits because uint addition is unchecked here.
                    c.A0 = __add_a + __add_b;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(4, 3, 4, c.A0, __add_a, __add_b);
                    }
                    // RA is set to the continuation value before the call. Dispatcher.Call then
                    // jumps to the address read from the table, so the target is known only at run
                    // time.
                    c.RA = 2147617988u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                    // Reloads the pointer from offset 28 instead of reusing V1, which the called
                    // routine may have changed.
                    c.V1 = ps.ReadU32(c.S0 + 28u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(3, c.S0 + 28u, c.V1);
                    }
                    // The byte at +9 of that object is compared with the low byte of the call's
                    // result. The tracker is told that register 3 no longer holds a tracked value,
                    // instead of recording a load.
                    c.V1 = ps.ReadU8(c.V1 + 9u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(3);
                    }
                    uint __pre_v0 = c.V0;
                    // Only the low 8 bits of the returned V0 count. For example, a result of 0x103
                    // and a stored byte of 3 compare equal, so setFlag becomes false and no store
                    // happens.
                    c.V0 = c.V0 & 255u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Andi(2, 2, (ushort)255, c.V0, __pre_v0);
                    }
                    setFlag = c.V0 != c.V1;
                    c.V0 = 2147811328u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                }
                if (setFlag) {
                    // Reads a pointer from V0+11616 and writes 1 into its field at offset 368.
                    // This runs for key 2048, or for key 4096 when the two bytes differ; nothing
                    // here ever writes 0 to that field.
                    c.V1 = ps.ReadU32(c.V0 + 11616u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(3, c.V0 + 11616u, c.V1);
                    }
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    ps.WriteU32(c.V1 + 368u, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.V1 + 368u, c.V0);
                    }
                }
                // A0 must hold the object again, because on the 4096 path the indirect call could
                // have replaced it.
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 16, c.A0);
                }
            }
            // Restores A1, A2 and A3 from the saved registers, so the base handler receives the
            // same arguments this routine was given.
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 18, c.A1);
            }
            c.A2 = c.S1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(6, 17, c.A2);
            }
            c.A3 = c.S3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(7, 19, c.A3);
            }
            // RA is set to the return value the base handler will see, even though the call itself
            // is a direct C# call.
            c.RA = 2147618044u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            ProcessInput__24tMenuItemLeftRightSlider7tPlayerR13tInputKeyTypeR12tMenuCommand(c, m);
            // Restores RA and S3 to S0 from the frame. All five loads must come before SP is
            // raised, because the frame lies below the new SP.
            c.RA = ps.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 32u, c.RA);
            }
            c.S3 = ps.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(19, c.SP + 28u, c.S3);
            }
            c.S2 = ps.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            }
            c.S1 = ps.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            }
            c.S0 = ps.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            }
            uint __pre_sp5 = c.SP;
            // Releasing the 40 bytes returns SP to its value on entry.
            c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, unchecked((short)40), c.SP, __pre_sp5);
            }
            return;
        }

        // Hook carrier for func_80020D18.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(249)]
        public static void func_80020D18(CpuContext c, IMemory m) { var __h = __HookSlots[249]; if (__h != null) { __h(c, m); return; } func_80020D18_Orig(c, m); }

        /// <summary>
        /// Body behind hook slot 249. It builds a 24-byte frame, saves RA at SP+16, calls
        /// func_8001F428 with A0 to A3 unchanged, and restores RA. Whatever the callee leaves in V0
        /// is passed back as is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80020D18_Orig(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            uint __pre_sp;
            __pre_sp = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, __pre_sp);
            }
            ps.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            }
            // RA holds the continuation value the callee will see. It is reloaded from the frame
            // afterwards, so the caller's own return address survives the call.
            c.RA = 2147618088u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            func_8001F428(c, m);
            c.RA = ps.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            }
            uint __pre_sp1 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, __pre_sp1);
            }
            return;
        }

        // Hook carrier for func_80020D38.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(250)]
        public static void func_80020D38(CpuContext c, IMemory m) { var __h = __HookSlots[250]; if (__h != null) { __h(c, m); return; } func_80020D38_Orig(c, m); }

        /// <summary>
        /// Same 24-byte frame pattern as func_80020D18_Orig, forwarding to
        /// ___23tMenuItemGoToMenuButton with all registers passed through.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80020D38_Orig(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            uint __pre_sp;
            __pre_sp = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, __pre_sp);
            }
            ps.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            }
            c.RA = 2147618120u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            ___23tMenuItemGoToMenuButton(c, m);
            c.RA = ps.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            }
            uint __pre_sp1 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, __pre_sp1);
            }
            return;
        }

        // Hook carrier for func_80020D58.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(251)]
        public static void func_80020D58(CpuContext c, IMemory m) { var __h = __HookSlots[251]; if (__h != null) { __h(c, m); return; } func_80020D58_Orig(c, m); }

        /// <summary>
        /// Same shape as func_80020D38_Orig and also forwards to ___23tMenuItemGoToMenuButton. Only
        /// the RA value stored before the call differs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80020D58_Orig(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            uint __pre_sp;
            __pre_sp = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, __pre_sp);
            }
            ps.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            }
            c.RA = 2147618152u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            ___23tMenuItemGoToMenuButton(c, m);
            c.RA = ps.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            }
            uint __pre_sp1 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, __pre_sp1);
            }
            return;
        }

        // Hook carrier for func_80020D78.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(252)]
        public static void func_80020D78(CpuContext c, IMemory m) { var __h = __HookSlots[252]; if (__h != null) { __h(c, m); return; } func_80020D78_Orig(c, m); }

        /// <summary>
        /// Forwards to ___9tMenuItem inside a 24-byte frame. Only RA is saved and restored, so
        /// other registers come back as the callee leaves them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80020D78_Orig(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            uint __pre_sp;
            __pre_sp = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, __pre_sp);
            }
            ps.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            }
            c.RA = 2147618184u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            ___9tMenuItem(c, m);
            c.RA = ps.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            }
            uint __pre_sp1 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, __pre_sp1);
            }
            return;
        }

        // Hook carrier for func_80020D98.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(253)]
        public static void func_80020D98(CpuContext c, IMemory m) { var __h = __HookSlots[253]; if (__h != null) { __h(c, m); return; } func_80020D98_Orig(c, m); }

        /// <summary>
        /// Forwards to func_80024974. func_80020DB8_Orig and func_80020DD8_Orig make the same call
        /// and differ only in the RA value set before it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80020D98_Orig(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            uint __pre_sp;
            __pre_sp = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, __pre_sp);
            }
            ps.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            }
            c.RA = 2147618216u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            func_80024974(c, m);
            c.RA = ps.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            }
            uint __pre_sp1 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, __pre_sp1);
            }
            return;
        }

        // Hook carrier for func_80020DB8.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(254)]
        public static void func_80020DB8(CpuContext c, IMemory m) { var __h = __HookSlots[254]; if (__h != null) { __h(c, m); return; } func_80020DB8_Orig(c, m); }

        /// <summary>
        /// Same forwarding to func_80024974 as func_80020D98_Orig, under hook slot 254.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80020DB8_Orig(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            uint __pre_sp;
            __pre_sp = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, __pre_sp);
            }
            ps.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            }
            c.RA = 2147618248u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            func_80024974(c, m);
            c.RA = ps.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            }
            uint __pre_sp1 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, __pre_sp1);
            }
            return;
        }

        // Hook carrier for func_80020DD8.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(255)]
        public static void func_80020DD8(CpuContext c, IMemory m) { var __h = __HookSlots[255]; if (__h != null) { __h(c, m); return; } func_80020DD8_Orig(c, m); }

        /// <summary>
        /// Same forwarding to func_80024974, under hook slot 255, with the frame released before
        /// returning.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80020DD8_Orig(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            uint __pre_sp;
            __pre_sp = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, __pre_sp);
            }
            ps.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            }
            c.RA = 2147618280u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            func_80024974(c, m);
            c.RA = ps.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            }
            uint __pre_sp1 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, __pre_sp1);
            }
            return;
        }

        // Hook carrier for func_80020DF8.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(256)]
        public static void func_80020DF8(CpuContext c, IMemory m) { var __h = __HookSlots[256]; if (__h != null) { __h(c, m); return; } func_80020DF8_Orig(c, m); }

        /// <summary>
        /// Forwards to ___20tMenuItemSlidingMenu inside a 24-byte frame, with A0 to A3 passed
        /// through unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80020DF8_Orig(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            uint __pre_sp;
            __pre_sp = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, __pre_sp);
            }
            ps.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            }
            c.RA = 2147618312u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            ___20tMenuItemSlidingMenu(c, m);
            c.RA = ps.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            }
            uint __pre_sp1 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, __pre_sp1);
            }
            return;
        }
    }
}
