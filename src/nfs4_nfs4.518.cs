/*
 * Computes a signed value for a car object and returns it in V0, running MIPS-style code over a
 * CpuContext register set and PSMemory. The public entry point first lets hook slot 1127 replace
 * the whole body; otherwise the _Orig body runs. That body takes the sign of a product of a car
 * field and a global, may flip that sign when an AIWorld_IsDriveableLane check on a neighbouring
 * lane returns zero, then scans slice values with AIWorld_IsDriveableLaneInSliceRange. It scales a
 * byte from a 32-byte table record by how far the scan went. func_800ACDF8 uses the same
 * hook-or-original dispatch with slot 1128.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{

    // ───────────────────────────────────────────────────────────────────────────
    // Physics_CalculateRSControlDesiredPosition__FP8Car_tObjii
    // ───────────────────────────────────────────────────────────────────────────
    [HookSlot(1127)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Physics_CalculateRSControlDesiredPosition__FP8Car_tObjii(CpuContext c, IMemory m)
    {
            // A non-null entry in slot 1127 fully replaces the body: the hook gets the same
            // context and memory and the _Orig body is skipped, so the hook must itself leave V0
            // and the saved registers as callers expect.
            Action<CpuContext, IMemory>? hook = __HookSlots[1127];
            if (hook != null) { hook(c, m); return; }
        // With no hook installed, the _Orig body runs on the same context and memory.
        Physics_CalculateRSControlDesiredPosition__FP8Car_tObjii_Orig(c, m);
    }

    // ───────────────────────────────────────────────────────────────────────────
    // Original function body — used when no mod is active
    // ───────────────────────────────────────────────────────────────────────────
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Physics_CalculateRSControlDesiredPosition__FP8Car_tObjii_Orig(CpuContext c, IMemory m)
    {
        // The cast means this body works only when the IMemory passed in is a PSMemory; any other
        // type makes the cast throw InvalidCastException.
        PSMemory RU = (PSMemory)m;
        uint temp_at;
        uint temp_lo;
        uint temp_v1;
        // laneBlocked records whether an AIWorld_IsDriveableLane check returned zero; below it
        // decides whether the sign of S0 is flipped.
        bool laneBlocked = false;

            uint sp = c.SP;
        // Reserves a 0x28-byte frame. S0–S4 and RA are saved at offsets 0x10 to 0x24 and restored
        // from the same slots before the frame is released, so callers see those registers
        // unchanged.
        c.SP = c.SP - 0x28;
        // Each CpuTracking line mirrors the operation before it into the PGXP tracker, using MIPS
        // register numbers (29 is SP, 17 is S1, 31 is RA). These lines only receive values already
        // computed and assign nothing to c or memory here.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)-40, c.SP, sp); // addiu $sp, $sp, -0x28
        RU.WriteU32(c.SP + 0x14, c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 20, c.S1); // sw $s1, 0x14($sp)
        // S1 keeps the car pointer from A0 for the whole body, because A0 is reused for call
        // arguments.
        c.S1 = c.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 4, c.S1);
        RU.WriteU32(c.SP + 0x24, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 36, c.RA); // sw $ra, 0x24($sp)
        RU.WriteU32(c.SP + 0x20, c.S4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, c.SP + 32, c.S4); // sw $s4, 0x20($sp)
        RU.WriteU32(c.SP + 0x1c, c.S3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.SP + 28, c.S3); // sw $s3, 0x1c($sp)
        RU.WriteU32(c.SP + 0x18, c.S2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 24, c.S2); // sw $s2, 0x18($sp)
        RU.WriteU32(c.SP + 0x10, c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16, c.S0); // sw $s0, 0x10($sp)
        c.A0 = RU.ReadU32(c.S1 + 0x460);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S1 + 1120, c.A0); // lw $a0, 0x460($s1)
        c.V0 = 0x80140000;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); // lui $v0, 0x8014
        c.V0 = RU.ReadU32(c.V0 - 10012);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 10012, c.V0); // lw $v0, -0x271c($v0)
        // S0 becomes the low 32 bits of the signed product of the car word at 0x460 and a global
        // word. Only the sign of S0 is used later. Because only LO is kept, a product that
        // overflows 32 bits can have its sign wrap.
        temp_lo = (uint)((int)c.A0 * (int)c.V0);
        c.LO = temp_lo;
        c.HI = (uint)((ulong)((long)(int)c.A0 * (long)(int)c.V0) >> 32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(4, 2, c.HI, c.LO, c.A0, c.V0, true); // mult $a0, $v0
        // S4 and S3 keep the second and third arguments. S4 later indexes a 32-byte record table,
        // and S3 is the second argument of every slice-range query.
        c.S4 = c.A1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(20, 5, c.S4);
        c.S3 = c.A2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 6, c.S3);
        c.V1 = RU.ReadU32(c.S1 + 0x574);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S1 + 1396, c.V1); // lw $v1, 0x574($s1)
        c.S0 = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(16, c.S0, c.LO); // mflo $s0
        // The car word at 0x574 selects which neighbour is checked. A negative value with a
        // positive S0 checks lane index car[0x6c4]+1. A positive value with a negative S0 (below)
        // checks car[0x6c4]−1. In every other sign combination, including zero, no lane check
        // runs.
        if ((int)c.V1 >= 0) {
            c.S2 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 0, c.S2); // move $s2, $zero
        } else {
            // S2 is cleared on both paths; it is the flip flag, set only when a lane check returns
            // zero.
            c.S2 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 0, c.S2); // move $s2, $zero
            if ((int)c.S0 > 0) {
                c.A1 = RU.ReadU32(c.S1 + 0x6c4);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S1 + 1732, c.A1); // lw $a1, 0x6c4($s1)
                // The first argument is the signed halfword at car+8, sign-extended to 32 bits as
                // lh does.
                c.A0 = (uint)(short)RU.ReadU16(c.S1 + 0x8);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.S1 + 8, c.A0); // lh $a0, 0x8($s1)
                temp_at = c.A1;
                c.A1 = c.A1 + 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, (short)1, c.A1, temp_at); // addiu $a1, $a1, 1
                // RA is set to the return address the MIPS call would have used, so the callee and
                // the tracker see the same link value.
                c.RA = 0x800acc9c;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                AIWorld_IsDriveableLane__Fii(c, m);
                // A zero result from the lane check marks the neighbouring lane as not driveable
                // and causes the sign flip.
                laneBlocked = c.V0 == 0;
            }
        }
        if (!laneBlocked) {
            // The word at 0x574 is read again from memory instead of reusing V1, so a value
            // changed by the first call is seen here.
            c.V0 = RU.ReadU32(c.S1 + 0x574);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 1396, c.V0); // lw $v0, 0x574($s1)
            // Both conditions must hold. For example, car[0x574] = 5 and S0 = −3 checks lane
            // car[0x6c4]−1.
            if ((int)c.V0 > 0 && (int)c.S0 < 0) {
                c.A1 = RU.ReadU32(c.S1 + 0x6c4);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S1 + 1732, c.A1); // lw $a1, 0x6c4($s1)
                c.A0 = (uint)(short)RU.ReadU16(c.S1 + 0x8);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.S1 + 8, c.A0); // lh $a0, 0x8($s1)
                temp_at = c.A1;
                c.A1 = c.A1 - 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, (short)-1, c.A1, temp_at); // addiu $a1, $a1, -1
                c.RA = 0x800acccc;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                AIWorld_IsDriveableLane__Fii(c, m);
                laneBlocked = c.V0 == 0;
            }
        }
        if (laneBlocked) {
            c.S2 = 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(18, c.S2);
        }
        // A blocked neighbour negates S0. For example, S0 = 12 becomes −12, which sends the work
        // into the downward-scanning branch below.
        if (c.S2 != 0) {
            temp_at = 0;
            temp_lo = c.S0;
            c.S0 = temp_at - c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(16, 0, 16, c.S0, temp_at, temp_lo); // subu $s0, $zero, $s0
        }
        // Zero or negative S0 takes this branch and yields a zero or negative result; positive S0
        // takes the else branch and yields a zero or positive result.
        if ((int)c.S0 <= 0) {
            // The 7 written here is overwritten at once, so the scan starts at 6.
            c.S0 = 7;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(16, c.S0); // addiu $s0, $zero, 0x7
            c.S0 = 6;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(16, c.S0); // addiu $s0, $zero, 0x6
            // Tries slices 6, 5, 4 and 3 in that order and stops at the first one the query
            // accepts. If all fail, S0 ends at 3, because the S0 < 4 test after a failure ends the
            // loop. S0 is therefore between 3 and 6 afterwards.
            while (true) {
                // Interrupts are polled at the top of each pass, so pending interrupt work runs
                // between queries.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.A1 = c.S3;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 19, c.A1); // move $a1, $s3
                c.A0 = (uint)(short)RU.ReadU16(c.S1 + 0x8);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.S1 + 8, c.A0); // lh $a0, 0x8($s1)
                c.A2 = RU.ReadU32(c.S1 + 0x460);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, c.S1 + 1120, c.A2); // lw $a2, 0x460($s1)
                c.A3 = c.S0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 16, c.A3); // move $a3, $s0
                c.RA = 0x800acd74;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                // Query arguments: A0 is the car+8 halfword, A1 the saved third argument, A2 the
                // car word at 0x460, and A3 the slice value being tried.
                AIWorld_IsDriveableLaneInSliceRange__Fiiii(c, m);
                if (c.V0 != 0) {
                    temp_at = c.S0;
                    // The V0 computed here is overwritten below before it is read.
                    c.V0 = (uint)((int)c.S0 < 4 ? 1 : 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 16, (short)4, c.V0, temp_at); // slti $v0, $s0, 0x4
                    break;
                }
                temp_at = c.S0;
                c.V0 = (uint)((int)c.S0 < 4 ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 16, (short)4, c.V0, temp_at); // slti $v0, $s0, 0x4
                if (c.V0 != 0) break;
                c.V1 = 6;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1); // addiu $v1, $zero, 0x6
                temp_at = c.S0;
                c.S0 = c.S0 - 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, (short)-1, c.S0, temp_at); // addiu $s0, $s0, -0x1
            }
            // V1 = 6 − S0 gives the number of steps (0 to 3) the scan moved from its starting
            // slice.
            c.V1 = 6;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1); // addiu $v1, $zero, 0x6
            c.A0 = 0x80140000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0); // lui $a0, 0x8014
            // A table base pointer is loaded from a global. S4×32 selects a 32-byte record, and
            // the byte at offset 0x1e is the scale for this side; the positive side reads 0x1f
            // instead.
            c.A0 = RU.ReadU32(c.A0 - 9548);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.A0 - 9548, c.A0); // lw $a0, -0x254c($a0)
            temp_at = c.S4;
            c.V0 = c.S4 << 5;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 20, 5, c.V0, temp_at); // sll $v0, $s4, 5
            temp_lo = c.V0;
            temp_v1 = c.A0;
            c.V0 = temp_lo + temp_v1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, temp_lo, temp_v1); // addu $v0, $v0, $a0
            c.V0 = RU.ReadU8(c.V0 + 0x1e);
            // The byte load is reported to the tracker only as an invalidation of register 2.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); // lbu $v0, 0x1e($v0)
            temp_at = c.V1;
            temp_lo = c.S0;
            c.V1 = temp_at - c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 16, c.V1, temp_at, temp_lo); // subu $v1, $v1, $s0
            temp_at = c.V0;
            // With b as the byte, the result is −(V1·(b<<15) + (b<<14)) when V1 is 0, plus 0x18000
            // inside the negation when V1 > 0. Example: b = 2 and the scan stopping at S0 = 4
            // gives V1 = 2, and 131072 + 32768 + 98304 = 262144, so V0 = −262144.
            c.V0 = c.V0 << 15;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 15, c.V0, temp_at); // sll $v0, $v0, 15
            temp_at = c.V1;
            temp_v1 = c.V0;
            temp_lo = (uint)((int)c.V1 * (int)c.V0);
            c.LO = temp_lo;
            c.HI = (uint)((ulong)((long)(int)c.V1 * (long)(int)c.V0) >> 32);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, true); // mult $v1, $v0
            temp_at = c.V0;
            c.V0 = c.V0 >> 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(2, 2, 1, c.V0, temp_at); // srl $v0, $v0, 1
            // Only LO is used. Because b ≤ 255 and V1 ≤ 3, the product is at most 25067520, so LO
            // holds all of it.
            c.T0 = c.LO;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(8, c.T0, c.LO); // mflo $t0
            // V1 is never negative here, so this is the V1 = 0 case: T0 is zero and only the
            // half-scale term b<<14 remains before negation.
            if ((int)c.V1 <= 0) {
                temp_at = c.T0;
                temp_v1 = c.V0;
                c.A0 = temp_at + temp_v1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 8, 2, c.A0, temp_at, temp_v1); // addu $a0, $t0, $v0
                temp_at = 0;
                temp_v1 = c.A0;
                c.V0 = temp_at - temp_v1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 4, c.V0, temp_at, temp_v1); // subu $v0, $zero, $a0
            } else {
                temp_at = c.T0;
                temp_v1 = c.V0;
                c.A0 = temp_at + temp_v1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 8, 2, c.A0, temp_at, temp_v1); // addu $a0, $t0, $v0
                // The constant 0x18000 is built in two steps: 0x1 into the upper half, then OR
                // 0x8000.
                c.V0 = 0x10000;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); // lui $v0, 0x1
                temp_at = c.V0;
                c.V0 = c.V0 | 0x8000;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, (ushort)32768, c.V0, temp_at); // ori $v0, $v0, 0x8000
                temp_at = c.A0;
                temp_v1 = c.V0;
                c.V0 = temp_at + temp_v1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 4, 2, c.V0, temp_at, temp_v1); // addu $v0, $a0, $v0
                temp_at = 0;
                temp_lo = c.V0;
                c.V0 = temp_at - c.V0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 2, c.V0, temp_at, temp_lo); // subu $v0, $zero, $v0
            }
        } else {
            // Positive S0 scans slices 7, 8, 9 and 10 upward and stops at the first accepted one.
            // If all fail, S0 ends at 10, because the S0 < 10 test after a failure ends the loop.
            // S0 is therefore 7 to 10 afterwards.
            c.S0 = 7;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(16, c.S0); // addiu $s0, $zero, 0x7
            while (true) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.A1 = c.S3;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 19, c.A1); // move $a1, $s3
                c.A0 = (uint)(short)RU.ReadU16(c.S1 + 0x8);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.S1 + 8, c.A0); // lh $a0, 0x8($s1)
                c.A2 = RU.ReadU32(c.S1 + 0x460);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, c.S1 + 1120, c.A2); // lw $a2, 0x460($s1)
                c.A3 = c.S0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 16, c.A3); // move $a3, $s0
                c.RA = 0x800acd00;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                AIWorld_IsDriveableLaneInSliceRange__Fiiii(c, m);
                if (c.V0 != 0) {
                    temp_at = c.S0;
                    c.V0 = (uint)((int)c.S0 < 10 ? 1 : 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 16, (short)10, c.V0, temp_at); // slti $v0, $s0, 0xa
                    break;
                }
                temp_at = c.S0;
                c.V0 = (uint)((int)c.S0 < 10 ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 16, (short)10, c.V0, temp_at); // slti $v0, $s0, 0xa
                if (c.V0 == 0) break;
                temp_at = c.S0;
                c.S0 = c.S0 + 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, (short)1, c.S0, temp_at); // addiu $s0, $s0, 0x1
            }
            c.V1 = 0x80140000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1); // lui $v1, 0x8014
            // Uses the same table and record as the negative side, but reads the byte at 0x1f, and
            // the step count is S0 − 7 (0 to 3).
            c.V1 = RU.ReadU32(c.V1 - 9548);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 - 9548, c.V1); // lw $v1, -0x254c($v1)
            temp_at = c.S4;
            c.V0 = c.S4 << 5;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 20, 5, c.V0, temp_at); // sll $v0, $s4, 5
            temp_lo = c.V0;
            temp_v1 = c.V1;
            c.V0 = temp_lo + temp_v1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, temp_lo, temp_v1); // addu $v0, $v0, $v1
            c.V0 = RU.ReadU8(c.V0 + 0x1f);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); // lbu $v0, 0x1f($v0)
            temp_at = c.S0;
            c.V1 = c.S0 - 7;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 16, (short)-7, c.V1, temp_at); // addiu $v1, $s0, -0x7
            temp_at = c.V0;
            // Same formula as the other side but without negation. Example: b = 3 and S0 = 8 give
            // V1 = 1, and 98304 + 49152 + 98304 = 245760.
            c.V0 = c.V0 << 15;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 15, c.V0, temp_at); // sll $v0, $v0, 15
            temp_at = c.V1;
            temp_v1 = c.V0;
            temp_lo = (uint)((int)c.V1 * (int)c.V0);
            c.LO = temp_lo;
            c.HI = (uint)((ulong)((long)(int)c.V1 * (long)(int)c.V0) >> 32);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, true); // mult $v1, $v0
            temp_at = c.V0;
            c.V0 = c.V0 >> 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(2, 2, 1, c.V0, temp_at); // srl $v0, $v0, 1
            c.T0 = c.LO;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(8, c.T0, c.LO); // mflo $t0
            if ((int)c.V1 <= 0) {
                temp_at = c.T0;
                temp_v1 = c.V0;
                c.A0 = temp_at + temp_v1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 8, 2, c.A0, temp_at, temp_v1); // addu $a0, $t0, $v0
            } else {
                temp_at = c.T0;
                temp_v1 = c.V0;
                c.A0 = temp_at + temp_v1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 8, 2, c.A0, temp_at, temp_v1); // addu $a0, $t0, $v0
                c.V0 = 0x10000;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); // lui $v0, 0x1
                temp_at = c.V0;
                c.V0 = c.V0 | 0x8000;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, (ushort)32768, c.V0, temp_at); // ori $v0, $v0, 0x8000
                temp_at = c.A0;
                temp_v1 = c.V0;
                c.A0 = temp_at + temp_v1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 2, c.A0, temp_at, temp_v1); // addu $a0, $a0, $v0
            }
            // The positive side built its result in A0, so it is moved to V0, where the caller
            // reads it; the negative side already computed it in V0.
            c.V0 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 4, c.V0); // move $v0, $a0
        }
        // Restores RA and S0–S4 from the frame, including S2 and the scan value, so the caller's S
        // registers are back. V0 holds the result, while V1, A0–A3, T0, HI and LO keep leftover
        // values.
        c.RA = RU.ReadU32(c.SP + 0x24);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 36, c.RA); // lw $ra, 0x24($sp)
        c.S4 = RU.ReadU32(c.SP + 0x20);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 32, c.S4); // lw $s4, 0x20($sp)
        c.S3 = RU.ReadU32(c.SP + 0x1c);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 28, c.S3); // lw $s3, 0x1c($sp)
        c.S2 = RU.ReadU32(c.SP + 0x18);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 24, c.S2); // lw $s2, 0x18($sp)
        c.S1 = RU.ReadU32(c.SP + 0x14);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 20, c.S1); // lw $s1, 0x14($sp)
        c.S0 = RU.ReadU32(c.SP + 0x10);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16, c.S0); // lw $s0, 0x10($sp)
        temp_at = c.SP;
        // Releases exactly the 0x28 bytes reserved at entry; the body then returns through the end
        // of the C# method.
        c.SP = c.SP + 0x28;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)40, c.SP, temp_at); // addiu $sp, $sp, 0x28
    }
    // ───────────────────────────────────────────────────────────────────────────
    // func_800ACDF8
    // ───────────────────────────────────────────────────────────────────────────
    [HookSlot(1128)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800ACDF8(CpuContext c, IMemory m)
    {
            // Slot 1128 follows the same rule as slot 1127: an installed hook replaces the call
            // and the _Orig body is skipped.
            Action<CpuContext, IMemory>? hook = __HookSlots[1128];
            if (hook != null) { hook(c, m); return; }
        func_800ACDF8_Orig(c, m);
    }
}
