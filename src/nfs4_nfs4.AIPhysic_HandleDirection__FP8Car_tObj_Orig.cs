/*
 * Updates steering state for the car object whose address arrives in A0, but only while the word
 * at offset 1776 holds -1. It tests whether the word at 1396 lies outside a window of 655360
 * either side of the word at 1816, on the side matching the sign of the word at 1796. If so, it
 * sets 1780 to a global word minus 24. If the word at 1772 is below that global minus 1780, it
 * writes 1 to 1776 and the global to 1780. It then clamps 1372 to ±1310720 and zeroes 1816. A
 * second method sends calls through hook slot 280 before falling back to its _Orig routine.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void AIPhysic_HandleDirection__FP8Car_tObj_Orig(CpuContext c, IMemory m) {
            PSMemory b = (PSMemory) m;
            // A1 keeps the car pointer for every field access, because A0 is reused later for the
            // words at 1396 and 1780.
            c.A1 = c.A0;
            // Each PgxpCpu call mirrors the operation just before it, with register numbers, and
            // only when CpuTracking is on; it does not change any value this method computes.
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
            c.V1 = b.ReadU32(c.A1 + 1776u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 1776u, c.V1);
            c.V0 = 4294967295;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Any value other than -1 at 1776 returns at once, so no field is written, the clamp
            // does not run and 1816 is not cleared.
            if (c.V1 != c.V0) {
                c.V0 = 4294311936;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                return;
            }

            c.V0 = 4294311936;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = b.ReadU32(c.A1 + 1816u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 1816u, c.V1);
            c.A0 = b.ReadU32(c.A1 + 1396u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 1396u, c.A0);
            {
                var lhs = c.V1;
                var rhs = c.V0;
                // 4294311936 is -655360 as a signed word, so V0 becomes the lower bound [1816] -
                // 655360.
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, lhs, rhs);
            }
            {
                var lhs = c.A0;
                var rhs = c.V0;
                c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, lhs, rhs);
            }
            // skipLimitCheck jumps straight to the store when [1396] is below the lower bound and
            // [1796] is positive; skipTargetStore leaves 1780 unchanged when neither side's
            // condition holds.
            bool skipLimitCheck = false;
            bool skipTargetStore = false;
            if (c.V0 == 0) {
                c.V0 = 655360;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 655360;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = b.ReadU32(c.A1 + 1796u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 1796u, c.V0);
                // Example: [1816]=1000000 and [1396]=200000 give a lower bound of 344640, so the
                // store happens if [1796] > 0; otherwise the upper test fails against 1655360 and
                // the store is skipped.
                if ((int) c.V0 > 0) {
                    c.V0 = 2148663296;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    skipLimitCheck = true;
                } else {
                    c.V0 = 2148663296;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // V0 is reloaded with 655360 so the next add forms the upper bound.
                    c.V0 = 655360;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
            }

            if (!skipLimitCheck) {
                {
                    var lhs = c.V1;
                    var rhs = c.V0;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, lhs, rhs);
                }
                {
                    var lhs = c.V0;
                    var rhs = c.A0;
                    // Sets V0 only when the upper bound [1816] + 655360 is below [1396].
                    c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, lhs, rhs);
                }
                if (c.V0 == 0) {
                    c.V0 = 2148663296;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    skipTargetStore = true;
                } else {
                    c.V0 = 2148663296;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = b.ReadU32(c.A1 + 1796u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 1796u, c.V0);
                    // Only a strictly negative [1796] reaches the store here, so a zero at 1796
                    // stores on neither side.
                    if ((int) c.V0 >= 0) {
                        c.V0 = 2148663296;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        skipTargetStore = true;
                    } else {
                        c.V0 = 2148663296;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = 2148663296;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                }
            }

            if (!skipTargetStore) {
                // Both paths into this block leave V0 at 0x80130000, so this reads the global word
                // at 0x80130000 - 3224, and the value minus 24 goes to 1780.
                c.V0 = b.ReadU32(c.V0 - 3224u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3224u, c.V0);
                {
                    var src = c.V0;
                    c.V0 = c.V0 - 24u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -24, c.V0, src);
                }
                b.WriteU32(c.A1 + 1780u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 1780u, c.V0);
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            {
                var src = c.V0;
                // A2 + 4 equals 0x80130000 - 3224, the same global word read for the store.
                c.A2 = c.V0 - 3228u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, -3228, c.A2, src);
            }
            c.V1 = b.ReadU32(c.A2 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 4u, c.V1);
            c.A0 = b.ReadU32(c.A1 + 1780u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 1780u, c.A0);
            c.V0 = b.ReadU32(c.A1 + 1772u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 1772u, c.V0);
            {
                var lhs = c.V1;
                var rhs = c.A0;
                // V1 becomes the global minus [1780]; right after a store this is exactly 24.
                c.V1 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, lhs, rhs);
            }
            {
                var lhs = c.V0;
                var rhs = c.V1;
                // Example: after a store the difference is 24, so 1776 is written only if [1772] <
                // 24 as a signed value.
                c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
            }
            if (c.V0 == 0) {
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            } else {
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // While 1776 holds 1, a later call of this method returns at the first test.
                b.WriteU32(c.A1 + 1776u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 1776u, c.V0);
                c.V0 = b.ReadU32(c.A2 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 4u, c.V0);
                b.WriteU32(c.A1 + 1780u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 1780u, c.V0);
            }
            c.V0 = b.ReadU32(c.A1 + 1372u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 1372u, c.V0);
            // 1310720 is the clamp bound, and V1 keeps it for both the upper and the lower check.
            c.V1 = 1310720;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            {
                var lhs = c.V1;
                var rhs = c.V0;
                c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, lhs, rhs);
            }
            if (c.V0 != 0) {
                b.WriteU32(c.A1 + 1372u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 1372u, c.V1);
            }
            c.V0 = b.ReadU32(c.A1 + 1372u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 1372u, c.V0);
            {
                var lhs = (uint)0;
                var rhs = c.V0;
                // Negating [1372] lets the same bound in V1 test the lower side: for [1372] =
                // -2000000 the negation is 2000000, which exceeds 1310720, so 4293656576
                // (-1310720) is stored.
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
            }
            {
                var lhs = c.V1;
                var rhs = c.V0;
                c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, lhs, rhs);
            }
            if (c.V0 == 0) {
                c.V0 = 4293656576;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 4293656576;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                b.WriteU32(c.A1 + 1372u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 1372u, c.V0);
            }
            // Every call that passes the -1 test ends by zeroing 1816.
            b.WriteU32(c.A1 + 1816u, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 1816u, 0);
        }
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(280)]
        public static void AIPhysic_Preperation__FP8Car_tObj(CpuContext c, IMemory m) {
            {
                // A handler in slot 280 fully replaces the original routine; the _Orig call runs
                // only when the slot is null.
                var t = __HookSlots[280];
                if (t != null) {
                    t(c, m);
                    return;
                }
            }
            AIPhysic_Preperation__FP8Car_tObj_Orig(c, m);
        }
    }
}
