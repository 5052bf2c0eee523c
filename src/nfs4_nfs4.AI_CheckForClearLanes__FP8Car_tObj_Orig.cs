using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Lane check for the car at A0. The three lanes are its own lane and the lanes on either
        /// side. The scan runs only when bit 0x8 of the word at offset 0x260 is set and
        /// AI_IsMellowZone returns zero. Otherwise nothing is written and the tallies stay as they
        /// were.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AI_CheckForClearLanes__FP8Car_tObj_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
// Function prologue (MIPS stack frame setup)
var temp_sp = c.SP;
// ADDIU $sp, $sp, -0x48
c.SP = (uint)(c.SP + (int)-72); if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29,unchecked((short)-72), c.SP, temp_sp); }
// SW $s3, 0x2C($sp)
mem.WriteU32((uint)(c.SP + 44), c.S3); if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, (uint)(c.SP + 44), c.S3); }
// OR $s3, $a0, $zero
c.S3 = c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 4, c.S3); }
// SW $s1, 0x24($sp)
mem.WriteU32((uint)(c.SP + 36), c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, (uint)(c.SP + 36), c.S1); }
// SW $ra, 0x44($sp)
mem.WriteU32((uint)(c.SP + 68), c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, (uint)(c.SP + 68), c.RA); }
// SW $fp, 0x40($sp)
mem.WriteU32((uint)(c.SP + 64), c.FP); if (Pgxp.CpuTracking) { PgxpCpu.Sw(30, (uint)(c.SP + 64), c.FP); }
// SW $s7, 0x3C($sp)
mem.WriteU32((uint)(c.SP + 60), c.S7); if (Pgxp.CpuTracking) { PgxpCpu.Sw(23, (uint)(c.SP + 60), c.S7); }
// SW $s6, 0x38($sp)
mem.WriteU32((uint)(c.SP + 56), c.S6); if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, (uint)(c.SP + 56), c.S6); }
// SW $s5, 0x34($sp)
mem.WriteU32((uint)(c.SP + 52), c.S5); if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, (uint)(c.SP + 52), c.S5); }
// SW $s4, 0x30($sp)
mem.WriteU32((uint)(c.SP + 48), c.S4); if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, (uint)(c.SP + 48), c.S4); }
// SW $s2, 0x28($sp)
mem.WriteU32((uint)(c.SP + 40), c.S2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, (uint)(c.SP + 40), c.S2); }
// SW $s0, 0x20($sp)
mem.WriteU32((uint)(c.SP + 32), c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, (uint)(c.SP + 32), c.S0); }
// LW $v0, 0x260($s3)
c.V0 = mem.ReadU32((uint)(c.S3 + 608)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (uint)(c.S3 + 608), c.V0); }
// LW $s0, 0x25C($s3)
c.S0 = mem.ReadU32((uint)(c.S3 + 604)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, (uint)(c.S3 + 604), c.S0); }
// ANDI $v0, $v0, 0x8
var temp_v0_2 = c.V0;
c.V0 = c.V0 & 8; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2,unchecked((ushort)8), c.V0, temp_v0_2); }
// BEQ $v0, $zero, L_7F130
if (c.V0 == 0)
{
// ADDIU $s1, $zero, 0x0
c.S1 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
}
else
{
// ADDIU $s1, $zero, 0x0
c.S1 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
// OR $a1, $s1, $zero
c.A1 = c.S1; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
// LUI $ra, 0x8005
c.RA = 2147851376u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
// JAL AI_IsMellowZone__FP8Car_tObji
AI_IsMellowZone__FP8Car_tObji(c, m);
// NOP

// NOP

// BNE $v0, $zero, L_7F22C
if (c.V0 != 0)
{
// LUI $v0, 0x4
c.V0 = 262144; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
}
else
{
// LUI $v0, 0x4
c.V0 = 262144; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
// SW $v0, 0x18($sp)
mem.WriteU32((uint)(c.SP + 24), c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (uint)(c.SP + 24), c.V0); }
// SW $v0, 0x14($sp)
mem.WriteU32((uint)(c.SP + 20), c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (uint)(c.SP + 20), c.V0); }
// SW $v0, 0x10($sp)
mem.WriteU32((uint)(c.SP + 16), c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (uint)(c.SP + 16), c.V0); }
// LW $s4, 0x554($s3)
c.S4 = mem.ReadU32((uint)(c.S3 + 1364)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, (uint)(c.S3 + 1364), c.S4); }
// MULT $s4, $s4
var result = ((long)(int)c.S4 * (long)(int)c.S4); c.LO = (uint)(result >> 00); c.HI = (uint)(result >> 32); if (Pgxp.CpuTracking) { PgxpCpu.Mult(20, 20, c.HI, c.LO, c.S4, c.S4, true); }
// OR $s2, $s1, $zero
c.S2 = c.S1; if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 17, c.S2); }
// LUI $v0, 0x8011
c.V0 = 2148597760u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
// ADDIU $fp, $v0, 0xDC0
var temp_fp = c.V0; c.FP = (uint)(c.V0 + (int)3520); if (Pgxp.CpuTracking) { PgxpCpu.Addi(30, 2,unchecked((short)3520), c.FP, temp_fp); }
// ADDIU $s6, $zero, 0x1
c.S6 = 1; if (Pgxp.CpuTracking) { PgxpCpu.Const(22, c.S6); }
// OR $s7, $s4, $zero
c.S7 = c.S4; if (Pgxp.CpuTracking) { PgxpCpu.Move(23, 20, c.S7); }
// MFLO $a3
c.A3 = c.LO; if (Pgxp.CpuTracking) { PgxpCpu.Mflo(7, c.A3, c.LO); }
// ADDU $s5, $a3, $s0
var temp_a3 = c.A3; var temp_s0 = c.S0; c.S5 = (uint)(temp_a3 + temp_s0); if (Pgxp.CpuTracking) { PgxpCpu.Add(21, 7, 16, c.S5, temp_a3, temp_s0); }
// Each pass looks at one slot of the car table at FP. The scan starts at the index held in S4 and
// ends when S4 reaches the count. It also ends early once all three lanes are marked. If the
// starting index is already at or past the count, the loop never runs and every lane keeps its
// clear value of 0x40000.
while (true)
{
// Polled once per pass so that interrupts can be serviced while the table scan runs.
Interrupts.Poll(c, m);
// LUI $v1, 0x8014
c.V1 = 2148794368u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
// LW $v1, -0x2518($v1)
c.V1 = mem.ReadU32((uint)(c.V1 - 9496)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (uint)(c.V1 - 9496), c.V1); }
// SLT $v0, $s4, $v1
var temp_s4_slt = c.S4;
var temp_v1_slt = c.V1;
// This is a signed compare, so a negative start index still enters the loop.
c.V0 = ((int)temp_s4_slt < (int)temp_v1_slt) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 20, 3, c.V0, temp_s4_slt, temp_v1_slt); }
// BEQ $v0, $zero, L_7F0C4
if (c.V0 == 0)
{
// ADDU $v0, $s5, $v1
var temp_s5_exit = c.S5;
var temp_v1_exit = c.V1;
c.V0 = temp_s5_exit + temp_v1_exit; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 21, 3, c.V0, temp_s5_exit, temp_v1_exit); }
break;
}
else
{
// ADDU $v0, $s5, $v1
var temp_s5_sum = c.S5;
var temp_v1_sum = c.V1;
// The count is added before taking the remainder so the slot index stays non-negative whenever S5
// is at least minus the count. Example: S5 = -2 and count = 8 gives 6 % 8 = 6. Without the add,
// the signed remainder would be -2.
c.V0 = temp_s5_sum + temp_v1_sum; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 21, 3, c.V0, temp_s5_sum, temp_v1_sum); }
// DIV $v0, $v1
{
    var dividend = c.V0;
    var divisor = c.V1;
    // A zero divisor leaves HI and LO untouched, as the hardware does. This also keeps the .NET
    // DivideByZeroException from being thrown.
    if (divisor != 0) {
        // This case is handled by hand because int.MinValue / -1 throws an OverflowException in
        // .NET, even in an unchecked context.
        if (dividend == 0x80000000u && divisor == 0xFFFFFFFFu) {
            c.LO = unchecked((uint)(int)dividend); // Hardware quirk: INT_MIN / -1 = INT_MIN
            c.HI = 0u;                      // Hardware quirk: Remainder = 0
        } else {
            // Explicitly cast to signed int to force signed hardware division!
            c.LO = unchecked((uint)((int)dividend / (int)divisor)); // Quotient
            c.HI = unchecked((uint)((int)dividend % (int)divisor)); // Remainder
        }
    }
}
// The tracking call takes V0 and V1 as the operands, so it must come after the division and before
// either register changes.
if (Pgxp.CpuTracking) { PgxpCpu.Div(2, 3, c.HI, c.LO, c.V0, c.V1, true); }
// BNE $v1, $zero, L_7F0B4
if (c.V1 == 0)
{
// NOP

// BREAK 1023
Bios.Break(c,m);
}
// ADDIU $at, $zero, -0x1
c.At = unchecked(0u + (uint)(int)-1); if (Pgxp.CpuTracking) { PgxpCpu.Const(1, c.At); }
// BNE $v1, $at, L_7F0D8
if (c.V1 != c.At)
{
// LUI $at, 0x8000
c.At = 2147483648u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
}
else
{
// LUI $at, 0x8000
c.At = 2147483648u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
// BNE $v0, $at, L_7F0D8
if (c.V0 == c.At)
{
// NOP

// BREAK 1023
Bios.Break(c,m);
}
}
// MFHI $v1
c.V1 = c.HI; if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(3, c.V1, c.HI); }
// SLL $v1, $v1, 2
var temp_v1_2 = c.V1;
// The remainder is a word index. Shifting it by two turns it into a byte offset into the pointer
// table at FP.
c.V1 = c.V1 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, temp_v1_2); }
// ADDU $v1, $v1, $fp
var temp_v1_idx = c.V1;
var temp_fp_idx = c.FP;
// Example: remainder 5 reads the entry at FP + 20.
c.V1 = temp_v1_idx + temp_fp_idx; if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 30, c.V1, temp_v1_idx, temp_fp_idx); }
// LW $s0, 0x0($v1)
c.S0 = mem.ReadU32((uint)(c.V1)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, (uint)(c.V1), c.S0); }
// BEQ $s3, $s0, L_7F17C
if (c.S3 != c.S0)
{
// LBU $v0, 0x91($s0)
c.V0 = mem.ReadU8((uint)(c.S0 + 145)); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
// BEQ $v0, $zero, L_7F114
if (c.V0 == 0)
{
// OR $a0, $s0, $zero
c.A0 = c.S0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
}
else
{
// OR $a0, $s0, $zero
c.A0 = c.S0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
// OR $a1, $s3, $zero
c.A1 = c.S3; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 19, c.A1); }
// LUI $ra, 0x8005
c.RA = 2147851556u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
// JAL AIWorld_SplineDistance__FP8Car_tObjT0
AIWorld_SplineDistance__FP8Car_tObjT0(c, m);
// LUI $v1, 0x6D
c.V1 = 7143424u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
// ORI $v1, $v1, 0xFFFF
var temp_v1_hi = c.V1;
// The limit is 0x6DFFFF.
c.V1 = c.V1 | 65535u; if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3,unchecked((ushort)65535), c.V1, temp_v1_hi); }
// LUI $a0, 0x4
c.A0 = 262144; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
// ADDU $v0, $v0, $a0
var temp_v0_dist = c.V0;
var temp_a0_dist = c.A0;
// The distance is biased by 0x40000 before the unsigned compare. This turns a two-sided range into
// a single bound.
c.V0 = temp_v0_dist + temp_a0_dist; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, temp_v0_dist, temp_a0_dist); }
// SLTU $v1, $v1, $v0
var temp_v1_cmp = c.V1;
var temp_v0_cmp = c.V0;
// V1 is zero, meaning the car is near, when the biased distance is at most 0x6DFFFF. That holds
// for raw distances from -0x40000 to 0x6BFFFF. Example: a raw distance of -0x40000 biases to 0 and
// counts as near. A raw distance of -0x40001 wraps to 0xFFFFFFFF and counts as far.
c.V1 = (uint)(temp_v1_cmp < temp_v0_cmp ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Sltu(3, 3, 2, c.V1, temp_v1_cmp, temp_v0_cmp); }
// BEQ $v1, $zero, L_7F17C
if (c.V1 == 0)
{
// LW $v0, 0x54C($s0)
c.V0 = mem.ReadU32((uint)(c.S0 + 1356)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (uint)(c.S0 + 1356), c.V0); }
// LW $v1, 0x6C4($s3)
c.V1 = mem.ReadU32((uint)(c.S3 + 1732)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (uint)(c.S3 + 1732), c.V1); }
// NOP

