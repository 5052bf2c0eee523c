/*
 * Adds a car-dependent amount to up to two of three consecutive words in a global table, unless
 * the call to AI_IsMellowZone returns non-zero or one of several global or per-car flags rules it
 * out. The car pointer arrives in A0 and is kept in S0 for the whole body. The public entry point
 * runs the installed hook for its slot if there is one, and otherwise runs the _Orig body. That
 * body emulates a 24-byte stack frame on CpuContext and mirrors every register and memory step to
 * the Pgxp tracker while CpuTracking is set. The last method is the same hook-or-original wrapper
 * for another slot.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static unsafe partial class nfs4_nfs4
    {
        /// <summary>
        /// Entry point for hook slot 50: an installed hook fully replaces the built-in body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(50)]
        public static void AI_SetupOncomingLaneDemerits__FP8Car_tObj(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[50];
            // When a hook is present, the _Orig body is not run at all, so the hook alone decides
            // what happens to the table and the registers.
            if (__hook != null) { __hook(c, m); return; }
            AI_SetupOncomingLaneDemerits__FP8Car_tObj_Orig(c, m);
        }
        
        /// <summary>
        /// Reads the car's words at offsets 608, 1364, 1392 and 1732 and global words near the same
        /// high base, then adds A0 into table words at offsets 0, 4 and 8 from the table base.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AI_SetupOncomingLaneDemerits__FP8Car_tObj_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint oldSp;
            uint zoneFlags;
            uint carFlags;
            uint laneValue;
            uint leftLane;
            uint leftDemerit;
            uint leftAmount;
            uint acc;
            uint midBase;
            uint midDemerit;
            uint midAmount;
            uint currentLane;
            uint otherMidBase;
            uint otherMidDemerit;
            uint otherMidAmount;
            uint rightLaneValue;
            uint rightLane;
            uint rightBase;
            uint rightDemerit;
            uint rightAmount;
            uint frameSp;
            // The prologue reserves 24 bytes and saves S0 at SP+16 and RA at SP+20, because the
            // call below overwrites RA and this body needs S0 to keep holding the car pointer
            // after it.
            oldSp = c.SP;
            c.SP = c.SP - 24U;
            // Each Pgxp call receives the register numbers and values of the step just before it,
            // and runs only while CpuTracking is set.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, oldSp);
            mem.WriteU32(c.SP + 16U, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16U, c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            mem.WriteU32(c.SP + 20U, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20U, c.RA);
            // A1 is the second argument to AI_IsMellowZone, and RA is set to a fixed return
            // address before the call.
            c.A1 = 3932160U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            c.RA = 2147847836U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AI_IsMellowZone__FP8Car_tObji(c, m);
            // A non-zero result skips every update below and goes straight to the epilogue.
            if (c.V0 == 0U)
            {
                // Bit 0x10 of the car's word at offset 608 chooses the amount that is added later.
                c.V0 = mem.ReadU32(c.S0 + 608U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 608U, c.V0);
                zoneFlags = c.V0;
                c.V0 = c.V0 & 16U;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 16, c.V0, zoneFlags);
                // A0 holds the amount to add: 0xFFFC0000 when the bit is clear, and 0xFFF40000
                // when it is set, because the second load overwrites the first. Read as signed,
                // these are -262144 and -786432.
                if (c.V0 == 0U)
                {
                    c.A0 = 4294705152U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                }
                else
                {
                    c.A0 = 4294705152U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.A0 = 4294180864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                }
                // The code goes on only when at least one of the two global words at -9476 and
                // -9472 is non-zero. The second word is read only if the first one is zero.
                c.V0 = 2148794368U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 - 9476U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9476U, c.V0);
                if (c.V0 == 0U)
                {
                    c.V0 = 2148794368U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = mem.ReadU32(c.V0 - 9472U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9472U, c.V0);
                }
                if (c.V0 != 0U)
                {
                    c.V0 = 2148794368U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = mem.ReadU32(c.V0 - 10016U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 10016U, c.V0);
                    // The global word at -10016 must also be zero, and bit 2 of the car's word at
                    // offset 1392 must be clear.
                    if (c.V0 == 0U)
                    {
                        c.V0 = mem.ReadU32(c.S0 + 1392U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 1392U, c.V0);
                        carFlags = c.V0;
                        c.V0 = c.V0 & 2U;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 2, c.V0, carFlags);
                        if (c.V0 == 0U)
                        {
                            c.V1 = mem.ReadU32(c.S0 + 1364U);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 1364U, c.V1);
                            c.V0 = 2148794368U;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = mem.ReadU32(c.V0 - 10012U);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 10012U, c.V0);
                            // Whether the car's word at offset 1364 equals the global word at
                            // -10012 decides which pair of table entries can be updated.
                            if (c.V1 == c.V0)
                            {
                                // The car's value at offset 1732 is read here. All the comparisons
                                // against 7 are signed, so a negative value always counts as below
                                // 7.
                                c.V0 = mem.ReadU32(c.S0 + 1732U);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 1732U, c.V0);
                                laneValue = c.V0;
                                c.V0 = c.V0 - 1U;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, laneValue);
                                leftLane = c.V0;
                                c.V0 = ((int)c.V0 < 7 ? 1U : 0U);
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 7, c.V0, leftLane);
                                // The first table entry is updated only when value-1 < 7, that is
                                // when the value is at most 7. For example, 3 gives 2 and is
                                // updated, while 8 gives 7 and is skipped.
                                if (c.V0 == 0U)
                                {
                                    c.V1 = 2148597760U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                }
                                else
                                {
                                    // Entry 0 of the table is increased by A0. Because unsigned
                                    // addition wraps, a negative A0 lowers the stored word.
                                    c.V1 = 2148597760U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                    c.V0 = mem.ReadU32(c.V1 - 9920U);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 9920U, c.V0);
                                    leftDemerit = c.V0;
                                    leftAmount = c.A0;
                                    c.V0 = leftDemerit + leftAmount;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, leftDemerit, leftAmount);
                                    mem.WriteU32(c.V1 - 9920U, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 9920U, c.V0);
                                }
                                // The value is read again, and entry 1 (base+4) is updated only
                                // when the value itself is below 7. With value 7, entry 0 is
                                // updated but entry 1 is not, and with value 3 both entries are
                                // updated.
                                c.V0 = mem.ReadU32(c.S0 + 1732U);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 1732U, c.V0);
                                acc = c.V0;
                                c.V0 = ((int)c.V0 < 7 ? 1U : 0U);
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 7, c.V0, acc);
                                if (c.V0 == 0U)
                                {
                                    c.V1 = 2148597760U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                }
                                else
                                {
                                    c.V1 = 2148597760U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                    midBase = c.V1;
                                    c.V1 = c.V1 - 9920U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -9920, c.V1, midBase);
                                    c.V0 = mem.ReadU32(c.V1 + 4U);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4U, c.V0);
                                    midDemerit = c.V0;
                                    midAmount = c.A0;
                                    c.V0 = midDemerit + midAmount;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, midDemerit, midAmount);
                                    mem.WriteU32(c.V1 + 4U, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 4U, c.V0);
                                }
                            }
                            else
                            {
                                // In this branch the test is reversed: entry 1 (base+4) is updated
                                // only when the value is 7 or more.
                                c.V0 = mem.ReadU32(c.S0 + 1732U);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 1732U, c.V0);
                                currentLane = c.V0;
                                c.V0 = ((int)c.V0 < 7 ? 1U : 0U);
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 7, c.V0, currentLane);
                                if (c.V0 != 0U)
                                {
                                    c.V1 = 2148597760U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                }
                                else
                                {
                                    c.V1 = 2148597760U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                    otherMidBase = c.V1;
                                    c.V1 = c.V1 - 9920U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -9920, c.V1, otherMidBase);
                                    c.V0 = mem.ReadU32(c.V1 + 4U);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4U, c.V0);
                                    otherMidDemerit = c.V0;
                                    otherMidAmount = c.A0;
                                    c.V0 = otherMidDemerit + otherMidAmount;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, otherMidDemerit, otherMidAmount);
                                    mem.WriteU32(c.V1 + 4U, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 4U, c.V0);
                                }
                                // Entry 2 (base+8) is updated only when value+1 is 7 or more.
                                // Worked cases: value 6 updates only entry 2, value 9 updates
                                // entries 1 and 2, and value 2 updates neither.
                                c.V0 = mem.ReadU32(c.S0 + 1732U);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 1732U, c.V0);
                                rightLaneValue = c.V0;
                                c.V0 = c.V0 + 1U;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, rightLaneValue);
                                rightLane = c.V0;
                                c.V0 = ((int)c.V0 < 7 ? 1U : 0U);
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 7, c.V0, rightLane);
                                if (c.V0 != 0U)
                                {
                                    c.V1 = 2148597760U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                }
                                else
                                {
                                    c.V1 = 2148597760U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                    rightBase = c.V1;
                                    c.V1 = c.V1 - 9920U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -9920, c.V1, rightBase);
                                    c.V0 = mem.ReadU32(c.V1 + 8U);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 8U, c.V0);
                                    rightDemerit = c.V0;
                                    rightAmount = c.A0;
                                    c.V0 = rightDemerit + rightAmount;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, rightDemerit, rightAmount);
                                    mem.WriteU32(c.V1 + 8U, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 8U, c.V0);
                                }
                            }
                        }
                    }
                }
            }
            // The epilogue reloads RA and S0 from the same offsets the prologue used and releases
            // the 24 bytes, so every path leaves SP, S0 and RA as they were on entry.
            c.RA = mem.ReadU32(c.SP + 20U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20U, c.RA);
            c.S0 = mem.ReadU32(c.SP + 16U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16U, c.S0);
            frameSp = c.SP;
            c.SP = c.SP + 24U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, frameSp);
        }
        
        /// <summary>
        /// Entry point for hook slot 51, with the same rule: an installed hook runs instead of the
        /// _Orig body, never as well as it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(51)]
        public static void AI_HandleChangeInNumLanes__FP8Car_tObj(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[51];
            if (__hook != null) { __hook(c, m); return; }
            AI_HandleChangeInNumLanes__FP8Car_tObj_Orig(c, m);
        }
    }
}
