/*
 * Runs the per-view and per-frame render steps on an emulated CPU context: each method works on
 * the registers in c and the memory in m, lowers SP for a frame, saves RA and any S registers it
 * uses, calls other routines, then restores them. Render_RenderPlayerView__Fii_Orig stores its two
 * arguments as a pair of words in memory and calls Render_StartRenderingWorldView__Fi. It then
 * passes the pair's address to func_800B3F80, which runs each facet builder, and ends through
 * func_800B3F60. Each public method with a HookSlot attribute runs the delegate in __HookSlots at
 * its index when one is set, and its _Orig body otherwise. Each change to SP, RA, S or A registers
 * and each load and store is mirrored into PgxpCpu while Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Wraps Draw_StopRenderingView__Fi in a 24-byte frame that holds only RA, at SP+16; A0 is
        /// not touched, so the caller's first argument passes straight through to it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B3F60_Orig(CpuContext c, IMemory m)
        {
            // Word reads and writes need PSMemory; any other IMemory makes this cast throw
            // InvalidCastException.
            var b = (PSMemory)m;
            uint start_sp = c.SP;
            // SP drops by 24 here and rises by exactly 24 at the end, so the caller's SP is
            // unchanged on return.
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, start_sp);
            b.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + 16), c.RA);
            // RA is set to a fixed return address before each call so a callee that saves RA has a
            // value to save; the copy at SP+16 is what this method restores.
            c.RA = 0x800B3F70;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Draw_StopRenderingView__Fi(c, m);
            // RA must be reloaded from the frame because the callee may have overwritten it.
            c.RA = b.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP + 16), c.RA);
            start_sp = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, start_sp);
        }

        /// <summary>
        /// Hook dispatcher for slot 1170: a delegate in __HookSlots[1170] runs instead of
        /// func_800B3F80_Orig, not in addition to it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(slotIndex: 1170)]
        public static void func_800B3F80(CpuContext c, IMemory m) { if (__HookSlots[1170] is { } func_800B3F80__Hook) func_800B3F80__Hook(c, m); else func_800B3F80_Orig(c, m); }

        /// <summary>
        /// Takes the view in A0 and runs the world, horizon, weather, depth-of-field, skidmark,
        /// souffle and car builders in that fixed order; its 32-byte frame keeps S0 at SP+16, S1 at
        /// SP+20 and RA at SP+24.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B3F80_Orig(CpuContext c, IMemory m)
        {
            var b = (PSMemory)m;
            uint start_sp = c.SP;
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, start_sp);
            b.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP + 16), c.S0);
            // S0 is restored before return, so the view survives every call below and is copied
            // back into A0 before each builder that takes it.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            b.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + 24), c.RA);
            b.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (c.SP + 20), c.S1);
            c.RA = 0x800B3F98;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // A0 still equals the incoming view here, since S0 was only copied from it.
            BWorld_OnyxBuildFacets__FP13DRender_tView(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x800B3FA0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Hrz_BuildHorizon__FP13DRender_tView(c, m);
            // A0 becomes 0x1F800000 | 1020 = 0x1F8003FC, the value handed to SetSp before each
            // bracketed builder.
            c.A0 = 0x1F800000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint before_ori = c.A0;
            c.A0 = c.A0 | 1020;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 1020, c.A0, before_ori);
            c.RA = 0x800B3FAC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // SetSp's V0 is kept in S1 and handed back to SetSp right after the next builder, so
            // Weather, Skidmark and Souffle each run inside a SetSp pair; BWorld, Hrz, depth of
            // field and R3DCar run outside one.
            SetSp(c, m);
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x800B3FB8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // A0 is reloaded from S0 because it was set to the constant for SetSp.
            Weather_BuildWeather__FP13DRender_tView(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 0x800B3FC0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetSp(c, m);
            c.RA = 0x800B3FC8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Called with no argument set up, after the weather pair has closed and before the
            // next one opens.
            Render_InsertDepthOfField__Fv(c, m);
            c.A0 = 0x1F800000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint before_ori1 = c.A0;
            c.A0 = c.A0 | 1020;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 1020, c.A0, before_ori1);
            c.RA = 0x800B3FD4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Second pair, around Skidmark_OnyxBuildFacets__FP13DRender_tView.
            SetSp(c, m);
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x800B3FE0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Skidmark_OnyxBuildFacets__FP13DRender_tView(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 0x800B3FE8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetSp(c, m);
            c.A0 = 0x1F800000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint before_ori2 = c.A0;
            c.A0 = c.A0 | 1020;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 1020, c.A0, before_ori2);
            c.RA = 0x800B3FF4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Third pair, around Souffle_InsertFacet__FP13DRender_tView.
            SetSp(c, m);
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x800B4000;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Souffle_InsertFacet__FP13DRender_tView(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 0x800B4008;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetSp(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x800B4010;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Runs after the last pair has closed, with A0 set to the view again.
            R3DCar_InsertAllListFacet__FP13DRender_tView(c, m);
            // RA, S1 and S0 come back from the frame so the caller sees its own values.
            c.RA = b.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP + 24), c.RA);
            c.S1 = b.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (c.SP + 20), c.S1);
            c.S0 = b.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (c.SP + 16), c.S0);
            start_sp = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, start_sp);
        }

        /// <summary>
        /// Hook dispatcher for slot 1171.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(slotIndex: 1171)]
        public static void Render_RenderPlayerView__Fii(CpuContext c, IMemory m) { if (__HookSlots[1171] is { } Render_RenderPlayerView__Fii__Hook) Render_RenderPlayerView__Fii__Hook(c, m); else Render_RenderPlayerView__Fii_Orig(c, m); }

        /// <summary>
        /// Stores A0 and A1 as consecutive words at 0x80118234 and 0x80118238 and uses that address
        /// as the view for func_800B3F80; for example A0 = 1, A1 = 0 leaves 1 at 0x80118234 and 0
        /// at 0x80118238.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Render_RenderPlayerView__Fii_Orig(CpuContext c, IMemory m)
        {
            var b = (PSMemory)m;
            uint start_sp = c.SP;
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, start_sp);
            b.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (c.SP + 20), c.S1);
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            b.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP + 16), c.S0);
            // S0 = 0x80120000; the next store at S0 - 32204 hits 0x80120000 - 0x7DCC = 0x80118234
            // before S0 itself moves there.
            c.S0 = 0x80120000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            b.WriteU32(c.S0 - 32204, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (c.S0 - 32204), c.S1);
            start_sp = c.S0;
            c.S0 = c.S0 - 32204;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)-32204), c.S0, start_sp);
            b.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + 24), c.RA);
            // S0 already points at 0x80118234, so A1 lands one word later at 0x80118238.
            b.WriteU32(c.S0 + 4, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, (c.S0 + 4), c.A1);
            c.RA = 0x800B404C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // A0 is still the caller's first argument, since only S1 was copied from it.
            Render_StartRenderingWorldView__Fi(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x800B4054;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // A0 = 0x80118234, so func_800B3F80 gets the two stored words as its view.
            func_800B3F80(c, m);
            // The first argument comes back from S1, so func_800B3F60 gets the same value
            // Render_StartRenderingWorldView__Fi did, and through func_800B3F60_Orig it reaches
            // Draw_StopRenderingView__Fi unchanged.
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 0x800B405C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800B3F60(c, m);
            // S0 and S1 are restored so the caller's own values survive.
            c.RA = b.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP + 24), c.RA);
            c.S1 = b.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (c.SP + 20), c.S1);
            c.S0 = b.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (c.SP + 16), c.S0);
            start_sp = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, start_sp);
        }

        /// <summary>
        /// Hook dispatcher for slot 1172.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(slotIndex: 1172)]
        public static void func_800B4070(CpuContext c, IMemory m) { if (__HookSlots[1172] is { } func_800B4070__Hook) func_800B4070__Hook(c, m); else func_800B4070_Orig(c, m); }

        /// <summary>
        /// Empty body: without a hook in slot 1172, calling func_800B4070 changes no register or
        /// memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B4070_Orig(CpuContext c, IMemory m)
        {
        }

        /// <summary>
        /// Hook dispatcher for slot 1173.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(slotIndex: 1173)]
        public static void Render_StartFrameRender__Fv(CpuContext c, IMemory m) { if (__HookSlots[1173] is { } Render_StartFrameRender__Fv__Hook) Render_StartFrameRender__Fv__Hook(c, m); else Render_StartFrameRender__Fv_Orig(c, m); }

        /// <summary>
        /// Runs five per-frame steps in a fixed order with no arguments set up: func_8007EFE4,
        /// texture animation and Souffle_DoSouffle__Fv, then the first-frame check right before
        /// Draw_StartFrameRender__Fv; only RA is saved, at SP+16.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Render_StartFrameRender__Fv_Orig(CpuContext c, IMemory m)
        {
            var b = (PSMemory)m;
            uint start_sp = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, start_sp);
            b.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + 16), c.RA);
            c.RA = 0x800B4088;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8007EFE4(c, m);
            c.RA = 0x800B4090;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Track_AnimateTextures__Fv(c, m);
            c.RA = 0x800B4098;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Souffle_DoSouffle__Fv(c, m);
            c.RA = 0x800B40A0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Draw_CheckFirstFrameRender__Fv(c, m);
            c.RA = 0x800B40A8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Draw_StartFrameRender__Fv(c, m);
            c.RA = b.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP + 16), c.RA);
            start_sp = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, start_sp);
        }

        /// <summary>
        /// Hook dispatcher for slot 1174.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(slotIndex: 1174)]
        public static void func_800B40B8(CpuContext c, IMemory m) { if (__HookSlots[1174] is { } func_800B40B8__Hook) func_800B40B8__Hook(c, m); else func_800B40B8_Orig(c, m); }

        /// <summary>
        /// Wraps Draw_StopFrameRender__Fv in a 24-byte frame; registers other than SP and RA pass
        /// through to it as the caller left them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B40B8_Orig(CpuContext c, IMemory m)
        {
            var b = (PSMemory)m;
            uint start_sp = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, start_sp);
            b.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + 16), c.RA);
            c.RA = 0x800B40C8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Draw_StopFrameRender__Fv(c, m);
            c.RA = b.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP + 16), c.RA);
            start_sp = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, start_sp);
        }

        /// <summary>
        /// Hook dispatcher for slot 1175.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(slotIndex: 1175)]
        public static void func_800B40D8(CpuContext c, IMemory m) { if (__HookSlots[1175] is { } func_800B40D8__Hook) func_800B40D8__Hook(c, m); else func_800B40D8_Orig(c, m); }

        /// <summary>
        /// Same 24-byte RA-only wrapper, around MPause_InitMPause__Fv.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B40D8_Orig(CpuContext c, IMemory m)
        {
            var b = (PSMemory)m;
            uint start_sp = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, start_sp);
            b.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + 16), c.RA);
            c.RA = 0x800B40E8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            MPause_InitMPause__Fv(c, m);
            c.RA = b.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP + 16), c.RA);
            start_sp = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, start_sp);
        }

        /// <summary>
        /// Hook dispatcher for slot 1176; without a delegate it falls back to
        /// Render_RenderPauseMenuView__Fv_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(slotIndex: 1176)]
        public static void Render_RenderPauseMenuView__Fv(CpuContext c, IMemory m) { if (__HookSlots[1176] is { } Render_RenderPauseMenuView__Fv__Hook) Render_RenderPauseMenuView__Fv__Hook(c, m); else Render_RenderPauseMenuView__Fv_Orig(c, m); }

    }
}
