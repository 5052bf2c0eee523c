/*
 * Runs three routines of the nfs4 module against an emulated CPU context and memory: library
 * start-up, a 14-step table pass and a full game reset, plus a dispatcher for one more routine.
 * Each entry point marked with a HookSlot attribute reads its slot in __HookSlots and, when a
 * delegate is present, hands it the context instead of running the matching _Orig body. The bodies
 * work on CpuContext registers through the PSMemory view. Each builds a stack frame by lowering
 * SP, saves RA and any S registers it uses there, and restores them before returning. When
 * Pgxp.CpuTracking is on, each register write and memory access is also reported to PgxpCpu.
 */
namespace Recompiled {
    using System.Runtime.CompilerServices;
    using RecompOne.Runtime;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Modding;
    using RecompOne.Runtime.Pgxp;

    /// <summary>
    /// nfs4 module. Hookable functions are dispatched via __HookSlots;
    /// a null slot means the original compiled code runs.
    /// </summary>
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// System_n_Lib_StartUp — initializes memory, allocates the library control block on first use,
        /// and initializes rendering.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Nfs2_SystemNLibStartUp__Fv_Orig(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException if m is not a PSMemory, so these bodies need
            // the PSMemory implementation.
            var pm = (PSMemory)m;
            uint var_v1;
            uint var_sp;

            var_sp = c.SP; c.SP = c.SP - 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, var_sp);
            pm.WriteU32(c.SP + 16, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            // RA is loaded with a distinct constant before each call, so any callee that saves or
            // inspects RA sees a consistent return address.
            c.RA = 0x800A4960; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); func_800DCF74(c, m);
            c.RA = 0x800A4968; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); Loading_GetInitialMemory__Fv(c, m);
            c.V0 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The global word at 0x80140000 - 0x1F84 acts as a first-use flag. Zero means the
            // block below has not been set up yet, and any nonzero value skips it on later
            // start-ups.
            c.V0 = pm.ReadU32(c.V0 - 0x1F84); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x1F84, c.V0);
            if (c.V0 == 0) {
                c.A0 = 0x50; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                // V0 comes back from func_800A48C0, called with A0 = 0x50, and is used as the base
                // pointer for the two stores that follow.
                c.RA = 0x800A4984; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); func_800A48C0(c, m);
                c.V1 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // The upper half 0x80050000 plus 0x6574 gives 0x80056574, which is stored at
                // offset 0x4C of the returned block.
                var_v1 = c.V1; c.V1 = c.V1 + 0x6574; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)0x6574, c.V1, var_v1);
                pm.WriteU32(c.V0 + 0x4C, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 0x4C, c.V1);
                pm.WriteU32(c.V0 + 0x48, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 0x48, 0);
                c.At = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                pm.WriteU32(c.At - 0x1F84, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 0x1F84, c.V0);
            }
            // Render_InitLibRender__Fv runs on every start-up, whether or not the block was just
            // set up.
            c.RA = 0x800A49A4; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); Render_InitLibRender__Fv(c, m);
            c.RA = pm.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            var_sp = c.SP; c.SP = c.SP + 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, var_sp);
        }

        /// <summary>
        /// BefuddleCode — runs func_800E6714 over 14 consecutive table entries.
        /// </summary>
        [HookSlot(992)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Nfs2_BefuddleCode__Fv(CpuContext c, IMemory m) {
            // The slot is read once into a local, so the null test and the call use the same
            // delegate even if the slot changes in between.
            var hook = __HookSlots[992];
            if (hook != null) { hook(c, m); return; }
            Nfs2_BefuddleCode__Fv_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Nfs2_BefuddleCode__Fv_Orig(CpuContext c, IMemory m) {
            var pm = (PSMemory)m;
            uint var_old;

            var_old = c.SP; c.SP = c.SP - 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, var_old);
            pm.WriteU32(c.SP + 20, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            c.S1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            pm.WriteU32(c.SP + 24, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            c.S2 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
            c.V0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            pm.WriteU32(c.SP + 16, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // S0 starts at 0x80110000 + 0x54F4 and walks forward one 4-byte word per pass.
            var_old = c.V0; c.S0 = c.V0 + 0x54F4; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)0x54F4, c.S0, var_old);
            pm.WriteU32(c.SP + 28, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
            while (true) {
                // The poll runs at the start of every pass, so pending interrupts are serviced
                // during the 14 calls.
                Interrupts.Poll(c, m);
                // A0 gets the same address, 0x80110000 + 0x6EF4, on every pass. Only A1 changes.
                var_old = c.S2; c.A0 = c.S2 + 0x6EF4; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, (short)0x6EF4, c.A0, var_old);
                c.A1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                c.RA = 0x800A49E4; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); func_800E6714(c, m);
                var_old = c.S1; c.S1 = c.S1 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, var_old);
                // The signed compare leaves V0 = 1 while S1 < 14. After the 14th call S1 becomes
                // 14 and the loop breaks, so S1 runs 0 to 13 during the calls and A1 covers base,
                // base+4 … base+52.
                var_old = c.S1; c.V0 = (uint)((int)c.S1 < 14 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)14, c.V0, var_old);
                if (c.V0 == 0) break;
                var_old = c.S0; c.S0 = c.S0 + 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)4, c.S0, var_old);
            }
            var_old = c.S0; c.S0 = c.S0 + 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)4, c.S0, var_old);
            c.RA = pm.ReadU32(c.SP + 28); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
            c.S2 = pm.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = pm.ReadU32(c.SP + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = pm.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            var_old = c.SP; c.SP = c.SP + 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, var_old);
        }

        /// <summary>
        /// ResetGame — resets replay, world, simulation, camera, weather, speech, audio and HUD.
        /// </summary>
        [HookSlot(993)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Nfs2_ResetGame__Fv(CpuContext c, IMemory m) {
            var hook = __HookSlots[993];
            if (hook != null) { hook(c, m); return; }
            Nfs2_ResetGame__Fv_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Nfs2_ResetGame__Fv_Orig(CpuContext c, IMemory m) {
            var pm = (PSMemory)m;
            uint var_sp;

            // Like the start-up routine, this keeps RA at SP+16 inside a 24-byte frame for the
            // duration of the nine calls.
            var_sp = c.SP; c.SP = c.SP - 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, var_sp);
            pm.WriteU32(c.SP + 16, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            // The subsystem resets run in this fixed sequence, one call each, with no arguments
            // set up here beyond RA.
            c.RA = 0x800A4A1C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); Replay_ResetReplay__Fv(c, m);
            c.RA = 0x800A4A24; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); BWorld_Restart__Fv(c, m);
            c.RA = 0x800A4A2C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); Sim_Restart__Fv(c, m);
            c.RA = 0x800A4A34; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); Camera_Init__Fv(c, m);
            c.RA = 0x800A4A3C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); Weather_Restart__Fv(c, m);
            c.RA = 0x800A4A44; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); func_800775EC(c, m);
            c.RA = 0x800A4A4C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); Reset__6Speech(c, m);
            c.RA = 0x800A4A54; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); AudioClc_StartUp__Fv(c, m);
            c.RA = 0x800A4A5C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); DashHUD_ResetHUD__Fv(c, m);
            c.RA = pm.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            var_sp = c.SP; c.SP = c.SP + 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, var_sp);
        }

        [HookSlot(994)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A4A6C(CpuContext c, IMemory m) {
            // Slot 994 works like the others: a registered delegate replaces the call entirely,
            // otherwise func_800A4A6C_Orig runs.
            var hook = __HookSlots[994];
            if (hook != null) { hook(c, m); return; }
            func_800A4A6C_Orig(c, m);
        }
    }

}
