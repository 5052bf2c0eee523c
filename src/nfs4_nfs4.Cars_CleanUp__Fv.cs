/*
 * Three hookable entry points run over emulated CPU state, and each public method runs the
 * delegate in its slot of __HookSlots instead of its _Orig body when one is installed. The cleanup
 * body walks an array of car object pointers. For each car it removes that car's callbacks from a
 * scheduler through Sched_DeleteFunction, then de-initialises the car and frees its memory. The
 * lap body compares the span stored in a car at +4 with the current one and adjusts the counters
 * at +612 and +616 when the span jumps across the 51 and 501 thresholds. All state lives in
 * CpuContext registers and emulated memory, and each register or memory step is mirrored to
 * PgxpCpu while CPU tracking is enabled.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>This code cleans up the Car_tObj so they can be used for the next race.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(693)]
        public static void Cars_CleanUp__Fv(CpuContext c, IMemory m)
        {
            // Slot 693 is read on every call, so installing or clearing a hook takes effect at the
            // next call. The hook receives the same context and memory, and the original body runs
            // only when the slot is empty.
            Action<CpuContext, IMemory> hook = __HookSlots[693];
            if (hook != null)
            {
                hook(c, m);
            }
            else
            {
                Cars_CleanUp__Fv_Orig(c, m);
            }
        }

        /// <summary>
        /// Original cleanup body. S0, S1, S2 and RA are spilled into a 32-byte frame at
        /// SP+16..SP+28 and restored at the end, so the caller gets them back unchanged even though
        /// every nested call overwrites RA.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Cars_CleanUp__Fv_Orig(CpuContext c, IMemory m)
        {
            PSMemory psmem = (PSMemory)m;
            // The car count is a word at GP+684 and is compared as a signed value, so a count of
            // zero or below skips the loop entirely.
            c.V0 = psmem.ReadU32(c.GP + 684); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 684, c.V0);
            uint oldSp = c.SP; c.SP = c.SP - 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, oldSp);
            psmem.WriteU32(c.SP + 24, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            // S2 is the car index, starting at zero, and it keeps its value across the calls
            // because it is saved in the frame.
            c.S2 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            psmem.WriteU32(c.SP + 28, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
            psmem.WriteU32(c.SP + 20, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            // S0 is saved on both paths before it is reused, so the restore at the end is valid
            // whichever path ran.
            if ((int)c.V0 <= (int)0)
            {
                psmem.WriteU32(c.SP + 16, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            }
            else
            {
                psmem.WriteU32(c.SP + 16, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
                c.V0 = 2148663296u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // S1 points at a block whose words at +12, +16 and +20 are passed as the schedule
                // argument (A0) to the deletions below.
                uint schedBase = c.V0; c.S1 = c.V0 - 3228; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, -3228, c.S1, schedBase);
                c.V0 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // S0 walks an array of car object pointers, one 32-bit word per car, and advances
                // by 4 on each pass.
                uint carBase = c.V0; c.S0 = c.V0 + 3232; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, 3232, c.S0, carBase);
                // A do-while fits here because count > 0 was checked above, so at least one car is
                // always processed.
                do
                {
                    // Interrupts are polled at the top of each pass, once per car.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // Each deletion passes the schedule in A0, a callback word read from the car
                    // in A1 and the car pointer itself in A2. A2 is reloaded from the array after
                    // every call because the callee may overwrite the argument registers.
                    c.A2 = psmem.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0, c.A2);
                    c.A0 = psmem.ReadU32(c.S1 + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 16, c.A0);
                    c.A1 = psmem.ReadU32(c.A2 + 1220); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A2 + 1220, c.A1);
                    c.RA = 0x8008B510u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); Sched_DeleteFunction__FP15Sched_tSchedulePFPv_vPv(c, m);
                    c.A2 = psmem.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0, c.A2);
                    c.A0 = psmem.ReadU32(c.S1 + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 16, c.A0);
                    c.A1 = psmem.ReadU32(c.A2 + 1228); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A2 + 1228, c.A1);
                    c.RA = 0x8008B524u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); Sched_DeleteFunction__FP15Sched_tSchedulePFPv_vPv(c, m);
                    c.A2 = psmem.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0, c.A2);
                    // Bit 0 of the car's flag word at +608 controls one extra deletion: the
                    // callback stored at +1232, removed from the schedule at S1+12 rather than
                    // S1+16.
                    c.V0 = psmem.ReadU32(c.A2 + 608); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 608, c.V0);
                    uint flags = c.V0; c.V0 = c.V0 & 1; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, flags);
                    if (c.V0 != 0u)
                    {
                        c.A0 = psmem.ReadU32(c.S1 + 12); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 12, c.A0);
                        c.A1 = psmem.ReadU32(c.A2 + 1232); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A2 + 1232, c.A1);
                        c.RA = 0x8008B550u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); Sched_DeleteFunction__FP15Sched_tSchedulePFPv_vPv(c, m);
                        c.A2 = psmem.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0, c.A2);
                    }
                    c.A0 = psmem.ReadU32(c.S1 + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 16, c.A0);
                    c.A1 = psmem.ReadU32(c.A2 + 1236); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A2 + 1236, c.A1);
                    c.RA = 0x8008B564u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); Sched_DeleteFunction__FP15Sched_tSchedulePFPv_vPv(c, m);
                    c.A2 = psmem.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0, c.A2);
                    c.A0 = psmem.ReadU32(c.S1 + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 16, c.A0);
                    c.A1 = psmem.ReadU32(c.A2 + 1240); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A2 + 1240, c.A1);
                    c.RA = 0x8008B578u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); Sched_DeleteFunction__FP15Sched_tSchedulePFPv_vPv(c, m);
                    c.A2 = psmem.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0, c.A2);
                    // The +1244 callback is removed from the schedule at S1+12, while its
                    // neighbours use S1+16.
                    c.A0 = psmem.ReadU32(c.S1 + 12); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 12, c.A0);
                    c.A1 = psmem.ReadU32(c.A2 + 1244); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A2 + 1244, c.A1);
                    c.RA = 0x8008B58Cu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); Sched_DeleteFunction__FP15Sched_tSchedulePFPv_vPv(c, m);
                    c.A2 = psmem.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0, c.A2);
                    c.A0 = psmem.ReadU32(c.S1 + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 16, c.A0);
                    c.A1 = psmem.ReadU32(c.A2 + 1252); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A2 + 1252, c.A1);
                    c.RA = 0x8008B5A0u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); Sched_DeleteFunction__FP15Sched_tSchedulePFPv_vPv(c, m);
                    c.A2 = psmem.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0, c.A2);
                    c.A0 = psmem.ReadU32(c.S1 + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 16, c.A0);
                    c.A1 = psmem.ReadU32(c.A2 + 1256); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A2 + 1256, c.A1);
                    c.RA = 0x8008B5B4u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); Sched_DeleteFunction__FP15Sched_tSchedulePFPv_vPv(c, m);
                    c.A0 = psmem.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
                    // Force_IsForceOn receives the car in A0 and returns its result in V0. Only a
                    // nonzero result removes the fixed callback address built in A1 from the S1+16
                    // schedule.
                    c.RA = 0x8008B5C0u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); Force_IsForceOn__FP8Car_tObj(c, m);
                    if (c.V0 == 0u)
                    {
                        // A1 gets the same upper half on both paths, and only the nonzero path
                        // completes the address and makes the call.
                        c.A1 = 2148335616u; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    }
                    else
                    {
                        c.A1 = 2148335616u; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                        c.A0 = psmem.ReadU32(c.S1 + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 16, c.A0);
                        c.A2 = psmem.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0, c.A2);
                        uint forceBase = c.A1; c.A1 = c.A1 - 18144; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -18144, c.A1, forceBase);
                        c.RA = 0x8008B5D8u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); Sched_DeleteFunction__FP15Sched_tSchedulePFPv_vPv(c, m);
                    }
                    c.A2 = psmem.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0, c.A2);
                    c.V0 = psmem.ReadU32(c.A2 + 608); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 608, c.V0);
                    // Bit 2 (mask 4) of the flags at +608 chooses the schedule for the +1248
                    // callback: S1+12 when the bit is set, S1+20 when it is clear.
                    uint modeFlags = c.V0; c.V0 = c.V0 & 4; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 4, c.V0, modeFlags);
                    if (c.V0 != 0u)
                    {
                        c.A0 = psmem.ReadU32(c.S1 + 12); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 12, c.A0);
                    }
                    else
                    {
                        c.A0 = psmem.ReadU32(c.S1 + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 20, c.A0);
                    }
                    c.A1 = psmem.ReadU32(c.A2 + 1248); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A2 + 1248, c.A1);
                    // The index is incremented before the call, and since S2 is preserved across
                    // it, the loop test sees the new value. Example: with a count of 3, S2 becomes
                    // 1, 2 and then 3, and the loop ends when 3 < 3 fails.
                    uint oldIndex = c.S2; c.S2 = c.S2 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, oldIndex);
                    c.RA = 0x8008B610u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); Sched_DeleteFunction__FP15Sched_tSchedulePFPv_vPv(c, m);
                    c.A0 = psmem.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
                    // Once its callbacks are gone, the car is de-initialised and its pointer is
                    // passed to purgememadr. S0 is advanced only after the car pointer has been
                    // read into A0, so the purge still receives the current car.
                    c.RA = 0x8008B61Cu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); Cars_DeInitCar__FP8Car_tObj(c, m);
                    c.A0 = psmem.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
                    uint oldSlot = c.S0; c.S0 = c.S0 + 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, oldSlot);
                    c.RA = 0x8008B628u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); purgememadr(c, m);
                    // The count is reread from GP+684 on every pass rather than cached, and it is
                    // compared signed against the index.
                    c.V0 = psmem.ReadU32(c.GP + 684); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 684, c.V0);
                    uint index = c.S2; uint carCount = c.V0; c.V0 = (int)index < (int)carCount ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 2, c.V0, index, carCount);
                } while (c.V0 != 0u);
            }
            // The saved registers are reloaded from the frame before the 32 bytes are released,
            // which puts SP back where the caller left it.
            c.RA = psmem.ReadU32(c.SP + 28); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
            c.S2 = psmem.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = psmem.ReadU32(c.SP + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = psmem.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint frameSp = c.SP; c.SP = c.SP + 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, frameSp);
        }

        /// <summary>This code determines what lap the car is on.
        /// Inputs	a0	Car_tObj
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(694)]
        public static void Cars_FindCurrentLap__FP8Car_tObj(CpuContext c, IMemory m)
        {
            // Slot 694 follows the same rule: an installed delegate replaces the original lap
            // computation entirely.
            Action<CpuContext, IMemory> hook = __HookSlots[694];
            if (hook != null)
            {
                hook(c, m);
            }
            else
            {
                Cars_FindCurrentLap__FP8Car_tObj_Orig(c, m);
            }
        }

        /// <summary>
        /// Original lap body, with the car object in A0. It derives the current span into A1,
        /// compares it with the span stored at +4, adjusts the lap counters on a threshold jump and
        /// stores the new span. It makes no calls, so it uses no stack frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Cars_FindCurrentLap__FP8Car_tObj_Orig(CpuContext c, IMemory m)
        {
            PSMemory psmem = (PSMemory)m;
            c.V0 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // A global word selects how the current span is derived. When it is zero, the car's
            // signed halfword at +8 is used directly; otherwise that value is mirrored against a
            // second global word.
            c.V0 = psmem.ReadU32(c.V0 + 17620); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 17620, c.V0);
            if (c.V0 == 0u)
            {
                c.A1 = (uint)(short)psmem.ReadU16(c.A0 + 8); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.A0 + 8, c.A1);
            }
            else
            {
                c.V1 = (uint)(short)psmem.ReadU16(c.A0 + 8); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 8, c.V1);
                c.V0 = 2148794368u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = psmem.ReadU32(c.V0 - 9540); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9540, c.V0);
                // The mirrored span is total − position − 1. Example: a total of 1000 and a
                // position of 10 give 989.
                uint total = c.V0; uint position = c.V1; c.V0 = total - position; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, total, position);
                uint difference = c.V0; c.A1 = c.V0 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, -1, c.A1, difference);
            }
            // The stored halfword at +4 is read zero-extended, while A1 is a full 32-bit value, so
            // the two are equal only when A1 lies in 0..65535.
            c.V1 = psmem.ReadU16(c.A0 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 4, c.V1);
            // When the span is unchanged, V0 is set to the result of the < 501 test and nothing is
            // written back.
            if (c.V1 == c.A1)
            {
                uint sameSpan = c.A1; c.V0 = (int)c.A1 < (int)501 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, 501, c.V0, sameSpan);
                return;
            }
            // This test is signed, so a negative span counts as below 501.
            uint newSpan = c.A1; c.V0 = (int)c.A1 < (int)501 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, 501, c.V0, newSpan);
            if (c.V0 != 0u)
            {
                // This test is unsigned, so a negative span becomes a huge value and fails it, and
                // only spans 0..50 reach the lap check.
                uint spanValue = c.A1; c.V0 = (uint)(c.A1 < 51u ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 5, 51, c.V0, spanValue);
                if (c.V0 != 0u)
                {
                    c.V0 = psmem.ReadU16(c.A0 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 4, c.V0);
                    // A jump from a stored span of 501 or more to a current span of 0..50 changes
                    // the lap counters. Example: with a stored span of 620, a current span of 12
                    // and 3 at +616, the word at +616 becomes 2. If +616 holds 0 or less, it is
                    // left unchanged and the word at +612 is incremented instead.
                    uint oldSpan = c.V0; c.V0 = (uint)(c.V0 < 501u ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 501, c.V0, oldSpan);
                    if (c.V0 == 0u)
                    {
                        c.V0 = psmem.ReadU32(c.A0 + 616); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 616, c.V0);
                        if ((int)c.V0 <= (int)0)
                        {
                            // The decremented value is overwritten by the next load, so only +612
                            // is written on this path.
                            uint lapCount = c.V0; c.V0 = c.V0 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, lapCount);
                            c.V0 = psmem.ReadU32(c.A0 + 612); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 612, c.V0);
                            uint backCount = c.V0; c.V0 = c.V0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, backCount);
                            psmem.WriteU32(c.A0 + 612, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 612, c.V0);
                        }
                        else
                        {
                            uint lapCount = c.V0; c.V0 = c.V0 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, lapCount);
                            psmem.WriteU32(c.A0 + 616, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 616, c.V0);
                        }
                    }
                }
            }
            else
            {
                uint spanValue = c.A1; c.V0 = (uint)(c.A1 < 51u ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 5, 51, c.V0, spanValue);
                // When the current span is 501 or more, the word at +616 is incremented only if
                // the stored span was exactly 0. Example: a stored span of 0 and a current span of
                // 700 raise +616 from 2 to 3.
                if (c.V1 == 0u)
                {
                    c.V0 = psmem.ReadU32(c.A0 + 616); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 616, c.V0);
                    uint lapCount = c.V0; c.V0 = c.V0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, lapCount);
                    psmem.WriteU32(c.A0 + 616, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 616, c.V0);
                }
            }
            // The current span is stored as a halfword for the next call, truncating A1 to its low
            // 16 bits. This happens on every path except the unchanged-span return.
            psmem.WriteU16(c.A0 + 4, (ushort)c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.A0 + 4, c.A1);
        }

        /// <summary>Inputs	a0	Car_tObj</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(695)]
        public static void Cars_CalculateRoadSpan__FP8Car_tObj(CpuContext c, IMemory m)
        {
            // Slot 695 dispatch: an installed delegate runs in place of the original road-span
            // body, which is called only when the slot is empty.
            Action<CpuContext, IMemory> hook = __HookSlots[695];
            if (hook != null)
            {
                hook(c, m);
            }
            else
            {
                Cars_CalculateRoadSpan__FP8Car_tObj_Orig(c, m);
            }
        }
    }
}
