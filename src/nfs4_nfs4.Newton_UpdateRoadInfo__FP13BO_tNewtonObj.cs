/*
 * Routines that work on a game object whose address arrives in A0, using an emulated CPU context
 * and memory. Each public entry point first checks its hook slot and, if a handler is installed
 * there, runs that handler instead of the matching _Orig body. Newton_UpdateRoadInfo checks flag
 * bytes in the object, calls three helpers in a fixed order, and then derives two road fields from
 * a byte reached through a pointer. func_800A2100 fills nine words at offset 0xF0 from nine words
 * at offset 0x144, either copied as they are or with six of them negated. When CpuTracking is on,
 * every step that changes a register or memory is also reported to the Pgxp tracker.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

public static partial class nfs4_nfs4 {
    /// <summary>
    /// Hook slot 967 lets a registered handler take over completely; the handler gets the same
    /// context and memory, and the _Orig body is then not run at all.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] [HookSlot(967)] public static void Newton_UpdateRoadInfo__FP13BO_tNewtonObj(CpuContext c, IMemory m) { var s = __HookSlots[967]; if (s != null) { s(c, m); return; } Newton_UpdateRoadInfo__FP13BO_tNewtonObj_Orig(c, m); }
    [MethodImpl(MethodImplOptions.NoInlining)] public static void Newton_UpdateRoadInfo__FP13BO_tNewtonObj_Orig(CpuContext c, IMemory m) { PSMemory mem = (PSMemory)m;
        {
            // Reserves a 24-byte frame. S0 and RA are kept in its top two words so they survive
            // the calls below and can be restored before SP is released.
            uint temp_sp = c.SP;
            c.SP -= 0x18u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, temp_sp);
        }
        mem.WriteU32(c.SP + 0x10u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP + 0x10u), c.S0);
        // S0 holds the object address for the whole body, because the helpers called below may
        // overwrite A0.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        {
            uint temp_ra = c.RA;
            mem.WriteU32(c.SP + 0x14u, temp_ra);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + 0x14u), temp_ra);
        }
        // A zero byte at offset 0x91 skips all road work and leaves the object untouched.
        c.V0 = mem.ReadU8(c.S0 + 0x91u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 != 0x0u) {
            // RA is set to the address just after each call, so code that reads RA inside the
            // callee sees the expected return point.
            c.RA = 0x800a209cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x800a209cu);
            // A0 still holds the object here, since it was only copied into S0.
            Newton_CalcDistToClosestPlayerCar__FP13BO_tNewtonObj(c, m);
            // A0 is reloaded from S0 before each later call because the previous callee may have
            // changed it.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x800a20a4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x800a20a4u);
            Newton_FindClosestQuad__FP13BO_tNewtonObj(c, m);
            // Offset 0x61 is read as a signed byte. Any nonzero value, including negatives such as
            // 0xFF, runs UpdateRoadGeometry.
            c.V0 = (uint)(sbyte)mem.ReadU8(c.S0 + 0x61u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 != 0x0u) {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 0x800a20bcu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x800a20bcu);
                Newton_UpdateRoadGeometry__FP13BO_tNewtonObj(c, m);
            }
            // The fields at 0x1BC and 0x1C0 are refreshed only when the byte at 0x90 is zero;
            // otherwise they keep their previous values.
            c.V0 = mem.ReadU8(c.S0 + 0x90u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 == 0x0u) {
                c.V1 = mem.ReadU32(c.S0 + 0x80u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.S0 + 0x80u), c.V1);
                // A null pointer at 0x80 falls back to 14. Otherwise the first byte it points to
                // is used, zero-extended.
                if (c.V1 == 0x0u) {
                    c.V0 = 0xeu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, 0xeu);
                } else {
                    c.V0 = 0xeu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, 0xeu);
                    c.V0 = mem.ReadU8(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                }
                // Example: a pointed-to byte of 0x3A stores 0x3A at 0x1BC and 0x0A at 0x1C0; the
                // null fallback stores 14 in both.
                mem.WriteU32(c.S0 + 0x1bcu, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S0 + 0x1bcu), c.V0);
                {
                    uint temp_v0 = c.V0;
                    c.V0 = temp_v0 & 0xfu;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 15, c.V0, temp_v0);
                }
                mem.WriteU32(c.S0 + 0x1c0u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S0 + 0x1c0u), c.V0);
            }
        }
        // Restores RA and S0 from the frame, then frees the 24 bytes, so SP is back to its value
        // on entry.
        c.RA = mem.ReadU32(c.SP + 0x14u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP + 0x14u), c.RA);
        c.S0 = mem.ReadU32(c.SP + 0x10u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (c.SP + 0x10u), c.S0);
        {
            uint temp_sp_2 = c.SP;
            c.SP += 0x18u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, temp_sp_2);
        }
    }

    /// <summary>
    /// Slot 968 dispatches the same way as slot 967 above.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] [HookSlot(968)] public static void func_800A2100(CpuContext c, IMemory m) { var s = __HookSlots[968]; if (s != null) { s(c, m); return; } func_800A2100_Orig(c, m); }
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_800A2100_Orig(CpuContext c, IMemory m) { PSMemory mem = (PSMemory)m;
        // A1 acts as a mode flag: nonzero copies the nine words with sign changes, zero copies
        // them unchanged. Both modes write offsets 0xF0 through 0x113 from offsets 0x144 through
        // 0x167.
        if (c.A1 != 0x0u) {
            {
                uint temp_a0 = c.A0;
                c.V1 = c.A0 + 0x144u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, unchecked((short)324), c.V1, temp_a0);
            }
        } else {
            {
                uint temp_a0_2 = c.A0;
                c.V1 = c.A0 + 0x144u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, unchecked((short)324), c.V1, temp_a0_2);
            }
            // A1 is the destination cursor, V0 the source cursor, and V1 the stop address 0x20
            // bytes past the start of the source.
            c.A1 = c.A0 + 0xf0u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 4, unchecked((short)240), c.A1, c.A0);
            c.V0 = c.A0 + 0x144u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, unchecked((short)324), c.V0, c.A0);
            c.V1 = c.A0 + 0x164u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, unchecked((short)356), c.V1, c.A0);

            while (true) {
                // Polling on each pass lets pending interrupts be serviced while the loop runs.
                Interrupts.Poll(c, m);
                c.A2 = mem.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (c.V0 + 0x0u), c.A2);
                c.A3 = mem.ReadU32(c.V0 + 0x4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, (c.V0 + 0x4u), c.A3);
                c.T0 = mem.ReadU32(c.V0 + 0x8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, (c.V0 + 0x8u), c.T0);
                c.T1 = mem.ReadU32(c.V0 + 0xcu);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, (c.V0 + 0xcu), c.T1);
                mem.WriteU32(c.A1, c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(6, (c.A1 + 0x0u), c.A2);
                mem.WriteU32(c.A1 + 0x4u, c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(7, (c.A1 + 0x4u), c.A3);
                mem.WriteU32(c.A1 + 0x8u, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, (c.A1 + 0x8u), c.T0);
                mem.WriteU32(c.A1 + 0xcu, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(9, (c.A1 + 0xcu), c.T1);
                {
                    uint temp_v0_7 = c.V0;
                    c.V0 = c.V0 + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)16), c.V0, temp_v0_7);
                }
                // Trace: the first pass copies 0x144..0x153 to 0xF0..0xFF and the second copies
                // 0x154..0x163 to 0x100..0x10F. V0 then equals 0x164, so the loop ends before A1
                // advances.
                if (c.V0 == c.V1) break;
                {
                    uint temp_a1_2 = c.A1;
                    c.A1 = c.A1 + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)16), c.A1, temp_a1_2);
                }
            }
            {
                // The skipped advance is done here so that the ninth word, at 0x164, lands at
                // 0x110.
                uint temp_a1_3 = c.A1;
                c.A1 = c.A1 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)16), c.A1, temp_a1_3);
            }
            c.A2 = mem.ReadU32(c.V0 + 0x0u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (c.V0 + 0x0u), c.A2);
            mem.WriteU32(c.A1, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, (c.A1 + 0x0u), c.A2);
            return;
        }

        // Negation is 0 minus the word in unsigned arithmetic, which wraps to the two's complement
        // negative. For example, 5 becomes 0xFFFFFFFB, while 0x80000000 stays unchanged.
        c.V0 = mem.ReadU32(c.A0 + 0x144u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.A0 + 324u), c.V0);
        {
            uint temp_zero = 0u;
            uint temp_v0_2 = c.V0;
            c.V0 = temp_zero - temp_v0_2;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, temp_zero, temp_v0_2);
        }
        mem.WriteU32(c.A0 + 0xf0u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.A0 + 240u), c.V0);
        c.V0 = mem.ReadU32(c.V1 + 0x4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V1 + 4u), c.V0);
        {
            uint temp_a0 = c.A0;
            // A0 is moved to the destination base, so the remaining stores use small offsets from
            // 0xF0, and A0 no longer holds the object address on return.
            c.A0 = c.A0 + 0xf0u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)240), c.A0, temp_a0);
        }
        {
            uint temp_zero_2 = 0u;
            uint temp_v0_4 = c.V0;
            c.V0 = temp_zero_2 - temp_v0_4;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, temp_zero_2, temp_v0_4);
        }
        mem.WriteU32(c.A0 + 0x4u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.A0 + 4u), c.V0);
        c.V0 = mem.ReadU32(c.V1 + 0x8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V1 + 8u), c.V0);
        {
            uint temp_zero_3 = 0u;
            uint temp_v0_6 = c.V0;
            c.V0 = temp_zero_3 - temp_v0_6;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, temp_zero_3, temp_v0_6);
        }
        mem.WriteU32(c.A0 + 0x8u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.A0 + 8u), c.V0);
        // Words 3 to 5 (source 0x150 to 0x158) are copied without negation, while words 0 to 2 and
        // 6 to 8 are negated.
        c.V0 = mem.ReadU32(c.V1 + 0xcu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V1 + 12u), c.V0);
        mem.WriteU32(c.A0 + 0xcu, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.A0 + 12u), c.V0);
        c.V0 = mem.ReadU32(c.V1 + 0x10u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V1 + 16u), c.V0);
        mem.WriteU32(c.A0 + 0x10u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.A0 + 16u), c.V0);
        c.V0 = mem.ReadU32(c.V1 + 0x14u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V1 + 20u), c.V0);
        mem.WriteU32(c.A0 + 0x14u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.A0 + 20u), c.V0);
        c.V0 = mem.ReadU32(c.V1 + 0x18u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V1 + 24u), c.V0);
        {
            uint temp_zero_5 = 0u;
            uint temp_v0_14 = c.V0;
            c.V0 = temp_zero_5 - temp_v0_14;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, temp_zero_5, temp_v0_14);
        }
        mem.WriteU32(c.A0 + 0x18u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.A0 + 24u), c.V0);
        c.V0 = mem.ReadU32(c.V1 + 0x1cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V1 + 28u), c.V0);
        {
            uint temp_zero_6 = 0u;
            uint temp_v0_16 = c.V0;
            c.V0 = temp_zero_6 - temp_v0_16;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, temp_zero_6, temp_v0_16);
        }
        mem.WriteU32(c.A0 + 0x1cu, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.A0 + 28u), c.V0);
        c.V0 = mem.ReadU32(c.V1 + 0x20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V1 + 32u), c.V0);
        {
            uint temp_zero_7 = 0u;
            uint temp_v0_18 = c.V0;
            c.V0 = temp_zero_7 - temp_v0_18;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, temp_zero_7, temp_v0_18);
        }
        mem.WriteU32(c.A0 + 0x20u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.A0 + 32u), c.V0);
    }

    /// <summary>
    /// Slot 969 dispatches the same way, to func_800A21D4_Orig when no handler is installed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] [HookSlot(969)] public static void func_800A21D4(CpuContext c, IMemory m) { var s = __HookSlots[969]; if (s != null) { s(c, m); return; } func_800A21D4_Orig(c, m); }
}
