/*
 * Returns an animation instance's last position and rotation, with an optional rotation flip. The
 * wrapper runs a registered hook in place of the body when one is present. The body looks up the
 * instance pointer from a word table using the first argument. It passes that pointer, the third
 * argument and the fourth argument (the matrix) to Anim_GetLastRotPos. If bit value 4 of the
 * second argument is set, it then rearranges the matrix words. Every register write is mirrored to
 * PgxpCpu when CPU tracking is on.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        // Anim_GetLastAnimPosRot__FiiP8coorddefP10matrixtdef
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(464)]
public static void Anim_GetLastAnimPosRot__FiiP8coorddefP10matrixtdef(CpuContext c, IMemory m) {
    // A hook registered in slot 464 replaces the whole body, including the frame setup and the
    // flip.
    var hook = __HookSlots[464];
    if (hook != null) { hook(c, m); return; }
    Anim_GetLastAnimPosRot__FiiP8coorddefP10matrixtdef_Orig(c, m);
}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Anim_GetLastAnimPosRot__FiiP8coorddefP10matrixtdef_Orig(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;

            // A 32-byte frame holds S0 at +16, S1 at +20 and RA at +24. The nested call clobbers
            // these registers, so the epilogue restores them before SP is released.
            uint oldSp = c.SP;
            c.SP -= 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, oldSp);
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // The flag argument and the matrix pointer are parked in callee-saved registers so
            // they survive the nested call.
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            mem.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            c.S1 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 7, c.S1);

            // Look up the animation instance from the table
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint prevV0 = c.V0;
            // The table base is 0x80110000 - 2800 = 0x8010F510. With A0 = 3, the index becomes 12
            // and the entry is read from 0x8010F51C.
            c.V0 -= 2800u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -2800, c.V0, prevV0);
            uint prevA0 = c.A0;
            c.A0 <<= 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, prevA0);
            uint index = c.A0;
            uint tableBase = c.V0;
            c.A0 = index + tableBase;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, index, tableBase);
            c.A1 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 6, c.A1);
            mem.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            // The load comes after the RA store but still before the call, so the callee receives
            // the instance pointer in A0.
            c.A0 = mem.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0, c.A0);
            c.A2 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
            c.RA = 0x80074798u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Anim_GetLastRotPos__FP15Trk_AnimateInstP8coorddefP10matrixtdef(c, m);

            uint prevS0 = c.S0;
            // Only bit value 4 is tested. With A1 = 5 the result is 4 and the flip runs; with A1 =
            // 3 it is 0 and the matrix is left as the callee wrote it.
            c.S0 &= 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 16, 4, c.S0, prevS0);
            if (c.S0 != 0u) {
                // Rearrange the matrix rows, negating some of them
                c.A3 = mem.ReadU32(c.S1 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S1 + 12u, c.A3);
                c.V0 = mem.ReadU32(c.S1 + 24u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 24u, c.V0);
                c.V1 = mem.ReadU32(c.S1 + 28u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 28u, c.V1);
                c.A1 = 0u - c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 7, c.A1, 0u, c.A3);
                c.A3 = mem.ReadU32(c.S1 + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S1 + 16u, c.A3);
                c.A0 = mem.ReadU32(c.S1 + 32u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 32u, c.A0);
                c.A2 = 0u - c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 0, 7, c.A2, 0u, c.A3);
                c.A3 = mem.ReadU32(c.S1 + 20u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S1 + 20u, c.A3);
                mem.WriteU32(c.S1 + 12u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 12u, c.V0);
                mem.WriteU32(c.S1 + 24u, c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S1 + 24u, c.A1);
                mem.WriteU32(c.S1 + 16u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 16u, c.V1);
                mem.WriteU32(c.S1 + 28u, c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.S1 + 28u, c.A2);
                mem.WriteU32(c.S1 + 20u, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S1 + 20u, c.A0);
                c.V0 = 0u - c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 7, c.V0, 0u, c.A3);
                mem.WriteU32(c.S1 + 32u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 32u, c.V0);
            }

            c.RA = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            c.S1 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            // V0 is set to 1 on both paths, so the caller always sees 1 as the result.
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            uint frameSp = c.SP;
            c.SP += 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, frameSp);
        }

        // Anim_GetRotPos__FP15Trk_AnimateInstiiP8coorddefP10matrixtdef
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(465)]
public static void Anim_GetRotPos__FP15Trk_AnimateInstiiP8coorddefP10matrixtdef(CpuContext c, IMemory m) {
    // Slot 465 follows the same pattern: a registered hook fully replaces the _Orig routine.
    var hook = __HookSlots[465];
    if (hook != null) { hook(c, m); return; }
    Anim_GetRotPos__FP15Trk_AnimateInstiiP8coorddefP10matrixtdef_Orig(c, m);
}
    }
}
