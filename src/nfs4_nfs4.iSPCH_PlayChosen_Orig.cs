/*
 * iSPCH_PlayChosen_Orig saves RA, S0, S1 and S2 on the emulated stack and calls iSPCH_OneChosen.
 * When that call returns nonzero in V0, it reads words from a fixed memory block and feeds them
 * through iSPCH_RuleSet, iSPCH_ConstantRuleSet and iSPCH_MakeSampleRequests. It then updates a
 * stored value and a count of how often that value came up in a row. Both paths end with
 * func_80101FFC and a register restore. iSPCH_ChooseSentence runs an installed hook in place of
 * iSPCH_ChooseSentence_Orig, and each register or memory step is mirrored to Pgxp tracking when
 * CpuTracking is on.
 */
using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSPCH_PlayChosen_Orig(CpuContext c, IMemory m)
    {
        // The cast needs m to be a PSMemory; any other IMemory throws InvalidCastException here.
        PSMemory pSMemory = (PSMemory)m;
        uint sp = c.SP;
        // The 32-byte frame holds RA at offset 28 and S2, S1 and S0 at 24, 20 and 16; offsets 0 to
        // 15 are not written here.
        c.SP -= 32;
        if (Pgxp.CpuTracking) Addi(29, 29, -32, c.SP, sp);
        pSMemory.WriteU32(c.SP + 28, c.RA);
        if (Pgxp.CpuTracking) Sw(31, c.SP + 28, c.RA);
        pSMemory.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) Sw(18, c.SP + 24, c.S2);
        pSMemory.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) Sw(17, c.SP + 20, c.S1);
        pSMemory.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) Sw(16, c.SP + 16, c.S0);
        // RA is set to a fixed return address before each call, so the callee sees the same RA a
        // real call from this point would leave.
        c.RA = 2148540536u;
        if (Pgxp.CpuTracking) Const(31, c.RA);
        iSPCH_OneChosen(c, m);
        // V0 still holds the result of iSPCH_OneChosen, and zero skips all the rule and sample
        // work.
        if (c.V0 != 0)
        {
            c.S0 = 2148859904u;
            if (Pgxp.CpuTracking) Lui(16, c.S0);
            uint a = c.S0;
            // S1 is the base of a block: the word at offset 0 goes to A0, offset 8 to A1, offset
            // 16 to S2, and A2 gets the address of that offset-16 field.
            c.S1 = c.S0 - 26760;
            if (Pgxp.CpuTracking) Addi(17, 16, -26760, c.S1, a);
            c.A0 = pSMemory.ReadU32(c.S0 - 26760);
            if (Pgxp.CpuTracking) Lw(4, c.S0 - 26760, c.A0);
            c.A1 = pSMemory.ReadU32(c.S1 + 8);
            if (Pgxp.CpuTracking) Lw(5, c.S1 + 8, c.A1);
            c.S2 = pSMemory.ReadU32(c.S1 + 16);
            if (Pgxp.CpuTracking) Lw(18, c.S1 + 16, c.S2);
            uint c2 = c.S1;
            c.A2 = c.S1 + 16;
            if (Pgxp.CpuTracking) Addi(6, 17, 16, c.A2, c2);
            c.RA = 2148540568u;
            if (Pgxp.CpuTracking) Const(31, c.RA);
            iSPCH_RuleSet(c, m);
            // A0 is loaded again from the block after iSPCH_RuleSet, not reused from before the
            // call.
            c.A0 = pSMemory.ReadU32(c.S0 - 26760);
            if (Pgxp.CpuTracking) Lw(4, c.S0 - 26760, c.A0);
            c.A1 = pSMemory.ReadU32(c.S1 + 4);
            if (Pgxp.CpuTracking) Lw(5, c.S1 + 4, c.A1);
            c.RA = 2148540584u;
            if (Pgxp.CpuTracking) Const(31, c.RA);
            iSPCH_ConstantRuleSet(c, m);
            c.A0 = pSMemory.ReadU32(c.S1 + 4);
            if (Pgxp.CpuTracking) Lw(4, c.S1 + 4, c.A0);
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) Move(5, 18, c.A1);
            c.RA = 2148540596u;
            if (Pgxp.CpuTracking) Const(31, c.RA);
            iSPCH_MakeSampleRequests(c, m);
            c.V1 = 2148859904u;
            if (Pgxp.CpuTracking) Lui(3, c.V1);
            c.V0 = pSMemory.ReadU32(c.V1 - 27756);
            if (Pgxp.CpuTracking) Lw(2, c.V1 - 27756, c.V0);
            // The word at V1 - 27756 holds the last value and the next word holds a count. If S2
            // is stored 5 with count 2, then S2 = 5 makes the count 3, and S2 = 7 stores 7 with
            // count 1.
            if (c.S2 == c.V0)
            {
                uint c4 = c.V1;
                c.A0 = c.V1 - 27756;
                if (Pgxp.CpuTracking) Addi(4, 3, -27756, c.A0, c4);
                c.V0 = pSMemory.ReadU32(c.A0 + 4);
                if (Pgxp.CpuTracking) Lw(2, c.A0 + 4, c.V0);
                uint v = c.V0;
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking) Addi(2, 2, 1, c.V0, v);
            }
            else
            {
                uint c3 = c.V1;
                c.A0 = c.V1 - 27756;
                if (Pgxp.CpuTracking) Addi(4, 3, -27756, c.A0, c3);
                c.V0 = 1;
                if (Pgxp.CpuTracking) Const(2, c.V0);
                pSMemory.WriteU32(c.V1 - 27756, c.S2);
                if (Pgxp.CpuTracking) Sw(18, c.V1 - 27756, c.S2);
            }
            // Both branches set A0 to the same address, so this one store writes the count for
            // either case.
            pSMemory.WriteU32(c.A0 + 4, c.V0);
            if (Pgxp.CpuTracking) Sw(2, c.A0 + 4, c.V0);
        }
        else
        {
            c.S0 = 2148859904u;
            if (Pgxp.CpuTracking) Lui(16, c.S0);
        }
        // func_80101FFC runs whether or not a sentence was chosen.
        c.RA = 2148540648u;
        if (Pgxp.CpuTracking) Const(31, c.RA);
        func_80101FFC(c, m);
        // The saved registers are reloaded from their stack slots before SP is raised, so the
        // frame is still valid while they are read.
        c.RA = pSMemory.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) Lw(31, c.SP + 28, c.RA);
        c.S2 = pSMemory.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) Lw(18, c.SP + 24, c.S2);
        c.S1 = pSMemory.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) Lw(17, c.SP + 20, c.S1);
        c.S0 = pSMemory.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) Lw(16, c.SP + 16, c.S0);
        uint sp2 = c.SP;
        c.SP += 32;
        if (Pgxp.CpuTracking) Addi(29, 29, 32, c.SP, sp2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(2337)]
    public static void iSPCH_ChooseSentence(CpuContext c, IMemory m)
    {
        // The slot index matches the HookSlot attribute, so a hook installed for 2337 is the one
        // found here.
        Action<CpuContext, IMemory> hook = __HookSlots[2337];
        if (hook != null)
        {
            // With a hook present, iSPCH_ChooseSentence_Orig is never called from this method.
            hook(c, m);
        }
        else
        {
            iSPCH_ChooseSentence_Orig(c, m);
        }
    }
}
