/*
 * Steps two weather levels held in global memory and times their next change, working on an
 * emulated CPU context and memory in the style of the MIPS code it mirrors. Each ChangeState
 * method asks Weather_GetNewState__Fv for a step and adds it to a level word. It reverses the step
 * at the range edges and stores both step and level. On a zero step it records the word at
 * 0x80120000 - 0xc98 plus 1024, which the time-based method later compares against that same word.
 * Weather_ChangeDensityBasedOnTime__Fv_Orig uses the density step to decide whether to call the
 * density ChangeState, then moves the word at 0x80120000 + 18168 by the current step, flooring it
 * at zero. Hooked entry points run a registered slot handler instead of the _Orig body when one is
 * set, and every register or memory operation is mirrored to PgxpCpu when Pgxp.CpuTracking is on,
 * using MIPS register numbers (2 V0, 3 V1, 4 A0, 29 SP, 31 RA).
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Picks the next density step and applies it to the density level at GP+0x1694, storing
        /// the step at GP+0x169c. With level 3 and a returned step of 1, the sum 4 is not below 4,
        /// so the step becomes -1 and the level drops to 2. With level 0 and step -1, the sum -1
        /// turns the step into 1 and the level rises to 1. Any other sum keeps the returned step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Weather_ChangeDensityState__Fv_Orig(CpuContext c, IMemory m)
        {
            PSMemory r = (PSMemory)m;
            // Opens a 24-byte frame; RA is stored at SP+16 because the call below overwrites RA,
            // and it is reloaded before the frame is popped.
            uint __sp_pre = c.SP;
            c.SP = unchecked(c.SP - 24U);
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, __sp_pre);
            r.WriteU32(c.SP + 16U, c.RA);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(31, c.SP + 16U, c.RA);
            // RA gets the return address the callee would see from the original call instruction,
            // so code reading RA, such as a hook, finds the expected caller.
            c.RA = 0x800e2d48U;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            Weather_GetNewState__Fv(c, m);
            // V1 holds the current density level; the step returned in V0 is copied to A0 and
            // added to it to form the candidate level.
            c.V1 = r.ReadU32(c.GP + 0x1694U);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.GP + 0x1694U, c.V1);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 2, c.A0);
            uint __tmp16 = c.V1;
            uint __tmp17 = c.A0;
            c.V1 = unchecked(__tmp16 + __tmp17);
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(3, 3, 4, c.V1, __tmp16, __tmp17);
            uint __tmp18 = c.V1;
            // Signed test: V0 is 1 when the candidate level is below 4, so a zero V0 means it
            // reached 4 or more.
            c.V0 = (uint)((int)c.V1 < (int)unchecked((uint)(4U)) ? 1 : 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Slti(2, 3, unchecked((short)4), c.V0, __tmp18);
            if (c.V0 == 0)
            {
                // Overshooting the top turns the step to -1, so the level moves down by one
                // instead of past the limit.
                c.A0 = 0xffffffffU;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(4, c.A0);
            }
            else if ((int)c.V1 < 0)
            {
                // A candidate below zero turns the step to 1.
                c.A0 = 1U;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(4, c.A0);
            }
            // The level is reloaded and the final step, not the returned one, is added to it, so
            // the stored level reflects any reversal above.
            c.V0 = r.ReadU32(c.GP + 0x1694U);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.GP + 0x1694U, c.V0);
            r.WriteU32(c.GP + 0x169cU, c.A0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(4, c.GP + 0x169cU, c.A0);
            uint __tmp19 = c.V0;
            uint __tmp20 = c.A0;
            c.V0 = unchecked(__tmp19 + __tmp20);
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 4, c.V0, __tmp19, __tmp20);
            r.WriteU32(c.GP + 0x1694U, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.GP + 0x1694U, c.V0);
            // A nonzero step leaves the word at GP+0x16a4 untouched; the load into V0 has no
            // further effect here.
            if (c.A0 != 0)
            {
                c.V0 = 0x80120000U;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 0x80120000U;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                // With a zero step the level holds, and GP+0x16a4 receives the word at 0x80120000
                // - 0xc98 plus 1024. Weather_ChangeDensityBasedOnTime__Fv_Orig asks for a new step
                // only once that word has passed the stored value.
                c.V0 = r.ReadU32(c.V0 - 0xc98U);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.V0 - 0xc98U, c.V0);
                uint __tmp21 = c.V0;
                c.V0 = unchecked(__tmp21 + 1024U);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 2, unchecked((short)1024), c.V0, __tmp21);
                r.WriteU32(c.GP + 0x16a4U, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.GP + 0x16a4U, c.V0);
            }
            // Restores the caller's RA and pops the frame, leaving SP as it was on entry.
            c.RA = r.ReadU32(c.SP + 16U);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, c.SP + 16U, c.RA);
            uint __sp_pre136 = c.SP;
            c.SP = unchecked(c.SP + 24U);
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, __sp_pre136);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1673)]
        public static void Weather_ChangeIntensityState__Fv(CpuContext c, IMemory m)
        {
            // A handler registered in slot 1673 replaces the original body entirely; otherwise the
            // _Orig version runs.
            var SlotHook = __HookSlots[1673];
            if (SlotHook != null) { SlotHook(c, m); return; }
            Weather_ChangeIntensityState__Fv_Orig(c, m);
        }

        /// <summary>
        /// Same scheme as the density method, but for the intensity level at GP+0x1698, with its
        /// step at GP+0x16a0 and its zero-step value at GP+0x16a8. The upper bound is the word at
        /// GP+0x16b0 rather than 4, and the test is strict. With bound 5 and level 5, a step of 1
        /// gives 6, which exceeds 5 and becomes -1, while a sum equal to 5 is kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Weather_ChangeIntensityState__Fv_Orig(CpuContext c, IMemory m)
        {
            PSMemory r = (PSMemory)m;
            uint __sp_pre = c.SP;
            c.SP = unchecked(c.SP - 24U);
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, __sp_pre);
            r.WriteU32(c.SP + 16U, c.RA);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(31, c.SP + 16U, c.RA);
            c.RA = 0x800e2dbcU;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            Weather_GetNewState__Fv(c, m);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 2, c.A0);
            c.V1 = r.ReadU32(c.GP + 0x1698U);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.GP + 0x1698U, c.V1);
            c.V0 = r.ReadU32(c.GP + 0x16b0U);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.GP + 0x16b0U, c.V0);
            uint __tmp22 = c.V1;
            uint __tmp23 = c.A0;
            c.V1 = unchecked(__tmp22 + __tmp23);
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(3, 3, 4, c.V1, __tmp22, __tmp23);
            uint __tmp24 = c.V0;
            uint __tmp25 = c.V1;
            // V0 is 1 when the bound is less than the candidate level, in signed comparison.
            c.V0 = (uint)((int)__tmp24 < (int)__tmp25 ? 1 : 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Slt(2, 2, 3, c.V0, __tmp24, __tmp25);
            if (c.V0 != 0)
            {
                c.A0 = 0xffffffffU;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(4, c.A0);
            }
            else if ((int)c.V1 < 0)
            {
                // A candidate below zero turns the step to 1, as in the density method.
                c.A0 = 1U;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(4, c.A0);
            }
            c.V0 = r.ReadU32(c.GP + 0x1698U);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.GP + 0x1698U, c.V0);
            r.WriteU32(c.GP + 0x16a0U, c.A0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(4, c.GP + 0x16a0U, c.A0);
            uint __tmp26 = c.V0;
            uint __tmp27 = c.A0;
            c.V0 = unchecked(__tmp26 + __tmp27);
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 4, c.V0, __tmp26, __tmp27);
            r.WriteU32(c.GP + 0x1698U, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.GP + 0x1698U, c.V0);
            if (c.A0 != 0)
            {
                c.V0 = 0x80120000U;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 0x80120000U;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                c.V0 = r.ReadU32(c.V0 - 0xc98U);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.V0 - 0xc98U, c.V0);
                uint __tmp28 = c.V0;
                c.V0 = unchecked(__tmp28 + 1024U);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 2, unchecked((short)1024), c.V0, __tmp28);
                // Zero step: records the word at 0x80120000 - 0xc98 plus 1024 for the intensity
                // level.
                r.WriteU32(c.GP + 0x16a8U, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.GP + 0x16a8U, c.V0);
            }
            c.RA = r.ReadU32(c.SP + 16U);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, c.SP + 16U, c.RA);
            uint __sp_pre136 = c.SP;
            c.SP = unchecked(c.SP + 24U);
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, __sp_pre136);
        }

        /// <summary>
        /// A handler in slot 1674 replaces the time-based density update when set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1674)]
        public static void Weather_ChangeDensityBasedOnTime__Fv(CpuContext c, IMemory m)
        {
            var SlotHook = __HookSlots[1674];
            if (SlotHook != null) { SlotHook(c, m); return; }
            Weather_ChangeDensityBasedOnTime__Fv_Orig(c, m);
        }

        /// <summary>
        /// Decides from the sign of the density step whether a new step is due, then moves the word
        /// at 0x80120000 + 18168 by the step. With a positive step, a change is due once that word
        /// reaches the table entry for the current level. With a negative step, it is due once the
        /// word falls to or below that entry. With a zero step, it is due once the word at
        /// 0x80120000 - 0xc98 has passed the value at GP+0x16a4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Weather_ChangeDensityBasedOnTime__Fv_Orig(CpuContext c, IMemory m)
        {
            PSMemory r = (PSMemory)m;
            // The step is read before the frame is opened; its sign picks one of the three
            // branches below.
            c.V0 = r.ReadU32(c.GP + 0x169cU);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.GP + 0x169cU, c.V0);
            uint __sp_pre = c.SP;
            c.SP = unchecked(c.SP - 24U);
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, __sp_pre);
            bool __changeState;
            if ((int)c.V0 <= 0)
            {
                // RA is saved in every branch because the ChangeState call may run and overwrite
                // it.
                r.WriteU32(c.SP + 16U, c.RA);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(31, c.SP + 16U, c.RA);
                if ((int)c.V0 >= 0)
                {
                    c.V0 = 0x80120000U;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(2, c.V0);
                    c.V1 = r.ReadU32(c.V0 - 0xc98U);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(3, c.V0 - 0xc98U, c.V1);
                    c.V0 = r.ReadU32(c.GP + 0x16a4U);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(2, c.GP + 0x16a4U, c.V0);
                    uint __tmp34 = c.V0;
                    uint __tmp35 = c.V1;
                    // Zero step: a change is due when the stored value at GP+0x16a4 is less than
                    // the current word, both compared as signed.
                    c.V0 = (uint)((int)__tmp34 < (int)__tmp35 ? 1 : 0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Slt(2, 2, 3, c.V0, __tmp34, __tmp35);
                    __changeState = c.V0 != 0;
                    // A0 gets the base 0x80120000, used below to address the word at offset 18168;
                    // each branch sets it.
                    c.A0 = 0x80120000U;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(4, c.A0);
                }
                else
                {
                    c.V0 = 0x80120000U;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(2, c.V0);
                    c.A0 = 0x80120000U;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(4, c.A0);
                    c.V1 = 0x80120000U;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(3, c.V1);
                    c.V0 = r.ReadU32(c.GP + 0x1694U);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(2, c.GP + 0x1694U, c.V0);
                    uint __tmp38 = c.V1;
                    // Negative step: the level at GP+0x1694 is scaled by 4 to index a word array
                    // at 0x80120000 + 18036, so for level 2 the entry is read from base + 8.
                    c.V1 = unchecked(c.V1 + 18036U);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(3, 3, unchecked((short)18036), c.V1, __tmp38);
                    uint __tmp39 = c.V0;
                    c.V0 = __tmp39 << 2;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 2, 2, c.V0, __tmp39);
                    uint __tmp40 = c.V0;
                    uint __tmp41 = c.V1;
                    c.V0 = unchecked(__tmp40 + __tmp41);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(2, 2, 3, c.V0, __tmp40, __tmp41);
                    c.V1 = r.ReadU32(c.A0 + 18168U);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(3, c.A0 + 18168U, c.V1);
                    c.V0 = r.ReadU32(c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(2, c.V0, c.V0);
                    uint __tmp42 = c.V0;
                    uint __tmp43 = c.V1;
                    c.V0 = (uint)((int)__tmp42 < (int)__tmp43 ? 1 : 0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Slt(2, 2, 3, c.V0, __tmp42, __tmp43);
                    // A change is due when the table entry is not below the current word, that is,
                    // when the word has fallen to the entry or below.
                    __changeState = c.V0 == 0;
                }
            }
            else
            {
                r.WriteU32(c.SP + 16U, c.RA);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(31, c.SP + 16U, c.RA);
                c.A0 = 0x80120000U;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(4, c.A0);
                c.V0 = 0x80120000U;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                c.V1 = r.ReadU32(c.GP + 0x1694U);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(3, c.GP + 0x1694U, c.V1);
                uint __pgxp_addr_hold3 = c.V0;
                c.V0 = unchecked(c.V0 + 18036U);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 2, unchecked((short)18036), c.V0, __pgxp_addr_hold3);
                uint __tmp29 = c.V1;
                c.V1 = __tmp29 << 2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(3, 3, 2, c.V1, __tmp29);
                uint __tmp30 = c.V1;
                uint __tmp31 = c.V0;
                c.V1 = unchecked(__tmp30 + __tmp31);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(3, 3, 2, c.V1, __tmp30, __tmp31);
                c.V0 = r.ReadU32(c.A0 + 18168U);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.A0 + 18168U, c.V0);
                c.V1 = r.ReadU32(c.V1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(3, c.V1, c.V1);
                uint __tmp32 = c.V0;
                uint __tmp33 = c.V1;
                // Positive step: a change is due when the current word is not below the table
                // entry for the level, that is, when it has reached or passed it.
                c.V0 = (uint)((int)__tmp32 < (int)__tmp33 ? 1 : 0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Slt(2, 2, 3, c.V0, __tmp32, __tmp33);
                __changeState = c.V0 == 0;
            }
            if (__changeState)
            {
                c.RA = 0x800e2eccU;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                // The call leaves the step in A0, so A0 is reset to 0x80120000 afterwards to
                // address the word at offset 18168 again.
                Weather_ChangeDensityState__Fv(c, m);
                c.A0 = 0x80120000U;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(4, c.A0);
            }
            c.V0 = r.ReadU32(c.A0 + 18168U);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.A0 + 18168U, c.V0);
            // The step is read after any ChangeState call, so the new step, not the one tested
            // above, moves the word.
            c.V1 = r.ReadU32(c.GP + 0x169cU);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.GP + 0x169cU, c.V1);
            uint __tmp36 = c.V0;
            uint __tmp37 = c.V1;
            c.V0 = unchecked(__tmp36 + __tmp37);
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 3, c.V0, __tmp36, __tmp37);
            // A result above zero is stored as is, and anything else ends as 0. A word of 1 with
            // step -1 sums to 0 and is stored as 0, and a word of 0 with step -1 is stored as 0
            // instead of -1.
            if ((int)c.V0 > 0)
            {
                r.WriteU32(c.A0 + 18168U, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.A0 + 18168U, c.V0);
            }
            else
            {
                // The sum is written first and then overwritten with 0, so only the 0 remains.
                r.WriteU32(c.A0 + 18168U, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.A0 + 18168U, c.V0);
                r.WriteU32(c.A0 + 18168U, 0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(0, c.A0 + 18168U, 0);
            }
            // Restores RA and pops the 24-byte frame on every path.
            c.RA = r.ReadU32(c.SP + 16U);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, c.SP + 16U, c.RA);
            uint __sp_pre152 = c.SP;
            c.SP = unchecked(c.SP + 24U);
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, __sp_pre152);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1675)]
        public static void Weather_ChangeIntensityBasedOnTime__Fv(CpuContext c, IMemory m)
        {
            // A handler in slot 1675 replaces the time-based intensity update; otherwise its _Orig
            // version runs.
            var SlotHook = __HookSlots[1675];
            if (SlotHook != null) { SlotHook(c, m); return; }
            Weather_ChangeIntensityBasedOnTime__Fv_Orig(c, m);
        }
    }
}
