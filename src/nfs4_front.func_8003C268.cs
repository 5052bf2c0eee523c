/*
 * Runs one translated guest routine that reacts to a message: A0 carries an object pointer and A2
 * points at a message whose first word picks the work. When that word is 8, the routine makes a
 * call through a table reached from the object. It then uses the call's result and the bytes the
 * call leaves in a stack buffer to write a code (268, 269 or 270) and bit 0 into one of two
 * records under a global base pointer, and may set bit 0 of a further word. When the message word,
 * read again at that point, is 16, the signed halfword at object offset 284 decides whether
 * SetState__16tScreenCarSelecti is called with 0, 2 or 1. The public entry points check a hook
 * slot first, and most register and memory steps are mirrored to the PGXP tracker while
 * Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        [RecompOne.Runtime.Modding.HookSlot(649)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003C268(CpuContext c, IMemory m)
        {
            // The slot is read on every call, so a hook registered or cleared at run time takes
            // effect on the next call. When a delegate is present, it runs in place of the
            // translated body, and that body is not entered from here.
            var __hook = __HookSlots[649];
            if (__hook is not null) { __hook(c, m); return; }
            func_8003C268_Orig(c, m);
        }

        /// <summary>
        /// Translated body. Its state lives only in the CpuContext registers and guest memory, so
        /// callers must set A0 (object pointer) and A2 (message pointer) before entering.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003C268_Orig(CpuContext c, IMemory m)
        {
            // The cast requires the IMemory passed in to be a PSMemory; any other implementation
            // throws InvalidCastException here.
            PSMemory mem = (PSMemory)m;
            // ins_369b0 and ins_369b4 capture source operands before an instruction overwrites its
            // destination, so the PGXP tracker gets the old inputs. For example, in the prologue
            // ins_369b0 holds SP as it was before the 240-byte subtraction.
            uint ins_369b0;
            uint ins_369b4;
            ins_369b0 = c.SP;
            // 0x8003C268
            c.SP = c.SP - 240;
            // PGXP calls use MIPS register numbers: 29 is SP, 16 and 17 are S0 and S1, 31 is RA, 2
            // and 3 are V0 and V1, and 4, 5 and 6 are A0, A1 and A2.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, -240, c.SP, ins_369b0);
            }
            mem.WriteU32(c.SP + 224, (uint)(c.S0)); // sw s0, 224(sp)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 224, c.S0);
            }
            mem.WriteU32(c.SP + 228, (uint)(c.S1)); // sw s1, 228(sp)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + 228, c.S1);
            }
            // S1 keeps the message pointer from A2 across the call below, because the A registers
            // are reused as call arguments.
            c.S1 = c.A2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(17, 6, c.S1);
            }
            mem.WriteU32(c.SP + 232, (uint)(c.RA)); // sw ra, 232(sp)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 232, c.RA);
            }
            // The first message word selects the work: 8 runs the table call and the record
            // update, and 16 (checked later) runs the state change.
            c.V1 = (uint)(mem.ReadU32(c.S1));  // lw v1, 0(s1)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S1, c.V1);
            }
            c.V0 = 8;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // Both arms copy A0 into S0, but only the code-8 arm does more. For any other code, V1
            // still holds this first read of the message word when it reaches the check against
            // 16.
            if (c.V1 != c.V0)
            {
                c.S0 = c.A0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(16, 4, c.S0);
                }
            }
            else
            {
                c.S0 = c.A0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(16, 4, c.S0);
                }
                // Loads the table pointer stored at object offset 96. Its fields at 104 (a signed
                // halfword) and 108 (a word) supply an offset added to the object pointer and the
                // address of the routine to call.
                c.V0 = (uint)(mem.ReadU32(c.S0 + 96));  // lw v0, 96(s0)
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S0 + 96, c.V0);
                }
                ins_369b0 = c.SP;
                // A1 points the callee at the scratch buffer at SP+16; bytes 0 and 3 of that
                // buffer are inspected after the call returns.
                c.A1 = c.SP + 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(5, 29, 16, c.A1, ins_369b0);
                }
                // lh sign-extends the halfword, so 0xFFF8 in memory becomes -8. The first argument
                // is then the object pointer plus that offset, for example 0x80100000 - 8 =
                // 0x800FFFF8.
                c.A0 = (uint)(unchecked((short)(mem.ReadU16(c.V0 + 104))));  // lh a0, 104(v0)
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(4, c.V0 + 104, c.A0);
                }
                c.V0 = (uint)(mem.ReadU32(c.V0 + 108));  // lw v0, 108(v0)
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 + 108, c.V0);
                }
                ins_369b0 = c.S0;
                ins_369b4 = c.A0;
                c.A0 = c.S0 + c.A0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(4, 16, 4, c.A0, ins_369b0, ins_369b4);
                }
                // RA is set to the guest return address so the callee returns where it would on
                // hardware. Dispatcher.Call then runs the routine at the address in V0, and V0 is
                // read afterwards as the result.
                c.RA = 0x8003C2A8;
                Dispatcher.Call(c, m, c.V0);
                c.V1 = 0x80050000;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }
                // Two-step load: the word at 0x80050000+6568 is a pointer, and the byte at offset
                // 556 of what it points to chooses between two records.
                c.V1 = (uint)(mem.ReadU32(c.V1 + 6568));  // lw v1, 6568(v1)
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.V1 + 6568, c.V1);
                }
                c.V1 = (uint)(mem.ReadU8(c.V1 + 556));  // lbu v1, 556(v1)
                // After byte loads, the PGXP call only invalidates the destination register
                // instead of recording a value.
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                // A nonzero byte picks the record at base+8312 and zero picks base+8216, where
                // base is the word at 0x80050000+7904. In both arms the call's result moves to A1
                // before V0 is reused.
                if (c.V1 != 0)
                {
                    c.A1 = c.V0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(5, 2, c.A1);
                    }
                    c.V0 = 0x80050000;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    c.V0 = (uint)(mem.ReadU32(c.V0 + 7904));  // lw v0, 7904(v0)
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.V0 + 7904, c.V0);
                    }
                    ins_369b0 = c.V0;
                    c.A0 = c.V0 + 8312;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 2, 8312, c.A0, ins_369b0);
                    }
                }
                else
                {
                    c.A1 = c.V0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(5, 2, c.A1);
                    }
                    c.V0 = 0x80050000;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    c.V0 = (uint)(mem.ReadU32(c.V0 + 7904));  // lw v0, 7904(v0)
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.V0 + 7904, c.V0);
                    }
                    ins_369b0 = c.V0;
                    c.A0 = c.V0 + 8216;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 2, 8216, c.A0, ins_369b0);
                    }
                }
                // Code 268 is always written to the record's second word first, and may be
                // replaced by 269 or 270 below.
                c.V0 = 268;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU32(c.A0 + 4, (uint)(c.V0));   // sw v0, 4(a0)
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.A0 + 4, c.V0);
                }
                c.V0 = (uint)(mem.ReadU32(c.A0));  // lw v0, 0(a0)
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.A0, c.V0);
                }
                // -2 is 0xFFFFFFFE, so the AND clears only bit 0; for example, 0x00000007 becomes
                // 0x00000006.
                c.V1 = unchecked((uint)-2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(3, c.V1);
                }
                ins_369b0 = c.V0;
                ins_369b4 = c.V1;
                c.V0 = c.V0 & c.V1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(2, 2, 3, c.V0, ins_369b0, ins_369b4);
                }
                // A zero result stores the cleared word and stops, leaving code 268 with bit 0
                // clear. A nonzero result goes on to read the scratch buffer.
                if (c.A1 == 0)
                {
                    mem.WriteU32(c.A0, (uint)(c.V0));   // sw v0, 0(a0)
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.A0, c.V0);
                    }
                }
                else
                {
                    mem.WriteU32(c.A0, (uint)(c.V0));   // sw v0, 0(a0)
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.A0, c.V0);
                    }
                    // This is a signed byte load, so a stored value above 127 becomes negative and
                    // matches none of 8, 24 or 1.
                    c.V1 = (uint)(unchecked((sbyte)(mem.ReadU8(c.SP + 16))));  // lb v1, 16(sp)
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(3);
                    }
                    c.V0 = 8;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    // writeSecondMode ends true exactly when the byte is 8 or 24. Trace for 24: it
                    // fails the test against 8, passes the test against 24, 269 is written, and V1
                    // is reloaded as 24, which then fails the comparison with 1, so 269 stays.
                    bool writeSecondMode = true;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 24;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                    }
                    else
                    {
                        c.V0 = 24;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        if (c.V1 != c.V0)
                        {
                            writeSecondMode = false;
                        }
                        // When the byte is neither 8 nor 24, V0 becomes 1 here, so the comparison
                        // that follows checks whether the byte is 1.
                        c.V0 = 1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                    }
                    if (writeSecondMode)
                    {
                        c.V0 = 269;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        mem.WriteU32(c.A0 + 4, (uint)(c.V0));   // sw v0, 4(a0)
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(2, c.A0 + 4, c.V0);
                        }
                        c.V1 = (uint)(unchecked((sbyte)(mem.ReadU8(c.SP + 16))));  // lb v1, 16(sp)
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(3);
                        }
                        c.V0 = 1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                    }
                    // 270 is stored only when V1 equals 1. After a 269 write, V1 is 8 or 24, so
                    // 270 never replaces 269.
                    if (c.V1 != c.V0)
                    {
                        c.V0 = 270;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                    }
                    else
                    {
                        c.V0 = 270;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        mem.WriteU32(c.A0 + 4, (uint)(c.V0));   // sw v0, 4(a0)
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(2, c.A0 + 4, c.V0);
                        }
                    }
                    // Byte 3 of the scratch buffer decides whether bit 0 of the record's first
                    // word, cleared above, is set again; only a zero byte sets it.
                    c.V0 = (uint)(mem.ReadU8(c.SP + 19));  // lbu v0, 19(sp)
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    if (c.V0 == 0)
                    {
                        c.V0 = 0x80110000;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                        c.V0 = (uint)(mem.ReadU32(c.A0));  // lw v0, 0(a0)
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.A0, c.V0);
                        }
                        ins_369b0 = c.V0;
                        c.V0 = c.V0 | 1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Ori(2, 2, 1, c.V0, ins_369b0);
                        }
                        mem.WriteU32(c.A0, (uint)(c.V0));   // sw v0, 0(a0)
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(2, c.A0, c.V0);
                        }
                    }
                }
                // The code-8 paths rejoin here, including the zero-result case. A0 points at
                // 0x80110000+22712, and its bytes at +798 and +3 serve as flags compared with 1.
                c.V0 = 0x80110000;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                ins_369b0 = c.V0;
                c.A0 = c.V0 + 22712;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 2, 22712, c.A0, ins_369b0);
                }
                c.V0 = (uint)(mem.ReadU8(c.A0 + 798));  // lbu v0, 798(a0)
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                c.V1 = 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(3, c.V1);
                }
                // setFlag stays true when the byte at +798 is 1, or when that byte differs from 1
                // but the byte at +3 is 1. The OR is skipped only when both bytes differ from 1.
                bool setFlag = true;
                if (c.V0 == c.V1)
                {
                    c.V0 = 0x80050000;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                }
                else
                {
                    c.V0 = 0x80050000;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    c.V0 = (uint)(mem.ReadU8(c.A0 + 3));  // lbu v0, 3(a0)
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    if (c.V0 != c.V1)
                    {
                        setFlag = false;
                    }
                    c.V0 = 0x80050000;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                }
                if (setFlag)
                {
                    // Sets bit 0 of the word at base+8376 (base again being the word at
                    // 0x80050000+7904) and keeps its other bits.
                    c.V1 = (uint)(mem.ReadU32(c.V0 + 7904));  // lw v1, 7904(v0)
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(3, c.V0 + 7904, c.V1);
                    }
                    c.V0 = (uint)(mem.ReadU32(c.V1 + 8376));  // lw v0, 8376(v1)
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.V1 + 8376, c.V0);
                    }
                    ins_369b0 = c.V0;
                    c.V0 = c.V0 | 1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Ori(2, 2, 1, c.V0, ins_369b0);
                    }
                    mem.WriteU32(c.V1 + 8376, (uint)(c.V0)); // sw v0, 8376(v1)
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.V1 + 8376, c.V0);
                    }
                }
                // The message word is read again after the call and the record updates, and V1
                // carries this fresh value into the check against 16.
                c.V1 = (uint)(mem.ReadU32(c.S1));  // lw v1, 0(s1)
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.S1, c.V1);
                }
            }
            c.V0 = 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // Only code 16 goes on; any other code goes straight to the epilogue. V0 is set to 5
            // in both arms so it is ready for the state comparison.
            if (c.V1 != c.V0)
            {
                c.V0 = 5;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            else
            {
                c.V0 = 5;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                // The signed halfword at object offset 284 picks the argument for SetState. State
                // 5 gives 0, state 6 gives 2, and states 2 to 4 give 1 unless the byte at
                // 0x80110000+22715 is 1; any value below 2 or above 6 makes no call.
                c.V1 = (uint)(unchecked((short)(mem.ReadU16(c.S0 + 284))));  // lh v1, 284(s0)
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(3, c.S0 + 284, c.V1);
                }
                bool changeState = false;
                if (c.V1 == c.V0)
                {
                    ins_369b0 = c.V1;
                    c.V0 = (int)c.V1 < 6 ? 1u : 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 3, 6, c.V0, ins_369b0);
                    }
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 16, c.A0);
                    }
                    c.A1 = 0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(5, 0, c.A1);
                    }
                    changeState = true;
                }
                else
                {
                    ins_369b0 = c.V1;
                    c.V0 = (int)c.V1 < 6 ? 1u : 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 3, 6, c.V0, ins_369b0);
                    }
                    // V0 is zero here when the state is 6 or more, and only 6 itself leads to
                    // SetState, with A1 = 2.
                    if (c.V0 == 0)
                    {
                        ins_369b0 = c.V1;
                        c.V0 = (int)c.V1 < 2 ? 1u : 0u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slti(2, 3, 2, c.V0, ins_369b0);
                        }
                        c.V0 = 6;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        if (c.V1 == c.V0)
                        {
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 16, c.A0);
                            }
                            c.A1 = 2;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(5, c.A1);
                            }
                            changeState = true;
                        }
                        else
                        {
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 16, c.A0);
                            }
                        }
                    }
                    else
                    {
                        ins_369b0 = c.V1;
                        c.V0 = (int)c.V1 < 2 ? 1u : 0u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slti(2, 3, 2, c.V0, ins_369b0);
                        }
                        // States below 2 make no call. For states 2, 3 and 4, the byte at
                        // 0x80110000+22715, which is byte +3 of the block tested earlier, blocks
                        // the call when it equals 1.
                        if (c.V0 != 0)
                        {
                            c.V0 = 0x80110000;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(2, c.V0);
                            }
                        }
                        else
                        {
                            c.V0 = 0x80110000;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(2, c.V0);
                            }
                            c.V1 = (uint)(mem.ReadU8(c.V0 + 22715));  // lbu v1, 22715(v0)
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(3);
                            }
                            c.V0 = 1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            if (c.V1 == c.V0)
                            {
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(4, 16, c.A0);
                                }
                            }
                            else
                            {
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(4, 16, c.A0);
                                }
                                // V0 still holds the comparison constant 1, so A1 becomes 1.
                                c.A1 = c.V0;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(5, 2, c.A1);
                                }
                                changeState = true;
                            }
                        }
                    }
                }
                // SetState__16tScreenCarSelecti is called directly with A0 set to the object and
                // A1 set to the chosen value, after RA is set to the guest return address.
                if (changeState)
                {
                    c.RA = 0x8003C410;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    SetState__16tScreenCarSelecti(c, m);
                }
            }
            // The epilogue restores RA, S1 and S0 from the frame and releases the 240 bytes, so
            // these registers are back to their values on entry. V0 is left holding whatever it
            // held last.
            c.RA = (uint)(mem.ReadU32(c.SP + 232));    // lw ra, 232(sp)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 232, c.RA);
            }
            c.S1 = (uint)(mem.ReadU32(c.SP + 228));    // lw s1, 228(sp)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 228, c.S1);
            }
            c.S0 = (uint)(mem.ReadU32(c.SP + 224));    // lw s0, 224(sp)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 224, c.S0);
            }
            ins_369b0 = c.SP;
            c.SP = c.SP + 240;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 240, c.SP, ins_369b0);
            }
        }

        /// <summary>
        /// Hook slot 650 works the same way for DrawVideoWall__16tScreenCarSelects: a registered
        /// delegate runs in place of DrawVideoWall__16tScreenCarSelects_Orig.
        /// </summary>
        [RecompOne.Runtime.Modding.HookSlot(650)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawVideoWall__16tScreenCarSelects(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[650];
            if (__hook is not null) { __hook(c, m); return; }
            DrawVideoWall__16tScreenCarSelects_Orig(c, m);
        }
    }
}
