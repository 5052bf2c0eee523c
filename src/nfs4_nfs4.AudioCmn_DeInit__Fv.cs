/*
 * Audio shutdown and level helpers work on a machine-state object (`c`) and an emulated memory
 * (`m`), reading and writing fixed addresses and `GP`-relative globals. Each public entry point
 * first checks its numbered hook slot and runs the hook in place of the `_Orig` body when one is
 * set. `AudioCmn_DeInit__Fv_Orig` stops the audio subsystems in a fixed order and resets a
 * 71-entry voice table. `AudioCmn_SetLevels__Fv_Orig` and `AudioCmn_DeInit__Fv_Orig` both write
 * the word at `GP+268`, so whichever runs last sets it. `AudioCmn_GetTimePhrase__Fi_Orig` maps a
 * value to a result in 53..78 through a signed byte threshold table.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
public static partial class nfs4_nfs4 {

[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(507)]
public static void AudioCmn_DeInit__Fv(CpuContext c, IMemory m) {
// A registered hook fully replaces the body; `_Orig` is then not called unless the hook calls it.
var __h = __HookSlots[507]; if (__h != null) { __h(c, m); return; }
AudioCmn_DeInit__Fv_Orig(c, m);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void AudioCmn_DeInit__Fv_Orig(CpuContext c, IMemory m) {
var rdram = (PSMemory)m;
uint __t;
// Opens a 32-byte frame and saves `RA`, `S2`, `S1` and `S0`, because the calls below overwrite
// `RA` and the loop keeps its state in the S registers.
__t = c.SP;
c.SP = c.SP - 32;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-32, c.SP, __t);
rdram.WriteU32(c.SP + 28,  c.RA);
if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
rdram.WriteU32(c.SP + 24,  c.S2);
if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
rdram.WriteU32(c.SP + 20,  c.S1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
rdram.WriteU32(c.SP + 16,  c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
c.RA = 0x80077914;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
func_8007CE00(c, m);
c.S1 = 0;
if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
c.RA = 0x8007791C;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
AudioEng_CleanUp__Fv(c, m);
c.S2 = 4294967295;
if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
c.RA = 0x80077924;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
CopSpeak_Stop__Fv(c, m);
// Copies the two words at offsets 240 and 244 of the table at this base plus 17572 into the
// globals at `GP+264` and `GP+268`.
c.V0 = 2148597760;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
__t = c.V0;
c.V0 = c.V0 + 17572;
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)17572, c.V0, __t);
c.V1 = rdram.ReadU32(c.V0 + 244);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 244, c.V1);
c.V0 = rdram.ReadU32(c.V0 + 240);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 240, c.V0);
rdram.WriteU32(c.GP + 268,  c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.GP + 268, c.V1);
rdram.WriteU32(c.GP + 264,  c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 264, c.V0);
c.RA = 0x80077944;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
AudioTrk_CleanUp__Fv(c, m);
c.RA = 0x8007794C;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
AudioCmn_DeInitAsyncSfx__Fv(c, m);
// `S0` walks 8-byte entries from this base minus 1088, `S1` counts them, and `S2` holds all-ones
// as the empty marker.
c.V0 = 2148597760;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
__t = c.V0;
c.S0 = c.V0 - 1088;
if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)-1088, c.S0, __t);
while (true) {
Interrupts.Poll(c, m);
// An entry whose first word is not all-ones is live: that word is passed to `SNDstop` in `A0`,
// then both words of the entry are set to all-ones. Entries that are already empty are skipped.
c.A0 = rdram.ReadU32(c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
if (c.A0 != c.S2) {
c.RA = 0x8007796C;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
SNDstop(c, m);
rdram.WriteU32(c.S0,  c.S2);
if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S0, c.S2);
rdram.WriteU32(c.S0 + 4,  c.S2);
if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S0 + 4, c.S2);
}
var lo = c.S1;
c.S1 = c.S1 + 1;
if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, lo);
__t = c.S1;
// `S1` is incremented before the test, so indices 0 through 70 are visited: 71 entries in total.
c.V0 =
(int)c.S1 < 71?
1u : 0u;
if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)71, c.V0, __t);
if (c.V0 != 0) {
var sa = c.S0;
c.S0 = c.S0 + 8;
if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)8, c.S0, sa);
}
else break;
}
// The pointer is advanced once more after the loop ends, and the restore below discards the new
// value.
var __r = (uint)c.S0;
c.S0 = c.S0 + 8;
if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)8, c.S0, __r);
c.RA = 0x8007798C;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
SNDstopall(c, m);
// `SNDbankremove` receives all-ones in `A0`.
c.A0 = 4294967295;
if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
c.RA = 0x80077994;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
SNDbankremove(c, m);
c.RA = 0x8007799C;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
Audio_CleanUp__Fv(c, m);
// Reverb is switched off only when the byte flag at `GP+304` is nonzero.
c.V0 = rdram.ReadU8(c.GP + 304);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
if (c.V0 != (0)) {
c.RA = 0x800779B4;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
AudioCmn_ReverbOff__Fv(c, m);
}
// `V0` is loaded before the saved registers are restored, and is stored to `GP+256` afterwards.
// `GP` is not changed by this function.
c.V0 = rdram.ReadU32(c.GP + 292);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 292, c.V0);
c.RA = rdram.ReadU32(c.SP + 28);
if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
c.S2 = rdram.ReadU32(c.SP + 24);
if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
c.S1 = rdram.ReadU32(c.SP + 20);
if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
c.S0 = rdram.ReadU32(c.SP + 16);
if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
rdram.WriteU32(c.GP + 256,  c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 256, c.V0);
__t = c.SP;
c.SP = c.SP + 32;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, __t);
}

[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(508)]
public static void AudioCmn_SetLevels__Fv(CpuContext c, IMemory m) {
var __h = __HookSlots[508]; if (__h != null) { __h(c, m); return; }
AudioCmn_SetLevels__Fv_Orig(c, m);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void AudioCmn_SetLevels__Fv_Orig(CpuContext c, IMemory m) {
var rdram = (PSMemory)m;
uint __t;
c.V0 = 2148663296;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
c.V0 = rdram.ReadU32(c.V0 - 32000);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 32000, c.V0);
// When the word at this address is zero, the function returns without writing anything. `A0` is
// set on both paths.
if (c.V0 == 0) {
c.A0 = 2164391936;
if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
return;
}
c.A0 = 2164391936;
if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
c.V0 = 2148597760;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
c.V1 = rdram.ReadU32(c.V0 + 17816);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 17816, c.V1);
__t = c.A0;
c.A0 = c.A0 | 1033;
if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)1033, c.A0, __t);
// The value read above is multiplied by 64 and then by the signed constant in `A0`. Only the high
// 32 bits of the product are kept.
var lo = c.V1;
c.V1 = c.V1 << 6;
if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 6, c.V1, lo);
long __mul_op = (long)(int)c.V1 * (long)(int)c.A0;
c.LO = (uint)__mul_op;
c.HI = (uint)(__mul_op >> 32);
if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 4, c.HI, c.LO, c.V1, c.A0, true);
c.V0 = 32;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
rdram.WriteU32(c.GP + 404,  c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 404, c.V0);
c.A1 = c.HI;
if (Pgxp.CpuTracking) PgxpCpu.Mfhi(5, c.A1, c.HI);
// The high word plus the scaled value, arithmetically shifted right by 6, gives the quotient.
var add_a = c.A1;
var add_b = c.V1;
c.V0 = add_a + add_b;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 3, c.V0, add_a, add_b);
lo = c.V0;
c.V0 = (uint) ((int)c.V0 >>6);
if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, lo);
// `V1>>31` is -1 for a negative input and 0 otherwise, so subtracting it adds 1 to negative
// results. This makes them round toward zero.
var lo_1 = c.V1;
c.V1 = (uint) ((int)c.V1 >>31);
if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 31, c.V1, lo_1);
var sub_a = c.V0;
var sub_b = c.V1;
c.V0 = sub_a - sub_b;
if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, sub_a, sub_b);
rdram.WriteU32(c.GP + 268,  c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 268, c.V0);
}

[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(509)]
public static void AudioCmn_GetTimePhrase__Fi(CpuContext c, IMemory m) {
var __h = __HookSlots[509]; if (__h != null) { __h(c, m); return; }
AudioCmn_GetTimePhrase__Fi_Orig(c, m);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void AudioCmn_GetTimePhrase__Fi_Orig(CpuContext c, IMemory m) {
var rdram = (PSMemory)m;
uint __t;
// Signed division by 64 that rounds toward zero: 63 is added only for negative input. For example,
// 130 gives 2, and -130 gives (-67)>>6 = -2. The `V0` computed on the non-negative path is not
// used.
if ((int)c.A0 < 0) {
var cha = c.A0;
c.V0 = c.A0 + 63;
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)63, c.V0, cha);
var lo_1 = c.V0;
c.A0 = (uint) ((int)c.V0 >>6);
if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 6, c.A0, lo_1);
}
else {
var cha_1 = c.A0;
c.V0 = c.A0 + 63;
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)63, c.V0, cha_1);
var lo = c.A0;
c.A0 = (uint) ((int)c.A0 >>6);
if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 6, c.A0, lo);
}
// `A1` is the base of a signed byte table. `V1` is the index and starts at 0.
c.V1 = 0;
if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
c.V0 = 2148597760;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
__t = c.V0;
c.A1 = c.V0 - 1508;
if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, (short)-1508, c.A1, __t);
var add_a = c.V1;
var add_b = c.A1;
c.V0 = add_a + add_b;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 5, c.V0, add_a, add_b);
while (true) {
Interrupts.Poll(c, m);
// The scan stops at the first entry that is greater than the quotient. Otherwise the index grows
// until it reaches 25, so `V1` always ends in 0..25.
c.V0 = (uint)(sbyte)rdram.ReadU8(c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
var slt_a = (int)c.A0;
var slt_b = (int)c.V0;
c.V0 = (uint)(slt_a < slt_b ? 1 : 0);
if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, unchecked((uint)slt_a), unchecked((uint)slt_b));
if (c.V0 == 0) break;
var lo = c.V1;
c.V1 = c.V1 + 1;
if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, c.V1, lo);
__t = c.V1;
c.V0 =
(int)c.V1 < 25?
1u : 0u;
if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)25, c.V0, __t);
if (c.V0 == 0) {
var add_a_2 = c.V1;
var add_b_2 = c.A1;
c.V0 = add_a_2 + add_b_2;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 5, c.V0, add_a_2, add_b_2);
break;
}
var add_a_1 = c.V1;
var add_b_1 = c.A1;
c.V0 = add_a_1 + add_b_1;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 5, c.V0, add_a_1, add_b_1);
}
// The result is the index plus 53, so it lies in 53..78. For example, a quotient below `table[0]`
// gives 53, and a quotient that no entry exceeds gives 78.
var add_a_3 = c.V1;
c.V0 = c.V1 + 53;
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)53, c.V0, add_a_3);
}

[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(510)]
public static void AudioCmn_CheckState__FP8Car_tObj(CpuContext c, IMemory m) {
// Hook slot 510 can replace the car-state check in the same way as the other entry points.
var __h = __HookSlots[510]; if (__h != null) { __h(c, m); return; }
AudioCmn_CheckState__FP8Car_tObj_Orig(c, m);
}
}
}
