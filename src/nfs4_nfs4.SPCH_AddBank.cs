// Function SPCH_AddBank (Recomp’d)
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
    /// If a hook is installed in slot 1885, it runs in place of SPCH_AddBank_Orig and returns at
    /// once; otherwise SPCH_AddBank_Orig runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1885)]
    public static void SPCH_AddBank(CpuContext c, IMemory m)
    {
        var __slot = __HookSlots[1885];
        if (__slot != null) { __slot(c, m); return; }
        SPCH_AddBank_Orig(c, m);
        return;
    }

    /// <summary>
    /// Stores the record pointer from A0 in a pointer table and returns its index in V0. It returns
    /// -1 when the table pointer global is zero, and passes a negative result from
    /// iSPCH_GetFreeBank through unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SPCH_AddBank_Orig(CpuContext c, IMemory m)
    {
        var psm = (PSMemory)m;
        uint __sp_old = c.SP;
        c.SP = c.SP - 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, __sp_old);
        psm.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        // S2 holds the upper half of the address, so the table pointer at 0x80140000 - 31836 can
        // be read again after the calls.
        c.S2 = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
        c.V0 = psm.ReadU32((uint)(c.S2 - 31836));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S2 - 31836), c.V0);
        psm.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        psm.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        // S0 = -1 is the result when no table is present.
        c.S0 = 0xFFFFFFFFu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        if(c.V0 == 0u)
        {
            psm.WriteU32(c.SP + 28u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28u, c.RA);
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
        }
        else
        {
            psm.WriteU32(c.SP + 28u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28u, c.RA);
            c.RA = 0x800EBEACu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            iSPCH_GetFreeBank(c, m);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            // A negative index from iSPCH_GetFreeBank means no slot is free; it is returned as is
            // and nothing is stored.
            if(((int)(c.S0)) < 0)
            {
                c.V0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            }
            else
            {
                c.V0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                // Only records whose byte at offset 2 has a high-nibble bit set get their cycle
                // bits marked. For example, 0x10 calls iSPCH_SetCycleBits and 0x0F does not.
                c.V0 = psm.ReadU8((uint)(c.S1 + 2u));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                {
                    uint __old = c.V0;
                    c.V0 = c.V0 & 0xF0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 240, c.V0, __old);
                }
                if (c.V0 != 0u)
                {
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.RA = 0x800EBED4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    iSPCH_SetCycleBits(c, m);
                }
                // The table pointer is read again here, so the store uses its value as it stands
                // after the calls.
                c.V1 = psm.ReadU32((uint)(c.S2 - 31836));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.S2 - 31836), c.V1);
                // Entries are 4 bytes wide, so index 3 lands at table + 12.
                c.V0 = c.S0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, c.S0);
                {
                    uint __old = c.V0;
                    c.V0 = c.V0 + c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __old, c.V1);
                }
                psm.WriteU32((uint)(c.V0), c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.V0, c.S1);
                c.V0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            }
        }
        // Restores RA and S0..S2, then pops the 32-byte frame.
        c.RA = psm.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);
        c.S2 = psm.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = psm.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = psm.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint __sp_save = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, __sp_save);
        return;
    }
}
