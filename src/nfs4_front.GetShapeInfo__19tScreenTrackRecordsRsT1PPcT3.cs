/*
 * A leaf routine that fills four outputs supplied by the caller. It writes a 16-bit 40 through A1,
 * a 16-bit zero through A2, the fixed address 0x80011F84 through A3, and a zero word through a
 * pointer passed as the fifth argument on the caller's stack. It sets up no stack frame and never
 * reads A0.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
/// <summary>
/// These register numbers follow MIPS numbering and only label the PGXP tracking calls; the
/// register values themselves live in CpuContext.
/// </summary>
file static class RegisterId { public const int Zero = 0, V0 = 2, V1 = 3; }

public static partial class nfs4_front
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(730)]
    public static void GetShapeInfo__19tScreenTrackRecordsRsT1PPcT3(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory>? h = __HookSlots[730];
        // A handler in slot 730 of the shared __HookSlots table replaces the routine, and the
        // _Orig body is then skipped.
        if (h != null) { h(c, m); return; }
        GetShapeInfo__19tScreenTrackRecordsRsT1PPcT3_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void GetShapeInfo__19tScreenTrackRecordsRsT1PPcT3_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // The fifth argument is read from SP+16 in the caller's frame, because this routine
        // allocates no frame of its own.
        c.V1 = mem.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterId.V1, c.SP + 16u, c.V1); // lw $v1, 0x10($sp)
        c.V0 = 40u; if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterId.V0, c.V0); // li $v0, 0x28
        mem.WriteU16(c.A1, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(RegisterId.V0, c.A1, c.V0); // sh $v0, 0x0($a1)
        // lui $v0, 0x8001
        c.V0 = 2147549184u; if (Pgxp.CpuTracking) PgxpCpu.Lui(RegisterId.V0, c.V0);
        // addiu $v0, $v0, 0x1f84
        { uint t_rhs = c.V0; c.V0 = c.V0 + 8068u; if (Pgxp.CpuTracking) PgxpCpu.Addi(RegisterId.V0, RegisterId.V0, unchecked((short)(ushort)8068), c.V0, t_rhs); }
        mem.WriteU16(c.A2, (ushort)0); if (Pgxp.CpuTracking) PgxpCpu.Sh(RegisterId.Zero, c.A2, 0u); // sh $zero, 0x0($a2)
        mem.WriteU32(c.A3, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterId.V0, c.A3, c.V0); // sw $v0, 0x0($a3)
        mem.WriteU32(c.V1, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterId.Zero, c.V1, 0u); // sw $zero, 0x0($v1)
    }
}
