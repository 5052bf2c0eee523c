/*
 * Clears a field in the car structure passed in A0 and, for cars whose byte at offset 144 is 0 or
 * 1, calls BWorldSm_FindClosestQuadRez and possibly Cars_ResetCollidedCars. Each public entry
 * point looks up its slot in __HookSlots and runs the installed delegate in place of the _Orig
 * body when one is set. Registers are shared through CpuContext and memory through the PSMemory
 * view of IMemory. When Pgxp.CpuTracking is on, a PgxpCpu call after each step mirrors that step.
 */
using RecompOne.Runtime.Context;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(679)]
    public static void Cars_SetCarUpForHiRezSim__FP8Car_tObj(CpuContext c, IMemory m)
    {
        // A non-null delegate in slot 679 fully replaces the _Orig body, so the hook must do the
        // stack and register work itself if callers depend on it.
        Action<CpuContext, IMemory>? hook = __HookSlots[679];
        if (hook != null)
        {
            hook(c, m);
            return;
        }

        Cars_SetCarUpForHiRezSim__FP8Car_tObj_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Cars_SetCarUpForHiRezSim__FP8Car_tObj_Orig(CpuContext c, IMemory m)
    {
unchecked
{
    var ps2 = (PSMemory)m;
    // addiu $29, $29, -24
    uint _tmp_0_0 = c.SP;
    // Adding 4294967272u wraps to subtracting 24, which reserves a 24-byte stack frame.
    c.SP   = c.SP + 4294967272u;
    if (Pgxp.CpuTracking)
        PgxpCpu.Addi(29u, 29u, -24, c.SP, _tmp_0_0);
    // sw $16, 16($29)
    ps2.WriteU32(c.SP + 16u, c.S0);
    // S0 and RA are saved at SP+16 and SP+20 because S0 then holds the car pointer and RA is
    // overwritten by the calls below; both are restored before returning.
    if (Pgxp.CpuTracking)
        PgxpCpu.Sw(16u, c.SP + 16u, c.S0);
    // or $16, $4, $0
    c.S0 = c.A0;
    if (Pgxp.CpuTracking)
        PgxpCpu.Move(16u, 4u, c.S0);
    // sw $31, 20($29)
    ps2.WriteU32(c.SP + 20u, c.RA);
    if (Pgxp.CpuTracking)
        PgxpCpu.Sw(31u, c.SP + 20u, c.RA);
    // lbu $2, 144($16)
    c.V0 = ps2.ReadU8(c.S0 + 144u);
    if (Pgxp.CpuTracking)
        PgxpCpu.Invalidate(2u);
    // sltiu $2, $2, 2
    uint _tmp_1_4 = c.V0;
    // V0 becomes 1 only for byte values 0 or 1; for example, 1 gives 1 and 5 gives 0.
    c.V0   = (c.V0 < 2u) ? 1u : 0u;
    if (Pgxp.CpuTracking)
        PgxpCpu.Sltiu(2u, 2u, 2, c.V0, _tmp_1_4);
    // Both branches zero the word at offset 1932, but only bytes 0 or 1 go on to the lookup below.
    if (c.V0 == 0u)
    {
        // sw $0, 1932($16)
        ps2.WriteU32(c.S0 + 1932u, (uint)(0L));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(0u, c.S0 + 1932u, (uint)(0L));
    }
    else
    {
        // sw $0, 1932($16)
        ps2.WriteU32(c.S0 + 1932u, (uint)(0L));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(0u, c.S0 + 1932u, (uint)(0L));
        // addiu $4, $16, 160
        uint _tmp_2_5 = c.S0;
        // The arguments are A0 = car+160, A1 = car+8 and A2 = 1.
        c.A0   = c.S0 + 160u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(4u, 16u, 160, c.A0, _tmp_2_5);
        // addiu $5, $16, 8
        uint _tmp_3_6 = c.S0;
        c.A1   = c.S0 + 8u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(5u, 16u, 8, c.A1, _tmp_3_6);
        // addiu $6, $0, 1
        c.A2   = 1u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(6u, c.A2);
        // jal 0x800C5884
        c.RA   = 2148037916u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31u, c.RA);
        // RA is loaded with the fixed return address before this call, so the callee sees the
        // value a real jump-and-link would give.
        BWorldSm_FindClosestQuadRez__FP8coorddefP12BWorldSm_Posi(c, m);

        // lw $2, 128($16)
        c.V0 = ps2.ReadU32(c.S0 + 128u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2u, c.S0 + 128u, c.V0);
        // A null word at offset 128 skips the dereference and the reset call.
        if (c.V0 != 0u)
        {
            // lbu $2, 0($2)
            c.V0 = ps2.ReadU8(c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(2u);
            // andi $2, $2, 15
            uint _tmp_4_7 = c.V0;
            // Only the low four bits of the pointed-to byte are tested; Cars_ResetCollidedCars
            // runs when they are all zero.
            c.V0   = c.V0 & 15u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(2u, 2u, 15, c.V0, _tmp_4_7);
            if (c.V0 != 0u)
            {
                // or $4, $16, $0
                c.A0   = c.S0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(4u, 16u, c.A0);
            }
            else
            {
                // or $4, $16, $0
                c.A0   = c.S0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(4u, 16u, c.A0);
                // addiu $5, $0, 1
                c.A1   = 1u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(5u, c.A1);
                // or $6, $0, $0
                c.A2   = 0u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(6u, 0u, c.A2);
                // jal 0x800C2C8C
                c.RA   = 2148037964u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31u, c.RA);
                // The arguments are A0 = car, A1 = 1 and A2 = 0.
                Cars_ResetCollidedCars__FP8Car_tObjii(c, m);
            }
        }
    }

    // lw $31, 20($29)
    c.RA = ps2.ReadU32(c.SP + 20u);
    // RA and S0 are restored from the frame and SP moves back up by 24, so the caller's stack
    // pointer and S0 are unchanged.
    if (Pgxp.CpuTracking)
        PgxpCpu.Lw(31u, c.SP + 20u, c.RA);
    // lw $16, 16($29)
    c.S0 = ps2.ReadU32(c.SP + 16u);
    if (Pgxp.CpuTracking)
        PgxpCpu.Lw(16u, c.SP + 16u, c.S0);
    // addiu $29, $29, 24
    uint _tmp_7_10 = c.SP;
    c.SP   = c.SP + 24u;
    if (Pgxp.CpuTracking)
        PgxpCpu.Addi(29u, 29u, 24, c.SP, _tmp_7_10);
    // jr $31
    return;
}
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(680)]
    public static void Cars_DoExtraCarCollisionProcessing__FP8Car_tObj(CpuContext c, IMemory m)
    {
        // Slot 680 follows the same pattern: an installed hook replaces
        // Cars_DoExtraCarCollisionProcessing__FP8Car_tObj_Orig.
        Action<CpuContext, IMemory>? hook = __HookSlots[680];
        if (hook != null)
        {
            hook(c, m);
            return;
        }

        Cars_DoExtraCarCollisionProcessing__FP8Car_tObj_Orig(c, m);
    }
}
