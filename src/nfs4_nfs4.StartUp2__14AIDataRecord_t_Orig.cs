/*
 * Manages a group of records that each hold a data pointer at offset 72. Setup fills that pointer
 * from a preset word at offset 76, from Load, or from reservememadr, and SaveAndPurge releases it
 * and clears it. StartUp2 walks a table of 24 object pointers and calls one method on each
 * non-null object through a table reached from the object's word at offset 84. CleanUp1 makes a
 * similar call for two pointers kept at GP+84 and GP+88, then clears each one. Each HookSlot
 * wrapper runs a registered delegate in place of its _Orig body when one is set. Whenever
 * Pgxp.CpuTracking is on, every register or memory step is mirrored to PgxpCpu.
 */
namespace Recompiled
{
    using System;
    using System.Runtime.CompilerServices;
    using RecompOne.Runtime;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Dispatch;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Modding;
    using RecompOne.Runtime.Pgxp;
    
    
    public static partial class nfs4_nfs4
    {
        // ========== BEGIN StartUp2__14AIDataRecord_t_Orig ==========
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StartUp2__14AIDataRecord_t_Orig(CpuContext c, IMemory m) {
            // The bodies work directly on guest registers in CpuContext under the MIPS convention:
            // A0 to A2 carry arguments and V0 carries the result. S0, S1 and RA are saved in the
            // stack frame and restored before return, so callers see them unchanged.
            PSMemory s = ((PSMemory)(m));
            uint temp;
            uint temp_2;
            uint temp_3;
            uint temp_4;
            uint temp_5;
            uint temp_6;
            uint temp_7;
            uint temp_8;
            uint temp_9;
            
            // Sets up a 32-byte frame. S0, S1 and RA go to SP+16, SP+20 and SP+24, and the same
            // slots are read back at the end before SP is raised by 32 again.
            temp = c.SP;
            c.SP = c.SP - 32;
            // The PgxpCpu calls use standard MIPS register numbers (29 SP, 31 RA, 16 S0, 17 S1, 2
            // V0, 3 V1, 4 A0). Each call receives the value just computed so its tracking stays in
            // step with the plain register update.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, ((short)(-32)), c.SP, temp);
            }
            s.WriteU32((c.SP + 20), c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, c.SP + 20, c.S1);
            }
            // S1 counts table slots from 0. The loop stops once it reaches 24.
            c.S1 = 0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(17, 0, c.S1);
            }
            // The table base is this loaded constant less 3476. From there the loop reads 24
            // consecutive 4-byte words, 96 bytes in all.
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            s.WriteU32((c.SP + 16), c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 16, c.S0);
            }
            temp_2 = c.V0;
            c.S0 = c.V0 - 3476;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 2, ((short)(-3476)), c.S0, temp_2);
            }
            s.WriteU32((c.SP + 24), c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 24, c.RA);
            }
            // Interrupts.Poll runs at the top of every pass, before the slot is read, including
            // passes whose slot holds zero.
            while (true) {
                Interrupts.Poll(c, m);
                c.V1 = s.ReadU32(c.S0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.S0, c.V1);
                }
                // A zero slot is skipped without any call. For a non-null object, its word at +84
                // points to a table. The signed halfword at +16 of that table is added to the
                // object pointer to form A0, and the word at +20 is the call target. Example:
                // object X with halfword -8 gives A0 = X-8.
                if ((c.V1 != 0)) {
                    c.V0 = s.ReadU32((c.V1 + 84));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.V1 + 84, c.V0);
                    }
                    // The (short) cast sign-extends the halfword, so values from 0x8000 upward act
                    // as negative offsets.
                    c.A0 = ((uint)(short)s.ReadU16((c.V0 + 16)));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(4, c.V0 + 16, c.A0);
                    }
                    c.V0 = s.ReadU32((c.V0 + 20));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.V0 + 20, c.V0);
                    }
                    temp_3 = c.V1;
                    temp_4 = c.A0;
                    c.A0 = temp_3 + temp_4;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(4, 3, 4, c.A0, temp_3, temp_4);
                    }
                    // RA is given a fixed value before the call. The loop keeps its position only
                    // in S0 and S1, which the convention requires a callee to preserve. V0, V1 and
                    // A0 may be changed by the call and are reloaded on the next pass.
                    c.RA = 2147932144;
                    Dispatcher.Call(c, m, c.V0);
                }
                temp_5 = c.S1;
                c.S1 = c.S1 + 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(17, 17, ((short)(1)), c.S1, temp_5);
                }
                temp_6 = c.S1;
                // The compare is signed. Trace: once slot 23 has been handled, S1 becomes 24 and
                // the test yields 0, so the loop breaks before S0 moves on. Exactly 24 slots are
                // visited.
                c.V0 = (uint)(((int)(c.S1) < 24) ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 17, ((short)(24)), c.V0, temp_6);
                }
                if ((c.V0 == 0)) {
                    break;
                }
                // S0 moves to the next 4-byte slot only when another pass follows.
                temp_7 = c.S0;
                c.S0 = c.S0 + 4;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(16, 16, ((short)(4)), c.S0, temp_7);
                }
            }
            temp_8 = c.S0;
            c.S0 = c.S0 + 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 16, ((short)(4)), c.S0, temp_8);
            }
            // Restores RA, S1 and S0 from the same offsets used when saving, then frees the frame.
            c.RA = s.ReadU32((c.SP + 24));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 24, c.RA);
            }
            c.S1 = s.ReadU32((c.SP + 20));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 20, c.S1);
            }
            c.S0 = s.ReadU32((c.SP + 16));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 16, c.S0);
            }
            temp_9 = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, ((short)(32)), c.SP, temp_9);
            }
            return;
        }
        
        // ========== BEGIN CleanUp1__14AIDataRecord_t_Orig ==========
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(307)]
        public static void CleanUp1__14AIDataRecord_t(CpuContext c, IMemory m) {
            // When __HookSlots[307] holds a delegate, it fully replaces the body and
            // CleanUp1__14AIDataRecord_t_Orig is not run, so the delegate must do any of that work
            // itself. A null slot runs the _Orig body.
            Action<CpuContext,IMemory> h = __HookSlots[307];
            
            if (h != null)
            {
                h(c, m);
            }
            else
            {
                CleanUp1__14AIDataRecord_t_Orig(c, m);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CleanUp1__14AIDataRecord_t_Orig(CpuContext c, IMemory m) {
            PSMemory s = ((PSMemory)(m));
            uint temp;
            uint temp_2;
            uint temp_3;
            uint temp_4;
            uint temp_5;
            uint temp_6;
            
            // The pointer at GP+84 is read before the frame is made. Zero means there is nothing
            // to clean in this slot.
            c.V1 = s.ReadU32((c.GP + 84));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.GP + 84, c.V1);
            }
            temp = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, ((short)(-24)), c.SP, temp);
            }
            // Both branches save RA. Only the non-null branch calls out, using table entries +8
            // (signed this-offset) and +12 (target), not StartUp2's +16 and +20. It passes 3 as
            // the second argument in A1.
            if ((c.V1 == 0)) {
                s.WriteU32((c.SP + 16), c.RA);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(31, c.SP + 16, c.RA);
                }
            }
            else {
                s.WriteU32((c.SP + 16), c.RA);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(31, c.SP + 16, c.RA);
                }
                c.V0 = s.ReadU32((c.V1 + 84));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V1 + 84, c.V0);
                }
                c.A1 = 3;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(5, c.A1);
                }
                // Sign-extended like StartUp2's offset, so a negative halfword moves A0 below the
                // object pointer.
                c.A0 = ((uint)(short)s.ReadU16((c.V0 + 8)));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(4, c.V0 + 8, c.A0);
                }
                c.V0 = s.ReadU32((c.V0 + 12));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V0 + 12, c.V0);
                }
                temp_2 = c.V1;
                temp_3 = c.A0;
                c.A0 = temp_2 + temp_3;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(4, 3, 4, c.A0, temp_2, temp_3);
                }
                // A fixed RA is set before the dispatched call, in the same way as StartUp2.
                c.RA = 2147932224;
                Dispatcher.Call(c, m, c.V0);
                // The global is zeroed only after the call returns, so it still holds the pointer
                // while the callee runs. A second CleanUp1 then finds zero and skips this slot.
                s.WriteU32((c.GP + 84), 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(0, c.GP + 84, 0);
                }
            }
            // GP+88 is handled independently of GP+84, so neither, either or both may be present
            // and each gets its own call and clear.
            c.V1 = s.ReadU32((c.GP + 88));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.GP + 88, c.V1);
            }
            // A1 is set to 3 on both paths, but only the call in the non-null path uses it.
            if ((c.V1 == 0)) {
                c.A1 = 3;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(5, c.A1);
                }
            }
            else {
                c.A1 = 3;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(5, c.A1);
                }
                c.V0 = s.ReadU32((c.V1 + 84));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V1 + 84, c.V0);
                }
                c.A0 = ((uint)(short)s.ReadU16((c.V0 + 8)));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(4, c.V0 + 8, c.A0);
                }
                c.V0 = s.ReadU32((c.V0 + 12));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V0 + 12, c.V0);
                }
                temp_4 = c.V1;
                temp_5 = c.A0;
                c.A0 = temp_4 + temp_5;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(4, 3, 4, c.A0, temp_4, temp_5);
                }
                c.RA = 2147932272;
                Dispatcher.Call(c, m, c.V0);
                // Clearing after the call means a repeated CleanUp1 makes no second call for this
                // object.
                s.WriteU32((c.GP + 88), 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(0, c.GP + 88, 0);
                }
            }
            c.RA = s.ReadU32((c.SP + 16));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 16, c.RA);
            }
            temp_6 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, ((short)(24)), c.SP, temp_6);
            }
            return;
        }
        
        // ========== BEGIN func_8006D884_Orig ==========
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(308)]
        public static void func_8006D884(CpuContext c, IMemory m) {
            // Same hook pattern using slot 308: a registered delegate runs instead of
            // func_8006D884_Orig.
            Action<CpuContext,IMemory> h = __HookSlots[308];
            
            if (h != null)
            {
                h(c, m);
            }
            else
            {
                func_8006D884_Orig(c, m);
            }
        }
        
        /// <summary>
        /// The body is empty. Without a hook, calling func_8006D884 changes no register, memory or
        /// stack.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006D884_Orig(CpuContext c, IMemory m) {
        }
        
        // ========== BEGIN Setup__14AIDataRecord_t_Orig ==========
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(309)]
        public static void Setup__14AIDataRecord_t(CpuContext c, IMemory m) {
            // Slot 309 lets a delegate replace Setup; otherwise Setup__14AIDataRecord_t_Orig runs.
            Action<CpuContext,IMemory> h = __HookSlots[309];
            
            if (h != null)
            {
                h(c, m);
            }
            else
            {
                Setup__14AIDataRecord_t_Orig(c, m);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Setup__14AIDataRecord_t_Orig(CpuContext c, IMemory m) {
            PSMemory s = ((PSMemory)(m));
            uint temp;
            uint temp_2;
            uint temp_3;
            uint temp_4;
            
            // A 24-byte frame holds S0 at +16 and RA at +20. S0 keeps the record pointer from A0
            // across the calls below.
            temp = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, ((short)(-24)), c.SP, temp);
            }
            s.WriteU32((c.SP + 16), c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 16, c.S0);
            }
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(16, 4, c.S0);
            }
            s.WriteU32((c.SP + 20), c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 20, c.RA);
            }
            // A nonzero word at +76 is copied straight into +72, with no Load and no
            // reservememadr. That word is also what comes back in V0.
            c.V0 = s.ReadU32((c.S0 + 76));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S0 + 76, c.V0);
            }
            if ((c.V0 == 0)) {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 16, c.A0);
                }
                c.RA = 2147932340;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                // Load receives the record in A0 and returns 1 in V0 when +72 ends up nonzero, 0
                // otherwise.
                Load__14AIDataRecord_t(c, m);
                // A nonzero result means +72 is already filled by Load, so nothing more is stored
                // and V0 stays 1.
                if ((c.V0 != 0)) {
                    temp_2 = c.S0;
                    c.A0 = (c.S0 + 8);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 16, ((short)(8)), c.A0, temp_2);
                    }
                }
                else {
                    temp_3 = c.S0;
                    c.A0 = (c.S0 + 8);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 16, ((short)(8)), c.A0, temp_3);
                    }
                    // The fallback calls reservememadr with A0 = record+8, A1 = the word at +4 and
                    // A2 = 0. Whatever it returns, zero included, is stored in +72 and left in V0.
                    c.A1 = s.ReadU32((c.S0 + 4));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(5, c.S0 + 4, c.A1);
                    }
                    c.A2 = 0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(6, 0, c.A2);
                    }
                    c.RA = 2147932360;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    reservememadr(c, m);
                    s.WriteU32((c.S0 + 72), c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.S0 + 72, c.V0);
                    }
                }
            }
            else {
                // Example: +76 = P (nonzero) gives +72 = P and V0 = P. SaveAndPurge later tests
                // +76 so that P is not passed to purgememadr.
                s.WriteU32((c.S0 + 72), c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.S0 + 72, c.V0);
                }
            }
            c.RA = s.ReadU32((c.SP + 20));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 20, c.RA);
            }
            c.S0 = s.ReadU32((c.SP + 16));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 16, c.S0);
            }
            temp_4 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, ((short)(24)), c.SP, temp_4);
            }
            return;
        }
        
        // ========== BEGIN Load__14AIDataRecord_t_Orig ==========
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(310)]
        public static void Load__14AIDataRecord_t(CpuContext c, IMemory m) {
            // Slot 310 lets a delegate replace Load, and Setup reaches Load through this wrapper,
            // so a hook here also changes Setup's path.
            Action<CpuContext,IMemory> h = __HookSlots[310];
            
            if (h != null)
            {
                h(c, m);
            }
            else
            {
                Load__14AIDataRecord_t_Orig(c, m);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Load__14AIDataRecord_t_Orig(CpuContext c, IMemory m) {
            PSMemory s = ((PSMemory)(m));
            uint temp;
            uint temp_2;
            uint temp_3;
            uint temp_4;
            uint temp_5;
            uint temp_6;
            
            temp = c.SP;
            // The frame layout matches Setup: S0 at +16, RA at +20, and S0 holds the record from
            // A0.
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, ((short)(-24)), c.SP, temp);
            }
            s.WriteU32((c.SP + 16), c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 16, c.S0);
            }
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(16, 4, c.S0);
            }
            s.WriteU32((c.SP + 20), c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 20, c.RA);
            }
            // A nonzero word at +80 skips loading. The result then only reports whether +72
            // already holds a value.
            c.V0 = s.ReadU32((c.S0 + 80));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S0 + 80, c.V0);
            }
            if ((c.V0 != 0)) {
                temp_2 = c.S0;
                c.A0 = (c.S0 + 8);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 16, ((short)(8)), c.A0, temp_2);
                }
            }
            else {
                temp_3 = c.S0;
                c.A0 = (c.S0 + 8);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 16, ((short)(8)), c.A0, temp_3);
                }
                // loadpackadrz receives A0 = record+8 and A1 = 0. Its V0 overwrites +72
                // unconditionally.
                c.A1 = 0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 0, c.A1);
                }
                c.RA = 2147932420;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                loadpackadrz(c, m);
                s.WriteU32((c.S0 + 72), c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.S0 + 72, c.V0);
                }
            }
            // +72 is re-read on both paths, so the result reflects the stored word whichever
            // branch ran.
            c.V0 = s.ReadU32((c.S0 + 72));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S0 + 72, c.V0);
            }
            c.RA = s.ReadU32((c.SP + 20));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 20, c.RA);
            }
            c.S0 = s.ReadU32((c.SP + 16));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 16, c.S0);
            }
            // Unsigned 0 < V0 turns the pointer into a flag: 0 gives 0, and any nonzero word gives
            // 1. It is computed after S0 and RA are restored because V0 is untouched by those
            // loads.
            temp_4 = 0;
            temp_5 = c.V0;
            c.V0 = (uint)((temp_4 < temp_5) ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sltu(2, 0, 2, c.V0, temp_4, temp_5);
            }
            temp_6 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, ((short)(24)), c.SP, temp_6);
            }
            return;
        }
        
        // ========== BEGIN SaveAndPurge__14AIDataRecord_t_Orig ==========
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(311)]
        public static void SaveAndPurge__14AIDataRecord_t(CpuContext c, IMemory m) {
            // Slot 311 lets a delegate replace SaveAndPurge; otherwise the _Orig body runs.
            Action<CpuContext,IMemory> h = __HookSlots[311];
            
            if (h != null)
            {
                h(c, m);
            }
            else
            {
                SaveAndPurge__14AIDataRecord_t_Orig(c, m);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SaveAndPurge__14AIDataRecord_t_Orig(CpuContext c, IMemory m) {
            PSMemory s = ((PSMemory)(m));
            uint temp;
            uint temp_2;
            
            temp = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, ((short)(-24)), c.SP, temp);
            }
            s.WriteU32((c.SP + 16), c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 16, c.S0);
            }
            // S0 keeps the record pointer, and A0 is then reloaded with the word at +72, which
            // becomes purgememadr's argument if that call is made.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(16, 4, c.S0);
            }
            s.WriteU32((c.SP + 20), c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 20, c.RA);
            }
            c.A0 = s.ReadU32((c.S0 + 72));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.S0 + 72, c.A0);
            }
            // If +72 is zero there is nothing to release, and the method returns 0 with no calls
            // and no writes.
            if ((c.A0 == 0)) {
                c.V0 = 0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(2, 0, c.V0);
                }
            }
            else {
                c.V0 = 0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(2, 0, c.V0);
                }
                c.V0 = s.ReadU32((c.S0 + 76));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.S0 + 76, c.V0);
                }
                // purgememadr runs only when +76 is zero. Setup copies a nonzero +76 into +72
                // without reserving, and this test skips the purge in exactly that case.
                if ((c.V0 == 0)) {
                    c.RA = 2147932504;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    purgememadr(c, m);
                }
                // +72 is cleared whether or not purgememadr ran, and the method returns 1. Trace:
                // a first call on a filled record returns 1, and an immediate second call sees
                // zero and returns 0.
                s.WriteU32((c.S0 + 72), 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(0, c.S0 + 72, 0);
                }
                c.V0 = 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            c.RA = s.ReadU32((c.SP + 20));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 20, c.RA);
            }
            c.S0 = s.ReadU32((c.SP + 16));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 16, c.S0);
            }
            temp_2 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, ((short)(24)), c.SP, temp_2);
            }
            return;
        }
        
        // ========== BEGIN __23AIDataRecord_AccTable_tPci26AIDataRecord_WhichRecord_t_Orig ==========
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(312)]
        public static void __23AIDataRecord_AccTable_tPci26AIDataRecord_WhichRecord_t(CpuContext c, IMemory m) {
            // Slot 312 routes to a registered delegate when present; otherwise the _Orig body runs
            // with the same context and memory.
            Action<CpuContext,IMemory> h = __HookSlots[312];
            
            if (h != null)
            {
                h(c, m);
            }
            else
            {
                __23AIDataRecord_AccTable_tPci26AIDataRecord_WhichRecord_t_Orig(c, m);
            }
        }
    }
}
