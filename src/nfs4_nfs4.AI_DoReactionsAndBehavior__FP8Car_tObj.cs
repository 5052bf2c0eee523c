/*
 * Runs one car's AI step: a hook-slot wrapper either hands the call to a registered replacement or
 * runs the built-in body. The built-in body first calls AI_DoReactions for the car passed in A0,
 * then walks a table of car pointers at a fixed address. It reads the entry count from memory on
 * every pass. For each other car whose byte at offset 145 is nonzero and whose word at offset 608
 * has bit 4 set, it calls AI_CheckForPlayerActions and then, if the acting car's own word at 608
 * has bit 8 set, AI_OpponentBlockPlayer.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

public static partial class nfs4_nfs4 {
    // AI_DoReactionsAndBehavior__FP8Car_tObj
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(47)]
    public static void AI_DoReactionsAndBehavior__FP8Car_tObj(CpuContext c, IMemory m) {
        // A delegate registered in slot 47 replaces the whole body, so _Orig and every call it
        // makes are skipped.
        var slot = __HookSlots[47];
        if (slot != null) { slot(c, m); return; }
        AI_DoReactionsAndBehavior__FP8Car_tObj_Orig(c, m);
    }

    // AI_DoReactionsAndBehavior__FP8Car_tObj
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AI_DoReactionsAndBehavior__FP8Car_tObj_Orig(CpuContext c, IMemory m) {
        var psm = (PSMemory)m;
        uint t1, t2, t3, t4, t5, t6, t7, t9;
        // The 40-byte frame holds RA and S0–S3 at SP+16 to SP+32, and the epilogue reloads them
        // from the same offsets.
        c.SP = c.SP - 40;
        // Every Pgxp call runs only while CPU tracking is on, and it is passed the new value and
        // the source value of the step just done.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-40), c.SP, c.SP + 40);
        psm.WriteU32(c.SP + 28, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
        // S3 keeps the car pointer because A0 is reused as an argument for each call below.
        c.S3 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
        psm.WriteU32(c.SP + 32, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32, c.RA);
        psm.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        psm.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        psm.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // RA is given a fixed return address before every call, so callees and hooks see the same
        // link value on each path.
        c.RA = unchecked((uint)2147846180);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        AI_DoReactions__FP8Car_tObj(c, m);
        // S2 counts entries from zero and S1 points at the current 4-byte table entry, and both
        // advance together at the end of each pass.
        c.S2 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
        c.V0 = unchecked((uint)2148597760);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        t4 = c.V0;
        c.S1 = c.V0 + unchecked((uint)(short)3232);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, unchecked((short)3232), c.S1, t4);
        while (true) {
            // Interrupts are polled once per pass, before the loop test.
            Interrupts.Poll(c, m);
            c.V0 = unchecked((uint)2148794368);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The count is reloaded on every pass, so a callee that changes it changes how many
            // entries are visited. Because the comparison is signed, a count of zero or a negative
            // count ends the loop before any entry is read.
            c.V0 = psm.ReadU32(c.V0 - 9496);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9496, c.V0);
            t1 = c.S2;
            t2 = c.V0;
            c.V0 = ((int)t1 < (int)t2) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 2, c.V0, t1, t2);
            if (c.V0 == 0) break;
            c.S0 = psm.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S1, c.S0);
            // The car is never compared against itself.
            if (c.S3 != c.S0) {
                // If the byte at offset 145 is zero, that entry gets no call at all.
                c.V0 = psm.ReadU8(c.S0 + 145);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 != 0) {
                    c.V0 = psm.ReadU32(c.S0 + 608);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 608, c.V0);
                    t3 = c.V0;
                    c.V0 = c.V0 & 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 4, c.V0, t3);
                    // When bit 4 is clear, this branch only loads A0 and makes no call for this
                    // entry.
                    if (c.V0 == 0) {
                        c.A0 = c.S3;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                    } else {
                        c.A0 = c.S3;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                        c.A1 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                        c.RA = unchecked((uint)2147846276);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        AI_CheckForPlayerActions__FP8Car_tObjT0(c, m);
                        // Bit 8 is read from the acting car, not the entry, and after
                        // AI_CheckForPlayerActions returns, so any change that call made is seen
                        // here.
                        c.V0 = psm.ReadU32(c.S3 + 608);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 608, c.V0);
                        t5 = c.V0;
                        c.V0 = c.V0 & 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 8, c.V0, t5);
                        if (c.V0 == 0) {
                            c.A0 = c.S3;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                        } else {
                            c.A0 = c.S3;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                            c.A1 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                            c.RA = unchecked((uint)2147846304);
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            AI_OpponentBlockPlayer__FP8Car_tObjT0(c, m);
                        }
                    }
                }
            }
            // The pointer and index advance on every pass, including skipped entries, so entry i
            // is always read at table base + 4*i.
            t6 = c.S1;
            c.S1 = c.S1 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, t6);
            t7 = c.S2;
            c.S2 = c.S2 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, t7);
        }
        // These reloads undo the prologue saves so the caller gets its RA and S0–S3 back.
        c.RA = psm.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32, c.RA);
        c.S3 = psm.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
        c.S2 = psm.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = psm.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = psm.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        t9 = c.SP;
        c.SP = c.SP + 40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, t9);
    }

    // AI_OpponentBlockPlayer__FP8Car_tObjT0
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(48)]
    public static void AI_OpponentBlockPlayer__FP8Car_tObjT0(CpuContext c, IMemory m) {
        // A delegate registered in slot 48 replaces AI_OpponentBlockPlayer's built-in body for
        // every caller.
        var slot = __HookSlots[48];
        if (slot != null) { slot(c, m); return; }
        AI_OpponentBlockPlayer__FP8Car_tObjT0_Orig(c, m);
    }
}