// SRAV $v0, $v0, $v1
var temp_v0_a1 = c.V0;
var temp_shift_a1 = (int)c.V1 & 31;
// The word at offset 0x54C of the other car is a lane mask. The shift count is masked to five
// bits, as MIPS does, so only lanes 0 to 31 can be addressed.
c.V0 = (uint)((int)temp_v0_a1 >> temp_shift_a1); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, temp_shift_a1, c.V0, temp_v0_a1); }
// ANDI $v0, $v0, 0x1
var temp_v0_a2 = c.V0;
c.V0 = c.V0 & 1; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2,unchecked((ushort)1), c.V0, temp_v0_a2); }
// BEQ $v0, $zero, L_7F1F0
if (c.V0 == 0)
{
// SRAV $v0, $s1, $v1
var temp_v1_a3 = c.V1;
var temp_s1_a3 = c.S1;
c.V0 = (uint)((int)temp_s1_a3 >> (int)(temp_v1_a3 & 31u)); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 17, (int)temp_v1_a3 & 31, c.V0, temp_s1_a3); }
}
else
{
// SRAV $v0, $s1, $v1
var temp_v1_a4 = c.V1;
var temp_s1_a4 = c.S1;
c.V0 = (uint)((int)temp_s1_a4 >> (int)(temp_v1_a4 & 31u)); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 17, (int)temp_v1_a4 & 31, c.V0, temp_s1_a4); }
// ANDI $v0, $v0, 0x1
var temp_v0_a5 = c.V0;
// S1 holds the lanes already marked blocked. A lane is counted only the first time it is found
// occupied, so S2 never counts a lane twice.
c.V0 = c.V0 & 1; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2,unchecked((ushort)1), c.V0, temp_v0_a5); }
// BEQ $v0, $zero, L_7F238
if (c.V0 == 0)
{
// SW $zero, 0x14($sp)
mem.WriteU32((uint)(c.SP + 20), 0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, (uint)(c.SP + 20), 0); }
// LW $v0, 0x6C4($s3)
c.V0 = mem.ReadU32((uint)(c.S3 + 1732)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (uint)(c.S3 + 1732), c.V0); }
// NOP

