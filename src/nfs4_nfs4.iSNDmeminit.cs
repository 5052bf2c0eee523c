/*
 * Sets up the record at base minus 26392 that iSNDmemconstrain and iSNDmemrestore read. Word +0
 * takes the pointer in A0, halfword +4 and word +8 are cleared, and halfword +6 takes A1 shifted
 * right by 2. V0 is left holding the record's address.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2424)]
    public static void iSNDmeminit(CpuContext c, IMemory m) {
        var slot = __HookSlots[2424];
        if (slot is not null) { slot(c, m); return; }
        iSNDmeminit_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSNDmeminit_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V0 = (uint)2148859904;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        mem.WriteU32(c.V0 - 26392, c.A0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(4, c.V0 - 26392, c.A0);
        }
        var oldAddr_0 = c.V0;
        c.V0 = (uint)(c.V0 - 26392);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 2, -26392, c.V0, oldAddr_0);
        }
        var t0_0 = c.A1;
        // The arithmetic shift keeps the sign, so A1 = 4096 stores 1024. Only the low 16 bits
        // survive the halfword store, which means an A1 of 0x40000 or more loses its high bits.
        c.A1 = (uint)((int)(c.A1) >> ((int)(2)));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(5, 5, 2, c.A1, t0_0);
        }
        mem.WriteU16(c.V0 + 4, (ushort)(0));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(0, c.V0 + 4, (uint)(0));
        }
        mem.WriteU16(c.V0 + 6, (ushort)c.A1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(5, c.V0 + 6, c.A1);
        }
        // Because +8 is cleared here, iSNDmemrestore returns 0 until a nonzero value is stored at
        // +8.
        mem.WriteU32(c.V0 + 8, (uint)(0));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(0, c.V0 + 8, (uint)(0));
        }
    }
}
