/*
 * Chooses a record for a three-word position from a table of 688-byte records and returns its
 * address in V0; a second routine below only dispatches through a hook slot. Four words near GP
 * hold the shared state: GP+5484 is the table base, GP+5488 the number of records handed out,
 * GP+5492 the current record index and GP+5496 the record limit. The current record is kept unless
 * its signed 16-bit field at offset 12 plus A1 reaches 25, or the position at A0 differs from the
 * record's stored position by more than 1048575 on any axis; in that case the next record is
 * chosen. A record whose offset-12 field is zero is filled with the position and the low 16 bits
 * of A2. Each register or memory step is followed by a matching PgxpCpu call, made only while
 * Pgxp.CpuTracking is set.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Takes A0 as a pointer to three 32-bit values, A1 as an amount added to the record's
        /// offset-12 field, and A2 as a value stored at offset 14. It uses V0, V1, A1, A3 and T0 to
        /// T4 as scratch and leaves the record address in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Skidmark_CheckChunk__FP8coorddefii_Orig(CpuContext c, IMemory m)
        {
            // All reads and writes go through PSMemory; the cast throws InvalidCastException if m
            // is any other IMemory.
            var memory = (PSMemory) m;
            c.V1 = memory.ReadU32(c.GP + 5492u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 5492u, c.V1);
            { var _t = c.V1; 
            // The shifts and subtractions build 43 times the index: 2i, 3i, 12i, 11i, 44i and then
            // 43i. A later shift by 4 turns this into 688 bytes per record, so index 2 gives byte
            // offset 1376 from the table base.
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, _t); }
            { var _t = c.V0; var _v = c.V1;
            c.V0 = (uint)(_t + _v);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _t, _v); }
            { var _t = c.V0; 
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _t); }
            { var _t = c.V0; var _v = c.V1;
            c.V0 = (uint)(_t - _v);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, _t, _v); }
            { var _t = c.V0; 
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _t); }
            { var _t = c.V0; var _v = c.V1;
            c.V0 = (uint)(_t - _v);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, _t, _v); }
            c.V1 = memory.ReadU32(c.GP + 5484u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 5484u, c.V1);
            { var _t = c.V0; 
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, _t); }
            { var _t = c.V1; var _v = c.V0;
            c.A3 = (uint)(_t + _v);
            if (Pgxp.CpuTracking) PgxpCpu.Add(7, 3, 2, c.A3, _t, _v); }
            // This field is read sign-extended. It is added to A1 and compared as signed against
            // 25, and the XOR with 1 below leaves T1 = 1 exactly when field + A1 >= 25. For
            // example, 20 + 5 gives T1 = 1 and 20 + 4 gives T1 = 0.
            c.V0 = (uint)(short)(memory.ReadU16(c.A3 + 12u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A3 + 12u, c.V0);
            c.T0 = memory.ReadU32(c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A3, c.T0);
            c.V1 = memory.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
            { var _t = c.V0; var _v = c.A1;
            c.V0 = (uint)(_t + _v);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, _t, _v); }
            { var _t = c.V0; 
            c.V0 = (uint)((int)c.V0 < 25 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)25), c.V0, _t); }
            { var _t = c.T0; var _v = c.V1;
            // A1 has already been used, so it is overwritten with the record's first word minus
            // the first word at A0.
            c.A1 = (uint)(_t - _v);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 8, 3, c.A1, _t, _v); }
            { var _t = c.V0; 
            c.T1 = (uint)(c.V0 ^ 1u);
            if (Pgxp.CpuTracking) PgxpCpu.Ori(9, 2, unchecked((ushort)1), c.T1, _t); }
            // Both branches test whether the absolute difference exceeds 1048575 (0xF0000 |
            // 0xFFFF). A positive difference is compared directly; a zero or negative one is
            // redone as A0's value minus the record's value. V0 becomes 1 when the difference is
            // too large.
            if ((int)c.A1 > 0) {
                c.V0 = 983040u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                { var _t = c.V0; 
                c.V0 = (uint)(c.V0 | 65535u);
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)65535), c.V0, _t); }
                { var _t = c.V0; var _v = c.A1;
                c.V0 = (uint)((int)c.V0 < (int)_v ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 5, c.V0, _t, _v); }
            } else {
                c.V0 = 983040u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                { var _t = c.V0; 
                c.V0 = (uint)(c.V0 | 65535u);
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)65535), c.V0, _t); }
                { var _t = c.V1; var _v = c.T0;
                c.V1 = (uint)(_t - _v);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 8, c.V1, _t, _v); }
                { var _t = c.V0; var _v = c.V1;
                c.V0 = (uint)((int)c.V0 < (int)_v ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _t, _v); }
            }
            // The second word (offset 4) is checked only when the first stayed in range, and the
            // third (offset 8) only when the second did. V0 is therefore 1 as soon as any axis is
            // too far, and 0 only when all three are within range.
            if (c.V0 == 0u) {
                c.T0 = memory.ReadU32(c.A3 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A3 + 4u, c.T0);
                c.V1 = memory.ReadU32(c.A0 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 4u, c.V1);
                { var _t = c.T0; var _v = c.V1;
                c.A1 = (uint)(_t - _v);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 8, 3, c.A1, _t, _v); }
                if ((int)c.A1 > 0) {
                    c.V0 = 983040u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    { var _t = c.V0; 
                    c.V0 = (uint)(c.V0 | 65535u);
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)65535), c.V0, _t); }
                    { var _t = c.V0; var _v = c.A1;
                    c.V0 = (uint)((int)c.V0 < (int)_v ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 5, c.V0, _t, _v); }
                } else {
                    c.V0 = 983040u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    { var _t = c.V0; 
                    c.V0 = (uint)(c.V0 | 65535u);
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)65535), c.V0, _t); }
                    { var _t = c.V1; var _v = c.T0;
                    c.V1 = (uint)(_t - _v);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 8, c.V1, _t, _v); }
                    { var _t = c.V0; var _v = c.V1;
                    c.V0 = (uint)((int)c.V0 < (int)_v ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _t, _v); }
                }
                if (c.V0 == 0u) {
                    c.T0 = memory.ReadU32(c.A3 + 8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A3 + 8u, c.T0);
                    c.V1 = memory.ReadU32(c.A0 + 8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 8u, c.V1);
                    { var _t = c.T0; var _v = c.V1;
                    c.A1 = (uint)(_t - _v);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 8, 3, c.A1, _t, _v); }
                    if ((int)c.A1 > 0) {
                        c.V0 = 983040u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        { var _t = c.V0; 
                        c.V0 = (uint)(c.V0 | 65535u);
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)65535), c.V0, _t); }
                        { var _t = c.V0; var _v = c.A1;
                        c.V0 = (uint)((int)c.V0 < (int)_v ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 5, c.V0, _t, _v); }
                    } else {
                        c.V0 = 983040u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        { var _t = c.V0; 
                        c.V0 = (uint)(c.V0 | 65535u);
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)65535), c.V0, _t); }
                        { var _t = c.V1; var _v = c.T0;
                        c.V1 = (uint)(_t - _v);
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 8, c.V1, _t, _v); }
                        { var _t = c.V0; var _v = c.V1;
                        c.V0 = (uint)((int)c.V0 < (int)_v ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _t, _v); }
                    }
                }
            }
            // A too-distant axis forces T1 to 1 even when the field test left it at 0, so either
            // condition selects a new record.
            if (c.V0 != 0u) {
                c.T1 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            }
            // Selecting a new record: while the count at GP+5488 is below the signed limit at
            // GP+5496, the next unused record is taken. Once the count reaches the limit, the
            // current index steps cyclically through the records.
            if (c.T1 != 0u) {
                c.V1 = memory.ReadU32(c.GP + 5488u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 5488u, c.V1);
                c.A1 = memory.ReadU32(c.GP + 5496u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.GP + 5496u, c.A1);
                { var _t = c.V1; var _v = c.A1;
                c.V0 = (uint)((int)_t < (int)_v ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 5, c.V0, _t, _v); }
                if (c.V0 != 0u) {
                    { var _t = c.V1;
                    c.V0 = (uint)(c.V1 + 1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)1), c.V0, _t); }
                    // The old count becomes the new index and the count grows by one. For example,
                    // count 3 with limit 8 gives index 3 and count 4.
                    memory.WriteU32(c.GP + 5492u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.GP + 5492u, c.V1);
                    memory.WriteU32(c.GP + 5488u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 5488u, c.V0);
                } else {
                    { var _t = c.V1;
                    c.V0 = (uint)(c.V1 + 1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)1), c.V0, _t); }
                    // When full, the index becomes index + 1 while index < limit - 1, otherwise 0.
                    // With limit 8, index 5 becomes 6 and index 7 wraps to 0.
                    c.V1 = memory.ReadU32(c.GP + 5492u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 5492u, c.V1);
                    { var _t = c.A1;
                    c.V0 = (uint)(c.A1 - 1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, unchecked((short)(-1)), c.V0, _t); }
                    { var _t = c.V1; var _v = c.V0;
                    c.V0 = (uint)((int)_t < (int)_v ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, _t, _v); }
                    if (c.V0 != 0u) {
                        { var _t = c.V1;
                        c.V0 = (uint)(c.V1 + 1u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)1), c.V0, _t); }
                        memory.WriteU32(c.GP + 5492u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 5492u, c.V0);
                    } else {
                        { var _t = c.V1;
                        c.V0 = (uint)(c.V1 + 1u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)1), c.V0, _t); }
                        // Wrapping to record 0 means older records are reused in order and their
                        // contents later overwritten.
                        memory.WriteU32(c.GP + 5492u, 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 5492u, 0u);
                    }
                }
                // The index and table base are read back from memory so that A3 points at the
                // newly chosen record with the same 688-byte stride. Its offset-12 field is
                // cleared so that the copy below refills it.
                c.V0 = memory.ReadU32(c.GP + 5492u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 5492u, c.V0);
                { var _t = c.V0; 
                c.V1 = c.V0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, _t); }
                { var _t = c.V1; var _v = c.V0;
                c.V1 = (uint)(_t + _v);
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _t, _v); }
                { var _t = c.V1; 
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, _t); }
                { var _t = c.V1; var _v = c.V0;
                c.V1 = (uint)(_t - _v);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, _t, _v); }
                { var _t = c.V1; 
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, _t); }
                { var _t = c.V1; var _v = c.V0;
                c.V1 = (uint)(_t - _v);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, _t, _v); }
                c.V0 = memory.ReadU32(c.GP + 5484u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 5484u, c.V0);
                { var _t = c.V1; 
                c.V1 = c.V1 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, _t); }
                { var _t = c.V0; var _v = c.V1;
                c.A3 = (uint)(_t + _v);
                if (Pgxp.CpuTracking) PgxpCpu.Add(7, 2, 3, c.A3, _t, _v); }
                memory.WriteU16(c.A3 + 12u, (ushort)(0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A3 + 12u, 0u);
            }
            // A zero offset-12 field marks a record to fill. That covers a newly chosen record and
            // also a kept record whose field is still 0. In either case it receives the three
            // words at A0 and the low 16 bits of A2 at offset 14. A nonzero field leaves the
            // record unchanged.
            c.V0 = (uint)(short)(memory.ReadU16(c.A3 + 12u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A3 + 12u, c.V0);
            if (c.V0 == 0u) {
                c.T2 = memory.ReadU32(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.A0, c.T2);
                c.T3 = memory.ReadU32(c.A0 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.A0 + 4u, c.T3);
                c.T4 = memory.ReadU32(c.A0 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.A0 + 8u, c.T4);
                memory.WriteU32(c.A3, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A3, c.T2);
                memory.WriteU32(c.A3 + 4u, c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.A3 + 4u, c.T3);
                memory.WriteU32(c.A3 + 8u, c.T4);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.A3 + 8u, c.T4);
                memory.WriteU16(c.A3 + 14u, (ushort)(c.A2));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.A3 + 14u, c.A2);
            }
            // The address of the record is returned whether or not it was refilled.
            c.V0 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0);
        }

        /// <summary>
        /// Calls the delegate in __HookSlots[1601] when one is set, and otherwise the _Orig
        /// routine. Either one receives the same context and memory, so it sees the same registers
        /// and leaves its results in them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1601)]
        public static void Skidmark_Add__FP5tSkidP8coorddefP7CVECTORiii(CpuContext c, IMemory m)
        {
            // The slot is read once per call, so installing or clearing a hook takes effect from
            // the next call onward.
            System.Action<CpuContext, IMemory> hook = __HookSlots[1601];
            if (hook != null) { hook(c, m); } else { Skidmark_Add__FP5tSkidP8coorddefP7CVECTORiii_Orig(c, m); }
        }

    }
}