// ADDIU $s2, $s2, 0x1
var temp_s2_2 = c.S2;
// S2 counts distinct blocked lanes, at most three. When it reaches 3, the scan stops.
c.S2 = c.S2 + (int)1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18,unchecked((short)1), c.S2, temp_s2_2); }
// SLLV $v0, $s6, $v0
var temp_v0_3 = c.V0;
var temp_s6_a = c.S6;
// The value is shifted by the lane number. C# masks a uint shift to five bits, which matches SLLV.
c.V0 = temp_s6_a << (int)temp_v0_3; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 22, (int)temp_v0_3 & 31, c.V0, temp_s6_a); }
// OR $s1, $s1, $v0
var temp_s1_a6 = c.S1;
var temp_v0_a6 = c.V0;
c.S1 = temp_s1_a6 | temp_v0_a6; if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(17, 17, 2, c.S1, temp_s1_a6, temp_v0_a6); }
// LW $v1, 0x6C4($s3)
c.V1 = mem.ReadU32((uint)(c.S3 + 1732)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (uint)(c.S3 + 1732), c.V1); }
}
}
// BGTZ $v1, L_7F1C4
if ((int)c.V1 <= 0)
{
// ADDIU $v1, $v1, -0x1
var temp_v1_b0 = c.V1;
// When the lane is 0 or less there is no lane to the left, so the left slot is not checked. With
// lane 0, S2 can reach at most 2, and the scan runs to the end of the table.
c.V1 = (uint)(c.V1 + (int)-1); if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3,unchecked((short)-1), c.V1, temp_v1_b0); }
}
else
{
// ADDIU $v1, $v1, -0x1
var temp_v1_b1 = c.V1;
// The left lane is the current lane minus one. V1 holds that index for the mask tests below.
c.V1 = (uint)(c.V1 + (int)-1); if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3,unchecked((short)-1), c.V1, temp_v1_b1); }
// LW $v0, 0x54C($s0)
c.V0 = mem.ReadU32((uint)(c.S0 + 1356)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (uint)(c.S0 + 1356), c.V0); }
// NOP

