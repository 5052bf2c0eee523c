/*
 * Runs translated MIPS routines against a CpuContext register file and emulated memory, and
 * mirrors each instruction to the PGXP tracker whenever Pgxp.CpuTracking is set.
 * func_8003E660_Orig fills caller-supplied outputs and resets three halfword fields at 0x11E,
 * 0x120 and 0x122 of the object in A0 to -1. It then asks that object, through a table-driven
 * indirect call, to fill a stack buffer; depending on the result and a global flag byte, it copies
 * three bytes of that buffer into those fields and formats a string into a fixed global buffer.
 * UpdateVideoWall compares the same three fields with a record passed in A1 and, only when they
 * differ, starts a shape load, rewrites the fields and refreshes the embedded object at 0x304,
 * which TurnOffVideoWall also targets. Each HookSlot entry point runs a registered mod delegate in
 * place of its _Orig body when one is present.
 */
using System.Runtime.CompilerServices;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Modding;

using static Recompiled.nfs4_nfs4;

namespace Recompiled;

public static partial class nfs4_front
{
    /// <summary>
    /// Inputs are A0 (the object), A1 and A2 (halfword outputs), A3 (a word output) and a fifth
    /// word pointer taken from the caller's stack. On return *A1 is 0x34, *A2 is 5 and *A3 is
    /// 0x80011AD8. The fifth pointer receives 0x800430B8 only when the indirect call returned
    /// nonzero and the global byte was zero; otherwise it receives 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003E660_Orig(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is any IMemory implementation other than
        // PSMemory.
        var mem = (PSMemory)m;
        // These scratch locals hold a register's value from before an instruction so the tracker
        // call can receive both old and new values; they carry nothing from one instruction to the
        // next.
        uint val = 0x00000000u;
        uint old = 0x00000000u;
        uint sp = 0x00000000u;
        uint gpr = 0x00000000u;
        uint lo = 0x00000000u;
        uint tmp = 0x00000000u;
        // addiu      $sp, $sp, -0xf0
        {
            old = c.SP;
            // The 240-byte frame holds the saved S0, S1, S2 and RA at 0xE0 to 0xEC, and the area
            // from 0x10 upward is the buffer the indirect call fills.
            c.SP = c.SP - 240u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-240), c.SP, old);
        }

        // sw         $s1, 0xe4($sp)
        mem.WriteU32(c.SP + 0x000000E4u, c.S1);
        // S1 and S2 must survive both calls below, so the caller's values are saved here and
        // reloaded in the epilogue.
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x000000E4u, c.S1);

        // move       $s1, $a0
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);

        // sw         $s0, 0xe0($sp)
        mem.WriteU32(c.SP + 0x000000E0u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x000000E0u, c.S0);

        // move       $s0, $zero
        c.S0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);

        // sw         $s2, 0xe8($sp)
        mem.WriteU32(c.SP + 0x000000E8u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x000000E8u, c.S2);

        // lw         $s2, 0x100($sp)
        c.S2 = mem.ReadU32(c.SP + 0x00000100u);
        // After the 0xF0 frame, SP+0x100 is offset 0x10 of the caller's frame. Under the MIPS O32
        // convention that is the fifth-argument slot, because the first four arguments travel in
        // A0 to A3.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x00000100u, c.S2);

        // addiu      $v0, $zero, 0x34
        c.V0 = 0x00000034u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

        // sw         $ra, 0xec($sp)
        mem.WriteU32(c.SP + 0x000000ECu, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x000000ECu, c.RA);

        // sh         $v0, 0x0($a1)
        mem.WriteU16(c.A1 + 0x00000000u, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 0x00000000u, c.V0);

        // addiu      $v0, $zero, 0x5
        c.V0 = 0x00000005u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

        // sh         $v0, 0x0($a2)
        mem.WriteU16(c.A2 + 0x00000000u, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 0x00000000u, c.V0);

        // addiu      $v0, $zero, -0x1
        c.V0 = 0xFFFFFFFFu;
        // -1 is stored as halfword 0xFFFF in all three fields. UpdateVideoWall reads 0x11E back as
        // a signed -1, which no zero-extended byte can equal.
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

        // sh         $v0, 0x11e($s1)
        mem.WriteU16(c.S1 + 0x0000011Eu, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 0x0000011Eu, c.V0);

        // sh         $v0, 0x120($s1)
        mem.WriteU16(c.S1 + 0x00000120u, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 0x00000120u, c.V0);

        // sh         $v0, 0x122($s1)
        mem.WriteU16(c.S1 + 0x00000122u, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 0x00000122u, c.V0);

        // lui        $v0, 0x8001
        c.V0 = 0x80010000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

        // addiu      $v0, $v0, 0x1ad8
        old = c.V0;
        c.V0 = c.V0 + 0x00001AD8u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x1AD8, c.V0, old);

        // sw         $v0, 0x0($a3)
        mem.WriteU32(c.A3 + 0x00000000u, c.V0);
        // *A3 is written before the call, so it is set whatever the later outcome is.
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3 + 0x00000000u, c.V0);

        // lw         $v0, 0x60($s1)
        c.V0 = mem.ReadU32(c.S1 + 0x00000060u);
        // This is table dispatch: the word at object+0x60 points to a table, the signed halfword
        // at +0x68 is added to the object pointer to form A0, and the word at +0x6C is the target.
        // For example, an adjustment of -8 on object 0x80100000 gives A0 = 0x800FFFF8.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x00000060u, c.V0);

        // addiu      $a1, $sp, 0x10
        sp = c.SP;
        // A1 points the callee at the buffer at SP+0x10. The bytes read later at 0x10, 0xD7 and
        // 0xD8, and the string argument at 0x20, all come from this area.
        c.A1 = c.SP + 0x00000010u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)16, c.A1, sp);

        // lh         $a0, 0x68($v0)
        c.A0 = (uint)(short)(mem.ReadU16(c.V0 + 0x00000068u));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 0x00000068u, c.A0);

        // lw         $v0, 0x6c($v0)
        c.V0 = mem.ReadU32(c.V0 + 0x0000006Cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x0000006Cu, c.V0);

        // addu       $a0, $s1, $a0
        gpr = c.S1;
        lo = c.A0;
        c.A0 = gpr + lo;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, gpr, lo);

        // jalr       $v0
        c.RA = 2147739336u;
        Dispatcher.Call(c, m, c.V0);

        // Both arms load 0x80040000. On a zero result S0 keeps the 0 from the earlier move, so the
        // fifth pointer is cleared below.
        if (c.V0 == 0u)
        {
            // lui        $v0, 0x8004
            c.V0 = 0x80040000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            // lui        $v0, 0x8004
            c.V0 = 0x80040000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

            // lw         $v0, 0x19a8($v0)
            c.V0 = mem.ReadU32(c.V0 + 0x000019A8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x000019A8u, c.V0);

            // lbu        $v0, 0x22c($v0)
            c.V0 = (uint)(mem.ReadU8(c.V0 + 0x0000022Cu));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

            // sltiu      $s0, $v0, 0x1
            tmp = c.V0;
            c.S0 = (c.V0 < 1u) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(16, 2, (ushort)0x0001, c.S0, tmp);
        }

        // S0 holds the flag from above. Both arms then reuse S0 for the 0x80040000 base, because
        // the flag is no longer needed.
        if (c.S0 == 0u)
        {
            // lui        $s0, 0x8004
            c.S0 = 0x80040000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);

            // sw         $zero, 0x0($s2)
            mem.WriteU32(c.S2 + 0x00000000u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 0x00000000u, 0u);
        }
        else
        {
            // lui        $s0, 0x8004
            c.S0 = 0x80040000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);

            // addiu      $s0, $s0, 0x30b8
            old = c.S0;
            // 0x800430B8 is sprintf's destination. It is kept in callee-saved S0 because A0 is
            // caller-saved and may be changed by sprintf, and the address is needed afterwards.
            c.S0 = c.S0 + 0x000030B8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)0x30B8, c.S0, old);

            // move       $a0, $s0
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);

            // lbu        $v0, 0xd8($sp)
            c.V0 = (uint)(mem.ReadU8(c.SP + 0x000000D8u));
            // The byte at SP+0xD8 goes zero-extended into 0x11E, and the byte at SP+0xD7 into
            // 0x122; both come from the buffer the indirect call filled.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

            // lui        $a1, 0x8001
            c.A1 = 0x80010000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);

            // sh         $v0, 0x11e($s1)
            mem.WriteU16(c.S1 + 0x0000011Eu, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 0x0000011Eu, c.V0);

            // lbu        $v0, 0xd7($sp)
            c.V0 = (uint)(mem.ReadU8(c.SP + 0x000000D7u));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

            // addiu      $a1, $a1, 0x1a84
            old = c.A1;
            // A1 becomes 0x80011A84, sprintf's format argument, and A2 is set next to SP+0x20 as
            // the first value argument.
            c.A1 = c.A1 + 0x00001A84u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)0x1A84, c.A1, old);

            // sh         $v0, 0x122($s1)
            mem.WriteU16(c.S1 + 0x00000122u, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 0x00000122u, c.V0);

            // lbu        $v0, 0x10($sp)
            c.V0 = (uint)(mem.ReadU8(c.SP + 0x00000010u));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

            // addiu      $a2, $sp, 0x20
            sp = c.SP;
            c.A2 = c.SP + 0x00000020u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)32, c.A2, sp);

            // sll        $v0, $v0, 24
            val = c.V0;
            // sll then sra by 24 sign-extends the byte at SP+0x10. 0xFF becomes 0xFF000000, then
            // 0xFFFFFFFF, and is stored as 0xFFFF (-1); 0x05 stays 5. So 0x120 holds a signed
            // value while 0x11E and 0x122 hold unsigned ones.
            c.V0 = c.V0 << 24;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, val);

            // sra        $v0, $v0, 24
            old = c.V0;
            c.V0 = (uint)((int)c.V0 >> 24);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, old);

            // sh         $v0, 0x120($s1)
            mem.WriteU16(c.S1 + 0x00000120u, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 0x00000120u, c.V0);

            // jal        sprintf
            c.RA = 2147739428u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // sprintf's return value in V0 is not used.
            sprintf(c, m);

            // sw         $s0, 0x0($s2)
            mem.WriteU32(c.S2 + 0x00000000u, c.S0);
            // The pointer is stored only after sprintf returns, so the caller receives the buffer
            // address once the formatting call has written it.
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S2 + 0x00000000u, c.S0);
        }

        // lw         $ra, 0xec($sp)
        c.RA = mem.ReadU32(c.SP + 0x000000ECu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x000000ECu, c.RA);

        // lw         $s2, 0xe8($sp)
        c.S2 = mem.ReadU32(c.SP + 0x000000E8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x000000E8u, c.S2);

        // lw         $s1, 0xe4($sp)
        c.S1 = mem.ReadU32(c.SP + 0x000000E4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x000000E4u, c.S1);

        // lw         $s0, 0xe0($sp)
        c.S0 = mem.ReadU32(c.SP + 0x000000E0u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x000000E0u, c.S0);

        // addiu      $sp, $sp, 0xf0
        sp = c.SP;
        c.SP = c.SP + 0x000000F0u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0xF0, c.SP, sp);

        // jr         $ra
        return;
    }

    /// <summary>
    /// When slot 673 holds a delegate, that delegate replaces the whole body, including its frame
    /// handling and calls; otherwise the _Orig body runs with the unchanged context.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(673)]
    public static void UpdateVideoWall__25tScreenCarSelectTwoPlayerR8tCarInfo(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[673];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        UpdateVideoWall__25tScreenCarSelectTwoPlayerR8tCarInfo_Orig(c, m);
    }

    /// <summary>
    /// S1 holds the object from A0 and S0 holds the record from A1. The update path runs when
    /// record byte 0xC8 differs from 0x11E, or byte 0 differs from 0x120, or byte 2 equals 7 and
    /// byte 0xC7 differs from 0x122.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void UpdateVideoWall__25tScreenCarSelectTwoPlayerR8tCarInfo_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint val = 0x00000000u;
        uint old = 0x00000000u;
        uint sp = 0x00000000u;
        uint gpr = 0x00000000u;
        // skip is set when the stored fields already match the record; it bypasses the shape load,
        // the field writes and both refresh calls.
        bool skip = false;
        // addiu      $sp, $sp, -0x20
        {
            old = c.SP;
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, old);
        }

        // sw         $s1, 0x14($sp)
        mem.WriteU32(c.SP + 0x00000014u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x00000014u, c.S1);

        // move       $s1, $a0
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);

        // sw         $s0, 0x10($sp)
        mem.WriteU32(c.SP + 0x00000010u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x00000010u, c.S0);

        // move       $s0, $a1
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);

        // sw         $ra, 0x18($sp)
        mem.WriteU32(c.SP + 0x00000018u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x00000018u, c.RA);

        // lbu        $v1, 0xc8($s0)
        c.V1 = (uint)(mem.ReadU8(c.S0 + 0x000000C8u));
        // The zero-extended byte (0 to 255) is compared with a signed halfword, so a field still
        // holding -1 always leads to the update path.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);

        // lh         $v0, 0x11e($s1)
        c.V0 = (uint)(short)(mem.ReadU16(c.S1 + 0x0000011Eu));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 0x0000011Eu, c.V0);

        if (c.V1 == c.V0)
        {
            // lb         $v1, 0x0($s0)
            c.V1 = (uint)((sbyte)(mem.ReadU8(c.S0 + 0x00000000u)));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);

            // lh         $v0, 0x120($s1)
            c.V0 = (uint)(short)(mem.ReadU16(c.S1 + 0x00000120u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 0x00000120u, c.V0);

            if (c.V1 != c.V0)
            {
                // addiu      $v0, $zero, 0x7
                c.V0 = 0x00000007u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                // addiu      $v0, $zero, 0x7
                c.V0 = 0x00000007u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                // lbu        $v1, 0x2($s0)
                c.V1 = (uint)(mem.ReadU8(c.S0 + 0x00000002u));
                // The 0xC7 against 0x122 check only counts when record byte 2 is 7; any other
                // value there skips. For example, byte 2 = 3 with 0xC8 and byte 0 matching means
                // no update.
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);

                if (c.V1 != c.V0)
                {
                    skip = true;
                }
                else
                {
                    // lh         $v1, 0x122($s1)
                    c.V1 = (uint)(short)(mem.ReadU16(c.S1 + 0x00000122u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 0x00000122u, c.V1);

                    // lbu        $v0, 0xc7($s0)
                    c.V0 = (uint)(mem.ReadU8(c.S0 + 0x000000C7u));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

                    if (c.V1 == c.V0)
                    {
                        skip = true;
                    }
                }
            }
        }

        if (!skip)
        {
            // lb         $v0, 0x0($s0)
            c.V0 = (uint)((sbyte)(mem.ReadU8(c.S0 + 0x00000000u)));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

            // A negative record byte 0 skips only the shape load; the fields, the word at 0x384
            // and both refresh calls are still written and run.
            if ((int)c.V0 < 0)
            {
                // move       $a0, $s1
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            }
            else
            {
                // move       $a0, $s1
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);

                // addiu      $a1, $s0, 0x10
                old = c.S0;
                // The shape load receives the object and record+0x10. S0 and S1 are callee-saved,
                // so both pointers remain valid after it returns.
                c.A1 = c.S0 + 0x00000010u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, (short)16, c.A1, old);

                // jal        AsyncLoadSwapShapeFile__7tScreenPc
                c.RA = 2147739588u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                AsyncLoadSwapShapeFile__7tScreenPc(c, m);
            }

            // lbu        $v0, 0xc8($s0)
            c.V0 = (uint)(mem.ReadU8(c.S0 + 0x000000C8u));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

            // sh         $v0, 0x11e($s1)
            mem.WriteU16(c.S1 + 0x0000011Eu, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 0x0000011Eu, c.V0);

            // lbu        $v0, 0x0($s0)
            c.V0 = (uint)(mem.ReadU8(c.S0 + 0x00000000u));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

            // sll        $v0, $v0, 24
            val = c.V0;
            c.V0 = c.V0 << 24;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, val);

            // sra        $v0, $v0, 24
            old = c.V0;
            c.V0 = (uint)((int)c.V0 >> 24);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, old);

            // sh         $v0, 0x120($s1)
            mem.WriteU16(c.S1 + 0x00000120u, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 0x00000120u, c.V0);

            // lbu        $v0, 0xc7($s0)
            c.V0 = (uint)(mem.ReadU8(c.S0 + 0x000000C7u));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

            // addiu      $a0, $s1, 0x304
            gpr = c.S1;
            c.A0 = c.S1 + 0x00000304u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)0x304, c.A0, gpr);

            // sw         $zero, 0x384($s1)
            mem.WriteU32(c.S1 + 0x00000384u, 0u);
            // The word at 0x384 is zeroed before func_80037050 runs on the embedded object at
            // 0x304, whose address was put in A0 just above.
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 0x00000384u, 0u);

            // sh         $v0, 0x122($s1)
            mem.WriteU16(c.S1 + 0x00000122u, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 0x00000122u, c.V0);

            // jal        func_80037050
            c.RA = 2147739640u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80037050(c, m);

            // addu       $a0, $zero, $s1
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);

            // addu       $a1, $zero, $zero
            c.A1 = 0u;
            // SetBrightness receives the object and two zero arguments; A2 copies the just-cleared
            // A1.
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);

            // addu       $a2, $zero, $a1
            c.A2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);

            // jal        SetBrightness__16tScreenCarSelectss
            c.RA = 2147739656u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetBrightness__16tScreenCarSelectss(c, m);
        }

        // lw         $ra, 0x18($sp)
        c.RA = mem.ReadU32(c.SP + 0x00000018u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x00000018u, c.RA);

        // lw         $s1, 0x14($sp)
        c.S1 = mem.ReadU32(c.SP + 0x00000014u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x00000014u, c.S1);

        // lw         $s0, 0x10($sp)
        c.S0 = mem.ReadU32(c.SP + 0x00000010u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x00000010u, c.S0);

        // addiu      $sp, $sp, 0x20
        sp = c.SP;
        c.SP = c.SP + 0x00000020u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, sp);

        // jr         $ra
        return;
    }

    /// <summary>
    /// Slot 674 replaces TurnOffVideoWall's _Orig body when it holds a delegate.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(674)]
    public static void TurnOffVideoWall__25tScreenCarSelectTwoPlayer(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[674];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        TurnOffVideoWall__25tScreenCarSelectTwoPlayer_Orig(c, m);
    }

    /// <summary>
    /// The 24-byte frame exists only to keep RA across the call. A0 is advanced by 0x304 so the
    /// callee receives the same embedded object that UpdateVideoWall hands to func_80037050.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void TurnOffVideoWall__25tScreenCarSelectTwoPlayer_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint old = 0x00000000u;
        uint sp = 0x00000000u;
        // addiu      $sp, $sp, -0x18
        {
            old = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, old);
        }

        // sw         $ra, 0x10($sp)
        mem.WriteU32(c.SP + 0x00000010u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x00000010u, c.RA);

        // addiu      $a0, $a0, 0x304
        old = c.A0;
        c.A0 = c.A0 + 0x00000304u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0x304, c.A0, old);

        // jal        TurnOffInstant__10tVideoWall
        c.RA = 2147739692u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        TurnOffInstant__10tVideoWall(c, m);

        // lw         $ra, 0x10($sp)
        c.RA = mem.ReadU32(c.SP + 0x00000010u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x00000010u, c.RA);

        // addiu      $sp, $sp, 0x18
        sp = c.SP;
        c.SP = c.SP + 0x00000018u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, sp);

        // jr         $ra
        return;
    }

    /// <summary>
    /// Slot 675 replaces DrawBackground's _Orig body when it holds a delegate; otherwise that body
    /// runs with the registers exactly as received.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(675)]
    public static void DrawBackground__25tScreenCarSelectTwoPlayer(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[675];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        DrawBackground__25tScreenCarSelectTwoPlayer_Orig(c, m);
    }
}
