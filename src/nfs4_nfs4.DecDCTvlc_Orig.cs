using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DecDCTvlc_Orig(CpuContext c, IMemory m) {
        // The IMemory passed in must be a PSMemory; any other implementation makes this cast throw
        // before anything is read.
        var b = (PSMemory)m;
        // Holds a register's value from before an operation that overwrites it, because the Pgxp
        // tracker needs both the old and the new value.
        uint src;
// lui $t0, 0x8013
c.T0 = 0x80130000;
// Fixed locations used below: 0x80137cd8 holds the per-call output budget in halfwords, 0x80137cdc
// a nine-word saved state, and 0x80137d00 the padding end address. A3 is exactly A2 + 0x10000, so
// the two AC tables are adjacent.
if (Pgxp.CpuTracking) PgxpCpu.Lui(8,0x80130000);
// addiu $t0, $t0, 0x7cd8
c.T0 = (uint)(c.T0 + 0x7cd8);
// The register already holds the sum, so the tracker's source value is rebuilt by subtracting the
// immediate again.
if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, unchecked((short)0x7cd8),c.T0, (uint)(c.T0 - 0x7cd8));
// lui $a2, 0x8012
c.A2 = 0x80120000;
if (Pgxp.CpuTracking) PgxpCpu.Lui(6,0x80120000);
// addiu $a2, $a2, 0x532c
c.A2 = (uint)(c.A2 + 0x532c);
if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)0x532c),c.A2, (uint)(c.A2 - 0x532c));
// lui $a3, 0x8013
c.A3 = 0x80130000;
if (Pgxp.CpuTracking) PgxpCpu.Lui(7,0x80130000);
// addiu $a3, $a3, 0x532c
c.A3 = (uint)(c.A3 + 0x532c);
if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)0x532c),c.A3, (uint)(c.A3 - 0x532c));
// A nonzero A0 starts a new stream at that address. Zero resumes from the state saved when an
// earlier call returned 1.
if (c.A0 != 0)
{
c.T1 = b.ReadU32(c.T0 + 0x0);
if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.T0, c.T1);
}
else
{
// The resume path reloads the budget and then the nine saved words, at the same offsets L6 stores
// them.
c.T1 = b.ReadU32(c.T0 + 0x0);
if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.T0, c.T1);
// lui $t0, 0x8013
c.T0 = 0x80130000;
if (Pgxp.CpuTracking) PgxpCpu.Lui(8,0x80130000);
// addiu $t0, $t0, 0x7cdc
c.T0 = (uint)(c.T0 + 0x7cdc);
if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, unchecked((short)0x7cdc),c.T0, (uint)(c.T0 - 0x7cdc));
// lw $a0, 0x0($t0)
c.A0 = b.ReadU32(c.T0 + 0x0);
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T0, c.A0);
// lw $a1, 0x4($t0)
c.A1 = b.ReadU32(c.T0 + 0x4);
if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T0 + 0x4, c.A1);
// lw $v0, 0x8($t0)
c.V0 = b.ReadU32(c.T0 + 0x8);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 0x8, c.V0);
// lw $v1, 0xC($t0)
c.V1 = b.ReadU32(c.T0 + 0xC);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T0 + 0xC, c.V1);
// lw $t4, 0x10($t0)
c.T4 = b.ReadU32(c.T0 + 0x10);
if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.T0 + 0x10, c.T4);
// lw $t5, 0x14($t0)
c.T5 = b.ReadU32(c.T0 + 0x14);
if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.T0 + 0x14, c.T5);
// lw $t7, 0x18($t0)
c.T7 = b.ReadU32(c.T0 + 0x18);
if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.T0 + 0x18, c.T7);
// lw $t8, 0x1C($t0)
c.T8 = b.ReadU32(c.T0 + 0x1C);
if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.T0 + 0x1C, c.T8);
// lw $t9, 0x20($t0)
c.T9 = b.ReadU32(c.T0 + 0x20);
if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.T0 + 0x20, c.T9);
// addu $t1, $t1, $t1
src = c.T1;
// Converts the halfword budget to bytes to get the limit T6. For example, a budget of 0x100 gives
// T6 = A1 + 0x200. The limit is relative to this call's A1, so every call gets a fresh budget.
c.T1 = (uint)(c.T1 + c.T1);
if (Pgxp.CpuTracking) PgxpCpu.Add(9, 9, 9,c.T1, src, src);
// addu $t6, $a1, $t1
c.T6 = (uint)(c.A1 + c.T1);
if (Pgxp.CpuTracking) PgxpCpu.Add(14, 5, 9,c.T6, c.A1, c.T1);
// State is saved only right after a DC entry, so a resumed call always continues with that block's
// AC codes.
goto L3;
}
// addu $t5, $zero, $zero
c.T5 = 0;
// A new stream clears the block counter and the three DC predictors. The resume path skips this.
if (Pgxp.CpuTracking) PgxpCpu.Move(13, 0,c.T5);
// addu $t7, $zero, $zero
c.T7 = 0;
if (Pgxp.CpuTracking) PgxpCpu.Move(15, 0,c.T7);
// addu $t8, $zero, $zero
c.T8 = 0;
if (Pgxp.CpuTracking) PgxpCpu.Move(24, 0,c.T8);
// addu $t9, $zero, $zero
c.T9 = 0;
if (Pgxp.CpuTracking) PgxpCpu.Move(25, 0,c.T9);
// addu $t1, $t1, $t1
src = c.T1;
c.T1 = (uint)(c.T1 + c.T1);
if (Pgxp.CpuTracking) PgxpCpu.Add(9, 9, 9,c.T1, src, src);
// addu $t6, $a1, $t1
c.T6 = (uint)(c.A1 + c.T1);
// The header is 12 bytes: a word at +0 is copied to the output, +4 is the scale, +6 is the
// version, and +8/+10 are the first 32 stream bits.
if (Pgxp.CpuTracking) PgxpCpu.Add(14, 5, 9,c.T6, c.A1, c.T1);
// lw $t1, 0x0($a0)
c.T1 = b.ReadU32(c.A0 + 0x0);
if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.A0, c.T1);
// lhu $t4, 0x4($a0)
c.T4 = b.ReadU16(c.A0 + 0x4);
if (Pgxp.CpuTracking) PgxpCpu.Lh(12, c.A0 + 0x4, c.T4);
// lhu $t2, 0x6($a0)
c.T2 = b.ReadU16(c.A0 + 0x6);
if (Pgxp.CpuTracking) PgxpCpu.Lh(10, c.A0 + 0x6, c.T2);
// lhu $v0, 0x8($a0)
c.V0 = b.ReadU16(c.A0 + 0x8);
if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 0x8, c.V0);
// lhu $v1, 0xA($a0)
c.V1 = b.ReadU16(c.A0 + 0xA);
if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 0xA, c.V1);
// addiu $t2, $t2, -0x3
c.T2 = (uint)(c.T2 + -0x3);
// A version of 3 or more sets T5 to 1, which selects predicted DC values. A lower version leaves
// T5 at 0, which means a raw 10-bit DC.
if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, unchecked((short)-0x3),c.T2, (uint)(c.T2 + 0x3));
// bltz $t2
if ((int)c.T2 < 0)
{
// sll $t4, $t4, 10
src = c.T4;
// Runs on both paths. It puts the scale in bits 10..15 of every DC entry; for example, scale 5
// becomes 0x1400.
c.T4 = c.T4 << 10;
if (Pgxp.CpuTracking) PgxpCpu.Sll(12, 12, 10,c.T4, src);
}
else
{
// sll $t4, $t4, 10
src = c.T4;
c.T4 = c.T4 << 10;
if (Pgxp.CpuTracking) PgxpCpu.Sll(12, 12, 10,c.T4, src);
// addiu $t5, $zero, 0x1
c.T5 = 1;
if (Pgxp.CpuTracking) PgxpCpu.Const(13, 1);
}
// addiu $a0, $a0, 0xC
c.A0 = (uint)(c.A0 + 0xC);
// A0 now points at the first halfword used for refills.
if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0xC),c.A0, (uint)(c.A0 - 0xC));
// sll $v0, $v0, 16
src = c.V0;
c.V0 = c.V0 << 16;
// V0 is a left-aligned bit window: the halfword at +8 is in the top 16 bits and the halfword at
// +10 is below it.
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16,c.V0, src);
// or $v0, $v0, $v1
src = c.V0;
c.V0 = c.V0 | c.V1;
if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3,c.V0, src, c.V1);
// addu $v1, $zero, $zero
c.V1 = 0;
// V1 counts bits already used from the newest halfword in V0 and always stays in 0..15 between
// codes.
if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0,c.V1);
// sw $t1, 0x0($a1)
b.WriteU32(c.A1 + 0x0, c.T1);
// The header word goes out unchanged as the first 4 bytes of output.
if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A1, c.T1);
// andi $t1, $t1, 0xFFFF
src = c.T1;
c.T1 = c.T1 & 0xFFFF;
// The padding end is A1 + 4 + 4 × (low 16 bits of the header word). For example, 0x20 gives A1 +
// 0x84. It is read back only at L5.
if (Pgxp.CpuTracking) PgxpCpu.Andi(9, 9, unchecked((ushort)0xFFFF),c.T1, src);
// sll $t1, $t1, 2
src = c.T1;
c.T1 = c.T1 << 2;
if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 9, 2,c.T1, src);
// addiu $t1, $t1, 0x4
c.T1 = (uint)(c.T1 + 0x4);
if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, unchecked((short)0x4),c.T1, (uint)(c.T1 - 0x4));
// addu $t1, $t1, $a1
c.T1 = (uint)(c.T1 + c.A1);
if (Pgxp.CpuTracking) PgxpCpu.Add(9, 9, 5,c.T1, (uint)(c.T1 - c.A1) ,c.A1);
// lui $t0, 0x8013
c.T0 = 0x80130000;
if (Pgxp.CpuTracking) PgxpCpu.Lui(8,0x80130000);
// addiu $t0, $t0, 0x7d00
c.T0 = (uint)(c.T0 + 0x7d00);
if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, unchecked((short)0x7d00),c.T0, (uint)(c.T0 - 0x7d00));
// sw $t1, 0x0($t0)
b.WriteU32(c.T0 + 0x0, c.T1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.T0, c.T1);
// addiu $a1, $a1, 0x2
c.A1 = (uint)(c.A1 + 0x2);
// The DC path adds another 2 before it stores, so the first DC entry lands just past the 4-byte
// header word.
if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)0x2),c.A1, (uint)(c.A1 - 0x2));
L0:
    Interrupts.Poll(c, m);
    // L0 starts each block. T5 == 0 means a raw 10-bit DC; otherwise T5 is the block index 1..6
    // within a group of six.
    if ((uint)c.T5 == 0)
    {
    // srl $t0, $v0, 22
    c.T0 = c.V0 >> 22;
    if (Pgxp.CpuTracking) PgxpCpu.Srl(8, 2, 22,c.T0, c.V0);
    }
    else
    {
    // srl $t0, $v0, 22
    c.T0 = c.V0 >> 22;
    if (Pgxp.CpuTracking) PgxpCpu.Srl(8, 2, 22,c.T0, c.V0);
    // xori $at, $t0, 0x3FF
    c.At = c.T0 ^ 0x3FF;
    // Ten one-bits at the top of the window end the stream on this path.
    if (Pgxp.CpuTracking) PgxpCpu.Ori(1, 8, unchecked((ushort)0x3FF),c.At, c.T0);
    // bne $at, $zero
    if (c.At == 0)
    {
    // addiu $a1, $a1, 0x2
    c.A1 = (uint)(c.A1 + 0x2);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)0x2),c.A1, (uint)(c.A1 - 0x2));
    goto L5;
    }
    // addiu $a1, $a1, 0x2
    c.A1 = (uint)(c.A1 + 0x2);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)0x2),c.A1, (uint)(c.A1 - 0x2));
    // addiu $at, $t5, -0x3
    c.At = (uint)(c.T5 + -0x3);
    // Blocks 1 and 2 use the 256-entry DC table at A2 - 0x400, and blocks 3..6 use the one at A2 -
    // 0x800. Each table indexes with the top 8 bits, 4 bytes per entry; a top byte of 0x9A reads
    // offset 0x268.
    if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 13, unchecked((short)-0x3),c.At, c.T5);
    // bltz $at
    if ((int)c.At < 0)
    {
    // addiu $at, $a2, -0x400
    c.At = (uint)(c.A2 + -0x400);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 6, unchecked((short)-0x400),c.At, c.A2);
    }
    else
    {
    // addiu $at, $a2, -0x400
    c.At = (uint)(c.A2 + -0x400);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 6, unchecked((short)-0x400),c.At, c.A2);
    // addiu $at, $at, -0x400
    c.At = (uint)(c.At + -0x400);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, unchecked((short)-0x400),c.At, (uint)(c.At + 0x400));
    }
    // srl $t0, $v0, 24
    c.T0 = c.V0 >> 24;
    if (Pgxp.CpuTracking) PgxpCpu.Srl(8, 2, 24,c.T0, c.V0);
    // sll $t0, $t0, 2
    src = c.T0;
    c.T0 = c.T0 << 2;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 8, 2,c.T0, src);
    // addu $t0, $t0, $at
    c.T0 = (uint)(c.T0 + c.At);
    if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 1,c.T0, (uint)(c.T0 - c.At) ,c.At);
    // lhu $t1, 0x0($t0)
    c.T1 = b.ReadU16(c.T0 + 0x0);
    // The entry gives the code length in T1 and the number of value bits in T2.
    if (Pgxp.CpuTracking) PgxpCpu.Lh(9, c.T0, c.T1);
    // lhu $t2, 0x2($t0)
    c.T2 = b.ReadU16(c.T0 + 0x2);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(10, c.T0 + 0x2, c.T2);
    // and $t0, $zero, $zero
    c.T0 = 0 & 0;
    // When T2 is 0, the delta stays 0 and only the code is consumed.
    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 0, 0,c.T0, (uint)(0 & 0), (uint)(0 & 0));
    // beq $t2, $zero
    if ((uint)c.T2 == 0)
    {
    // sllv $v0, $v0, $t1
    src = c.V0;
    c.V0 = c.V0 << ((int)c.T1 & 31);
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (int)c.T1 & 31,c.V0, src);
    }
    else
    {
    // sllv $v0, $v0, $t1
    src = c.V0;
    c.V0 = c.V0 << ((int)c.T1 & 31);
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (int)c.T1 & 31,c.V0, src);
    // addiu $at, $zero, 0x20
    c.At = 32;
    if (Pgxp.CpuTracking) PgxpCpu.Const(1, 32);
    // subu $at, $at, $t2
    c.At = (uint)(c.At - c.T2);
    if (Pgxp.CpuTracking) PgxpCpu.Sub(1, 1, 10,c.At, 32, c.T2);
    // srlv $t0, $v0, $at
    c.T0 = c.V0 >> ((int)c.At & 31);
    // Takes the next T2 bits as an unsigned value.
    if (Pgxp.CpuTracking) PgxpCpu.Srl(8, 2, (int)c.At & 31,c.T0, c.V0);
    // bgez $v0
    if ((int)c.V0 < 0)
    {
    // sllv $v0, $v0, $t2
    src = c.V0;
    c.V0 = c.V0 << ((int)c.T2 & 31);
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (int)c.T2 & 31,c.V0, src);
    }
    else
    {
    // sllv $v0, $v0, $t2
    src = c.V0;
    c.V0 = c.V0 << ((int)c.T2 & 31);
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (int)c.T2 & 31,c.V0, src);
    // addiu $t3, $zero, -0x1
    c.T3 = 4294967295;
    // The mask is 2^T2 - 1, which is 7 for T2 = 3.
    if (Pgxp.CpuTracking) PgxpCpu.Const(11, 4294967295);
    // srlv $t3, $t3, $at
    src = c.T3;
    c.T3 = c.T3 >> ((int)c.At & 31);
    if (Pgxp.CpuTracking) PgxpCpu.Srl(11, 11, (int)c.At & 31,c.T3, src);
    // subu $t0, $t0, $t3
    c.T0 = (uint)(c.T0 - c.T3);
    if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 8, 11,c.T0, (uint)(c.T0 + c.T3), c.T3);
    }
    // addu $v1, $v1, $t2
    c.V1 = (uint)(c.V1 + c.T2);
    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 10,c.V1, (uint)(c.V1 - c.T2) ,c.T2);
    }
    // addu $v1, $v1, $t1
    c.V1 = (uint)(c.V1 + c.T1);
    // Code length and value bits are consumed in one step, so T1 + T2 should stay at or below 16
    // for the single refill to be enough.
    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 9,c.V1, (uint)(c.V1 - c.T1) ,c.T1);
    // andi $at, $v1, 0x10
    c.At = c.V1 & 0x10;
    // Bit 4 set means the newest halfword is used up. V1 wraps to 0..15 and the next input
    // halfword is ORed in, shifted left by V1, directly below the unread bits. For example, V1 = 7
    // plus 14 consumed gives 21, which becomes V1 = 5 with the new halfword at bits 5..20. Only
    // bit 4 is tested, so V1 plus the bits consumed must stay below 32.
    if (Pgxp.CpuTracking) PgxpCpu.Andi(1, 3, unchecked((ushort)0x10),c.At, c.V1);
    // beq $at, $zero
    if (c.At == 0)
    {
    // andi $v1, $v1, 0xF
    src = c.V1;
    c.V1 = c.V1 & 0xF;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, unchecked((ushort)0xF),c.V1, src);
    }
    else
    {
    // andi $v1, $v1, 0xF
    src = c.V1;
    c.V1 = c.V1 & 0xF;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, unchecked((ushort)0xF),c.V1, src);
    // lhu $t1, 0x0($a0)
    c.T1 = b.ReadU16(c.A0 + 0x0);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(9, c.A0, c.T1);
    // addiu $a0, $a0, 0x2
    c.A0 = (uint)(c.A0 + 0x2);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0x2),c.A0, (uint)(c.A0 - 0x2));
    // sllv $t1, $t1, $v1
    src = c.T1;
    c.T1 = c.T1 << ((int)c.V1 & 31);
    if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 9, (int)c.V1 & 31,c.T1, src);
    // or $v0, $v0, $t1
    src = c.V0;
    c.V0 = c.V0 | c.T1;
    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 9,c.V0, src, c.T1);
    }
    // addiu $at, $t5, -0x2
    c.At = (uint)(c.T5 + -0x2);
    // Picks the running predictor: T7 for block 1, T8 for block 2, and T9, shared, for blocks
    // 3..6. The delta is added and the sum becomes the DC.
    if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 13, unchecked((short)-0x2),c.At, c.T5);
    // bgtz $at
    if ((int)c.At > 0)
    {
    // addu $t1, $t9, $t0
    c.T1 = (uint)(c.T9 + c.T0);
    if (Pgxp.CpuTracking) PgxpCpu.Add(9, 25, 8,c.T1, c.T9, c.T0);
    }
    else
    {
    // addu $t1, $t9, $t0
    c.T1 = (uint)(c.T9 + c.T0);
    if (Pgxp.CpuTracking) PgxpCpu.Add(9, 25, 8,c.T1, c.T9, c.T0);
    // bne $at, $zero
    if (c.At == 0)
    {
    // addu $t1, $t8, $t0
    c.T1 = (uint)(c.T8 + c.T0);
    if (Pgxp.CpuTracking) PgxpCpu.Add(9, 24, 8,c.T1, c.T8, c.T0);
    }
    else
    {
    // addu $t1, $t8, $t0
    c.T1 = (uint)(c.T8 + c.T0);
    if (Pgxp.CpuTracking) PgxpCpu.Add(9, 24, 8,c.T1, c.T8, c.T0);
    // addu $t1, $t7, $t0
    c.T1 = (uint)(c.T7 + c.T0);
    if (Pgxp.CpuTracking) PgxpCpu.Add(9, 15, 8,c.T1, c.T7, c.T0);
    // addu $t7, $t7, $t0
    c.T7 = (uint)(c.T7 + c.T0);
    if (Pgxp.CpuTracking) PgxpCpu.Add(15, 15, 8,c.T7, (uint)(c.T7 - c.T0) ,c.T0);
    goto L1;
    }
    // addu $t8, $t8, $t0
    c.T8 = (uint)(c.T8 + c.T0);
    if (Pgxp.CpuTracking) PgxpCpu.Add(24, 24, 8,c.T8, (uint)(c.T8 - c.T0) ,c.T0);
    goto L1;
    }
    // addu $t9, $t9, $t0
    c.T9 = (uint)(c.T9 + c.T0);
    if (Pgxp.CpuTracking) PgxpCpu.Add(25, 25, 8,c.T9, (uint)(c.T9 - c.T0) ,c.T0);
    L1:
    // sll $t1, $t1, 2
    src = c.T1;
    c.T1 = c.T1 << 2;
    // Keeps the low 8 bits of the sum, times 4, in bits 0..9. For example, a sum of 37 gives 0x94,
    // and with scale 5 the entry is 0x1494; a sum of -3 gives 0x3F4. The predictor itself keeps
    // its full 32-bit value.
    if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 9, 2,c.T1, src);
    // andi $t1, $t1, 0x3FF
    src = c.T1;
    c.T1 = c.T1 & 0x3FF;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(9, 9, unchecked((ushort)0x3FF),c.T1, src);
    // or $t1, $t4, $t1
    src = c.T1;
    c.T1 = c.T4 | c.T1;
    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(9, 12, 9,c.T1, c.T4, src);
    // addiu $t5, $t5, 0x1
    c.T5 = (uint)(c.T5 + 0x1);
    // T5 runs 1..6 and wraps from 7 back to 1.
    if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 13, unchecked((short)0x1),c.T5, (uint)(c.T5 - 0x1));
    // addiu $at, $t5, -0x7
    c.At = (uint)(c.T5 + -0x7);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 13, unchecked((short)-0x7),c.At, c.T5);
    // bne $at, $zero
    if (c.At != 0)
    {
    // sh $t1, 0x0($a1)
    b.WriteU16(c.A1 + 0x0, (ushort)c.T1);
    // The store happens on both paths; only the counter wrap differs.
    if (Pgxp.CpuTracking) PgxpCpu.Sh(9, c.A1, c.T1);
    goto L2;
    }
    // sh $t1, 0x0($a1)
    b.WriteU16(c.A1 + 0x0, (ushort)c.T1);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(9, c.A1, c.T1);
    // addiu $t5, $t5, -0x6
    c.T5 = (uint)(c.T5 + -0x6);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 13, unchecked((short)-0x6),c.T5, (uint)(c.T5 + 0x6));
    goto L2;
    }
    // xori $at, $t0, 0x1FF
    c.At = c.T0 ^ 0x1FF;
    // On the raw-DC path, 0x1FF in the top 10 bits ends the stream.
    if (Pgxp.CpuTracking) PgxpCpu.Ori(1, 8, unchecked((ushort)0x1FF),c.At, c.T0);
    // bne $at, $zero
    if (c.At == 0)
    {
    // addiu $a1, $a1, 0x2
    c.A1 = (uint)(c.A1 + 0x2);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)0x2),c.A1, (uint)(c.A1 - 0x2));
    goto L5;
    }
    // addiu $a1, $a1, 0x2
    c.A1 = (uint)(c.A1 + 0x2);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)0x2),c.A1, (uint)(c.A1 - 0x2));
    // sll $v0, $v0, 10
    src = c.V0;
    c.V0 = c.V0 << 10;
    // The raw DC is exactly 10 bits and needs no table.
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 10,c.V0, src);
    // addiu $v1, $v1, 0xA
    c.V1 = (uint)(c.V1 + 0xA);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)0xA),c.V1, (uint)(c.V1 - 0xA));
    // andi $at, $v1, 0x10
    c.At = c.V1 & 0x10;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(1, 3, unchecked((ushort)0x10),c.At, c.V1);
    // beq $at, $zero
    if (c.At == 0)
    {
    // andi $v1, $v1, 0xF
    src = c.V1;
    c.V1 = c.V1 & 0xF;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, unchecked((ushort)0xF),c.V1, src);
    }
    else
    {
    // andi $v1, $v1, 0xF
    src = c.V1;
    c.V1 = c.V1 & 0xF;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, unchecked((ushort)0xF),c.V1, src);
    // lhu $t1, 0x0($a0)
    c.T1 = b.ReadU16(c.A0 + 0x0);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(9, c.A0, c.T1);
    // addiu $a0, $a0, 0x2
    c.A0 = (uint)(c.A0 + 0x2);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0x2),c.A0, (uint)(c.A0 - 0x2));
    // sllv $t1, $t1, $v1
    src = c.T1;
    c.T1 = c.T1 << ((int)c.V1 & 31);
    if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 9, (int)c.V1 & 31,c.T1, src);
    // or $v0, $v0, $t1
    src = c.V0;
    c.V0 = c.V0 | c.T1;
    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 9,c.V0, src, c.T1);
    }
    // or $t0, $t4, $t0
    src = c.T0;
    c.T0 = c.T4 | c.T0;
    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 12, 8,c.T0, c.T4, src);
    // sh $t0, 0x0($a1)
    b.WriteU16(c.A1 + 0x0, (ushort)c.T0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(8, c.A1, c.T0);
L2:
    // subu $at, $a1, $t6
    c.At = (uint)(c.A1 - c.T6);
    // This is the only check against T6, made right after each DC entry. AC entries are never
    // tested, so a call can write past T6 by the rest of one block. The entry at T6 itself is
    // still written before stopping.
    if (Pgxp.CpuTracking) PgxpCpu.Sub(1, 5, 14,c.At, c.A1, c.T6);
    // bgez $at
    if ((int)c.At >= 0)
    {
    // addiu $a1, $a1, 0x2
    c.A1 = (uint)(c.A1 + 0x2);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)0x2),c.A1, (uint)(c.A1 - 0x2));
    goto L6;
    }
    // addiu $a1, $a1, 0x2
    c.A1 = (uint)(c.A1 + 0x2);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)0x2),c.A1, (uint)(c.A1 - 0x2));
