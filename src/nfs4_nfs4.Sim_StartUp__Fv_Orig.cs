/*
 * Starts and restarts the simulation by driving an emulated MIPS CPU context through fixed
 * sequences of subsystem calls, writing global state through the PSMemory view. Each body opens a
 * 24-byte stack frame, saves S0 and RA, loads a return address into RA before every call, and
 * restores both registers before returning. Start-up fills a global block, creates three schedules
 * and stores their handles in it, then passes the third handle to Sched_AddFunction. Restart
 * clears most of the same block but keeps those handles, and calls reset routines in place of
 * start-up ones. Hooked entry points check a hook-slot table first and otherwise run the unhooked
 * body.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Callers must have a valid stack pointer in c.SP, because S0 and RA are spilled to SP+16
        /// and SP+20 below it. Every register or memory step is followed by the matching PgxpCpu
        /// call when Pgxp.CpuTracking is set, so the tracker stays in step with the emulated state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Sim_StartUp__Fv_Orig(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is any IMemory other than PSMemory.
            var ram = (PSMemory)m;
            // Reserves 24 bytes; the matching +24 at the end must stay paired with it or the
            // caller's frame is corrupted.
            var sp = c.SP; c.SP = c.SP - 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, sp);
            c.A0 = 2148794368u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            var a0 = c.A0; c.A0 = c.A0 - 6412u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -6412, c.A0, a0);
            c.A1 = 70u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.V0 = 2148663296u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // The word is written through the unadjusted V0 with a -3204 offset before V0 itself
            // is moved to that address; the int arithmetic wraps to the same result as unsigned
            // subtraction.
            ram.WriteU32((uint)((int)c.V0 - 3204), c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 - 3204u, c.V1);
            var v0_0 = c.V0; c.V0 = c.V0 - 3204u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -3204, c.V0, v0_0);
            ram.WriteU32((uint)(c.SP + 16), c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.S0 = 2148663296u; if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            ram.WriteU32((uint)(c.SP + 20), c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            // Clears six words after the flag, at offsets 4, 8, 16, 20, 24 and 12, so the block
            // starts as one flag word of 1 followed by zeros.
            ram.WriteU32((uint)(c.V0 + 4), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 4u, 0u);
            ram.WriteU32((uint)(c.V0 + 8), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 8u, 0u);
            ram.WriteU32((uint)(c.V0 + 16), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 16u, 0u);
            ram.WriteU32((uint)(c.V0 + 20), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 20u, 0u);
            ram.WriteU32((uint)(c.V0 + 24), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 24u, 0u);
            ram.WriteU32((uint)(c.V0 + 12), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 12u, 0u);
            // This block begins 24 bytes below the V0 block (-3228 + 24 = -3204), so its offsets
            // 12, 16 and 20 fall inside the gap that the three schedule handles fill.
            ram.WriteU32((uint)((int)c.S0 - 3228), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 - 3228u, 0u);
            var s0_0 = c.S0; c.S0 = c.S0 - 3228u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -3228, c.S0, s0_0);
            ram.WriteU32((uint)(c.S0 + 4), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 4u, 0u);
            c.RA = 2148233884u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // First schedule: A0 is a fixed pointer and A1 is 70; the next two calls use pointers
            // 8 bytes further on each time (-6404, -6396) with 11 and 26.
            Sched_CreateNewSchedule__FPci(c, m);
            c.A0 = 2148794368u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            var a0_0 = c.A0; c.A0 = c.A0 - 6404u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -6404, c.A0, a0_0);
            c.A1 = 11u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            // The previous call's return value in V0 is stored only after the next arguments are
            // set up; this relies on the callee leaving S0 unchanged, since S0 still points at the
            // block.
            ram.WriteU32((uint)(c.S0 + 16), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 16u, c.V0);
            c.RA = 2148233904u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Sched_CreateNewSchedule__FPci(c, m);
            c.A0 = 2148794368u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            var a0_1 = c.A0; c.A0 = c.A0 - 6396u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -6396, c.A0, a0_1);
            c.A1 = 26u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            ram.WriteU32((uint)(c.S0 + 20), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 20u, c.V0);
            c.RA = 2148233924u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Sched_CreateNewSchedule__FPci(c, m);
            c.V1 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // Loads the argument for FastRandom_StartUp from a global word; restart reads that
            // same word (17572 + 88 = 17660).
            c.A0 = ram.ReadU32((uint)((int)c.V1 + 17660)); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 17660u, c.A0);
            // Handle order in the block is first schedule at +16, second at +20, third at +12.
            ram.WriteU32((uint)(c.S0 + 12), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 12u, c.V0);
            c.RA = 2148233940u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FastRandom_StartUp__FUi(c, m);
            c.RA = 2148233948u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AICop_StartUp__Fv(c, m);
            c.RA = 2148233956u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AIInit_StartUp1__Fv(c, m);
            c.RA = 2148233964u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            R3DCar_StartUp__Fv(c, m);
            c.RA = 2148233972u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CarIO_StartUp__Fv(c, m);
            c.RA = 2148233980u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Cars_StartUp__Fv(c, m);
            c.RA = 2148233988u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            R3DCar_PostStartUp__Fv(c, m);
            c.RA = 2148233996u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AIHigh_StartUp__Fv(c, m);
            // The loading screen is updated with 8, 9 and then 10, interleaved with the remaining
            // start-up calls.
            c.A0 = 8u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2148234004u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Loading_UpdateLoadingScreen__Fi(c, m);
            c.A0 = 9u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2148234012u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Loading_UpdateLoadingScreen__Fi(c, m);
            c.RA = 2148234020u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AIInit_StartUp2__Fv(c, m);
            c.A0 = 10u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2148234028u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Loading_UpdateLoadingScreen__Fi(c, m);
            c.RA = 2148234036u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AudioCmn_Init__Fv(c, m);
            c.A1 = 2148007936u; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            var a1 = c.A1; c.A1 = c.A1 + 15868u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 15868, c.A1, a1);
            c.A2 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            // A0 is the third schedule's handle, read back from S0+12; A1 is a fixed value built
            // from two constants, A2 is 0 and A3 is 100.
            c.A0 = ram.ReadU32((uint)(c.S0 + 12)); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 12u, c.A0);
            c.A3 = 100u; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.RA = 2148234060u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Sched_AddFunction__FP15Sched_tSchedulePFPv_vPvi(c, m);
            // Restores RA and S0 from the frame before releasing it, so the caller sees its own S0
            // again.
            c.RA = (uint)ram.ReadU32((uint)(c.SP + 20)); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = (uint)ram.ReadU32((uint)(c.SP + 16)); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            var sp_0 = c.SP; c.SP = c.SP + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, sp_0);
            return;
        }

        /// <summary>
        /// If slot 1217 holds a delegate, it runs instead of the unhooked body and nothing else is
        /// done; an empty slot falls through to Sim_Restart__Fv_Orig.
        /// </summary>
        [HookSlot(1217)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Sim_Restart__Fv(CpuContext c, IMemory m)
        {
            var cjt = __HookSlots[1217];
            if (cjt is not null) { cjt(c, m); return; }
            Sim_Restart__Fv_Orig(c, m);
        }

        /// <summary>
        /// Resets the simulation without creating new schedules, so the handles written at start-up
        /// must already be in the block.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Sim_Restart__Fv_Orig(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;
            var sp = c.SP; c.SP = c.SP - 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, sp);
            c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Sets a GP-relative word to 1 before anything else.
            ram.WriteU32(c.GP + 3800u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 3800u, c.V0);
            c.V0 = 2148663296u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            var v0_0 = c.V0; c.V0 = c.V0 - 3204u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -3204, c.V0, v0_0);
            ram.WriteU32((uint)(c.SP + 16), c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.S0 = 2148663296u; if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            ram.WriteU32((uint)(c.SP + 20), c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            // Unlike start-up, offset 12 and the flag word are left as they are; only offsets 4,
            // 8, 16, 20 and 24 are cleared.
            ram.WriteU32((uint)(c.V0 + 4), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 4u, 0u);
            ram.WriteU32((uint)(c.V0 + 8), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 8u, 0u);
            ram.WriteU32((uint)(c.V0 + 16), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 16u, 0u);
            ram.WriteU32((uint)(c.V0 + 20), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 20u, 0u);
            ram.WriteU32((uint)(c.V0 + 24), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 24u, 0u);
            c.V0 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            var v0_1 = c.V0; c.V0 = c.V0 + 17572u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 17572, c.V0, v0_1);
            ram.WriteU32((uint)((int)c.S0 - 3228), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 - 3228u, 0u);
            // Reads the same seed word that start-up reads, via base + 17572 + 88.
            c.A0 = (uint)ram.ReadU32((uint)(c.V0 + 88)); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 88u, c.A0);
            var s0_0 = c.S0; c.S0 = c.S0 - 3228u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -3228, c.S0, s0_0);
            c.At = 2148794368u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // A single byte is cleared, and the tracker is told to invalidate that memory instead
            // of recording a register store.
            ram.WriteU8((uint)((int)c.At - 9936), (byte)0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((int)c.At - 9936), (uint)0);
            ram.WriteU32((uint)(c.S0 + 4), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 4u, 0u);
            // Clears a further word 436 bytes past the same base used for the seed read.
            ram.WriteU32((uint)(c.V0 + 436), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 436u, 0u);
            c.RA = 2148234168u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FastRandom_StartUp__FUi(c, m);
            c.RA = 2148234176u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AICop_Restart__Fv(c, m);
            c.RA = 2148234184u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800674FC(c, m);
            c.RA = 2148234192u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            R3DCar_Restart__Fv(c, m);
            c.RA = 2148234200u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8005B92C(c, m);
            c.RA = 2148234208u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Cars_Restart__Fv(c, m);
            c.RA = 2148234216u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AIHigh_Restart2__Fv(c, m);
            c.RA = 2148234224u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AIInit_Reset2__Fv(c, m);
            c.RA = 2148234232u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Hud_Reset__Fv(c, m);
            c.RA = 2148234240u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Render_RestartTrackRender__Fv(c, m);
            c.RA = 2148234248u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SimQueue_Reset__Fv(c, m);
            c.V0 = 2148794368u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Copies a global word into S0+8, the one word of the block that start-up never
            // writes.
            c.V0 = (uint)ram.ReadU32((uint)((int)c.V0 - 6920)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 6920u, c.V0);
            ram.WriteU32((uint)(c.S0 + 8), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 8u, c.V0);
            c.RA = (uint)ram.ReadU32((uint)(c.SP + 20)); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = (uint)ram.ReadU32((uint)(c.SP + 16)); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            var sp_0 = c.SP; c.SP = c.SP + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, sp_0);
            return;
        }

        /// <summary>
        /// Same dispatch pattern as Sim_Restart__Fv, using hook slot 1218 and falling back to
        /// Sim_CleanUp__Fv_Orig.
        /// </summary>
        [HookSlot(1218)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Sim_CleanUp__Fv(CpuContext c, IMemory m)
        {
            var cjt = __HookSlots[1218];
            if (cjt is not null) { cjt(c, m); return; }
            Sim_CleanUp__Fv_Orig(c, m);
        }
    }
}
