/*
 * Runs recompiled MIPS routines that program and poll words reached through pointers stored in a
 * global table at 2148728832 plus small offsets. When Pgxp.CpuTracking is set, each register and
 * memory step is mirrored to PgxpCpu using MIPS register numbers (29 SP, 31 RA, 16 S0, 17 S1, 2
 * V0, 3 V1, 4 A0). _MDEC_out_dma_Orig first calls func_800F96F4 to wait for one bit to clear. It
 * then writes an address, an encoded length word and a final control value through three of those
 * pointers. func_800F9660 and func_800F96F4 share one bounded polling loop that leaves 0 in V0 on
 * success, or calls MDEC_status and leaves 4294967295 on timeout. Each public entry checks its
 * __HookSlots index first, so a registered replacement runs instead of the _Orig body.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Takes a value in A0, which is written unchanged through the pointer at offset 32516, and a
    /// value in A1, which is encoded as ((A1 &gt;&gt; 5) &lt;&lt; 16) | 32. Example: A1 = 4096
    /// gives 128, then 8388608, then 8388640. A1 = 100 gives 3, so the low five bits are dropped.
    /// Any A1 at or above 2097152 loses its high bits in the 16-bit shift.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void _MDEC_out_dma_Orig(CpuContext ctx, IMemory mem)
    {
        PSMemory psmem = (PSMemory)mem;
        uint SP = ctx.SP;
        // Opens a 32-byte frame. S0, S1 and RA are saved at SP+16, SP+20 and SP+24 and restored
        // before the frame is released at the end.
        ctx.SP = ctx.SP - 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, ctx.SP, SP);
        psmem.WriteU32(ctx.SP + 20u, ctx.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, ctx.SP + 20u, ctx.S1);
        // A0 and A1 are moved into the callee-saved S1 and S0 before func_800F96F4 runs, because
        // its timeout path overwrites A0. S0 and S1 carry the two values past that call.
        ctx.S1 = ctx.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, ctx.S1);
        psmem.WriteU32(ctx.SP + 16u, ctx.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, ctx.SP + 16u, ctx.S0);
        psmem.WriteU32(ctx.SP + 24u, ctx.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, ctx.SP + 24u, ctx.RA);
        ctx.S0 = ctx.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, ctx.S0);
        // RA is loaded with the return address that the MIPS jal would have stored, so the callee
        // saves and restores a consistent value.
        ctx.RA = 2148505072u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
        // Waits for bit 16777216 of the word behind the pointer at offset 32524 to clear. The 0 or
        // 4294967295 it leaves in V0 is overwritten by the loads that follow, so the setup
        // continues even after a timeout.
        func_800F96F4(ctx, mem);
        ctx.V1 = 2148728832u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, ctx.V1);
        ctx.V1 = psmem.ReadU32(ctx.V1 + 32560u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, ctx.V1 + 32560u, ctx.V1);
        // Read-modify-write: sets bits 136 (128 | 8) in the word behind the pointer at offset
        // 32560 and keeps its other bits.
        ctx.V0 = psmem.ReadU32(ctx.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.V1, ctx.V0);
        uint var_v0_3 = ctx.S0;
        ctx.S0 = ctx.S0 >> 5;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(16, 16, 5, ctx.S0, var_v0_3);
        uint var_v0_4 = ctx.V0;
        ctx.V0 = ctx.V0 | 136u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 136, ctx.V0, var_v0_4);
        psmem.WriteU32(ctx.V1, ctx.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.V1, ctx.V0);
        ctx.V0 = 2148728832u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
        ctx.V0 = psmem.ReadU32(ctx.V0 + 32524u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.V0 + 32524u, ctx.V0);
        uint var_v0_5 = ctx.S0;
        ctx.S0 = ctx.S0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 16, ctx.S0, var_v0_5);
        // Zeroes the word behind the pointer at offset 32524 first. That same word gets the final
        // control value last, so the address and length writes are both done before it changes
        // from zero.
        psmem.WriteU32(ctx.V0, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, ctx.V0, 0u);
        ctx.V0 = 2148728832u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
        ctx.V0 = psmem.ReadU32(ctx.V0 + 32516u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.V0 + 32516u, ctx.V0);
        uint var_s0_2 = ctx.S0;
        ctx.S0 = ctx.S0 | 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(16, 16, 32, ctx.S0, var_s0_2);
        // Writes the A0 value, saved in S1, through the pointer at offset 32516.
        psmem.WriteU32(ctx.V0, ctx.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, ctx.V0, ctx.S1);
        ctx.V0 = 2148728832u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
        ctx.V0 = psmem.ReadU32(ctx.V0 + 32520u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.V0 + 32520u, ctx.V0);
        // Builds 16777216 | 512 = 16777728 in V1 while the next pointer is loaded. It sets the
        // same bit that func_800F96F4 waits on, so a later call to it waits until that bit clears
        // again.
        ctx.V1 = 16777216u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, ctx.V1);
        // Writes the encoded length word from S0, for example 8388640 when A1 = 4096.
        psmem.WriteU32(ctx.V0, ctx.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, ctx.V0, ctx.S0);
        ctx.V0 = 2148728832u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
        ctx.V0 = psmem.ReadU32(ctx.V0 + 32524u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.V0 + 32524u, ctx.V0);
        uint var_v1 = ctx.V1;
        ctx.V1 = ctx.V1 | 512u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 512, ctx.V1, var_v1);
        psmem.WriteU32(ctx.V0, ctx.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, ctx.V0, ctx.V1);
        // Restores RA, S1 and S0 from the frame and releases it, taking the place of the MIPS
        // epilogue.
        ctx.RA = psmem.ReadU32(ctx.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, ctx.SP + 24u, ctx.RA);
        ctx.S1 = psmem.ReadU32(ctx.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, ctx.SP + 20u, ctx.S1);
        ctx.S0 = psmem.ReadU32(ctx.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, ctx.SP + 16u, ctx.S0);
        uint var_sp_11 = ctx.SP;
        ctx.SP = ctx.SP + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, ctx.SP, var_sp_11);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(2161)]
    public static void func_800F9660(CpuContext ctx, IMemory mem)
    {
        // A non-null entry in __HookSlots[2161] fully replaces the body. func_800F9660_Orig runs
        // only when no hook is registered.
        var hsItem_2161 = __HookSlots[2161];
        if (hsItem_2161 is not null)
        {
            hsItem_2161(ctx, mem);
            return;
        }
        func_800F9660_Orig(ctx, mem);
    }

    /// <summary>
    /// Polls bit 536870912 of the word behind the pointer at offset 32556, the same word
    /// _MDEC_get_reg1 returns, until the bit is clear. V0 ends as 0 on success or 4294967295 after
    /// the countdown runs out.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800F9660_Orig(CpuContext ctx, IMemory mem)
    {
        PSMemory psmem = (PSMemory)mem;
        uint SP = ctx.SP;
        ctx.SP = ctx.SP - 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, ctx.SP, SP);
        ctx.V1 = 2148728832u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, ctx.V1);
        ctx.V1 = psmem.ReadU32(ctx.V1 + 32556u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, ctx.V1 + 32556u, ctx.V1);
        // The countdown starts at 1048576 and lives in the stack slot SP+16. Each pass therefore
        // reads, decrements, writes and re-reads memory rather than updating a register.
        ctx.V0 = 1048576u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
        psmem.WriteU32(ctx.SP + 24u, ctx.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, ctx.SP + 24u, ctx.RA);
        psmem.WriteU32(ctx.SP + 16u, ctx.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.SP + 16u, ctx.V0);
        ctx.V0 = psmem.ReadU32(ctx.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.V1, ctx.V0);
        ctx.V1 = 536870912u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, ctx.V1);
        uint var_v0_1 = ctx.V0;
        uint var_v1_1 = ctx.V1;
        ctx.V0 = var_v0_1 & var_v1_1;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, ctx.V0, var_v0_1, var_v1_1);
        // If the bit is already clear, V0 = 0 and the method returns without entering the loop or
        // polling interrupts.
        if (ctx.V0 == 0u)
        {
            ctx.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, ctx.V0);
        }
        else
        {
            ctx.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, ctx.V0);
            // A0 holds 4294967295, the value the counter reaches when decremented from 0. V1 keeps
            // the mask for the checks inside the loop, because nothing in the loop overwrites it
            // before the timeout exit.
            ctx.A0 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, ctx.A0);
            while (true)
            {
                // Interrupts are polled at the top of each pass, before the counter is decremented
                // and the bit is checked.
                RecompOne.Runtime.Interrupts.Poll(ctx, mem);
                ctx.V0 = psmem.ReadU32(ctx.SP + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.SP + 16u, ctx.V0);
                uint var_v0_2 = ctx.V0;
                ctx.V0 = ctx.V0 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, ctx.V0, var_v0_2);
                psmem.WriteU32(ctx.SP + 16u, ctx.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.SP + 16u, ctx.V0);
                ctx.V0 = psmem.ReadU32(ctx.SP + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.SP + 16u, ctx.V0);
                // Timeout trace: starting from 1048576, the counter reaches 0 after 1048576
                // passes, and each of those passes checks the bit. The next pass wraps it to
                // 4294967295, so the wait gives up on pass 1048577 without checking the bit again.
                if (ctx.V0 == ctx.A0)
                {
                    // Passes 2147811328 + 31004 in A0 to MDEC_status, then leaves 4294967295 in V0
                    // as the timeout result.
                    ctx.A0 = 2147811328u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, ctx.A0);
                    uint var_a0_2 = ctx.A0;
                    ctx.A0 = ctx.A0 + 31004u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 31004, ctx.A0, var_a0_2);
                    ctx.RA = 2148505276u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
                    MDEC_status(ctx, mem);
                    ctx.V0 = 4294967295u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                    break;
                }
                ctx.V0 = 2148728832u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
                ctx.V0 = psmem.ReadU32(ctx.V0 + 32556u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.V0 + 32556u, ctx.V0);
                ctx.V0 = psmem.ReadU32(ctx.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.V0, ctx.V0);
                uint var_v0_6 = ctx.V0;
                uint var_v1_2 = ctx.V1;
                ctx.V0 = var_v0_6 & var_v1_2;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, ctx.V0, var_v0_6, var_v1_2);
                // The bit is clear, so the loop exits with V0 = 0.
                if (ctx.V0 == 0u)
                {
                    ctx.V0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, ctx.V0);
                    break;
                }
                ctx.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, ctx.V0);
            }
        }
        // Both exits share this epilogue, which restores RA and releases the 32-byte frame. The
        // counter slot is left as it was.
        ctx.RA = psmem.ReadU32(ctx.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, ctx.SP + 24u, ctx.RA);
        uint var_sp_5 = ctx.SP;
        ctx.SP = ctx.SP + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, ctx.SP, var_sp_5);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(2162)]
    public static void func_800F96F4(CpuContext ctx, IMemory mem)
    {
        // Hook slot 2162 works the same way. When a hook is registered here, _MDEC_out_dma_Orig's
        // wait is replaced as well.
        var hsItem_2162 = __HookSlots[2162];
        if (hsItem_2162 is not null)
        {
            hsItem_2162(ctx, mem);
            return;
        }
        func_800F96F4_Orig(ctx, mem);
    }

    /// <summary>
    /// Runs the same bounded wait as func_800F9660_Orig, but on bit 16777216 of the word behind the
    /// pointer at offset 32524. _MDEC_out_dma_Orig later rewrites that word. On timeout it passes
    /// 2147811328 + 31020 to MDEC_status.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800F96F4_Orig(CpuContext ctx, IMemory mem)
    {
        PSMemory psmem = (PSMemory)mem;
        uint SP = ctx.SP;
        ctx.SP = ctx.SP - 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, ctx.SP, SP);
        ctx.V1 = 2148728832u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, ctx.V1);
        ctx.V1 = psmem.ReadU32(ctx.V1 + 32524u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, ctx.V1 + 32524u, ctx.V1);
        ctx.V0 = 1048576u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
        psmem.WriteU32(ctx.SP + 24u, ctx.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, ctx.SP + 24u, ctx.RA);
        psmem.WriteU32(ctx.SP + 16u, ctx.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.SP + 16u, ctx.V0);
        ctx.V0 = psmem.ReadU32(ctx.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.V1, ctx.V0);
        ctx.V1 = 16777216u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, ctx.V1);
        uint var_v0_1 = ctx.V0;
        uint var_v1_1 = ctx.V1;
        ctx.V0 = var_v0_1 & var_v1_1;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, ctx.V0, var_v0_1, var_v1_1);
        // The bit is already clear, so V0 = 0 and the wait returns at once.
        if (ctx.V0 == 0u)
        {
            ctx.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, ctx.V0);
        }
        else
        {
            ctx.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, ctx.V0);
            ctx.A0 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, ctx.A0);
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(ctx, mem);
                ctx.V0 = psmem.ReadU32(ctx.SP + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.SP + 16u, ctx.V0);
                uint var_v0_2 = ctx.V0;
                ctx.V0 = ctx.V0 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, ctx.V0, var_v0_2);
                psmem.WriteU32(ctx.SP + 16u, ctx.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.SP + 16u, ctx.V0);
                ctx.V0 = psmem.ReadU32(ctx.SP + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.SP + 16u, ctx.V0);
                // Same wrap test as the other wait: the counter reaches 4294967295 only on pass
                // 1048577.
                if (ctx.V0 == ctx.A0)
                {
                    ctx.A0 = 2147811328u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, ctx.A0);
                    uint var_a0_2 = ctx.A0;
                    ctx.A0 = ctx.A0 + 31020u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 31020, ctx.A0, var_a0_2);
                    ctx.RA = 2148505424u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
                    MDEC_status(ctx, mem);
                    ctx.V0 = 4294967295u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                    break;
                }
                ctx.V0 = 2148728832u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
                ctx.V0 = psmem.ReadU32(ctx.V0 + 32524u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.V0 + 32524u, ctx.V0);
                ctx.V0 = psmem.ReadU32(ctx.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.V0, ctx.V0);
                uint var_v0_6 = ctx.V0;
                uint var_v1_2 = ctx.V1;
                ctx.V0 = var_v0_6 & var_v1_2;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, ctx.V0, var_v0_6, var_v1_2);
                // The bit has cleared, so the loop exits with V0 = 0 and _MDEC_out_dma_Orig goes
                // on to its writes.
                if (ctx.V0 == 0u)
                {
                    ctx.V0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, ctx.V0);
                    break;
                }
                ctx.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, ctx.V0);
            }
        }
        ctx.RA = psmem.ReadU32(ctx.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, ctx.SP + 24u, ctx.RA);
        uint var_sp_5 = ctx.SP;
        ctx.SP = ctx.SP + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, ctx.SP, var_sp_5);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(2163)]
    public static void _MDEC_get_reg1(CpuContext ctx, IMemory mem)
    {
        // A hook in slot 2163 replaces the read. Callers that expect the word in V0 then depend on
        // the hook setting V0.
        var hsItem_2163 = __HookSlots[2163];
        if (hsItem_2163 is not null)
        {
            hsItem_2163(ctx, mem);
            return;
        }
        _MDEC_get_reg1_Orig(ctx, mem);
    }

    /// <summary>
    /// Leaves in V0 the current word behind the pointer at offset 32556. It opens no stack frame
    /// and changes only V0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void _MDEC_get_reg1_Orig(CpuContext ctx, IMemory mem)
    {
        PSMemory psmem = (PSMemory)mem;
        ctx.V0 = 2148728832u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
        ctx.V0 = psmem.ReadU32(ctx.V0 + 32556u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.V0 + 32556u, ctx.V0);
        ctx.V0 = psmem.ReadU32(ctx.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.V0, ctx.V0);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(2164)]
    public static void MDEC_status(CpuContext ctx, IMemory mem)
    {
        // A hook in slot 2164 replaces MDEC_status_Orig. Both timeout paths reach this method with
        // an address in A0 and RA set to their own return point.
        var hsItem_2164 = __HookSlots[2164];
        if (hsItem_2164 is not null)
        {
            hsItem_2164(ctx, mem);
            return;
        }
        MDEC_status_Orig(ctx, mem);
    }
}
