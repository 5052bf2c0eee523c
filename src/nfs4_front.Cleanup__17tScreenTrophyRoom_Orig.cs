/*
 * Carries out MIPS-style routines on a CPU register context and emulated memory, mirroring each
 * register change to PGXP tracking when it is enabled. The cleanup routine frees the shape data
 * held at offset 100 of the object passed in A0, then runs the base screen cleanup on the same
 * object.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime;
using System.Runtime.CompilerServices;

namespace Recompiled {
public static partial class nfs4_front {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Cleanup__17tScreenTrophyRoom_Orig(CpuContext c, IMemory m) {
        var _m = (PSMemory)m;
        var t1 = c.SP;
        // Opens a 24-byte stack frame so that S0 and RA can be saved here and restored after both
        // nested calls overwrite them.
        c.SP -= 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, t1);
        _m.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // S0 holds the object pointer across both calls, so A0 can be reloaded from it for the
        // second call.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        _m.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        var t2 = c.S0;
        c.A1 = unchecked(c.S0 + 100);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, (short)(100), c.A1, t2);
        c.RA = 0x80040ee0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        FreeShapes__7tScreenR17tShapeInformation(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 0x80040ee8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Cleanup__7tScreen(c, m);
        c.RA = _m.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = _m.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        var t5 = c.SP;
        c.SP += 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(24)), c.SP, t5);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(710)]
    public static void DrawBackground__17tScreenTrophyRoom(CpuContext c, IMemory m) {
        // A registered hook fully replaces the original routine; the original runs only when the
        // slot is empty.
        var slot = __HookSlots[710];
        if (slot != null) { slot(c, m); return; }
        DrawBackground__17tScreenTrophyRoom_Orig(c, m);
    }

}
}
