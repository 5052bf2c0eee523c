/*
 * Computes a weighted sum of three absolute dot products from fields of the record whose address
 * is in A0, leaving the result in V0. The three-component vector at offsets 324, 328 and 332
 * (called D below) is dotted with the vectors at 240..248, 252..260 and 264..272. Each dot
 * product's absolute value is multiplied by the weight at 308, 312 or 316 respectively. Every
 * input, and each absolute dot product, is first divided by 256 with rounding toward zero, and
 * products keep only their low 32 bits. Registers are updated step by step on CpuContext, and each
 * step is mirrored into PgxpCpu when Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
public static partial class nfs4_nfs4{

/// <summary>
/// Takes the record address in A0 and only reads memory. Besides V0 it overwrites V1, A1, A2, A3,
/// T0 to T4, LO and HI, so callers must not expect those to survive.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void Cars_CalculateRoadSpan__FP8Car_tObj_Orig(CpuContext c, IMemory m){
// The cast throws InvalidCastException if m is an IMemory implementation other than PSMemory.
PSMemory mem = (PSMemory)m;
c.T0 = mem.ReadU32(c.A0 + 324);
// Each PgxpCpu call repeats the step just done, with the indices of the registers involved (here 8
// for T0) and the resulting value. It runs only when tracking is on, so it never changes the
// computed result.
if (Pgxp.CpuTracking)        PgxpCpu.Lw(8, (uint)(c.A0 + 324), c.T0);
    // Divides by 256 rounding toward zero: a negative value gets 255 added before the arithmetic
    // shift by 8. For example, -300 becomes -45, and -45 >> 8 is -1. A bare shift would give -2,
    // and -1 would shift to -1 instead of 0. Both branches copy T0 first, so V1 holds the value
    // either way.
    if((int)c.T0 >= 0)
    {
    c.V1 = c.T0;
            if (Pgxp.CpuTracking)        PgxpCpu.Move(3, 8, c.V1);
    }
    else
    {
    c.V1 = c.T0;
            if (Pgxp.CpuTracking)        PgxpCpu.Move(3, 8, c.V1);
    uint __tmp0=c.T0;
    c.V1 = c.T0 + 255;
            if (Pgxp.CpuTracking)        PgxpCpu.Addi(3, 8, 255, c.V1, (uint)__tmp0);
    }
// First component of the second vector. In the branches below, V1 is shifted in both cases, while
// only the else branch biases V0 so that its own shift rounds toward zero.
c.V0 = mem.ReadU32(c.A0 + 240);
if (Pgxp.CpuTracking)        PgxpCpu.Lw(2, (uint)(c.A0 + 240), c.V0);
    if((int)c.V0 >= 0)
    {
    uint __tmp0=c.V1;
    // T3 keeps D's first component divided by 256. It is used again for the second dot product, so
    // nothing may overwrite T3 before then.
    c.T3 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking)        PgxpCpu.Sra(11, 3, 8, c.T3, (uint)__tmp0);
    }
    else
    {
    uint __tmp1=c.V1;
    c.T3 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking)        PgxpCpu.Sra(11, 3, 8, c.T3, (uint)__tmp1);
    uint __tmp0=c.V0;
    c.V0 = c.V0 + 255;
            if (Pgxp.CpuTracking)        PgxpCpu.Addi(2, 2, 255, c.V0, (uint)__tmp0);
    }
    uint __tmp2=c.V0;
    c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking)        PgxpCpu.Sra(2, 2, 8, c.V0, (uint)__tmp2);
    uint __tmp0__ = c.T3;
    uint __tmp1__ = c.V0;
    // Signed 32×32 multiply widened to 64 bits, then split into LO and HI. Only LO is read later,
    // so each product wraps to 32 bits. Example: 100 × 100 gives LO 10000 and HI 0.
    long __mul0__ = (long)((int)__tmp0__) * (long)((int)__tmp1__);
    c.LO = (uint)__mul0__;
    c.HI = (uint)(__mul0__ >> 32);
            if (Pgxp.CpuTracking)        PgxpCpu.Mult(11, 2, c.HI, c.LO, (uint)__tmp0__, (uint)__tmp1__, true);
// Loads D's second component, then copies the first product out of LO before the next multiply
// overwrites it.
c.A3 = mem.ReadU32(c.A0 + 328);
if (Pgxp.CpuTracking)        PgxpCpu.Lw(7, (uint)(c.A0 + 328), c.A3);
    c.A1 = c.LO;
            if (Pgxp.CpuTracking)        PgxpCpu.Mflo(5, c.A1, c.LO);
    // Same divide-by-256 step as for the first component, this time on the value from offset 328.
    if((int)c.A3 >= 0)
    {
    c.V1 = c.A3;
            if (Pgxp.CpuTracking)        PgxpCpu.Move(3, 7, c.V1);
    }
    else
    {
    c.V1 = c.A3;
            if (Pgxp.CpuTracking)        PgxpCpu.Move(3, 7, c.V1);
    uint __tmp0=c.A3;
    c.V1 = c.A3 + 255;
            if (Pgxp.CpuTracking)        PgxpCpu.Addi(3, 7, 255, c.V1, (uint)__tmp0);
    }
c.V0 = mem.ReadU32(c.A0 + 244);
if (Pgxp.CpuTracking)        PgxpCpu.Lw(2, (uint)(c.A0 + 244), c.V0);
    if((int)c.V0 >= 0)
    {
    uint __tmp0=c.V1;
    // T2 keeps D's second component divided by 256 for reuse by the second dot product.
    c.T2 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking)        PgxpCpu.Sra(10, 3, 8, c.T2, (uint)__tmp0);
    }
    else
    {
    uint __tmp1=c.V1;
    c.T2 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking)        PgxpCpu.Sra(10, 3, 8, c.T2, (uint)__tmp1);
    uint __tmp0=c.V0;
    c.V0 = c.V0 + 255;
            if (Pgxp.CpuTracking)        PgxpCpu.Addi(2, 2, 255, c.V0, (uint)__tmp0);
    }
    uint __tmp4=c.V0;
    c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking)        PgxpCpu.Sra(2, 2, 8, c.V0, (uint)__tmp4);
    uint __tmp2__ = c.T2;
    uint __tmp3__ = c.V0;
    long __mul1__ = (long)((int)__tmp2__) * (long)((int)__tmp3__);
    c.LO = (uint)__mul1__;
    c.HI = (uint)(__mul1__ >> 32);
            if (Pgxp.CpuTracking)        PgxpCpu.Mult(10, 2, c.HI, c.LO, (uint)__tmp2__, (uint)__tmp3__, true);
// Loads D's third component and copies the second product out of LO. Both branches below then add
// it to A1, so A1 holds the running dot product.
c.A2 = mem.ReadU32(c.A0 + 332);
if (Pgxp.CpuTracking)        PgxpCpu.Lw(6, (uint)(c.A0 + 332), c.A2);
    c.V1 = c.A2;
            if (Pgxp.CpuTracking)        PgxpCpu.Move(3, 6, c.V1);
    c.T4 = c.LO;
            if (Pgxp.CpuTracking)        PgxpCpu.Mflo(12, c.T4, c.LO);
    if((int)c.A2 >= 0)
    {
    uint __tmp3=c.A1;
    uint __tmp8=c.T4;
    c.A1 = __tmp3 + __tmp8;
            if (Pgxp.CpuTracking)        PgxpCpu.Add(5, 5, 12, c.A1, (uint)__tmp3, (uint)__tmp8);
    }
    else
    {
    uint __tmp6=c.A1;
    uint __tmp7=c.T4;
    c.A1 = __tmp6 + __tmp7;
            if (Pgxp.CpuTracking)        PgxpCpu.Add(5, 5, 12, c.A1, (uint)__tmp6, (uint)__tmp7);
    uint __tmp5=c.A2;
    // Only a negative value from offset 332 is biased before it is shifted into T1.
    c.V1 = c.A2 + 255;
            if (Pgxp.CpuTracking)        PgxpCpu.Addi(3, 6, 255, c.V1, (uint)__tmp5);
    }
c.V0 = mem.ReadU32(c.A0 + 248);
if (Pgxp.CpuTracking)        PgxpCpu.Lw(2, (uint)(c.A0 + 248), c.V0);
    if((int)c.V0 >= 0)
    {
    uint __tmp9=c.V1;
    // T1 keeps D's third component divided by 256, the last of the three values reused later.
    c.T1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking)        PgxpCpu.Sra(9, 3, 8, c.T1, (uint)__tmp9);
    }
    else
    {
    uint __tmp10=c.V1;
    c.T1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking)        PgxpCpu.Sra(9, 3, 8, c.T1, (uint)__tmp10);
    uint __tmp11=c.V0;
    c.V0 = c.V0 + 255;
            if (Pgxp.CpuTracking)        PgxpCpu.Addi(2, 2, 255, c.V0, (uint)__tmp11);
    }
    uint __tmp12=c.V0;
    c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking)        PgxpCpu.Sra(2, 2, 8, c.V0, (uint)__tmp12);
    uint __tmp4__ = c.T1;
    uint __tmp5__ = c.V0;
    long __mul2__ = (long)((int)__tmp4__) * (long)((int)__tmp5__);
    c.LO = (uint)__mul2__;
    c.HI = (uint)(__mul2__ >> 32);
            if (Pgxp.CpuTracking)        PgxpCpu.Mult(9, 2, c.HI, c.LO, (uint)__tmp4__, (uint)__tmp5__, true);
    c.T4 = c.LO;
            if (Pgxp.CpuTracking)        PgxpCpu.Mflo(12, c.T4, c.LO);
    uint __tmp13=c.A1;
    uint __tmp14=c.T4;
    // A1 now holds the full first dot product: (d0/256)(p0/256) + (d1/256)(p1/256) +
    // (d2/256)(p2/256).
    c.A1 = __tmp13 + __tmp14;
            if (Pgxp.CpuTracking)        PgxpCpu.Add(5, 5, 12, c.A1, (uint)__tmp13, (uint)__tmp14);
    // Absolute value, with negatives taken as 0 − A1. A1 equal to int.MinValue stays negative
    // under this negation.
    if((int)c.A1 >= 0)
    {
    c.V0 = c.A1;
            if (Pgxp.CpuTracking)        PgxpCpu.Move(2, 5, c.V0);
    }
    else
    {
    c.V0 = c.A1;
            if (Pgxp.CpuTracking)        PgxpCpu.Move(2, 5, c.V0);
    uint __tmp15=0;
    uint __tmp16=c.V0;
    c.V0 = __tmp15 - __tmp16;
            if (Pgxp.CpuTracking)        PgxpCpu.Sub(2, 0, 2, c.V0, (uint)__tmp15, (uint)__tmp16);
    }
    // V0 can only still be negative in that int.MinValue case. The bias keeps the shift by 8
    // rounding toward zero.
    if((int)c.V0 < 0)
    {
    uint __tmp17=c.V0;
    c.V0 = c.V0 + 255;
            if (Pgxp.CpuTracking)        PgxpCpu.Addi(2, 2, 255, c.V0, (uint)__tmp17);
    }
// Weight for the first term. The branch shifts |dot| by 8 into A1 and, if the weight is negative,
// biases the weight before its own shift.
c.V1 = mem.ReadU32(c.A0 + 308);
if (Pgxp.CpuTracking)        PgxpCpu.Lw(3, (uint)(c.A0 + 308), c.V1);
    if((int)c.V1 >= 0)
    {
    uint __tmp18=c.V0;
    c.A1 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking)        PgxpCpu.Sra(5, 2, 8, c.A1, (uint)__tmp18);
    }
    else
    {
    uint __tmp19=c.V0;
    c.A1 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking)        PgxpCpu.Sra(5, 2, 8, c.A1, (uint)__tmp19);
    uint __tmp20=c.V1;
    c.V1 = c.V1 + 255;
            if (Pgxp.CpuTracking)        PgxpCpu.Addi(3, 3, 255, c.V1, (uint)__tmp20);
    }
    uint __tmp21=c.V1;
    c.V0 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking)        PgxpCpu.Sra(2, 3, 8, c.V0, (uint)__tmp21);
    uint __tmp6__ = c.A1;
    uint __tmp7__ = c.V0;
    // First weighted term: (|dot|/256) × (weight/256). Example: D = (25600,0,0) and first vector
    // (25600,0,0) give 100 × 100 = 10000. Then 10000 >> 8 = 39, and a weight of 512 gives 39 × 2 =
    // 78.
    long __mul3__ = (long)((int)__tmp6__) * (long)((int)__tmp7__);
    c.LO = (uint)__mul3__;
    c.HI = (uint)(__mul3__ >> 32);
            if (Pgxp.CpuTracking)        PgxpCpu.Mult(5, 2, c.HI, c.LO, (uint)__tmp6__, (uint)__tmp7__, true);
    // A1 now becomes the accumulator for the final sum, since the first dot product is no longer
    // needed.
    c.A1 = c.LO;
            if (Pgxp.CpuTracking)        PgxpCpu.Mflo(5, c.A1, c.LO);
// Second vector, offsets 252 to 260. Its components are divided by 256 and multiplied by T3, T2
// and T1, which still hold D/256 from the first pass.
c.V0 = mem.ReadU32(c.A0 + 252);
if (Pgxp.CpuTracking)        PgxpCpu.Lw(2, (uint)(c.A0 + 252), c.V0);
    if((int)c.V0 < 0)
    {
    uint __tmp22=c.V0;
    c.V0 = c.V0 + 255;
            if (Pgxp.CpuTracking)        PgxpCpu.Addi(2, 2, 255, c.V0, (uint)__tmp22);
    }
    uint __tmp23=c.V0;
    c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking)        PgxpCpu.Sra(2, 2, 8, c.V0, (uint)__tmp23);
    uint __tmp8__ = c.T3;
    uint __tmp9__ = c.V0;
    long __mul4__ = (long)((int)__tmp8__) * (long)((int)__tmp9__);
    c.LO = (uint)__mul4__;
    c.HI = (uint)(__mul4__ >> 32);
            if (Pgxp.CpuTracking)        PgxpCpu.Mult(11, 2, c.HI, c.LO, (uint)__tmp8__, (uint)__tmp9__, true);
    // V1 starts the second dot product with T3 × (value at 252)/256.
    c.V1 = c.LO;
            if (Pgxp.CpuTracking)        PgxpCpu.Mflo(3, c.V1, c.LO);
c.V0 = mem.ReadU32(c.A0 + 256);
if (Pgxp.CpuTracking)        PgxpCpu.Lw(2, (uint)(c.A0 + 256), c.V0);
    if((int)c.V0 < 0)
    {
    uint __tmp24=c.V0;
    c.V0 = c.V0 + 255;
            if (Pgxp.CpuTracking)        PgxpCpu.Addi(2, 2, 255, c.V0, (uint)__tmp24);
    }
    uint __tmp25=c.V0;
    c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking)        PgxpCpu.Sra(2, 2, 8, c.V0, (uint)__tmp25);
    uint __tmp10__ = c.T2;
    uint __tmp11__ = c.V0;
    long __mul5__ = (long)((int)__tmp10__) * (long)((int)__tmp11__);
    c.LO = (uint)__mul5__;
    c.HI = (uint)(__mul5__ >> 32);
            if (Pgxp.CpuTracking)        PgxpCpu.Mult(10, 2, c.HI, c.LO, (uint)__tmp10__, (uint)__tmp11__, true);
    c.T4 = c.LO;
            if (Pgxp.CpuTracking)        PgxpCpu.Mflo(12, c.T4, c.LO);
// Both branches add the T2 product into V1, and only a negative value from offset 260 is biased.
c.V0 = mem.ReadU32(c.A0 + 260);
if (Pgxp.CpuTracking)        PgxpCpu.Lw(2, (uint)(c.A0 + 260), c.V0);
    if((int)c.V0 >= 0)
    {
    uint __tmp26=c.V1;
    uint __tmp31=c.T4;
    c.V1 = __tmp26 + __tmp31;
            if (Pgxp.CpuTracking)        PgxpCpu.Add(3, 3, 12, c.V1, (uint)__tmp26, (uint)__tmp31);
    }
    else
    {
    uint __tmp29=c.V1;
    uint __tmp30=c.T4;
    c.V1 = __tmp29 + __tmp30;
            if (Pgxp.CpuTracking)        PgxpCpu.Add(3, 3, 12, c.V1, (uint)__tmp29, (uint)__tmp30);
    uint __tmp28=c.V0;
    c.V0 = c.V0 + 255;
            if (Pgxp.CpuTracking)        PgxpCpu.Addi(2, 2, 255, c.V0, (uint)__tmp28);
    }
    uint __tmp32=c.V0;
    c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking)        PgxpCpu.Sra(2, 2, 8, c.V0, (uint)__tmp32);
    uint __tmp12__ = c.T1;
    uint __tmp13__ = c.V0;
    long __mul6__ = (long)((int)__tmp12__) * (long)((int)__tmp13__);
    c.LO = (uint)__mul6__;
    c.HI = (uint)(__mul6__ >> 32);
            if (Pgxp.CpuTracking)        PgxpCpu.Mult(9, 2, c.HI, c.LO, (uint)__tmp12__, (uint)__tmp13__, true);
    c.T4 = c.LO;
            if (Pgxp.CpuTracking)        PgxpCpu.Mflo(12, c.T4, c.LO);
    uint __tmp33=c.V1;
    uint __tmp34=c.T4;
    // V0 is the complete second dot product.
    c.V0 = __tmp33 + __tmp34;
            if (Pgxp.CpuTracking)        PgxpCpu.Add(2, 3, 12, c.V0, (uint)__tmp33, (uint)__tmp34);
    // Absolute value and int.MinValue bias again, matching the first term.
    if((int)c.V0 >= 0)
    {
    c.V1 = c.V0;
            if (Pgxp.CpuTracking)        PgxpCpu.Move(3, 2, c.V1);
    }
    else
    {
    c.V1 = c.V0;
            if (Pgxp.CpuTracking)        PgxpCpu.Move(3, 2, c.V1);
    uint __tmp35=0;
    uint __tmp36=c.V1;
    c.V1 = __tmp35 - __tmp36;
            if (Pgxp.CpuTracking)        PgxpCpu.Sub(3, 0, 3, c.V1, (uint)__tmp35, (uint)__tmp36);
    }
    if((int)c.V1 < 0)
    {
    uint __tmp37=c.V1;
    c.V1 = c.V1 + 255;
            if (Pgxp.CpuTracking)        PgxpCpu.Addi(3, 3, 255, c.V1, (uint)__tmp37);
    }
// Weight for the second term. Its division by 256 and the shift of |dot| follow the same pattern
// as at offset 308.
c.V0 = mem.ReadU32(c.A0 + 312);
if (Pgxp.CpuTracking)        PgxpCpu.Lw(2, (uint)(c.A0 + 312), c.V0);
    if((int)c.V0 >= 0)
    {
    uint __tmp38=c.V1;
    c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking)        PgxpCpu.Sra(3, 3, 8, c.V1, (uint)__tmp38);
    }
    else
    {
    uint __tmp39=c.V1;
    c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking)        PgxpCpu.Sra(3, 3, 8, c.V1, (uint)__tmp39);
    uint __tmp40=c.V0;
    c.V0 = c.V0 + 255;
            if (Pgxp.CpuTracking)        PgxpCpu.Addi(2, 2, 255, c.V0, (uint)__tmp40);
    }
    uint __tmp41=c.V0;
    c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking)        PgxpCpu.Sra(2, 2, 8, c.V0, (uint)__tmp41);
    uint __tmp14__ = c.V1;
    uint __tmp15__ = c.V0;
    // Second weighted term, left in LO and then moved into T4.
    long __mul7__ = (long)((int)__tmp14__) * (long)((int)__tmp15__);
    c.LO = (uint)__mul7__;
    c.HI = (uint)(__mul7__ >> 32);
            if (Pgxp.CpuTracking)        PgxpCpu.Mult(3, 2, c.HI, c.LO, (uint)__tmp14__, (uint)__tmp15__, true);
// D's first component is read again from memory instead of from T3. This method writes no memory,
// so the value is the same as before.
c.V1 = mem.ReadU32(c.A0 + 324);
if (Pgxp.CpuTracking)        PgxpCpu.Lw(3, (uint)(c.A0 + 324), c.V1);
    c.T4 = c.LO;
            if (Pgxp.CpuTracking)        PgxpCpu.Mflo(12, c.T4, c.LO);
    // Both branches add the second weighted term into A1. Only the else branch biases the reloaded
    // negative component before it is shifted.
    if((int)c.V1 >= 0)
    {
    uint __tmp42=c.A1;
    uint __tmp47=c.T4;
    c.A1 = __tmp42 + __tmp47;
            if (Pgxp.CpuTracking)        PgxpCpu.Add(5, 5, 12, c.A1, (uint)__tmp42, (uint)__tmp47);
    }
    else
    {
    uint __tmp45=c.A1;
    uint __tmp46=c.T4;
    c.A1 = __tmp45 + __tmp46;
            if (Pgxp.CpuTracking)        PgxpCpu.Add(5, 5, 12, c.A1, (uint)__tmp45, (uint)__tmp46);
    uint __tmp44=c.V1;
    c.V1 = c.V1 + 255;
            if (Pgxp.CpuTracking)        PgxpCpu.Addi(3, 3, 255, c.V1, (uint)__tmp44);
    }
// Third vector, offsets 264 to 272. Its dot product with D is built in A2, starting with (value at
// 324)/256 × (value at 264)/256.
c.V0 = mem.ReadU32(c.A0 + 264);
if (Pgxp.CpuTracking)        PgxpCpu.Lw(2, (uint)(c.A0 + 264), c.V0);
    if((int)c.V0 >= 0)
    {
    uint __tmp48=c.V1;
    c.A2 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking)        PgxpCpu.Sra(6, 3, 8, c.A2, (uint)__tmp48);
    }
    else
    {
    uint __tmp49=c.V1;
    c.A2 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking)        PgxpCpu.Sra(6, 3, 8, c.A2, (uint)__tmp49);
    uint __tmp50=c.V0;
    c.V0 = c.V0 + 255;
            if (Pgxp.CpuTracking)        PgxpCpu.Addi(2, 2, 255, c.V0, (uint)__tmp50);
    }
    uint __tmp51=c.V0;
    c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking)        PgxpCpu.Sra(2, 2, 8, c.V0, (uint)__tmp51);
    uint __tmp16__ = c.A2;
    uint __tmp17__ = c.V0;
    long __mul8__ = (long)((int)__tmp16__) * (long)((int)__tmp17__);
    c.LO = (uint)__mul8__;
    c.HI = (uint)(__mul8__ >> 32);
            if (Pgxp.CpuTracking)        PgxpCpu.Mult(6, 2, c.HI, c.LO, (uint)__tmp16__, (uint)__tmp17__, true);
// D's second component is reloaded and biased if negative, then shifted once the value at 268 is
// known.
c.V1 = mem.ReadU32(c.A0 + 328);
if (Pgxp.CpuTracking)        PgxpCpu.Lw(3, (uint)(c.A0 + 328), c.V1);
    c.A2 = c.LO;
            if (Pgxp.CpuTracking)        PgxpCpu.Mflo(6, c.A2, c.LO);
    if((int)c.V1 < 0)
    {
    uint __tmp52=c.V1;
    c.V1 = c.V1 + 255;
            if (Pgxp.CpuTracking)        PgxpCpu.Addi(3, 3, 255, c.V1, (uint)__tmp52);
    }
c.V0 = mem.ReadU32(c.A0 + 268);
if (Pgxp.CpuTracking)        PgxpCpu.Lw(2, (uint)(c.A0 + 268), c.V0);
    if((int)c.V0 >= 0)
    {
    uint __tmp53=c.V1;
    c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking)        PgxpCpu.Sra(3, 3, 8, c.V1, (uint)__tmp53);
    }
    else
    {
    uint __tmp54=c.V1;
    c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking)        PgxpCpu.Sra(3, 3, 8, c.V1, (uint)__tmp54);
    uint __tmp55=c.V0;
    c.V0 = c.V0 + 255;
            if (Pgxp.CpuTracking)        PgxpCpu.Addi(2, 2, 255, c.V0, (uint)__tmp55);
    }
    uint __tmp56=c.V0;
    c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking)        PgxpCpu.Sra(2, 2, 8, c.V0, (uint)__tmp56);
    uint __tmp18__ = c.V1;
    uint __tmp19__ = c.V0;
    long __mul9__ = (long)((int)__tmp18__) * (long)((int)__tmp19__);
    c.LO = (uint)__mul9__;
    c.HI = (uint)(__mul9__ >> 32);
            if (Pgxp.CpuTracking)        PgxpCpu.Mult(3, 2, c.HI, c.LO, (uint)__tmp18__, (uint)__tmp19__, true);
    // D's third component is reloaded, and both branches then add the second product into A2.
    c.V1 = mem.ReadU32(c.A0 + 332);
    if (Pgxp.CpuTracking)        PgxpCpu.Lw(3, (uint)(c.A0 + 332), c.V1);
c.T4 = c.LO;
            if (Pgxp.CpuTracking)        PgxpCpu.Mflo(12, c.T4, c.LO);
    if((int)c.V1 >= 0)
    {
    uint __tmp57=c.A2;
    uint __tmp62=c.T4;
    c.A2 = __tmp57 + __tmp62;
            if (Pgxp.CpuTracking)        PgxpCpu.Add(6, 6, 12, c.A2, (uint)__tmp57, (uint)__tmp62);
    }
    else
    {
    uint __tmp60=c.A2;
    uint __tmp61=c.T4;
    c.A2 = __tmp60 + __tmp61;
            if (Pgxp.CpuTracking)        PgxpCpu.Add(6, 6, 12, c.A2, (uint)__tmp60, (uint)__tmp61);
    uint __tmp59=c.V1;
    c.V1 = c.V1 + 255;
            if (Pgxp.CpuTracking)        PgxpCpu.Addi(3, 3, 255, c.V1, (uint)__tmp59);
    }
c.V0 = mem.ReadU32(c.A0 + 272);
if (Pgxp.CpuTracking)        PgxpCpu.Lw(2, (uint)(c.A0 + 272), c.V0);
    if((int)c.V0 >= 0)
    {
    uint __tmp63=c.V1;
    c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking)        PgxpCpu.Sra(3, 3, 8, c.V1, (uint)__tmp63);
    }
    else
    {
    uint __tmp64=c.V1;
    c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking)        PgxpCpu.Sra(3, 3, 8, c.V1, (uint)__tmp64);
    uint __tmp65=c.V0;
    c.V0 = c.V0 + 255;
            if (Pgxp.CpuTracking)        PgxpCpu.Addi(2, 2, 255, c.V0, (uint)__tmp65);
    }
    uint __tmp66=c.V0;
    c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking)        PgxpCpu.Sra(2, 2, 8, c.V0, (uint)__tmp66);
    uint __tmp20__ = c.V1;
    uint __tmp21__ = c.V0;
    long __mul10__ = (long)((int)__tmp20__) * (long)((int)__tmp21__);
    c.LO = (uint)__mul10__;
    c.HI = (uint)(__mul10__ >> 32);
            if (Pgxp.CpuTracking)        PgxpCpu.Mult(3, 2, c.HI, c.LO, (uint)__tmp20__, (uint)__tmp21__, true);
    c.T4 = c.LO;
            if (Pgxp.CpuTracking)        PgxpCpu.Mflo(12, c.T4, c.LO);
    uint __tmp67=c.A2;
    uint __tmp68=c.T4;
    // V0 is the complete third dot product.
    c.V0 = __tmp67 + __tmp68;
            if (Pgxp.CpuTracking)        PgxpCpu.Add(2, 6, 12, c.V0, (uint)__tmp67, (uint)__tmp68);
    // Absolute value and int.MinValue bias, as for the first two terms.
    if((int)c.V0 >= 0)
    {
    c.V1 = c.V0;
            if (Pgxp.CpuTracking)        PgxpCpu.Move(3, 2, c.V1);
    }
    else
    {
    c.V1 = c.V0;
            if (Pgxp.CpuTracking)        PgxpCpu.Move(3, 2, c.V1);
    uint __tmp69=0;
    uint __tmp70=c.V1;
    c.V1 = __tmp69 - __tmp70;
            if (Pgxp.CpuTracking)        PgxpCpu.Sub(3, 0, 3, c.V1, (uint)__tmp69, (uint)__tmp70);
    }
    if((int)c.V1 < 0)
    {
    uint __tmp71=c.V1;
    c.V1 = c.V1 + 255;
            if (Pgxp.CpuTracking)        PgxpCpu.Addi(3, 3, 255, c.V1, (uint)__tmp71);
    }
// Weight for the third term, divided by 256 like the other two weights.
c.V0 = mem.ReadU32(c.A0 + 316);
if (Pgxp.CpuTracking)        PgxpCpu.Lw(2, (uint)(c.A0 + 316), c.V0);
    if((int)c.V0 >= 0)
    {
    uint __tmp72=c.V1;
    c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking)        PgxpCpu.Sra(3, 3, 8, c.V1, (uint)__tmp72);
    }
    else
    {
    uint __tmp73=c.V1;
    c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking)        PgxpCpu.Sra(3, 3, 8, c.V1, (uint)__tmp73);
    uint __tmp74=c.V0;
    c.V0 = c.V0 + 255;
            if (Pgxp.CpuTracking)        PgxpCpu.Addi(2, 2, 255, c.V0, (uint)__tmp74);
    }
    uint __tmp75=c.V0;
    c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking)        PgxpCpu.Sra(2, 2, 8, c.V0, (uint)__tmp75);
    uint __tmp22__ = c.V1;
    uint __tmp23__ = c.V0;
    long __mul11__ = (long)((int)__tmp22__) * (long)((int)__tmp23__);
    c.LO = (uint)__mul11__;
    c.HI = (uint)(__mul11__ >> 32);
            if (Pgxp.CpuTracking)        PgxpCpu.Mult(3, 2, c.HI, c.LO, (uint)__tmp22__, (uint)__tmp23__, true);
    c.T4 = c.LO;
            if (Pgxp.CpuTracking)        PgxpCpu.Mflo(12, c.T4, c.LO);
    // Final result: the sum of the three weighted terms, left in V0. Example: terms of 78, 0 and
    // 10 give 88. Additions wrap on 32-bit overflow.
    uint __tmp76=c.A1;
    uint __tmp77=c.T4;
    c.V0 = __tmp76 + __tmp77;
            if (Pgxp.CpuTracking)        PgxpCpu.Add(2, 5, 12, c.V0, (uint)__tmp76, (uint)__tmp77);
}
}
