/*
 * Matches a NUL-terminated subject string against a pattern string, both in emulated memory, and
 * leaves the result in V0. It first asks strrstr for a position in the pattern. When the byte
 * there is '&', '|', '!', '~' or '^', it temporarily overwrites that byte with NUL and calls
 * wildcard on the text before it. It may then call wildcard again on the text after it, combines
 * the two results and writes a byte back. Otherwise it walks the pattern one byte at a time,
 * handling '*', '?', '#', '~' and literal bytes, and calls wildcard again for '*' and '~'. S1 and
 * S2 hold the current subject and pattern positions, and S3 and S4 hold the operator address and
 * byte; the callee-saved registers among them are spilled to a 40-byte stack frame on entry and
 * reloaded before return.
 */
namespace Recompiled;

public static unsafe partial class nfs4_nfs4
{
    /// <summary>
    /// Arguments arrive in A0 (subject) and A1 (pattern), and the result is returned in V0. Each
    /// register step is followed by a PgxpCpu call, made only when Pgxp.CpuTracking is set, that
    /// mirrors the same operation using register numbers (29 = SP, 16 to 20 = S0 to S4, 31 = RA).
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void wildcard_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var b = (RecompOne.Runtime.Memory.PSMemory)m;
        uint t4;
        uint v1;
        uint lo;
        // handled is set by any operator branch that produced a result and skips the pattern walk;
        // done ends the walk once V0 holds the final answer.
        bool handled = false;
        bool done = false;
        t4 = c.SP;
        // Opens a 40-byte frame. S0 to S4 and RA are stored at offsets 16 to 36 so the reloads at
        // the end can give them back to the caller unchanged, even after the nested calls below.
        c.SP = c.SP - 40u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -40, c.SP, t4); }
        b.WriteU32(c.SP + 20u, c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
        // S1 keeps the subject position and S2 keeps the pattern position for the rest of the
        // method, because A0 and A1 are overwritten before every call.
        c.S1 = c.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 4, c.S1); }
        b.WriteU32(c.SP + 24u, c.S2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 24u, c.S2); }
        c.S2 = c.A1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 5, c.S2); }
        // strrstr receives the pattern as its first argument and a fixed address built from
        // 0x80140000 - 4312 as its second.
        c.A0 = c.S2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 18, c.A0); }
        c.A1 = 0x80140000u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1); }
        t4 = c.A1;
        c.A1 = c.A1 - 4312u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, -4312, c.A1, t4); }
        b.WriteU32(c.SP + 36u, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 36u, c.RA); }
        b.WriteU32(c.SP + 32u, c.S4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, c.SP + 32u, c.S4); }
        b.WriteU32(c.SP + 28u, c.S3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.SP + 28u, c.S3); }
        b.WriteU32(c.SP + 16u, c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
        // RA is loaded with a constant before each call, so a callee that saves RA in its own
        // frame stores this value.
        c.RA = 0x800E934Cu;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        strrstr(c, m);
        // S3 keeps strrstr's result, which is read below as an address inside the pattern; zero
        // skips all operator checks.
        c.S3 = c.V0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 2, c.S3); }
        // This 0x26 ('&') is the first operator compared. If S3 is zero, V0 is instead set to
        // 0x80140000, which the pattern walk below uses to derive S3.
        c.V0 = 0x26u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
        if (c.S3 == 0u)
        {
            c.V0 = 0x80140000u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
        }
        else
        {
            // S4 holds the byte found at the operator position. It is written back after the AND
            // and XOR branches so the caller sees the pattern it passed in.
            c.S4 = b.ReadU8(c.S3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(20); }
            bool isAnd = c.S4 == c.V0;
            c.V0 = 0x7Cu;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
            if (isAnd)
            {
                // Writing NUL at the operator cuts the pattern in place: with S2 unchanged, the
                // next wildcard call sees only the text before the operator.
                b.WriteU8(c.S3, 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S3, 0); }
                c.S0 = 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 0, c.S0); }
                c.A0 = c.S1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0); }
                c.A1 = c.S2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 18, c.A1); }
                c.RA = 0x800E937Cu;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                wildcard(c, m);
                // AND short-circuits: if the left half gives 0, the right half is never tried and
                // S0 stays 0.
                if (c.V0 == 0u)
                {
                    c.A0 = c.S1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0); }
                }
                else
                {
                    c.A0 = c.S1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0); }
                    t4 = c.S3;
                    // The right half starts one byte past the operator, at S3 + 1, and runs to the
                    // pattern's own terminator.
                    c.A1 = c.S3 + 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 19, 1, c.A1, t4); }
                    c.RA = 0x800E938Cu;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                    wildcard(c, m);
                    v1 = 0u;
                    lo = c.V0;
                    // This sets S0 to 1 when the right half returned anything nonzero and to 0
                    // otherwise. For example, a return of 5 becomes 1, so AND always yields 0 or
                    // 1.
                    c.S0 = (v1 < lo ? 1u : 0u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sltu(16, 0, 2, c.S0, v1, lo); }
                }
                // Restores the operator byte that the earlier NUL write replaced, so the same
                // pattern memory is intact for the caller and for later calls.
                b.WriteU8(c.S3, (byte)(c.S4 & 0xFFu));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S3, c.S4); }
                c.V0 = c.S0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 16, c.V0); }
                handled = true;
            }
            else
            {
                // V0 still holds 0x7C ('|') from the line before the AND test. The next constant,
                // 0x21, is loaded before the branch so the following test can use it.
                bool isOr = c.S4 == c.V0;
                c.V0 = 0x21u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                if (isOr)
                {
                    b.WriteU8(c.S3, 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S3, 0); }
                    c.S0 = 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 0, c.S0); }
                    c.A0 = c.S1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0); }
                    c.A1 = c.S2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 18, c.A1); }
                    c.RA = 0x800E93B8u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                    wildcard(c, m);
                    // OR short-circuits: a nonzero left result skips the right half. V0 stays
                    // nonzero, so S0 becomes 1 at the test below.
                    if (c.V0 != 0u)
                    {
                        c.A0 = c.S1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0); }
                    }
                    else
                    {
                        c.A0 = c.S1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0); }
                        t4 = c.S3;
                        c.A1 = c.S3 + 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 19, 1, c.A1, t4); }
                        c.RA = 0x800E93C8u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                        wildcard(c, m);
                    }
                    // This one test covers both paths: V0 is the left result when the left half
                    // matched, or the right result otherwise. S0 becomes 1 if either half matched.
                    if (c.V0 != 0u)
                    {
                        c.S0 = 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(16, c.S0); }
                    }
                    c.V0 = 0x7Cu;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                    // The OR branch always writes 0x7C back at the operator position.
                    b.WriteU8(c.S3, (byte)(c.V0 & 0xFFu));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S3, c.V0); }
                    c.V0 = c.S0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 16, c.V0); }
                    handled = true;
                }
                else
                {
                    // The check is two steps: 0x21 first, then 0x7E only if that failed. V0 ends
                    // as 0x5E only when neither byte matched, ready for the XOR test.
                    bool isNot = c.S4 == c.V0;
                    c.V0 = 0x7Eu;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                    if (!isNot)
                    {
                        isNot = c.S4 == c.V0;
                        c.V0 = 0x5Eu;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                    }
                    if (isNot)
                    {
                        // This branch splits and evaluates the pattern the same way as the OR
                        // branch, with short-circuit and a result of 0 or 1.
                        b.WriteU8(c.S3, 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S3, 0); }
                        c.S0 = 0u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 0, c.S0); }
                        c.A0 = c.S1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0); }
                        c.A1 = c.S2;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 18, c.A1); }
                        c.RA = 0x800E9400u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                        wildcard(c, m);
                        if (c.V0 != 0u)
                        {
                            c.A0 = c.S1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0); }
                        }
                        else
                        {
                            c.A0 = c.S1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0); }
                            t4 = c.S3;
                            c.A1 = c.S3 + 1u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 19, 1, c.A1, t4); }
                            c.RA = 0x800E9410u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                            wildcard(c, m);
                        }
                        if (c.V0 != 0u)
                        {
                            c.S0 = 1u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(16, c.S0); }
                        }
                        // The byte written back here is always 0x21, for either trigger byte.
                        c.V0 = 0x21u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                        b.WriteU8(c.S3, (byte)(c.V0 & 0xFFu));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S3, c.V0); }
                        c.V0 = c.S0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 16, c.V0); }
                        handled = true;
                    }
                    else
                    {
                        // V0 is reloaded with 0x80140000 before the branch. If no operator byte
                        // matched, the pattern walk derives its S3 table base from this value,
                        // just as when strrstr returned zero.
                        bool isXor = c.S4 == c.V0;
                        c.V0 = 0x80140000u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
                        if (isXor)
                        {
                            c.A0 = c.S1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0); }
                            c.A1 = c.S2;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 18, c.A1); }
                            // XOR never short-circuits: both halves are always evaluated, because
                            // the result depends on both.
                            b.WriteU8(c.S3, 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S3, 0); }
                            c.RA = 0x800E9444u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                            wildcard(c, m);
                            c.A0 = c.S1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0); }
                            t4 = c.S3;
                            c.A1 = c.S3 + 1u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 19, 1, c.A1, t4); }
                            // The left result is parked in S0 because V0 is overwritten by the
                            // second wildcard call.
                            c.S0 = c.V0;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 2, c.S0); }
                            c.RA = 0x800E9454u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                            wildcard(c, m);
                            v1 = c.S0;
                            lo = c.V0;
                            // The two raw return values are XORed, not reduced to 0 or 1 first.
                            // For example, 1 ^ 1 gives 0, and 1 ^ 0 gives 1.
                            c.V0 = v1 ^ lo;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 16, 2, c.V0, v1, lo); }
                            b.WriteU8(c.S3, (byte)(c.S4 & 0xFFu));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S3, c.S4); }
                            handled = true;
                        }
                    }
                }
            }
        }
        // Reached when strrstr returned zero or the byte at its position was none of the
        // operators. In both cases V0 is 0x80140000 here.
        if (!handled)
        {
            t4 = c.V0;
            // S3 is reused from here on as the base of a byte table used by '#'. The table is
            // indexed by the subject byte value, from 0 to 255.
            c.S3 = c.V0 - 31551u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 2, -31551, c.S3, t4); }
            while (!done)
            {
                // Interrupts.Poll runs once per pattern byte, and again in each pass of the '*'
                // retry loop.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V1 = b.ReadU8(c.S2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3); }
                c.V0 = 0x2Au;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                // Both the '*' branch and the '~' branch finish the whole match with a single
                // answer, so each sets done instead of advancing and looping again.
                bool isStar = c.V1 == c.V0;
                c.V0 = 0x3Fu;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                if (isStar)
                {
                    t4 = c.S2;
                    // Skips the '*' itself. The retry loop then tries the rest of the pattern
                    // against the current subject position and each later one.
                    c.S2 = c.S2 + 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, 1, c.S2, t4); }
                    bool starMatched = false;
                    while (true)
                    {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        c.A0 = c.S1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0); }
                        c.A1 = c.S2;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 18, c.A1); }
                        c.RA = 0x800E9498u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                        // For example, with the rest of the pattern at "c" and the subject at
                        // "abc", the call is tried with "abc", then "bc", then "c". The loop stops
                        // at the first nonzero return.
                        wildcard(c, m);
                        starMatched = c.V0 != 0u;
                        // On a match the answer is 1, whatever nonzero value the inner call
                        // returned.
                        c.V0 = 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                        if (starMatched) break;
                        c.V0 = b.ReadU8(c.S1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
                        // When the subject's NUL has been tried and failed, the loop gives up. The
                        // empty remainder is therefore tried once before giving up.
                        if (c.V0 == 0u) break;
                        t4 = c.S1;
                        c.S1 = c.S1 + 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, 1, c.S1, t4); }
                    }
                    // On failure S1 is still advanced and V0 is set to 0, so the answer is 0.
                    if (!starMatched)
                    {
                        t4 = c.S1;
                        c.S1 = c.S1 + 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, 1, c.S1, t4); }
                        c.V0 = 0u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0); }
                    }
                    done = true;
                }
                else
                {
                    // The next constant, 0x23 ('#'), is loaded before the '?' test so that the '#'
                    // test can use it.
                    bool isQuestion = c.V1 == c.V0;
                    bool isHash = false;
                    c.V0 = 0x23u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                    if (isQuestion)
                    {
                        // '?' consumes one subject byte of any value. The NUL check after the
                        // branches rejects a subject that has already ended.
                        c.V0 = b.ReadU8(c.S1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
                        t4 = c.S2;
                        c.S2 = c.S2 + 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, 1, c.S2, t4); }
                    }
                    else
                    {
                        isHash = c.V1 == c.V0;
                        c.V0 = 0x7Eu;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                        if (isHash)
                        {
                            c.V0 = b.ReadU8(c.S1);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
                            v1 = c.V0;
                            lo = c.S3;
                            c.V0 = v1 + lo;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 19, c.V0, v1, lo); }
                            // '#' looks up the byte at S3 plus the subject byte's value. Only bit
                            // 0x4 of that table entry is kept. A zero result fails the match at
                            // the shared check below.
                            c.V0 = b.ReadU8(c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
                            t4 = c.S2;
                            c.S2 = c.S2 + 1u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, 1, c.S2, t4); }
                            v1 = c.V0;
                            c.V0 = c.V0 & 0x4u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 4, c.V0, v1); }
                        }
                        else if (c.V1 == c.V0)
                        {
                            // '~' inverts the rest of the match: the pattern after '~' is matched
                            // against the current subject position, and the result is flipped.
                            c.A0 = c.S1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0); }
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            t4 = c.S2;
                            c.A1 = c.S2 + 1u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 18, 1, c.A1, t4); }
                            c.RA = 0x800E9468u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                            wildcard(c, m);
                            v1 = c.V0;
                            // Sets V0 to 1 if the call returned 0, and to 0 for any nonzero
                            // return.
                            c.V0 = (uint)((c.V0 < 1u) ? 1 : 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 2, 1, c.V0, v1); }
                            done = true;
                        }
                        else
                        {
                            c.A0 = c.S1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0); }
                            // For a literal, both the pattern byte and the subject byte go through
                            // func_80103F3C. Only the low 8 bits of each result are compared.
                            c.A0 = b.ReadU8(c.S2);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(4); }
                            c.RA = 0x800E9510u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                            func_80103F3C(c, m);
                            c.A0 = b.ReadU8(c.S1);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(4); }
                            // S0 holds the mapped pattern byte, because the second func_80103F3C
                            // call overwrites V0.
                            c.S0 = c.V0;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 2, c.S0); }
                            c.RA = 0x800E951Cu;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                            func_80103F3C(c, m);
                            v1 = c.S0;
                            c.S0 = c.S0 & 0xFFu;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(16, 16, 255, c.S0, v1); }
                            lo = c.V0;
                            c.V0 = c.V0 & 0xFFu;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 255, c.V0, lo); }
                            // V0 is cleared before the branch, so a mismatch ends the walk with 0.
                            bool differ = c.S0 != c.V0;
                            c.V0 = 0u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0); }
                            if (differ)
                            {
                                done = true;
                            }
                            else
                            {
                                // After a successful compare, a pattern byte of NUL means the
                                // pattern has ended, and the match succeeds with 1. S2 is advanced
                                // either way.
                                c.V0 = b.ReadU8(c.S2);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
                                bool atEnd = c.V0 == 0u;
                                t4 = c.S2;
                                c.S2 = c.S2 + 1u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, 1, c.S2, t4); }
                                if (atEnd)
                                {
                                    c.V0 = 1u;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                                    done = true;
                                }
                                else
                                {
                                    // Only the subject advances here; the pattern already moved
                                    // past the compared byte above.
                                    t4 = c.S1;
                                    c.S1 = c.S1 + 1u;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, 1, c.S1, t4); }
                                }
                            }
                        }
                    }
                    // '?' and '#' each consumed one subject byte, so S1 moves on. V0 holds the
                    // subject byte for '?' or the table bit for '#'. Zero means failure, and the
                    // answer is 0.
                    if (isQuestion || isHash)
                    {
                        t4 = c.S1;
                        c.S1 = c.S1 + 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, 1, c.S1, t4); }
                        if (c.V0 == 0u)
                        {
                            c.V0 = 0u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0); }
                            done = true;
                        }
                    }
                }
            }
        }
        // Reloads RA and S0 to S4 from the frame in the reverse of how they were saved, then frees
        // the 40 bytes. V0 is untouched, so the result survives.
        c.RA = b.ReadU32(c.SP + 36u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 36u, c.RA); }
        c.S4 = b.ReadU32(c.SP + 32u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 32u, c.S4); }
        c.S3 = b.ReadU32(c.SP + 28u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 28u, c.S3); }
        c.S2 = b.ReadU32(c.SP + 24u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 24u, c.S2); }
        c.S1 = b.ReadU32(c.SP + 20u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
        c.S0 = b.ReadU32(c.SP + 16u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
        t4 = c.SP;
        c.SP = c.SP + 40u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 40, c.SP, t4); }
    }
}
