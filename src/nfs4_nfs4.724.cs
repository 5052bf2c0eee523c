/*
 * Two hook-dispatched routines: each public entry runs the hook installed in its slot, or falls
 * back to the _Orig body when the slot is empty. The _Orig body loads a word from memory, compares
 * it signed against 2, and stores one of two addresses at GP+6352. When CPU tracking is on, each
 * register step is mirrored to PGXP.
 */
using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1510)]
        public static void Hud_InitTables__Fv(CpuContext c, IMemory m) {
            // A non-null hook fully replaces the original body, and this dispatcher does not call
            // _Orig in that case.
            var hook = __HookSlots[1510];
            if (hook != null) {
                hook(c, m);
            } else {
                Hud_InitTables__Fv_Orig(c, m);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Hud_InitTables__Fv_Orig(CpuContext c, IMemory m) {
            PSMemory sm = (PSMemory)m;

            c.V1 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

            c.V0 = sm.ReadU32(c.V0 + 18540);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 18540, c.V0);

            uint a0_2 = c.V0;
            // Signed compare: a loaded value of 0 or 1, or any value with the top bit set, counts
            // as below 2.
            c.V0 = (uint)(((int)c.V0 < (int)2) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)2), c.V0, a0_2);

            // Below 2, the stored address is the V1 base + 7188; otherwise it is the base + 7264
            // (7188 + 76).
            if (c.V0 != 0) {
                uint tmp1 = c.V1;
                c.V1 = unchecked(c.V1 + 7188u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 3, unchecked((short)7188), c.V1, tmp1);
                }
            } else {
                uint tmp1 = c.V1;
                c.V1 = unchecked(c.V1 + 7188u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 3, unchecked((short)7188), c.V1, tmp1);
                }

                uint tmp2 = c.V1;
                c.V1 = unchecked(c.V1 + 76u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 3, unchecked((short)76), c.V1, tmp2);
                }
            }
            // The target depends on c.GP, which this method reads but never sets.
            sm.WriteU32(c.GP + 6352u, c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, c.GP + 6352u, c.V1);
            }
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1511)]
        public static void Hud_BuildETimeString__FP4SPRTi(CpuContext c, IMemory m) {
            // Same dispatch as slot 1510, using slot 1511.
            var hook = __HookSlots[1511];
            if (hook != null) {
                hook(c, m);
            } else {
                Hud_BuildETimeString__FP4SPRTi_Orig(c, m);
            }
        }
    }
}
