/*
 * Writes the same record fields as _padCmd4B but with code 71. The byte at +54 gets 71, the word
 * at +44 gets the address A0+36, the low byte of A1 is stored at A0+36, and the byte at +53 is set
 * to 1.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801068AC_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V0 = (uint)71;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        mem.WriteU8(c.A0 + 54, (byte)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.A0 + 54, c.V0);
        }
        var oldAddr_0 = c.A0;
        // V0 is reused: after holding the +36 address it is reloaded with 1, so V0 is 1 when the
        // method returns.
        c.V0 = (uint)(c.A0 + 36);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 4, 36, c.V0, oldAddr_0);
        }
        mem.WriteU32(c.A0 + 44, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.A0 + 44, c.V0);
        }
        c.V0 = (uint)1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        mem.WriteU8(c.A0 + 36, (byte)c.A1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.A0 + 36, c.A1);
        }
        mem.WriteU8(c.A0 + 53, (byte)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.A0 + 53, c.V0);
        }
    }
}
