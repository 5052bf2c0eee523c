/*
 * Swaps in a controller's shape file for a controller-config screen by emulating the routine on
 * the shared CPU context and memory. The public entry first checks a hook slot and, if a hook is
 * registered there, runs it instead of the emulated routine. The routine compares the halfword at
 * object offset 150 with the byte at offset 372, both used as indexes into a table of 4-byte
 * entries. It starts an async shape-file load when needed and records the new index at offset 150.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled {
    public static partial class nfs4_front {
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(744)]
        public static void SwapInController__23tScreenControllerConfig(CpuContext c, IMemory m) {
            // A registered hook fully replaces the emulated routine, since the routine is skipped
            // once the hook returns.
            var __s = __HookSlots[744]; if (__s != null) { __s(c, m); return; }
            SwapInController__23tScreenControllerConfig_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SwapInController__23tScreenControllerConfig_Orig(CpuContext c, IMemory _m) {
            PSMemory m = (PSMemory)_m;
            uint __ssp = c.SP;
            // The 24-byte frame holds the caller's S0 at SP+16 and RA at SP+20, which are restored
            // in reverse before returning.
            c.SP = c.SP - 24;
            if (CpuTracking) Addi(29, 29, unchecked((short)(-24)), c.SP, __ssp);
            m.WriteU32(c.SP + 16U, c.S0);
            if (CpuTracking) Sw(16, c.SP + 16U, c.S0);
            c.S0 = c.A0;
            if (CpuTracking) Move(16, 4, c.S0);
            m.WriteU32(c.SP + 20U, c.RA);
            if (CpuTracking) Sw(31, c.SP + 20U, c.RA);
            // The halfword is sign-extended, so a stored 0xFFFF becomes 0xFFFFFFFF and matches the
            // -1 constant below.
            c.V1 = unchecked((uint)(short)m.ReadU16(c.S0 + 150U));
            if (CpuTracking) Lh(3, c.S0 + 150U, c.V1);
            c.V0 = 4294967295U;
            if (CpuTracking) Const(2, c.V0);
            bool __load = true;
            // -1 at offset 150 means no index has been stored yet, so the load is forced without
            // calling the check routine.
            if (c.V1 == c.V0) {
            c.A0 = 2147811328U;
            if (CpuTracking) Lui(4, c.A0);
            } else {
            c.A0 = 2147811328U;
            if (CpuTracking) Lui(4, c.A0);
            { uint __dlr = c.A0; c.A0 = c.A0 + 9592U;
            if (CpuTracking) Addi(4, 4, 9592, c.A0, __dlr); }
            { uint __dlr = c.V1; c.V1 = c.V1 << 2;
            if (CpuTracking) Sll(3, 3, 2, c.V1, __dlr); }
            { uint __dlr = c.V1; uint __dlr_r = c.A0; c.V1 = __dlr + __dlr_r;
            if (CpuTracking) Add(3, 3, 4, c.V1, __dlr, __dlr_r); }
            c.V0 = m.ReadU8(c.S0 + 372U);
            if (CpuTracking) Invalidate(2);
            c.A1 = m.ReadU32(c.V1);
            if (CpuTracking) Lw(5, c.V1, c.A1);
            { uint __dlr = c.V0; c.V0 = c.V0 << 2;
            if (CpuTracking) Sll(2, 2, 2, c.V0, __dlr); }
            { uint __dlr = c.V0; uint __dlr_r = c.A0; c.V0 = __dlr + __dlr_r;
            if (CpuTracking) Add(2, 2, 4, c.V0, __dlr, __dlr_r); }
            c.A0 = m.ReadU32(c.V0);
            if (CpuTracking) Lw(4, c.V0, c.A0);
            c.RA = 2147760924U;
            if (CpuTracking) Const(31, c.RA);
            // A0 receives the table entry for the byte at offset 372 and A1 the entry for the
            // halfword at offset 150.
            nfs4_nfs4.func_800E6968(c, m);
            // A non-zero result from the call means a load is needed.
            __load = c.V0 != 0; }
            if (__load) {
            c.V0 = 2147811328U;
            if (CpuTracking) Lui(2, c.V0);
            c.V1 = m.ReadU8(c.S0 + 372U);
            if (CpuTracking) Invalidate(3);
            { uint __dlr = c.V0; c.V0 = c.V0 + 9592U;
            if (CpuTracking) Addi(2, 2, 9592, c.V0, __dlr); }
            { uint __dlr = c.V1; c.V1 = c.V1 << 2;
            if (CpuTracking) Sll(3, 3, 2, c.V1, __dlr); }
            { uint __dlr = c.V1; uint __dlr_r = c.V0; c.V1 = __dlr + __dlr_r;
            if (CpuTracking) Add(3, 3, 2, c.V1, __dlr, __dlr_r); }
            c.A1 = m.ReadU32(c.V1);
            if (CpuTracking) Lw(5, c.V1, c.A1);
            c.A0 = c.S0;
            if (CpuTracking) Move(4, 16, c.A0);
            c.RA = 2147760964U;
            if (CpuTracking) Const(31, c.RA);
            // The object is passed in A0 and the table entry selected by the byte at offset 372 is
            // passed in A1.
            AsyncLoadSwapShapeFile__7tScreenPc(c, m);
            c.V0 = m.ReadU8(c.S0 + 372U);
            if (CpuTracking) Invalidate(2);
            // Storing the byte at offset 372 into offset 150 makes a later call with the same byte
            // pass the previous index to the check routine.
            m.WriteU16(c.S0 + 150U, (ushort)c.V0);
            if (CpuTracking) Sh(2, c.S0 + 150U, c.V0);
            }
            c.RA = m.ReadU32(c.SP + 20U);
            if (CpuTracking) Lw(31, c.SP + 20U, c.RA);
            c.S0 = m.ReadU32(c.SP + 16U);
            if (CpuTracking) Lw(16, c.SP + 16U, c.S0);
            __ssp = c.SP; c.SP = c.SP + 24;
            if (CpuTracking) Addi(29, 29, unchecked((short)24), c.SP, __ssp);
        }

        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(745)]
        public static void SetCurrentController__23tScreenControllerConfigb(CpuContext c, IMemory m) {
            // Dispatch follows the same pattern as slot 744, with the emulated body in the _Orig
            // method.
            var __s = __HookSlots[745]; if (__s != null) { __s(c, m); return; }
            SetCurrentController__23tScreenControllerConfigb_Orig(c, m);
        }
    }
}
