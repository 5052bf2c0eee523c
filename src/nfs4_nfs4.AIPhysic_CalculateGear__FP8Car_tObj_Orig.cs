/*
 * Picks a gear for the car object whose pointer arrives in A0 and returns it in V0. It compares
 * the absolute value of the signed word at car+1380 with per-gear limits, which are words in a
 * table starting at car+1432. Each routine takes its arguments in CpuContext registers (A0 the
 * car, A1 a gear) and returns in V0, so callers must load those registers first and read V0
 * afterwards. The gear search starts at the byte at car+1090 and moves one gear per pass:
 * func_80069E60 gives a gear's upper limit and AIPhysic_GearBottomSpeed__FP8Car_tObj6Gear_t gives
 * its lower limit. Each public entry point runs a hook from __HookSlots when one is registered,
 * instead of its _Orig body.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// The PgxpCpu calls that follow each register operation receive plain values rather than
        /// the context. They are skipped when Pgxp.CpuTracking is off, and their first arguments
        /// are MIPS register numbers (29 SP, 31 RA, 16 to 20 S0 to S4).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AIPhysic_CalculateGear__FP8Car_tObj_Orig(CpuContext c, IMemory m)
        {
            PSMemory b = (PSMemory)m;
            uint t26 = 0u;
            uint t27 = 0u;
            uint t28 = 0u;
            uint t29 = 0u;
            uint t30 = 0u;
            t27 = c.SP;
            // Opens a 40-byte frame with S0 to S4 at SP+16 to SP+32 and RA at SP+36. The epilogue
            // reads them back from the same slots, so these offsets must stay paired.
            c.SP = (uint)(c.SP - 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-40, c.SP, t27);
            b.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            // S2 keeps the car pointer for the whole function, because A0 is reloaded before every
            // call and the S registers are saved and restored by this function.
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            c.V0 = 65536u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            t27 = c.V0;
            // V0 becomes 65536 | 65535 = 131071, the threshold that the absolute speed is checked
            // against.
            c.V0 = (uint)(c.V0 | 65535u);
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)65535, c.V0, t27);
            b.WriteU32(c.SP + 36u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36u, c.RA);
            b.WriteU32(c.SP + 32u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32u, c.S4);
            b.WriteU32(c.SP + 28u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
            b.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            b.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.V1 = b.ReadU32(c.S2 + 1380u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 1380u, c.V1);
            // S1 is the starting gear for the search. The byte load is not mirrored, so PGXP
            // tracking for S1 is dropped.
            c.S1 = b.ReadU8(c.S2 + 1090u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(17);
            // S4 becomes the absolute value of the word at car+1380, so -140000 gives 140000. The
            // value int.MinValue negates to itself and stays negative, so it takes the gear-1
            // branch below.
            if ((int)c.V1 >= 0)
            {
                c.S4 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(20, 3, c.S4);
            }
            else
            {
                c.S4 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(20, 3, c.S4);
                t26 = 0u;
                t28 = c.S4;
                c.S4 = (uint)(t26 - t28);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(20, 0, 20, c.S4, t26, t28);
            }
            t29 = c.V0;
            t30 = c.S4;
            // V0 is 1 only when the absolute speed is above 131071; a speed of exactly 131071
            // takes the else branch.
            c.V0 = (uint)((int)t29 < (int)t30 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 20, c.V0, t29, t30);
            bool searchGear;
            if (c.V0 != 0u)
            {
                c.V0 = uint.MaxValue;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // A word of -1 at car+1776 skips the search and makes the result 0. Any other
                // value starts the search from the byte gear, with S3 cleared.
                c.V1 = b.ReadU32(c.S2 + 1776u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 1776u, c.V1);
                c.S3 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
                searchGear = c.V1 != c.V0;
                if (!searchGear)
                {
                    c.S1 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                }
            }
            else
            {
                c.V0 = uint.MaxValue;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Speeds at or below the threshold always return gear 1, whatever the starting
                // byte holds.
                c.S1 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                searchGear = false;
            }
            if (searchGear)
            {
                // On each pass S1 is the candidate gear and S4 the speed. The pass ends with S3
                // cleared so the range test starts fresh.
                while (true)
                {
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                    c.RA = (uint)0x80069DAC;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80069E60(c, m); t29 = c.V0;
                    t30 = c.S4;
                    // S0 is 1 when the candidate's upper limit is below the speed, meaning the
                    // gear is too low.
                    c.S0 = (uint)((int)t29 < (int)t30 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(16, 2, 20, c.S0, t29, t30);
                    if (c.S0 != 0u)
                    {
                        // V0 still holds the upper limit here, but the test at the merge is
                        // already decided by S0.
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                    }
                    else
                    {
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                        c.A1 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                        c.RA = (uint)0x80069DC0;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        AIPhysic_GearBottomSpeed__FP8Car_tObj6Gear_t(c, m); t29 = c.S4;
                        t30 = c.V0;
                        // V0 is 1 when the speed is below the candidate's lower limit, meaning the
                        // gear is too high.
                        c.V0 = (uint)((int)t29 < (int)t30 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 20, 2, c.V0, t29, t30);
                    }
                    if (c.S0 != 0u || c.V0 != 0u)
                    {
                        c.S3 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                    }
                    // Neither limit was crossed, so the candidate is returned. For example, with
                    // gear 3, speed 200000, the word at car+1432 = 150000 and the word at car+1436
                    // = 250000, both tests fail and 3 is returned.
                    if (c.S3 == 0u)
                    {
                        c.V0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
                        break;
                    }
                    c.V0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
                    // Downshift case: the gear drops by one and the word at car+1404 is copied to
                    // car+1408. The loop then tests the lower gear.
                    if (c.S0 == 0u)
                    {
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                        c.V0 = b.ReadU32(c.S2 + 1404u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 1404u, c.V0);
                        t27 = c.S1;
                        c.S1 = (uint)(c.S1 - 1u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)-1, c.S1, t27);
                        b.WriteU32(c.S2 + 1408u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 1408u, c.V0);
                    }
                    else
                    {
                        // Upshift case: the next gear's upper limit is probed first. A zero there
                        // stops the search and returns the current gear, even though the speed is
                        // above its limit.
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                        t27 = c.S1;
                        c.S0 = (uint)(c.S1 + 1u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 17, (short)1, c.S0, t27);
                        c.A1 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                        c.RA = (uint)0x80069DEC;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80069E60(c, m);
                        if (c.V0 == 0u)
                        {
                            c.V0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
                            break;
                        }
                        c.V0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
                        c.V0 = b.ReadU32(c.S2 + 1404u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 1404u, c.V0);
                        // The higher gear becomes the candidate and the word at car+1404 is copied
                        // to car+1408, the same copy the downshift path makes.
                        c.S1 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 16, c.S1);
                        b.WriteU32(c.S2 + 1408u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 1408u, c.V0);
                    }
                    // Interrupts are polled once per gear step, so a long run of shifts still lets
                    // them in.
                    Interrupts.Poll(c, m);
                    c.S3 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
                }
            }
            else
            {
                c.V0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
            }
            // Restores RA and S0 to S4 from the frame; V0 already holds the chosen gear.
            c.RA = b.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
            c.S4 = b.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
            c.S3 = b.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
            c.S2 = b.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = b.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = b.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            t27 = c.SP;
            c.SP = (uint)(c.SP + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, t27);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(263)]
        public static void func_80069E38(CpuContext c, IMemory m)
        {
            // Slot 263 replaces the body entirely when a hook is registered, and that hook must
            // set V0 itself.
            var __hook__ = __HookSlots[263];
            if (__hook__ != null) { __hook__(c, m); return; }
            func_80069E38_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80069E38_Orig(CpuContext c, IMemory m)
        {
            PSMemory b = (PSMemory)m;
            uint t25 = 0u;
            uint t26 = 0u;
            uint t27 = 0u;
            uint t28 = 0u;
            // Clamps the gear: any A1 below 2 is set to 2 and the loop repeats once, giving an
            // index of 0. Otherwise the index is A1-2, so gear 5 gives index 3.
            while (true)
            {
                Interrupts.Poll(c, m);
                t25 = c.A1;
                c.V0 = (uint)((int)c.A1 < 2 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, (short)2, c.V0, t25);
                if (c.V0 == 0u)
                {
                    t25 = c.A1;
                    c.V0 = (uint)(c.A1 - 2u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, (short)-2, c.V0, t25);
                    break;
                }
                t25 = c.A1;
                c.V0 = (uint)(c.A1 - 2u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, (short)-2, c.V0, t25);
                c.A1 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            }
            t26 = c.V0;
            // The index is scaled by 4 for 32-bit words, and the table base is car+1460. Gear 5
            // reads car+1472, while gears 0 to 2 all read car+1460.
            c.V0 = t26 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t26);
            t27 = c.A0;
            t28 = c.V0;
            c.V0 = (uint)(t27 + t28);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, t27, t28);
            c.V0 = b.ReadU32(c.V0 + 1460u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 1460u, c.V0);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(264)]
        public static void func_80069E60(CpuContext c, IMemory m)
        {
            // Slot 264 dispatch. CalculateGear calls this entry point, so a hook here changes
            // every upper-limit test in the search.
            var __hook__ = __HookSlots[264];
            if (__hook__ != null) { __hook__(c, m); return; }
            func_80069E60_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80069E60_Orig(CpuContext c, IMemory m)
        {
            PSMemory b = (PSMemory)m;
            uint t25 = 0u;
            uint t26 = 0u;
            uint t27 = 0u;
            uint t28 = 0u;
            // Same clamp as func_80069E38_Orig: index max(A1, 2) - 2. The table read is at
            // car+1432, so gear 4 reads car+1440.
            while (true)
            {
                Interrupts.Poll(c, m);
                t25 = c.A1;
                c.V0 = (uint)((int)c.A1 < 2 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, (short)2, c.V0, t25);
                if (c.V0 == 0u)
                {
                    t25 = c.A1;
                    c.V0 = (uint)(c.A1 - 2u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, (short)-2, c.V0, t25);
                    break;
                }
                t25 = c.A1;
                c.V0 = (uint)(c.A1 - 2u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, (short)-2, c.V0, t25);
                c.A1 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            }
            t26 = c.V0;
            c.V0 = t26 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t26);
            t27 = c.A0;
            t28 = c.V0;
            c.V0 = (uint)(t27 + t28);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, t27, t28);
            c.V0 = b.ReadU32(c.V0 + 1432u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 1432u, c.V0);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(265)]
        public static void AIPhysic_GearBottomSpeed__FP8Car_tObj6Gear_t(CpuContext c, IMemory m)
        {
            // Slot 265 dispatch for the lower-limit lookup used by the search.
            var __hook__ = __HookSlots[265];
            if (__hook__ != null) { __hook__(c, m); return; }
            AIPhysic_GearBottomSpeed__FP8Car_tObj6Gear_t_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AIPhysic_GearBottomSpeed__FP8Car_tObj6Gear_t_Orig(CpuContext c, IMemory m)
        {
            PSMemory b = (PSMemory)m;
            uint t27 = 0u;
            uint t28 = 0u;
            uint t29 = 0u;
            uint t30 = 0u;
            t29 = c.A1;
            c.V0 = (uint)((int)c.A1 < 3 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, (short)3, c.V0, t29);
            // Gears below 3 have a lower limit of 0. Gear g of 3 or more reads car+1432+4*(g-3),
            // the same word func_80069E60 returns for g-1. Gear 3 therefore starts where gear 2
            // ends, at car+1432.
            if (c.V0 != 0u)
            {
                t29 = c.A1;
                c.V0 = (uint)(c.A1 - 3u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, (short)-3, c.V0, t29);
            }
            else
            {
                t29 = c.A1;
                c.V0 = (uint)(c.A1 - 3u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, (short)-3, c.V0, t29);
                t30 = c.V0;
                c.V0 = t30 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t30);
                t27 = c.A0;
                t28 = c.V0;
                c.V0 = (uint)(t27 + t28);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, t27, t28);
                c.V0 = b.ReadU32(c.V0 + 1432u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 1432u, c.V0);
                return;
            }
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(266)]
        public static void AIPhysic_CalcAcceleration__FP8Car_tObji(CpuContext c, IMemory m)
        {
            // Slot 266 runs a registered hook in place of
            // AIPhysic_CalcAcceleration__FP8Car_tObji_Orig, with the same register-passing
            // contract.
            var __hook__ = __HookSlots[266];
            if (__hook__ != null) { __hook__(c, m); return; }
            AIPhysic_CalcAcceleration__FP8Car_tObji_Orig(c, m);
        }

    }
}
