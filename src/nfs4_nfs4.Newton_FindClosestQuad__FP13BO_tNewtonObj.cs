/*
 * Runs three recompiled routines as C# on a shared CpuContext register file and PSMemory address
 * space. Each is entered through a dispatcher that checks a numbered entry in __HookSlots and runs
 * that delegate instead of the _Orig body when one is set. The _Orig bodies follow MIPS calling
 * rules: arguments pass in A0–A2, SP is lowered by 24, and RA is saved at SP+16 around each nested
 * call and restored before return. When Pgxp.CpuTracking is on, each register operation is
 * mirrored to PgxpCpu using MIPS register numbers (4 is A0, 29 is SP, 31 is RA).
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static unsafe partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(956)]
    public static void Newton_FindClosestQuad__FP13BO_tNewtonObj(CpuContext c, IMemory m) {
        // The slot is read by reference, so a delegate stored in __HookSlots[956] is seen on the
        // next call. A hook replaces the body entirely, so it must call the _Orig method itself if
        // it still wants that behavior.
        ref var slot = ref __HookSlots[956];
        if (slot is not null) {
            slot(c, m);
        }
        else {
            Newton_FindClosestQuad__FP13BO_tNewtonObj_Orig(c, m);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Newton_FindClosestQuad__FP13BO_tNewtonObj_Orig(CpuContext c, IMemory m) {
        // The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException
        // here.
        PSMemory mem = (PSMemory)m;

        // addiu $sp, $sp, -0x18
        c.SP -= 24;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, -24, c.SP, c.SP + 24);
        }

        // or    $a1, $a0, $zero
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(5, 4, c.A1);
        }

        // addiu $a0, $a1, 0xA0
        c.A0 = c.A1 + 160;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 5, 160, c.A0, c.A1);
        }

        // addiu $a1, $a1, 0x8
        c.A1 = c.A1 + 8;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(5, 5, 8, c.A1, c.A1 - 8);
        }

        // sw    $ra, 0x10($sp)
        mem.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 16, c.RA);
        }

        // addiu $a2, $zero, 0x1
        c.A2 = 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(6, c.A2);
        }

        // jal   BWorldSm_FindClosestQuadRez
        c.RA = 0x800A022C;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        // The call gets A0 = pointer+160, A1 = pointer+8 and A2 = 1. Whatever the callee leaves in
        // the registers is returned unchanged.
        BWorldSm_FindClosestQuadRez__FP8coorddefP12BWorldSm_Posi(c, m);

        // lw    $ra, 0x10($sp)
        c.RA = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 16, c.RA);
        }

        // jr    $ra
        // addiu $sp, $sp, 0x18
        c.SP += 24;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 24, c.SP, c.SP - 24);
        }
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(957)]
    public static void Newton_CalculateSliceYaw__Fi(CpuContext c, IMemory m) {
        ref var slot = ref __HookSlots[957];
        if (slot is not null) {
            slot(c, m);
        }
        else {
            Newton_CalculateSliceYaw__Fi_Orig(c, m);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Newton_CalculateSliceYaw__Fi_Orig(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;

        // addiu $sp, $sp, -0x18
        c.SP -= 24;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, -24, c.SP, c.SP + 24);
        }

        // lui   $a1, 0x8014
        c.A1 = 0x80140000;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(5, c.A1);
        }

        // lw    $a1, -0x2544($a1)
        c.A1 = mem.ReadU32(c.A1 - 9540U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(5, c.A1 - 9540U, c.A1);
        }

        // addiu $v1, $a0, 0x1
        c.V1 = c.A0 + 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(3, 4, 1, c.V1, c.A0);
        }

        // slt   $v0, $v1, $a1
        c.V0 = ((int)c.V1 < (int)c.A1) ? 1U : 0U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Slt(2, 3, 5, c.V0, c.V1, c.A1);
        }
        if (c.V0 != 0) {
            // sw    $ra, 0x10($sp)
            mem.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 16, c.RA);
            }

            // or    $a2, $v1, $zero
            c.A2 = c.V1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(6, 3, c.A2);
            }
        }
        else {
            // sw    $ra, 0x10($sp)
            mem.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 16, c.RA);
            }

            // addiu $v0, $a1, -0x1
            c.V0 = c.A1 - 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 5, -1, c.V0, c.A1);
            }

            // subu  $a2, $a0, $v0
            c.A2 = c.A0 - c.V0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(6, 4, 2, c.A2, c.A0, c.V0);
            }
        }

        // lui   $v1, 0x8014
        c.V1 = 0x80140000;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(3, c.V1);
        }

        // lw    $v1, -0x254C($v1)
        c.V1 = mem.ReadU32(c.V1 - 9548U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.V1 - 9548U, c.V1);
        }

        // sll   $v0, $a0, 5
        c.V0 = c.A0 << 5;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 4, 5, c.V0, c.A0);
        }

        // addu  $v0, $v0, $v1
        c.V0 = c.V0 + c.V1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 3, c.V0, c.V0 - c.V1, c.V1);
        }

        // lw    $a0, 0x0($v0)
        c.A0 = mem.ReadU32(c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.V0, c.A0);
        }

        // lw    $a1, 0x8($v0)
        c.A1 = mem.ReadU32(c.V0 + 8);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(5, c.V0 + 8, c.A1);
        }

        // sll   $v0, $a2, 5
        c.V0 = c.A2 << 5;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 6, 5, c.V0, c.A2);
        }

        // addu  $v0, $v0, $v1
        c.V0 = c.V0 + c.V1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 3, c.V0, c.V0 - c.V1, c.V1);
        }

        // lw    $v1, 0x0($v0)
        c.V1 = mem.ReadU32(c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.V0, c.V1);
        }

        // lw    $v0, 0x8($v0)
        c.V0 = mem.ReadU32(c.V0 + 8);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.V0 + 8, c.V0);
        }

        // subu  $a0, $v1, $a0
        c.A0 = c.V1 - c.A0;
        if (Pgxp.CpuTracking) {
            // The old A0 is rebuilt by inverting the subtraction, because the register already
            // holds the result when the tracker is told.
            PgxpCpu.Sub(4, 3, 4, c.A0, c.V1, c.V1 - c.A0);
        }

        // subu  $a1, $v0, $a1
        c.A1 = c.V0 - c.A1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(5, 2, 5, c.A1, c.V0, c.V0 - c.A1);
        }

        // jal   intatan
        c.RA = 0x800A029C;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        intatan(c, m);

        // lw    $ra, 0x10($sp)
        c.RA = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 16, c.RA);
        }

        // jr    $ra
        // addiu $sp, $sp, 0x18
        c.SP += 24;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 24, c.SP, c.SP - 24);
        }
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(958)]
    public static void Newton_UpdateRoadGeometry__FP13BO_tNewtonObj(CpuContext c, IMemory m) {
        // Slot 958 uses the same dispatch pattern: a registered delegate replaces the _Orig body.
        ref var slot = ref __HookSlots[958];
        if (slot is not null) {
            slot(c, m);
        }
        else {
            Newton_UpdateRoadGeometry__FP13BO_tNewtonObj_Orig(c, m);
        }
    }
}
