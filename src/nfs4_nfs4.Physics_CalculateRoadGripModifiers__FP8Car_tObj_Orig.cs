/*
 * Computes per-wheel grip for the car record passed in A0 and publishes averaged results in five
 * globals addressed from GP. A four-pass loop looks up each wheel's grip level in a byte table,
 * indexed by a road-type word and that wheel's low surface nibble. It then reads a word from a
 * second table by that level and adds it to two of four running sums: wheels 0–1 versus 2–3, and
 * wheels 0 and 2 versus 1 and 3. After the loop each sum is halved and stored, along with an
 * overall mean offset by a word from the car record. When the car word at offset 1056 exceeds a
 * threshold, two fixedmult results are added to the stored front and rear values.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Runs on MIPS register state in c, and A0 must hold the car record address. On return V0,
        /// V1, A0, A1 and the T registers are clobbered, while S0, RA and SP are back to their
        /// entry values. Each register write is mirrored to PgxpCpu only while Pgxp.CpuTracking is
        /// on, using MIPS register numbers (29 is SP, 16 is S0, 31 is RA).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Physics_CalculateRoadGripModifiers__FP8Car_tObj_Orig(CpuContext c, IMemory m)
        {
            PSMemory ram = (PSMemory)m;
            uint oldSp = c.SP;
            // Reserves a 24-byte frame: S0 goes to SP+16 and RA to SP+20, and both are reloaded
            // just before SP is restored at the end.
            c.SP -= 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, oldSp);
            ram.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // S0 keeps the car pointer for the whole method because it is callee-saved, so it
            // survives the fixedmult calls while A0 is reused as an argument.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            // T0 and T1 accumulate wheels 0–1 and 2–3, T2 and T3 accumulate wheels 0, 2 and wheels
            // 1, 3, and A1 is the wheel index running from 0 to 3.
            c.T0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(8, 0, c.T0);
            c.T1 = c.T0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(9, 8, c.T1);
            c.T2 = c.T0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(10, 8, c.T2);
            c.T3 = c.T0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(11, 8, c.T3);
            c.A1 = c.T0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 8, c.A1);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint gripTableHi = c.V0;
            // T4 is the base of the byte table of grip levels and A3 the base of the word table
            // those levels index; both use the same upper half, which is loaded twice.
            c.T4 = c.V0 + 30776u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 2, 30776, c.T4, gripTableHi);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint levelTableHi = c.V0;
            c.A3 = c.V0 + 30696u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, 30696, c.A3, levelTableHi);
            // A2 walks the per-wheel blocks, starting at the car pointer and stepping 48 bytes per
            // pass, so wheel n's surface word is at car + 696 + 48n.
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            ram.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);

            while (true)
            {
                // Interrupts are polled at the top of every pass, including the final bound test,
                // so four wheels give five polls.
                Interrupts.Poll(c, m);
                uint wheel = c.A1;
                c.V0 = (((int)c.A1 < 4) ? 1u : 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, 4, c.V0, wheel);
                if (c.V0 == 0u)
                {
                    uint frontTotal = c.T0;
                    // At exit V0 holds the halved front sum, which is stored to GP+3504 below;
                    // inside the loop this same shift is overwritten by the next load.
                    c.V0 = (uint)((int)c.T0 >> 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 1, c.V0, frontTotal);
                    break;
                }
                uint frontRunning = c.T0;
                c.V0 = (uint)((int)c.T0 >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 1, c.V0, frontRunning);
                // The road-type index is the word 56 bytes into the object the car points to at
                // offset 648, and it is re-read on every pass.
                c.V0 = ram.ReadU32(c.S0 + 648u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 648u, c.V0);
                c.V1 = ram.ReadU32(c.A2 + 696u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 696u, c.V1);
                c.A0 = ram.ReadU32(c.V0 + 56u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 56u, c.A0);
                uint surfaceRaw = c.V1;
                // Only the low four bits of the wheel's word are used, so the surface column is
                // 0–15.
                c.V1 = c.V1 & 15u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 15, c.V1, surfaceRaw);
                uint roadType = c.A0;
                c.V0 = c.A0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, roadType);
                uint roadTimesFour = c.V0;
                uint roadTypeAddend = c.A0;
                // The row offset is road*20, built as ((road<<2)+road)<<2 without a multiply; for
                // example, road 2 with a surface word of 55 gives column 7 and index 7+40 = 47.
                c.V0 = roadTimesFour + roadTypeAddend;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, roadTimesFour, roadTypeAddend);
                uint roadTimesFive = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, roadTimesFive);
                uint surface = c.V1;
                uint rowOffset = c.V0;
                c.V1 = surface + rowOffset;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, surface, rowOffset);
                uint gripIndex = c.V1;
                uint gripTable = c.T4;
                c.V1 = gripIndex + gripTable;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 12, c.V1, gripIndex, gripTable);
                c.V0 = ram.ReadU32(c.GP + 3520u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 3520u, c.V0);
                // The table byte is read unsigned, so levels are 0–255; there is no tracked value
                // for it, so register 3 is invalidated instead.
                c.V1 = ram.ReadU8(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                // When the global word at GP+3520 is nonzero, every wheel's level is raised by one
                // before it indexes the word table; both branches compute the same wheel<2 test.
                if (c.V0 == 0u)
                {
                    uint wheelPlain = c.A1;
                    c.V0 = (((int)c.A1 < 2) ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, 2, c.V0, wheelPlain);
                }
                else
                {
                    uint wheelRaised = c.A1;
                    c.V0 = (((int)c.A1 < 2) ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, 2, c.V0, wheelRaised);
                    uint gripLevel = c.V1;
                    c.V1 = c.V1 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, gripLevel);
                }
                // Wheels 0 and 1 (V0 = 1) add to T0, and wheels 2 and 3 add to T1. The entry is
                // the word at A3 + level*4, so level 3 reads A3+12.
                if (c.V0 == 0u)
                {
                    uint rearLevel = c.V1;
                    c.V0 = c.V1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, rearLevel);
                    uint rearOffset = c.V0;
                    uint rearTable = c.A3;
                    c.V0 = rearOffset + rearTable;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, rearOffset, rearTable);
                    c.V0 = ram.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                    uint rearSum = c.T1;
                    uint rearGrip = c.V0;
                    c.T1 = rearSum + rearGrip;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(9, 9, 2, c.T1, rearSum, rearGrip);
                }
                else
                {
                    uint frontLevel = c.V1;
                    c.V0 = c.V1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, frontLevel);
                    uint frontOffset = c.V0;
                    uint frontTable = c.A3;
                    c.V0 = frontOffset + frontTable;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, frontOffset, frontTable);
                    c.V0 = ram.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                    uint frontSum = c.T0;
                    uint frontGrip = c.V0;
                    c.T0 = frontSum + frontGrip;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 2, c.T0, frontSum, frontGrip);
                }
                c.V0 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Wheels 1 and 3 add the same entry to T3 and wheels 0 and 2 add it to T2, so each
                // wheel's value lands in exactly two of the four sums.
                if (c.A1 != 0u && c.A1 != c.V0)
                {
                    uint secondLevel = c.V1;
                    c.V0 = c.V1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, secondLevel);
                    uint secondOffset = c.V0;
                    uint secondTable = c.A3;
                    c.V0 = secondOffset + secondTable;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, secondOffset, secondTable);
                    c.V0 = ram.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                    uint secondSum = c.T3;
                    uint secondGrip = c.V0;
                    c.T3 = secondSum + secondGrip;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(11, 11, 2, c.T3, secondSum, secondGrip);
                }
                else
                {
                    if (c.A1 != 0u)
                    {
                        uint shiftedLevel = c.V1;
                        c.V0 = c.V1 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, shiftedLevel);
                    }
                    uint firstLevel = c.V1;
                    c.V0 = c.V1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, firstLevel);
                    uint firstOffset = c.V0;
                    uint firstTable = c.A3;
                    c.V0 = firstOffset + firstTable;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, firstOffset, firstTable);
                    c.V0 = ram.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                    uint firstSum = c.T2;
                    uint firstGrip = c.V0;
                    c.T2 = firstSum + firstGrip;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(10, 10, 2, c.T2, firstSum, firstGrip);
                }
                // Advancing A2 and A1 together keeps the surface word in step with the wheel index
                // for the next pass.
                uint wheelPtr = c.A2;
                c.A2 = c.A2 + 48u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 48, c.A2, wheelPtr);
                uint wheelCounter = c.A1;
                c.A1 = c.A1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, wheelCounter);
            }

            uint rearTotal = c.T1;
            // Each sum is halved with an arithmetic shift, giving the mean of its two wheels
            // rounded toward minus infinity; for example, 101 becomes 50 and -3 becomes -2.
            c.A0 = (uint)((int)c.T1 >> 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 9, 1, c.A0, rearTotal);
            uint firstSideTotal = c.T2;
            c.V1 = (uint)((int)c.T2 >> 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 10, 1, c.V1, firstSideTotal);
            // The outputs are GP+3504 for the front half, GP+3508 for the rear half, GP+3512 for
            // wheels 0 and 2, GP+3516 for wheels 1 and 3, and GP+3500 for the overall value. The
            // stores are interleaved with the shifts, but each slot is written from its own
            // register.
            ram.WriteU32(c.GP + 3512u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.GP + 3512u, c.V1);
            uint secondSideTotal = c.T3;
            c.V1 = (uint)((int)c.T3 >> 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 11, 1, c.V1, secondSideTotal);
            ram.WriteU32(c.GP + 3504u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 3504u, c.V0);
            uint frontHalf = c.V0;
            uint rearHalf = c.A0;
            c.V0 = frontHalf + rearHalf;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, frontHalf, rearHalf);
            ram.WriteU32(c.GP + 3516u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.GP + 3516u, c.V1);
            c.V1 = ram.ReadU32(c.S0 + 372u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 372u, c.V1);
            uint gripSum = c.V0;
            // The overall value is the mean of the two halves plus the car word at offset 372; for
            // example, a front of 50 and a rear of 30 give 40, and that word is then added.
            c.V0 = (uint)((int)c.V0 >> 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, gripSum);
            ram.WriteU32(c.GP + 3508u, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.GP + 3508u, c.A0);
            c.A0 = ram.ReadU32(c.S0 + 1056u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 1056u, c.A0);
            uint averageGrip = c.V0;
            uint carValue = c.V1;
            c.V0 = averageGrip + carValue;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, averageGrip, carValue);
            ram.WriteU32(c.GP + 3500u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 3500u, c.V0);
            // The car word at offset 1056 is compared signed against 327680, and the adjustment
            // below runs only when it is strictly greater.
            c.V0 = 327680u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint speedLimit = c.V0;
            uint speed = c.A0;
            c.V0 = (((int)speedLimit < (int)speed) ? 1u : 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, speedLimit, speed);
            if (c.V0 != 0u)
            {
                c.V0 = ram.ReadU32(c.S0 + 1124u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 1124u, c.V0);
                // For the first call, A0 is the car word at 1056 and A1 is the word at offset 280
                // of the object at car+1124; the V0 it returns is added to GP+3504.
                c.A1 = ram.ReadU32(c.V0 + 280u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 280u, c.A1);
                // RA is loaded with the emulated return address before each call, as the MIPS call
                // convention expects.
                c.RA = 2148185560u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Recompiled.nfs4_nfs4.fixedmult(c, m);
                // A0 and the object pointer are reloaded from the car through S0 because the call
                // may clobber argument registers. The second call uses offset 284, and its result
                // is added to GP+3508.
                c.A0 = ram.ReadU32(c.S0 + 1056u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 1056u, c.A0);
                c.A1 = ram.ReadU32(c.S0 + 1124u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 1124u, c.A1);
                c.V1 = ram.ReadU32(c.GP + 3504u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 3504u, c.V1);
                c.A1 = ram.ReadU32(c.A1 + 284u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 284u, c.A1);
                uint frontStored = c.V1;
                uint frontBonus = c.V0;
                c.V1 = frontStored + frontBonus;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, frontStored, frontBonus);
                ram.WriteU32(c.GP + 3504u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.GP + 3504u, c.V1);
                c.RA = 2148185592u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Recompiled.nfs4_nfs4.fixedmult(c, m);
                c.V1 = ram.ReadU32(c.GP + 3508u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 3508u, c.V1);
                uint rearStored = c.V1;
                uint rearBonus = c.V0;
                c.V1 = rearStored + rearBonus;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, rearStored, rearBonus);
                ram.WriteU32(c.GP + 3508u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.GP + 3508u, c.V1);
            }
            // Restores RA and S0 from the frame and pops the 24 bytes, leaving SP as it was on
            // entry.
            c.RA = ram.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = ram.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint spBeforeReturn = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, spBeforeReturn);
        }

        /// <summary>
        /// If slot 1123 of __HookSlots holds a delegate, that delegate runs with the same context
        /// and memory and the _Orig body is skipped; otherwise the _Orig body runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1123)]
        public static void Physics_CalculateCarAcceleration__FP8Car_tObj(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[1123];
            if (hook != null) { hook(c, m); return; }
            Physics_CalculateCarAcceleration__FP8Car_tObj_Orig(c, m);
        }
    }
}
