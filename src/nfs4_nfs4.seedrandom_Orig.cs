/*
 * Register-level routines that work on a CpuContext register file and PSMemory: arguments arrive
 * in A0/A1, results leave in V0, and routines with calls spill the registers they reuse to their
 * own stack frame and restore them before returning. When Pgxp.CpuTracking is on, each register or
 * memory step is followed by a PgxpCpu call naming the register numbers involved (29 is SP, 31 is
 * RA), keeping the tracker's shadow state in step. The public entry points run an installed
 * __HookSlots delegate in place of their _Orig body. SNDpitchbend brackets iSNDunsafebend between
 * iSNDenteraudio and iSNDleaveaudio, and iSNDunsafebend walks the records reported by
 * iSNDpatchkey.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static unsafe partial class nfs4_nfs4 {
    /// <summary>
    /// Fills six consecutive 32-bit words starting at 0x8012478C from the seed in A0, adding a
    /// fixed constant to a running sum before each store. Each word therefore holds the seed plus
    /// all constants so far. With A0 = 0, the first word is 0xF22D0E56 and the second is 0xF22D0E56
    /// + 0x96041893, kept to 32 bits as 0x883126E9. On return A0 holds the last stored sum and A1
    /// the base address.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void seedrandom_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // A1 is built as 0x80120000 + 0x478C and stays the base for all six stores, which go at
        // offsets 0, 4, 8, 12, 16 and 20.
        c.A1 = 0x80120000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        uint tmp_1 = c.A1;
        c.A1 += 0x478C;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)0x478C), c.A1, tmp_1);
        // At is rebuilt from an upper half and an OR'd lower half before each addition; the lower
        // half is OR'd, not added, so no carry reaches the upper half.
        c.At = 0xF22D0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        uint tmp_2 = c.At;
        c.At |= 0x0E56;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(1, 1, unchecked((ushort)0x0E56), c.At, tmp_2);
        uint tmp_3 = c.A0;
        uint tmp_4 = c.At;
        c.A0 += c.At;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 1, c.A0, tmp_3, tmp_4);
        mem.WriteU32(c.A1, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A1, c.A0);
        c.At = 0x96040000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        uint tmp_5 = c.At;
        c.At |= 0x1893;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(1, 1, unchecked((ushort)0x1893), c.At, tmp_5);
        uint tmp_6 = c.A0;
        uint tmp_7 = c.At;
        c.A0 += c.At;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 1, c.A0, tmp_6, tmp_7);
        mem.WriteU32(c.A1 + 4, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A1 + 4, c.A0);
        c.At = 0x3DF30000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        uint tmp_8 = c.At;
        c.At |= 0xB646;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(1, 1, unchecked((ushort)0xB646), c.At, tmp_8);
        uint tmp_9 = c.A0;
        uint tmp_10 = c.At;
        c.A0 += c.At;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 1, c.A0, tmp_9, tmp_10);
        mem.WriteU32(c.A1 + 8, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A1 + 8, c.A0);
        c.At = 0x40DD0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        uint tmp_11 = c.At;
        c.At |= 0xE76D;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(1, 1, unchecked((ushort)0xE76D), c.At, tmp_11);
        uint tmp_12 = c.A0;
        uint tmp_13 = c.At;
        c.A0 += c.At;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 1, c.A0, tmp_12, tmp_13);
        mem.WriteU32(c.A1 + 12, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A1 + 12, c.A0);
        c.At = 0x97320000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        uint tmp_14 = c.At;
        c.At |= 0x7AE1;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(1, 1, unchecked((ushort)0x7AE1), c.At, tmp_14);
        uint tmp_15 = c.A0;
        uint tmp_16 = c.At;
        c.A0 += c.At;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 1, c.A0, tmp_15, tmp_16);
        mem.WriteU32(c.A1 + 16, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A1 + 16, c.A0);
        c.At = 0xD1A90000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        uint tmp_17 = c.At;
        c.At |= 0xFBE7;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(1, 1, unchecked((ushort)0xFBE7), c.At, tmp_17);
        uint tmp_18 = c.A0;
        uint tmp_19 = c.At;
        c.A0 += c.At;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 1, c.A0, tmp_18, tmp_19);
        mem.WriteU32(c.A1 + 20, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A1 + 20, c.A0);
    }

    /// <summary>
    /// Slot 1785 lets an installed hook replace strcat_Orig entirely; the hook receives the same
    /// registers and memory and must leave its result in them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1785)]
    public static void strcat(CpuContext c, IMemory m) {
        var hook = __HookSlots[1785];
        if (hook != null) {
            hook(c, m);
        } else {
            strcat_Orig(c, m);
        }
    }

    /// <summary>
    /// Does no string work itself: it loads T2 with 0xA0 and T1 with 0x15, then hands control to
    /// Dispatcher.Call with T2 as the target. The argument registers pass through unchanged, so the
    /// result is whatever the dispatched code leaves in the registers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void strcat_Orig(CpuContext c, IMemory m) {
        c.T2 = 0xA0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
        c.T1 = 0x15;
        if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
        Dispatcher.Call(c, m, c.T2);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1786)]
    public static void iSNDunsafebend(CpuContext c, IMemory m) {
        var hook = __HookSlots[1786];
        if (hook != null) {
            hook(c, m);
        } else {
            iSNDunsafebend_Orig(c, m);
        }
    }

    /// <summary>
    /// Returns through V0: the negative value from iSNDgetchan when it fails, 0 when the loop stops
    /// at a record that already holds the requested byte or whose halfword at +90 is zero, and
    /// otherwise the iSNDgetchan result once iSNDpatchkey reports no more records. A1 is the byte
    /// to store into each record, and A0 is passed unchanged to iSNDgetchan.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSNDunsafebend_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        uint tmp_0 = c.SP;
        c.SP -= 0x00000030;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFD0), c.SP, tmp_0);
        // S2 is saved before being overwritten with A1, because S2 must hold the requested byte
        // across every call in the loop.
        mem.WriteU32(c.SP + 32, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32, c.S2);
        c.S2 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
        mem.WriteU32(c.SP + 40, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 40, c.RA);
        mem.WriteU32(c.SP + 36, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36, c.S3);
        mem.WriteU32(c.SP + 28, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28, c.S1);
        mem.WriteU32(c.SP + 24, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
        // RA is set to the address after each call before the call is made, so a callee that saves
        // and restores RA gets the right value back.
        c.RA = 0x800E8504;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        iSNDgetchan(c, m);
        c.S1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
        // A negative result from iSNDgetchan skips all record work; the -1 loaded first is
        // immediately replaced, so the caller gets the negative value itself.
        if (unchecked((int)(c.S1)) < 0) {
            c.V0 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
        } else {
            // The word at SP+16 is a cursor passed by address to iSNDpatchkey; starting it at -1
            // comes before the first record.
            c.V0 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.SP + 16, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
            // S3 = 0x80150000 - 0x7464 = 0x80148B9C; the word at S3+148 is reloaded on every pass
            // as the base pointer of the record array.
            c.V0 = 0x80150000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint tmp_1 = c.V0;
            c.S3 = c.V0 - 0x7464;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, unchecked((short)0x8B9C), c.S3, tmp_1);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            while (true) {
                // Interrupts are polled once per pass, so a long walk still lets pending
                // interrupts run.
                Interrupts.Poll(c, m);
                uint tmp_2 = c.SP;
                c.A1 = c.SP + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)0x10), c.A1, tmp_2);
                c.RA = 0x800E8528;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                iSNDpatchkey(c, m);
                // A zero from iSNDpatchkey ends the walk normally and returns S1, not 0.
                if (c.V0 == 0) {
                    c.V0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
                    break;
                }
                c.V0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
                c.V1 = mem.ReadU32(c.SP + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 16, c.V1);
                uint tmp_3 = c.V1;
                // The shifts and adds turn the cursor k into k*100: 2k+k = 3k, then 24k, then 25k,
                // then 100k. For k = 2 the record starts 200 bytes past the base.
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, tmp_3);
                uint tmp_4 = c.V0;
                uint tmp_5 = c.V1;
                c.V0 += c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp_4, tmp_5);
                uint tmp_6 = c.V0;
                c.V0 <<= 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, tmp_6);
                uint tmp_7 = c.V0;
                uint tmp_8 = c.V1;
                c.V0 += c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp_7, tmp_8);
                c.V1 = mem.ReadU32(c.S3 + 148);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 148, c.V1);
                uint tmp_9 = c.V0;
                c.V0 <<= 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp_9);
                uint tmp_10 = c.V1;
                uint tmp_11 = c.V0;
                c.S0 = c.V1 + c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 2, c.S0, tmp_10, tmp_11);
                // The byte at +47 is sign-extended before the full 32-bit compare, so a stored
                // byte of 0x80 to 0xFF matches only if S2 holds the same sign-extended value.
                c.V0 = (uint) unchecked((sbyte) mem.ReadU8(c.S0 + 47));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // Finding a record that already holds the requested byte stops the whole walk with
                // 0, so records after it are not updated.
                if (c.V0 == c.S2) {
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    break;
                }
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                c.V0 = (uint) unchecked((short) mem.ReadU16(c.S0 + 90));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 90, c.V0);
                // A zero halfword at +90 also stops the walk with 0 instead of skipping that
                // record.
                if (c.V0 == 0) {
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    break;
                }
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                // Only the low byte of S2 is stored, and the halfword at +94 is cleared, before
                // the pitch is recalculated.
                mem.WriteU8(c.S0 + 47, unchecked((byte) c.S2));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 47, c.S2);
                c.A0 = mem.ReadU32(c.SP + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 16, c.A0);
                mem.WriteU16(c.S0 + 94, unchecked((ushort) (0)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 94, 0);
                c.RA = 0x800E8584;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // iSNDcalcpitch and iSNDplatformpitch both take the cursor index in A0, reloaded
                // from SP+16 because the first call may overwrite A0.
                iSNDcalcpitch(c, m);
                c.A0 = mem.ReadU32(c.SP + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 16, c.A0);
                // The halfword at +98 is read after iSNDcalcpitch has run, so iSNDplatformpitch
                // sees whatever that call left there.
                c.A1 = (uint) unchecked((short) mem.ReadU16(c.S0 + 98));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 + 98, c.A1);
                c.RA = 0x800E8594;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                iSNDplatformpitch(c, m);
                // A0 is reset to the iSNDgetchan result so the next iSNDpatchkey call looks up the
                // same value.
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            }
        }
        // Every exit path meets here; S0 to S3 and RA come back from the frame in any order, since
        // they are only read.
        c.RA = mem.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 40, c.RA);
        c.S3 = mem.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36, c.S3);
        c.S2 = mem.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32, c.S2);
        c.S1 = mem.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28, c.S1);
        c.S0 = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
        uint tmp_14 = c.SP;
        c.SP += 0x30;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x30), c.SP, tmp_14);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1787)]
    public static void SNDpitchbend(CpuContext c, IMemory m) {
        var hook = __HookSlots[1787];
        if (hook != null) {
            hook(c, m);
        } else {
            SNDpitchbend_Orig(c, m);
        }
    }

    /// <summary>
    /// Returns 0xFFFFFFF6 (-10) without touching audio when the signed byte at 0x80150000 - 0x7428
    /// = 0x80148BD8 is zero. Otherwise it returns iSNDunsafebend's result for the A0/A1 it was
    /// given, with that call enclosed between iSNDenteraudio and iSNDleaveaudio.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SNDpitchbend_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V0 = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = (uint) unchecked((sbyte) mem.ReadU8(c.V0 - 0x7428));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        uint tmp_15 = c.SP;
        c.SP -= 0x00000020;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFE0), c.SP, tmp_15);
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // A0 and A1 are copied into S0 and S1, which are saved first, because iSNDenteraudio may
        // overwrite the argument registers before they are needed.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        mem.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
        if (c.V0 == 0) {
            mem.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            c.V0 = 0xFFFFFFF6;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
            mem.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            c.RA = 0x800E85E8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            iSNDenteraudio(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.RA = 0x800E85F4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            iSNDunsafebend(c, m);
            // The result is parked in S0 so iSNDleaveaudio can run without losing it; the original
            // S0 is restored from the frame afterward.
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 0x800E85FC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            iSNDleaveaudio(c, m);
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
        }
        c.RA = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        c.S1 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint tmp_16 = c.SP;
        c.SP += 0x20;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x20), c.SP, tmp_16);
        return;
    }

    /// <summary>
    /// Slot 1788 lets an installed hook replace SNDplay_Orig; with no hook the _Orig body runs on
    /// the same registers and memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1788)]
    public static void SNDplay(CpuContext c, IMemory m) {
        var hook = __HookSlots[1788];
        if (hook != null) {
            hook(c, m);
        } else {
            SNDplay_Orig(c, m);
        }
    }
}
