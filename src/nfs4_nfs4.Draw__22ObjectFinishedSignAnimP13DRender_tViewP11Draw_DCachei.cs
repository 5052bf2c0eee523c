/*
 * Two entry points let a registered hook replace the original routine, and one of them has its
 * body here, which forwards an object's draw to DrawObjectTransform. The body moves the incoming
 * A1 and A2 into A0 and A1 and takes the remaining arguments from the object pointed to by A0.
 * Four more values go into the outgoing stack area at offsets 16, 20 and 24. The caller's A3 is
 * passed on as one of those stack values. The routine then returns 2 in V0.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
namespace Recompiled;

public static partial class nfs4_nfs4
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(1031)]
    public static void Draw__22ObjectFinishedSignAnimP13DRender_tViewP11Draw_DCachei(CpuContext c, IMemory m)
    {
        // A registered hook in slot 1031 runs instead of the original, so the original does not
        // run as well.
        var hook = __HookSlots[1031];
        if (hook != null) { hook(c, m); return; }
        Draw__22ObjectFinishedSignAnimP13DRender_tViewP11Draw_DCachei_Orig(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Draw__22ObjectFinishedSignAnimP13DRender_tViewP11Draw_DCachei_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint SP = c.SP;
        c.SP -= 40;
        if (CpuTracking) Addi(29, 29, -40, c.SP, SP); /* addiu $sp, $sp, -0x28 */
        // A0 is about to be overwritten with A1, so the object pointer is kept in T0 for the field
        // reads below.
        c.T0 = c.A0;
        if (CpuTracking) Move(8, 4, c.T0); /* addu $t0, $a0, $zero */
        c.V0 = unchecked((uint)-1);
        if (CpuTracking) Const(2, c.V0); /* addiu $v0, $zero, -0x1 */
        c.A0 = c.A1;
        if (CpuTracking) Move(4, 5, c.A0); /* addu $a0, $a1, $zero */
        // The jal below overwrites RA, so it is saved in the 40-byte frame and restored after the
        // call.
        mem.WriteU32(c.SP + 32, c.RA);
        if (CpuTracking) Sw(31, c.SP + 32, c.RA); /* sw $ra, 0x20($sp) */
        c.V1 = mem.ReadU32(c.T0 + 44);
        if (CpuTracking) Lw(3, c.T0 + 44, c.V1); /* lw $v1, 0x2c($t0) */
        c.A1 = c.A2;
        if (CpuTracking) Move(5, 6, c.A1); /* addu $a1, $a2, $zero */
        mem.WriteU32(c.SP + 20, c.A3);
        if (CpuTracking) Sw(7, c.SP + 20, c.A3); /* sw $a3, 0x14($sp) */
        // The stack slots at 16, 20 and 24 carry the fifth, sixth and seventh arguments, and the
        // seventh is the constant -1.
        mem.WriteU32(c.SP + 24, c.V0);
        if (CpuTracking) Sw(2, c.SP + 24, c.V0); /* sw $v0, 0x18($sp) */
        {
            uint temp_after = c.V1;
            c.V1 += 8;
            if (CpuTracking) Addi(3, 3, 8, c.V1, temp_after); /* addiu $v1, $v1, 0x8 */
        }
        // For example, if the word at object+44 is 0x1000, the fifth argument is 0x1008.
        mem.WriteU32(c.SP + 16, c.V1);
        if (CpuTracking) Sw(3, c.SP + 16, c.V1); /* sw $v1, 0x10($sp) */
        c.A3 = mem.ReadU32(c.T0 + 40);
        if (CpuTracking) Lw(7, c.T0 + 40, c.A3); /* lw $a3, 0x28($t0) */
        {
            uint dst = c.T0;
            // A2 points 4 bytes into the object rather than to a value loaded from it.
            c.A2 = c.T0 + 4;
            if (CpuTracking) Addi(6, 8, 4, c.A2, dst);
        }
        c.RA = 0x800A72CCu;
        if (CpuTracking) Const(31, c.RA); /* lui $ra, 0x800b */
        /* jal 0x800b4370 */
        DrawObjectTransform__FP13DRender_tViewP11Draw_DCacheP10matrixtdefP13Trk_ObjectDefP8coorddefis(c, m);
        c.RA = mem.ReadU32(c.SP + 32);
        if (CpuTracking) Lw(31, c.SP + 32, c.RA); /* lw $ra, 0x20($sp) */
        c.V0 = 2;
        if (CpuTracking) Const(2, c.V0); /* addiu $v0, $zero, 0x2 */
        uint _t0 = c.SP;
        c.SP += 40;
        if (CpuTracking) Addi(29, 29, 40, c.SP, _t0); /* addiu $sp, $sp, 0x28 */
    }

    /// <summary>
    /// Slot 1032 follows the same hook rule, forwarding to its original otherwise.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(1032)]
    public static void __14ObjectSignAnimP8coorddefiP7AnimDefP19Trk_CollideBoomInstP13Trk_ObjectDefP13Trk_SimObjectT1P22ObjectFinishedSignAnim(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[1032];
        if (hook != null) { hook(c, m); return; }
        __14ObjectSignAnimP8coorddefiP7AnimDefP19Trk_CollideBoomInstP13Trk_ObjectDefP13Trk_SimObjectT1P22ObjectFinishedSignAnim_Orig(c, m);
    }
}
