/*
 * Sets up and tears down frontend drawing memory by driving a register-level CPU context. Each
 * method carves a stack frame from SP and saves registers into it, loads argument registers, sets
 * RA to a fixed address before every call, and restores the frame before returning. The allocate
 * path runs Draw_InitViewOT__Fv, then two reservememadr calls whose V0 results are stored at S0+20
 * and S0+44 (S0 = 0x80120714), then func_800BEBC0. The free path only calls
 * ClearPrimitivesBuffer__Fv. Public entry points check __HookSlots first, and every register or
 * memory step is mirrored to PgxpCpu when Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    /// <summary>
    /// Auto-generated game code - frontend for nfs4.
    /// </summary>
    public static partial class nfs4_front
    {
        /// <summary>
        /// Builds a 24-byte frame with RA at SP+20 and S0 at SP+16; S0 is saved because this method
        /// overwrites it as a base pointer and puts it back before returning.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PSXFront_AllocateDrawMemory__Fv_Orig(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            uint t0 = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, t0);
            p.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            p.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // RA gets a fixed value before each call, so a callee that spills and reloads RA sees
            // a consistent return address.
            c.RA = 0x8004DCB4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.Draw_InitViewOT__Fv(c, m);
            // First reservememadr arguments: A0 = 0x80010000 + 10140 = 0x8001279C, A1 = 0x10000 |
            // 14464 = 0x13880 (80000), A2 = 16.
            c.A0 = 0x80010000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            t0 = c.A0;
            c.A0 = c.A0 + 10140u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 10140, c.A0, t0);
            c.A1 = 0x00010000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            t0 = c.A1;
            c.A1 = c.A1 | 14464u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 14464, c.A1, t0);
            c.A2 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.RA = 0x8004DCCCu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.reservememadr(c, m);
            // The second call passes A0 four bytes higher (0x800127A0) with the same A1 and A2.
            c.A0 = 0x80010000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            t0 = c.A0;
            c.A0 = c.A0 + 10144u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 10144, c.A0, t0);
            c.A1 = 0x00010000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            t0 = c.A1;
            c.A1 = c.A1 | 14464u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 14464, c.A1, t0);
            c.A2 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            // S0 is set before the second call so the first call's V0 can be written to S0+20 =
            // 0x80120728 while V0 still holds it.
            c.S0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            t0 = c.S0;
            c.S0 = c.S0 + 1812u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1812, c.S0, t0);
            p.WriteU32(c.S0 + 20u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 20u, c.V0);
            c.RA = 0x8004DCF0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.reservememadr(c, m);
            // A1 is rebuilt rather than reused because argument registers are not kept across a
            // call; A0 is read from 0x80140000 - 6480 = 0x8013E6B0.
            c.A1 = 0x00010000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            c.V1 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.A0 = p.ReadU32(c.V1 - 6480u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 - 6480u, c.A0);
            t0 = c.A1;
            c.A1 = c.A1 | 14464u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 14464, c.A1, t0);
            // The second V0 goes to S0+44 = 0x80120740, filled in before func_800BEBC0 runs.
            p.WriteU32(c.S0 + 44u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 44u, c.V0);
            c.RA = 0x8004DD08u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.func_800BEBC0(c, m);
            // RA and S0 are reloaded from the frame before SP is raised by 24, so the caller sees
            // both unchanged.
            c.RA = p.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = p.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            t0 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, t0);
            return;
        }


        /// <summary>
        /// Only RA is saved, at SP+16, because no other preserved register changes before
        /// ClearPrimitivesBuffer__Fv.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PSXFront_FreeDrawMemory__Fv_Orig(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            uint t0 = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, t0);
            p.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            c.RA = 0x8004DD28u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.ClearPrimitivesBuffer__Fv(c, m);
            c.RA = p.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            t0 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, t0);
            return;
        }


        /// <summary>
        /// A delegate in slot 867 runs instead of the body, and PSXFront_FreeDrawMemory__Fv_Orig is
        /// skipped entirely; an empty slot falls through to it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(867)]
        public static void PSXFront_FreeDrawMemory__Fv(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[867];
            if (slot is not null) { slot(c, m); return; }
            PSXFront_FreeDrawMemory__Fv_Orig(c, m);
        }


        /// <summary>
        /// Same dispatch through slot 868, falling back to InitializeSpinningCars__Fv_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(868)]
        public static void InitializeSpinningCars__Fv(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[868];
            if (slot is not null) { slot(c, m); return; }
            InitializeSpinningCars__Fv_Orig(c, m);
        }
    } // public static partial class nfs4_front
} // namespace Recompiled