// SRAV $v0, $v0, $v1
var temp_v0_b1 = c.V0;
var temp_shift_b1 = (int)c.V1 & 31;
c.V0 = (uint)((int)temp_v0_b1 >> temp_shift_b1); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, temp_shift_b1, c.V0, temp_v0_b1); }
// ANDI $v0, $v0, 0x1
var temp_v0_b2 = c.V0;
c.V0 = c.V0 & 1; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2,unchecked((ushort)1), c.V0, temp_v0_b2); }
// BEQ $v0, $zero, L_7F214
if (c.V0 == 0)
{
// SRAV $v0, $s1, $v1
var temp_v1_b3 = c.V1;
var temp_s1_b3 = c.S1;
c.V0 = (uint)((int)temp_s1_b3 >> (int)(temp_v1_b3 & 31u)); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 17, (int)temp_v1_b3 & 31, c.V0, temp_s1_b3); }
}
else
{
// SRAV $v0, $s1, $v1
var temp_v1_b4 = c.V1;
var temp_s1_b4 = c.S1;
c.V0 = (uint)((int)temp_s1_b4 >> (int)(temp_v1_b4 & 31u)); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 17, (int)temp_v1_b4 & 31, c.V0, temp_s1_b4); }
// ANDI $v0, $v0, 0x1
var temp_v0_b5 = c.V0;
c.V0 = c.V0 & 1; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2,unchecked((ushort)1), c.V0, temp_v0_b5); }
// BEQ $v0, $zero, L_7F20C
if (c.V0 == 0)
{
// SW $zero, 0x10($sp)
mem.WriteU32((uint)(c.SP + 16), 0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, (uint)(c.SP + 16), 0); }
// LW $v0, 0x6C4($s3)
c.V0 = mem.ReadU32((uint)(c.S3 + 1732)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (uint)(c.S3 + 1732), c.V0); }
// NOP

