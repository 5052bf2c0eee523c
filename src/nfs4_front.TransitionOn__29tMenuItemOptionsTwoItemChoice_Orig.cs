/*
 * Runs a recompiled MIPS routine on an emulated CPU context and memory. It reads an object at A0,
 * follows two pointer hops to get a function pointer and a signed offset, calls that function on
 * the adjusted pointer with A1 set to -1, and stores 128 or 0 at offset 32 of the object. When
 * Pgxp.CpuTracking is on, each register or memory step is also reported to PgxpCpu.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Dispatch;

namespace Recompiled
{
    public static unsafe partial class nfs4_front
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TransitionOn__29tMenuItemOptionsTwoItemChoice_Orig(CpuContext c, IMemory m)
        {
            // This is a direct cast, so any IMemory that is not a PSMemory throws
            // InvalidCastException here.
            PSMemory b = (PSMemory)m;
            uint u = c.SP;
            // The 24-byte frame holds S0 at SP+16 and RA at SP+20, and both are restored before SP
            // is raised again.
            c.SP -= 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, u);
            b.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);

            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);

            b.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);

            c.V0 = b.ReadU32(c.S0 + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 28, c.V0);

            c.V1 = b.ReadU32(c.V0 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 12, c.V1);

            // The halfword is sign-extended, so the offset added to V0 can be negative; for
            // example, 0xFFF8 becomes -8.
            c.A0 = (uint)(short)(b.ReadU16(c.V1 + 16));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + 16, c.A0);

            { uint __pgxp_lhs = c.V0, __pgxp_rhs = c.A0; c.A0 = __pgxp_lhs + __pgxp_rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 4, c.A0, __pgxp_lhs, __pgxp_rhs); }

            c.V0 = b.ReadU32(c.V1 + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 20, c.V0);

            c.A1 = 4294967295U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);

            c.RA = 2147594068;
            Dispatcher.Call(c, m, c.V0);
            { uint __pgxp_lhs = c.V0, __pgxp_rhs = 255; c.V0 = __pgxp_lhs & __pgxp_rhs; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)255, c.V0, __pgxp_lhs); }

            { uint __pgxp_if = 0, __pgxp_in = c.V0; c.V0 = (uint)((__pgxp_if < __pgxp_in) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 0, 2, c.V0, __pgxp_if, __pgxp_in); }

            { uint __pgxp_in = c.V0, __pgxp_sa = 7; c.V0 = __pgxp_in << (int)__pgxp_sa; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 7, c.V0, __pgxp_in); }

            // Only the low byte of the call result counts: nonzero gives 1 << 7 = 128, and zero
            // gives 0.
            b.WriteU16(c.S0 + 32, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 32, c.V0);

            c.RA = b.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);

            c.S0 = b.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);

            u = c.SP;
            c.SP += 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(127)]
        public static void Draw__29tMenuItemOptionsTwoItemChoiceiib(CpuContext c, IMemory m)
        {
            // A registered hook replaces the original body rather than running before it.
            var hook = __HookSlots[127];
            if (hook != null) { hook(c, m); return; }

            Draw__29tMenuItemOptionsTwoItemChoiceiib_Orig(c, m);
        }
    }
}
