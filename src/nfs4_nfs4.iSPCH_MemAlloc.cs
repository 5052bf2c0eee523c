// Function iSPCH_MemAlloc (Recomp’d)
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Bios;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// If a hook is installed in slot 1886, it replaces iSPCH_MemAlloc_Orig entirely; otherwise
    /// iSPCH_MemAlloc_Orig runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1886)]
    public static void iSPCH_MemAlloc(CpuContext c, IMemory m)
    {
        var __slot = __HookSlots[1886];
        if (__slot != null) { __slot(c, m); return; }
        iSPCH_MemAlloc_Orig(c, m);
        return;
    }

    /// <summary>
    /// Forwards the call to a function pointer stored at 0x80140000 - 31848, leaving the argument
    /// registers as the caller set them. If that pointer is zero, it returns 0 in V0 and calls
    /// nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSPCH_MemAlloc_Orig(CpuContext c, IMemory m)
    {
        var psm = (PSMemory)m;
        uint __sp_old = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, __sp_old);
        c.V0 = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = psm.ReadU32((uint)(c.V0 - 31848));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V0 - 31848), c.V1);
        c.V0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        if(c.V1 == 0u)
        {
            psm.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        }
        else
        {
            psm.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            // Dispatcher.Call resolves the guest address at run time. RA is set first, and V0
            // holds whatever the target leaves there.
            c.RA = 0x800EBF20u;
            Dispatcher.Call(c, m, (uint)(c.V1));
        }
        c.RA = psm.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        uint __sp_save = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, __sp_save);
        return;
    }
}
