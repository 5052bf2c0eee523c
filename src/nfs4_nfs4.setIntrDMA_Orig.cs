/*
 * Holds one partial class of static routines that all work on a shared CpuContext (registers) and
 * IMemory (emulated memory), passing arguments in A0-A3 and returning results in V0. Most public
 * entry points check a hook slot first and either run the installed hook in place of the routine
 * or fall through to the matching _Orig body. The bodies update per-channel table words and a
 * control word reached through a stored pointer, zero-fill word ranges, read bytes through a
 * cursor, remap character codes through a halfword table, or hand off to Dispatcher.Call and
 * Bios.Syscall. When Pgxp.CpuTracking is on, each register write is mirrored to PgxpCpu using
 * register indices that match the CpuContext fields (2 V0, 3 V1, 4 A0, 5 A1, 6 A2, 7 A3).
 */
using System;
using System.Runtime.CompilerServices;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// A0 is a channel index and A1 the new value for that channel's entry in the word table at
        /// 0x80110000-12268; the previous entry is returned in V0 on every path. When the value
        /// changes, the word that the pointer at 0x80110000-12272 points to is rewritten: bits
        /// 24-31 are cleared, bit 23 is set, and bit (channel+16) is set for a nonzero value or
        /// cleared for zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
            public static void setIntrDMA_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.A2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
            c.V1 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint oldV1 = c.V1;
            // V1 now holds the table base, 0x80110000 - 12268 = 0x8010D014.
            c.V1 = unchecked((uint)(c.V1 + -12268u));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -12268, c.V1, oldV1);
            uint oldA2 = c.A2;
            // Entries are 4 bytes wide, so channel 2 gives byte offset 8 and entry address
            // 0x8010D01C.
            c.V0 = c.A2 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 2, c.V0, oldA2);
            uint offset = c.V0;
            uint table = c.V1;
            c.V1 = unchecked(offset + table);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 3, c.V1, offset, table);
            c.A3 = mem.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V1, c.A3);
            c.A0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
            // Storing the value already held changes nothing, so the control word is never read or
            // written and the old entry goes straight back in V0.
            if (c.A0 == c.A3) {
                c.V0 = c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0);
                return;
            }
            c.V0 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0);
            // Both branches build the same 0x00FFFFFF mask and load the same control-word pointer;
            // they differ only in what goes into the table entry and whether the channel bit ends
            // up set or cleared.
            if (c.A0 == 0) {
                c.V0 = 16711680u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A1 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                // The table holds the value, but the control word is reached only through this
                // stored pointer, so A1 becomes that pointer and the later read and write go
                // through it.
                c.A1 = mem.ReadU32(c.A1 - 12272u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 12272u, c.A1);
                uint oldMask = c.V0;
                c.V0 = oldMask | 65535u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 65535, c.V0, oldMask);
                // A zero value is stored as-is, clearing the channel's table entry before the
                // control word is updated.
                mem.WriteU32(c.V1, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1, 0);
                c.V1 = mem.ReadU32(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
                uint channel = c.A2;
                c.A0 = unchecked(c.A2 + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 6, 16, c.A0, channel);
                uint control = c.V1;
                uint mask = c.V0;
                // ANDing with 0x00FFFFFF drops bits 24-31 of the word just read, so they are
                // written back as zero.
                c.V1 = control & mask;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, control, mask);
                c.V0 = 8388608u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint masked = c.V1;
                uint masterBit = c.V0;
                c.V1 = masked | masterBit;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, masked, masterBit);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                uint shift = c.A0;
                uint one = c.V0;
                // The shift is channel+16, masked to 0-31 as a MIPS variable shift would be;
                // channel 2 yields 1 << 18 = 0x40000.
                c.V0 = one << ((int)shift & 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (int)shift & 31, c.V0, one);
                uint zero = 0u;
                uint channelBit = c.V0;
                c.V0 = ~(zero | channelBit);
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 2, c.V0, zero, channelBit);
                uint withMaster = c.V1;
                uint inverted = c.V0;
                // Bit 23 is set before the channel bit is cleared, so both edits land in a single
                // write. For example 0x05840001 with channel 2 becomes 0x00800001.
                c.V1 = withMaster & inverted;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, withMaster, inverted);
                mem.WriteU32(c.A1, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1, c.V1);
                c.V0 = c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0);
            } else {
                c.V0 = 16711680u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A1 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                c.A1 = mem.ReadU32(c.A1 - 12272u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 12272u, c.A1);
                uint oldMask = c.V0;
                c.V0 = oldMask | 65535u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 65535, c.V0, oldMask);
                // The nonzero value itself becomes the channel's table entry.
                mem.WriteU32(c.V1, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1, c.A0);
                c.A0 = mem.ReadU32(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1, c.A0);
                uint channel = c.A2;
                c.V1 = unchecked(c.A2 + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 6, 16, c.V1, channel);
                uint control = c.A0;
                uint mask = c.V0;
                c.A0 = control & mask;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 2, c.A0, control, mask);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                uint shift = c.V1;
                uint one = c.V0;
                c.V0 = one << ((int)shift & 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (int)shift & 31, c.V0, one);
                c.V1 = 8388608u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                uint channelBit = c.V0;
                uint masterBit = c.V1;
                c.V0 = channelBit | masterBit;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, channelBit, masterBit);
                uint masked = c.A0;
                uint bits = c.V0;
                // Channel bit and bit 23 are merged first, then ORed into the masked word. For
                // example 0x05000001 with channel 2 becomes 0x00840001.
                c.A0 = masked | bits;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 2, c.A0, masked, bits);
                mem.WriteU32(c.A1, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A1, c.A0);
                c.V0 = c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0);
            }
        }

        /// <summary>
        /// Each public entry point reads its numbered slot in __HookSlots; a non-null hook runs
        /// instead of the _Orig body, which is then not called at all.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
            [HookSlot(2444)]
        public static void func_801072D0(CpuContext c, IMemory m)
        {
            var __hook_func_801072D0 = __HookSlots[2444];
            if (__hook_func_801072D0 != null) { __hook_func_801072D0(c, m); return; }
            func_801072D0_Orig(c, m);
        }

        /// <summary>
        /// Writes A1 zero words starting at address A0. A1 is treated as unsigned, and V0 ends at
        /// 0xFFFFFFFF.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
            public static void func_801072D0_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // For a count of 0, V0 is just decremented to 0xFFFFFFFF and no memory is written.
            if (c.A1 == 0) {
                uint count = c.A1;
                c.V0 = unchecked((uint)(c.A1 + -1u));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, -1, c.V0, count);
            } else {
                uint count = c.A1;
                c.V0 = unchecked((uint)(c.A1 + -1u));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, -1, c.V0, count);
                c.V1 = 4294967295u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                // The counter starts at count-1 and the loop stops once it wraps to 0xFFFFFFFF,
                // giving exactly count stores. With a count of 3 it writes three words and A0 ends
                // at start+12. Interrupts are polled before every store, so a long fill does not
                // hold them off.
                while (true) {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    mem.WriteU32(c.A0, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0, 0);
                    uint remaining = c.V0;
                    c.V0 = unchecked((uint)(remaining + -1u));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, remaining);
                    if (c.V0 == c.V1) {
                        break;
                    }
                    // A0 moves on only when the loop continues; the step after the loop supplies
                    // the final +4 of the last iteration.
                    uint address = c.A0;
                    c.A0 = address + 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, address);
                }
                uint lastAddress = c.A0;
                c.A0 = lastAddress + 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, lastAddress);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
            [HookSlot(2445)]
        public static void _96_remove(CpuContext c, IMemory m)
        {
            var __hook__96_remove = __HookSlots[2445];
            if (__hook__96_remove != null) { __hook__96_remove(c, m); return; }
            _96_remove_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
            public static void _96_remove_Orig(CpuContext c, IMemory m)
        {
            // T2 selects the address handed to Dispatcher.Call. T1 is set first because the call
            // receives the whole context, so the reached code sees T1 as well.
            c.T2 = 160u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
            c.T1 = 114u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            Dispatcher.Call(c, m, c.T2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
            [HookSlot(2446)]
        public static void ExitCriticalSection_nfs4(CpuContext c, IMemory m)
        {
            var __hook_ExitCriticalSection_nfs4 = __HookSlots[2446];
            if (__hook_ExitCriticalSection_nfs4 != null) { __hook_ExitCriticalSection_nfs4(c, m); return; }
            ExitCriticalSection_nfs4_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
            public static void ExitCriticalSection_nfs4_Orig(CpuContext c, IMemory m)
        {
            // A0 is the only register set before the syscall; this routine passes 2, while
            // EnterCriticalSection_nfs4_Orig passes 1.
            c.A0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            Bios.Syscall(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
            [HookSlot(2447)]
        public static void func_80107328(CpuContext c, IMemory m)
        {
            var __hook_func_80107328 = __HookSlots[2447];
            if (__hook_func_80107328 != null) { __hook_func_80107328(c, m); return; }
            func_80107328_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
            public static void func_80107328_Orig(CpuContext c, IMemory m)
        {
            // Same dispatch pattern as _96_remove_Orig, with 176 in T2 and 23 in T1;
            // func_80107348_Orig differs only by passing 24 in T1.
            c.T2 = 176u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
            c.T1 = 23u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            Dispatcher.Call(c, m, c.T2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
            [HookSlot(2448)]
        public static void EnterCriticalSection_nfs4(CpuContext c, IMemory m)
        {
            var __hook_EnterCriticalSection_nfs4 = __HookSlots[2448];
            if (__hook_EnterCriticalSection_nfs4 != null) { __hook_EnterCriticalSection_nfs4(c, m); return; }
            EnterCriticalSection_nfs4_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
            public static void EnterCriticalSection_nfs4_Orig(CpuContext c, IMemory m)
        {
            c.A0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            Bios.Syscall(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
            [HookSlot(2449)]
        public static void func_80107348(CpuContext c, IMemory m)
        {
            var __hook_func_80107348 = __HookSlots[2449];
            if (__hook_func_80107348 != null) { __hook_func_80107348(c, m); return; }
            func_80107348_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
            public static void func_80107348_Orig(CpuContext c, IMemory m)
        {
            c.T2 = 176u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
            c.T1 = 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            Dispatcher.Call(c, m, c.T2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
            [HookSlot(2450)]
        public static void decodeansi(CpuContext c, IMemory m)
        {
            var __hook_decodeansi = __HookSlots[2450];
            if (__hook_decodeansi != null) { __hook_decodeansi(c, m); return; }
            decodeansi_Orig(c, m);
        }

        /// <summary>
        /// A0 points to a word holding a byte cursor. The byte at the cursor is returned
        /// zero-extended in V0, and the cursor is stored back advanced by one, so repeated calls
        /// walk a string one byte at a time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
            public static void decodeansi_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V1 = mem.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
            c.V0 = mem.ReadU8(c.V1);
            // A byte load gives no value for PGXP to follow, so V0's tracking is invalidated
            // instead of recorded.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint cursor = c.V1;
            c.V1 = unchecked(cursor + 1u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, cursor);
            mem.WriteU32(c.A0, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
            [HookSlot(2451)]
        public static void remapshiftjiscode(CpuContext c, IMemory m)
        {
            var __hook_remapshiftjiscode = __HookSlots[2451];
            if (__hook_remapshiftjiscode != null) { __hook_remapshiftjiscode(c, m); return; }
            remapshiftjiscode_Orig(c, m);
        }

        /// <summary>
        /// Codes 32 through 127 are replaced by a signed halfword from the table at
        /// 0x80110000-12224; any other code comes back unchanged in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
            public static void remapshiftjiscode_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint code = c.A0;
            c.A1 = unchecked((uint)(c.A0 + -32u));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 4, -32, c.A1, code);
            uint index = c.A1;
            // The unsigned compare also rejects codes below 32: code 5 becomes 0xFFFFFFE5 after
            // the subtraction, which is not below 96.
            c.V0 = index < 96u ? 1u : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 5, 96, c.V0, index);
            if (c.V0 == 0) {
                c.V1 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            } else {
                c.V1 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                uint tableBase = c.V1;
                c.V1 = unchecked((uint)(c.V1 + -12224u));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -12224, c.V1, tableBase);
                uint tableIndex = c.A1;
                // Entries are 2 bytes apart; code 0x41 gives index 33, byte offset 66 and entry
                // address 0x8010D082.
                c.V0 = c.A1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, tableIndex);
                uint offset = c.V0;
                uint table = c.V1;
                c.V0 = unchecked(offset + table);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, offset, table);
                // The halfword is sign-extended, so an entry with bit 15 set yields a value above
                // 0xFFFF7FFF in A0.
                c.A0 = unchecked((uint)(short)mem.ReadU16(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0, c.A0);
            }
            // Both branches finish here, so V0 is either the table entry or the code passed in.
            c.V0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
            [HookSlot(2452)]
        public static void decodeshiftjis(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // Same hook-or-original dispatch as the other wrappers, using slot 2452.
            var __hook_decodeshiftjis = __HookSlots[2452];
            if (__hook_decodeshiftjis != null) { __hook_decodeshiftjis(c, m); return; }
            decodeshiftjis_Orig(c, m);
        }
    }
}
