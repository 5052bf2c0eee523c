/*
 * Computes a three-word difference vector inside the object addressed by A0: the words at +1800,
 * +1804 and +1808, minus those at +160, +164 and +168, are stored at +1744, +1748 and +1752, and
 * the word at +1812 is copied to +1816. Each public entry point runs the delegate in its hook slot
 * if one is installed, and otherwise runs its `_Orig` body.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(283)]
        public static void AIPhysic_TargetedGetDesiredVector__FP8Car_tObj(CpuContext c, IMemory m) {
            // A non-null hook replaces the original body entirely, and `_Orig` runs only when slot
            // 283 is empty.
            var __hook = __HookSlots[283];
            if (__hook is not null) {
                __hook(c,m);
                return;
            }
            AIPhysic_TargetedGetDesiredVector__FP8Car_tObj_Orig(c,m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AIPhysic_TargetedGetDesiredVector__FP8Car_tObj_Orig(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException if the memory passed in is not a PSMemory.
            PSMemory mem = (PSMemory)m;
            c.V0 = mem.ReadU32(c.A0 + 1800u);
            // Each Pgxp call repeats the load, subtract or store it follows, using MIPS register
            // numbers (2 = V0, 3 = V1, 5 = A1, 6 = A2); none of them changes a result.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 1800u, c.V0);
            c.A1 = mem.ReadU32(c.A0 + 160u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 160u, c.A1);
            c.V1 = mem.ReadU32(c.A0 + 1804u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 1804u, c.V1);
            c.A2 = mem.ReadU32(c.A0 + 164u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A0 + 164u, c.A2);
            uint in3 = c.V0;
            uint in4 = c.A1;
            // The unsigned subtraction wraps into a two's-complement difference; for example, 200
            // minus 500 gives 0xFFFFFED4, which is -300.
            c.V0 = in3 - in4;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, in3, in4);
            mem.WriteU32(c.A0 + 1744u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 1744u, c.V0);
            // Reading +1808 only after storing +1744 is harmless, because none of the stored
            // offsets overlaps the words read.
            c.V0 = mem.ReadU32(c.A0 + 1808u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 1808u, c.V0);
            uint in0 = c.V1;
            uint in1 = c.A2;
            c.V1 = in0 - in1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 6, c.V1, in0, in1);
            mem.WriteU32(c.A0 + 1748u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 1748u, c.V1);
            c.V1 = mem.ReadU32(c.A0 + 168u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 168u, c.V1);
            c.A1 = mem.ReadU32(c.A0 + 1812u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 1812u, c.A1);
            uint in2 = c.V0;
            uint in5 = c.V1;
            c.V0 = in2 - in5;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, in2, in5);
            mem.WriteU32(c.A0 + 1752u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 1752u, c.V0);
            // The word from +1812 is stored unchanged.
            mem.WriteU32(c.A0 + 1816u, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A0 + 1816u, c.A1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(284)]
        public static void AIPhysic_CheckIfOutOfControl__FP8Car_tObj(CpuContext c, IMemory m) {
            // Slot 284 follows the same pattern: a hook replaces the original body.
            var __hook = __HookSlots[284];
            if (__hook is not null) {
                __hook(c,m);
                return;
            }
            AIPhysic_CheckIfOutOfControl__FP8Car_tObj_Orig(c,m);
        }
    }
}
