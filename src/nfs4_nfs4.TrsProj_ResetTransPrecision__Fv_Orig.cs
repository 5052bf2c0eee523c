/*
 * Sets up screen projection for the PlayStation geometry engine (GTE) by writing the screen-centre
 * offset, and in one case the projection distance, into GTE control registers. CPU registers live
 * in CpuContext and memory is reached through PSMemory. Each Pgxp.CpuTracking block repeats the
 * operation just done, so the precision tracker follows every register and memory value.
 * SetViewTrsProjEnviro picks a viewport height from a word in memory and calls SetProjection,
 * which calls SetGeomScreen and then writes the centre offsets. Every method with a HookSlot
 * attribute runs the replacement stored in __HookSlots when one is installed, and otherwise runs
 * its _Orig body.
 */
namespace Recompiled {
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static Recompiled.nfs4_nfs4;
    public static partial class nfs4_nfs4 {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void TrsProj_ResetTransPrecision__Fv_Orig(CpuContext c, IMemory m) {
            var @_ = (PSMemory)m;
            // Stores the constant 10 into the word at GP+5696, so GP must already point at the
            // global data area.
            c.V0 = 10U;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            @_.WriteU32(c.GP + 5696U, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.GP + 5696U, c.V0); }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] [RecompOne.Runtime.Modding.HookSlot(1656)] public static void TrsProj_SetProjection__Fiiii(CpuContext c, IMemory m) {
            // Reads slot 1656 on every call, so a replacement installed or removed at run time
            // takes effect on the next call.
            var @_orig = __HookSlots[1656];
            if (@_orig != null) { @_orig(c, m); } else { TrsProj_SetProjection__Fiiii_Orig(c, m); }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void TrsProj_SetProjection__Fiiii_Orig(CpuContext c, IMemory m) {
            var @_ = (PSMemory)m;
            var old_0 = c.SP;
            // Reserves a 40-byte frame that holds S0–S3 and RA at offsets 16–32. The four
            // arguments are moved into S0–S3 so they survive the SetGeomScreen call, and the old
            // values are restored before returning.
            c.SP = c.SP - 40U;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-40), c.SP, old_0); }
            @_.WriteU32(c.SP + 28U, c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 28U, c.S3); }
            c.S3 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 4, c.S3); }
            c.A0 = 2148794368U;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            // A0 is replaced by the word at 0x8013DAD0 (0x80140000 minus 9520), and that word
            // becomes SetGeomScreen's argument. The caller's first argument, x, is already kept in
            // S3.
            c.A0 = @_.ReadU32(c.A0 - 9520U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 - 9520U, c.A0); }
            @_.WriteU32(c.SP + 24U, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24U, c.S2); }
            c.S2 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 5, c.S2); }
            @_.WriteU32(c.SP + 16U, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16U, c.S0); }
            c.S0 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 6, c.S0); }
            @_.WriteU32(c.SP + 20U, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20U, c.S1); }
            @_.WriteU32(c.SP + 32U, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 32U, c.RA); }
            c.S1 = c.A3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 7, c.S1); }
            // Puts in RA the return address a real call would leave before SetGeomScreen runs.
            c.RA = 2148410760U;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            SetGeomScreen(c, m);
            // Halves the width, rounding toward zero: the sign bit is added before the arithmetic
            // shift. For a width of -3, this gives -3+1=-2, then -2>>1=-1, where a plain shift
            // would give -2. For 320, it gives 160.
            c.V0 = unchecked((uint)unchecked((uint)((int)c.S0) >> 31));
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 16, 31, c.V0, c.S0); }
            var temp_16_0 = c.S0;
            var temp_2_0 = c.V0;
            c.S0 = unchecked((uint)(temp_16_0 + temp_2_0));
            if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 2, c.S0, temp_16_0, temp_2_0); }
            var temp_16_1 = c.S0;
            c.S0 = unchecked((uint)((int)c.S0 >> 1));
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(16, 16, 1, c.S0, temp_16_1); }
            // S3 = x + width/2 is the horizontal screen centre.
            var temp_19_0 = c.S3;
            var temp_16_2 = c.S0;
            c.S3 = unchecked((uint)(temp_19_0 + temp_16_2));
            if (Pgxp.CpuTracking) { PgxpCpu.Add(19, 19, 16, c.S3, temp_19_0, temp_16_2); }
            c.V0 = unchecked((uint)unchecked((uint)((int)c.S1) >> 31));
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 17, 31, c.V0, c.S1); }
            var temp_17_0 = c.S1;
            var temp_2_1 = c.V0;
            // The height is halved the same way, and S2 = y + height/2 is the vertical centre.
            c.S1 = unchecked((uint)(temp_17_0 + temp_2_1));
            if (Pgxp.CpuTracking) { PgxpCpu.Add(17, 17, 2, c.S1, temp_17_0, temp_2_1); }
            var temp_17_1 = c.S1;
            c.S1 = unchecked((uint)((int)c.S1 >> 1));
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(17, 17, 1, c.S1, temp_17_1); }
            var temp_18_0 = c.S2;
            var temp_17_2 = c.S1;
            c.S2 = unchecked((uint)(temp_18_0 + temp_17_2));
            if (Pgxp.CpuTracking) { PgxpCpu.Add(18, 18, 17, c.S2, temp_18_0, temp_17_2); }
            var temp_19_1 = c.S3;
            // Shifting left by 16 turns the centres into 16.16 fixed point. For x=0 and width 320,
            // the centre is 160, so T4 is 160<<16 = 10485760.
            c.T4 = unchecked((c.S3 << 16));
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(12, 19, 16, c.T4, temp_19_1); }
            var temp_18_1 = c.S2;
            c.T5 = unchecked((c.S2 << 16));
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(13, 18, 16, c.T5, temp_18_1); }
            // GTE control registers 24 and 25 are the screen offsets OFX and OFY, which are added
            // to every projected point.
            RecompOne.Runtime.Gte.WriteControl(24, c.T4);
            RecompOne.Runtime.Gte.WriteControl(25, c.T5);
            // Reloads RA and S0–S3 from the same slots they were saved to, then releases the 40
            // bytes, leaving SP as it was on entry.
            c.RA = @_.ReadU32(c.SP + 32U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 32U, c.RA); }
            c.S3 = @_.ReadU32(c.SP + 28U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28U, c.S3); }
            c.S2 = @_.ReadU32(c.SP + 24U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24U, c.S2); }
            c.S1 = @_.ReadU32(c.SP + 20U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20U, c.S1); }
            c.S0 = @_.ReadU32(c.SP + 16U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16U, c.S0); }
            var old_30 = c.SP;
            c.SP = c.SP + 40U;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)40), c.SP, old_30); }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] [RecompOne.Runtime.Modding.HookSlot(1657)] public static void TrsProj_SetMenuProjection__Fiiii(CpuContext c, IMemory m) {
            // Dispatches through hook slot 1657 in the same way as SetProjection.
            var @_orig = __HookSlots[1657];
            if (@_orig != null) { @_orig(c, m); } else { TrsProj_SetMenuProjection__Fiiii_Orig(c, m); }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void TrsProj_SetMenuProjection__Fiiii_Orig(CpuContext c, IMemory m) {
            // Writes 512 into GTE control register 26 (H, the projection plane distance). Unlike
            // SetProjection, this method uses no stack frame and calls no other method, and it
            // works directly on A0–A3, so the caller gets those registers back holding the
            // centres.
            c.V1 = 512U;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            RecompOne.Runtime.Gte.WriteControl(26, c.V1);
            // Uses the same rounding-toward-zero halving as SetProjection: A0 becomes x + width/2
            // and A1 becomes y + height/2.
            c.V0 = unchecked((uint)unchecked((uint)((int)c.A2) >> 31));
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 6, 31, c.V0, c.A2); }
            var temp_6_0 = c.A2;
            var temp_2_0 = c.V0;
            c.A2 = unchecked((uint)(temp_6_0 + temp_2_0));
            if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 6, 2, c.A2, temp_6_0, temp_2_0); }
            var temp_6_1 = c.A2;
            c.A2 = unchecked((uint)((int)c.A2 >> 1));
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(6, 6, 1, c.A2, temp_6_1); }
            var temp_4_0 = c.A0;
            var temp_6_2 = c.A2;
            c.A0 = unchecked((uint)(temp_4_0 + temp_6_2));
            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 6, c.A0, temp_4_0, temp_6_2); }
            c.V0 = unchecked((uint)unchecked((uint)((int)c.A3) >> 31));
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 7, 31, c.V0, c.A3); }
            var temp_7_0 = c.A3;
            var temp_2_1 = c.V0;
            c.A3 = unchecked((uint)(temp_7_0 + temp_2_1));
            if (Pgxp.CpuTracking) { PgxpCpu.Add(7, 7, 2, c.A3, temp_7_0, temp_2_1); }
            var temp_7_1 = c.A3;
            c.A3 = unchecked((uint)((int)c.A3 >> 1));
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(7, 7, 1, c.A3, temp_7_1); }
            var temp_5_0 = c.A1;
            var temp_7_2 = c.A3;
            c.A1 = unchecked((uint)(temp_5_0 + temp_7_2));
            if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 7, c.A1, temp_5_0, temp_7_2); }
            var temp_4_1 = c.A0;
            // The centres are turned into 16.16 fixed point and written to OFX and OFY, as in
            // SetProjection.
            c.T4 = unchecked((c.A0 << 16));
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(12, 4, 16, c.T4, temp_4_1); }
            var temp_5_1 = c.A1;
            c.T5 = unchecked((c.A1 << 16));
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(13, 5, 16, c.T5, temp_5_1); }
            RecompOne.Runtime.Gte.WriteControl(24, c.T4);
            RecompOne.Runtime.Gte.WriteControl(25, c.T5);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] [RecompOne.Runtime.Modding.HookSlot(1658)] public static void TrsProj_SetViewTrsProjEnviro__FP13DRender_tView(CpuContext c, IMemory m) {
            // Dispatches through hook slot 1658.
            var @_orig = __HookSlots[1658];
            if (@_orig != null) { @_orig(c, m); } else { TrsProj_SetViewTrsProjEnviro__FP13DRender_tView_Orig(c, m); }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void TrsProj_SetViewTrsProjEnviro__FP13DRender_tView_Orig(CpuContext c, IMemory m) {
            var @_ = (PSMemory)m;
            var old_0 = c.SP;
            // A 24-byte frame is needed only to keep RA across the call to SetProjection.
            c.SP = c.SP - 24U;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, old_0); }
            c.V0 = 2148597760U;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // Reads the word at 0x801144B0 (0x80110000 plus 17584) and compares it with 1 to
            // choose the viewport height.
            c.V1 = @_.ReadU32(c.V0 + 17584U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 17584U, c.V1); }
            c.V0 = 1U;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // A value of exactly 1 selects a height of 120, and any other value selects 240. Both
            // cases pass x=0, y=0 and width=320, so the centre becomes (160,60) or (160,120).
            if (c.V1 == c.V0) {
                // RA is saved before the arguments are set in each branch, since the call below
                // overwrites it.
                @_.WriteU32(c.SP + 16U, c.RA);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16U, c.RA); }
                c.A0 = 0U;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                c.A1 = c.A0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 4, c.A1); }
                c.A2 = 320U;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                c.A3 = 120U;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
            } else {
                @_.WriteU32(c.SP + 16U, c.RA);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16U, c.RA); }
                c.A0 = 0U;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                c.A1 = c.A0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 4, c.A1); }
                c.A2 = 320U;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                c.A3 = 240U;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
            }
            c.RA = 2148410968U;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // The call goes through the hook wrapper, so a replacement in slot 1656 also applies
            // here.
            TrsProj_SetProjection__Fiiii(c, m);
            // Restores RA and frees the 24-byte frame after SetProjection returns.
            c.RA = @_.ReadU32(c.SP + 16U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16U, c.RA); }
            var old_46 = c.SP;
            c.SP = c.SP + 24U;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, old_46); }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] [RecompOne.Runtime.Modding.HookSlot(1659)] public static void TrsProj_SetPsxMatrix__FP10matrixtdefP8coorddef(CpuContext c, IMemory m) {
            // Dispatches through hook slot 1659 to an installed replacement or to the _Orig body.
            var @_orig = __HookSlots[1659];
            if (@_orig != null) { @_orig(c, m); } else { TrsProj_SetPsxMatrix__FP10matrixtdefP8coorddef_Orig(c, m); }
        }
    }
}