L3:
    while (true)
    {
    Interrupts.Poll(c, m);
    // srl $t0, $v0, 19
    c.T0 = c.V0 >> 19;
    // The top 13 bits index the first AC table at A2, which has 8-byte entries and spans 0x10000
    // bytes.
    if (Pgxp.CpuTracking) PgxpCpu.Srl(8, 2, 19,c.T0, c.V0);
    // sll $t0, $t0, 3
    src = c.T0;
    c.T0 = c.T0 << 3;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 8, 3,c.T0, src);
    // addu $t0, $t0, $a2
    c.T0 = (uint)(c.T0 + c.A2);
    if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 6,c.T0, (uint)(c.T0 - c.A2) ,c.A2);
    // lw $t1, 0x0($t0)
    c.T1 = b.ReadU32(c.T0 + 0x0);
    // A zero first word means the code is not in this table. The first 8 bits are dropped and the
    // second table is used.
    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.T0, c.T1);
    // bne $t1, $zero
    if (c.T1 != 0)
    {
    // andi $at, $t1, 0xFF
    c.At = c.T1 & 0xFF;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(1, 9, unchecked((ushort)0xFF),c.At, c.T1);
    }
    else
    {
    // andi $at, $t1, 0xFF
    c.At = c.T1 & 0xFF;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(1, 9, unchecked((ushort)0xFF),c.At, c.T1);
    // sll $v0, $v0, 8
    src = c.V0;
    c.V0 = c.V0 << 8;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8,c.V0, src);
    // addiu $v1, $v1, 0x8
    c.V1 = (uint)(c.V1 + 0x8);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)0x8),c.V1, (uint)(c.V1 - 0x8));
    // andi $at, $v1, 0x10
    c.At = c.V1 & 0x10;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(1, 3, unchecked((ushort)0x10),c.At, c.V1);
    // beq $at, $zero
    if (c.At == 0)
    {
    // andi $v1, $v1, 0xF
    src = c.V1;
    c.V1 = c.V1 & 0xF;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, unchecked((ushort)0xF),c.V1, src);
    }
    else
    {
    // andi $v1, $v1, 0xF
    src = c.V1;
    c.V1 = c.V1 & 0xF;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, unchecked((ushort)0xF),c.V1, src);
    // lhu $t0, 0x0($a0)
    c.T0 = b.ReadU16(c.A0 + 0x0);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.A0, c.T0);
    // addiu $a0, $a0, 0x2
    c.A0 = (uint)(c.A0 + 0x2);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0x2),c.A0, (uint)(c.A0 - 0x2));
    // sllv $t0, $t0, $v1
    src = c.T0;
    c.T0 = c.T0 << ((int)c.V1 & 31);
    if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 8, (int)c.V1 & 31,c.T0, src);
    // or $v0, $v0, $t0
    src = c.V0;
    c.V0 = c.V0 | c.T0;
    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 8,c.V0, src, c.T0);
    }
    // srl $t0, $v0, 23
    c.T0 = c.V0 >> 23;
    // The next 9 bits index the table at A3, which has 4-byte entries and spans 0x800 bytes. Its
    // entries give only one output, so T3 is 0.
    if (Pgxp.CpuTracking) PgxpCpu.Srl(8, 2, 23,c.T0, c.V0);
    // sll $t0, $t0, 2
    src = c.T0;
    c.T0 = c.T0 << 2;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 8, 2,c.T0, src);
    // addu $t0, $t0, $a3
    c.T0 = (uint)(c.T0 + c.A3);
    if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 7,c.T0, (uint)(c.T0 - c.A3) ,c.A3);
    // lw $t1, 0x0($t0)
    c.T1 = b.ReadU32(c.T0 + 0x0);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.T0, c.T1);
    // and $t3, $zero, $zero
    c.T3 = 0 & 0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(11, 0,c.T3);
    // andi $at, $t1, 0xFF
    c.At = c.T1 & 0xFF;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(1, 9, unchecked((ushort)0xFF),c.At, c.T1);
    goto L4;
    }
    // lw $t3, 0x4($t0)
    c.T3 = b.ReadU32(c.T0 + 0x4);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.T0 + 0x4, c.T3);
    L4:
    // sllv $v0, $v0, $at
    src = c.V0;
    // The low byte of the entry word is the code length in bits.
    c.V0 = c.V0 << ((int)c.At & 31);
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (int)c.At & 31,c.V0, src);
    // addu $v1, $v1, $at
    c.V1 = (uint)(c.V1 + c.At);
    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 1,c.V1, (uint)(c.V1 - c.At) ,c.At);
    // andi $at, $v1, 0x10
    c.At = c.V1 & 0x10;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(1, 3, unchecked((ushort)0x10),c.At, c.V1);
    // beq $at, $zero
    if (c.At == 0)
    {
    // andi $v1, $v1, 0xF
    src = c.V1;
    c.V1 = c.V1 & 0xF;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, unchecked((ushort)0xF),c.V1, src);
    }
    else
    {
    // andi $v1, $v1, 0xF
    src = c.V1;
    c.V1 = c.V1 & 0xF;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, unchecked((ushort)0xF),c.V1, src);
    // lhu $t0, 0x0($a0)
    c.T0 = b.ReadU16(c.A0 + 0x0);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.A0, c.T0);
    // addiu $a0, $a0, 0x2
    c.A0 = (uint)(c.A0 + 0x2);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0x2),c.A0, (uint)(c.A0 - 0x2));
    // sllv $t0, $t0, $v1
    src = c.T0;
    c.T0 = c.T0 << ((int)c.V1 & 31);
    if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 8, (int)c.V1 & 31,c.T0, src);
    // or $v0, $v0, $t0
    src = c.V0;
    c.V0 = c.V0 | c.T0;
    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 8,c.V0, src, c.T0);
    }
    // srl $t1, $t1, 16
    src = c.T1;
    c.T1 = c.T1 >> 16;
    // The first output halfword is in the top half of the entry word.
    if (Pgxp.CpuTracking) PgxpCpu.Srl(9, 9, 16,c.T1, src);
    // xori $at, $t1, 0x7C1F
    c.At = c.T1 ^ 0x7C1F;
    // Two output values are special. 0x7C1F means a 16-bit literal follows in the stream and is
    // not written itself. 0xFE00 ends the block.
    if (Pgxp.CpuTracking) PgxpCpu.Ori(1, 9, unchecked((ushort)0x7C1F),c.At, c.T1);
    // bne $at, $zero
    if (c.At == 0)
    {
    // xori $at, $t1, 0xFE00
    c.At = c.T1 ^ 0xFE00;
    if (Pgxp.CpuTracking) PgxpCpu.Ori(1, 9, unchecked((ushort)0xFE00),c.At, c.T1);
    }
    else
    {
    // xori $at, $t1, 0xFE00
    c.At = c.T1 ^ 0xFE00;
    if (Pgxp.CpuTracking) PgxpCpu.Ori(1, 9, unchecked((ushort)0xFE00),c.At, c.T1);
    // beq $at, $zero
    if (c.At == 0)
    {
    // sh $t1, 0x0($a1)
    b.WriteU16(c.A1 + 0x0, (ushort)c.T1);
    // The end marker is written as an entry, then decoding goes on with the next block's DC.
    if (Pgxp.CpuTracking) PgxpCpu.Sh(9, c.A1, c.T1);
    goto L0;
    }
    // sh $t1, 0x0($a1)
    b.WriteU16(c.A1 + 0x0, (ushort)c.T1);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(9, c.A1, c.T1);
    // bne $t3, $zero
    if (c.T3 == 0)
    {
    // addiu $a1, $a1, 0x2
    c.A1 = (uint)(c.A1 + 0x2);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)0x2),c.A1, (uint)(c.A1 - 0x2));
    continue;
    }
    // addiu $a1, $a1, 0x2
    c.A1 = (uint)(c.A1 + 0x2);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)0x2),c.A1, (uint)(c.A1 - 0x2));
    // andi $t2, $t3, 0xFFFF
    c.T2 = c.T3 & 0xFFFF;
    // The second word holds up to two more outputs, low half first. A zero halfword ends the list
    // early, and each output gets the same marker checks.
    if (Pgxp.CpuTracking) PgxpCpu.Andi(10, 11, unchecked((ushort)0xFFFF),c.T2, c.T3);
    // xori $at, $t2, 0x7C1F
    c.At = c.T2 ^ 0x7C1F;
    if (Pgxp.CpuTracking) PgxpCpu.Ori(1, 10, unchecked((ushort)0x7C1F),c.At, c.T2);
    // bne $at, $zero
    if (c.At == 0)
    {
    // xori $at, $t2, 0xFE00
    c.At = c.T2 ^ 0xFE00;
    if (Pgxp.CpuTracking) PgxpCpu.Ori(1, 10, unchecked((ushort)0xFE00),c.At, c.T2);
    }
    else
    {
    // xori $at, $t2, 0xFE00
    c.At = c.T2 ^ 0xFE00;
    if (Pgxp.CpuTracking) PgxpCpu.Ori(1, 10, unchecked((ushort)0xFE00),c.At, c.T2);
    // beq $at, $zero
    if (c.At == 0)
    {
    // sh $t2, 0x0($a1)
    b.WriteU16(c.A1 + 0x0, (ushort)c.T2);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(10, c.A1, c.T2);
    goto L0;
    }
    // sh $t2, 0x0($a1)
    b.WriteU16(c.A1 + 0x0, (ushort)c.T2);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(10, c.A1, c.T2);
    // srl $t2, $t3, 16
    c.T2 = c.T3 >> 16;
    if (Pgxp.CpuTracking) PgxpCpu.Srl(10, 11, 16,c.T2, c.T3);
    // bne $t2, $zero
    if (c.T2 == 0)
    {
    // addiu $a1, $a1, 0x2
    c.A1 = (uint)(c.A1 + 0x2);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)0x2),c.A1, (uint)(c.A1 - 0x2));
    continue;
    }
    // addiu $a1, $a1, 0x2
    c.A1 = (uint)(c.A1 + 0x2);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)0x2),c.A1, (uint)(c.A1 - 0x2));
    // xori $at, $t2, 0x7C1F
    c.At = c.T2 ^ 0x7C1F;
    if (Pgxp.CpuTracking) PgxpCpu.Ori(1, 10, unchecked((ushort)0x7C1F),c.At, c.T2);
    // bne $at, $zero
    if (c.At == 0)
    {
    // xori $at, $t2, 0xFE00
    c.At = c.T2 ^ 0xFE00;
    if (Pgxp.CpuTracking) PgxpCpu.Ori(1, 10, unchecked((ushort)0xFE00),c.At, c.T2);
    }
    else
    {
    // xori $at, $t2, 0xFE00
    c.At = c.T2 ^ 0xFE00;
    if (Pgxp.CpuTracking) PgxpCpu.Ori(1, 10, unchecked((ushort)0xFE00),c.At, c.T2);
    // beq $at, $zero
    if (c.At == 0)
    {
    // sh $t2, 0x0($a1)
    b.WriteU16(c.A1 + 0x0, (ushort)c.T2);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(10, c.A1, c.T2);
    goto L0;
    }
    // sh $t2, 0x0($a1)
    b.WriteU16(c.A1 + 0x0, (ushort)c.T2);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(10, c.A1, c.T2);
    // addiu $a1, $a1, 0x2
    c.A1 = (uint)(c.A1 + 0x2);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)0x2),c.A1, (uint)(c.A1 - 0x2));
    continue;
    }
    }
    }
    // srl $t0, $v0, 16
    c.T0 = c.V0 >> 16;
    // The literal uses exactly 16 bits, so V1 is unchanged and a refill is always needed. The loop
    // then continues without a limit check.
    if (Pgxp.CpuTracking) PgxpCpu.Srl(8, 2, 16,c.T0, c.V0);
    // sh $t0, 0x0($a1)
    b.WriteU16(c.A1 + 0x0, (ushort)c.T0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(8, c.A1, c.T0);
    // addiu $a1, $a1, 0x2
    c.A1 = (uint)(c.A1 + 0x2);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)0x2),c.A1, (uint)(c.A1 - 0x2));
    // lhu $t0, 0x0($a0)
    c.T0 = b.ReadU16(c.A0 + 0x0);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.A0, c.T0);
    // addiu $a0, $a0, 0x2
    c.A0 = (uint)(c.A0 + 0x2);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0x2),c.A0, (uint)(c.A0 - 0x2));
    // sll $v0, $v0, 16
    src = c.V0;
    c.V0 = c.V0 << 16;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16,c.V0, src);
    // sllv $t0, $t0, $v1
    src = c.T0;
    c.T0 = c.T0 << ((int)c.V1 & 31);
    if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 8, (int)c.V1 & 31,c.T0, src);
    // or $v0, $v0, $t0
    src = c.V0;
    c.V0 = c.V0 | c.T0;
    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 8,c.V0, src, c.T0);
    }
