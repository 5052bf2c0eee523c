/*
 * Takes the next buffer from a bump pointer held at address 0x1F800004, links it into the list
 * whose head word is reached through the pointer at 0x1F800000, and passes it to a HUD builder
 * routine. The code emulates MIPS instructions one by one on CpuContext registers and PSMemory.
 * Hud_FBuildGT4_Orig takes 52 bytes and calls Hud_BuildGT4__FP8POLY_GT4P13HudPmx_tShapeiiUl.
 * Hud_FBuildFT4_Orig takes 40 bytes and calls Hud_BuildFT4__FP8POLY_FT4P13HudPmx_tShapeiiUli,
 * adding a zero stack argument. The public Hud_FBuildFT4 and Hud_FBuildF4 entry points run a hook
 * from __HookSlots if one is registered, and otherwise run their _Orig body. When Pgxp.CpuTracking
 * is on, every step is also reported to PgxpCpu using MIPS register numbers (4 = a0, 29 = sp, 31 =
 * ra).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    // Generated from tag Hud_FBuildGT4__FP13HudPmx_tShapeiiUl
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Hud_FBuildGT4__FP13HudPmx_tShapeiiUl_Orig(CpuContext ctx, IMemory mem) 
    {
        // The cast is needed for ReadU32 and WriteU32, and it throws InvalidCastException if mem
        // is some other IMemory implementation.
        PSMemory ram = (PSMemory)mem;
        uint s = ctx.SP;
        // Opens a 32-byte stack frame. s keeps the SP from entry so the tracker can relate the new
        // value to the old one.
        ctx.SP = ctx.SP - 32;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, unchecked((short)-32), ctx.SP, s);
        // move      $t2, $a0
        ctx.T2 = ctx.A0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(10, 4, ctx.T2);
        // move      $t3, $a1
        ctx.T3 = ctx.A1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(11, 5, ctx.T3);
        // move      $t4, $a2
        ctx.T4 = ctx.A2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(12, 6, ctx.T4);
        // li        $t1, 0x1F800004
        ctx.T1 = 528482304;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(9, ctx.T1);
        uint pgxp_base_9 = ctx.T1;
        // t1 ends as 0x1F800004, the address of the bump pointer word: 0x1F800000 | 4.
        ctx.T1 = ctx.T1 | 4u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Ori(9, 9, unchecked((ushort)4), ctx.T1, pgxp_base_9);
        // li        $a1, 0xFFFFFF
        ctx.A1 = 16711680;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(5, ctx.A1);
        uint pgxp_base_5 = ctx.A1;
        // a1 ends as 0x00FFFFFF (0x00FF0000 | 0xFFFF), which keeps a word's low 24 bits. t0 just
        // below is 0xFF000000 and keeps the top byte. It needs no ori because its low half is
        // zero.
        ctx.A1 = ctx.A1 | 65535u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Ori(5, 5, unchecked((ushort)65535), ctx.A1, pgxp_base_5);
        // li        $t0, 0xFF000000
        ctx.T0 = 4278190080;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(8, ctx.T0);
        // sw        $ra, 0x18($sp)
        ram.WriteU32((ctx.SP + 24), ctx.RA);
        // RA is saved at sp+24 because the jal below overwrites it. It is reloaded from the same
        // slot before the frame closes.
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(31, ctx.SP + 24, ctx.RA);
        // lw        $a0, 0x0($t1)
        ctx.A0 = ram.ReadU32((ctx.T1));
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(4, ctx.T1, ctx.A0);
        // lui       $a2, 0x1F80; lw $a2, 0x0($a2)
        ctx.A2 = 528482304;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(6, ctx.A2);
        // a2 now holds the pointer stored at 0x1F800000, which is the address of the list head
        // word.
        ctx.A2 = ram.ReadU32((ctx.A2));
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(6, ctx.A2, ctx.A2);
        ctx.V1 = ram.ReadU32((ctx.A0));
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(3, ctx.A0, ctx.V1);
        // v1 is the first word of the new buffer at a0, and v0 is the head word.
        ctx.V0 = ram.ReadU32((ctx.A2));
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, ctx.A2, ctx.V0);
        uint pgxp_bit_lhs_16 = ctx.V1;
        uint pgxp_bit_rhs_16 = ctx.T0;
        ctx.V1 = pgxp_bit_lhs_16 & pgxp_bit_rhs_16;
        if (Pgxp.CpuTracking)
            PgxpCpu.Bitwise(3, 3, 8, ctx.V1, pgxp_bit_lhs_16, pgxp_bit_rhs_16);
        uint pgxp_bit_lhs_17 = ctx.V0;
        uint pgxp_bit_rhs_17 = ctx.A1;
        ctx.V0 = pgxp_bit_lhs_17 & pgxp_bit_rhs_17;
        if (Pgxp.CpuTracking)
            PgxpCpu.Bitwise(2, 2, 5, ctx.V0, pgxp_bit_lhs_17, pgxp_bit_rhs_17);
        uint pgxp_bit_lhs_18 = ctx.V1;
        uint pgxp_bit_rhs_18 = ctx.V0;
        // The buffer's first word keeps its own top byte and takes the head's low 24 bits. For
        // example, 0x0C000000 merged with head 0x00ABCDEF gives 0x0CABCDEF, so the buffer now
        // links to whatever the head pointed at.
        ctx.V1 = pgxp_bit_lhs_18 | pgxp_bit_rhs_18;
        if (Pgxp.CpuTracking)
            PgxpCpu.Bitwise(3, 3, 2, ctx.V1, pgxp_bit_lhs_18, pgxp_bit_rhs_18);
        // sw        $v1, 0x0($a0)
        ram.WriteU32((ctx.A0), ctx.V1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(3, ctx.A0, ctx.V1);
        uint pgxp_prev_0 = ctx.A0;
        // The next free address is the new buffer plus 52, which is this builder's buffer size.
        // For example, 0x80100000 becomes 0x80100034.
        ctx.V1 = ctx.A0 + (uint)unchecked((int)52);
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(3, 4, unchecked((short)52), ctx.V1, pgxp_prev_0);
        ctx.V0 = ram.ReadU32((ctx.A2));
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, ctx.A2, ctx.V0);
        uint pgxp_bit_lhs_1 = ctx.A0;
        uint pgxp_bit_rhs_1 = ctx.A1;
        // a1 becomes the low 24 bits of the new buffer's address. It serves as the head's new
        // link.
        ctx.A1 = pgxp_bit_lhs_1 & pgxp_bit_rhs_1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Bitwise(5, 4, 5, ctx.A1, pgxp_bit_lhs_1, pgxp_bit_rhs_1);
        // sw        $v1, 0x0($t1)
        ram.WriteU32((ctx.T1), ctx.V1);
        // Storing the advanced pointer means the next call gets the following 52 bytes, so calls
        // hand out consecutive buffers.
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(3, ctx.T1, ctx.V1);
        uint pgxp_bit_lhs_19 = ctx.V0;
        uint pgxp_bit_rhs_19 = ctx.T0;
        ctx.V0 = pgxp_bit_lhs_19 & pgxp_bit_rhs_19;
        if (Pgxp.CpuTracking)
            PgxpCpu.Bitwise(2, 2, 8, ctx.V0, pgxp_bit_lhs_19, pgxp_bit_rhs_19);
        uint pgxp_bit_lhs_20 = ctx.V0;
        uint pgxp_bit_rhs_20 = ctx.A1;
        // The head keeps its top byte and now links to the new buffer. With a0 = 0x80100000 the
        // head's low bits become 0x100000. Each call therefore inserts its buffer at the front of
        // the list.
        ctx.V0 = pgxp_bit_lhs_20 | pgxp_bit_rhs_20;
        if (Pgxp.CpuTracking)
            PgxpCpu.Bitwise(2, 2, 5, ctx.V0, pgxp_bit_lhs_20, pgxp_bit_rhs_20);
        // move      $a1, $t2
        ctx.A1 = ctx.T2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(5, 10, ctx.A1);
        // sw        $v0, 0x0($a2)
        ram.WriteU32((ctx.A2), ctx.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(2, ctx.A2, ctx.V0);
        // move      $a2, $t3
        ctx.A2 = ctx.T3;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(6, 11, ctx.A2);
        // sw        $a3, 0x10($sp)
        ram.WriteU32((ctx.SP + 16), ctx.A3);
        // The caller's fourth argument goes to sp+16, the first stack-argument slot in the MIPS
        // calling convention. It becomes the callee's fifth argument.
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(7, ctx.SP + 16, ctx.A3);
        // move      $a3, $t4
        ctx.A3 = ctx.T4;
        // The callee receives a0 = new buffer, a1 = original a0, a2 = original a1, a3 = original
        // a2.
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(7, 12, ctx.A3);
        // jal       Hud_BuildGT4__FP8POLY_GT4P13HudPmx_tShapeiiUl
        ctx.RA = 0x800D34B8;
        // RA holds the emulated return address so the callee can save and restore it as MIPS code
        // would. The C# call below still returns normally.
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, ctx.RA);
        Hud_BuildGT4__FP8POLY_GT4P13HudPmx_tShapeiiUl(ctx, mem);
        // lw        $ra, 0x18($sp)
        ctx.RA = ram.ReadU32((ctx.SP + 24));
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, ctx.SP + 24, ctx.RA);
        // jr        $ra
        uint s_1 = ctx.SP;
        // Closes the frame, so SP returns to its value on entry.
        ctx.SP = ctx.SP + 32;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, unchecked((short)32), ctx.SP, s_1);
    }

    // Generated from tag Hud_FBuildFT4__FP13HudPmx_tShapeiiUl
    [MethodImpl(MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(1502)]
    public static void Hud_FBuildFT4__FP13HudPmx_tShapeiiUl(CpuContext ctx, IMemory mem) 
    {
        // If slot 1502 has a registered delegate, it fully replaces the original body, which then
        // does not run at all.
        var slot = __HookSlots[1502];
        if (slot != null) { slot(ctx, mem); return; }
        Hud_FBuildFT4__FP13HudPmx_tShapeiiUl_Orig(ctx, mem);
    }

    // Generated from tag Hud_FBuildFT4__FP13HudPmx_tShapeiiUl
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Hud_FBuildFT4__FP13HudPmx_tShapeiiUl_Orig(CpuContext ctx, IMemory mem) 
    {
        PSMemory ram = (PSMemory)mem;
        uint s = ctx.SP;
        // This is the same sequence as the GT4 builder, except for the buffer size and an extra
        // stack argument.
        ctx.SP = ctx.SP - 32;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, unchecked((short)-32), ctx.SP, s);
        // move      $t2, $a0
        ctx.T2 = ctx.A0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(10, 4, ctx.T2);
        // move      $t3, $a1
        ctx.T3 = ctx.A1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(11, 5, ctx.T3);
        // move      $t4, $a2
        ctx.T4 = ctx.A2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(12, 6, ctx.T4);
        // li        $t1, 0x1F800004
        ctx.T1 = 528482304;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(9, ctx.T1);
        uint pgxp_base_9 = ctx.T1;
        ctx.T1 = ctx.T1 | 4u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Ori(9, 9, unchecked((ushort)4), ctx.T1, pgxp_base_9);
        // li        $a1, 0xFFFFFF
        ctx.A1 = 16711680;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(5, ctx.A1);
        uint pgxp_base_5 = ctx.A1;
        ctx.A1 = ctx.A1 | 65535u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Ori(5, 5, unchecked((ushort)65535), ctx.A1, pgxp_base_5);
        // li        $t0, 0xFF000000
        ctx.T0 = 4278190080;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(8, ctx.T0);
        // sw        $ra, 0x18($sp)
        ram.WriteU32((ctx.SP + 24), ctx.RA);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(31, ctx.SP + 24, ctx.RA);
        // lw        $a0, 0x0($t1)
        ctx.A0 = ram.ReadU32((ctx.T1));
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(4, ctx.T1, ctx.A0);
        // lui       $a2, 0x1F80; lw $a2, 0x0($a2)
        ctx.A2 = 528482304;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(6, ctx.A2);
        ctx.A2 = ram.ReadU32((ctx.A2));
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(6, ctx.A2, ctx.A2);
        ctx.V1 = ram.ReadU32((ctx.A0));
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(3, ctx.A0, ctx.V1);
        ctx.V0 = ram.ReadU32((ctx.A2));
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, ctx.A2, ctx.V0);
        uint pgxp_bit_lhs_16 = ctx.V1;
        uint pgxp_bit_rhs_16 = ctx.T0;
        ctx.V1 = pgxp_bit_lhs_16 & pgxp_bit_rhs_16;
        if (Pgxp.CpuTracking)
            PgxpCpu.Bitwise(3, 3, 8, ctx.V1, pgxp_bit_lhs_16, pgxp_bit_rhs_16);
        uint pgxp_bit_lhs_17 = ctx.V0;
        uint pgxp_bit_rhs_17 = ctx.A1;
        ctx.V0 = pgxp_bit_lhs_17 & pgxp_bit_rhs_17;
        if (Pgxp.CpuTracking)
            PgxpCpu.Bitwise(2, 2, 5, ctx.V0, pgxp_bit_lhs_17, pgxp_bit_rhs_17);
        uint pgxp_bit_lhs_18 = ctx.V1;
        uint pgxp_bit_rhs_18 = ctx.V0;
        ctx.V1 = pgxp_bit_lhs_18 | pgxp_bit_rhs_18;
        if (Pgxp.CpuTracking)
            PgxpCpu.Bitwise(3, 3, 2, ctx.V1, pgxp_bit_lhs_18, pgxp_bit_rhs_18);
        // sw        $v1, 0x0($a0)
        ram.WriteU32((ctx.A0), ctx.V1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(3, ctx.A0, ctx.V1);
        uint pgxp_prev_0 = ctx.A0;
        // The buffer here is 40 bytes, so the bump pointer at 0x1F800004 advances by 40 instead of
        // 52.
        ctx.V1 = ctx.A0 + (uint)unchecked((int)40);
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(3, 4, unchecked((short)40), ctx.V1, pgxp_prev_0);
        ctx.V0 = ram.ReadU32((ctx.A2));
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, ctx.A2, ctx.V0);
        uint pgxp_bit_lhs_1 = ctx.A0;
        uint pgxp_bit_rhs_1 = ctx.A1;
        ctx.A1 = pgxp_bit_lhs_1 & pgxp_bit_rhs_1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Bitwise(5, 4, 5, ctx.A1, pgxp_bit_lhs_1, pgxp_bit_rhs_1);
        // sw        $v1, 0x0($t1)
        ram.WriteU32((ctx.T1), ctx.V1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(3, ctx.T1, ctx.V1);
        uint pgxp_bit_lhs_19 = ctx.V0;
        uint pgxp_bit_rhs_19 = ctx.T0;
        ctx.V0 = pgxp_bit_lhs_19 & pgxp_bit_rhs_19;
        if (Pgxp.CpuTracking)
            PgxpCpu.Bitwise(2, 2, 8, ctx.V0, pgxp_bit_lhs_19, pgxp_bit_rhs_19);
        uint pgxp_bit_lhs_20 = ctx.V0;
        uint pgxp_bit_rhs_20 = ctx.A1;
        // As before, the head keeps its top byte and its low 24 bits now point to the new 40-byte
        // buffer.
        ctx.V0 = pgxp_bit_lhs_20 | pgxp_bit_rhs_20;
        if (Pgxp.CpuTracking)
            PgxpCpu.Bitwise(2, 2, 5, ctx.V0, pgxp_bit_lhs_20, pgxp_bit_rhs_20);
        // move      $a1, $t2
        ctx.A1 = ctx.T2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(5, 10, ctx.A1);
        // sw        $v0, 0x0($a2)
        ram.WriteU32((ctx.A2), ctx.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(2, ctx.A2, ctx.V0);
        // move      $a2, $t3
        ctx.A2 = ctx.T3;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(6, 11, ctx.A2);
        // sw        $a3, 0x10($sp)
        ram.WriteU32((ctx.SP + 16), ctx.A3);
        // The caller's fourth argument is placed at sp+16 as the callee's fifth argument.
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(7, ctx.SP + 16, ctx.A3);
        // move      $a3, $t4
        ctx.A3 = ctx.T4;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(7, 12, ctx.A3);
        // sw        $zero, 0x14($sp)
        ram.WriteU32((ctx.SP + 20), 0);
        // Zero is written at sp+20 as the callee's sixth argument, its trailing int.
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(0, ctx.SP + 20, 0);
        // jal       Hud_BuildFT4__FP8POLY_FT4P13HudPmx_tShapeiiUli
        ctx.RA = 0x800D3548;
        // RA is set to this function's own return point inside the callee.
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, ctx.RA);
        Hud_BuildFT4__FP8POLY_FT4P13HudPmx_tShapeiiUli(ctx, mem);
        // lw        $ra, 0x18($sp)
        ctx.RA = ram.ReadU32((ctx.SP + 24));
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, ctx.SP + 24, ctx.RA);
        // jr        $ra
        uint s_1 = ctx.SP;
        // Releases the 32-byte frame after RA has been restored from sp+24.
        ctx.SP = ctx.SP + 32;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, unchecked((short)32), ctx.SP, s_1);
    }

    // Generated from tag Hud_FBuildF4__FiiiiiUlcc
    [MethodImpl(MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(1503)]
    public static void Hud_FBuildF4__FiiiiiUlcc(CpuContext ctx, IMemory mem) 
    {
        // Slot 1503 follows the same rule: a registered delegate runs in place of
        // Hud_FBuildF4__FiiiiiUlcc_Orig.
        var slot = __HookSlots[1503];
        if (slot != null) { slot(ctx, mem); return; }
        Hud_FBuildF4__FiiiiiUlcc_Orig(ctx, mem);
    }
}
