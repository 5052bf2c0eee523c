/*
 * Plays a sound for the index in A0 and records the callee's result in a per-index slot. The table
 * word at base-1356 + index*4 is passed in the stack slot at SP+16. A1 is 9, A2 is 64, A3 is 0,
 * and A0 is the word at base-1136. After AudioCmn_PlaySound__Fiiiii returns, V0 is stored at
 * base-1088 + (index+43)*8.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SuperCopSirenOn__Fi_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        // Prologue
        {
            uint old_sp = c.SP;
            c.SP -= 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-32, c.SP, old_sp);
        }
        // S0 is saved because it carries the index across the call; the caller's S0 is restored
        // before returning.
        mem.WriteU32((uint)(c.SP + 24), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 24), c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        c.V1 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        uint tableHigh = c.V1;
        c.V1 = (uint)((int)tableHigh + (short)-1356);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-1356, c.V1, tableHigh);
        uint index = c.S0;
        c.V0 = index << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, index);
        uint offset = c.V0;
        uint tableBase = c.V1;
        c.V0 = offset + tableBase;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, offset, tableBase);
        c.A1 = 9u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        mem.WriteU32((uint)(c.SP + 28), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 28), c.RA);
        // The entry for this index is read into V0 and then moved to SP+16. Example: index 2 reads
        // base-1356+8 = base-1348.
        c.V0 = mem.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
        c.A2 = 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        mem.WriteU32((uint)(c.SP + 16), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 16), c.V0);
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.A0 = mem.ReadU32(c.V0 - 1136u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 - 1136u, c.A0);
        c.A3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        c.RA = 2147983960u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        AudioCmn_PlaySound__Fiiiii(c, m);
        c.V1 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        uint slotHigh = c.V1;
        c.V1 = (uint)((int)slotHigh + (short)-1088);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-1088, c.V1, slotHigh);
        uint channel = c.S0;
        // Slots are 8 bytes apart and start 43 entries in. Example: index 2 gives (2+43)*8 = 360,
        // so the result goes to base-1088+360 = base-728.
        c.S0 = (uint)((int)channel + (short)43);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)43, c.S0, channel);
        uint slotIndex = c.S0;
        c.S0 = slotIndex << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 3, c.S0, slotIndex);
        uint slotOffset = c.S0;
        uint slotBase = c.V1;
        c.S0 = slotOffset + slotBase;
        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 3, c.S0, slotOffset, slotBase);
        mem.WriteU32(c.S0, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
        c.RA = mem.ReadU32((uint)(c.SP + 28));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 28), c.RA);
        // S0 no longer holds the index once the slot address is built in it; reloading it last
        // hands the caller back its own value.
        c.S0 = mem.ReadU32((uint)(c.SP + 24));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 24), c.S0);
        // Epilogue
        {
            uint old_sp = c.SP;
            c.SP += 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32u, c.SP, old_sp);
        }
    }
}
