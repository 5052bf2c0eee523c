/*
 * Advances the 272-byte record selected by A0 along a circular table of 32-byte slot entries, then
 * moves the record's position and calls SetCameraZoom. Three global words are checked first, and
 * if any check fails the method goes straight to the register restore. Otherwise it works out the
 * circular slot distance between the record's slot (halfword at record+140) and the slot of the
 * object its first word points to (halfword at object+8). It may then move the record's slot a few
 * steps past that object's slot and copy that slot's point into the record. Next it builds the
 * direction from the current slot point to the next one, scales it by a projection of the object's
 * vector at +172..180, adds 1/64 of the result to the record position at +8..+16, and passes a
 * distance to SetCameraZoom. Each register and memory step is also reported to PgxpCpu while
 * Pgxp.CpuTracking is set.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class nfs4_nfs4 {
/// <summary>
/// Inlining is turned off, so this method always runs as its own call.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void Camera_UpdateSplineCam__Fi_Orig(CpuContext c, IMemory m)
{
// The IMemory argument is cast to PSMemory for its typed reads and writes, so any other
// implementation throws InvalidCastException here.
var mem = (PSMemory)m;
uint origSp = c.SP;
// A 96-byte frame is reserved. SP+64..92 hold the saved S0–S6 and RA, and SP+16..56 later hold
// three temporary 12-byte vectors.
c.SP -= 96;
// Each Pgxp call mirrors the step just taken, using MIPS register numbers (29 SP, 31 RA, 16–22
// S0–S6, 2–3 V0–V1, 4–7 A0–A3, 8–10 T0–T2) and the operand values from before the change.
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-96), c.SP, origSp);
mem.WriteU32((c.SP + 84), c.S5);
if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 84, c.S5);
// The record index argument is kept in S5 for the whole method, because A0 is reused as a scratch
// pointer. S5 is also the first argument passed to SetCameraZoom at the end.
c.S5 = c.A0;
if (Pgxp.CpuTracking) PgxpCpu.Move(21, 4, c.S5);
c.V1 = 2148597760;
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
uint origA0_0 = c.V1;
c.V1 = c.V1 + 1392;
if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)1392), c.V1, origA0_0);
uint origA0_1 = c.S5;
// Index scaling: (S5<<4)+S5 is 17*S5, and shifting that left by 4 gives 272*S5. Records therefore
// sit 272 bytes apart from 2148597760+1392; for example, index 2 gives offset 544. This same
// sequence is repeated wherever the record address has to be rebuilt after registers were
// overwritten.
c.V0 = (c.S5 << 4);
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 21, 4, c.V0, origA0_1);
uint origA0_2 = c.V0;
uint origA1_1 = c.S5;
c.V0 = origA0_2 + origA1_1;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 21, c.V0, origA0_2, origA1_1);
uint origA0_3 = c.V0;
c.V0 = (c.V0 << 4);
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, origA0_3);
uint origA0_4 = c.V0;
uint origA1_5 = c.V1;
c.A0 = origA0_4 + origA1_5;
if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 3, c.A0, origA0_4, origA1_5);
c.V0 = 2148663296;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
c.V0 = mem.ReadU32((c.V0 - 3188));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3188, c.V0);
// RA and S0–S6 are saved after the first loads. The restore at L_800210F8 reads them back from
// these same slots.
mem.WriteU32((c.SP + 92), c.RA);
if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 92, c.RA);
mem.WriteU32((c.SP + 88), c.S6);
if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 88, c.S6);
mem.WriteU32((c.SP + 80), c.S4);
if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 80, c.S4);
mem.WriteU32((c.SP + 76), c.S3);
if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 76, c.S3);
mem.WriteU32((c.SP + 72), c.S2);
if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 72, c.S2);
mem.WriteU32((c.SP + 68), c.S1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 68, c.S1);
mem.WriteU32((c.SP + 64), c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 64, c.S0);
// S4 takes the record's first word, which is a pointer to another structure. That structure's
// halfword at +8, words at +172..180 and word at +1056 are read later.
c.S4 = mem.ReadU32((c.A0));
if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.A0, c.S4);
// A2 is cleared on both arms because it becomes the advance flag. If the word at 2148663296−3188
// is nonzero, the word at 2148663296−32004 must also be nonzero, otherwise the method exits
// without any update.
if (c.V0 == 0)
{
c.A2 = 0;
if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
}
else
{
c.A2 = 0;
if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
c.V0 = 2148663296;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
c.V0 = mem.ReadU32((c.V0 - 32004));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 32004, c.V0);
if (c.V0 == 0) goto L_800210F8;
}
c.V0 = 2148794368;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
c.V0 = mem.ReadU32((c.V0 - 6416));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 6416, c.V0);
// A nonzero word at 2148794368−6416 also skips the whole update.
if (c.V0 != 0) goto L_800210F8;
c.V0 = 2148794368;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
// V0 is the slot count, which serves as the modulus for every wrap of a slot index below.
c.V0 = mem.ReadU32((c.V0 - 9540));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9540, c.V0);
c.A1 = (uint)(short)mem.ReadU16((c.S4 + 8));
if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S4 + 8, c.A1);
uint origV0_28 = c.V0;
// Adding the sign bit before the arithmetic shift makes A0 equal count/2 rounded toward zero. For
// example, 101 gives 50 and −5 gives −2.
c.V1 = (c.V0 >> 31);
if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 31, c.V1, origV0_28);
uint origV0_29 = c.V0, origV1_0 = c.V1;
c.V0 = origV0_29 + origV1_0;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, origV0_29, origV1_0);
c.V1 = (uint)(short)mem.ReadU16((c.A0 + 140));
if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 140, c.V1);
uint origV0_31 = c.V0;
c.A0 = (uint)((int)c.V0 >> 1);
if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 1, c.A0, origV0_31);
uint origA1_7 = c.A1, origV1_1 = c.V1;
c.V0 = origA1_7 - origV1_1;
if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 3, c.V0, origA1_7, origV1_1);
// diff is the object's slot minus the record's slot. A positive diff greater than half the count
// goes to the wrapped path at L_80020004; any other positive diff goes to the direct path at
// L_80020044. A diff exactly equal to half counts as direct.
if ((int)c.V0 <= 0)
{
uint origA0_11 = c.A0, origV0_32 = c.V0;
c.V0 = (uint)((int)origA0_11 < (int)origV0_32 ? 1 : 0);
if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, origA0_11, origV0_32);
}
else
{
uint origA0_12 = c.A0, origV0_33 = c.V0;
c.V0 = (uint)((int)origA0_12 < (int)origV0_33 ? 1 : 0);
if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, origA0_12, origV0_33);
if (c.V0 != 0)
{
c.V1 = 2148597760;
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
goto L_80020004;
}
c.V1 = 2148597760;
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
uint origV0_34 = c.V1;
c.V1 = c.V1 + 1392;
if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)1392), c.V1, origV0_34);
goto L_80020044;
}
// For a diff of zero or less, the record slot minus the object slot is compared with half the
// count. Exceeding it takes the wrapped path; otherwise the direct path at L_80020040 is taken.
uint origV1_2 = c.V1, origA1_9 = c.A1;
c.V0 = origV1_2 - origA1_9;
if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 5, c.V0, origV1_2, origA1_9);
uint origA0_13 = c.A0, origV0_35 = c.V0;
c.V0 = (uint)((int)origA0_13 < (int)origV0_35 ? 1 : 0);
if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, origA0_13, origV0_35);
if (c.V0 == 0)
{
c.V1 = 2148597760;
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
goto L_80020040;
}
c.V1 = 2148597760;
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
// Wrapped path: A1 becomes count minus the absolute difference. For example, with count 100,
// object slot 95 and record slot 3, diff is 92, which is more than 50, so A1 = 8.
L_80020004:
uint origV0_36 = c.V1;
c.V1 = c.V1 + 1392;
if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)1392), c.V1, origV0_36);
uint origS5_0 = c.S5;
c.V0 = (c.S5 << 4);
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 21, 4, c.V0, origS5_0);
uint origV0_39 = c.V0; uint origS5_1 = c.S5;
c.V0 = origV0_39 + origS5_1;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 21, c.V0, origV0_39, origS5_1);
uint origV0_40 = c.V0;
c.V0 = (c.V0 << 4);
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, origV0_40);
uint origV0_38 = c.V0, origV1_3 = c.V1;
c.V0 = origV0_38 + origV1_3;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, origV0_38, origV1_3);
// Both slots are reloaded here because V0 and V1 were overwritten while the branch was being
// chosen.
c.A0 = (uint)(short)mem.ReadU16((c.S4 + 8));
if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S4 + 8, c.A0);
c.V0 = (uint)(short)mem.ReadU16((c.V0 + 140));
if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 140, c.V0);
uint origA0_15 = c.A0, origV0_41 = c.V0;
c.V1 = origA0_15 - origV0_41;
if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 4, 2, c.V1, origA0_15, origV0_41);
// Both arms compute count minus the absolute difference. A positive diff is subtracted directly
// from the count; otherwise the count has the record slot minus the object slot taken off it.
if ((int)c.V1 <= 0)
{
uint origV0_42 = c.V0, origA0_16 = c.A0;
c.V0 = origV0_42 - origA0_16;
if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, origV0_42, origA0_16);
}
else
{
uint origV0_43 = c.V0, origA0_17 = c.A0;
c.V0 = origV0_43 - origA0_17;
if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, origV0_43, origA0_17);
c.V0 = 2148794368;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
c.V0 = mem.ReadU32((c.V0 - 9540));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9540, c.V0);
uint origV0_44 = c.V0, origV1_4 = c.V1;
c.A1 = origV0_44 - origV1_4;
if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 3, c.A1, origV0_44, origV1_4);
goto L_80020094;
}
c.V1 = 2148794368;
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
c.V1 = mem.ReadU32((c.V1 - 9540));
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9540, c.V1);
uint origV1_5 = c.V1, origV0_45 = c.V0;
c.A1 = origV1_5 - origV0_45;
if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 3, 2, c.A1, origV1_5, origV0_45);
goto L_80020094;
// Direct path: the label adds the record offset, then falls into L_80020044, which computes A1 =
// |object slot − record slot|. For example, slots 40 and 35 give 5.
L_80020040:
uint origV1_56 = c.V1;
c.V1 = c.V1 + 1392;
if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)1392), c.V1, origV1_56);
L_80020044:
uint origS5_14 = c.S5;
c.V0 = (c.S5 << 4);
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 21, 4, c.V0, origS5_14);
uint origV0_130 = c.V0, origS5_15 = c.S5;
c.V0 = origV0_130 + origS5_15;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 21, c.V0, origV0_130, origS5_15);
uint origV0_131 = c.V0;
c.V0 = (c.V0 << 4);
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, origV0_131);
uint origV0_132 = c.V0, origV1_53 = c.V1;
c.V0 = origV0_132 + origV1_53;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, origV0_132, origV1_53);
c.V1 = (uint)(short)mem.ReadU16((c.S4 + 8));
if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S4 + 8, c.V1);
c.V0 = (uint)(short)mem.ReadU16((c.V0 + 140));
if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 140, c.V0);
uint origV1_54 = c.V1, origV0_133 = c.V0;
c.A1 = origV1_54 - origV0_133;
if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 3, 2, c.A1, origV1_54, origV0_133);
// A positive difference is kept as it is; zero or a negative difference is negated.
if ((int)c.A1 > 0)
{
c.A0 = 2148597760;
if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
goto L_80020098;
}
c.A0 = 2148597760;
if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
uint origV0_134 = c.V0, origV1_55 = c.V1;
c.A1 = origV0_134 - origV1_55;
if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 3, c.A1, origV0_134, origV1_55);
// Both paths meet here with A1 holding the circular slot distance.
L_80020094:
c.A0 = 2148597760;
if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
L_80020098:
c.V1 = 2148597760;
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
uint origV0_48 = c.V1;
c.V1 = c.V1 + 1392;
if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)1392), c.V1, origV0_48);
uint origS5_2 = c.S5;
c.V0 = (c.S5 << 4);
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 21, 4, c.V0, origS5_2);
uint origV0_51 = c.V0; uint origS5_3 = c.S5;
c.V0 = origV0_51 + origS5_3;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 21, c.V0, origV0_51, origS5_3);
uint origV0_52 = c.V0;
c.V0 = (c.V0 << 4);
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, origV0_52);
uint origV0_50 = c.V0, origV1_6 = c.V1;
c.V0 = origV0_50 + origV1_6;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, origV0_50, origV1_6);
// The byte at record+126 indexes a table of 32-bit words at 2148597760+2708 (index×4). Pgxp is
// told V0 is untracked after this byte load.
c.V0 = mem.ReadU8((c.V0 + 126));
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
uint origA0_21 = c.A0;
c.A0 = c.A0 + 2708;
if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)2708), c.A0, origA0_21);
uint origV0_53 = c.V0;
c.V0 = (c.V0 << 2);
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, origV0_53);
uint origV0_54 = c.V0, origA0_22 = c.A0;
c.V0 = origV0_54 + origA0_22;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, origV0_54, origA0_22);
c.A0 = mem.ReadU32((c.V0));
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0, c.A0);
// S2 = ((65536 − w) × 15) >> 16, where w is that table word and the final shift is arithmetic. For
// example, w = 32768 gives 32768×15 = 491520 and then 7. w = 65536 gives 0, and any larger w gives
// a negative S2.
c.V1 = 65536;
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
uint origV1_11 = c.V1, origA0_24 = c.A0;
c.V1 = origV1_11 - origA0_24;
if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, origV1_11, origA0_24);
uint origV1_12 = c.V1;
c.V0 = (c.V1 << 4);
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, origV1_12);
uint origV0_56 = c.V0, origV1_13 = c.V1;
c.V0 = origV0_56 - origV1_13;
if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, origV0_56, origV1_13);
uint origV0_57 = c.V0;
c.S2 = (uint)((int)c.V0 >> 16);
if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 2, 16, c.S2, origV0_57);
uint origS2_0 = c.S2;
c.V0 = c.S2 + 2;
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 18, unchecked((short)2), c.V0, origS2_0);
// A2 becomes 1 only when S2+2 is less than the slot distance and the table word is at most 65535
// (signed). Otherwise A2 stays 0 and the record's slot is left unchanged.
uint origV0_58 = c.V0, origA1_16 = c.A1;
c.V0 = (uint)((int)origV0_58 < (int)origA1_16 ? 1 : 0);
if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 5, c.V0, origV0_58, origA1_16);
if (c.V0 == 0)
{
uint origZero_0 = 0;
c.V0 = 65535;
if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, unchecked((ushort)65535), c.V0, origZero_0);
}
else
{
uint origZero_1 = 0;
c.V0 = 65535;
if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, unchecked((ushort)65535), c.V0, origZero_1);
uint origV0_60 = c.V0, origA0_27 = c.A0;
c.V0 = (uint)((int)origV0_60 < (int)origA0_27 ? 1 : 0);
if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, origV0_60, origA0_27);
if (c.V0 == 0)
{
c.A2 = 1;
if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
}
}
// When the flag is clear, control goes to L_80020378, which only rebuilds the arguments for the
// quad search.
if (c.A2 == 0)
{
c.V0 = 2148663296;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
goto L_80020378;
}
c.V0 = 2148663296;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
uint origV0_63 = c.V0;
c.V0 = c.V0 - 31996;
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-31996), c.V0, origV0_63);
uint origS5_4 = c.S5;
c.A0 = (c.S5 << 4);
if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 21, 4, c.A0, origS5_4);
uint origA0_29 = c.A0, origV0_64 = c.V0;
c.V0 = origA0_29 + origV0_64;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, origA0_29, origV0_64);
c.V0 = mem.ReadU32((c.V0));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
// A nonzero word in a 16-byte-stride array at 2148663296−31996 (S5×16) also skips the advance,
// even when the flag is set.
if (c.V0 != 0)
{
uint origS5_5 = c.S5;
c.V0 = (c.S5 << 4);
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 21, 4, c.V0, origS5_5);
goto L_80020384;
}
uint origS5_6 = c.S5;
c.V0 = (c.S5 << 4);
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 21, 4, c.V0, origS5_6);
// The step is S2+1 capped at 8. For example, S2 = 3 gives 4, and S2 = 7 or S2 = 10 both give 8.
uint origS2_1 = c.S2;
c.V1 = c.S2 + 1;
if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 18, unchecked((short)1), c.V1, origS2_1);
uint origV1_18 = c.V1;
c.V0 = (uint)((int)origV1_18 < 9 ? 1 : 0);
if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)9), c.V0, origV1_18);
if (c.V0 == 0)
{
c.A2 = 8;
if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
}
else
{
c.A2 = 8;
if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
c.A2 = c.V1;
if (Pgxp.CpuTracking) PgxpCpu.Move(6, 3, c.A2);
}
c.V1 = 2148597760;
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
uint origV0_67 = c.V1;
c.V1 = c.V1 + 1464;
if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)1464), c.V1, origV0_67);
uint origA0_35 = c.A0, origS5_7 = c.S5;
c.V0 = origA0_35 + origS5_7;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 21, c.V0, origA0_35, origS5_7);
uint origV0_68 = c.V0;
c.V0 = (c.V0 << 4);
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, origV0_68);
uint origV0_69 = c.V0, origV1_19 = c.V1;
// S1 points to record+72 (2148597760+1464+272×S5), and S3 points back to the record's start
// (1464−72 = 1392).
c.S1 = origV0_69 + origV1_19;
if (Pgxp.CpuTracking) PgxpCpu.Add(17, 2, 3, c.S1, origV0_69, origV1_19);
uint origV1_20 = c.V1;
c.V1 = c.V1 - 72;
if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)-72), c.V1, origV1_20);
uint origV0_70 = c.V0, origV1_21 = c.V1;
c.S3 = origV0_70 + origV1_21;
if (Pgxp.CpuTracking) PgxpCpu.Add(19, 2, 3, c.S3, origV0_70, origV1_21);
// Three fixedmult calls multiply the record's words at +72, +76 and +80 by the object's words at
// +348, +352 and +356. The three results are summed into S0, and only the sign of that sum is used
// below.
c.V0 = mem.ReadU32((c.S3));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3, c.V0);
c.A0 = mem.ReadU32((c.S1));
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
c.A1 = mem.ReadU32((c.V0 + 348));
if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 348, c.A1);
// The step is moved into S2 because A2 is an argument register and is overwritten by the calls.
c.S2 = c.A2;
if (Pgxp.CpuTracking) PgxpCpu.Move(18, 6, c.S2);
// Before each helper call, RA is loaded with the return address a jump-and-link would have
// written.
c.RA = 2148020976;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
fixedmult(c, m);
c.V1 = mem.ReadU32((c.S3));
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3, c.V1);
c.A0 = mem.ReadU32((c.S1 + 4));
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 4, c.A0);
c.A1 = mem.ReadU32((c.V1 + 352));
if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 352, c.A1);
c.S0 = c.V0;
if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
c.RA = 2148020996;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
fixedmult(c, m);
c.V1 = mem.ReadU32((c.S3));
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3, c.V1);
c.A0 = mem.ReadU32((c.S1 + 8));
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 8, c.A0);
c.A1 = mem.ReadU32((c.V1 + 356));
if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 356, c.A1);
c.S1 = c.V0;
if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
c.RA = 2148021016;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
fixedmult(c, m);
uint origS0_1 = c.S0, origS1_1 = c.S1;
c.S0 = origS0_1 + origS1_1;
if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 17, c.S0, origS0_1, origS1_1);
uint origS0_2 = c.S0, origV0_74 = c.V0;
c.S0 = origS0_2 + origV0_74;
if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, origS0_2, origV0_74);
// A negative sum reverses the step. A negative word at object+1056 reverses it again, so two
// negatives cancel each other.
if ((int)c.S0 < 0)
{
uint origZero_2 = 0;
uint origS2_4 = c.S2;
c.S2 = origZero_2 - origS2_4;
if (Pgxp.CpuTracking) PgxpCpu.Sub(18, 0, 18, c.S2, origZero_2, origS2_4);
}
c.V0 = mem.ReadU32((c.S4 + 1056));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 1056, c.V0);
if ((int)c.V0 < 0)
{
uint origZero_3 = 0;
uint origS2_7 = c.S2;
c.S2 = origZero_3 - origS2_7;
if (Pgxp.CpuTracking) PgxpCpu.Sub(18, 0, 18, c.S2, origZero_3, origS2_7);
}
// Forward step: the new slot is the object's slot plus the step. Once the sign-extended sum
// reaches the count, the 16-bit value at the count's address is subtracted. For example, count
// 100, slot 98 and step 4 give 102, so 2 is stored.
if ((int)c.S2 >= 0)
{
c.V0 = mem.ReadU16((c.S4 + 8));
if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S4 + 8, c.V0);
c.V1 = 2148794368;
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
c.V1 = mem.ReadU32((c.V1 - 9540));
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9540, c.V1);
uint origV0_76 = c.V0, origS2_8 = c.S2;
c.A1 = origV0_76 + origS2_8;
if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 18, c.A1, origV0_76, origS2_8);
uint origV0_77 = c.V0;
// This shift pair sign-extends the 16-bit slot for the comparison, while A1 keeps the unextended
// sum. Only the low 16 bits are stored, so the two agree.
c.V0 = (c.V0 << 16);
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, origV0_77);
uint origV0_78 = c.V0;
c.V0 = (uint)((int)c.V0 >> 16);
if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, origV0_78);
uint origV0_79 = c.V0, origS2_9 = c.S2;
c.V0 = origV0_79 + origS2_9;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, origV0_79, origS2_9);
uint origV0_80 = c.V0, origV1_22 = c.V1;
c.V0 = (uint)((int)origV0_80 < (int)origV1_22 ? 1 : 0);
if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, origV0_80, origV1_22);
if (c.V0 == 0) goto L_80020548;
c.A0 = c.A1;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
goto L_80020574;
L_80020548:
c.A0 = c.A1;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
c.V0 = 2148794368;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
c.V0 = mem.ReadU16((c.V0 - 9540));
if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 - 9540, c.V0);
uint origA1_17 = c.A1, origV0_81 = c.V0;
c.A0 = origA1_17 - origV0_81;
if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 5, 2, c.A0, origA1_17, origV0_81);
L_80020574:
mem.WriteU16((c.S3 + 140), (ushort)c.A0);
if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.S3 + 140, c.A0);
goto L_800205E8;
}
// Backward step: the object's slot plus a negative step. If the sign-extended result is below
// zero, the 16-bit count value is added. For example, count 100, slot 1 and step −3 give −2, which
// becomes 98.
c.V0 = mem.ReadU16((c.S4 + 8));
if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S4 + 8, c.V0);
uint origV0_82 = c.V0, origS2_10 = c.S2;
c.A0 = origV0_82 + origS2_10;
if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 18, c.A0, origV0_82, origS2_10);
uint origV0_83 = c.V0;
c.V0 = (c.V0 << 16);
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, origV0_83);
uint origV0_84 = c.V0;
c.V0 = (uint)((int)c.V0 >> 16);
if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, origV0_84);
uint origV0_85 = c.V0, origS2_11 = c.S2;
c.V0 = origV0_85 + origS2_11;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, origV0_85, origS2_11);
if ((int)c.V0 >= 0)
{
c.V1 = c.A0;
if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
goto L_800205E0;
}
c.V1 = c.A0;
if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
c.V0 = 2148794368;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
c.V0 = mem.ReadU16((c.V0 - 9540));
if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 - 9540, c.V0);
uint origV0_87 = c.V0, origA0_42 = c.A0;
c.V1 = origV0_87 + origA0_42;
if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 4, c.V1, origV0_87, origA0_42);
L_800205E0:
mem.WriteU16((c.S3 + 140), (ushort)c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S3 + 140, c.V1);
// Once the new slot is stored, the first 12 bytes of that slot's 32-byte table entry are copied to
// the record's position at +8..+16. The table pointer comes from 2148794368−9548; for example,
// slot 5 reads the entry at table+160.
L_800205E8:
c.V0 = 2148597760;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
uint origV0_89 = c.V0;
c.V0 = c.V0 + 1392;
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1392), c.V0, origV0_89);
uint origS5_8 = c.S5;
c.V1 = (c.S5 << 4);
if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 21, 4, c.V1, origS5_8);
uint origV1_23 = c.V1, origS5_9 = c.S5;
c.V1 = origV1_23 + origS5_9;
if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 21, c.V1, origV1_23, origS5_9);
uint origV1_24 = c.V1;
c.V1 = (c.V1 << 4);
if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, origV1_24);
uint origV0_90 = c.V0;
c.A0 = c.V0 + 8;
if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, unchecked((short)8), c.A0, origV0_90);
uint origV1_25 = c.V1, origA0_43 = c.A0;
c.A0 = origV1_25 + origA0_43;
if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, origV1_25, origA0_43);
uint origV0_91 = c.V0;
c.A1 = c.V0 + 140;
if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, unchecked((short)140), c.A1, origV0_91);
uint origV1_26 = c.V1, origA1_18 = c.A1;
c.A1 = origV1_26 + origA1_18;
if (Pgxp.CpuTracking) PgxpCpu.Add(5, 3, 5, c.A1, origV1_26, origA1_18);
uint origV1_27 = c.V1, origV0_92 = c.V0;
c.V1 = origV1_27 + origV0_92;
if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, origV1_27, origV0_92);
c.V0 = (uint)(short)mem.ReadU16((c.V1 + 140));
if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 140, c.V0);
c.A3 = 2148794368;
if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
c.A3 = mem.ReadU32((c.A3 - 9548));
if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A3 - 9548, c.A3);
uint origV0_93 = c.V0;
c.V0 = (c.V0 << 5);
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, origV0_93);
uint origV0_94 = c.V0, origA3_2 = c.A3;
c.V0 = origV0_94 + origA3_2;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, origV0_94, origA3_2);
c.T0 = mem.ReadU32((c.V0));
if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V0, c.T0);
c.T1 = mem.ReadU32((c.V0 + 4));
if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V0 + 4, c.T1);
c.T2 = mem.ReadU32((c.V0 + 8));
if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V0 + 8, c.T2);
mem.WriteU32((c.V1 + 8), c.T0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.V1 + 8, c.T0);
mem.WriteU32((c.V1 + 12), c.T1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.V1 + 12, c.T1);
mem.WriteU32((c.V1 + 16), c.T2);
if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.V1 + 16, c.T2);
// The quad search is then called with A0 = record+8, A1 = record+140 and A2 = 1.
c.A2 = 1;
if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
goto L_800206B0;
// No-advance path: it passes the same three arguments (2148597760+1400 is record+8, and +1532 is
// record+140) but leaves the position untouched.
L_80020378:
uint origS5_10 = c.S5;
c.V0 = (c.S5 << 4);
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 21, 4, c.V0, origS5_10);
L_80020384:
uint origV0_95 = c.V0, origS5_11 = c.S5;
c.V0 = origV0_95 + origS5_11;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 21, c.V0, origV0_95, origS5_11);
uint origV0_96 = c.V0;
c.V0 = (c.V0 << 4);
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, origV0_96);
c.A1 = 2148597760;
if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
uint origA1_27 = c.A1;
c.A1 = c.A1 + 1400;
if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)1400), c.A1, origA1_27);
uint origV0_97 = c.V0, origA1_28 = c.A1;
c.A0 = origV0_97 + origA1_28;
if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 5, c.A0, origV0_97, origA1_28);
uint origA1_29 = c.A1;
c.A1 = c.A1 + 132;
if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)132), c.A1, origA1_29);
uint origV0_98 = c.V0, origA1_30 = c.A1;
c.A1 = origV0_98 + origA1_30;
if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 5, c.A1, origV0_98, origA1_30);
c.A2 = 1;
if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
L_800206B0:
c.RA = 2148021316;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
// After the search, S3 = 272×S5 and S6 = 2148597760+1392 are kept in callee-saved registers, so
// the record address in S2 survives the later calls.
BWorldSm_FindClosestQuadRez__FP8coorddefP12BWorldSm_Posi(c, m);
c.V0 = 2148597760;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
uint origV0_100 = c.V0;
c.S6 = c.V0 + 1392;
if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 2, unchecked((short)1392), c.S6, origV0_100);
uint origS5_12 = c.S5;
c.V0 = (c.S5 << 4);
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 21, 4, c.V0, origS5_12);
uint origV0_101 = c.V0, origS5_13 = c.S5;
c.V0 = origV0_101 + origS5_13;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 21, c.V0, origV0_101, origS5_13);
uint origV0_102 = c.V0;
c.S3 = c.V0 << 4;
if (Pgxp.CpuTracking) PgxpCpu.Sll(19, 2, 4, c.S3, origV0_102);
uint origS3_0 = c.S3, origS6_0 = c.S6;
c.S2 = origS3_0 + origS6_0;
if (Pgxp.CpuTracking) PgxpCpu.Add(18, 19, 22, c.S2, origS3_0, origS6_0);
c.A1 = 2148794368;
if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
c.A1 = mem.ReadU32((c.A1 - 9548));
if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 9548, c.A1);
c.V0 = (uint)(short)mem.ReadU16((c.S2 + 140));
if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 140, c.V0);
c.V1 = c.A1;
if (Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
uint origV0_103 = c.V0;
c.V0 = (c.V0 << 5);
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, origV0_103);
uint origV0_104 = c.V0, origV1_29 = c.V1;
c.V0 = origV0_104 + origV1_29;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, origV0_104, origV1_29);
// The 12-byte point of the record's current slot entry is copied to SP+32..40.
c.T0 = mem.ReadU32((c.V0));
if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V0, c.T0);
c.T1 = mem.ReadU32((c.V0 + 4));
if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V0 + 4, c.T1);
c.T2 = mem.ReadU32((c.V0 + 8));
if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V0 + 8, c.T2);
mem.WriteU32((c.SP + 32), c.T0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 32, c.T0);
mem.WriteU32((c.SP + 36), c.T1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 36, c.T1);
mem.WriteU32((c.SP + 40), c.T2);
if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 40, c.T2);
c.V1 = (uint)(short)mem.ReadU16((c.S2 + 140));
if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + 140, c.V1);
c.V0 = 2148794368;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
c.V0 = mem.ReadU32((c.V0 - 9540));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9540, c.V0);
// The next slot is slot+1, but it wraps to entry 0 of the table once slot+1 reaches the count. For
// example, count 100 and slot 99 use the table start.
uint origV1_31 = c.V1;
c.V1 = c.V1 + 1;
if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)1), c.V1, origV1_31);
uint origV1_32 = c.V1, origV0_105 = c.V0;
c.V0 = (uint)((int)origV1_32 < (int)origV0_105 ? 1 : 0);
if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, origV1_32, origV0_105);
if (c.V0 != 0) goto L_80020950;
uint origSP_3 = c.SP;
c.A0 = c.SP + 32;
if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)32), c.A0, origSP_3);
goto L_8002098C;
L_80020950:
uint origSP_4 = c.SP;
c.A0 = c.SP + 32;
if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)32), c.A0, origSP_4);
uint origV1_33 = c.V1;
c.V0 = (c.V1 << 5);
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 5, c.V0, origV1_33);
uint origA1_31 = c.A1, origV0_106 = c.V0;
c.A1 = origA1_31 + origV0_106;
if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, origA1_31, origV0_106);
// The next slot's point is copied to SP+48..56, and SP+32..40 is then overwritten with next minus
// current for each of the three words.
L_8002098C:
c.T0 = mem.ReadU32((c.A1));
if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A1, c.T0);
c.T1 = mem.ReadU32((c.A1 + 4));
if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.A1 + 4, c.T1);
c.T2 = mem.ReadU32((c.A1 + 8));
if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.A1 + 8, c.T2);
mem.WriteU32((c.SP + 48), c.T0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 48, c.T0);
mem.WriteU32((c.SP + 52), c.T1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 52, c.T1);
mem.WriteU32((c.SP + 56), c.T2);
if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 56, c.T2);
c.V0 = mem.ReadU32((c.SP + 48));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 48, c.V0);
c.V1 = mem.ReadU32((c.SP + 32));
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 32, c.V1);
c.A1 = mem.ReadU32((c.SP + 36));
if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 36, c.A1);
c.A2 = mem.ReadU32((c.SP + 40));
if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 40, c.A2);
uint origV0_107 = c.V0, origV1_34 = c.V1;
c.V0 = origV0_107 - origV1_34;
if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, origV0_107, origV1_34);
mem.WriteU32((c.SP + 32), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32, c.V0);
c.V0 = mem.ReadU32((c.SP + 52));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 52, c.V0);
c.V1 = mem.ReadU32((c.SP + 56));
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 56, c.V1);
uint origV0_111 = c.V0, origA1_34 = c.A1;
c.V0 = origV0_111 - origA1_34;
if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, origV0_111, origA1_34);
uint origV1_37 = c.V1, origA2_16 = c.A2;
c.V1 = origV1_37 - origA2_16;
if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 6, c.V1, origV1_37, origA2_16);
mem.WriteU32((c.SP + 36), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 36, c.V0);
mem.WriteU32((c.SP + 40), c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 40, c.V1);
c.RA = 2148021500;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
// A0 still holds SP+32 from both branches above, and that vector is read back once
// Math_NormalizeVector returns.
Math_NormalizeVector__FP8coorddef(c, m);
// The object's words at +172, +176 and +180 are each passed through fixedmult with the matching
// word at SP+32..40, and the three results are summed into S1.
c.A0 = mem.ReadU32((c.S4 + 172));
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S4 + 172, c.A0);
c.A1 = mem.ReadU32((c.SP + 32));
if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 32, c.A1);
c.RA = 2148021516;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
fixedmult(c, m);
c.A0 = mem.ReadU32((c.S4 + 176));
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S4 + 176, c.A0);
c.A1 = mem.ReadU32((c.SP + 36));
if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 36, c.A1);
c.S1 = c.V0;
if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
c.RA = 2148021532;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
fixedmult(c, m);
c.A0 = mem.ReadU32((c.S4 + 180));
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S4 + 180, c.A0);
c.A1 = mem.ReadU32((c.SP + 40));
if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 40, c.A1);
c.S0 = c.V0;
if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
c.RA = 2148021548;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
fixedmult(c, m);
uint origS1_4 = c.S1, origS0_3 = c.S0;
c.S1 = origS1_4 + origS0_3;
if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 16, c.S1, origS1_4, origS0_3);
c.V1 = 2148597760;
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
// When bit value 4 of the word at 2148597760+17628 is set, the sum is passed through fixedmult
// with 52428. When it is clear, the sum is used unchanged.
c.V1 = mem.ReadU32((c.V1 + 17628));
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 17628, c.V1);
uint origV1_42 = c.V1;
c.V1 = c.V1 & 4;
if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, unchecked((ushort)4), c.V1, origV1_42);
if (c.V1 != 0) goto L_80020BD4;
uint origS1_5 = c.S1, origV0_112 = c.V0;
c.S1 = origS1_5 + origV0_112;
if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 2, c.S1, origS1_5, origV0_112);
goto L_80020BE8;
L_80020BD4:
uint origS1_6 = c.S1, origV0_113 = c.V0;
c.S1 = origS1_6 + origV0_113;
if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 2, c.S1, origS1_6, origV0_113);
c.A0 = c.S1;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
uint origA1_37 = 0;
c.A1 = 52428;
if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, unchecked((ushort)52428), c.A1, origA1_37);
c.RA = 2148021588;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
fixedmult(c, m);
c.S1 = c.V0;
if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
L_80020BE8:
c.V1 = 2148597760;
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
c.V0 = mem.ReadU8((c.S2 + 126));
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
uint origV1_44 = c.V1;
c.V1 = c.V1 + 2708;
if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)2708), c.V1, origV1_44);
uint origV0_115 = c.V0;
c.V0 = (c.V0 << 2);
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, origV0_115);
uint origV0_116 = c.V0, origV1_45 = c.V1;
c.V0 = origV0_116 + origV1_45;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, origV0_116, origV1_45);
c.A1 = mem.ReadU32((c.V0));
if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0, c.A1);
c.A0 = c.S1;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
c.RA = 2148021624;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
fixedmult(c, m);
c.S1 = c.V0;
if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
// The scaled sum is multiplied by each direction component, and the three products are stored at
// SP+16, SP+20 and SP+24.
c.A1 = mem.ReadU32((c.SP + 32));
if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 32, c.A1);
c.A0 = c.S1;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
c.RA = 2148021640;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
fixedmult(c, m);
c.A1 = mem.ReadU32((c.SP + 36));
if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 36, c.A1);
c.A0 = c.S1;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
mem.WriteU32((c.SP + 16), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
c.RA = 2148021656;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
fixedmult(c, m);
c.A1 = mem.ReadU32((c.SP + 40));
if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 40, c.A1);
c.A0 = c.S1;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
mem.WriteU32((c.SP + 20), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
c.RA = 2148021672;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
fixedmult(c, m);
mem.WriteU32((c.SP + 24), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
uint origS6_5 = c.S6;
c.V0 = c.S6 + 8;
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 22, unchecked((short)8), c.V0, origS6_5);
uint origS3_1 = c.S3, origV0_118 = c.V0;
// S0 = record+8 is kept in a callee-saved register so it can be passed again as the second
// argument to Math_Dist3D.
c.S0 = origS3_1 + origV0_118;
if (Pgxp.CpuTracking) PgxpCpu.Add(16, 19, 2, c.S0, origS3_1, origV0_118);
c.A1 = c.S0;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
// A0 is set to (word at record+4)+160, the first argument to Math_Dist3D. It stays intact through
// the additions below, which use only V0 and V1.
c.A0 = mem.ReadU32((c.S2 + 4));
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 4, c.A0);
c.V0 = mem.ReadU32((c.SP + 16));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16, c.V0);
c.V1 = mem.ReadU32((c.S2 + 8));
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 8, c.V1);
uint origA0_58 = c.A0;
c.A0 = c.A0 + 160;
if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)160), c.A0, origA0_58);
uint origV0_119 = c.V0;
// Each product is shifted right arithmetically by 6 and added to the record's position words. For
// example, 640 adds 10 and −65 adds −2.
c.V0 = (uint)((int)c.V0 >> 6);
if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, origV0_119);
uint origV1_48 = c.V1, origV0_120 = c.V0;
c.V1 = origV1_48 + origV0_120;
if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, origV1_48, origV0_120);
mem.WriteU32((c.S2 + 8), c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 + 8, c.V1);
c.V0 = mem.ReadU32((c.SP + 20));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 20, c.V0);
c.V1 = mem.ReadU32((c.S2 + 12));
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 12, c.V1);
uint origV0_122 = c.V0;
c.V0 = (uint)((int)c.V0 >> 6);
if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, origV0_122);
uint origV1_50 = c.V1, origV0_123 = c.V0;
c.V1 = origV1_50 + origV0_123;
if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, origV1_50, origV0_123);
mem.WriteU32((c.S2 + 12), c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 + 12, c.V1);
c.V0 = mem.ReadU32((c.SP + 24));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 24, c.V0);
c.V1 = mem.ReadU32((c.S2 + 16));
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 16, c.V1);
uint origV0_125 = c.V0;
c.V0 = (uint)((int)c.V0 >> 6);
if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, origV0_125);
uint origV1_52 = c.V1, origV0_126 = c.V0;
c.V1 = origV1_52 + origV0_126;
if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, origV1_52, origV0_126);
mem.WriteU32((c.S2 + 16), c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 + 16, c.V1);
c.RA = 2148021760;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
// Only the sign of this first distance is used. Each branch then calls Math_Dist3D again with A0
// reloaded and A1 reset to record+8.
Math_Dist3D__FP8coorddefT0(c, m);
// A result of zero or less has the second distance negated; a positive result uses it as it is.
// Both are then shifted right by 4, so 800 or a negated −800 each give 50.
if ((int)c.V0 <= 0)
{
c.A1 = c.S0;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
}
else
{
c.A1 = c.S0;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
c.A0 = mem.ReadU32((c.S2 + 4));
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 4, c.A0);
uint origA0_59 = c.A0;
c.A0 = c.A0 + 160;
if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)160), c.A0, origA0_59);
c.RA = 2148021780;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
Math_Dist3D__FP8coorddefT0(c, m);
uint origV0_127 = c.V0;
c.A1 = (uint)((int)origV0_127 >> 4);
if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 2, 4, c.A1, origV0_127);
goto L_80020CE4;
}
c.A0 = mem.ReadU32((c.S2 + 4));
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 4, c.A0);
uint origA0_60 = c.A0;
c.A0 = c.A0 + 160;
if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)160), c.A0, origA0_60);
c.RA = 2148021800;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
Math_Dist3D__FP8coorddefT0(c, m);
uint origZero_4 = 0, origV0_128 = c.V0;
c.V0 = origZero_4 - origV0_128;
if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, origZero_4, origV0_128);
uint origV0_129 = c.V0;
c.A1 = (uint)((int)c.V0 >> 4);
if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 2, 4, c.A1, origV0_129);
// SetCameraZoom receives the record index in A0 and the shifted distance in A1.
L_80020CE4:
c.A0 = c.S5;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
c.RA = 2148021816;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
SetCameraZoom__Fii(c, m);
// Common exit: the early gates jump here directly, skipping all updates. The saved registers are
// restored and the 96-byte frame is released.
L_800210F8:
c.RA = mem.ReadU32((c.SP + 92));
if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 92, c.RA);
c.S6 = mem.ReadU32((c.SP + 88));
if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 88, c.S6);
c.S5 = mem.ReadU32((c.SP + 84));
if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 84, c.S5);
c.S4 = mem.ReadU32((c.SP + 80));
if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 80, c.S4);
c.S3 = mem.ReadU32((c.SP + 76));
if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 76, c.S3);
c.S2 = mem.ReadU32((c.SP + 72));
if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72, c.S2);
c.S1 = mem.ReadU32((c.SP + 68));
if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68, c.S1);
c.S0 = mem.ReadU32((c.SP + 64));
if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64, c.S0);
uint origSP_7 = c.SP;
c.SP = c.SP + 96;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)96), c.SP, origSP_7);
}
}