L5:
    // lui $t0, 0x8013
    c.T0 = 0x80130000;
    // L5 fills from A1 up to the end address saved at 0x80137d00 with 0xFE00. If A1 has already
    // reached it, nothing is written.
    if (Pgxp.CpuTracking) PgxpCpu.Lui(8,0x80130000);
    // addiu $t0, $t0, 0x7d00
    c.T0 = (uint)(c.T0 + 0x7d00);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, unchecked((short)0x7d00),c.T0, (uint)(c.T0 - 0x7d00));
    // lw $t1, 0x0($t0)
    c.T1 = b.ReadU32(c.T0 + 0x0);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.T0, c.T1);
    // ori $t0, $zero, 0xFE00
    c.T0 = 0xFE00;
    if (Pgxp.CpuTracking) PgxpCpu.Ori(8, 0, unchecked((ushort)0xFE00),c.T0, 0);
    while (true)
    {
    Interrupts.Poll(c, m);
    // subu $at, $a1, $t1
    c.At = (uint)(c.A1 - c.T1);
    // This is a signed test on the difference, so it assumes the two addresses are less than 2 GB
    // apart.
    if (Pgxp.CpuTracking) PgxpCpu.Sub(1, 5, 9,c.At, c.A1, c.T1);
    // bgez $at
    if ((int)c.At >= 0)
    {
    break;
    }
    // sh $t0, 0x0($a1)
    b.WriteU16(c.A1 + 0x0, (ushort)c.T0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(8, c.A1, c.T0);
    // addiu $a1, $a1, 0x2
    c.A1 = (uint)(c.A1 + 0x2);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)0x2),c.A1, (uint)(c.A1 - 0x2));
    }
    // addu $v0, $zero, $zero
    c.V0 = 0;
    // The stream is finished and no state is saved, so the next call is expected to pass a new
    // stream in A0.
    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0,c.V0);
    return;
