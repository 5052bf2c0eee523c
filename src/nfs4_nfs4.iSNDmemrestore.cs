/*
 * Returns in V0 the word at +8 of the record set up by iSNDmeminit, multiplied by 100 and divided
 * by the limit halfword at +6. The multiply by 100 is built from shifts and adds.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2425)]
    public static void iSNDmemrestore(CpuContext c, IMemory m) {
        var slot = __HookSlots[2425];
        if (slot is not null) { slot(c, m); return; }
        iSNDmemrestore_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSNDmemrestore_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.A0 = (uint)2148859904;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(4, c.A0);
        }
        var oldAddr_0 = c.A0;
        c.A0 = (uint)(c.A0 - 26392);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 4, -26392, c.A0, oldAddr_0);
        }
        c.V1 = (uint)mem.ReadU32(c.A0 + 8);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.A0 + 8, c.V1);
        }
        var v1_0 = c.V1;
        // The steps are n<<1 = 2n, +n = 3n, <<3 = 24n, +n = 25n, then <<2 = 100n. For example, n =
        // 256 gives 25600.
        c.V0 = (uint)(c.V1 << ((int)(1) & 0x1F));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 3, 1, c.V0, v1_0);
        }
        var v0_0 = c.V0;
        var v1_1 = c.V1;
        c.V0 = (uint)(v0_0 + v1_1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 3, c.V0, v0_0, v1_1);
        }
        var v0_1 = c.V0;
        c.V0 = (uint)(c.V0 << ((int)(3) & 0x1F));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 2, 3, c.V0, v0_1);
        }
        var v0_2 = c.V0;
        var v1_2 = c.V1;
        c.V0 = (uint)(v0_2 + v1_2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 3, c.V0, v0_2, v1_2);
        }
        // The divisor is the halfword iSNDmeminit set to A1 shifted right by 2. With 1024, the
        // example gives 25600 / 1024 = 25.
        c.V1 = (uint)mem.ReadU16(c.A0 + 6);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(3, c.A0 + 6, c.V1);
        }
        var v0_3 = c.V0;
        c.V0 = (uint)(c.V0 << ((int)(2) & 0x1F));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 2, 2, c.V0, v0_3);
        }
        var v0_4 = c.V0;
        var v1_3 = c.V1;
        // The uint operands make this an unsigned divide. The product 100n wraps in 32 bits once n
        // exceeds 42,949,672.
        if (v1_3 != 0) {
            c.LO = (uint)(v0_4 / v1_3);
            c.HI = (uint)(v0_4 % v1_3);
        }
        if (Pgxp.CpuTracking) {
            PgxpCpu.Div(2, 3, c.HI, c.LO, v0_4, v1_3, false);
        }
        // With a zero divisor, LO and HI keep their earlier values and Bios.Break is invoked
        // before V0 is taken from LO.
        if (c.V1 == 0) {
            Bios.Break(c, m);
        }
        c.V0 = c.LO;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Mflo(2, c.V0, c.LO);
        }
    }
}
