/*
 * Computes the length of a three-component 32-bit vector whose words sit at A0, A0+4 and A0+8, and
 * returns it in V0. To keep the arithmetic in range, it first halves all three components until
 * none has a magnitude above 0x01000000. It then squares each one with fixedmult and keeps halving
 * while the summed quarter-squares exceed 0x40000000. It passes the sum of squares to fixedsqrt
 * and doubles the root once for every halving, which undoes the scaling. Callee-saved registers
 * and RA live in a 48-byte stack frame, and every register step is mirrored into PgxpCpu when CPU
 * tracking is on. Math_VectorLength2__FP8coorddef is the entry point that lets a hook in slot 940
 * replace the whole routine.
 */
#pragma warning disable CS0219
#pragma warning disable CS0162

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;


namespace Recompiled;


public static partial class nfs4_nfs4
{
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Math_VectorLength__FP8coorddef_Orig(CpuContext c, IMemory m)
    {
        // Stores go through PSMemory, so the IMemory passed in must really be one, or this cast
        // throws.
        var ps = (PSMemory)m;
        var sp = c.SP;
        c.SP = c.SP - 48u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -48, c.SP, sp); }
        ps.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 28u, c.S3); }
        // S3 counts how many times the components have been halved. It is cleared only after its
        // caller's value has been saved at SP+28.
        c.S3 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 0, c.S3); }
        ps.WriteU32(c.SP + 44u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 44u, c.RA); }
        ps.WriteU32(c.SP + 40u, c.S6);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 40u, c.S6); }
        ps.WriteU32(c.SP + 36u, c.S5);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 36u, c.S5); }
        ps.WriteU32(c.SP + 32u, c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 32u, c.S4); }
        ps.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24u, c.S2); }
        ps.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
        ps.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
        // The three components go into S2, S1 and S0, which survive the fixedmult and fixedsqrt
        // calls below. Only these register copies are scaled; the vector in memory is never
        // written.
        c.S2 = ps.ReadU32(c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.A0, c.S2); }
        c.S1 = ps.ReadU32(c.A0 + 4u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.A0 + 4u, c.S1); }
        c.S0 = ps.ReadU32(c.A0 + 8u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.A0 + 8u, c.S0); }
        while (true)
        {
            // The magnitude is taken as 0 minus the value when the signed value is negative, so -5
            // and 5 both give 5.
            if (((int)c.S2) < 0)
            {
                c.V0 = c.S2;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 18, c.V0); }
                uint s = 0u;
                uint t = c.V0;
                c.V0 = s - t;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, s, t); }
            }
            else
            {
                c.V0 = c.S2;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 18, c.V0); }
            }
            // The same limit in V1 is reused for all three checks. Each comparison is signed, so a
            // component passes when its magnitude is at most 16777216.
            c.V1 = 16777216u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            var limitX = c.V1;
            var lengthX = c.V0;
            c.V0 = ((int)limitX < (int)lengthX) ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 2, c.V0, limitX, lengthX); }
            // The components are checked in order x, y, z, and the first one found over the limit
            // sends control to the halving step below.
            if (c.V0 == 0u)
            {
                if (((int)c.S1) < 0)
                {
                    c.V0 = c.S1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 17, c.V0); }
                    uint s = 0u;
                    uint t = c.V0;
                    c.V0 = s - t;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, s, t); }
                }
                else
                {
                    c.V0 = c.S1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 17, c.V0); }
                }
                var limitY = c.V1;
                var lengthY = c.V0;
                c.V0 = ((int)limitY < (int)lengthY) ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 2, c.V0, limitY, lengthY); }
                if (c.V0 == 0u)
                {
                    if (((int)c.S0) < 0)
                    {
                        c.V0 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
                        uint s = 0u;
                        uint t = c.V0;
                        c.V0 = s - t;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, s, t); }
                    }
                    else
                    {
                        c.V0 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
                    }
                    var limitZ = c.V1;
                    var lengthZ = c.V0;
                    c.V0 = ((int)limitZ < (int)lengthZ) ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 2, c.V0, limitZ, lengthZ); }
                    // A0 is loaded with x before the exit test, so that when the loop ends, the
                    // first fixedmult already has x as its first argument.
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                }
            }
            // Control reaches this point only when some component exceeds the limit. For example,
            // x = 50331648 is halved to 25165824 and then to 12582912, leaving S3 at 2.
            Interrupts.Poll(c, m);
            var oldS2 = c.S2;
            // The shifts are arithmetic, so negative components stay negative. Their sign does not
            // matter because each one is only squared.
            c.S2 = (uint)((int)c.S2 >> 1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(18, 18, 1, c.S2, oldS2); }
            var oldS1 = c.S1;
            c.S1 = (uint)((int)c.S1 >> 1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(17, 17, 1, c.S1, oldS1); }
            var oldS0 = c.S0;
            c.S0 = (uint)((int)c.S0 >> 1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(16, 16, 1, c.S0, oldS0); }
            var oldS3 = c.S3;
            c.S3 = c.S3 + 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, 1, c.S3, oldS3); }
        }
        c.A1 = c.S2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
        // RA is set to a fixed guest return address before each call, just as the original call
        // sequence would set it.
        c.RA = 2148131420u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // The results of the three fixedmult calls (x with x, y with y, z with z) are kept in S5,
        // S4 and A2.
        fixedmult(c, m);
        c.S5 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 2, c.S5); }
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
        c.RA = 2148131436u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        fixedmult(c, m);
        c.S4 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 2, c.S4); }
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
        c.RA = 2148131452u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        fixedmult(c, m);
        c.A2 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 2, c.A2); }
        // Each square is shifted right by two as an unsigned value. The check can then add the
        // quarters without the sum of the full squares having to fit first.
        c.V0 = c.S5 >> 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 21, 2, c.V0, c.S5); }
        c.A0 = c.S4 >> 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(4, 20, 2, c.A0, c.S4); }
        c.A1 = c.A2 >> 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(5, 6, 2, c.A1, c.A2); }
        c.V1 = c.V0 + c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 2, 4, c.V1, c.V0, c.A0); }
        var sumXY = c.V1;
        c.V1 = sumXY + c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 5, c.V1, sumXY, c.A1); }
        c.V0 = 1073741824u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        var bound = c.V0;
        var total = c.V1;
        // The comparison is unsigned. A sum of quarters equal to 0x40000000 still counts as within
        // bounds.
        c.V0 = (bound < total) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 2, 3, c.V0, bound, total); }
        if (c.V0 == 0u)
        {
            // When the sum is in bounds, A0 holds the x and y squares, and the z square is added
            // after the branch.
            c.A0 = c.S5 + c.S4;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 21, 20, c.A0, c.S5, c.S4); }
        }
        else
        {
            c.A0 = c.S5 + c.S4;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 21, 20, c.A0, c.S5, c.S4); }
            // The bound is kept in S6 because V0 is overwritten by every fixedmult call in the
            // loop.
            c.S6 = 1073741824u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(22, c.S6); }
            while (true)
            {
                // Each pass halves all three components again, counts the halving in S3, and
                // squares the components again from scratch. Rescaling the old squares is never
                // used.
                Interrupts.Poll(c, m);
                var oldS2 = c.S2;
                c.S2 = (uint)((int)c.S2 >> 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(18, 18, 1, c.S2, oldS2); }
                var oldS1 = c.S1;
                c.S1 = (uint)((int)c.S1 >> 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(17, 17, 1, c.S1, oldS1); }
                var oldS0 = c.S0;
                c.S0 = (uint)((int)c.S0 >> 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(16, 16, 1, c.S0, oldS0); }
                var oldS3 = c.S3;
                c.S3 = c.S3 + 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, 1, c.S3, oldS3); }
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                c.A1 = c.S2;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
                c.RA = 2148131524u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                fixedmult(c, m);
                c.S5 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 2, c.S5); }
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                c.A1 = c.S1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
                c.RA = 2148131540u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                fixedmult(c, m);
                c.S4 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 2, c.S4); }
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
                c.RA = 2148131556u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                fixedmult(c, m);
                c.A2 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 2, c.A2); }
                c.V0 = c.S5 >> 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 21, 2, c.V0, c.S5); }
                c.A0 = c.S4 >> 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(4, 20, 2, c.A0, c.S4); }
                c.A1 = c.A2 >> 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(5, 6, 2, c.A1, c.A2); }
                var quarterX = c.V0;
                c.V0 = quarterX + c.A0;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, quarterX, c.A0); }
                var quarterXY = c.V0;
                c.V0 = quarterXY + c.A1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 5, c.V0, quarterXY, c.A1); }
                var scaled = c.V0;
                c.V0 = (c.S6 < scaled) ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 22, 2, c.V0, c.S6, scaled); }
                // The loop ends as soon as the new quarter sum is no longer above 0x40000000. S5,
                // S4 and A2 then hold the squares that passed.
                if (c.V0 == 0u)
                {
                    break;
                }
                c.A0 = c.S5 + c.S4;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 21, 20, c.A0, c.S5, c.S4); }
            }
            // After the loop, A0 holds the x and y squares, the same as on the in-bounds path, so
            // both paths join at the final addition.
            c.A0 = c.S5 + c.S4;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 21, 20, c.A0, c.S5, c.S4); }
        }
        var squares = c.A0;
        // The z square is added here, so fixedsqrt receives the full sum of squares in A0.
        c.A0 = squares + c.A2;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 6, c.A0, squares, c.A2); }
        c.RA = 2148131600u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        fixedsqrt(c, m);
        // With no halving, the root from fixedsqrt is returned unchanged. A zero vector, for
        // example, is never scaled.
        if (c.S3 != 0u)
        {
            // The loop shifts once for every count except the last, and the shift after it
            // supplies the final one. With S3 = 2, the count drops to 1 and the root is shifted,
            // then drops to 0 and the loop breaks, and the trailing shift brings the total to two
            // doublings.
            while (true)
            {
                Interrupts.Poll(c, m);
                var count = c.S3;
                c.S3 = c.S3 - 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, -1, c.S3, count); }
                if (c.S3 == 0u)
                {
                    break;
                }
                var root = c.V0;
                c.V0 = c.V0 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, root); }
            }
            var result = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, result); }
        }
        // The saved registers are restored from the same frame offsets used when saving them. V0
        // is not touched, so the result survives the return.
        c.RA = ps.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 44u, c.RA); }
        c.S6 = ps.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 40u, c.S6); }
        c.S5 = ps.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 36u, c.S5); }
        c.S4 = ps.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 32u, c.S4); }
        c.S3 = ps.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28u, c.S3); }
        c.S2 = ps.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24u, c.S2); }
        c.S1 = ps.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
        c.S0 = ps.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
        var argVal = c.SP;
        c.SP = c.SP + 48u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 48, c.SP, argVal); }
        return;
    }

    /// <summary>
    /// If a hook has been installed in slot 940, it runs in place of the routine and the built-in
    /// computation is skipped. Otherwise the call falls through to
    /// Math_VectorLength__FP8coorddef_Orig with the same context and memory.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(940)]
    public static void Math_VectorLength2__FP8coorddef(CpuContext c, IMemory m)
    {
        var __hook = __HookSlots[940];
        if (__hook is not null) { __hook(c, m); return; }
        Math_VectorLength__FP8coorddef_Orig(c, m);
        return;
    }
}
