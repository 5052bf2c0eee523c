/*
 * Looks up the car behind one 160-byte stats entry and, unless the car's byte at offset 2 is 7 or
 * 8, builds a record for the track being raced. The record path reserves a buffer and fills it
 * with Stattool_GetRecords. It then assembles a 20-byte entry on the stack from the stats entry,
 * the car and PlayerName, and hands it with the buffer to func_800EB420. Next it calls blockmove
 * with the buffer and the 340-byte table slot for the track, sets a global word to 1 and releases
 * the buffer with purgememadr. Both public entry points go through __HookSlots, so a registered
 * hook replaces the recompiled body.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using RecompOne.Runtime.Context;



using RecompOne.Runtime.Memory;

using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled {
public static partial class nfs4_front {
    /// <summary>
    /// Dispatch for hook slot 814. A non-null hook runs instead of the body. Only an empty slot
    /// runs the _Orig method, so a hook that still wants the original behaviour must call _Orig
    /// itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] [HookSlot(814)]
    public static void StatChk_SaveRecordLapTime__FP10Car_tStatsss(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory>? __hook = __HookSlots[814];
        if (__hook != null) {
            __hook(c, m);
        } else {
            StatChk_SaveRecordLapTime__FP10Car_tStatsss_Orig(c, m);
        }
    }
    /// <summary>
    /// Operates on emulated MIPS registers in c and on memory through PSMemory. A0 is the base of
    /// an array of 160-byte stats entries, and the low 16 bits of A2 give the entry index. The
    /// 88-byte frame saves RA and S0 to S4 at SP+64 to SP+84 and restores them on both paths. SP+16
    /// and SP+40 to SP+59 are scratch used only by the record branch.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void StatChk_SaveRecordLapTime__FP10Car_tStatsss_Orig(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        uint __oldSP = c.SP;
        c.SP = c.SP - 88u;
        // Each PGXP line repeats the preceding register or memory step for the tracker. __oldSP
        // carries the source value from before the step, so the tracker sees the same inputs as
        // the real operation.
        if (Pgxp.CpuTracking) { Addi(29, 29, -88, c.SP, __oldSP); }
        mem.WriteU32(c.SP + 80u, c.S4);
        if (Pgxp.CpuTracking) { Sw(20, c.SP + 80u, c.S4); }
            // S4 keeps the array base across calls, because A0 is reused next as the object
            // argument for GetCarFromSimID.
            c.S4 = c.A0;
        if (Pgxp.CpuTracking) { Move(20, 4, c.S4); }
            c.A0 = 2148597760u;
        if (Pgxp.CpuTracking) { Lui(4, c.A0); }
        __oldSP = c.A0;
        c.A0 = c.A0 + 21804u;
        if (Pgxp.CpuTracking) { Addi(4, 4, 21804, c.A0, __oldSP); }
        __oldSP = c.A2;
        // Sign-extends the index and scales it by 160 as ((i<<2)+i)<<5. Index 2 gives 320, and
        // index -1 gives -160, which wraps in the unsigned register. S0 then points at that entry.
        c.V1 = c.A2 << 16;
        if (Pgxp.CpuTracking) { Sll(3, 6, 16, c.V1, __oldSP); }
        __oldSP = c.V1;
        c.V1 = (uint)((int)c.V1 >> 16);
        if (Pgxp.CpuTracking) { Sra(3, 3, 16, c.V1, __oldSP); }
        __oldSP = c.V1;
        c.V0 = c.V1 << 2;
        if (Pgxp.CpuTracking) { Sll(2, 3, 2, c.V0, __oldSP); }
        __oldSP = c.V0;
        uint __temp = c.V1;
        c.V0 = __oldSP + __temp;
        if (Pgxp.CpuTracking) { Add(2, 2, 3, c.V0, __oldSP, __temp); }
        __oldSP = c.V0;
        c.V0 = c.V0 << 5;
        if (Pgxp.CpuTracking) { Sll(2, 2, 5, c.V0, __oldSP); }
        mem.WriteU32(c.SP + 64u, c.S0);
        if (Pgxp.CpuTracking) { Sw(16, c.SP + 64u, c.S0); }
        __oldSP = c.V0;
        __temp = c.S4;
        c.S0 = __oldSP + __temp;
        if (Pgxp.CpuTracking) { Add(16, 2, 20, c.S0, __oldSP, __temp); }
        mem.WriteU32(c.SP + 84u, c.RA);
        if (Pgxp.CpuTracking) { Sw(31, c.SP + 84u, c.RA); }
        mem.WriteU32(c.SP + 76u, c.S3);
        if (Pgxp.CpuTracking) { Sw(19, c.SP + 76u, c.S3); }
        mem.WriteU32(c.SP + 72u, c.S2);
        if (Pgxp.CpuTracking) { Sw(18, c.SP + 72u, c.S2); }
        mem.WriteU32(c.SP + 68u, c.S1);
        if (Pgxp.CpuTracking) { Sw(17, c.SP + 68u, c.S1); }
        // The signed halfword at entry offset 96 goes in A1 as the ID for GetCarFromSimID, whose
        // result S2 is the car used later.
        c.A1 = (uint)(short)mem.ReadU16(c.S0 + 96u);
        if (Pgxp.CpuTracking) { Lh(5, c.S0 + 96u, c.A1); }
        // S3 keeps the incoming A2 so the same index can be rebuilt after calls overwrite A2.
        c.S3 = c.A2;
        if (Pgxp.CpuTracking) { Move(19, 6, c.S3); }
        // RA is loaded with the address following the emulated call, matching what the MIPS
        // jump-and-link would leave there.
        c.RA = 2147786832u;
        if (Pgxp.CpuTracking) { Const(31, c.RA); }
        nfs4_front.GetCarFromSimID__11tCarManagers(c, m); c.S2 = c.V0;
        if (Pgxp.CpuTracking) { Move(18, 2, c.S2); }
        c.V0 = mem.ReadU8(c.S2 + 2u);
        if (Pgxp.CpuTracking) { Invalidate(2); }
        __oldSP = c.V0;
        // Subtracting 7 and then doing an unsigned compare with 2 tests for 7 or 8 in one step. 7
        // becomes 0 and 8 becomes 1, so both pass. 6 wraps to 0xFFFFFFFF and fails, as does 9,
        // which becomes 2. A passing value skips all record work.
        c.V0 = c.V0 - 7u;
        if (Pgxp.CpuTracking) { Addi(2, 2, -7, c.V0, __oldSP); }
        __oldSP = c.V0;
        c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
        if (Pgxp.CpuTracking) { Sltiu(2, 2, 2, c.V0, __oldSP); }
        if (c.V0 != 0) {
            c.A0 = 2147549184u;
            if (Pgxp.CpuTracking) { Lui(4, c.A0); }
        }
        else {
            c.A0 = 2147549184u;
            if (Pgxp.CpuTracking) { Lui(4, c.A0); }
            __oldSP = c.A0;
            c.A0 = c.A0 + 9340u;
            if (Pgxp.CpuTracking) { Addi(4, 4, 9340, c.A0, __oldSP); }
            // reservememadr receives the constant address, 360 and 16. Its result in S1 is the
            // buffer that every later call uses and that purgememadr frees at the end.
            c.A1 = 360u;
            if (Pgxp.CpuTracking) { Const(5, c.A1); }
            c.A2 = 16u;
            if (Pgxp.CpuTracking) { Const(6, c.A2); }
            c.RA = 2147786876u;
            if (Pgxp.CpuTracking) { Const(31, c.RA); }
            nfs4_nfs4.reservememadr(c, m); c.S1 = c.V0;
            if (Pgxp.CpuTracking) { Move(17, 2, c.S1); }
            c.RA = 2147786884u;
            if (Pgxp.CpuTracking) { Const(31, c.RA); }
            // The raced track number, sign-extended from 16 bits, is passed together with the
            // buffer to Stattool_GetRecords.
            nfs4_front.Front_GetTrackRaced__Fv(c, m);
            __oldSP = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) { Sll(2, 2, 16, c.V0, __oldSP); }
            __oldSP = c.V0;
            c.A0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) { Sra(4, 2, 16, c.A0, __oldSP); }
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) { Move(5, 17, c.A1); }
            c.RA = 2147786900u;
            if (Pgxp.CpuTracking) { Const(31, c.RA); }
            nfs4_front.Stattool_GetRecords__FsP13tRecordBuffer(c, m);
            // func_800EB420 receives SP+16, buffer+20 and 20.
            __oldSP = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) { Addi(4, 29, 16, c.A0, __oldSP); }
            __oldSP = c.S1;
            c.A1 = c.S1 + 20u;
            if (Pgxp.CpuTracking) { Addi(5, 17, 20, c.A1, __oldSP); }
            c.A2 = 20u;
            if (Pgxp.CpuTracking) { Const(6, c.A2); }
            c.RA = 2147786916u;
            if (Pgxp.CpuTracking) { Const(31, c.RA); }
            nfs4_nfs4.func_800EB420(c, m);
            // Chooses the word stored at SP+52. It is 0 when entry+124 is nonzero. Otherwise it is
            // entry+136 when entry+128 equals 2, and 0 in every other case.
            c.V0 = mem.ReadU32(c.S0 + 124u);
            if (Pgxp.CpuTracking) { Lw(2, c.S0 + 124u, c.V0); }
            if (c.V0 != 0) {
                c.V0 = 2u;
                if (Pgxp.CpuTracking) { Const(2, c.V0); }
                mem.WriteU32(c.SP + 52u, 0u);
                if (Pgxp.CpuTracking) { Sw(0, c.SP + 52u, 0u); }
            }
            else {
                c.V0 = 2u;
                if (Pgxp.CpuTracking) { Const(2, c.V0); }
                c.V1 = mem.ReadU32(c.S0 + 128u);
                if (Pgxp.CpuTracking) { Lw(3, c.S0 + 128u, c.V1); }
                if (c.V1 == c.V0) {
                    c.V0 = mem.ReadU32(c.S0 + 136u);
                    if (Pgxp.CpuTracking) { Lw(2, c.S0 + 136u, c.V0); }
                    mem.WriteU32(c.SP + 52u, c.V0);
                    if (Pgxp.CpuTracking) { Sw(2, c.SP + 52u, c.V0); }
                }
                else {
                    mem.WriteU32(c.SP + 52u, 0u);
                    if (Pgxp.CpuTracking) { Sw(0, c.SP + 52u, 0u); }
                }
            }
            // Rebuilds the entry address from S3. Because S3 is the incoming A2, this is the same
            // entry as S0, and its word at offset 156 is stored at SP+56.
            __oldSP = c.S3;
            c.A0 = c.S3 << 16;
            if (Pgxp.CpuTracking) { Sll(4, 19, 16, c.A0, __oldSP); }
            __oldSP = c.A0;
            c.A0 = (uint)((int)c.A0 >> 16);
            if (Pgxp.CpuTracking) { Sra(4, 4, 16, c.A0, __oldSP); }
            __oldSP = c.A0;
            c.V0 = c.A0 << 2;
            if (Pgxp.CpuTracking) { Sll(2, 4, 2, c.V0, __oldSP); }
            __oldSP = c.V0;
            __temp = c.A0;
            c.V0 = __oldSP + __temp;
            if (Pgxp.CpuTracking) { Add(2, 2, 4, c.V0, __oldSP, __temp); }
            __oldSP = c.V0;
            c.V0 = c.V0 << 5;
            if (Pgxp.CpuTracking) { Sll(2, 2, 5, c.V0, __oldSP); }
            __oldSP = c.V0;
            __temp = c.S4;
            c.V0 = __oldSP + __temp;
            if (Pgxp.CpuTracking) { Add(2, 2, 20, c.V0, __oldSP, __temp); }
            c.V0 = mem.ReadU32(c.V0 + 156u);
            if (Pgxp.CpuTracking) { Lw(2, c.V0 + 156u, c.V0); }
            mem.WriteU32(c.SP + 56u, c.V0);
            if (Pgxp.CpuTracking) { Sw(2, c.SP + 56u, c.V0); }
            // The signed byte at car offset 0 is stored at SP+48.
            c.V0 = (uint)(sbyte)mem.ReadU8(c.S2);
            if (Pgxp.CpuTracking) { Invalidate(2); }
            mem.WriteU32(c.SP + 48u, c.V0);
            if (Pgxp.CpuTracking) { Sw(2, c.SP + 48u, c.V0); }
            c.RA = 2147787012u;
            if (Pgxp.CpuTracking) { Const(31, c.RA); }
            // A0 still holds the sign-extended index from the step above, so PlayerName receives
            // it. The returned value and SP+40 then go to func_800E6714.
            nfs4_front.PlayerName__Fi(c, m);
            __oldSP = c.SP;
            c.S0 = c.SP + 40u;
            if (Pgxp.CpuTracking) { Addi(16, 29, 40, c.S0, __oldSP); }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { Move(4, 16, c.A0); }
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) { Move(5, 2, c.A1); }
            c.RA = 2147787028u;
            if (Pgxp.CpuTracking) { Const(31, c.RA); }
            nfs4_nfs4.func_800E6714(c, m);
            // The second func_800EB420 call passes the buffer, SP+40 and 20. A 20-byte span from
            // SP+40 ends at SP+60, so it covers whatever func_800E6714 left at SP+40 to SP+47 plus
            // the words at SP+48, SP+52 and SP+56.
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { Move(4, 17, c.A0); }
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) { Move(5, 16, c.A1); }
            c.A2 = 20u;
            if (Pgxp.CpuTracking) { Const(6, c.A2); }
            c.RA = 2147787044u;
            if (Pgxp.CpuTracking) { Const(31, c.RA); }
            nfs4_nfs4.func_800EB420(c, m);
            c.RA = 2147787052u;
            if (Pgxp.CpuTracking) { Const(31, c.RA); }
            // The track is fetched again and scaled by 340 as ((t*5)+((t*5)<<4))<<2, which is
            // t*85*4. Track 3 gives 1020, added to the constant plus 24652.
            nfs4_front.Front_GetTrackRaced__Fv(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { Move(4, 17, c.A0); }
            __oldSP = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) { Sll(2, 2, 16, c.V0, __oldSP); }
            __oldSP = c.V0;
            c.V0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) { Sra(2, 2, 16, c.V0, __oldSP); }
            __oldSP = c.V0;
            c.V1 = c.V0 << 2;
            if (Pgxp.CpuTracking) { Sll(3, 2, 2, c.V1, __oldSP); }
            __oldSP = c.V1;
            __temp = c.V0;
            c.V1 = __oldSP + __temp;
            if (Pgxp.CpuTracking) { Add(3, 3, 2, c.V1, __oldSP, __temp); }
            __oldSP = c.V1;
            c.V0 = c.V1 << 4;
            if (Pgxp.CpuTracking) { Sll(2, 3, 4, c.V0, __oldSP); }
            __oldSP = c.V1;
            __temp = c.V0;
            c.V1 = __oldSP + __temp;
            if (Pgxp.CpuTracking) { Add(3, 3, 2, c.V1, __oldSP, __temp); }
            __oldSP = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) { Sll(3, 3, 2, c.V1, __oldSP); }
            c.A1 = 2148597760u;
            if (Pgxp.CpuTracking) { Lui(5, c.A1); }
            __oldSP = c.A1;
            c.A1 = c.A1 + 24652u;
            if (Pgxp.CpuTracking) { Addi(5, 5, 24652, c.A1, __oldSP); }
            __oldSP = c.V1;
            __temp = c.A1;
            c.A1 = __oldSP + __temp;
            if (Pgxp.CpuTracking) { Add(5, 3, 5, c.A1, __oldSP, __temp); }
            c.A2 = 340u;
            if (Pgxp.CpuTracking) { Const(6, c.A2); }
            c.RA = 2147787104u;
            if (Pgxp.CpuTracking) { Const(31, c.RA); }
            // blockmove is called with the buffer, that track's table slot and 340.
            nfs4_nfs4.blockmove(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { Move(4, 17, c.A0); }
            c.V1 = 1u;
            if (Pgxp.CpuTracking) { Const(3, c.V1); }
            // The word at the constant plus 11816 is set to 1 before the buffer is released.
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) { Lui(2, c.V0); }
            mem.WriteU32(c.V0 + 11816u, c.V1);
            if (Pgxp.CpuTracking) { Sw(3, c.V0 + 11816u, c.V1); }
            c.RA = 2147787124u;
            if (Pgxp.CpuTracking) { Const(31, c.RA); }
            nfs4_nfs4.purgememadr(c, m);
        }
        // Restores RA and S0 to S4 from the frame and pops the 88 bytes. Both the skip path and
        // the record path reach this epilogue.
        c.RA = mem.ReadU32(c.SP + 84u);
        if (Pgxp.CpuTracking) { Lw(31, c.SP + 84u, c.RA); }
        c.S4 = mem.ReadU32(c.SP + 80u);
        if (Pgxp.CpuTracking) { Lw(20, c.SP + 80u, c.S4); }
        c.S3 = mem.ReadU32(c.SP + 76u);
        if (Pgxp.CpuTracking) { Lw(19, c.SP + 76u, c.S3); }
        c.S2 = mem.ReadU32(c.SP + 72u);
        if (Pgxp.CpuTracking) { Lw(18, c.SP + 72u, c.S2); }
        c.S1 = mem.ReadU32(c.SP + 68u);
        if (Pgxp.CpuTracking) { Lw(17, c.SP + 68u, c.S1); }
        c.S0 = mem.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking) { Lw(16, c.SP + 64u, c.S0); }
        __oldSP = c.SP;
        c.SP = c.SP + 88u;
        if (Pgxp.CpuTracking) { Addi(29, 29, 88, c.SP, __oldSP); }
    }
    /// <summary>
    /// Dispatch for hook slot 815, using the same pattern as slot 814: a registered hook runs
    /// instead of func_8004A194_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] [HookSlot(815)]
    public static void func_8004A194(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory>? __hook = __HookSlots[815];
        if (__hook != null) {
            __hook(c, m);
        } else {
            func_8004A194_Orig(c, m);
        }
    }
}
}
