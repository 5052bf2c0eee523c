/*
 * Runs translated MIPS routines for AI objects on a shared CpuContext and PSMemory, where A0 holds
 * the object and the object's word 0 holds its car pointer. Each public entry checks its
 * __HookSlots entry and either hands the whole call to the hook or runs the matching _Orig body.
 * The two setup routines call an inner setup first, then overwrite object +20 with a fixed address
 * and reset their own fields. DoProvokedAttack relies on the +180 and +184 fields that the
 * opponent setup clears, and it updates them on every call. SetTuningLevers copies two words from
 * a 16-byte-row table into the car. Setup and tuning return their result in V0, and the frame
 * routines restore S0, RA and SP before returning.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static unsafe partial class nfs4_nfs4 {
        /// <summary>
        /// The number in HookSlot matches the __HookSlots index read in the body, so a hook
        /// installed for slot 191 reaches this entry.
        /// </summary>
        [HookSlot(191)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void __15AIHigh_OpponentP8Car_tObj(CpuContext c, IMemory m) {
            // A non-null slot replaces the routine entirely. The hook must do all the register,
            // stack and memory work itself, because the built-in logic does not run afterward.
            var hook = __HookSlots[191];
            if (hook != null) { hook(c, m); return; }
            // With no hook, the original body sees the caller's registers unchanged, so A0 still
            // holds the object.
            __15AIHigh_OpponentP8Car_tObj_Orig(c,m);
        }

        /// <summary>
        /// Takes the object in A0 and returns it in V0. S0 and RA are saved at SP+16 and SP+20 in a
        /// 24-byte frame, and the object is kept in S0 across the player setup call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void __15AIHigh_OpponentP8Car_tObj_Orig(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException if the memory passed in is not a PSMemory.
            var context = (PSMemory)m;
            // The pre-subtract SP is kept only so the tracking call can be given the source value.
            uint sp = c.SP; c.SP -= 24u;
            // Each PgxpCpu call repeats the register operation just done, passing its result and
            // the source value from before it. Keep each tracking call in step with its operation
            // when editing.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi((int)GPR.sp, (int)GPR.sp, -24, c.SP, sp); }
            context.WriteU32((uint)(c.SP + 16u), c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw((int)GPR.s0, (uint)(c.SP + 16u), c.S0); }
            context.WriteU32((uint)(c.SP + 20u), c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw((int)GPR.ra, (uint)(c.SP + 20u), c.RA); }
            // S0 was saved just above, so the object can be parked in it without losing the
            // caller's value. A0 is not relied on after the call.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move((int)GPR.s0, 4, c.S0); }
            // The caller's RA is already on the stack at SP+20 and is reloaded from there before
            // returning.
            c.RA = 0x800642ECu;
            if (Pgxp.CpuTracking) { PgxpCpu.Const((int)GPR.ra, c.RA); }
            // Whatever this call writes to +176 through +188 is cleared by the stores that follow.
            __13AIHigh_PlayerP8Car_tObj(c, m);
            // V0 serves both as the base for the stores below and as the returned object.
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move((int)GPR.v0, (int)GPR.s0, c.V0); }
            c.V1 = 0x80050000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui((int)GPR.v1, c.V1); }
            { uint __v1 = c.V1; c.V1 = (uint)(__v1 + 0x58C8u); if (Pgxp.CpuTracking) { PgxpCpu.Addi((int)GPR.v1, (int)GPR.v1, 0x58C8, c.V1, __v1); } }
            // This is written after the player setup, so it overrides anything that call put at
            // +20. 0x80050000 + 0x58C8 = 0x800558C8.
            context.WriteU32((uint)(c.V0 + 20u), c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw((int)GPR.v1, (uint)(c.V0 + 20u), c.V1); }
            // These stores clear the provoked-attack state: +180 candidate, +184 count and +188
            // strike value, plus +176. Since +180 is null, the first qualifying candidate always
            // starts a fresh count.
            context.WriteU32((uint)(c.V0 + 176u), 0u); if (Pgxp.CpuTracking) { PgxpCpu.Sw((int)GPR.zero, (uint)(c.V0 + 176u), 0u); }
            context.WriteU32((uint)(c.V0 + 180u), 0u); if (Pgxp.CpuTracking) { PgxpCpu.Sw((int)GPR.zero, (uint)(c.V0 + 180u), 0u); }
            context.WriteU32((uint)(c.V0 + 184u), 0u); if (Pgxp.CpuTracking) { PgxpCpu.Sw((int)GPR.zero, (uint)(c.V0 + 184u), 0u); }
            context.WriteU32((uint)(c.V0 + 188u), 0u); if (Pgxp.CpuTracking) { PgxpCpu.Sw((int)GPR.zero, (uint)(c.V0 + 188u), 0u); }
            // The reloads undo the saves. V0 is left alone, so it still holds the object when
            // control returns.
            c.RA = context.ReadU32((uint)(c.SP + 20u)); if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)GPR.ra, (uint)(c.SP + 20u), c.RA); }
            c.S0 = context.ReadU32((uint)(c.SP + 16u)); if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)GPR.s0, (uint)(c.SP + 16u), c.S0); }
            // SP goes back to its entry value. The saved words stay in memory below it but are no
            // longer part of any frame.
            uint by = c.SP; c.SP += 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi((int)GPR.sp, (int)GPR.sp, 24, c.SP, by); }
            return;
        }

        /// <summary>
        /// Same dispatch as the other entries, using slot 192.
        /// </summary>
        [HookSlot(192)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DoProvokedAttack__15AIHigh_Opponent(CpuContext c, IMemory m) {
            var hook = __HookSlots[192];
            if (hook != null) { hook(c, m); return; }
            DoProvokedAttack__15AIHigh_Opponent_Orig(c,m);
        }

        /// <summary>
        /// Takes the object in A0 and returns in V0 either the candidate car's +596 word on a
        /// strike or -1. It uses no stack frame and calls nothing, so only A1, A2, V0, V1 and the
        /// object's +180, +184 and +188 words change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DoProvokedAttack__15AIHigh_Opponent_Orig(CpuContext c, IMemory m) {
            var context = (PSMemory)m;
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui((int)GPR.v0, c.V0); }
            // A1 holds the car for all the tests that follow.
            c.A1 = unchecked(context.ReadU32((uint)c.A0));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)GPR.a1, (uint)c.A0, c.A1); }
            // 0x80120000 - 3224 = 0x8011F368.
            c.V0 = unchecked(context.ReadU32((uint)(c.V0 - 3224u)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)GPR.v0, (uint)(c.V0 - 3224u), c.V0); }
            // The car's +440 word is subtracted from the global word just loaded.
            c.V1 = unchecked(context.ReadU32((uint)(c.A1 + 440u)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)GPR.v1, (uint)(c.A1 + 440u), c.V1); }
            { uint __s = c.V0, __t = c.V1; c.V0 = (uint)(__s - __t); if (Pgxp.CpuTracking) { PgxpCpu.Sub((int)GPR.v0, (int)GPR.v0, (int)GPR.v1, c.V0, __s, __t); } } { uint __src = c.V0; c.V0 = (uint)((int)c.V0 < 0xF ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Slti((int)GPR.v0, (int)GPR.v0, 0xF, c.V0, __src); } }
            // The compare is signed and needs the difference below 15. A global of 100 and a car
            // value of 90 give 10, which passes. 90 and 100 give -10, which also passes. 120 and
            // 100 give 20, which fails.
            if (c.V0 != 0u) {
                c.A2 = unchecked(context.ReadU32((uint)(c.A1 + 432u)));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)GPR.a2, (uint)(c.A1 + 432u), c.A2); }
                // A null pointer at car +432 means there is no candidate, so the routine returns
                // -1.
                if (c.A2 != 0u) {
                    // The candidate car's +608 word must have bit 0x4 set to go on.
                    c.V0 = unchecked(context.ReadU32((uint)(c.A2 + 608u)));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)GPR.v0, (uint)(c.A2 + 608u), c.V0); }
                    { uint __src = c.V0; c.V0 = (uint)(__src & 4); if (Pgxp.CpuTracking) { PgxpCpu.Andi((int)GPR.v0, (int)GPR.v0, 0x4, c.V0, __src); } }
                    if (c.V0 != 0u) {
                        c.V0 = unchecked(context.ReadU32((uint)(c.A0 + 180u)));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)GPR.v0, (uint)(c.A0 + 180u), c.V0); }
                        // A different candidate replaces the one held at +180 and restarts the
                        // count at +184. The count therefore builds only across calls that see the
                        // same candidate.
                        if (c.V0 != c.A2) {
                            context.WriteU32((uint)(c.A0 + 180u), c.A2); if (Pgxp.CpuTracking) { PgxpCpu.Sw((int)GPR.a2, (uint)(c.A0 + 180u), c.A2); }
                            context.WriteU32((uint)(c.A0 + 184u), 0u); if (Pgxp.CpuTracking) { PgxpCpu.Sw((int)GPR.zero, (uint)(c.A0 + 184u), 0u); }
                        }
                        // The increment runs on every qualifying call, including the first one
                        // after a reset, so a new candidate is counted as 1.
                        c.V0 = unchecked(context.ReadU32((uint)(c.A0 + 184u)));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)GPR.v0, (uint)(c.A0 + 184u), c.V0); }
                        // The car pointer is reloaded into V1 because V1 was reused by the earlier
                        // compare.
                        c.V1 = unchecked(context.ReadU32((uint)c.A0));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)GPR.v1, (uint)c.A0, c.V1); }
                        { uint __src = c.V0; c.V0 = (uint)(__src + 1); if (Pgxp.CpuTracking) { PgxpCpu.Addi((int)GPR.v0, (int)GPR.v0, 1, c.V0, __src); } }
                        context.WriteU32((uint)(c.A0 + 184u), c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw((int)GPR.v0, (uint)(c.A0 + 184u), c.V0); }
                        // The record at car +1264 supplies the limit at +36 and, at +40, the value
                        // stored into +188 on a strike.
                        c.A1 = unchecked(context.ReadU32((uint)(c.V1 + 1264u)));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)GPR.a1, (uint)(c.V1 + 1264u), c.A1); }
                        c.V1 = unchecked(context.ReadU32((uint)(c.A1 + 36u)));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)GPR.v1, (uint)(c.A1 + 36u), c.V1); }
                        { uint __lhs = c.V1, __rhs = c.V0; c.V1 = (uint)((int)__lhs < (int)__rhs ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Slt((int)GPR.v1, (int)GPR.v1, (int)GPR.v0, c.V1, __lhs, __rhs); } }
                        // The test is the signed limit < count, so a strike needs the count to
                        // exceed the limit. With a limit of 3, counts 1 to 3 give -1 and the
                        // fourth consecutive call strikes.
                        if (c.V1 != 0u) {
                            c.V0 = unchecked(context.ReadU32((uint)(c.A1 + 40u)));
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)GPR.v0, (uint)(c.A1 + 40u), c.V0); }
                            // A strike resets the count, so the next strike needs another full run
                            // of calls against the same candidate. +180 keeps the candidate.
                            context.WriteU32((uint)(c.A0 + 184u), 0u); if (Pgxp.CpuTracking) { PgxpCpu.Sw((int)GPR.zero, (uint)(c.A0 + 184u), 0u); }
                            context.WriteU32((uint)(c.A0 + 188u), c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw((int)GPR.v0, (uint)(c.A0 + 188u), c.V0); }
                            // The returned value is the candidate's +596 word, read after both
                            // stores.
                            c.V0 = unchecked(context.ReadU32((uint)(c.A2 + 596u)));
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)GPR.v0, (uint)(c.A2 + 596u), c.V0); }
                            return;
                        }
                    }
                }
            }
            // Every failed check ends here with -1, and none of them clears the count at +184, so
            // it carries over to later calls.
            c.V0 = uint.MaxValue;
            if (Pgxp.CpuTracking) { PgxpCpu.Const((int)GPR.v0, c.V0); }
            return;
        }

        /// <summary>
        /// Same dispatch as the other entries, using slot 193.
        /// </summary>
        [HookSlot(193)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ___15AIHigh_Opponent(CpuContext c, IMemory m) {
            var hook = __HookSlots[193];
            if (hook != null) { hook(c, m); return; }
            ___15AIHigh_Opponent_Orig(c,m);
        }

        /// <summary>
        /// Only RA is saved, at SP+16. The object in A0 is passed unchanged to ___11AIHigh_Base,
        /// and 0x80050000 + 0x563C = 0x8005563C is written to +20 first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ___15AIHigh_Opponent_Orig(CpuContext c, IMemory m) {
            var context = (PSMemory)m;
            uint sp = c.SP; c.SP -= 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi((int)GPR.sp, (int)GPR.sp, -24, c.SP, sp); }
            c.V0 = 0x80050000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui((int)GPR.v0, c.V0); }
            { uint __v0 = c.V0; c.V0 = (uint)(__v0 + 0x563Cu); if (Pgxp.CpuTracking) { PgxpCpu.Addi((int)GPR.v0, (int)GPR.v0, 0x563C, c.V0, __v0); } }
            context.WriteU32((uint)(c.SP + 16u), c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw((int)GPR.ra, (uint)(c.SP + 16u), c.RA); }
            // This +20 store comes before the inner call, unlike the setup routines, where it
            // follows it.
            context.WriteU32((uint)(c.A0 + 20u), c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw((int)GPR.v0, (uint)(c.A0 + 20u), c.V0); }
            c.RA = 0x800643E0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const((int)GPR.ra, c.RA); }
            // A0 and the other argument registers are not saved here, so after the call they hold
            // whatever the base routine leaves.
            ___11AIHigh_Base(c, m);
            c.RA = context.ReadU32((uint)(c.SP + 16u)); if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)GPR.ra, (uint)(c.SP + 16u), c.RA); }
            uint by = c.SP; c.SP += 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi((int)GPR.sp, (int)GPR.sp, 24, c.SP, by); }
            return;
        }

        /// <summary>
        /// Same dispatch as the other entries, using slot 194.
        /// </summary>
        [HookSlot(194)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void __10AIHigh_CopP8Car_tObji(CpuContext c, IMemory m) {
            var hook = __HookSlots[194];
            if (hook != null) { hook(c, m); return; }
            __10AIHigh_CopP8Car_tObji_Orig(c,m);
        }

        /// <summary>
        /// Runs the basic cop setup, which itself dispatches through slot 100, then writes +20 and
        /// initialises +88 to +104. Returns the object in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void __10AIHigh_CopP8Car_tObji_Orig(CpuContext c, IMemory m) {
            var context = (PSMemory)m;
            uint sp = c.SP; c.SP -= 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi((int)GPR.sp, (int)GPR.sp, -24, c.SP, sp); }
            context.WriteU32((uint)(c.SP + 16u), c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw((int)GPR.s0, (uint)(c.SP + 16u), c.S0); }
            context.WriteU32((uint)(c.SP + 20u), c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw((int)GPR.ra, (uint)(c.SP + 20u), c.RA); }
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move((int)GPR.s0, 4, c.S0); }
            c.RA = 0x80064404u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const((int)GPR.ra, c.RA); }
            // A1 and A2 are untouched before this call, so the basic setup receives the car
            // pointer and int exactly as this routine got them.
            __15AIHigh_BasicCopP8Car_tObji(c, m);
            // V0 is taken from S0, not from the called routine's V0. When the basic setup is
            // unhooked, both hold the object.
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move((int)GPR.v0, (int)GPR.s0, c.V0); }
            c.V1 = 0x80050000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui((int)GPR.v1, c.V1); }
            { uint __v1 = c.V1; c.V1 = (uint)(__v1 + 0x5924u); if (Pgxp.CpuTracking) { PgxpCpu.Addi((int)GPR.v1, (int)GPR.v1, 0x5924, c.V1, __v1); } }
            // 0x80050000 + 0x5924 = 0x80055924. This replaces the 0x8005566C that the basic setup
            // stored at the same offset.
            context.WriteU32((uint)(c.V0 + 20u), c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw((int)GPR.v1, (uint)(c.V0 + 20u), c.V1); }
            // +100 starts at -1 (0xFFFFFFFF), while +88, +92, +96 and +104 start at 0. The order
            // of these stores does not matter.
            c.V1 = uint.MaxValue;
            if (Pgxp.CpuTracking) { PgxpCpu.Const((int)GPR.v1, c.V1); }
            context.WriteU32((uint)(c.V0 + 88u), 0u); if (Pgxp.CpuTracking) { PgxpCpu.Sw((int)GPR.zero, (uint)(c.V0 + 88u), 0u); }
            context.WriteU32((uint)(c.V0 + 96u), 0u); if (Pgxp.CpuTracking) { PgxpCpu.Sw((int)GPR.zero, (uint)(c.V0 + 96u), 0u); }
            context.WriteU32((uint)(c.V0 + 100u), c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw((int)GPR.v1, (uint)(c.V0 + 100u), c.V1); }
            context.WriteU32((uint)(c.V0 + 92u), 0u); if (Pgxp.CpuTracking) { PgxpCpu.Sw((int)GPR.zero, (uint)(c.V0 + 92u), 0u); }
            context.WriteU32((uint)(c.V0 + 104u), 0u); if (Pgxp.CpuTracking) { PgxpCpu.Sw((int)GPR.zero, (uint)(c.V0 + 104u), 0u); }
            // The restore order mirrors the saves at SP+16 and SP+20. V0 is unaffected and still
            // holds the object.
            c.RA = context.ReadU32((uint)(c.SP + 20u)); if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)GPR.ra, (uint)(c.SP + 20u), c.RA); }
            c.S0 = context.ReadU32((uint)(c.SP + 16u)); if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)GPR.s0, (uint)(c.SP + 16u), c.S0); }
            uint by = c.SP; c.SP += 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi((int)GPR.sp, (int)GPR.sp, 24, c.SP, by); }
            return;
        }

        /// <summary>
        /// Same dispatch as the other entries, using slot 195.
        /// </summary>
        [HookSlot(195)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetTuningLevers__10AIHigh_Cop(CpuContext c, IMemory m) {
            var hook = __HookSlots[195];
            if (hook != null) { hook(c, m); return; }
            SetTuningLevers__10AIHigh_Cop_Orig(c,m);
        }

        /// <summary>
        /// A0 is the object. The routine reads the car from word 0, follows car +648 to the row
        /// selector, and copies two words of the chosen table row into car +1736 and +1740. A3
        /// keeps the object because A0 is reused for the +24 selector.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetTuningLevers__10AIHigh_Cop_Orig(CpuContext c, IMemory m) {
            var context = (PSMemory)m;
            c.A3 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move((int)GPR.a3, (int)GPR.a0, c.A3); }
            c.A1 = unchecked(context.ReadU32((uint)c.A3));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)GPR.a1, (uint)c.A3, c.A1); }
            c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const((int)GPR.v0, c.V0); }
            // Car +648 is a pointer, and the word it points to, loaded into A2 next, picks the
            // table row.
            c.V1 = unchecked(context.ReadU32((uint)(c.A1 + 648u)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)GPR.v1, (uint)(c.A1 + 648u), c.V1); }
            c.A0 = unchecked(context.ReadU32((uint)(c.A3 + 24u)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)GPR.a0, (uint)(c.A3 + 24u), c.A0); }
            c.A2 = unchecked(context.ReadU32((uint)c.V1));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)GPR.a2, (uint)c.V1, c.A2); }
            // Only a value of exactly 1 at object +24 selects words +12 and +4 of the row. Zero
            // and every other value take +8 and +0. Both arms load 0x80110000 because the table
            // base is finished after the branch.
            if (c.A0 != c.V0) {
                c.V1 = 0x80110000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui((int)GPR.v1, c.V1); }
            } else {
                c.V1 = 0x80110000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui((int)GPR.v1, c.V1); }
                {
                    uint __v1 = c.V1;
                    // 0x80110000 - 0xDE0 = 0x8010F220, the base of a table with 16-byte rows.
                    c.V1 = (uint)(__v1 - 0xDE0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi((int)GPR.v1, (int)GPR.v1, -3552, c.V1, __v1); }
                }
                uint __s = c.A2;
                // Rows start at value 22, so 22 selects row 0 and 25 gives offset 3 * 16 = 48. No
                // range test is made here, so the value must stay within the table. Below 22 the
                // unsigned subtraction wraps.
                c.V0 = (uint)(__s - 0x16u); if (Pgxp.CpuTracking) { PgxpCpu.Addi((int)GPR.v0, (int)GPR.a2, -22, c.V0, __s); } uint __src0 = c.V0;
                c.V0 = (uint)(__src0 << 4); if (Pgxp.CpuTracking) { PgxpCpu.Sll((int)GPR.v0, (int)GPR.v0, 4, c.V0, __src0); }
                uint __lhs = c.V0, __rhs = c.V1;
                c.V0 = (uint)(__lhs + __rhs); if (Pgxp.CpuTracking) { PgxpCpu.Add((int)GPR.v0, (int)GPR.v0, (int)GPR.v1, c.V0, __lhs, __rhs); }
                // For selector 25 the row is 0x8010F220 + 48 = 0x8010F250, so +12 reads 0x8010F25C
                // and +4 reads 0x8010F254.
                c.V1 = unchecked(context.ReadU32((uint)(c.V0 + 12u)));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)GPR.v1, (uint)(c.V0 + 12u), c.V1); }
                context.WriteU32((uint)(c.A1 + 1736u), c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw((int)GPR.v1, (uint)(c.A1 + 1736u), c.V1); }
                // The car pointer is read again from object word 0 for the second store instead of
                // reusing A1.
                c.V1 = unchecked(context.ReadU32((uint)c.A3));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)GPR.v1, (uint)c.A3, c.V1); }
                // V0 changes from the row address to the row's +4 word, since the address is not
                // needed after this load.
                c.V0 = unchecked(context.ReadU32((uint)(c.V0 + 4u)));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)GPR.v0, (uint)(c.V0 + 4u), c.V0); }
                context.WriteU32((uint)(c.V1 + 1740u), c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw((int)GPR.v0, (uint)(c.V1 + 1740u), c.V0); }
                return;
            }
            {
                // The non-1 path finishes the same 0x8010F220 base here, after the branch.
                uint __v1 = c.V1;
                c.V1 = (uint)(__v1 - 0xDE0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi((int)GPR.v1, (int)GPR.v1, -3552, c.V1, __v1); }
            }
            uint __s_ = c.A2;
            c.V0 = (uint)(__s_ - 0x16u); if (Pgxp.CpuTracking) { PgxpCpu.Addi((int)GPR.v0, (int)GPR.a2, -22, c.V0, __s_); } uint __src1 = c.V0;
            c.V0 = (uint)(__src1 << 4); if (Pgxp.CpuTracking) { PgxpCpu.Sll((int)GPR.v0, (int)GPR.v0, 4, c.V0, __src1); }
            uint __lhs_ = c.V0, __rhs_ = c.V1;
            c.V0 = (uint)(__lhs_ + __rhs_); if (Pgxp.CpuTracking) { PgxpCpu.Add((int)GPR.v0, (int)GPR.v0, (int)GPR.v1, c.V0, __lhs_, __rhs_); }
            // This path puts row +8 into car +1736 and row +0 into car +1740. For selector 22 it
            // reads 0x8010F228 and 0x8010F220.
            c.V1 = unchecked(context.ReadU32((uint)(c.V0 + 8u)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)GPR.v1, (uint)(c.V0 + 8u), c.V1); }
            context.WriteU32((uint)(c.A1 + 1736u), c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw((int)GPR.v1, (uint)(c.A1 + 1736u), c.V1); }
            c.V1 = unchecked(context.ReadU32((uint)c.A3));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)GPR.v1, (uint)c.A3, c.V1); }
            c.V0 = unchecked(context.ReadU32((uint)c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw((int)GPR.v0, (uint)c.V0, c.V0); }
            context.WriteU32((uint)(c.V1 + 1740u), c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw((int)GPR.v0, (uint)(c.V1 + 1740u), c.V0); }
            return;
        }

        /// <summary>
        /// Same dispatch as the other entries, using slot 196. With the slot empty,
        /// func_800644B4_Orig runs.
        /// </summary>
        [HookSlot(196)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800644B4(CpuContext c, IMemory m) {
            var hook = __HookSlots[196];
            if (hook != null) { hook(c, m); return; }
            func_800644B4_Orig(c,m);
        }
    }
}

// MIPS register numbers for the PGXP calls in this file.
file static class GPR { public const int zero = 0, v0 = 2, v1 = 3, a0 = 4, a1 = 5, a2 = 6, a3 = 7, s0 = 16, sp = 29, ra = 31; }
