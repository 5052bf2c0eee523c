/*
 * Runs one AI physics update for a car on an emulated register context. The car object address
 * arrives in A0 and is kept in S0 for every call after the scheduling check. If that check passes,
 * a fixed sequence of speed, direction, grip, signalling, lateral-velocity and ramped-position
 * helpers runs. A chain of tests on car-object fields then picks at most one outcome: rev the
 * engine, stop the car with chosen A1 and A2 values, run cool or simple physics followed by
 * position and wipeout checks, or do nothing more. Each register or memory step is mirrored into
 * the Pgxp tracker when Pgxp.CpuTracking is on, and every path leaves through one epilogue that
 * restores S0, S1, RA and SP.
 */
namespace Recompiled;

using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

public static partial class nfs4_nfs4 {
    /// <summary>
    /// The only car-object fields this body stores to directly are 0x704, 0x420, 0x484 and 0x488.
    /// Every other effect on the car comes from the helpers it calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AIPhysic_Main__FP8Car_tObj_Orig(CpuContext c, IMemory m)
    {
        // The cast requires m to be a PSMemory; any other IMemory implementation throws
        // InvalidCastException here.
        PSMemory memory = (PSMemory)m;
        var spBase = c.SP;
        // Reserves a 48-byte frame. Offsets 0x10 to 0x1C hold four words prepared before the
        // scheduling call, and 0x20, 0x24 and 0x28 hold the saved S0, S1 and RA that the epilogue
        // reloads.
        c.SP -= 0x30;
        // Each Pgxp call repeats the step just done, passing register numbers (29 is SP, 16 S0, 17
        // S1, 2 V0, 3 V1, 4 to 7 A0 to A3, 31 RA) with the new and, where relevant, old values.
        // When tracking is off, these lines do nothing.
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)-48, c.SP, spBase); }
        // S0 is saved first because the next step overwrites it with the car pointer.
        memory.WriteU32(c.SP + 0x20, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 0x20, c.S0); }
        // S0 holds the car pointer for the whole body, because A0 is reused for call arguments.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
        // Worked values: 2148794368 minus 10104 gives 2148784264, stored at SP+0x10. The next two
        // steps give 2148784268 at SP+0x14 and 2148784260 at SP+0x18, three words four bytes
        // apart.
        c.V0 = 2148794368;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        var vorig11 = c.V0;
        c.V0 -= 10104;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)-10104, c.V0, vorig11); }
        memory.WriteU32(c.SP + 0x10, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 0x10, c.V0); }
        c.V0 = 2148794368;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        var vorig12 = c.V0;
        c.V0 -= 10100;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)-10100, c.V0, vorig12); }
        memory.WriteU32(c.SP + 0x14, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 0x14, c.V0); }
        c.V0 = 2148794368;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        var vorig13 = c.V0;
        c.V0 -= 10108;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)-10108, c.V0, vorig13); }
        // RA and S1 must be saved before the calls below overwrite RA and before S1 receives the
        // UseCoolPhysics result.
        memory.WriteU32(c.SP + 0x28, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 0x28, c.RA); }
        memory.WriteU32(c.SP + 0x24, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 0x24, c.S1); }
        memory.WriteU32(c.SP + 0x18, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 0x18, c.V0); }
        // The word at car offset 0x75C fills the fourth stack slot, SP+0x1C.
        c.V0 = memory.ReadU32(c.S0 + 0x75C);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 0x75C, c.V0); }
        // Scheduling-check inputs: A0 and A1 are both 1, A2 is the word at car offset 0x8C, A3 is
        // the word at offset 0x00, and the four words at SP+0x10 to SP+0x1C sit in the frame
        // beside them.
        c.A0 = 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
        memory.WriteU32(c.SP + 0x1C, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 0x1C, c.V0); }
        c.A2 = memory.ReadU32(c.S0 + 0x8C);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.S0 + 0x8C, c.A2); }
        c.A3 = memory.ReadU32(c.S0 + 0x00);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.S0 + 0x00, c.A3); }
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 4, c.A1); }
        // RA is given a fixed constant before every call in this method. The caller's own RA is
        // reloaded from SP+0x28 at exit.
        c.RA = 2147918808;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        Sched_ExecuteCheck__FiiiiPiN24i(c, memory);
        // A zero result from the scheduling check skips the whole update and goes straight to the
        // epilogue.
        if (c.V0 != 0)
        {
            // Bit 2 of the flag word at 0x260 gates only the speed calculation. The direction,
            // grip, signalling and lateral-velocity calls run either way.
            c.V0 = memory.ReadU32(c.S0 + 0x260);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 0x260, c.V0); }
            var vLui8E6 = c.V0;
            c.V0 &= 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)2, c.V0, vLui8E6); }
            if (c.V0 != 0)
            {
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.RA = 2147918844;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            AIWorld_CalcSpeed__FP8Car_tObj(c, memory);
            }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.RA = 2147918852;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            AIPhysic_CheckDesiredDirection__FP8Car_tObj(c, memory);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.RA = 2147918860;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            AIPhysic_CheckForGripReduction__FP8Car_tObj(c, memory);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.RA = 2147918868;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            AIPhysic_HandleSignalling__FP8Car_tObj(c, memory);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.RA = 2147918876;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            AIWorld_CalcLateralVelocity__FP8Car_tObj(c, memory);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            // The lateral velocity returned in V0 is written to car offset 0x704. A0 was already
            // reset to the car pointer for the next call.
            memory.WriteU32(c.S0 + 0x704, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 0x704, c.V0); }
            c.RA = 2147918888;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            AIPhysics_UseCoolPhysics__FP8Car_tObj(c, memory);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            // The UseCoolPhysics result stays in S1, saved by this method on entry. Its low byte
            // is read again at the end to choose cool or simple physics.
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 2, c.S1); }
            var vArInLE6 = c.S1;
            // A1 becomes 1 when the low byte of that result is nonzero and 0 otherwise, using the
            // unsigned test 0 < x. For example, a result of 0x100 has low byte 0 and gives A1 = 0.
            // This is the ramp argument for the next call.
            c.A1 = c.S1 & 0xFF;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(5, 17, (ushort)255, c.A1, vArInLE6); }
            var vSltuVsltAULE6 = (uint)(0);
            var vSltuVsltARtLE6 = c.A1;
            c.A1 = (uint)(vSltuVsltAULE6 < vSltuVsltARtLE6 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sltu(5, 0, 5, c.A1, vSltuVsltAULE6, vSltuVsltARtLE6); }
            c.RA = 2147918908;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            AIPhysic_CalculateRampedDesiredLatPos__FP8Car_tObj9eRampType(c, memory);
            // If bit 4 of the word at 0x570 is set, nothing after the ramped-position call runs.
            c.V0 = memory.ReadU32(c.S0 + 0x570);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 0x570, c.V0); }
            var vAndi48LE6 = c.V0;
            c.V0 &= 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)4, c.V0, vAndi48LE6); }
            if (c.V0 == 0)
            {
            // With byte 0x91 zero, the method only loads V0 and returns. This byte read is not
            // recorded as a tracked load, so the tracker just invalidates V0.
            c.V0 = memory.ReadU8(c.S0 + 0x91);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            if (c.V0 == 0)
            {
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            }
            else
            {
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // Reads a global word at 2148663296 - 3228 = 2148660068. Any value other than 1 revs
            // the engine and ends the update; 1 leads to shifting and the stop-or-physics
            // selection.
            c.V1 = memory.ReadU32(c.V0 - 3228);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 - 3228, c.V1); }
            c.V0 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            if (c.V1 != c.V0)
            {
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.RA = 2147918968;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            AIPhysic_RevEngine__FP8Car_tObj(c, memory);
            }
            else
            {
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.RA = 2147918984;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            AIPhysic_HandleShifting__FP8Car_tObj(c, memory);
            // stopEntry controls how StopCar is entered: 0 means no stop is queued, 1 means A1
            // must still be set to 61603, and 2 means A1 is already set so only A2 and the call
            // remain. finished ends the selection, either with no call or after a direct StopCar
            // call. runPhysics is set only when every stop test is passed.
            var stopEntry = 0;
            var finished = false;
            var runPhysics = false;
            // The halfword at 0x17C is only compared with zero, so reading it signed or unsigned
            // does not change the branch. A nonzero value hands the decision to bit 1024 of 0x260.
            c.V0 = memory.ReadU16(c.S0 + 0x17C);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 0x17C, c.V0); }
            if (c.V0 == 0)
            {
            c.V0 = 196608;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            }
            else
            {
            c.V0 = 196608;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = memory.ReadU32(c.S0 + 0x260);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 0x260, c.V0); }
            var vArInAE4 = c.V0;
            c.V0 &= 1024;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)1024, c.V0, vArInAE4); }
            // Bit 1024 clear sets finished, so every later block skips and no stop or physics call
            // is made. Bit 1024 set queues StopCar with A1 = 64225.
            if (c.V0 == 0)
            {
            var vOri0nLE5 = (uint)(0);
            c.A1 = 64225;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(5, 0, (ushort)64225, c.A1, vOri0nLE5); }
            finished = true;
            }
            else
            {
            var vOri0nAE4 = (uint)(0);
            c.A1 = 64225;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(5, 0, (ushort)64225, c.A1, vOri0nAE4); }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            stopEntry = 2;
            }
            }
            if (!finished && stopEntry == 0)
            {
            // Reached only when 0x17C is zero. V0 = 196608 | 65535 = 262143; if the signed word at
            // 0x568 is not greater than that, the words at 0x420, 0x488 and 0x484 are cleared.
            // Selection continues either way.
            c.V1 = memory.ReadU32(c.S0 + 0x568);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 0x568, c.V1); }
            var vOriArInSLE4 = c.V0;
            c.V0 |= 65535;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)65535, c.V0, vOriArInSLE4); }
            var vSltStRtSLE4 = c.V0;
            var vSltStRtRtLE4 = c.V1;
            c.V0 = (uint)((int)vSltStRtSLE4 < (int)vSltStRtRtLE4 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, vSltStRtSLE4, vSltStRtRtLE4); }
            if (c.V0 == 0)
            {
            memory.WriteU32(c.S0 + 0x420, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 0x420, 0); }
            memory.WriteU32(c.S0 + 0x488, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 0x488, 0); }
            memory.WriteU32(c.S0 + 0x484, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 0x484, 0); }
            }
            // 0x17C is read again, and nothing stored in between overlaps it, so this path still
            // sees zero and tests 0x100. A signed value below 19660 queues the 61603 stop;
            // otherwise the tests continue.
            c.V0 = memory.ReadU16(c.S0 + 0x17C);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 0x17C, c.V0); }
            if (c.V0 == 0)
            {
            c.V0 = memory.ReadU32(c.S0 + 0x100);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 0x100, c.V0); }
            var vArInAF0 = c.V0;
            c.V0 = (uint)((int)c.V0 < 19660 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, (short)19660, c.V0, vArInAF0); }
            if (c.V0 != 0)
            {
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            stopEntry = 1;
            }
            else
            {
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            }
            }
            if (stopEntry == 0)
            {
            // A nonzero word at 0x274 queues StopCar with A1 = 64880.
            c.V0 = memory.ReadU32(c.S0 + 0x274);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 0x274, c.V0); }
            if (c.V0 == 0)
            {
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            }
            else
            {
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            var vOri0nN0LE5 = (uint)(0);
            c.A1 = 64880;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(5, 0, (ushort)64880, c.A1, vOri0nN0LE5); }
            stopEntry = 2;
            }
            }
            if (stopEntry == 0)
            {
                // When 0x278 is nonzero, the signed word at 0x568 is banded against 131072 | 14562
                // = 145634 and 524288 | 58253 = 582541. Up to 145634, StopCar is called at once
                // with A1 and A2 both 58982 and finished is set. Above 145634 up to 582541, A1 =
                // 62914 is queued; for example, 300000 lands there. Above 582541, the tests
                // continue. A zero word at 0x278 skips the banding.
                c.V0 = memory.ReadU32(c.S0 + 0x278);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 0x278, c.V0); }
                if (c.V0 == 0)
                {
                    c.V0 = 131072;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                }
                else
                {
                    c.V0 = 131072;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    c.V1 = memory.ReadU32(c.S0 + 0x568);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 0x568, c.V1); }
                    var vOriArInSLE5 = c.V0;
                    c.V0 |= 14562;
                    if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)14562, c.V0, vOriArInSLE5); }
                    var vSltStRtSLE5 = c.V0;
                    var vSltStRtRtLE5 = c.V1;
                    c.V0 = (uint)((int)vSltStRtSLE5 < (int)vSltStRtRtLE5 ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, vSltStRtSLE5, vSltStRtRtLE5); }
                    if (c.V0 != 0)
                    {
                        c.V0 = 524288;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    }
                    else
                    {
                        c.V0 = 524288;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                        var vOri0nN0LE4 = (uint)(0);
                        c.A1 = 58982;
                        if (Pgxp.CpuTracking) { PgxpCpu.Ori(5, 0, (ushort)58982, c.A1, vOri0nN0LE4); }
                        c.A2 = c.A1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 5, c.A2); }
                        c.RA = 2147919172;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        AIPhysic_StopCar__FP8Car_tObjii(c, memory);
                        finished = true;
                    }
                    if (!finished)
                    {
                    var vOriArInSLE6 = c.V0;
                    c.V0 |= 58253;
                    if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)58253, c.V0, vOriArInSLE6); }
                    var vSltStRtSLE6 = c.V0;
                    var vSltStRtRtLE6 = c.V1;
                    c.V0 = (uint)((int)vSltStRtSLE6 < (int)vSltStRtRtLE6 ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, vSltStRtSLE6, vSltStRtRtLE6); }
                    if (c.V0 != 0)
                    {
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                    }
                    else
                    {
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                        var vOri0nN0LE6 = (uint)(0);
                        c.A1 = 62914;
                        if (Pgxp.CpuTracking) { PgxpCpu.Ori(5, 0, (ushort)62914, c.A1, vOri0nN0LE6); }
                        stopEntry = 2;
                    }
                    }
                }
            }
            if (!finished && stopEntry == 0)
            {
                // The word at 0x564 is checked only when bit 1 of 0x260 is set and the word at
                // 0x390 equals 2. An absolute value not above 65536 | 65535 = 131071 queues the
                // 61603 stop. Negating int.MinValue wraps back to a negative value, which also
                // fails the signed test and queues the stop.
                c.V0 = memory.ReadU32(c.S0 + 0x260);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 0x260, c.V0); }
                var vArInAE5 = c.V0;
                c.V0 &= 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)1, c.V0, vArInAE5); }
                if (c.V0 == 0)
                {
                    c.V0 = 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                }
                else
                {
                    c.V0 = 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    c.V1 = memory.ReadU32(c.S0 + 0x390);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 0x390, c.V1); }
                    if (c.V1 != c.V0)
                    {
                        c.V1 = 65536;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                    }
                    else
                    {
                        c.V1 = 65536;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                        c.V0 = memory.ReadU32(c.S0 + 0x564);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 0x564, c.V0); }
                        var vOriArInSLE6 = c.V1;
                        c.V1 |= 65535;
                        if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, (ushort)65535, c.V1, vOriArInSLE6); }
                        if ((int)c.V0 < 0)
                        {
                            var vSub0LE7 = (uint)(0);
                            var vSubARtLE7 = c.V0;
                            c.V0 = vSub0LE7 - vSubARtLE7;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, vSub0LE7, vSubARtLE7); }
                        }
                        var vSltStRtSLE7 = c.V1;
                        var vSltStRtRtLE7 = c.V0;
                        c.V1 = (uint)((int)vSltStRtSLE7 < (int)vSltStRtRtLE7 ? 1 : 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(3, 3, 2, c.V1, vSltStRtSLE7, vSltStRtRtLE7); }
                        if (c.V1 == 0)
                        {
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                            stopEntry = 1;
                        }
                        else
                        {
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                        }
                    }
                }
            }
            if (!finished && stopEntry == 0)
            {
                // A zero word at 0x55C queues the 61603 stop; nonzero sets runPhysics. In both
                // cases V0 is set to the low byte of the saved UseCoolPhysics result for the
                // physics choice.
                c.V0 = memory.ReadU32(c.S0 + 0x55C);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 0x55C, c.V0); }
                if (c.V0 != 0)
                {
                var vArInA16 = c.S1;
                c.V0 = c.S1 & 255;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 17, (ushort)255, c.V0, vArInA16); }
                runPhysics = true;
                }
                else
                {
                var vArInA14 = c.S1;
                c.V0 = c.S1 & 255;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 17, (ushort)255, c.V0, vArInA14); }
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                stopEntry = 1;
                }
            }
            }
            // Paths that set stopEntry to 1 share this load of A1, then fall into the common call
            // below.
            if (stopEntry == 1)
            {
                var vOri0nLE7 = (uint)(0);
                c.A1 = 61603;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(5, 0, (ushort)61603, c.A1, vOri0nLE7); }
                stopEntry = 2;
            }
            // Every queued stop calls StopCar with A0 = car pointer, A1 from the chosen path and
            // A2 = 64225.
            if (stopEntry == 2)
            {
                var vOri0nN0LE8 = (uint)(0);
                c.A2 = 64225;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(6, 0, (ushort)64225, c.A2, vOri0nN0LE8); }
                c.RA = 2147919304;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                AIPhysic_StopCar__FP8Car_tObjii(c, memory);
            }
            // V0 still holds the low byte of S1 from the 0x55C test: nonzero runs CoolPhysics,
            // zero runs SimplePhysics. The bad-position and wipeout-timer checks run only on this
            // path, after the physics step.
            if (runPhysics)
            {
                if (c.V0 != 0)
                {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                c.RA = 2147919328;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                AIPhysic_CoolPhysics__FP8Car_tObj(c, memory);
                }
                else
                {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                c.RA = 2147919344;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                AIPhysic_SimplePhysics__FP8Car_tObj(c, memory);
                }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.RA = 2147919352;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            AIPhysic_CheckForBadPosition__FP8Car_tObj(c, memory);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.RA = 2147919360;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            AIPhysic_HandleWipeoutTimer__FP8Car_tObj(c, memory);
            }
            }
            }
            }
        }
        // Epilogue shared by all paths: reloads the saved RA, S1 and S0 and releases the 48-byte
        // frame, so the caller gets those registers and SP back.
        c.RA = memory.ReadU32(c.SP + 0x28);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x28, c.RA); }
        c.S1 = memory.ReadU32(c.SP + 0x24);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 0x24, c.S1); }
        c.S0 = memory.ReadU32(c.SP + 0x20);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 0x20, c.S0); }
        var valloca9C6 = c.SP;
        c.SP += 0x30;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)48, c.SP, valloca9C6); }
    }
}