L6:
    // lui $t0, 0x8013
    c.T0 = 0x80130000;
    // L6 saves the nine words in the order the resume path reloads them. The saved A1 already
    // points past the DC entry just written.
    if (Pgxp.CpuTracking) PgxpCpu.Lui(8,0x80130000);
    // addiu $t0, $t0, 0x7cdc
    c.T0 = (uint)(c.T0 + 0x7cdc);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, unchecked((short)0x7cdc),c.T0, (uint)(c.T0 - 0x7cdc));
    // sw $a0, 0x0($t0)
    b.WriteU32(c.T0 + 0x0, c.A0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.T0, c.A0);
    // sw $a1, 0x4($t0)
    b.WriteU32(c.T0 + 0x4, c.A1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.T0 + 0x4, c.A1);
    // sw $v0, 0x8($t0)
    b.WriteU32(c.T0 + 0x8, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0 + 0x8, c.V0);
    // sw $v1, 0xC($t0)
    b.WriteU32(c.T0 + 0xC, c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T0 + 0xC, c.V1);
    // sw $t4, 0x10($t0)
    b.WriteU32(c.T0 + 0x10, c.T4);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.T0 + 0x10, c.T4);
    // sw $t5, 0x14($t0)
    b.WriteU32(c.T0 + 0x14, c.T5);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.T0 + 0x14, c.T5);
    // sw $t7, 0x18($t0)
    b.WriteU32(c.T0 + 0x18, c.T7);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(15, c.T0 + 0x18, c.T7);
    // sw $t8, 0x1C($t0)
    b.WriteU32(c.T0 + 0x1C, c.T8);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.T0 + 0x1C, c.T8);
    // sw $t9, 0x20($t0)
    b.WriteU32(c.T0 + 0x20, c.T9);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.T0 + 0x20, c.T9);
    // addiu $v0, $zero, 0x1
    c.V0 = 1;
    // A return of 1 means work remains; the next call passes A0 == 0.
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, 1);
    }
}
