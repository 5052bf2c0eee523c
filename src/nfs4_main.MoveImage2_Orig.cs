using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_main
{
    /// <summary>
    /// Copies a rectangle: A0 points to a block whose halfwords at +4 and +6 must both be nonzero,
    /// and the low 16 bits of A1 and A2 are packed into one word. Returns V0 = 0 once the copy has
    /// been handed to the table call, or -1 if the wait is aborted or either halfword is zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void MoveImage2_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        // addiu $sp, $sp, -0x20
        c.SP = c.SP - 32;
        // Each PgxpCpu call copies the write just above it into the precision tracker when
        // tracking is on. It must stay after that write and use the same register number and
        // values.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, c.SP + 32);
        // sw $s0, 0x10($sp)
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // move $s0, $a0
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        // sw $s2, 0x18($sp)
        mem.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        // move $s2, $a1
        c.S2 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
        // sw $s1, 0x14($sp)
        mem.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        // move $s1, $a2
        c.S1 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 6, c.S1);
        // lui $a0, 0x801D
        c.A0 = unchecked((uint)(0x801D << 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        // addiu $a0, $a0, 0x1F4
        c.A0 = c.A0 + 500;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)500, c.A0, c.A0 - 500);
        // sw $ra, 0x1C($sp)
        mem.WriteU32(c.SP + 28, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
        // move $a1, $s0
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        // jal 0x801D1914
        c.RA = (uint)0x801D42DC;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_801D1914(c, m);
        goto after_0;
        // nop

        after_0:
        // li $a0, -1
        c.A0 = unchecked((uint)(-1));
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        // jal 0x800A77A0
        c.RA = (uint)0x801D42E4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        VSync_main(c, m);
        goto after_1;
        // nop

        after_1:
        // lui $v1, 0x801D
        c.V1 = unchecked((uint)(0x801D << 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // lw $v1, 0x6AA4($v1)
        c.V1 = mem.ReadU32(c.V1 + 27300);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 27300, c.V1);
        // addiu $v0, $v0, 0xF0
        c.V0 = c.V0 + 240;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)240, c.V0, c.V0 - 240);
        // lui $at, 0x801D
        c.At = unchecked((uint)(0x801D << 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // sw $v0, 0x6ACC($at)
        mem.WriteU32(c.At + 27340, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 27340, c.V0);
        // lui $at, 0x801D
        c.At = unchecked((uint)(0x801D << 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // sw $zero, 0x6AD0($at)
        mem.WriteU32(c.At + 27344, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 27344, 0);
        // lw $v0, 0x0($v1)
        c.V0 = mem.ReadU32(c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
        // li $v1, 0x1000000
        c.V1 = unchecked((uint)16777216);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // The first pass jumps straight to the test with the word already loaded, so the helper
        // runs only if the first check fails.
        goto L1;

        L0:
        Interrupts.Poll(c, m);
        // jal 0x801D3EF0
        c.RA = (uint)0x801D4314;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_801D3EF0(c, m);
        goto after_3;
        // nop

        after_3:
        // bnez $v0, L2
        if (c.V0 != 0)
        {
            // li $v0, -1
            c.V0 = unchecked((uint)(-1));
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L2;
        }
        // li $v0, -1
        c.V0 = unchecked((uint)(-1));
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // lui $v0, 0x801D
        c.V0 = unchecked((uint)(0x801D << 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // lw $v0, 0x6AA4($v0)
        c.V0 = mem.ReadU32(c.V0 + 27300);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 27300, c.V0);
        // lw $v0, 0x0($v0)
        c.V0 = mem.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
        // li $v1, 0x1000000
        c.V1 = unchecked((uint)16777216);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

        // The loop exits only when bit 24 (0x1000000) is clear in the word at *0x801D6AA4 and then
        // bit 26 (0x4000000) is set in the word at *0x801D6A98. If the second test fails, control
        // goes back to L0, which calls the helper and rechecks both.
        L1:
        // and $v0, $v0, $v1
        { uint __orig = c.V0;
        c.V0 = c.V0 & c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, __orig, c.V1); }
        // bnez $v0, L0
        if (c.V0 != 0)
        {
            goto L0;
        }
        // lui $v0, 0x801D
        c.V0 = unchecked((uint)(0x801D << 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // lw $v0, 0x6A98($v0)
        c.V0 = mem.ReadU32(c.V0 + 27288);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 27288, c.V0);
        // lw $v0, 0x0($v0)
        c.V0 = mem.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
        // li $v1, 0x4000000
        c.V1 = unchecked((uint)67108864);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // and $v0, $v0, $v1
        { uint __orig = c.V0;
        c.V0 = c.V0 & c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, __orig, c.V1); }
        // beqz $v0, L0
        if (c.V0 == 0)
        {
            goto L0;
        }
        goto L0_after;
        // nop

        L0_after:
        // lui $a1, 0x801D
        c.A1 = unchecked((uint)(0x801D << 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        // addiu $a1, $a1, 0x44EC
        c.A1 = c.A1 + 17644;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)17644, c.A1, c.A1 - 17644);
        // li $a0, 2
        c.A0 = 2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        // jal 0x801D3EA0
        c.RA = (uint)0x801D436C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Callback slot 2 is set to 0x801D44EC only after the wait succeeds and before the table
        // call.
        DMACallback_main(c, m);
        goto after_6;
        // nop

        after_6:
        // lh $v0, 0x4($s0)
        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4, c.V0);
        // beqz $v0, L2
        if (c.V0 == 0)
        {
            // li $v0, -1
            c.V0 = unchecked((uint)(-1));
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L2;
        }
        // li $v0, -1
        c.V0 = unchecked((uint)(-1));
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // lh $v0, 0x6($s0)
        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 6);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 6, c.V0);
        // beqz $v0, L2
        if (c.V0 != 0)
        {
            // sll $v0, $s1, 16
            {
                uint __orig = c.S1;
                c.V0 = c.S1 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 16, c.V0, __orig);
            }
        }
        else
        {
            // sll $v0, $s1, 16
            {
                uint __orig = c.S1;
                c.V0 = c.S1 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 16, c.V0, __orig);
            }
            // li $v0, -1
            c.V0 = unchecked((uint)(-1));
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L2;
        }
        // andi $v1, $s2, 0xFFFF
        c.V1 = c.S2 & 65535;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 18, (ushort)65535, c.V1, c.S2);
        // or $v0, $v0, $v1
        { uint __orig = c.V0;
        c.V0 = c.V0 | c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, __orig, c.V1); }
        // lw $a1, 0x0($s0)
        c.A1 = mem.ReadU32(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0, c.A1);
        // lui $v1, 0x801D
        c.V1 = unchecked((uint)(0x801D << 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // lw $v1, 0x6988($v1)
        c.V1 = mem.ReadU32(c.V1 + 27016);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 27016, c.V1);
        // lui $a0, 0x801D
        c.A0 = unchecked((uint)(0x801D << 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        // addiu $a0, $a0, 0x6A30
        c.A0 = c.A0 + 27184;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)27184, c.A0, c.A0 - 27184);
        // sw $v0, 0x4($a0)
        mem.WriteU32(c.A0 + 4, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 4, c.V0);
        // sw $a1, 0x0($a0)
        mem.WriteU32(c.A0, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A0, c.A1);
        // lw $v0, 0x4($s0)
        c.V0 = mem.ReadU32(c.S0 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 4, c.V0);
        // sw $v0, 0x8($a0)
        mem.WriteU32(c.A0 + 8, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 8, c.V0);
        // lw $v0, 0x18($v1)
        c.V0 = mem.ReadU32(c.V1 + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 24, c.V0);
        // addiu $a0, $a0, -0x8
        c.A0 = c.A0 - 8;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)-8, c.A0, c.A0 + 8);
        // jalr $v0
        c.RA = (uint)0x801D43D4;
        // The target is the word at offset 24 of the table whose address is stored at 0x801D6988,
        // and Dispatcher resolves it at run time.
        Dispatcher.Call(c, m, c.V0);
        // move $v0, $zero
        c.V0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);

        // Every exit path comes here, so the saved registers and SP are restored whether V0 is 0
        // or -1.
        L2:
        // lw $ra, 0x1C($sp)
        c.RA = mem.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
        // lw $s2, 0x18($sp)
        c.S2 = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        // lw $s1, 0x14($sp)
        c.S1 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        // lw $s0, 0x10($sp)
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        // jr $ra
        // addiu $sp, $sp, 0x20
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, c.SP - 32);
        return;
    }

    /// <summary>
    /// A registered hook replaces the original completely. DrawOTag2_main_Orig runs only when no
    /// hook is set, or when the hook calls it itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(108)]
    public static void DrawOTag2_main(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[108];
        if (hook != null) { hook(c, m); return; }
        DrawOTag2_main_Orig(c, m);
    }

    /// <summary>
    /// Sends a command list: A0 is kept in S0 and passed unchanged to the final table call. Returns
    /// 0, or -1 only when the helper aborts the wait; the list itself is never checked.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DrawOTag2_main_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        // lui $v0, 0x801D
        c.V0 = unchecked((uint)(0x801D << 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // lbu $v0, 0x6992($v0)
        c.V0 = mem.ReadU8(c.V0 + 27026);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // addiu $sp, $sp, -0x18
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, c.SP + 24);
        // sw $s0, 0x10($sp)
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // move $s0, $a0
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        // sltiu $v0, $v0, 2
        { uint __orig = c.V0;
        c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)2, c.V0, __orig); }
        // bnez $v0, L0_major_dl8010a80c
        if (c.V0 != 0)
        {
            // sw $ra, 0x14($sp)
            mem.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
            goto L0_major_dl8010a80c;
        }
        // sw $ra, 0x14($sp)
        mem.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        // lui $a0, 0x801D
        c.A0 = unchecked((uint)(0x801D << 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        // addiu $a0, $a0, 0x230
        c.A0 = c.A0 + 560;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)560, c.A0, c.A0 - 560);
        // lui $v0, 0x801D
        c.V0 = unchecked((uint)(0x801D << 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // lw $v0, 0x698C($v0)
        c.V0 = mem.ReadU32(c.V0 + 27020);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 27020, c.V0);
        // move $a1, $s0
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        // jalr $v0
        c.RA = (uint)0x801D442C;
        Dispatcher.Call(c, m, c.V0);

        // Both paths meet here and run the same wait as MoveImage2_Orig.
        L0_major_dl8010a80c:
        // li $a0, -1
        c.A0 = unchecked((uint)(-1));
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        // jal 0x800A77A0
        c.RA = (uint)0x801D4434;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        VSync_main(c, m);
        goto after_2;
        // nop

        after_2:
        // lui $v1, 0x801D
        c.V1 = unchecked((uint)(0x801D << 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // lw $v1, 0x6AA4($v1)
        c.V1 = mem.ReadU32(c.V1 + 27300);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 27300, c.V1);
        // addiu $v0, $v0, 0xF0
        c.V0 = c.V0 + 240;
        // As in MoveImage2_Orig, the VSync result plus 240 is stored at 0x801D6ACC and the next
        // word is cleared.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)240, c.V0, c.V0 - 240);
        // lui $at, 0x801D
        c.At = unchecked((uint)(0x801D << 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // sw $v0, 0x6ACC($at)
        mem.WriteU32(c.At + 27340, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 27340, c.V0);
        // lui $at, 0x801D
        c.At = unchecked((uint)(0x801D << 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // sw $zero, 0x6AD0($at)
        mem.WriteU32(c.At + 27344, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 27344, 0);
        // lw $v0, 0x0($v1)
        c.V0 = mem.ReadU32(c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
        // li $v1, 0x1000000
        c.V1 = unchecked((uint)16777216);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        goto L1;

        L0:
        Interrupts.Poll(c, m);
        // jal 0x801D3EF0
        c.RA = (uint)0x801D4464;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_801D3EF0(c, m);
        goto after_5;
        // nop

        after_5:
        // bnez $v0, L2
        if (c.V0 != 0)
        {
            // li $v0, -1
            c.V0 = unchecked((uint)(-1));
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L2;
        }
        // li $v0, -1
        c.V0 = unchecked((uint)(-1));
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // lui $v0, 0x801D
        c.V0 = unchecked((uint)(0x801D << 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // lw $v0, 0x6AA4($v0)
        c.V0 = mem.ReadU32(c.V0 + 27300);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 27300, c.V0);
        // lw $v0, 0x0($v0)
        c.V0 = mem.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
        // li $v1, 0x1000000
        c.V1 = unchecked((uint)16777216);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

        // The exit rule is the same: bit 24 must be clear at *0x801D6AA4 and bit 26 set at
        // *0x801D6A98 in the same pass.
        L1:
        // and $v0, $v0, $v1
        { uint __orig = c.V0;
        c.V0 = c.V0 & c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, __orig, c.V1); }
        // bnez $v0, L0
        if (c.V0 != 0)
        {
            goto L0;
        }
        // lui $v0, 0x801D
        c.V0 = unchecked((uint)(0x801D << 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // lw $v0, 0x6A98($v0)
        c.V0 = mem.ReadU32(c.V0 + 27288);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 27288, c.V0);
        // lw $v0, 0x0($v0)
        c.V0 = mem.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
        // li $v1, 0x4000000
        c.V1 = unchecked((uint)67108864);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // and $v0, $v0, $v1
        { uint __orig = c.V0;
        c.V0 = c.V0 & c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, __orig, c.V1); }
        // beqz $v0, L0
        if (c.V0 == 0)
        {
            goto L0;
        }
        goto L0_after;
        // nop

        L0_after:
        // lui $a1, 0x801D
        c.A1 = unchecked((uint)(0x801D << 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        // addiu $a1, $a1, 0x44EC
        c.A1 = c.A1 + 17644;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)17644, c.A1, c.A1 - 17644);
        // li $a0, 2
        c.A0 = 2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        // jal 0x801D3EA0
        c.RA = (uint)0x801D44BC;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Slot 2 gets the same callback as in MoveImage2_Orig, after the wait and before the list
        // is sent.
        DMACallback_main(c, m);
        goto after_8;
        // nop

        after_8:
        // lui $v0, 0x801D
        c.V0 = unchecked((uint)(0x801D << 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // lw $v0, 0x6988($v0)
        c.V0 = mem.ReadU32(c.V0 + 27016);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 27016, c.V0);
        // lw $v0, 0x18($v0)
        c.V0 = mem.ReadU32(c.V0 + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 24, c.V0);
        // move $a0, $s0
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        // jalr $v0
        c.RA = (uint)0x801D44D8;
        // This calls table entry 24 via *0x801D6988 with the caller's list pointer in A0.
        Dispatcher.Call(c, m, c.V0);
        // move $v0, $zero
        c.V0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);

        L2:
        // lw $ra, 0x14($sp)
        c.RA = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        // lw $s0, 0x10($sp)
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        // addiu $sp, $sp, 0x18
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, c.SP - 24);
        return;
    }

}
