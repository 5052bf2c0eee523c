/*
 * Translated guest routines for drawing a car view. Each one sits behind a hook-slot dispatcher
 * that runs a registered replacement if there is one, and otherwise runs the translated body. The
 * bodies follow the guest calling convention on CpuContext: they lower SP to make a stack frame,
 * save registers and RA into guest memory, load the argument registers and call other translated
 * routines. They then restore everything in reverse order. Each register and stack change is
 * mirrored to PgxpCpu whenever Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(1162)]
        public static void R3DCar_Showroom__FP13DRender_tView(CpuContext c, IMemory m)
        {
            // The index matches the HookSlot attribute. A non-null entry fully replaces the body,
            // so the _Orig code does not run at all.
            var slot = __HookSlots[1162];
            if (slot != null) { slot(c, m); return; }
            R3DCar_Showroom__FP13DRender_tView_Orig(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void R3DCar_Showroom__FP13DRender_tView_Orig(CpuContext c, IMemory m)
        {
            // This cast throws InvalidCastException if m is any other IMemory implementation.
            var mem = (PSMemory)m;

            uint prevSp = c.SP;
            // The 32-byte frame holds S0 at SP+16, S1 at SP+20 and RA at SP+24.
            c.SP -= 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, prevSp);

            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);

            // S0 is overwritten with the incoming view pointer only after its old value has been
            // saved.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);

            mem.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);

            uint viewBase = c.S0;
            // S1 becomes view+68 and S0 becomes view+56. For a view at 0x80100000, that gives A0 =
            // 0x80100044 and A1 = 0x80100038.
            c.S1 = c.S0 + 68u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 16, (short)68, c.S1, viewBase);

            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);

            viewBase = c.S0;
            c.S0 += 56u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)56, c.S0, viewBase);

            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);

            mem.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);

            c.A2 = 0x1F800000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);

            // RA is set to a guest return address before the call, so the callee sees the same RA
            // it would see on the guest.
            c.RA = 0x800B387Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            DrawC_ShowroomPrims__FP10matrixtdefP8coorddefP13Draw_CarCache(c, m);

            // The argument registers are reloaded because the first call may change them. S0 and
            // S1 are callee-saved, so they still hold the two view offsets.
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);

            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);

            c.A2 = 0x1F800000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);

            c.RA = 0x800B388Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            DrawC_SpotPrims__FP10matrixtdefP8coorddefP13Draw_CarCache(c, m);

            // Registers are reloaded from the same slots. Adding 32 back to SP leaves the caller's
            // frame balanced.
            c.RA = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);

            c.S1 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);

            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);

            prevSp = c.SP;
            c.SP += 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, prevSp);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(1163)]
        public static void R3DCar_InsertCarFacetZ__FP8Car_tObjP13DRender_tView(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[1163];
            if (slot != null) { slot(c, m); return; }
            R3DCar_InsertCarFacetZ__FP8Car_tObjP13DRender_tView_Orig(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void R3DCar_InsertCarFacetZ__FP8Car_tObjP13DRender_tView_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;

            uint prevSp = c.SP;
            // This 24-byte frame saves only RA. A0 and A1 reach func_800B0868 unchanged.
            c.SP -= 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, prevSp);

            mem.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);

            c.RA = 0x800B38B0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800B0868(c, m);

            c.RA = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);

            prevSp = c.SP;
            c.SP += 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, prevSp);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(1164)]
        public static void R3DCar_InsertAllListFacet__FP13DRender_tView(CpuContext c, IMemory m)
        {
            // Same dispatch as above, keyed to slot 1164.
            var slot = __HookSlots[1164];
            if (slot != null) { slot(c, m); return; }
            R3DCar_InsertAllListFacet__FP13DRender_tView_Orig(c, m);
        }
    }
}
