/*
 * Routes four rendering entry points through replaceable hook slots, and emulates three of the
 * routines on a shared CPU context and memory. Each public method looks up its slot in
 * __HookSlots, and the _Orig body runs only when that slot is null. Each _Orig body opens a
 * 24-byte stack frame, saves RA at SP+16, sets RA before each callee, then restores RA and pops
 * the frame, so the nested calls cannot lose the caller's return address. When Pgxp.CpuTracking is
 * on, each register change is mirrored to PgxpCpu using MIPS register numbers: 29 is the stack
 * pointer, 31 the return address and 4 the first argument.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using static Recompiled.nfs4_nfs4;

namespace Recompiled {

    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1360)]
        public static void DrawC_ReadeMapData__Fv(CpuContext c, IMemory m) {
            // A non-null delegate fully replaces the original body, which is then not run at all.
            // It receives the same context and memory.
            Action<CpuContext, IMemory> h = __HookSlots[1360];
            if (h is not null) {
                h(c, m);
                return;
            }
            DrawC_ReadeMapData__Fv_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawC_ReadeMapData__Fv_Orig(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException if the memory passed in is not a PSMemory.
            PSMemory mem = (PSMemory)m;

            var oldSp = c.SP;
            // Reserves 24 bytes. RA is stored at offset 16 and read back from there before the
            // frame is released, so the callee may overwrite RA freely.
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, oldSp);
            mem.WriteU32((c.SP) + 16u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP) + 16u, c.RA);
            // RA is set to a fixed return address before the call, and PGXP records it as a
            // constant rather than a derived value.
            c.RA = 2148267660u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            R3DCcar_ReadeMapData__Fv(c, m);
            c.RA = mem.ReadU32((c.SP) + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP) + 16u, c.RA);
            var oldSp25 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, oldSp25);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1361)]
        public static void DrawC_BuildRenderingData__Fv(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> h = __HookSlots[1361];
            if (h is not null) {
                h(c, m);
                return;
            }
            DrawC_BuildRenderingData__Fv_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawC_BuildRenderingData__Fv_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;

            var oldSp = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, oldSp);
            mem.WriteU32((c.SP) + 16u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP) + 16u, c.RA);
            c.RA = 2148267692u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Runs lighting, then map data, then track shadow, in that order. The map-data step
            // goes through its own hook slot, so a hook installed there also changes this path.
            DrawC_ReadLightingData__Fv(c, m);
            c.RA = 2148267700u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            DrawC_ReadeMapData__Fv(c, m);
            c.RA = 2148267708u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            R3DCcar_ReadTrackShadow__Fv(c, m);
            c.RA = mem.ReadU32((c.SP) + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP) + 16u, c.RA);
            var oldSp33 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, oldSp33);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1362)]
        public static void DrawC_KillRenderingData__Fv(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> h = __HookSlots[1362];
            if (h is not null) {
                h(c, m);
                return;
            }
            DrawC_KillRenderingData__Fv_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawC_KillRenderingData__Fv_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;

            // A0 is loaded before the frame is opened. The frame setup leaves A0 alone, so
            // purgememadr receives the word at GP+4764 as its argument.
            c.A0 = mem.ReadU32(c.GP + 4764u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 4764u, c.A0);
            var oldSp = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, oldSp);
            mem.WriteU32((c.SP) + 16u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP) + 16u, c.RA);
            c.RA = 2148267744u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            purgememadr(c, m);
            // The second word, at GP+4768, is loaded only after the first purge returns, and is
            // passed to purgememadr the same way.
            c.A0 = mem.ReadU32(c.GP + 4768u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 4768u, c.A0);
            c.RA = 2148267756u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            purgememadr(c, m);
            c.RA = mem.ReadU32((c.SP) + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP) + 16u, c.RA);
            var oldSp40 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, oldSp40);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1363)]
        public static void DrawC_NightHeadlight__FP8Car_tObj(CpuContext c, IMemory m) {
            // Same dispatch as the other entries: an installed hook replaces
            // DrawC_NightHeadlight__FP8Car_tObj_Orig entirely.
            Action<CpuContext, IMemory> h = __HookSlots[1363];
            if (h is not null) {
                h(c, m);
                return;
            }
            DrawC_NightHeadlight__FP8Car_tObj_Orig(c, m);
        }
    }
}
