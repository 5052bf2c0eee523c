/*
 * Starts a sound on a newly allocated channel. It reads from two records: S6 is the second
 * argument and S2 is the third. It fills the channel's entry in a global table (100-byte stride)
 * with clamped pan and volume, a pitch offset, loop, rate and randomised fields, then passes the
 * result to iSNDplatformplay. The helper calls run in a fixed order: iSNDresolveheader before any
 * S2 field is read, iSNDallocchan before the entry is written, and iSNDcalcpitch and iSNDcalcvol
 * after the fields they read are stored. Each guarded Pgxp call repeats the operation beside it in
 * the tracker, using register numbers, while Pgxp.CpuTracking is on. V0 returns a negative code on
 * failure or the word the allocator left at SP+32.
 */
namespace Recompiled;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

public static partial class nfs4_nfs4 {
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void iSNDplaytaggedtimbre_Orig(CpuContext c, IMemory m) {
// The memory is cast once to PSMemory so that every read and write below goes through its typed
// U8/U16/U32 accessors.
var b = (PSMemory)m;
var entrySp = c.SP;
// The 80-byte frame holds the saved callee registers at SP+40..76 and a local result slot at
// SP+32. It also holds outgoing stack arguments at SP+16..28 for iSNDplatformplay. The caller's
// own slots begin at SP+80.
c.SP = (c.SP - 80);
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -80, c.SP, entrySp);
b.WriteU32(c.SP + 64, c.S6);
if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 64, c.S6);
c.S6 = c.A1;
if (Pgxp.CpuTracking) PgxpCpu.Move(22, 5, c.S6);
b.WriteU32(c.SP + 48, c.S2);
if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 48, c.S2);
c.S2 = c.A2;
if (Pgxp.CpuTracking) PgxpCpu.Move(18, 6, c.S2);
// A0 is parked in the caller's slot at SP+80 because A0 is reused for several calls. It is
// reloaded as the first argument of iSNDplatformplay near the end.
b.WriteU32(c.SP + 80, c.A0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 80, c.A0);
c.A0 = c.S2;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
b.WriteU32(c.SP + 76, c.RA);
if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 76, c.RA);
b.WriteU32(c.SP + 72, c.FP);
if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 72, c.FP);
b.WriteU32(c.SP + 68, c.S7);
if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 68, c.S7);
b.WriteU32(c.SP + 60, c.S5);
if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 60, c.S5);
b.WriteU32(c.SP + 56, c.S4);
if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 56, c.S4);
b.WriteU32(c.SP + 52, c.S3);
if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 52, c.S3);
b.WriteU32(c.SP + 44, c.S1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 44, c.S1);
b.WriteU32(c.SP + 40, c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 40, c.S0);
// Four sign-extended bytes of the S6 record are loaded into callee-saved registers so they survive
// the calls that follow. S4 becomes the pan input, S0 a value shifted into S1+28, S7 the byte for
// S1+47, and FP the byte for S1+53.
c.S4 = ((uint)(sbyte)b.ReadU8(c.S6 + 7));
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(20);
c.S0 = ((uint)(sbyte)b.ReadU8(c.S6 + 8));
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(16);
c.S7 = ((uint)(sbyte)b.ReadU8(c.S6 + 9));
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(23);
c.FP = ((uint)(sbyte)b.ReadU8(c.S6 + 10));
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(30);
// iSNDresolveheader receives the S2 record in A0 and the fourth argument in A1. Every S2 field
// read after it depends on it having run first.
c.A1 = c.A3;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 7, c.A1);
c.RA = 2148542092u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
iSNDresolveheader(c, m);
// S3 starts as the word at S2+48. If S2+52 is nonzero, randrange(A0 = that word) is added. The
// slti result in V0 feeds the shared clamp below on both paths, so V0 must be recomputed after the
// addition.
c.A0 = b.ReadU32(c.S2 + 52);
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 52, c.A0);
c.S3 = b.ReadU32(c.S2 + 48);
if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.S2 + 48, c.S3);
if (c.A0 == 0) {
c.V0 = ((int)c.S3 < 128 ? 1u : 0u);
if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, 128, c.V0, c.S3);
}
else {
c.V0 = ((int)c.S3 < 128 ? 1u : 0u);
if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, 128, c.V0, c.S3);
c.RA = 2148542116u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
randrange(c, m);
var pitchBefore = c.S3;
var pitchRandom = c.V0;
c.S3 = (pitchBefore + pitchRandom);
if (Pgxp.CpuTracking) PgxpCpu.Add(19, 19, 2, c.S3, pitchBefore, pitchRandom);
c.V0 = ((int)c.S3 < 128 ? 1u : 0u);
if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, 128, c.V0, c.S3);
}
// Clamps S3 to 0..127. For example, 120 plus a random 15 gives 135, which becomes 127, and -5
// becomes 0.
if (c.V0 == 0) {
c.S3 = 127u;
if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
}
else {
if ((int)c.S3 < 0) {
c.S3 = 0;
if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
}
}
// iSNDallocchan gets the S2 words at +20, +44 and +24, plus A3 pointing at the local slot SP+32.
// That slot becomes the return value on success. A negative V0 skips all setup: the epilogue
// returns that value unchanged, and the V1 load on that path goes unused.
c.A0 = b.ReadU32(c.S2 + 20);
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 20, c.A0);
c.A1 = b.ReadU32(c.S2 + 44);
if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 44, c.A1);
c.A2 = b.ReadU32(c.S2 + 24);
if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S2 + 24, c.A2);
var spBase = c.SP;
c.A3 = c.SP + 32;
if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 32, c.A3, spBase);
c.RA = 2148542172u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
iSNDallocchan(c, m);
c.S5 = c.V0;
if (Pgxp.CpuTracking) PgxpCpu.Move(21, 2, c.S5);
if ((int)c.S5 < 0) {
c.V1 = 2148859904u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
}
else {
c.V1 = 2148859904u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
// Multiplies the channel index by 100 with shifts and adds: x*2+x = 3x, 3x<<3 = 24x, 24x+x = 25x,
// 25x<<2 = 100x. Channel 3 therefore lands 300 bytes past the table base. The base pointer is read
// from a fixed global word.
var chanIdx = c.S5;
c.V0 = c.S5 << 1;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 21, 1, c.V0, chanIdx);
var chanX2 = c.V0;
var chanIdx2 = c.S5;
c.V0 = (chanX2 + chanIdx2);
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 21, c.V0, chanX2, chanIdx2);
var chanX3 = c.V0;
c.V0 = c.V0 << 3;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, chanX3);
var chanX24 = c.V0;
var chanIdx3 = c.S5;
c.V0 = (chanX24 + chanIdx3);
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 21, c.V0, chanX24, chanIdx3);
var chanX25 = c.V0;
c.V0 = c.V0 << 2;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, chanX25);
c.V1 = (b.ReadU32(c.V1 - 29648));
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 29648, c.V1);
c.A0 = b.ReadU8(c.S2 + 148);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
var tableBase = c.V1;
var chanOffset = c.V0;
c.S1 = (tableBase + chanOffset);
if (Pgxp.CpuTracking) PgxpCpu.Add(17, 3, 2, c.S1, tableBase, chanOffset);
// The byte from S2+148 goes to S1+51. It is read back sign-extended further down to choose how pan
// is scaled.
b.WriteU8(c.S1 + 51, (byte)c.A0);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 51, (uint)c.A0);
// The halfword at S2+64 is first stored at S1+92. It is then rewritten as itself minus (S2+28
// minus the caller's stack argument at entry SP+16) times 100, using the same shift-add pattern.
// For example, 6000 with 60 and 62 gives 6000 - (-2*100) = 6200.
c.A0 = b.ReadU16(c.S2 + 64);
if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S2 + 64, c.A0);
b.WriteU16(c.S1 + 92, (ushort)c.A0);
if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.S1 + 92, c.A0);
c.V1 = b.ReadU32(c.S2 + 28);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 28, c.V1);
c.V0 = b.ReadU32(c.SP + 96);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 96, c.V0);
var noteLhs = c.V1;
var noteRhs = c.V0;
c.V1 = (noteLhs - noteRhs);
if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, noteLhs, noteRhs);
var noteDiff = c.V1;
c.V0 = c.V1 << 1;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, noteDiff);
var noteX2 = c.V0;
var noteDiff2 = c.V1;
c.V0 = (noteX2 + noteDiff2);
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, noteX2, noteDiff2);
var noteX3 = c.V0;
c.V0 = c.V0 << 3;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, noteX3);
var noteX24 = c.V0;
var noteDiff3 = c.V1;
c.V0 = (noteX24 + noteDiff3);
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, noteX24, noteDiff3);
var noteX25 = c.V0;
c.V0 = c.V0 << 2;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, noteX25);
var pitchBase = c.A0;
var noteX100 = c.V0;
c.A0 = (pitchBase - noteX100);
if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, pitchBase, noteX100);
b.WriteU16(c.S1 + 92, (ushort)c.A0);
if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.S1 + 92, c.A0);
// When S2+144 is nonzero, the caller's stack argument at entry SP+24 is added to the S1+92 value.
// The sum is stored back as 16 bits.
c.V0 = b.ReadU32(c.S2 + 144);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 144, c.V0);
if (c.V0 != 0) {
c.V0 = b.ReadU32(c.SP + 104);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 104, c.V0);
var pitchCur = c.A0;
var pitchBias = c.V0;
c.V0 = (pitchCur + pitchBias);
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, pitchCur, pitchBias);
b.WriteU16(c.S1 + 92, (ushort)c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 92, c.V0);
}
// When S2+68 is nonzero, randrange(A0 = that word) is added to S1+92. S1+92 is re-read from memory
// because the call may clobber A0.
c.A0 = b.ReadU32(c.S2 + 68);
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 68, c.A0);
if (c.A0 != 0) {
c.RA = 2148542332u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
randrange(c, m);
c.V1 = b.ReadU16(c.S1 + 92);
if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 92, c.V1);
var pitchOld = c.V1;
var pitchRand = c.V0;
c.V1 = (pitchOld + pitchRand);
if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, pitchOld, pitchRand);
b.WriteU16(c.S1 + 92, (ushort)c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S1 + 92, c.V1);
}
// Copies S2+72, S2+84 and S2+92 into S1+68, S1+72 and S1+76. S1+28 receives the S6+8 byte in the
// upper 16 bits, and S1+20 is cleared.
c.V0 = b.ReadU32(c.S2 + 72);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 72, c.V0);
b.WriteU32(c.S1 + 68, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 68, c.V0);
c.V0 = b.ReadU32(c.S2 + 84);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 84, c.V0);
b.WriteU32(c.S1 + 72, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 72, c.V0);
c.V1 = b.ReadU32(c.S2 + 92);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 92, c.V1);
var fineTune = c.S0;
c.V0 = c.S0 << 16;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 16, c.V0, fineTune);
b.WriteU32(c.S1 + 28, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 28, c.V0);
b.WriteU32(c.S1 + 76, c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 76, c.V1);
c.V1 = (uint)(sbyte)b.ReadU8(c.S1 + 51);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
c.V0 = 1u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
b.WriteU32(c.S1 + 20, 0u);
if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 20, 0u);
// S1+61 always receives the raw S6+7 value. When the S1+51 byte is not 1, S4 is rescaled around 64
// as (S4-64)*byte+64, taking the low word of the product. For example, S4=80 with byte -1 gives
// 16*-1+64 = 48.
if (c.V1 == c.V0) {
b.WriteU8(c.S1 + 61, (byte)c.S4);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 61, (uint)c.S4);
}
else {
b.WriteU8(c.S1 + 61, (byte)c.S4);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 61, (uint)c.S4);
var panRaw = c.S4;
c.V0 = c.S4 - 64;
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 20, -64, c.V0, panRaw);
var panCentered = c.V0;
var panScale = c.V1;
var panProduct = (long)(int)panCentered * (int)panScale;
c.LO = (uint)panProduct;
c.HI = (uint)(panProduct >> 32);
if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, panCentered, panScale, true);
c.T2 = c.LO;
if (Pgxp.CpuTracking) PgxpCpu.Mflo(10, c.T2, c.LO);
var panLow = c.T2;
c.S4 = (uint)(c.T2 + 64);
if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 10, 64, c.S4, panLow);
}
// Combines both pan inputs as S3+S4-64, then clamps the result to 0..127. With S3=70 and S4=48,
// this gives 54. A sum below zero becomes 0, and one above 127 becomes 127.
var panSumA = c.S3;
var panSumB = c.S4;
c.V0 = (panSumA + panSumB);
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 20, c.V0, panSumA, panSumB);
var panSum = c.V0;
c.S4 = (uint)(c.V0 - 64);
if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 2, -64, c.S4, panSum);
if ((int)c.S4 >= 0) {
c.V0 = ((int)c.S4 < 128 ? 1u : 0u);
if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 20, 128, c.V0, c.S4);
if (c.V0 == 0) {
c.S4 = 127u;
if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
}
}
else {
c.V0 = ((int)c.S4 < 128 ? 1u : 0u);
if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 20, 128, c.V0, c.S4);
c.S4 = 0;
if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
}
// If S1+72 (copied from S2+84) is nonzero, it is used as a byte table indexed by the clamped
// value, and S4 becomes the signed byte found there. If it is zero, the sum in V0 is computed but
// never used, and S4 stays as clamped.
c.V0 = b.ReadU32(c.S1 + 72);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 72, c.V0);
if (c.V0 == 0) {
var panTable = c.V0;
var panIndex = c.S4;
c.V0 = (panTable + panIndex);
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 20, c.V0, panTable, panIndex);
}
else {
var panTable = c.V0;
var panIndex = c.S4;
c.V0 = (panTable + panIndex);
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 20, c.V0, panTable, panIndex);
c.S4 = (uint)(sbyte)b.ReadU8(c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(20);
}
// S0 starts as the word at S2+56. If S2+60 is nonzero, randrange(A0 = that word) is added. The two
// branches leave V0 = (S0 < 128) for the clamp that follows.
c.A0 = b.ReadU32(c.S2 + 60);
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 60, c.A0);
c.S0 = b.ReadU32(c.S2 + 56);
if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S2 + 56, c.S0);
if (c.A0 == 0) {
var volRaw = c.S0;
c.V0 = ((int)c.S0 < 128 ? 1u : 0u);
if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 128, c.V0, volRaw);
}
else {
var volRaw = c.S0;
c.V0 = ((int)c.S0 < 128 ? 1u : 0u);
if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 128, c.V0, volRaw);
c.RA = 2148542504u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
randrange(c, m);
var volBase = c.S0;
var volRand = c.V0;
c.S0 = (volBase + volRand);
if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, volBase, volRand);
var volSum = c.S0;
c.V0 = ((int)c.S0 < 128 ? 1u : 0u);
if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 128, c.V0, volSum);
}
// Clamps S0 to -128..127. Values of 128 or more become 127, and values below -128 become -128
// (written as 4294967168, its 32-bit pattern).
if (c.V0 != 0) {
var volClamp = c.S0;
c.V0 = ((int)c.S0 < -128 ? 1u : 0u);
if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, -128, c.V0, volClamp);
}
else {
var volClamp = c.S0;
c.V0 = ((int)c.S0 < -128 ? 1u : 0u);
if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, -128, c.V0, volClamp);
c.S0 = 127u;
if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
var volMax = c.S0;
c.V0 = ((int)c.S0 < -128 ? 1u : 0u);
if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, -128, c.V0, volMax);
}
if (c.V0 != 0) {
c.S0 = 4294967168U;
if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
}
// Multiplies the clamped value by the caller's stack argument at entry SP+20. It then takes the
// high half of a signed product of that result with a fixed constant and adds the multiplicand.
// Next it shifts right arithmetically by 6 and subtracts the sign word (-1 for negatives), so
// negative results are rounded toward zero. The low byte is stored at S1+44.
c.V1 = b.ReadU32(c.SP + 100);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 100, c.V1);
var volScaled = c.S0;
var volMul = c.V1;
var volProduct = (long)(int)volScaled * (int)volMul;
c.LO = (uint)volProduct;
c.HI = (uint)(volProduct >> 32);
if (Pgxp.CpuTracking) PgxpCpu.Mult(16, 3, c.HI, c.LO, volScaled, volMul, true);
c.V1 = c.LO;
if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
c.V0 = 2164391936u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
var magicHi = c.V0;
c.V0 = c.V0 | 1033u;
if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1033, c.V0, magicHi);
var volLo = c.V1;
var magic = c.V0;
var divProduct = (long)(int)volLo * (int)magic;
c.LO = (uint)divProduct;
c.HI = (uint)(divProduct >> 32);
if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, volLo, magic, true);
// The store of S3 to S1+46 sits between the multiply and the read of HI, and it does not touch HI
// or LO.
b.WriteU8(c.S1 + 46, (byte)c.S3);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 46, (uint)c.S3);
c.T0 = c.HI;
if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
var mulHi = c.T0;
var mulLo = c.V1;
c.V0 = (mulHi + mulLo);
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 8, 3, c.V0, mulHi, mulLo);
var quotRaw = c.V0;
c.V0 = (uint)((int)c.V0 >> 6);
if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, quotRaw);
var signSrc = c.V1;
c.V1 = (uint)((int)c.V1 >> 31);
if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 31, c.V1, signSrc);
var quotShifted = c.V0;
var signBit = c.V1;
c.V0 = (quotShifted - signBit);
if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, quotShifted, signBit);
b.WriteU8(c.S1 + 44, (byte)c.V0);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 44, (uint)c.V0);
// Stores the word at S2+40 times 100 (the same shift-add pattern) as a halfword at S1+90. For
// example, 5 gives 500. S1+47 gets the S6+9 byte from S7.
c.V1 = b.ReadU32(c.S2 + 40);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 40, c.V1);
b.WriteU8(c.S1 + 47, (byte)c.S7);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 47, (uint)c.S7);
var rateIdx = c.V1;
c.V0 = c.V1 << 1;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, rateIdx);
var rateX2 = c.V0;
var rateIdx2 = c.V1;
c.V0 = (rateX2 + rateIdx2);
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, rateX2, rateIdx2);
var rateX3 = c.V0;
c.V0 = c.V0 << 3;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, rateX3);
var rateX24 = c.V0;
var rateIdx3 = c.V1;
c.V0 = (rateX24 + rateIdx3);
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, rateX24, rateIdx3);
var rateX25 = c.V0;
c.V0 = c.V0 << 2;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, rateX25);
b.WriteU16(c.S1 + 90, (ushort)c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 90, c.V0);
// S1+64 holds a pointer taken from S2+100, and S1+36 holds S2+112 in its upper 16 bits. S1+49 is
// cleared. The bytes at S2+36 and S2+32 go to S1+48 and S1+50.
c.V0 = b.ReadU32(c.S2 + 100);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 100, c.V0);
b.WriteU32(c.S1 + 64, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 64, c.V0);
c.V0 = b.ReadU32(c.S2 + 112);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 112, c.V0);
c.V1 = b.ReadU32(c.S1 + 64);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 64, c.V1);
b.WriteU8(c.S1 + 49, (byte)0);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 49, 0u);
var loopStart = c.V0;
c.V0 = c.V0 << 16;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, loopStart);
b.WriteU32(c.S1 + 36, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 36, c.V0);
c.V0 = b.ReadU8(c.S2 + 36);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
b.WriteU8(c.S1 + 48, (byte)c.V0);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 48, (uint)c.V0);
c.V0 = b.ReadU8(c.S2 + 32);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
b.WriteU8(c.S1 + 50, (byte)c.V0);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 50, (uint)c.V0);
// S1+40 receives the first word at the S1+64 pointer. A negative word is replaced by
// 2147418112|65535, which is 0x7FFFFFFF, so that S1+40 is never negative when it is used as the
// divisor below.
c.V0 = b.ReadU32(c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
if ((int)c.V0 >= 0) {
b.WriteU32(c.S1 + 40, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 40, c.V0);
}
else {
b.WriteU32(c.S1 + 40, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 40, c.V0);
c.V0 = 2147418112u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
var maxHi = c.V0;
c.V0 = c.V0 | 65535u;
if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 65535, c.V0, maxHi);
b.WriteU32(c.S1 + 40, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 40, c.V0);
}
// S1+32 is set to (word at pointer+4, shifted left 16) minus S1+36, divided as signed values by
// S1+40. The quotient is truncated. With 0x00100000 - 0x00040000 = 786432 and a divisor of 3, the
// result is 262144.
c.V0 = b.ReadU32(c.S1 + 64);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 64, c.V0);
c.A0 = b.ReadU32(c.S1 + 36);
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 36, c.A0);
c.V0 = b.ReadU32(c.V0 + 4);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4, c.V0);
c.V1 = b.ReadU32(c.S1 + 40);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 40, c.V1);
var sampleLen = c.V0;
c.V0 = c.V0 << 16;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, sampleLen);
var lenFixed = c.V0;
var startFixed = c.A0;
c.V0 = (lenFixed - startFixed);
if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, lenFixed, startFixed);
var dividend = c.V0;
var divisor = c.V1;
// HI and LO are only written when the divisor is nonzero. The special case keeps 0x80000000
// divided by -1 from raising a .NET overflow; LO gets 0x80000000 and HI gets 0.
if (divisor != 0) {
if (dividend == 2147483648u && divisor == 0xffff_ffff) {
c.LO = 2147483648u;
c.HI = 0;
}
else {
c.LO = (uint)((int)dividend / (int)divisor);
c.HI = (uint)((int)dividend % (int)divisor);
}
}
if (Pgxp.CpuTracking) PgxpCpu.Div(2, 3, c.HI, c.LO, dividend, divisor, true);
// Bios.Break runs for a zero divisor, and also for the 0x80000000 by -1 case, checked through At.
// In both cases LO still goes into S1+32 afterwards.
if (c.V1 == 0) { Bios.Break(c, m); }
c.At = 4294967295u;
if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
if (c.V1 != c.At) {
c.At = 2147483648u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
}
else {
c.At = 2147483648u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
if (c.V0 == c.At) { Bios.Break(c, m); }
}
c.V0 = c.LO;
if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
b.WriteU32(c.S1 + 32, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 32, c.V0);
// Copies S2+116 and S2+128 to S1+80 and S1+84. It also copies the low bytes of S2+120 and S2+132
// to S1+56 and S1+57, and the byte at S2+136 to S1+88 widened to a halfword.
c.V0 = b.ReadU32(c.S2 + 116);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 116, c.V0);
b.WriteU32(c.S1 + 80, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 80, c.V0);
c.V0 = b.ReadU32(c.S2 + 128);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 128, c.V0);
b.WriteU32(c.S1 + 84, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 84, c.V0);
c.V0 = b.ReadU8(c.S2 + 120);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
b.WriteU8(c.S1 + 56, (byte)c.V0);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 56, (uint)c.V0);
c.V0 = b.ReadU8(c.S2 + 132);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
b.WriteU8(c.S1 + 57, (byte)c.V0);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 57, (uint)c.V0);
c.V0 = b.ReadU8(c.S2 + 136);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
b.WriteU16(c.S1 + 88, (ushort)c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 88, c.V0);
c.V0 = b.ReadU32(c.S2 + 124);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 124, c.V0);
// When the flag at S2+124 is set, S1+58 gets the unsigned remainder of iSNDrandom() modulo the
// word at S2+120. Otherwise S1+58 is 0. A zero modulus leaves HI unchanged and calls Bios.Break.
if (c.V0 != 0) {
c.RA = 2148542872u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
iSNDrandom(c, m);
c.V1 = b.ReadU32(c.S2 + 120);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 120, c.V1);
var randValue = c.V0;
var randRange = c.V1;
if (randRange != 0) {
c.LO = randValue / randRange;
c.HI = randValue % randRange;
}
if (Pgxp.CpuTracking) PgxpCpu.Div(2, 3, c.HI, c.LO, randValue, randRange, false);
if (c.V1 == 0) { Bios.Break(c, m); }
c.V1 = c.HI;
if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
b.WriteU8(c.S1 + 58, (byte)c.V1);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 58, (uint)c.V1);
}
else {
b.WriteU8(c.S1 + 58, (byte)0);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 58, 0u);
}
c.V0 = b.ReadU32(c.S2 + 140);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 140, c.V0);
// The same pattern applies to S1+59: the flag is S2+140 and the modulus is the word at S2+132. For
// example, random 1003 with modulus 10 stores 3.
if (c.V0 != 0) {
c.RA = 2148542936u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
iSNDrandom(c, m);
c.V1 = b.ReadU32(c.S2 + 132);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 132, c.V1);
var randValue = c.V0;
var randRange = c.V1;
if (randRange != 0) {
c.LO = randValue / randRange;
c.HI = randValue % randRange;
}
if (Pgxp.CpuTracking) PgxpCpu.Div(2, 3, c.HI, c.LO, randValue, randRange, false);
if (c.V1 == 0) { Bios.Break(c, m); }
c.V1 = c.HI;
if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
b.WriteU8(c.S1 + 59, (byte)c.V1);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 59, (uint)c.V1);
}
else {
b.WriteU8(c.S1 + 59, (byte)0);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 59, 0u);
}
// S1+62 and S1+96 take halfwords from S6+14 and S6+12, and S1+94 is cleared. iSNDcalcpitch is then
// called with the channel index in A0, after the pitch-related fields set above are in place.
c.V0 = b.ReadU16(c.S6 + 14);
if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S6 + 14, c.V0);
b.WriteU16(c.S1 + 62, (ushort)c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 62, c.V0);
c.V0 = b.ReadU16(c.S6 + 12);
if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S6 + 12, c.V0);
c.A0 = c.S5;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
b.WriteU16(c.S1 + 94, (ushort)0);
if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S1 + 94, 0);
b.WriteU16(c.S1 + 96, (ushort)c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 96, c.V0);
c.RA = 2148543008u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
iSNDcalcpitch(c, m);
// S1+53 gets the S6+10 byte from FP, S1+52 gets the byte at S2+76, S1+10 gets S6+4, and S1+8 gets
// the halfword at S6. iSNDcalcvol is then called with the channel index.
c.V0 = b.ReadU8(c.S2 + 76);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
b.WriteU8(c.S1 + 53, (byte)c.FP);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 53, (uint)c.FP);
b.WriteU8(c.S1 + 52, (byte)c.V0);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 52, (uint)c.V0);
c.V0 = b.ReadU8(c.S6 + 4);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
b.WriteU8(c.S1 + 10, (byte)c.V0);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 10, (uint)c.V0);
c.V0 = b.ReadU16(c.S6);
if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S6, c.V0);
c.A0 = c.S5;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
b.WriteU16(c.S1 + 8, (ushort)c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 8, c.V0);
c.RA = 2148543048u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
iSNDcalcvol(c, m);
c.V0 = (uint)(sbyte)b.ReadU8(c.S6 + 11);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
// When the signed byte at S6+11 is zero, T0 is (pan-64)<<8 masked to 16 bits, and T1 is 0. For
// example, pan 96 gives 8192 and pan 32 gives 57344. Otherwise T0 and T1 come from S6+16 and
// S6+18, and the (pan-64) result is discarded.
if (c.V0 == 0) {
var pan64 = c.S4;
c.T0 = c.S4 - 64;
if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 20, -64, c.T0, pan64);
var panShifted = c.T0;
c.T0 = c.T0 << 8;
if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 8, 8, c.T0, panShifted);
var panMasked = c.T0;
c.T0 = c.T0 & 65535u;
if (Pgxp.CpuTracking) PgxpCpu.Andi(8, 8, 65535, c.T0, panMasked);
c.T1 = 0;
if (Pgxp.CpuTracking) PgxpCpu.Move(9, 0, c.T1);
}
else {
var pan64 = c.S4;
c.T0 = c.S4 - 64;
if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 20, -64, c.T0, pan64);
c.T0 = b.ReadU16(c.S6 + 16);
if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.S6 + 16, c.T0);
c.T1 = (uint)(short)b.ReadU16(c.S6 + 18);
if (Pgxp.CpuTracking) PgxpCpu.Lh(9, c.S6 + 18, c.T1);
}
// The outgoing stack arguments are built next. SP+16 gets the S6+14 halfword, SP+24 gets T0, SP+28
// gets T1, and SP+20 gets the volume computed below. A2 is the signed byte at S1+45 and A3 is the
// halfword at S1+98.
c.V0 = b.ReadU16(c.S6 + 14);
if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S6 + 14, c.V0);
c.A2 = (uint)(sbyte)b.ReadU8(c.S1 + 45);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
c.A3 = b.ReadU16(c.S1 + 98);
if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S1 + 98, c.A3);
b.WriteU32(c.SP + 16, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
c.V0 = 2148859904u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
c.V1 = (uint)(sbyte)b.ReadU8(c.S1 + 52);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
// The volume is a global word times the signed bytes at S1+52 and S1+53, using low words only. It
// is then scaled by the high-half-of-product method with a second constant, shifted right 13, and
// sign-corrected so negatives round toward zero.
c.V0 = (b.ReadU32(c.V0 - 29636));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 29636, c.V0);
var masterVol = c.V0;
var tagVol = c.V1;
var volProduct1 = (long)(int)masterVol * (int)tagVol;
c.LO = (uint)volProduct1;
c.HI = (uint)(volProduct1 >> 32);
if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, masterVol, tagVol, true);
c.T3 = c.LO;
if (Pgxp.CpuTracking) PgxpCpu.Mflo(11, c.T3, c.LO);
c.V1 = (uint)(sbyte)b.ReadU8(c.S1 + 53);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
var volPartial = c.T3;
var callVol = c.V1;
var volProduct2 = (long)(int)volPartial * (int)callVol;
c.LO = (uint)volProduct2;
c.HI = (uint)(volProduct2 >> 32);
if (Pgxp.CpuTracking) PgxpCpu.Mult(11, 3, c.HI, c.LO, volPartial, callVol, true);
c.V1 = c.LO;
if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
c.V0 = 2181431296u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
var volMagicHi = c.V0;
c.V0 = c.V0 | 4137u;
if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 4137, c.V0, volMagicHi);
var volTotal = c.V1;
var volMagic = c.V0;
var volDivProduct = (long)(int)volTotal * (int)volMagic;
c.LO = (uint)volDivProduct;
c.HI = (uint)(volDivProduct >> 32);
if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, volTotal, volMagic, true);
// A0 is the first argument saved at SP+80 on entry, and A1 is the channel index for
// iSNDplatformplay.
c.A0 = b.ReadU32(c.SP + 80);
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 80, c.A0);
c.A1 = c.S5;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
b.WriteU32(c.SP + 24, c.T0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 24, c.T0);
b.WriteU32(c.SP + 28, c.T1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 28, c.T1);
c.T3 = c.HI;
if (Pgxp.CpuTracking) PgxpCpu.Mfhi(11, c.T3, c.HI);
var volMulHi = c.T3;
var volMulLo = c.V1;
c.V0 = (volMulHi + volMulLo);
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 11, 3, c.V0, volMulHi, volMulLo);
var volQuotRaw = c.V0;
c.V0 = (uint)((int)c.V0 >> 13);
if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 13, c.V0, volQuotRaw);
var volSignSrc = c.V1;
c.V1 = (uint)((int)c.V1 >> 31);
if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 31, c.V1, volSignSrc);
var volQuotShifted = c.V0;
var volSignBit = c.V1;
c.V0 = (volQuotShifted - volSignBit);
if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, volQuotShifted, volSignBit);
b.WriteU32(c.SP + 20, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
c.RA = 2148543204u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
iSNDplatformplay(c, m);
c.S0 = c.V0;
if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
// A non-negative result returns the word the allocator wrote to SP+32. A negative result releases
// the channel through iSNDfreechan and returns the negative code itself.
if ((int)c.S0 >= 0) {
c.V0 = b.ReadU32(c.SP + 32);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 32, c.V0);
}
else {
c.A0 = c.S5;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
c.RA = 2148543236u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
iSNDfreechan(c, m);
c.V0 = c.S0;
if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
}
}
// Restores every callee-saved register from the same slots used on entry and pops the 80-byte
// frame. V0 carries the result.
c.RA = b.ReadU32(c.SP + 76);
if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 76, c.RA);
c.FP = b.ReadU32(c.SP + 72);
if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 72, c.FP);
c.S7 = b.ReadU32(c.SP + 68);
if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 68, c.S7);
c.S6 = b.ReadU32(c.SP + 64);
if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 64, c.S6);
c.S5 = b.ReadU32(c.SP + 60);
if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 60, c.S5);
c.S4 = b.ReadU32(c.SP + 56);
if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 56, c.S4);
c.S3 = b.ReadU32(c.SP + 52);
if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 52, c.S3);
c.S2 = b.ReadU32(c.SP + 48);
if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 48, c.S2);
c.S1 = b.ReadU32(c.SP + 44);
if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 44, c.S1);
c.S0 = b.ReadU32(c.SP + 40);
if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 40, c.S0);
var exitSp = c.SP;
c.SP = (c.SP + 80);
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 80, c.SP, exitSp);
}
}
