/*
 * Small routines that work on a CpuContext register file and an IMemory view, taking arguments in
 * A0..A3 and returning results in V0 in the MIPS register convention. Each public routine is a
 * wrapper: if a hook is installed in __HookSlots it runs that hook in place of the _Orig body, and
 * otherwise it runs the body. When Pgxp.CpuTracking is on, register and memory steps are mirrored
 * by PgxpCpu calls that carry the register numbers involved. The bodies cover: mapping between two
 * 240-byte records and small codes, a byte copy that handles overlapping regions, a test against a
 * word at GP+6180, claiming a free entry in a 32-entry table, and widening a shifted 32-bit value
 * to 64 bits.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(0x8d4)]
    public static void _pad_port_to_slot(CpuContext c, IMemory m) {
        // The slot index matches the HookSlot attribute. A non-null entry replaces the whole body,
        // so the hook must set V0 itself.
        var __h = __HookSlots[0x8d4];
        if (__h != null) { __h(c, m); return; }
        _pad_port_to_slot_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _pad_port_to_slot_Orig(CpuContext c, IMemory m) {
        // A1 counts records checked, A2 holds the code to return for the current record, and V1
        // walks the records. V1 starts at a base built from a lui/addi pair and advances 240 bytes
        // per record.
        c.A1 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
        c.A2 = 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        c.V1 = 2148859904;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        c.V1 = c.V1 - 30404;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, -30404, c.V1, c.V1 + 30404); }
        // Only two records are tried. If A0 equals the first record, the result is 16. If it
        // equals the first record plus 240, the result is 32. Otherwise A1 reaches 2 and the loop
        // exits.
        while (true) {
            Interrupts.Poll(c, m);
            if (c.A0 == c.V1) {
                c.V0 = c.A2;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 6, c.V0); }
                return;
            }
            c.V0 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 6, c.V0); }
            c.A2 = c.A2 + 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, 16, c.A2, c.A2 - 16); }
            c.A1 = c.A1 + 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 1, c.A1, c.A1 - 1); }
            c.V0 = (int)c.A1 < 2 ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 5, 2, c.V0, c.A1); }
            if (c.V0 == 0) break;
            c.V1 = c.V1 + 240;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 240, c.V1, c.V1 - 240); }
        }
        c.V1 = c.V1 + 240;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 240, c.V1, c.V1 - 240); }
        // A pointer that matches neither record yields 255. V1 is left pointing past the second
        // record.
        c.V0 = 255;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(0x8d5)]
    public static void _pad_get_port(CpuContext c, IMemory m) {
        var __h = __HookSlots[0x8d5];
        if (__h != null) { __h(c, m); return; }
        _pad_get_port_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _pad_get_port_Orig(CpuContext c, IMemory m) {
        // This routine goes the other way from a code to a record. It uses the same base as
        // _pad_port_to_slot and returns it in V0.
        c.V0 = 2148859904;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V0 = c.V0 - 30404;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -30404, c.V0, c.V0 + 30404); }
        var a0 = c.A0;
        // A0 is overwritten with the masked value. Callers cannot rely on A0 afterwards.
        c.A0 = c.A0 & 240;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, 240, c.A0, a0); }
        // Any set bit in 0xF0 selects the second record, so 16, 32 and 255 all give base+240.
        // Values 0 through 15 give the base.
        if (c.A0 != 0) {
            c.V0 = c.V0 + 240;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 240, c.V0, c.V0 - 240); }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(0x8d6)]
    public static void memchr(CpuContext c, IMemory m) {
        var __h = __HookSlots[0x8d6];
        if (__h != null) { __h(c, m); return; }
        memchr_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void memchr_Orig(CpuContext c, IMemory m) {
        // The routine loads the target 160 into T2 and the selector 46 into T1, then hands off to
        // the dispatcher. A0..A3 are left as the caller set them, so its arguments pass straight
        // through.
        c.T2 = 160;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(10, c.T2); }
        c.T1 = 46;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(9, c.T1); }
        Dispatcher.Call(c, m, c.T2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(0x8d7)]
    public static void memmove(CpuContext c, IMemory m) {
        var __h = __HookSlots[0x8d7];
        if (__h != null) { __h(c, m); return; }
        memmove_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void memmove_Orig(CpuContext c, IMemory m) {
        var Mem = (PSMemory)m;
        c.A3 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 4, c.A3); }
        // An unsigned compare picks the direction. A destination below the source copies forward,
        // and anything else copies from the end down, so overlapping ranges never read a byte that
        // was already overwritten.
        c.V0 = c.A3 < c.A1 ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 7, 5, c.V0, c.A3, c.A1); }
        if (c.V0 != 0) {
            c.V0 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 6, c.V0); }
            // The count is tested as signed, so zero or a count with the top bit set copies
            // nothing.
            if ((int)c.V0 <= 0) {
                c.A2 = c.A2 - 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, -1, c.A2, c.A2 + 1); }
            } else {
                c.A2 = c.A2 - 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, -1, c.A2, c.A2 + 1); }
                // A2 holds the bytes left minus one. V1 keeps its value before the decrement, so
                // the byte written when V1 reaches 0 is the last one. For count 2, bytes go to
                // dest and dest+1.
                do {
                    Interrupts.Poll(c, m);
                    c.V0 = Mem.ReadU8(c.A1);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    c.A1 = c.A1 + 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 1, c.A1, c.A1 - 1); }
                    c.V1 = c.A2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 6, c.V1); }
                    c.A2 = c.A2 - 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, -1, c.A2, c.A2 + 1); }
                    Mem.WriteU8(c.A3, (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A3, c.V0); }
                    // A3 advances only while more bytes remain. The increment after the loop
                    // covers the final byte.
                    if ((int)c.V1 <= 0) {
                        break;
                    }
                    c.A3 = c.A3 + 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, 1, c.A3, c.A3 - 1); }
                } while (true);
                c.A3 = c.A3 + 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, 1, c.A3, c.A3 - 1); }
            }
        }
        else {
            c.V0 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 6, c.V0); }
            if ((int)c.V0 <= 0) {
                c.A2 = c.A2 - 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, -1, c.A2, c.A2 + 1); }
            } else {
                c.A2 = c.A2 - 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, -1, c.A2, c.A2 + 1); }
                // Each pass reads from source+A2 and targets dest+A2, with A2 running from count-1
                // down to 0.
                do {
                    Interrupts.Poll(c, m);
                    c.A0 = c.A3 + c.A2;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 7, 6, c.A0, c.A3, c.A2); }
                    c.V0 = c.A1 + c.A2;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 5, 6, c.V0, c.A1, c.A2); }
                    c.V1 = c.A2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 6, c.V1); }
                    c.V0 = Mem.ReadU8(c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    c.A2 = c.A2 - 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, -1, c.A2, c.A2 + 1); }
                    // The loop exits before storing index 0, and the store after the loop writes
                    // it. For count 2, dest+1 is written in the loop and dest after it.
                    if ((int)c.V1 <= 0) {
                        break;
                    }
                    Mem.WriteU8(c.A0, (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0, c.V0); }
                } while (true);
                // After the store, the original destination is returned in V0.
                Mem.WriteU8(c.A0, (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0, c.V0); }
                c.V0 = c.A3;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 7, c.V0); }
                return;
            }
        }
        c.V0 = c.A3;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 7, c.V0); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(0x8d8)]
    public static void iscurrentthread(CpuContext c, IMemory m) {
        var __h = __HookSlots[0x8d8];
        if (__h != null) { __h(c, m); return; }
        iscurrentthread_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iscurrentthread_Orig(CpuContext c, IMemory m) {
        var Mem = (PSMemory)m;
        // The result is 1 exactly when A0 equals the word stored at GP+6180, and 0 otherwise.
        c.V0 = Mem.ReadU32(c.GP + 6180);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 6180, c.V0); }
        c.V0 = c.V0 ^ c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 4, c.V0, c.V0 ^ c.A0, c.A0); }
        var v0 = c.V0;
        // XOR gives zero only for equal values, and an unsigned compare with 1 turns zero into 1.
        c.V0 = c.V0 < 1 ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, 1, c.V0, v0); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(0x8d9)]
    public static void func_800FEDC8(CpuContext c, IMemory m) {
        var __h = __HookSlots[0x8d9];
        if (__h != null) { __h(c, m); return; }
        func_800FEDC8_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800FEDC8_Orig(CpuContext c, IMemory m) {
        // empty leaf function
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(0x8da)]
    public static void allocmutex(CpuContext c, IMemory m) {
        var __h = __HookSlots[0x8da];
        if (__h != null) { __h(c, m); return; }
        allocmutex_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void allocmutex_Orig(CpuContext c, IMemory m) {
        var Mem = (PSMemory)m;
        c.V1 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
        c.V0 = 2148859904;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // A1 walks a table of 32 entries spaced 4 bytes apart. Only the first signed halfword of
        // each entry is tested.
        c.A1 = c.V0 - 29924;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 2, -29924, c.A1, c.V0); }
        while (true) {
            Interrupts.Poll(c, m);
            c.A0 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 5, c.A0); }
            c.V0 = (uint)((short)Mem.ReadU16(c.A0));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0, c.V0); }
            // The first entry whose halfword is zero is claimed by storing 1 there. V1 then holds
            // its index.
            if (c.V0 == 0) {
                c.V0 = 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                Mem.WriteU16(c.A1, (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1, c.V0); }
                break;
            }
            c.V0 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            c.V1 = c.V1 + 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 1, c.V1, c.V1 - 1); }
            c.V0 = (int)c.V1 < 32 ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 32, c.V0, c.V1); }
            // After 32 busy entries, V1 equals 32 and the scan stops.
            if (c.V0 == 0) {
                c.A1 = c.A0 + 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 4, 4, c.A1, c.A0); }
                break;
            }
            c.A1 = c.A0 + 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 4, 4, c.A1, c.A0); }
        }
        Interrupts.Poll(c, m);
        c.V0 = 32;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // With every entry busy, V0 is 0. V1 is still shifted but unused.
        if (c.V1 == c.V0) {
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, c.V1 >> 2); }
            c.V0 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
            return;
        }
        c.V1 = c.V1 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, c.V1 >> 2); }
        c.V0 = 2148859904;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V0 = c.V0 - 29924;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -29924, c.V0, c.V0 + 29924); }
        // The result is the claimed entry's address. For example, if entries 0 and 1 are busy,
        // entry 2 is set to 1 and base+8 is returned.
        c.V0 = c.V1 + c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 2, c.V0, c.V1, c.V0 - c.V1); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(0x8db)]
    public static void func_800FEE2C(CpuContext c, IMemory m) {
        var __h = __HookSlots[0x8db];
        if (__h != null) { __h(c, m); return; }
        func_800FEE2C_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800FEE2C_Orig(CpuContext c, IMemory m) {
        var Mem = (PSMemory)m;
        // The store writes a 32-bit zero at A0. If A0 is an entry from allocmutex's table, this
        // zeroes the halfword that allocmutex tests, so that routine treats the entry as free.
        Mem.WriteU32(c.A0, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0, 0); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(0x8dc)]
    public static void make64(CpuContext c, IMemory m) {
        var __h = __HookSlots[0x8dc];
        if (__h != null) { __h(c, m); return; }
        make64_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void make64_Orig(CpuContext c, IMemory m) {
        var Mem = (PSMemory)m;
        // A0 points to the output, A1 is the value and A2 is the shift. The low word is stored at
        // A0 and the high word at A0+4.
        c.T0 = (int)c.A2 < 32 ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(8, 6, 32, c.T0, c.A2); }
        if (c.T0 != 0) {
            c.T1 = c.A2 - 32;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(9, 6, -32, c.T1, c.A2); }
        }
        else {
            c.T1 = c.A2 - 32;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(9, 6, -32, c.T1, c.A2); }
            // For shifts of 32 or more, only A1 shifted by A2-32 survives, and it goes entirely
            // into the high word.
            c.T6 = c.A1 << ((int)c.T1 & 31);
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(14, 5, (int)c.T1 & 31, c.T6, c.A1); }
            Mem.WriteU32(c.A0, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0, 0); }
            Mem.WriteU32(c.A0 + 4, c.T6);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(14, c.A0 + 4, c.T6); }
            return;
        }
        if ((int)c.A2 <= 0) {
            c.T3 = 32;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(11, c.T3); }
        }
        else {
            c.T3 = 32;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(11, c.T3); }
            // For shifts between 1 and 31, the high word gets the bits shifted out of the low
            // word, taken arithmetically so the sign carries. For example, A1=3 and A2=31 give low
            // 2147483648 and high 1, which is 6442450944.
            c.T2 = c.T3 - c.A2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(10, 11, 6, c.T2, c.T3, c.A2); }
            c.T5 = c.A1 << ((int)c.A2 & 31);
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(13, 5, (int)c.A2 & 31, c.T5, c.A1); }
            c.T6 = (uint)((int)c.A1 >> ((int)c.T2 & 31));
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(14, 5, (int)c.T2 & 31, c.T6, c.A1); }
            Mem.WriteU32(c.A0, c.T5);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(13, c.A0, c.T5); }
            Mem.WriteU32(c.A0 + 4, c.T6);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(14, c.A0 + 4, c.T6); }
            return;
        }
        // A shift of zero or less stores A1 unshifted and fills the high word with copies of its
        // sign bit, giving a plain sign extension.
        Mem.WriteU32(c.A0, c.A1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.A0, c.A1); }
        c.T6 = (uint)((int)c.A1 >> 31);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(14, 5, 31, c.T6, c.A1); }
        Mem.WriteU32(c.A0 + 4, c.T6);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(14, c.A0 + 4, c.T6); }
    }
}
