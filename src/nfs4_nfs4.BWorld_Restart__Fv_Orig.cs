/*
 * Restarts world state: saves the return address in a 24-byte emulated stack frame, calls a fixed
 * sequence of reset routines with RA set to each call's return address, zeroes two memory words
 * along the way, then restores RA and SP. The two hook entry points each check a numbered slot and
 * either run the installed hook alone or fall through to their _Orig body. func_8007EFE4_Orig is
 * empty.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BWorld_Restart__Fv_Orig(CpuContext c, IMemory m) {
            PSMemory b_PSMem = (PSMemory)(m);
            uint s = c.SP;
            // Reserves the frame. RA is stored at SP+16 because each nested call overwrites RA.
            c.SP = c.SP - 24;
            // When Pgxp.CpuTracking is on, each register and memory change is mirrored to PgxpCpu.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (-24), c.SP, s);
            b_PSMem.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            c.RA = 0x8007EF98;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800A5DCC(c, m);
            c.RA = 0x8007EFA0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Object_InitStatus__Fv(c, m);
            // SetContext__Fi takes its argument in A0, here zero.
            c.A0 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 0x8007EFA8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetContext__Fi(c, m);
            c.RA = 0x8007EFB0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            BWorld_InitSpikeBelt__Fv(c, m);
            c.RA = 0x8007EFB8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Anim_Restart__Fv(c, m);
            b_PSMem.WriteU32(c.GP + 528, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 528, 0U);
            c.RA = 0x8007EFC4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Object_ClearCustomObjects__Fv(c, m);
            c.At = 0x80140000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // At holds 0x80140000, so this clears the word at 0x80140000 - 5488 = 0x8013EA90.
            b_PSMem.WriteU32(c.At - 5488, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 5488, 0U);
            c.RA = 0x8007EFD4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            BWorldSm_Restart__Fv(c, m);
            // Reloads the saved RA and releases the frame, so SP returns to its value on entry.
            c.RA = b_PSMem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            uint ar = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (24), c.SP, ar);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(600)]
        public static void func_8007EFE4(CpuContext c, IMemory m) {
            // A non-null hook replaces the body entirely, and the _Orig method is skipped.
            Action<CpuContext, IMemory> hook = __HookSlots[600];
            if (hook != null) {
                hook(c, m);
                return;
            }
            func_8007EFE4_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007EFE4_Orig(CpuContext c, IMemory m) {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(601)]
        public static void func_8007EFEC(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> hook = __HookSlots[601];
            if (hook != null) {
                hook(c, m);
                return;
            }
            func_8007EFEC_Orig(c, m);
        }
    }
}
