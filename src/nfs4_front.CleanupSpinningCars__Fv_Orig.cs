/*
 * When the byte at 0x80050000+12016 is nonzero, CleanupSpinningCars__Fv_Orig waits on DrawSync,
 * passes each of the two pointers stored from 0x80050000+12024 to DeInstantiate3DCar and
 * purgememadr, runs a chain of cleanup calls, and resets several globals, including that byte. It
 * then formats a string into its own stack frame, hands it to func_800F2170, and polls
 * getasyncreadstatus until it reports nonzero. CleanupSpinningCarsMenu__Fv_Orig checks the same
 * byte but only passes those two pointers to DeInstantiate3DCarMenu, then calls the menu texture
 * cleanup and CarIO_ReStart. The methods share state only through CpuContext registers and
 * emulated memory, with arguments in A0 to A2 and results in V0.
 */
namespace Recompiled {
    using System.Runtime.CompilerServices;
    using RecompOne.Runtime;
    using RecompOne.Runtime.Modding;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Pgxp;

    public static partial class nfs4_front {
        /// <summary>
        /// Leaves every register it saves unchanged on return; if the flag byte is zero, the only
        /// memory it writes is its own stack frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CleanupSpinningCars__Fv_Orig(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException if m is any IMemory other than PSMemory, so
            // callers must pass the PSMemory instance.
            PSMemory p = (PSMemory)m;
            // The flag byte is read before the frame is set up; its value in V0 picks the branch
            // at the if below.
            c.V0 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = p.ReadU8(c.V0 + 12016u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // Reserves 96 bytes: RA at 88, S1 at 84 and S0 at 80, with bytes 16 to 79 left free as
            // the sprintf output buffer.
            uint t20078 = c.SP;
            c.SP = c.SP - 96u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -96, c.SP, t20078);
            p.WriteU32(c.SP + 88u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 88u, c.RA);
            p.WriteU32(c.SP + 84u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 84u, c.S1);
            // With a zero flag, the registers are saved and restored and nothing else changes.
            if (c.V0 == 0u) {
                p.WriteU32(c.SP + 80u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 80u, c.S0);
            } else {
                // S0 is stored on both paths because the restore code after the if reloads it
                // unconditionally.
                p.WriteU32(c.SP + 80u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 80u, c.S0);
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                // Each call is preceded by loading RA with its resume address, so that callees
                // which save and restore RA see the same value on every path.
                c.RA = 0x8004DED8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.DrawSync_nfs4(c, m);
                // S1 counts entries and S0 walks a table of 4-byte pointers starting at
                // 0x80050000+12024.
                c.S1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                c.V0 = 0x80050000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint t41342 = c.V0;
                c.S0 = c.V0 + 12024u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, 12024, c.S0, t41342);
                while (true) {
                    Interrupts.Poll(c, m);
                    // The first call takes this pointer in A0.
                    c.A0 = p.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
                    uint t92691 = c.S1;
                    c.S1 = c.S1 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, t92691);
                    c.RA = 0x8004DEF0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.R3DCar_DeInstantiate3DCar__FP8Car_tObj(c, m);
                    // The pointer is reloaded from the same slot before S0 advances, because the
                    // previous call may have overwritten A0.
                    c.A0 = p.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
                    uint t19803 = c.S0;
                    c.S0 = c.S0 + 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, t19803);
                    c.RA = 0x8004DEFCu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.purgememadr(c, m);
                    uint tt22400 = c.S1;
                    // Trace: the first pass makes S1 1, and 1<2 continues; the second makes S1 2,
                    // and 2<2 fails, so exactly two entries are processed.
                    c.V0 = (int)c.S1 < 2 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 2, c.V0, tt22400);
                    if (c.V0 == 0u) break;
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // With S0 = 0x80140000, the word at 0x8013EA40 is set to 1 only for the
                // R3DCar_CleanUp and CarIO_CleanUp calls and cleared to 0 right after them.
                c.S0 = 0x80140000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                p.WriteU32(c.S0 - 5568u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 - 5568u, c.V0);
                c.RA = 0x8004DF14u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.R3DCar_CleanUp__Fv(c, m);
                c.RA = 0x8004DF1Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.CarIO_CleanUp__Fv(c, m);
                p.WriteU32(c.S0 - 5568u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 - 5568u, 0u);
                c.RA = 0x8004DF24u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.Texture_KillMenuTexture__Fv(c, m);
                c.RA = 0x8004DF2Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                PSXFront_FreeDrawMemory__Fv(c, m);
                // Zeroes the word at 0x80140000-6648 and stores 0xFFFFFFFF (-1 as a signed word)
                // at 0x80140000-5476.
                c.V0 = 0x80140000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = 0x80140000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                p.WriteU32(c.V0 - 6648u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 - 6648u, 0u);
                c.V0 = 0xFFFFFFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                p.WriteU32(c.V1 - 5476u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 5476u, c.V0);
                c.V0 = 0x80050000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // Clearing the flag byte makes any later call to either cleanup method take the
                // empty path until something sets it again.
                p.WriteU8(c.V0 + 12016u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 12016u, 0u);
                c.RA = 0x8004DF4Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.Platform_ResetDCTBuffer__Fv(c, m);
                uint t22393 = c.SP;
                // sprintf receives the buffer at SP+16 in A0, a format address at 0x80010000+10156
                // in A1, and the word loaded from 0x80110000+30624 in A2.
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t22393);
                c.A1 = 0x80010000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                c.V0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A2 = p.ReadU32(c.V0 + 30624u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 30624u, c.A2);
                uint t12179 = c.A1;
                c.A1 = c.A1 + 10156u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 10156, c.A1, t12179);
                c.RA = 0x8004DF64u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.sprintf(c, m);
                uint t56871 = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t56871);
                // func_800F2170 receives the same SP+16 buffer in A0 and the address
                // 0x80120000+21292 in A1.
                c.A1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                uint t68347 = c.A1;
                c.A1 = c.A1 + 21292u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 21292, c.A1, t68347);
                c.RA = 0x8004DF74u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.func_800F2170(c, m);
                // The return value is kept in S0 because each call in the loop overwrites V0 and
                // A0.
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                // Passes the S0 value to getasyncreadstatus; the loop ends on its first nonzero
                // return, and otherwise runs systemtask(0) before checking again, with
                // Interrupts.Poll on every pass.
                while (true) {
                    Interrupts.Poll(c, m);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 0x8004DF80u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.getasyncreadstatus(c, m);
                    if (c.V0 != 0u) break;
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    c.RA = 0x8004DF90u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.systemtask(c, m);
                }
            }
            // Restores RA, S1 and S0 from the offsets used at entry and releases the 96 bytes, on
            // both paths.
            c.RA = p.ReadU32(c.SP + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 88u, c.RA);
            c.S1 = p.ReadU32(c.SP + 84u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 84u, c.S1);
            c.S0 = p.ReadU32(c.SP + 80u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 80u, c.S0);
            uint t74171 = c.SP;
            c.SP = c.SP + 96u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 96, c.SP, t74171);
        }

        /// <summary>
        /// Dispatches through hook slot 870.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(870)]
        public static void CleanupSpinningCarsMenu__Fv(CpuContext c, IMemory m) {
            var _h = __HookSlots[870];
            // An installed hook replaces CleanupSpinningCarsMenu__Fv_Orig entirely; the return
            // keeps it from running as well.
            if (_h != null) { _h(c, m); return; }
            CleanupSpinningCarsMenu__Fv_Orig(c, m);
        }

        /// <summary>
        /// Same flag gate and same two-entry pointer table as CleanupSpinningCars__Fv_Orig, but
        /// each pointer goes to DeInstantiate3DCarMenu only, with no purgememadr, DrawSync only at
        /// the start, and no global resets.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CleanupSpinningCarsMenu__Fv_Orig(CpuContext c, IMemory m) {
            PSMemory p = (PSMemory)m;
            c.V0 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = p.ReadU8(c.V0 + 12016u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint t20078 = c.SP;
            // A 32-byte frame holding RA at 24, S1 at 20 and S0 at 16; no scratch buffer is needed
            // here.
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, t20078);
            p.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            p.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            if (c.V0 == 0u) {
                p.WriteU32(c.SP + 16u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            } else {
                p.WriteU32(c.SP + 16u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.RA = 0x8004DFD0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.DrawSync_nfs4(c, m);
                c.S1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                c.V0 = 0x80050000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint t41342 = c.V0;
                c.S0 = c.V0 + 12024u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, 12024, c.S0, t41342);
                // The pointer is loaded and S0 advanced before the call, and S1 is counted before
                // it too; the test uses S1 after the call, relying on the callee keeping S1. S1
                // becomes 1 and then 2, so the body runs twice.
                do {
                    Interrupts.Poll(c, m);
                    c.A0 = p.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
                    uint t92691 = c.S0;
                    c.S0 = c.S0 + 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, t92691);
                    uint t17961 = c.S1;
                    c.S1 = c.S1 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, t17961);
                    c.RA = 0x8004DFECu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.R3DCar_DeInstantiate3DCarMenu__FP8Car_tObj(c, m);
                    uint tt49317 = c.S1;
                    c.V0 = (int)c.S1 < 2 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 2, c.V0, tt49317);
                } while (c.V0 != 0u);
                // Runs once after both pointers are released, with no arguments set.
                c.RA = 0x8004E000u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.Texture_CleanupMenuTexture__Fv(c, m);
                c.RA = 0x8004E008u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.CarIO_ReStart__Fv(c, m);
            }
            // This method never writes the flag byte, so it is still nonzero on return.
            c.RA = p.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            c.S1 = p.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = p.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint t57303 = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, t57303);
        }

        /// <summary>
        /// Dispatches through hook slot 871: a registered hook runs instead of
        /// DoTitleScreen__Fv_Orig, which runs only when the slot is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(871)]
        public static void DoTitleScreen__Fv(CpuContext c, IMemory m) {
            var _h = __HookSlots[871];
            if (_h != null) { _h(c, m); return; }
            DoTitleScreen__Fv_Orig(c, m);
        }
    }
}
