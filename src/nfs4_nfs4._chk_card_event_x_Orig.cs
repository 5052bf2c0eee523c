/*
 * Recompiled MIPS routines that keep a table of at most four entries in emulated RAM, plus helpers
 * that pack status words and forward calls through fixed addresses. A signed counter word at
 * 0x80140000-10800 holds the newest index. UserFuncInit sets it to -1. UserFuncOpen advances it,
 * records A0 in a pointer table and zeroes a 16-byte block for that index. UserFuncExecute calls
 * the newest pointer with its block and lowers the counter when the call returns nonzero, and
 * UserFuncComplete reports whether the counter is negative. Each public method runs the delegate
 * in __HookSlots when one is set, otherwise its _Orig body, and the PGXP calls only run while
 * Pgxp.CpuTracking is on and never change c.
 */
#pragma warning disable CS8981, IDE1006 // Lowercase class name
using RecompOne.Runtime.Dispatch;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using PSMemory = RecompOne.Runtime.Memory.PSMemory;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Returns in V0 the weighted sum w0 + 2*w1 + 4*w2 + 8*w3 of the words at 0x80150000 minus
        /// 25256, 25252, 25248 and 25244. With each word 0 or 1 the result is a 4-bit mask: words
        /// 1, 0, 1, 1 give 1 + 0 + 4 + 8 = 13. A0 and V1 are left holding intermediate sums, so
        /// callers cannot expect them unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void _chk_card_event_x_Orig(CpuContext c, IMemory m) {
            // The cast gives direct word access and throws InvalidCastException if m is some other
            // IMemory implementation.
            var ram = (PSMemory)m;
            // 2148859904 is 0x80150000, the value the lui produced; subtracting small constants
            // forms addresses just below it.
            c.V0 = 2148859904u;
            // The PGXP calls pass MIPS register numbers (2 is V0, 4 is A0, 3 is V1) with the new
            // and old values.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Lui(2, c.V0);
            }
            c.V0 = ram.ReadU32(c.V0 - 25252u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Lw(2, c.V0 - 25252u, c.V0);
            }
            // A0 takes the lowest of the four addresses, so its word carries weight 1.
            c.A0 = 2148859904u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Lui(4, c.A0);
            }
            c.A0 = ram.ReadU32(c.A0 - 25256u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Lw(4, c.A0 - 25256u, c.A0);
            }
            c.V1 = 2148859904u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Lui(3, c.V1);
            }
            c.V1 = ram.ReadU32(c.V1 - 25248u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Lw(3, c.V1 - 25248u, c.V1);
            }
            // Weight 2 for the word at -25252; old keeps the pre-shift value only for the tracker.
            uint old = c.V0;
            c.V0 = c.V0 << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Sll(2, 2, 1, c.V0, old);
            }
            uint second_opr = c.A0;
            uint first_opr = c.V0;
            c.A0 = second_opr + first_opr;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Add(4, 4, 2, c.A0, second_opr, first_opr);
            }
            // Weight 4 for the word at -25248.
            uint old0 = c.V1;
            c.V1 = c.V1 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Sll(3, 3, 2, c.V1, old0);
            }
            c.V0 = 2148859904u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Lui(2, c.V0);
            }
            // The last word is loaded only now, because V0 is free once its doubled value has been
            // added into A0.
            c.V0 = ram.ReadU32(c.V0 - 25244u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Lw(2, c.V0 - 25244u, c.V0);
            }
            uint second_opr1 = c.A0;
            uint first_opr0 = c.V1;
            c.A0 = second_opr1 + first_opr0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Add(4, 4, 3, c.A0, second_opr1, first_opr0);
            }
            // Weight 8; the final add leaves the total in V0 as the return value.
            uint old1 = c.V0;
            c.V0 = c.V0 << 3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Sll(2, 2, 3, c.V0, old1);
            }
            uint second_opr2 = c.A0;
            uint first_opr1 = c.V0;
            c.V0 = second_opr2 + first_opr1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Add(2, 4, 2, c.V0, second_opr2, first_opr1);
            }
        }
        
            /// <summary>
            /// Entry for slot 2524. A delegate in __HookSlots[2524] runs in place of
            /// UserFuncInit_Orig, and the original body is then skipped. With no delegate, the
            /// original runs. Every wrapper below has this shape, with the slot number matching its
            /// HookSlot attribute.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [RecompOne.Runtime.Modding.HookSlotAttribute(2524)]
            public static void UserFuncInit(CpuContext c, IMemory m) {
                // The slot is read on each call, so installing or clearing a delegate takes effect
                // from the next call.
                var slot = __HookSlots[2524];
                if(slot != null) {
                    slot(c, m);
                    return;
                }
                UserFuncInit_Orig(c, m);
            }
        
            /// <summary>
            /// Stores 0xFFFFFFFF (-1) into the counter, marking the table empty. The next
            /// UserFuncOpen then uses index 0, and UserFuncComplete returns 1.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static void UserFuncInit_Orig(CpuContext c, IMemory m) {
                var ram = (PSMemory)m;
                c.V0 = uint.MaxValue;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Const(2, c.V0);
                }
                // 2148794368 is 0x80140000. The counter 10800 bytes below it is shared by every
                // UserFunc routine here.
                c.At = 2148794368u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Lui(1, c.At);
                }
                ram.WriteU32(c.At - 10800u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Sw(2, c.At - 10800u, c.V0);
                }
            }
        
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [RecompOne.Runtime.Modding.HookSlotAttribute(2525)]
            public static void UserFuncOpen(CpuContext c, IMemory m) {
                var slot = __HookSlots[2525];
                if(slot != null) {
                    slot(c, m);
                    return;
                }
                UserFuncOpen_Orig(c, m);
            }
        
            /// <summary>
            /// Adds an entry. The next index is counter + 1. If it is below 4, A0 goes into the
            /// pointer table at 0x80150000-25176 + index*4, that index's 16-byte block at
            /// 0x80150000-25240 + index*16 is zeroed, and the counter is set to the index.
            /// Otherwise func_801053A8 is called with a fixed address and the counter stays
            /// unchanged.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static void UserFuncOpen_Orig(CpuContext c, IMemory m) {
                var ram = (PSMemory)m;
                c.V0 = 2148794368u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Lui(2, c.V0);
                }
                c.V0 = ram.ReadU32(c.V0 - 10800u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Lw(2, c.V0 - 10800u, c.V0);
                }
                // 24-byte frame; only SP+16 is used, to hold RA.
                uint old = c.SP;
                c.SP = c.SP - 24u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Addi(29, 29, -24, c.SP, old);
                }
                old = c.V0;
                // After UserFuncInit the counter is -1, so A2 becomes 0. A counter of 3 gives 4,
                // which fails the check below.
                c.A2 = c.V0 + 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Addi(6, 2, 1, c.A2, old);
                }
                uint second_opr = c.A2;
                // Signed compare, so the -1 start value gives index 0, and only indexes 0 to 3
                // take the store path.
                c.V0 = (uint)((int)c.A2 < 4 ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Slti(2, 6, 4, c.V0, second_opr);
                }
                if (c.V0 != 0u) {
                    ram.WriteU32(c.SP + 16u, c.RA);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Sw(31, c.SP + 16u, c.RA);
                    }
                    // Loop count for four words: A1 runs 3, 2, 1, 0, and the loop ends when it
                    // drops to -1.
                    c.A1 = 3u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Const(5, c.A1);
                    }
                    old = c.A2;
                    // Block offset is index*16 here; two steps later V0 is reused for the
                    // pointer-table offset, index*4.
                    c.V0 = c.A2 << 4;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Sll(2, 6, 4, c.V0, old);
                    }
                    c.V1 = 2148859904u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Lui(3, c.V1);
                    }
                    uint old1 = c.V1;
                    // V1 ends at 0x80150000-25228 + index*16, the last word of the block, and the
                    // loop clears downward from there. For index 1 that is 0x80150000-25212, then
                    // -25216, -25220 and -25224.
                    c.V1 = c.V1 - 25228u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Addi(3, 3, -25228, c.V1, old1);
                    }
                    uint second_opr0 = c.V0;
                    uint first_opr = c.V1;
                    c.V1 = second_opr0 + first_opr;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Add(3, 2, 3, c.V1, second_opr0, first_opr);
                    }
                    old = c.A2;
                    c.V0 = c.A2 << 2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Sll(2, 6, 2, c.V0, old);
                    }
                    c.At = 2148794368u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Lui(1, c.At);
                    }
                    // The counter is stored before the pointer, and UserFuncExecute uses it to
                    // pick the newest entry.
                    ram.WriteU32(c.At - 10800u, c.A2);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Sw(6, c.At - 10800u, c.A2);
                    }
                    c.At = 2148859904u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Lui(1, c.At);
                    }
                    uint acc = c.At;
                    uint add = c.V0;
                    c.At = acc + add;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Add(1, 1, 2, c.At, acc, add);
                    }
                    // The pointer table word at 0x80150000 + index*4 - 25176 gets the caller's A0.
                    ram.WriteU32(c.At - 25176u, c.A0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Sw(4, c.At - 25176u, c.A0);
                    }
                    // Interrupts.Poll runs once per pass, before each store.
                    while (true) {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        ram.WriteU32(c.V1, 0u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            Sw(0, c.V1, 0u);
                        }
                        uint and = c.A1;
                        c.A1 = c.A1 - 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            Addi(5, 5, -1, c.A1, and);
                        }
                        // The test comes after the store, so all four words are written before A1
                        // goes negative.
                        if ((int)c.A1 < 0) {
                            break;
                        }
                        uint old2 = c.V1;
                        c.V1 = c.V1 - 4u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            Addi(3, 3, -4, c.V1, old2);
                        }
                    }
                    // One more decrement of V1 after the loop; V1 is not read again in this
                    // method.
                    uint old01 = c.V1;
                    c.V1 = c.V1 - 4u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Addi(3, 3, -4, c.V1, old01);
                    }
                } else {
                    // Index 4 or above: no slot is left, and nothing in the table or counter
                    // changes.
                    ram.WriteU32(c.SP + 16u, c.RA);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Sw(31, c.SP + 16u, c.RA);
                    }
                    // A0 = 0x80060000 - 32456, the only argument this path sets before the call.
                    c.A0 = 2147876864u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Lui(4, c.A0);
                    }
                    uint old0_ = c.A0;
                    c.A0 = c.A0 - 32456u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Addi(4, 4, -32456, c.A0, old0_);
                    }
                    // RA gets the return address a MIPS call would have set, before func_801053A8
                    // runs.
                    c.RA = 2148575348u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Const(31, c.RA);
                    }
                    func_801053A8(c, m);
                }
                // Both paths reload RA from SP+16 and pop the frame. V0 holds index*4 on the store
                // path, and whatever func_801053A8 left on the other.
                c.RA = ram.ReadU32(c.SP + 16u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Lw(31, c.SP + 16u, c.RA);
                }
                old = c.SP;
                c.SP = c.SP + 24u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Addi(29, 29, 24, c.SP, old);
                }
            }
        
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [RecompOne.Runtime.Modding.HookSlotAttribute(2526)]
            public static void UserFuncExecute(CpuContext c, IMemory m) {
                var slot = __HookSlots[2526];
                if(slot != null) {
                    slot(c, m);
                    return;
                }
                UserFuncExecute_Orig(c, m);
            }
        
            /// <summary>
            /// Runs the newest entry. For a counter of 0 or more, it loads that index's pointer
            /// from 0x80150000-25176 + index*4. It then calls the pointer through Dispatcher with
            /// A0 set to the index's block at 0x80150000-25240 + index*16. A nonzero V0 from the
            /// call lowers the counter by one, so the next call runs the previous entry; a zero
            /// keeps the same entry. A negative counter only builds and pops the frame.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static void UserFuncExecute_Orig(CpuContext c, IMemory m) {
                var ram = (PSMemory)m;
                c.V1 = 2148794368u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Lui(3, c.V1);
                }
                c.V1 = ram.ReadU32(c.V1 - 10800u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Lw(3, c.V1 - 10800u, c.V1);
                }
                uint old = c.SP;
                c.SP = c.SP - 24u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Addi(29, 29, -24, c.SP, old);
                }
                // A counter of -1 means no entry. RA is still stored so that the shared epilogue
                // reloads the same value.
                if ((int)c.V1 < 0) {
                    ram.WriteU32(c.SP + 16u, c.RA);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Sw(31, c.SP + 16u, c.RA);
                    }
                } else {
                    ram.WriteU32(c.SP + 16u, c.RA);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Sw(31, c.SP + 16u, c.RA);
                    }
                    old = c.V1;
                    // V0 = index*4 for the pointer table, V1 = index*16 for the block.
                    c.V0 = c.V1 << 2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Sll(2, 3, 2, c.V0, old);
                    }
                    uint old0 = c.V1;
                    c.V1 = c.V1 << 4;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Sll(3, 3, 4, c.V1, old0);
                    }
                    c.A0 = 2148859904u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Lui(4, c.A0);
                    }
                    uint old1 = c.A0;
                    c.A0 = c.A0 - 25240u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Addi(4, 4, -25240, c.A0, old1);
                    }
                    c.At = 2148859904u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Lui(1, c.At);
                    }
                    uint acc = c.At;
                    uint add = c.V0;
                    c.At = acc + add;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Add(1, 1, 2, c.At, acc, add);
                    }
                    // With index 2, the pointer is read from 0x80150000+8-25176 and the block is
                    // at 0x80150000-25240+32 = 0x80150000-25208.
                    c.V0 = ram.ReadU32(c.At - 25176u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Lw(2, c.At - 25176u, c.V0);
                    }
                    uint second_opr = c.V1;
                    uint first_opr = c.A0;
                    c.A0 = second_opr + first_opr;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Add(4, 3, 4, c.A0, second_opr, first_opr);
                    }
                    // RA is set to the return point before the indirect call; the target runs with
                    // this frame still on the stack.
                    c.RA = 2148575492u;
                    Dispatcher.Call(c, m, c.V0);
                    // After the call, V0 is the target's result; only a nonzero result removes the
                    // entry.
                    if (c.V0 != 0u) {
                        c.V0 = 2148794368u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            Lui(2, c.V0);
                        }
                        // The counter is read again from memory, so if the called code changed it,
                        // the decrement starts from the new value.
                        c.V0 = ram.ReadU32(c.V0 - 10800u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            Lw(2, c.V0 - 10800u, c.V0);
                        }
                        old = c.V0;
                        c.V0 = c.V0 - 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            Addi(2, 2, -1, c.V0, old);
                        }
                        c.At = 2148794368u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            Lui(1, c.At);
                        }
                        ram.WriteU32(c.At - 10800u, c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            Sw(2, c.At - 10800u, c.V0);
                        }
                    }
                }
                c.RA = ram.ReadU32(c.SP + 16u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Lw(31, c.SP + 16u, c.RA);
                }
                old = c.SP;
                c.SP = c.SP + 24u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Addi(29, 29, 24, c.SP, old);
                }
            }
        
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [RecompOne.Runtime.Modding.HookSlotAttribute(2527)]
            public static void UserFuncComplete(CpuContext c, IMemory m) {
                var slot = __HookSlots[2527];
                if(slot != null) {
                    slot(c, m);
                    return;
                }
                UserFuncComplete_Orig(c, m);
            }
        
            /// <summary>
            /// Returns in V0 the counter's sign bit. It is 1 while the counter is negative, such as
            /// -1 after UserFuncInit or after the last entry is removed, and 0 while an entry
            /// remains. No frame is built because nothing is called.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static void UserFuncComplete_Orig(CpuContext c, IMemory m) {
                var ram = (PSMemory)m;
                c.V0 = 2148794368u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Lui(2, c.V0);
                }
                c.V0 = ram.ReadU32(c.V0 - 10800u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Lw(2, c.V0 - 10800u, c.V0);
                }
                uint old = c.V0;
                c.V0 = c.V0 >> 31;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Srl(2, 2, 31, c.V0, old);
                }
            }
        
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [RecompOne.Runtime.Modding.HookSlotAttribute(2528)]
            public static void func_8010A94C(CpuContext c, IMemory m) {
                var slot = __HookSlots[2528];
                if(slot != null) {
                    slot(c, m);
                    return;
                }
                func_8010A94C_Orig(c, m);
            }
        
            /// <summary>
            /// Sets T2 to 160 and T1 to 171, then calls address 160 through Dispatcher. No frame is
            /// built, and A0–A3, SP and RA pass through as the caller left them, so the caller sees
            /// in V0 what the target left there.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static void func_8010A94C_Orig(CpuContext c, IMemory m) {
                c.T2 = 160u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Const(10, c.T2);
                }
                c.T1 = 171u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Const(9, c.T1);
                }
                // Dispatcher.Call maps the numeric address to code at run time. Among the calls
                // through 160 in this class, only T1 differs.
                Dispatcher.Call(c, m, c.T2);
            }
        
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [RecompOne.Runtime.Modding.HookSlotAttribute(2529)]
            public static void _card_clear(CpuContext c, IMemory m) {
                var slot = __HookSlots[2529];
                if(slot != null) {
                    slot(c, m);
                    return;
                }
                _card_clear_Orig(c, m);
            }
        
            /// <summary>
            /// Calls func_8010ACCC with the caller's A0, then func_8010ACDC with that same A0, A1 =
            /// 63 and A2 = 0. S0 keeps the argument across the first call and is restored from the
            /// frame before return. V0 is left as func_8010ACDC set it.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static void _card_clear_Orig(CpuContext c, IMemory m) {
                var ram = (PSMemory)m;
                uint old = c.SP;
                c.SP = c.SP - 24u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Addi(29, 29, -24, c.SP, old);
                }
                // Frame layout: S0 at SP+16, RA at SP+20.
                ram.WriteU32(c.SP + 16u, c.S0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Sw(16, c.SP + 16u, c.S0);
                }
                ram.WriteU32(c.SP + 20u, c.RA);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Sw(31, c.SP + 20u, c.RA);
                }
                // The argument is copied to S0 first, and A0 is reloaded from S0 after
                // func_8010ACCC returns.
                c.S0 = c.A0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Move(16, 4, c.S0);
                }
                // RA values are the return addresses the MIPS calls would have set.
                c.RA = 2148575600u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Const(31, c.RA);
                }
                func_8010ACCC(c, m);
                c.A0 = c.S0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Move(4, 16, c.A0);
                }
                c.A1 = 63u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Const(5, c.A1);
                }
                c.A2 = 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Move(6, 0, c.A2);
                }
                c.RA = 2148575616u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Const(31, c.RA);
                }
                func_8010ACDC(c, m);
                // RA and S0 are reloaded from the frame, then the 24-byte frame is popped.
                c.RA = ram.ReadU32(c.SP + 20u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Lw(31, c.SP + 20u, c.RA);
                }
                c.S0 = ram.ReadU32(c.SP + 16u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Lw(16, c.SP + 16u, c.S0);
                }
                old = c.SP;
                c.SP = c.SP + 24u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Addi(29, 29, 24, c.SP, old);
                }
            }
        
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [RecompOne.Runtime.Modding.HookSlotAttribute(2530)]
            public static void func_8010A99C(CpuContext c, IMemory m) {
                var slot = __HookSlots[2530];
                if(slot != null) {
                    slot(c, m);
                    return;
                }
                func_8010A99C_Orig(c, m);
            }
        
            /// <summary>
            /// Same forwarding as func_8010A94C_Orig, but with T1 = 172.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static void func_8010A99C_Orig(CpuContext c, IMemory m) {
                c.T2 = 160u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Const(10, c.T2);
                }
                c.T1 = 172u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Const(9, c.T1);
                }
                Dispatcher.Call(c, m, c.T2);
            }
        
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [RecompOne.Runtime.Modding.HookSlotAttribute(2531)]
            public static void func_8010A9AC(CpuContext c, IMemory m) {
                var slot = __HookSlots[2531];
                if(slot != null) {
                    slot(c, m);
                    return;
                }
                func_8010A9AC_Orig(c, m);
            }
        
            /// <summary>
            /// Forwards through address 176 instead of 160, with T1 = 50; the argument registers
            /// and RA again pass through unchanged.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static void func_8010A9AC_Orig(CpuContext c, IMemory m) {
                c.T2 = 176u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Const(10, c.T2);
                }
                c.T1 = 50u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Const(9, c.T1);
                }
                Dispatcher.Call(c, m, c.T2);
            }
        
            /// <summary>
            /// Wrapper for slot 2532, with the same delegate-or-original choice as the wrappers
            /// above.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [RecompOne.Runtime.Modding.HookSlotAttribute(2532)]
            public static void func_8010A9BC(CpuContext c, IMemory m) {
                var slot = __HookSlots[2532];
                if(slot != null) {
                    slot(c, m);
                    return;
                }
                func_8010A9BC_Orig(c, m);
            }
    }
}
