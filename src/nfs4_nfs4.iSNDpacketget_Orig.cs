/*
 * Two routines work on one record that is reached through a table of 32-bit pointers at 0x801498B0
 * (0x80150000 - 26448), indexed by A0 times 4. iSNDpacketget_Orig reads the 24-byte ring entry
 * selected by the record's halfword at +10, stores that entry's word +4 through the pointer in A2,
 * and returns in V0 a word chosen by A1. When A1 + 1 equals the record's byte at +38, it also
 * advances the ring and passes the previously taken entry to the callback at +28.
 * iSNDpacketfreeframes_Orig applies the same A1 test, subtracts A2 from the running total at +20
 * that iSNDpacketget_Orig adds to, and calls the function at +32. Both follow the MIPS convention:
 * arguments arrive in A0 to A2, the result goes in V0, and RA and the S registers are saved in a
 * stack frame and restored before return.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Modding;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Inputs are a record index in A0, a selector in A1 and an output address in A2. The
        /// result in V0 is 0 when the record's halfword at +14 is zero. Otherwise it is a word from
        /// the current ring entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSNDpacketget_Orig(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is not a PSMemory.
            var ps = (PSMemory)m;
            var old_sp = c.SP;
            // The 32-byte frame holds the saved S0 at +16, S1 at +20, S2 at +24 and RA at +28.
            c.SP = c.SP - 32;
            // Each PgxpCpu call mirrors the step above it when tracking is on, using MIPS register
            // numbers: 29 is SP, 31 is RA, 16 to 18 are S0 to S2, 4 to 6 are A0 to A2, and 2 and 3
            // are V0 and V1.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, old_sp);
            ps.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            // A1 is kept in S1 because the callback below may change A and V registers, while S
            // registers survive calls.
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            c.V0 = (uint)(0x80150000);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            var a0 = c.V0;
            c.V0 = (uint)(c.V0 + -26448);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -26448, c.V0, a0);
            var a1 = c.A0;
            // The table entries are 4-byte pointers, so index 3 reads the word at 0x801498BC.
            c.A0 = c.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, a1);
            var a2 = c.A0;
            var a3 = c.V0;
            c.A0 = (uint)(a2 + a3);
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, a2, a3);
            // RA must be saved because Dispatcher.Call is preceded by an RA overwrite.
            ps.WriteU32(c.SP + 28, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
            ps.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            ps.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // S0 now holds the record pointer, and every later field offset is relative to it.
            c.S0 = ps.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.A0, c.S0);
            c.V1 = ps.ReadU8(c.S0 + 38);
            // The byte load has no PGXP mirror, so V1's tracked value is dropped.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            var a4 = c.S1;
            c.V0 = c.S1 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, 1, c.V0, a4);
            // Both branches copy A2 into S2. Only the matching case, where A1 + 1 equals the byte
            // at +38, hands off a pending entry first.
            if (c.V0 != c.V1)
            {
                c.S2 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 6, c.S2);
            }
            else
            {
                c.S2 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 6, c.S2);
                c.V0 = ps.ReadU16(c.S0 + 12);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 12, c.V0);
                var a5 = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, a5);
                // Shifting left 16 moves bit 15 into the sign bit. A negative result, such as
                // 0xFFFF, means no entry is pending and the hand-off is skipped.
                if ((int)c.V0 >= 0)
                {
                    c.V0 = ps.ReadU16(c.S0 + 12);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 12, c.V0);
                    c.V1 = 0xFFFFFFFF;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    // The pending index is replaced with -1 (0xFFFF) before the hand-off, so the
                    // same entry is passed only once.
                    ps.WriteU16(c.S0 + 12, (ushort)(c.V1));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 12, c.V1);
                    var a6 = c.V0;
                    c.V0 = c.V0 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, a6);
                    var a7 = c.V0;
                    // ReadU16 zero-extends, so shifting left and then arithmetically right by 16
                    // sign-extends the index saved in V0 earlier.
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, a7);
                    var a8 = c.V0;
                    c.V1 = c.V0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, a8);
                    var a9 = c.V1;
                    var a10 = c.V0;
                    c.V1 = (uint)(a9 + a10);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, a9, a10);
                    var a11 = c.V1;
                    c.V1 = c.V1 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 3, c.V1, a11);
                    var a12 = c.V1;
                    // The entry offset is index*24 + 40, built as (index*2 + index)*8 + 40. For
                    // example, index 2 gives 6*8 + 40 = 88.
                    c.V1 = c.V1 + 40;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 40, c.V1, a12);
                    c.V0 = ps.ReadU32(c.S0 + 28);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 28, c.V0);
                    // When the callback word at +28 is zero, A0 is left pointing at the entry and
                    // no call is made.
                    if (c.V0 == 0)
                    {
                        var a13 = c.S0;
                        var a14 = c.V1;
                        c.A0 = (uint)(a13 + a14);
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 3, c.A0, a13, a14);
                    }
                    else
                    {
                        var a15 = c.S0;
                        var a16 = c.V1;
                        c.A0 = (uint)(a15 + a16);
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 3, c.A0, a15, a16);
                        // The callback receives the entry's word at +8 as its A0.
                        c.A0 = ps.ReadU32(c.A0 + 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 8, c.A0);
                        // RA is set to the return address the MIPS call would leave.
                        // Dispatcher.Call then runs the code at the address in V0.
                        c.RA = (uint)(0x80103c78);
                        Dispatcher.Call(c, m, c.V0);
                    }
                }
            }
            c.V0 = ps.ReadU16(c.S0 + 14);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 14, c.V0);
            // A zero count at +14 returns 0 without writing through S2 or moving the ring.
            if (c.V0 == 0)
            {
                c.V0 = (uint)(0);
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
            else
            {
                c.V0 = (uint)(0);
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                c.V1 = ps.ReadU16(c.S0 + 10);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 10, c.V1);
                var a17 = c.V1;
                c.V1 = c.V1 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, a17);
                var a18 = c.V1;
                // The current ring index at +10 is sign-extended and turned into an entry address
                // with the same 24-byte stride and 40-byte base as above.
                c.V1 = (uint)((int)c.V1 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, a18);
                var a19 = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, a19);
                var a20 = c.V0;
                var a21 = c.V1;
                c.V0 = (uint)(a20 + a21);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, a20, a21);
                var a22 = c.V0;
                c.V0 = c.V0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, a22);
                var a23 = c.V0;
                c.V0 = c.V0 + 40;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 40, c.V0, a23);
                var a24 = c.S0;
                var a25 = c.V0;
                c.A0 = (uint)(a24 + a25);
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 2, c.A0, a24, a25);
                c.V0 = ps.ReadU32(c.A0 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 4, c.V0);
                // The entry's word at +4 goes to the caller's output address before any advance,
                // so it always describes the entry being read.
                ps.WriteU32((uint)(c.S2), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2, c.V0);
                c.V1 = ps.ReadU8(c.S0 + 38);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                var a26 = c.S1;
                c.V0 = c.S1 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, 1, c.V0, a26);
                // The ring advances only when A1 + 1 equals the byte at +38. Otherwise the same
                // entry stays current, and both branches set V0 to A1*4 for the final load.
                if (c.V0 != c.V1)
                {
                    var a27 = c.S1;
                    c.V0 = c.S1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 2, c.V0, a27);
                }
                else
                {
                    var a28 = c.S1;
                    c.V0 = c.S1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 2, c.V0, a28);
                    c.V0 = ps.ReadU16(c.S0 + 10);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 10, c.V0);
                    // The index being consumed is saved at +12. A later call in the matching case
                    // passes it to the callback and then clears +12 to -1.
                    ps.WriteU16(c.S0 + 12, (ushort)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 12, c.V0);
                    c.V0 = ps.ReadU16(c.S0 + 14);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 14, c.V0);
                    var a29 = c.V0;
                    c.V0 = (uint)(c.V0 + -1);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, a29);
                    // The count at +14 drops by one and the index at +10 rises by one. A0 still
                    // points at the entry taken, because it was computed before the increment.
                    ps.WriteU16(c.S0 + 14, (ushort)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 14, c.V0);
                    c.V0 = ps.ReadU16(c.S0 + 10);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 10, c.V0);
                    var a30 = c.V0;
                    c.V0 = c.V0 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, a30);
                    ps.WriteU16(c.S0 + 10, (ushort)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 10, c.V0);
                    c.V0 = ps.ReadU32(c.S0 + 20);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 20, c.V0);
                    c.V1 = ps.ReadU32(c.A0 + 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 4, c.V1);
                    var a31 = c.V0;
                    var a32 = c.V1;
                    c.V0 = (uint)(a31 + a32);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, a31, a32);
                    // The entry's word at +4 is added to the total at +20 and, just below,
                    // subtracted from +16. iSNDpacketfreeframes_Orig later subtracts from +20.
                    ps.WriteU32(c.S0 + 20, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 20, c.V0);
                    c.V0 = ps.ReadU32(c.S0 + 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 16, c.V0);
                    c.V1 = ps.ReadU32(c.A0 + 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 4, c.V1);
                    var a33 = c.V0;
                    var a34 = c.V1;
                    c.V0 = (uint)(a33 - a34);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, a33, a34);
                    ps.WriteU32(c.S0 + 16, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 16, c.V0);
                    c.V1 = ps.ReadU16(c.S0 + 10);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 10, c.V1);
                    c.V0 = ps.ReadU16(c.S0 + 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 8, c.V0);
                    var a35 = c.V1;
                    // Both halfwords are shifted left 16 so that the 32-bit signed compare orders
                    // them as signed 16-bit values.
                    c.V1 = c.V1 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, a35);
                    var a36 = c.V0;
                    c.V0 = c.V0 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, a36);
                    var a37 = c.V1;
                    var a38 = c.V0;
                    c.V1 = ((int)a37 < (int)a38) ? (uint)1 : (uint)0;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, a37, a38);
                    // If the new index is below the limit at +8, it stands. Otherwise it wraps:
                    // with a limit of 4, index 3 becomes 4, the test 4 < 4 fails, and +10 is reset
                    // to 0.
                    if (c.V1 != 0)
                    {
                        var a39 = c.S1;
                        c.V0 = c.S1 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 2, c.V0, a39);
                    }
                    else
                    {
                        var a40 = c.S1;
                        c.V0 = c.S1 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 2, c.V0, a40);
                        ps.WriteU16(c.S0 + 10, (ushort)(0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 10, 0);
                        var a41 = c.S1;
                        c.V0 = c.S1 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 2, c.V0, a41);
                    }
                }
                var a42 = c.A0;
                var a43 = c.V0;
                c.V0 = (uint)(a42 + a43);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, a42, a43);
                // The result is the word at entry + 8 + A1*4, so A1 = 1 reads entry + 12. The same
                // +8 base feeds the callback when A1 is 0.
                c.V0 = ps.ReadU32(c.V0 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 8, c.V0);
            }
            // The saved registers are restored from the frame, so the caller sees S0 to S2 and RA
            // unchanged.
            c.RA = ps.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
            c.S2 = ps.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = ps.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = ps.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            var a44 = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, a44);
            return;
        }


        /// <summary>
        /// If a delegate is installed in slot 2364, it runs instead of the original, and the
        /// original is not called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2364)]
        public static void iSNDpacketfreeframes(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[2364];
            if (slot != null) { slot(c, m); return; }
            iSNDpacketfreeframes_Orig(c, m);
        }

        /// <summary>
        /// Inputs are a record index in A0, a selector in A1 and an amount in A2. No value is set
        /// in V0 for return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSNDpacketfreeframes_Orig(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            var old_sp = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, old_sp);
            // This is the same table lookup as in iSNDpacketget_Orig, but it is computed into V0.
            // A0 keeps the caller's index so that the callback receives it unchanged.
            c.V1 = (uint)(0x80150000);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            var a0 = c.V1;
            c.V1 = (uint)(c.V1 + -26448);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -26448, c.V1, a0);
            var a1 = c.A0;
            c.V0 = c.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, a1);
            var a2 = c.V0;
            var a3 = c.V1;
            c.V0 = (uint)(a2 + a3);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, a2, a3);
            // Only RA is saved, because this routine keeps no values in S registers across the
            // call.
            ps.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            c.V1 = ps.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0, c.V1);
            c.V0 = ps.ReadU8(c.V1 + 38);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            var a4 = c.A1;
            c.A1 = (uint)(c.A1 + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, a4);
            // The match test compares A1 + 1 with the byte at +38. On a mismatch, nothing in the
            // record changes.
            if (c.A1 == c.V0)
            {
                c.V0 = ps.ReadU32(c.V1 + 20);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 20, c.V0);
                // A3 is read from +32 before the total is updated and is used both as the null
                // check and as the call target.
                c.A3 = ps.ReadU32(c.V1 + 32);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V1 + 32, c.A3);
                var a5 = c.V0;
                var a6 = c.A2;
                c.V0 = (uint)(a5 - a6);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 6, c.V0, a5, a6);
                // The amount in A2 is subtracted from the running total at +20.
                ps.WriteU32(c.V1 + 20, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 20, c.V0);
                if (c.A3 != 0)
                {
                    // The callback receives the record index in A0 and the amount in A1. This
                    // replaces the incremented A1, which is not used afterwards.
                    c.A1 = c.A2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 6, c.A1);
                    // This is the return address a MIPS call would leave. Dispatcher.Call runs the
                    // code at the address in A3.
                    c.RA = (uint)(0x80103db0);
                    Dispatcher.Call(c, m, c.A3);
                }
            }
            c.RA = ps.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            var a7 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, a7);
            return;
        }

        /// <summary>
        /// If a delegate is installed in slot 2365, it runs instead of iSNDmulu64_Orig. Otherwise
        /// iSNDmulu64_Orig runs with the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2365)]
        public static void iSNDmulu64(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[2365];
            if (slot != null) { slot(c, m); return; }
            iSNDmulu64_Orig(c, m);
        }
    }
}
