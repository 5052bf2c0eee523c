/*
 * Switches a video-wall object on or off through hookable entry points. Each public method runs
 * the delegate in its `__HookSlots` entry if one is installed, and otherwise runs its `_Orig`
 * body. The bodies work on an object pointer passed in A0 and keep a signed 16-bit state at offset
 * 20 and a 32-bit word at offset 16. TurnOffInstant first sets the state to -1 through
 * func_80037050. It then calls TurnOffTV once for each 48-byte entry in the object's array. When
 * PGXP CPU tracking is on, every load, store and register step is also reported to the tracker.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_front {
    /// <summary>
    /// Lets an installed hook in slot 598 replace the default body; with no hook the `_Orig`
    /// version runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)][HookSlot(598)]
    public static void func_80037050(CpuContext c, IMemory m) {
        var slot = __HookSlots[598];
        if (slot is not null) {
            slot(c, m);
        } else {
            func_80037050_Orig(c, m);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80037050_Orig(CpuContext c, IMemory m) { unsafe { var mem = (PSMemory)m;
        c.V0 = unchecked((uint)(short)mem.ReadU16(c.A0 + 20));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, c.A0 + 20, c.V0);
        }
        c.V1 = unchecked((uint)(-1));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(3, c.V1);
        }
        // When the state is already -1, nothing is written, so the word at offset 16 keeps its
        // earlier value. V0 is still left holding 0x80140000 on this path.
        if (c.V0 == c.V1) {
            c.V0 = (uint)(2148794368);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            return;
        }
        c.V0 = (uint)(2148794368);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        // Reads the global word 4212 bytes below 0x80140000 and copies it into the object at
        // offset 16, alongside the new state.
        c.V0 = mem.ReadU32((c.V0 - 4212));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.V0 - 4212, c.V0);
        }
        // Only the low 16 bits of V1 are stored, so -1 is written as 0xFFFF and reads back as -1
        // through the signed halfword load.
        mem.WriteU16((c.A0 + 20), unchecked((ushort)c.V1));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(3, c.A0 + 20, c.V1);
        }
        mem.WriteU32((c.A0 + 16), c.V0); if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.A0 + 16, c.V0);
        }
        return;
    } }

    [MethodImpl(MethodImplOptions.NoInlining)][HookSlot(599)]
    public static void TurnOffInstant__10tVideoWall(CpuContext c, IMemory m) {
        var slot = __HookSlots[599];
        if (slot is not null) {
            slot(c, m);
        } else {
            TurnOffInstant__10tVideoWall_Orig(c, m);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void TurnOffInstant__10tVideoWall_Orig(CpuContext c, IMemory m) { unsafe { var mem = (PSMemory)m;
        var oldSp = c.SP;
        c.SP = c.SP - 32;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short)-32, c.SP, oldSp);
        }
        mem.WriteU32((c.SP + 20), c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.SP + 20, c.S1);
        }
        // S1 keeps the object pointer, because A0 is overwritten with each entry address before
        // every TurnOffTV call.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(17, 4, c.S1);
        }
        mem.WriteU32((c.SP + 24), c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 24, c.RA);
        }
        mem.WriteU32((c.SP + 16), c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 16, c.S0);
        }
        // RA is loaded with the guest return address before each call, so that register state
        // matches what the called code expects.
        c.RA = (uint)(2147709068);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        // The state is set to -1 before any entry is processed. The signed halfword at offset 6 is
        // the entry count, and a count of zero or less skips the loop entirely.
        func_80037050(c, m); c.V0 = unchecked((uint)(short)mem.ReadU16(c.S1 + 6));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, c.S1 + 6, c.V0);
        }
        if ((int)c.V0 <= 0) {
            c.S0 = 0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(16, 0, c.S0);
            }
        } else {
            c.S0 = 0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(16, 0, c.S0);
            }
            uint startIndex = c.S0;
            // Shifting left by 16 and then arithmetically right by 16 sign-extends the counter to
            // 16 bits, so the index behaves as a short.
            c.V0 = c.S0 << 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 16, 16, c.V0, startIndex);
            }
            while (true) {
                // Polls interrupts once per pass, so pending interrupts are serviced during long
                // loops.
                Interrupts.Poll(c, m);
                var shiftedIndex = c.V0;
                c.V0 = unchecked((uint)((int)c.V0 >> 16));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(2, 2, 16, c.V0, shiftedIndex);
                }
                var index = c.V0;
                // Computes index * 3 and then shifts it left by 4, which gives a stride of 48
                // bytes. For example, index 2 becomes 6, and 6 << 4 gives 96.
                c.A0 = c.V0 << 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(4, 2, 1, c.A0, index);
                }
                var doubled = c.A0;
                var single = c.V0;
                c.A0 = doubled + single;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(4, 4, 2, c.A0, doubled, single);
                }
                // The array base is the word stored at offset 0 of the object. It is read again on
                // every pass rather than kept in a register.
                c.V0 = mem.ReadU32(c.S1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.S1, c.V0);
                }
                var tripled = c.A0;
                c.A0 = c.A0 << 4;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(4, 4, 4, c.A0, tripled);
                }
                var baseAddress = c.V0;
                var offset = c.A0;
                c.A0 = baseAddress + offset;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(4, 2, 4, c.A0, baseAddress, offset);
                }
                c.RA = (uint)(2147709116);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                // TurnOffTV receives the address of one entry in A0.
                TurnOffTV__FR9tTVConfig(c, m);
                var counter = c.S0;
                c.V0 = c.S0 + 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 16, (short)1, c.V0, counter);
                }
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(16, 2, c.S0);
                }
                var nextIndex = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 16, c.V0, nextIndex);
                }
                // The count at offset 6 is re-read after every call, so a change to it made during
                // TurnOffTV affects how many more passes run.
                c.V1 = unchecked((uint)(short)mem.ReadU16(c.S1 + 6));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.S1 + 6, c.V1);
                }
                var shiftedNext = c.V0;
                c.V0 = unchecked((uint)((int)c.V0 >> 16));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(2, 2, 16, c.V0, shiftedNext);
                }
                var left = c.V0;
                var right = c.V1;
                // The comparison is signed, and the loop ends once the incremented index is no
                // longer less than the count. With a count of 3, the indices 0, 1 and 2 are
                // processed.
                c.V0 = unchecked((uint)((int)left < (int)right ? 1 : 0));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slt(2, 2, 3, c.V0, left, right);
                }
                if (c.V0 == 0) {
                    break;
                }
                var loopIndex = c.S0;
                c.V0 = c.S0 << 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 16, 16, c.V0, loopIndex);
                }
            }
            var lastIndex = c.S0;
            c.V0 = c.S0 << 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 16, 16, c.V0, lastIndex);
            }
        }
        // Restores RA, S1 and S0 in the frame layout used by the prologue, then releases the 32
        // bytes.
        c.RA = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 24, c.RA);
        }
        c.S1 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 20, c.S1);
        }
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 16, c.S0);
        }
        uint frameSp = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short)32, c.SP, frameSp);
        }
        return;
    } }

    [MethodImpl(MethodImplOptions.NoInlining)][HookSlot(600)]
    public static void TurnOn__10tVideoWall(CpuContext c, IMemory m) {
        var slot = __HookSlots[600];
        if (slot is not null) {
            slot(c, m);
        } else {
            TurnOn__10tVideoWall_Orig(c, m);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void TurnOn__10tVideoWall_Orig(CpuContext c, IMemory m) { unsafe { var mem = (PSMemory)m;
        c.V0 = unchecked((uint)(short)mem.ReadU16(c.A0 + 20));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, c.A0 + 20, c.V0);
        }
        c.V1 = unchecked((uint)(1));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(3, c.V1);
        }
        if (c.V0 == c.V1) {
            c.V0 = (uint)(2148794368);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            return;
        }
        c.V0 = (uint)(2148794368);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        c.V0 = mem.ReadU32((c.V0 - 4212));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.V0 - 4212, c.V0);
        }
        // V1 still holds the constant 1 here, so that is the value written as the new state.
        mem.WriteU16((c.A0 + 20), unchecked((ushort)c.V1));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(3, c.A0 + 20, c.V1);
        }
        mem.WriteU32((c.A0 + 16), c.V0); if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.A0 + 16, c.V0);
        }
        return;
    } }

    [MethodImpl(MethodImplOptions.NoInlining)][HookSlot(601)]
    public static void SwapBackground__11tScreenMaini(CpuContext c, IMemory m) {
        var slot = __HookSlots[601];
        if (slot is not null) {
            slot(c, m);
        } else {
            SwapBackground__11tScreenMaini_Orig(c, m);
        }
    }
}
