/*
 * Scans a global list of objects for one that requests this object as a wingman or blockader,
 * records the match, and reports whether a field changed. Each public method checks its numbered
 * hook slot and, if it is empty, runs the matching _Orig body. The bodies work on a CpuContext
 * whose registers carry arguments and results: A0 is the object pointer and V0 is the return
 * value. Every register operation is mirrored into PgxpCpu when Pgxp.CpuTracking is on, using MIPS
 * register numbers (29 is SP, 31 is RA, 16 to 20 are S0 to S4).
 */
using System;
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
    /// An installed delegate in slot 138 replaces the whole body; the _Orig version then runs only
    /// if the delegate calls it itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(138)]
    public static void CheckForActivation__18AIHigh_BTC_Wingman(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory> hook = __HookSlots[138];
        if (hook != null) { hook(c, m); return; }
        CheckForActivation__18AIHigh_BTC_Wingman_Orig(c, m);
    }

    /// <summary>
    /// Takes the object in A0 and returns V0 = 1 when the word at +100 differs from the word at
    /// +104 after the scan, and 0 otherwise.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForActivation__18AIHigh_BTC_Wingman_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint __local_tmp = c.SP;
        // The 48-byte frame holds saved S0 to S4 and RA at offsets 24 to 44, and a scratch word at
        // offset 16.
        c.SP = c.SP - 48U;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -48, c.SP, __local_tmp); }
        mem.WriteU32(c.SP + 28U, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 28U, c.S1); }
        // The object pointer moves into S1 because A0 is reused for call arguments, while S
        // registers keep their values across the calls below.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
        mem.WriteU32(c.SP + 36U, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 36U, c.S3); }
        // S3 is the loop index, starting at zero.
        c.S3 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 0, c.S3); }
        c.V0 = 2148597760U;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        mem.WriteU32(c.SP + 40U, c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 40U, c.S4); }
        __local_tmp = c.V0;
        // S4 is the base of a table of words, indexed later by the candidate's field at +596.
        c.S4 = c.V0 - 9836;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 2, -9836, c.S4, __local_tmp); }
        c.V0 = 2148597760U;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        mem.WriteU32(c.SP + 32U, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 32U, c.S2); }
        __local_tmp = c.V0;
        // S2 walks an array of candidate pointers in step with S3, four bytes per entry.
        c.S2 = c.V0 + 3232;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 2, 3232, c.S2, __local_tmp); }
        mem.WriteU32(c.SP + 44U, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 44U, c.RA); }
        mem.WriteU32(c.SP + 24U, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 24U, c.S0); }
        // This scratch word is zeroed only once, before the loop, and is then passed by address to
        // CheckForBlockaderRequest for every candidate.
        mem.WriteU32(c.SP + 16U, 0U);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 16U, 0U); }

        while (true)
        {
            // Interrupts are polled once per pass, before the bound is read.
            Interrupts.Poll(c, m);
            c.V0 = 2148794368U;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = mem.ReadU32(c.V0 - 9496U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 9496U, c.V0); }
            __local_tmp = c.S3;
            uint __local_tmp2 = c.V0;
            // The bound is read from memory again on every pass and compared as signed, so a count
            // of zero or less skips the loop.
            c.V0 = ((int)__local_tmp < (int)__local_tmp2) ? 1U : 0U;
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 19, 2, c.V0, __local_tmp, __local_tmp2); }
            if (c.V0 == 0U) { break; }
            c.V1 = mem.ReadU32(c.S2 + 0U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 0U, c.V1); }
            c.V0 = mem.ReadU32(c.V1 + 608U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 608U, c.V0); }
            __local_tmp = c.V0;
            // A candidate is examined only if bit 512 of its word at +608 is set and its byte at
            // +145 is nonzero.
            c.V0 = c.V0 & 512U;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)(512), c.V0, __local_tmp); }
            if (c.V0 != 0U)
            {
                c.V0 = mem.ReadU8(c.V1 + 145U);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                if (c.V0 != 0U)
                {
                    c.V0 = mem.ReadU32(c.V1 + 596U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 596U, c.V0); }
                    __local_tmp = c.V0;
                    // The index is scaled by four and added to S4, so an index of 3 loads the word
                    // at S4 + 12 into S0.
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, __local_tmp); }
                    uint __local_tmp_i = c.V0;
                    uint __local_tmp_j = c.S4;
                    c.V0 = __local_tmp_i + __local_tmp_j;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 20, c.V0, __local_tmp_i, __local_tmp_j); }
                    c.S0 = mem.ReadU32(c.V0 + 0U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.V0 + 0U, c.S0); }
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                    c.RA = 2147874384U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    // If this returns nonzero, the code stores 1 at +104 and the S0 pointer at
                    // +108 of this object.
                    CheckForWingmanRequest__19AIHigh_BTC_HumanCop(c, m);
                    if (c.V0 == 0U)
                    {
                        c.V0 = 1U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    }
                    else
                    {
                        c.V0 = 1U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        mem.WriteU32(c.S1 + 104U, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 104U, c.V0); }
                        mem.WriteU32(c.S1 + 108U, c.S0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.S1 + 108U, c.S0); }
                    }
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                    uint __local_tmp3 = c.SP;
                    c.A1 = c.SP + 16U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, 16, c.A1, __local_tmp3); }
                    c.RA = 2147874412U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    // This check runs even after a wingman match, and a nonzero result overwrites
                    // +104 and +108. A blockader match therefore takes priority for the same
                    // candidate.
                    CheckForBlockaderRequest__19AIHigh_BTC_HumanCopPi(c, m);
                    if (c.V0 != 0U)
                    {
                        c.V0 = mem.ReadU32(c.SP + 16U);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 16U, c.V0); }
                        // The role is 3 when the callee left a nonzero value in the scratch word,
                        // and 2 otherwise.
                        if (c.V0 == 0U)
                        {
                            c.V1 = 2U;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                        }
                        else
                        {
                            c.V1 = 2U;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                            c.V1 = 3U;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                        }
                        mem.WriteU32(c.S1 + 104U, c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1 + 104U, c.V1); }
                        mem.WriteU32(c.S1 + 108U, c.S0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.S1 + 108U, c.S0); }
                    }
                }
            }
            // The cursor and index advance whether or not the candidate matched, so the last
            // matching candidate in the array is the one left in +104 and +108.
            __local_tmp = c.S2;
            c.S2 = c.S2 + 4U;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, 4, c.S2, __local_tmp); }
            __local_tmp = c.S3;
            c.S3 = c.S3 + 1U;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, 1, c.S3, __local_tmp); }
        }

        // The word at +108 may have been set in this scan or left over from an earlier one. When
        // it is nonzero, UpdateWingmanRole receives that pointer in A0 and this object's +100 word
        // in A1.
        c.A0 = mem.ReadU32(c.S1 + 108U);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 108U, c.A0); }
        if (c.A0 != 0U)
        {
            c.A1 = mem.ReadU32(c.S1 + 100U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S1 + 100U, c.A1); }
            c.RA = 2147874488U;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            UpdateWingmanRole__19AIHigh_BTC_HumanCop12Wingman_Role(c, m);
        }
        // Both fields are read after UpdateWingmanRole and before S1 is restored, since S1 still
        // points at this object here.
        c.V0 = mem.ReadU32(c.S1 + 100U);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 100U, c.V0); }
        c.V1 = mem.ReadU32(c.S1 + 104U);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 104U, c.V1); }
        c.RA = mem.ReadU32(c.SP + 44U);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 44U, c.RA); }
        c.S4 = mem.ReadU32(c.SP + 40U);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 40U, c.S4); }
        c.S3 = mem.ReadU32(c.SP + 36U);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 36U, c.S3); }
        c.S2 = mem.ReadU32(c.SP + 32U);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 32U, c.S2); }
        c.S1 = mem.ReadU32(c.SP + 28U);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 28U, c.S1); }
        c.S0 = mem.ReadU32(c.SP + 24U);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 24U, c.S0); }
        __local_tmp = c.V0;
        uint __local_tmp4 = c.V1;
        // XOR followed by an unsigned compare with zero yields 1 only when the two values differ;
        // for example, 2 and 3 give 1, while 2 and 2 give 0.
        c.V0 = __local_tmp ^ __local_tmp4;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, __local_tmp, __local_tmp4); }
        uint __local_tmp5 = 0U;
        uint __local_tmp6 = c.V0;
        c.V0 = (__local_tmp5 < __local_tmp6) ? 1U : 0U;
        if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 0, 2, c.V0, __local_tmp5, __local_tmp6); }
        __local_tmp5 = c.SP;
        // Releasing the 48 bytes here balances the allocation at entry.
        c.SP = c.SP + 48U;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 48, c.SP, __local_tmp5); }
    }

    /// <summary>
    /// Slot 139 works the same way: a delegate in the slot replaces the body.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(139)]
    public static void UpdateFreezeModeAndPullOverMode__18AIHigh_BTC_Wingman(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory> hook = __HookSlots[139];
        if (hook != null) { hook(c, m); return; }
        UpdateFreezeModeAndPullOverMode__18AIHigh_BTC_Wingman_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void UpdateFreezeModeAndPullOverMode__18AIHigh_BTC_Wingman_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint __local_tmp;
        // The result depends on the word at +96 of the object in A0.
        c.V1 = mem.ReadU32(c.A0 + 96U);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 96U, c.V1); }
        c.V0 = 3U;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        if (c.V1 == c.V0)
        {
            c.V1 = 1U;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
        }
        else
        {
            c.V1 = 1U;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            // For any value other than 3, the word at +632 of the object pointed to by A0's first
            // field is cleared, and +96 is reset to zero.
            c.V0 = mem.ReadU32(c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0, c.V0); }
            mem.WriteU32(c.V0 + 632U, 0U);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 632U, 0U); }
            c.V0 = mem.ReadU32(c.A0 + 96U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 96U, c.V0); }
            mem.WriteU32(c.A0 + 96U, 0U);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 96U, 0U); }
            __local_tmp = c.V0;
            // XOR with 4 followed by an unsigned compare with 1 makes V0 = 1 only when the old +96
            // value was 4. For example, 4 gives 1 and 0 gives 0.
            c.V0 = c.V0 ^ 4U;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)(4), c.V0, __local_tmp); }
            __local_tmp = c.V0;
            c.V0 = (__local_tmp < 1U) ? 1U : 0U;
            if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, (ushort)(1), c.V0, __local_tmp); }
            return;
        }
        // When +96 holds 3, it stays 3, +632 of the pointed-to object is set to 1, V0 is 0, and A0
        // is left holding that pointer.
        c.V0 = 0U;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
        c.A0 = mem.ReadU32(c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0, c.A0); }
        mem.WriteU32(c.A0 + 632U, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A0 + 632U, c.V1); }
    }

    /// <summary>
    /// Slot 140 dispatches the same way to its delegate or to SetupWingman's _Orig body.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(140)]
    public static void SetupWingman__18AIHigh_BTC_WingmanP19AIHigh_BTC_HumanCop(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory> hook = __HookSlots[140];
        if (hook != null) { hook(c, m); return; }
        SetupWingman__18AIHigh_BTC_WingmanP19AIHigh_BTC_HumanCop_Orig(c, m);
    }
}
