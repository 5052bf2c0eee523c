#nullable disable
#pragma warning disable CS0219
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
public static partial class nfs4_nfs4
{
    /// <summary>
    /// Builds a 12-word speech event record on the stack and passes its address in A0 to
    /// SPCH_AddEvent. From SP+16 the record holds: event code 347, the word at A0, A1 as passed, A2
    /// as passed, the word at A3, and the word pointed to by the fifth argument. The remaining
    /// words stay zero.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80093DA4_Orig(CpuContext c, IMemory m)
    {
        // m must be a PSMemory. Any other IMemory throws InvalidCastException here, before SP or
        // memory is touched.
        var b = (PSMemory)m;
        // addiu $sp, $sp, -0x48
        { uint _pgxp_pre = c.SP; c.SP = c.SP - 72u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -72, c.SP, _pgxp_pre); }
        // sw $ra, 0x40($sp)
        b.WriteU32(c.SP + 64u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 64u, c.RA);
        // addiu $v1, $zero, 0xb
        c.V1 = 11u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // addiu $v0, $sp, 0x3c
        { uint _pgxp_base = c.SP; c.V0 = c.SP + 60u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 60, c.V0, _pgxp_base); }
        // Clears SP+16 through SP+63 (12 words) so that record fields the caller does not set
        // reach SPCH_AddEvent as zero. The saved return address at SP+64 lies just past this range
        // and survives the clear.
        while (true)
        {
            // Called once per pass so pending interrupts are serviced while the clear loop runs.
            Interrupts.Poll(c, m);
            // sw $zero, 0x0($v0)
            b.WriteU32(c.V0, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0u);
            // addiu $v1, $v1, -0x1
            { uint _pgxp_pre = c.V1; c.V1 = c.V1 - 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, _pgxp_pre); }
            // The store comes before the decrement, so a counter of 11 gives 12 stores: SP+60,
            // SP+56 and so on down to SP+16, where the counter reaches -1.
            if ((int)c.V1 < 0) break;
            // addiu $v0, $v0, -0x4
            { uint _pgxp_pre = c.V0; c.V0 = c.V0 - 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, _pgxp_pre); }
        }
        // addiu $v0, $v0, -0x4
        { uint _pgxp_pre = c.V0; c.V0 = c.V0 - 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, _pgxp_pre); }
        // addiu $v0, $zero, 0x15b
        c.V0 = 347u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // sw $v0, 0x10($sp)
        b.WriteU32(c.SP + 16u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
        // lw $v0, 0x0($a0)
        c.V0 = b.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
        // sw $a1, 0x18($sp)
        b.WriteU32(c.SP + 24u, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 24u, c.A1);
        // sw $a2, 0x1c($sp)
        b.WriteU32(c.SP + 28u, c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 28u, c.A2);
        // sw $v0, 0x14($sp)
        b.WriteU32(c.SP + 20u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
        // lw $v0, 0x0($a3)
        c.V0 = b.ReadU32(c.A3); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);
        // sw $v0, 0x20($sp)
        b.WriteU32(c.SP + 32u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32u, c.V0);
        // lw $v0, 0x58($sp)
        c.V0 = b.ReadU32(c.SP + 88u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 88u, c.V0);
        // lw $v0, 0x0($v0)
        c.V0 = b.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
        // addiu $a0, $sp, 0x10
        { uint _pgxp_base = c.SP; c.A0 = c.SP + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, _pgxp_base); }
        // sw $v0, 0x24($sp)
        b.WriteU32(c.SP + 36u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 36u, c.V0);
        // Set to the return address of the emulated jal. The call overwrites RA, which is why the
        // caller's RA is reloaded from SP+64 before the frame is released.
        c.RA = 0x80093E00u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // jal 0x8009a120
        SPCH_AddEvent(c, m);
        // lw $ra, 0x40($sp)
        c.RA = b.ReadU32(c.SP + 64u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 64u, c.RA);
        // addiu $sp, $sp, 0x48
        { uint _pgxp_pre = c.SP; c.SP = c.SP + 72u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 72, c.SP, _pgxp_pre); }
    }

    /// <summary>
    /// If slot 739 holds a hook, only the hook runs and the original body is skipped. A hook that
    /// wants the default record queued must call func_80093E10_Orig itself with the same registers
    /// and stack.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(739)]
    public static void func_80093E10(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[739];
        if (hook is not null) { hook(c, m); return; }
        func_80093E10_Orig(c, m);
    }

    /// <summary>
    /// Uses the same record scheme with event code 350 and six argument-derived words: the word at
    /// A0, the word at A1, A2 as passed, the word at A3, the fifth argument as passed, and the word
    /// pointed to by the sixth argument. Stack arguments sit past the 72-byte frame: the fifth at
    /// SP+88 and the sixth at SP+92.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80093E10_Orig(CpuContext c, IMemory m)
    {
        var b = (PSMemory)m;
        // addiu $sp, $sp, -0x48
        { uint _pgxp_pre = c.SP; c.SP = c.SP - 72u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -72, c.SP, _pgxp_pre); }
        // sw $ra, 0x40($sp)
        b.WriteU32(c.SP + 64u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 64u, c.RA);
        // addiu $t0, $zero, 0xb
        c.T0 = 11u; if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
        // addiu $v0, $sp, 0x3c
        { uint _pgxp_base = c.SP; c.V0 = c.SP + 60u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 60, c.V0, _pgxp_base); }
        // This is the same 12-word clear as in func_80093DA4_Orig. It must run before the field
        // stores, or it would wipe them.
        while (true)
        {
            Interrupts.Poll(c, m);
            // sw $zero, 0x0($v0)
            b.WriteU32(c.V0, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0u);
            // addiu $t0, $t0, -0x1
            { uint _pgxp_pre = c.T0; c.T0 = c.T0 - 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, -1, c.T0, _pgxp_pre); }
            if ((int)c.T0 < 0) break;
            // addiu $v0, $v0, -0x4
            { uint _pgxp_pre = c.V0; c.V0 = c.V0 - 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, _pgxp_pre); }
        }
        // addiu $v0, $v0, -0x4
        { uint _pgxp_pre = c.V0; c.V0 = c.V0 - 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, _pgxp_pre); }
        // addiu $v0, $zero, 0x15e
        c.V0 = 350u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // sw $v0, 0x10($sp)
        b.WriteU32(c.SP + 16u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
        // lw $v0, 0x0($a0)
        c.V0 = b.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
        // sw $v0, 0x14($sp)
        b.WriteU32(c.SP + 20u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
        // lw $v0, 0x0($a1)
        c.V0 = b.ReadU32(c.A1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
        // sw $a2, 0x1c($sp)
        b.WriteU32(c.SP + 28u, c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 28u, c.A2);
        // sw $v0, 0x18($sp)
        b.WriteU32(c.SP + 24u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
        // lw $v0, 0x58($sp)
        c.V0 = b.ReadU32(c.SP + 88u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 88u, c.V0);
        // lw $v1, 0x0($a3)
        c.V1 = b.ReadU32(c.A3); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3, c.V1);
        // sw $v0, 0x24($sp)
        b.WriteU32(c.SP + 36u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 36u, c.V0);
        // lw $v0, 0x5c($sp)
        c.V0 = b.ReadU32(c.SP + 92u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 92u, c.V0);
        // sw $v1, 0x20($sp)
        b.WriteU32(c.SP + 32u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 32u, c.V1);
        // lw $v0, 0x0($v0)
        c.V0 = b.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
        // addiu $a0, $sp, 0x10
        { uint _pgxp_base = c.SP; c.A0 = c.SP + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, _pgxp_base); }
        // sw $v0, 0x28($sp)
        b.WriteU32(c.SP + 40u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 40u, c.V0);
        // This is the return address of the emulated jal. RA is restored from SP+64 after the
        // call.
        c.RA = 0x80093E74u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // jal 0x8009a120
        SPCH_AddEvent(c, m);
        // lw $ra, 0x40($sp)
        c.RA = b.ReadU32(c.SP + 64u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 64u, c.RA);
        // addiu $sp, $sp, 0x48
        { uint _pgxp_pre = c.SP; c.SP = c.SP + 72u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 72, c.SP, _pgxp_pre); }
    }

    /// <summary>
    /// If slot 740 holds a hook, it replaces func_80093E84_Orig completely, and no record is queued
    /// unless the hook queues one.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(740)]
    public static void func_80093E84(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[740];
        if (hook is not null) { hook(c, m); return; }
        func_80093E84_Orig(c, m);
    }

    /// <summary>
    /// This builds the same layout as func_80093DA4_Orig, but with event code 351. A1 and A2 are
    /// stored as values, while A0, A3 and the fifth argument are dereferenced.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80093E84_Orig(CpuContext c, IMemory m)
    {
        var b = (PSMemory)m;
        // addiu $sp, $sp, -0x48
        { uint _pgxp_pre = c.SP; c.SP = c.SP - 72u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -72, c.SP, _pgxp_pre); }
        // sw $ra, 0x40($sp)
        b.WriteU32(c.SP + 64u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 64u, c.RA);
        // addiu $v1, $zero, 0xb
        c.V1 = 11u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // addiu $v0, $sp, 0x3c
        { uint _pgxp_base = c.SP; c.V0 = c.SP + 60u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 60, c.V0, _pgxp_base); }
        while (true)
        {
            Interrupts.Poll(c, m);
            // sw $zero, 0x0($v0)
            b.WriteU32(c.V0, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0u);
            // addiu $v1, $v1, -0x1
            { uint _pgxp_pre = c.V1; c.V1 = c.V1 - 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, _pgxp_pre); }
            if ((int)c.V1 < 0) break;
            // addiu $v0, $v0, -0x4
            { uint _pgxp_pre = c.V0; c.V0 = c.V0 - 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, _pgxp_pre); }
        }
        // addiu $v0, $v0, -0x4
        { uint _pgxp_pre = c.V0; c.V0 = c.V0 - 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, _pgxp_pre); }
        // addiu $v0, $zero, 0x15f
        c.V0 = 351u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // sw $v0, 0x10($sp)
        b.WriteU32(c.SP + 16u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
        // lw $v0, 0x0($a0)
        c.V0 = b.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
        // sw $a1, 0x18($sp)
        b.WriteU32(c.SP + 24u, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 24u, c.A1);
        // sw $a2, 0x1c($sp)
        b.WriteU32(c.SP + 28u, c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 28u, c.A2);
        // sw $v0, 0x14($sp)
        b.WriteU32(c.SP + 20u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
        // lw $v0, 0x0($a3)
        c.V0 = b.ReadU32(c.A3); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);
        // sw $v0, 0x20($sp)
        b.WriteU32(c.SP + 32u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32u, c.V0);
        // lw $v0, 0x58($sp)
        c.V0 = b.ReadU32(c.SP + 88u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 88u, c.V0);
        // lw $v0, 0x0($v0)
        c.V0 = b.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
        // addiu $a0, $sp, 0x10
        { uint _pgxp_base = c.SP; c.A0 = c.SP + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, _pgxp_base); }
        // sw $v0, 0x24($sp)
        b.WriteU32(c.SP + 36u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 36u, c.V0);
        c.RA = 0x80093EE0u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // jal 0x8009a120
        SPCH_AddEvent(c, m);
        // lw $ra, 0x40($sp)
        c.RA = b.ReadU32(c.SP + 64u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 64u, c.RA);
        // addiu $sp, $sp, 0x48
        { uint _pgxp_pre = c.SP; c.SP = c.SP + 72u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 72, c.SP, _pgxp_pre); }
    }

    /// <summary>
    /// If slot 741 holds a hook, it runs instead of the original body, and the original is not
    /// called afterwards.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(741)]
    public static void SPCHNFS_C_D_IN_PURS_LOOK_PERP_REPLY_STS(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[741];
        if (hook is not null) { hook(c, m); return; }
        SPCHNFS_C_D_IN_PURS_LOOK_PERP_REPLY_STS_Orig(c, m);
    }

    /// <summary>
    /// Uses event code 354 with four argument-derived words: the word at A0, the word at A1, A2 as
    /// passed, and the word at A3. It reads no stack arguments, so SP+36 onward stays zero.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void SPCHNFS_C_D_IN_PURS_LOOK_PERP_REPLY_STS_Orig(CpuContext c, IMemory m)
    {
        var b = (PSMemory)m;
        // addiu $sp, $sp, -0x48
        { uint _pgxp_pre = c.SP; c.SP = c.SP - 72u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -72, c.SP, _pgxp_pre); }
        // sw $ra, 0x40($sp)
        b.WriteU32(c.SP + 64u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 64u, c.RA);
        // addiu $v1, $zero, 0xb
        c.V1 = 11u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // addiu $v0, $sp, 0x3c
        { uint _pgxp_base = c.SP; c.V0 = c.SP + 60u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 60, c.V0, _pgxp_base); }
        while (true)
        {
            Interrupts.Poll(c, m);
            // sw $zero, 0x0($v0)
            b.WriteU32(c.V0, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0u);
            // addiu $v1, $v1, -0x1
            { uint _pgxp_pre = c.V1; c.V1 = c.V1 - 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, _pgxp_pre); }
            if ((int)c.V1 < 0) break;
            // addiu $v0, $v0, -0x4
            { uint _pgxp_pre = c.V0; c.V0 = c.V0 - 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, _pgxp_pre); }
        }
        // addiu $v0, $v0, -0x4
        { uint _pgxp_pre = c.V0; c.V0 = c.V0 - 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, _pgxp_pre); }
        // addiu $v0, $zero, 0x162
        c.V0 = 354u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // sw $v0, 0x10($sp)
        b.WriteU32(c.SP + 16u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
        // lw $v0, 0x0($a0)
        c.V0 = b.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
        // sw $v0, 0x14($sp)
        b.WriteU32(c.SP + 20u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
        // lw $v0, 0x0($a1)
        c.V0 = b.ReadU32(c.A1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
        // sw $a2, 0x1c($sp)
        b.WriteU32(c.SP + 28u, c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 28u, c.A2);
        // sw $v0, 0x18($sp)
        b.WriteU32(c.SP + 24u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
        // lw $v0, 0x0($a3)
        c.V0 = b.ReadU32(c.A3); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);
        // addiu $a0, $sp, 0x10
        { uint _pgxp_base = c.SP; c.A0 = c.SP + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, _pgxp_base); }
        // sw $v0, 0x20($sp)
        b.WriteU32(c.SP + 32u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32u, c.V0);
        // This is the return address of the emulated jal. RA is restored from SP+64 after the
        // call.
        c.RA = 0x80093F40u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // jal 0x8009a120
        SPCH_AddEvent(c, m);
        // lw $ra, 0x40($sp)
        c.RA = b.ReadU32(c.SP + 64u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 64u, c.RA);
        // addiu $sp, $sp, 0x48
        { uint _pgxp_pre = c.SP; c.SP = c.SP + 72u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 72, c.SP, _pgxp_pre); }
    }

    /// <summary>
    /// If slot 742 holds a hook, it replaces func_80093F50_Orig entirely.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(742)]
    public static void func_80093F50(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[742];
        if (hook is not null) { hook(c, m); return; }
        func_80093F50_Orig(c, m);
    }

}
}
