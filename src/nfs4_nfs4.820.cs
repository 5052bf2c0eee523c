/*
 * Weather setup routines that work on emulated CPU state and memory. Every step either writes a
 * register in CpuContext or writes a value through IMemory. When Pgxp.CpuTracking is set, the same
 * operation is also passed to PgxpCpu with its register numbers, so precision tracking stays in
 * step with the values. Rain setup fills one fixed block with constant words and halfwords. Splat
 * setup walks 19 eight-byte records, found through a pointer held at GP+5712, and fills each from
 * the remainders of random results. The public wrappers check __HookSlots first; a registered hook
 * replaces the routine entirely, and otherwise the _Orig body runs.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
public static partial class nfs4_nfs4
{
    /// <summary>
    /// Writes constant rain parameters into a block at 0x80120000+18168. The word at offset 0 gets
    /// 150, the word at offset 16 gets 160, and halfwords at 8, 10, 12 and 20 through 32 get fixed
    /// values. On return V0 holds the block address, V1 holds 160 and A0 holds 1088, as the last
    /// register writes leave them.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void Weather_InitRain__Fv_Orig(CpuContext c, IMemory m) {
c.V0 = 2148663296u;
if (Pgxp.CpuTracking)
    PgxpCpu.Lui(2, c.V0);
c.V1 = 150u;
if (Pgxp.CpuTracking)
    PgxpCpu.Const(3, c.V1);
// This word is stored before V0 is advanced, so it lands at offset 0 of the block that the later
// halfword stores address relative to V0.
m.WriteU32(c.V0 + 18168u, c.V1);
if (Pgxp.CpuTracking)
    PgxpCpu.Sw(3, c.V0 + 18168u, c.V1);
var _tv157 = c.V0;
c.V0 = c.V0 + 18168u;
if (Pgxp.CpuTracking)
    PgxpCpu.Addi(2, 2, 18168, c.V0, _tv157);
c.A0 = 1088u;
if (Pgxp.CpuTracking)
    PgxpCpu.Const(4, c.A0);
c.V1 = 384u;
if (Pgxp.CpuTracking)
    PgxpCpu.Const(3, c.V1);
m.WriteU16(c.V0 + 20u, (ushort)c.V1);
if (Pgxp.CpuTracking)
    PgxpCpu.Sh(3, c.V0 + 20u, c.V1);
c.V1 = 2560u;
if (Pgxp.CpuTracking)
    PgxpCpu.Const(3, c.V1);
m.WriteU16(c.V0 + 22u, (ushort)c.V1);
if (Pgxp.CpuTracking)
    PgxpCpu.Sh(3, c.V0 + 22u, c.V1);
c.V1 = 2176u;
if (Pgxp.CpuTracking)
    PgxpCpu.Const(3, c.V1);
m.WriteU16(c.V0 + 24u, (ushort)c.V1);
if (Pgxp.CpuTracking)
    PgxpCpu.Sh(3, c.V0 + 24u, c.V1);
// The 32-bit constant is negative, and the (ushort) cast keeps only its low 16 bits, so the
// halfword holds -320 in two's complement. The value -104 at offset 10 is handled the same way.
c.V1 = 4294966976u;
if (Pgxp.CpuTracking)
    PgxpCpu.Const(3, c.V1);
m.WriteU16(c.V0 + 26u, (ushort)c.V1);
if (Pgxp.CpuTracking)
    PgxpCpu.Sh(3, c.V0 + 26u, c.V1);
c.V1 = 1408u;
if (Pgxp.CpuTracking)
    PgxpCpu.Const(3, c.V1);
m.WriteU16(c.V0 + 30u, (ushort)c.V1);
if (Pgxp.CpuTracking)
    PgxpCpu.Sh(3, c.V0 + 30u, c.V1);
c.V1 = 4294967192u;
if (Pgxp.CpuTracking)
    PgxpCpu.Const(3, c.V1);
m.WriteU16(c.V0 + 10u, (ushort)c.V1);
if (Pgxp.CpuTracking)
    PgxpCpu.Sh(3, c.V0 + 10u, c.V1);
// V1 is loaded with 160 here but is only stored at offset 16 after the A0 and zero stores. A0
// still holds 1088 from earlier, and that value goes to offsets 32 and 28.
c.V1 = 160u;
if (Pgxp.CpuTracking)
    PgxpCpu.Const(3, c.V1);
m.WriteU16(c.V0 + 32u, (ushort)c.A0);
if (Pgxp.CpuTracking)
    PgxpCpu.Sh(4, c.V0 + 32u, c.A0);
m.WriteU16(c.V0 + 28u, (ushort)c.A0);
if (Pgxp.CpuTracking)
    PgxpCpu.Sh(4, c.V0 + 28u, c.A0);
// Register 0 is passed to the tracker because the stored value is the hardwired zero register.
m.WriteU16(c.V0 + 8u, (ushort)0);
if (Pgxp.CpuTracking)
    PgxpCpu.Sh(0, c.V0 + 8u, 0u);
m.WriteU16(c.V0 + 12u, (ushort)0);
if (Pgxp.CpuTracking)
    PgxpCpu.Sh(0, c.V0 + 12u, 0u);
m.WriteU32(c.V0 + 16u, c.V1);
if (Pgxp.CpuTracking)
    PgxpCpu.Sw(3, c.V0 + 16u, c.V1);
}


/// <summary>
/// Dispatches through hook slot 1670. A registered delegate runs in place of the built-in splat
/// setup and the _Orig body is skipped; with no hook, the _Orig routine runs.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[HookSlot(1670)]
public static void Weather_InitSplats__Fv(CpuContext c, IMemory m) {
    var hook = __HookSlots[1670];
    if (hook != null) {
        hook(c, m);
        return;
    }

    Weather_InitSplats__Fv_Orig(c, m);
}


[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void Weather_InitSplats__Fv_Orig(CpuContext c, IMemory m) {
// Opens a 40-byte frame and saves RA and S0 through S4 in it. The loop keeps its counter, record
// offset, modulus, the constant 1 and the table pointer in those registers across the random
// calls, and the epilogue restores them from the same slots.
var _tv158 = c.SP;
c.SP = c.SP - 40u;
if (Pgxp.CpuTracking)
    PgxpCpu.Addi(29, 29, -40, c.SP, _tv158);
m.WriteU32(c.SP + 24u, c.S2);
if (Pgxp.CpuTracking)
    PgxpCpu.Sw(18, c.SP + 24u, c.S2);
c.S2 = 0u;
if (Pgxp.CpuTracking)
    PgxpCpu.Move(18, 0, c.S2);
c.V0 = 2148597760u;
if (Pgxp.CpuTracking)
    PgxpCpu.Lui(2, c.V0);
m.WriteU32(c.SP + 32u, c.S4);
if (Pgxp.CpuTracking)
    PgxpCpu.Sw(20, c.SP + 32u, c.S4);
var _tv159 = c.V0;
c.S4 = c.V0 + 17572u;
if (Pgxp.CpuTracking)
    PgxpCpu.Addi(20, 2, 17572, c.S4, _tv159);
m.WriteU32(c.SP + 28u, c.S3);
if (Pgxp.CpuTracking)
    PgxpCpu.Sw(19, c.SP + 28u, c.S3);
c.S3 = 1u;
if (Pgxp.CpuTracking)
    PgxpCpu.Const(19, c.S3);
m.WriteU32(c.SP + 36u, c.RA);
if (Pgxp.CpuTracking)
    PgxpCpu.Sw(31, c.SP + 36u, c.RA);
m.WriteU32(c.SP + 20u, c.S1);
if (Pgxp.CpuTracking)
    PgxpCpu.Sw(17, c.SP + 20u, c.S1);
m.WriteU32(c.SP + 16u, c.S0);
if (Pgxp.CpuTracking)
    PgxpCpu.Sw(16, c.SP + 16u, c.S0);
// Runs 19 passes, with S2 counting from 0 to 18 under a signed compare. Interrupts.Poll is called
// at the top of each pass so pending interrupts are serviced during the loop.
while (true) {
    Interrupts.Poll(c, m);
var _tv160 = c.S2;
c.V0 = (int)c.S2 < 19 ? 1u : 0u;
if (Pgxp.CpuTracking)
    PgxpCpu.Slti(2, 18, 19, c.V0, _tv160);
if (c.V0 == 0) {
    break;
}
c.V0 = m.ReadU32(c.S4 + 12u);
if (Pgxp.CpuTracking)
    PgxpCpu.Lw(2, c.S4 + 12u, c.V0);
// The word at S4+12 chooses the modulus for the second field: 120 when it equals 1 (held in S3),
// otherwise 240. The else branch assigns 240 and then 120, so 120 is the value that remains.
if (c.V0 != c.S3)
{
    c.S1 = 240u;
    if (Pgxp.CpuTracking)
        PgxpCpu.Const(17, c.S1);
}
else
{
    c.S1 = 240u;
    if (Pgxp.CpuTracking)
        PgxpCpu.Const(17, c.S1);
    c.S1 = 120u;
    if (Pgxp.CpuTracking)
        PgxpCpu.Const(17, c.S1);
}
var _tv161 = c.S2;
// Each record is 8 bytes, so S0 = index * 8; for example, index 3 gives offset 24.
c.S0 = c.S2 << 3;
if (Pgxp.CpuTracking)
    PgxpCpu.Sll(16, 18, 3, c.S0, _tv161);
// RA is set to a fixed return address before each call to random, so the callee sees the link
// value the emulated program would pass.
c.RA = 2148412472u;
if (Pgxp.CpuTracking)
    PgxpCpu.Const(31, c.RA);
random(c, m);
// 0xCCCCCCCD is a reciprocal multiplier: taking HI and shifting it right by 8 gives random / 320
// without a divide. The shifts and adds that follow rebuild 320 * q (A0*4 + A0 = 5q, then <<6 =
// 320q), so the subtraction leaves random mod 320. For 1000, q is 3, 960 is subtracted, and 40 is
// stored as the record's first halfword.
c.V1 = 3435921408u;
if (Pgxp.CpuTracking)
    PgxpCpu.Lui(3, c.V1);
var _tv162 = c.V1;
c.V1 = c.V1 | 52429u;
if (Pgxp.CpuTracking)
    PgxpCpu.Ori(3, 3, 52429, c.V1, _tv162);
var _tv163 = c.V0;
var _tv164 = c.V1;
var _tv165 = (ulong)_tv163 * (ulong)_tv164;
c.LO = (uint)(_tv165);
c.HI = (uint)(_tv165 >> 32);
if (Pgxp.CpuTracking)
    PgxpCpu.Mult(2, 3, c.HI, c.LO, _tv163, _tv164);
// The record table base is reread from the word at GP+5712 each time it is needed rather than kept
// in a register, and the record offset is then added to it.
c.A1 = m.ReadU32(c.GP + 5712u);
if (Pgxp.CpuTracking)
    PgxpCpu.Lw(5, c.GP + 5712u, c.A1);
var _tv166 = c.S0;
var _tv167 = c.A1;
c.A1 = _tv166 + _tv167;
if (Pgxp.CpuTracking)
    PgxpCpu.Add(5, 16, 5, c.A1, _tv166, _tv167);
c.V1 = c.HI;
if (Pgxp.CpuTracking)
    PgxpCpu.Mfhi(3, c.V1, c.HI);
var _tv168 = c.V1;
c.A0 = c.V1 >> 8;
if (Pgxp.CpuTracking)
    PgxpCpu.Srl(4, 3, 8, c.A0, _tv168);
var _tv169 = c.A0;
c.V1 = c.A0 << 2;
if (Pgxp.CpuTracking)
    PgxpCpu.Sll(3, 4, 2, c.V1, _tv169);
var _tv170 = c.V1;
var _tv171 = c.A0;
c.V1 = _tv170 + _tv171;
if (Pgxp.CpuTracking)
    PgxpCpu.Add(3, 3, 4, c.V1, _tv170, _tv171);
var _tv172 = c.V1;
c.V1 = c.V1 << 6;
if (Pgxp.CpuTracking)
    PgxpCpu.Sll(3, 3, 6, c.V1, _tv172);
var _tv173 = c.V0;
var _tv174 = c.V1;
c.V0 = _tv173 - _tv174;
if (Pgxp.CpuTracking)
    PgxpCpu.Sub(2, 2, 3, c.V0, _tv173, _tv174);
m.WriteU16(c.A1, (ushort)c.V0);
if (Pgxp.CpuTracking)
    PgxpCpu.Sh(2, c.A1, c.V0);
c.RA = 2148412528u;
if (Pgxp.CpuTracking)
    PgxpCpu.Const(31, c.RA);
random(c, m);
var _tv175 = c.V0;
var _tv176 = c.S1;
// The unsigned division updates LO and HI only when S1 is nonzero; a zero divisor instead reaches
// Bios.Break. S1 is 120 or 240 here, so HI receives random mod S1 (for example, 500 mod 240 = 20),
// which is stored at record offset 2.
if (_tv176 != 0) {
    c.LO = (uint)(_tv175 / _tv176);
    c.HI = (uint)(_tv175 % _tv176);
}
if (Pgxp.CpuTracking)
    PgxpCpu.Div(2, 17, c.HI, c.LO, _tv175, _tv176);
if (c.S1 == 0) {
Bios.Break(c, m);
}
c.V1 = c.HI;
if (Pgxp.CpuTracking)
    PgxpCpu.Mfhi(3, c.V1, c.HI);
c.V0 = m.ReadU32(c.GP + 5712u);
if (Pgxp.CpuTracking)
    PgxpCpu.Lw(2, c.GP + 5712u, c.V0);
var _tv177 = c.S0;
var _tv178 = c.V0;
c.V0 = _tv177 + _tv178;
if (Pgxp.CpuTracking)
    PgxpCpu.Add(2, 16, 2, c.V0, _tv177, _tv178);
m.WriteU16(c.V0 + 2u, (ushort)c.V1);
if (Pgxp.CpuTracking)
    PgxpCpu.Sh(3, c.V0 + 2u, c.V1);
c.RA = 2148412568u;
if (Pgxp.CpuTracking)
    PgxpCpu.Const(31, c.RA);
random(c, m);
// 0x1B4E81B5, with HI shifted right by 5, gives random / 300. The steps 5q, then 16*5q - 5q = 75q,
// then <<2 = 300q rebuild the multiple, leaving random mod 300. For 1000, q is 3, 900 is
// subtracted, and 100 is stored as a full word at record offset 4.
c.V1 = 458096640u;
if (Pgxp.CpuTracking)
    PgxpCpu.Lui(3, c.V1);
var _tv179 = c.V1;
c.V1 = c.V1 | 33205u;
if (Pgxp.CpuTracking)
    PgxpCpu.Ori(3, 3, 33205, c.V1, _tv179);
var _tv180 = c.V0;
var _tv181 = c.V1;
var _tv182 = (ulong)_tv180 * (ulong)_tv181;
c.LO = (uint)(_tv182);
c.HI = (uint)(_tv182 >> 32);
if (Pgxp.CpuTracking)
    PgxpCpu.Mult(2, 3, c.HI, c.LO, _tv180, _tv181);
c.V1 = m.ReadU32(c.GP + 5712u);
if (Pgxp.CpuTracking)
    PgxpCpu.Lw(3, c.GP + 5712u, c.V1);
// The index advances here, before the store. S0 already holds the old index * 8 and is only added
// to the table base, so the store still targets the current record.
var _tv183 = c.S2;
c.S2 = c.S2 + 1u;
if (Pgxp.CpuTracking)
    PgxpCpu.Addi(18, 18, 1, c.S2, _tv183);
var _tv184 = c.S0;
var _tv185 = c.V1;
c.S0 = _tv184 + _tv185;
if (Pgxp.CpuTracking)
    PgxpCpu.Add(16, 16, 3, c.S0, _tv184, _tv185);
c.A0 = c.HI;
if (Pgxp.CpuTracking)
    PgxpCpu.Mfhi(4, c.A0, c.HI);
var _tv186 = c.A0;
c.V1 = c.A0 >> 5;
if (Pgxp.CpuTracking)
    PgxpCpu.Srl(3, 4, 5, c.V1, _tv186);
var _tv187 = c.V1;
c.A0 = c.V1 << 2;
if (Pgxp.CpuTracking)
    PgxpCpu.Sll(4, 3, 2, c.A0, _tv187);
var _tv188 = c.A0;
var _tv189 = c.V1;
c.A0 = _tv188 + _tv189;
if (Pgxp.CpuTracking)
    PgxpCpu.Add(4, 4, 3, c.A0, _tv188, _tv189);
var _tv190 = c.A0;
c.V1 = c.A0 << 4;
if (Pgxp.CpuTracking)
    PgxpCpu.Sll(3, 4, 4, c.V1, _tv190);
var _tv191 = c.V1;
var _tv192 = c.A0;
c.V1 = _tv191 - _tv192;
if (Pgxp.CpuTracking)
    PgxpCpu.Sub(3, 3, 4, c.V1, _tv191, _tv192);
var _tv193 = c.V1;
c.V1 = c.V1 << 2;
if (Pgxp.CpuTracking)
    PgxpCpu.Sll(3, 3, 2, c.V1, _tv193);
var _tv194 = c.V0;
var _tv195 = c.V1;
c.V0 = _tv194 - _tv195;
if (Pgxp.CpuTracking)
    PgxpCpu.Sub(2, 2, 3, c.V0, _tv194, _tv195);
m.WriteU32(c.S0 + 4u, c.V0);
if (Pgxp.CpuTracking)
    PgxpCpu.Sw(2, c.S0 + 4u, c.V0);
}
// Restores the saved registers from the same frame slots the prologue used, then releases the 40
// bytes.
c.RA = m.ReadU32(c.SP + 36u);
if (Pgxp.CpuTracking)
    PgxpCpu.Lw(31, c.SP + 36u, c.RA);
c.S4 = m.ReadU32(c.SP + 32u);
if (Pgxp.CpuTracking)
    PgxpCpu.Lw(20, c.SP + 32u, c.S4);
c.S3 = m.ReadU32(c.SP + 28u);
if (Pgxp.CpuTracking)
    PgxpCpu.Lw(19, c.SP + 28u, c.S3);
c.S2 = m.ReadU32(c.SP + 24u);
if (Pgxp.CpuTracking)
    PgxpCpu.Lw(18, c.SP + 24u, c.S2);
c.S1 = m.ReadU32(c.SP + 20u);
if (Pgxp.CpuTracking)
    PgxpCpu.Lw(17, c.SP + 20u, c.S1);
c.S0 = m.ReadU32(c.SP + 16u);
if (Pgxp.CpuTracking)
    PgxpCpu.Lw(16, c.SP + 16u, c.S0);
var _tv196 = c.SP;
c.SP = c.SP + 40u;
if (Pgxp.CpuTracking)
    PgxpCpu.Addi(29, 29, 40, c.SP, _tv196);
}


/// <summary>
/// Hook slot 1671 overrides the state pick in the same way; without a hook, the _Orig body runs.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[HookSlot(1671)]
public static void Weather_GetNewState__Fv(CpuContext c, IMemory m) {
    var hook = __HookSlots[1671];
    if (hook != null) {
        hook(c, m);
        return;
    }

    Weather_GetNewState__Fv_Orig(c, m);
}


[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void Weather_GetNewState__Fv_Orig(CpuContext c, IMemory m) {
// Uses a 24-byte frame only to preserve RA across the call to random.
var _tv197 = c.SP;
c.SP = c.SP - 24u;
if (Pgxp.CpuTracking)
    PgxpCpu.Addi(29, 29, -24, c.SP, _tv197);
m.WriteU32(c.SP + 16u, c.RA);
if (Pgxp.CpuTracking)
    PgxpCpu.Sw(31, c.SP + 16u, c.RA);
c.RA = 2148412680u;
if (Pgxp.CpuTracking)
    PgxpCpu.Const(31, c.RA);
random(c, m);
var _tv198 = c.V0;
// Keeps the low two bits of random, a value from 0 to 3, and maps it to a result in V0. The values
// 0 and 1 give 0, 2 gives 1, and 3 gives uint.MaxValue, which is -1 as a signed word. If random's
// low bits are evenly spread, 0 comes up twice as often as each other result.
c.A0 = c.V0 & 3u;
if (Pgxp.CpuTracking)
    PgxpCpu.Andi(4, 2, 3, c.A0, _tv198);
var _tv199 = c.A0;
c.V0 = (int)c.A0 < 2 ? 1u : 0u;
if (Pgxp.CpuTracking)
    PgxpCpu.Slti(2, 4, 2, c.V0, _tv199);
if (c.V0 != 0)
{
    c.V0 = 0u;
    if (Pgxp.CpuTracking)
        PgxpCpu.Move(2, 0, c.V0);
}
else
{
    c.V0 = 0u;
    if (Pgxp.CpuTracking)
        PgxpCpu.Move(2, 0, c.V0);
    c.V1 = 2u;
    if (Pgxp.CpuTracking)
        PgxpCpu.Const(3, c.V1);
    // Each branch assigns V0 more than once, so only the last write in the branch taken is the
    // result.
    if (c.A0 == c.V1)
    {
        c.V0 = 1u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
    }
    else
    {
        c.V0 = 1u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        c.V0 = uint.MaxValue;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
    }
}
c.RA = m.ReadU32(c.SP + 16u);
if (Pgxp.CpuTracking)
    PgxpCpu.Lw(31, c.SP + 16u, c.RA);
var _tv200 = c.SP;
c.SP = c.SP + 24u;
if (Pgxp.CpuTracking)
    PgxpCpu.Addi(29, 29, 24, c.SP, _tv200);
}


/// <summary>
/// Hook slot 1672 overrides density-state changes; otherwise the _Orig routine runs.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[HookSlot(1672)]
public static void Weather_ChangeDensityState__Fv(CpuContext c, IMemory m) {
    var hook = __HookSlots[1672];
    if (hook != null) {
        hook(c, m);
        return;
    }

    Weather_ChangeDensityState__Fv_Orig(c, m);
}

}
