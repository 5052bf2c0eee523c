/*
 * Sets up a track-records screen. It clears the word at offset 0x6C and runs the base screen
 * initialization. It then reserves a buffer, keeps its address at offset 0x64, and fills it with
 * the records for the track value returned by Front_GetTrackRaced__Fv. Finally it clears offset
 * 0x70. The object pointer stays in callee-saved S0 across all four calls, and S0 and RA are
 * spilled to a 24-byte frame.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
file static class RegisterId { public const int Zero = 0, V0 = 2, A0 = 4, A1 = 5, A2 = 6, S0 = 16, Sp = 29, Ra = 31; }

public static partial class nfs4_front
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(731)]
    public static void Initialize__19tScreenTrackRecords(CpuContext c, IMemory m)
    {
        // When slot 731 in the shared hook table is set, its handler replaces the routine.
        Action<CpuContext, IMemory>? h = __HookSlots[731];
        if (h != null) { h(c, m); return; }
        Initialize__19tScreenTrackRecords_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Initialize__19tScreenTrackRecords_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        { uint __t_sp_adj = c.SP; c.SP = c.SP - 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(RegisterId.Sp, RegisterId.Sp, (short)(-24), c.SP, __t_sp_adj); }
        mem.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterId.S0, c.SP + 16u, c.S0); // sw $s0, 0x10($sp)
        c.S0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(RegisterId.S0, RegisterId.A0, c.S0); // move $s0, $a0
        mem.WriteU32(c.SP + 20u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterId.Ra, c.SP + 20u, c.RA); // sw $ra, 0x14($sp)
        // The field at 0x6C is zeroed before the base initializer is called, while the field at
        // 0x70 is only zeroed after the records are loaded.
        mem.WriteU32(c.S0 + 108u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterId.Zero, c.S0 + 108u, 0u); // sw $zero, 0x6c($s0)
        c.RA = 2147756644u; if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterId.Ra, c.RA);
        Initialize__7tScreen(c, m);
        // lui $a0, 0x8001
        c.A0 = 2147549184u; if (Pgxp.CpuTracking) PgxpCpu.Lui(RegisterId.A0, c.A0);
        // addiu $a0, $a0, 0x1f8c
        { uint t_rhs = c.A0; c.A0 = c.A0 + 8076u; if (Pgxp.CpuTracking) PgxpCpu.Addi(RegisterId.A0, RegisterId.A0, unchecked((short)(ushort)8076), c.A0, t_rhs); }
        // reservememadr is called with A0 = 0x80011F8C, A1 = 360 and A2 = 16, and its V0 result is
        // then stored at offset 0x64 of the object.
        c.A1 = 360u; if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterId.A1, c.A1); // li $a1, 0x168
        c.A2 = 16u; if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterId.A2, c.A2); // li $a2, 0x10
        c.RA = 2147756664u; if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterId.Ra, c.RA);
        nfs4_nfs4.reservememadr(c, m);
        mem.WriteU32(c.S0 + 100u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterId.V0, c.S0 + 100u, c.V0); // sw $v0, 0x64($s0)
        c.RA = 2147756672u; if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterId.Ra, c.RA);
        Front_GetTrackRaced__Fv(c, m);
        // sll $v0, $v0, 0x10
        { uint t_rhs = c.V0; c.V0 = c.V0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(RegisterId.V0, RegisterId.V0, 16, c.V0, t_rhs); }
        // The buffer address is reloaded from the object rather than kept in V0, because V0 now
        // holds the result of Front_GetTrackRaced__Fv.
        c.A1 = mem.ReadU32(c.S0 + 100u); if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterId.A1, c.S0 + 100u, c.A1); // lw $a1, 0x64($s0)
        { uint t_rhs = c.V0; c.A0 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(RegisterId.A0, RegisterId.V0, 16, c.A0, t_rhs); } // sra $a0, $v0, 0x10
        c.RA = 2147756688u; if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterId.Ra, c.RA);
        Stattool_GetRecords__FsP13tRecordBuffer(c, m);
        mem.WriteU32(c.S0 + 112u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterId.Zero, c.S0 + 112u, 0u); // sw $zero, 0x70($s0)
        c.RA = mem.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterId.Ra, c.SP + 20u, c.RA); // lw $ra, 0x14($sp)
        c.S0 = mem.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterId.S0, c.SP + 16u, c.S0); // lw $s0, 0x10($sp)
        { uint __t_sp_adj = c.SP; c.SP = c.SP + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(RegisterId.Sp, RegisterId.Sp, (short)24, c.SP, __t_sp_adj); }
    }
}
