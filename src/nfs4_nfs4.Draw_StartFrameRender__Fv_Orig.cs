/*
 * Runs a frame's drawing hand-off on a CpuContext of MIPS-style registers and PSMemory.
 * Draw_StartFrameRender__Fv_Orig walks an array of 200-byte entries and clears one table per
 * entry, choosing the table by a buffer index. It also publishes a value from the current 24-byte
 * display record. Draw_StopFrameRender__Fv_Orig waits on DrawSync_nfs4, bumps a counter, runs an
 * optional callback stored by func_800BF0E4, puts the display record and submits each entry's
 * table to DrawOTag_nfs4. It flips the index only at its very end, so a Start followed by a Stop
 * in one frame both work on the same buffer. Public entry points first consult a hook slot and
 * fall back to their _Orig body.
 */
#pragma warning disable CS0649

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;


namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Reserves a 32-byte stack frame and saves S0, S1 and RA at SP+16, +20 and +24, restoring them
    /// before SP is released, so callers see these registers unchanged. Each Pgxp.CpuTracking line
    /// mirrors the preceding register or memory operation to PgxpCpu using MIPS register numbers
    /// (29 = SP, 17 = S1, 16 = S0, 31 = RA) and does not change the result.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Draw_StartFrameRender__Fv_Orig(CpuContext c, IMemory m0)
    {
        PSMemory m = (PSMemory)m0;
        uint temp_sp = c.SP;
        c.SP = c.SP - 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, temp_sp);
        m.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        c.S1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        // S0 starts at 0x80120000 - 188 = 0x8011FF44, the first of the 200-byte entries the loop
        // walks, while S1 counts entries.
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        m.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        uint temp_v0 = c.V0;
        c.S0 = c.V0 - 188u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, -188, c.S0, temp_v0);
        m.WriteU32(c.SP + 24u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
        while (true)
        {
            // Interrupts are polled once per pass, so pending interrupts are serviced while the
            // loop runs.
            Interrupts.Poll(c, m);
            c.V0 = m.ReadU32(c.GP + 4696u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 4696u, c.V0);
            var temp_s1 = c.S1;
            var tempU32_v0 = c.V0;
            // The compare against the count at GP+4696 is signed, so a count of zero or less gives
            // no passes. S1 is incremented even on the exiting pass, which is harmless because it
            // is restored from the stack.
            c.V0 = (uint)((int)temp_s1 < (int)tempU32_v0 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, temp_s1, tempU32_v0);
            var temp_s1_1 = c.S1;
            c.S1 = c.S1 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, temp_s1_1);
            if (c.V0 == 0u)
            {
                break;
            }
            // For each entry, A1 is the word at entry+0 and A0 the word at entry+192+index*4, with
            // the index taken from GP+4704. For the first entry with index 1, A0 comes from
            // 0x8011FF44+196. S0 moves on 200 bytes before the call.
            c.V0 = m.ReadU32(c.GP + 4704u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 4704u, c.V0);
            var temp_s0 = c.S0;
            c.A1 = m.ReadU32(temp_s0 + 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, temp_s0, c.A1);
            var temp_v0_1 = c.V0;
            var tempU32_v0_1 = c.V0;
            c.V0 = tempU32_v0_1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, temp_v0_1);
            var temp_s0_1 = c.S0;
            var tempU32_v0_2 = c.V0;
            c.V0 = temp_s0_1 + tempU32_v0_2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, temp_s0_1, tempU32_v0_2);
            var temp_v0_2 = c.V0;
            c.A0 = m.ReadU32(temp_v0_2 + 192u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, temp_v0_2 + 192u, c.A0);
            var temp_s0_2 = c.S0;
            c.S0 = temp_s0_2 + 200u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 200, c.S0, temp_s0_2);
            // RA holds the return address the guest call would leave, so a callee that saves or
            // inspects RA sees the expected value.
            c.RA = 2148266128u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            ClearOTagR_nfs4(c, m);
        }
        // Selects a 24-byte record from the array at 0x80120714 by the index: index*2 + index,
        // shifted left 3, gives index*24. Index 1 therefore yields 0x8012072C.
        c.V1 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        var temp_v1 = c.V1;
        c.V1 = temp_v1 + 1812u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1812, c.V1, temp_v1);
        c.A0 = m.ReadU32(c.GP + 4704u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 4704u, c.A0);
        c.RA = m.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
        c.S1 = m.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        var temp_a0 = c.A0;
        var tempU32_a0 = c.A0;
        c.V0 = tempU32_a0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, temp_a0);
        var tempU32_v0_3 = c.V0;
        var temp_a0_1 = c.A0;
        c.V0 = tempU32_v0_3 + temp_a0_1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, tempU32_v0_3, temp_a0_1);
        var temp_v0_3 = c.V0;
        var tempU32_v0_4 = c.V0;
        c.V0 = tempU32_v0_4 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, temp_v0_3);
        var tempU32_v0_5 = c.V0;
        var tempU32__v1 = c.V1;
        c.V0 = tempU32_v0_5 + tempU32__v1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tempU32_v0_5, tempU32__v1);
        // The record's word at +20 is stored to 0x1F800004. It is also added to the word at
        // GP+4720 and the sum is written to GP+4716. The load is repeated into V0 because V1 is
        // reused for the GP+4720 value.
        c.V1 = m.ReadU32(c.V0 + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 20u, c.V1);
        c.At = 528482304u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        m.WriteU32(c.At + 4u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At + 4u, c.V1);
        c.V0 = m.ReadU32(c.V0 + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20u, c.V0);
        c.V1 = m.ReadU32(c.GP + 4720u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 4720u, c.V1);
        c.S0 = m.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        var tempU32_v0_6 = c.V0;
        var tempU32_v1 = c.V1;
        c.V0 = tempU32_v0_6 + tempU32_v1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tempU32_v0_6, tempU32_v1);
        m.WriteU32(c.GP + 4716u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 4716u, c.V0);
        var tempU32_sp = c.SP;
        c.SP = tempU32_sp + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, tempU32_sp);
    }

    /// <summary>
    /// Hook wrapper: a non-null action in __HookSlots[1348] fully replaces the body and receives
    /// the registers and memory as they are. Otherwise the _Orig body runs. The other public entry
    /// points follow the same rule with their own slot.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1348)]
    public static void func_800BF0E4(CpuContext c, IMemory m0)
    {
        var __hookAction = __HookSlots[1348];
        if (__hookAction != null)
        {
            __hookAction(c, m0);
            return;
        }
        func_800BF0E4_Orig(c, m0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800BF0E4_Orig(CpuContext c, IMemory m0)
    {
        PSMemory m = (PSMemory)m0;
        // Stores A0 at GP+6324 as the callback address that Draw_StopFrameRender__Fv_Orig calls
        // through Dispatcher.Call when it is nonzero. Storing zero turns the call off.
        m.WriteU32(c.GP + 6324u, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.GP + 6324u, c.A0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1349)]
    public static void Draw_StopFrameRender__Fv(CpuContext c, IMemory m0)
    {
        var __hookAction = __HookSlots[1349];
        if (__hookAction != null)
        {
            __hookAction(c, m0);
            return;
        }
        Draw_StopFrameRender__Fv_Orig(c, m0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Draw_StopFrameRender__Fv_Orig(CpuContext c, IMemory m0)
    {
        PSMemory m = (PSMemory)m0;
        uint temp_sp = c.SP;
        c.SP = c.SP - 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, temp_sp);
        // A0 = 0 is the argument passed to DrawSync_nfs4.
        c.A0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        m.WriteU32(c.SP + 24u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
        m.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        m.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        c.RA = 2148266248u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        DrawSync_nfs4(c, m);
        // The counter at GP+4708 is incremented only after DrawSync_nfs4 returns. The callback
        // address is loaded before the new count is stored.
        c.V0 = m.ReadU32(c.GP + 4708u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 4708u, c.V0);
        c.V1 = m.ReadU32(c.GP + 6324u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 6324u, c.V1);
        var temp_v0 = c.V0;
        c.V0 = temp_v0 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, temp_v0);
        m.WriteU32(c.GP + 4708u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 4708u, c.V0);
        // The callback is a guest address, so it is run through Dispatcher.Call with RA set first,
        // making the dispatched code return as if called from here.
        if (c.V1 != 0u)
        {
            c.RA = 2148266280u;
            Dispatcher.Call(c, m0, c.V1);
        }
        // VSync_nfs4(0) runs only when the flag at GP+4692 is nonzero.
        c.V0 = m.ReadU32(c.GP + 4692u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 4692u, c.V0);
        if (c.V0 != 0u)
        {
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 2148266304u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            VSync_nfs4(c, m);
        }
        // A0 = 0x80120714 + index*24, the same display record Draw_StartFrameRender__Fv_Orig read
        // at +20. It is passed to PutDispEnv_nfs4 before any table is submitted.
        c.V1 = m.ReadU32(c.GP + 4704u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 4704u, c.V1);
        c.S1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        c.A0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        var temp_a0 = c.A0;
        c.A0 = temp_a0 + 1812u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1812, c.A0, temp_a0);
        var temp_v1_1 = c.V1;
        c.V0 = temp_v1_1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, temp_v1_1);
        var tempU32_v0 = c.V0;
        var tempU32_v1 = c.V1;
        c.V0 = tempU32_v0 + tempU32_v1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tempU32_v0, tempU32_v1);
        var tempU32_v0_1 = c.V0;
        c.V0 = tempU32_v0_1 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, tempU32_v0_1);
        var tempU32_v0_2 = c.V0;
        var tempU32_a0 = c.A0;
        c.A0 = tempU32_v0_2 + tempU32_a0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 4, c.A0, tempU32_v0_2, tempU32_a0);
        c.RA = 2148266340u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        PutDispEnv_nfs4(c, m);
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var temp_v0_2 = c.V0;
        c.S0 = temp_v0_2 - 188u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, -188, c.S0, temp_v0_2);
        // Walks the same entries and count as the clearing loop in Draw_StartFrameRender__Fv_Orig,
        // starting again from 0x8011FF44 with S1 reset to 0.
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = m.ReadU32(c.GP + 4696u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 4696u, c.V0);
            var temp_s1 = c.S1;
            var tempU32_v0_3 = c.V0;
            c.V0 = (uint)((int)temp_s1 < (int)tempU32_v0_3 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, temp_s1, tempU32_v0_3);
            var temp_s1_1 = c.S1;
            c.S1 = c.S1 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, temp_s1_1);
            if (c.V0 == 0u)
            {
                break;
            }
            c.V0 = m.ReadU32(c.GP + 4704u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 4704u, c.V0);
            var temp_s0 = c.S0;
            // A0 is the word at entry+192+index*4 plus (word at entry+0)*4 - 4. That is the last
            // 4-byte slot of the table cleared with the same base and length. With 8 at entry+0
            // the offset is 28.
            c.V1 = m.ReadU32(temp_s0 + 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, temp_s0, c.V1);
            var tempU32_v0_4 = c.V0;
            c.V0 = tempU32_v0_4 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tempU32_v0_4);
            var temp_s0_1 = c.S0;
            var tempU32_v0_5 = c.V0;
            c.V0 = temp_s0_1 + tempU32_v0_5;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, temp_s0_1, tempU32_v0_5);
            var temp_s0_2 = c.S0;
            c.S0 = temp_s0_2 + 200u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 200, c.S0, temp_s0_2);
            var temp_v0_3 = c.V0;
            c.A0 = m.ReadU32(temp_v0_3 + 192u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, temp_v0_3 + 192u, c.A0);
            var temp_v1_2 = c.V1;
            c.V1 = temp_v1_2 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, temp_v1_2);
            var tempU32_a0_1 = c.A0;
            var tempU32_v1_1 = c.V1;
            c.A0 = tempU32_a0_1 + tempU32_v1_1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 3, c.A0, tempU32_a0_1, tempU32_v1_1);
            var temp_a0_1 = c.A0;
            c.A0 = temp_a0_1 - 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -4, c.A0, temp_a0_1);
            c.RA = 2148266408u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            DrawOTag_nfs4(c, m);
        }
        // The index at GP+4704 becomes 1 - index, which turns 0 into 1 and 1 into 0. The next
        // frame therefore uses the other table in each entry and the other display record.
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.V1 = m.ReadU32(c.GP + 4704u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 4704u, c.V1);
        c.RA = m.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
        c.S1 = m.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = m.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        var tempU32_v0_7 = c.V0;
        var tempU32_v1_2 = c.V1;
        c.V0 = tempU32_v0_7 - tempU32_v1_2;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, tempU32_v0_7, tempU32_v1_2);
        m.WriteU32(c.GP + 4704u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 4704u, c.V0);
        var tempU32_sp = c.SP;
        c.SP = tempU32_sp + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, tempU32_sp);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1350)]
    public static void Draw_DrawDirectScreen__FP8shapetblii(CpuContext c, IMemory m0)
    {
        var __hookAction = __HookSlots[1350];
        if (__hookAction != null)
        {
            __hookAction(c, m0);
            return;
        }
        Draw_DrawDirectScreen__FP8shapetblii_Orig(c, m0);
    }

    /// <summary>
    /// Passes A0 and A1 unchanged to Texture_Vramcf__FP8shapetbliiii. A2 is raised by 256, A3 is
    /// set to 0, and a fifth argument of 0 goes at SP+16, the o32 stack slot for a fifth argument.
    /// For example, A2 = 40 arrives as 296.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Draw_DrawDirectScreen__FP8shapetblii_Orig(CpuContext c, IMemory m0)
    {
        PSMemory m = (PSMemory)m0;
        uint temp_sp = c.SP;
        c.SP = c.SP - 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, temp_sp);
        uint temp_a2 = c.A2;
        c.A2 = c.A2 + 256u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 256, c.A2, temp_a2);
        c.A3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        m.WriteU32(c.SP + 24u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
        m.WriteU32(c.SP + 16u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
        c.RA = 2148266476u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Texture_Vramcf__FP8shapetbliiii(c, m);
        c.RA = m.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
        var tempU32_sp = c.SP;
        c.SP = tempU32_sp + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, tempU32_sp);
    }

    /// <summary>
    /// Slot 1351 follows the same replace-or-fall-back rule. The hook gets the caller's A0-A3 and
    /// stack untouched, so it sees every argument the _Orig body would.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1351)]
    public static void Draw_DirectSetEnvironment__Fiiiiiiiiii(CpuContext c, IMemory m0)
    {
        var __hookAction = __HookSlots[1351];
        if (__hookAction != null)
        {
            __hookAction(c, m0);
            return;
        }
        Draw_DirectSetEnvironment__Fiiiiiiiiii_Orig(c, m0);
    }
}
