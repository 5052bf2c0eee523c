/*
 * Routines that act on a shared CpuContext register file and a PSMemory: a three-way unsigned
 * comparison of two 64-bit values split across register pairs, a setter for one bit of a byte
 * field, a table-driven 16-bit checksum over a byte buffer, a stub that returns zero, and two
 * thunks that jump through the Dispatcher. Each public entry point first looks in __HookSlots at
 * its own slot index and, when a delegate is installed, runs that instead of its _Orig body, so a
 * mod can replace the routine whole. Arguments arrive in A0–A3 and results leave in V0, following
 * the MIPS calling convention that the register names come from. When Pgxp.CpuTracking is on, each
 * register or memory write is echoed to PgxpCpu with the MIPS register number (2 = V0, 3 = V1, 4–7
 * = A0–A3, 8–13 = T0–T5), and each memory load invalidates the tracked value of its target
 * register.
 */
using System;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;
namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(2110)]
        public static void _comp_mant(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // A delegate in slot 2110 takes over completely and the _Orig body never runs, so a
            // replacement must set V0 itself.
            var h = __HookSlots[2110]; if (h != null) { h(c, m); return; }
            _comp_mant_Orig(c, m);
        }

        /// <summary>
        /// Leaves 1, 0xFFFFFFFF (-1 as a signed int) or 0 in V0 when the first value is greater
        /// than, less than or equal to the second.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void _comp_mant_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // The cast assumes the memory passed in is a PSMemory; any other IMemory throws
            // InvalidCastException here.
            RecompOne.Runtime.Memory.PSMemory d = (RecompOne.Runtime.Memory.PSMemory)m;
            uint a;
            uint b;
            uint _lv;
            // High words are compared first. A1 acts as the high word of the first value (low word
            // A0) and A3 as the high word of the second (low word A2); the low words matter only
            // when the high words are equal.
            a = c.A3;
            b = c.A1;
            c.V0 = (a < b ? 1u : 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 7, 5, c.V0, a, b); }
            // The four argument registers are stored to SP+0 through SP+12 before any result is
            // chosen, and every branch stores A3 to SP+12, so all four slots are filled on every
            // path.
            d.WriteU32(c.SP + 0u, c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.SP + 0u, c.A0); }
            d.WriteU32(c.SP + 4u, c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.SP + 4u, c.A1); }
            d.WriteU32(c.SP + 8u, c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.SP + 8u, c.A2); }
            // A3 < A1 unsigned means the first value is larger. For example, A1=5 and A3=3 give
            // V0=1 without the low words being examined.
            if (c.V0 != 0) {
                d.WriteU32(c.SP + 12u, c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.SP + 12u, c.A3); }
                c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            } else {
                d.WriteU32(c.SP + 12u, c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.SP + 12u, c.A3); }
                a = c.A1;
                b = c.A3;
                c.V0 = (a < b ? 1u : 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 5, 7, c.V0, a, b); }
                if (c.V0 != 0) {
                    // The first value's high word is smaller, so the result is -1.
                    c.V0 = 4294967295u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                } else {
                    c.V0 = 4294967295u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    // The high words are equal, so the low words decide with the same unsigned
                    // rule: A2 < A0 gives 1 and A0 < A2 gives -1.
                    a = c.A2;
                    b = c.A0;
                    c.V0 = (a < b ? 1u : 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 6, 4, c.V0, a, b); }
                    if (c.V0 != 0) {
                        c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    } else {
                        c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        a = c.A0;
                        b = c.A2;
                        c.V1 = (a < b ? 1u : 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sltu(3, 4, 6, c.V1, a, b); }
                        if (c.V1 != 0) {
                            c.V0 = 4294967295u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        } else {
                            c.V0 = 4294967295u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            // Both words are equal, so the result is 0. For example, A0=A2=7 and
                            // A1=A3=0 fail all four tests and end here.
                            c.V0 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                        }
                    }
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(2111)]
        public static void func_800F6A60(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // Slot 2111 can replace this thunk; otherwise the _Orig body performs the jump.
            var h = __HookSlots[2111]; if (h != null) { h(c, m); return; }
            func_800F6A60_Orig(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800F6A60_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // T2 holds the jump target 160, and T1 = 26 is loaded before the jump so the value is
            // already in the register when the target runs. A0–A3 are not touched, so the caller's
            // arguments reach the target unchanged.
            c.T2 = 160u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(10, c.T2);
            }
            c.T1 = 26u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(9, c.T1);
            }
            // Nothing runs after the dispatched call, so whatever it leaves in V0 and the other
            // registers becomes this routine's result.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.T2);
            return;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(2112)]
        public static void func_800F6A70(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            var h = __HookSlots[2112]; if (h != null) { h(c, m); return; }
            func_800F6A70_Orig(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800F6A70_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // Always returns 0 in V0 and touches nothing else. Move(2, 0, …) records V0 as a copy
            // of register 0, which always reads zero.
            c.V0 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(2113)]
        public static void SetShadeTex(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            var h = __HookSlots[2113]; if (h != null) { h(c, m); return; }
            SetShadeTex_Orig(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SetShadeTex_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory d = (RecompOne.Runtime.Memory.PSMemory)m;
            // A1 works as a boolean: any nonzero value sets bit 0 of the byte at A0+7, and zero
            // clears it. Other bits are kept; for example, 0x42 becomes 0x43 when set and 0x43
            // becomes 0x42 when cleared.
            if (c.A1 != 0) {
                c.V0 = d.ReadU8(c.A0 + 7u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                uint va_0 = c.V0;
                c.V0 = c.V0 | 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 1, c.V0, va_0); }
            } else {
                c.V0 = d.ReadU8(c.A0 + 7u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                uint va_1 = c.V0;
                c.V0 = c.V0 & 254u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 254, c.V0, va_1); }
            }
            // One store after the branch writes the modified byte back, so only the byte at A0+7
            // changes in memory.
            d.WriteU8(c.A0 + 7u, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 7u, c.V0); }
            return;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(2114)]
        public static void crc16(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            var h = __HookSlots[2114]; if (h != null) { h(c, m); return; }
            crc16_Orig(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void crc16_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory d = (RecompOne.Runtime.Memory.PSMemory)m;
            uint a;
            uint b;
            // T0 is a fixed table base built from an upper half plus a 16-bit offset. Each lookup
            // reads byte T0+i from a first 256-byte table and byte T0+256+i from a second, so 512
            // bytes from that base are used.
            c.T0 = 2148728832u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(8, c.T0); }
            uint va_2 = c.T0;
            c.T0 = c.T0 + 28488u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 8, 28488, c.T0, va_2); }
            // The running state is split into two bytes: V0 holds the low byte, starting at 234,
            // and V1 the high byte, starting at 251. A0 is the data pointer and A1 the byte count.
            c.V1 = 251u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            uint va_pre = c.A1;
            // Subtracting 4 up front makes the sign test mean that at least 4 bytes remain.
            // Lengths under 4, including 0, skip the unrolled loop.
            c.A1 = c.A1 - 4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, -4, c.A1, va_pre); }
            c.V0 = 234u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // The count is tested as a signed int, so a length of 2^31 or more reads as negative
            // and skips both loops, just as an empty buffer does.
            if ((int)c.A1 >= 0) {
            while (true) {
                // Called at the top of every iteration of both loops, so interrupt handling can
                // run between blocks even on a long buffer.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // Each byte step works as follows: index = data byte XOR low byte; new low = first
                // table[index] XOR old high; new high = second table[index]. Bytes 0 and 1 are
                // processed here, with T5 carrying the new high byte into the next step.
                c.T1 = d.ReadU8(c.A0 + 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
                c.T2 = d.ReadU8(c.A0 + 1u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
                a = c.T1;
                b = c.V0;
                c.T1 = a ^ b;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(9, 9, 2, c.T1, a, b); }
                a = c.T1;
                b = c.T0;
                c.T3 = a + b;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(11, 9, 8, c.T3, a, b); }
                c.T4 = d.ReadU8(c.T3 + 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(12); }
                c.T5 = d.ReadU8(c.T3 + 256u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(13); }
                a = c.T4;
                b = c.V1;
                c.V0 = a ^ b;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 12, 3, c.V0, a, b); }
                a = c.T2;
                b = c.V0;
                c.T2 = a ^ b;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(10, 10, 2, c.T2, a, b); }
                a = c.T2;
                b = c.T0;
                c.T3 = a + b;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(11, 10, 8, c.T3, a, b); }
                c.T4 = d.ReadU8(c.T3 + 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(12); }
                c.V1 = d.ReadU8(c.T3 + 256u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                a = c.T4;
                b = c.T5;
                c.V0 = a ^ b;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 12, 13, c.V0, a, b); }
                // Bytes 2 and 3 repeat the same two-step pattern, so V0 and V1 hold the state
                // after all four bytes of the block.
                c.T1 = d.ReadU8(c.A0 + 2u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
                c.T2 = d.ReadU8(c.A0 + 3u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
                a = c.T1;
                b = c.V0;
                c.T1 = a ^ b;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(9, 9, 2, c.T1, a, b); }
                a = c.T1;
                b = c.T0;
                c.T3 = a + b;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(11, 9, 8, c.T3, a, b); }
                c.T4 = d.ReadU8(c.T3 + 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(12); }
                c.T5 = d.ReadU8(c.T3 + 256u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(13); }
                a = c.T4;
                b = c.V1;
                c.V0 = a ^ b;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 12, 3, c.V0, a, b); }
                a = c.T2;
                b = c.V0;
                c.T2 = a ^ b;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(10, 10, 2, c.T2, a, b); }
                a = c.T2;
                b = c.T0;
                c.T3 = a + b;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(11, 10, 8, c.T3, a, b); }
                c.T4 = d.ReadU8(c.T3 + 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(12); }
                c.V1 = d.ReadU8(c.T3 + 256u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                a = c.T4;
                b = c.T5;
                c.V0 = a ^ b;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 12, 13, c.V0, a, b); }
                uint va_3 = c.A1;
                c.A1 = c.A1 - 4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, -4, c.A1, va_3); }
                // The count is decremented before the pointer moves. The pointer advance after the
                // loop still runs on exit, so A0 always ends just past the last full block.
                if ((int)c.A1 < 0) break;
                uint va_4 = c.A0;
                c.A0 = c.A0 + 4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 4, c.A0, va_4); }
            }
                uint va_5 = c.A0;
                c.A0 = c.A0 + 4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 4, c.A0, va_5); }
            }
            uint va_6 = c.A1;
            // Adding 3 turns the leftover count into the number of bytes left minus 1. For
            // example, with length 9: 5 after the first subtraction, two blocks bring it to -3,
            // and adding 3 gives 0, so exactly one tail byte is processed.
            c.A1 = c.A1 + 3u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 3, c.A1, va_6); }
            if ((int)c.A1 >= 0) {
            while (true) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.T1 = d.ReadU8(c.A0 + 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
                a = c.T1;
                b = c.V0;
                c.T1 = a ^ b;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(9, 9, 2, c.T1, a, b); }
                a = c.T1;
                b = c.T0;
                c.T3 = a + b;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(11, 9, 8, c.T3, a, b); }
                c.T4 = d.ReadU8(c.T3 + 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(12); }
                c.T5 = d.ReadU8(c.T3 + 256u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(13); }
                a = c.T4;
                b = c.V1;
                c.V0 = a ^ b;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 12, 3, c.V0, a, b); }
                // In the single-byte loop the new high byte comes straight from the second table,
                // as the per-byte rule requires.
                c.V1 = c.T5;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 13, c.V1); }
                uint va_7 = c.A1;
                c.A1 = c.A1 - 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, -1, c.A1, va_7); }
                // Same exit pattern as the block loop: the pointer still advances by one after the
                // break.
                if ((int)c.A1 < 0) break;
                uint va_8 = c.A0;
                c.A0 = c.A0 + 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 1, c.A0, va_8); }
            }
                uint va_9 = c.A0;
                c.A0 = c.A0 + 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 1, c.A0, va_9); }
            }
            uint va_10 = c.V1;
            // The result packs the two state bytes as low | high << 8. An empty buffer returns the
            // initial state, 234 + 251*256 = 64490.
            c.V1 = c.V1 << 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 8, c.V1, va_10); }
            a = c.V0;
            b = c.V1;
            c.V0 = a | b;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, a, b); }
            return;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(2115)]
        public static void func_800F6B70(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            var h = __HookSlots[2115]; if (h != null) { h(c, m); return; }
            func_800F6B70_Orig(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800F6B70_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // Same jump to target 160 as func_800F6A60, but with T1 = 30 instead of 26.
            c.T2 = 160u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(10, c.T2);
            }
            c.T1 = 30u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(9, c.T1);
            }
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.T2);
            return;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(2116)]
        public static void __floatsisf(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // A delegate in slot 2116 replaces this routine; otherwise __floatsisf_Orig runs with
            // the same context and memory.
            var h = __HookSlots[2116]; if (h != null) { h(c, m); return; }
            __floatsisf_Orig(c, m);
        }

    }
};
