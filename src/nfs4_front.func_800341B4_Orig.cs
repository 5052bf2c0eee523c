/*
 * Loads a packed block into a buffer held by an object, frees that buffer, and finds records
 * inside it. Each routine works on a CpuContext register set and PSMemory in MIPS style: arguments
 * arrive in A0-A3, the result leaves in V0, and saved S registers are spilled to a frame cut from
 * SP and restored before return. func_800341B4_Orig formats a name, fetches a block through
 * func_800E63D4, and copies three counted regions of it into a buffer whose address is the word at
 * offset 4 of the A0 object, reserving that buffer only while the word is zero.
 * ReleaseDescription__15tMissionManager_Orig purges the buffer and zeroes the word, and
 * GetMissionStages__15tMissionManagerssPP10tStageInfo_Orig walks the same buffer layout to find a
 * record. Each hooked entry runs its __HookSlots delegate instead of the _Orig body when one is
 * registered.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
public static partial class nfs4_front {

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800341B4_Orig(CpuContext c, IMemory m) {
// Each following Pgxp.CpuTracking line only mirrors the preceding register or memory step into the
// PGXP tracker when tracking is on.
var b = (PSMemory)m;
uint old_k1u_0 = unchecked(c.SP);
// The 128-byte frame holds S0-S5 and RA at offsets 96 to 120, and an sprintf output buffer
// starting at offset 16.
c.SP = unchecked(c.SP - 128u);
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-128, c.SP, old_k1u_0);
b.WriteU32(c.SP + 112u, c.S4);
if (Pgxp.CpuTracking) PgxpCpu.Sw(20, unchecked(c.SP + 112u), c.S4);
// S4 keeps the object pointer for the whole routine, because A0 is reused for every call's
// arguments.
c.S4 = c.A0;
if (Pgxp.CpuTracking) PgxpCpu.Move(20, 4, c.S4);
c.V0 = 2147549184u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
uint old_lui_1u_2 = c.V0;
// A2 becomes the sprintf format address, and V1 a base whose word at +148 becomes the first
// formatted value.
c.A2 = c.V0 + 5704u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, (short)5704, c.A2, old_lui_1u_2);
c.V0 = 2148597760u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
uint old_lui_2u_2 = c.V0;
c.V1 = c.V0 + 30496u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)30496, c.V1, old_lui_2u_2);
b.WriteU32(c.SP + 120u, c.RA);
if (Pgxp.CpuTracking) PgxpCpu.Sw(31, unchecked(c.SP + 120u), c.RA);
b.WriteU32(c.SP + 116u, c.S5);
if (Pgxp.CpuTracking) PgxpCpu.Sw(21, unchecked(c.SP + 116u), c.S5);
b.WriteU32(c.SP + 108u, c.S3);
if (Pgxp.CpuTracking) PgxpCpu.Sw(19, unchecked(c.SP + 108u), c.S3);
b.WriteU32(c.SP + 104u, c.S2);
if (Pgxp.CpuTracking) PgxpCpu.Sw(18, unchecked(c.SP + 104u), c.S2);
b.WriteU32(c.SP + 100u, c.S1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(17, unchecked(c.SP + 100u), c.S1);
// A1 picks the string A3 points at: base+5724 when A1 is zero, base+5712 otherwise. The S0 spill
// appears on both paths so it happens either way.
if (c.A1 == 0) {
b.WriteU32(c.SP + 96u, c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(16, unchecked(c.SP + 96u), c.S0);
c.V0 = 2147549184u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
uint old_lui_1u_4 = c.V0;
c.A3 = c.V0 + 5724u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, (short)5724, c.A3, old_lui_1u_4);
}
else {
b.WriteU32(c.SP + 96u, c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(16, unchecked(c.SP + 96u), c.S0);
c.V0 = 2147549184u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
uint old_lui_1u_3 = c.V0;
c.A3 = c.V0 + 5712u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, (short)5712, c.A3, old_lui_1u_3);
}
// Sets up sprintf(SP+16, format, word at V1+148, A3), filling the stack buffer with the name.
c.A1 = c.A2;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 6, c.A1);
c.A2 = b.ReadU32(c.V1 + 148u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(6, unchecked(c.V1 + 148u), c.A2);
uint old_addiu_6u_5 = c.SP;
c.A0 = c.SP + 16u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, old_addiu_6u_5);
// RA is loaded with the return address the call site would have, so callees see the same link
// value.
c.RA = 2147697168u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
nfs4_nfs4.sprintf(c, m);
uint old_addiu_7u_6 = c.SP;
c.A0 = c.SP + 16u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, old_addiu_7u_6);
// The formatted name and 16 go to func_800E63D4. Its V0 result is used as a block: byte 0 and the
// words at +4 and +8 are counts, and the payload starts at +12.
c.A1 = 16u;
if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
c.RA = 2147697180u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
nfs4_nfs4.func_800E63D4(c, m);
c.S2 = c.V0;
if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
c.V0 = b.ReadU8(c.S2);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
// The first count is copied into byte 0 of the object and read back from there for the first
// copy's length.
b.WriteU8(c.S4, (byte)c.V0);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S4, c.V0);
c.S5 = b.ReadU32(c.S2 + 4u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(21, unchecked(c.S2 + 4u), c.S5);
c.V0 = b.ReadU32(c.S4 + 4u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.S4 + 4u), c.V0);
c.S3 = b.ReadU32(c.S2 + 8u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(19, unchecked(c.S2 + 8u), c.S3);
// The buffer word at S4+4 is reserved only when zero, so a buffer left by an earlier call is
// reused. S1 = S2+12 is set on both paths.
if (c.V0 != 0) {
uint old_addu_8u_9 = c.S2;
c.S1 = c.S2 + 12u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 18, (short)12, c.S1, old_addu_8u_9);
}
else {
uint old_addu_9u_10 = c.S2;
c.S1 = c.S2 + 12u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 18, (short)12, c.S1, old_addu_9u_10);
c.A0 = 2147549184u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
uint old_lui_10u_10 = c.A0;
c.A0 = c.A0 + 5736u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)5736, c.A0, old_lui_10u_10);
// reservememadr gets a string address, a size of 12576 bytes and 0, and its result becomes the
// object's buffer. 12576 equals 1312 plus 256 records of 44 bytes.
c.A1 = 12576u;
if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
c.A2 = 0u;
if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
c.RA = 2147697236u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
nfs4_nfs4.reservememadr(c, m);
b.WriteU32(c.S4 + 4u, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.S4 + 4u), c.V0);
}
// First blockmove: block position S2+12, buffer offset 0, length (object byte 0)*4. For example, a
// byte of 3 gives 12 bytes.
c.A0 = c.S1;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
c.A2 = b.ReadU8(c.S4);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
c.A1 = b.ReadU32(c.S4 + 4u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(5, unchecked(c.S4 + 4u), c.A1);
uint old_sll_11u_11 = c.A2;
c.A2 = c.A2 << 2;
if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 2, c.A2, old_sll_11u_11);
c.RA = 2147697260u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
nfs4_nfs4.blockmove(c, m);
uint old_sll_12u_12 = c.S5;
// S0 = (S5*4 + S5)*4 = S5*20, built with shifts and an add. For example, S5 = 2 gives 40.
c.S0 = c.S5 << 2;
if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 21, 2, c.S0, old_sll_12u_12);
uint old_addu_13u_13 = c.S0;
uint old_addu_14u_13 = c.S5;
c.S0 = old_addu_13u_13 + old_addu_14u_13;
if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 21, c.S0, old_addu_13u_13, old_addu_14u_13);
uint old_sll_15u_13 = c.S0;
c.S0 = c.S0 << 2;
if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 2, c.S0, old_sll_15u_13);
c.A2 = c.S0;
if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
c.V0 = b.ReadU8(c.S4);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
c.A1 = b.ReadU32(c.S4 + 4u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(5, unchecked(c.S4 + 4u), c.A1);
uint old_sll_16u_13 = c.V0;
c.V0 = c.V0 << 2;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, old_sll_16u_13);
uint old_addu_17u_13 = c.S1;
uint old_addu_18u_13 = c.V0;
// S1 moves past the first region by byte*4, so the second region follows it directly in the block.
c.S1 = old_addu_17u_13 + old_addu_18u_13;
if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 2, c.S1, old_addu_17u_13, old_addu_18u_13);
c.A0 = c.S1;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
uint old_addiu_19u_13 = c.A1;
// Second blockmove: buffer offset 32, length S5*20. With the numbers above it reads S2+24 for 40
// bytes.
c.A1 = c.A1 + 32u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)32, c.A1, old_addiu_19u_13);
c.RA = 2147697304u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
nfs4_nfs4.blockmove(c, m);
uint old_addu_20u_13 = c.S1;
uint old_addu_21u_13 = c.S0;
// The third region starts right after the second, at S1+S0. With the numbers above that is S2+64.
c.A0 = old_addu_20u_13 + old_addu_21u_13;
if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 16, c.A0, old_addu_20u_13, old_addu_21u_13);
uint old_sll_22u_13 = c.S3;
// A2 = ((S3*2 + S3)*4 - S3)*4 = S3*44. For example, S3 = 2 gives 88.
c.A2 = c.S3 << 1;
if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 19, 1, c.A2, old_sll_22u_13);
uint old_addu_23u_13 = c.A2;
uint old_addu_24u_13 = c.S3;
c.A2 = old_addu_23u_13 + old_addu_24u_13;
if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 19, c.A2, old_addu_23u_13, old_addu_24u_13);
uint old_sll_25u_13 = c.A2;
c.A2 = c.A2 << 2;
if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 2, c.A2, old_sll_25u_13);
uint old_subu_26u_13 = c.A2;
uint old_subu_27u_13 = c.S3;
c.A2 = old_subu_26u_13 - old_subu_27u_13;
if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 19, c.A2, old_subu_26u_13, old_subu_27u_13);
c.A1 = b.ReadU32(c.S4 + 4u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(5, unchecked(c.S4 + 4u), c.A1);
uint old_sll_28u_13 = c.A2;
c.A2 = c.A2 << 2;
if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 2, c.A2, old_sll_28u_13);
uint old_addiu_29u_13 = c.A1;
// Third blockmove: buffer offset 1312. The buffer offsets 0, 32 and 1312 are the same ones
// GetMissionStages reads.
c.A1 = c.A1 + 1312u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1312, c.A1, old_addiu_29u_13);
c.RA = 2147697340u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
nfs4_nfs4.blockmove(c, m);
// The loaded block is purged only after the third blockmove has been handed its last position in
// it.
c.A0 = c.S2;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
c.RA = 2147697348u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
nfs4_nfs4.purgememadr(c, m);
// Restores RA and S0-S5 from the frame, then releases the 128 bytes.
c.RA = b.ReadU32(c.SP + 120u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(31, unchecked(c.SP + 120u), c.RA);
c.S5 = b.ReadU32(c.SP + 116u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(21, unchecked(c.SP + 116u), c.S5);
c.S4 = b.ReadU32(c.SP + 112u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(20, unchecked(c.SP + 112u), c.S4);
c.S3 = b.ReadU32(c.SP + 108u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(19, unchecked(c.SP + 108u), c.S3);
c.S2 = b.ReadU32(c.SP + 104u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(18, unchecked(c.SP + 104u), c.S2);
c.S1 = b.ReadU32(c.SP + 100u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(17, unchecked(c.SP + 100u), c.S1);
c.S0 = b.ReadU32(c.SP + 96u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(16, unchecked(c.SP + 96u), c.S0);
uint old_addiu_30u_13 = c.SP;
c.SP = c.SP + 128u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)128, c.SP, old_addiu_30u_13);
}

[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(561)]
public static void ReleaseDescription__15tMissionManager(CpuContext c, IMemory m) {
// A registered hook replaces the body completely and the _Orig routine is not called.
var hook = __HookSlots[561];
if (hook != null) { hook(c, m); return; }
ReleaseDescription__15tMissionManager_Orig(c, m);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void ReleaseDescription__15tMissionManager_Orig(CpuContext c, IMemory m) {
var b = (PSMemory)m;
uint old_k1u_1u_31 = unchecked(c.SP);
c.SP = unchecked(c.SP - 24u);
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, old_k1u_1u_31);
b.WriteU32(c.SP + 16u, c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(16, unchecked(c.SP + 16u), c.S0);
c.S0 = c.A0;
if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
b.WriteU32(c.SP + 20u, c.RA);
if (Pgxp.CpuTracking) PgxpCpu.Sw(31, unchecked(c.SP + 20u), c.RA);
// The object's buffer word at +4. Nothing is purged when it is zero.
c.A0 = b.ReadU32(c.S0 + 4u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked(c.S0 + 4u), c.A0);
if (c.A0 != 0) {
c.RA = 2147697424u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
nfs4_nfs4.purgememadr(c, m);
// Zeroing the word makes the next load in func_800341B4_Orig reserve a fresh buffer, and a second
// release does nothing.
b.WriteU32(c.S0 + 4u, 0u);
if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.S0 + 4u), 0u);
}
c.RA = b.ReadU32(c.SP + 20u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(31, unchecked(c.SP + 20u), c.RA);
c.S0 = b.ReadU32(c.SP + 16u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(16, unchecked(c.SP + 16u), c.S0);
uint old_addiu_2u_31 = c.SP;
c.SP = c.SP + 24u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, old_addiu_2u_31);
}

[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(562)]
public static void GetMissionStages__15tMissionManagerssPP10tStageInfo(CpuContext c, IMemory m) {
var hook = __HookSlots[562];
if (hook != null) { hook(c, m); return; }
GetMissionStages__15tMissionManagerssPP10tStageInfo_Orig(c, m);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void GetMissionStages__15tMissionManagerssPP10tStageInfo_Orig(CpuContext c, IMemory m) {
var b = (PSMemory)m;
uint old_sll_31u_31 = c.A1;
// Shifting left 16 and then arithmetic right 14 sign-extends the low 16 bits and multiplies by 4
// in one step. For example, 0xFFFF becomes -4 and 2 becomes 8.
c.A1 = c.A1 << 16;
if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, old_sll_31u_31);
uint old_sra_32u_31 = c.A1;
c.A1 = (uint)((int)c.A1 >> 14);
if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 14, c.A1, old_sra_32u_31);
c.T0 = b.ReadU32(c.A0 + 4u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(8, unchecked(c.A0 + 4u), c.T0);
uint old_sll_33u_31 = c.A2;
c.A2 = c.A2 << 16;
if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 16, c.A2, old_sll_33u_31);
uint old_addu_34u_31 = c.T0;
uint old_addu_35u_31 = c.A1;
c.A1 = old_addu_34u_31 + old_addu_35u_31;
if (Pgxp.CpuTracking) PgxpCpu.Add(5, 8, 5, c.A1, old_addu_34u_31, old_addu_35u_31);
// Reads byte 2 of the 4-byte entry chosen by A1 in the first buffer region.
c.V0 = b.ReadU8(c.A1 + 2u);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
uint old_sra_36u_31 = c.A2;
// A2 is sign-extended from 16 bits and added to that byte to pick a record in the 20-byte region.
c.A2 = (uint)((int)c.A2 >> 16);
if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 16, c.A2, old_sra_36u_31);
uint old_addu_37u_31 = c.V0;
uint old_addu_38u_31 = c.A2;
c.V0 = old_addu_37u_31 + old_addu_38u_31;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, old_addu_37u_31, old_addu_38u_31);
uint old_sll_39u_31 = c.V0;
// V1 = T0 + 32 + V0*20, computed as ((V0*4 + V0)*4) + 32.
c.V1 = c.V0 << 2;
if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 2, c.V1, old_sll_39u_31);
uint old_addu_40u_31 = c.V1;
uint old_addu_41u_31 = c.V0;
c.V1 = old_addu_40u_31 + old_addu_41u_31;
if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, old_addu_40u_31, old_addu_41u_31);
uint old_sll_42u_31 = c.V1;
c.V1 = c.V1 << 2;
if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, old_sll_42u_31);
uint old_addiu_43u_31 = c.V1;
c.V1 = c.V1 + 32u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)32, c.V1, old_addiu_43u_31);
uint old_addu_44u_31 = c.T0;
uint old_addu_45u_31 = c.V1;
c.V1 = old_addu_44u_31 + old_addu_45u_31;
if (Pgxp.CpuTracking) PgxpCpu.Add(3, 8, 3, c.V1, old_addu_44u_31, old_addu_45u_31);
// The halfword at +8 of the 20-byte record indexes the 44-byte region.
c.A0 = b.ReadU16(c.V1 + 8u);
if (Pgxp.CpuTracking) PgxpCpu.Lh(4, unchecked(c.V1 + 8u), c.A0);
uint old_sll_46u_31 = c.A0;
// V0 = ((A0*3)*4 - A0)*4 + 1312 = A0*44 + 1312, the offset of that 44-byte record.
c.V0 = c.A0 << 1;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, old_sll_46u_31);
uint old_addu_47u_31 = c.V0;
uint old_addu_48u_31 = c.A0;
c.V0 = old_addu_47u_31 + old_addu_48u_31;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, old_addu_47u_31, old_addu_48u_31);
uint old_sll_49u_31 = c.V0;
c.V0 = c.V0 << 2;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, old_sll_49u_31);
uint old_subu_50u_31 = c.V0;
uint old_subu_51u_31 = c.A0;
c.V0 = old_subu_50u_31 - old_subu_51u_31;
if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, old_subu_50u_31, old_subu_51u_31);
uint old_sll_52u_31 = c.V0;
c.V0 = c.V0 << 2;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, old_sll_52u_31);
uint old_addiu_53u_31 = c.V0;
c.V0 = c.V0 + 1312u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1312, c.V0, old_addiu_53u_31);
uint old_addu_54u_31 = c.T0;
uint old_addu_55u_31 = c.V0;
c.T0 = old_addu_54u_31 + old_addu_55u_31;
if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 2, c.T0, old_addu_54u_31, old_addu_55u_31);
// The address of the 44-byte record is written through the pointer in A3. Example: entry 1, byte 3
// and A2 = 1 give the record at T0+112; a halfword of 5 there stores T0+1532.
b.WriteU32(c.A3, c.T0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A3, c.T0);
// The return value in V0 is the byte at +10 of the 20-byte record. No frame is needed because
// nothing is called and no S register is touched.
c.V0 = b.ReadU8(c.V1 + 10u);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
}

[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(563)]
public static void GetMissionToRace__15tMissionManagerPP12tMissionInfo(CpuContext c, IMemory m) {
// Same dispatch: a registered delegate replaces the _Orig body.
var hook = __HookSlots[563];
if (hook != null) { hook(c, m); return; }
GetMissionToRace__15tMissionManagerPP12tMissionInfo_Orig(c, m);
}

}
}
