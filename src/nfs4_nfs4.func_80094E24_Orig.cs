/*
 * These routines run on a shared CpuContext and PSMemory. Arguments arrive in A0 to A3 and results
 * leave in V0. Each routine saves the S registers and RA it uses in a frame carved from SP and
 * restores them before returning. The hooked entry points first look in __HookSlots, so a
 * registered hook replaces the body; otherwise they run the _Orig version. SetCar_Orig picks a
 * record by index, scans a 16-byte-entry table and copies three words out. Check_Orig tests one
 * string against up to three name slots and marks every slot that matches.
 */
using System;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using static RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    /// <summary>
    /// Thin forwarder that passes A0 to A3 through untouched to SubmitRequest__6Speechlll; its
    /// 24-byte frame exists only to keep RA across the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80094E24_Orig(CpuContext c, IMemory m) {
        // The IMemory must be a PSMemory; the cast throws InvalidCastException otherwise.
        PSMemory mem = (PSMemory)m;
        uint __addiu_tmp_0 = c.SP;
        c.SP = (uint)(c.SP + -24);
        // Each Pgxp call mirrors the step just done, passing MIPS register numbers (29 is SP, 31
        // is RA) and the new and old values, so tracking stays in step with CpuContext.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, __addiu_tmp_0);
        mem.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        // RA is overwritten before the call, so the caller's RA must come back from SP+16
        // afterward; V0 from the callee is left as this routine's result.
        c.RA = 2148093492;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SubmitRequest__6Speechlll(c, m);
        c.RA = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        uint __addiu_tmp_1 = c.SP;
        c.SP = (uint)(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, __addiu_tmp_1);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(786)]
    public static void SetCar__Q26Speech11CarBankNamei(CpuContext c, IMemory m) {
        // __HookSlots is indexed by the HookSlot number; a registered hook gets the same context
        // and memory and the _Orig body is skipped entirely.
        Action<CpuContext, IMemory> hook = __HookSlots[786];
        if (hook != null) {
            hook(c, m);
            return;
        }
        SetCar__Q26Speech11CarBankNamei_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetCar__Q26Speech11CarBankNamei_Orig(CpuContext c, IMemory m) {
        // Inputs are A0, a destination for three words, and A1, a record index; the result is the
        // copy into the destination.
        PSMemory mem = (PSMemory)m;
        uint __addiu_tmp_0 = c.SP;
        c.SP = (uint)(c.SP + -32);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, __addiu_tmp_0);
        mem.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        // The destination pointer is kept in S2 because A0 is reused for addresses and as an
        // argument inside the scan loop.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        c.A0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        uint __gp_rel_tmp_0 = c.A0;
        c.A0 = (uint)(c.A0 + 17572);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 17572, c.A0, __gp_rel_tmp_0);
        // The shift, add and subtract steps multiply A1 by 180 without a multiply: 3*A1, then *16
        // gives 48*A1, minus 3*A1 gives 45*A1, then *4; for A1 = 2 the steps give 6, 96, 90, 360.
        uint __sll_tmp_0 = c.A1;
        c.V1 = c.A1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, __sll_tmp_0);
        uint __addu_tmp_0;
        uint __addu_tmp_1;
        c.V1 = (uint)(__addu_tmp_0 = c.V1) + (uint)(__addu_tmp_1 = c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, __addu_tmp_0, __addu_tmp_1);
        uint __sll_tmp_1 = c.V1;
        c.V0 = c.V1 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, __sll_tmp_1);
        uint __subu_tmp_0;
        uint __subu_tmp_1;
        c.V0 = (uint)(__subu_tmp_0 = c.V0) - (uint)(__subu_tmp_1 = c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __subu_tmp_0, __subu_tmp_1);
        uint __sll_tmp_2 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __sll_tmp_2);
        uint __addu_tmp_2;
        uint __addu_tmp_3;
        // Adding the base makes V0 the address of record A1 in an array of 180-byte records.
        c.V0 = (uint)(__addu_tmp_2 = c.V0) + (uint)(__addu_tmp_3 = c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, __addu_tmp_2, __addu_tmp_3);
        c.A0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        uint __addiu_tmp_1 = c.A0;
        // S0 becomes the scan cursor over 16-byte entries; word 0 of each entry feeds
        // func_800EBB2C and a zero there ends the table, while words 1 to 3 are the payload copied
        // out at the end.
        c.S0 = (uint)(c.A0 + 11528);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 4, 11528, c.S0, __addiu_tmp_1);
        mem.WriteU32(c.SP + 28, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
        mem.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        // The word at offset 980 of the chosen record is multiplied by 5 and added to a second
        // base to give S1, the A0 argument of every func_800EBB2C call; a value of 7 gives base +
        // 35.
        c.V0 = mem.ReadU32(c.V0 + 980);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 980, c.V0);
        c.A0 = mem.ReadU32(c.A0 + 11528);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 11528, c.A0);
        uint __sll_tmp_3 = c.V0;
        c.V1 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 2, c.V1, __sll_tmp_3);
        uint __addu_tmp_4;
        uint __addu_tmp_5;
        c.V1 = (uint)(__addu_tmp_4 = c.V1) + (uint)(__addu_tmp_5 = c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __addu_tmp_4, __addu_tmp_5);
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint __gp_rel_tmp_1 = c.V0;
        c.V0 = (uint)(c.V0 + 17148);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 17148, c.V0, __gp_rel_tmp_1);
        // When the first entry's word 0 is zero the scan is skipped and S0 stays on entry 0, whose
        // payload is copied.
        if (c.A0 == 0) {
            uint __addu_tmp_6;
            uint __addu_tmp_7;
            c.S1 = (uint)(__addu_tmp_6 = c.V1) + (uint)(__addu_tmp_7 = c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Add(17, 3, 2, c.S1, __addu_tmp_6, __addu_tmp_7);
        }
    else
        {
            uint __addu_tmp_8;
            uint __addu_tmp_9;
            c.S1 = (uint)(__addu_tmp_8 = c.V1) + (uint)(__addu_tmp_9 = c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Add(17, 3, 2, c.S1, __addu_tmp_8, __addu_tmp_9);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            // Each pass calls func_800EBB2C with A0 = S1, A1 = the entry's word 0 and A2 = 4, and
            // stops on a zero result with S0 on that entry. Otherwise S0 moves 16 bytes on, and a
            // zero word 0 there also stops the scan, so a miss copies the terminator entry's
            // payload.
            while (true) {
                // Poll from the Interrupts runtime runs once at the start of every pass.
                Poll(c, m);
                c.A1 = mem.ReadU32(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0, c.A1);
                c.A2 = 4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.RA = 2148093620;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800EBB2C(c, m);
                if (c.V0 == 0) {
                    break;
                }
                uint __addiu_tmp_2 = c.S0;
                c.S0 = (uint)(c.S0 + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 16, c.S0, __addiu_tmp_2);
                c.V0 = mem.ReadU32(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                if (c.V0 == 0) {
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    break;
                }
                // A0 is reloaded from S1 on each path because the callee is free to change
                // argument registers.
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            }
        }
        // Payload words 1 to 3 of the chosen entry go to destination offsets 0, 4 and 8.
        c.V0 = mem.ReadU32(c.S0 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 4, c.V0);
        mem.WriteU32(c.S2, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2, c.V0);
        c.V0 = mem.ReadU32(c.S0 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 8, c.V0);
        mem.WriteU32(c.S2 + 4, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 4, c.V0);
        c.V0 = mem.ReadU32(c.S0 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 12, c.V0);
        mem.WriteU32(c.S2 + 8, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 8, c.V0);
        // RA and S0 to S2 come back from the frame and the 32 bytes are released, so the caller's
        // saved registers look unchanged.
        c.RA = mem.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
        c.S2 = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint __addiu_tmp_3 = c.SP;
        c.SP = (uint)(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, __addiu_tmp_3);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(787)]
    public static void Check__Q26Speech7CarBankPciPQ26Speech11CarBankName(CpuContext c, IMemory m) {
        // Same dispatch as SetCar, through slot 787.
        Action<CpuContext, IMemory> hook = __HookSlots[787];
        if (hook != null) {
            hook(c, m);
            return;
        }
        Check__Q26Speech7CarBankPciPQ26Speech11CarBankName_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Check__Q26Speech7CarBankPciPQ26Speech11CarBankName_Orig(CpuContext c, IMemory m) {
        // Arguments: A0 is a three-word output block, A1 the tested string, A2 the value to store,
        // A3 a block of three name words. V0 returns 1 when any slot matched, else 0.
        PSMemory mem = (PSMemory)m;
        uint __addiu_tmp_0 = c.SP;
        c.SP = (uint)(c.SP + -40);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, __addiu_tmp_0);
        mem.WriteU32(c.SP + 28, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
        // The arguments move to S1 to S4 because the strlen and func_800EBB2C calls may overwrite
        // A0 to A3. S0 is the any-match flag and starts at 0.
        c.S3 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
        mem.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        c.S2 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
        mem.WriteU32(c.SP + 32, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32, c.S4);
        c.S4 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 6, c.S4);
        mem.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        c.S1 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 7, c.S1);
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.S0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        mem.WriteU32(c.SP + 36, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36, c.RA);
        c.A0 = mem.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
        // A zero name word counts as no match and skips both calls for that slot.
        if (c.A0 == 0) {
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
        }
    else
        {
            // The V0 set here is replaced by strlen's result, the name's length, which becomes the
            // A2 argument of func_800EBB2C alongside the tested string and the slot name.
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            c.RA = 2148093780;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            strlen(c, m);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.A1 = mem.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1, c.A1);
            c.A2 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
            c.RA = 2148093796;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800EBB2C(c, m);
            uint __sltiu_tmp = c.V0;
            // sltiu with 1 maps a zero return to 1 and anything else to 0, so a zero result from
            // func_800EBB2C means the slot matched.
            c.V0 = (uint)((c.V0 < 1 ? 1 : 0));
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 1, c.V0, __sltiu_tmp);
        }
        if (c.V0 != 0) {
            // A match writes the A2 value into the same-numbered word of the output block;
            // unmatched slots are left as they were.
            mem.WriteU32(c.S3, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.S3, c.S4);
            c.S0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        }
        // Slots 1 and 2 repeat the test at offsets 4 and 8. S0 only ever moves from 0 to 1, so a
        // single match is enough for a result of 1.
        c.A0 = mem.ReadU32(c.S1 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 4, c.A0);
        if (c.A0 == 0) {
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }
    else
        {
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            c.RA = 2148093840;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            strlen(c, m);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.A1 = mem.ReadU32(c.S1 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 4, c.A1);
            c.A2 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
            c.RA = 2148093856;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800EBB2C(c, m);
            uint __sltiu_tmp = c.V0;
            c.V0 = (uint)((c.V0 < 1 ? 1 : 0));
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 1, c.V0, __sltiu_tmp);
        }
        if (c.V0 != 0) {
            mem.WriteU32(c.S3 + 4, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.S3 + 4, c.S4);
            c.S0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        }
        c.A0 = mem.ReadU32(c.S1 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 8, c.A0);
        if (c.A0 == 0) {
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }
    else
        {
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            c.RA = 2148093900;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            strlen(c, m);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.A1 = mem.ReadU32(c.S1 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 8, c.A1);
            c.A2 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
            c.RA = 2148093916;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800EBB2C(c, m);
            uint __sltiu_tmp = c.V0;
            c.V0 = (uint)((c.V0 < 1 ? 1 : 0));
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 1, c.V0, __sltiu_tmp);
        }
        // The last slot folds the result into this branch: with no match V0 takes the flag as it
        // stands, and with a match the value is stored and V0 is 1. With only slot 0 matching,
        // output word 0 is set and V0 is 1.
        if (c.V0 == 0) {
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
        }
    else
        {
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            mem.WriteU32(c.S3 + 8, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.S3 + 8, c.S4);
            c.S0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
        }
        // RA and S0 to S4 come back in reverse order of the saves and the 40-byte frame is freed;
        // V0 is not touched.
        c.RA = mem.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36, c.RA);
        c.S4 = mem.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32, c.S4);
        c.S3 = mem.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
        c.S2 = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint __addiu_tmp_3 = c.SP;
        c.SP = (uint)(c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, __addiu_tmp_3);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(788)]
    public static void CheckCarBank__6SpeechPQ26Speech7CarBankPciPQ26Speech11CarBankName(CpuContext c, IMemory m) {
        // Slot 788 dispatch; with no hook the _Orig body runs with the registers exactly as
        // received.
        Action<CpuContext, IMemory> hook = __HookSlots[788];
        if (hook != null) {
            hook(c, m);
            return;
        }
        CheckCarBank__6SpeechPQ26Speech7CarBankPciPQ26Speech11CarBankName_Orig(c, m);
    }
}
