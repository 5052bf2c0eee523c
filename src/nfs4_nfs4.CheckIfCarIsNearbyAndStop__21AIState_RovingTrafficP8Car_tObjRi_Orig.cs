// Includes: AIState_RovingTraffic::Execute, CheckIfCarIsNearbyAndStop.

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Decides what code to store in the word that A2 points to, for the car whose pointer is the
    /// first word of the object at A0 and another car passed in A1. It stores 2 when A1 is that
    /// same car, when A1's byte at offset 145 is zero, or when the two cars' words at offset 1396
    /// differ too much. It stores 0 when the spline distance is too large, and 1 after a horn call
    /// when the dot-product check is positive. It stores nothing when that check is zero or
    /// negative.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckIfCarIsNearbyAndStop__21AIState_RovingTrafficP8Car_tObjRi_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint sp = c.SP;
        // Opens a 56-byte frame that holds RA and S0–S3. Each Pgxp.CpuTracking line only mirrors
        // the operation just before it into PgxpCpu, using MIPS register numbers (29 SP, 31 RA,
        // 16–19 S0–S3, 2–7 V0–A3), and changes no program state.
        c.SP = unchecked(c.SP - 56U);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -56, c.SP, sp);
        mem.WriteU32(c.SP + 40, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40, c.S2);
        // The A0 object pointer moves to S2 and the other car to S0 because A0 and A1 are reused
        // as arguments for every later call, while S registers are preserved across them.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        mem.WriteU32(c.SP + 32, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        mem.WriteU32(c.SP + 48, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 48, c.RA);
        mem.WriteU32(c.SP + 44, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 44, c.S3);
        mem.WriteU32(c.SP + 36, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36, c.S1);
        // A0 now holds this object's car. It stays untouched so that it is the first argument of
        // the first AIWorld_SplineDistance call below.
        c.A0 = mem.ReadU32(c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2, c.A0);
        // When the other car is the object's own car, the result is 2 and no distance is computed.
        if (c.A0 == c.S0)
        {
            // The output pointer goes into S3 in both branches, since A2 is overwritten by later
            // calls such as the horn call.
            c.S3 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 6, c.S3);
            c.V0 = 2U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.S3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3, c.V0);
        }
        else
        {
            c.S3 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 6, c.S3);
            // A zero byte at offset 145 of the other car ends the check early with result 2.
            c.V0 = mem.ReadU8(c.S0 + 145);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 == 0U)
            {
                c.V0 = 2U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU32(c.S3, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3, c.V0);
            }
            else
            {
                c.V0 = 2U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                c.RA = 2147951068U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Arguments are A0 = own car (loaded at the top) and A1 = other car. The V0 = 2
                // set just before is replaced by the returned distance.
                AIWorld_SplineDistance__FP8Car_tObjT0(c, m);
                // Only the sign of the first call's result picks a branch. Each branch calls again
                // and uses the second result, so V1 ends as that result or its negation, the
                // absolute value when both calls agree. Example: a first result of -5 takes the
                // else branch, and a second result of -5 gives V1 = 0 - (-5) = 5.
                if ((int)c.V0 > 0)
                {
                    c.A0 = mem.ReadU32(c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2, c.A0);
                    c.A1 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                    c.RA = 2147951088U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    AIWorld_SplineDistance__FP8Car_tObjT0(c, m);
                    c.V1 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                }
                else
                {
                    c.A0 = mem.ReadU32(c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2, c.A0);
                    c.A1 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                    c.RA = 2147951108U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    AIWorld_SplineDistance__FP8Car_tObjT0(c, m);
                    uint acc = 0U;
                    uint sv0 = c.V0;
                    c.V1 = acc - sv0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 2, c.V1, acc, sv0);
                }
                // Signed compare of 786432 against the absolute distance. If V1 is greater, 0 is
                // stored and nothing else is checked. Example: V1 = 900000 stores 0, while V1 =
                // 786432 goes on to the next test.
                c.V0 = 786432U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint sv2 = c.V0;
                uint sv3 = c.V1;
                c.V0 = (int)sv2 < (int)sv3 ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, sv2, sv3);
                if (c.V0 != 0U)
                {
                    mem.WriteU32(c.S3, 0U);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S3, 0U);
                }
                else
                {
                    // Reads the word at offset 1396 from both cars. A0 = own value minus the other
                    // car's value.
                    c.V0 = mem.ReadU32(c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
                    c.V1 = mem.ReadU32(c.S0 + 1396);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 1396, c.V1);
                    c.A1 = mem.ReadU32(c.V0 + 1396);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 1396, c.A1);
                    uint sv5 = c.A1;
                    uint sv7 = c.V1;
                    c.A0 = sv5 - sv7;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 5, 3, c.A0, sv5, sv7);
                    bool inRange;
                    // Both branches test whether the absolute difference is at most 655359 (589824
                    // | 65535). Example: own 100000 and other 800000 give A0 = -700000, so V1 =
                    // 700000, which exceeds 655359; inRange is false and 2 is stored.
                    if ((int)c.A0 <= 0)
                    {
                        c.V0 = 589824U;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        uint sv30 = c.V0;
                        c.V0 = c.V0 | 65535U;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 65535, c.V0, sv30);
                        uint sv31 = c.V1;
                        uint sv32 = c.A1;
                        c.V1 = sv31 - sv32;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 5, c.V1, sv31, sv32);
                        uint sv33 = c.V0;
                        uint sv34 = c.V1;
                        c.V0 = (int)sv33 < (int)sv34 ? 1U : 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, sv33, sv34);
                        inRange = c.V0 == 0U;
                    }
                    else
                    {
                        c.V0 = 589824U;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        uint sv8 = c.V0;
                        c.V0 = c.V0 | 65535U;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 65535, c.V0, sv8);
                        uint sv9 = c.V0;
                        uint sv11 = c.A0;
                        c.V0 = (int)sv9 < (int)sv11 ? 1U : 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, sv9, sv11);
                        inRange = c.V0 == 0U;
                    }
                    // This V0 = 2 is stored only when the value is out of range. The in-range path
                    // overwrites V0 before it is used.
                    c.V0 = 2U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (!inRange)
                    {
                        mem.WriteU32(c.S3, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3, c.V0);
                    }
                    else
                    {
                        // Computes other-minus-own deltas of the words at offsets 160, 164 and 168
                        // and saves them at SP+16, SP+20 and SP+24. The saved copies keep the
                        // deltas while the fixedmult calls clobber the argument and return
                        // registers.
                        c.V0 = mem.ReadU32(c.S2);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
                        c.A1 = mem.ReadU32(c.S0 + 160);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 160, c.A1);
                        c.V0 = mem.ReadU32(c.V0 + 160);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 160, c.V0);
                        uint sv14 = c.A1;
                        uint sv16 = c.V0;
                        c.A1 = sv14 - sv16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 2, c.A1, sv14, sv16);
                        mem.WriteU32(c.SP + 16, c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 16, c.A1);
                        c.V1 = mem.ReadU32(c.S2);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2, c.V1);
                        c.V0 = mem.ReadU32(c.S0 + 164);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 164, c.V0);
                        c.V1 = mem.ReadU32(c.V1 + 164);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 164, c.V1);
                        uint sv17 = c.V0;
                        uint sv19 = c.V1;
                        c.V0 = sv17 - sv19;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, sv17, sv19);
                        mem.WriteU32(c.SP + 20, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
                        c.V1 = mem.ReadU32(c.S2);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2, c.V1);
                        c.V0 = mem.ReadU32(c.S0 + 168);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 168, c.V0);
                        c.V1 = mem.ReadU32(c.V1 + 168);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 168, c.V1);
                        uint sv20 = c.V0;
                        uint sv22 = c.V1;
                        c.V0 = sv20 - sv22;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, sv20, sv22);
                        mem.WriteU32(c.SP + 24, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
                        c.V0 = mem.ReadU32(c.S2);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
                        // The first fixedmult gets A0 = own word at offset 264 and A1 = the
                        // offset-160 delta, which is still in A1 from the subtraction above.
                        c.A0 = mem.ReadU32(c.V0 + 264);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 264, c.A0);
                        c.RA = 2147951292U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        fixedmult(c, m);
                        c.V1 = mem.ReadU32(c.S2);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2, c.V1);
                        c.A1 = mem.ReadU32(c.SP + 20);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 20, c.A1);
                        c.A0 = mem.ReadU32(c.V1 + 268);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 268, c.A0);
                        // Each product is parked in S0 or S1 before the next fixedmult call
                        // overwrites V0. The second and third calls reload their delta from the
                        // stack and pair it with own words at offsets 268 and 272.
                        c.S0 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                        c.RA = 2147951312U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        fixedmult(c, m);
                        c.V1 = mem.ReadU32(c.S2);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2, c.V1);
                        c.A1 = mem.ReadU32(c.SP + 24);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 24, c.A1);
                        c.A0 = mem.ReadU32(c.V1 + 272);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 272, c.A0);
                        c.S1 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
                        c.RA = 2147951332U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        fixedmult(c, m);
                        // S0 becomes the sum of the three products, a dot product of own words
                        // 264/268/272 with the position delta. Only its sign is used.
                        uint sv24 = c.S0;
                        uint sv26 = c.S1;
                        c.S0 = sv24 + sv26;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 17, c.S0, sv24, sv26);
                        uint sv27 = c.S0;
                        uint sv29 = c.V0;
                        c.S0 = sv27 + sv29;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, sv27, sv29);
                        // When the sum is zero or negative, only A1 is set and nothing is stored
                        // through S3, so the output word keeps whatever the caller left there.
                        // Example: products 3, -5 and 1 sum to -1, so there is no store.
                        if ((int)c.S0 <= 0)
                        {
                            c.A1 = 4U;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        }
                        else
                        {
                            c.A1 = 4U;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            c.A2 = 16U;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                            // Calls AudioClc_HonkHorn with own car, 4, 16 and 8. It then clears
                            // the word at offset 1372 of own car and stores 1 as the result.
                            c.A0 = mem.ReadU32(c.S2);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2, c.A0);
                            c.A3 = 8U;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                            c.RA = 2147951364U;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            AudioClc_HonkHorn__FP8Car_tObjiii(c, m);
                            c.V0 = mem.ReadU32(c.S2);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
                            mem.WriteU32(c.V0 + 1372, 0U);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 1372, 0U);
                            c.V0 = 1U;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            mem.WriteU32(c.S3, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3, c.V0);
                        }
                    }
                }
            }
        }
        // The epilogue restores RA and S0–S3 from the frame and pops 56 bytes, so callers see
        // those registers unchanged, as the calling convention requires.
        c.RA = mem.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 48, c.RA);
        c.S3 = mem.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 44, c.S3);
        c.S2 = mem.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40, c.S2);
        c.S1 = mem.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36, c.S1);
        c.S0 = mem.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
        uint san = c.SP;
        c.SP = unchecked(c.SP + 56U);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 56, c.SP, san);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(400)]
    public static void Execute__21AIState_RovingTraffic(CpuContext c, IMemory m)
    {
        // If a delegate is installed in hook slot 400, it runs with the same context and memory in
        // place of Execute__21AIState_RovingTraffic_Orig, and that method is then not called at
        // all. With an empty slot, the _Orig method runs directly.
        var slot = __HookSlots[400];
        if (slot is not null) { slot(c, m); return; }
        Execute__21AIState_RovingTraffic_Orig(c, m);
    }
}
