/*
 * Sets up the game's render views and prepares the world view for drawing, as emulated MIPS code
 * running on a CpuContext register file and PSMemory. Each public method first checks its entry in
 * __HookSlots; if a hook is installed it runs instead and the _Orig body is skipped entirely. The
 * _Orig bodies reproduce the stack frame, register saves and call order of the emulated code, and
 * mirror each register or memory step into PgxpCpu when Pgxp.CpuTracking is on. Render_CreateViews
 * runs a setup routine, then builds the player views, HUD views and pause-menu view in that order.
 * Handles returned by Draw_SetView are kept at fixed offsets from GP (3700, 3704 and 3728).
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Dispatches to hook slot 1165 if set, otherwise to the emulated body; the slot is read on
    /// every call, so installing or clearing a hook takes effect on the next call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1165)]
    public static void Render_CreatePlayerViews__Fv(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory> hook = __HookSlots[1165];
        if (hook != null)
        {
            hook.Invoke(c, m);
            return;
        }
        Render_CreatePlayerViews__Fv_Orig(c, m);
    }

    /// <summary>
    /// Creates one or two player views depending on a global word, storing the view handles at
    /// GP+3700 and GP+3704.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Render_CreatePlayerViews__Fv_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        // Loads a global word from a fixed address using the lui-then-load pattern (base plus
        // 17584); a value of 1 selects the two-view branch below.
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 + 17584u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 17584u, c.V0);

        // A 64-byte frame holds the five stack-passed Draw_SetView arguments at SP+16..32 and the
        // saved S0–S3 and RA at SP+40..56, which are restored in reverse at the end.
        uint entrySp = c.SP;
        c.SP = c.SP - 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -64, c.SP, entrySp);
        mem.WriteU32(c.SP + 52u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 52u, c.S3);
        // S3 = 1 serves both as the value compared against the global word and as the fourth stack
        // argument to every Draw_SetView call.
        c.S3 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
        mem.WriteU32(c.SP + 56u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 56u, c.RA);
        mem.WriteU32(c.SP + 48u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 48u, c.S2);
        mem.WriteU32(c.SP + 44u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 44u, c.S1);
        mem.WriteU32(c.SP + 40u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 40u, c.S0);

        // Splitscreen?
        if (c.V0 == c.S3)
        {
            // Create both views
            c.A0 = 0u;
            // First view call: A0=0, A1=256, A2=320, A3=256, and on the stack 320, 120, 0, 1,
            // 2000, giving nine arguments in total; S0–S2 hold the stack values so the second call
            // can reuse them after the first returns.
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.A1 = 256u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 320u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A3 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 5, c.A3);
            c.S2 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 6, c.S2);
            c.S1 = 120u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            c.S0 = 2000u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            // Stack arguments start at SP+16 because the first 16 bytes are the home area for the
            // four register arguments under the MIPS calling convention.
            mem.WriteU32(c.SP + 16u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 16u, c.S2);
            mem.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            mem.WriteU32(c.SP + 24u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24u, 0u);
            mem.WriteU32(c.SP + 28u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
            mem.WriteU32(c.SP + 32u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32u, c.S0);
            // RA is loaded with the link value a jal at this point would produce, so callees that
            // save or compare RA see the expected return address.
            c.RA = 2148220368u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Draw_SetView__Fiiiiiiiii(c, m);

            // Second view differs only in A1 and A3 (376 instead of 256); everything else repeats
            // the first call's arguments.
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.A1 = 376u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 320u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A3 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 5, c.A3);
            // V0 still holds the first Draw_SetView result here, so it is stored as the first
            // view's handle before the second call overwrites V0.
            mem.WriteU32(c.GP + 3700u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 3700u, c.V0);
            mem.WriteU32(c.SP + 16u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 16u, c.S2);
            mem.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            mem.WriteU32(c.SP + 24u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24u, 0u);
            mem.WriteU32(c.SP + 28u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
            mem.WriteU32(c.SP + 32u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32u, c.S0);
            c.RA = 2148220412u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // This call's result is left in V0 and is written to GP+3704 after the branch.
            Draw_SetView__Fiiiiiiiii(c, m);
        }
        else
        {
            // Single view
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.A1 = 256u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 320u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A3 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 5, c.A3);
            // Single view: the same 256/320 register arguments, but a stack height of 240 instead
            // of 120 and a last argument of 3000 instead of 2000.
            c.V0 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 6, c.V0);
            mem.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            c.V0 = 240u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.SP + 20u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
            c.V0 = 3000u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.SP + 24u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24u, 0u);
            mem.WriteU32(c.SP + 28u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
            mem.WriteU32(c.SP + 32u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32u, c.V0);
            c.RA = 2148220472u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Draw_SetView__Fiiiiiiiii(c, m);
            mem.WriteU32(c.GP + 3700u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 3700u, c.V0);
            // With only one view, V0 is set to all ones (-1 as a signed word) so GP+3704 marks the
            // second view as absent.
            c.V0 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }

        // Shared tail: stores either the second view's handle or -1, depending on the branch
        // taken.
        mem.WriteU32(c.GP + 3704u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 3704u, c.V0);

        // Restores RA and S0–S3 from the frame and pops 64 bytes, leaving SP as it was on entry.
        c.RA = mem.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 56u, c.RA);
        c.S3 = mem.ReadU32(c.SP + 52u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 52u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 48u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 44u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 40u, c.S0);
        uint frameSp = c.SP;
        c.SP = c.SP + 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 64, c.SP, frameSp);
    }

    /// <summary>
    /// Dispatches to hook slot 1166 if set, otherwise to the emulated pause-menu view setup.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1166)]
    public static void Render_CreatePauseMenuViews__Fv(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory> hook = __HookSlots[1166];
        if (hook != null)
        {
            hook.Invoke(c, m);
            return;
        }
        Render_CreatePauseMenuViews__Fv_Orig(c, m);
    }

    /// <summary>
    /// Creates one view with registers 0, 256, 320, 256 and stack arguments 320, 240, 0, 0, 1, and
    /// stores its handle at GP+3728.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Render_CreatePauseMenuViews__Fv_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        uint entrySp = c.SP;
        c.SP = c.SP - 48u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, entrySp);
        c.V0 = 320u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.SP + 16u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
        c.V0 = 240u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.SP + 20u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.A0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.A1 = 256u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = 320u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.A3 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 5, c.A3);
        // RA is saved because the call below replaces it; it is reloaded before the handle store,
        // which is fine because that store uses only V0 and GP.
        mem.WriteU32(c.SP + 40u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 40u, c.RA);
        mem.WriteU32(c.SP + 24u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24u, 0u);
        mem.WriteU32(c.SP + 28u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 28u, 0u);
        mem.WriteU32(c.SP + 32u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32u, c.V0);
        c.RA = 2148220572u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Draw_SetView__Fiiiiiiiii(c, m);
        c.RA = mem.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 40u, c.RA);
        mem.WriteU32(c.GP + 3728u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 3728u, c.V0);
        uint frameSp = c.SP;
        c.SP = c.SP + 48u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, frameSp);
    }

    /// <summary>
    /// Dispatches to hook slot 1167 if set, otherwise to the emulated view-creation sequence.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1167)]
    public static void Render_CreateViews__Fv(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory> hook = __HookSlots[1167];
        if (hook != null)
        {
            hook.Invoke(c, m);
            return;
        }
        Render_CreateViews__Fv_Orig(c, m);
    }

    /// <summary>
    /// Runs a setup routine, then player views, HUD views and the pause-menu view; each goes
    /// through its own hook-checking entry point, so a hook on any step applies here too.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Render_CreateViews__Fv_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        uint entrySp = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, entrySp);
        mem.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        c.RA = 2148220604u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800BE9BC(c, m);
        c.RA = 2148220612u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Render_CreatePlayerViews__Fv(c, m);
        c.RA = 2148220620u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Hud_CreateHudViews__Fv(c, m);
        c.RA = 2148220628u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Render_CreatePauseMenuViews__Fv(c, m);
        c.RA = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        uint frameSp = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, frameSp);
    }

    /// <summary>
    /// Dispatches to hook slot 1168 if set, otherwise to the emulated world-view preparation.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1168)]
    public static void Render_StartRenderingWorldView__Fi(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory> hook = __HookSlots[1168];
        if (hook != null)
        {
            hook.Invoke(c, m);
            return;
        }
        Render_StartRenderingWorldView__Fi_Orig(c, m);
    }

    /// <summary>
    /// Prepares a fixed view structure for drawing: sets the camera from it, runs two helpers,
    /// updates fog, resets transform precision and applies the night environment, passing the
    /// integer argument only to func_800BEDAC.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Render_StartRenderingWorldView__Fi_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        uint entrySp = c.SP;
        c.SP = c.SP - 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, entrySp);
        mem.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        // A0 is reused for other arguments, so the incoming integer is kept in callee-saved S1
        // until func_800BEDAC needs it.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        c.S0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        // The view address is built as an upper half minus an offset: 2148663296 - 32204 =
        // 2148631092; S0 keeps it across every call that follows.
        uint viewBase = c.S0;
        c.S0 = c.S0 - 32204u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -32204, c.S0, viewBase);
        mem.WriteU32(c.SP + 24u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 2148220680u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Camera_SetCamera__FP13DRender_tView(c, m);
        c.RA = 2148220688u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800BBB1C(c, m);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 2148220696u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800BEDAC(c, m);
        // Copies a global word (base plus 17616) to offset 12 of a fixed memory region before the
        // fog update.
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 + 17616u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 17616u, c.V0);
        // A0 is loaded with the word at offset 4 of the view before the store, so Fog_Update
        // receives that field as its argument.
        c.A0 = mem.ReadU32(c.S0 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 4u, c.A0);
        c.At = 528482304u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        mem.WriteU32(c.At + 12u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 12u, c.V0);
        c.RA = 2148220724u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Fog_Update__Fi(c, m);
        c.RA = 2148220732u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800BF46C(c, m);
        c.RA = 2148220740u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        TrsProj_ResetTransPrecision__Fv(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 2148220748u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Night_SetEnviroment__FP13DRender_tView(c, m);
        c.RA = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
        c.S1 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint frameSp = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, frameSp);
    }

    /// <summary>
    /// Dispatches to hook slot 1169 if set, otherwise to func_800B3F60_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1169)]
    public static void func_800B3F60(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory> hook = __HookSlots[1169];
        if (hook != null)
        {
            hook.Invoke(c, m);
            return;
        }
        func_800B3F60_Orig(c, m);
    }
}
