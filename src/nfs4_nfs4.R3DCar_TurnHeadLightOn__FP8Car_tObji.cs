/*
 * Recompiled game routines that set or clear flag bits in a car object's two 16-bit words at byte
 * offsets 2228 and 2230 from A0, plus a routine that copies a block of words. Each public entry
 * point first checks its numbered entry in __HookSlots: a non-null delegate runs instead of the
 * original code, and otherwise the _Orig body runs. Arguments and results pass through CpuContext
 * registers, with A0 as the base address and A1 as a flag or destination. When Pgxp.CpuTracking is
 * on, each register load, ALU step and store is mirrored to PgxpCpu under its register number (2 =
 * V0, 3 = V1, 4 = A0, 5 = A1, 6 = A2).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1150)]
    public static void R3DCar_TurnHeadLightOn__FP8Car_tObji(CpuContext c, IMemory m) {
        // A hook set in slot 1150 replaces the whole body, so the _Orig method does not run unless
        // the hook calls it itself.
        var slot = __HookSlots[1150];
        if (slot != null) { slot(c, m); return; }
        R3DCar_TurnHeadLightOn__FP8Car_tObji_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void R3DCar_TurnHeadLightOn__FP8Car_tObji_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V0 = mem.ReadU16(c.A0 + 2228u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 2228u, c.V0);
        uint prev = c.V0;
        // ORing 17 sets bits 0x01 and 0x10 without touching any other bit of the halfword.
        c.V0 = c.V0 | 17u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 17, c.V0, prev);
        mem.WriteU16(c.A0 + 2228u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 2228u, c.V0);
        // A nonzero A1 also sets bit 0x02 in the second word at offset 2230.
        if (c.A1 != 0u) {
            c.V0 = mem.ReadU16(c.A0 + 2230u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 2230u, c.V0);
            prev = c.V0;
            c.V0 = c.V0 | 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 2, c.V0, prev);
            mem.WriteU16(c.A0 + 2230u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 2230u, c.V0);
        }

        // The word is read back from memory, so the tests below see the value just stored.
        c.V1 = mem.ReadU16(c.A0 + 2228u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 2228u, c.V1);
        prev = c.V1;
        c.V0 = c.V1 & 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 8, c.V0, prev);
        bool bit8Set = c.V0 != 0u;
        prev = c.V1;
        c.V0 = c.V1 & 128u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 128, c.V0, prev);
        // Bit 0x02 of word 2228 is set only when bit 0x08 is clear. V0 is then recomputed from the
        // reread value, so the 0x80 test below uses the current word.
        if (!bit8Set) {
            prev = c.V1;
            c.V0 = c.V1 | 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 3, 2, c.V0, prev);
            mem.WriteU16(c.A0 + 2228u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 2228u, c.V0);
            c.V1 = mem.ReadU16(c.A0 + 2228u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 2228u, c.V1);
            prev = c.V1;
            c.V0 = c.V1 & 128u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 128, c.V0, prev);
        }

        bool bit128Set = c.V0 != 0u;
        prev = c.V1;
        c.V0 = c.V1 | 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 3, 32, c.V0, prev);
        // Bit 0x20 is stored only when bit 0x80 is clear. For example, 0x0000 with A1 = 0 becomes
        // 0x0011, then 0x0013, then 0x0033.
        if (!bit128Set) {
            mem.WriteU16(c.A0 + 2228u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 2228u, c.V0);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1151)]
    public static void R3DCar_TurnHeadLightOff__FP8Car_tObji(CpuContext c, IMemory m) {
        var slot = __HookSlots[1151];
        if (slot != null) { slot(c, m); return; }
        R3DCar_TurnHeadLightOff__FP8Car_tObji_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void R3DCar_TurnHeadLightOff__FP8Car_tObji_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V0 = mem.ReadU16(c.A0 + 2230u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 2230u, c.V0);
        uint prev = c.V0;
        // Masking with 253 clears bit 0x02 and also zeroes the upper byte, because the mask has no
        // bits above 0x80.
        c.V0 = c.V0 & 253u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 253, c.V0, prev);
        mem.WriteU16(c.A0 + 2230u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 2230u, c.V0);
        // With A1 = 0, only word 2230 changes.
        if (c.A1 == 0u) return;

        c.V1 = mem.ReadU16(c.A0 + 2228u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 2228u, c.V1);
        prev = c.V1;
        // A mask of 238 clears bits 0x01 and 0x10 and the upper byte, but keeps bit 0x08 for the
        // test below.
        c.V0 = c.V1 & 238u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 238, c.V0, prev);
        mem.WriteU16(c.A0 + 2228u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 2228u, c.V0);

        // This test uses V1 as loaded before the store. The store kept bit 0x08, so the result
        // matches memory.
        prev = c.V1;
        c.V0 = c.V1 & 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 8, c.V0, prev);
        bool bit8Set = c.V0 != 0u;
        prev = c.V1;
        c.V0 = c.V1 & 236u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 236, c.V0, prev);
        // The store masked with 236 also clears bit 0x02, but only when bit 0x08 is clear.
        if (!bit8Set) {
            mem.WriteU16(c.A0 + 2228u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 2228u, c.V0);
        }

        c.V1 = mem.ReadU16(c.A0 + 2228u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 2228u, c.V1);
        prev = c.V1;
        c.V0 = c.V1 & 128u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 128, c.V0, prev);
        bool bit128Set = c.V0 != 0u;
        prev = c.V1;
        c.V0 = c.V1 & 223u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 223, c.V0, prev);
        // Bit 0x20 is cleared only when bit 0x80 is clear, the reverse of the 0x20 step in
        // TurnHeadLightOn.
        if (!bit128Set) {
            mem.WriteU16(c.A0 + 2228u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 2228u, c.V0);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1152)]
    public static void R3DCar_MATRIX3DT_Copy__FPiT0(CpuContext c, IMemory m) {
        var slot = __HookSlots[1152];
        if (slot != null) { slot(c, m); return; }
        R3DCar_MATRIX3DT_Copy__FPiT0_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void R3DCar_MATRIX3DT_Copy__FPiT0_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // The counter runs from 8 down to 0xFFFFFFFF, so the loop copies 9 words (36 bytes) from
        // A0 to A1.
        c.V1 = 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        c.A2 = uint.MaxValue;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        uint prev;
        while (true) {
            // The loop polls for interrupts on every pass.
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
            prev = c.A0;
            c.A0 = c.A0 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, prev);
            prev = c.V1;
            c.V1 = c.V1 - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, prev);
            mem.WriteU32(c.A1, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
            // The exit test comes after the store and before A1 is advanced, so the last word is
            // still written.
            if (c.V1 == c.A2) break;
            prev = c.A1;
            c.A1 = c.A1 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, prev);
        }
        // This extra step leaves A1, like A0, 36 bytes past its starting address.
        prev = c.A1;
        c.A1 = c.A1 + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, prev);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1153)]
    public static void func_800B0868(CpuContext c, IMemory m) {
        // Slot 1153 is dispatched the same way: a non-null hook replaces func_800B0868_Orig.
        var slot = __HookSlots[1153];
        if (slot != null) { slot(c, m); return; }
        func_800B0868_Orig(c, m);
    }

}
