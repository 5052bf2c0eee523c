/*
 * Translates MIPS routines into C# methods that work on a shared CpuContext register file and
 * PSMemory address space. Each hooked entry point first checks __HookSlots at its own slot index
 * and runs a registered hook in place of the original body. If no hook is registered, it falls
 * through to the matching _Orig method. The _Orig bodies move arguments through A0–A3 and the
 * stack as the MIPS instructions do. When Pgxp.CpuTracking is on, they report each register or
 * memory operation to PgxpCpu so that precision tracking follows the emulated data.
 */
using System.Numerics;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Security.Cryptography;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Sdk;


namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Source 'SetDefDispEnv_Orig' from nfs4 (VRAM 0x8008E538..0x8008E5DC)
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetDefDispEnv_nfs4_Orig(CpuContext ____in, IMemory memory)
    {
        var ctx = ____in;
        // memory must be a PSMemory, or this cast throws InvalidCastException before anything is
        // written.
        var mem = (PSMemory)memory;
        // 8008e544 @ lw            $v1, 0x0010($sp)
        ctx.V1 = mem.ReadU32(ctx.SP + 0x10);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, ctx.SP + 0x10u, ctx.V1);
        // 8008e54c @ addu          $v0, $a0, $zero
        ctx.V0 = ctx.A0;
        // V0 holds the struct pointer, which is the base for every store and also the return
        // value.
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, ctx.V0);
        // 8008e550 @ sh            $a1, 0x0000($v0)
        mem.WriteU16(ctx.V0 + 0x0, (ushort)(ctx.A1 & 0xFFFF));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(5, ctx.V0+0x0, ctx.A1);
        // 8008e554 @ sh            $a2, 0x0002($v0)
        mem.WriteU16(ctx.V0 + 0x2, (ushort)(ctx.A2 & 0xFFFF));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(6, ctx.V0+0x2, ctx.A2);
        // 8008e558 @ sh            $a3, 0x0004($v0)
        mem.WriteU16(ctx.V0 + 0x4, (ushort)(ctx.A3 & 0xFFFF));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(7, ctx.V0+0x4, ctx.A3);
        // 8008e55c @ sh            $zero, 0x0008($v0)
        mem.WriteU16(ctx.V0 + 0x8, (ushort)(0 & 0xFFFF));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, ctx.V0+0x8, 0u);
        // 8008e560 @ sh            $zero, 0x000A($v0)
        mem.WriteU16(ctx.V0 + 0xA, (ushort)(0 & 0xFFFF));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, ctx.V0+0xA, 0u);
        // 8008e564 @ sh            $zero, 0x000C($v0)
        mem.WriteU16(ctx.V0 + 0xC, (ushort)(0 & 0xFFFF));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, ctx.V0+0xC, 0u);
        // 8008e568 @ sh            $zero, 0x000E($v0)
        mem.WriteU16(ctx.V0 + 0xE, (ushort)(0 & 0xFFFF));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, ctx.V0+0xE, 0u);
        // 8008e56c @ sb            $zero, 0x0011($v0)
        mem.WriteU8(ctx.V0 + 0x11, (byte)(0 & 0xFF));
        // Byte stores carry no PGXP value, so the tracked memory at that address is invalidated
        // instead.
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.V0 + 0x11, 0);
        // 8008e570 @ sb            $zero, 0x0010($v0)
        mem.WriteU8(ctx.V0 + 0x10, (byte)(0 & 0xFF));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.V0 + 0x10, 0);
        // 8008e574 @ sb            $zero, 0x0013($v0)
        mem.WriteU8(ctx.V0 + 0x13, (byte)(0 & 0xFF));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.V0 + 0x13, 0);
        // 8008e578 @ sb            $zero, 0x0012($v0)
        mem.WriteU8(ctx.V0 + 0x12, (byte)(0 & 0xFF));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.V0 + 0x12, 0);
        // 8008e57c @ sh            $v1, 0x0006($v0)
        mem.WriteU16(ctx.V0 + 0x6, (ushort)(ctx.V1 & 0xFFFF));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, ctx.V0+0x6, ctx.V1);
    }


    /// <summary>
    /// Previously recompiled function 'VSync_nfs4', VRAM 0x80052408..0x8005244C, ROM 0x4C08..0x4C4C
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2043)]
    public static void VSync_nfs4(CpuContext ____in, IMemory memory)
    {
        // A non-null slot replaces the original entirely, and the original is not called after the
        // hook returns.
        var hook = __HookSlots[2043];
        if (hook != null)
        {
            hook.Invoke(____in, memory);
            return;
        }

        VSync_nfs4_Orig(____in, memory);
    }

    /// <summary>
    /// Forwards straight to LibEtc.VSync with the same context and memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void VSync_nfs4_Orig(CpuContext _, IMemory m)
        => LibEtc.VSync(_, m);


    /// <summary>
    /// Source '_VSync_wait_Orig' from nfs4
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2044)]
    public static void _VSync_wait(CpuContext ____in, IMemory memory)
    {
        var hook = __HookSlots[2044];
        if (hook != null)
        {
            hook.Invoke(____in, memory);
            return;
        }

        _VSync_wait_Orig(____in, memory);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _VSync_wait_Orig(CpuContext ____in, IMemory memory)
    {
        var ctx = ____in;
        var mem = (PSMemory)memory;
        // Opens a 0x20-byte frame that holds RA at SP+0x18 and a countdown at SP+0x10; both are
        // dropped when the frame is popped.
        var s0 = ctx.SP;
        ctx.SP = ctx.SP - 0x20;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-32, ctx.SP, s0);
        var s1 = ctx.A1;
        // The countdown is A1 shifted left by 15 in unsigned 32-bit arithmetic. A1=1 gives 0x8000,
        // and bits pushed past bit 31 are lost, so A1=0x20000 gives 0.
        ctx.A1 = ctx.A1 << 15;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 15, ctx.A1, s1);
        mem.WriteU32(ctx.SP + 0x10, ctx.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, ctx.SP+0x10, ctx.A1);
        ctx.V0 = 0x8014u << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
        // 0x80140000 plus 0xFFFF9000 wraps in 32 bits to 0x80139000. The word there is compared
        // signed against A0, and the wait runs only while that word is below A0.
        ctx.V0 = mem.ReadU32(ctx.V0 + 0xFFFF9000);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.V0 + 0xFFFF9000, ctx.V0);
        var s2 = ctx.V0;
        var s3 = ctx.A0;
        ctx.V0 = ((int)s2 < (int)s3) ? 1u : 0;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, ctx.V0, s2, s3);
        // Both branches save RA; if the word already reaches A0, the function returns without
        // polling.
        if (ctx.V0 == 0) {
            mem.WriteU32(ctx.SP + 0x18, ctx.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, ctx.SP+0x18, ctx.RA);
        } else {
            mem.WriteU32(ctx.SP + 0x18, ctx.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, ctx.SP+0x18, ctx.RA);
            ctx.V1 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, ctx.V1);
            do {
                // Polling interrupts is the only call made between reads of the watched word,
                // since the loop itself never writes it.
                RecompOne.Runtime.Interrupts.Poll(ctx, mem);
                ctx.V0 = mem.ReadU32(ctx.SP + 0x10);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.SP+0x10, ctx.V0);
                var s4 = ctx.V0;
                ctx.V0 = ctx.V0 - 0x1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-0x1, ctx.V0, s4);
                mem.WriteU32(ctx.SP + 0x10, ctx.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.SP+0x10, ctx.V0);
                ctx.V0 = mem.ReadU32(ctx.SP + 0x10);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.SP+0x10, ctx.V0);
                // The decrement reaches 0xFFFFFFFF only when the counter was 0 beforehand. With a
                // start of 0x8000, the timeout path runs on pass 32769, or on the first pass when
                // the start is 0.
                if (ctx.V0 == ctx.V1) {
                    // On timeout, puts gets A0=0x800576C0, func_80107000 gets 0, and func_80107010
                    // gets 3 and 0. The loop is then left whatever the watched word holds.
                    ctx.A0 = 0x8005u << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, ctx.A0);
                    var s5 = ctx.A0;
                    ctx.A0 = ctx.A0 + 0x76C0;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)30400, ctx.A0, s5);
                    // RA is loaded with the address after each call site, as a MIPS jal would set
                    // it.
                    ctx.RA = 0x800f2e44;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
                    puts(ctx, memory);
                    ctx.A0 = 0 + 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, ctx.A0);
                    ctx.RA = 0x800f2e4c;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
                    func_80107000(ctx, memory);
                    ctx.A0 = 0 + 0x3;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, ctx.A0);
                    ctx.A1 = 0 + 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, ctx.A1);
                    ctx.RA = 0x800f2e58;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
                    func_80107010(ctx, memory);
                    break;
                }
                ctx.V0 = 0x8014u << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
                ctx.V0 = mem.ReadU32(ctx.V0 + 0xFFFF9000);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.V0 + 0xFFFF9000, ctx.V0);
                var s6 = ctx.V0;
                var s7 = ctx.A0;
                // A0 is not changed in the loop outside the timeout path, so the threshold stays
                // the caller's value on every pass.
                ctx.V0 = ((int)s6 < (int)s7) ? 1u : 0;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, ctx.V0, s6, s7);
            } while (ctx.V0 != 0);
        }

        // Restores RA and pops the frame on both the immediate-return path and the loop-exit path.
        ctx.RA = mem.ReadU32(ctx.SP + 0x18);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, ctx.SP+0x18, ctx.RA);
        var s8 = ctx.SP;
        ctx.SP = ctx.SP + 0x20;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, ctx.SP, s8);
    }


    /// <summary>
    /// Previously recompiled function 'RotMatrix', VRAM 0x80025AF0..0x80025B6C, ROM 0x46F0..0x476C
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2045)]
    public static void RotMatrix(CpuContext ____in, IMemory memory)
    {
        var hook = __HookSlots[2045];
        if (hook != null)
        {
            hook.Invoke(____in, memory);
            return;
        }

        // With no hook registered, RotMatrix runs RotMatrix_Orig with the same context and memory.
        RotMatrix_Orig(____in, memory);
    }

}
