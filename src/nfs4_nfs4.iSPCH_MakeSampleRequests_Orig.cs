/*
 * Turns a counted list of 12-byte request records into calls to a function pointer held in memory,
 * and keeps one saved "chosen sentence" record with a flag. Every routine works on emulated
 * registers in CpuContext and on memory through PSMemory, and reports each register change to
 * PgxpCpu when Pgxp.CpuTracking is on, using MIPS register numbers. iSPCH_MakeSampleRequests_Orig
 * gets the request count from func_801010DC and unpacks each referenced entry. Each successful
 * entry is submitted, and the summed lengths go to iSPCH_ConvertTime.
 * iSPCH_SaveChosenSentence_Orig writes the record and sets its flag to 1, func_80101FFC_Orig
 * clears the same flag, and iSPCH_OneChosen_Orig returns it. Each public entry point runs a
 * registered hook first and otherwise falls back to its _Orig body.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

#pragma warning disable CS8981 // lowercase class name

public static unsafe partial class nfs4_nfs4 {

/// <summary>
/// Uses a 72-byte frame. S0–S7, FP and RA are saved at SP+32..SP+68, and SP+16..SP+23 receive the
/// output of iSPCH_UnPackSample. The incoming A1 is kept in FP for the whole run and passed as A3
/// to every submitted request. The caller gets back the V0 left by iSPCH_ConvertTime, because the
/// restore sequence never touches V0.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void iSPCH_MakeSampleRequests_Orig(CpuContext c, IMemory m) {
    var memory = (PSMemory)m;
    uint entrySp = c.SP;
    c.SP = c.SP - 72;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -72, c.SP, entrySp);
    memory.WriteU32(c.SP + 64, c.FP);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 64, c.FP);
    c.FP = c.A1;
    if (Pgxp.CpuTracking) PgxpCpu.Move(30, 5, c.FP);
    memory.WriteU32(c.SP + 48, c.S4);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 48, c.S4);
    // S4 accumulates the lengths of successfully unpacked entries, so an empty request list hands
    // a total of 0 to iSPCH_ConvertTime.
    c.S4 = 0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
    memory.WriteU32(c.SP + 68, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 68, c.RA);
    memory.WriteU32(c.SP + 60, c.S7);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 60, c.S7);
    memory.WriteU32(c.SP + 56, c.S6);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 56, c.S6);
    memory.WriteU32(c.SP + 52, c.S5);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 52, c.S5);
    memory.WriteU32(c.SP + 44, c.S3);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 44, c.S3);
    memory.WriteU32(c.SP + 40, c.S2);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40, c.S2);
    memory.WriteU32(c.SP + 36, c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36, c.S1);
    memory.WriteU32(c.SP + 32, c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
    c.RA = 0x80101EEC;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    // The request count comes back in V0, and S5 keeps it as the loop limit.
    func_801010DC(c, m);
    c.S5 = c.V0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(21, 2, c.S5);
    // A zero or negative count skips the loop entirely. S3, the loop counter, is set to 0 on both
    // paths.
    if ((int)c.S5 <= 0) {
        c.S3 = c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 20, c.S3);
    } else {
        c.S3 = c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 20, c.S3);
        c.V0 = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint tableBase = c.V0;
        // S7 is the base of a byte table indexed by the halfword at offset 8 of each request. S6
        // holds 0x80140000 so the function pointer at S6-31868 can be reloaded on every pass.
        c.S7 = c.V0 - 26696;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 2, -26696, c.S7, tableBase);
        c.S6 = 0x80140000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(22, c.S6);
        c.V0 = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint requestBase = c.V0;
        // S2 points at the first request record. Records are 12 bytes apart, and signed halfwords
        // are read from offsets 0, 2 and 8.
        c.S2 = c.V0 - 26592;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 2, -26592, c.S2, requestBase);
        while (true) {
            // Pending interrupts are polled once per request, before any request memory is read.
            Interrupts.Poll(c, m);
            c.V1 = 0x80140000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // The signed halfword at offset 0 selects a 4-byte entry in the list whose pointer
            // sits at 0x80140000-31836. For example, index 5 becomes byte offset 20, and S0
            // receives the word stored there.
            c.V0 = (uint)(short)memory.ReadU16(c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2, c.V0);
            c.V1 = memory.ReadU32(c.V1 - 31836);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 31836, c.V1);
            uint sampleIndex = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, sampleIndex);
            uint offset = c.V0;
            uint listBase = c.V1;
            c.V0 = offset + listBase;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, offset, listBase);
            c.S0 = memory.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.V0, c.S0);
            c.V0 = (uint)(short)memory.ReadU16(c.S2 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 8, c.V0);
            uint entryIndex = c.V0;
            uint entryBase = c.S7;
            c.V0 = entryIndex + entryBase;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 23, c.V0, entryIndex, entryBase);
            c.V1 = memory.ReadU8(c.S0 + 2);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            // S1 is the byte from the S7 table at the request's offset-8 index. It goes as A1 to
            // both iSPCH_ClearCycleBit and iSPCH_UnPackSample.
            c.S1 = memory.ReadU8(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(17);
            uint flags = c.V1;
            // Only the upper nibble of byte 2 of the S0 entry matters here. A value of 0x23 masks
            // to 0x20 and goes on to the next check, while 0x0F masks to 0 and goes straight to
            // unpacking.
            c.V1 = c.V1 & 0xF0;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 240, c.V1, flags);
            if (c.V1 == 0) {
                c.V0 = 0x80140000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 0x80140000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // iSPCH_ClearCycleBit(S0, S1) runs only when that nibble is non-zero and the word
                // at 0x80140000-31828 is also non-zero.
                c.V0 = memory.ReadU32(c.V0 - 31828);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 31828, c.V0);
                if (c.V0 == 0) {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                } else {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                    c.RA = 0x80101F5C;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    iSPCH_ClearCycleBit(c, m);
                }
            }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            uint frameSp = c.SP;
            // iSPCH_UnPackSample receives S0, S1 and a pointer to SP+16. After it returns, SP+16
            // is read as the length and SP+20 as the start. The lowest 16 bytes of the frame stay
            // free, as the MIPS calling convention reserves them for the callee.
            c.A2 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 16, c.A2, frameSp);
            c.RA = 0x80101F6C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            iSPCH_UnPackSample(c, m);
            // A zero return skips submission, so this request adds nothing to S4.
            if (c.V0 != 0) {
                c.V0 = memory.ReadU16(c.S0 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4, c.V0);
                c.A1 = memory.ReadU32(c.SP + 20);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 20, c.A1);
                c.V1 = (uint)(short)memory.ReadU16(c.S2 + 2);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + 2, c.V1);
                uint rate = c.V0;
                // The unsigned halfword at S0+4 is shifted left by 8, so 2 becomes 512.
                c.A0 = c.V0 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 8, c.A0, rate);
                c.V0 = 0xFFFFFFFF;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // When the request's offset-2 halfword is -1, the product is still placed in
                // HI/LO, but A1 keeps the start value unchanged.
                if (c.V1 == c.V0) {
                    uint factor = c.V1;
                    uint scaled = c.A0;
                    long product = (long)(int)factor * (long)(int)scaled;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 4, c.HI, c.LO, factor, scaled, true);
                } else {
                    // Otherwise the low 32 bits of the signed product are added to the start. With
                    // a factor of 3 and a shifted value of 512, A1 = start + 1536.
                    uint factor = c.V1;
                    uint scaled = c.A0;
                    long product = (long)(int)factor * (long)(int)scaled;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 4, c.HI, c.LO, factor, scaled, true);
                    c.T0 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                    uint start = c.A1;
                    uint delta = c.T0;
                    c.A1 = start + delta;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 8, c.A1, start, delta);
                }
                // The submitted call receives A0 = the request's offset-0 halfword, A1 = the
                // adjusted start, A2 = the length from SP+16 and A3 = the incoming A1 held in FP.
                c.A3 = c.FP;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 30, c.A3);
                c.A2 = memory.ReadU32(c.SP + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 16, c.A2);
                c.A0 = (uint)(short)memory.ReadU16(c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S2, c.A0);
                c.V0 = memory.ReadU32(c.S6 - 31868);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 - 31868, c.V0);
                uint total = c.S4;
                uint length = c.A2;
                c.S4 = total + length;
                if (Pgxp.CpuTracking) PgxpCpu.Add(20, 20, 6, c.S4, total, length);
                c.RA = 0x80101FB4;
                // The target address is reread from 0x80140000-31868 on every pass and reached
                // through Dispatcher.Call. Only the S registers and FP carry loop state across
                // this call.
                Dispatcher.Call(c, m, c.V0);
            }
            uint count = c.S3;
            c.S3 = c.S3 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 1, c.S3, count);
            uint current = c.S3;
            uint limit = c.S5;
            // The comparison is signed, and the loop ends once S3 reaches S5, so exactly S5
            // requests are visited when S5 is positive.
            c.V0 = ((int)current < (int)limit) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 19, 21, c.V0, current, limit);
            if (c.V0 == 0) {
                break;
            }
            uint request = c.S2;
            // The pointer advances to the next 12-byte record only when another pass follows.
            c.S2 = c.S2 + 12;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 12, c.S2, request);
        }
        uint lastRequest = c.S2;
        c.S2 = c.S2 + 12;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 12, c.S2, lastRequest);
    }
    // The summed length of all submitted entries is passed to iSPCH_ConvertTime in A0.
    c.A0 = c.S4;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
    c.RA = 0x80101FCC;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    iSPCH_ConvertTime(c, m);
    // Every register saved in the prologue is reloaded from the same offset before the 72 bytes
    // are released. The caller therefore sees S0–S7, FP and RA unchanged.
    c.RA = memory.ReadU32(c.SP + 68);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 68, c.RA);
    c.FP = memory.ReadU32(c.SP + 64);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 64, c.FP);
    c.S7 = memory.ReadU32(c.SP + 60);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 60, c.S7);
    c.S6 = memory.ReadU32(c.SP + 56);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 56, c.S6);
    c.S5 = memory.ReadU32(c.SP + 52);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 52, c.S5);
    c.S4 = memory.ReadU32(c.SP + 48);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 48, c.S4);
    c.S3 = memory.ReadU32(c.SP + 44);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 44, c.S3);
    c.S2 = memory.ReadU32(c.SP + 40);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40, c.S2);
    c.S1 = memory.ReadU32(c.SP + 36);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36, c.S1);
    c.S0 = memory.ReadU32(c.SP + 32);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
    uint exitSp = c.SP;
    c.SP = c.SP + 72;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 72, c.SP, exitSp);
}
/// <summary>
/// Runs the delegate in hook slot 2333 if one is registered, otherwise func_80101FFC_Orig. The same
/// pattern fronts each public routine below.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(2333)]
public static void func_80101FFC(CpuContext c, IMemory m) {
    var __hook = __HookSlots[2333];
    if (__hook != null) {
        __hook(c, m);
    } else {
        func_80101FFC_Orig(c, m);
    }
}

/// <summary>
/// Clears the word at 0x80150000-26748, which is the flag that iSPCH_SaveChosenSentence_Orig sets
/// and iSPCH_OneChosen_Orig returns.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80101FFC_Orig(CpuContext c, IMemory m) {
    var memory = (PSMemory)m;
    c.V0 = 0x80150000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    memory.WriteU32(c.V0 - 26748, 0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 - 26748, 0);
}
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(2334)]
public static void iSPCH_SaveChosenSentence(CpuContext c, IMemory m) {
    var __hook = __HookSlots[2334];
    if (__hook != null) {
        __hook(c, m);
    } else {
        iSPCH_SaveChosenSentence_Orig(c, m);
    }
}

/// <summary>
/// Uses base = 0x80150000-26760. It stores A0, A1 and A2 at base, base+4 and base+8, then copies 12
/// consecutive words from the address in A3 to base+16..base+60. Only after that does it write 1 to
/// the flag at base+12. A3 ends 48 bytes past its starting value.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void iSPCH_SaveChosenSentence_Orig(CpuContext c, IMemory m) {
    var memory = (PSMemory)m;
    c.T1 = 0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(9, 0, c.T1);
    c.V1 = 0x80150000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
    uint sentenceBase = c.V1;
    c.V0 = c.V1 - 26760;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -26760, c.V0, sentenceBase);
    c.T0 = c.V0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(8, 2, c.T0);
    memory.WriteU32(c.V1 - 26760, c.A0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1 - 26760, c.A0);
    memory.WriteU32(c.T0 + 4, c.A1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.T0 + 4, c.A1);
    memory.WriteU32(c.T0 + 8, c.A2);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.T0 + 8, c.A2);
    // Each word is stored before the count check, so the loop copies exactly 12 words: T1 runs
    // from 1 to 12 and the exit follows the twelfth copy.
    while (true) {
        Interrupts.Poll(c, m);
        c.V0 = memory.ReadU32(c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);
        uint source = c.A3;
        c.A3 = c.A3 + 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, source);
        uint index = c.T1;
        c.T1 = c.T1 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 1, c.T1, index);
        memory.WriteU32(c.T0 + 16, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0 + 16, c.V0);
        uint next = c.T1;
        c.V0 = ((int)c.T1 < 12) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 9, 12, c.V0, next);
        if (c.V0 == 0) {
            break;
        }
        uint target = c.T0;
        c.T0 = c.T0 + 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 4, c.T0, target);
    }
    uint lastTarget = c.T0;
    c.T0 = c.T0 + 4;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 4, c.T0, lastTarget);
    c.V1 = 0x80150000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
    c.V0 = 0x1;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    // Offset -26748 is base+12, the same word func_80101FFC_Orig clears. Writing it last means the
    // flag rises only after the whole record is in place.
    memory.WriteU32(c.V1 - 26748, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 26748, c.V0);
}
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(2335)]
public static void iSPCH_OneChosen(CpuContext c, IMemory m) {
    var __hook = __HookSlots[2335];
    if (__hook != null) {
        __hook(c, m);
    } else {
        iSPCH_OneChosen_Orig(c, m);
    }
}

/// <summary>
/// Returns the flag word in V0. It reads 1 after iSPCH_SaveChosenSentence_Orig, 0 after
/// func_80101FFC_Orig, and whatever memory held if neither has run.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void iSPCH_OneChosen_Orig(CpuContext c, IMemory m) {
    var memory = (PSMemory)m;
    c.V0 = 0x80150000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    c.V0 = memory.ReadU32(c.V0 - 26748);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 26748, c.V0);
}
/// <summary>
/// A registered delegate in hook slot 2336 takes precedence; without one, iSPCH_PlayChosen_Orig
/// runs.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(2336)]
public static void iSPCH_PlayChosen(CpuContext c, IMemory m) {
    var __hook = __HookSlots[2336];
    if (__hook != null) {
        __hook(c, m);
    } else {
        iSPCH_PlayChosen_Orig(c, m);
    }
}

}
