/*
 * Implements three drawing routines that work on the register state in c and on memory m, and
 * reports each register and memory step to PgxpCpu whenever Pgxp.CpuTracking is set.
 * Draw_StopRenderingView__Fi_Orig uses A0 to pick a 200-byte entry and the word at GP+4704 to pick
 * a 92-byte record inside it. It copies that record into its stack frame, splices a 64-byte block
 * into a chain of 24-bit links, then calls SetDrawEnv_nfs4. Draw_CheckFirstFrameRender__Fv_Orig
 * runs its setup only while the GP+4704 word is -1, and stores 1 there afterwards. The public
 * wrappers run a hook from __HookSlots instead of the _Orig body when one is registered.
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
    /// <summary>
    /// Builds a draw-environment record on the stack from the entry chosen by A0, links a fresh
    /// 64-byte block into the table slot named by that entry, and hands both to SetDrawEnv_nfs4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Draw_StopRenderingView__Fi_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint tmp;
        uint args;
        uint surface;
        uint listBase;
        uint listEnd;
        uint envBase;
        uint envPtr;
        uint envPtr2;
        uint envOff;
        uint envA;
        uint envB;
        uint stackAddr;
        // The 120-byte frame holds the record copy at SP+16 through SP+107 and the saved RA at
        // SP+112.
        tmp = c.SP; c.SP = c.SP - 120u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -120, c.SP, tmp); }
        tmp = c.SP; c.A3 = c.SP + 16u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, 16, c.A3, tmp); }
        // Forms A0*200 by shifts and adds, giving 2A0, 3A0, 24A0, 25A0 and then 200A0, so A0 = 2
        // gives 400.
        args = c.A0; c.V0 = c.A0 << 1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 1, c.V0, args); }
        tmp = c.V0; args = c.A0; c.V0 = tmp + args; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, tmp, args); }
        tmp = c.V0; c.V0 = c.V0 << 3; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 3, c.V0, tmp); }
        tmp = c.V0; args = c.A0; c.V0 = tmp + args; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, tmp, args); }
        tmp = c.V0; c.V0 = c.V0 << 3; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 3, c.V0, tmp); }
        // The base is 2148663296 minus 188, and A1 = base + 200*A0 is the start of the chosen
        // entry.
        c.V1 = 2148663296u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        tmp = c.V1; c.V1 = c.V1 - 188u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, -188, c.V1, tmp); }
        // The word at GP+4704 is the record selector g, which Draw_CheckFirstFrameRender__Fv_Orig
        // sets to 1.
        c.A0 = mem.ReadU32((uint)(c.GP + 4704u)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.GP + 4704u, c.A0); }
        tmp = c.V0; surface = c.V1; c.A1 = tmp + surface; if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 2, 3, c.A1, tmp, surface); }
        // RA must be saved here because the call to SetDrawEnv_nfs4 overwrites it.
        mem.WriteU32(c.SP + 112u, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 112u, c.RA); }
        // Forms 92*g in the same way, through 2g, 3g, 24g, 23g and 92g, so g = 1 gives 92.
        args = c.A0; c.V0 = c.A0 << 1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 1, c.V0, args); }
        tmp = c.V0; args = c.A0; c.V0 = tmp + args; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, tmp, args); }
        tmp = c.V0; c.V0 = c.V0 << 3; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 3, c.V0, tmp); }
        tmp = c.V0; args = c.A0; c.V0 = tmp - args; if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 4, c.V0, tmp, args); }
        tmp = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, tmp); }
        listBase = c.A1; tmp = c.V0; c.V0 = listBase + tmp; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 5, 2, c.V0, listBase, tmp); }
        // The record runs from entry+92g+8 to entry+92g+100. V1 walks from its start, and V0 marks
        // the point 80 bytes in where the loop stops.
        listEnd = c.V0; c.V1 = c.V0 + 8u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, 8, c.V1, listEnd); }
        tmp = c.V0; c.V0 = c.V0 + 88u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 88, c.V0, tmp); }
        // Copies five 16-byte chunks to SP+16 through SP+95. The exit test comes before A3
        // advances, so on exit A3 still points at the last chunk written.
        while (true)
        {
            // Polls interrupts on each pass so that pending ones are serviced during the copy.
            Interrupts.Poll(c, m);
            c.T2 = mem.ReadU32(c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.V1, c.T2); }
            c.T3 = mem.ReadU32(c.V1 + 4u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, c.V1 + 4u, c.T3); }
            c.T4 = mem.ReadU32(c.V1 + 8u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(12, c.V1 + 8u, c.T4); }
            c.T5 = mem.ReadU32(c.V1 + 12u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(13, c.V1 + 12u, c.T5); }
            mem.WriteU32(c.A3, c.T2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.A3, c.T2); }
            mem.WriteU32(c.A3 + 4u, c.T3); if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, c.A3 + 4u, c.T3); }
            mem.WriteU32(c.A3 + 8u, c.T4); if (Pgxp.CpuTracking) { PgxpCpu.Sw(12, c.A3 + 8u, c.T4); }
            mem.WriteU32(c.A3 + 12u, c.T5); if (Pgxp.CpuTracking) { PgxpCpu.Sw(13, c.A3 + 12u, c.T5); }
            tmp = c.V1; c.V1 = c.V1 + 16u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 16, c.V1, tmp); }
            if (c.V1 == c.V0) break;
            tmp = c.A3; c.A3 = c.A3 + 16u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, 16, c.A3, tmp); }
        }
        // Makes up the skipped advance so A3 = SP+96 for the 12-byte tail, which brings the copy
        // to 92 bytes.
        tmp = c.A3; c.A3 = c.A3 + 16u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, 16, c.A3, tmp); }
        // T1 = 528482304|4 is the address of a pointer to the next free block. A2 = 16711680|65535
        // keeps the low 24 bits of a word, and T0 = 4278190080 keeps the top byte.
        c.T1 = 528482304u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(9, c.T1); }
        tmp = c.T1; c.T1 = c.T1 | 4u; if (Pgxp.CpuTracking) { PgxpCpu.Ori(9, 9, 4, c.T1, tmp); }
        c.A2 = 16711680u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
        tmp = c.A2; c.A2 = c.A2 | 65535u; if (Pgxp.CpuTracking) { PgxpCpu.Ori(6, 6, 65535, c.A2, tmp); }
        c.T0 = 4278190080u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(8, c.T0); }
        c.T2 = mem.ReadU32(c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.V1, c.T2); }
        c.T3 = mem.ReadU32(c.V1 + 4u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, c.V1 + 4u, c.T3); }
        c.T4 = mem.ReadU32(c.V1 + 8u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(12, c.V1 + 8u, c.T4); }
        mem.WriteU32(c.A3, c.T2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.A3, c.T2); }
        mem.WriteU32(c.A3 + 4u, c.T3); if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, c.A3 + 4u, c.T3); }
        mem.WriteU32(c.A3 + 8u, c.T4); if (Pgxp.CpuTracking) { PgxpCpu.Sw(12, c.A3 + 8u, c.T4); }
        // The entry's first word is an index n into a table whose address is stored at 528482304.
        // Slot n-1 is used, so n = 1 selects the table's first word.
        c.V0 = mem.ReadU32(c.A1); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1, c.V0); }
        c.A3 = 528482304u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(7, c.A3); }
        c.A3 = mem.ReadU32(c.A3); if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.A3, c.A3); }
        c.A0 = mem.ReadU32(c.T1); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.T1, c.A0); }
        tmp = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, tmp); }
        envBase = c.V0; tmp = c.A3; c.V0 = envBase + tmp; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 7, c.V0, envBase, tmp); }
        // The block's first word keeps its own top byte and takes the low 24 bits of slot n-1, so
        // it now links to whatever that slot linked to.
        c.V1 = mem.ReadU32(c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0, c.V1); }
        c.V0 = mem.ReadU32(c.V0 - 4u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 4u, c.V0); }
        envPtr = c.V1; envOff = c.T0; c.V1 = envPtr & envOff; if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 8, c.V1, envPtr, envOff); }
        envA = c.V0; envB = c.A2; c.V0 = envA & envB; if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 6, c.V0, envA, envB); }
        envA = c.V1; envB = c.V0; c.V1 = envA | envB; if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, envA, envB); }
        mem.WriteU32(c.A0, c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A0, c.V1); }
        // Recomputes the slot address from n, because V0 was reused for the masking above.
        c.A1 = mem.ReadU32(c.A1); if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A1, c.A1); }
        envPtr2 = c.A0; c.V1 = c.A0 + 64u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 4, 64, c.V1, envPtr2); }
        envOff = c.A1; c.A1 = c.A1 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 2, c.A1, envOff); }
        envOff = c.A1; envPtr = c.A3; c.A1 = envOff + envPtr; if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 7, c.A1, envOff, envPtr); }
        c.V0 = mem.ReadU32(c.A1 - 4u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1 - 4u, c.V0); }
        envA = c.A0; envB = c.A2; c.A2 = envA & envB; if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(6, 4, 6, c.A2, envA, envB); }
        // Advances the free-block pointer by 64 bytes, so the next caller gets a block past this
        // one.
        mem.WriteU32(c.T1, c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.T1, c.V1); }
        // Slot n-1 keeps its top byte and now links to the block at A0, which places the block at
        // the head of that chain.
        envA = c.V0; envB = c.T0; c.V0 = envA & envB; if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 8, c.V0, envA, envB); }
        envA = c.V0; envB = c.A2; c.V0 = envA | envB; if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 6, c.V0, envA, envB); }
        mem.WriteU32(c.A1 - 4u, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1 - 4u, c.V0); }
        // When SetDrawEnv_nfs4 is called, A0 still holds the linked block and A1 points at the
        // stack copy of the record.
        stackAddr = c.SP; c.A1 = c.SP + 16u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, 16, c.A1, stackAddr); }
        // RA gets a fixed return address for the callee to see. The real return state comes from
        // the frame slot that is restored below.
        c.RA = 2148265892u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // jal SetDrawEnv
        SetDrawEnv_nfs4(c, m);
        // Restores RA and releases the 120-byte frame in the reverse order of the prologue.
        c.RA = mem.ReadU32(c.SP + 112u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 112u, c.RA); }
        tmp = c.SP; c.SP = c.SP + 120u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 120, c.SP, tmp); }
    }

    /// <summary>
    /// Runs the hook registered in slot 1346 if one is set, and skips the _Orig body entirely in
    /// that case.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1346)]
    public static void Draw_CheckFirstFrameRender__Fv(CpuContext c, IMemory m)
    {
        var __h = __HookSlots[1346];
        if (__h is not null) { __h(c, m); return; }
        Draw_CheckFirstFrameRender__Fv_Orig(c, m);
    }

    /// <summary>
    /// Performs one-time draw setup, guarded by the word at GP+4704 holding -1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Draw_CheckFirstFrameRender__Fv_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint stackAddr;
        stackAddr = c.SP; c.SP = c.SP - 48u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -48, c.SP, stackAddr); }
        c.V1 = mem.ReadU32((uint)(c.GP + 4704u)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.GP + 4704u, c.V1); }
        // -1 marks that setup has not yet run, and any other value skips straight to the epilogue.
        c.V0 = unchecked((uint)-1); if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mem.WriteU32(c.SP + 44u, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 44u, c.RA); }
        if (c.V1 != c.V0)
        {
            // S0 is saved on both paths because the epilogue restores it unconditionally.
            mem.WriteU32(c.SP + 40u, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 40u, c.S0); }
        }
        else
        {
            mem.WriteU32(c.SP + 40u, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 40u, c.S0); }
            // The first call passes 320, 256, 320, 240 in A0 to A3, plus six stack arguments at
            // SP+16 through SP+36: 1, 0, 1, 0, 0, 0.
            c.A0 = 320u; if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            c.A1 = 256u; if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            c.A2 = c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 4, c.A2); }
            c.A3 = 240u; if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
            // S0 = 1 feeds the stack arguments and the final flag store, which relies on the
            // callees leaving S0 unchanged.
            c.S0 = 1u; if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
            mem.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
            mem.WriteU32(c.SP + 20u, 0u); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 20u, 0u); }
            mem.WriteU32(c.SP + 24u, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 24u, c.S0); }
            mem.WriteU32(c.SP + 28u, 0u); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 28u, 0u); }
            mem.WriteU32(c.SP + 32u, 0u); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 32u, 0u); }
            mem.WriteU32(c.SP + 36u, 0u); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 36u, 0u); }
            c.RA = 2148265980u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // jal Draw_DirectSetEnvironment
            Draw_DirectSetEnvironment__Fiiiiiiiiii(c, m);
            // The second call differs in two places: A0 is 0 instead of 320, and the second stack
            // argument is 1 instead of 0.
            c.A0 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
            c.A1 = 256u; if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            c.A2 = 320u; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            c.A3 = 240u; if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
            mem.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
            mem.WriteU32(c.SP + 20u, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 20u, c.S0); }
            mem.WriteU32(c.SP + 24u, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 24u, c.S0); }
            mem.WriteU32(c.SP + 28u, 0u); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 28u, 0u); }
            mem.WriteU32(c.SP + 32u, 0u); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 32u, 0u); }
            mem.WriteU32(c.SP + 36u, 0u); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 36u, 0u); }
            c.RA = 2148266024u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // jal Draw_DirectSetEnvironment
            Draw_DirectSetEnvironment__Fiiiiiiiiii(c, m);
            // Storing 1 makes later calls skip this setup. Draw_StopRenderingView__Fi_Orig also
            // reads this word as its record selector, so it then uses record 1.
            mem.WriteU32(c.GP + 4704u, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.GP + 4704u, c.S0); }
            c.RA = 2148266036u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // jal func_800BEC4C
            func_800BEC4C(c, m);
        }
        // Both paths reach this point, restoring RA and S0 and releasing the 48-byte frame.
        c.RA = mem.ReadU32(c.SP + 44u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 44u, c.RA); }
        c.S0 = mem.ReadU32(c.SP + 40u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 40u, c.S0); }
        stackAddr = c.SP; c.SP = c.SP + 48u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 48, c.SP, stackAddr); }
    }

    /// <summary>
    /// Runs the hook registered in slot 1347 if one is set, otherwise falls through to
    /// Draw_StartFrameRender__Fv_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1347)]
    public static void Draw_StartFrameRender__Fv(CpuContext c, IMemory m)
    {
        var __h = __HookSlots[1347];
        if (__h is not null) { __h(c, m); return; }
        Draw_StartFrameRender__Fv_Orig(c, m);
    }
}
