using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
namespace Recompiled {
    public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1384)]
    public static void Night_NightCopCalc__FP6VECTORPs(CpuContext c, IMemory m) {
        // Slot 1384 holds an optional replacement. When one is installed it runs instead of the
        // body below, and _Orig is not called here.
        var __hook = __HookSlots[1384];
        if (__hook != null) { __hook(c, m); return; }
        Night_NightCopCalc__FP6VECTORPs_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Night_NightCopCalc__FP6VECTORPs_Orig(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if m is any IMemory other than PSMemory.
        PSMemory ram = (PSMemory)m;
        uint rs;
        // lw $v1, 8($a0)
        c.V1 = (uint)(ram.ReadU32((uint)(c.A0 + 8u)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.A0 + 8u), c.V1);
        // addiu $v0, $v1, 0x7FF
        c.V0 = (uint)(c.V1 + 2047u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(2047u), c.V0, c.V1);
        // sltiu $v0, $v0, 0xFFF
        rs = c.V0;
        c.V0 = (uint)((uint)c.V0 < (uint)(4095u) ? 1u : 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)(4095u), c.V0, rs);
        // move $a3, $a1
        c.A3 = (uint)(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 5, c.A3);
        // A3 already holds the output pointer here. On this early exit the output is left
        // unwritten.
        if (c.V0 == 0) return;
        // lw $a2, 0($a0)
        c.A2 = (uint)(ram.ReadU32((uint)(c.A0)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (uint)(c.A0), c.A2);
        // addiu $v0, $a2, 0x3FF
        c.V0 = (uint)(c.A2 + 1023u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, (short)(1023u), c.V0, c.A2);
        // sltiu $v0, $v0, 0x7FF
        rs = c.V0;
        c.V0 = (uint)((uint)c.V0 < (uint)(2047u) ? 1u : 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)(2047u), c.V0, rs);
        if (c.V0 == 0) return;
        // move $a1, $zero
        c.A1 = (uint)(0u);
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        // A1 records the sign so that a negative word picks the second of the two adjacent
        // pointers. The magnitude is then used as the row.
        if ((int)c.V1 < 0) {
            // negu $v1, $v1
            rs = c.V1;
            c.V1 = (uint)((uint)(0u - (uint)(rs)));
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, 0u, rs);
            // li $a1, 1
            c.A1 = (uint)(1u);
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        }
        // sra $v1, $v1, 5
        rs = c.V1;
        // The range check bounds the magnitude to 0..2047, so the row is 0..63.
        c.V1 = (uint)(((int)c.V1) >> 5);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 5, c.V1, rs);
        // addiu $a2, $a2, 0x400
        rs = c.A2;
        // The +1024 shifts -1023..1023 to 1..2047, so the column is 0..63. Together they index a
        // 64x64 byte grid. For example, a word of -100 gives row 3, and 500 gives column
        // 1524>>5=47, so the index is 3*64+47=239.
        c.A2 = (uint)(c.A2 + 1024u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)(1024u), c.A2, rs);
        // sra $a2, $a2, 5
        rs = c.A2;
        c.A2 = (uint)(((int)c.A2) >> 5);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 5, c.A2, rs);
        // sll $a0, $a1, 2
        c.A0 = (uint)(c.A1 << 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 5, 2, c.A0, c.A1);
        // sll $v0, $v1, 6
        c.V0 = (uint)(c.V1 << 6);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 6, c.V0, c.V1);
        // lui $v1, 0x8014
        c.V1 = (uint)((uint)0x8014u << 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // lw $v1, -0x12E0($v1)
        c.V1 = (uint)(ram.ReadU32((uint)((uint)c.V1 - 4832u)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)((uint)c.V1 - 4832u), c.V1);
        // addu $v0, $v0, $a2
        rs = c.V0;
        c.V0 = (uint)(c.V0 + c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, rs, c.A2);
        // addu $v1, $v1, $v0
        rs = c.V1;
        c.V1 = (uint)(c.V1 + c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, rs, c.V0);
        // lui $v0, 0x8014
        c.V0 = (uint)((uint)0x8014u << 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // addiu $v0, $v0, -0x12D4
        rs = c.V0;
        c.V0 = (uint)(c.V0 - 4820u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-4820), c.V0, rs);
        // addu $a0, $a0, $v0
        rs = c.A0;
        c.A0 = (uint)(c.A0 + c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, rs, c.V0);
        // lbu $a1, 0($v1)
        c.A1 = (uint)(ram.ReadU8((uint)c.V1));
        // The byte load result is not tracked, so tracking for A1 is dropped.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        // lh $v0, 0($a3)
        c.V0 = (uint)((uint)(short)ram.ReadU16((uint)(c.A3)));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A3, c.V0);
        // lw $v1, 0($a0)
        c.V1 = (uint)(ram.ReadU32((uint)(c.A0)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.A0), c.V1);
        // sra $a1, $a1, 1
        rs = c.A1;
        c.A1 = (uint)(((int)c.A1) >> 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 1, c.A1, rs);
        // sll $v0, $v0, 3
        rs = c.V0;
        c.V0 = (uint)(c.V0 << 3);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, rs);
        // addu $v0, $v0, $v1
        rs = c.V0;
        c.V0 = (uint)(c.V0 + c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, rs, c.V1);
        // addu $v0, $v0, $a1
        rs = c.V0;
        c.V0 = (uint)(c.V0 + c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, rs, c.A1);
        // lbu $v0, 0($v0)
        c.V0 = (uint)(ram.ReadU8((uint)c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // sh $v0, 0($a3)
        ram.WriteU16((uint)(c.A3), (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.A3), c.V0);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1385)]
    public static void Night_NightCalc__FP6VECTORPsP25Draw_tGiveDorrivoMoreCache(CpuContext c, IMemory m) {
        var __hook = __HookSlots[1385];
        if (__hook != null) { __hook(c, m); return; }
        Night_NightCalc__FP6VECTORPsP25Draw_tGiveDorrivoMoreCache_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Night_NightCalc__FP6VECTORPsP25Draw_tGiveDorrivoMoreCache_Orig(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        uint rs, rt;
        // li $t2, 1
        c.T2 = (uint)(1u);
        if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
        // lbu $v0, 0x10B($a2)
        c.V0 = (uint)(ram.ReadU8((uint)(c.A2 + 267u)));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // lw $a3, 8($a0)
        c.A3 = (uint)(ram.ReadU32((uint)(c.A0 + 8u)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, (uint)(c.A0 + 8u), c.A3);
        // lh $t0, 0x108($a2)
        c.T0 = (uint)((uint)(short)ram.ReadU16((uint)(c.A2 + 264u)));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.A2 + 264u, c.T0);
        // lbu $v1, 0x10C($a2)
        c.V1 = (uint)(ram.ReadU8((uint)(c.A2 + 268u)));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        // addiu $v0, $v0, 6
        rs = c.V0;
        c.V0 = (uint)(c.V0 + 6u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(6u), c.V0, rs);
        // sllv $v0, $t2, $v0
        rs = c.V0;
        // Only the low five bits of the shift count are used, as with the MIPS sllv.
        c.V0 = (uint)(c.T2 << (int)((uint)rs & 31));
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 10, (int)((uint)rs & 31), c.V0, c.T2);
        // addu $t1, $t0, $v0
        c.T1 = (uint)(c.T0 + c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(9, 8, 2, c.T1, c.T0, c.V0);
        // When byte 0x10C is nonzero, the output is first remapped through the table selected by
        // byte 0x10D. This write happens even if the window checks below reject the position. Any
        // later lookup then reads the remapped value.
        if (c.V1 != 0) {
            // lbu $v0, 0x10D($a2)
            c.V0 = (uint)(ram.ReadU8((uint)(c.A2 + 269u)));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // lui $v1, 0x8014
            c.V1 = (uint)((uint)0x8014u << 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // addiu $v1, $v1, -0x1330
            rs = c.V1;
            c.V1 = (uint)(c.V1 - 4912u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-4912), c.V1, rs);
            // sll $v0, $v0, 2
            rs = c.V0;
            c.V0 = (uint)(c.V0 << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, rs);
            // addu $v0, $v0, $v1
            rs = c.V0;
            c.V0 = (uint)(c.V0 + c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, rs, c.V1);
            // lh $v1, 0($a1)
            c.V1 = (uint)((uint)(short)ram.ReadU16((uint)(c.A1)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A1, c.V1);
            // lw $v0, 0($v0)
            c.V0 = (uint)(ram.ReadU32((uint)(c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            // addu $v0, $v0, $v1
            rs = c.V0;
            c.V0 = (uint)(c.V0 + c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, rs, c.V1);
            // lbu $v0, 0($v0)
            c.V0 = (uint)(ram.ReadU8((uint)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // sh $v0, 0($a1)
            ram.WriteU16((uint)(c.A1), (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.A1), c.V0);
        }
        // slt $v0, $t0, $a3
        c.V0 = (uint)((int)c.T0 < (int)c.A3 ? 1u : 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 7, c.V0, c.T0, c.A3);
        rt = c.V0;
        // slt $v0, $a3, $t1
        c.V0 = (uint)((int)c.A3 < (int)c.T1 ? 1u : 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 9, c.V0, c.A3, c.T1);
        // Return unless T0 < A3 < T1, with signed compares.
        if (rt == 0 || c.V0 == 0) return;
        // lbu $t1, 0x10A($a2)
        c.T1 = (uint)(ram.ReadU8((uint)(c.A2 + 266u)));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        // lw $a0, 0($a0)
        c.A0 = (uint)(ram.ReadU32((uint)(c.A0)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.A0), c.A0);
        // addiu $v0, $t1, 5
        c.V0 = (uint)(c.T1 + 5u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 9, (short)(5u), c.V0, c.T1);
        // sllv $v1, $t2, $v0
        c.V1 = (uint)(c.T2 << (int)((uint)c.V0 & 31));
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 10, (int)((uint)c.V0 & 31), c.V1, c.T2);
        // subu $v0, $zero, $v1
        c.V0 = (uint)((uint)(0u - (uint)c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 3, c.V0, 0u, c.V1);
        // slt $v0, $v0, $a0
        rs = c.V0;
        c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1u : 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, rs, c.A0);
        rt = c.V0;
        // slt $v0, $a0, $v1
        c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1u : 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, c.A0, c.V1);
        if (rt == 0) return;
        // subu $a3, $a3, $t0
        rs = c.A3;
        // This runs before the second exit, so A3 is already made relative to T0 even when that
        // exit is taken.
        c.A3 = (uint)(c.A3 - c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 8, c.A3, rs, c.T0);
        if (c.V0 == 0) return;
        // addu $a0, $a0, $v1
        rs = c.A0;
        c.A0 = (uint)(c.A0 + c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 3, c.A0, rs, c.V1);
        // lbu $v0, 0x10B($a2)
        c.V0 = (uint)(ram.ReadU8((uint)(c.A2 + 267u)));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // srav $a0, $a0, $t1
        rs = c.A0;
        // (A0 + V1) >> byte 0x10A is below 2V1 >> byte 0x10A = 64, so the column is 0..63.
        c.A0 = (uint)(((int)c.A0) >> (int)((uint)c.T1 & 31));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, (int)((uint)c.T1 & 31), c.A0, rs);
        // srav $a3, $a3, $v0
        rs = c.A3;
        // (A3 - T0) is below 2^(byte 0x10B + 6), so the row after this shift is also 0..63. For
        // example, with byte 0x10B=4, T0=2000 and A3=2500, the row is 500>>4=31. With byte 0x10A=3
        // and A0=-100, the column is 156>>3=19, so the index is 31*64+19=2003.
        c.A3 = (uint)(((int)c.A3) >> (int)((uint)c.V0 & 31));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, (int)((uint)c.V0 & 31), c.A3, rs);
        // sll $v1, $a3, 6
        c.V1 = (uint)(c.A3 << 6);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 7, 6, c.V1, c.A3);
        // addu $v1, $v1, $a0
        rs = c.V1;
        c.V1 = (uint)(c.V1 + c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, rs, c.A0);
        // lui $a0, 0x8014
        c.A0 = (uint)((uint)0x8014u << 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        // lw $a0, -0x12E0($a0)
        c.A0 = (uint)(ram.ReadU32((uint)((uint)c.A0 - 4832u)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)((uint)c.A0 - 4832u), c.A0);
        // lh $v0, 0($a1)
        c.V0 = (uint)((uint)(short)ram.ReadU16((uint)(c.A1)));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1, c.V0);
        // addu $a0, $a0, $v1
        rs = c.A0;
        c.A0 = (uint)(c.A0 + c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 3, c.A0, rs, c.V1);
        // sll $v0, $v0, 4
        rs = c.V0;
        c.V0 = (uint)(c.V0 << 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, rs);
        // lui $v1, 0x8014
        c.V1 = (uint)((uint)0x8014u << 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // lw $v1, -0x12D8($v1)
        c.V1 = (uint)(ram.ReadU32((uint)((uint)c.V1 - 4824u)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)((uint)c.V1 - 4824u), c.V1);
        // lbu $a0, 0($a0)
        c.A0 = (uint)(ram.ReadU8((uint)c.A0));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
        // addu $v0, $v0, $v1
        rs = c.V0;
        c.V0 = (uint)(c.V0 + c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, rs, c.V1);
        // addu $v0, $v0, $a0
        rs = c.V0;
        c.V0 = (uint)(c.V0 + c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, rs, c.A0);
        // lbu $v0, 0($v0)
        c.V0 = (uint)(ram.ReadU8((uint)c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // sh $v0, 0($a1)
        ram.WriteU16((uint)(c.A1), (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.A1), c.V0);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1386)]
    public static void DrawW_NightColorCalc__FP25Draw_tGiveDorrivoMoreCacheP8POLY_GT4P8CCOORD16N32(CpuContext c, IMemory m) {
        // Same dispatch as slot 1384: an installed hook runs in place of the _Orig routine.
        var __hook = __HookSlots[1386];
        if (__hook != null) { __hook(c, m); return; }
        DrawW_NightColorCalc__FP25Draw_tGiveDorrivoMoreCacheP8POLY_GT4P8CCOORD16N32_Orig(c, m);
    }
    }
}
