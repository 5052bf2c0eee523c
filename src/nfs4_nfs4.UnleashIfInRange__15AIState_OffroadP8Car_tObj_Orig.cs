/*
 * Checks whether a car is within range for an offroad AI state, running on an emulated MIPS
 * register context, and dispatches that state's execute step. The range check takes the absolute
 * spline distance between the object in the state's first word and the car. It compares that
 * distance with the larger of a fixedmult product and the constant 1310720, and sets the state's
 * word at offset 92 to 1 when the distance is smaller. The execute step runs the hook in slot 392
 * if one is registered, and otherwise runs the original routine.
 */
namespace Recompiled;

using System;
using System.Runtime.CompilerServices;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void UnleashIfInRange__15AIState_OffroadP8Car_tObj_Orig(CpuContext c, IMemory m)
    {
        // Reinterprets m as PSMemory with no type check.
        ref var Memory = ref Unsafe.As<IMemory, PSMemory>(ref m);
        uint t;
        uint t_1;
        uint t_2;
        uint t_3;
        uint t_4;
        uint t_5;
        t = c.SP;
        // Opens a 32-byte frame where S0, S1 and RA are saved, because the calls below may
        // overwrite them; they are restored in the same slots before returning.
        c.SP = c.SP - 32u;
        // Each PGXP call repeats the operation for precision tracking only when CPU tracking is
        // on; the numbers are MIPS register indices, with 29 being SP.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, t);
        Memory.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        Memory.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        Memory.WriteU32(c.SP + 24u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
        // A0 becomes the state's first word while A1 still holds the car, so SplineDistance gets
        // both.
        c.A0 = Memory.ReadU32(c.S1); // 0(S1)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        c.RA = 2147949416u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        AIWorld_SplineDistance__FP8Car_tObjT0(c, m);
        // Loads the two fixedmult operands, car offset 192 and state offset 100, before S0 stops
        // holding the car.
        c.A0 = Memory.ReadU32(c.S0 + 192u); // 192(S0)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 192u, c.A0);
        c.A1 = Memory.ReadU32(c.S1 + 100u); // 100(S1)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 100u, c.A1);
        // Takes the absolute value, so -5 becomes 5; the most negative int stays negative because
        // 0 minus it wraps.
        if ((int)c.V0 >= 0)
        {
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        }
        else
        {
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            t_1 = 0u;
            t_2 = c.S0;
            c.S0 = t_1 - t_2;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 0, 16, c.S0, t_1, t_2);
        }
        c.RA = 2147949444u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        fixedmult(c, m);
        c.V1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
        c.V0 = 1310720u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        t_3 = c.V1;
        t_4 = c.V0;
        // Decides whether the product or the constant 1310720 is the limit.
        c.V0 = ((int)t_3 < (int)t_4) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, t_3, t_4);
        if (c.V0 == 0)
        {
            t_3 = c.S0;
            t_4 = c.V1;
            c.V0 = ((int)t_3 < (int)t_4) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 3, c.V0, t_3, t_4);
        }
        else
        {
            // This result is overwritten below, so a product under 1310720 makes the limit
            // 1310720. For example, a product of 65536 and a distance of 100000 counts as in
            // range.
            t_3 = c.S0;
            t_4 = c.V1;
            c.V0 = ((int)t_3 < (int)t_4) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 3, c.V0, t_3, t_4);
            c.V1 = 1310720u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            t_5 = c.S0;
            t_4 = c.V1;
            c.V0 = ((int)t_5 < (int)t_4) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 3, c.V0, t_5, t_4);
        }
        // V0 returns 1 on both paths, and only an in-range result writes the flag at offset 92.
        if (c.V0 == 0)
        {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            Memory.WriteU32(c.S1 + 92u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 92u, c.V0);
        }
        c.RA = Memory.ReadU32(c.SP + 24u); // 24(SP)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
        c.S1 = Memory.ReadU32(c.SP + 20u); // 20(SP)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = Memory.ReadU32(c.SP + 16u); // 16(SP)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        t_5 = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, t_5);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(392)]
    public static void Execute__15AIState_Offroad(CpuContext c, IMemory m)
    {
        // A registered hook fully replaces the original, which is then not called.
        var hook = __HookSlots[392];
        if (hook != null) { hook(c, m); return; }
        Execute__15AIState_Offroad_Orig(c, m);
    }
}
