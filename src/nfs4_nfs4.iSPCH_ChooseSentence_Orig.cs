/*
 * Runs a sentence-choice sequence for an event on an emulated MIPS CPU context. Arguments and
 * results travel in CpuContext registers, and locals live in a 176-byte frame in PSMemory.
 * iSPCH_ChooseSentence_Orig looks up the event from the word its argument points at and stops if
 * iSPCH_RepeatEvent refuses it. It then derives a choice value from two global words, gets rule
 * settings and an ordered list of sentence indices, and tries each index until
 * iSPCH_SentenceMakeChoice returns nonzero. func_801022A0 and iSNDdetunetolinear are dispatchers
 * that run a delegate registered in __HookSlots or fall back to their _Orig body. Each register or
 * memory effect is mirrored to PgxpCpu when Pgxp.CpuTracking is on, using MIPS register numbers
 * such as 29 for SP.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;
using RecompOne.Runtime.Modding;
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Takes in A0 a pointer whose first word is handed to iSPCH_FindEvent, and returns a
        /// result in V0. It is 0 when no event is found, when iSPCH_RepeatEvent returns 0, or when
        /// no listed index yields a choice. It is all ones when the event's count byte is 0, and
        /// otherwise the nonzero value from iSPCH_SentenceMakeChoice. S0-S7, FP and RA are saved
        /// and restored, so callers see only V0 and memory changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSPCH_ChooseSentence_Orig(CpuContext c, IMemory m)
        {
            PSMemory b0 = (PSMemory)m;
            uint sp = c.SP;
            // Adding 4294967120 wraps to SP - 176, opening the frame; the matching +176 at the end
            // closes it, so every SP-relative offset here assumes SP is not changed in between.
            c.SP = sp + 4294967120;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -176, c.SP, sp); }
            // Callee-saved registers, FP and RA go to SP+136..SP+172 so the calls below can reuse
            // them; the epilogue reloads them from the same offsets.
            b0.WriteU32(c.SP + 164, c.S7); if (Pgxp.CpuTracking) { PgxpCpu.Sw(23, c.SP + 164, c.S7); }
            // S7 keeps the incoming pointer across every call; it is passed again to
            // iSPCH_GetRuleSettings, iSPCH_SentenceGetChoices and iSPCH_SaveChosenSentence.
            c.S7 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(23, 4, c.S7); }
            b0.WriteU32(c.SP + 156, c.S5); if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 156, c.S5); }
            // S5 is the position in the ordered list and S2, copied from it, is the result; both
            // start at 0, so every early exit returns 0.
            c.S5 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 0, c.S5); }
            b0.WriteU32(c.SP + 172, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 172, c.RA); }
            b0.WriteU32(c.SP + 168, c.FP); if (Pgxp.CpuTracking) { PgxpCpu.Sw(30, c.SP + 168, c.FP); }
            b0.WriteU32(c.SP + 160, c.S6); if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 160, c.S6); }
            b0.WriteU32(c.SP + 152, c.S4); if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 152, c.S4); }
            b0.WriteU32(c.SP + 148, c.S3); if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 148, c.S3); }
            b0.WriteU32(c.SP + 144, c.S2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 144, c.S2); }
            b0.WriteU32(c.SP + 140, c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 140, c.S1); }
            b0.WriteU32(c.SP + 136, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 136, c.S0); }
            // Zeroes the byte slot at SP+128 whose address is later passed to
            // iSPCH_GetRuleSettings and whose value is read back as an argument of
            // iSPCH_SentenceGetChoices.
            b0.WriteU8(c.SP + 128, 0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 128, 0); }
            c.A0 = b0.ReadU32(c.S7); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S7, c.A0); }
            c.S2 = c.S5;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 21, c.S2); }
            // Each call first loads RA with a fixed return value, so the callee sees the same
            // register state a real jump-and-link would give it.
            c.RA = 2148540740;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            iSPCH_FindEvent(c, m);
            // S3 holds the found event and is the first argument of most later calls.
            c.S3 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 2, c.S3); }
            if (c.S3 == 0)
            {
                c.V0 = c.S2;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 18, c.V0); }
            }
            else
            {
                // V0 is preset to the result 0, but the call replaces V0, so only its return value
                // decides the branch.
                c.V0 = c.S2;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 18, c.V0); }
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                c.RA = 2148540760;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                iSPCH_RepeatEvent(c, m);
                if (c.V0 == 0)
                {
                    c.V0 = c.S2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 18, c.V0); }
                }
                else
                {
                    c.V0 = c.S2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 18, c.V0); }
                    c.RA = 2148540776;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    func_80101FFC(c, m);
                    c.V0 = 2148859904u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    // S4 starts as a global word; when a second global word is exactly 1, S4 is
                    // raised by one and capped at 2 by a signed compare. Example: 0 becomes 1, 1
                    // becomes 2, and 2 becomes 3 and is pulled back to 2.
                    c.S4 = b0.ReadU32(c.V0 - 26776u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.V0 - 26776u, c.S4); }
                    c.V0 = 2148859904u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    c.V1 = b0.ReadU32(c.V0 - 27744u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 - 27744u, c.V1); }
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    if (c.V1 == c.V0)
                    {
                        uint oldS4 = c.S4;
                        c.S4 = oldS4 + c.V0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(20, 20, 2, c.S4, oldS4, c.V0); }
                        c.V0 = ((int)c.S4 < 3) ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 20, 3, c.V0, c.S4); }
                        if (c.V0 == 0)
                        {
                            c.S4 = 2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(20, c.S4); }
                        }
                    }
                    c.A0 = c.S3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                    c.RA = 2148540832;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    func_801010E8(c, m);
                    // Only the low byte of func_801010E8's result counts, so a return of 256 is
                    // treated as zero.
                    uint rawV0 = c.V0;
                    c.V0 = c.V0 & 255u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 255, c.V0, rawV0); }
                    if (c.V0 == 0)
                    {
                        c.V0 = 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    }
                    else
                    {
                        // When that byte is nonzero and S4 is exactly 1, S4 drops to 0; other
                        // values, including a capped 2, pass unchanged. V0 = 1 on both paths is
                        // only the compare constant.
                        c.V0 = 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        if (c.S4 == c.V0)
                        {
                            c.A0 = c.S3;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                            c.S4 = 0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 0, c.S4); }
                        }
                    }
                    // iSPCH_GetRuleSettings gets the event, the incoming pointer and the address
                    // of the SP+128 byte; its V0 is kept in FP, and only its low byte is used
                    // later.
                    c.A0 = c.S3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                    c.A1 = c.S7;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 23, c.A1); }
                    c.A2 = c.SP + 128u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, 128, c.A2, c.SP); }
                    c.RA = 2148540872;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    iSPCH_GetRuleSettings(c, m);
                    c.A0 = c.S3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                    // iSPCH_OrderSentences gets SP+24 as a buffer; the loop reads one byte per
                    // position from it, each byte a sentence index.
                    c.A1 = c.SP + 24u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, 24, c.A1, c.SP); }
                    c.FP = c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(30, 2, c.FP); }
                    c.RA = 2148540888;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    iSPCH_OrderSentences(c, m);
                    // S6 is the count byte at offset 6 of the event. Since it is an unsigned byte,
                    // the <= 0 test holds only for 0, and the result is then all ones
                    // (4294967295).
                    c.S6 = b0.ReadU8(c.S3 + 6u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(22); }
                    if ((int)c.S6 <= 0)
                    {
                        c.S2 = 4294967295;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }
                    }
                    else
                    {
                        c.S2 = 4294967295;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }
                        // With a nonzero count the result is reset to 0 before the search.
                        c.S2 = 0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
                        while (true)
                        {
                            // Interrupts are polled once per pass so a long search does not hold
                            // them off.
                            Interrupts.Poll(c, m);
                            // The loop ends once position S5 reaches the count S6; for example,
                            // with S6 = 3 it visits positions 0, 1 and 2.
                            c.V0 = ((int)c.S5 < (int)c.S6) ? 1u : 0u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 21, 22, c.V0, c.S5, c.S6); }
                            if (c.V0 == 0)
                            {
                                c.V0 = c.SP + c.S5;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 21, c.V0, c.SP, c.S5); }
                                break;
                            }
                            c.V0 = c.SP + c.S5;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 21, c.V0, c.SP, c.S5); }
                            // S1 is the sentence index stored at this position; an index not below
                            // S6 stops the whole search rather than being skipped.
                            c.S1 = b0.ReadU8(c.V0 + 24u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(17); }
                            if ((int)c.S1 < 0)
                            {
                                c.V0 = ((int)c.S1 < (int)c.S6) ? 1u : 0u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 17, 22, c.V0, c.S1, c.S6); }
                                break;
                            }
                            else
                            {
                                c.V0 = ((int)c.S1 < (int)c.S6) ? 1u : 0u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 17, 22, c.V0, c.S1, c.S6); }
                                if (c.V0 == 0)
                                {
                                    c.A0 = c.S3;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                                    break;
                                }
                                else
                                {
                                    c.A0 = c.S3;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                                    // iSPCH_GetOffset16_80100760 gets the event, the event address
                                    // plus 12 and the index; its result S0 identifies the sentence
                                    // for the calls that follow.
                                    c.A1 = c.S3 + 12u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 19, 12, c.A1, c.S3); }
                                    c.A2 = c.S1;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 17, c.A2); }
                                    c.RA = 2148540956;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                    iSPCH_GetOffset16_80100760(c, m);
                                    c.S0 = c.V0;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
                                    c.A0 = c.S0;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                                    c.A1 = c.S7;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 23, c.A1); }
                                    // Arguments for iSPCH_SentenceGetChoices are S0, the incoming
                                    // pointer, the low byte of the rule settings and the SP+128
                                    // byte. S4 goes in the stack slot at SP+16, the o32 place for
                                    // a fifth argument.
                                    c.A3 = b0.ReadU8(c.SP + 128);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
                                    c.A2 = c.FP & 255u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(6, 30, 255, c.A2, c.FP); }
                                    b0.WriteU32(c.SP + 16, c.S4); if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 16, c.S4); }
                                    c.RA = 2148540984;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                    iSPCH_SentenceGetChoices(c, m);
                                    // A signed result of 0 or below skips this sentence and moves
                                    // on to the next position.
                                    if ((int)c.V0 <= 0)
                                    {
                                        c.A0 = c.S0;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                                    }
                                    else
                                    {
                                        c.A0 = c.S0;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                                        c.A1 = c.S4;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 20, c.A1); }
                                        c.RA = 2148541000;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                        // iSPCH_SentenceMakeChoice gets the sentence and S4. A
                                        // nonzero result becomes the return value, ends the
                                        // search, and is recorded through iSPCH_SaveChosenSentence
                                        // with the event, sentence, index and incoming pointer.
                                        iSPCH_SentenceMakeChoice(c, m);
                                        c.S2 = c.V0;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 2, c.S2); }
                                        if (c.S2 == 0)
                                        {
                                            c.A0 = c.S3;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                                        }
                                        else
                                        {
                                            c.A0 = c.S3;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                                            c.A1 = c.S0;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
                                            c.A2 = c.S1;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 17, c.A2); }
                                            c.A3 = c.S7;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 23, c.A3); }
                                            c.RA = 2148541028;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                            iSPCH_SaveChosenSentence(c, m);
                                        }
                                    }
                                    if (c.S2 != 0) break;
                                }
                            }
                            uint oldS5 = c.S5;
                            c.S5 = oldS5 + 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(21, 21, 1, c.S5, oldS5); }
                        }
                        if (c.S2 != 0)
                        {
                            uint lastS5 = c.S5;
                            c.S5 = lastS5 + 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(21, 21, 1, c.S5, lastS5); }
                        }
                    }
                    // V0 carries the result out, since the epilogue below restores only saved
                    // registers and SP.
                    c.V0 = c.S2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 18, c.V0); }
                }
            }
            // Reloads the saved registers from the prologue's offsets and pops the 176-byte frame;
            // SP must still hold its post-prologue value for these loads to hit the saved words.
            c.RA = b0.ReadU32(c.SP + 172); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 172, c.RA); }
            c.FP = b0.ReadU32(c.SP + 168); if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, c.SP + 168, c.FP); }
            c.S7 = b0.ReadU32(c.SP + 164); if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 164, c.S7); }
            c.S6 = b0.ReadU32(c.SP + 160); if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 160, c.S6); }
            c.S5 = b0.ReadU32(c.SP + 156); if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 156, c.S5); }
            c.S4 = b0.ReadU32(c.SP + 152); if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 152, c.S4); }
            c.S3 = b0.ReadU32(c.SP + 148); if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 148, c.S3); }
            c.S2 = b0.ReadU32(c.SP + 144); if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 144, c.S2); }
            c.S1 = b0.ReadU32(c.SP + 140); if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 140, c.S1); }
            c.S0 = b0.ReadU32(c.SP + 136); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 136, c.S0); }
            uint frameSp = c.SP;
            c.SP = frameSp + 176;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 176, c.SP, frameSp); }
        }
        /// <summary>
        /// A non-null delegate in __HookSlots[2338] runs instead of the body and the method returns
        /// at once; otherwise func_801022A0_Orig runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2338)]
        public static void func_801022A0(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[2338];
            if (hook != null) { hook(c, m); return; }
            func_801022A0_Orig(c, m);
        }
        /// <summary>
        /// Stores the word in A0 into a global word at 2148859904 minus 27776; V0 is left holding
        /// that base value rather than a result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801022A0_Orig(CpuContext c, IMemory m)
        {
            PSMemory b0 = (PSMemory)m;
            c.V0 = 2148859904u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            b0.WriteU32(c.V0 - 27776u, c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.V0 - 27776u, c.A0); }
        }
        /// <summary>
        /// Same dispatch on slot 2339: a registered hook fully replaces iSNDdetunetolinear_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2339)]
        public static void iSNDdetunetolinear(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[2339];
            if (hook != null) { hook(c, m); return; }
            iSNDdetunetolinear_Orig(c, m);
        }
    }
}
