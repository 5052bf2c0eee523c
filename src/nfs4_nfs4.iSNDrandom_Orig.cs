using System;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Context;

#pragma warning disable CS0219
#pragma warning disable CS0162
#pragma warning disable CS1522
#pragma warning disable CS1718
#pragma warning disable CS8625
#pragma warning disable CA1707

#if RECOMP_ENABLE_PGXP_CPU
using System.Runtime;
using RecompOne.Runtime.Pgxp;
#endif
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSNDrandom_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)(object)m;
            c.V0 = 0x80140000U;
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        #endif
            {var __R0 = c.V0;
            c.V0 = c.V0 - 0x2a20U;
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(-0x2a20)), c.V0, __R0); }
        #endif
            }
            c.V1 = mem.ReadU32(c.V0 + 0x14U);
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.V0 + 0x14U), c.V1); }
        #endif
            c.V0 = mem.ReadU32(c.V0 + 0x10U);
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.V0 + 0x10U), c.V0); }
        #endif
            c.A2 = c.V1 + c.V0;
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 3, 2, c.A2, c.V1, c.V0); }
        #endif
            {var __R0 = c.A2; var __R1 = c.V1;
            c.V1 = (uint)((c.A2 < c.V1) ? 1 : 0);
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Sltu(3, 6, 3, c.V1, __R0, __R1); }
        #endif
            }
            bool __carry = true;
            if (c.V1 != 0) {
                c.A3 = 0x0U;
        #if RECOMP_ENABLE_PGXP_CPU
                if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
        #endif
            } else {
                c.A3 = 0x0U;
        #if RECOMP_ENABLE_PGXP_CPU
                if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
        #endif
                {var __R0 = c.A2; var __R1 = c.V0;
                c.V0 = (uint)((c.A2 < c.V0) ? 1 : 0);
        #if RECOMP_ENABLE_PGXP_CPU
                if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 6, 2, c.V0, __R0, __R1); }
        #endif
                }
                c.T1 = 0x80140000U;
        #if RECOMP_ENABLE_PGXP_CPU
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(9, c.T1); }
        #endif
                if (c.V0 == 0U) {
                    __carry = false;
                }
            }
            if (__carry) {
                c.A3 = 0x1U;
        #if RECOMP_ENABLE_PGXP_CPU
                if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
        #endif
                c.T1 = 0x80140000U;
        #if RECOMP_ENABLE_PGXP_CPU
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(9, c.T1); }
        #endif
            }
            {var __R0 = c.T1;
            c.T0 = c.T1 - 0x2a20U;
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 9, unchecked((short)(-0x2a20)), c.T0, __R0); }
        #endif
            }
            c.V1 = mem.ReadU32(c.T0 + 0xCU);
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.T0 + 0xCU), c.V1); }
        #endif
            c.A0 = mem.ReadU32(c.T0 + 0x8U);
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (c.T0 + 0x8U), c.A0); }
        #endif
            c.A1 = mem.ReadU32(c.T0 + 0x4U);
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (c.T0 + 0x4U), c.A1); }
        #endif
            mem.WriteU32(c.T0 + 0x10U, c.A2);
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, (c.T0 + 0x10U), c.A2); }
        #endif
            c.V0 = c.A2 + c.V1;
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 6, 3, c.V0, c.A2, c.V1); }
        #endif
            c.A2 = c.V0 + c.A3;
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 2, 7, c.A2, c.V0, c.A3); }
        #endif
            c.A3 = (uint)((c.A2 < c.V1) ? 1 : 0);
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Sltu(7, 6, 3, c.A3, c.A2, c.V1); }
        #endif
            c.V0 = c.A2 + c.A0;
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 6, 4, c.V0, c.A2, c.A0); }
        #endif
            mem.WriteU32(c.T0 + 0xCU, c.A2);
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, (c.T0 + 0xCU), c.A2); }
        #endif
            c.A2 = c.V0 + c.A3;
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 2, 7, c.A2, c.V0, c.A3); }
        #endif
            c.A3 = (uint)((c.A2 < c.A0) ? 1 : 0);
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Sltu(7, 6, 4, c.A3, c.A2, c.A0); }
        #endif
            c.V0 = c.A2 + c.A1;
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 6, 5, c.V0, c.A2, c.A1); }
        #endif
            mem.WriteU32(c.T0 + 0x8U, c.A2);
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, (c.T0 + 0x8U), c.A2); }
        #endif
            c.A2 = c.V0 + c.A3;
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 2, 7, c.A2, c.V0, c.A3); }
        #endif
            c.V1 = mem.ReadU32(c.T1 - 0x2A20U);
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.T1 - 0x2A20U), c.V1); }
        #endif
            c.V0 = mem.ReadU32(c.T0 + 0x14U);
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.T0 + 0x14U), c.V0); }
        #endif
            c.A3 = (uint)((c.A2 < c.A1) ? 1 : 0);
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Sltu(7, 6, 5, c.A3, c.A2, c.A1); }
        #endif
            mem.WriteU32(c.T0 + 0x4U, c.A2);
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, (c.T0 + 0x4U), c.A2); }
        #endif
            {var __R0 = c.V1;
            c.V1 = c.A2 + c.V1;
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 6, 3, c.V1, c.A2, __R0); }
        #endif
            }
            c.A2 = c.V1 + c.A3;
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 3, 7, c.A2, c.V1, c.A3); }
        #endif
            {var __R0 = c.V0;
            c.V0 = c.V0 + 1U;
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, __R0); }
        #endif
            }
            mem.WriteU32(c.T1 - 0x2A20U, c.A2);
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, (c.T1 - 0x2A20U), c.A2); }
        #endif
            if (c.V0 != 0) {
                mem.WriteU32(c.T0 + 0x14U, c.V0);
        #if RECOMP_ENABLE_PGXP_CPU
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.T0 + 0x14U), c.V0); }
        #endif
            } else {
                mem.WriteU32(c.T0 + 0x14U, c.V0);
        #if RECOMP_ENABLE_PGXP_CPU
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.T0 + 0x14U), c.V0); }
        #endif
                c.V0 = mem.ReadU32(c.T0 + 0x10U);
        #if RECOMP_ENABLE_PGXP_CPU
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.T0 + 0x10U), c.V0); }
        #endif
                {var __R0 = c.V0;
                c.V0 = c.V0 + 1U;
        #if RECOMP_ENABLE_PGXP_CPU
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, __R0); }
        #endif
                }
                if (c.V0 != 0) {
                    mem.WriteU32(c.T0 + 0x10U, c.V0);
        #if RECOMP_ENABLE_PGXP_CPU
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.T0 + 0x10U), c.V0); }
        #endif
                } else {
                    mem.WriteU32(c.T0 + 0x10U, c.V0);
        #if RECOMP_ENABLE_PGXP_CPU
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.T0 + 0x10U), c.V0); }
        #endif
                    c.V0 = mem.ReadU32(c.T0 + 0xCU);
        #if RECOMP_ENABLE_PGXP_CPU
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.T0 + 0xCU), c.V0); }
        #endif
                    {var __R0 = c.V0;
                    c.V0 = c.V0 + 1U;
        #if RECOMP_ENABLE_PGXP_CPU
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, __R0); }
        #endif
                    }
                    if (c.V0 != 0) {
                        mem.WriteU32(c.T0 + 0xCU, c.V0);
        #if RECOMP_ENABLE_PGXP_CPU
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.T0 + 0xCU), c.V0); }
        #endif
                    } else {
                        mem.WriteU32(c.T0 + 0xCU, c.V0);
        #if RECOMP_ENABLE_PGXP_CPU
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.T0 + 0xCU), c.V0); }
        #endif
                        c.V0 = mem.ReadU32(c.T0 + 0x8U);
        #if RECOMP_ENABLE_PGXP_CPU
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.T0 + 0x8U), c.V0); }
        #endif
                        {var __R0 = c.V0;
                        c.V0 = c.V0 + 1U;
        #if RECOMP_ENABLE_PGXP_CPU
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, __R0); }
        #endif
                        }
                        if (c.V0 != 0) {
                            mem.WriteU32(c.T0 + 0x8U, c.V0);
        #if RECOMP_ENABLE_PGXP_CPU
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.T0 + 0x8U), c.V0); }
        #endif
                        } else {
                            mem.WriteU32(c.T0 + 0x8U, c.V0);
        #if RECOMP_ENABLE_PGXP_CPU
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.T0 + 0x8U), c.V0); }
        #endif
                            c.V0 = mem.ReadU32(c.T0 + 0x4U);
        #if RECOMP_ENABLE_PGXP_CPU
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.T0 + 0x4U), c.V0); }
        #endif
                            {var __R0 = c.V0;
                            c.V0 = c.V0 + 1U;
        #if RECOMP_ENABLE_PGXP_CPU
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, __R0); }
        #endif
                            }
                            if (c.V0 != 0) {
                                mem.WriteU32(c.T0 + 0x4U, c.V0);
        #if RECOMP_ENABLE_PGXP_CPU
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.T0 + 0x4U), c.V0); }
        #endif
                            } else {
                                mem.WriteU32(c.T0 + 0x4U, c.V0);
        #if RECOMP_ENABLE_PGXP_CPU
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.T0 + 0x4U), c.V0); }
        #endif
                                c.V0 = c.A2 + 1U;
        #if RECOMP_ENABLE_PGXP_CPU
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 6, unchecked((short)1), c.V0, c.A2); }
        #endif
                                mem.WriteU32(c.T1 - 0x2A20U, c.V0);
        #if RECOMP_ENABLE_PGXP_CPU
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.T1 - 0x2A20U), c.V0); }
        #endif
                                c.A2 = c.V0;
        #if RECOMP_ENABLE_PGXP_CPU
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 2, c.A2); }
        #endif
                            }
                        }
                    }
                }
            }
            c.V0 = c.A2;
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 6, c.V0); }
        #endif
        }
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(0xa12)]
        public static void iSNDpsxenablespuirq(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> __hook;
            if ((__hook = __HookSlots[0xa12]) != null) {
                __hook(c, m);
                return;
            }
            iSNDpsxenablespuirq_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSNDpsxenablespuirq_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)(object)m;
            c.V0 = 0x80150000U;
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        #endif
            c.V1 = mem.ReadU32(c.V0 - 0x6E98U);
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.V0 - 0x6E98U), c.V1); }
        #endif
            c.V0 = mem.ReadU16(c.V1 + 0x1AAU);
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (c.V1 + 0x1AAU), c.V0); }
        #endif
            {var __R0 = c.V0;
            c.V0 = c.V0 | 0x40U;
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, unchecked((ushort)0x40), c.V0, __R0); }
        #endif
            }
            mem.WriteU16(c.V1 + 0x1AAU, (ushort)c.V0);
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (c.V1 + 0x1AAU), c.V0); }
        #endif
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(0xa13)]
        public static void iSNDpsxdisablespuirq(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> __hook;
            if ((__hook = __HookSlots[0xa13]) != null) {
                __hook(c, m);
                return;
            }
            iSNDpsxdisablespuirq_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSNDpsxdisablespuirq_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)(object)m;
            c.V0 = 0x80150000U;
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        #endif
            c.V1 = mem.ReadU32(c.V0 - 0x6E98U);
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.V0 - 0x6E98U), c.V1); }
        #endif
            c.V0 = mem.ReadU16(c.V1 + 0x1AAU);
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (c.V1 + 0x1AAU), c.V0); }
        #endif
            {var __R0 = c.V0;
            c.V0 = c.V0 & 0xFFBFU;
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)0xFFBF), c.V0, __R0); }
        #endif
            }
            mem.WriteU16(c.V1 + 0x1AAU, (ushort)c.V0);
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (c.V1 + 0x1AAU), c.V0); }
        #endif
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(0xa14)]
        public static void func_8010CC24(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> __hook;
            if ((__hook = __HookSlots[0xa14]) != null) {
                __hook(c, m);
                return;
            }
            func_8010CC24_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010CC24_Orig(CpuContext c, IMemory m) {
            c.T2 = 0xC0U;
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Const(10, c.T2); }
        #endif
            c.T1 = 0x3U;
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Const(9, c.T1); }
        #endif
            Dispatcher.Call(c, m, c.T2);
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(0xa15)]
        public static void func_8010CC34(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> __hook;
            if ((__hook = __HookSlots[0xa15]) != null) {
                __hook(c, m);
                return;
            }
            func_8010CC34_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010CC34_Orig(CpuContext c, IMemory m) {
            c.T2 = 0xC0U;
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Const(10, c.T2); }
        #endif
            c.T1 = 0x2U;
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Const(9, c.T1); }
        #endif
            Dispatcher.Call(c, m, c.T2);
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(0xa16)]
        public static void setRC2wait(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> __hook;
            if ((__hook = __HookSlots[0xa16]) != null) {
                __hook(c, m);
                return;
            }
            setRC2wait_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void setRC2wait_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)(object)m;
            c.V0 = 0x1F800000U;
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        #endif
            {var __R0 = c.V0;
            c.V0 = c.V0 | 0x1120U;
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, unchecked((ushort)0x1120), c.V0, __R0); }
        #endif
            }
            c.V0 = mem.ReadU16(c.V0);
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0, c.V0); }
        #endif
            c.At = 0x80150000U;
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        #endif
            mem.WriteU32(c.At - 0x6218U, c.A0);
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, (c.At - 0x6218U), c.A0); }
        #endif
            c.At = 0x80150000U;
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        #endif
            mem.WriteU32(c.At - 0x6214U, c.V0);
        #if RECOMP_ENABLE_PGXP_CPU
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.At - 0x6214U), c.V0); }
        #endif
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(0xa17)]
        public static void chkRC2wait(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> __hook;
            if ((__hook = __HookSlots[0xa17]) != null) {
                __hook(c, m);
                return;
            }
            chkRC2wait_Orig(c, m);
        }
    }
}
