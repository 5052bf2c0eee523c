/*
 * Runs a callback over each two-byte entry of a rule's data, as a translated MIPS routine that
 * works on the CpuContext registers and PSMemory. One global word, at 0x80140000-31860, is both
 * the on/off test and the callback address given to Dispatcher.Call. When that word is zero, the
 * routine only saves and restores registers. Otherwise iSPCH_GetRuleDataAddr supplies the entry
 * pointer, and iSPCH_GetOffset16_8010B124 supplies a value that iSPCH_SentenceUsesParm checks for
 * each entry's parameter. Each entry's second byte splits into a kind (high nibble), which picks a
 * code address from a table, and a parameter index (low nibble).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;
namespace Recompiled;
public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSPCH_RuleSet_Orig(CpuContext c, IMemory m) {
        // Sized reads and writes go through the PSMemory type, so an IMemory of any other type
        // makes this cast throw.
        var ram = (PSMemory)m;
        uint prev = c.SP;
        // Opens a 72-byte frame: SP+32 to SP+68 hold the saved registers, and SP+16 to SP+24 hold
        // per-entry scratch words.
        c.SP = c.SP - 72;
        // When Pgxp CPU tracking is on, each register or memory step is mirrored to PgxpCpu using
        // MIPS register numbers (29 is SP, 2 is V0, 31 is RA).
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,-72,c.SP,prev);
        ram.WriteU32(c.SP+36, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17,c.SP+36,c.S1);
        c.S1 = 0x80140000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(17,c.S1);
        // This word is tested for zero below and, for matching entries, is reloaded and called as
        // the callback.
        c.V0 = ram.ReadU32((c.S1 - 31860));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.S1 - 31860,c.V0);
        ram.WriteU32(c.SP+52, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21,c.SP+52,c.S5);
        c.S5 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(21,4,c.S5);
        ram.WriteU32(c.SP+32, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16,c.SP+32,c.S0);
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16,5,c.S0);
        ram.WriteU32(c.SP+68, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31,c.SP+68,c.RA);
        ram.WriteU32(c.SP+64, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30,c.SP+64,c.FP);
        ram.WriteU32(c.SP+60, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23,c.SP+60,c.S7);
        ram.WriteU32(c.SP+56, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22,c.SP+56,c.S6);
        ram.WriteU32(c.SP+48, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20,c.SP+48,c.S4);
        ram.WriteU32(c.SP+44, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19,c.SP+44,c.S3);
        ram.WriteU32(c.SP+40, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18,c.SP+40,c.S2);
        if (c.V0 == 0) {
            // On both paths the third argument goes to the caller's argument slot at SP+80; the
            // loop reloads it from there as the base of a word array indexed by parameter.
            ram.WriteU32(c.SP+80, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6,c.SP+80,c.A2);
        } else {
            ram.WriteU32(c.SP+80, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6,c.SP+80,c.A2);
            // Entry count is the signed byte at offset 7 of the first argument, so bytes 0x80 and
            // up read as negative and, like zero, skip the loop.
            c.S4 = (uint)(sbyte)ram.ReadU8((c.S5 + 7));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(20);
            c.S2 = 0x00000000;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18,0,c.S2);
            // RA is set to the address after each call, so callees see the same link value the
            // MIPS code would.
            c.RA = 0x8010bf40u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
            // A0 and A1 still hold the caller's arguments here, and the result is moved into S0
            // only after A2 has taken the old S0 for the next call.
            iSPCH_GetRuleDataAddr(c, m);
            c.A0 = c.S5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4,21,c.A0);
            c.A1 = c.S5 + 12;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5,21,12,c.A1,c.S5);
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6,16,c.A2);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16,2,c.S0);
            c.RA = 0x8010bf54u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
            // The result is kept in S6 and passed to iSPCH_SentenceUsesParm for every entry.
            iSPCH_GetOffset16_8010B124(c, m);
            if ((int)c.S4 > 0) {
                c.S6 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(22,2,c.S6);
                c.V0 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0);
                // FP points at a table of code addresses indexed by an entry's kind; only kinds 0
                // to 4 read it.
                c.FP = c.V0 - 32424;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(30,2,-32424,c.FP,c.V0);
                // S7 keeps the 0x80140000 base because S1 is reused for each entry's parameter
                // index.
                c.S7 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(23,17,c.S7);
                do {
                    // Interrupts are polled once per entry, so a long entry list still lets them
                    // run.
                    Interrupts.Poll(c, m);
                    c.A0 = ram.ReadU8(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    ram.WriteU32(c.SP+16, c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(4,c.SP+16,c.A0);
                    c.V1 = ram.ReadU8((c.S0 + 1));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.S3 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(19,4,c.S3);
                    prev = c.V1;
                    // Example: a second byte of 0x23 gives parameter index 3 here and kind 2
                    // below.
                    c.V1 = c.V1 & 0x000f;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3,3,0x000f,c.V1,prev);
                    ram.WriteU32(c.SP+20, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3,c.SP+20,c.V1);
                    c.V0 = ram.ReadU8((c.S0 + 1));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.S1 = c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17,3,c.S1);
                    c.A1 = c.V0 >> 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(5,2,4,c.A1,c.V0);
                    // Kinds 5 to 15 skip the table and go straight to the next entry.
                    c.V0 = (uint)(c.A1 < 5u ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2,5,5,c.V0,c.A1);
                    if (c.V0 == 0) {
                        ram.WriteU32(c.SP+24, c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(5,c.SP+24,c.A1);
                    } else {
                        ram.WriteU32(c.SP+24, c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(5,c.SP+24,c.A1);
                        // Kind 2 reads the table word at FP+8.
                        c.V0 = c.A1 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2,5,2,c.V0,c.A1);
                        prev = c.V0;
                        c.V0 = c.V0 + c.FP;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2,2,30,c.V0,prev,c.FP);
                        c.V0 = ram.ReadU32(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.V0,c.V0);
                        // A table word of 0x8010bfb4 selects the parameter-callback path, and
                        // 0x8010bfe8 falls through to the next entry; any other address is
                        // dispatched, and this routine returns right after that call.
                        if (c.V0 == 0x8010bfb4u) {
                            c.A0 = c.S6;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4,22,c.A0);
                            c.A1 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5,17,c.A1);
                            c.RA = 0x8010bfc0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
                            // Asks whether the S6 value uses parameter S1; a zero result skips the
                            // callback for this entry.
                            iSPCH_SentenceUsesParm(c, m);
                            if (c.V0 == 0) {
                                c.V0 = c.S1 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2,17,2,c.V0,c.S1);
                            } else {
                                c.V0 = c.S1 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2,17,2,c.V0,c.S1);
                                // For parameter 3 the callback's third argument is the word at the
                                // saved third argument plus 12; its first argument is the halfword
                                // at the rule's start and its second is the entry's first byte.
                                c.A3 = ram.ReadU32(c.SP+80);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(7,c.SP+80,c.A3);
                                c.A0 = ram.ReadU16(c.S5);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(4,c.S5,c.A0);
                                prev = c.V0;
                                c.V0 = c.V0 + c.A3;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2,2,7,c.V0,prev,c.A3);
                                c.A2 = ram.ReadU32(c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(6,c.V0,c.A2);
                                // The callback address is reloaded through S7 because S1 now holds
                                // the index; RA is the table's fall-through address, so the call
                                // returns into the loop.
                                c.V0 = ram.ReadU32(c.S7 - 31860);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.S7 - 31860,c.V0);
                                c.A1 = c.S3;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5,19,c.A1);
                                c.RA = 0x8010bfe8u;
                                Dispatcher.Call(c,m,c.V0);
                            }
                        } else if (c.V0 != 0x8010bfe8u) {
                            Dispatcher.Call(c,m,c.V0);
                            return;
                        }
                    }
                    prev = c.S2;
                    c.S2 = c.S2 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(18,18,1,c.S2,prev);
                    // Signed compare of the incremented counter with the count; S0 steps two bytes
                    // per entry on both exits.
                    c.V0 = (uint)((int)(uint)c.S2 < (int)(uint)c.S4 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2,18,20,c.V0,c.S2,c.S4);
                    if (c.V0 == 0) {
                        prev = c.S0;
                        c.S0 = c.S0 + 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16,16,2,c.S0,prev);
                        break;
                    }
                    prev = c.S0;
                    c.S0 = c.S0 + 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16,16,2,c.S0,prev);
                } while(true);
            } else {
                c.S6 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(22,2,c.S6);
            }
        }
        // Restores RA, FP and S0 to S7 from the frame and pops it, on both the skipped and the
        // looped path.
        c.RA = ram.ReadU32(c.SP+68);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31,c.SP+68,c.RA);
        c.FP = ram.ReadU32(c.SP+64);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30,c.SP+64,c.FP);
        c.S7 = ram.ReadU32(c.SP+60);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23,c.SP+60,c.S7);
        c.S6 = ram.ReadU32(c.SP+56);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22,c.SP+56,c.S6);
        c.S5 = ram.ReadU32(c.SP+52);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21,c.SP+52,c.S5);
        c.S4 = ram.ReadU32(c.SP+48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20,c.SP+48,c.S4);
        c.S3 = ram.ReadU32(c.SP+44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19,c.SP+44,c.S3);
        c.S2 = ram.ReadU32(c.SP+40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18,c.SP+40,c.S2);
        c.S1 = ram.ReadU32(c.SP+36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17,c.SP+36,c.S1);
        c.S0 = ram.ReadU32(c.SP+32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16,c.SP+32,c.S0);
        prev = c.SP;
        c.SP = c.SP + 72;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,72,c.SP,prev);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2568)]
    public static void iSPCH_GetRuleSettings(CpuContext c, IMemory m) {
        // A non-null handler in slot 2568 replaces the original routine entirely; the original
        // runs only when the slot is empty.
        var __hook = __HookSlots[2568];
        if (__hook != null) { __hook(c, m); return; }
        iSPCH_GetRuleSettings_Orig(c, m);
    }
}
