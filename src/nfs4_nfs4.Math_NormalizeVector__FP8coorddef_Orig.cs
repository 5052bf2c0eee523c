/*
 * Normalizes, in place, a vector of three 32-bit signed words held in guest memory, working
 * through a CpuContext register file and IMemory. The vector's address arrives in A0. Components
 * are first halved together until each magnitude fits and until their squares can be summed.
 * fixedsqrt then gives the length, and rdiv divides each component by it. Saved registers live in
 * a 48-byte stack frame, and when Pgxp.CpuTracking is on each register operation is mirrored to
 * PgxpCpu. A dispatcher for hook slot 942 follows.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
public static partial class nfs4_nfs4 {
    /// <summary>
    /// Expects A0 to hold the address of three consecutive words x, y, z, and writes the normalized
    /// values back to those same words. If the computed length is zero, memory is left untouched.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Math_NormalizeVector__FP8coorddef_Orig(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory) m;
        UInt32 before, lhs, rhs;
        // Reserves 48 bytes. RA and S0–S6 are stored at offsets 16–44, and the epilogue reloads
        // them from the same offsets, so the offsets here must match the restores.
        before = c.SP;
        c.SP = (UInt32)(c.SP - 48u);
        // Register numbers passed to PgxpCpu are MIPS indices: 29 is SP, 31 is RA, 16–22 are
        // S0–S6, 2–3 are V0–V1 and 4–6 are A0–A2.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, before);
        mem.WriteU32(c.SP + 36u, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 36u, c.S5);
        // S5 keeps the vector pointer because A0 is reused for call arguments below, and S
        // registers survive those calls.
        c.S5 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 4, c.S5);
        mem.WriteU32(c.SP + 44u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 44u, c.RA);
        mem.WriteU32(c.SP + 40u, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 40u, c.S6);
        mem.WriteU32(c.SP + 32u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32u, c.S4);
        mem.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        mem.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        mem.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        // Working copies of x, y and z stay in S0–S2 so they persist across fixedmult and rdiv.
        // Memory is only rewritten at the very end.
        c.S0 = mem.ReadU32(c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S5, c.S0);
        c.S1 = mem.ReadU32(c.S5 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.S5 + 4u, c.S1);
        c.S2 = mem.ReadU32(c.S5 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.S5 + 8u, c.S2);

        bool tooLarge;
        // Halves all three components together, preserving their ratios, while any magnitude
        // exceeds 16777216 (2^24). For example, x = 50331648 becomes 25165824 and then 12582912
        // and stops, and y and z are halved twice along with it.
        do {
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            // Absolute value is taken by negation, and the comparison against 2^24 that follows is
            // signed.
            if ((Int32)c.S0 < 0) {
                before = c.V0;
                c.V0 = (UInt32)(0u - before);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0u, before);
            }
            c.V1 = 16777216u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            lhs = c.V1;
            rhs = c.V0;
            c.V0 = (Int32)lhs < (Int32)rhs ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, lhs, rhs);
            tooLarge = c.V0 != 0u;
            // Each later component is tested only if the earlier ones fit, so a single oversize
            // component is enough to trigger a halving pass.
            if (!tooLarge) {
                c.V0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
                if ((Int32)c.S1 < 0) {
                    before = c.V0;
                    c.V0 = (UInt32)(0u - before);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0u, before);
                }
                lhs = c.V1;
                rhs = c.V0;
                c.V0 = (Int32)lhs < (Int32)rhs ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, lhs, rhs);
                tooLarge = c.V0 != 0u;
            }
            if (!tooLarge) {
                c.V0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
                if ((Int32)c.S2 < 0) {
                    before = c.V0;
                    c.V0 = (UInt32)(0u - before);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0u, before);
                }
                lhs = c.V1;
                rhs = c.V0;
                c.V0 = (Int32)lhs < (Int32)rhs ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, lhs, rhs);
                tooLarge = c.V0 != 0u;
                if (tooLarge) {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                }
            }
            if (tooLarge) {
                // The runtime polls interrupts on each halving pass.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                before = c.S0;
                // The arithmetic shift keeps the sign, so negative values round toward negative
                // infinity; for example, -3 becomes -2.
                c.S0 = (UInt32)((Int32)c.S0 >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 1, c.S0, before);
                before = c.S1;
                c.S1 = (UInt32)((Int32)c.S1 >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 17, 1, c.S1, before);
                before = c.S2;
                c.S2 = (UInt32)((Int32)c.S2 >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 18, 1, c.S2, before);
            }
        } while (tooLarge);

        // Squares each component with fixedmult(A0, A1), keeping the results in S4, S3 and A2.
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        // RA is loaded with a fixed return address before each call, so the callee sees the value
        // a real call instruction would leave.
        c.RA = 2148132232u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        fixedmult(c, m);
        c.S4 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 2, c.S4);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        c.RA = 2148132248u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        fixedmult(c, m);
        c.S3 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        c.A1 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
        c.RA = 2148132264u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        fixedmult(c, m);
        c.A2 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
        before = c.S4;
        // Each square is divided by 4 with a logical shift before summing, so this test sum cannot
        // wrap in 32 bits. Comparing it unsigned with 2^30 asks whether the full sum of squares
        // would exceed about 2^32.
        c.V0 = c.S4 >> 2;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 20, 2, c.V0, before);
        before = c.S3;
        c.A0 = c.S3 >> 2;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 19, 2, c.A0, before);
        before = c.A2;
        c.A1 = c.A2 >> 2;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 6, 2, c.A1, before);
        lhs = c.V0;
        rhs = c.A0;
        c.V1 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 4, c.V1, lhs, rhs);
        lhs = c.V1;
        rhs = c.A1;
        c.V1 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, lhs, rhs);
        c.V0 = 1073741824u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs < rhs ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, lhs, rhs);
        // The threshold is kept in S6 because V0 and V1 are overwritten by fixedmult inside the
        // loop, while S registers survive the calls.
        c.S6 = 1073741824u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(22, c.S6);
        // While the quarter-sum is too large, all components are halved again and their squares
        // recomputed. Each halving divides the squares by roughly 4.
        while (c.V0 != 0u) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            before = c.S0;
            c.S0 = (UInt32)((Int32)c.S0 >> 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 1, c.S0, before);
            before = c.S1;
            c.S1 = (UInt32)((Int32)c.S1 >> 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 17, 1, c.S1, before);
            before = c.S2;
            c.S2 = (UInt32)((Int32)c.S2 >> 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 18, 1, c.S2, before);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.RA = 2148132328u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.S4 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 2, c.S4);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.RA = 2148132344u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.S3 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            c.RA = 2148132360u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A2 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
            before = c.S4;
            c.V0 = c.S4 >> 2;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 20, 2, c.V0, before);
            before = c.S3;
            c.A0 = c.S3 >> 2;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 19, 2, c.A0, before);
            before = c.A2;
            c.A1 = c.A2 >> 2;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 6, 2, c.A1, before);
            lhs = c.V0;
            rhs = c.A0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
            lhs = c.V0;
            rhs = c.A1;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, lhs, rhs);
            lhs = c.S6;
            rhs = c.V0;
            c.V0 = lhs < rhs ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 22, 2, c.V0, lhs, rhs);
        }

        // Adds the last computed squares unshifted to get the squared length, which is passed to
        // fixedsqrt in A0. Its V0 result, the length, is kept in S3.
        lhs = c.S4;
        rhs = c.S3;
        c.A0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 20, 19, c.A0, lhs, rhs);
        lhs = c.A0;
        rhs = c.A2;
        c.A0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 6, c.A0, lhs, rhs);
        c.RA = 2148132408u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        fixedsqrt(c, m);
        c.S3 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
        // A zero length skips every division, so a zero vector, or one whose squares all come out
        // as zero, stays exactly as stored.
        if (c.S3 == 0u) {
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        } else {
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
            c.RA = 2148132428u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // rdiv(component, length) returns each normalized component in V0. The next call's
            // arguments are loaded before each store, and results go to x, y and z in that order.
            rdiv(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
            mem.WriteU32(c.S5, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S5, c.V0);
            c.RA = 2148132444u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            rdiv(c, m);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.A1 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
            mem.WriteU32(c.S5 + 4u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S5 + 4u, c.V0);
            c.RA = 2148132460u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            rdiv(c, m);
            mem.WriteU32(c.S5 + 8u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S5 + 8u, c.V0);
        }
        // Restores RA and S0–S6 from the frame and pops 48 bytes, so SP and all saved registers
        // match their values on entry.
        c.RA = mem.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 44u, c.RA);
        c.S6 = mem.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 40u, c.S6);
        c.S5 = mem.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 36u, c.S5);
        c.S4 = mem.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
        c.S3 = mem.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        before = c.SP;
        c.SP = (UInt32)(c.SP + 48u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, before);
    }

    /// <summary>
    /// An installed hook in slot 942 replaces Math_NormalizeShortVector__FP8coorddef_Orig entirely.
    /// The unhooked routine runs only when the slot is null.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(942)]
    public static void Math_NormalizeShortVector__FP8coorddef(CpuContext c, IMemory m) {
        var hook = __HookSlots[942];
        if (hook != null) { hook(c, m); return; }
        Math_NormalizeShortVector__FP8coorddef_Orig(c, m);
    }
}
}