// ADDIU $s2, $s2, 0x1
var temp_s2_3 = c.S2;
c.S2 = c.S2 + (int)1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18,unchecked((short)1), c.S2, temp_s2_3); }
// ADDIU $v0, $v0, -0x1
var temp_v0_4 = c.V0;
// The left lane bit is rebuilt from a fresh read of the lane field, then reduced by one.
c.V0 = (uint)(c.V0 + (int)-1); if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2,unchecked((short)-1), c.V0, temp_v0_4); }
// SLLV $v0, $s6, $v0
var temp_v0_5 = c.V0;
var temp_s6_b = c.S6;
c.V0 = temp_s6_b << (int)temp_v0_5; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 22, (int)temp_v0_5 & 31, c.V0, temp_s6_b); }
// OR $s1, $s1, $v0
var temp_s1_b6 = c.S1;
var temp_v0_b6 = c.V0;
c.S1 = temp_s1_b6 | temp_v0_b6; if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(17, 17, 2, c.S1, temp_s1_b6, temp_v0_b6); }
}
}
}
// LW $v0, 0x6C4($s3)
c.V0 = mem.ReadU32((uint)(c.S3 + 1732)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (uint)(c.S3 + 1732), c.V0); }
// NOP

// ADDIU $v1, $v0, 0x1
var temp_v0_c0 = c.V0;
c.V1 = c.V0 + (int)1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2,unchecked((short)1), c.V1, temp_v0_c0); }
// SLTIU $v0, $v1, 0xE
var temp_v1_c0 = c.V1;
// This is an unsigned compare, so the right lane is checked only when lane + 1 is below 14. With
// lane 13 there is no right lane, S2 stops at 2, and the scan does not end early.
c.V0 = (uint)(c.V1 < 14 ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 3,unchecked((ushort)14), c.V0, temp_v1_c0); }
// BNE $v0, $zero, L_7F214
if (c.V0 != 0)
{
// LW $v0, 0x54C($s0)
c.V0 = mem.ReadU32((uint)(c.S0 + 1356)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (uint)(c.S0 + 1356), c.V0); }
// NOP

