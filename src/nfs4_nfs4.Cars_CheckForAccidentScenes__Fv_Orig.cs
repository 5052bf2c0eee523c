/*
 * Runs the car accident-scene check against an emulated CPU context and memory, mirroring each
 * register write to the Pgxp tracker when tracking is on. It reads a state block at a fixed
 * address and acts only when the word at offset 12 is not 1 and the word at offset 0 is neither 1
 * nor 5. A flag word then selects one of two branches. When the flag is zero and two values match,
 * it builds the custom scene list and sets the flag. When the flag is nonzero and another pair
 * matches, it clears custom objects and resets that state. Cars_SortCars__Fv sends control to the
 * handler in __HookSlots slot 701 if one is set, and otherwise runs the original routine.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Cars_CheckForAccidentScenes__Fv_Orig(CpuContext c, IMemory m)
    {
        // Reads and writes go through PSMemory, while m is passed unchanged to the callees.
        var br = (PSMemory)m;
        uint t7 = c.SP;
            // Reserves 24 bytes of emulated stack. RA and S0 are saved at SP+20 and SP+16, and
            // every path restores them and raises SP by 24 at the end.
            c.SP = c.SP -24u; if (Pgxp.CpuTracking) Addi(29, 29, -24, c.SP, t7);
            c.V1 = 2148597760u; if (Pgxp.CpuTracking) Lui(3, c.V1);
            uint t9 = c.V1;
            // A0 points 17572 bytes past the base in V1, and the later reads at A0+12, A0+216 and
            // A0+220 index into this block.
            c.A0 = c.V1 + 17572u; if (Pgxp.CpuTracking) Addi(4, 3, 17572, c.A0, t9);
            br.WriteU32(c.SP + 20u, c.RA); if (Pgxp.CpuTracking) Sw(31, c.SP + 20u, c.RA);
            br.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) Sw(16, c.SP + 16u, c.S0);
            c.V0 = br.ReadU32(c.A0 + 12u); if (Pgxp.CpuTracking) Lw(2, c.A0 + 12u, c.V0);
            // S0 holds 1, which is used both as the comparison value and as the value stored into
            // the flag word.
            c.S0 = 1u; if (Pgxp.CpuTracking) Const(16, c.S0);
            if (c.V0 != c.S0) {
                // V1 still holds the base here, so this reads the word at A0+0.
                c.V1 = br.ReadU32(c.V1 + 17572u); if (Pgxp.CpuTracking) Lw(3, c.V1 + 17572u, c.V1);
                if (c.V1 == c.S0) {
                    c.V0 = 5u; if (Pgxp.CpuTracking) Const(2, c.V0);
                } else {
                    c.V0 = 5u; if (Pgxp.CpuTracking) Const(2, c.V0);
                    // The code goes on only when the word at A0+0 is neither 1 nor 5; the value 1
                    // exits with no state change.
                    if (c.V1 != c.V0) {
                        c.V0 = 2148794368u; if (Pgxp.CpuTracking) Lui(2, c.V0);
                        // When this flag word is zero the build branch runs, and when it is
                        // nonzero the clear branch runs.
                        c.V0 = br.ReadU32(c.V0 - 9652u); if (Pgxp.CpuTracking) Lw(2, c.V0 - 9652u, c.V0);
                        if (c.V0 == 0u) {
                            c.V0 = 2148597760u; if (Pgxp.CpuTracking) Lui(2, c.V0);
                            c.V0 = br.ReadU32(c.V0 + 3340u); if (Pgxp.CpuTracking) Lw(2, c.V0 + 3340u, c.V0);
                            // Follows the pointer stored at base+3340 and reads the word 864 bytes
                            // into its target.
                            c.V1 = br.ReadU32(c.V0 + 864u); if (Pgxp.CpuTracking) Lw(3, c.V0 + 864u, c.V1);
                            c.V0 = br.ReadU32(c.A0 + 216u); if (Pgxp.CpuTracking) Lw(2, c.A0 + 216u, c.V0);
                            if (c.V1 == c.V0) {
                                c.RA = 2148056316u; if (Pgxp.CpuTracking) Const(31, c.RA);
                                Scene_BuildCustomSceneList__Fv(c, m);
                                // Stores the V0 left by the scene-list call at GP+716, then sets
                                // the flag to 1 so later calls take the clear branch.
                                br.WriteU32(c.GP + 716u, c.V0); if (Pgxp.CpuTracking) Sw(2, c.GP + 716u, c.V0);
                                c.At = 2148794368u; if (Pgxp.CpuTracking) Lui(1, c.At);
                                br.WriteU32(c.At - 9652u, c.S0); if (Pgxp.CpuTracking) Sw(16, c.At - 9652u, c.S0);
                            }
                        } else {
                            c.V0 = 2148597760u; if (Pgxp.CpuTracking) Lui(2, c.V0);
                            c.V0 = br.ReadU32(c.V0 + 3340u); if (Pgxp.CpuTracking) Lw(2, c.V0 + 3340u, c.V0);
                            c.V1 = br.ReadU32(c.V0 + 864u); if (Pgxp.CpuTracking) Lw(3, c.V0 + 864u, c.V1);
                            // Uses the same pointer comparison as the build branch, but checks it
                            // against A0+220 instead of A0+216.
                            c.V0 = br.ReadU32(c.A0 + 220u); if (Pgxp.CpuTracking) Lw(2, c.A0 + 220u, c.V0);
                            if (c.V1 == c.V0) {
                                c.RA = 2148056260u; if (Pgxp.CpuTracking) Const(31, c.RA);
                                Object_ClearCustomObjects__Fv(c, m);
                                c.At = 2148794368u; if (Pgxp.CpuTracking) Lui(1, c.At);
                                // Zeroes both the flag and the stored GP+716 value, so a later
                                // call can take the build branch again.
                                br.WriteU32(c.At - 9652u, 0u); if (Pgxp.CpuTracking) Sw(0, c.At - 9652u, 0u);
                                br.WriteU32(c.GP + 716u, 0u); if (Pgxp.CpuTracking) Sw(0, c.GP + 716u, 0u);
                            }
                        }
                    }
                }
            }
            c.RA = br.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) Lw(31, c.SP + 20u, c.RA);
            c.S0 = br.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) Lw(16, c.SP + 16u, c.S0);
            uint t22 = c.SP;
            c.SP = c.SP + 24u; if (Pgxp.CpuTracking) Addi(29, 29, 24, c.SP, t22);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(701)]
    public static void Cars_SortCars__Fv(CpuContext c, IMemory m)
    {
        // A non-null handler fully replaces the original, and Cars_SortCars__Fv_Orig is not
        // called.
        var hook = __HookSlots[701];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        Cars_SortCars__Fv_Orig(c, m);
    }
}
