/*
 * Routes slot 963 and 964 calls through optional hooks. For slot 963 it runs a routine on the
 * emulated CPU state that passes the object pointer in A0 to a barrier check. When that check
 * returns nonzero in V0, it clears two words of the object, then runs the closest-quad lookup and
 * the road-geometry update on it. The pointer is kept in S0 across these calls, so S0 and RA are
 * first saved to a 24-byte stack frame and restored at the end. Each register or memory step is
 * mirrored to PGXP tracking only while Pgxp.CpuTracking is set.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(963)]
        public static void Newton_LimitCarsToDrivableDist__FP13BO_tNewtonObj(CpuContext c, IMemory m)
        {
            // A non-null entry in slot 963 replaces the original routine entirely; the _Orig body
            // runs only when no hook is installed.
            Action<CpuContext, IMemory> hook = __HookSlots[963];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            Newton_LimitCarsToDrivableDist__FP13BO_tNewtonObj_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Newton_LimitCarsToDrivableDist__FP13BO_tNewtonObj_Orig(CpuContext c, IMemory m)
        {
            PSMemory ram = (PSMemory)(object)m;
            uint tmp11;
            uint tmp12;
            uint tmp15;
            tmp11 = c.SP;
            tmp12 = c.SP - 24u;
            c.SP = tmp12;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, tmp12, tmp11);
            ram.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            ram.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            // Callees may overwrite A0, so the object pointer is copied to callee-saved S0 for
            // reuse after each call.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            // RA is set to the guest return address before each call, as a jump-and-link would do.
            c.RA = 2148145348u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Physics_DoBarrierCheck__FP8Car_tObj(c, m);
            // V0 holds the barrier check's result; zero skips the whole road refresh.
            if (c.V0 != 0u)
            {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                // Words at offsets 400 and 404 of the object are zeroed before the closest-quad
                // lookup runs.
                ram.WriteU32(c.S0 + 400u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 400u, 0u);
                ram.WriteU32(c.S0 + 404u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 404u, 0u);
                c.RA = 2148145372u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Newton_FindClosestQuad__FP13BO_tNewtonObj(c, m);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 2148145380u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Newton_UpdateRoadGeometry__FP13BO_tNewtonObj(c, m);
            }
            // Restores RA and S0 from the slots written in the prologue, then releases the 24-byte
            // frame.
            c.RA = ram.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = ram.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            tmp15 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, tmp15);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(964)]
        public static void Newton_CalcPerpenHeightOfLowestPointFromGround__FP13BO_tNewtonObjP8coorddefT1(CpuContext c, IMemory m)
        {
            // Same dispatch as slot 963: an installed hook in slot 964 runs instead of the _Orig
            // routine.
            Action<CpuContext, IMemory> hook = __HookSlots[964];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            Newton_CalcPerpenHeightOfLowestPointFromGround__FP13BO_tNewtonObjP8coorddefT1_Orig(c, m);
        }
    }
}
