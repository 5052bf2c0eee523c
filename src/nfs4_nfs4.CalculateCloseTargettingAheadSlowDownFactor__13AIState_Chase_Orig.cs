/*
 * Reads a signed 32-bit word at A0 + 104, takes its magnitude, and returns in V0 one of five
 * constants, chosen by which range the magnitude falls in. When Pgxp.CpuTracking is on, each
 * register step is also passed to PgxpCpu, so the tracker sees the same values. The second method
 * runs whatever is in hook slot 385 for CloseTargeting__13AIState_Chase, and otherwise calls the
 * _Orig body.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CalculateCloseTargettingAheadSlowDownFactor__13AIState_Chase_Orig(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException unless the memory passed in is a PSMemory.
            var mem = (PSMemory)m;
            c.V0 = 1900544;                                             // V0 = 001D0000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // V1 holds the signed value whose magnitude selects the result; A0 must point at the
            // structure holding it.
            c.V1 = mem.ReadU32(c.A0 + 104);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 104, c.V1);
            uint prev = c.V0;
            c.V0 = c.V0 | 65535;                                       // V0 = 001DFFFF
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 65535, c.V0, prev);
            // Negating turns the value into its magnitude. 0x80000000 stays negative after
            // negation, so it fails the first test and returns 62259.
            if ((int)c.V1 < 0) {
                uint zero = 0; uint value = c.V1; c.V1 = zero - value;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, zero, value);
            }
            // Signed compare; V0 becomes 1 only when the magnitude is at least 0x1E0000.
            uint lhs = c.V0; uint rhs = c.V1; c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
            if (c.V0 != 0) {
                // A1 starts at 39321. This is the result for magnitudes above 0xC7FFFF, because no
                // inner range overwrites it.
                c.A1 = 39321; if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, 39321, c.A1, 0);
                c.V0 = 3211264;                                         // V0 = 00310000
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                prev = c.V0;
                c.V0 = c.V0 | 65535;                                   // V0 = 0031FFFF
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 65535, c.V0, prev);
                lhs = c.V0; rhs = c.V1; c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
                // Magnitudes from 0x1E0000 to 0x31FFFF give 52428. The V0 loads in these branches
                // are discarded by the final move.
                if (c.V0 == 0) {
                    c.V0 = 6488064;                                     // V0 = 00630000
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.A1 = 52428; if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, 52428, c.A1, 0);
                }
                else {
                    c.V0 = 6488064;                                     // V0 = 00630000
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    prev = c.V0;
                    c.V0 = c.V0 | 65535;                                // V0 = 0063FFFF
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 65535, c.V0, prev);
                    lhs = c.V0; rhs = c.V1; c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
                    // Magnitudes from 0x320000 to 0x63FFFF also give 52428.
                    if (c.V0 == 0) {
                        c.V0 = 9764864;                                 // V0 = 00950000
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.A1 = 52428; if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, 52428, c.A1, 0);
                    }
                    else {
                        c.V0 = 9764864;                                 // V0 = 00950000
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        prev = c.V0;
                        c.V0 = c.V0 | 65535;                            // V0 = 0095FFFF
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 65535, c.V0, prev);
                        lhs = c.V0; rhs = c.V1; c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
                        // Magnitudes from 0x640000 to 0x95FFFF give 49152.
                        if (c.V0 == 0) {
                            c.V0 = 13041664;                            // V0 = 00C70000
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.A1 = 49152; if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, 49152, c.A1, 0);
                        }
                        else {
                            c.V0 = 13041664;                            // V0 = 00C70000
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            prev = c.V0;
                            c.V0 = c.V0 | 65535;                        // V0 = 00C7FFFF
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 65535, c.V0, prev);
                            lhs = c.V0; rhs = c.V1; c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
                            // Magnitudes from 0x960000 to 0xC7FFFF give 45875. For example,
                            // 0xA00000 exceeds 0x95FFFF but not 0xC7FFFF, so it lands here.
                            if (c.V0 == 0) {
                                c.A1 = 45875; if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, 45875, c.A1, 0);
                            }
                        }
                    }
                }
            }
            else {
                // Magnitudes up to 0x1DFFFF, including zero, end here; the second write wins, so
                // the result is 62259.
                c.A1 = 39321; if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, 39321, c.A1, 0);
                c.A1 = 62259; if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, 62259, c.A1, 0);
            }
            // The chosen constant moves from A1 into V0, the return register, replacing whatever
            // the range tests left there.
            c.V0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(385)]
        public static void CloseTargeting__13AIState_Chase(CpuContext c, IMemory m) {
            // A non-null entry in slot 385 replaces the _Orig call completely rather than running
            // alongside it.
            var hook = __HookSlots[385];
            if (hook != null) { hook(c, m); return; }
            nfs4_nfs4.CloseTargeting__13AIState_Chase_Orig(c, m);
        }
    }
}
