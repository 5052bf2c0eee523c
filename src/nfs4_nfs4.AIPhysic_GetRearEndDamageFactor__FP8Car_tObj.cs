/*
 * Computes a value from the object whose address is in A0, behind a replaceable hook slot. The
 * public entry checks hook slot 286 and, when a handler is set, runs it instead of the _Orig body.
 * InControlPhysics is fronted by slot 287 in the same way. The _Orig body sums four words of the
 * object and passes that sum, together with 327, to fixedmult. It returns fixedmult's result in
 * V0, capped at 65536. While Pgxp.CpuTracking is on, each register step is mirrored to PgxpCpu.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [HookSlot(286)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AIPhysic_GetRearEndDamageFactor__FP8Car_tObj(CpuContext c, IMemory m)
        {
            var __s = __HookSlots[286];
            // A non-null handler replaces the _Orig body entirely and is not chained, so the hook
            // must do all the work itself or call _Orig directly.
            if (__s != null) { __s(c, m); return; }
            AIPhysic_GetRearEndDamageFactor__FP8Car_tObj_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AIPhysic_GetRearEndDamageFactor__FP8Car_tObj_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // AIPhysic::GetRearEndDamageFactor(Car::tObj*)
            uint __sp_bak = c.SP;
            // Reserves a 24-byte frame and saves RA at SP+16, because setting RA for the fixedmult
            // call overwrites it; RA is reloaded from there before return.
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, __sp_bak);
            mem.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            // lw $v1, 0x228($a0)
            c.V1 = mem.ReadU32(c.A0 + 552); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 552, c.V1);
            // lw $v0, 0x22c($a0)
            c.V0 = mem.ReadU32(c.A0 + 556); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 556, c.V0);
            // addiu $a1, $zero, 327
            c.A1 = 327; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            // addu $v1, $v1, $v0
            {
                uint _a = c.V1; uint _b = c.V0;
                // Additions are unsigned and wrap modulo 2^32, so the total of the words at
                // offsets 552, 556, 560 and 572 can overflow silently but never throws.
                c.V1 = (uint)(_a + _b); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _a, _b);
            }
            // lw $v0, 0x230($a0)
            c.V0 = mem.ReadU32(c.A0 + 560); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 560, c.V0);
            // lw $a0, 0x23c($a0)
            c.A0 = mem.ReadU32(c.A0 + 572); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 572, c.A0);
            // addu $v1, $v1, $v0
            {
                uint _a = c.V1; uint _b = c.V0;
                c.V1 = (uint)(_a + _b); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _a, _b);
            }
            // addu $a0, $v1, $a0
            {
                uint _a = c.V1; uint _b = c.A0;
                c.A0 = (uint)(_a + _b); if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, _a, _b);
            }
            // Sets RA as a jal would before the call.
            c.RA = 2147926684; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // jal fixedmult
            fixedmult(c, m);
            // or $v1, $v0, $zero
            c.V1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
            // lui $a0, 0x1
            c.A0 = 65536; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // or $v0, $a0, $zero
            c.V0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
            // slt $v0, $v0, $v1
            {
                uint _a = c.V0; uint _b = c.V1;
                // Signed compare: V0 is 1 only when the result exceeds 65536. For example, 70000
                // yields 1 and 65536 is returned, while 40000 yields 0 and 40000 is returned. A
                // result of 0x80000000 or above reads as negative, so it passes through uncapped.
                c.V0 = (uint)((int)_a < (int)_b ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _a, _b);
            }
            // beq $v0, $zero
            if (c.V0 == 0u)
            {
                // or $a0, $v1, $zero — delay slot (taken-only path consumes $v1)
                c.A0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
            }
            // lw $ra, 0x10($sp)
            c.RA = mem.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            // or $v0, $a0, $zero
            c.V0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
            // jr $ra
            // addiu $sp, $sp, 24 — delay slot.
            uint __link = c.SP;
            // The frame is released last, as in the jr delay slot, with the result already placed
            // in V0.
            c.SP = c.SP + 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, __link);
            return;
        }

        [HookSlot(287)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AIPhysic_InControlPhysics__FP8Car_tObj(CpuContext c, IMemory m)
        {
            var __s = __HookSlots[287];
            // Same hook pattern as slot 286: a set handler replaces the _Orig call.
            if (__s != null) { __s(c, m); return; }
            AIPhysic_InControlPhysics__FP8Car_tObj_Orig(c, m);
        }
    }
}
