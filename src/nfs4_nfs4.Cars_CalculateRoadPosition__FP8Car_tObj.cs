using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlotAttribute(696)]
        public static void Cars_CalculateRoadPosition__FP8Car_tObj(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var __hs = __HookSlots[696];
            if (__hs != null) { __hs(c, m); return; }
            Cars_CalculateRoadPosition__FP8Car_tObj_Orig(c, m);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Cars_CalculateRoadPosition__FP8Car_tObj_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var mem = (PSMemory)m;
            // Stack
            uint __spTmp = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, __spTmp); }
            mem.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16, c.RA); }
            c.RA = 0x8008B964;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Newton_CalculateRoadPosition__FP13BO_tNewtonObj(c, m);
            c.RA = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16, c.RA); }
            // Stack
            uint __spTmp2 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, __spTmp2); }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlotAttribute(697)]
        public static void Cars_CalcVelDownRoad__FP8Car_tObj(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var __hs = __HookSlots[697];
            if (__hs != null) { __hs(c, m); return; }
            Cars_CalcVelDownRoad__FP8Car_tObj_Orig(c, m);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Cars_CalcVelDownRoad__FP8Car_tObj_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var mem = (PSMemory)m;
            // First component
            c.V1 = mem.ReadU32(c.A0 + 172);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 172, c.V1); }
            if (unchecked((int)c.V1) < 0)
            {
                uint __tmp0 = c.V1;
                c.V1 = c.V1 + 255;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)0x00FF), c.V1, __tmp0); }
            }
            c.V0 = mem.ReadU32(c.A0 + 348);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 348, c.V0); }
            if (unchecked((int)c.V0) >= 0)
            {
                c.A1 = unchecked((uint)((int)c.V1 >> 8));
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 3, 8, c.A1, c.V1); }
            }
            else
            {
                c.A1 = unchecked((uint)((int)c.V1 >> 8));
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 3, 8, c.A1, c.V1); }
                uint __tmp1 = c.V0;
                c.V0 = c.V0 + 255;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)0x00FF), c.V0, __tmp1); }
            }
            uint __tmp2 = c.V0;
            c.V0 = unchecked((uint)((int)c.V0 >> 8));
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, __tmp2); }
            {
                long __p = (long)(int)c.A1 * (long)(int)c.V0;
                c.LO = (uint)__p;
                c.HI = (uint)((ulong)__p >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(5, 2, c.HI, c.LO, c.A1, c.V0, true); }
            }
            // Second component
            c.V1 = mem.ReadU32(c.A0 + 176);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 176, c.V1); }
            c.A1 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(5, c.A1, c.LO); }
            if (unchecked((int)c.V1) < 0)
            {
                uint __tmp3 = c.V1;
                c.V1 = c.V1 + 255;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)0x00FF), c.V1, __tmp3); }
            }
            c.V0 = mem.ReadU32(c.A0 + 352);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 352, c.V0); }
            if (unchecked((int)c.V0) >= 0)
            {
                uint __tmp4 = c.V1;
                c.V1 = unchecked((uint)((int)c.V1 >> 8));
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 8, c.V1, __tmp4); }
            }
            else
            {
                uint __tmp5 = c.V1;
                c.V1 = unchecked((uint)((int)c.V1 >> 8));
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 8, c.V1, __tmp5); }
                uint __tmp6 = c.V0;
                c.V0 = c.V0 + 255;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)0x00FF), c.V0, __tmp6); }
            }
            uint __tmp7 = c.V0;
            c.V0 = unchecked((uint)((int)c.V0 >> 8));
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, __tmp7); }
            {
                long __p = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)__p;
                c.HI = (uint)((ulong)__p >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, true); }
            }
            // Third component
            c.V1 = mem.ReadU32(c.A0 + 180);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 180, c.V1); }
            c.A2 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(6, c.A2, c.LO); }
            if (unchecked((int)c.V1) >= 0)
            {
                uint __tmp8 = c.A1;
                c.A1 = c.A1 + c.A2;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 6, c.A1, __tmp8, c.A2); }
            }
            else
            {
                uint __tmp9 = c.A1;
                c.A1 = c.A1 + c.A2;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 6, c.A1, __tmp9, c.A2); }
                uint __tmp10 = c.V1;
                c.V1 = c.V1 + 255;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)0x00FF), c.V1, __tmp10); }
            }
            c.V0 = mem.ReadU32(c.A0 + 356);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 356, c.V0); }
            if (unchecked((int)c.V0) >= 0)
            {
                uint __tmp11 = c.V1;
                c.V1 = unchecked((uint)((int)c.V1 >> 8));
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 8, c.V1, __tmp11); }
            }
            else
            {
                uint __tmp12 = c.V1;
                c.V1 = unchecked((uint)((int)c.V1 >> 8));
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 8, c.V1, __tmp12); }
                uint __tmp13 = c.V0;
                c.V0 = c.V0 + 255;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)0x00FF), c.V0, __tmp13); }
            }
            uint __tmp14 = c.V0;
            c.V0 = unchecked((uint)((int)c.V0 >> 8));
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, __tmp14); }
            {
                long __p = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)__p;
                c.HI = (uint)((ulong)__p >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, true); }
            }
            c.A2 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(6, c.A2, c.LO); }
            // Sum
            c.V0 = c.A1 + c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 5, 6, c.V0, c.A1, c.A2); }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlotAttribute(698)]
        public static void Cars_Randomize__Fv(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var __hs = __HookSlots[698];
            if (__hs != null) { __hs(c, m); return; }
            Cars_Randomize__Fv_Orig(c, m);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Cars_Randomize__Fv_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = mem.ReadU32(c.GP + 692);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 692, c.V0); }
            if (c.V0 == 0)
            {
                c.V0 = unchecked((uint)((int)0x8011 << 16));
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            }
            else
            {
                c.V0 = unchecked((uint)((int)0x8011 << 16));
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V0 = mem.ReadU32(c.V0 + 3340);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 3340, c.V0); }
                c.V0 = mem.ReadU32(c.V0 + 1396);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 1396, c.V0); }
                uint __tmp0 = c.V0;
                c.V0 = c.V0 & 0x0300;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)0x0300, c.V0, __tmp0); }
                c.A0 = unchecked((uint)((int)c.V0 >> 8));
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 2, 8, c.A0, c.V0); }
                if (c.A0 == 0)
                {
                    c.V1 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
                }
                else
                {
                    c.V1 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
                    c.A1 = unchecked((uint)((int)0x8014 << 16));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                    c.A1 = mem.ReadU32(c.A1 - 7204);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A1 - 7204, c.A1); }
                    do
                    {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        c.V0 = unchecked((uint)((int)0x8014 << 16));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        c.V0 = mem.ReadU32(c.V0 - 7212);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 7212, c.V0); }
                        {
                            long __p = (long)(int)c.V0 * (long)(int)c.A1;
                            c.LO = (uint)__p;
                            c.HI = (uint)((ulong)__p >> 32);
                            if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 5, c.HI, c.LO, c.V0, c.A1, true); }
                        }
                        uint __tmp1 = c.V1;
                        c.V1 = c.V1 + 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)0x0001), c.V1, __tmp1); }
                        c.V0 = c.LO;
                        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(2, c.V0, c.LO); }
                        c.At = unchecked((uint)((int)0x8014 << 16));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                        mem.WriteU32(c.At - 7208, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 7208, c.V0); }
                        uint __tmp2 = c.V0;
                        c.V0 = c.V0 & 0xFFFF;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)0xFFFF, c.V0, __tmp2); }
                        c.At = unchecked((uint)((int)0x8014 << 16));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                        mem.WriteU32(c.At - 7212, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 7212, c.V0); }
                        c.V0 = unchecked((int)c.V1) < unchecked((int)c.A0) ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 4, c.V0, c.V1, c.A0); }
                    } while (c.V0 != 0);
                }
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlotAttribute(699)]
        public static void Cars_ManageBureaucracy__Fv(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var __hs = __HookSlots[699];
            if (__hs != null) { __hs(c, m); return; }
            Cars_ManageBureaucracy__Fv_Orig(c, m);
        }
    }
}
