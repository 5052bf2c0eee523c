/*
 * Translated MIPS routines that work on a CpuContext register file and PSMemory, and mirror each
 * register and memory step into PgxpCpu when Pgxp.CpuTracking is on.
 * AISpeeds_BTCGetGlueFactor__FP8Car_tObj_Orig takes a car pointer in A0 and scans a global table
 * of car pointers for the flagged car whose spline distance from it has the smallest magnitude. It
 * scales that distance and maps it through a 21-entry table and two fixedmult calls to a factor it
 * returns in V0. It returns 65536 when its checks rule the glue path out. func_8006EA58 and
 * AISpeeds_GetPrevAICar__FP8Car_tObj go through hook slots 335 and 336 and run their _Orig bodies
 * only when no hook is registered.
 */
namespace Recompiled
{
    using System;
    using System.Runtime.CompilerServices;
    using RecompOne.Runtime;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Modding;
    using RecompOne.Runtime.Pgxp;
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Takes the car pointer in A0 and returns the factor in V0. It overwrites V0, V1, A0–A2,
        /// LO and HI. S0–S5 and RA are saved in a 48-byte frame and restored before returning, so
        /// callers see them unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AISpeeds_BTCGetGlueFactor__FP8Car_tObj_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint callerSp = c.SP;
            // The frame is 48 bytes, and offsets 16 to 40 hold the saved registers. SP must return
            // to callerSp at the end, or every caller's stack offsets shift.
            c.SP = c.SP - 48u;
            if (Pgxp.CpuTracking)
            {
                // The PgxpCpu calls take MIPS register numbers (29 is SP, 16–21 are S0–S5, 31 is
                // RA, 2 is V0, 4 is A0) together with the new value and the source values.
                PgxpCpu.Addi(29, 29, (short)(-48), c.SP, callerSp);
            }
            mem.WriteU32(c.SP + 36u, c.S5);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(21, c.SP + 36u, c.S5);
            }
            // The car pointer is moved to S5 because A0 is reused as an argument register for
            // AIWorld_ApxSplineDistance__FP8Car_tObjT0 and fixedmult. Every later read of this car
            // goes through S5.
            c.S5 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(21, 4, c.S5);
            }
            mem.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            }
            // S2 holds the signed distance with the smallest magnitude found so far. It starts at
            // this large positive value, so the first flagged car with a smaller magnitude
            // replaces it. If no car qualifies, S2 keeps this value.
            c.S2 = 655294464u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(18, c.S2);
            }
            // RA is saved because the calls below load new values into c.RA.
            mem.WriteU32(c.SP + 40u, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 40u, c.RA);
            }
            mem.WriteU32(c.SP + 32u, c.S4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(20, c.SP + 32u, c.S4);
            }
            mem.WriteU32(c.SP + 28u, c.S3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(19, c.SP + 28u, c.S3);
            }
            mem.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            }
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }
            // The word at car+608 holds flag bits. When bit 32 is set, the search is skipped and
            // the function returns 65536.
            c.V0 = mem.ReadU32(c.S5 + 608u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S5 + 608u, c.V0);
            }
            uint carFlags = c.V0;
            c.V0 = c.V0 & 32u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 2, (ushort)(32), c.V0, carFlags);
            }
            // Only the speed range test can set this to true. Every other path leaves it false and
            // ends with V0 = 65536.
            bool applyGlue = false;
            if (c.V0 != 0u)
            {
                // S4 holds the pointer of the nearest flagged car and stays 0 until one wins the
                // comparison.
                c.S4 = 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(20, 0, c.S4);
                }
            }
            else
            {
                c.S4 = 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(20, 0, c.S4);
                }
                c.S3 = 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(19, 0, c.S3);
                }
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                uint tableHigh = c.V0;
                // S1 walks a table of 4-byte car pointers starting at this address. S3 counts the
                // slots, and the two advance together at the end of each pass.
                c.S1 = c.V0 + 3340u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(17, 2, (short)(3340), c.S1, tableHigh);
                }
                while (true)
                {
                    // Interrupts are polled once per pass, before the car count is read.
                    Interrupts.Poll(c, m);
                    c.V0 = 2148794368u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    // The car count is read again from memory on every pass. The comparison is
                    // signed, so a count of zero or less means no passes run, S4 stays 0 and S2
                    // keeps its start value.
                    c.V0 = mem.ReadU32(c.V0 - 9484u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.V0 - 9484u, c.V0);
                    }
                    uint carIndex = c.S3;
                    uint carCount = c.V0;
                    c.V0 = (uint)(((int)carIndex < (int)carCount) ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slt(2, 19, 2, c.V0, carIndex, carCount);
                    }
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.S0 = mem.ReadU32(c.S1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(16, c.S1, c.S0);
                    }
                    c.V0 = mem.ReadU32(c.S0 + 608u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.S0 + 608u, c.V0);
                    }
                    uint otherFlags = c.V0;
                    // Bit 512 of the other car's flags decides whether it is measured. Cars
                    // without the bit only reload A0 and move on to the next slot.
                    c.V0 = c.V0 & 512u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(2, 2, (ushort)(512), c.V0, otherFlags);
                    }
                    if (c.V0 == 0u)
                    {
                        c.A0 = c.S5;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(4, 21, c.A0);
                        }
                    }
                    else
                    {
                        c.A0 = c.S5;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(4, 21, c.A0);
                        }
                        c.A1 = c.S0;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(5, 16, c.A1);
                        }
                        // RA is set to the guest return address of this call site, the value RA
                        // would hold after the original jump-and-link.
                        c.RA = 2147936544u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        // Called with A0 = this car and A1 = the other car, it returns a signed
                        // distance in V0. That distance is copied to A0 so the signed value, not
                        // its magnitude, can be stored if it wins.
                        AIWorld_ApxSplineDistance__FP8Car_tObjT0(c, m);
                        c.A0 = c.V0;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(4, 2, c.A0);
                        }
                        // The absolute value is formed as 0 − x. 0x80000000 stays negative after
                        // negation, so it compares below any best value and always wins.
                        if ((int)c.A0 >= 0)
                        {
                            c.V0 = c.A0;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(2, 4, c.V0);
                            }
                        }
                        else
                        {
                            c.V0 = c.A0;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(2, 4, c.V0);
                            }
                            uint zeroForDistance = 0u;
                            uint negativeDistance = c.V0;
                            c.V0 = zeroForDistance - negativeDistance;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(2, 0, 2, c.V0, zeroForDistance, negativeDistance);
                            }
                        }
                        // The stored best is made positive the same way, so two magnitudes are
                        // compared while S2 keeps its sign.
                        if ((int)c.S2 >= 0)
                        {
                            c.V1 = c.S2;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(3, 18, c.V1);
                            }
                        }
                        else
                        {
                            c.V1 = c.S2;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(3, 18, c.V1);
                            }
                            uint zeroForBest = 0u;
                            uint negativeBest = c.V1;
                            c.V1 = zeroForBest - negativeBest;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(3, 0, 3, c.V1, zeroForBest, negativeBest);
                            }
                        }
                        uint absDistance = c.V0;
                        uint absBest = c.V1;
                        // The comparison is strict, so on equal magnitudes the earlier slot is
                        // kept. Example: distances −300 then 300 store −300 first. For the second,
                        // 300 < 300 is false, so S2 stays −300 and S4 stays the first car.
                        c.V0 = (uint)(((int)absDistance < (int)absBest) ? 1 : 0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slt(2, 2, 3, c.V0, absDistance, absBest);
                        }
                        if (c.V0 != 0u)
                        {
                            c.S2 = c.A0;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(18, 4, c.S2);
                            }
                            c.S4 = c.S0;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(20, 16, c.S4);
                            }
                        }
                    }
                    // The slot address moves by one pointer (4 bytes) and the index by 1, keeping
                    // S1 and S3 in step for the next bound check.
                    uint slotAddress = c.S1;
                    c.S1 = c.S1 + 4u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(17, 17, (short)(4), c.S1, slotAddress);
                    }
                    uint slotIndex = c.S3;
                    c.S3 = c.S3 + 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(19, 19, (short)(1), c.S3, slotIndex);
                    }
                }
                // The signed best distance is multiplied by the word at car+1364. Only the low 32
                // bits (LO) are kept in S2 for the division below. Example: −300 × 2 gives S2 =
                // −600.
                c.V0 = mem.ReadU32(c.S5 + 1364u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S5 + 1364u, c.V0);
                }
                uint bestDistance = c.S2;
                uint distanceScale = c.V0;
                long scaledDistance = (long)(int)bestDistance * (long)(int)distanceScale;
                c.LO = (uint)scaledDistance;
                c.HI = (uint)(scaledDistance >> 32);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mult(18, 2, c.HI, c.LO, bestDistance, distanceScale, true);
                }
                // This reads the word at nearestCar+1120. Only a zero word here lets the glue path
                // continue, and any other value returns 65536.
                c.V1 = mem.ReadU32(c.S4 + 1120u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.S4 + 1120u, c.V1);
                }
                c.S2 = c.LO;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mflo(18, c.S2, c.LO);
                }
                if (c.V1 == 0u)
                {
                    c.V0 = 65536u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    c.A0 = 589824u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(4, c.A0);
                    }
                    uint offsetHigh = c.A0;
                    c.A0 = c.A0 | 65535u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Ori(4, 4, (ushort)(65535), c.A0, offsetHigh);
                    }
                    // The constants 0x0009FFFF (655359) and 0x0012FFFE (1310718) set up a single
                    // unsigned range test on the speed word read next.
                    c.V1 = 1245184u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(3, c.V1);
                    }
                    c.V0 = mem.ReadU32(c.S4 + 1380u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.S4 + 1380u, c.V0);
                    }
                    uint limitHigh = c.V1;
                    c.V1 = c.V1 | 65534u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Ori(3, 3, (ushort)(65534), c.V1, limitHigh);
                    }
                    // Adding 655359 and comparing unsigned against 1310718 is true only when speed
                    // < −655359 or speed > 655359. Example: 700000 gives 1355359, so glue applies.
                    // −100000 gives 555359, so it does not. −700000 wraps to a huge unsigned
                    // value, so glue applies.
                    uint speed = c.V0;
                    uint speedOffset = c.A0;
                    c.V0 = speed + speedOffset;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 2, 4, c.V0, speed, speedOffset);
                    }
                    uint speedLimit = c.V1;
                    uint shiftedSpeed = c.V0;
                    c.V1 = (uint)((speedLimit < shiftedSpeed) ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sltu(3, 3, 2, c.V1, speedLimit, shiftedSpeed);
                    }
                    // Only the upper half of the reciprocal constant is loaded here, before the
                    // decision. The glue path ORs in the lower half as its first step.
                    c.V0 = 2290614272u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    applyGlue = c.V1 != 0u;
                }
            }
            if (!applyGlue)
            {
                // 65536 is the return value when flag 32 is set, the nearest car's word at +1120
                // is nonzero, or the speed is within ±655359.
                c.V0 = 65536u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
            }
            else
            {
                // S2 is divided by a constant through a multiply-high. HI of S2 × 0x88888889 is
                // added to S2 and shifted right 21 bits arithmetically, then S2's sign word (−1
                // when negative) is subtracted. That adds 1 to negative results, so the quotient
                // truncates toward zero like a signed integer division.
                uint reciprocalHigh = c.V0;
                c.V0 = c.V0 | 34953u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(2, 2, (ushort)(34953), c.V0, reciprocalHigh);
                }
                uint dividend = c.S2;
                uint reciprocal = c.V0;
                long quotientProduct = (long)(int)dividend * (long)(int)reciprocal;
                c.LO = (uint)quotientProduct;
                c.HI = (uint)(quotientProduct >> 32);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mult(18, 2, c.HI, c.LO, dividend, reciprocal, true);
                }
                uint signSource = c.S2;
                c.V1 = (uint)((int)c.S2 >> 31);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(3, 18, 31, c.V1, signSource);
                }
                c.A2 = c.HI;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mfhi(6, c.A2, c.HI);
                }
                uint productHigh = c.A2;
                uint dividendAgain = c.S2;
                c.V0 = productHigh + dividendAgain;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 6, 18, c.V0, productHigh, dividendAgain);
                }
                uint unshifted = c.V0;
                c.V0 = (uint)((int)c.V0 >> 21);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(2, 2, 21, c.V0, unshifted);
                }
                uint quotient = c.V0;
                uint sign = c.V1;
                c.V0 = quotient - sign;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(2, 2, 3, c.V0, quotient, sign);
                }
                uint step = c.V0;
                // The quotient is offset by 10 and clamped to 0..20 to index the table. Example: a
                // quotient of −3 gives 7, 15 gives 25 and clamps to 20, and −12 gives −2 and
                // clamps to 0.
                c.A0 = c.V0 + 10u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 2, (short)(10), c.A0, step);
                }
                bool stepNegative = (int)c.A0 < 0;
                uint stepIndex = c.A0;
                c.V0 = (uint)(((int)c.A0 < 21) ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 4, (short)(21), c.V0, stepIndex);
                }
                // The sign test uses A0 before clamping. Negative values pick entry 0, values of
                // 21 or more keep the preset 20, and 0..20 are used as they are.
                if (stepNegative)
                {
                    c.V1 = 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(3, 0, c.V1);
                    }
                }
                else
                {
                    c.V1 = 20u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(3, c.V1);
                    }
                    if (c.V0 != 0u)
                    {
                        c.V1 = c.A0;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(3, 4, c.V1);
                        }
                    }
                }
                // The glue table starts at 0x80100000 − 7312. The index is shifted left by 2
                // because entries are 4-byte words, so indices 0..20 cover 21 entries.
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                uint glueTableHigh = c.V0;
                c.V0 = c.V0 - 7312u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, (short)(-7312), c.V0, glueTableHigh);
                }
                uint glueIndex = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(3, 3, 2, c.V1, glueIndex);
                }
                uint entryOffset = c.V1;
                uint glueTable = c.V0;
                c.V1 = entryOffset + glueTable;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(3, 3, 2, c.V1, entryOffset, glueTable);
                }
                c.A0 = mem.ReadU32(c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.V1, c.A0);
                }
                uint zero = 0u;
                // Entries above 65535 are used unchanged. Entries of 65535 or less are blended
                // with the car's word at +1868 first.
                c.V0 = 65535u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(2, 0, (ushort)(65535), c.V0, zero);
                }
                uint almostOne = c.V0;
                uint glue = c.A0;
                c.V0 = (uint)(((int)almostOne < (int)glue) ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slt(2, 2, 4, c.V0, almostOne, glue);
                }
                if (c.V0 != 0u)
                {
                    uint fullGlue = c.A0;
                    c.V0 = (uint)(((int)c.A0 < 26214) ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 4, (short)(26214), c.V0, fullGlue);
                    }
                }
                else
                {
                    // The blend computes A0 = 65536 − fixedmult(65536 − glue, car+1868). The car's
                    // word scales how far the result falls below 65536 before the floor check.
                    uint partialGlue = c.A0;
                    c.V0 = (uint)(((int)c.A0 < 26214) ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 4, (short)(26214), c.V0, partialGlue);
                    }
                    c.A1 = mem.ReadU32(c.S5 + 1868u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(5, c.S5 + 1868u, c.A1);
                    }
                    c.S0 = 65536u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(16, c.S0);
                    }
                    uint fixedOne = c.S0;
                    uint glueInput = c.A0;
                    c.A0 = fixedOne - glueInput;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(4, 16, 4, c.A0, fixedOne, glueInput);
                    }
                    // This is the guest return address for the first fixedmult call. S0 keeps
                    // 65536 across the call for the subtraction after it.
                    c.RA = 2147936788u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    fixedmult(c, m);
                    uint fixedUnit = c.S0;
                    uint weighted = c.V0;
                    c.A0 = fixedUnit - weighted;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(4, 16, 2, c.A0, fixedUnit, weighted);
                    }
                    uint blendedGlue = c.A0;
                    c.V0 = (uint)(((int)c.A0 < 26214) ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 4, (short)(26214), c.V0, blendedGlue);
                    }
                }
                // Results below 26214 are raised to 26214. Entries above 65535 can never be below
                // it, so the floor only affects blended values.
                if (c.V0 != 0u)
                {
                    c.A0 = 26214u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(4, c.A0);
                    }
                }
                // The last fixedmult multiplies the clamped glue by the word at car+1724. Its V0
                // is the function's result, and nothing after it writes V0.
                c.A1 = mem.ReadU32(c.S5 + 1724u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(5, c.S5 + 1724u, c.A1);
                }
                c.RA = 2147936820u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                fixedmult(c, m);
            }
            // The epilogue reloads RA and S5–S0 from the same offsets they were saved to and
            // leaves V0 alone, so the return value survives.
            c.RA = mem.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 40u, c.RA);
            }
            c.S5 = mem.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(21, c.SP + 36u, c.S5);
            }
            c.S4 = mem.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(20, c.SP + 32u, c.S4);
            }
            c.S3 = mem.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(19, c.SP + 28u, c.S3);
            }
            c.S2 = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            }
            c.S1 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            }
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            }
            uint frameSp = c.SP;
            // SP is restored last, after every load from the frame, so the frame offsets stay
            // valid until then.
            c.SP = c.SP + 48u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)(48), c.SP, frameSp);
            }
        }
        /// <summary>
        /// Slot 335 is read on every call, so registering or clearing a hook takes effect on the
        /// next call. A registered hook replaces func_8006EA58_Orig entirely and gets the same
        /// context and memory.
        /// </summary>
        [HookSlot(335)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006EA58(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[335];
            if (hook != null)
            {
                hook(c, m);
            }
            else
            {
                func_8006EA58_Orig(c, m);
            }
        }
        /// <summary>
        /// Loads the word at A0+1896 into V0 and returns. It uses no stack frame and changes no
        /// other register in c.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006EA58_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = mem.ReadU32(c.A0 + 1896u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.A0 + 1896u, c.V0);
            }
        }
        /// <summary>
        /// Slot 336 is read on every call. A registered hook runs in place of
        /// AISpeeds_GetPrevAICar__FP8Car_tObj_Orig with the same context and memory, and otherwise
        /// the _Orig body runs.
        /// </summary>
        [HookSlot(336)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AISpeeds_GetPrevAICar__FP8Car_tObj(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[336];
            if (hook != null)
            {
                hook(c, m);
            }
            else
            {
                AISpeeds_GetPrevAICar__FP8Car_tObj_Orig(c, m);
            }
        }
    }
}
