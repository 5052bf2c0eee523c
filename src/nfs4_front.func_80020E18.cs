/*
 * Recompiled routines that emulate guest code by working on CpuContext registers and PSMemory, and
 * that mirror each register or memory step to PgxpCpu when CPU tracking is on. Each public entry
 * point looks up its numbered hook slot and, if a hook is installed, runs it in place of the _Orig
 * body. func_80020E18_Orig only builds a 24-byte stack frame, calls func_80024974 and returns. The
 * font setter keeps the last requested font id as a halfword in guest memory and calls
 * Font_SwitchFont only when the id changes, choosing one of three stored pointers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(257)]
        public static void func_80020E18(CpuContext c, IMemory m)
        {
            // A non-null hook replaces the original entirely: it gets the same context and memory,
            // and the _Orig body is skipped.
            var __hook = __HookSlots[257];
            if (__hook != null) { __hook(c, m); return; }
            func_80020E18_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80020E18_Orig(CpuContext c, IMemory m)
        {
        var memory = (PSMemory) m;
        // The frame keeps the caller's return address at SP+16, so RA can be reused for the nested
        // call and restored afterwards.
        uint sp_orig = c.SP; c.SP = c.SP - 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short) (0 - 24)), c.SP, (sp_orig));
        memory.WriteU32((uint) ((c.SP + 16)), c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint) ((c.SP + 16)), c.RA);
        // RA is set to a guest return address before the call, as the guest jump-and-link would
        // do.
        c.RA = (uint) (2147618344); if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80024974(c, m);
        c.RA = memory.ReadU32((uint) ((c.SP + 16))); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint) ((c.SP + 16)), c.RA);
        uint sp_orig_1 = c.SP; c.SP = c.SP + 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short) 24), c.SP, (sp_orig_1));
        return;
    }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(258)]
        public static void FETextRender_SetFont__Fi(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[258];
            if (__hook != null) { __hook(c, m); return; }
            FETextRender_SetFont__Fi_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FETextRender_SetFont__Fi_Orig(CpuContext c, IMemory m)
        {
        var memory = (PSMemory) m;
        c.V1 = (uint) (2147811328); if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // The stored font id is read as a halfword and sign-extended, so it is compared against
        // the full 32-bit A0 argument.
        c.V0 = unchecked((uint) ((short) memory.ReadU16((uint) ((c.V1 + 7272))))); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint) ((c.V1 + 7272)), c.V0);
        uint sp_orig = c.SP; c.SP = c.SP - 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short) (0 - 24)), c.SP, (sp_orig));
        memory.WriteU32((uint) ((c.SP + 16)), c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint) ((c.SP + 16)), c.RA);
        // When the ids match, nothing is stored or switched and only the frame is unwound.
        if (c.V0 != c.A0) {
            memory.WriteU16((uint) ((c.V1 + 7272)), (ushort) c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sh(4, (uint) ((c.V1 + 7272)), c.A0);
            var sll_input = (uint) c.A0; c.V0 = c.A0 << 16; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 16, c.V0, (sll_input)); };
            // Shifting left and then arithmetic-right by 16 sign-extends the low halfword of A0,
            // so A0 = 3 gives V1 = 3.
            var sra_input = (uint) c.V0; c.V1 = (uint) ((int) c.V0 >> 16); if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 16, c.V1, (sra_input)); };
            c.V0 = (uint) (3); if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Id 0 selects the pointer at offset 7260, id 3 the one at 7268, and any other id the
            // one at 7264. The chosen pointer is passed to Font_SwitchFont in A0.
            if (c.V1 == 0) {
                c.V0 = (uint) (2147811328); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A0 = memory.ReadU32((uint) ((c.V0 + 7260))); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint) ((c.V0 + 7260)), c.A0);
            } else if (c.V1 == c.V0) {
                c.V0 = (uint) (2147811328); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = (uint) (2147811328); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A0 = memory.ReadU32((uint) ((c.V0 + 7268))); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint) ((c.V0 + 7268)), c.A0);
            } else {
                c.V0 = (uint) (2147811328); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A0 = memory.ReadU32((uint) ((c.V0 + 7264))); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint) ((c.V0 + 7264)), c.A0);
            }
            c.RA = (uint) (2147618460); if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.Font_SwitchFont__FPc(c, m);
        }
        // Restores the caller's RA saved on entry, then releases the 24-byte frame.
        c.RA = memory.ReadU32((uint) ((c.SP + 16))); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint) ((c.SP + 16)), c.RA);
        uint sp_orig_1 = c.SP; c.SP = c.SP + 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short) 24), c.SP, (sp_orig_1));
        return;
    }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(259)]
        public static void FETextRender_FullTextRGB__FPcssics(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[259];
            if (__hook != null) { __hook(c, m); return; }
            FETextRender_FullTextRGB__FPcssics_Orig(c, m);
        }
    }
}
