/*
 * Computes a periodic function of a fixed-point angle in which 4096 units make one full turn, and
 * provides a hookable entry for __fixsfsi. csin_Orig works on the emulated CPU state: the angle
 * comes in A0 and the result goes out in V0. It reduces the angle to one quarter turn, calls
 * csincos with pointers to two words in its own 32-byte stack frame, and reads back only the word
 * at SP+16. Negative angles are negated first and the sign is restored at the end, so the result
 * is odd in the angle. When PGXP CPU tracking is on, each register update is mirrored to PgxpCpu
 * with the MIPS register numbers involved.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;


namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Both arms of several branches repeat the same assignment, so that value is set whichever way
    /// the branch goes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void csin_Orig(CpuContext c, IMemory m)
    {
        PSMemory b = (PSMemory)m;
        uint tmp;
        uint oldSP;
        uint A, B;
        oldSP = c.SP;
        // Opens a 32-byte frame. SP+16 and SP+20 receive csincos's outputs, SP+24 holds the saved
        // RA, and SP is restored by the same amount at L_Return.
        c.SP = c.SP - 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, oldSP);
        c.V1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
        // Non-negative angles skip the negation and take the L_Positive path.
        if ((int)c.V1 >= 0)
        {
            b.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            goto L_Positive;
        }
        b.WriteU32(c.SP + 24, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
        // Negates the angle, so -5000 becomes 5000 and the final value is negated back.
        A = 0u;
        B = c.V1;
        c.V1 = A - B;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, A, B);
        // Negation leaves a negative value only for 0x80000000. That case gets 4095 added so the
        // arithmetic shift rounds toward zero, as signed division by 4096 would.
        if ((int)c.V1 >= 0)
        {
            c.V0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
            goto L_NegReduce;
        }
        c.V0 = c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
        tmp = c.V1;
        c.V0 = c.V1 + 4095u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 4095, c.V0, tmp);
    L_NegReduce:
        tmp = c.V0;
        // Clearing the low 12 bits and subtracting leaves the angle modulo 4096. For example, 5000
        // minus (1 << 12) gives 904.
        c.V0 = (uint)((int)c.V0 >> 12);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 12, c.V0, tmp);
        tmp = c.V0;
        c.V0 = c.V0 << 12;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 12, c.V0, tmp);
        A = c.V1;
        B = c.V0;
        c.V1 = A - B;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, A, B);
        A = c.V1;
        // Remainders below 1024 lie in the first quarter turn and go to csincos unchanged.
        c.V0 = (uint)(A < 1024u ? 1u : 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 1024, c.V0, A);
        if (c.V0 != 0u)
        {
            c.A0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
            goto L_NegFirstCall;
        }
        c.A0 = c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
        tmp = c.V1;
        // Remainders from 1024 to 2047 are mirrored as 2047 - v1, so 1500 becomes 547.
        c.V0 = c.V1 - 1024u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -1024, c.V0, tmp);
        A = c.V0;
        c.V0 = (uint)(A < 1024u ? 1u : 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 1024, c.V0, A);
        if (c.V0 == 0u)
        {
            c.A0 = 2047u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            goto L_NegUpperHalf;
        }
        c.A0 = 2047u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        A = c.A0;
        B = c.V1;
        c.A0 = A - B;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, A, B);
    // A1 and A2 point at the two output words in this frame. RA is set to a constant guest return
    // address before the call.
    L_NegFirstCall:
        c.A1 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, c.SP);
        c.A2 = c.SP + 20u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 20, c.A2, c.SP);
        c.RA = 2148483500u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        csincos(c, m);
        // Only the word at SP+16 is used; it is negated here because the input angle was negative.
        c.A2 = b.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 16, c.A2);
        A = 0u;
        B = c.A2;
        c.V0 = A - B;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 6, c.V0, A, B);
        goto L_Return;
    L_NegUpperHalf:
        tmp = c.V1;
        // Remainders of 2048 or more are shifted down by half a turn, so 2500 becomes 452.
        c.A0 = c.V1 - 2048u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, -2048, c.A0, tmp);
        A = c.A0;
        c.V0 = (uint)(A < 1024u ? 1u : 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 4, 1024, c.V0, A);
        // The third quarter jumps with A1 already set and A0 = v1 - 2048 unmirrored.
        if (c.V0 != 0u)
        {
            c.A1 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, c.SP);
            goto L_NegSecondCall;
        }
        c.A1 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, c.SP);
        tmp = c.V1;
        // The fourth quarter, 3072 to 4095, is mirrored as 4095 - v1, so 4000 becomes 95.
        c.V0 = c.V1 - 3072u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -3072, c.V0, tmp);
        A = c.V0;
        c.V0 = (uint)(A < 1024u ? 1u : 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 1024, c.V0, A);
        if (c.V0 == 0u)
        {
            c.A0 = 4095u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            goto L_NegNegate;
        }
        c.A0 = 4095u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        A = c.A0;
        B = c.V1;
        c.A0 = A - B;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, A, B);
        c.A1 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, c.SP);
    L_NegSecondCall:
        c.A2 = c.SP + 20u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 20, c.A2, c.SP);
        c.RA = 2148483560u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        csincos(c, m);
        // This value is negated into A2 and then negated again at L_NegNegate. A negative angle in
        // the upper half therefore returns the csincos value with its sign unchanged.
        c.V0 = b.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16, c.V0);
        A = 0u;
        B = c.V0;
        c.A2 = A - B;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 0, 2, c.A2, A, B);
    // Common exit of the negative path that turns A2 into the result in V0.
    L_NegNegate:
        A = 0u;
        B = c.A2;
        c.V0 = A - B;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 6, c.V0, A, B);
        goto L_Return;
    // Same modulo-4096 reduction as the negative path, without the negation. For example, 5000
    // reduces to 904.
    L_Positive:
        tmp = c.V1;
        c.V0 = (uint)((int)c.V1 >> 12);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 12, c.V0, tmp);
        tmp = c.V0;
        c.V0 = c.V0 << 12;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 12, c.V0, tmp);
        A = c.V1;
        B = c.V0;
        c.V1 = A - B;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, A, B);
        A = c.V1;
        c.V0 = (uint)(A < 1024u ? 1u : 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 1024, c.V0, A);
        if (c.V0 != 0u)
        {
            c.A0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
            goto L_PosFirstCall;
        }
        c.A0 = c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
        tmp = c.V1;
        c.V0 = c.V1 - 1024u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -1024, c.V0, tmp);
        A = c.V0;
        c.V0 = (uint)(A < 1024u ? 1u : 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 1024, c.V0, A);
        if (c.V0 == 0u)
        {
            c.A0 = 2047u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            goto L_PosUpperHalf;
        }
        c.A0 = 2047u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        A = c.A0;
        B = c.V1;
        c.A0 = A - B;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, A, B);
    L_PosFirstCall:
        c.A1 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, c.SP);
        c.A2 = c.SP + 20u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 20, c.A2, c.SP);
        c.RA = 2148483636u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // In the first half turn the SP+16 word is returned as is.
        csincos(c, m);
        c.A1 = b.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 16, c.A1);
        c.V0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
        goto L_Return;
    L_PosUpperHalf:
        tmp = c.V1;
        // The upper half is handled like the negative path's upper half, but the final value is
        // negated once.
        c.A0 = c.V1 - 2048u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, -2048, c.A0, tmp);
        A = c.A0;
        c.V0 = (uint)(A < 1024u ? 1u : 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 4, 1024, c.V0, A);
        if (c.V0 != 0u)
        {
            // In the third quarter V0 is computed but not tested. A0 keeps v1 - 2048, as in 2500
            // becoming 452.
            tmp = c.V1;
            c.V0 = c.V1 - 3072u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -3072, c.V0, tmp);
            goto L_PosSecondCall;
        }
        tmp = c.V1;
        c.V0 = c.V1 - 3072u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -3072, c.V0, tmp);
        A = c.V0;
        c.V0 = (uint)(A < 1024u ? 1u : 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 1024, c.V0, A);
        if (c.V0 == 0u)
        {
            c.A0 = 4095u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            goto L_PosResult;
        }
        c.A0 = 4095u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        A = c.A0;
        B = c.V1;
        c.A0 = A - B;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, A, B);
    // Calls csincos for either upper quarter and negates the SP+16 word into A1.
    L_PosSecondCall:
        c.A1 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, c.SP);
        c.A2 = c.SP + 20u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 20, c.A2, c.SP);
        c.RA = 2148483692u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        csincos(c, m);
        c.V0 = b.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16, c.V0);
        A = 0u;
        B = c.V0;
        c.A1 = A - B;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 2, c.A1, A, B);
    // Copies A1 into V0 as the return value.
    L_PosResult:
        c.V0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
    // Restores RA from SP+24 and releases the frame, leaving the result in V0.
    L_Return:
        c.RA = b.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        tmp = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, tmp);
        return;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2078)]
    public static void __fixsfsi(CpuContext c, IMemory m)
    {
        // A delegate installed in slot 2078 of __HookSlots replaces __fixsfsi_Orig entirely; with
        // an empty slot the original routine runs.
        Action<CpuContext, IMemory> hook = __HookSlots[2078];
        if (hook != null) { hook(c, m); return; }
        __fixsfsi_Orig(c, m);
    }
}
