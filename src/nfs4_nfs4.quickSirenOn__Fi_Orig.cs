/*
 * Plays a sound for the index in A0 and stores the result in the same 8-byte slot table at
 * base-1088 that SuperCopSirenOn__Fi_Orig uses. The second argument is 8 for even indexes and 6
 * for odd ones. The other arguments match that routine: the table word at base-1356 + index*4 goes
 * on the stack at SP+16, A2 is 64, A3 is 0, and A0 is loaded from base-1136.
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
    public static void quickSirenOn__Fi_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        // Prologue
        {
            uint old_sp = c.SP;
            c.SP -= 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-32, c.SP, old_sp);
        }
        mem.WriteU32((uint)(c.SP + 24), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 24), c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        // A1 defaults to 8 and is replaced by 6 only when bit 0 of the index is set. Example:
        // index 3 is odd, so A1 = 6, while index 4 keeps 8.
        c.A1 = 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        uint flagSrc = c.S0;
        c.V0 = flagSrc & 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, (ushort)1, c.V0, flagSrc);
        if (c.V0 == 0u)
        {
            // Both branches save RA at SP+28; only the odd branch also changes A1.
            mem.WriteU32((uint)(c.SP + 28), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 28), c.RA);
        }
        else
        {
            mem.WriteU32((uint)(c.SP + 28), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 28), c.RA);
            c.A1 = 6u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        }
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
        // Loads the table entry for this index; for index 3 it is read from base-1356+12 =
        // base-1344.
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
        c.RA = 2147983856u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        AudioCmn_PlaySound__Fiiiii(c, m);
        c.A0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        uint slotHigh = c.A0;
        c.A0 = (uint)((int)slotHigh + (short)-1088);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)-1088, c.A0, slotHigh);
        uint channel = c.S0;
        // The slot address is built in A0 and V1, so S0 stays the index and V0 stays the returned
        // value. Example: index 3 gives (3+43)*8 = 368, so the store lands at base-1088+368 =
        // base-720.
        c.V1 = (uint)((int)channel + (short)43);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 16, (short)43, c.V1, channel);
        uint slotIndex = c.V1;
        c.V1 = slotIndex << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 3, c.V1, slotIndex);
        uint slotOffset = c.V1;
        uint slotBase = c.A0;
        c.V1 = slotOffset + slotBase;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, slotOffset, slotBase);
        mem.WriteU32(c.V1, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
        c.RA = mem.ReadU32((uint)(c.SP + 28));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 28), c.RA);
        // S0 and RA are reloaded from the prologue's save slots, so the caller sees both
        // unchanged.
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
