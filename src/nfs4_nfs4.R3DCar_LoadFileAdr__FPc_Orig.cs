/*
 * Runs car routines on a CPU context and emulated memory one MIPS instruction at a time, with each
 * step marked by the instruction in the comment above it. Each body follows the calling
 * convention: arguments arrive in A0–A2 and results leave in V0. The saved registers and RA that a
 * body uses are spilled to a stack frame and restored before SP is put back. When Pgxp.CpuTracking
 * is on, each register or memory change is reported to PgxpCpu right after it is made. The hooked
 * entry points run the delegate in their __HookSlots entry when one is set, and otherwise call the
 * matching _Orig method.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Reserves a buffer sized by filesize and loads into it. The incoming A0 is held in S0 across
    /// filesize, and the V0 it returns becomes A0 for Platform_TempReserveMemory. The buffer
    /// address that comes back is passed as A1 to loadfileatadr and finally returned in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void R3DCar_LoadFileAdr__FPc_Orig(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if the memory passed in is not a PSMemory.
        var b = (PSMemory)m;

        // addiu $sp,$sp,-0x18
        uint oldSp = c.SP;
        c.SP = unchecked(c.SP - 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, oldSp);

        // sw $s0,0x10($sp)
        b.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);

        // sw $ra,0x14($sp)
        b.WriteU32(c.SP + 20u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);

        // move $s0,$a0
        c.S0 = c.A0;
        // S0 keeps the incoming argument across the filesize call, because A0 is an argument
        // register that the callee is free to overwrite.
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);

        // return address
        c.RA = 2148203260u;
        // RA is set to the address following the call in emulated code, so callees see the
        // expected return address. Control still comes back here through the C# call.
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        // jal filesize
        filesize(c, m);

        // move $a0,$v0
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);

        // lui $a1,0x8014
        c.A1 = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);

        // addiu $a1,$a1,-0x19d4
        uint oldA1 = c.A1;
        c.A1 = unchecked(c.A1 - 6612u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -6612, c.A1, oldA1);

        // return address
        c.RA = 2148203276u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        // jal Platform_TempReserveMemory
        Platform_TempReserveMemory__FiPc(c, m);

        // move $a0,$s0
        c.A0 = c.S0;
        // The order matters: A0 must take the saved argument from S0 before the next step
        // overwrites S0 with the reserved buffer.
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);

        // move $s0,$v0
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);

        // move $a1,$s0
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);

        // return address
        c.RA = 2148203292u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        // jal loadfileatadr
        loadfileatadr(c, m);

        // move $v0,$s0
        c.V0 = c.S0;
        // The caller receives the buffer address rather than whatever loadfileatadr left in V0.
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);

        // lw $ra,0x14($sp)
        c.RA = b.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);

        // lw $s0,0x10($sp)
        c.S0 = b.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);

        // addiu $sp,$sp,0x18
        uint spBeforeRestore = c.SP;
        c.SP = unchecked(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, spBeforeRestore);
    }

    /// <summary>
    /// Reads hook slot 1147 on every call, so a hook installed at run time replaces the car-name
    /// routine for all callers. With no hook, the _Orig body runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1147)]
    public static void R3DCar_GetCarName__FPcii(CpuContext c, IMemory m)
    {
        var __hook = __HookSlots[1147];
        if (__hook is not null) __hook(c, m); else R3DCar_GetCarName__FPcii_Orig(c, m);
    }

    /// <summary>
    /// Formats into the buffer at A0 with sprintf, passing a format address in A1 and the address
    /// of a 5-byte table row chosen by the index in A1. For indices 22 through 27 it then
    /// overwrites the third byte of the result with a character picked through two lookup tables,
    /// using the column in A2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void R3DCar_GetCarName__FPcii_Orig(CpuContext c, IMemory m)
    {
        var b = (PSMemory)m;

        // addiu $sp,$sp,-0x20
        uint oldSp = c.SP;
        c.SP = unchecked(c.SP - 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, oldSp);

        // sw $s1,0x14($sp)
        b.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);

        // move $s1,$a0
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);

        // sw $s2,0x18($sp)
        b.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);

        // move $s2,$a2
        c.S2 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 6, c.S2);

        // sw $s0,0x10($sp)
        b.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);

        // addiu $s0,$a1,-0x16
        uint carIndex = c.A1;
        // S0 holds index − 22 in a callee-saved register so that it survives sprintf. An index
        // below 22 wraps to a huge unsigned value.
        c.S0 = unchecked(c.A1 - 22u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 5, -22, c.S0, carIndex);

        // lui $v1,0x8014
        c.V1 = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

        // sll $v0,$a1,0x2
        uint shiftSource = c.A1;
        // Shifting left by 2 and then adding the index gives index × 5, the row stride. For index
        // 24 that is 120.
        c.V0 = c.A1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 2, c.V0, shiftSource);

        // addu $v0,$v0,$a1
        uint addLeft = c.V0;
        uint addRight = c.A1;
        c.V0 = unchecked(addLeft + addRight);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, addLeft, addRight);

        // lui $a2,0x8011
        c.A2 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);

        // addiu $a2,$a2,0x42fc
        uint oldA2 = c.A2;
        c.A2 = unchecked(c.A2 + 17148u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 17148, c.A2, oldA2);

        // addiu $a1,$v1,-0x19cc
        uint oldV1 = c.V1;
        c.A1 = unchecked(c.V1 - 6604u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 3, -6604, c.A1, oldV1);

        // sw $ra,0x1c($sp)
        b.WriteU32(c.SP + 28u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28u, c.RA);

        // addu $a2,$v0,$a2
        uint tableOffset = c.V0;
        uint tableBase = c.A2;
        // A2 now points at this index's row inside the table at the constant base, and it becomes
        // sprintf's third argument.
        c.A2 = unchecked(tableOffset + tableBase);
        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 2, 6, c.A2, tableOffset, tableBase);

        // return address
        c.RA = 2148203376u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        // jal sprintf
        sprintf(c, m);

        // sltiu $v0,$s0,0x6
        uint compareSource = c.S0;
        // The compare is unsigned, so it is true only for S0 in 0..5, meaning indices 22–27.
        // Indices below 22 wrapped earlier and fail here.
        c.V0 = (uint)(c.S0 < 6u ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 16, 6, c.V0, compareSource);

        // lui $v1,0x8011 (executed on both paths)
        c.V1 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

        // beq $v0,$zero skips the variant character
        if (c.V0 != 0u)
        {
            // addiu $v1,$v1,0x7b34
            uint variantBase = c.V1;
            c.V1 = unchecked(c.V1 + 31540u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 31540, c.V1, variantBase);

            // sll $v0,$s0,0x2
            uint variantIndex = c.S0;
            // The second table also has 5-byte rows, indexed by S0, and the column comes from the
            // original A2 saved in S2. For index 24 with column 3, the byte is read at base + 2×5
            // + 3 = base + 13.
            c.V0 = c.S0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, variantIndex);

            // addu $v0,$v0,$s0
            uint rowLeft = c.V0;
            uint rowRight = c.S0;
            c.V0 = unchecked(rowLeft + rowRight);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, rowLeft, rowRight);

            // addu $v0,$s2,$v0
            uint columnLeft = c.S2;
            uint columnRight = c.V0;
            c.V0 = unchecked(columnLeft + columnRight);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 2, c.V0, columnLeft, columnRight);

            // addu $v0,$v0,$v1
            uint entryLeft = c.V0;
            uint entryRight = c.V1;
            c.V0 = unchecked(entryLeft + entryRight);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, entryLeft, entryRight);

            // lui $v1,0x8011
            c.V1 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

            // lbu $v0,0x0($v0)
            c.V0 = b.ReadU8(c.V0);
            // A loaded byte carries no tracked value, so the register is invalidated instead of
            // propagated.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

            // addiu $v1,$v1,0x7b54
            uint charBase = c.V1;
            c.V1 = unchecked(c.V1 + 31572u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 31572, c.V1, charBase);

            // addu $v0,$v0,$v1
            uint charLeft = c.V0;
            uint charRight = c.V1;
            c.V0 = unchecked(charLeft + charRight);
            // The byte read from the first table serves as an offset into a second byte table,
            // which supplies the character.
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, charLeft, charRight);

            // lbu $v0,0x0($v0)
            c.V0 = b.ReadU8(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

            // sb $v0,0x2($s1)
            b.WriteU8(c.S1 + 2u, (byte)c.V0);
            // Only the third byte of the formatted text changes; the rest of the sprintf output is
            // kept.
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 2u, c.V0);
        }

        // lw $ra,0x1c($sp)
        c.RA = b.ReadU32(c.SP + 28u);
        // The restores run in reverse order of the spills, and each register is read from the same
        // frame offset it was written to.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);

        // lw $s2,0x18($sp)
        c.S2 = b.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);

        // lw $s1,0x14($sp)
        c.S1 = b.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);

        // lw $s0,0x10($sp)
        c.S0 = b.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);

        // addiu $sp,$sp,0x20
        uint spBeforeRestore = c.SP;
        c.SP = unchecked(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, spBeforeRestore);
    }

    /// <summary>
    /// Uses the same hook dispatch as the car-name entry, with slot 1148, and falls back to
    /// R3DCar_Instantiate3DCar__FP8Car_tObji_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1148)]
    public static void R3DCar_Instantiate3DCar__FP8Car_tObji(CpuContext c, IMemory m)
    {
        var __hook = __HookSlots[1148];
        if (__hook is not null) __hook(c, m); else R3DCar_Instantiate3DCar__FP8Car_tObji_Orig(c, m);
    }
}
