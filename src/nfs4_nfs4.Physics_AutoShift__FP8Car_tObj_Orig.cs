/*
 * Decides whether a car object should move its byte at offset 1090, treated here as the current
 * gear, up or down by one, and writes the new gear plus related bytes back into the object. It
 * works on CPU registers in CpuContext and on emulated memory, saving the callee-saved registers
 * first. From the record that the car's word at offset 1124 points to, it derives a speed
 * threshold from the word at offset 240, and it works out candidate gears one above and one below
 * the current gear within that record's limits. Calls to fixedmult scale the car's signed value at
 * offset 192 by per-gear words from the record, and the results are compared against the
 * thresholds. An upshift stores 0 at offset 1091 and a downshift stores 1, and both store the new
 * gear at 1090 and the record's byte at offset 8 at 1092.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static unsafe partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Physics_AutoShift__FP8Car_tObj_Orig(CpuContext c, IMemory m)
        {
        // The cast throws if m is some other IMemory implementation. The unchecked block keeps the
        // 32-bit wraparound that the register arithmetic below relies on, instead of raising
        // overflow exceptions.
        var mem = (PSMemory)m;
        unchecked
        {
        // Reserves a 56-byte frame and saves S0 through S7 and RA at SP+16..SP+48. The saved
        // registers carry values across the fixedmult calls, and the caller's values come back at
        // exit. S0 keeps the car pointer that arrived in A0.
        var oldSp = c.SP;
        c.SP = c.SP - 56;
        // Each PgxpCpu call mirrors the step just before it, using MIPS register numbers (29 is
        // SP, 16 is S0, 31 is RA), and only runs when Pgxp.CpuTracking is on. Byte loads report
        // Invalidate for the target register rather than a tracked value.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-56), c.SP, oldSp);
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        mem.WriteU32(c.SP + 48, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 48, c.RA);
        mem.WriteU32(c.SP + 44, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 44, c.S7);
        mem.WriteU32(c.SP + 40, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 40, c.S6);
        mem.WriteU32(c.SP + 36, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 36, c.S5);
        mem.WriteU32(c.SP + 32, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32, c.S4);
        mem.WriteU32(c.SP + 28, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
        mem.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        mem.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        // A0 is the record pointer stored at car+1124. Its words at 4, 240, 244, 12+4*i and
        // 384+4*i and its byte at 8 are read below, and the pointer is reloaded from car+1124 each
        // time because A0, A1 and V0 are reused.
        c.A0 = mem.ReadU32(c.S0 + 1124);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 1124, c.A0);
        // Built in two steps into 0x2AAAAAAB. The signed 64-bit product's high word minus A2 (0 or
        // -1, the sign of A1) gives A1/6 truncated toward zero. For example, A1 = 600 gives HI =
        // 100 and V1 = 100, and A1 = -600 gives HI = -101 and V1 = -100.
        c.V0 = 715784192;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.A1 = mem.ReadU32(c.A0 + 240);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 240, c.A1);
        {
        var prev = c.V0;
        c.V0 = c.V0 | 43691;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)43691), c.V0, prev);
        }
        {
        var product = (long)unchecked((int)c.A1) * (long)unchecked((int)c.V0);
        c.LO = unchecked((uint)product);
        c.HI = unchecked((uint)(product >> 32));
        if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, c.A1, c.V0, true);
        }
        // S6 stays 0 unless record+244 is below the first fixedmult result. S6+1 is later
        // subtracted from record+4 to cap the upshift candidate.
        c.S6 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(22, 0, c.S6);
        c.V0 = mem.ReadU8(c.S0 + 1090);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        {
        var prev = c.A1;
        c.A2 = unchecked((uint)(unchecked((int)c.A1) >> 31));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 5, 31, c.A2, prev);
        }
        {
        var prev = c.V0;
        // Unsigned test, so only gear 0 or 1 sets V0.
        c.V0 = (c.V0 < 2) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)2), c.V0, prev);
        }
        c.A3 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
        {
        var lhs = c.A3;
        var rhs = c.A2;
        c.V1 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 7, 6, c.V1, lhs, rhs);
        }
        // The default threshold is S5 = A1 - A1/6, so 600 gives 500. Gears 0 and 1 always keep it.
        if (c.V0 != 0)
        {
        {
        var lhs = c.A1;
        var rhs = c.V1;
        c.S5 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(21, 5, 3, c.S5, lhs, rhs);
        }
        }
        else
        {
        {
        var lhs = c.A1;
        var rhs = c.V1;
        c.S5 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(21, 5, 3, c.S5, lhs, rhs);
        }
        // Only when the gear is 2 or more and the word at car+1120 is nonzero is S5 recomputed as
        // A1 minus half of A1. Subtracting the sign before the arithmetic shift makes the halving
        // truncate toward zero: 600 gives 300, and -7 gives -7 - (-3) = -4.
        c.V0 = mem.ReadU32(c.S0 + 1120);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 1120, c.V0);
        if (c.V0 == 0)
        {
        {
        var lhs = c.A1;
        var rhs = c.A2;
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 6, c.V0, lhs, rhs);
        }
        }
        else
        {
        {
        var lhs = c.A1;
        var rhs = c.A2;
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 6, c.V0, lhs, rhs);
        }
        {
        var prev = c.V0;
        c.V0 = unchecked((uint)(unchecked((int)c.V0) >> 1));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, prev);
        }
        {
        var lhs = c.A1;
        var rhs = c.V0;
        c.S5 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(21, 5, 2, c.S5, lhs, rhs);
        }
        }
        // The index (record+4) - 2 selects a word from the array at record+384. For example,
        // record+4 = 8 reads offset 24 of that array, which is record+408.
        c.V0 = mem.ReadU32(c.A0 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 4, c.V0);
        c.V1 = mem.ReadU32(c.S0 + 1144);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 1144, c.V1);
        {
        var prev = c.V0;
        c.V0 = c.V0 - 2;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-2), c.V0, prev);
        }
        {
        var prev = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
        }
        {
        var lhs = c.A0;
        var rhs = c.V0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, lhs, rhs);
        }
        c.A0 = mem.ReadU32(c.V0 + 384);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 384, c.A0);
        // S7 becomes the absolute value of car+1144. 0x80000000 wraps back to itself and stays
        // negative.
        if (unchecked((int)c.V1) >= 0)
        {
        c.S7 = c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(23, 3, c.S7);
        }
        else
        {
        c.S7 = c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(23, 3, c.S7);
        {
        var zero = 0u;
        var rhs = c.S7;
        c.S7 = zero - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(23, 0, 23, c.S7, zero, rhs);
        }
        }
        {
        // The record's word at 240, shifted left 16, is the second argument and the array word is
        // the first. The V0 that fixedmult returns is then compared with record+244.
        var prev = c.A1;
        c.A1 = c.A1 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, prev);
        }
        c.RA = 2148181896;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        fixedmult(c, m);
        c.A1 = mem.ReadU32(c.S0 + 1124);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 1124, c.A1);
        c.V1 = mem.ReadU32(c.A1 + 244);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 244, c.V1);
        {
        var lhs = c.V1;
        var rhs = c.V0;
        c.V1 = (unchecked((int)lhs) < unchecked((int)rhs)) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, lhs, rhs);
        }
        // Both branches leave V1 = S6 + 1. That is 1 when record+244 is at least the result, and 2
        // otherwise, after S6 has been set to 1.
        if (c.V1 == 0)
        {
        {
        var prev = c.S6;
        c.V1 = c.S6 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 22, unchecked((short)1), c.V1, prev);
        }
        }
        else
        {
        {
        var prev = c.S6;
        c.V1 = c.S6 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 22, unchecked((short)1), c.V1, prev);
        }
        c.S6 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
        {
        var prev = c.S6;
        c.V1 = c.S6 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 22, unchecked((short)1), c.V1, prev);
        }
        }
        // Signed test against (record+4) - V1. S3 becomes gear+1 only below that cap: with
        // record+4 = 6 and V1 = 1, gear 4 gives 5 but gear 5 stays 5.
        c.A0 = mem.ReadU8(c.S0 + 1090);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
        c.V0 = mem.ReadU32(c.A1 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 4, c.V0);
        {
        var lhs = c.V0;
        var rhs = c.V1;
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
        }
        {
        var lhs = c.A0;
        var rhs = c.V0;
        c.V0 = (unchecked((int)lhs) < unchecked((int)rhs)) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, lhs, rhs);
        }
        if (c.V0 == 0)
        {
        c.S3 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
        }
        else
        {
        c.S3 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
        {
        var prev = c.S3;
        c.S3 = c.S3 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, unchecked((short)1), c.S3, prev);
        }
        }
        {
        // S2 is gear-1 only when the gear is 3 or more (unsigned), so a downshift candidate never
        // drops below 2 from a higher gear. Gear 2 stays 2, and S2 is under 2 only when the gear
        // itself is 0 or 1.
        var prev = c.A0;
        c.V0 = (prev < 3) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 4, unchecked((ushort)3), c.V0, prev);
        }
        if (c.V0 != 0)
        {
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        }
        else
        {
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        {
        var prev = c.A0;
        c.S2 = c.A0 - 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 4, unchecked((short)-1), c.S2, prev);
        }
        }
        // S1 is car+192, negated when the word at car+1056 is negative. It stays in a saved
        // register and is passed as A0 to every later fixedmult call.
        c.V0 = mem.ReadU32(c.S0 + 1056);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 1056, c.V0);
        c.S1 = mem.ReadU32(c.S0 + 192);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.S0 + 192, c.S1);
        if (unchecked((int)c.V0) < 0)
        {
        {
        var zero = 0u;
        var rhs = c.S1;
        c.S1 = zero - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 0, 17, c.S1, zero, rhs);
        }
        }
        c.V0 = mem.ReadU8(c.S0 + 1090);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.V1 = mem.ReadU32(c.S0 + 1124);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 1124, c.V1);
        {
        var prev = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
        }
        {
        var lhs = c.V1;
        var rhs = c.V0;
        c.V1 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
        }
        // Per-gear word at record+12+4*gear. For example, gear 3 reads record+24.
        c.A1 = mem.ReadU32(c.V1 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 12, c.A1);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 2148182028;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        fixedmult(c, m);
        c.A2 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
        // Adding 65535 to a negative result before the arithmetic shift by 16 makes the shift
        // truncate toward zero. For example, -0x18000 becomes -32769, which shifts to -1 rather
        // than -2.
        if (unchecked((int)c.A2) >= 0)
        {
        {
        var zero = 0u;
        c.V0 = 65535;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, unchecked((ushort)65535), c.V0, zero);
        }
        }
        else
        {
        {
        var zero = 0u;
        c.V0 = 65535;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, unchecked((ushort)65535), c.V0, zero);
        }
        {
        var lhs = c.A2;
        var rhs = c.V0;
        c.A2 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, lhs, rhs);
        }
        }
        // This call uses the per-gear word for the upshift candidate S3.
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.V0 = mem.ReadU32(c.S0 + 1124);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 1124, c.V0);
        {
        var prev = c.S3;
        c.V1 = c.S3 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 19, 2, c.V1, prev);
        }
        {
        var lhs = c.V0;
        var rhs = c.V1;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
        }
        c.A1 = mem.ReadU32(c.V0 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 12, c.A1);
        {
        // S4, the current-gear result shifted right 16, is taken before the call so it survives in
        // a saved register.
        var prev = c.A2;
        c.S4 = unchecked((uint)(unchecked((int)c.A2) >> 16));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(20, 6, 16, c.S4, prev);
        }
        c.RA = 2148182072;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        fixedmult(c, m);
        c.V0 = mem.ReadU32(c.S0 + 1124);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 1124, c.V0);
        {
        var prev = c.S2;
        c.V1 = c.S2 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 18, 2, c.V1, prev);
        }
        {
        var lhs = c.V0;
        var rhs = c.V1;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
        }
        // The downshift candidate S2's per-gear word goes through fixedmult. Its result is rounded
        // toward zero the same way and becomes A1, which is tested against S5 in every downshift
        // decision.
        c.A1 = mem.ReadU32(c.V0 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 12, c.A1);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 2148182096;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        fixedmult(c, m);
        c.V1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
        if (unchecked((int)c.V1) >= 0)
        {
        {
        var prev = c.V1;
        c.A1 = unchecked((uint)(unchecked((int)c.V1) >> 16));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 3, 16, c.A1, prev);
        }
        }
        else
        {
        {
        var prev = c.V1;
        c.A1 = unchecked((uint)(unchecked((int)c.V1) >> 16));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 3, 16, c.A1, prev);
        }
        {
        var zero = 0u;
        c.V0 = 65535;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, unchecked((ushort)65535), c.V0, zero);
        }
        {
        var lhs = c.V1;
        var rhs = c.V0;
        c.V1 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
        }
        {
        var prev = c.V1;
        c.A1 = unchecked((uint)(unchecked((int)c.V1) >> 16));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 3, 16, c.A1, prev);
        }
        }
        // When the global word at GP+3484 exceeds 32768, control goes straight to the upshift
        // test. Otherwise the upshift test runs only when |S4| exceeds the record's word at 240,
        // and downshiftOnly is set when it does not.
        c.V1 = mem.ReadU32(c.GP + 3484);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 3484, c.V1);
        {
        var zero = 0u;
        c.V0 = 32768;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, unchecked((ushort)32768), c.V0, zero);
        }
        {
        var lhs = c.V0;
        var rhs = c.V1;
        c.V0 = (unchecked((int)lhs) < unchecked((int)rhs)) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
        }
        var downshiftOnly = false;
        if (c.V0 != 0)
        {
        {
        var prev = c.S5;
        // Every branch forms V0 = S5 + 500, the bar that S4 must exceed to upshift. With S5 = 500,
        // S4 must be above 1000.
        c.V0 = c.S5 + 500;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 21, unchecked((short)500), c.V0, prev);
        }
        }
        else
        {
        {
        var prev = c.S5;
        c.V0 = c.S5 + 500;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 21, unchecked((short)500), c.V0, prev);
        }
        c.V0 = mem.ReadU32(c.S0 + 1124);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 1124, c.V0);
        c.V0 = mem.ReadU32(c.V0 + 240);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 240, c.V0);
        if (unchecked((int)c.S4) >= 0)
        {
        c.V1 = c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 20, c.V1);
        }
        else
        {
        c.V1 = c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 20, c.V1);
        {
        var zero = 0u;
        var rhs = c.V1;
        c.V1 = zero - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, zero, rhs);
        }
        }
        {
        var lhs = c.V0;
        var rhs = c.V1;
        c.V0 = (unchecked((int)lhs) < unchecked((int)rhs)) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
        }
        if (c.V0 == 0)
        {
        {
        var prev = c.S5;
        c.V0 = c.S5 + 500;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 21, unchecked((short)500), c.V0, prev);
        }
        downshiftOnly = true;
        }
        else
        {
        {
        var prev = c.S5;
        c.V0 = c.S5 + 500;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 21, unchecked((short)500), c.V0, prev);
        }
        }
        }
        // In this path a downshift needs A1 < S5, S2 of 2 or more, S7 below 6553, and S2 different
        // from the stored gear.
        if (downshiftOnly)
        {
        {
        var lhs = c.A1;
        var rhs = c.S5;
        c.V0 = (unchecked((int)lhs) < unchecked((int)rhs)) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 21, c.V0, lhs, rhs);
        }
        if (c.V0 == 0)
        {
        {
        var prev = c.S2;
        // When S2 < 2, the S7 comparison is still computed, but nothing is written.
        c.V0 = (unchecked((int)c.S2) < 2) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, unchecked((short)2), c.V0, prev);
        }
        }
        else
        {
        {
        var prev = c.S2;
        c.V0 = (unchecked((int)c.S2) < 2) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, unchecked((short)2), c.V0, prev);
        }
        if (c.V0 != 0)
        {
        {
        var prev = c.S7;
        c.V0 = (unchecked((int)c.S7) < 6553) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 23, unchecked((short)6553), c.V0, prev);
        }
        }
        else
        {
        {
        var prev = c.S7;
        c.V0 = (unchecked((int)c.S7) < 6553) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 23, unchecked((short)6553), c.V0, prev);
        }
        if (c.V0 != 0)
        {
        c.V0 = mem.ReadU8(c.S0 + 1090);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.S2 == c.V0)
        {
        c.V1 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        }
        else
        {
        c.V1 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        c.V0 = mem.ReadU32(c.S0 + 1124);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 1124, c.V0);
        // A downshift here writes 1 to car+1091, S2 to car+1090 and the record's byte at 8 to
        // car+1092, and leaves car+1089 as it was.
        mem.WriteU8(c.S0 + 1091, unchecked((byte)(c.V1)));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1091, c.V1);
        mem.WriteU8(c.S0 + 1090, unchecked((byte)(c.S2)));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1090, c.S2);
        c.V0 = mem.ReadU8(c.V0 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        mem.WriteU8(c.S0 + 1092, unchecked((byte)(c.V0)));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1092, c.V0);
        }
        }
        }
        }
        }
        else
        {
        {
        // Upshift test: S5 + 500 < S4, compared signed.
        var lhs = c.V0;
        var rhs = c.S4;
        c.V0 = (unchecked((int)lhs) < unchecked((int)rhs)) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 20, c.V0, lhs, rhs);
        }
        // Set once the gear is below the (record+4) - (S6+1) cap. It then skips the downshift test
        // at the end, even when S3 equals the stored gear and nothing is written.
        var upshiftChecked = false;
        if (c.V0 == 0)
        {
        {
        // S4 did not clear the bar, so V0 becomes A1 < S5 and drives the downshift test at the
        // end.
        var prev = c.S6;
        c.V1 = c.S6 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 22, unchecked((short)1), c.V1, prev);
        }
        {
        var lhs = c.A1;
        var rhs = c.S5;
        c.V0 = (unchecked((int)lhs) < unchecked((int)rhs)) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 21, c.V0, lhs, rhs);
        }
        }
        else
        {
        {
        var prev = c.S6;
        c.V1 = c.S6 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 22, unchecked((short)1), c.V1, prev);
        }
        // The cap check is repeated with the freshly loaded gear. At the cap, V0 becomes A1 < S5
        // and control falls through to the downshift test.
        c.V0 = mem.ReadU32(c.S0 + 1124);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 1124, c.V0);
        c.V0 = mem.ReadU32(c.V0 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4, c.V0);
        c.A0 = mem.ReadU8(c.S0 + 1090);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
        {
        var lhs = c.V0;
        var rhs = c.V1;
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
        }
        {
        var lhs = c.A0;
        var rhs = c.V0;
        c.V0 = (unchecked((int)lhs) < unchecked((int)rhs)) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, lhs, rhs);
        }
        if (c.V0 == 0)
        {
        {
        var lhs = c.A1;
        var rhs = c.S5;
        c.V0 = (unchecked((int)lhs) < unchecked((int)rhs)) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 21, c.V0, lhs, rhs);
        }
        }
        else
        {
        {
        var lhs = c.A1;
        var rhs = c.S5;
        c.V0 = (unchecked((int)lhs) < unchecked((int)rhs)) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 21, c.V0, lhs, rhs);
        }
        upshiftChecked = true;
        if (c.S3 != c.A0)
        {
        c.V0 = mem.ReadU8(c.S0 + 1090);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.V1 = mem.ReadU32(c.S0 + 1124);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 1124, c.V1);
        // An upshift stores 0 at car+1091, S3 at car+1090, the previous gear at car+1089, and the
        // record's byte at 8 at car+1092.
        mem.WriteU8(c.S0 + 1091, unchecked((byte)(0)));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1091, 0);
        mem.WriteU8(c.S0 + 1090, unchecked((byte)(c.S3)));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1090, c.S3);
        mem.WriteU8(c.S0 + 1089, unchecked((byte)(c.V0)));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1089, c.V0);
        c.V0 = mem.ReadU8(c.V1 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        mem.WriteU8(c.S0 + 1092, unchecked((byte)(c.V0)));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1092, c.V0);
        }
        }
        }
        // A downshift from this path needs only A1 < S5 and S2 different from the stored gear,
        // with no S2 or S7 limits. It also records the previous gear at car+1089.
        if (!upshiftChecked && c.V0 != 0)
        {
        c.V0 = mem.ReadU8(c.S0 + 1090);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.S2 == c.V0)
        {
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.V1 = mem.ReadU8(c.S0 + 1090);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.A0 = mem.ReadU32(c.S0 + 1124);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 1124, c.A0);
        mem.WriteU8(c.S0 + 1091, unchecked((byte)(c.V0)));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1091, c.V0);
        mem.WriteU8(c.S0 + 1090, unchecked((byte)(c.S2)));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1090, c.S2);
        mem.WriteU8(c.S0 + 1089, unchecked((byte)(c.V1)));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1089, c.V1);
        c.V0 = mem.ReadU8(c.A0 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        mem.WriteU8(c.S0 + 1092, unchecked((byte)(c.V0)));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1092, c.V0);
        }
        }
        }
        }
        // Restores RA and S7 through S0 from the frame and releases the 56 bytes, so the caller
        // gets back its saved registers and stack pointer.
        c.RA = mem.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 48, c.RA);
        c.S7 = mem.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 44, c.S7);
        c.S6 = mem.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 40, c.S6);
        c.S5 = mem.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 36, c.S5);
        c.S4 = mem.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32, c.S4);
        c.S3 = mem.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
        c.S2 = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        {
        var prev = c.SP;
        c.SP = c.SP + 56;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)56), c.SP, prev);
        }
        return;
        }
        }
    }
}
