/*
 * Decides whether to add 0x00960000 to one of three consecutive words starting at 0x80110000-9920,
 * for the object pointer passed in A0, working through the register context c and the memory m
 * cast to PSMemory. Nothing happens unless the object's word at +608 has bit 0 set and its word at
 * +912 equals 2. Global gate words and bit 512 of other objects' flags can also cancel it, and so
 * can a distance check: the result of AIWorld_ApxSplineDistance with A1 = 0 must reach a threshold
 * that grows with the object's slot in a global table. Each register change is mirrored into
 * PgxpCpu while Pgxp.CpuTracking is on, and S0 and RA are saved in a 24-byte frame and restored on
 * every path. AI_MaybeChangeLaneSlack__FP8Car_tObj lets a delegate in hook slot 72 run instead of
 * its routine.
 */
#pragma warning disable CS0219 // A variable is assigned but its value is never used
#pragma warning disable CS0164 // This label has not been referenced
#pragma warning disable CS8625
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
public static partial class nfs4_nfs4 {
[MethodImpl(MethodImplOptions.NoInlining)]
public static void AI_PushFinishedCarsToSide__FP8Car_tObj_Orig(CpuContext c, IMemory m) {
// A direct cast, so any IMemory that is not a PSMemory throws InvalidCastException here.
var mem = (PSMemory)m;
uint oldSp = c.SP;
// Frame layout: S0 is saved at SP+16 and RA at SP+20, and the epilogue restores both from those
// same offsets.
c.SP -= 24u;
if (Pgxp.CpuTracking)  PgxpCpu.Addi(29, 29, -24, c.SP, oldSp);
mem.WriteU32((c.SP + 16u), c.S0);
if (Pgxp.CpuTracking)  PgxpCpu.Sw(16, (c.SP + 16u), c.S0);
// S0 keeps the object pointer across the call below, which is why the caller's S0 is saved first.
c.S0 = c.A0;
if (Pgxp.CpuTracking)  PgxpCpu.Move(16, (4), c.S0);
mem.WriteU32((c.SP + 20u), c.RA);
if (Pgxp.CpuTracking)  PgxpCpu.Sw(31, (c.SP + 20u), c.RA);
c.V0 = mem.ReadU32((c.S0 + 608u));
if (Pgxp.CpuTracking)  PgxpCpu.Lw((2), (c.S0 + 608u), c.V0);
uint oldV0, oldV1, oldA0, oldA1, lhs, rhs;
// With bit 0 clear, only V0 is set to 2 and control falls straight to the epilogue.
oldV0 = c.V0; c.V0 = c.V0 & 1u; if (Pgxp.CpuTracking)  PgxpCpu.Andi((2), (2), (1), c.V0, oldV0);
if ((c.V0 == 0)) {
c.V0 =  (uint)2; if (Pgxp.CpuTracking)  PgxpCpu.Const((2), c.V0); // addiu
} else {
c.V0 =  (uint)2; if (Pgxp.CpuTracking)  PgxpCpu.Const((2), c.V0); // addiu
// A0 holds this +912 value, known to be 2 past the next test, and the compare against the word at
// 0x80140000-9484 further down relies on it.
c.A0 = mem.ReadU32((c.S0 + 912u));
if (Pgxp.CpuTracking)  PgxpCpu.Lw((4), (c.S0 + 912u), c.A0);
if ((c.A0 != c.V0)) {
c.V0 = (0x80110000u); if (Pgxp.CpuTracking)  PgxpCpu.Lui((2), c.V0); // lui
} else {
c.V0 = (0x80110000u); if (Pgxp.CpuTracking)  PgxpCpu.Lui((2), c.V0); // lui
c.V1 = mem.ReadU32((c.V0 + 17572u));
if (Pgxp.CpuTracking)  PgxpCpu.Lw((3), (c.V0 + 17572u), c.V1);
c.V0 =  (uint)1; if (Pgxp.CpuTracking)  PgxpCpu.Const((2), c.V0); // addiu
// checkLeader is true when the word at 0x80110000+17572 is 1 or 5; any other value skips the flag
// checks and pushes straight away.
bool checkLeader;
if ((c.V1 == c.V0)) {
c.V0 =  (uint)5; if (Pgxp.CpuTracking)  PgxpCpu.Const((2), c.V0); // addiu
checkLeader = true;
} else {
c.V0 =  (uint)5; if (Pgxp.CpuTracking)  PgxpCpu.Const((2), c.V0); // addiu
checkLeader = (c.V1 == c.V0);
}
bool pushAside = true;
if (checkLeader) {
c.V1 = (0x80110000u); if (Pgxp.CpuTracking)  PgxpCpu.Lui((3), c.V1); // lui
c.V0 = mem.ReadU32((c.V1 + 3340u));
if (Pgxp.CpuTracking)  PgxpCpu.Lw((2), (c.V1 + 3340u), c.V0);
c.V0 = mem.ReadU32((c.V0 + 608u));
if (Pgxp.CpuTracking)  PgxpCpu.Lw((2), (c.V0 + 608u), c.V0);
// Bit 512 of the flags of the object pointed to by the word at 0x80110000+3340; if set, nothing is
// added.
oldV0 = c.V0; c.V0 = c.V0 & 512u; if (Pgxp.CpuTracking)  PgxpCpu.Andi((2), (2), (512), c.V0, oldV0);
if ((c.V0 != 0)) {
oldV1 = c.V1; c.V1 = c.V1 + 3340u; if (Pgxp.CpuTracking)  PgxpCpu.Addi((3), (3), (3340), c.V1, oldV1); /* v1 = v1 + 3340 */ // addiu
pushAside = false;
} else {
oldV1 = c.V1; c.V1 = c.V1 + 3340u; if (Pgxp.CpuTracking)  PgxpCpu.Addi((3), (3), (3340), c.V1, oldV1); /* v1 = v1 + 3340 */ // addiu
c.V0 = (0x80140000u); if (Pgxp.CpuTracking)  PgxpCpu.Lui((2), c.V0); // lui
c.V0 = mem.ReadU32((c.V0 - 9484u));
if (Pgxp.CpuTracking)  PgxpCpu.Lw((2), (c.V0 - 9484u), c.V0);
// Because A0 is still 2, the second object's flag is checked only when the word at 0x80140000-9484
// also equals 2.
if ((c.V0 != c.A0)) {
c.A0 = c.S0;
if (Pgxp.CpuTracking)  PgxpCpu.Move((4), (16), c.A0);
} else {
c.A0 = c.S0;
if (Pgxp.CpuTracking)  PgxpCpu.Move((4), (16), c.A0);
// The second object pointer sits in the word right after the first, at 0x80110000+3344.
c.V0 = mem.ReadU32((c.V1 + 4u));
if (Pgxp.CpuTracking)  PgxpCpu.Lw((2), (c.V1 + 4u), c.V0);
c.V0 = mem.ReadU32((c.V0 + 608u));
if (Pgxp.CpuTracking)  PgxpCpu.Lw((2), (c.V0 + 608u), c.V0);
oldV0 = c.V0; c.V0 = c.V0 & 512u; if (Pgxp.CpuTracking)  PgxpCpu.Andi((2), (2), (512), c.V0, oldV0);
if ((c.V0 != 0)) {
pushAside = false;
} else {
c.A0 = c.S0;
if (Pgxp.CpuTracking)  PgxpCpu.Move((4), (16), c.A0);
}
}
}
} else {
c.A0 = c.S0;
if (Pgxp.CpuTracking)  PgxpCpu.Move((4), (16), c.A0);
}
if (pushAside) {
c.A1 = 0u;
if (Pgxp.CpuTracking)  PgxpCpu.Move((5), (0), c.A1);
// RA is loaded with the return address so the callee sees the same link value it would on a real
// call.
c.RA = 0x8005AFBCu;
if (Pgxp.CpuTracking)  PgxpCpu.Const(31, c.RA);
AIWorld_ApxSplineDistance__FP8Car_tObji(c, m);
c.A1 = (0x80140000u); if (Pgxp.CpuTracking)  PgxpCpu.Lui((5), c.A1); // lui
// A1 becomes the entry count for the table of object pointers at 0x80110000+3556.
c.A1 = mem.ReadU32((c.A1 - 9496u));
if (Pgxp.CpuTracking)  PgxpCpu.Lw((5), (c.A1 - 9496u), c.A1);
// A2 = |distance|; for 0x80000000 the negation wraps to the same value, which stays negative in
// the signed compare below and so fails the threshold.
if ((int)c.V0 >= 0) {
c.A2 = c.V0;
if (Pgxp.CpuTracking)  PgxpCpu.Move((6), (2), c.A2);
} else {
c.A2 = c.V0;
if (Pgxp.CpuTracking)  PgxpCpu.Move((6), (2), c.A2);
lhs = 0u; rhs = c.A2; c.A2 = lhs - rhs; if (Pgxp.CpuTracking)  PgxpCpu.Sub((6), (0), (6), c.A2, lhs, rhs); /* a2 = 0 - a2 */ // subu
}
bool found = false;
if ((int)c.A1 <= 0) {
c.V1 = 0u;
if (Pgxp.CpuTracking)  PgxpCpu.Move((3), (0), c.V1);
} else {
c.V1 = 0u;
if (Pgxp.CpuTracking)  PgxpCpu.Move((3), (0), c.V1);
c.V0 = (0x80110000u); if (Pgxp.CpuTracking)  PgxpCpu.Lui((2), c.V0); // lui
oldV0 = c.V0; c.A0 = c.V0 + 3556u; if (Pgxp.CpuTracking)  PgxpCpu.Addi((4), (2), (3556), c.A0, oldV0); /* a0 = v0 + 3556 */ // addiu
// Linear scan comparing each table word with S0. Interrupts.Poll runs on every pass, so pending
// interrupts are serviced during the loop.
while (true) {
Interrupts.Poll(c, m);
c.V0 = mem.ReadU32(c.A0);
if (Pgxp.CpuTracking)  PgxpCpu.Lw((2), c.A0, c.V0);
if ((c.V0 == c.S0)) {
oldV1 = c.V1; c.V0 = c.V1 << 2; if (Pgxp.CpuTracking)  PgxpCpu.Sll((2), (3), 2, c.V0, oldV1); /* v0 = v1 << 2 */ // sll
found = true;
break;
}
// On a miss, V0 is computed from the index before it is incremented; the loop ends once the
// incremented index reaches the count.
oldV1 = c.V1; c.V0 = c.V1 << 2; if (Pgxp.CpuTracking)  PgxpCpu.Sll((2), (3), 2, c.V0, oldV1); /* v0 = v1 << 2 */ // sll
oldV1 = c.V1; c.V1 = c.V1 + 1u; if (Pgxp.CpuTracking)  PgxpCpu.Addi((3), (3), (1), c.V1, oldV1); /* v1 = v1 + 1 */ // addiu
lhs = c.V1; rhs = c.A1; c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u; if (Pgxp.CpuTracking)  PgxpCpu.Slt((2), (3), (5), c.V0, lhs, rhs); /* v0 */ // slt
if ((c.V0 == 0)) break;
oldA0 = c.A0; c.A0 = c.A0 + 4u; if (Pgxp.CpuTracking)  PgxpCpu.Addi((4), (4), (4), c.A0, oldA0); /* a0 = a0 + 4 */ // addiu
}
if (!found) {
oldA0 = c.A0; c.A0 = c.A0 + 4u; if (Pgxp.CpuTracking)  PgxpCpu.Addi((4), (4), (4), c.A0, oldA0); /* a0 = a0 + 4 */ // addiu
}
}
// Not found leaves V1 equal to the count, or 0 when the count is not positive, so an absent object
// gets the largest index.
if (!found) {
oldV1 = c.V1; c.V0 = c.V1 << 2; if (Pgxp.CpuTracking)  PgxpCpu.Sll((2), (3), 2, c.V0, oldV1); /* v0 = v1 << 2 */ // sll
}
lhs = c.V0;
// The threshold is (4i + i) << 19 = i * 2621440. For example, i = 2 gives 10 << 19 = 5242880, and
// i = 0 gives 0, so any non-negative distance passes.
rhs = c.V1; c.V0 = lhs + rhs; if (Pgxp.CpuTracking)  PgxpCpu.Add((2), (2), (3), c.V0, lhs, rhs); /* v0 = v0 + v1 */ // addu
oldV0 = c.V0; c.V0 = c.V0 << 19; if (Pgxp.CpuTracking)  PgxpCpu.Sll((2), (2), 19, c.V0, oldV0); /* v0 = v0 << 19 */ // sll
lhs = c.A2;
rhs = c.V0; c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u; if (Pgxp.CpuTracking)  PgxpCpu.Slt((2), (6), (2), c.V0, lhs, rhs); /* v0 */ // slt
// Continues only when |distance| >= threshold as signed values; otherwise nothing is added.
if ((c.V0 == 0)) {
// The sign-extended halfword at +8, times 32, indexes 32-byte records from the pointer at
// 0x80140000-9548; the byte at +29 of that record is used below.
c.V0 = (uint)(short)mem.ReadU16((c.S0 + 8u));
if (Pgxp.CpuTracking)  PgxpCpu.Lh((2), (c.S0 + 8u), c.V0);
c.V1 = (0x80140000u); if (Pgxp.CpuTracking)  PgxpCpu.Lui((3), c.V1); // lui
c.V1 = mem.ReadU32((c.V1 - 9548u));
if (Pgxp.CpuTracking)  PgxpCpu.Lw((3), (c.V1 - 9548u), c.V1);
c.A0 = mem.ReadU32((c.S0 + 1732u));
if (Pgxp.CpuTracking)  PgxpCpu.Lw((4), (c.S0 + 1732u), c.A0);
oldV0 = c.V0; c.V0 = c.V0 << 5; if (Pgxp.CpuTracking)  PgxpCpu.Sll((2), (2), 5, c.V0, oldV0); /* v0 = v0 << 5 */ // sll
lhs = c.V0;
rhs = c.V1; c.V0 = lhs + rhs; if (Pgxp.CpuTracking)  PgxpCpu.Add((2), (2), (3), c.V0, lhs, rhs); /* v0 = v0 + v1 */ // addu
c.A1 = mem.ReadU8((c.V0 + 29u));
if (Pgxp.CpuTracking)  PgxpCpu.Invalidate(5);
c.V0 =  (uint)6; if (Pgxp.CpuTracking)  PgxpCpu.Const((2), c.V0); // addiu
// The high and low nibbles are matched against the word at +1732. For byte 0x23: 6 - 2 = 4 and 3 +
// 7 = 10, so a value of 4 or 10 counts as matched.
oldA1 = c.A1; c.V1 = c.A1 >> 4; if (Pgxp.CpuTracking)  PgxpCpu.Srl((3), (5), 4, c.V1, oldA1); /* v1 = a1 >> 4 */ // srl
lhs = c.V0;
rhs = c.V1; c.V0 = lhs - rhs; if (Pgxp.CpuTracking)  PgxpCpu.Sub((2), (2), (3), c.V0, lhs, rhs); /* v0 = v0 - v1 */ // subu
bool matched;
if ((c.A0 == c.V0)) {
oldA1 = c.A1; c.V0 = c.A1 & 15u; if (Pgxp.CpuTracking)  PgxpCpu.Andi((2), (5), (15), c.V0, oldA1);
matched = true;
} else {
oldA1 = c.A1; c.V0 = c.A1 & 15u; if (Pgxp.CpuTracking)  PgxpCpu.Andi((2), (5), (15), c.V0, oldA1);
oldV0 = c.V0; c.V0 = c.V0 + 7u; if (Pgxp.CpuTracking)  PgxpCpu.Addi((2), (2), (7), c.V0, oldV0); /* v0 = v0 + 7 */ // addiu
if ((c.A0 != c.V0)) {
// On both paths V0 becomes (A0 < 7, signed), and the unmatched branch below uses it to choose
// between the two remaining words.
oldA0 = c.A0; c.V0 = ((int)c.A0 < 7) ? 1u : 0u; if (Pgxp.CpuTracking)  PgxpCpu.Slti((2), (4), 7, c.V0, oldA0); // slti
matched = false;
} else {
oldA0 = c.A0; c.V0 = ((int)c.A0 < 7) ? 1u : 0u; if (Pgxp.CpuTracking)  PgxpCpu.Slti((2), (4), 7, c.V0, oldA0); // slti
matched = true;
}
}
// Matched adds to base+4; unmatched with A0 < 7 adds to base; otherwise to base+8, where base is
// 0x80110000-9920.
if (matched) {
c.V0 = (0x80110000u); if (Pgxp.CpuTracking)  PgxpCpu.Lui((2), c.V0); // lui
oldV0 = c.V0; c.V0 = c.V0 - 9920u; if (Pgxp.CpuTracking)  PgxpCpu.Addi((2), (2), (-9920), c.V0, oldV0); /* v0 = v0 - 9920 */ // addiu
c.V1 = mem.ReadU32((c.V0 + 4u));
if (Pgxp.CpuTracking)  PgxpCpu.Lw((3), (c.V0 + 4u), c.V1);
// 0x00960000 is 9830400, added with wrapping 32-bit arithmetic.
c.A0 = (0x00960000u); if (Pgxp.CpuTracking)  PgxpCpu.Lui((4), c.A0); // lui
lhs = c.V1;
rhs = c.A0; c.V1 = lhs + rhs; if (Pgxp.CpuTracking)  PgxpCpu.Add((3), (3), (4), c.V1, lhs, rhs); /* v1 = v1 + a0 */ // addu
mem.WriteU32((c.V0 + 4u), c.V1);
if (Pgxp.CpuTracking)  PgxpCpu.Sw((3), (c.V0 + 4u), c.V1);
} else if ((c.V0 != 0)) {
c.V0 = (0x80110000u); if (Pgxp.CpuTracking)  PgxpCpu.Lui((2), c.V0); // lui
c.V1 = mem.ReadU32((c.V0 - 9920u));
if (Pgxp.CpuTracking)  PgxpCpu.Lw((3), (c.V0 - 9920u), c.V1);
c.A0 = (0x00960000u); if (Pgxp.CpuTracking)  PgxpCpu.Lui((4), c.A0); // lui
lhs = c.V1;
rhs = c.A0; c.V1 = lhs + rhs; if (Pgxp.CpuTracking)  PgxpCpu.Add((3), (3), (4), c.V1, lhs, rhs); /* v1 = v1 + a0 */ // addu
mem.WriteU32((c.V0 - 9920u), c.V1);
if (Pgxp.CpuTracking)  PgxpCpu.Sw((3), (c.V0 - 9920u), c.V1);
} else {
c.V0 = (0x80110000u); if (Pgxp.CpuTracking)  PgxpCpu.Lui((2), c.V0); // lui
oldV0 = c.V0; c.V0 = c.V0 - 9920u; if (Pgxp.CpuTracking)  PgxpCpu.Addi((2), (2), (-9920), c.V0, oldV0); /* v0 = v0 - 9920 */ // addiu
c.V1 = mem.ReadU32((c.V0 + 8u));
if (Pgxp.CpuTracking)  PgxpCpu.Lw((3), (c.V0 + 8u), c.V1);
c.A0 = (0x00960000u); if (Pgxp.CpuTracking)  PgxpCpu.Lui((4), c.A0); // lui
lhs = c.V1;
rhs = c.A0; c.V1 = lhs + rhs; if (Pgxp.CpuTracking)  PgxpCpu.Add((3), (3), (4), c.V1, lhs, rhs); /* v1 = v1 + a0 */ // addu
mem.WriteU32((c.V0 + 8u), c.V1);
if (Pgxp.CpuTracking)  PgxpCpu.Sw((3), (c.V0 + 8u), c.V1);
}
}
}
}
}
// Reached by every path, including the early exits, so the frame is always unwound.
c.RA = mem.ReadU32((c.SP + 20u));
if (Pgxp.CpuTracking)  PgxpCpu.Lw(31, (c.SP + 20u), c.RA);
c.S0 = mem.ReadU32((c.SP + 16u));
if (Pgxp.CpuTracking)  PgxpCpu.Lw(16, (c.SP + 16u), c.S0);
oldSp = c.SP; c.SP = c.SP + 24u; if (Pgxp.CpuTracking)  PgxpCpu.Addi((29), (29), (24), c.SP, oldSp); /* sp = sp + 24 */ // addiu
}
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(72)]
public static void AI_MaybeChangeLaneSlack__FP8Car_tObj(CpuContext c, IMemory m) {
// A registered delegate fully replaces the routine, and the _Orig method is not called on that
// path.
var hook = __HookSlots[72];
if (hook != null) { hook(c, m); return; }
AI_MaybeChangeLaneSlack__FP8Car_tObj_Orig(c, m);
}
}
}
#pragma warning restore CS0219
#pragma warning restore CS0164
#pragma warning restore CS8625
