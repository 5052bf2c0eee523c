/*
 * Renders the pause menu each frame and sets up its definitions, as C# translations of MIPS
 * routines working on a CpuContext register file and PSMemory. Each public entry first checks a
 * numbered hook slot and runs the installed delegate instead of the translated body when one is
 * set. The render body moves a signed 16-bit offset at GP+6276 by the step at GP+6278 and zeroes
 * it once it crosses zero. It then uses that offset to set a flag in the menu object pointed to by
 * GP+6284, calls a routine through that object's table, and builds two HUD elements from item
 * counts returned by the menu routines. The init body loads in-game text, then stores the result
 * of a __14tPauseMenuDefs call at GP+3332.
 */
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static unsafe partial class nfs4_nfs4
    {
        /// <summary>
        /// Hook entry for slot 950: a non-null delegate in __HookSlots[950] fully replaces the
        /// body, so the _Orig method runs only when no hook is installed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(950)]
        public static void MPause_Render__Fv(CpuContext c, IMemory m)
        {
            var p = __HookSlots[950];
            if (p != null) { p(c, m); return; }
            MPause_Render__Fv_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void MPause_Render__Fv_Orig(CpuContext c, IMemory m)
        {
            // The cast requires the memory passed in to be a PSMemory; any other IMemory
            // implementation throws InvalidCastException here.
            var mm = (PSMemory)m;
            // The offset is read twice, sign-extended into V0 for the sign test and zero-extended
            // into V1 for the addition, because only the low 16 bits of the sum are kept.
            c.V0 = unchecked((uint)(short)mm.ReadU16(c.GP + 6276U));
            // When Pgxp.CpuTracking is on, each PgxpCpu call mirrors the MIPS step just executed,
            // using register numbers (2 = V0, 3 = V1) plus the address and value.
            if(Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.GP + 6276U), c.V0);
            c.V1 = mm.ReadU16((c.GP + 6276U));
            if(Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.GP + 6276U), c.V1);
            // Opens a 40-byte frame. RA and S0 go in its top two words because later calls
            // overwrite RA and S0 must hold the item count across them. SP+16 to SP+28 is the
            // outgoing area for the fifth and later arguments.
            uint t_0;
            t_0 = c.SP;
            c.SP = unchecked(c.SP - 40U);
            if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, t_0);
            mm.WriteU32((c.SP + 36U), c.RA);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + 36U), c.RA);
            mm.WriteU32((c.SP + 32U), c.S0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP + 32U), c.S0);
            // At is loaded with a fixed upper half, and the word 6704 bytes below it is cleared on
            // every render, before any branch.
            c.At = 2148794368U;
            if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mm.WriteU32((c.At - 6704U), 0U);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.At - 6704U), 0U);
            // Positive offset: add the step and keep the result only while it stays non-negative
            // as a 16-bit value. For example, 10 with step -4 gives 6, then 2, then -2, which
            // falls through and is reset to 0.
            if (unchecked((int)c.V0) > 0)
            {
                // The step is zero-extended here, but the sum is truncated to 16 bits on store, so
                // the stored value equals the signed 16-bit sum.
                c.V0 = mm.ReadU16((c.GP + 6278U));
                if(Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.GP + 6278U), c.V0);
                var t1_0 = c.V1;
                var t0_0 = c.V0;
                c.V0 = t1_0 + t0_0;
                if(Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, t1_0, t0_0);
                mm.WriteU16((c.GP + 6276U), unchecked((ushort)c.V0));
                if(Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.GP + 6276U), c.V0);
                t_0 = c.V0;
                // Shifting left 16 moves bit 15 of the new offset into the sign bit, so this
                // signed test checks the 16-bit result's sign without reading it again.
                c.V0 = unchecked(c.V0 << (int)16);
                if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, t_0);
                if (unchecked((int)c.V0) >= 0) goto L_80162074;
            }
            else
            {
                // A zero offset skips the update entirely, so the step has no effect until the
                // offset becomes non-zero.
                if (!(unchecked((int)c.V0) < 0)) goto L_80162074;
                // Negative offset mirrors the positive case. For example, -10 with step 4 gives
                // -6, then -2, then 2, which is positive and is reset to 0; a result of exactly 0
                // is kept.
                c.V0 = mm.ReadU16((c.GP + 6278U));
                if(Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.GP + 6278U), c.V0);
                var t1_1 = c.V1;
                var t0_1 = c.V0;
                c.V0 = t1_1 + t0_1;
                if(Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, t1_1, t0_1);
                mm.WriteU16((c.GP + 6276U), unchecked((ushort)c.V0));
                if(Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.GP + 6276U), c.V0);
                t_0 = c.V0;
                c.V0 = unchecked(c.V0 << (int)16);
                if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, t_0);
                if (!(unchecked((int)c.V0) > 0)) goto L_80162074;
            }
            // Reached only when the offset changed sign, so it stops at zero instead of
            // overshooting.
            mm.WriteU16((c.GP + 6276U), unchecked((ushort)0U));
            if(Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.GP + 6276U), 0U);
        L_80162074:
            c.V0 = unchecked((uint)(short)mm.ReadU16((c.GP + 6276U)));
            if(Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.GP + 6276U), c.V0);
            // Word +4 of the object pointed to by GP+6284 becomes 1 when the offset is zero and 0
            // while it is non-zero. Both paths set V0 to 1, but the non-zero path then overwrites
            // it with the object pointer.
            if (c.V0 == 0U)
            {
                c.V0 = 1U;
                if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                goto L_801620C0;
            }
            c.V0 = 1U;
            if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V0 = mm.ReadU32((c.GP + 6284U));
            if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.GP + 6284U), c.V0);
            mm.WriteU32((c.V0 + 4U), 0U);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.V0 + 4U), 0U);
            goto L_80162108;
        L_801620C0:
            c.V1 = mm.ReadU32((c.GP + 6284U));
            if(Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.GP + 6284U), c.V1);
            mm.WriteU32((c.V1 + 4U), c.V0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.V1 + 4U), c.V0);
        L_80162108:
            c.V1 = mm.ReadU32((c.GP + 6284U));
            if(Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.GP + 6284U), c.V1);
            // Indirect call: the table pointer at object+80 supplies a signed 16-bit adjustment at
            // +32, which is added to the object pointer in A0, and a target address at +36, which
            // Dispatcher.Call resolves at run time.
            c.V0 = mm.ReadU32((c.V1 + 80U));
            if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V1 + 80U), c.V0);
            c.A0 = unchecked((uint)(short)mm.ReadU16((c.V0 + 32U)));
            if(Pgxp.CpuTracking) PgxpCpu.Lh(4, (c.V0 + 32U), c.A0);
            c.V0 = mm.ReadU32((c.V0 + 36U));
            if(Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V0 + 36U), c.V0);
            var t1_2 = c.V1;
            var t0_2 = c.A0;
            c.A0 = t1_2 + t0_2;
            if(Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, t1_2, t0_2);
            // RA receives the return address the MIPS code would hold, since callees may read or
            // save it.
            c.RA = 2148136552U;
            Dispatcher.Call(c, m, c.V0);
            c.A0 = mm.ReadU32((c.GP + 6284U));
            if(Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.GP + 6284U), c.A0);
            c.RA = 2148136564U;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Called with the menu object in A0; the returned V0 is kept in S0 for the final
            // call's argument after the next two calls.
            NumEnabledItems__6tPMenu(c, m);
            c.A0 = mm.ReadU32((c.GP + 6284U));
            if(Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.GP + 6284U), c.A0);
            c.S0 = c.V0;
            if(Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            // The first word of the menu object is passed as A1 to ItemEnabledNum__6tPMenui, whose
            // V0 result picks the row.
            c.V1 = mm.ReadU32(c.A0);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
            c.V0 = unchecked((uint)(short)mm.ReadU16((c.GP + 6276U)));
            if(Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.GP + 6276U), c.V0);
            // Both branches compute A2 as 106 + 13 * V0 + offset; the zero case folds in the
            // constant directly. For example, V0 = 2 with offset 0 gives 132, and with offset -20
            // gives 112.
            if (c.V0 == 0U)
            {
                c.A1 = c.V1;
                if(Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
                goto L_80162208;
            }
            c.A1 = c.V1;
            if(Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
            c.RA = 2148136600U;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            ItemEnabledNum__6tPMenui(c, m);
            c.A0 = 1U;
            if(Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A1 = 80U;
            if(Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A3 = 160U;
            if(Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.V1 = 13U;
            if(Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // Shift by A0 (1), add V0, shift by 2, add V0: ((2V0 + V0) << 2) + V0 = 13 * V0,
            // computed without a multiply.
            var t_1 = c.A0;
            var t0_3 = c.V0;
            c.A2 = unchecked(t0_3 << (int)(t_1 & 31));
            if(Pgxp.CpuTracking) PgxpCpu.Sll(6, 2, (int)(t_1 & 31), c.A2, t0_3);
            var t_2 = c.A2;
            var t0_4 = c.V0;
            c.A2 = t_2 + t0_4;
            if(Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, t_2, t0_4);
            t_2 = c.A2;
            c.A2 = unchecked(c.A2 << (int)2);
            if(Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 2, c.A2, t_2);
            // The fifth argument, 13, goes in the first stack argument slot at SP+16; the next
            // three slots are zeroed.
            mm.WriteU32((c.SP + 16U), c.V1);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(3, (c.SP + 16U), c.V1);
            c.V1 = unchecked((uint)(short)mm.ReadU16((c.GP + 6276U)));
            if(Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.GP + 6276U), c.V1);
            var t9_0 = c.A2;
            var t8_0 = c.V0;
            c.A2 = t9_0 + t8_0;
            if(Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, t9_0, t8_0);
            mm.WriteU32((c.SP + 20U), 0U);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.SP + 20U), 0U);
            mm.WriteU32((c.SP + 24U), 0U);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.SP + 24U), 0U);
            mm.WriteU32((c.SP + 28U), 0U);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.SP + 28U), 0U);
            // V1 becomes offset + 106 and is added to 13 * V0, so a non-zero offset shifts A2 by
            // the offset.
            t_1 = c.V1;
            c.V1 = c.V1 + 106U;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 106, c.V1, t_1);
            var t_3 = c.A2;
            var t0_5 = c.V1;
            c.A2 = t_3 + t0_5;
            if(Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 3, c.A2, t_3, t0_5);
            goto L_80162248;
        L_80162208:
            c.RA = 2148136672U;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Same call as in the other branch, with A0 still the menu object and A1 its first
            // word.
            ItemEnabledNum__6tPMenui(c, m);
            c.A0 = 1U;
            if(Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A1 = 80U;
            if(Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            var t_4 = c.A0;
            var t0_6 = c.V0;
            c.A2 = unchecked(t0_6 << (int)(t_4 & 31));
            if(Pgxp.CpuTracking) PgxpCpu.Sll(6, 2, (int)(t_4 & 31), c.A2, t0_6);
            var t_5 = c.A2;
            var t0_7 = c.V0;
            c.A2 = t_5 + t0_7;
            if(Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, t_5, t0_7);
            t_4 = c.A2;
            c.A2 = unchecked(c.A2 << (int)2);
            if(Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 2, c.A2, t_4);
            t_5 = c.A2;
            var t0_8 = c.V0;
            c.A2 = t_5 + t0_8;
            if(Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, t_5, t0_8);
            t_4 = c.A2;
            c.A2 = c.A2 + 106U;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 106, c.A2, t_4);
            c.A3 = 160U;
            if(Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.V0 = 13U;
            if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mm.WriteU32((c.SP + 16U), c.V0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 16U), c.V0);
            mm.WriteU32((c.SP + 20U), 0U);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.SP + 20U), 0U);
            mm.WriteU32((c.SP + 24U), 0U);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.SP + 24U), 0U);
            mm.WriteU32((c.SP + 28U), 0U);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.SP + 28U), 0U);
        L_80162248:
            c.RA = 2148136732U;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Arguments are A0 = 1, A1 = 80, A2 = the derived row value and A3 = 160, followed by
            // 13, 0, 0, 0 on the stack.
            Hud_FBuildF4__FiiiiiUlcc(c, m);
            c.A0 = 80U;
            if(Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A1 = 100U;
            if(Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 160U;
            if(Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            var t2_0 = c.S0;
            // A3 becomes 13 * (S0 + 1) + 20, built from the same shifts and adds. For example, a
            // count of 4 gives 13 * 5 + 20 = 85.
            c.V0 = unchecked(c.S0 + 1U);
            if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 1, c.V0, t2_0);
            var t_6 = c.V0;
            c.A3 = unchecked(c.V0 << (int)1);
            if(Pgxp.CpuTracking) PgxpCpu.Sll(7, 2, 1, c.A3, t_6);
            var t_7 = c.A3;
            var t0_9 = c.V0;
            c.A3 = t_7 + t0_9;
            if(Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 2, c.A3, t_7, t0_9);
            t_6 = c.A3;
            c.A3 = unchecked(c.A3 << (int)2);
            if(Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 2, c.A3, t_6);
            var t_8 = c.A3;
            var t0_10 = c.V0;
            c.A3 = t_8 + t0_10;
            if(Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 2, c.A3, t_8, t0_10);
            t_7 = c.A3;
            c.A3 = c.A3 + 20U;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 20, c.A3, t_7);
            c.RA = 2148136772U;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Called with A0 = 80, A1 = 100, A2 = 160 and the derived A3; the count in S0 is not
            // passed directly.
            Hud_RenderPauseBox__Fiiii(c, m);
            // Restores the caller's RA and S0 and pops the 40-byte frame, reversing the prologue.
            c.RA = mm.ReadU32((c.SP + 36U));
            if(Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP + 36U), c.RA);
            c.S0 = mm.ReadU32((c.SP + 32U));
            if(Pgxp.CpuTracking) PgxpCpu.Lw(16, (c.SP + 32U), c.S0);
            t_0 = c.SP;
            c.SP = c.SP + 40U;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, t_0);
        }
        /// <summary>
        /// Hook entry for slot 951, using the same dispatch as slot 950: an installed delegate
        /// replaces MPause_InitMPause__Fv_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(951)]
        public static void MPause_InitMPause__Fv(CpuContext c, IMemory m)
        {
            var p = __HookSlots[951];
            if (p != null) { p(c, m); return; }
            MPause_InitMPause__Fv_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void MPause_InitMPause__Fv_Orig(CpuContext c, IMemory m)
        {
            var mm = (PSMemory)m;
            // V0 gets a fixed upper half, and the word 17796 bytes above it is passed as A0 to
            // TextSys_LoadInGame__Fi.
            c.V0 = 2148597760U;
            if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A0 = mm.ReadU32((c.V0 + 17796U));
            if(Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.V0 + 17796U), c.A0);
            // The 24-byte frame saves only RA, at SP+16; no callee-saved registers are used.
            var t_0 = c.SP;
            c.SP = unchecked(c.SP - 24U);
            if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, t_0);
            mm.WriteU32((c.SP + 16U), c.RA);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + 16U), c.RA);
            c.RA = 2148136812U;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            TextSys_LoadInGame__Fi(c, m);
            // func_800A48C0 is called with 856 in A0, and its V0 result becomes A0 for
            // __14tPauseMenuDefs.
            c.A0 = 856U;
            if(Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2148136820U;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800A48C0(c, m);
            c.A0 = c.V0;
            if(Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            c.RA = 2148136828U;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            __14tPauseMenuDefs(c, m);
            c.RA = mm.ReadU32((c.SP + 16U));
            if(Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP + 16U), c.RA);
            // The V0 returned by __14tPauseMenuDefs is stored at GP+3332. Reloading RA first
            // leaves V0 unchanged.
            mm.WriteU32((c.GP + 3332U), c.V0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.GP + 3332U), c.V0);
            t_0 = c.SP;
            c.SP = c.SP + 24U;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, t_0);
        }
        /// <summary>
        /// Hook entry for slot 952: runs the installed delegate if present, otherwise
        /// MPause_StartPauseMenu__Fv_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(952)]
        public static void MPause_StartPauseMenu__Fv(CpuContext c, IMemory m)
        {
            var p = __HookSlots[952];
            if (p != null) { p(c, m); return; }
            MPause_StartPauseMenu__Fv_Orig(c, m);
        }
    }
}
