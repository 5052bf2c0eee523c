/*
 * Reads a car's current road slice index from its halfword at offset 8 and steps it by a signed
 * offset. The result wraps against a slice count held in the word at 0x80140000 - 9540. It then
 * dot-products signed byte fields from 32-byte slice records, found through the table pointer at
 * 0x80140000 - 9548. CalcRoadBend pairs two bytes of the stepped slice with two bytes of the
 * current slice, while CalcFutureLateralVel pairs three bytes of the stepped slice with three car
 * words through fixedmult. Both take the car in A0 and the offset in A1, return the sum in V0, and
 * mirror each register step to the PGXP tracker when CpuTracking is on.
 */
using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Takes the car pointer in A0 and a signed slice offset in A1. Returns in V0 four times
        /// (target byte 15 * current byte 18 + target byte 17 * current byte 20). A0 to A3, V1, T0,
        /// HI and LO are overwritten, and no stack is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AIWorld_CalcRoadBend__FP8Car_tObji_Orig(CpuContext c, IMemory m)
        {
            var psm = (PSMemory)(object)m;
            // A2 holds the sign-extended current slice index for the whole method and is reused
            // later to address the current slice record.
            c.A2 = (uint)(short)psm.ReadU16(c.A0 + 8);
            // Each PgxpCpu call repeats the register operation just above it for the precision
            // tracker, passing MIPS register numbers (2 = V0, 3 = V1, 4 to 7 = A0 to A3, 8 = T0)
            // and the operand values.
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.A0 + 8, c.A2);
    // A non-negative offset can only overshoot the end, so only an upper check is made. The wrap
    // is a single subtraction or addition of the count, so it stays in range only while the
    // offset's magnitude is at most the count. Example with count 100: index 95 plus 10 gives 105,
    // which becomes 5.
    if ((int)c.A1 >= (int)0) {
        c.V1 = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = psm.ReadU32(c.V1 - 9540);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9540, c.V1);
        var t0 = c.A2;
        var t1 = c.A1;
        c.A1 = (uint)(t0 + t1);
        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 6, 5, c.A1, t0, t1);
        var t2 = c.A1;
        var t3 = c.V1;
        c.V0 = (uint)((int)t2 < (int)t3 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 3, c.V0, t2, t3);
        // An index equal to the count also wraps, to 0.
        if (c.V0 == 0) {
            var t4 = c.A1;
            var t5 = c.V1;
            c.A1 = (uint)(t4 - t5);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 3, c.A1, t4, t5);
        }
    }
    else
    {
        var t6 = c.A2;
        var t7 = c.A1;
        c.A1 = (uint)(t6 + t7);
        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 6, 5, c.A1, t6, t7);
        // Example with count 100: index 3 plus -10 gives -7, which becomes 93.
        if ((int)c.A1 < (int)0) {
            c.V0 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = psm.ReadU32(c.V0 - 9540);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9540, c.V0);
            var t8 = c.A1;
            var t9 = c.V0;
            c.A1 = (uint)(t8 + t9);
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, t8, t9);
        }
    }
    // Shifting the wrapped index left by 5 and adding the table base gives a 32-byte record
    // address in A3.
    c.V1 = 0x80140000u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
    c.V1 = psm.ReadU32(c.V1 - 9548);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9548, c.V1);
    var at = c.A1;
    c.V0 = (uint)(c.A1 << (int)(5 & 31));
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 5, c.V0, at);
    var v0 = c.V0;
    var v1 = c.V1;
    c.A3 = (uint)(v0 + v1);
    if (Pgxp.CpuTracking) PgxpCpu.Add(7, 2, 3, c.A3, v0, v1);
    // Signed byte 15 of the target slice is moved up to bit 9. Together with the arithmetic shift
    // right by 8 below, this yields exactly twice the byte.
    c.V0 = (uint)(sbyte)psm.ReadU8(c.A3 + 15);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    var v01 = c.V0;
    c.A0 = (uint)(c.V0 << (int)(9 & 31));
    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 9, c.A0, v01);
    if ((int)c.A0 >= (int)0) {
        var at2 = c.A2;
        c.V0 = (uint)(c.A2 << (int)(5 & 31));
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 5, c.V0, at2);
    }
    else
    {
        var at3 = c.A2;
        c.V0 = (uint)(c.A2 << (int)(5 & 31));
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 5, c.V0, at3);
        // Adding 255 before an arithmetic right shift by 8 rounds a negative value toward zero.
        // Because the value is a multiple of 512, the result is still twice the byte: byte -3
        // gives -1536, then -1281, then -6.
        var t = c.A0;
        c.A0 = (uint)(c.A0 + 255);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 255, c.A0, t);
    }
    var v02 = c.V0;
    var v11 = c.V1;
    // A2 now points at the current slice record, from the unwrapped index at offset 8, not at the
    // target record in A3.
    c.A2 = (uint)(v02 + v11);
    if (Pgxp.CpuTracking) PgxpCpu.Add(6, 2, 3, c.A2, v02, v11);
    c.V0 = (uint)(sbyte)psm.ReadU8(c.A2 + 18);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    var v03 = c.V0;
    c.V1 = (uint)(c.V0 << (int)(9 & 31));
    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 9, c.V1, v03);
    if ((int)c.V1 >= (int)0) {
        var at4 = c.A0;
        c.A1 = (uint)((int)c.A0 >> (int)8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 4, 8, c.A1, at4);
    }
    else
    {
        var at5 = c.A0;
        c.A1 = (uint)((int)c.A0 >> (int)8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 4, 8, c.A1, at5);
        var t01 = c.V1;
        c.V1 = (uint)(c.V1 + 255);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, t01);
    }
    c.V0 = (uint)(sbyte)psm.ReadU8(c.A3 + 17);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    var v04 = c.V0;
    c.A0 = (uint)(c.V0 << (int)(9 & 31));
    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 9, c.A0, v04);
    var t02 = c.V1;
    c.V0 = (uint)((int)c.V1 >> (int)8);
    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 8, c.V0, t02);
    var t10 = c.A1;
    var t11 = c.V0;
    // MIPS mult splits a 64-bit product across HI and LO, and only LO is kept. The two doubled
    // bytes lie in -256..254, so their product fits.
    long t12 = (long)(int)t10 * (long)(int)t11;
    c.LO = (uint)t12;
    c.HI = (uint)(t12 >> 32);
    if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, t10, t11, true);
    c.A1 = (uint)c.LO;
    if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
    // The negative adjustment for target byte 17 is made after the multiply, just before its shift
    // right.
    if ((int)c.A0 < (int)0) {
        var t13 = c.A0;
        c.A0 = (uint)(c.A0 + 255);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 255, c.A0, t13);
    }
    // Current slice byte 20 pairs with target byte 17 in the same way byte 18 paired with byte 15.
    c.V0 = (uint)(sbyte)psm.ReadU8(c.A2 + 20);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    var v05 = c.V0;
    c.V0 = (uint)(c.V0 << (int)(9 & 31));
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 9, c.V0, v05);
    if ((int)c.V0 >= (int)0) {
        var at6 = c.A0;
        c.V1 = (uint)((int)c.A0 >> (int)8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 4, 8, c.V1, at6);
    }
    else
    {
        var at7 = c.A0;
        c.V1 = (uint)((int)c.A0 >> (int)8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 4, 8, c.V1, at7);
        var t03 = c.V0;
        c.V0 = (uint)(c.V0 + 255);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, t03);
    }
    var t04 = c.V0;
    c.V0 = (uint)((int)c.V0 >> (int)8);
    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, t04);
    var t14 = c.V1;
    var t15 = c.V0;
    long t16 = (long)(int)t14 * (long)(int)t15;
    c.LO = (uint)t16;
    c.HI = (uint)(t16 >> 32);
    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, t14, t15, true);
    c.T0 = (uint)c.LO;
    if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
    var v06 = c.A1;
    var v2 = c.T0;
    // Example: bytes 15 = 10, 18 = 3, 17 = -2, 20 = 5 give 20*6 + (-4)*10 = 80, which is 4 * (30 -
    // 10).
    c.V0 = (uint)(v06 + v2);
    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 8, c.V0, v06, v2);
        }

        /// <summary>
        /// A delegate stored in slot 453 of __HookSlots replaces the routine entirely. When the
        /// slot is null, the body runs with the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(453)]
        public static void AIWorld_CalcFutureLateralVel__FP8Car_tObji(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[453];
            if (hook != null) { hook(c, m); return; }
            AIWorld_CalcFutureLateralVel__FP8Car_tObji_Orig(c, m);
        }
        /// <summary>
        /// Takes the car pointer in A0 and a signed slice offset in A1. Returns in V0 the sum of
        /// three fixedmult results, each pairing a car word at offset 172, 176 or 180 with byte 18,
        /// 19 or 20 of the wrapped slice record shifted left 9. S0, S1 and RA are saved in a
        /// 48-byte frame across the calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AIWorld_CalcFutureLateralVel__FP8Car_tObji_Orig(CpuContext c, IMemory m)
        {
            var psm = (PSMemory)(object)m;
            var s = c.SP;
            // S0, S1 and RA sit at SP+32, +36 and +40, and SP+16 to +24 hold the three shifted
            // bytes.
            c.SP = (uint)(c.SP + -48);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, s);
            psm.WriteU32((uint)(c.SP + 36), c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36, c.S1);
            // S1 keeps the car pointer because A0 and A1 are rewritten for each fixedmult call.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            psm.WriteU32((uint)(c.SP + 40), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 40, c.RA);
            psm.WriteU32((uint)(c.SP + 32), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
            c.V0 = psm.ReadU32(c.S1 + 608);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 608, c.V0);
            var at = c.V0;
            c.V0 = (uint)(c.V0 & 16);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 16, c.V0, at);
    // With bit 0x10 of the car word at offset 608 clear, the offset in A1 is used unchanged.
    if (c.V0 == 0) {
        c.V1 = 0x130000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
    }
    else
    {
        c.V1 = 0x130000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // With the bit set, the absolute value of the car word at offset 1380 is compared against
        // 0x13FFFF. If it is not larger, the offset becomes 0 and the current slice itself is
        // used. 0x80000000 negates to itself and stays negative, so it also zeroes the offset.
        c.V0 = psm.ReadU32(c.S1 + 1380);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1380, c.V0);
        var fr0 = c.V1;
        c.V1 = (uint)(c.V1 | 65535);
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 65535, c.V1, fr0);
        if ((int)c.V0 < (int)0) {
            var z = 0u;
            var t1 = c.V0;
            c.V0 = (uint)(z - t1);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, z, t1);
        }
        var t2 = c.V1;
        var t3 = c.V0;
        c.V1 = (uint)((int)t2 < (int)t3 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, t2, t3);
        if (c.V1 == 0) {
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        }
    }
    // This is the same single-step wrap as in CalcRoadBend, with the result left in V1. Example
    // with count 100: index 2 and offset -5 give -3, then 97.
    c.V0 = (uint)(short)psm.ReadU16(c.S1 + 8);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 8, c.V0);
    if ((int)c.A1 < (int)0) {
        var t5 = c.V0;
        var t6 = c.A1;
        c.V1 = (uint)(t5 + t6);
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 5, c.V1, t5, t6);
        if ((int)c.V1 < (int)0) {
            c.V0 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = psm.ReadU32(c.V0 - 9540);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9540, c.V0);
            var t11 = c.V1;
            var t21 = c.V0;
            c.V1 = (uint)(t11 + t21);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t11, t21);
        }
    }
    else
    {
        var t7 = c.V0;
        var t8 = c.A1;
        c.V1 = (uint)(t7 + t8);
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 5, c.V1, t7, t8);
        c.A0 = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = psm.ReadU32(c.A0 - 9540);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 9540, c.A0);
        var t9 = c.V1;
        var t02 = c.A0;
        c.V0 = (uint)((int)t9 < (int)t02 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, t9, t02);
        if (c.V0 == 0) {
            var s1 = c.V1;
            var s2 = c.A0;
            c.V1 = (uint)(s1 - s2);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, s1, s2);
        }
    }
    c.V0 = 0x80140000u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    c.V0 = psm.ReadU32(c.V0 - 9548);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9548, c.V0);
    var at2 = c.V1;
    c.V1 = (uint)(c.V1 << (int)(5 & 31));
    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 5, c.V1, at2);
    var v1 = c.V1;
    var v0 = c.V0;
    c.V1 = (uint)(v1 + v0);
    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, v1, v0);
    // Each of bytes 18, 19 and 20 is sign-extended and shifted left 9, so byte -1 becomes -512.
    // The values are spilled to the frame because the calls overwrite the argument registers.
    c.A1 = (uint)(sbyte)psm.ReadU8(c.V1 + 18);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
    var at3 = c.A1;
    c.A1 = (uint)(c.A1 << (int)(9 & 31));
    if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 9, c.A1, at3);
    psm.WriteU32((uint)(c.SP + 16), c.A1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 16, c.A1);
    c.V0 = (uint)(sbyte)psm.ReadU8(c.V1 + 19);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    var t31 = c.V0;
    c.V0 = (uint)(c.V0 << (int)(9 & 31));
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 9, c.V0, t31);
    psm.WriteU32((uint)(c.SP + 20), c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
    c.V0 = (uint)(sbyte)psm.ReadU8(c.V1 + 20);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    var t41 = c.V0;
    c.V0 = (uint)(c.V0 << (int)(9 & 31));
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 9, c.V0, t41);
    psm.WriteU32((uint)(c.SP + 24), c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
    c.A0 = psm.ReadU32(c.S1 + 172);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 172, c.A0);
    // Setting RA before each call does what MIPS jal does. The caller's RA was saved at SP+40 in
    // the prologue.
    c.RA = 0x80074178u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    fixedmult(c, m);
    c.A0 = psm.ReadU32(c.S1 + 176);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 176, c.A0);
    c.A1 = psm.ReadU32(c.SP + 20);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 20, c.A1);
    // The first result is parked in S0, a saved register that the epilogue restores.
    c.S0 = c.V0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
    c.RA = 0x80074188u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    fixedmult(c, m);
    c.A0 = psm.ReadU32(c.S1 + 180);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 180, c.A0);
    c.A1 = psm.ReadU32(c.SP + 24);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 24, c.A1);
    // S1 is read for the offset-180 load just above and only then reused for the second result, so
    // this order must be kept.
    c.S1 = c.V0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
    c.RA = 0x80074198u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    fixedmult(c, m);
    // V0 holds the third result, and the three results are summed into V0.
    var t13 = c.S0;
    var t14 = c.S1;
    c.S0 = (uint)(t13 + t14);
    if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 17, c.S0, t13, t14);
    var t03 = c.S0;
    var t12 = c.V0;
    c.V0 = (uint)(t03 + t12);
    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, t03, t12);
    // Restores RA, S1 and S0 and releases the frame, leaving only V0 as the result.
    c.RA = psm.ReadU32(c.SP + 40);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 40, c.RA);
    c.S1 = psm.ReadU32(c.SP + 36);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36, c.S1);
    c.S0 = psm.ReadU32(c.SP + 32);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
    var sp = c.SP;
    c.SP = (uint)(c.SP + 48);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, sp);
        }

        /// <summary>
        /// Slot 454 wraps CalcSpeed the same way, falling back to its _Orig body when no delegate
        /// is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(454)]
        public static void AIWorld_CalcSpeed__FP8Car_tObj(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[454];
            if (hook != null) { hook(c, m); return; }
            AIWorld_CalcSpeed__FP8Car_tObj_Orig(c, m);
        }
    }
}
