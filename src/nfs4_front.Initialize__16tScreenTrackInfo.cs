/*
 * Builds a track-info screen. It runs the base screen initialization on the object in A0, then
 * sets up the video-wall member at offset 0x26C with seven arguments, loads its images and turns
 * it on. The object pointer is held in S0 and the wall pointer in S1. Both are callee-saved, so
 * they survive the three wall calls. S0, S1 and RA are spilled to a 48-byte frame and restored
 * before return.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
file static class RegisterId { public const int Zero = 0, V0 = 2, A0 = 4, A1 = 5, A2 = 6, A3 = 7, S0 = 16, S1 = 17, Sp = 29, Ra = 31; }

public static partial class nfs4_front
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(727)]
    public static void Initialize__16tScreenTrackInfo(CpuContext c, IMemory m)
    {
        // When slot 727 in the shared hook table is set, its handler overrides the whole routine.
        Action<CpuContext, IMemory>? h = __HookSlots[727];
        if (h != null) { h(c, m); return; }
        Initialize__16tScreenTrackInfo_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Initialize__16tScreenTrackInfo_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        { uint __t_sp_adj = c.SP; c.SP = c.SP - 48u; if (Pgxp.CpuTracking) PgxpCpu.Addi(RegisterId.Sp, RegisterId.Sp, (short)(-48), c.SP, __t_sp_adj); }
        // S0 is spilled before it is overwritten with the object pointer, so the caller's value
        // can be restored at the end.
        mem.WriteU32(c.SP + 32u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterId.S0, c.SP + 32u, c.S0); // sw $s0, 0x20($sp)
        c.S0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(RegisterId.S0, RegisterId.A0, c.S0); // move $s0, $a0
        mem.WriteU32(c.SP + 40u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterId.Ra, c.SP + 40u, c.RA); // sw $ra, 0x28($sp)
        mem.WriteU32(c.SP + 36u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterId.S1, c.SP + 36u, c.S1); // sw $s1, 0x24($sp)
        // RA is set to the emulated return address before each call, so the callee's own save and
        // restore of RA works on the value the hardware would hold.
        c.RA = 2147756312u; if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterId.Ra, c.RA);
        // A0 still holds the object pointer here, so the base initializer runs on the same object.
        Initialize__7tScreen(c, m);
        // addiu $s1, $s0, 0x26c
        { uint t_rhs = c.S0; c.S1 = c.S0 + 620u; if (Pgxp.CpuTracking) PgxpCpu.Addi(RegisterId.S1, RegisterId.S0, unchecked((short)(ushort)620), c.S1, t_rhs); }
        c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(RegisterId.A0, RegisterId.S1, c.A0); // move $a0, $s1
        c.V0 = 10u; if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterId.V0, c.V0); // li $v0, 0xa
        // Arguments beyond the fourth go on the stack. SP+16 gets 10, SP+20 gets 0x80052548 and
        // SP+24 gets zero, which fill the fifth to seventh argument slots.
        mem.WriteU32(c.SP + 16u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterId.V0, c.SP + 16u, c.V0); // sw $v0, 0x10($sp)
        // lui $v0, 0x8005
        c.V0 = 2147811328u; if (Pgxp.CpuTracking) PgxpCpu.Lui(RegisterId.V0, c.V0);
        { uint t_rhs = c.V0; c.V0 = c.V0 + 9544u; if (Pgxp.CpuTracking) PgxpCpu.Addi(RegisterId.V0, RegisterId.V0, unchecked((short)(ushort)9544), c.V0, t_rhs); } // addiu $v0, $v0, 0x2548
        { uint t_rhs = c.S0; c.A1 = c.S0 + 140u; if (Pgxp.CpuTracking) PgxpCpu.Addi(RegisterId.A1, RegisterId.S0, unchecked((short)(ushort)140), c.A1, t_rhs); } // addiu $a1, $s0, 0x8c
        mem.WriteU32(c.SP + 20u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterId.V0, c.SP + 20u, c.V0); // sw $v0, 0x14($sp)
        mem.WriteU32(c.SP + 24u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterId.Zero, c.SP + 24u, 0u); // sw $zero, 0x18($sp)
        // A1 points into the object at offset 0x8C, A2 is the word stored at offset 0x28 of the
        // object, and A3 is zero.
        c.A2 = mem.ReadU32(c.S0 + 40u); if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterId.A2, c.S0 + 40u, c.A2); // lw $a2, 0x28($s0)
        c.A3 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(RegisterId.A3, RegisterId.Zero, c.A3); // move $a3, $zero
        c.RA = 2147756360u; if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterId.Ra, c.RA);
        Initialize__10tVideoWallP9tTVConfigP18tTexture_ShapeInfossPss(c, m);
        c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(RegisterId.A0, RegisterId.S1, c.A0); // move $a0, $s1
        c.RA = 2147756368u; if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterId.Ra, c.RA);
        // UpdateImages and TurnOn both take A0 reloaded from S1, because the previous call may
        // have changed A0.
        UpdateImages__10tVideoWall(c, m);
        c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(RegisterId.A0, RegisterId.S1, c.A0); // move $a0, $s1
        c.RA = 2147756376u; if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterId.Ra, c.RA);
        TurnOn__10tVideoWall(c, m);
        c.RA = mem.ReadU32(c.SP + 40u); if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterId.Ra, c.SP + 40u, c.RA); // lw $ra, 0x28($sp)
        c.S1 = mem.ReadU32(c.SP + 36u); if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterId.S1, c.SP + 36u, c.S1); // lw $s1, 0x24($sp)
        c.S0 = mem.ReadU32(c.SP + 32u); if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterId.S0, c.SP + 32u, c.S0); // lw $s0, 0x20($sp)
        { uint __t_sp_adj = c.SP; c.SP = c.SP + 48u; if (Pgxp.CpuTracking) PgxpCpu.Addi(RegisterId.Sp, RegisterId.Sp, (short)48, c.SP, __t_sp_adj); }
    }
}
