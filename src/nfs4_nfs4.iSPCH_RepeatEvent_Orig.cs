/*
 * Each method here takes its arguments from the CpuContext registers A0–A3, and sometimes from the
 * caller's stack, works on PSMemory, and leaves its result in V0. When Pgxp.CpuTracking is set,
 * each register change is also reported to PgxpCpu. The public entry points check __HookSlots
 * first and run the matching _Orig body only when no hook is installed.
 * iSPCH_SentenceGetChoices_Orig is the main path. It gets a count, gates on iSPCH_ShortRuleStatus
 * and iSPCH_CheckSentenceRules, then fills a table of 12-byte entries, calling iSPCH_GetOffset8,
 * iSPCH_GetPhraseBank and iSPCH_ChooseSamples once per entry against a shared budget of 100. The
 * methods share fixed memory just below 0x80150000, and the frame-using methods save and restore
 * callee-saved registers on their own stack frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Returns 1 in V0 unless the record at A0 matches the word at 0x80150000 - 27756 and has a
    /// positive signed byte at offset 8 that is not above the word 4 bytes further on. It uses no
    /// stack frame and makes no calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSPCH_RepeatEvent_Orig(CpuContext c, IMemory m)
    {
        var psm = (PSMemory)m;
        // The pointer moves to A2 because A0 is reused for the halfword just below, and A1 holds
        // the default result of 1.
        c.A2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
        c.A1 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.V0 = 0x8015_0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // ReadU16 zero-extends, so the record matches the 32-bit word only when that word is at
        // most 0xFFFF and equal to the halfword.
        c.A0 = psm.ReadU16(c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A2, c.A0);
        c.V1 = psm.ReadU32(c.V0 - 27756);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.V0 - 27756), c.V1);
        // Both branches set V0 to the global's address so that the later read of the word at +4
        // can use it as a base. On a mismatch, A1 keeps 1.
        if (c.A0 != c.V1)
        {
            {
                var old = c.V0;
                c.V0 = c.V0 - 27756;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -27756, c.V0, old);
            }
        }
        else
        {
            {
                var old = c.V0;
                c.V0 = c.V0 - 27756;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -27756, c.V0, old);
            }
            // The byte at record+8 is sign-extended, so values 0x80–0xFF count as negative. A
            // value of zero or below leaves the result at 1.
            c.A0 = (uint)(sbyte)psm.ReadU8((uint)(c.A2 + 8));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            if ((int)c.A0 > 0)
            {
                c.V0 = psm.ReadU32((uint)(c.V0 + 4));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V0 + 4), c.V0);
                {
                    var a = c.V0;
                    var b = c.A0;
                    // This is a signed compare. If the byte is 3, a stored word of 2 gives 1,
                    // while 3 or 5 gives 0.
                    c.A1 = ((int)a < (int)b) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(5, 2, 4, c.A1, a, b);
                }
            }
        }
        c.V0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
    }
    /// <summary>
    /// If slot 2325 holds a hook, the hook runs instead and the _Orig body is skipped. Otherwise
    /// iSPCH_ShortRuleStatus_Orig runs with the same context.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2325)]
    public static void iSPCH_ShortRuleStatus(CpuContext c, IMemory m)
    {
        if (__HookSlots[2325] is { } __hook) { __hook(c, m); return; }
        iSPCH_ShortRuleStatus_Orig(c, m);
    }
    /// <summary>
    /// Calls func_801010D0 with the caller's A0 and maps its V0 result together with A1 to 1 or 0.
    /// The result is 1 when the call returns 0, when it returns 1 and A1 is 2, or when it returns 2
    /// and A1 is not 2. Every other combination yields 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSPCH_ShortRuleStatus_Orig(CpuContext c, IMemory m)
    {
        var psm = (PSMemory)m;
        {
            var old = c.SP;
            // The 32-byte frame holds S0 at +16, S1 at +20 and RA at +24. These are reloaded
            // before SP is restored.
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, old);
        }
        psm.WriteU32((uint)(c.SP + 20) /*0x14*/, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (c.SP + 20), c.S1);
        // S1 is saved and later restored, so it carries A1 across the call. S0 starts at 0 and
        // becomes the 0 result on the paths that do not set 1.
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
        psm.WriteU32((uint)(c.SP + 16), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP + 16), c.S0);
        psm.WriteU32((uint)(c.SP + 24) /*0x18*/, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + 24), c.RA);
        c.S0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        // RA is loaded with the call's return address before the call, as the calling convention
        // the registers follow expects.
        c.RA = 2148538604 /*0x801018EC*/;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_801010D0(c, m);
        c.V1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // V0 is 2 on both branches after the test, which the next condition compares against. When
        // the call returned 1 and A1 equals 2, setsOne is already true here.
        var setsOne = false;
        if (c.V1 != c.V0)
        {
            c.V0 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c.V0 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            setsOne = c.S1 == c.V0;
        }
        // If the call returned 1 (and A1 was not 2), or 0, or any value other than 2, this takes
        // the first branch, where only a 0 result sets 1. If the call returned 2, this branch runs
        // only when A1 is also 2, giving 0. For example, 2 with A1 = 5 reaches the else branch and
        // gives 1.
        if (!setsOne && (c.V1 != c.V0 || c.S1 == c.V1))
        {
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            setsOne = c.V1 == 0;
        }
        else
        {
            setsOne = true;
        }
        if (setsOne)
        {
            c.S0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
        }
        // The saved registers are reloaded before the frame is dropped, so the caller sees S0, S1
        // and RA unchanged.
        c.RA = psm.ReadU32((uint)(c.SP + 24) /*0x18*/);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP + 24), c.RA);
        c.S1 = psm.ReadU32((uint)(c.SP + 20) /*0x14*/);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (c.SP + 20), c.S1);
        c.S0 = psm.ReadU32((uint)(c.SP + 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (c.SP + 16), c.S0);
        {
            var old = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, old);
        }
    }
    /// <summary>
    /// A hook in slot 2326 replaces the whole body. Otherwise iSPCH_SentenceGetChoices_Orig runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2326)]
    public static void iSPCH_SentenceGetChoices(CpuContext c, IMemory m)
    {
        if (__HookSlots[2326] is { } __hook) { __hook(c, m); return; }
        iSPCH_SentenceGetChoices_Orig(c, m);
    }
    /// <summary>
    /// Builds up to one 12-byte table entry per count returned by func_801010DC. It returns 1 on
    /// success, or when the count is 13 or more. It returns 0 when a rule check fails, when a bank
    /// lookup fails, or when sample choosing returns 0. It returns 0xFFFFFFFF when a bank lookup
    /// fails on an entry whose first halfword is -2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSPCH_SentenceGetChoices_Orig(CpuContext c, IMemory m)
    {
        var psm = (PSMemory)m;
        {
            var old = c.SP;
            // The 56-byte frame stores S0–S7 at +16 through +44 and RA at +48. All are restored on
            // every exit path.
            c.SP = c.SP - 56;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -56, c.SP, old);
        }
        psm.WriteU32((uint)(c.SP + 36) /*0x24*/, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, (c.SP + 36), c.S5);
        // Arguments move into callee-saved registers: A0 to S5, A1 to S7, A2 to S0 and A3 to S1.
        // S4 holds the default result of 1, and S3 is the running total, starting at 0.
        c.S5 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 4, c.S5);
        psm.WriteU32((uint)(c.SP + 44) /*0x2C*/, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, (c.SP + 44), c.S7);
        c.S7 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(23, 5, c.S7);
        psm.WriteU32((uint)(c.SP + 16), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP + 16), c.S0);
        c.S0 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 6, c.S0);
        psm.WriteU32((uint)(c.SP + 20) /*0x14*/, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (c.SP + 20), c.S1);
        c.S1 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 7, c.S1);
        psm.WriteU32((uint)(c.SP + 32) /*0x20*/, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (c.SP + 32), c.S4);
        c.S4 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
        psm.WriteU32((uint)(c.SP + 28) /*0x1C*/, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (c.SP + 28), c.S3);
        c.S3 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
        psm.WriteU32((uint)(c.SP + 48) /*0x30*/, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + 48), c.RA);
        psm.WriteU32((uint)(c.SP + 40) /*0x28*/, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, (c.SP + 40), c.S6);
        psm.WriteU32((uint)(c.SP + 24) /*0x18*/, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (c.SP + 24), c.S2);
        c.RA = 2148538748 /*0x8010197C*/;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_801010DC(c, m);
        // S6 is the entry count, used both for the early exit and as the loop bound.
        c.S6 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(22, 2, c.S6);
        {
            var v = c.S6;
            c.V0 = ((int)v < 13) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 22, 13, c.V0, v);
        }
        // A signed count of 13 or more skips every check and table write and returns the default
        // of 1. A negative count takes the other branch.
        if (c.V0 == 0)
        {
            c.V0 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 20, c.V0);
        }
        else
        {
            c.V0 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 20, c.V0);
            // SP+72 is 16 bytes into the caller's frame once this 56-byte frame is removed. That
            // value becomes A1 for iSPCH_ShortRuleStatus.
            c.A1 = psm.ReadU32((uint)(c.SP + 72) /*0x48*/);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (c.SP + 72), c.A1);
            c.A0 = c.S5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
            c.RA = 2148538776 /*0x80101998*/;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            iSPCH_ShortRuleStatus(c, m);
            var buildChoices = false;
            // Only the low bytes of the third and fourth arguments are passed to
            // iSPCH_CheckSentenceRules, along with the first argument in A2. The A0 masking on the
            // zero branch has no further use.
            if (c.V0 == 0)
            {
                var v = c.S0;
                c.A0 = c.S0 & 255;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 16, 255, c.A0, v);
            }
            else
            {
                var v = c.S0;
                c.A0 = c.S0 & 255;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 16, 255, c.A0, v);
                var v2 = c.S1;
                c.A1 = c.S1 & 255;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 17, 255, c.A1, v2);
                c.A2 = c.S5;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 21, c.A2);
                c.RA = 2148538796 /*0x801019AC*/;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                iSPCH_CheckSentenceRules(c, m);
                buildChoices = c.V0 != 0;
            }
            // A zero from either gate leaves rejected set, which forces the result to 0 below.
            var rejected = !buildChoices;
            if (buildChoices)
            {
                // When the gates pass but the count is zero or negative, no entries are written
                // and the result stays 1.
                if ((int)c.S6 <= 0)
                {
                    c.S2 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                }
                else
                {
                    c.S2 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                    c.V0 = 0x8015_0000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    {
                        var old = c.V0;
                        // S0 walks a table starting at 0x80150000 - 26592, advancing 12 bytes per
                        // entry.
                        c.S0 = c.V0 - 26592 /*0x9820*/;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, -26592, c.S0, old);
                    }
                    var completed = true;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        // Offset 6 of each entry receives the running total as it stood before
                        // this entry. For example, the first entry gets 0, and the next gets the
                        // first entry's returned value.
                        psm.WriteU16((uint)(c.S0 + 6), (ushort)c.S3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(19, (c.S0 + 6), c.S3);
                        c.A0 = c.S5;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
                        {
                            var old = c.S5;
                            // iSPCH_GetOffset8 is called with the base pointer, the base plus 4,
                            // and the entry index. Its result in S1 feeds both GetPhraseBank and
                            // ChooseSamples.
                            c.A1 = c.S5 + 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 21, 4, c.A1, old);
                        }
                        c.A2 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
                        c.RA = 2148538848 /*0x801019E0*/;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        iSPCH_GetOffset8(c, m);
                        c.S1 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        c.A1 = c.S7;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 23, c.A1);
                        c.A2 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                        c.RA = 2148538868 /*0x801019F4*/;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // GetPhraseBank gets the value from GetOffset8, the second argument (S7)
                        // and the current entry. A zero return ends the loop without setting
                        // rejected.
                        iSPCH_GetPhraseBank(c, m);
                        if (c.V0 != 0)
                        {
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        }
                        else
                        {
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            // The entry's first halfword is read signed. If it is -2, it is
                            // overwritten with 0xFFFF and the result becomes 0xFFFFFFFF. Any other
                            // value gives a result of 0.
                            c.V1 = (uint)(short)psm.ReadU16(c.S0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0, c.V1);
                            c.V0 = 0xFFFFFFFE;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (c.V1 != c.V0)
                            {
                                c.S4 = 0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
                            }
                            else
                            {
                                c.S4 = 0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
                                c.S4 = 0xFFFFFFFF;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                                psm.WriteU16(c.S0, (ushort)c.S4);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.S0, c.S4);
                            }
                            completed = false;
                            break;
                        }
                        // ChooseSamples gets the entry, the remaining budget 100 minus the total,
                        // the GetOffset8 value and S7. If the first entry returns 30, the second
                        // is offered 70.
                        c.A1 = 100;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        {
                            var a = c.A1;
                            var b = c.S3;
                            c.A1 = a - b;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 19, c.A1, a, b);
                        }
                        c.A2 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
                        c.A3 = c.S7;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 23, c.A3);
                        c.RA = 2148538924 /*0x80101A2C*/;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        iSPCH_ChooseSamples(c, m);
                        // A zero return adds nothing to the total, marks the call rejected and
                        // ends the loop, so the result is 0.
                        if (c.V0 == 0)
                        {
                            {
                                var a = c.S3;
                                var b = c.V0;
                                c.S3 = a + b;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(19, 19, 2, c.S3, a, b);
                            }
                            rejected = true;
                            completed = false;
                            break;
                        }
                        {
                            var a = c.S3;
                            var b = c.V0;
                            c.S3 = a + b;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(19, 19, 2, c.S3, a, b);
                        }
                        // Offset 4 stores this entry's returned value as a halfword, and the total
                        // grows by the same amount.
                        psm.WriteU16((uint)(c.S0 + 4), (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.S0 + 4), c.V0);
                        {
                            var old = c.S2;
                            c.S2 = c.S2 + 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, old);
                        }
                        {
                            // The loop ends after entry index S6 - 1. Full completion leaves S4 at
                            // 1.
                            var a = c.S2;
                            var b = c.S6;
                            c.V0 = ((int)a < (int)b) ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 22, c.V0, a, b);
                        }
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        {
                            var old = c.S0;
                            c.S0 = c.S0 + 12;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 12, c.S0, old);
                        }
                    }
                    if (completed)
                    {
                        var old = c.S0;
                        c.S0 = c.S0 + 12;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 12, c.S0, old);
                    }
                }
            }
            // Only the rule-gate failure and a zero return from ChooseSamples reach here. Both
            // clear S4 so the result is 0.
            if (rejected)
            {
                Interrupts.Poll(c, m);
                c.S4 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
            }
            c.V0 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 20, c.V0);
        }
        // Every saved register is reloaded from its slot, then SP is restored by 56, matching the
        // entry adjustment.
        c.RA = psm.ReadU32((uint)(c.SP + 48) /*0x30*/);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP + 48), c.RA);
        c.S7 = psm.ReadU32((uint)(c.SP + 44) /*0x2C*/);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, (c.SP + 44), c.S7);
        c.S6 = psm.ReadU32((uint)(c.SP + 40) /*0x28*/);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, (c.SP + 40), c.S6);
        c.S5 = psm.ReadU32((uint)(c.SP + 36) /*0x24*/);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, (c.SP + 36), c.S5);
        c.S4 = psm.ReadU32((uint)(c.SP + 32) /*0x20*/);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (c.SP + 32), c.S4);
        c.S3 = psm.ReadU32((uint)(c.SP + 28) /*0x1C*/);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (c.SP + 28), c.S3);
        c.S2 = psm.ReadU32((uint)(c.SP + 24) /*0x18*/);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (c.SP + 24), c.S2);
        c.S1 = psm.ReadU32((uint)(c.SP + 20) /*0x14*/);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (c.SP + 20), c.S1);
        c.S0 = psm.ReadU32((uint)(c.SP + 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (c.SP + 16), c.S0);
        {
            var old = c.SP;
            c.SP = c.SP + 56;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 56, c.SP, old);
        }
    }
    /// <summary>
    /// A hook in slot 2327 runs instead of iSPCH_RandomizeSentencePicks_Orig when one is installed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2327)]
    public static void iSPCH_RandomizeSentencePicks(CpuContext c, IMemory m)
    {
        if (__HookSlots[2327] is { } __hook) { __hook(c, m); return; }
        iSPCH_RandomizeSentencePicks_Orig(c, m);
    }
}
