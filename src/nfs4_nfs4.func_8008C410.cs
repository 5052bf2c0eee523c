/*
 * Runs a periodic clock service over emulated memory. A start-up routine registers a timer
 * callback with addtimer and zeroes its counters, and a clean-up routine removes it with deltimer.
 * A handler advances a chain of tick counters and calls the input routines at reduced rates. The
 * word at gp+728 records whether the timer is registered, so start-up registers and clean-up
 * removes only once per registration, while a nonzero word at gp+732 makes the handler skip its
 * counting. Every public method runs the hook in its __HookSlots entry instead of the _Orig body
 * when that entry is set, and each register or memory step also reports to PgxpCpu while
 * Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

#pragma warning disable CS0618, CS0105, CS8625, CS0169, CS0162, CS0219

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Hook wrapper for slot 703: a non-null hook replaces the body entirely, so the _Orig
        /// method below does not run in that case.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(703)]
        public static void func_8008C410(CpuContext c, IMemory m) { var h = __HookSlots[703]; if (h != null) { h(c, m); return; } func_8008C410_Orig(c, m); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008C410_Orig(CpuContext c, IMemory m) {
            // Returns with no change to registers or memory.
            return;
        }

        /// <summary>
        /// Same dispatch as slot 703, using slot 704.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(704)]
        public static void func_8008C418(CpuContext c, IMemory m) { var h = __HookSlots[704]; if (h != null) { h(c, m); return; } func_8008C418_Orig(c, m); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008C418_Orig(CpuContext c, IMemory m) {
            return;
        }

        /// <summary>
        /// Same dispatch again, using slot 705; its _Orig body is also empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(705)]
        public static void func_8008C420(CpuContext c, IMemory m) { var h = __HookSlots[705]; if (h != null) { h(c, m); return; } func_8008C420_Orig(c, m); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008C420_Orig(CpuContext c, IMemory m) {
            return;
        }

        /// <summary>
        /// Hook wrapper for slot 706: a hook set here replaces all of the tick handling, including
        /// the counter updates and the call to func_800EBA00.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(706)]
        public static void Clock_MasterInterruptHandler__Fv(CpuContext c, IMemory m) { var h = __HookSlots[706]; if (h != null) { h(c, m); return; } Clock_MasterInterruptHandler__Fv_Orig(c, m); }
        /// <summary>
        /// Counts ticks in three words at 0x80110000+7912, +7916 and +7920: the first rises on each
        /// counting call, the second each time the first becomes even, and the third each time the
        /// second becomes even. Starting from zero, as Clock_SystemStartUp leaves them, Input_Store
        /// runs on calls 4, 8, 12 and so on, and Input_Update runs on calls 8, 16 and 24, just
        /// before Input_Store.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Clock_MasterInterruptHandler__Fv_Orig(CpuContext c, IMemory m) {
            // Sets up a 32-byte frame that keeps RA at sp+24 and uses sp+16 as a slot: its address
            // goes to savegp and its contents later go to func_800EBA00.
            var mem = (PSMemory)m;
            // ADDIU sp sp -32
            c.SP = c.SP - 32; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -32, c.SP, c.SP + 32); }
            // SW ra 24(sp)
            mem.WriteU32(c.SP + 24, (uint)(c.RA)); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 24, c.RA); }
            // ADDIU a0 sp 16
            c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, c.SP); }
            // Before each call, RA is set to a fixed return address so the callee sees the RA
            // value it expects.
            c.RA = 2148058168; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // savegp receives A0 = sp+16; the word read back from that slot after the counting
            // becomes the argument of func_800EBA00.
            savegp(c, m);
            // LW v0 732(gp)
            c.V0 = mem.ReadU32(c.GP + 732); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 732, c.V0); }
            // A nonzero word at gp+732 skips all counting and input calls; the A0 loaded in this
            // branch is overwritten by the load from sp+16 before it is used.
            if (c.V0 != 0) {
                // LUI a0 0x8011
                c.A0 = 2148597760; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            } else {
                // LUI a0 0x8011
                c.A0 = 2148597760; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                // LW v1 7912(a0)
                c.V1 = mem.ReadU32(c.A0 + 7912); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 7912, c.V1); }
                // LW v0 736(gp)
                c.V0 = mem.ReadU32(c.GP + 736); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 736, c.V0); }
                // ADDIU v1 v1 1
                uint prevV1 = c.V1; c.V1 = c.V1 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 1, c.V1, prevV1); }
                // ADDIU v0 v0 1
                uint prevV0 = c.V0; c.V0 = c.V0 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 1, c.V0, prevV0); }
                // SW v1 7912(a0)
                mem.WriteU32(c.A0 + 7912, (uint)(c.V1)); if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A0 + 7912, c.V1); }
                // From here A0 points at the first counter, so the +4 and +8 offsets below address
                // the second and third counters.
                uint prevA0 = c.A0;
                // ADDIU a0 a0 7912
                c.A0 = c.A0 + 7912; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 7912, c.A0, prevA0); }
                // ANDI v1 v1 1
                uint prevV1Mask = c.V1; c.V1 = c.V1 & 1; if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, 1, c.V1, prevV1Mask); }
                // SW v0 736(gp)
                mem.WriteU32(c.GP + 736, (uint)(c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.GP + 736, c.V0); }
                // Only the low bit of the new count matters: a count of 6 gives 0 and advances the
                // second counter, while 7 gives 1 and stops here. The words wrap as unsigned
                // 32-bit values, and 0xFFFFFFFF+1 gives 0, so even and odd keep alternating.
                if (c.V1 == 0) {
                    // LW v0 4(a0)
                    c.V0 = mem.ReadU32(c.A0 + 4); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 4, c.V0); }
                    // ADDIU v0 v0 1
                    uint prevHalf = c.V0; c.V0 = c.V0 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 1, c.V0, prevHalf); }
                    // SW v0 4(a0)
                    mem.WriteU32(c.A0 + 4, (uint)(c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 4, c.V0); }
                    // ANDI v0 v0 1
                    uint prevHalfMask = c.V0; c.V0 = c.V0 & 1; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 1, c.V0, prevHalfMask); }
                    // An even second counter makes Input_Store due; the third counter is advanced
                    // first so that Input_Update can run before Input_Store.
                    if (c.V0 == 0) {
                        // LW v0 8(a0)
                        c.V0 = mem.ReadU32(c.A0 + 8); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 8, c.V0); }
                        // ADDIU v0 v0 1
                        uint prevQuarter = c.V0; c.V0 = c.V0 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 1, c.V0, prevQuarter); }
                        // SW v0 8(a0)
                        mem.WriteU32(c.A0 + 8, (uint)(c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 8, c.V0); }
                        // ANDI v0 v0 1
                        uint prevQuarterMask = c.V0; c.V0 = c.V0 & 1; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 1, c.V0, prevQuarterMask); }
                        // An even third counter triggers Input_Update; for example, the third
                        // counter reaches 2 on call 8.
                        if (c.V0 == 0) {
                            c.RA = 2148058288; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            Input_Update__Fv(c, m);
                        }
                        // Reached on every call where the second counter becomes even, whether or
                        // not Input_Update ran.
                        c.RA = 2148058296; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        Input_Store__Fv(c, m);
                    }
                }
            }
            // LW a0 16(sp)
            c.A0 = mem.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 16, c.A0); }
            // func_800EBA00 gets the word from sp+16 in A0 on every call, including calls where
            // gp+732 skipped the counting.
            c.RA = 2148058308; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_800EBA00(c, m);
            // LW ra 24(sp)
            c.RA = mem.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 24, c.RA); }
            // ADDIU sp sp 32
            uint prevSp = c.SP; c.SP = c.SP + 32; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 32, c.SP, prevSp); }
            // RA and SP hold their entry values again at this point.
            return;
        }

        /// <summary>
        /// Hook wrapper for slot 707.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(707)]
        public static void Clock_SystemStartUp__Fv(CpuContext c, IMemory m) { var h = __HookSlots[707]; if (h != null) { h(c, m); return; } Clock_SystemStartUp__Fv_Orig(c, m); }
        /// <summary>
        /// Zeroes the words at gp+732, gp+736 and 0x80140000-6512 on every call. The timer
        /// registration and the counter reset happen only when gp+728 is zero, so a second call
        /// without clean-up leaves the tick counters running.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Clock_SystemStartUp__Fv_Orig(CpuContext c, IMemory m) {
            // Reads gp+728 before setting up the frame; its value picks the branch below.
            var mem = (PSMemory)m;
            // LW v0 728(gp)
            c.V0 = mem.ReadU32(c.GP + 728); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 728, c.V0); }
            // ADDIU sp sp -24
            c.SP = c.SP - 24; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, c.SP + 24); }
            // SW ra 16(sp)
            mem.WriteU32(c.SP + 16, (uint)(c.RA)); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16, c.RA); }
            // SW zero 732(gp)
            mem.WriteU32(c.GP + 732, (uint)(0)); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.GP + 732, 0); }
            // SW zero 736(gp)
            mem.WriteU32(c.GP + 736, (uint)(0)); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.GP + 736, 0); }
            // When the timer is already registered, this branch only sets V0 to 1, the value the
            // other branch stores as the flag.
            if (c.V0 != 0) {
                // ADDIU v0 zero 1
                c.V0 = 1; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            } else {
                // ADDIU v0 zero 1
                c.V0 = 1; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // LUI a0 0x8009
                c.A0 = 2148073472; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                // SW v0 728(gp)
                mem.WriteU32(c.GP + 728, (uint)(c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.GP + 728, c.V0); }
                // Passes A0 = 0x80090000 - 15320 to addtimer as its argument; Clock_SystemCleanUp
                // passes the same value to deltimer, so the two expressions must stay equal.
                uint prevA0 = c.A0;
                // ADDIU a0 a0 -15320
                c.A0 = c.A0 - 15320; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, -15320, c.A0, prevA0); }
                c.RA = 2148058368; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                addtimer(c, m);
                // LUI v0 0x8011
                c.V0 = 2148597760; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                // SW zero 7912(v0)
                mem.WriteU32(c.V0 + 7912, (uint)(0)); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 7912, 0); }
                // After addtimer returns, the three tick counters used by
                // Clock_MasterInterruptHandler and the word at 0x80140000-6920 are zeroed, so the
                // handler's first Input_Store comes on its fourth counting call.
                uint prevV0 = c.V0;
                // ADDIU v0 v0 7912
                c.V0 = c.V0 + 7912; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 7912, c.V0, prevV0); }
                // SW zero 4(v0)
                mem.WriteU32(c.V0 + 4, (uint)(0)); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 4, 0); }
                // SW zero 8(v0)
                mem.WriteU32(c.V0 + 8, (uint)(0)); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 8, 0); }
                // LUI at 0x8014
                c.At = 2148794368; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                // SW zero -6920(at)
                mem.WriteU32(c.At - 6920, (uint)(0)); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.At - 6920, 0); }
            }
            // LW ra 16(sp)
            c.RA = mem.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16, c.RA); }
            // LUI at 0x8014
            c.At = 2148794368; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            // SW zero -6512(at)
            mem.WriteU32(c.At - 6512, (uint)(0)); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.At - 6512, 0); }
            // ADDIU sp sp 24
            uint prevSp = c.SP; c.SP = c.SP + 24; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, prevSp); }
            // RA was reloaded before the unconditional store above, and SP is restored last, so
            // the frame is fully released on both paths.
            return;
        }

        /// <summary>
        /// Hook wrapper for slot 708.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(708)]
        public static void Clock_SystemCleanUp__Fv(CpuContext c, IMemory m) { var h = __HookSlots[708]; if (h != null) { h(c, m); return; } Clock_SystemCleanUp__Fv_Orig(c, m); }
        /// <summary>
        /// Undoes Clock_SystemStartUp's registration: when gp+728 is nonzero, it clears the flag
        /// and calls deltimer. The tick counters are left as they are.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Clock_SystemCleanUp__Fv_Orig(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            // LW v0 728(gp)
            c.V0 = mem.ReadU32(c.GP + 728); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 728, c.V0); }
            // ADDIU sp sp -24
            c.SP = c.SP - 24; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, c.SP + 24); }
            // A zero flag means no timer is registered, so only RA is saved and restored; calling
            // clean-up twice therefore calls deltimer just once.
            if (c.V0 == 0) {
                // SW ra 16(sp)
                mem.WriteU32(c.SP + 16, (uint)(c.RA)); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16, c.RA); }
            } else {
                // SW ra 16(sp)
                mem.WriteU32(c.SP + 16, (uint)(c.RA)); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16, c.RA); }
                // SW zero 728(gp)
                mem.WriteU32(c.GP + 728, (uint)(0)); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.GP + 728, 0); }
                // LUI a0 0x8009
                c.A0 = 2148073472; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                uint prevA0 = c.A0;
                // ADDIU a0 a0 -15320
                c.A0 = c.A0 - 15320; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, -15320, c.A0, prevA0); }
                // deltimer gets the same A0 value that start-up gave to addtimer.
                c.RA = 2148058448; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                deltimer(c, m);
            }
            // LW ra 16(sp)
            c.RA = mem.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16, c.RA); }
            // ADDIU sp sp 24
            uint prevSp = c.SP; c.SP = c.SP + 24; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, prevSp); }
            return;
        }

        /// <summary>
        /// Hook wrapper for slot 709: a set hook runs in place of
        /// CHECK_CENTER_VERTEX_WITH_DIRS__Fiii_Orig and receives the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(709)]
        public static void CHECK_CENTER_VERTEX_WITH_DIRS__Fiii(CpuContext c, IMemory m) { var h = __HookSlots[709]; if (h != null) { h(c, m); return; } CHECK_CENTER_VERTEX_WITH_DIRS__Fiii_Orig(c, m); }
    }
}
#pragma warning restore CS0618, CS0105, CS8625, CS0169, CS0162, CS0219
