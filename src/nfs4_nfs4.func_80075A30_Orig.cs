/*
 * Runs one update for the car whose pointer is the first word of a 56-byte record selected by A1.
 * If that pointer is non-null and AudioClc_CalcDopplerShiftRatio returns a non-negative value, it
 * derives a distance, a direction ratio clamped to ±0x10000, a squared distance capped at 0x1324,
 * a speed figure and an S5 value read from globals. These values feed func_80079B54,
 * AudioCmn_TrafficSkidSFX for each skid entry, and the horn and siren calls. The record (S3) keeps
 * state between calls: +0xC and +0x14 receive the speed and the capped value, and +0x20 to +0x2C
 * drive a horn timer. Each emulated MIPS step is mirrored to PgxpCpu when Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80075A30_Orig(CpuContext c, IMemory m) { // 80075A30
PSMemory b = (PSMemory)m;
// Opens a 72-byte frame. Saved registers sit at SP+32..SP+68, and later calls take their stack
// arguments from SP+0x10..SP+0x1C.
uint oldSp = c.SP; c.SP -= 72; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -72, c.SP, oldSp);
b.WriteU32(c.SP + 60, c.S7); if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 60, c.S7);
c.S7 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(23, 5, c.S7);
uint slot = c.S7;
// The record offset is slot*56, built as ((slot<<3)-slot)<<3. For slot 2 that is (16-2)*8 = 112.
c.V1 = c.S7 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 23, 3, c.V1, slot);
uint slot8 = c.V1;
uint slotSub = c.S7;
c.V1 = slot8 - slotSub; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 23, c.V1, slot8, slotSub);
uint slot7 = c.V1;
c.V1 = c.V1 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 3, c.V1, slot7);
c.V0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
uint tableHi = c.V0;
// The record table base is 0x80110000-0x9F4. S3 holds the record address until the epilogue.
c.V0 = c.V0 - 0x9F4; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -0x9F4, c.V0, tableHi);
b.WriteU32(c.SP + 44, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 44, c.S3);
uint slotOffset = c.V1;
uint tableBase = c.V0;
c.S3 = slotOffset + tableBase; if (Pgxp.CpuTracking) PgxpCpu.Add(19, 3, 2, c.S3, slotOffset, tableBase);
b.WriteU32(c.SP + 68, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 68, c.RA);
b.WriteU32(c.SP + 64, c.FP); if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 64, c.FP);
b.WriteU32(c.SP + 56, c.S6); if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 56, c.S6);
b.WriteU32(c.SP + 52, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 52, c.S5);
b.WriteU32(c.SP + 48, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 48, c.S4);
b.WriteU32(c.SP + 40, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40, c.S2);
b.WriteU32(c.SP + 36, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36, c.S1);
b.WriteU32(c.SP + 32, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
// A0 goes to the caller-allocated argument slot at SP+72, which is the same address later read as
// SP+0x48.
b.WriteU32(c.SP + 72, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 72, c.A0);
// When this car pointer is zero, only the register restore runs, because every later step lies
// inside the else branch.
c.S2 = b.ReadU32(c.S3); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.S3, c.S2);
if (c.S2 == 0) {
uint carNull = c.S2;
c.S0 = c.S2 + 0xA0; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 18, 0xA0, c.S0, carNull);
} else {
uint car = c.S2;
c.S0 = c.S2 + 0xA0; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 18, 0xA0, c.S0, car);
c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
uint carPos = c.S2;
c.A1 = c.S2 + 0xAC; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 18, 0xAC, c.A1, carPos);
// RA is loaded with the address after the call site before each helper runs.
c.RA = 0x80075A98; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
AudioClc_CalcDopplerShiftRatio__FP8coorddefT0(c, m);
c.FP = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(30, 2, c.FP);
// A negative result ends the update here. FP keeps the non-negative result and passes it as an
// argument to the later sound calls.
if ((int)c.FP < 0) {
c.V0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
} else {
c.V0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
uint viewHi = c.V0;
// S1 first holds the address 0x80110000-0x914 given to the distance and direction helpers. It is
// overwritten with the clamped ratio later.
c.S1 = c.V0 - 0x914; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, -0x914, c.S1, viewHi);
c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
c.A1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
c.RA = 0x80075AB4; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
AudioClc_CalcDistance__FP17DRender_tCalcViewP8coorddef(c, m);
c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
c.A1 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
// S0 keeps the raw distance. It is the A1 operand of every rdiv below, is passed to func_80079B54
// at SP+0x10, and is rounded into S4 later.
c.S0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
c.RA = 0x80075AC4; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
AudioClc_CalcCarDirection__FP17DRender_tCalcViewP8Car_tObj(c, m);
c.A0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
c.A1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
c.RA = 0x80075AD0; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
rdiv(c, m);
// 0x10000 is the upper clamp bound. It stays in S4 until S4 is reused for the rounded distance.
c.S4 = 0x10000; if (Pgxp.CpuTracking) PgxpCpu.Lui(20, c.S4);
uint ratioMax = c.S4;
uint ratio = c.V0;
// The ratio is clamped to -0x10000..0x10000. Each branch calls the direction helper and rdiv again
// instead of reusing the first quotient, so the result depends on those calls returning the same
// value each time.
c.V0 = ((int)ratioMax < (int)ratio ? 1u : 0u); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 20, 2, c.V0, ratioMax, ratio);
bool clampLow = false;
if (c.V0 != 0) {
c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
} else {
c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
c.A1 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
c.RA = 0x80075AE8; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
AudioClc_CalcCarDirection__FP17DRender_tCalcViewP8Car_tObj(c, m);
c.A0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
c.A1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
c.RA = 0x80075AF4; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
rdiv(c, m);
// 0xFFFF0000 is the signed lower bound -0x10000.
c.V1 = 0xFFFF0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
uint ratioLow = c.V0;
uint ratioMin = c.V1;
c.V0 = ((int)ratioLow < (int)ratioMin ? 1u : 0u); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, ratioLow, ratioMin);
if (c.V0 != 0) {
c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
clampLow = true;
} else {
c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
}
}
// Outcome: below -0x10000 gives 0xFFFF0000, above 0x10000 gives 0x10000, and anything else keeps
// the quotient. For example, a quotient of 0x18000 becomes 0x10000.
if (clampLow) {
c.S1 = 0xFFFF0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
} else {
c.A1 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
c.RA = 0x80075B0C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
AudioClc_CalcCarDirection__FP17DRender_tCalcViewP8Car_tObj(c, m);
c.A0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
c.A1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
c.RA = 0x80075B18; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
rdiv(c, m);
uint ratioMaxAgain = c.S4;
uint ratioHigh = c.V0;
c.V0 = ((int)ratioMaxAgain < (int)ratioHigh ? 1u : 0u); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 20, 2, c.V0, ratioMaxAgain, ratioHigh);
if (c.V0 != 0) {
c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
c.S1 = 0x10000; if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
} else {
c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
c.A1 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
c.RA = 0x80075B2C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
AudioClc_CalcCarDirection__FP17DRender_tCalcViewP8Car_tObj(c, m);
c.A0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
c.A1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
c.RA = 0x80075B38; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
rdiv(c, m);
c.S1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
}
}
c.V0 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
// When the word at 0x80140000-0x2698 is zero, S5 becomes 0. Otherwise the word at
// 0x80110000+0x44B0 chooses between func_800754C8 and fixed values.
c.V0 = b.ReadU32(c.V0 - 0x2698); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x2698, c.V0);
if (c.V0 != 0) {
c.V0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
c.V1 = b.ReadU32(c.V0 + 0x44B0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 0x44B0, c.V1);
c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
if (c.V1 != c.V0) {
c.A0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
uint viewBase = c.A0;
c.A0 = c.A0 - 0x914; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -0x914, c.A0, viewBase);
uint carPosPan = c.S2;
c.A1 = c.S2 + 0xA0; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 18, 0xA0, c.A1, carPosPan);
c.RA = 0x80075B9C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
// func_800754C8 receives the same 0x80110000-0x914 address and car+0xA0. Its V0 becomes S5.
func_800754C8(c, m);
c.S5 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(21, 2, c.S5);
} else {
c.A0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
c.T0 = b.ReadU32(c.SP + 0x48); if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 0x48, c.T0);
// When that word equals 1, the A0 argument picks 0x3FFF if it is non-zero and 0xC000 if it is
// zero.
if (c.T0 != 0) {
c.S5 = 0x3FFF; if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
} else {
c.S5 = 0x3FFF; if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
uint zeroPan = 0;
c.S5 = 0xC000; if (Pgxp.CpuTracking) PgxpCpu.Ori(21, 0, 0xC000, c.S5, zeroPan);
}
}
} else {
c.V0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
c.S5 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
}
// This is a signed divide of the distance by 65536 that truncates toward zero. Negative values get
// 0xFFFF added before the arithmetic shift, so -0x18000 becomes -0x8001 >> 16 = -1 rather than -2.
if ((int)c.S0 >= 0) {
c.V0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
} else {
c.V0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
uint zeroRound = 0;
c.V0 = 0xFFFF; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 0xFFFF, c.V0, zeroRound);
uint distNeg = c.S0;
uint roundUp = c.V0;
c.V0 = distNeg + roundUp; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, distNeg, roundUp);
}
uint distRounded = c.V0;
c.S4 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(20, 2, 16, c.S4, distRounded);
uint distHi = c.S4;
uint distHiAgain = c.S4;
// Squares the rounded distance. Only LO is kept, so S4 holds the low 32 bits of the product.
long distSq = (long)(int)distHi * (long)(int)distHiAgain; c.LO = (uint)distSq; c.HI = (uint)(distSq >> 32);
 if (Pgxp.CpuTracking) PgxpCpu.Mult(20, 20, c.HI, c.LO, distHi, distHiAgain, signed : true);
c.S6 = 0x1324; if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
c.S4 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(20, c.S4, c.LO);
uint distSqValue = c.S4;
uint volumeCap = c.S6;
// S6 = min(S4, 0x1324) by signed compare. For a distance of 0x30000, S4 = 9 and S6 = 9; any S4 of
// 0x1324 or more leaves S6 at 0x1324.
c.V0 = ((int)distSqValue < (int)volumeCap ? 1u : 0u); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 20, 22, c.V0, distSqValue, volumeCap);
if (c.V0 != 0) {
c.S6 = c.S4; if (Pgxp.CpuTracking) PgxpCpu.Move(22, 20, c.S6);
}
// A zero word at GP+0xC0 uses this car's own +0x564 value, made non-negative, as the speed figure.
c.V0 = b.ReadU32(c.GP + 0xC0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0xC0, c.V0);
if (c.V0 == 0) {
c.V0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
c.V0 = b.ReadU32(c.S2 + 0x564); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x564, c.V0);
if ((int)c.V0 < 0) {
uint zeroSpeed = 0;
uint negSpeedValue = c.V0;
c.V0 = zeroSpeed - negSpeedValue; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, zeroSpeed, negSpeedValue);
}
} else {
c.V0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
c.T0 = b.ReadU32(c.SP + 0x48); if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 0x48, c.T0);
uint playerTableHi = c.V0;
c.V0 = c.V0 - 0xA94; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -0xA94, c.V0, playerTableHi);
uint playerIdx = c.T0;
// The player-table stride is 80 bytes, built as ((idx<<2)+idx)<<4, so index 1 lands at
// 0x8010F56C+80. The entry's +0x18 word points at another car, whose +0x564 is compared with this
// car's.
c.V1 = c.T0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 8, 2, c.V1, playerIdx);
uint playerIdx4 = c.V1;
uint playerIdx1 = c.T0;
c.V1 = playerIdx4 + playerIdx1; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 8, c.V1, playerIdx4, playerIdx1);
uint playerIdx5 = c.V1;
c.V1 = c.V1 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, playerIdx5);
uint playerOffset = c.V1;
uint playerTable = c.V0;
c.V1 = playerOffset + playerTable; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, playerOffset, playerTable);
c.V0 = b.ReadU32(c.V1 + 0x18); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0x18, c.V0);
c.A0 = b.ReadU32(c.S2 + 0x564); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x564, c.A0);
c.V1 = b.ReadU32(c.V0 + 0x564); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 0x564, c.V1);
uint ownSpeed = c.A0;
uint playerSpeed = c.V1;
c.V0 = ownSpeed - playerSpeed; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, ownSpeed, playerSpeed);
// Takes the absolute difference: if own minus other is not positive, the operands are swapped. For
// example, 100 and 130 give 30.
if ((int)c.V0 <= 0) {
uint playerSpeedAgain = c.V1;
uint ownSpeedAgain = c.A0;
c.V0 = playerSpeedAgain - ownSpeedAgain; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 4, c.V0, playerSpeedAgain, ownSpeedAgain);
}
}
// The speed figure and the capped value are kept in the record at +0xC and +0x14.
b.WriteU32(c.S3 + 0xC, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 0xC, c.V0);
b.WriteU32(c.S3 + 0x14, c.S6); if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.S3 + 0x14, c.S6);
// The quotient is (car+0x468 << 16) divided by the word at +0xF0 of the object that car+0x464
// points to, giving a 16.16 result. For example, 3 over 6 gives 0x8000.
c.V0 = b.ReadU32(c.S2 + 0x464); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x464, c.V0);
c.A2 = b.ReadU32(c.S2 + 0x468); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S2 + 0x468, c.A2);
c.V0 = b.ReadU32(c.V0 + 0xF0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xF0, c.V0);
uint rpmRaw = c.A2;
c.A2 = c.A2 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 16, c.A2, rpmRaw);
uint dividend = c.A2;
uint divisor = c.V0;
// The division runs before the break checks. A zero divisor leaves LO and HI unchanged and then
// reaches Bios.Break. 0x80000000 / -1 sets LO to 0x80000000 and also breaks.
if(divisor != 0){ if(dividend == 0x80000000 && divisor == 0xFFFFFFFF){ c.LO = 0x80000000; c.HI = 0; } else {c.LO = (uint)((int)dividend / (int)divisor); c.HI = (uint)((int)dividend % (int)divisor);}} if (Pgxp.CpuTracking) PgxpCpu.Div(6, 2, c.HI, c.LO, dividend, divisor, signed: true);
if (c.V0 == 0) {
Bios.Break(c, m);
}
c.At = 0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
if (c.V0 != c.At) {
c.At = 0x80000000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
} else {
c.At = 0x80000000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
if (c.A2 == c.At) {
Bios.Break(c, m);
}
}
c.A2 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
// Arguments for func_80079B54: A0 = slot+6, A1 = first word of the object at car+0x288, A2 = the
// quotient, A3 = FP. Stack words are SP+0x10 raw distance, +0x14 S5, +0x18 absolute car+0x420, and
// +0x1C clamped ratio.
c.V1 = b.ReadU32(c.S2 + 0x288); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 0x288, c.V1);
b.WriteU32(c.SP + 0x10, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
b.WriteU32(c.SP + 0x14, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0x14, c.S5);
c.V0 = b.ReadU32(c.S2 + 0x420); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x420, c.V0);
uint engineSlot = c.S7;
c.A0 = c.S7 + 0x6; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 23, 0x6, c.A0, engineSlot);
b.WriteU32(c.SP + 0x1C, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x1C, c.S1);
if ((int)c.V0 >= 0) {
b.WriteU32(c.SP + 0x18, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x18, c.V0);
} else {
uint zeroThrottle = 0;
uint negThrottle = c.V0;
c.V0 = zeroThrottle - negThrottle; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, zeroThrottle, negThrottle);
b.WriteU32(c.SP + 0x18, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x18, c.V0);
}
c.A1 = b.ReadU32(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1, c.A1);
c.A3 = c.FP; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 30, c.A3);
c.RA = 0x80075CA8; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
func_80079B54(c, m);
// The count at car+0x794 drives a loop over 24-byte entries based at car+0x79C, visited from the
// last to the first. A count of zero or less skips the loop.
c.V0 = b.ReadU32(c.S2 + 0x794); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x794, c.V0);
uint skidCount = c.V0;
c.S1 = c.V0 - 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, -0x1, c.S1, skidCount);
if ((int)c.S1 < 0) {
uint skidIndex = c.S1;
c.V0 = c.S1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 1, c.V0, skidIndex);
} else {
uint skidIndexStart = c.S1;
c.V0 = c.S1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 1, c.V0, skidIndexStart);
uint skidIndex2 = c.V0;
uint skidIndex1 = c.S1;
c.V0 = skidIndex2 + skidIndex1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, skidIndex2, skidIndex1);
uint skidIndex3 = c.V0;
c.V0 = c.V0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, skidIndex3);
uint skidOffset = c.V0;
uint carBase = c.S2;
// S0 = car + (count-1)*24, built as ((i<<1)+i)<<3. With count 2, the entries visited are car+0x7B4
// and then car+0x79C.
c.S0 = skidOffset + carBase; if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 18, c.S0, skidOffset, carBase);
do {
Interrupts.Poll(c, m);
c.V0 = b.ReadU32(c.S0 + 0x79C); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x79C, c.V0);
// A non-negative first word passes slot+0x20 and the squared distance S4. A negative one passes S6
// and overrides A0 with -1. Both pass the entry's next three words in A1..A3 and S5 at SP+0x14.
if ((int)c.V0 >= 0) {
uint skidChannel = c.S7;
c.A0 = c.S7 + 0x20; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 23, 0x20, c.A0, skidChannel);
b.WriteU32(c.SP + 0x10, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x10, c.S4);
b.WriteU32(c.SP + 0x14, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0x14, c.S5);
c.A1 = b.ReadU32(c.S0 + 0x7A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 0x7A0, c.A1);
c.A2 = b.ReadU32(c.S0 + 0x7A4); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0 + 0x7A4, c.A2);
c.A3 = b.ReadU32(c.S0 + 0x7A8); if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S0 + 0x7A8, c.A3);
} else {
uint skidChannelOff = c.S7;
c.A0 = c.S7 + 0x20; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 23, 0x20, c.A0, skidChannelOff);
b.WriteU32(c.SP + 0x10, c.S6); if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 0x10, c.S6);
b.WriteU32(c.SP + 0x14, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0x14, c.S5);
c.A1 = b.ReadU32(c.S0 + 0x7A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 0x7A0, c.A1);
c.A2 = b.ReadU32(c.S0 + 0x7A4); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0 + 0x7A4, c.A2);
c.A3 = b.ReadU32(c.S0 + 0x7A8); if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S0 + 0x7A8, c.A3);
c.A0 = 0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
}
uint skidPtr = c.S0;
// S0 steps back before the call. The loop relies on the callee preserving S0, as a MIPS saved
// register, so it points at the next entry afterwards.
c.S0 = c.S0 - 0x18; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -0x18, c.S0, skidPtr);
c.RA = 0x80075D14; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
AudioCmn_TrafficSkidSFX__Fi6s_typeT1iii(c, m);
uint skidLeft = c.S1;
c.S1 = c.S1 - 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, -0x1, c.S1, skidLeft);
} while ((int)c.S1 >= 0);
}
// Horn state: with bit 0x4 of car+0x260 set, the byte at car+0x446 decides directly. With it
// clear, the record's +0x20 counter runs a timed pattern.
c.V0 = b.ReadU32(c.S2 + 0x260); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x260, c.V0);
uint carFlags = c.V0;
c.V0 = c.V0 & 0x4; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x4, c.V0, carFlags);
if (c.V0 != 0) {
c.V0 = b.ReadU8(c.S2 + 0x446); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
// A zero byte silences the horn only if +0x20 shows it on, then clears +0x20. A non-zero byte
// sounds it with slot, S5, FP and S6 and sets +0x20 to 1.
if (c.V0 == 0) {
c.A0 = c.S7; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 23, c.A0);
c.V0 = b.ReadU32(c.S3 + 0x20); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 0x20, c.V0);
if (c.V0 != 0) {
c.A0 = c.S7; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 23, c.A0);
c.RA = 0x80075D74; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
AudioClc_SilenceOpponentHorn__Fi(c, m);
b.WriteU32(c.S3 + 0x20, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S3 + 0x20, 0);
}
} else {
c.A0 = c.S7; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 23, c.A0);
c.A1 = c.S5; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
c.A2 = c.FP; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 30, c.A2);
c.A3 = c.S6; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 22, c.A3);
c.RA = 0x80075D54; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
AudioClc_SoundOpponentHorn__Fiiii(c, m);
c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
b.WriteU32(c.S3 + 0x20, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 0x20, c.V0);
}
} else {
c.V1 = b.ReadU32(c.S3 + 0x20); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 0x20, c.V1);
// A positive +0x20 counts down while the horn sounds, but only when +0x24 is positive. With +0x24
// zero or less, the decrement is not stored, so the counter stays and the horn keeps sounding.
if ((int)c.V1 > 0) {
c.V0 = b.ReadU32(c.S3 + 0x24); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 0x24, c.V0);
if ((int)c.V0 <= 0) {
uint hornTimer = c.V1;
c.V0 = c.V1 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -0x1, c.V0, hornTimer);
} else {
uint hornTimerLeft = c.V1;
c.V0 = c.V1 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -0x1, c.V0, hornTimerLeft);
b.WriteU32(c.S3 + 0x20, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 0x20, c.V0);
}
c.V0 = b.ReadU32(c.S3 + 0x20); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 0x20, c.V0);
// A non-zero counter sets car+0x446 to 1 and sounds the horn with slot, S5, FP and S6.
if (c.V0 != 0) {
c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
b.WriteU8(c.S2 + 0x446, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 0x446, c.V0);
c.A0 = c.S7; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 23, c.A0);
c.A1 = c.S5; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
c.A2 = c.FP; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 30, c.A2);
c.A3 = c.S6; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 22, c.A3);
c.RA = 0x80075DF4; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
AudioClc_SoundOpponentHorn__Fiiii(c, m);
} else {
// At zero the horn is silenced, car+0x446 is cleared and the repeat count at +0x2C is lowered;
// while repeats remain, +0x20 is reloaded from +0x28. Trace with +0x24 = 3, +0x28 = -2, +0x2C = 2,
// counter 3: 2 and 1 sound, 0 silences and loads -2, then -1, then 0 reloads 3, then 2 and 1
// sound, and 0 silences with repeats at 0, leaving the counter at 0.
c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
c.A0 = c.S7; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 23, c.A0);
b.WriteU8(c.S2 + 0x446, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 0x446, 0);
c.RA = 0x80075DBC; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
AudioClc_SilenceOpponentHorn__Fi(c, m);
c.V0 = b.ReadU32(c.S3 + 0x2C); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 0x2C, c.V0);
uint hornRepeats = c.V0;
c.V0 = c.V0 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -0x1, c.V0, hornRepeats);
if (c.V0 == 0) {
b.WriteU32(c.S3 + 0x2C, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 0x2C, c.V0);
} else {
b.WriteU32(c.S3 + 0x2C, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 0x2C, c.V0);
c.V0 = b.ReadU32(c.S3 + 0x28); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 0x28, c.V0);
b.WriteU32(c.S3 + 0x20, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 0x20, c.V0);
}
}
} else if ((int)c.V1 >= 0) {
uint hornDelay = c.V1;
c.V0 = c.V1 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 0x1, c.V0, hornDelay);
} else {
// A negative counter counts up toward zero. When it reaches zero, it is reloaded from +0x24.
uint hornPause = c.V1;
c.V0 = c.V1 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 0x1, c.V0, hornPause);
if (c.V0 != 0) {
b.WriteU32(c.S3 + 0x20, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 0x20, c.V0);
} else {
b.WriteU32(c.S3 + 0x20, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 0x20, c.V0);
c.V0 = b.ReadU32(c.S3 + 0x24); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 0x24, c.V0);
b.WriteU32(c.S3 + 0x20, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 0x20, c.V0);
}
}
}
// The siren steps apply only when the first word of the object at car+0x288 is 0x16..0x1B.
// Subtracting 0x16 and testing unsigned below 6 also rejects smaller values, because they wrap to
// large numbers.
c.V0 = b.ReadU32(c.S2 + 0x288); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x288, c.V0);
c.V0 = b.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
uint carType = c.V0;
c.V0 = c.V0 - 0x16; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -0x16, c.V0, carType);
uint typeOffset = c.V0;
c.V0 = ((c.V0 < 0x6u) ? 1u : 0u); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 0x6, c.V0, typeOffset);
if (c.V0 != 0) {
c.V0 = b.ReadU32(c.S2 + 0x570); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x570, c.V0);
uint sirenFlags = c.V0;
c.V0 = c.V0 & 0x2; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x2, c.V0, sirenFlags);
// With bit 0x2 of car+0x570 clear, a non-zero entry in the per-slot word table at 0x80110000-0x5AC
// (index slot*4) leads to SirenOff for the slot and freeVoiceChannel for slot+0x2B.
if (c.V0 == 0) {
c.V1 = 0x6AFF0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
c.V0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
uint sirenTableHiOff = c.V0;
c.V0 = c.V0 - 0x5AC; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -0x5AC, c.V0, sirenTableHiOff);
uint sirenIdxOff = c.S7;
c.V1 = c.S7 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 23, 2, c.V1, sirenIdxOff);
uint sirenOffsetOff = c.V1;
uint sirenTableOff = c.V0;
c.V1 = sirenOffsetOff + sirenTableOff; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, sirenOffsetOff, sirenTableOff);
c.V0 = b.ReadU32(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
if (c.V0 != 0) {
c.A0 = c.S7; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 23, c.A0);
c.RA = 0x80075EF0; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
SirenOff__Fi(c, m);
uint voiceSlot = c.S7;
c.A0 = c.S7 + 0x2B; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 23, 0x2B, c.A0, voiceSlot);
c.RA = 0x80075EF8; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
freeVoiceChannel__Fi(c, m);
}
} else {
c.V1 = 0x6AFF0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
uint magicHi = c.V1;
c.V1 = c.V1 | 0x5F81; if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 0x5F81, c.V1, magicHi);
c.V0 = 0x1324; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
uint volumeMax = c.V0;
uint volume = c.S6;
// The level comes from the capped value: (0x1324 - S6)*127, computed as x<<7 minus x, is
// multiplied by 0x6AFF5F81. The result is the high word shifted right by 11, plus 1 for a negative
// operand through the sign subtraction. S6 = 0 gives 127 and S6 = 0x1324 gives 0.
c.V0 = volumeMax - volume; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 22, c.V0, volumeMax, volume);
uint volumeDiff = c.V0;
c.A0 = c.V0 << 7; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 7, c.A0, volumeDiff);
uint volumeDiff128 = c.A0;
uint volumeDiff1 = c.V0;
c.A0 = volumeDiff128 - volumeDiff1; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, volumeDiff128, volumeDiff1);
uint scaled = c.A0;
uint magic = c.V1;
long product = (long)(int)scaled * (long)(int)magic; c.LO = (uint)product; c.HI = (uint)(product >> 32);
 if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 3, c.HI, c.LO, scaled, magic, signed : true);
uint scaledSign = c.A0;
c.A0 = (uint)((int)c.A0 >> 31); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 31, c.A0, scaledSign);
c.V1 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
uint sirenTableHi = c.V1;
c.V1 = c.V1 - 0x5AC; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -0x5AC, c.V1, sirenTableHi);
uint sirenIdx = c.S7;
c.V0 = c.S7 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 23, 2, c.V0, sirenIdx);
uint sirenOffset = c.V0;
uint sirenTable = c.V1;
c.V0 = sirenOffset + sirenTable; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, sirenOffset, sirenTable);
c.V0 = b.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
c.T0 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
uint productHi = c.T0;
c.A1 = (uint)((int)c.T0 >> 11); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 8, 11, c.A1, productHi);
// A non-zero table entry calls UpdateSiren with slot, level, FP, S5 and bit 0x40 of car+0x260 at
// SP+0x10. A zero entry calls SirenOn with the slot and that bit only.
if (c.V0 != 0) {
uint sirenPitch = c.A1;
uint pitchSign = c.A0;
c.A1 = sirenPitch - pitchSign; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 4, c.A1, sirenPitch, pitchSign);
c.A0 = c.S7; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 23, c.A0);
c.A2 = c.FP; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 30, c.A2);
c.V0 = b.ReadU32(c.S2 + 0x260); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x260, c.V0);
c.A3 = c.S5; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 21, c.A3);
uint sirenMode = c.V0;
c.V0 = c.V0 & 0x40; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x40, c.V0, sirenMode);
b.WriteU32(c.SP + 0x10, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
c.RA = 0x80075EC0; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
UpdateSiren__Fiiiii(c, m);
} else {
uint sirenPitchStart = c.A1;
uint pitchSignStart = c.A0;
c.A1 = sirenPitchStart - pitchSignStart; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 4, c.A1, sirenPitchStart, pitchSignStart);
c.A1 = b.ReadU32(c.S2 + 0x260); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 0x260, c.A1);
c.A0 = c.S7; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 23, c.A0);
uint sirenModeStart = c.A1;
c.A1 = c.A1 & 0x40; if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, 0x40, c.A1, sirenModeStart);
c.RA = 0x80075E9C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
SirenOn__Fii(c, m);
}
}
}
}
}
// The null-car and negative-ratio exits also end here. Registers are restored from the prologue
// offsets and the 72-byte frame is released.
c.RA = b.ReadU32(c.SP + 68); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 68, c.RA);
c.FP = b.ReadU32(c.SP + 64); if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 64, c.FP);
c.S7 = b.ReadU32(c.SP + 60); if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 60, c.S7);
c.S6 = b.ReadU32(c.SP + 56); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 56, c.S6);
c.S5 = b.ReadU32(c.SP + 52); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 52, c.S5);
c.S4 = b.ReadU32(c.SP + 48); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 48, c.S4);
c.S3 = b.ReadU32(c.SP + 44); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 44, c.S3);
c.S2 = b.ReadU32(c.SP + 40); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40, c.S2);
c.S1 = b.ReadU32(c.SP + 36); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36, c.S1);
c.S0 = b.ReadU32(c.SP + 32); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
uint frameSp = c.SP;
c.SP = c.SP + 72; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 72, c.SP, frameSp);
    }
}
