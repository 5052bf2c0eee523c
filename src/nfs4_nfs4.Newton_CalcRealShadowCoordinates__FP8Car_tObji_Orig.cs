/*
 * Computes four three-word points for one structure and writes them as consecutive 12-byte vectors
 * at offsets 488, 500, 512 and 524 of that structure; the structure's address arrives in A0.
 * Registers live in a CpuContext and memory is reached through PSMemory, with a 144-byte stack
 * frame holding every intermediate. A run of fixedmult calls first builds a lengthwise vector and
 * a sideways vector, each by scaling three stored words by an adjusted value. Two branches then
 * choose between alternatives: a halfword at offset 2236 equal to 20 narrows the sideways vector
 * used by the first pair of points, and a word at offset 300 above 0xE666 moves the centre by a
 * third scaled vector. Each point is the centre plus or minus the lengthwise vector, plus or minus
 * a sideways vector, after which a four-pass loop rewrites the second word of every point from a
 * per-point source word plus a term scaled by the caller's second argument.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    /// <summary>
    /// Inputs are registers only: A0 is the structure address, kept in S1 for the whole call, and
    /// A1 is an integer used once to form S2. Results are left only in memory, as twelve words at
    /// offsets 488 through 532 of the structure.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Newton_CalcRealShadowCoordinates__FP8Car_tObji_Orig(CpuContext c, IMemory m) {
        // The cast requires m to be a PSMemory; any other IMemory makes the cast throw
        // InvalidCastException before anything is read. fixedmult receives the uncast m.
        PSMemory b = (PSMemory)m;
        // prev, lhs and rhs keep operand values from before each operation so the tracking calls
        // can be given both the inputs and the result; the computed values never depend on them.
        uint prev, lhs, rhs;
        var stack = c.SP;
        // The frame is 144 bytes: offsets 16 to 120 hold intermediates and 128 to 140 hold the
        // saved S0, S1, S2 and RA. The epilogue adds back exactly 144, so both amounts must change
        // together.
        c.SP -= 144;
        // Every `if (Pgxp.CpuTracking)` line reports the operation just before it to PgxpCpu using
        // MIPS register numbers (29 is SP, 17 is S1, 31 is RA, 2 is V0, 4 is A0), so each one must
        // keep matching its operation's registers and values.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-144), c.SP, stack);
        // S1, RA, S2 and S0 are saved here because the routine overwrites all four and makes
        // calls; the restore block at the end reads the same four slots.
        b.WriteU32(c.SP + 132, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 132, c.S1);
        // S1 keeps the structure address across the fixedmult calls, which take their own
        // arguments in A0 and A1.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        b.WriteU32(c.SP + 140, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 140, c.RA);
        b.WriteU32(c.SP + 136, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 136, c.S2);
        b.WriteU32(c.SP + 128, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 128, c.S0);
        // The word at offset 156 is needed only to form S2 = A1 - word156 below. S2 is not touched
        // again until the final loop multiplies by it.
        c.V1 = b.ReadU32(c.S1 + 156);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 156, c.V1);
        // The three words at 308, 312 and 316 are copied to stack 112, 116 and 120 so that the
        // first and third can be adjusted without changing the structure. The middle copy at 116
        // is never adjusted and is read only by the offset branch.
        c.A3 = b.ReadU32(c.S1 + 308);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S1 + 308, c.A3);
        c.T0 = b.ReadU32(c.S1 + 312);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S1 + 312, c.T0);
        c.T1 = b.ReadU32(c.S1 + 316);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.S1 + 316, c.T1);
        b.WriteU32(c.SP + 112, c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 112, c.A3);
        b.WriteU32(c.SP + 116, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 116, c.T0);
        b.WriteU32(c.SP + 120, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 120, c.T1);
        c.V0 = b.ReadU32(c.SP + 112);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 112, c.V0);
        c.A0 = b.ReadU32(c.SP + 120);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 120, c.A0);
        // The first and third copies each get 3276 added, and the results replace the stack
        // copies. Every later multiply that uses them sees the adjusted values; for example, a
        // word of 1000 at 308 leaves 4276 at stack 112.
        prev = c.V0;
        c.V0 += 3276;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)3276, c.V0, prev);
        prev = c.A0;
        c.A0 += 3276;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)3276, c.A0, prev);
        // A1 still holds the caller's second argument at this point, so S2 must be formed before
        // A1 is reloaded for the first fixedmult call.
        lhs = c.A1;
        rhs = c.V1;
        c.S2 = c.A1 - c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(18, 5, 3, c.S2, lhs, rhs);
        b.WriteU32(c.SP + 112, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 112, c.V0);
        b.WriteU32(c.SP + 120, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 120, c.A0);
        // The first group of calls scales the words at 264, 268 and 272 by the adjusted copy at
        // stack 120, and the three V0 results become the lengthwise vector at stack 16, 20 and 24.
        // A0 is reloaded from the stack before each call because the call may change A0.
        c.A1 = b.ReadU32(c.S1 + 264);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 264, c.A1);
        // Each call is preceded by loading RA with a fixed return address for that call site. The
        // saved RA is read back from stack 140 before the routine leaves.
        c.RA = 0x800A31F4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        fixedmult(c, m);
        c.A0 = b.ReadU32(c.SP + 120);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 120, c.A0);
        b.WriteU32(c.SP + 16, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        c.A1 = b.ReadU32(c.S1 + 268);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 268, c.A1);
        c.RA = 0x800A3208u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        fixedmult(c, m);
        c.A0 = b.ReadU32(c.SP + 120);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 120, c.A0);
        b.WriteU32(c.SP + 20, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
        c.A1 = b.ReadU32(c.S1 + 272);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 272, c.A1);
        c.RA = 0x800A321Cu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        fixedmult(c, m);
        // The second group scales the words at 240, 244 and 248 by the adjusted copy at stack 112,
        // giving the full sideways vector at stack 32, 36 and 40.
        c.A0 = b.ReadU32(c.SP + 112);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 112, c.A0);
        b.WriteU32(c.SP + 24, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
        c.A1 = b.ReadU32(c.S1 + 240);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 240, c.A1);
        c.RA = 0x800A3230u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        fixedmult(c, m);
        c.A0 = b.ReadU32(c.SP + 112);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 112, c.A0);
        b.WriteU32(c.SP + 32, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32, c.V0);
        c.A1 = b.ReadU32(c.S1 + 244);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 244, c.A1);
        c.RA = 0x800A3244u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        fixedmult(c, m);
        c.A0 = b.ReadU32(c.SP + 112);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 112, c.A0);
        b.WriteU32(c.SP + 36, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 36, c.V0);
        c.A1 = b.ReadU32(c.S1 + 248);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 248, c.A1);
        c.RA = 0x800A3258u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        fixedmult(c, m);
        // The last product is also left in A0, and the else branch below stores that register as
        // the third sideways component without reloading it.
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
        b.WriteU32(c.SP + 40, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 40, c.A0);
        // The halfword at 2236 is sign-extended before the comparison, so only the exact value 20
        // takes the narrowing branch.
        c.V1 = unchecked((uint)(short)b.ReadU16(c.S1 + 2236));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 2236, c.V1);
        c.V0 = 20u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0) {
            c.V0 = b.ReadU32(c.SP + 112);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 112, c.V0);
            c.A1 = b.ReadU32(c.S1 + 240);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 240, c.A1);
            prev = c.V0;
            // S0 = ((v << 1) + v) << 6, then an arithmetic shift right by 8, which is v * 192 /
            // 256, three quarters of v rounded toward negative infinity. For v = 4276: 12828, then
            // 820992, then 3207. Magnitudes of v near 11184811 or more overflow the left shift
            // before the divide.
            c.S0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 2, 1, c.S0, prev);
            lhs = c.S0;
            rhs = c.V0;
            c.S0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, lhs, rhs);
            prev = c.S0;
            c.S0 <<= 6;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 6, c.S0, prev);
            prev = c.S0;
            c.S0 = (uint)((int)c.S0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 8, c.S0, prev);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x800A3290u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // S0 carries the reduced value across each call and is passed again as A0, so the same
            // three words at 240, 244 and 248 are scaled by it into stack 48, 52 and 56.
            fixedmult(c, m);
            b.WriteU32(c.SP + 48, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 48, c.V0);
            c.A1 = b.ReadU32(c.S1 + 244);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 244, c.A1);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x800A32A0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            b.WriteU32(c.SP + 52, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 52, c.V0);
            c.A1 = b.ReadU32(c.S1 + 248);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 248, c.A1);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x800A32B0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            b.WriteU32(c.SP + 56, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 56, c.V0);
        } else {
            // Without the match, stack 48 to 56 becomes a plain copy of 32 to 40 (the third
            // component taken from A0). This lets the point code always read the first pair's
            // sideways vector from 48 to 56.
            c.V0 = b.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 32, c.V0);
            c.V1 = b.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 36, c.V1);
            b.WriteU32(c.SP + 56, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 56, c.A0);
            b.WriteU32(c.SP + 48, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 48, c.V0);
            b.WriteU32(c.SP + 52, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 52, c.V1);
        }
        // The word at 300 is compared signed against 0xE666, and the branch is taken only when it
        // is strictly greater: 58983 takes it, 58982 does not.
        c.V1 = b.ReadU32(c.S1 + 300);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 300, c.V1);
        c.V0 = 0x0000E666u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)58982, c.V0, 0u);
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
        if (c.V0 != 0) {
            c.A1 = b.ReadU32(c.S1 + 336);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 336, c.A1);
            c.A0 = b.ReadU32(c.SP + 116);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 116, c.A0);
            c.V0 = b.ReadU32(c.S1 + 392);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 392, c.V0);
            prev = c.A0;
            // Each multiplier is computed as -(copy of word 312) - word 392, and it is rebuilt
            // before every call because A0 does not survive the call. It scales the words at 336,
            // 340 and 344, giving an offset vector at stack 96, 100 and 104.
            c.A0 = 0u - c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, 0u, prev);
            prev = c.A0;
            c.A0 -= c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, prev, c.V0);
            c.RA = 0x800A32F8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            b.WriteU32(c.SP + 96, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 96, c.V0);
            c.A1 = b.ReadU32(c.S1 + 340);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 340, c.A1);
            c.A0 = b.ReadU32(c.SP + 116);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 116, c.A0);
            c.V0 = b.ReadU32(c.S1 + 392);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 392, c.V0);
            prev = c.A0;
            c.A0 = 0u - c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, 0u, prev);
            prev = c.A0;
            c.A0 -= c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, prev, c.V0);
            c.RA = 0x800A3314u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            b.WriteU32(c.SP + 100, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 100, c.V0);
            c.A1 = b.ReadU32(c.S1 + 344);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 344, c.A1);
            c.A0 = b.ReadU32(c.SP + 116);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 116, c.A0);
            c.V0 = b.ReadU32(c.S1 + 392);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 392, c.V0);
            prev = c.A0;
            c.A0 = 0u - c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, 0u, prev);
            prev = c.A0;
            c.A0 -= c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, prev, c.V0);
            c.RA = 0x800A3330u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            b.WriteU32(c.SP + 104, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 104, c.V0);
            // The centre is the words at 160, 164 and 168 plus that offset, stored at stack 64, 68
            // and 72. The third sum uses the product still in V0, so stack 104 is written but
            // never read back.
            c.V1 = b.ReadU32(c.S1 + 160);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 160, c.V1);
            c.A0 = b.ReadU32(c.SP + 96);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 96, c.A0);
            prev = c.V1;
            c.V1 += c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, prev, c.A0);
            b.WriteU32(c.SP + 64, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 64, c.V1);
            c.V1 = b.ReadU32(c.S1 + 164);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 164, c.V1);
            c.A0 = b.ReadU32(c.SP + 100);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 100, c.A0);
            prev = c.V1;
            c.V1 += c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, prev, c.A0);
            b.WriteU32(c.SP + 68, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 68, c.V1);
            c.V1 = b.ReadU32(c.S1 + 168);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 168, c.V1);
            prev = c.V1;
            c.V1 += c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0);
            b.WriteU32(c.SP + 72, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 72, c.V1);
        } else {
            // Otherwise the centre is the three words at 160, 164 and 168 as they are. Its second
            // component is then replaced by the word at 384, so the copy of word 164 just stored
            // at stack 68 never survives.
            c.A3 = b.ReadU32(c.S1 + 160);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S1 + 160, c.A3);
            c.T0 = b.ReadU32(c.S1 + 164);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S1 + 164, c.T0);
            c.T1 = b.ReadU32(c.S1 + 168);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.S1 + 168, c.T1);
            b.WriteU32(c.SP + 64, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 64, c.A3);
            b.WriteU32(c.SP + 68, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 68, c.T0);
            b.WriteU32(c.SP + 72, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 72, c.T1);
            c.V0 = b.ReadU32(c.S1 + 384);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 384, c.V0);
            b.WriteU32(c.SP + 68, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 68, c.V0);
        }
        // From here both branches share the centre C at stack 64 to 72 and the lengthwise vector L
        // at stack 16 to 24. Stack 80 to 88 first holds C + L, and the first pair is formed from
        // it with the sideways vector W1 at stack 48 to 56: C + L - W1 at 488 and C + L + W1 at
        // 500.
        c.V1 = b.ReadU32(c.SP + 64);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 64, c.V1);
        c.A0 = b.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 16, c.A0);
        c.V0 = b.ReadU32(c.SP + 68);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 68, c.V0);
        c.A1 = b.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 20, c.A1);
        prev = c.V1;
        c.V1 += c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, prev, c.A0);
        prev = c.V0;
        c.V0 += c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, prev, c.A1);
        b.WriteU32(c.SP + 84, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 84, c.V0);
        c.V0 = b.ReadU32(c.SP + 72);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 72, c.V0);
        c.A0 = b.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 24, c.A0);
        c.A1 = b.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 48, c.A1);
        b.WriteU32(c.SP + 80, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 80, c.V1);
        prev = c.V0;
        c.V0 += c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, prev, c.A0);
        prev = c.V1;
        c.V1 -= c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 5, c.V1, prev, c.A1);
        b.WriteU32(c.SP + 88, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 88, c.V0);
        // The points are written one component at a time. Offsets 488, 492 and 496 form one point
        // and 500, 504 and 508 form the next, each point being three consecutive words.
        b.WriteU32(c.S1 + 488, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 488, c.V1);
        c.V0 = b.ReadU32(c.SP + 84);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 84, c.V0);
        c.V1 = b.ReadU32(c.SP + 52);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 52, c.V1);
        prev = c.V0;
        c.V0 -= c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1);
        b.WriteU32(c.S1 + 492, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 492, c.V0);
        c.V0 = b.ReadU32(c.SP + 88);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 88, c.V0);
        c.V1 = b.ReadU32(c.SP + 56);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 56, c.V1);
        prev = c.V0;
        c.V0 -= c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1);
        b.WriteU32(c.S1 + 496, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 496, c.V0);
        c.V0 = b.ReadU32(c.SP + 80);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 80, c.V0);
        c.V1 = b.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 48, c.V1);
        prev = c.V0;
        c.V0 += c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
        b.WriteU32(c.S1 + 500, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 500, c.V0);
        c.V0 = b.ReadU32(c.SP + 84);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 84, c.V0);
        c.V1 = b.ReadU32(c.SP + 52);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 52, c.V1);
        prev = c.V0;
        c.V0 += c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
        b.WriteU32(c.S1 + 504, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 504, c.V0);
        c.V0 = b.ReadU32(c.SP + 88);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 88, c.V0);
        c.V1 = b.ReadU32(c.SP + 56);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 56, c.V1);
        prev = c.V0;
        c.V0 += c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
        b.WriteU32(c.S1 + 508, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 508, c.V0);
        // Stack 80 to 88 is reused for C - L, and the second pair uses the full sideways vector
        // from stack 32 to 40: C - L - W at 512 and C - L + W at 524. Only the first pair is ever
        // narrowed by the 2236 check.
        c.A0 = b.ReadU32(c.SP + 64);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 64, c.A0);
        c.V0 = b.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16, c.V0);
        c.A1 = b.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 20, c.A1);
        c.V1 = b.ReadU32(c.SP + 72);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 72, c.V1);
        c.A2 = b.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 24, c.A2);
        prev = c.A0;
        c.A0 -= c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, prev, c.V0);
        c.V0 = b.ReadU32(c.SP + 68);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 68, c.V0);
        prev = c.V1;
        c.V1 -= c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 6, c.V1, prev, c.A2);
        b.WriteU32(c.SP + 80, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 80, c.A0);
        prev = c.V0;
        c.V0 -= c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, prev, c.A1);
        b.WriteU32(c.SP + 84, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 84, c.V0);
        b.WriteU32(c.SP + 88, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 88, c.V1);
        c.V0 = b.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 32, c.V0);
        prev = c.A0;
        c.A0 -= c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, prev, c.V0);
        b.WriteU32(c.S1 + 512, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S1 + 512, c.A0);
        c.V0 = b.ReadU32(c.SP + 84);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 84, c.V0);
        c.V1 = b.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 36, c.V1);
        prev = c.V0;
        c.V0 -= c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1);
        b.WriteU32(c.S1 + 516, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 516, c.V0);
        c.V0 = b.ReadU32(c.SP + 88);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 88, c.V0);
        c.V1 = b.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 40, c.V1);
        prev = c.V0;
        c.V0 -= c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1);
        b.WriteU32(c.S1 + 520, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 520, c.V0);
        c.V0 = b.ReadU32(c.SP + 80);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 80, c.V0);
        c.V1 = b.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 32, c.V1);
        // A2 counts loop passes starting from 0. A1 and A0 both start at the structure address but
        // step differently: A1 advances 48 bytes per pass through the source words at 656, and A0
        // advances 12 bytes per pass through the points.
        c.A2 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        prev = c.V0;
        c.V0 += c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
        b.WriteU32(c.S1 + 524, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 524, c.V0);
        c.V0 = b.ReadU32(c.SP + 84);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 84, c.V0);
        c.V1 = b.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 36, c.V1);
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        prev = c.V0;
        c.V0 += c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
        b.WriteU32(c.S1 + 528, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 528, c.V0);
        c.V0 = b.ReadU32(c.SP + 88);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 88, c.V0);
        c.V1 = b.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 40, c.V1);
        c.A0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
        prev = c.V0;
        c.V0 += c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
        b.WriteU32(c.S1 + 532, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 532, c.V0);
        // For point i from 0 to 3, the second word at 492 + 12i is replaced by the word at 656 +
        // 48i plus (word176 / 64) * S2, keeping the low 32 bits. This discards the second
        // components computed above. For example, word176 = 640 and S2 = 5 add 50 to the source
        // word.
        while (true) {
            // Poll is called once at the top of each of the four passes, before any load of that
            // pass.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.V1 = b.ReadU32(c.A1 + 656);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 656, c.V1);
            // The source word is stored first and then overwritten by the sum after the multiply,
            // so only the sum remains.
            b.WriteU32(c.A0 + 492, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 492, c.V1);
            c.V0 = b.ReadU32(c.S1 + 176);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 176, c.V0);
            // Adding 63 to negative values before the arithmetic shift makes the division by 64
            // round toward zero. For -100 the sum is -37 and the shift gives -1, where a plain
            // shift would give -2. A positive 100 shifts straight to 1.
            if ((int)c.V0 < 0) {
                prev = c.V0;
                c.V0 += 63u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)63, c.V0, prev);
            }
            prev = c.V0;
            c.V0 = (uint)((int)c.V0 >> 6);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, prev);
            lhs = c.V0;
            rhs = c.S2;
            // The signed 64-bit product is split into LO and HI. Only LO is used, so a product
            // outside the 32-bit range keeps just its low bits, and HI is left holding the upper
            // half.
            long product = (long)(int)lhs * (long)(int)rhs;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 18, c.HI, c.LO, lhs, rhs, true);
            prev = c.A1;
            c.A1 += 48;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)48, c.A1, prev);
            prev = c.A2;
            c.A2 += 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)1, c.A2, prev);
            c.A3 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO);
            c.V0 = c.V1 + c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 7, c.V0, c.V1, c.A3);
            b.WriteU32(c.A0 + 492, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 492, c.V0);
            // The loop breaks once A2 reaches 4, after exactly four passes. A0 moves to the next
            // point only on passes that continue.
            c.V0 = (int)c.A2 < 4 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, (short)4, c.V0, c.A2);
            if (c.V0 == 0) break;
            prev = c.A0;
            c.A0 += 12;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)12, c.A0, prev);
        }
        // This step leaves A0 at the structure address plus 48, the advance skipped on the final
        // pass. None of the written results depend on it.
        prev = c.A0;
        c.A0 += 12;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)12, c.A0, prev);
        // RA, S2, S1 and S0 are read back from the slots filled at entry, and SP is raised by the
        // same 144 bytes, so the caller gets back the register values it had at entry.
        c.RA = b.ReadU32(c.SP + 140);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 140, c.RA);
        c.S2 = b.ReadU32(c.SP + 136);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 136, c.S2);
        c.S1 = b.ReadU32(c.SP + 132);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 132, c.S1);
        c.S0 = b.ReadU32(c.SP + 128);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 128, c.S0);
        prev = c.SP;
        c.SP += 144;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)144, c.SP, prev);
    }
}