// SRAV $v0, $v0, $v1
var temp_v0_c1 = c.V0;
var temp_shift_c1 = (int)c.V1 & 31;
c.V0 = (uint)((int)temp_v0_c1 >> temp_shift_c1); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, temp_shift_c1, c.V0, temp_v0_c1); }
// ANDI $v0, $v0, 0x1
var temp_v0_c2 = c.V0;
c.V0 = c.V0 & 1; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2,unchecked((ushort)1), c.V0, temp_v0_c2); }
// BEQ $v0, $zero, L_7F244
if (c.V0 == 0)
{
// SRAV $v0, $s1, $v1
var temp_v1_c3 = c.V1;
var temp_s1_c3 = c.S1;
c.V0 = (uint)((int)temp_s1_c3 >> (int)(temp_v1_c3 & 31u)); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 17, (int)temp_v1_c3 & 31, c.V0, temp_s1_c3); }
}
else
{
// SRAV $v0, $s1, $v1
var temp_v1_c4 = c.V1;
var temp_s1_c4 = c.S1;
c.V0 = (uint)((int)temp_s1_c4 >> (int)(temp_v1_c4 & 31u)); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 17, (int)temp_v1_c4 & 31, c.V0, temp_s1_c4); }
// ANDI $v0, $v0, 0x1
var temp_v0_c5 = c.V0;
c.V0 = c.V0 & 1; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2,unchecked((ushort)1), c.V0, temp_v0_c5); }
// BEQ $v0, $zero, L_7F280
if (c.V0 == 0)
{
// SW $zero, 0x18($sp)
mem.WriteU32((uint)(c.SP + 24), 0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, (uint)(c.SP + 24), 0); }
// LW $v0, 0x6C4($s3)
c.V0 = mem.ReadU32((uint)(c.S3 + 1732)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (uint)(c.S3 + 1732), c.V0); }
// NOP

