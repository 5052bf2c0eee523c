/*
 * Zeroes nine words of the object at A0 in three groups (1012–1020, 1036–1044, 1072–1080) and
 * rescales four more by fixed-point factors. A1 divided by 256 gives an integer factor that scales
 * the words at 172, 176 and 180, with each product divided by 256 again. The word at 280 becomes
 * its own value divided by 256 times A2 divided by 256. Each division by 256 rounds toward zero by
 * adding 255 to a negative value before an arithmetic shift by 8.
 */
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AIPhysic_StopCar__FP8Car_tObjii_Orig(CpuContext c, IMemory m)
    {
        PSMemory memory = (PSMemory)m;
        // V1 takes a copy of A1 so the rounding adjustment leaves A1 itself unchanged.
        c.V1 = c.A1;
        // Each PgxpCpu call records the operation before it only while Pgxp.CpuTracking is on;
        // register 0 is the MIPS zero register used for the zero stores.
        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 5, c.V1); }
        memory.WriteU32(c.A0 + 1020u, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 1020u, 0); }
        memory.WriteU32(c.A0 + 1016u, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 1016u, 0); }
        memory.WriteU32(c.A0 + 1012u, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 1012u, 0); }
        memory.WriteU32(c.A0 + 1044u, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 1044u, 0); }
        memory.WriteU32(c.A0 + 1040u, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 1040u, 0); }
        memory.WriteU32(c.A0 + 1036u, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 1036u, 0); }
        memory.WriteU32(c.A0 + 1080u, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 1080u, 0); }
        memory.WriteU32(c.A0 + 1076u, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 1076u, 0); }
        uint u0;
        // The zero store to 1072 happens on both paths; only a negative A1 gets 255 added, so
        // A1/256 truncates, e.g. -300 gives -1 rather than -2.
        if ((int)c.A1 >= 0)
        {
            memory.WriteU32(c.A0 + 1072u, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 1072u, 0); }
        }
        else
        {
            memory.WriteU32(c.A0 + 1072u, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 1072u, 0); }
            u0 = c.A1;
            c.V1 = c.A1 + 255u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 5, 255, c.V1, u0); }
        }
        c.V0 = memory.ReadU32(c.A0 + 172u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 172u, c.V0); }
        uint u1 = c.V1;
        // T0 is the integer factor reused for all three products. A1 = 65536 gives 256, which
        // leaves each word unchanged after the final division, while 32768 gives 128 and halves
        // them (1000 becomes 500).
        c.T0 = (uint)((int)c.V1 >> 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(8, 3, 8, c.T0, u1); }
        uint u2 = c.T0;
        uint u3 = c.V0;
        // Only LO is kept, so products past 32 bits wrap before the division.
        long li = (long)(int)u2 * (long)(int)u3;
        c.LO = (uint)li;
        c.HI = (uint)(li >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(8, 2, c.HI, c.LO, u2, u3, true); }
        c.V1 = c.LO;
        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }
        uint u4;
        // Rounds a negative product toward zero, e.g. -1000 becomes -745, which shifts to -3
        // instead of -4.
        if ((int)c.V1 < 0)
        {
            u4 = c.V1;
            c.V1 = c.V1 + 255u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 255, c.V1, u4); }
        }
        c.V0 = memory.ReadU32(c.A0 + 176u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 176u, c.V0); }
        uint u5 = c.T0;
        uint u6 = c.V0;
        // The multiply for 176 starts before the 172 result is shifted and stored; each word is
        // read before its own write.
        long li1 = (long)(int)u5 * (long)(int)u6;
        c.LO = (uint)li1;
        c.HI = (uint)(li1 >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(8, 2, c.HI, c.LO, u5, u6, true); }
        uint u7 = c.V1;
        c.V0 = (uint)((int)c.V1 >> 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 3, 8, c.V0, u7); }
        c.A3 = c.LO;
        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(7, c.A3, c.LO); }
        uint u8;
        // The 172 result is stored on both paths; only a negative 176 product gets 255 added ahead
        // of its shift.
        if ((int)c.A3 >= 0)
        {
            memory.WriteU32(c.A0 + 172u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 172u, c.V0); }
        }
        else
        {
            memory.WriteU32(c.A0 + 172u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 172u, c.V0); }
            u8 = c.A3;
            c.A3 = c.A3 + 255u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, 255, c.A3, u8); }
        }
        uint u9 = c.A3;
        c.V0 = (uint)((int)c.A3 >> 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 7, 8, c.V0, u9); }
        memory.WriteU32(c.A0 + 176u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 176u, c.V0); }
        c.V0 = memory.ReadU32(c.A0 + 180u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 180u, c.V0); }
        uint u10 = c.T0;
        uint u11 = c.V0;
        long li2 = (long)(int)u10 * (long)(int)u11;
        c.LO = (uint)li2;
        c.HI = (uint)(li2 >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(8, 2, c.HI, c.LO, u10, u11, true); }
        c.V0 = c.LO;
        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(2, c.V0, c.LO); }
        uint u12;
        // The 180 product gets the same toward-zero rounding before its shift by 8.
        if ((int)c.V0 < 0)
        {
            u12 = c.V0;
            c.V0 = c.V0 + 255u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 255, c.V0, u12); }
        }
        c.V1 = memory.ReadU32(c.A0 + 280u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 280u, c.V1); }
        uint u13 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, u13); }
        uint u14;
        // The 180 store happens on both paths, while the sign of the word at 280 decides whether
        // 255 is added to it.
        if ((int)c.V1 >= 0)
        {
            memory.WriteU32(c.A0 + 180u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 180u, c.V0); }
        }
        else
        {
            memory.WriteU32(c.A0 + 180u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 180u, c.V0); }
            u14 = c.V1;
            c.V1 = c.V1 + 255u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 255, c.V1, u14); }
        }
        uint u15, u16, u17;
        // A2 is rounded the same way, e.g. A2 = 512 gives 2, so a word of 2560 at 280 becomes 10*2
        // = 20.
        if ((int)c.A2 >= 0)
        {
            u15 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 8, c.V1, u15); }
        }
        else
        {
            u16 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 8, c.V1, u16); }
            u17 = c.A2;
            c.A2 = c.A2 + 255u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, 255, c.A2, u17); }
        }
        uint u18 = c.A2;
        c.V0 = (uint)((int)c.A2 >> 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 6, 8, c.V0, u18); }
        uint u19 = c.V1;
        uint u20 = c.V0;
        // The product of the two truncated quotients is written back without a further shift,
        // keeping only the low 32 bits.
        long li3 = (long)(int)u19 * (long)(int)u20;
        c.LO = (uint)li3;
        c.HI = (uint)(li3 >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, c.HI, c.LO, u19, u20, true); }
        c.T1 = c.LO;
        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(9, c.T1, c.LO); }
        memory.WriteU32(c.A0 + 280u, c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.A0 + 280u, c.T1); }
    }
}
