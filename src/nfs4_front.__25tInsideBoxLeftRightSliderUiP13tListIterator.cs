/*
 * Routes three entry points through numbered hook slots, running an installed hook in place of the
 * translated body. The translated bodies work on a guest CPU context and memory. They keep a
 * 24-byte stack frame, call other translated routines and store fields relative to the object
 * pointer passed in A0. When Pgxp.CpuTracking is on, each register and memory step is mirrored
 * into PgxpCpu with the matching register numbers.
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

        [HookSlot(228)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void __25tInsideBoxLeftRightSliderUiP13tListIterator(CpuContext c, IMemory m)
        {
            // A hook fully replaces the original body, so a hook that still needs the original
            // behaviour must call the _Orig method itself.
            var __h = __HookSlots[228];
            if (__h != null) { __h(c, m); return; }
            __25tInsideBoxLeftRightSliderUiP13tListIterator_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void __25tInsideBoxLeftRightSliderUiP13tListIterator_Orig(CpuContext c, IMemory m)
        {
            var ps  = (PSMemory)m;
            uint sp = c.SP;
            c.SP   -= 24; 
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, sp);
            // S0 and RA are saved because S0 is reused to hold the object pointer across the call
            // and RA is overwritten for that call. Both are restored before returning.
            ps.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            ps.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            c.RA = 0x8001F3FC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The base routine receives the same A0. S0 keeps the pointer because the callee may
            // change A0.
            __24tMenuItemLeftRightSliderUiP13tListIterator(c, m);
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            // lui 0x8001 shifted left 16 gives 0x80010000, and adding 0xBC0 gives 0x80010BC0. It
            // is stored at object+24 after the base routine has run, so this value overrides
            // anything the call left there.
            c.V1 = 0x8001u;
            c.V1 = unchecked(c.V1 << 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint v1Before = c.V1;
            c.V1 += 0xBC0;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)3008, c.V1, v1Before);
            ps.WriteU32(c.V0 + 24, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 24, c.V1);
            c.V1 = 5;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // Clears the halfword at +8 and stores 5 in the halfword at +38. V0 returns the object
            // pointer taken from S0.
            ps.WriteU16(c.V0 + 8, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 8, 0u);
            ps.WriteU16(c.V0 + 38, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 38, c.V1);
            // Restores the saved registers and returns SP to its entry value, so the caller sees
            // S0 and SP unchanged.
            c.RA = ps.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
            c.S0 = ps.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint spBefore = c.SP;
            c.SP += 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, spBefore);
        }

        [HookSlot(229)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001F428(CpuContext c, IMemory m)
        {
            var __h = __HookSlots[229];
            if (__h != null) { __h(c, m); return; }
            func_8001F428_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001F428_Orig(CpuContext c, IMemory m)
        {

            var ps  = (PSMemory ) m;
            uint sp = c.SP;
            c.SP   -= 24; 
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, sp);
            // Builds the same 0x80010BC0 and stores it at A0+24 before the call, so func_80024B74
            // sees the field already set and A0 unchanged.
            c.V0 = 0x8001u;
            c.V0 = unchecked(c.V0 << 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint v0Before = c.V0;
            c.V0 += 0xBC0;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)3008, c.V0, v0Before);
            // Only RA needs saving here because S0 is never touched.
            ps.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            ps.WriteU32(c.A0 + 24, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 24, c.V0);
            c.RA = 0x8001F440;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80024B74(c, m);
            c.RA = ps.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            uint spBefore = c.SP;
            c.SP += 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, spBefore);
        }

        [HookSlot(230)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Draw__25tInsideBoxLeftRightSlideriiib(CpuContext c, IMemory m)
        {
            // The _Orig body runs only when slot 230 is empty.
            var __h = __HookSlots[230];
            if (__h != null) { __h(c, m); return; }
            Draw__25tInsideBoxLeftRightSlideriiib_Orig(c, m);
        }
    }
}
