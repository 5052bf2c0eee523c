/*
 * Builds a three-word buffer for a car object and passes it, with fields of the object, to
 * Newton_SetInitialSlicePositionOrientationEtc__FP13BO_tNewtonObjiP8coorddefi. A 12-byte stack
 * buffer at SP+16 is zeroed with memset. Its first word then gets the object's 1368 value and its
 * second word gets 65536, leaving the third word 0. The call receives the object in A0, the signed
 * halfword at offset 8 in A1, the buffer address in A2 and the 1364 word in A3. PlaceCarAtLocation
 * and RCPickDesiredLatPosition write these fields.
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
        [HookSlot(236)]
        public static void AILife_SetInitialSlicePositionOrientationEtc__FP8Car_tObj(CpuContext c, IMemory m)
        {
            // Hook slot 236 replaces the body when it is set.
            var slot = __HookSlots[236]; if (slot != null) { slot(c, m); return; }
            AILife_SetInitialSlicePositionOrientationEtc__FP8Car_tObj_Orig(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void AILife_SetInitialSlicePositionOrientationEtc__FP8Car_tObj_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint spBefore = c.SP;
            c.SP = c.SP - 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-40), c.SP, spBefore);
            mem.WriteU32(c.SP + 32, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
            // S0 is saved at SP+32 and restored before return, so it can hold the object pointer
            // across the memset call.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            uint spForBuffer = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, spForBuffer);
            c.A1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            mem.WriteU32(c.SP + 36, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36, c.RA);
            // memset gets destination SP+16, fill value 0 and length 12.
            c.A2 = 12;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.RA = 2147910828;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            memset(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.V1 = mem.ReadU32(c.A0 + 1368);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 1368, c.V1);
            c.V0 = 65536;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Word 2 stays 0 from memset, since only words 0 and 1 are set. For example, a 1368
            // value of -163840 gives {-163840, 65536, 0}.
            mem.WriteU32(c.SP + 20, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
            mem.WriteU32(c.SP + 16, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16, c.V1);
            c.A1 = (uint)(short)mem.ReadU16(c.A0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.A0 + 8, c.A1);
            c.A3 = mem.ReadU32(c.A0 + 1364);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A0 + 1364, c.A3);
            uint spForPosition = c.SP;
            c.A2 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)16, c.A2, spForPosition);
            c.RA = 2147910864;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Newton_SetInitialSlicePositionOrientationEtc__FP13BO_tNewtonObjiP8coorddefi(c, m);
            c.RA = mem.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36, c.RA);
            c.S0 = mem.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
            uint spBeforeRestore = c.SP;
            c.SP = c.SP + 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, spBeforeRestore);
        }
    }
}
