/*
 * Implements quad geometry helpers on a CpuContext register file and a PSMemory view. Each method
 * takes arguments in A0–A3, keeps values across calls in saved S registers, returns in V0, and
 * mirrors every register or memory step into PgxpCpu when Pgxp.CpuTracking is on. PointDirection
 * computes a signed cross product from the words at offsets 0 and 8 of three points. FindEdgeOff
 * calls it four times to test one point against the four edges of a quad, returns a side bitmask
 * and writes the mean of four corner words at offset 4 minus the point's word at offset 4. Each
 * hook wrapper runs the delegate in its __HookSlots entry when one is set, otherwise the _Orig
 * body.
 */
using System;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Forwards A0 and A1 unchanged to BWorldSm_FindClosestQuadRez with A2 forced to 1, and leaves
    /// the callee's V0 in place as the result. The 0x18-byte frame exists only to keep RA across
    /// the call, because setting up the call overwrites RA.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
    public static void BWorldSm_FindClosestQuadMaxIterations__FP8coorddefP12BWorldSm_Posi_Orig(CpuContext ctx, IMemory mem)
    {
        PSMemory psMem = (PSMemory)mem;
        uint temp_sp = ctx.SP;
        ctx.SP = unchecked(ctx.SP - 0x18u);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Addi(29, 29, -0x18, ctx.SP, temp_sp);}
        psMem.WriteU32(ctx.SP + 0x10u, (uint)ctx.RA);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Sw(31, ctx.SP + 0x10u, ctx.RA);}
        // A2 is the callee's third argument, and this wrapper always passes 1 there.
        ctx.A2 = 1u;
        if (Pgxp.CpuTracking)
        {PgxpCpu.Const(6, ctx.A2);}
        ctx.RA = 0x800806C4u;
        if (Pgxp.CpuTracking)
        {PgxpCpu.Const(31, ctx.RA);}
        BWorldSm_FindClosestQuadRez__FP8coorddefP12BWorldSm_Posi(ctx, mem);
        // RA is reloaded from the frame before SP is popped, so the caller's return address
        // survives the nested call.
        ctx.RA = psMem.ReadU32(ctx.SP + 0x10u);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Lw(31, ctx.SP + 0x10u, ctx.RA);}
        temp_sp = ctx.SP;
        ctx.SP = unchecked(ctx.SP + 0x18u);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Addi(29, 29, 0x18, ctx.SP, temp_sp);}
    }

    
    /// <summary>
    /// Hook slot 620 lets a mod replace PointDirection. The delegate is read once into a local, so
    /// the null check and the call see the same value, and with no hook the _Orig body runs.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), HookSlot(620)]
    public static void PointDirection__FP8coorddefN20(CpuContext ctx, IMemory mem)
    {
        Action<CpuContext, IMemory>? __hookSlot_620 = __HookSlots[620];
        if (__hookSlot_620 is not null)
        {
            __hookSlot_620(ctx, mem);
        }
        else
        {
            PointDirection__FP8coorddefN20_Orig(ctx, mem);
        }
    }

    /// <summary>
    /// For pointers A0=p, A1=a, A2=b, returns in V0 the value fixedmult(p[0]-a[0], b[8]-a[8]) -
    /// fixedmult(b[0]-a[0], p[8]-a[8]), taking words at byte offsets 0 and 8. Its sign tells which
    /// side of the line from a to b the point p lies on. FindEdgeOff passes the query point as b.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
    public static void PointDirection__FP8coorddefN20_Orig(CpuContext ctx, IMemory mem)
    {
        PSMemory psMem = (PSMemory)mem;
        uint temp_sp = ctx.SP;
        ctx.SP = unchecked(ctx.SP - 0x20u);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Addi(29, 29, -0x20, ctx.SP, temp_sp);}
        // S0, S1 and S2 are callee-saved, so their old values go to the frame before they are
        // reused to hold the three pointer arguments across both fixedmult calls.
        psMem.WriteU32(ctx.SP + 0x18u, (uint)ctx.S2);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Sw(18, ctx.SP + 0x18u, ctx.S2);}
        ctx.S2 = ctx.A0;
        if (Pgxp.CpuTracking)
        {PgxpCpu.Move(18, 4, ctx.S2);}
        psMem.WriteU32(ctx.SP + 0x10u, (uint)ctx.S0);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Sw(16, ctx.SP + 0x10u, ctx.S0);}
        ctx.S0 = ctx.A1;
        if (Pgxp.CpuTracking)
        {PgxpCpu.Move(16, 5, ctx.S0);}
        psMem.WriteU32(ctx.SP + 0x14u, (uint)ctx.S1);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Sw(17, ctx.SP + 0x14u, ctx.S1);}
        ctx.S1 = ctx.A2;
        if (Pgxp.CpuTracking)
        {PgxpCpu.Move(17, 6, ctx.S1);}
        psMem.WriteU32(ctx.SP + 0x1Cu, (uint)ctx.RA);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Sw(31, ctx.SP + 0x1Cu, ctx.RA);}
        // The first product's operands are loaded here. Its first operand is p[0]-a[0] and its
        // second is b[8]-a[8].
        ctx.V1 = psMem.ReadU32(ctx.S2 + 0x0u);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Lw(3, ctx.S2 + 0x0u, ctx.V1);}
        ctx.A0 = psMem.ReadU32(ctx.S0 + 0x0u);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Lw(4, ctx.S0 + 0x0u, ctx.A0);}
        ctx.V0 = psMem.ReadU32(ctx.S1 + 0x8u);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Lw(2, ctx.S1 + 0x8u, ctx.V0);}
        ctx.A1 = psMem.ReadU32(ctx.S0 + 0x8u);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Lw(5, ctx.S0 + 0x8u, ctx.A1);}
        uint lhs = ctx.V1;
        uint rhs = ctx.A0;
        ctx.A0 = unchecked(lhs - rhs);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Sub(4, 3, 4, ctx.A0, lhs, rhs);}
        lhs = ctx.V0;
        rhs = ctx.A1;
        ctx.A1 = unchecked(lhs - rhs);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Sub(5, 2, 5, ctx.A1, lhs, rhs);}
        // RA gets the return address fixedmult will see. The real return is the C# call returning.
        ctx.RA = 0x80080710u;
        if (Pgxp.CpuTracking)
        {PgxpCpu.Const(31, ctx.RA);}
        fixedmult(ctx, mem);
        // a[0] and a[8] are reread while S0 still points at a. S0 is overwritten with the first
        // product on the next step, so these loads must come before it.
        ctx.A0 = psMem.ReadU32(ctx.S0 + 0x0u);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Lw(4, ctx.S0 + 0x0u, ctx.A0);}
        ctx.A1 = psMem.ReadU32(ctx.S0 + 0x8u);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Lw(5, ctx.S0 + 0x8u, ctx.A1);}
        ctx.S0 = ctx.V0;
        if (Pgxp.CpuTracking)
        {PgxpCpu.Move(16, 2, ctx.S0);}
        // The second product's operands are b[0]-a[0] and p[8]-a[8]. They use the original
        // pointers kept in S1 and S2.
        ctx.A2 = psMem.ReadU32(ctx.S1 + 0x0u);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Lw(6, ctx.S1 + 0x0u, ctx.A2);}
        ctx.V1 = psMem.ReadU32(ctx.S2 + 0x8u);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Lw(3, ctx.S2 + 0x8u, ctx.V1);}
        lhs = ctx.A2;
        rhs = ctx.A0;
        ctx.A0 = unchecked(lhs - rhs);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Sub(4, 6, 4, ctx.A0, lhs, rhs);}
        lhs = ctx.V1;
        rhs = ctx.A1;
        ctx.A1 = unchecked(lhs - rhs);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Sub(5, 3, 5, ctx.A1, lhs, rhs);}
        ctx.RA = 0x80080730u;
        if (Pgxp.CpuTracking)
        {PgxpCpu.Const(31, ctx.RA);}
        fixedmult(ctx, mem);
        // The result is the first product minus the second, with 32-bit wraparound. For example,
        // with differences 10 and 0 in the first call, fixedmult sees (10, 0), and a nonzero
        // second product alone decides the sign.
        lhs = ctx.S0;
        rhs = ctx.V0;
        ctx.V0 = unchecked(lhs - rhs);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Sub(2, 16, 2, ctx.V0, lhs, rhs);}
        // The saved registers are restored in reverse of their save slots before the 0x20-byte
        // frame is released.
        ctx.RA = psMem.ReadU32(ctx.SP + 0x1Cu);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Lw(31, ctx.SP + 0x1Cu, ctx.RA);}
        ctx.S2 = psMem.ReadU32(ctx.SP + 0x18u);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Lw(18, ctx.SP + 0x18u, ctx.S2);}
        ctx.S1 = psMem.ReadU32(ctx.SP + 0x14u);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Lw(17, ctx.SP + 0x14u, ctx.S1);}
        ctx.S0 = psMem.ReadU32(ctx.SP + 0x10u);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Lw(16, ctx.SP + 0x10u, ctx.S0);}
        temp_sp = ctx.SP;
        ctx.SP = unchecked(ctx.SP + 0x20u);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Addi(29, 29, 0x20, ctx.SP, temp_sp);}
    }

    
    /// <summary>
    /// Hook slot 621 lets a mod replace the edge test. It falls back to the _Orig body when the
    /// slot is empty.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), HookSlot(621)]
    public static void BWorldSm_FindEdgeOff__FP8coorddefP12BWorldSm_PosT1Pi(CpuContext ctx, IMemory mem)
    {
        Action<CpuContext, IMemory>? __hookSlot_621 = __HookSlots[621];
        if (__hookSlot_621 is not null)
        {
            __hookSlot_621(ctx, mem);
        }
        else
        {
            BWorldSm_FindEdgeOff__FP8coorddefP12BWorldSm_PosT1Pi_Orig(ctx, mem);
        }
    }

    /// <summary>
    /// A0 is the query point, A1 the quad whose corner records sit at offsets 0x08, 0x14, 0x20 and
    /// 0x2C (12 bytes apart), A2 a second record array, and A3 an output word. Returns a 4-bit mask
    /// in V0, one bit per edge the point passes, and writes a height offset to *A3.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
    public static void BWorldSm_FindEdgeOff__FP8coorddefP12BWorldSm_PosT1Pi_Orig(CpuContext ctx, IMemory mem)
    {
        PSMemory psMem = (PSMemory)mem;
        uint temp_sp = ctx.SP;
        ctx.SP = unchecked(ctx.SP - 0x38u);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Addi(29, 29, -0x38, ctx.SP, temp_sp);}
        // All eight S registers and FP are saved, because each of them keeps a pointer or the mask
        // alive across the four PointDirection calls.
        psMem.WriteU32(ctx.SP + 0x24u, (uint)ctx.S5);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Sw(21, ctx.SP + 0x24u, ctx.S5);}
        ctx.S5 = ctx.A0;
        if (Pgxp.CpuTracking)
        {PgxpCpu.Move(21, 4, ctx.S5);}
        psMem.WriteU32(ctx.SP + 0x1Cu, (uint)ctx.S3);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Sw(19, ctx.SP + 0x1Cu, ctx.S3);}
        ctx.S3 = ctx.A1;
        if (Pgxp.CpuTracking)
        {PgxpCpu.Move(19, 5, ctx.S3);}
        psMem.WriteU32(ctx.SP + 0x2Cu, (uint)ctx.S7);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Sw(23, ctx.SP + 0x2Cu, ctx.S7);}
        ctx.S7 = ctx.A2;
        if (Pgxp.CpuTracking)
        {PgxpCpu.Move(23, 6, ctx.S7);}
        psMem.WriteU32(ctx.SP + 0x30u, (uint)ctx.FP);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Sw(30, ctx.SP + 0x30u, ctx.FP);}
        ctx.FP = ctx.A3;
        if (Pgxp.CpuTracking)
        {PgxpCpu.Move(30, 7, ctx.FP);}
        psMem.WriteU32(ctx.SP + 0x18u, (uint)ctx.S2);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Sw(18, ctx.SP + 0x18u, ctx.S2);}
        // S2, S6 and S0 are set to the corners at quad+0x08, quad+0x20 and quad+0x2C. S0 is later
        // reused for quad+0x14.
        ctx.S2 = unchecked(ctx.S3 + 0x8u);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Addi(18, 19, 0x8, ctx.S2, ctx.S3);}
        psMem.WriteU32(ctx.SP + 0x28u, (uint)ctx.S6);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Sw(22, ctx.SP + 0x28u, ctx.S6);}
        ctx.S6 = unchecked(ctx.S3 + 0x20u);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Addi(22, 19, 0x20, ctx.S6, ctx.S3);}
        // The first edge test runs from corner 0x20 to corner 0x2C against the point.
        ctx.A0 = ctx.S6;
        if (Pgxp.CpuTracking)
        {PgxpCpu.Move(4, 22, ctx.A0);}
        psMem.WriteU32(ctx.SP + 0x10u, (uint)ctx.S0);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Sw(16, ctx.SP + 0x10u, ctx.S0);}
        ctx.S0 = unchecked(ctx.S3 + 0x2Cu);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Addi(16, 19, 0x2C, ctx.S0, ctx.S3);}
        ctx.A1 = ctx.S0;
        if (Pgxp.CpuTracking)
        {PgxpCpu.Move(5, 16, ctx.A1);}
        ctx.A2 = ctx.S5;
        if (Pgxp.CpuTracking)
        {PgxpCpu.Move(6, 21, ctx.A2);}
        psMem.WriteU32(ctx.SP + 0x34u, (uint)ctx.RA);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Sw(31, ctx.SP + 0x34u, ctx.RA);}
        psMem.WriteU32(ctx.SP + 0x20u, (uint)ctx.S4);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Sw(20, ctx.SP + 0x20u, ctx.S4);}
        psMem.WriteU32(ctx.SP + 0x14u, (uint)ctx.S1);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Sw(17, ctx.SP + 0x14u, ctx.S1);}
        ctx.RA = 0x800807A4u;
        if (Pgxp.CpuTracking)
        {PgxpCpu.Const(31, ctx.RA);}
        PointDirection__FP8coorddefN20(ctx, mem);
        // S4 becomes 0xFFFE8000, which is -98304 as a signed int. The first and third edge tests
        // accept results down to this value rather than requiring zero or more.
        ctx.S4 = 0xFFFE0000u;
        if (Pgxp.CpuTracking)
        {PgxpCpu.Lui(20, ctx.S4);}
        uint prev = ctx.S4;
        ctx.S4 = ctx.S4 | 0x8000u;
        if (Pgxp.CpuTracking)
        {PgxpCpu.Ori(20, 20, 0x8000, ctx.S4, prev);}
        uint lhs = ctx.V0;
        uint rhs = ctx.S4;
        ctx.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Slt(2, 2, 20, ctx.V0, lhs, rhs);}
        // XOR with 1 inverts the comparison, so bit 1 is set when the first result is at least
        // -98304.
        ctx.S1 = ctx.V0 ^ 1u;
        if (Pgxp.CpuTracking)
        {PgxpCpu.Ori(17, 2, 0x1, ctx.S1, ctx.V0);}
        ctx.A0 = ctx.S0;
        if (Pgxp.CpuTracking)
        {PgxpCpu.Move(4, 16, ctx.A0);}
        ctx.A1 = ctx.S2;
        if (Pgxp.CpuTracking)
        {PgxpCpu.Move(5, 18, ctx.A1);}
        ctx.A2 = ctx.S5;
        if (Pgxp.CpuTracking)
        {PgxpCpu.Move(6, 21, ctx.A2);}
        ctx.RA = 0x800807C4u;
        if (Pgxp.CpuTracking)
        {PgxpCpu.Const(31, ctx.RA);}
        PointDirection__FP8coorddefN20(ctx, mem);
        // The second edge runs from 0x2C to 0x08 and sets bit 8 only for a result of zero or more,
        // with no tolerance. A0 is assigned on both paths because it is the next call's first
        // argument.
        if ((int)ctx.V0 < 0)
        {
            ctx.A0 = ctx.S2;
            if (Pgxp.CpuTracking)
            {PgxpCpu.Move(4, 18, ctx.A0);}
        }
        else
        {
            ctx.A0 = ctx.S2;
            if (Pgxp.CpuTracking)
            {PgxpCpu.Move(4, 18, ctx.A0);}
            prev = ctx.S1;
            ctx.S1 = ctx.S1 | 0x8u;
            if (Pgxp.CpuTracking)
            {PgxpCpu.Ori(17, 17, 0x8, ctx.S1, prev);}
        }
        // The third edge runs from 0x08 to 0x14.
        ctx.S0 = unchecked(ctx.S3 + 0x14u);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Addi(16, 19, 0x14, ctx.S0, ctx.S3);}
        ctx.A1 = ctx.S0;
        if (Pgxp.CpuTracking)
        {PgxpCpu.Move(5, 16, ctx.A1);}
        ctx.A2 = ctx.S5;
        if (Pgxp.CpuTracking)
        {PgxpCpu.Move(6, 21, ctx.A2);}
        ctx.RA = 0x800807E0u;
        if (Pgxp.CpuTracking)
        {PgxpCpu.Const(31, ctx.RA);}
        PointDirection__FP8coorddefN20(ctx, mem);
        lhs = ctx.V0;
        rhs = ctx.S4;
        ctx.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Slt(2, 2, 20, ctx.V0, lhs, rhs);}
        // Bit 2 is set when the third result is at least -98304, the same tolerance as the first
        // edge.
        if (ctx.V0 != 0)
        {
            ctx.A0 = ctx.S0;
            if (Pgxp.CpuTracking)
            {PgxpCpu.Move(4, 16, ctx.A0);}
        }
        else
        {
            ctx.A0 = ctx.S0;
            if (Pgxp.CpuTracking)
            {PgxpCpu.Move(4, 16, ctx.A0);}
            prev = ctx.S1;
            ctx.S1 = ctx.S1 | 0x2u;
            if (Pgxp.CpuTracking)
            {PgxpCpu.Ori(17, 17, 0x2, ctx.S1, prev);}
        }
        ctx.A1 = ctx.S6;
        if (Pgxp.CpuTracking)
        {PgxpCpu.Move(5, 22, ctx.A1);}
        ctx.A2 = ctx.S5;
        if (Pgxp.CpuTracking)
        {PgxpCpu.Move(6, 21, ctx.A2);}
        ctx.RA = 0x800807FCu;
        if (Pgxp.CpuTracking)
        {PgxpCpu.Const(31, ctx.RA);}
        PointDirection__FP8coorddefN20(ctx, mem);
        // The fourth edge closes the loop from 0x14 back to 0x20. Bit 4 needs a result of zero or
        // more.
        if ((int)ctx.V0 < 0)
        {
            ctx.S2 = unchecked(ctx.S7 + 0x8u);
            if (Pgxp.CpuTracking)
            {PgxpCpu.Addi(18, 23, 0x8, ctx.S2, ctx.S7);}
        }
        else
        {
            ctx.S2 = unchecked(ctx.S7 + 0x8u);
            if (Pgxp.CpuTracking)
            {PgxpCpu.Addi(18, 23, 0x8, ctx.S2, ctx.S7);}
            prev = ctx.S1;
            ctx.S1 = ctx.S1 | 0x4u;
            if (Pgxp.CpuTracking)
            {PgxpCpu.Ori(17, 17, 0x4, ctx.S1, prev);}
        }
        // S2 is the third argument plus 8, and the words at offset 4 of four 12-byte records from
        // there are summed with 32-bit wraparound.
        ctx.V1 = psMem.ReadU32(ctx.S2 + 0x4u);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Lw(3, ctx.S2 + 0x4u, ctx.V1);}
        ctx.A0 = psMem.ReadU32(ctx.S2 + 0x10u);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Lw(4, ctx.S2 + 0x10u, ctx.A0);}
        // The mask ranges from 0 to 15. For example, results -50000, -1, -200000 and 5 set bit 1
        // and bit 4, which gives 5.
        ctx.V0 = ctx.S1;
        if (Pgxp.CpuTracking)
        {PgxpCpu.Move(2, 17, ctx.V0);}
        lhs = ctx.V1;
        rhs = ctx.A0;
        ctx.V1 = unchecked(lhs + rhs);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Add(3, 3, 4, ctx.V1, lhs, rhs);}
        ctx.A0 = psMem.ReadU32(ctx.S2 + 0x1Cu);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Lw(4, ctx.S2 + 0x1Cu, ctx.A0);}
        ctx.A1 = psMem.ReadU32(ctx.S2 + 0x28u);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Lw(5, ctx.S2 + 0x28u, ctx.A1);}
        lhs = ctx.V1;
        rhs = ctx.A0;
        ctx.V1 = unchecked(lhs + rhs);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Add(3, 3, 4, ctx.V1, lhs, rhs);}
        lhs = ctx.V1;
        rhs = ctx.A1;
        ctx.V1 = unchecked(lhs + rhs);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Add(3, 3, 5, ctx.V1, lhs, rhs);}
        ctx.A0 = psMem.ReadU32(ctx.S5 + 0x4u);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Lw(4, ctx.S5 + 0x4u, ctx.A0);}
        prev = ctx.V1;
        // The arithmetic shift by 2 divides the sum by 4, rounding toward negative infinity. A sum
        // of 400 gives 100, and a sum of -7 gives -2.
        ctx.V1 = (uint)((int)ctx.V1 >> 2);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Sra(3, 3, 2, ctx.V1, prev);}
        lhs = ctx.V1;
        rhs = ctx.A0;
        // The point's word at offset 4 is subtracted and the difference goes to *A3. For example,
        // a mean of 100 and a point value of 30 store 70.
        ctx.V1 = unchecked(lhs - rhs);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Sub(3, 3, 4, ctx.V1, lhs, rhs);}
        psMem.WriteU32(ctx.FP + 0x0u, (uint)ctx.V1);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Sw(3, ctx.FP + 0x0u, ctx.V1);}
        // Every saved register is restored before the 0x38-byte frame is released, so the caller
        // gets its S0–S7, FP and RA back unchanged.
        ctx.RA = psMem.ReadU32(ctx.SP + 0x34u);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Lw(31, ctx.SP + 0x34u, ctx.RA);}
        ctx.FP = psMem.ReadU32(ctx.SP + 0x30u);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Lw(30, ctx.SP + 0x30u, ctx.FP);}
        ctx.S7 = psMem.ReadU32(ctx.SP + 0x2Cu);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Lw(23, ctx.SP + 0x2Cu, ctx.S7);}
        ctx.S6 = psMem.ReadU32(ctx.SP + 0x28u);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Lw(22, ctx.SP + 0x28u, ctx.S6);}
        ctx.S5 = psMem.ReadU32(ctx.SP + 0x24u);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Lw(21, ctx.SP + 0x24u, ctx.S5);}
        ctx.S4 = psMem.ReadU32(ctx.SP + 0x20u);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Lw(20, ctx.SP + 0x20u, ctx.S4);}
        ctx.S3 = psMem.ReadU32(ctx.SP + 0x1Cu);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Lw(19, ctx.SP + 0x1Cu, ctx.S3);}
        ctx.S2 = psMem.ReadU32(ctx.SP + 0x18u);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Lw(18, ctx.SP + 0x18u, ctx.S2);}
        ctx.S1 = psMem.ReadU32(ctx.SP + 0x14u);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Lw(17, ctx.SP + 0x14u, ctx.S1);}
        ctx.S0 = psMem.ReadU32(ctx.SP + 0x10u);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Lw(16, ctx.SP + 0x10u, ctx.S0);}
        temp_sp = ctx.SP;
        ctx.SP = unchecked(ctx.SP + 0x38u);
        if (Pgxp.CpuTracking)
        {PgxpCpu.Addi(29, 29, 0x38, ctx.SP, temp_sp);}
    }

    
    /// <summary>
    /// Hook slot 622 dispatches BWorldSm_QuadLight to an installed delegate, or to the _Orig body
    /// when the slot is null.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), HookSlot(622)]
    public static void BWorldSm_QuadLight__FP12BWorldSm_Pos(CpuContext ctx, IMemory mem)
    {
        Action<CpuContext, IMemory>? __hookSlot_622 = __HookSlots[622];
        if (__hookSlot_622 is not null)
        {
            __hookSlot_622(ctx, mem);
        }
        else
        {
            BWorldSm_QuadLight__FP12BWorldSm_Pos_Orig(ctx, mem);
        }
    }
}
