/*
 * Passes drawing requests through a hook table and then forwards a shorter argument list to the
 * full environment setup. Each public method checks its slot in __HookSlots and, if the slot is
 * set, runs that handler instead of its _Orig body. Draw_SetEnvironment__Fiiiiiiii_Orig shifts its
 * eight arguments two places down. It puts 0 and 256 in front and then calls
 * Draw_DirectSetEnvironment__Fiiiiiiiiii, so that function receives ten arguments.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using Recompiled;
using RecompOne.Runtime.Pgxp;
using static Recompiled.nfs4_nfs4;
namespace Recompiled;
public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1352)]
    public static void Draw_SetEnvironment__Fiiiiiiii(CpuContext c, IMemory m)
    {
        // A registered handler fully replaces the body, and the _Orig version is not called.
        var slot = __HookSlots[1352];
        if (slot != null) { slot(c, m); return; }
        Draw_SetEnvironment__Fiiiiiiii_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Draw_SetEnvironment__Fiiiiiiii_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint _old_sp_134 = c.SP;
        c.SP -= 48U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, _old_sp_134);
        // A0 and A1 are kept in T0/T1 because A0 and A1 are about to carry stack arguments before
        // receiving their final values.
        c.T0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(8, 4, c.T0);
        c.T1 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(9, 5, c.T1);
        // Offsets 64..76 (the caller's SP+16..28) are arguments 5–8. They are copied to this
        // frame's 24..36 as the callee's arguments 7–10.
        c.V0 = mem.ReadU32(c.SP + 64U); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 64U, c.V0);
        c.V1 = mem.ReadU32(c.SP + 68U); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 68U, c.V1);
        c.A0 = mem.ReadU32(c.SP + 72U); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 72U, c.A0);
        c.A1 = mem.ReadU32(c.SP + 76U); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 76U, c.A1);
        // The incoming A2 and A3 move to SP+16 and SP+20 as the callee's fifth and sixth
        // arguments, and incoming A0/A1 become its third and fourth.
        mem.WriteU32(c.SP + 16U, c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 16U, c.A2);
        c.A2 = c.T0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 8, c.A2);
        mem.WriteU32(c.SP + 20U, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 20U, c.A3);
        c.A3 = c.T1; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 9, c.A3);
        mem.WriteU32(c.SP + 40U, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 40U, c.RA);
        mem.WriteU32(c.SP + 32U, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 32U, c.A0);
        // The callee's first two arguments are therefore 0 and 256.
        c.A0 = 0U; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        mem.WriteU32(c.SP + 36U, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 36U, c.A1);
        c.A1 = 256U; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        mem.WriteU32(c.SP + 24U, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24U, c.V0);
        mem.WriteU32(c.SP + 28U, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 28U, c.V1);
        c.RA = 2148266828U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Draw_DirectSetEnvironment__Fiiiiiiiiii(c, m);
        c.RA = mem.ReadU32(c.SP + 40U); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 40U, c.RA);
        uint _old_sp_2 = c.SP;
        c.SP += 48U; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, _old_sp_2);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1353)]
    public static void Draw_InitRenderEngine__Fiiiiii(CpuContext c, IMemory m)
    {
        // Slot 1353 replaces this function's body in the same way as slot 1352 does above.
        var slot = __HookSlots[1353];
        if (slot != null) { slot(c, m); return; }
        Draw_InitRenderEngine__Fiiiiii_Orig(c, m);
    }
}
