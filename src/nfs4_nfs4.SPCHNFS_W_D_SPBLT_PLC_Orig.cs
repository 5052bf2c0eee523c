using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Interrupts;
namespace Recompiled {
public static partial class nfs4_nfs4 {
    /// <summary>
    /// Builds a 48-byte event block on its own stack frame and passes it to SPCH_AddEvent. Block
    /// layout: the event code, then three words read through $a0/$a1/$a2, then $a3 as a plain
    /// value, then the fifth argument as a plain value, then the word the sixth argument points to.
    /// The block's last five words stay zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void SPCHNFS_W_D_SPBLT_PLC_Orig(CpuContext c, IMemory m) {
        // m must be a PSMemory. Any other IMemory makes this cast throw InvalidCastException
        // before guest state changes.
        var b = (PSMemory)(object)m;
        // addiu $sp, $sp, -0x48
        { uint _oldSp = c.SP; c.SP = c.SP + unchecked((uint)-0x48); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-0x48), c.SP, _oldSp); }
        // sw $ra, 0x40($sp)
        b.WriteU32(c.SP + unchecked((uint)0x40), c.RA);
        // Each Pgxp call repeats the guest operation beside it with MIPS register numbers (31 =
        // $ra, 29 = $sp, 2 = $v0). Only keep these in step with the C# line they follow.
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + unchecked((uint)0x40), c.RA);
        // ori $t0, $zero, 0xb
        c.T0 = unchecked((uint)((0u)|0xB));
        if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
        // addiu $v0, $sp, 0x3c
        { uint _src = c.SP; c.V0 = c.SP + unchecked((uint)0x3C); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)0x3C), c.V0, _src); }
        // Zeroes 12 words from sp+0x3C down to sp+0x10. The counter starts at 11 and the loop
        // exits once it goes below zero, so the block is 0x3C - 11*4 = 0x10 up to 0x3F (48 bytes).
        // Every field SPCH_AddEvent reads starts at zero unless set below.
        while (true) {
            // Interrupts are polled on every pass so they can still be delivered while this loop
            // runs.
            Interrupts.Poll(c, m);
            // sw $zero, 0x0($v0)
            b.WriteU32(c.V0, (0u));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, (0u));
            // addiu $t0, $t0, -0x1
            { uint _src = c.T0; c.T0 = c.T0 + unchecked((uint)(int)(short)-0x1); if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, unchecked((short)-0x1), c.T0, _src); }
            // bgez $t0, loop
            if ((int)c.T0 < 0) { break; }
            // addiu $v0, $v0, -0x4
            { uint _src = c.V0; c.V0 = c.V0 + unchecked((uint)(int)(short)-0x4); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-0x4), c.V0, _src); }
        }
        // addiu $v0, $v0, -0x4
        { uint _src = c.V0; c.V0 = c.V0 + unchecked((uint)(int)(short)-0x4); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-0x4), c.V0, _src); }
        // ori $v0, $zero, 0x1ac
        c.V0 = unchecked((uint)((0u)|0x1AC));
        // The event code goes in the first word of the block at sp+0x10. That is the same address
        // handed to SPCH_AddEvent in $a0.
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // sw $v0, 0x10($sp)
        b.WriteU32(c.SP + unchecked((uint)0x10), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + unchecked((uint)0x10), c.V0);
        // lw $v0, 0x0($a0)
        c.V0 = b.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
        // sw $v0, 0x14($sp)
        b.WriteU32(c.SP + unchecked((uint)0x14), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + unchecked((uint)0x14), c.V0);
        // lw $v0, 0x0($a1)
        c.V0 = b.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
        // sw $v0, 0x18($sp)
        b.WriteU32(c.SP + unchecked((uint)0x18), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + unchecked((uint)0x18), c.V0);
        // lw $v0, 0x58($sp)
        c.V0 = b.ReadU32(c.SP + unchecked((uint)0x58));
        // 0x58 = 0x48 (this frame) + 0x10. The caller keeps 16 bytes of home space for $a0-$a3, so
        // this is the fifth argument. It is stored as a value, not dereferenced.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + unchecked((uint)0x58), c.V0);
        // lw $v1, 0x0($a2)
        c.V1 = b.ReadU32(c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2, c.V1);
        // sw $v0, 0x24($sp)
        b.WriteU32(c.SP + unchecked((uint)0x24), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + unchecked((uint)0x24), c.V0);
        // lw $v0, 0x5c($sp)
        c.V0 = b.ReadU32(c.SP + unchecked((uint)0x5C));
        // 0x5C is the sixth argument. It is a pointer, and the word it points to lands at sp+0x28.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + unchecked((uint)0x5C), c.V0);
        // sw $a3, 0x20($sp)
        b.WriteU32(c.SP + unchecked((uint)0x20), c.A3);
        // Unlike $a0-$a2, $a3 is copied as is, not read through.
        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + unchecked((uint)0x20), c.A3);
        // sw $v1, 0x1c($sp)
        b.WriteU32(c.SP + unchecked((uint)0x1C), c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + unchecked((uint)0x1C), c.V1);
        // lw $v0, 0x0($v0)
        c.V0 = b.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
        // addiu $a0, $sp, 0x10
        { uint _src = c.SP; c.A0 = c.SP + unchecked((uint)0x10); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)0x10), c.A0, _src); }
        // sw $v0, 0x28($sp)
        b.WriteU32(c.SP + unchecked((uint)0x28), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + unchecked((uint)0x28), c.V0);
        // jal SPCH_AddEvent
        // nop

        c.RA = 0x80094CC4;
        // $ra gets the guest return address the jal would have set. Control actually comes back
        // through the C# call.
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SPCH_AddEvent(c, m);
        // lw $ra, 0x40($sp)
        c.RA = b.ReadU32(c.SP + unchecked((uint)0x40));
        // The call overwrote $ra, so the caller's value is reloaded from the slot saved at entry.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + unchecked((uint)0x40), c.RA);
        // jr $ra
        // addiu $sp, $sp, 0x48
        { uint _src = c.SP; c.SP = c.SP + unchecked((uint)(int)(short)0x48); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x48), c.SP, _src); }
        return;
    }
    /// <summary>
    /// Hook wrapper. A non-null slot replaces the routine entirely and _Orig never runs. The hook
    /// must then keep $sp balanced and do its own event queuing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(780)]
    public static unsafe void SPCHNFS_C_D_PERP_CRASH_ROLL(CpuContext c, IMemory m) {
        var __a = __HookSlots[780];
        if (__a != null) { __a(c, m); return; }
        SPCHNFS_C_D_PERP_CRASH_ROLL_Orig(c, m);
    }
    /// <summary>
    /// Same 48-byte block as above with event code 0x1AE. $a0, $a1, $a3 and the fifth argument are
    /// read through as pointers, and $a2 is stored as a plain value at sp+0x1C. No sixth argument
    /// is read.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void SPCHNFS_C_D_PERP_CRASH_ROLL_Orig(CpuContext c, IMemory m) {
        var b = (PSMemory)(object)m;
        // addiu $sp, $sp, -0x48
        { uint _oldSp = c.SP; c.SP = c.SP + unchecked((uint)-0x48); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-0x48), c.SP, _oldSp); }
        // sw $ra, 0x40($sp)
        b.WriteU32(c.SP + unchecked((uint)0x40), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + unchecked((uint)0x40), c.RA);
        // ori $v1, $zero, 0xb
        c.V1 = unchecked((uint)((0u)|0xB));
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // addiu $v0, $sp, 0x3c
        { uint _src = c.SP; c.V0 = c.SP + unchecked((uint)0x3C); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)0x3C), c.V0, _src); }
        while (true) {
            Interrupts.Poll(c, m);
            // sw $zero, 0x0($v0)
            b.WriteU32(c.V0, (0u));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, (0u));
            // addiu $v1, $v1, -0x1
            { uint _src = c.V1; c.V1 = c.V1 + unchecked((uint)(int)(short)-0x1); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)-0x1), c.V1, _src); }
            // bgez $v1, loop
            if ((int)c.V1 < 0) { break; }
            // addiu $v0, $v0, -0x4
            { uint _src = c.V0; c.V0 = c.V0 + unchecked((uint)(int)(short)-0x4); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-0x4), c.V0, _src); }
        }
        // addiu $v0, $v0, -0x4
        { uint _src = c.V0; c.V0 = c.V0 + unchecked((uint)(int)(short)-0x4); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-0x4), c.V0, _src); }
        // ori $v0, $zero, 0x1ae
        c.V0 = unchecked((uint)((0u)|0x1AE));
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // sw $v0, 0x10($sp)
        b.WriteU32(c.SP + unchecked((uint)0x10), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + unchecked((uint)0x10), c.V0);
        // lw $v0, 0x0($a0)
        c.V0 = b.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
        // sw $v0, 0x14($sp)
        b.WriteU32(c.SP + unchecked((uint)0x14), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + unchecked((uint)0x14), c.V0);
        // lw $v0, 0x0($a1)
        c.V0 = b.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
        // sw $a2, 0x1c($sp)
        b.WriteU32(c.SP + unchecked((uint)0x1C), c.A2);
        // $a2 is stored directly here. Its position at 0x1C is the one the other variant fills
        // through a pointer.
        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + unchecked((uint)0x1C), c.A2);
        // sw $v0, 0x18($sp)
        b.WriteU32(c.SP + unchecked((uint)0x18), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + unchecked((uint)0x18), c.V0);
        // lw $v0, 0x0($a3)
        c.V0 = b.ReadU32(c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);
        // sw $v0, 0x20($sp)
        b.WriteU32(c.SP + unchecked((uint)0x20), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + unchecked((uint)0x20), c.V0);
        // lw $v0, 0x58($sp)
        c.V0 = b.ReadU32(c.SP + unchecked((uint)0x58));
        // The fifth argument at sp+0x58 is dereferenced here, where the other variant stores it
        // raw.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + unchecked((uint)0x58), c.V0);
        // lw $v0, 0x0($v0)
        c.V0 = b.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
        // addiu $a0, $sp, 0x10
        { uint _src = c.SP; c.A0 = c.SP + unchecked((uint)0x10); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)0x10), c.A0, _src); }
        // sw $v0, 0x24($sp)
        b.WriteU32(c.SP + unchecked((uint)0x24), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + unchecked((uint)0x24), c.V0);
        // jal SPCH_AddEvent
        // nop

        c.RA = 0x80094D38;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SPCH_AddEvent(c, m);
        // lw $ra, 0x40($sp)
        c.RA = b.ReadU32(c.SP + unchecked((uint)0x40));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + unchecked((uint)0x40), c.RA);
        // jr $ra
        // addiu $sp, $sp, 0x48
        { uint _src = c.SP; c.SP = c.SP + unchecked((uint)(int)(short)0x48); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x48), c.SP, _src); }
        return;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(781)]
    public static unsafe void func_80094D48(CpuContext c, IMemory m) {
        var __a = __HookSlots[781];
        if (__a != null) { __a(c, m); return; }
        func_80094D48_Orig(c, m);
    }
    /// <summary>
    /// Shortest form of the event block: code 0x1B1 plus one word read through $a0. The other ten
    /// words go out as zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void func_80094D48_Orig(CpuContext c, IMemory m) {
        var b = (PSMemory)(object)m;
        // addiu $sp, $sp, -0x48
        { uint _oldSp = c.SP; c.SP = c.SP + unchecked((uint)-0x48); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-0x48), c.SP, _oldSp); }
        // sw $ra, 0x40($sp)
        b.WriteU32(c.SP + unchecked((uint)0x40), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + unchecked((uint)0x40), c.RA);
        // ori $v1, $zero, 0xb
        c.V1 = unchecked((uint)((0u)|0xB));
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // addiu $v0, $sp, 0x3c
        { uint _src = c.SP; c.V0 = c.SP + unchecked((uint)0x3C); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)0x3C), c.V0, _src); }
        while (true) {
            Interrupts.Poll(c, m);
            // sw $zero, 0x0($v0)
            b.WriteU32(c.V0, (0u));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, (0u));
            // addiu $v1, $v1, -0x1
            { uint _src = c.V1; c.V1 = c.V1 + unchecked((uint)(int)(short)-0x1); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)-0x1), c.V1, _src); }
            // bgez $v1, loop
            if ((int)c.V1 < 0) { break; }
            // addiu $v0, $v0, -0x4
            { uint _src = c.V0; c.V0 = c.V0 + unchecked((uint)(int)(short)-0x4); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-0x4), c.V0, _src); }
        }
        // addiu $v0, $v0, -0x4
        { uint _src = c.V0; c.V0 = c.V0 + unchecked((uint)(int)(short)-0x4); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-0x4), c.V0, _src); }
        // ori $v0, $zero, 0x1b1
        c.V0 = unchecked((uint)((0u)|0x1B1));
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // sw $v0, 0x10($sp)
        b.WriteU32(c.SP + unchecked((uint)0x10), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + unchecked((uint)0x10), c.V0);
        // lw $v0, 0x0($a0)
        c.V0 = b.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
        // addiu $a0, $sp, 0x10
        { uint _src = c.SP; c.A0 = c.SP + unchecked((uint)0x10); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)0x10), c.A0, _src); }
        // jal SPCH_AddEvent
        // sw $v0, 0x14($sp)

        b.WriteU32(c.SP + unchecked((uint)0x14), c.V0);
        // This store sat in the jal delay slot, so it must run before SPCH_AddEvent. Moving it
        // after the call would queue the block with 0x14 still zero. $a0 was read at the load
        // above, before being replaced by the block address.
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + unchecked((uint)0x14), c.V0);
        c.RA = 0x80094D80;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SPCH_AddEvent(c, m);
        // lw $ra, 0x40($sp)
        c.RA = b.ReadU32(c.SP + unchecked((uint)0x40));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + unchecked((uint)0x40), c.RA);
        // jr $ra
        // addiu $sp, $sp, 0x48
        { uint _src = c.SP; c.SP = c.SP + unchecked((uint)(int)(short)0x48); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x48), c.SP, _src); }
        return;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(782)]
    public static unsafe void func_80094D90(CpuContext c, IMemory m) {
        var __a = __HookSlots[782];
        if (__a != null) { __a(c, m); return; }
        func_80094D90_Orig(c, m);
    }
    /// <summary>
    /// Same shape as func_80094D48 with event code 0x1B3: one word read through $a0 at sp+0x14.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void func_80094D90_Orig(CpuContext c, IMemory m) {
        var b = (PSMemory)(object)m;
        // addiu $sp, $sp, -0x48
        { uint _oldSp = c.SP; c.SP = c.SP + unchecked((uint)-0x48); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-0x48), c.SP, _oldSp); }
        // sw $ra, 0x40($sp)
        b.WriteU32(c.SP + unchecked((uint)0x40), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + unchecked((uint)0x40), c.RA);
        // ori $v1, $zero, 0xb
        c.V1 = unchecked((uint)((0u)|0xB));
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // addiu $v0, $sp, 0x3c
        { uint _src = c.SP; c.V0 = c.SP + unchecked((uint)0x3C); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)0x3C), c.V0, _src); }
        while (true) {
            Interrupts.Poll(c, m);
            // sw $zero, 0x0($v0)
            b.WriteU32(c.V0, (0u));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, (0u));
            // addiu $v1, $v1, -0x1
            { uint _src = c.V1; c.V1 = c.V1 + unchecked((uint)(int)(short)-0x1); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)-0x1), c.V1, _src); }
            // bgez $v1, loop
            if ((int)c.V1 < 0) { break; }
            // addiu $v0, $v0, -0x4
            { uint _src = c.V0; c.V0 = c.V0 + unchecked((uint)(int)(short)-0x4); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-0x4), c.V0, _src); }
        }
        // addiu $v0, $v0, -0x4
        { uint _src = c.V0; c.V0 = c.V0 + unchecked((uint)(int)(short)-0x4); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-0x4), c.V0, _src); }
        // ori $v0, $zero, 0x1b3
        c.V0 = unchecked((uint)((0u)|0x1B3));
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // sw $v0, 0x10($sp)
        b.WriteU32(c.SP + unchecked((uint)0x10), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + unchecked((uint)0x10), c.V0);
        // lw $v0, 0x0($a0)
        c.V0 = b.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
        // addiu $a0, $sp, 0x10
        { uint _src = c.SP; c.A0 = c.SP + unchecked((uint)0x10); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)0x10), c.A0, _src); }
        // jal SPCH_AddEvent
        // sw $v0, 0x14($sp)

        b.WriteU32(c.SP + unchecked((uint)0x14), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + unchecked((uint)0x14), c.V0);
        c.RA = 0x80094DC8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SPCH_AddEvent(c, m);
        // lw $ra, 0x40($sp)
        c.RA = b.ReadU32(c.SP + unchecked((uint)0x40));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + unchecked((uint)0x40), c.RA);
        // jr $ra
        // addiu $sp, $sp, 0x48
        { uint _src = c.SP; c.SP = c.SP + unchecked((uint)(int)(short)0x48); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x48), c.SP, _src); }
        return;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(783)]
    public static unsafe void Speech_AllocateRAM__FlPc(CpuContext c, IMemory m) {
        var __a = __HookSlots[783];
        if (__a != null) { __a(c, m); return; }
        Speech_AllocateRAM__FlPc_Orig(c, m);
    }
    /// <summary>
    /// Swaps the first two arguments through $v0 and forces a third argument of 0. reservememadr
    /// receives (old $a1, old $a0, 0). $v0 is overwritten, so callers can't expect $a0 back in it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void Speech_AllocateRAM__FlPc_Orig(CpuContext c, IMemory m) {
        var b = (PSMemory)(object)m;
        // addiu $sp, $sp, -0x18
        { uint _oldSp = c.SP; c.SP = c.SP + unchecked((uint)-0x18); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-0x18), c.SP, _oldSp); }
        // move $v0, $a0
        { uint _s = c.A0; c.V0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0); }
        // move $a0, $a1
        { uint _s = c.A1; c.A0 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0); }
        // move $a1, $v0
        { uint _s = c.V0; c.A1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1); }
        // sw $ra, 0x10($sp)
        b.WriteU32(c.SP + unchecked((uint)0x10), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + unchecked((uint)0x10), c.RA);
        // move $a2, $zero
        { uint _s = 0u; c.A2 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2); }
        // jal reservememadr
        // nop

        c.RA = 0x80094DF4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Nothing after this call touches $v0, so whatever reservememadr leaves there is this
        // routine's return value.
        reservememadr(c, m);
        // lw $ra, 0x10($sp)
        c.RA = b.ReadU32(c.SP + unchecked((uint)0x10));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + unchecked((uint)0x10), c.RA);
        // jr $ra
        // addiu $sp, $sp, 0x18
        { uint _src = c.SP; c.SP = c.SP + unchecked((uint)(int)(short)0x18); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x18), c.SP, _src); }
        return;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(784)]
    public static unsafe void func_80094E04(CpuContext c, IMemory m) {
        var __a = __HookSlots[784];
        if (__a != null) { __a(c, m); return; }
        func_80094E04_Orig(c, m);
    }
    /// <summary>
    /// Passes $a0-$a3 to purgememadr untouched. The 0x18-byte frame exists only to save $ra across
    /// the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void func_80094E04_Orig(CpuContext c, IMemory m) {
        var b = (PSMemory)(object)m;
        // addiu $sp, $sp, -0x18
        { uint _oldSp = c.SP; c.SP = c.SP + unchecked((uint)-0x18); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-0x18), c.SP, _oldSp); }
        // sw $ra, 0x10($sp)
        b.WriteU32(c.SP + unchecked((uint)0x10), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + unchecked((uint)0x10), c.RA);
        // jal purgememadr
        // nop

        c.RA = 0x80094E14;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        purgememadr(c, m);
        // lw $ra, 0x10($sp)
        c.RA = b.ReadU32(c.SP + unchecked((uint)0x10));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + unchecked((uint)0x10), c.RA);
        // jr $ra
        // addiu $sp, $sp, 0x18
        { uint _src = c.SP; c.SP = c.SP + unchecked((uint)(int)(short)0x18); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x18), c.SP, _src); }
        return;
    }
    /// <summary>
    /// Hook wrapper. A non-null slot replaces func_80094E24_Orig completely.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(785)]
    public static unsafe void func_80094E24(CpuContext c, IMemory m) {
        var __a = __HookSlots[785];
        if (__a != null) { __a(c, m); return; }
        func_80094E24_Orig(c, m);
    }
}
}
