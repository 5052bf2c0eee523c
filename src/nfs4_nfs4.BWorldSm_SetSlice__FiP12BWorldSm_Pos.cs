using System;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

/// <summary>
/// Contains recompiled functions and data for rel 'nfs4'.
/// </summary>
public static partial class nfs4_nfs4
{
    /// <summary>
    /// Non-static method hook slot for 'BWorldSm_SetSlice__FiP12BWorldSm_Pos'.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(609)]
    public static void BWorldSm_SetSlice__FiP12BWorldSm_Pos(CpuContext c, IMemory m)
    {
        // A registered hook replaces this routine outright and the recompiled body is not run, so
        // a hook that still wants the original behaviour must call the _Orig method itself.
        Action<CpuContext, IMemory>? __hook = __HookSlots[609];
        if (__hook != null) { __hook(c, m); return; }
        BWorldSm_SetSlice__FiP12BWorldSm_Pos_Orig(c, m);
    }

    /// <summary>
    /// Recompiled function for 'BWorldSm_SetSlice__FiP12BWorldSm_Pos'.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void BWorldSm_SetSlice__FiP12BWorldSm_Pos_Orig(CpuContext c, IMemory m)
    {
        // A0 is the slice index and A1 points at the position record. The cast throws if the
        // memory passed in is not a PSMemory. When tracking is on, every load, store and
        // arithmetic step is mirrored to PgxpCpu with the same register numbers and values, so its
        // shadow state stays in step. Byte loads and stores only invalidate it.
        PSMemory __mem = (PSMemory)m;
        // pc=8B9D4; addiu $sp, $sp, -0x10
        // pc=8B9D8; sw $ra, 0xC ($sp)
        // pc=8B9DC; sw $fp, 0x8 ($sp)
        // pc=8B9E0; or $fp, $sp, $0 (0)
        // pc=8B9E4; sh $a0, 0 ($a1)
        __mem.WriteU16(c.A1, (ushort)c.A0);
        // pc=8B9E4; PGXP store tracking
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.A1, c.A0); }
        // pc=8B9E8; lh $v0, 0 ($a1)
        c.V0 = (uint)(short)__mem.ReadU16(c.A1);
        // pc=8B9E8; PGXP load tracking
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A1, c.V0); }
        // pc=8B9EC; nop (0)
        // pc=8B9F0; sb $0, 0x58 ($a1)
        __mem.WriteU8(c.A1 + 88u, (byte)0);
        // pc=8B9F0; PGXP store tracking
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A1 + 88u, 0u); }
        // pc=8B9F4; sb $0, 0x59 ($a1)
        __mem.WriteU8(c.A1 + 89u, (byte)0);
        // pc=8B9F4; PGXP store tracking
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A1 + 89u, 0u); }
        // pc=8B9F8; sb $0, 0x5A ($a1)
        __mem.WriteU8(c.A1 + 90u, (byte)0);
        // pc=8B9F8; PGXP store tracking
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A1 + 90u, 0u); }
        // pc=8B9FC; lw $v1, 0x278 ($gp)
        c.V1 = __mem.ReadU32(c.GP + 632u);
        // pc=8B9FC; PGXP load tracking
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.GP + 632u, c.V1); }
        // pc=8BA00; sw $0, 0x80 ($a1)
        __mem.WriteU32(c.A1 + 128u, 0u);
        // pc=8BA00; PGXP store tracking
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A1 + 128u, 0u); }
        // pc=8BA04; sw $0, 0x78 ($a1)
        __mem.WriteU32(c.A1 + 120u, 0u);
        // pc=8BA04; PGXP store tracking
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A1 + 120u, 0u); }
        // pc=8BA08; sh $0, 4 ($a1)
        __mem.WriteU16(c.A1 + 4u, (ushort)0);
        // pc=8BA08; PGXP store tracking
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.A1 + 4u, 0u); }
        // pc=8BA0C; sll $v0, $v0, 5
        { uint __orig = c.V0; c.V0 = c.V0 << 5;
          // The index being shifted was read back from the halfword just stored, so only its low
          // 16 bits count, sign-extended. 0x10003 selects slice 3, and 0xFFFF becomes -1, landing
          // 32 bytes before the table. Each slice record is 32 bytes, so slice 3 starts at offset
          // 96.
          if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, __orig); } }
        // pc=8BA10; addu $v0, $v0, $v1
        { uint __a = c.V0, __b = c.V1; c.V0 = __a + __b;
          // V0 now addresses the slice record in the table whose base was read from gp+0x278. Its
          // byte at +0x1C is stored into pos+0x75 below. GetStmQuadPts reads that byte back to
          // pick its 112-byte entry, so both must agree on that offset.
          if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, __a, __b); } }
        // pc=8BA14; lbu $v1, 0x1C ($v0)
        c.V1 = __mem.ReadU8(c.V0 + 28u);
        // pc=8BA14; PGXP load tracking
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
        // load constant -2 into $v0
        c.V0 = 4294967294u;
        // PGXP constant tracking
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // sb $v0, 0x76 ($a1)
        __mem.WriteU8(c.A1 + 118u, (byte)c.V0);
        // PGXP store tracking
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A1 + 118u, c.V0); }
        // load constant 1 into $v0
        c.V0 = 1u;
        // PGXP constant tracking
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // sb $v0, 0x77 ($a1)
        __mem.WriteU8(c.A1 + 119u, (byte)c.V0);
        // PGXP store tracking
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A1 + 119u, c.V0); }
        // load constant -1 into $v0
        c.V0 = uint.MaxValue;
        // PGXP constant tracking
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // pc=8BA38; sb $0, 0x5B ($a1)
        __mem.WriteU8(c.A1 + 91u, (byte)0);
        // pc=8BA38; PGXP store tracking
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A1 + 91u, 0u); }
        // pc=8BA3C; sb $v0, 0x74 ($a1)
        __mem.WriteU8(c.A1 + 116u, (byte)c.V0);
        // pc=8BA3C; PGXP store tracking
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A1 + 116u, c.V0); }
        // pc=8BA40; sb $v1, 0x75 ($a1)
        __mem.WriteU8(c.A1 + 117u, (byte)c.V1);
        // pc=8BA40; PGXP store tracking
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A1 + 117u, c.V1); }
        // pc=8BA44; or $sp, $fp, $0 (0)
        // pc=8BA48; lw $ra, 0xC ($sp)
        // pc=8BA4C; lw $fp, 0x8 ($sp)
        // pc=8BA50; jr $ra
        // pc=8BA54; addiu $sp, $sp, 0x10
        // identified as leaf return, skipping delay slot
        return;
    }

    /// <summary>
    /// Non-static method hook slot for 'GetStmQuadPts__FP12BWorldSm_PosP8coorddef'.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(610)]
    public static void GetStmQuadPts__FP12BWorldSm_PosP8coorddef(CpuContext c, IMemory m)
    {
        // The index here must match the HookSlot attribute, or the wrong hook runs.
        Action<CpuContext, IMemory>? __hook = __HookSlots[610];
        if (__hook != null) { __hook(c, m); return; }
        GetStmQuadPts__FP12BWorldSm_PosP8coorddef_Orig(c, m);
    }

    /// <summary>
    /// Recompiled function for 'GetStmQuadPts__FP12BWorldSm_PosP8coorddef'.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void GetStmQuadPts__FP12BWorldSm_PosP8coorddef_Orig(CpuContext c, IMemory m)
    {
        // A0 is the position record and A1 points at three origin words x, y, z. Four xyz points
        // of 12 bytes each are written to pos+8 through pos+0x37. Each coordinate is origin plus a
        // signed halfword times 1024. The origin is read before A1 is reused as the output
        // pointer, so those loads cannot move later.
        PSMemory __mem = (PSMemory)m;
        // pc=8BA58; lw $t3, 0 ($a1)
        c.T3 = __mem.ReadU32(c.A1);
        // pc=8BA58; PGXP load tracking
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, c.A1, c.T3); }
        // pc=8BA5C; lw $t2, 4 ($a1)
        c.T2 = __mem.ReadU32(c.A1 + 4u);
        // pc=8BA5C; PGXP load tracking
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.A1 + 4u, c.T2); }
        // pc=8BA60; lw $t1, 8 ($a1)
        c.T1 = __mem.ReadU32(c.A1 + 8u);
        // pc=8BA60; PGXP load tracking
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.A1 + 8u, c.T1); }
        // pc=8BA64; nop (0)
        // pc=8BA68; addiu $a1, $a0, 8
        { uint __orig = c.A0; c.A1 = c.A0 + 8u;
          // From here A1 is pos+8. The first point's x is later written through A0+8, which is the
          // same address.
          if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 4, (short)8, c.A1, __orig); } }
        // pc=8BA6C; lw $v0, 0x7C ($a0)
        c.V0 = __mem.ReadU32(c.A0 + 124u);
        // pc=8BA6C; PGXP load tracking
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 124u, c.V0); }
        // pc=8BA70; lbu $v1, 0x75 ($a0)
        c.V1 = __mem.ReadU8(c.A0 + 117u);
        // pc=8BA70; PGXP load tracking
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
        // pc=8BA74; lh $t4, 2 ($a0)
        c.T4 = (uint)(short)__mem.ReadU16(c.A0 + 2u);
        // pc=8BA74; PGXP load tracking
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(12, c.A0 + 2u, c.T4); }
        // pc=8BA78; lbu $a2, 0 ($v0)
        c.A2 = __mem.ReadU8(c.V0);
        // pc=8BA78; PGXP load tracking
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(6); }
        // pc=8BA7C; lbu $a3, 1 ($v0)
        c.A3 = __mem.ReadU8(c.V0 + 1u);
        // pc=8BA7C; PGXP load tracking
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
        // pc=8BA80; sll $v0, $v1, 3
        { uint __orig = c.V1; c.V0 = c.V1 << 3;
          if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 3, c.V0, __orig); } }
        // pc=8BA84; subu $v0, $v0, $v1
        { uint __a = c.V0, __b = c.V1; c.V0 = __a - __b;
          // V1*8 - V1 gives V1*7. The shift by 4 that follows makes it V1*112. An index of 3 gives
          // 336.
          if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, __a, __b); } }
        // pc=8BA88; lui $v1, (0x80140000 >> 16)
        c.V1 = 32788u << 16;
        // pc=8BA88; PGXP load tracking
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        // pc=8BA8C; lw $v1, -0x1864 ($v1)
        c.V1 = __mem.ReadU32(c.V1 - 6244u);
        // pc=8BA8C; PGXP load tracking
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 6244u, c.V1); }
        // pc=8BA90; sll $v0, $v0, 4
        { uint __orig = c.V0; c.V0 = c.V0 << 4;
          if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, __orig); } }
        // pc=8BA94; addu $v0, $v0, $v1
        { uint __a = c.V0, __b = c.V1; c.V0 = __a + __b;
          // V0 is the 112-byte entry: the base word read from 0x8013E79C plus index*112. Its word
          // at +0x6C locates the vertex block.
          if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, __a, __b); } }
        // pc=8BA98; addu $a2, $a2, $t4
        { uint __a = c.A2, __b = c.T4; c.A2 = __a + __b;
          // The row at pos+2 is a signed halfword, so a negative row steps back through the block.
          if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 6, 12, c.A2, __a, __b); } }
        // pc=8BA9C; sll $a2, $a2, 3
        { uint __orig = c.A2; c.A2 = c.A2 << 3;
          // Vertex entries are 8 bytes. A column byte of 5 with row 2 gives (5+2)*8 = 56.
          if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 6, 3, c.A2, __orig); } }
        // pc=8BAA0; lw $t0, 0x6C ($v0)
        c.T0 = __mem.ReadU32(c.V0 + 108u);
        // pc=8BAA0; PGXP load tracking
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.V0 + 108u, c.T0); }
        // pc=8BAA4; addu $a3, $a3, $t4
        { uint __a = c.A3, __b = c.T4; c.A3 = __a + __b;
          if (Pgxp.CpuTracking) { PgxpCpu.Add(7, 7, 12, c.A3, __a, __b); } }
        // pc=8BAA8; addiu $t0, $t0, 4
        { uint __orig = c.T0; c.T0 = c.T0 + 4u;
          if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 8, (short)4, c.T0, __orig); } }
        // pc=8BAAC; addu $a2, $a2, $t0
        { uint __a = c.A2, __b = c.T0; c.A2 = __a + __b;
          // A2 is the block word plus 4 plus the entry offset. With the numbers above that is
          // block+60, and its next entry is block+68. A3 is built the same way from the second
          // column byte.
          if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 6, 8, c.A2, __a, __b); } }
        // pc=8BAB0; lh $v0, 8 ($a2)
        c.V0 = (uint)(short)__mem.ReadU16(c.A2 + 8u);
        // pc=8BAB0; PGXP load tracking
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A2 + 8u, c.V0); }
        // pc=8BAB4; addiu $v1, $a2, 8
        { uint __orig = c.A2; c.V1 = c.A2 + 8u;
          if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 6, (short)8, c.V1, __orig); } }
        // pc=8BAB8; sll $v0, $v0, 0xA
        { uint __orig = c.V0; c.V0 = c.V0 << 10;
          // The shift by 10 scales by 1024 on the sign-extended value, so -3 becomes -3072. The
          // add wraps in two's complement just as on the original CPU.
          if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 10, c.V0, __orig); } }
        // pc=8BABC; addu $t6, $t3, $v0
        { uint __a = c.T3, __b = c.V0; c.T6 = __a + __b;
          // The point stored at pos+20..28 comes from the entry after A2's (A2+8).
          if (Pgxp.CpuTracking) { PgxpCpu.Add(14, 11, 2, c.T6, __a, __b); } }
        // pc=8BAC0; lh $v0, 2 ($v1)
        c.V0 = (uint)(short)__mem.ReadU16(c.V1 + 2u);
        // pc=8BAC0; PGXP load tracking
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V1 + 2u, c.V0); }
        // pc=8BAC4; sll $a3, $a3, 3
        { uint __orig = c.A3; c.A3 = c.A3 << 3;
          if (Pgxp.CpuTracking) { PgxpCpu.Sll(7, 7, 3, c.A3, __orig); } }
        // pc=8BAC8; sll $v0, $v0, 0xA
        { uint __orig = c.V0; c.V0 = c.V0 << 10;
          if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 10, c.V0, __orig); } }
        // pc=8BACC; addu $t5, $t2, $v0
        { uint __a = c.T2, __b = c.V0; c.T5 = __a + __b;
          if (Pgxp.CpuTracking) { PgxpCpu.Add(13, 10, 2, c.T5, __a, __b); } }
        // pc=8BAD0; lh $v0, 4 ($v1)
        c.V0 = (uint)(short)__mem.ReadU16(c.V1 + 4u);
        // pc=8BAD0; PGXP load tracking
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V1 + 4u, c.V0); }
        // pc=8BAD4; addu $a3, $a3, $t0
        { uint __a = c.A3, __b = c.T0; c.A3 = __a + __b;
          if (Pgxp.CpuTracking) { PgxpCpu.Add(7, 7, 8, c.A3, __a, __b); } }
        // pc=8BAD8; sw $t6, 0xC ($a1)
        __mem.WriteU32(c.A1 + 12u, c.T6);
        // pc=8BAD8; PGXP store tracking
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(14, c.A1 + 12u, c.T6); }
        // pc=8BADC; sw $t5, 0x10 ($a1)
        __mem.WriteU32(c.A1 + 16u, c.T5);
        // pc=8BADC; PGXP store tracking
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(13, c.A1 + 16u, c.T5); }
        // pc=8BAE0; sll $v0, $v0, 0xA
        { uint __orig = c.V0; c.V0 = c.V0 << 10;
          if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 10, c.V0, __orig); } }
        // pc=8BAE4; addu $v0, $t1, $v0
        { uint __a = c.T1, __b = c.V0; c.V0 = __a + __b;
          if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 9, 2, c.V0, __a, __b); } }
        // pc=8BAE8; sw $v0, 0x14 ($a1)
        __mem.WriteU32(c.A1 + 20u, c.V0);
        // pc=8BAE8; PGXP store tracking
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1 + 20u, c.V0); }
        // pc=8BAEC; lh $v0, 0 ($a2)
        c.V0 = (uint)(short)__mem.ReadU16(c.A2);
        // pc=8BAEC; PGXP load tracking
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A2, c.V0); }
        // pc=8BAF0; lh $v1, 2 ($a2)
        c.V1 = (uint)(short)__mem.ReadU16(c.A2 + 2u);
        // pc=8BAF0; PGXP load tracking
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.A2 + 2u, c.V1); }
        // pc=8BAF4; sll $v0, $v0, 0xA
        { uint __orig = c.V0; c.V0 = c.V0 << 10;
          if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 10, c.V0, __orig); } }
        // pc=8BAF8; addu $t6, $t3, $v0
        { uint __a = c.T3, __b = c.V0; c.T6 = __a + __b;
          // The point stored at pos+32..40 comes from A2's own entry.
          if (Pgxp.CpuTracking) { PgxpCpu.Add(14, 11, 2, c.T6, __a, __b); } }
        // pc=8BAFC; sll $v1, $v1, 0xA
        { uint __orig = c.V1; c.V1 = c.V1 << 10;
          if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 10, c.V1, __orig); } }
        // pc=8BB00; lh $v0, 4 ($a2)
        c.V0 = (uint)(short)__mem.ReadU16(c.A2 + 4u);
        // pc=8BB00; PGXP load tracking
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A2 + 4u, c.V0); }
        // pc=8BB04; addu $t5, $t2, $v1
        { uint __a = c.T2, __b = c.V1; c.T5 = __a + __b;
          if (Pgxp.CpuTracking) { PgxpCpu.Add(13, 10, 3, c.T5, __a, __b); } }
        // pc=8BB08; sw $t6, 0x18 ($a1)
        __mem.WriteU32(c.A1 + 24u, c.T6);
        // pc=8BB08; PGXP store tracking
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(14, c.A1 + 24u, c.T6); }
        // pc=8BB0C; sw $t5, 0x1C ($a1)
        __mem.WriteU32(c.A1 + 28u, c.T5);
        // pc=8BB0C; PGXP store tracking
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(13, c.A1 + 28u, c.T5); }
        // pc=8BB10; sll $v0, $v0, 0xA
        { uint __orig = c.V0; c.V0 = c.V0 << 10;
          if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 10, c.V0, __orig); } }
        // pc=8BB14; addu $v0, $t1, $v0
        { uint __a = c.T1, __b = c.V0; c.V0 = __a + __b;
          if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 9, 2, c.V0, __a, __b); } }
        // pc=8BB18; sw $v0, 0x20 ($a1)
        __mem.WriteU32(c.A1 + 32u, c.V0);
        // pc=8BB18; PGXP store tracking
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1 + 32u, c.V0); }
        // pc=8BB1C; lh $v0, 0 ($a3)
        c.V0 = (uint)(short)__mem.ReadU16(c.A3);
        // pc=8BB1C; PGXP load tracking
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A3, c.V0); }
        // pc=8BB20; lh $v1, 2 ($a3)
        c.V1 = (uint)(short)__mem.ReadU16(c.A3 + 2u);
        // pc=8BB20; PGXP load tracking
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.A3 + 2u, c.V1); }
        // pc=8BB24; sll $v0, $v0, 0xA
        { uint __orig = c.V0; c.V0 = c.V0 << 10;
          if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 10, c.V0, __orig); } }
        // pc=8BB28; addu $t6, $t3, $v0
        { uint __a = c.T3, __b = c.V0; c.T6 = __a + __b;
          // The point stored at pos+44..52 comes from A3's own entry.
          if (Pgxp.CpuTracking) { PgxpCpu.Add(14, 11, 2, c.T6, __a, __b); } }
        // pc=8BB2C; sll $v1, $v1, 0xA
        { uint __orig = c.V1; c.V1 = c.V1 << 10;
          if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 10, c.V1, __orig); } }
        // pc=8BB30; lh $v0, 4 ($a3)
        c.V0 = (uint)(short)__mem.ReadU16(c.A3 + 4u);
        // pc=8BB30; PGXP load tracking
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A3 + 4u, c.V0); }
        // pc=8BB34; addu $t5, $t2, $v1
        { uint __a = c.T2, __b = c.V1; c.T5 = __a + __b;
          if (Pgxp.CpuTracking) { PgxpCpu.Add(13, 10, 3, c.T5, __a, __b); } }
        // pc=8BB38; sw $t6, 0x24 ($a1)
        __mem.WriteU32(c.A1 + 36u, c.T6);
        // pc=8BB38; PGXP store tracking
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(14, c.A1 + 36u, c.T6); }
        // pc=8BB3C; sw $t5, 0x28 ($a1)
        __mem.WriteU32(c.A1 + 40u, c.T5);
        // pc=8BB3C; PGXP store tracking
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(13, c.A1 + 40u, c.T5); }
        // pc=8BB40; sll $v0, $v0, 0xA
        { uint __orig = c.V0; c.V0 = c.V0 << 10;
          if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 10, c.V0, __orig); } }
        // pc=8BB44; addu $v0, $t1, $v0
        { uint __a = c.T1, __b = c.V0; c.V0 = __a + __b;
          if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 9, 2, c.V0, __a, __b); } }
        // pc=8BB48; sw $v0, 0x2C ($a1)
        __mem.WriteU32(c.A1 + 44u, c.V0);
        // pc=8BB48; PGXP store tracking
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1 + 44u, c.V0); }
        // pc=8BB4C; lh $v0, 8 ($a3)
        c.V0 = (uint)(short)__mem.ReadU16(c.A3 + 8u);
        // pc=8BB4C; PGXP load tracking
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A3 + 8u, c.V0); }
        // pc=8BB50; nop (0)
        // pc=8BB54; addiu $a3, $a3, 8
        { uint __orig = c.A3; c.A3 = c.A3 + 8u;
          // A3 moves to the next entry. Its x at +8 was read before this add, and y and z are read
          // after it, so all three come from the same entry. This point fills the first slot,
          // pos+8..16, giving the order A3+8, A2+8, A2, A3 around the quad.
          if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, (short)8, c.A3, __orig); } }
        // pc=8BB58; lh $v1, 2 ($a3)
        c.V1 = (uint)(short)__mem.ReadU16(c.A3 + 2u);
        // pc=8BB58; PGXP load tracking
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.A3 + 2u, c.V1); }
        // pc=8BB5C; sll $v0, $v0, 0xA
        { uint __orig = c.V0; c.V0 = c.V0 << 10;
          if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 10, c.V0, __orig); } }
        // pc=8BB60; addu $t6, $t3, $v0
        { uint __a = c.T3, __b = c.V0; c.T6 = __a + __b;
          if (Pgxp.CpuTracking) { PgxpCpu.Add(14, 11, 2, c.T6, __a, __b); } }
        // pc=8BB64; sll $v1, $v1, 0xA
        { uint __orig = c.V1; c.V1 = c.V1 << 10;
          if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 10, c.V1, __orig); } }
        // pc=8BB68; lh $v0, 4 ($a3)
        c.V0 = (uint)(short)__mem.ReadU16(c.A3 + 4u);
        // pc=8BB68; PGXP load tracking
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A3 + 4u, c.V0); }
        // pc=8BB6C; addu $t5, $t2, $v1
        { uint __a = c.T2, __b = c.V1; c.T5 = __a + __b;
          if (Pgxp.CpuTracking) { PgxpCpu.Add(13, 10, 3, c.T5, __a, __b); } }
        // pc=8BB70; sw $t6, 0x8 ($a0)
        __mem.WriteU32(c.A0 + 8u, c.T6);
        // pc=8BB70; PGXP store tracking
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(14, c.A0 + 8u, c.T6); }
        // pc=8BB74; sw $t5, 4 ($a1)
        __mem.WriteU32(c.A1 + 4u, c.T5);
        // pc=8BB74; PGXP store tracking
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(13, c.A1 + 4u, c.T5); }
        // pc=8BB78; sll $v0, $v0, 0xA
        { uint __orig = c.V0; c.V0 = c.V0 << 10;
          if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 10, c.V0, __orig); } }
        // pc=8BB7C; addu $v0, $t1, $v0
        { uint __a = c.T1, __b = c.V0; c.V0 = __a + __b;
          if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 9, 2, c.V0, __a, __b); } }
        // pc=8BB80; sw $v0, 8 ($a1)
        __mem.WriteU32(c.A1 + 8u, c.V0);
        // pc=8BB80; PGXP store tracking
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1 + 8u, c.V0); }
        // pc=8BB84; jr $ra
        // pc=8BB88; nop (0)
        // identified as leaf return, skipping delay slot
        return;
    }

    /// <summary>
    /// Non-static method hook slot for 'SetStrip__FP12BWorldSm_Pos'.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(611)]
    public static void SetStrip__FP12BWorldSm_Pos(CpuContext c, IMemory m)
    {
        // When a hook is registered, the original SetStrip body is not run.
        Action<CpuContext, IMemory>? __hook = __HookSlots[611];
        if (__hook != null) { __hook(c, m); return; }
        SetStrip__FP12BWorldSm_Pos_Orig(c, m);
    }

}
