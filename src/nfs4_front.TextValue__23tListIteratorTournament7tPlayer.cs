using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class nfs4_front
{
    /// <summary>
    /// Entry point for the text-value routine. A delegate in slot 555 replaces the routine
    /// entirely; otherwise the translated body runs. The result comes back in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(555)]
    public static void TextValue__23tListIteratorTournament7tPlayer(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory>? hook = __HookSlots[555];
        if (hook is not null) { hook((CpuContext)c, (IMemory)m); return; }
        TextValue__23tListIteratorTournament7tPlayer_Orig(c, m);
    }
    /// <summary>
    /// A0 is the iterator: +4 holds a pointer to the current position byte, and +16 holds an object
    /// whose word at +24 is the table base. Returns 834 plus a signed byte taken from an 84-byte
    /// entry. Only V0, V1 and A1 change, and no stack frame is built.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void TextValue__23tListIteratorTournament7tPlayer_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        // --- Basic block 0 ---
        c.V0 = 2148597760U;  // lui $v0, 0x8011;
        // When precision tracking is on, every register change is mirrored. Byte loads only
        // invalidate the register, because they carry no tracked value.
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);  // lui $v0, 0x8011;
        // This global byte selects a 12-byte record in the table. Tripling and then shifting by 2
        // gives 12 times the index.
        c.V1 = mem.ReadU8((uint)(c.V0 + 23002U));  // lbu $v1, 23002($v0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);  // lbu $v1, 23002($v0);
        c.A1 = mem.ReadU32((uint)(c.A0 + 16U));  // lw $a1, 16($a0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)(c.A0 + 16U), c.A1);  // lw $a1, 16($a0);
        uint t2 = c.V1;  // sll $v0, $v1, 1;
        c.V0 = c.V1 << 1;  // sll $v0, $v1, 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, t2);  // sll $v0, $v1, 1;
        uint t3 = c.V0;  // addu $v0, $v0, $v1;
        uint t4 = c.V1;  // addu $v0, $v0, $v1;
        c.V0 = t3 + t4;  // addu $v0, $v0, $v1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t3, t4);  // addu $v0, $v0, $v1;
        uint t5 = c.V0;  // sll $v0, $v0, 2;
        c.V0 = c.V0 << 2;  // sll $v0, $v0, 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t5);  // sll $v0, $v0, 2;
        c.A1 = mem.ReadU32((uint)(c.A1 + 24U));  // lw $a1, 24($a1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)(c.A1 + 24U), c.A1);  // lw $a1, 24($a1);
        c.V1 = mem.ReadU32((uint)(c.A0 + 4U));  // lw $v1, 4($a0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.A0 + 4U), c.V1);  // lw $v1, 4($a0);
        uint t6 = c.A1;  // addu $v0, $a1, $v0;
        uint t7 = c.V0;  // addu $v0, $a1, $v0;
        c.V0 = t6 + t7;  // addu $v0, $a1, $v0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, t6, t7);  // addu $v0, $a1, $v0;
        // Byte 2 of the selected record is added to the current position, so the entry index is
        // position plus that byte.
        c.V0 = mem.ReadU8((uint)(c.V0 + 2U));  // lbu $v0, 2($v0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);  // lbu $v0, 2($v0);
        c.V1 = mem.ReadU8((uint)(c.V1 + 0U));  // lbu $v1, 0($v1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);  // lbu $v1, 0($v1);
        uint t8 = c.V1;  // addu $v1, $v1, $v0;
        uint t9 = c.V0;  // addu $v1, $v1, $v0;
        c.V1 = t8 + t9;  // addu $v1, $v1, $v0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t8, t9);  // addu $v1, $v1, $v0;
        // Multiplies by 84 with shifts and adds: 4x+x is 5x, 4*5x+x is 21x, and 4*21x is 84x.
        // Example: position 2 plus a record byte of 3 gives entry 5, at byte offset 420 from the
        // same base as the records.
        uint t10 = c.V1;  // sll $v0, $v1, 2;
        c.V0 = c.V1 << 2;  // sll $v0, $v1, 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, t10);  // sll $v0, $v1, 2;
        uint t11 = c.V0;  // addu $v0, $v0, $v1;
        uint t12 = c.V1;  // addu $v0, $v0, $v1;
        c.V0 = t11 + t12;  // addu $v0, $v0, $v1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t11, t12);  // addu $v0, $v0, $v1;
        uint t13 = c.V0;  // sll $v0, $v0, 2;
        c.V0 = c.V0 << 2;  // sll $v0, $v0, 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t13);  // sll $v0, $v0, 2;
        uint t14 = c.V0;  // addu $v0, $v0, $v1;
        uint t15 = c.V1;  // addu $v0, $v0, $v1;
        c.V0 = t14 + t15;  // addu $v0, $v0, $v1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t14, t15);  // addu $v0, $v0, $v1;
        uint t16 = c.V0;  // sll $v0, $v0, 2;
        c.V0 = c.V0 << 2;  // sll $v0, $v0, 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t16);  // sll $v0, $v0, 2;
        uint t17 = c.A1;  // addu $a1, $a1, $v0;
        uint t18 = c.V0;  // addu $a1, $a1, $v0;
        c.A1 = t17 + t18;  // addu $a1, $a1, $v0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, t17, t18);  // addu $a1, $a1, $v0;
        // This is a signed load, so the byte is sign-extended before 834 is added. The result
        // spans 706 to 961; for example, -2 gives 832.
        c.V0 = (uint)(sbyte)mem.ReadU8((uint)(c.A1 + 36U));  // lb $v0, 36($a1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);  // lb $v0, 36($a1);
        uint t19 = c.V0;  // addiu $v0, $v0, 834;
        c.V0 = c.V0 + 834U;  // addiu $v0, $v0, 834;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(834), c.V0, t19);  // addiu $v0, $v0, 834;
        return;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(556)]
    public static void Increment__23tListIteratorTournament7tPlayer(CpuContext c, IMemory m)
    {
        // Same slot dispatch, slot 556.
        Action<CpuContext, IMemory>? hook = __HookSlots[556];
        if (hook is not null) { hook((CpuContext)c, (IMemory)m); return; }
        Increment__23tListIteratorTournament7tPlayer_Orig(c, m);
    }
    /// <summary>
    /// Steps the position byte forward, wrapping to 0 at the record's count. It repeats until
    /// func_800340EC returns exactly 1 for the new position. Any other return keeps it stepping.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Increment__23tListIteratorTournament7tPlayer_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        // --- Basic block 0 ---
        c.V0 = 2148597760U;  // lui $v0, 0x8011;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);  // lui $v0, 0x8011;
        c.V1 = mem.ReadU8((uint)(c.V0 + 23002U));  // lbu $v1, 23002($v0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);  // lbu $v1, 23002($v0);
        // A 32-byte frame holds S0, S1 and RA. The call inside the loop overwrites RA, and S0 and
        // S1 must reach this routine's caller unchanged.
        uint t2 = c.SP;  // addiu $sp, $sp, -0x20;
        c.SP = c.SP - 32U;  // addiu $sp, $sp, -0x20;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, t2);  // addiu $sp, $sp, -0x20;
        mem.WriteU32((uint)(c.SP + 16U), c.S0);  // sw $s0, 16($sp);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 16U), c.S0);  // sw $s0, 16($sp);
        // S0 keeps the iterator across the call, because A0 is reused as the call's argument.
        c.S0 = c.A0;  // move $s0, $a0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);  // move $s0, $a0;
        mem.WriteU32((uint)(c.SP + 24U), c.RA);  // sw $ra, 24($sp);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 24U), c.RA);  // sw $ra, 24($sp);
        mem.WriteU32((uint)(c.SP + 20U), c.S1);  // sw $s1, 20($sp);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.SP + 20U), c.S1);  // sw $s1, 20($sp);
        c.A0 = mem.ReadU32((uint)(c.S0 + 16U));  // lw $a0, 16($s0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.S0 + 16U), c.A0);  // lw $a0, 16($s0);
        uint t3 = c.V1;  // sll $v0, $v1, 1;
        c.V0 = c.V1 << 1;  // sll $v0, $v1, 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, t3);  // sll $v0, $v1, 1;
        uint t4 = c.V0;  // addu $v0, $v0, $v1;
        uint t5 = c.V1;  // addu $v0, $v0, $v1;
        c.V0 = t4 + t5;  // addu $v0, $v0, $v1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t4, t5);  // addu $v0, $v0, $v1;
        c.V1 = mem.ReadU32((uint)(c.A0 + 24U));  // lw $v1, 24($a0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.A0 + 24U), c.V1);  // lw $v1, 24($a0);
        uint t6 = c.V0;  // sll $v0, $v0, 2;
        c.V0 = c.V0 << 2;  // sll $v0, $v0, 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t6);  // sll $v0, $v0, 2;
        // S1 points at the 12-byte record. It is computed once, but the record's count byte is
        // read fresh on each pass.
        uint t7 = c.V1;  // addu $s1, $v1, $v0;
        uint t8 = c.V0;  // addu $s1, $v1, $v0;
        c.S1 = t7 + t8;  // addu $s1, $v1, $v0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(17, 3, 2, c.S1, t7, t8);  // addu $s1, $v1, $v0;
        uint s1, s2, s3, s4;
        do
        {
            // Lets pending interrupts run, since the loop has no fixed number of passes.
            Interrupts.Poll(c, m);
            c.V1 = mem.ReadU32((uint)(c.S0 + 4U));  // lw $v1, 4($s0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.S0 + 4U), c.V1);  // lw $v1, 4($s0);
            c.V0 = mem.ReadU8((uint)(c.V1 + 0U));  // lbu $v0, 0($v1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);  // lbu $v0, 0($v1);
            s1 = c.V0;  // addiu $v0, $v0, 1;
            c.V0 = c.V0 + 1U;  // addiu $v0, $v0, 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(1), c.V0, s1);  // addiu $v0, $v0, 1;
            mem.WriteU8((uint)(c.V1 + 0U), (byte)(c.V0));  // sb $v0, 0($v1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.V1 + 0U), c.V0);  // sb $v0, 0($v1);
            // The position is read back from memory after the store, so the compare sees the
            // truncated byte: 255 + 1 is stored and compared as 0.
            c.A0 = mem.ReadU32((uint)(c.S0 + 4U));  // lw $a0, 4($s0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.S0 + 4U), c.A0);  // lw $a0, 4($s0);
            c.V1 = mem.ReadU8((uint)(c.S1 + 0U));  // lbu $v1, 0($s1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);  // lbu $v1, 0($s1);
            c.V0 = mem.ReadU8((uint)(c.A0 + 0U));  // lbu $v0, 0($a0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);  // lbu $v0, 0($a0);
            s2 = c.V0;  // sltu $v0, $v0, $v1;
            s3 = c.V1;  // sltu $v0, $v0, $v1;
            // Unsigned compare: the position wraps when it is not below the count. With a count of
            // 5, position 4 becomes 5 and then 0. A count of 0 always leaves position 0.
            c.V0 = (uint)(s2 < s3 ? 1 : 0);  // sltu $v0, $v0, $v1;
            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, s2, s3);  // sltu $v0, $v0, $v1;
            if (c.V0 == 0U)  // beq $v0, $zero;
            {
                mem.WriteU8((uint)(c.A0 + 0U), (byte)(0U));  // sb $zero, 0($a0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A0 + 0U), 0U);  // sb $zero, 0($a0);
            }
            c.V0 = mem.ReadU32((uint)(c.S0 + 4U));  // lw $v0, 4($s0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 4U), c.V0);  // lw $v0, 4($s0);
            // The check receives the iterator in A0 and the new position in A1.
            c.A1 = mem.ReadU8((uint)(c.V0 + 0U));  // lbu $a1, 0($v0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);  // lbu $a1, 0($v0);
            c.A0 = c.S0;  // move $a0, $s0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);  // move $a0, $s0;
            // RA gets the link address the jump-and-link would leave, so code that reads RA sees
            // the same value.
            c.RA = (uint)(2147696700U);  // jal 0x800340EC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);  // jal 0x800340EC;
            func_800340EC(c, m);
            // XOR with 1 is zero only for a return of exactly 1, which ends the loop.
            s4 = c.V0;  // xori $v0, $v0, 1;
            c.V0 = c.V0 ^ 1U;  // xori $v0, $v0, 1;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)(1), c.V0, s4);  // xori $v0, $v0, 1;
        } while (c.V0 != 0U);  // bne $v0, $zero;
        // Restores the registers in reverse order of the saves, then pops the frame.
        c.RA = mem.ReadU32((uint)(c.SP + 24U));  // lw $ra, 24($sp);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 24U), c.RA);  // lw $ra, 24($sp);
        c.S1 = mem.ReadU32((uint)(c.SP + 20U));  // lw $s1, 20($sp);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 20U), c.S1);  // lw $s1, 20($sp);
        c.S0 = mem.ReadU32((uint)(c.SP + 16U));  // lw $s0, 16($sp);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 16U), c.S0);  // lw $s0, 16($sp);
        uint t9 = c.SP;  // addiu $sp, $sp, 0x20;
        c.SP = c.SP + 32U;  // addiu $sp, $sp, 0x20;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(32), c.SP, t9);  // addiu $sp, $sp, 0x20;
        return;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(557)]
    public static void Decrement__23tListIteratorTournament7tPlayer(CpuContext c, IMemory m)
    {
        // Same slot dispatch, slot 557.
        Action<CpuContext, IMemory>? hook = __HookSlots[557];
        if (hook is not null) { hook((CpuContext)c, (IMemory)m); return; }
        Decrement__23tListIteratorTournament7tPlayer_Orig(c, m);
    }
    /// <summary>
    /// Mirrors Increment: steps the position back, wrapping from 0 to count minus 1. It stops once
    /// the check returns exactly 1 for the new position.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Decrement__23tListIteratorTournament7tPlayer_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        // --- Basic block 0 ---
        c.V0 = 2148597760U;  // lui $v0, 0x8011;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);  // lui $v0, 0x8011;
        c.V1 = mem.ReadU8((uint)(c.V0 + 23002U));  // lbu $v1, 23002($v0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);  // lbu $v1, 23002($v0);
        uint t2 = c.SP;  // addiu $sp, $sp, -0x20;
        c.SP = c.SP - 32U;  // addiu $sp, $sp, -0x20;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, t2);  // addiu $sp, $sp, -0x20;
        mem.WriteU32((uint)(c.SP + 16U), c.S0);  // sw $s0, 16($sp);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 16U), c.S0);  // sw $s0, 16($sp);
        c.S0 = c.A0;  // move $s0, $a0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);  // move $s0, $a0;
        mem.WriteU32((uint)(c.SP + 24U), c.RA);  // sw $ra, 24($sp);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 24U), c.RA);  // sw $ra, 24($sp);
        mem.WriteU32((uint)(c.SP + 20U), c.S1);  // sw $s1, 20($sp);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.SP + 20U), c.S1);  // sw $s1, 20($sp);
        c.A0 = mem.ReadU32((uint)(c.S0 + 16U));  // lw $a0, 16($s0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.S0 + 16U), c.A0);  // lw $a0, 16($s0);
        uint t3 = c.V1;  // sll $v0, $v1, 1;
        c.V0 = c.V1 << 1;  // sll $v0, $v1, 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, t3);  // sll $v0, $v1, 1;
        uint t4 = c.V0;  // addu $v0, $v0, $v1;
        uint t5 = c.V1;  // addu $v0, $v0, $v1;
        c.V0 = t4 + t5;  // addu $v0, $v0, $v1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t4, t5);  // addu $v0, $v0, $v1;
        c.V1 = mem.ReadU32((uint)(c.A0 + 24U));  // lw $v1, 24($a0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.A0 + 24U), c.V1);  // lw $v1, 24($a0);
        uint t6 = c.V0;  // sll $v0, $v0, 2;
        c.V0 = c.V0 << 2;  // sll $v0, $v0, 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t6);  // sll $v0, $v0, 2;
        uint t7 = c.V1;  // addu $s1, $v1, $v0;
        uint t8 = c.V0;  // addu $s1, $v1, $v0;
        c.S1 = t7 + t8;  // addu $s1, $v1, $v0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(17, 3, 2, c.S1, t7, t8);  // addu $s1, $v1, $v0;
        uint s1, s2, s3, s4;
        do
        {
            Interrupts.Poll(c, m);
            c.V1 = mem.ReadU32((uint)(c.S0 + 4U));  // lw $v1, 4($s0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.S0 + 4U), c.V1);  // lw $v1, 4($s0);
            c.V0 = mem.ReadU8((uint)(c.V1 + 0U));  // lbu $v0, 0($v1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);  // lbu $v0, 0($v1);
            // A nonzero position simply decreases by one.
            if (c.V0 != 0U)  // bne $v0, $zero;
            {
                s1 = c.V0;  // addiu $v0, $v0, -1;
                c.V0 = c.V0 - 1U;  // addiu $v0, $v0, -1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, s1);  // addiu $v0, $v0, -1;
            }
            else
            {
                // This subtraction is discarded, because the reload below replaces V0. With a
                // count of 5, position 0 becomes 4. A count of 0 gives 0xFFFFFFFF, stored as byte
                // 255.
                s2 = c.V0;  // addiu $v0, $v0, -1;
                c.V0 = c.V0 - 1U;  // addiu $v0, $v0, -1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, s2);  // addiu $v0, $v0, -1;
                c.V0 = mem.ReadU8((uint)(c.S1 + 0U));  // lbu $v0, 0($s1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);  // lbu $v0, 0($s1);
                s3 = c.V0;  // addiu $v0, $v0, -1;
                c.V0 = c.V0 - 1U;  // addiu $v0, $v0, -1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, s3);  // addiu $v0, $v0, -1;
            }
            // Only the low byte is stored, in both branches.
            mem.WriteU8((uint)(c.V1 + 0U), (byte)(c.V0));  // sb $v0, 0($v1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.V1 + 0U), c.V0);  // sb $v0, 0($v1);
            c.V0 = mem.ReadU32((uint)(c.S0 + 4U));  // lw $v0, 4($s0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 4U), c.V0);  // lw $v0, 4($s0);
            c.A1 = mem.ReadU8((uint)(c.V0 + 0U));  // lbu $a1, 0($v0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);  // lbu $a1, 0($v0);
            c.A0 = c.S0;  // move $a0, $s0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);  // move $a0, $s0;
            // RA gets the link address the jump-and-link would leave.
            c.RA = (uint)(2147696844U);  // jal 0x800340EC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);  // jal 0x800340EC;
            func_800340EC(c, m);
            s4 = c.V0;  // xori $v0, $v0, 1;
            c.V0 = c.V0 ^ 1U;  // xori $v0, $v0, 1;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)(1), c.V0, s4);  // xori $v0, $v0, 1;
        } while (c.V0 != 0U);  // bne $v0, $zero;
        c.RA = mem.ReadU32((uint)(c.SP + 24U));  // lw $ra, 24($sp);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 24U), c.RA);  // lw $ra, 24($sp);
        c.S1 = mem.ReadU32((uint)(c.SP + 20U));  // lw $s1, 20($sp);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 20U), c.S1);  // lw $s1, 20($sp);
        c.S0 = mem.ReadU32((uint)(c.SP + 16U));  // lw $s0, 16($sp);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 16U), c.S0);  // lw $s0, 16($sp);
        uint t9 = c.SP;  // addiu $sp, $sp, 0x20;
        c.SP = c.SP + 32U;  // addiu $sp, $sp, 0x20;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(32), c.SP, t9);  // addiu $sp, $sp, 0x20;
        return;
    }
    /// <summary>
    /// The accept check for a position, replaceable through slot 558. Increment and Decrement both
    /// call through this wrapper, so a hook here changes which entries they skip.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(558)]
    public static void func_800340EC(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory>? hook = __HookSlots[558];
        if (hook is not null) { hook((CpuContext)c, (IMemory)m); return; }
        func_800340EC_Orig(c, m);
    }
}
