/*
 * Manages a table of bank pointers kept in emulated memory. The word at 0x801383A4 holds the
 * table's address and the word at 0x801383A8 holds its entry count; each address is 0x80140000
 * plus the offset, wrapped in 32 bits. iSPCH_BankMemAlloc_Orig allocates the table through
 * iSPCH_MemAlloc when its word is zero and clears the entries. iSPCH_GetFreeBank_Orig,
 * iSPCH_FindBank_Orig and iSPCH_TestSubBankBounds_Orig then scan or index it. Arguments arrive in
 * A0 and A1, results leave in V0 with -1 meaning not found, and each hooked wrapper runs a hook
 * from __HookSlots instead when one is set.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Returns the bank table's address in V0, allocating it on first use. When the table word is
    /// zero, A0 becomes the entry count, iSPCH_MemAlloc is asked for A0*4 bytes, and a nonzero
    /// result has every entry set to zero. When the table already exists, A0 is ignored and nothing
    /// is allocated. The frame keeps S0, S1 and RA at SP+16, SP+20 and SP+24 and restores them
    /// before returning.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void iSPCH_BankMemAlloc_Orig(CpuContext c, IMemory m)
    {
        // The cast requires m to be a PSMemory; any other IMemory implementation throws
        // InvalidCastException here.
        var mem = (PSMemory)m;
        uint sp;
        uint t;
        uint t2;

        // SP -= 0x20
        sp = c.SP;
        // Opens a 32-byte frame; the add at the end must use the same size so the caller gets its
        // SP back unchanged.
        c.SP = (uint)(c.SP - 32);
        // Each PgxpCpu call repeats the operation with MIPS register numbers (29 is SP, 16 is S0,
        // 31 is RA) and is skipped entirely when tracking is off.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)((uint)-32)), c.SP, sp);

        // sw $s0, 0x20+var_s0($sp)
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);

        // lui $s0, 0x8014
        c.S0 = 0x80140000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        // lw $v0, -0x7C5C($s0)
        c.V0 = mem.ReadU32(c.S0 + 0xFFFF83A4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0xFFFF83A4, c.V0);

        // sw $ra, 0x20+var_ra($sp)
        mem.WriteU32(c.SP + 24, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);

        // A nonzero table pointer means the table already exists, so this path only saves S1 and
        // falls through to the shared epilogue.
        if (c.V0 != 0)
        {
            // sw $s1, 0x20+var_s4($sp)
            mem.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        }
        else
        {
            // sw $s1, 0x20+var_s4($sp)
            mem.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            // lui $s1, 0x8014
            c.S1 = 0x80140000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
            // lui $a1, 0x8005
            c.A1 = 0x80050000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            // sw $a0, -0x7C58($s1)
            mem.WriteU32(c.S1 + 0xFFFF83A8, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S1 + 0xFFFF83A8, c.A0);
            // sll $a0, 2
            t = c.A0;
            // Four bytes per entry: a count of 3 asks for 12 bytes.
            c.A0 = c.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, t);
            // addiu $a1, 0x73BC
            t2 = c.A1;
            c.A1 = c.A1 + 0x73BC;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)29628), c.A1, t2);
            // jal iSPCH_MemAlloc  -- need RA set for the call
            c.RA = 0x800EBBC4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            iSPCH_MemAlloc(c, m);
            // The result is stored on both branches, so a failed allocation leaves the table word
            // at zero and the next call takes the allocation path again.
            if (c.V0 == 0)
            {
                // sw $v0, -0x7C5C($s0)
                mem.WriteU32(c.S0 + 0xFFFF83A4, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0xFFFF83A4, c.V0);
            }
            else
            {
                // sw $v0, -0x7C5C($s0)
                mem.WriteU32(c.S0 + 0xFFFF83A4, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0xFFFF83A4, c.V0);
                // lw $a0, -0x7C58($s1)
                c.A0 = mem.ReadU32(c.S1 + 0xFFFF83A8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 0xFFFF83A8, c.A0);
                // Signed test: a count of zero or below skips clearing, leaving the new block as
                // returned.
                if ((int)c.A0 <= 0)
                {
                    // move $v1, $zero
                    c.V1 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                }
                else
                {
                    // move $v1, $zero
                    c.V1 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                    // move $a1, $a0
                    c.A1 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
                    // move $a0, $v0
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);

                    // Clears entries from the start of the block: with a count of 3 it writes at
                    // p, p+4 and p+8 while V1 goes 1, 2, 3, then stops when 3 < 3 fails.
                    while (true)
                {
                    // Gives pending interrupts a chance to be serviced once per pass.
                    Interrupts.Poll(c, m);

                        // sw $zero, 0($a0)
                        mem.WriteU32(c.A0, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0, 0);

                        // addiu $v1, 1
                        var _p_v1 = c.V1;
                        c.V1 = c.V1 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)1), c.V1, _p_v1);

                        // slt $v0, $v1, $a1
                        var slt_a = c.V1;
                        var slt_b = c.A1;
                        c.V0 = (int)c.V1 < (int)c.A1 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 5, c.V0, slt_a, slt_b);

                        if (c.V0 == 0) break;

                        // addiu $a0, 4
                        var _p_a0 = c.A0;
                        c.A0 = c.A0 + 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)4), c.A0, _p_a0);
                    }
                    var _dly_a0 = (c.A0);
                    // Runs once more after the loop exits, leaving A0 one word past the last
                    // cleared entry.
                    c.A0 = c.A0 + 4;
                    var _dly_p0 = _dly_a0;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)4), c.A0, _dly_p0);
                }
            }
        }

        // lui $v0, 0x8014
        c.V0 = 0x80140000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // lw $v0, -0x7C5C($v0)
        c.V0 = mem.ReadU32(c.V0 + 0xFFFF83A4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xFFFF83A4, c.V0);

        // lw $ra, 0x20+var_ra($sp)
        c.RA = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);

        // lw $s1, 0x20+var_s4($sp)
        c.S1 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);

        // lw $s0, 0x20+var_s0($sp)
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);

        // SP += 0x20
        uint spOr = c.SP;
        c.SP = (uint)(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, spOr);
        // jr $ra
        return;
    }

    /// <summary>
    /// Runs the hook in slot 1881 in place of iSPCH_GetFreeBank_Orig when one is set; the hook
    /// alone then decides what the caller sees.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(1881)]
    public static void iSPCH_GetFreeBank(CpuContext c, IMemory m)
    {

    var hook = __HookSlots[1881];
    if (hook != null)
    {
        hook(c, m);
        return;
    }
    iSPCH_GetFreeBank_Orig(c, m);
    }


    /// <summary>
    /// Returns in V0 the index of the first zero entry, or -1 when the count is zero or below or no
    /// entry is zero. For entries {p, q, 0} the result is 2. A1 holds the pending result, V1 the
    /// index and A2 the count.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void iSPCH_GetFreeBank_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;

        // li $a1, -1
        c.A1 = 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);

        // lui $v0, 0x8014
        c.V0 = 0x80140000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // lw $v0, -0x7C58($v0)
        c.V0 = mem.ReadU32(c.V0 + 0xFFFF83A8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xFFFF83A8, c.V0);
        // Signed test: a negative count is handled like an empty table and returns -1.
        if ((int)c.V0 <= 0)
        {
            // move $v1, $zero
            c.V1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
        }
        else
        {
            // move $v1, $zero
            c.V1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
            // move $a2, $v0
            c.A2 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
            // lui $v0, 0x8014
            c.V0 = 0x80140000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // lw $a0, -0x7C5C($v0)
            c.A0 = mem.ReadU32(c.V0 + 0xFFFF83A4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 0xFFFF83A4, c.A0);

            while (true)
            {
                Interrupts.Poll(c, m);

                // lw $v0, 0($a0)
                c.V0 = mem.ReadU32(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                // The first empty entry wins, so later empty entries are never examined.
                if (c.V0 == 0)
                {
                    c.A1 = c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
                    // move $v0, $a1
                    c.V0 = c.A1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
                    // jr $ra
                    return;
                }

                // addiu $v1, 1
                var _p_v1 = c.V1;
                c.V1 = c.V1 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)1), c.V1, _p_v1);

                // slt $v0, $v1, $a2
                var slt2_a = c.V1;
                var slt2_b = c.A2;
                c.V0 = (int)c.V1 < (int)c.A2 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 6, c.V0, slt2_a, slt2_b);

                // Exits once V1 reaches the count with no empty entry found, leaving A1 at -1 for
                // the return below.
                if (c.V0 == 0) break;

                // addiu $a0, 4
                var _p_a0 = c.A0;
                c.A0 = c.A0 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)4), c.A0, _p_a0);
            }
            var _dly_a0 = (c.A0);
            // Executes once after the scan ends; the result taken from A1 does not depend on it.
            c.A0 = c.A0 + 4;
            var _dly_p0 = _dly_a0;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)4), c.A0, _dly_p0);
        }

        // move $v0, $a1
        c.V0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
        // jr $ra
        return;
    }

    /// <summary>
    /// Runs the hook in slot 1882, when set, in place of iSPCH_FindBank_Orig.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(1882)]
    public static void iSPCH_FindBank(CpuContext c, IMemory m)
    {

    var hook = __HookSlots[1882];
    if (hook != null)
    {
        hook(c, m);
        return;
    }
    iSPCH_FindBank_Orig(c, m);
    }


    /// <summary>
    /// Returns in V0 the index of the first nonzero entry whose record starts with the 16-bit key
    /// in A0. It returns -1 if the table word is zero, the count is zero or below, or no record
    /// matches. Zero entries are skipped without reading any record.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void iSPCH_FindBank_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // lui $v0, 0x8014
        c.V0 = 0x80140000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // lw $a1, -0x7C5C($v0)
        c.A1 = mem.ReadU32(c.V0 + 0xFFFF83A4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 0xFFFF83A4, c.A1);
        // With no table this path leads straight to the -1 at the end; the lui here does not
        // affect the result.
        if (c.A1 == 0)
        {
            // lui $v0, 0x8014
            c.V0 = 0x80140000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            // lui $v0, 0x8014
            c.V0 = 0x80140000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // lw $v0, -0x7C58($v0)
            c.V0 = mem.ReadU32(c.V0 + 0xFFFF83A8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xFFFF83A8, c.V0);
            if ((int)c.V0 <= 0)
            {
                // move $v1, $zero
                c.V1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
            }
            else
            {
                // move $v1, $zero
                c.V1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                // andi $a0, 0xFFFF
                var t = c.A0;
                // Only the low 16 bits of A0 take part, so keys 0x12345 and 0x2345 match the same
                // record.
                c.A0 = c.A0 & 0xFFFF;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, unchecked((ushort)65535), c.A0, t);
                // move $a2, $v0
                c.A2 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);

                while (true)
                {
                    Interrupts.Poll(c, m);

                    // lw $v0, 0($a1)
                    c.V0 = mem.ReadU32(c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                    // Empty entries are passed over but still advance the index.
                    if (c.V0 != 0)
                    {
                        // lh $v0, 0($v0)
                        c.V0 = mem.ReadU16(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0, c.V0);
                        // The first match returns its index: a key found in entries 1 and 3 yields
                        // 1.
                        if (c.V0 == c.A0)
                        {
                            // move $v0, $v1
                            c.V0 = c.V1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                            // jr $ra
                            return;
                        }

                        // move $v0, $v1
                        c.V0 = c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                    }

                    // addiu $v1, 1
                    var _p_v1 = c.V1;
                    c.V1 = c.V1 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)1), c.V1, _p_v1);

                    // slt $v0, $v1, $a2
                    var slt3_a = c.V1;
                    var slt3_b = c.A2;
                    c.V0 = (int)c.V1 < (int)c.A2 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 6, c.V0, slt3_a, slt3_b);

                    // Leaves the scan after the last entry; the result then falls to -1.
                    if (c.V0 == 0) break;

                    // addiu $a1, 4
                    var _p_a1 = c.A1;
                    c.A1 = c.A1 + 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)4), c.A1, _p_a1);
                }
                var _dly_a1 = (c.A1);
                c.A1 = c.A1 + 4;
                var _dly_p1 = _dly_a1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)4), c.A1, _dly_p1);
            }
        }

        // li $v0, -1
        c.V0 = 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // jr $ra
        return;
    }

    /// <summary>
    /// Runs the hook in slot 1883, when set, in place of iSPCH_TestSubBankBounds_Orig.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(1883)]
    public static void iSPCH_TestSubBankBounds(CpuContext c, IMemory m)
    {

    var hook = __HookSlots[1883];
    if (hook != null)
    {
        hook(c, m);
        return;
    }
    iSPCH_TestSubBankBounds_Orig(c, m);
    }


    /// <summary>
    /// Returns 1 in V0 when A1 is below the halfword at offset 6 of the record for bank A0, else 0.
    /// It returns 0 when the table word is zero, A0 or A1 is negative, or that halfword equals
    /// 0xFFFF. With a stored 10, A1 = 3 gives 1 and A1 = 10 gives 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void iSPCH_TestSubBankBounds_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint t;

        // lui $v0, 0x8014
        c.V0 = 0x80140000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // lw $v1, -0x7C5C($v0)
        c.V1 = mem.ReadU32(c.V0 + 0xFFFF83A4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 0xFFFF83A4, c.V1);
        if (c.V1 == 0)
        {
            // move $a2, $zero
            c.A2 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        }
        else
        {
            // move $a2, $zero
            c.A2 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            // A negative bank index returns 0 without reading the table.
            if ((int)c.A0 < 0)
            {
                // sll $v0, $a0, 2
                t = c.A0;
                c.V0 = c.A0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, t);
            }
            else
            {
                // sll $v0, $a0, 2
                var _p_v0 = c.A0;
                c.V0 = c.A0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, _p_v0);
                // addu $v0, $v1
                var add_a = c.V0;
                var add_b = c.V1;
                // Address of entry A0 in the table: index 2 on a table at T gives T+8.
                c.V0 = add_a + add_b;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, add_a, add_b);
                // lw $a0, 0($v0)
                c.A0 = mem.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0, c.A0);
                // lh $v1, 6($a0)
                c.V1 = mem.ReadU16(c.A0 + 6u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 6u, c.V1);
                // ori $v0, $zero, 0xFFFF
                t = 0;
                c.V0 = unchecked(t | 65535);
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, unchecked((ushort)65535), c.V0, t);
                // A halfword of 0xFFFF makes the result 0 whatever A1 is.
                if (c.V1 != c.V0)
                {
                    // A negative A1 returns 0 even though the signed compare below would pass it.
                    if ((int)c.A1 < 0)
                    {
                        // move $v0, $v1
                        c.V0 = c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                    }
                    else
                    {
                        // move $v0, $v1
                        c.V0 = c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                        // slt $a2, $a1, $v0
                        var slt4_a = c.A1;
                        var slt4_b = c.V0;
                        // Signed compare: 1 only when A1 is strictly below the stored value.
                        c.A2 = (int)c.A1 < (int)c.V0 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(6, 5, 2, c.A2, slt4_a, slt4_b);
                    }
                }
            }
        }

        // move $v0, $a2
        c.V0 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 6, c.V0);
        // jr $ra
        return;
    }

    /// <summary>
    /// Runs the hook in slot 1884, when set; otherwise it calls iSPCH_SetCycleBits_Orig with the
    /// same context and memory.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(1884)]
    public static void iSPCH_SetCycleBits(CpuContext c, IMemory m)
    {

    var hook = __HookSlots[1884];
    if (hook != null)
    {
        hook(c, m);
        return;
    }
    iSPCH_SetCycleBits_Orig(c, m);
    }

}
