/*
 * Stores a car object's placement arguments into its fields, then forwards to the
 * AILife_PlaceCarAtLocation__FP8Car_tObji overload. A hook registered in slot 235 replaces this
 * entirely. Otherwise _Orig writes A2 to offset 1368, A3 to 1364 and 1360, A1's low 16 bits to
 * offset 8, and the fifth argument to 1380. It then calls the overload with A0 unchanged and the
 * sixth argument in A1.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(235)]
        public static void AILife_PlaceCarAtLocation__FP8Car_tObjiiiii(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[235]; if (slot != null) { slot(c, m); return; }
            AILife_PlaceCarAtLocation__FP8Car_tObjiiiii_Orig(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void AILife_PlaceCarAtLocation__FP8Car_tObjiiiii_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint spBefore = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, spBefore);
            mem.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            mem.WriteU32(c.A0 + 1368, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0 + 1368, c.A2);
            // With the 24-byte frame in place, SP+40 and SP+44 are the caller's SP+16 and SP+20,
            // which hold its fifth and sixth argument words.
            c.V0 = mem.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 40, c.V0);
            mem.WriteU32(c.A0 + 1364, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.A0 + 1364, c.A3);
            mem.WriteU32(c.A0 + 1360, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.A0 + 1360, c.A3);
            // Only the low half of A1 is stored here, and later readers sign-extend it, so a
            // stored 0xFFFF reads back as -1.
            mem.WriteU16(c.A0 + 8, (ushort)c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.A0 + 8, c.A1);
            mem.WriteU32(c.A0 + 1380, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 1380, c.V0);
            c.A1 = mem.ReadU32(c.SP + 44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 44, c.A1);
            c.RA = 2147910780;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AILife_PlaceCarAtLocation__FP8Car_tObji(c, m);
            c.RA = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            uint spBeforeRestore = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, spBeforeRestore);
        }
    }
}
