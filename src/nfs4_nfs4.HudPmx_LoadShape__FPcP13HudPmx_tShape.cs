/*
 * Loads a HUD shape by name: a hook may replace the routine, otherwise the original looks up a
 * record for the name, copies two 16-bit fields from it into the shape, and asks the texture
 * loader to load it. Every register or memory step is mirrored to the Pgxp tracker only when
 * CpuTracking is on. Callee-saved registers are restored and the 48-byte frame is popped before
 * returning.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(727)]
        public static void HudPmx_LoadShape__FPcP13HudPmx_tShape(CpuContext c, IMemory m) {
            // A hook registered in slot 727 replaces the whole body; the original routine runs
            // only when the slot is empty.
            var hook = __HookSlots[727];
            if (hook != null) { hook(c, m); return; }
            HudPmx_LoadShape__FPcP13HudPmx_tShape_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void HudPmx_LoadShape__FPcP13HudPmx_tShape_Orig(CpuContext c, IMemory m) {
            // The cast requires the memory object to be a PSMemory; any other IMemory throws
            // InvalidCastException.
            var p = (PSMemory)m;
            uint t0 = c.SP;
            // Frame layout: RA at 40, S1 at 36, S0 at 32, and offsets 16 to 28 hold the extra
            // stack arguments for the texture call.
            c.SP = c.SP - 48u;
            if (Pgxp.CpuTracking) Addi(29, 29, unchecked((short)(-48)), c.SP, t0);
            p.WriteU32(c.SP + 36u, c.S1);
            if (Pgxp.CpuTracking) Sw(17, c.SP + 36u, c.S1);
            // S1 and S0 keep the name pointer (A0) and shape pointer (A1) alive across both calls,
            // since the callees may overwrite argument registers.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) Move(17, 4, c.S1);
            p.WriteU32(c.SP + 32u, c.S0);
            if (Pgxp.CpuTracking) Sw(16, c.SP + 32u, c.S0);
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) Move(16, 5, c.S0);
            c.A0 = p.ReadU32(c.GP + 6260u);
            if (Pgxp.CpuTracking) Lw(4, c.GP + 6260u, c.A0);
            p.WriteU32(c.SP + 40u, c.RA);
            if (Pgxp.CpuTracking) Sw(31, c.SP + 40u, c.RA);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) Move(5, 17, c.A1);
            c.RA = 0x800EBAF8u;
            if (Pgxp.CpuTracking) Const(31, c.RA);
            func_800EBA6C(c, m);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) Move(5, 17, c.A1);
            // V0 returned by func_800EBA6C is read as a record pointer: its halfwords at +4 and +6
            // go to the shape at +16 and +18.
            c.V1 = p.ReadU16(c.V0 + 4u);
            if (Pgxp.CpuTracking) Lh(3, c.V0 + 4u, c.V1);
            c.A0 = p.ReadU32(c.GP + 6260u);
            if (Pgxp.CpuTracking) Lw(4, c.GP + 6260u, c.A0);
            c.A3 = p.ReadU8(c.GP + 6264u);
            if (Pgxp.CpuTracking) Invalidate(7);
            c.A2 = 65u;
            if (Pgxp.CpuTracking) Const(6, c.A2);
            p.WriteU16(c.S0 + 16u, (ushort)(c.V1 & 0xffff));
            if (Pgxp.CpuTracking) Sh(3, c.S0 + 16u, c.V1);
            c.V0 = p.ReadU16(c.V0 + 6u);
            if (Pgxp.CpuTracking) Lh(2, c.V0 + 6u, c.V0);
            uint t3_116 = c.A3;
            // A3 becomes the byte at GP+6264 plus 128; a stored byte of 3 gives 131.
            c.A3 = c.A3 + 128u;
            if (Pgxp.CpuTracking) Addi(7, 7, 128, c.A3, t3_116);
            p.WriteU16(c.S0 + 18u, (ushort)(c.V0 & 0xffff));
            if (Pgxp.CpuTracking) Sh(2, c.S0 + 18u, c.V0);
            c.V0 = 128u;
            if (Pgxp.CpuTracking) Const(2, c.V0);
            // Stack arguments are 128, 0xFFFFFFFF twice, and the shape pointer last, so the loader
            // can fill the shape.
            p.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) Sw(2, c.SP + 16u, c.V0);
            c.V0 = 0xffffffffu;
            if (Pgxp.CpuTracking) Const(2, c.V0);
            p.WriteU32(c.SP + 20u, c.V0);
            if (Pgxp.CpuTracking) Sw(2, c.SP + 20u, c.V0);
            p.WriteU32(c.SP + 24u, c.V0);
            if (Pgxp.CpuTracking) Sw(2, c.SP + 24u, c.V0);
            p.WriteU32(c.SP + 28u, c.S0);
            if (Pgxp.CpuTracking) Sw(16, c.SP + 28u, c.S0);
            c.RA = 0x800EBBB8u;
            if (Pgxp.CpuTracking) Const(31, c.RA);
            Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap(c, m);
            // Saved registers are reloaded from the same slots they were stored in before SP is
            // restored.
            c.RA = p.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) Lw(31, c.SP + 40u, c.RA);
            c.S1 = p.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) Lw(17, c.SP + 36u, c.S1);
            c.S0 = p.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) Lw(16, c.SP + 32u, c.S0);
            uint t3_460 = c.SP;
            c.SP = c.SP + 48u;
            if (Pgxp.CpuTracking) Addi(29, 29, 48, c.SP, t3_460);
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(728)]
        public static void HudPmx_InitTextures__Fv(CpuContext c, IMemory m) {
            // Slot 728 uses the same hook-or-original dispatch.
            var hook = __HookSlots[728];
            if (hook != null) { hook(c, m); return; }
            HudPmx_InitTextures__Fv_Orig(c, m);
        }


    }
}
