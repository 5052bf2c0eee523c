/*
 * Provides element-wise routines over nine consecutive 32-bit words, plus hook dispatchers that
 * run either a registered replacement or the built-in routine. submatrix_Orig writes the wrapping
 * difference of two source arrays into a third. scalematrix_Orig passes each source word, together
 * with one shared factor, to fixedmult and stores each result. Both routines take their arguments
 * in A0–A2 of the CpuContext and leave the destination address in V0. Each register step is
 * mirrored into PgxpCpu when tracking is on, using the standard MIPS register numbers. The public
 * wrappers check __HookSlots first, so a registered Action replaces the whole routine.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void submatrix_Orig(CpuContext c, IMemory m)
    {
        // The memory must be a PSMemory, or this cast throws an InvalidCastException.
        PSMemory ram = (PSMemory)m;
        // T0 counts completed elements. A3 walks the destination while A2 stays at its start, so
        // A2 can be returned at the end.
        c.T0 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 0, c.T0); }
        c.A3 = c.A2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 6, c.A3); }
        while (true)
        {
            // Polling once per element lets pending interrupts be serviced while the loop runs.
            Interrupts.Poll(c, m);
            c.V1 = ram.ReadU32(c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A1, c.V1); }
            { uint __oldAddi = c.A1; c.A1 = (uint)(c.A1 + 4); if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)(4)), c.A1, __oldAddi); } }
            c.V0 = ram.ReadU32(c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0, c.V0); }
            { uint __oldAddi = c.A0; c.A0 = (uint)(c.A0 + 4); if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)(4)), c.A0, __oldAddi); } }
            { uint __oldAddi = c.T0; c.T0 = (uint)(c.T0 + 1); if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 8, unchecked((short)(1)), c.T0, __oldAddi); } }
            { uint __lRs = c.V0; uint __lRt = c.V1; c.V0 = (uint)(__lRs - __lRt); if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, __lRs, __lRt); } }
            // Stores A0[i] minus A1[i] as unsigned arithmetic, which wraps on underflow: for
            // example, 1 minus 2 stores 0xFFFFFFFF.
            ram.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A3, c.V0); }
            // This is a signed test of the count after incrementing. After the ninth element T0 is
            // 9, 9 < 9 is false, and the loop exits with words written at destination offsets 0
            // through 32.
            var __cmpSlti_rs = c.T0; c.V0 = (uint)(((int)__cmpSlti_rs < (int)unchecked((int)(9))) ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 8, unchecked((short)(9)), c.V0, __cmpSlti_rs); }
            if (c.V0 == 0) break;
            { uint __oldAddi = c.A3; c.A3 = (uint)(c.A3 + 4); if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, unchecked((short)(4)), c.A3, __oldAddi); } }
        }
        { uint __oldAddi = c.A3; c.A3 = (uint)(c.A3 + 4); if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, unchecked((short)(4)), c.A3, __oldAddi); } }
        // Returns the destination base address in V0 to the caller.
        c.V0 = c.A2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 6, c.V0); }
    }

    [RecompOne.Runtime.Modding.HookSlot(1990)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void scalematrix(CpuContext c, IMemory m)
    {
        // The delegate is read into a local once, so the null check and the call use the same
        // delegate even if the slot is changed meanwhile.
        var __slot = __HookSlots[1990];
        if (__slot != null) { __slot(c, m); return; }
        scalematrix_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void scalematrix_Orig(CpuContext c, IMemory m)
    {
        // Opens a 40-byte stack frame and saves S0–S4 at offsets 16–32 and RA at 36. The loop
        // keeps its state in those registers across the call to fixedmult, and that call
        // overwrites RA.
        PSMemory ram = (PSMemory)m;
        { uint __oldAddi = c.SP; c.SP = (uint)(c.SP + unchecked((uint)((int)(-40)))); if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-40)), c.SP, __oldAddi); } }
        ram.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 28u, c.S3); }
        c.S3 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 5, c.S3); }
        ram.WriteU32(c.SP + 32u, c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 32u, c.S4); }
        c.S4 = c.A2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 6, c.S4); }
        ram.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24u, c.S2); }
        c.S2 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
        ram.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
        // From here on, S0 is the source cursor, S1 the destination cursor, S2 the count, S3 the
        // factor, and S4 the destination base kept for the return value.
        c.S1 = c.S4;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 20, c.S1); }
        ram.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
        ram.WriteU32(c.SP + 36u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 36u, c.RA); }
        while (true)
        {
            Interrupts.Poll(c, m);
            c.A0 = ram.ReadU32(c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0, c.A0); }
            { uint __oldAddi = c.S0; c.S0 = (uint)(c.S0 + 4); if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)(4)), c.S0, __oldAddi); } }
            { uint __oldAddi = c.S2; c.S2 = (uint)(c.S2 + 1); if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, unchecked((short)(1)), c.S2, __oldAddi); } }
            // A0 carries the element and A1 the factor as fixedmult's arguments. A1 is set again
            // from S3 on every pass.
            c.A1 = c.S3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 19, c.A1); }
            // RA is loaded with a fixed return address before the call, in the form a MIPS
            // jump-and-link would leave it.
            c.RA = 2148470756u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            fixedmult(c, m);
            // Stores fixedmult's V0 result at the current destination slot.
            ram.WriteU32(c.S1, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1, c.V0); }
            // Uses the same nine-element limit as submatrix_Orig: S2 reaches 9 after the last
            // store.
            var __cmpSlti_rs = c.S2; c.V0 = (uint)(((int)__cmpSlti_rs < (int)unchecked((int)(9))) ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 18, unchecked((short)(9)), c.V0, __cmpSlti_rs); }
            if (c.V0 == 0) break;
            { uint __oldAddi = c.S1; c.S1 = (uint)(c.S1 + 4); if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, unchecked((short)(4)), c.S1, __oldAddi); } }
        }
        { uint __oldAddi = c.S1; c.S1 = (uint)(c.S1 + 4); if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, unchecked((short)(4)), c.S1, __oldAddi); } }
        c.V0 = c.S4;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 20, c.V0); }
        // Restores RA and the saved registers from the frame before SP is released, so the reads
        // still address this frame.
        c.RA = ram.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 36u, c.RA); }
        c.S4 = ram.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 32u, c.S4); }
        c.S3 = ram.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28u, c.S3); }
        c.S2 = ram.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24u, c.S2); }
        c.S1 = ram.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
        c.S0 = ram.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
        { uint __oldAddi = c.SP; c.SP = (uint)(c.SP + 40u); if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(40)), c.SP, __oldAddi); } }
    }

    [RecompOne.Runtime.Modding.HookSlot(1991)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void reorthogonalize(CpuContext c, IMemory m)
    {
        // Same dispatch pattern as scalematrix, but through slot 1991.
        var __slot = __HookSlots[1991];
        if (__slot != null) { __slot(c, m); return; }
        reorthogonalize_Orig(c, m);
    }

}
