/*
 * Scans one row of 16-bit entries chosen by a global index and writes a 4-byte record into the
 * array at 0x801102B0 for each entry that passes its tests, returning the number of records in V0.
 * An entry is skipped if the distance from xzsquaredist32 exceeds a limit, if its 0x800 bit is
 * set, or if all four points transformed by TrsProj_TransPtN16 lie beyond the same edge. The row,
 * its length and the limit come from the struct pointed to by GP+0x248 and from globals near
 * 0x8013E790. Per entry, the TrsProj calls must run in order: SetPsxTransZero, TransPt,
 * SetPsxTrans, TransPtN16.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007E71C_Orig(CpuContext c, IMemory m) {
            // Every memory access goes through the PSMemory cast, so the IMemory passed in must be
            // a PSMemory or this throws InvalidCastException.
            PSMemory b = (PSMemory)m;

/* 7E71C func_8007E71C */
uint _tmp_0 = c.SP;
// Opens a 0x90-byte frame: SP+0x10..0x3F receives the four transformed points, SP+0x40..0x4F the
// relative offset, SP+0x50 the TransPt result, SP+0x60/0x64 the row count and distance limit, and
// SP+0x68..0x8F the saved registers.
c.SP = c.SP - 0x90u;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(0xFFFFFF70)), c.SP, _tmp_0); }
b.WriteU32(c.SP + 0x84u, c.S7);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(23, c.SP + 0x84u, c.S7); }
// S7 keeps the caller's A0 for the whole loop; words at S7+8, S7+0xC and S7+0x10 are the reference
// position that every entry is measured against.
c.S7 = c.A0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(23, 4, c.S7); }
c.V0 = 0x80110000u;
if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
uint _tmp_1 = c.V0;
// A3 = 0x801102B0, the start of the output array; records are written from its first slot because
// S6 starts at zero.
c.A3 = c.V0 + 0x2B0u;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 2, unchecked((short)(0x2B0)), c.A3, _tmp_1); }
c.V0 = 0x80110000u;
if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
// V1 is the pointer held at GP+0x248; its words at +0x88 (row index) and +0x8C (default distance
// limit) are read below.
c.V1 = b.ReadU32(c.GP + 0x248u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.GP + 0x248u, c.V1); }
c.A0 = 0x80140000u;
if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
// A0 is the base of a byte table giving the entry count of each row; it is indexed by the row
// index further down.
c.A0 = b.ReadU32(c.A0 - 0x186Cu);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 - 0x186Cu, c.A0); }
// The word at 0x801144E0 selects how the distance limit is chosen below.
c.V0 = b.ReadU32(c.V0 + 0x44E0u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 0x44E0u, c.V0); }
b.WriteU32(c.SP + 0x80u, c.S6);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 0x80u, c.S6); }
c.S6 = 0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(22, 0, c.S6); }
b.WriteU32(c.SP + 0x8Cu, c.RA);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 0x8Cu, c.RA); }
b.WriteU32(c.SP + 0x88u, c.FP);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(30, c.SP + 0x88u, c.FP); }
b.WriteU32(c.SP + 0x7Cu, c.S5);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 0x7Cu, c.S5); }
b.WriteU32(c.SP + 0x78u, c.S4);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 0x78u, c.S4); }
b.WriteU32(c.SP + 0x74u, c.S3);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 0x74u, c.S3); }
b.WriteU32(c.SP + 0x70u, c.S2);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 0x70u, c.S2); }
b.WriteU32(c.SP + 0x6Cu, c.S1);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 0x6Cu, c.S1); }
b.WriteU32(c.SP + 0x68u, c.S0);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 0x68u, c.S0); }
uint _tmp_2 = c.V0;
// Subtracting 8 and then comparing unsigned below 3 is true only for values 8, 9 and 10; smaller
// values wrap to large unsigned numbers. For example, 7 - 8 = 0xFFFFFFFF, which fails the test.
c.V0 = c.V0 - 8u;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(0xFFFFFFF8)), c.V0, _tmp_2); }
// The default limit from +0x8C is stored at SP+0x64 before any override, so it stays in force
// whenever the value tested above is not 8..10.
c.T0 = b.ReadU32(c.V1 + 0x8Cu);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.V1 + 0x8Cu, c.T0); }
uint _tmp_3 = c.V0;
c.V0 = (uint)(c.V0 < 3u ? 1 : 0);
if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, (ushort)3, c.V0, _tmp_3); }
b.WriteU32(c.SP + 0x64u, c.T0);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 0x64u, c.T0); }
c.A2 = b.ReadU32(c.V1 + 0x88u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.V1 + 0x88u, c.A2); }
c.V1 = 0x80140000u;
if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
// V1 becomes the base of the entry table, and adding A2 << 6 selects row A2. Rows are 64 bytes
// long (32 u16 entries), so row 3 starts 0xC0 bytes in.
c.V1 = b.ReadU32(c.V1 - 0x1870u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 0x1870u, c.V1); }
uint _tmp_4 = c.A0;
uint _tmp_5 = c.A2;
c.A0 = _tmp_4 + _tmp_5;
if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 6, c.A0, _tmp_4, _tmp_5); }
uint _tmp_6 = c.A2;
c.A1 = c.A2 << 6;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 6, 6, c.A1, _tmp_6); }
// A0 = count of entries in row A2, read as an unsigned byte, so it ranges 0..255; a count of 0
// ends the loop before any entry is read.
c.A0 = b.ReadU8(c.A0);
if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
uint _tmp_7 = c.V1;
uint _tmp_8 = c.A1;
c.V1 = _tmp_7 + _tmp_8;
if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 5, c.V1, _tmp_7, _tmp_8); }
bool setRange = true;
// When the value is outside 8..10, the default limit is kept and only the count is saved.
if (c.V0 == 0) {
b.WriteU32(c.SP + 0x60u, c.A0);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.SP + 0x60u, c.A0); }
} else {
b.WriteU32(c.SP + 0x60u, c.A0);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.SP + 0x60u, c.A0); }
uint _tmp_9 = c.A2;
// For 8..10, rows below 5 always get the fixed limit 0x10000 | 0xFA40 = 0x1FA40.
c.V0 = (uint)((int)c.A2 < 5 ? 1 : 0);
if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 6, unchecked((short)(5)), c.V0, _tmp_9); }
if (c.V0 != 0) {
c.T0 = 0x10000u;
if (Pgxp.CpuTracking) { PgxpCpu.Lui(8, c.T0); }
} else {
c.T0 = 0x10000u;
if (Pgxp.CpuTracking) { PgxpCpu.Lui(8, c.T0); }
c.V0 = 0x80140000u;
if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
// For rows of 5 or more, a word at +0x1C of the struct pointed to by 0x8013E798, minus 5, is
// compared signed with the row. For example, if that word is 12, rows 8 and above get the fixed
// limit, while rows 5..7 keep the default one.
c.V0 = b.ReadU32(c.V0 - 0x1868u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 0x1868u, c.V0); }
c.V0 = b.ReadU32(c.V0 + 0x1Cu);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 0x1Cu, c.V0); }
uint _tmp_10 = c.V0;
c.V0 = c.V0 - 5u;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(0xFFFFFFFB)), c.V0, _tmp_10); }
uint _tmp_11 = c.V0;
uint _tmp_12 = c.A2;
c.V0 = (uint)((int)_tmp_11 < (int)_tmp_12 ? 1 : 0);
if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 6, c.V0, _tmp_11, _tmp_12); }
c.S5 = 0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 0, c.S5); }
setRange = c.V0 != 0;
}
// T0 already holds 0x10000 on both paths into this block, so the OR always yields 0x1FA40, which
// replaces the default limit at SP+0x64.
if (setRange) {
uint _tmp_13 = c.T0;
c.T0 = c.T0 | 0xFA40u;
if (Pgxp.CpuTracking) { PgxpCpu.Ori(8, 8, (ushort)0xFA40, c.T0, _tmp_13); }
b.WriteU32(c.SP + 0x64u, c.T0);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 0x64u, c.T0); }
}
}
// Every path leaves S5 = 0; S5 is the index of the entry being examined in the row.
if (setRange) {
c.S5 = 0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 0, c.S5); }
}
uint _tmp_14 = c.SP;
// FP points at SP+0x50, where TransPt writes its output and from which SetPsxTrans reads its
// input.
c.FP = c.SP + 0x50u;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(30, 29, unchecked((short)(0x50)), c.FP, _tmp_14); }
c.S3 = c.V1;
if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 3, c.S3); }
uint _tmp_15 = c.S6;
c.V0 = c.S6 << 2;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 22, 2, c.V0, _tmp_15); }
uint _tmp_16 = c.V0;
uint _tmp_17 = c.A3;
// S1 is the next output slot: base + S6 * 4. Because S6 is 0 here, it starts at the base.
c.S1 = _tmp_16 + _tmp_17;
if (Pgxp.CpuTracking) { PgxpCpu.Add(17, 2, 7, c.S1, _tmp_16, _tmp_17); }
while (true) {
// Interrupts are serviced once per entry, including entries that are skipped.
Interrupts.Poll(c, m);
// The count is reloaded from the stack each pass and compared signed; the loop ends once S5
// reaches it.
c.T0 = b.ReadU32(c.SP + 0x60u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 0x60u, c.T0); }
uint _tmp_18 = c.S5;
uint _tmp_19 = c.T0;
c.V0 = (uint)((int)_tmp_18 < (int)_tmp_19 ? 1 : 0);
if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 21, 8, c.V0, _tmp_18, _tmp_19); }
if (c.V0 == 0) {
uint _tmp_20 = c.S7;
c.A1 = c.S7 + 8u;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 23, unchecked((short)(0x8)), c.A1, _tmp_20); }
break;
}
uint _tmp_21 = c.S7;
c.A1 = c.S7 + 8u;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 23, unchecked((short)(0x8)), c.A1, _tmp_21); }
// Each u16 entry holds an index in its low 10 bits (0..1023) and flag bits 0x800, 0x2000 and
// 0x4000 above it.
c.V0 = b.ReadU16(c.S3);
if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S3, c.V0); }
c.V1 = 0x80140000u;
if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
c.V1 = b.ReadU32(c.V1 - 0x24F0u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 0x24F0u, c.V1); }
uint _tmp_22 = c.V0;
c.S2 = c.V0 & 0x3FFu;
if (Pgxp.CpuTracking) { PgxpCpu.Andi(18, 2, (ushort)0x3FF, c.S2, _tmp_22); }
uint _tmp_23 = c.S2;
c.V0 = c.S2 << 1;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 18, 1, c.V0, _tmp_23); }
uint _tmp_24 = c.V0;
uint _tmp_25 = c.S2;
// (S2 * 2 + S2) << 2 = S2 * 12, so S0 points at the 12-byte coordinate record S2 in the table held
// at 0x8013DB10. For example, index 5 gives offset 60.
c.V0 = _tmp_24 + _tmp_25;
if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 18, c.V0, _tmp_24, _tmp_25); }
uint _tmp_26 = c.V0;
c.V0 = c.V0 << 2;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, _tmp_26); }
uint _tmp_27 = c.V1;
uint _tmp_28 = c.V0;
c.S0 = _tmp_27 + _tmp_28;
if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 3, 2, c.S0, _tmp_27, _tmp_28); }
c.A0 = c.S0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
c.RA = 0x8007E828u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
// A0 is the entry's record and A1 = S7 + 8, the reference position. The returned value is kept in
// S4 for the limit test, the bound comparison and GetRezIndex.
xzsquaredist32__FP8coorddefT0(c, m);
c.T0 = b.ReadU32(c.SP + 0x64u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 0x64u, c.T0); }
c.S4 = c.V0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 2, c.S4); }
uint _tmp_29 = c.T0;
uint _tmp_30 = c.S4;
c.V0 = (uint)((int)_tmp_29 < (int)_tmp_30 ? 1 : 0);
if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 8, 20, c.V0, _tmp_29, _tmp_30); }
// The entry is processed only when the distance is at or below the limit (signed comparison); a
// larger distance goes straight to the index step at the loop end.
if (c.V0 == 0) {
c.V0 = b.ReadU16(c.S3);
if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S3, c.V0); }
uint _tmp_31 = c.V0;
c.V0 = c.V0 & 0x800u;
if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)0x800, c.V0, _tmp_31); }
// Entries with bit 0x800 set are skipped even when they are close enough.
if (c.V0 == 0) {
c.V1 = b.ReadU32(c.S7 + 8u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S7 + 8u, c.V1); }
c.V0 = b.ReadU32(c.S0);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0, c.V0); }
uint _tmp_32 = c.V0;
uint _tmp_33 = c.V1;
// The offset from the reference position is built at SP+0x40. Its first and third words are taken
// from the 12-byte record, and its second word from the table at 0x8013DAB4.
c.V0 = _tmp_32 - _tmp_33;
if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, _tmp_32, _tmp_33); }
c.V1 = 0x80140000u;
if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
c.V1 = b.ReadU32(c.V1 - 0x254Cu);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 0x254Cu, c.V1); }
b.WriteU32(c.SP + 0x40u, c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 0x40u, c.V0); }
uint _tmp_34 = c.S2;
// The second word comes from a table with a 256-byte stride, read at +4, rather than from the
// 12-byte record. For index 5, that is offset 0x504.
c.V0 = c.S2 << 8;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 18, 8, c.V0, _tmp_34); }
uint _tmp_35 = c.V0;
uint _tmp_36 = c.V1;
c.V0 = _tmp_35 + _tmp_36;
if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, _tmp_35, _tmp_36); }
c.V1 = b.ReadU32(c.S7 + 0xCu);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S7 + 0xCu, c.V1); }
c.V0 = b.ReadU32(c.V0 + 4u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 4u, c.V0); }
uint _tmp_37 = c.V0;
uint _tmp_38 = c.V1;
c.V0 = _tmp_37 - _tmp_38;
if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, _tmp_37, _tmp_38); }
b.WriteU32(c.SP + 0x44u, c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 0x44u, c.V0); }
c.V1 = b.ReadU32(c.S7 + 0x10u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S7 + 0x10u, c.V1); }
c.V0 = b.ReadU32(c.S0 + 8u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 8u, c.V0); }
c.S0 = 0x80140000u;
if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
c.S0 = b.ReadU32(c.S0 - 0x1864u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.S0 - 0x1864u, c.S0); }
uint _tmp_39 = c.V0;
uint _tmp_40 = c.V1;
c.V0 = _tmp_39 - _tmp_40;
if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, _tmp_39, _tmp_40); }
b.WriteU32(c.SP + 0x48u, c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 0x48u, c.V0); }
uint _tmp_41 = c.S2;
c.V0 = c.S2 << 3;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 18, 3, c.V0, _tmp_41); }
uint _tmp_42 = c.V0;
uint _tmp_43 = c.S2;
c.V0 = _tmp_42 - _tmp_43;
if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 18, c.V0, _tmp_42, _tmp_43); }
uint _tmp_44 = c.V0;
c.V0 = c.V0 << 4;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, _tmp_44); }
uint _tmp_45 = c.S0;
uint _tmp_46 = c.V0;
// (S2 * 8 - S2) << 4 = S2 * 112, so S0 points at block S2 of the table held at 0x8013E79C. For
// index 5, that is offset 560. This block is the input to TransPtN16.
c.S0 = _tmp_45 + _tmp_46;
if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 2, c.S0, _tmp_45, _tmp_46); }
c.RA = 0x8007E8B4u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
// Clears the translation and transforms the relative offset into SP+0x50. That result is then
// installed as the translation before the entry's block is transformed.
TrsProj_SetPsxTransZero__Fv(c, m);
uint _tmp_47 = c.SP;
c.A0 = c.SP + 0x40u;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)(0x40)), c.A0, _tmp_47); }
c.A1 = c.FP;
if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 30, c.A1); }
c.RA = 0x8007E8C0u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
TrsProj_TransPt__FP8coorddefT0(c, m);
c.A0 = c.FP;
if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 30, c.A0); }
c.RA = 0x8007E8C8u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
TrsProj_SetPsxTrans__FP8coorddef(c, m);
c.A0 = c.S0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
uint _tmp_48 = c.SP;
c.A1 = c.SP + 0x10u;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, unchecked((short)(0x10)), c.A1, _tmp_48); }
c.A2 = 4u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
c.RA = 0x8007E8D8u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
// Transforms 4 points from the block into 12-byte results at SP+0x10, 0x1C, 0x28 and 0x34. The
// bound tests below read the first and third words of each result.
TrsProj_TransPtN16__FP10RelCoord16P8coorddefi(c, m);
// Each of the three tests rejects the entry only if all four points fail it. A single point that
// passes lets the next test run.
bool culled = false;
c.V1 = b.ReadU32(c.SP + 0x10u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 0x10u, c.V1); }
c.V0 = b.ReadU32(c.SP + 0x18u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 0x18u, c.V0); }
uint _tmp_49 = c.V0;
uint _tmp_50 = c.V1;
c.V0 = (uint)((int)_tmp_49 < (int)_tmp_50 ? 1 : 0);
if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, _tmp_49, _tmp_50); }
// First test: the third word is less than the first word, for all four points.
if (c.V0 != 0) {
c.V1 = b.ReadU32(c.SP + 0x1Cu);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 0x1Cu, c.V1); }
c.V0 = b.ReadU32(c.SP + 0x24u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 0x24u, c.V0); }
uint _tmp_51 = c.V0;
uint _tmp_52 = c.V1;
c.V0 = (uint)((int)_tmp_51 < (int)_tmp_52 ? 1 : 0);
if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, _tmp_51, _tmp_52); }
if (c.V0 != 0) {
c.V1 = b.ReadU32(c.SP + 0x28u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 0x28u, c.V1); }
c.V0 = b.ReadU32(c.SP + 0x30u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 0x30u, c.V0); }
uint _tmp_53 = c.V0;
uint _tmp_54 = c.V1;
c.V0 = (uint)((int)_tmp_53 < (int)_tmp_54 ? 1 : 0);
if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, _tmp_53, _tmp_54); }
if (c.V0 != 0) {
c.V1 = b.ReadU32(c.SP + 0x34u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 0x34u, c.V1); }
c.V0 = b.ReadU32(c.SP + 0x3Cu);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 0x3Cu, c.V0); }
uint _tmp_55 = c.V0;
uint _tmp_56 = c.V1;
c.V0 = (uint)((int)_tmp_55 < (int)_tmp_56 ? 1 : 0);
if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, _tmp_55, _tmp_56); }
culled = c.V0 != 0;
}
}
}
// Second test: the third word is less than the negated first word, for all four points.
if (!culled) {
c.V0 = b.ReadU32(c.SP + 0x10u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 0x10u, c.V0); }
c.V1 = b.ReadU32(c.SP + 0x18u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 0x18u, c.V1); }
uint _tmp_57 = 0;
uint _tmp_58 = c.V0;
c.V0 = _tmp_57 - _tmp_58;
if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, _tmp_57, _tmp_58); }
uint _tmp_59 = c.V1;
uint _tmp_60 = c.V0;
c.V1 = (uint)((int)_tmp_59 < (int)_tmp_60 ? 1 : 0);
if (Pgxp.CpuTracking) { PgxpCpu.Slt(3, 3, 2, c.V1, _tmp_59, _tmp_60); }
if (c.V1 != 0) {
c.V0 = b.ReadU32(c.SP + 0x1Cu);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 0x1Cu, c.V0); }
c.V1 = b.ReadU32(c.SP + 0x24u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 0x24u, c.V1); }
uint _tmp_61 = 0;
uint _tmp_62 = c.V0;
c.V0 = _tmp_61 - _tmp_62;
if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, _tmp_61, _tmp_62); }
uint _tmp_63 = c.V1;
uint _tmp_64 = c.V0;
c.V1 = (uint)((int)_tmp_63 < (int)_tmp_64 ? 1 : 0);
if (Pgxp.CpuTracking) { PgxpCpu.Slt(3, 3, 2, c.V1, _tmp_63, _tmp_64); }
if (c.V1 != 0) {
c.V0 = b.ReadU32(c.SP + 0x28u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 0x28u, c.V0); }
c.V1 = b.ReadU32(c.SP + 0x30u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 0x30u, c.V1); }
uint _tmp_65 = 0;
uint _tmp_66 = c.V0;
c.V0 = _tmp_65 - _tmp_66;
if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, _tmp_65, _tmp_66); }
uint _tmp_67 = c.V1;
uint _tmp_68 = c.V0;
c.V1 = (uint)((int)_tmp_67 < (int)_tmp_68 ? 1 : 0);
if (Pgxp.CpuTracking) { PgxpCpu.Slt(3, 3, 2, c.V1, _tmp_67, _tmp_68); }
if (c.V1 != 0) {
c.V0 = b.ReadU32(c.SP + 0x34u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 0x34u, c.V0); }
c.V1 = b.ReadU32(c.SP + 0x3Cu);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 0x3Cu, c.V1); }
uint _tmp_69 = 0;
uint _tmp_70 = c.V0;
c.V0 = _tmp_69 - _tmp_70;
if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, _tmp_69, _tmp_70); }
uint _tmp_71 = c.V1;
uint _tmp_72 = c.V0;
c.V1 = (uint)((int)_tmp_71 < (int)_tmp_72 ? 1 : 0);
if (Pgxp.CpuTracking) { PgxpCpu.Slt(3, 3, 2, c.V1, _tmp_71, _tmp_72); }
culled = c.V1 != 0;
}
}
}
}
// Third test: the third word is negative for all four points. V0 ends as 3 on every path, which is
// the starting flag value stored below.
if (!culled) {
c.V0 = b.ReadU32(c.SP + 0x18u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 0x18u, c.V0); }
if ((int)c.V0 >= 0) {
c.V0 = 3u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
} else {
c.V0 = 3u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
c.V0 = b.ReadU32(c.SP + 0x24u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 0x24u, c.V0); }
if ((int)c.V0 >= 0) {
c.V0 = 3u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
} else {
c.V0 = 3u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
c.V0 = b.ReadU32(c.SP + 0x30u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 0x30u, c.V0); }
if ((int)c.V0 >= 0) {
c.V0 = 3u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
} else {
c.V0 = 3u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
c.V0 = b.ReadU32(c.SP + 0x3Cu);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 0x3Cu, c.V0); }
culled = (int)c.V0 < 0;
c.V0 = 3u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
}
}
}
}
if (!culled) {
// Byte 3 of the record starts as 3. It becomes 7 when the distance is strictly below the word at
// +0x98 of the GP+0x248 struct; otherwise the 7 put in V0 is never written.
b.WriteU8(c.S1 + 3u, (byte)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 3u, c.V0); }
c.V0 = b.ReadU32(c.GP + 0x248u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 0x248u, c.V0); }
c.V0 = b.ReadU32(c.V0 + 0x98u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 0x98u, c.V0); }
uint _tmp_73 = c.S4;
uint _tmp_74 = c.V0;
c.V0 = (uint)((int)_tmp_73 < (int)_tmp_74 ? 1 : 0);
if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 20, 2, c.V0, _tmp_73, _tmp_74); }
if (c.V0 == 0) {
c.V0 = 7u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
} else {
c.V0 = 7u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
b.WriteU8(c.S1 + 3u, (byte)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 3u, c.V0); }
}
c.V0 = b.ReadU16(c.S3);
if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S3, c.V0); }
uint _tmp_75 = c.V0;
c.V0 = c.V0 & 0x4000u;
if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)0x4000, c.V0, _tmp_75); }
// Entry bit 0x4000 clears flag bit 1, and bit 0x2000 clears flag bit 0. For example, a near entry
// with both bits set goes 7 → 5 → 4.
if (c.V0 != 0) {
c.V0 = b.ReadU8(c.S1 + 3u);
if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
uint _tmp_76 = c.V0;
c.V0 = c.V0 & 0xFDu;
if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)0xFD, c.V0, _tmp_76); }
b.WriteU8(c.S1 + 3u, (byte)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 3u, c.V0); }
}
c.V0 = b.ReadU16(c.S3);
if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S3, c.V0); }
uint _tmp_77 = c.V0;
c.V0 = c.V0 & 0x2000u;
if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)0x2000, c.V0, _tmp_77); }
if (c.V0 != 0) {
c.V0 = b.ReadU8(c.S1 + 3u);
if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
uint _tmp_78 = c.V0;
c.V0 = c.V0 & 0xFEu;
if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)0xFE, c.V0, _tmp_78); }
b.WriteU8(c.S1 + 3u, (byte)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 3u, c.V0); }
}
c.A0 = c.S4;
if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 20, c.A0); }
c.RA = 0x8007EA4Cu;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
// Byte 2 of the record receives the low byte of GetRezIndex's result for the squared distance.
GetRezIndex__Fi(c, m);
b.WriteU8(c.S1 + 2u, (byte)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 2u, c.V0); }
// Halfword 0 holds the 10-bit index. The record layout is index (u16), GetRezIndex byte, flags
// byte.
b.WriteU16(c.S1, (ushort)c.S2);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(18, c.S1, c.S2); }
uint _tmp_79 = c.S1;
// The output pointer and the count advance only for accepted entries, so records stay packed with
// no gaps.
c.S1 = c.S1 + 4u;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, unchecked((short)(0x4)), c.S1, _tmp_79); }
uint _tmp_80 = c.S6;
c.S6 = c.S6 + 1u;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(22, 22, unchecked((short)(0x1)), c.S6, _tmp_80); }
}
}
}
uint _tmp_81 = c.S3;
// The entry pointer and S5 advance for every entry, whether accepted or not.
c.S3 = c.S3 + 2u;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, unchecked((short)(0x2)), c.S3, _tmp_81); }
uint _tmp_82 = c.S5;
c.S5 = c.S5 + 1u;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(21, 21, unchecked((short)(0x1)), c.S5, _tmp_82); }
}
// The return value in V0 is the number of 4-byte records written at 0x801102B0.
c.V0 = c.S6;
if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 22, c.V0); }
// Restores RA, FP and S0..S7 from the frame before SP is released, so the caller gets back its
// saved registers.
c.RA = b.ReadU32(c.SP + 0x8Cu);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x8Cu, c.RA); }
c.FP = b.ReadU32(c.SP + 0x88u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, c.SP + 0x88u, c.FP); }
c.S7 = b.ReadU32(c.SP + 0x84u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 0x84u, c.S7); }
c.S6 = b.ReadU32(c.SP + 0x80u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 0x80u, c.S6); }
c.S5 = b.ReadU32(c.SP + 0x7Cu);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 0x7Cu, c.S5); }
c.S4 = b.ReadU32(c.SP + 0x78u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 0x78u, c.S4); }
c.S3 = b.ReadU32(c.SP + 0x74u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 0x74u, c.S3); }
c.S2 = b.ReadU32(c.SP + 0x70u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 0x70u, c.S2); }
c.S1 = b.ReadU32(c.SP + 0x6Cu);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 0x6Cu, c.S1); }
c.S0 = b.ReadU32(c.SP + 0x68u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 0x68u, c.S0); }
uint _tmp_83 = c.SP;
c.SP = c.SP + 0x90u;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(0x90)), c.SP, _tmp_83); }
        }
    }
}