// ADDIU $s2, $s2, 0x1
var temp_s2_4 = c.S2;
c.S2 = c.S2 + (int)1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18,unchecked((short)1), c.S2, temp_s2_4); }
// ADDIU $v0, $v0, 0x1
var temp_v0_6 = c.V0;
// The right lane bit is the lane field plus one.
c.V0 = c.V0 + (int)1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2,unchecked((short)1), c.V0, temp_v0_6); }
// SLLV $v0, $s6, $v0
var temp_v0_7 = c.V0;
var temp_s6_c = c.S6;
c.V0 = temp_s6_c << (int)temp_v0_7; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 22, (int)temp_v0_7 & 31, c.V0, temp_s6_c); }
// OR $s1, $s1, $v0
var temp_s1_c6 = c.S1;
var temp_v0_c6 = c.V0;
c.S1 = temp_s1_c6 | temp_v0_c6; if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(17, 17, 2, c.S1, temp_s1_c6, temp_v0_c6); }
}
}
}
}
}
}
// ADDU $s5, $s5, $s7
var temp_s5_next = c.S5;
var temp_s7_next = c.S7;
// Each pass advances the probe by the starting index. Example: start 3, count 8, and word 0x25C
// equal to 1. The first probe is (9 + 1 + 8) % 8 = 2. The next one is (13 + 8) % 8 = 5.
c.S5 = temp_s5_next + temp_s7_next; if (Pgxp.CpuTracking) { PgxpCpu.Add(21, 21, 23, c.S5, temp_s5_next, temp_s7_next); }
// ADDIU $v0, $zero, 0x3
c.V0 = 3; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
// BEQ $s2, $v0, L_7F2F8
if (c.S2 == c.V0)
{
// ADDIU $s4, $s4, 0x1
var temp_s4_exit = c.S4;
// S4 still has to be advanced on the early exit so that both ways out leave it consistent.
c.S4 = c.S4 + (int)1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 20,unchecked((short)1), c.S4, temp_s4_exit); }
// All three lanes are marked, so no more cars can change the result.
break;
}
// ADDIU $s4, $s4, 0x1
var temp_s4_next = c.S4;
c.S4 = c.S4 + (int)1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 20,unchecked((short)1), c.S4, temp_s4_next); }
// J L_7F074
}
}
// LUI $v1, 0x8011
c.V1 = 2148597760u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
// LW $v0, -0x26C0($v1)
c.V0 = mem.ReadU32((uint)(c.V1 - 9920)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (uint)(c.V1 - 9920), c.V0); }
// LW $a0, 0x10($sp)
c.A0 = mem.ReadU32((uint)(c.SP + 16)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (uint)(c.SP + 16), c.A0); }
// LW $a1, 0x14($sp)
c.A1 = mem.ReadU32((uint)(c.SP + 20)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (uint)(c.SP + 20), c.A1); }
// LW $a2, 0x18($sp)
c.A2 = mem.ReadU32((uint)(c.SP + 24)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, (uint)(c.SP + 24), c.A2); }
// ADDU $v0, $v0, $a0
var temp_v0_8 = c.V0;
var temp_a0_8 = c.A0;
// The shared tallies are three words. The first receives the left lane slot, which is 0x40000 if
// the lane is clear and 0 if it is blocked.
c.V0 = temp_v0_8 + temp_a0_8; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, temp_v0_8, temp_a0_8); }
// SW $v0, -0x26C0($v1)
mem.WriteU32((uint)(c.V1 - 9920), c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (uint)(c.V1 - 9920), c.V0); }
// ADDIU $v1, $v1, -0x26C0
var temp_v1_3 = c.V1; c.V1 = (uint)(c.V1 + (int)-9920); if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3,unchecked((short)-9920), c.V1, temp_v1_3); }
// LW $v0, 0x4($v1)
c.V0 = mem.ReadU32((uint)(c.V1 + 4)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (uint)(c.V1 + 4), c.V0); }
// LW $a0, 0x8($v1)
c.A0 = mem.ReadU32((uint)(c.V1 + 8)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (uint)(c.V1 + 8), c.A0); }
// ADDU $v0, $v0, $a1
var temp_v0_9 = c.V0;
var temp_a1_9 = c.A1;
// The second tally word receives the own lane slot.
c.V0 = temp_v0_9 + temp_a1_9; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 5, c.V0, temp_v0_9, temp_a1_9); }
// ADDU $a0, $a0, $a2
var temp_a0_10 = c.A0;
var temp_a2_10 = c.A2;
// The third tally word receives the right lane slot. A lane with no neighbour keeps its clear
// value of 0x40000.
c.A0 = temp_a0_10 + temp_a2_10; if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 6, c.A0, temp_a0_10, temp_a2_10); }
// SW $v0, 0x4($v1)
mem.WriteU32((uint)(c.V1 + 4), c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (uint)(c.V1 + 4), c.V0); }
// SW $a0, 0x8($v1)
mem.WriteU32((uint)(c.V1 + 8), c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, (uint)(c.V1 + 8), c.A0); }
}
}
// LW $ra, 0x44($sp)
c.RA = mem.ReadU32((uint)(c.SP + 68)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, (uint)(c.SP + 68), c.RA); }
// LW $fp, 0x40($sp)
c.FP = mem.ReadU32((uint)(c.SP + 64)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, (uint)(c.SP + 64), c.FP); }
// LW $s7, 0x3C($sp)
c.S7 = mem.ReadU32((uint)(c.SP + 60)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, (uint)(c.SP + 60), c.S7); }
// LW $s6, 0x38($sp)
c.S6 = mem.ReadU32((uint)(c.SP + 56)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, (uint)(c.SP + 56), c.S6); }
// LW $s5, 0x34($sp)
c.S5 = mem.ReadU32((uint)(c.SP + 52)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, (uint)(c.SP + 52), c.S5); }
// LW $s4, 0x30($sp)
c.S4 = mem.ReadU32((uint)(c.SP + 48)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, (uint)(c.SP + 48), c.S4); }
// LW $s3, 0x2C($sp)
c.S3 = mem.ReadU32((uint)(c.SP + 44)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, (uint)(c.SP + 44), c.S3); }
// LW $s2, 0x28($sp)
c.S2 = mem.ReadU32((uint)(c.SP + 40)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, (uint)(c.SP + 40), c.S2); }
// LW $s1, 0x24($sp)
c.S1 = mem.ReadU32((uint)(c.SP + 36)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, (uint)(c.SP + 36), c.S1); }
// LW $s0, 0x20($sp)
c.S0 = mem.ReadU32((uint)(c.SP + 32)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, (uint)(c.SP + 32), c.S0); }
// This frees the 72-byte frame only after every saved register has been read back from it.
var epilogue_sp = c.SP; c.SP = (uint)(c.SP + (int)72); if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29,unchecked((short)72), c.SP, epilogue_sp); }
// JR $ra
/* return */ return ;
}
}
}
