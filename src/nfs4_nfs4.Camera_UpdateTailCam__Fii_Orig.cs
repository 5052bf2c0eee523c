/*
 * Updates the 272-byte record chosen by the first argument, working on the emulated CPU context c
 * and memory m under the MIPS register convention: arguments arrive in A0 and A1, and callees are
 * reached by loading argument registers and calling them directly, with their result coming back
 * in V0. It builds a three-word offset on the stack from a table entry and adds a step taken from
 * a table of 32-byte entries, shaped by the mode in A1. It then transforms that offset through the
 * object the record points to. The result is either written straight into the record or blended
 * into the record's +20..+28 vector and then added to the object's base position. Two global
 * conditions can skip the update, and a third global word can also skip it. Every emulated
 * operation is mirrored into PgxpCpu only while Pgxp.CpuTracking is set, so any edit must change
 * an operation and its mirror call together.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
namespace Recompiled;

public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Camera_UpdateTailCam__Fii_Orig(CpuContext c, IMemory m)
    {
        // Every memory access goes through this PSMemory view, so m must really be a PSMemory or
        // the cast throws InvalidCastException.
        PSMemory b = (PSMemory)m;
        // prev, lhs and rhs hold operand values from before each operation, so the Pgxp mirror
        // calls get the inputs as well as the result; product holds the full signed 64-bit
        // product, which is split into HI and LO.
        uint prev;
        uint lhs;
        uint rhs;
        long product;

        // Reserves a 96-byte frame. SP+16..24 hold the offset vector and SP+32..40 the transform
        // output. SP+48..56 hold copies of the record's old +20..+28 words, and SP+64..88 hold the
        // saved registers and RA.
        prev = c.SP;
        c.SP = c.SP - 96u;
        // Mirror calls use MIPS register numbers (29 is SP, 19 is S3, 17 is S1, 4 is A0, 2 is V0)
        // and run only while CpuTracking is true; each must name the same registers as the
        // operation above it.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -96, c.SP, prev);
        // S0–S5 and RA are stored before they are reused because the caller expects them
        // unchanged; the epilogue reloads them from these same offsets, so the two sets of slots
        // must stay in step.
        b.WriteU32(c.SP + 76u, c.S3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 76u, c.S3);
        // S3 keeps the first argument, the record index, across every call below; S1 keeps the
        // second argument, the mode that picks caps, clamps and the step rule.
        c.S3 = c.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
        b.WriteU32(c.SP + 68u, c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 68u, c.S1);
        c.S1 = c.A1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
        // A2 starts as 6553 and is the cap for the speed-derived factor unless the mode is 2. S2
        // also starts at 6553 and is the blend factor for the first and third components.
        c.A2 = 6553u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        b.WriteU32(c.SP + 72u, c.S2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 72u, c.S2);
        c.S2 = c.A2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(18, 6, c.S2);
        b.WriteU32(c.SP + 84u, c.S5);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 84u, c.S5);
        // V0 becomes the base address of the 272-byte record array.
        c.V0 = 2148597760u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        prev = c.V0;
        c.V0 = c.V0 + 1392u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1392, c.V0, prev);
        prev = c.S3;
        // Computes index*272 as ((i<<4)+i)<<4; for example, index 2 gives (32+2)<<4 = 544, which
        // is added to the array base to get the record address in V1.
        c.V1 = c.S3 << 4;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(3, 19, 4, c.V1, prev);
        lhs = c.V1;
        rhs = c.S3;
        c.V1 = lhs + rhs;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 19, c.V1, lhs, rhs);
        prev = c.V1;
        c.V1 = c.V1 << 4;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, prev);
        lhs = c.V1;
        rhs = c.V0;
        c.V1 = lhs + rhs;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
        // A0 gets the base of a second table with 16-byte entries; it is indexed by a halfword
        // from the record.
        c.A0 = 2148597760u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        b.WriteU32(c.SP + 88u, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 88u, c.RA);
        b.WriteU32(c.SP + 80u, c.S4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 80u, c.S4);
        b.WriteU32(c.SP + 64u, c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 64u, c.S0);
        // The signed halfword at record+112 picks the 16-byte entry at value*16 + base. A negative
        // value reaches entries before the base.
        c.V0 = (uint)(short)b.ReadU16(c.V1 + 112u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 112u, c.V0);
        prev = c.A0;
        c.A0 = c.A0 + 2068u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 2068, c.A0, prev);
        prev = c.V0;
        c.V0 = c.V0 << 4;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, prev);
        lhs = c.V0;
        rhs = c.A0;
        c.V0 = lhs + rhs;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
        // The first three words of that entry become the offset vector at SP+16..24, which later
        // steps add to and transform.
        c.A3 = b.ReadU32(c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V0, c.A3);
        c.T0 = b.ReadU32(c.V0 + 4u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V0 + 4u, c.T0);
        c.T1 = b.ReadU32(c.V0 + 8u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V0 + 8u, c.T1);
        b.WriteU32(c.SP + 16u, c.A3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 16u, c.A3);
        b.WriteU32(c.SP + 20u, c.T0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 20u, c.T0);
        b.WriteU32(c.SP + 24u, c.T1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 24u, c.T1);
        // A0 now holds the pointer stored at record+0. It stays live until the mode-dependent
        // block reads its +1048 and +1056 words.
        c.A0 = b.ReadU32(c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1, c.A0);
        c.V0 = 2148597760u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // V1 is the word at (*record)+1008 and V0 is a global word; together they choose the step
        // direction S0.
        c.V1 = b.ReadU32(c.A0 + 1008u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 1008u, c.V1);
        c.V0 = b.ReadU32(c.V0 + 17620u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 17620u, c.V0);
        // Flips the low bit of the global word by XOR when the +1008 word is positive and keeps it
        // as is otherwise. For example, global 0 with word 5 gives 1, and global 1 with word 5
        // gives 0.
        if ((int)c.V1 <= 0)
        {
            // S5, the blend factor for the second component, is 3276 on both paths; only a nonzero
            // counter byte at record+117 raises it later.
            c.S5 = 3276u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
        }
        else
        {
            c.S5 = 3276u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
            prev = c.V0;
            c.V0 = c.V0 ^ 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, prev);
        }
        // S0 is the step direction: 3 when the flipped value is nonzero and -3 (4294967293) when
        // it is zero. Global 0 with a nonpositive word gives -3, and global 0 with a positive word
        // gives 3.
        if (c.V0 != 0u)
        {
            c.S0 = 3u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        }
        else
        {
            c.S0 = 3u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            c.S0 = 4294967293u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        }
        // follow stays true when this global word is zero. Otherwise a second global word must be
        // nonzero, so only the case of a nonzero first word with a zero second word goes straight
        // to the epilogue and writes nothing.
        c.V0 = 2148663296u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = b.ReadU32(c.V0 - 3188u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3188u, c.V0);
        bool follow = true;
        if (c.V0 == 0u)
        {
            c.V0 = 2148663296u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            c.V0 = 2148663296u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = b.ReadU32(c.V0 - 32004u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 32004u, c.V0);
            follow = c.V0 != 0u;
        }
        if (follow)
        {
            // A nonzero value in this global word also skips every update. The rest of the body
            // runs only when it reads zero.
            c.V0 = 2148794368u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = b.ReadU32(c.V0 - 6416u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 6416u, c.V0);
            if (c.V0 != 0u)
            {
                c.V0 = 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                // Sets the speed cap in A2: 3276 for mode 2 and 6553, the value loaded at entry,
                // for every other mode. The mode 0 path writes 6553 into S2, which already holds
                // it.
                c.V0 = 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.S1 == c.V0)
                {
                    prev = c.S1;
                    c.V0 = (uint)((int)c.S1 < 2 ? 1 : 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 2, c.V0, prev);
                    c.A2 = 6553u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                }
                else
                {
                    prev = c.S1;
                    c.V0 = (uint)((int)c.S1 < 2 ? 1 : 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 2, c.V0, prev);
                    if (c.V0 != 0u)
                    {
                        if (c.S1 == 0u)
                        {
                            c.S2 = 6553u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                        }
                    }
                    else
                    {
                        c.V0 = 2u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.S1 == c.V0)
                        {
                            c.A2 = 3276u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        }
                    }
                }
                // Mode 0 keeps S2 at 6553. Any other mode recomputes S2 from the two words at
                // (*record)+1048 and +1056. Both paths leave V0 = index*4 for the flag lookup that
                // follows.
                if (c.S1 == 0u)
                {
                    prev = c.S3;
                    c.V0 = c.S3 << 2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 2, c.V0, prev);
                }
                else
                {
                    prev = c.S3;
                    c.V0 = c.S3 << 2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 2, c.V0, prev);
                    // Both words come from the object the record points to, read through A0 as
                    // loaded earlier.
                    c.V0 = b.ReadU32(c.A0 + 1048u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 1048u, c.V0);
                    c.V1 = b.ReadU32(c.A0 + 1056u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 1056u, c.V1);
                    // Takes absolute values, A1 = |word at +1048| and V1 = |word at +1056|, by
                    // negating in two's complement. An input of int.MinValue stays negative after
                    // negation.
                    if ((int)c.V0 >= 0)
                    {
                        c.A1 = c.V0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                    }
                    else
                    {
                        c.A1 = c.V0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                        rhs = c.A1;
                        c.A1 = 0u - rhs;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 5, c.A1, 0u, rhs);
                    }
                    if ((int)c.V1 < 0)
                    {
                        rhs = c.V1;
                        c.V1 = 0u - rhs;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, 0u, rhs);
                    }
                    // Approximates the magnitude as the larger value plus a quarter of the
                    // smaller, using an arithmetic shift right by 2. For example, 3000 and 400
                    // give 3000 + 100 = 3100, and 5,000,000 and 1,000,000 give 5,250,000.
                    lhs = c.V1;
                    rhs = c.A1;
                    c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 5, c.V0, lhs, rhs);
                    if (c.V0 != 0u)
                    {
                        prev = c.V1;
                        c.V0 = (uint)((int)c.V1 >> 2);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 2, c.V0, prev);
                        lhs = c.A1;
                        rhs = c.V0;
                        c.S2 = lhs + rhs;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(18, 5, 2, c.S2, lhs, rhs);
                    }
                    else
                    {
                        prev = c.A1;
                        c.V0 = (uint)((int)c.A1 >> 2);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sra(2, 5, 2, c.V0, prev);
                        lhs = c.V1;
                        rhs = c.V0;
                        c.S2 = lhs + rhs;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(18, 3, 2, c.S2, lhs, rhs);
                    }
                    // Multiplying by 2443359173, keeping HI, adding S2, shifting right by 9 and
                    // subtracting the sign word computes S2 / 900 truncated toward zero. For
                    // example, 3100 gives 3 and 5,250,000 gives 5833.
                    c.V0 = 2443313152u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    prev = c.V0;
                    c.V0 = c.V0 | 46021u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 46021, c.V0, prev);
                    lhs = c.S2;
                    rhs = c.V0;
                    product = (long)(int)lhs * (long)(int)rhs;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Mult(18, 2, c.HI, c.LO, lhs, rhs, true);
                    prev = c.S2;
                    // V1 is 0 for a nonnegative S2 and -1 for a negative one. Subtracting it
                    // rounds a negative quotient toward zero instead of down.
                    c.V1 = (uint)((int)c.S2 >> 31);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sra(3, 18, 31, c.V1, prev);
                    c.A3 = c.HI;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
                    lhs = c.A3;
                    rhs = c.S2;
                    c.V0 = lhs + rhs;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 18, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 9);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 9, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.S2 = lhs - rhs;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(18, 2, 3, c.S2, lhs, rhs);
                    // V1 records whether the cap in A2 is below the quotient; both selects that
                    // follow reuse it, so it must not be overwritten in between.
                    lhs = c.A2;
                    rhs = c.S2;
                    c.V1 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Slt(3, 6, 18, c.V1, lhs, rhs);
                    if (c.V1 == 0u)
                    {
                        c.V0 = c.S2;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
                    }
                    else
                    {
                        c.V0 = c.S2;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
                        c.V0 = c.A2;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(2, 6, c.V0);
                    }
                    prev = c.V0;
                    // Applies the floor: S2 = max(1310, min(quotient, cap)). For example, a
                    // quotient of 3 gives 1310, 5833 with cap 6553 stays 5833, and 9000 with cap
                    // 3276 becomes 3276.
                    c.V0 = (uint)((int)c.V0 < 1310 ? 1 : 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 1310, c.V0, prev);
                    if (c.V0 != 0u)
                    {
                        c.A1 = 1310u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    }
                    else
                    {
                        c.A1 = 1310u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        if (c.V1 == 0u)
                        {
                            c.A1 = c.S2;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                        }
                        else
                        {
                            c.A1 = c.S2;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                            c.A1 = c.A2;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(5, 6, c.A1);
                        }
                    }
                    c.S2 = c.A1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
                    prev = c.S3;
                    c.V0 = c.S3 << 2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 2, c.V0, prev);
                }
                // The word array at this global base, indexed by index*4, is a per-index flag that
                // chooses between direct placement and blending, both here and again after the
                // step is added.
                c.V1 = 2148794368u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                prev = c.V1;
                c.V1 = c.V1 - 6904u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -6904, c.V1, prev);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                c.V0 = b.ReadU32(c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                // When the flag is set, the offset vector is transformed into record+20..28 before
                // the step is added. The direct-placement branch later leaves those words holding
                // this result.
                if (c.V0 == 0u)
                {
                    prev = c.SP;
                    c.A0 = c.SP + 16u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prev);
                }
                else
                {
                    prev = c.SP;
                    c.A0 = c.SP + 16u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prev);
                    // Recomputes the record address, because V1 was overwritten by the flag
                    // lookup.
                    c.V1 = 2148597760u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    prev = c.V1;
                    c.V1 = c.V1 + 1392u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1392, c.V1, prev);
                    prev = c.S3;
                    c.A2 = c.S3 << 4;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(6, 19, 4, c.A2, prev);
                    lhs = c.A2;
                    rhs = c.S3;
                    c.A2 = lhs + rhs;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 19, c.A2, lhs, rhs);
                    prev = c.A2;
                    c.A2 = c.A2 << 4;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 4, c.A2, prev);
                    lhs = c.A2;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 3, c.V0, lhs, rhs);
                    c.A1 = b.ReadU32(c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0, c.A1);
                    prev = c.V1;
                    c.V1 = c.V1 + 20u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 20, c.V1, prev);
                    lhs = c.A2;
                    rhs = c.V1;
                    c.A2 = lhs + rhs;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 3, c.A2, lhs, rhs);
                    prev = c.A1;
                    c.A1 = c.A1 + 240u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 240, c.A1, prev);
                    // RA is loaded with a fixed value before each call so the callee sees it as
                    // its return address. The arguments are A0 = SP+16 (the offset vector), A1 =
                    // (*record)+240 and A2 = record+20.
                    c.RA = 2148014516u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    transform(c, m);
                }
                // Recomputes the record address and loads the signed halfword at (*record)+8. This
                // is the starting index h for the 32-byte table.
                c.V0 = 2148597760u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                prev = c.V0;
                c.V0 = c.V0 + 1392u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1392, c.V0, prev);
                prev = c.S3;
                c.V1 = c.S3 << 4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(3, 19, 4, c.V1, prev);
                lhs = c.V1;
                rhs = c.S3;
                c.V1 = lhs + rhs;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 19, c.V1, lhs, rhs);
                prev = c.V1;
                c.V1 = c.V1 << 4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, prev);
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs + rhs;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                c.V0 = b.ReadU32(c.V1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                c.V1 = (uint)(short)b.ReadU16(c.V0 + 8u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 + 8u, c.V1);
                // Wraps h + S0 into the range 0 to N-1 with one subtraction or addition of N, the
                // global count read here; this needs h within one step of that range. For example,
                // N = 100, h = 98 and S0 = 3 give 101, reduced to 1.
                if ((int)c.S0 >= 0)
                {
                    c.A0 = 2148794368u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.A0 = b.ReadU32(c.A0 - 9540u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 9540u, c.A0);
                    lhs = c.V1;
                    rhs = c.S0;
                    c.V1 = lhs + rhs;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, lhs, rhs);
                    lhs = c.V1;
                    rhs = c.A0;
                    c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, lhs, rhs);
                    if (c.V0 == 0u)
                    {
                        lhs = c.V1;
                        rhs = c.A0;
                        c.V1 = lhs - rhs;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, lhs, rhs);
                    }
                }
                else
                {
                    lhs = c.V1;
                    rhs = c.S0;
                    c.V1 = lhs + rhs;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, lhs, rhs);
                    // Negative direction: h = 1 with S0 = -3 gives -2, raised to 98 when N = 100.
                    if ((int)c.V1 < 0)
                    {
                        c.V0 = 2148794368u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = b.ReadU32(c.V0 - 9540u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9540u, c.V0);
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V1 = lhs + rhs;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                    }
                }
                // A2 is the base of the 32-byte entries; the entry address is index<<5 plus that
                // base.
                c.A2 = 2148794368u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                c.A2 = b.ReadU32(c.A2 - 9548u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 - 9548u, c.A2);
                prev = c.V1;
                c.V0 = c.V1 << 5;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 5, c.V0, prev);
                lhs = c.V0;
                rhs = c.A2;
                c.V0 = lhs + rhs;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, lhs, rhs);
                // A0 takes word +4 of the entry at the wrapped index h+S0.
                c.A0 = b.ReadU32(c.V0 + 4u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 4u, c.A0);
                // Steps the wrapped index back by S0 and wraps it again, which lands on h's own
                // slot. V0 ends as that slot's byte offset. For example, N = 100, wrapped 1 and S0
                // = 3 give 1 - 3 = -2, then +100 = 98, then offset 3136.
                if ((int)c.S0 <= 0)
                {
                    c.A1 = 2148794368u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    c.A1 = b.ReadU32(c.A1 - 9540u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 9540u, c.A1);
                    lhs = c.V1;
                    rhs = c.S0;
                    c.V1 = lhs - rhs;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 16, c.V1, lhs, rhs);
                    lhs = c.V1;
                    rhs = c.A1;
                    c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 5, c.V0, lhs, rhs);
                    // Positive-step case: the index minus N is taken only when it reaches N or
                    // more, so exactly one wrap is applied.
                    if (c.V0 != 0u)
                    {
                        prev = c.V1;
                        c.V0 = c.V1 << 5;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 5, c.V0, prev);
                    }
                    else
                    {
                        prev = c.V1;
                        c.V0 = c.V1 << 5;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 5, c.V0, prev);
                        lhs = c.V1;
                        rhs = c.A1;
                        c.V0 = lhs - rhs;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 5, c.V0, lhs, rhs);
                        prev = c.V0;
                        c.V0 = c.V0 << 5;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, prev);
                    }
                }
                else
                {
                    lhs = c.V1;
                    rhs = c.S0;
                    c.V1 = lhs - rhs;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 16, c.V1, lhs, rhs);
                    // Negative-step case: N is added back only when the index fell below zero.
                    if ((int)c.V1 >= 0)
                    {
                        prev = c.V1;
                        c.V0 = c.V1 << 5;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 5, c.V0, prev);
                    }
                    else
                    {
                        prev = c.V1;
                        c.V0 = c.V1 << 5;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 5, c.V0, prev);
                        c.V0 = 2148794368u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = b.ReadU32(c.V0 - 9540u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9540u, c.V0);
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V0 = lhs + rhs;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, lhs, rhs);
                        prev = c.V0;
                        c.V0 = c.V0 << 5;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, prev);
                    }
                }
                // V0 becomes the address of h's entry, and its word +4 is subtracted from the word
                // taken from the entry S0 ahead.
                lhs = c.A2;
                rhs = c.V0;
                c.V0 = lhs + rhs;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 2, c.V0, lhs, rhs);
                // Multiplying by 1431655766, keeping HI and subtracting the sign word gives the
                // difference / 3 truncated toward zero. For example, 30000 gives 10000 and -7
                // gives -2.
                c.V1 = 1431633920u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = b.ReadU32(c.V0 + 4u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4u, c.V0);
                prev = c.V1;
                c.V1 = c.V1 | 21846u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 21846, c.V1, prev);
                lhs = c.A0;
                rhs = c.V0;
                c.A0 = lhs - rhs;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, lhs, rhs);
                lhs = c.A0;
                rhs = c.V1;
                product = (long)(int)lhs * (long)(int)rhs;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Mult(4, 3, c.HI, c.LO, lhs, rhs, true);
                prev = c.A0;
                c.V0 = (uint)((int)c.A0 >> 31);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 31, c.V0, prev);
                c.A3 = c.HI;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
                lhs = c.A3;
                rhs = c.V0;
                c.A0 = lhs - rhs;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(4, 7, 2, c.A0, lhs, rhs);
                c.V0 = 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Mode 1 clamps the step to the range 16384 to 65536. A1 records whether the upper
                // bound won and is reused by the second select. For example, 10000 becomes 16384,
                // 30000 stays 30000, and 100000 becomes 65536.
                if (c.S1 == c.V0)
                {
                    prev = c.S1;
                    c.V0 = (uint)((int)c.S1 < 2 ? 1 : 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 2, c.V0, prev);
                    c.V0 = 65536u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    lhs = c.V0;
                    rhs = c.A0;
                    c.A1 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Slt(5, 2, 4, c.A1, lhs, rhs);
                    if (c.A1 == 0u)
                    {
                        c.V1 = c.A0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
                    }
                    else
                    {
                        c.V1 = c.A0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
                        c.V1 = c.V0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                    }
                    prev = c.V1;
                    c.V0 = (uint)((int)c.V1 < 16384 ? 1 : 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 16384, c.V0, prev);
                    if (c.V0 != 0u)
                    {
                        c.V0 = 16384u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 16384u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.V0 = 65536u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        if (c.A1 == 0u)
                        {
                            c.V0 = c.A0;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
                        }
                    }
                    c.A0 = c.V0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                }
                else
                {
                    // Any mode other than 1 is handled by sign and value: mode 2 clamps, modes
                    // above 2 keep the step, mode 0 zeroes it, and negative modes keep it.
                    prev = c.S1;
                    c.V0 = (uint)((int)c.S1 < 2 ? 1 : 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 2, c.V0, prev);
                    if (c.V0 == 0u)
                    {
                        c.V0 = 2u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.S1 == c.V0)
                        {
                            // Mode 2 clamps to the range -16384 to 131072, with the same reuse of
                            // A1. For example, 200000 becomes 131072, -20000 becomes -16384, and
                            // 5000 stays 5000.
                            c.V0 = 131072u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            lhs = c.V0;
                            rhs = c.A0;
                            c.A1 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Slt(5, 2, 4, c.A1, lhs, rhs);
                            if (c.A1 == 0u)
                            {
                                c.V1 = c.A0;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
                            }
                            else
                            {
                                c.V1 = c.A0;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
                                c.V1 = c.V0;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                            }
                            prev = c.V1;
                            c.V0 = (uint)((int)c.V1 < -16384 ? 1 : 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, -16384, c.V0, prev);
                            if (c.V0 != 0u)
                            {
                                c.V0 = 4294950912u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                            else
                            {
                                c.V0 = 4294950912u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                c.V0 = 131072u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                if (c.A1 == 0u)
                                {
                                    c.V0 = c.A0;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
                                }
                            }
                            c.A0 = c.V0;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                        }
                        else
                        {
                            c.V0 = 131072u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        }
                    }
                    else
                    {
                        c.V0 = 2u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // Mode 0 sets the step to zero, so the offset vector's middle word is
                        // unchanged.
                        if (c.S1 == 0u)
                        {
                            c.A0 = 0u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                        }
                    }
                }
                // Adds the step to the middle word of the offset vector at SP+20 and writes it
                // back, so both branches below transform the stepped vector.
                c.V0 = b.ReadU32(c.SP + 20u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 20u, c.V0);
                c.V1 = 2148794368u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                prev = c.V1;
                c.V1 = c.V1 - 6904u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -6904, c.V1, prev);
                lhs = c.V0;
                rhs = c.A0;
                c.V0 = lhs + rhs;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
                b.WriteU32(c.SP + 20u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
                prev = c.S3;
                // Re-reads the same per-index flag, indexed by index*4, to choose between blending
                // and direct placement.
                c.V0 = c.S3 << 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 2, c.V0, prev);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                c.V0 = b.ReadU32(c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                // Flag clear (blending path). S4 holds the record array base, S0 the index*272
                // offset, and S1 the record address, all surviving the calls below.
                if (c.V0 == 0u)
                {
                    prev = c.SP;
                    c.A0 = c.SP + 16u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prev);
                    c.V0 = 2148597760u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    prev = c.V0;
                    c.S4 = c.V0 + 1392u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(20, 2, 1392, c.S4, prev);
                    prev = c.S3;
                    c.V0 = c.S3 << 4;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 4, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.S3;
                    c.V0 = lhs + rhs;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.S0 = c.V0 << 4;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(16, 2, 4, c.S0, prev);
                    lhs = c.S0;
                    rhs = c.S4;
                    c.S1 = lhs + rhs;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(17, 16, 20, c.S1, lhs, rhs);
                    // Transforms the stepped offset vector through (*record)+240 into SP+32..40.
                    c.A1 = b.ReadU32(c.S1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1, c.A1);
                    prev = c.SP;
                    c.A2 = c.SP + 32u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 32, c.A2, prev);
                    prev = c.A1;
                    c.A1 = c.A1 + 240u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 240, c.A1, prev);
                    c.RA = 2148015200u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    transform(c, m);
                    // Camera_TunnelLimit__FiPi receives the index in A0 and the address SP+36 in
                    // A1. It runs before any of the SP+32..40 words are read for blending.
                    c.A0 = c.S3;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                    prev = c.SP;
                    c.A1 = c.SP + 36u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 36, c.A1, prev);
                    c.RA = 2148015212u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Camera_TunnelLimit__FiPi(c, m);
                    // Copies the record's current +20..+28 words to SP+48..56. These serve as the
                    // old values across the fixedmult calls, which are free to overwrite T
                    // registers under the calling convention.
                    c.T0 = b.ReadU32(c.S1 + 20u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S1 + 20u, c.T0);
                    c.T1 = b.ReadU32(c.S1 + 24u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(9, c.S1 + 24u, c.T1);
                    c.T2 = b.ReadU32(c.S1 + 28u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(10, c.S1 + 28u, c.T2);
                    b.WriteU32(c.SP + 48u, c.T0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 48u, c.T0);
                    b.WriteU32(c.SP + 52u, c.T1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 52u, c.T1);
                    b.WriteU32(c.SP + 56u, c.T2);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 56u, c.T2);
                    // Reads the counter byte at record+117. Byte loads and stores are mirrored
                    // only by invalidating the register or memory word.
                    c.V0 = b.ReadU8(c.S1 + 117u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    // A zero counter is decremented only in the register, so memory stays 0. A
                    // nonzero counter is stored back one lower, for example 3 becomes 2, and both
                    // blend factors become 6553 for this update.
                    if (c.V0 == 0u)
                    {
                        prev = c.V0;
                        c.V0 = c.V0 - 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, prev);
                    }
                    else
                    {
                        prev = c.V0;
                        c.V0 = c.V0 - 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, prev);
                        b.WriteU8(c.S1 + 117u, (byte)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 117u, c.V0);
                        c.S5 = 6553u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
                        c.S2 = c.S5;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(18, 21, c.S2);
                    }
                    // The first component becomes old + fixedmult(target - old, S2), with the
                    // target from SP+32 and the old value from SP+48. The sum is stored at
                    // record+20.
                    c.V0 = b.ReadU32(c.SP + 32u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 32u, c.V0);
                    c.A0 = b.ReadU32(c.SP + 48u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 48u, c.A0);
                    c.A1 = c.S2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                    lhs = c.V0;
                    rhs = c.A0;
                    c.A0 = lhs - rhs;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 4, c.A0, lhs, rhs);
                    c.RA = 2148015284u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    fixedmult(c, m);
                    c.V1 = b.ReadU32(c.SP + 48u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 48u, c.V1);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs + rhs;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                    b.WriteU32(c.S1 + 20u, c.V1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 20u, c.V1);
                    // The second component uses SP+36 (the word given to
                    // Camera_TunnelLimit__FiPi), the old value at SP+52, and the factor S5.
                    c.V0 = b.ReadU32(c.SP + 36u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 36u, c.V0);
                    c.A0 = b.ReadU32(c.SP + 52u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 52u, c.A0);
                    c.A1 = c.S5;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
                    lhs = c.V0;
                    rhs = c.A0;
                    c.A0 = lhs - rhs;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 4, c.A0, lhs, rhs);
                    c.RA = 2148015320u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    fixedmult(c, m);
                    c.V1 = b.ReadU32(c.SP + 52u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 52u, c.V1);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs + rhs;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                    b.WriteU32(c.S1 + 24u, c.V1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 24u, c.V1);
                    // The third component uses SP+40, the old value at SP+56, and the factor S2
                    // again. Its sum is stored at record+28 on both paths below.
                    c.V0 = b.ReadU32(c.SP + 40u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 40u, c.V0);
                    c.A0 = b.ReadU32(c.SP + 56u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 56u, c.A0);
                    c.A1 = c.S2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                    lhs = c.V0;
                    rhs = c.A0;
                    c.A0 = lhs - rhs;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 4, c.A0, lhs, rhs);
                    c.RA = 2148015356u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    fixedmult(c, m);
                    c.V1 = b.ReadU32(c.SP + 56u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 56u, c.V1);
                    // Re-reads the counter after the decrement. The length check runs whenever it
                    // now reads zero, which includes the update that takes it from 1 to 0.
                    c.A0 = b.ReadU8(c.S1 + 117u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs + rhs;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                    if (c.A0 != 0u)
                    {
                        b.WriteU32(c.S1 + 28u, c.V1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 28u, c.V1);
                        c.V1 = 2148597760u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    }
                    else
                    {
                        b.WriteU32(c.S1 + 28u, c.V1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 28u, c.V1);
                        // A0 = S4 + 20 + S0 = record+20, the address of the blended vector passed
                        // to Math_VectorLength__FP8coorddef.
                        prev = c.S4;
                        c.A0 = c.S4 + 20u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 20, 20, c.A0, prev);
                        lhs = c.S0;
                        rhs = c.A0;
                        c.A0 = lhs + rhs;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 4, c.A0, lhs, rhs);
                        c.RA = 2148015388u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        Math_VectorLength__FP8coorddef(c, m);
                        c.V1 = 262144u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        prev = c.V1;
                        // The vector's three words are rescaled when the length in V0 is at most
                        // 323746. A greater length leaves them as blended.
                        c.V1 = c.V1 | 61602u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 61602, c.V1, prev);
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V1 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, lhs, rhs);
                        if (c.V1 != 0u)
                        {
                            c.V1 = 2148597760u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        }
                        else
                        {
                            c.V1 = 2148597760u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            // rdiv receives 323747 in A0 and the length in A1, and its result is
                            // kept in S0 as the scale factor for all three components.
                            c.A0 = 262144u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            prev = c.A0;
                            c.A0 = c.A0 | 61603u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 61603, c.A0, prev);
                            c.A1 = c.V0;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                            c.RA = 2148015424u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            rdiv(c, m);
                            c.S0 = c.V0;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                            // Each word is read before the previous product is stored, and A0 is
                            // reloaded with the factor before every fixedmult call, because the
                            // product arrives in V0.
                            c.A1 = b.ReadU32(c.S1 + 20u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 20u, c.A1);
                            c.A0 = c.S0;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.RA = 2148015440u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            fixedmult(c, m);
                            c.A1 = b.ReadU32(c.S1 + 24u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 24u, c.A1);
                            c.A0 = c.S0;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            b.WriteU32(c.S1 + 20u, c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 20u, c.V0);
                            c.RA = 2148015456u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            fixedmult(c, m);
                            c.A1 = b.ReadU32(c.S1 + 28u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 28u, c.A1);
                            c.A0 = c.S0;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            b.WriteU32(c.S1 + 24u, c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 24u, c.V0);
                            c.RA = 2148015472u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            fixedmult(c, m);
                            b.WriteU32(c.S1 + 28u, c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 28u, c.V0);
                            c.V1 = 2148597760u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        }
                    }
                    // Recomputes the record address and writes record+8/+12/+16 as the object's
                    // words at +160/+164/+168 plus record+20/+24/+28, using the blended or
                    // rescaled vector.
                    prev = c.V1;
                    c.V1 = c.V1 + 1392u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1392, c.V1, prev);
                    prev = c.S3;
                    c.V0 = c.S3 << 4;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 4, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.S3;
                    c.V0 = lhs + rhs;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V0 = c.V0 << 4;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    // V1 and A1 both re-read the pointer at record+0. A1 keeps it for the +164 and
                    // +168 reads after V1 is reused for the sums.
                    c.V1 = b.ReadU32(c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0, c.V1);
                    c.A0 = b.ReadU32(c.V0 + 20u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 20u, c.A0);
                    c.V1 = b.ReadU32(c.V1 + 160u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 160u, c.V1);
                    c.A1 = b.ReadU32(c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0, c.A1);
                    lhs = c.V1;
                    rhs = c.A0;
                    c.V1 = lhs + rhs;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, lhs, rhs);
                    b.WriteU32(c.V0 + 8u, c.V1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 8u, c.V1);
                    c.V1 = b.ReadU32(c.A1 + 164u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 164u, c.V1);
                    c.A0 = b.ReadU32(c.V0 + 24u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 24u, c.A0);
                    lhs = c.V1;
                    rhs = c.A0;
                    c.V1 = lhs + rhs;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, lhs, rhs);
                    b.WriteU32(c.V0 + 12u, c.V1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 12u, c.V1);
                    c.V1 = b.ReadU32(c.A1 + 168u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 168u, c.V1);
                    c.A0 = b.ReadU32(c.V0 + 28u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 28u, c.A0);
                    lhs = c.V1;
                    rhs = c.A0;
                    c.V1 = lhs + rhs;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, lhs, rhs);
                    b.WriteU32(c.V0 + 16u, c.V1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 16u, c.V1);
                }
                else
                {
                    // Flag set (direct placement, no blending). S0 holds the record address and S1
                    // holds SP+32, where the transform writes its output.
                    prev = c.SP;
                    c.A0 = c.SP + 16u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prev);
                    c.V0 = 2148597760u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    prev = c.V0;
                    c.V0 = c.V0 + 1392u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1392, c.V0, prev);
                    prev = c.S3;
                    c.S0 = c.S3 << 4;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(16, 19, 4, c.S0, prev);
                    lhs = c.S0;
                    rhs = c.S3;
                    c.S0 = lhs + rhs;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 19, c.S0, lhs, rhs);
                    prev = c.S0;
                    c.S0 = c.S0 << 4;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 4, c.S0, prev);
                    lhs = c.S0;
                    rhs = c.V0;
                    c.S0 = lhs + rhs;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, lhs, rhs);
                    prev = c.SP;
                    c.S1 = c.SP + 32u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, 32, c.S1, prev);
                    // Transforms the stepped offset vector through (*record)+240 into SP+32..40.
                    c.A1 = b.ReadU32(c.S0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0, c.A1);
                    c.A2 = c.S1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
                    prev = c.A1;
                    c.A1 = c.A1 + 240u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 240, c.A1, prev);
                    c.RA = 2148014984u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    transform(c, m);
                    // Writes record+32/+36/+40 as the object's +160/+164/+168 words plus the
                    // transformed vector. The pointer is re-read after the call.
                    c.V0 = b.ReadU32(c.S0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                    c.V1 = b.ReadU32(c.SP + 32u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 32u, c.V1);
                    c.V0 = b.ReadU32(c.V0 + 160u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 160u, c.V0);
                    c.A0 = b.ReadU32(c.S0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    b.WriteU32(c.S0 + 32u, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 32u, c.V0);
                    c.V0 = b.ReadU32(c.A0 + 164u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 164u, c.V0);
                    c.V1 = b.ReadU32(c.SP + 36u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 36u, c.V1);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    b.WriteU32(c.S0 + 36u, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 36u, c.V0);
                    c.V0 = b.ReadU32(c.A0 + 168u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 168u, c.V0);
                    c.V1 = b.ReadU32(c.SP + 40u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 40u, c.V1);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    b.WriteU32(c.S0 + 40u, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 40u, c.V0);
                    // Negates the third offset word in place at SP+24, so only the second
                    // transform sees the flipped value. For example, 500 becomes -500.
                    c.V0 = b.ReadU32(c.SP + 24u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 24u, c.V0);
                    c.A2 = c.S1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
                    rhs = c.V0;
                    c.V0 = 0u - rhs;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0u, rhs);
                    b.WriteU32(c.SP + 24u, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
                    // The second transform overwrites SP+32..40 with the mirrored vector. S1 still
                    // holds SP+32, so A2 is reloaded from it.
                    c.A1 = b.ReadU32(c.S0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0, c.A1);
                    prev = c.SP;
                    c.A0 = c.SP + 16u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prev);
                    prev = c.A1;
                    c.A1 = c.A1 + 240u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 240, c.A1, prev);
                    c.RA = 2148015080u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    transform(c, m);
                    // Camera_TunnelLimit__FiPi receives the index and SP+36, as on the blending
                    // path, before the mirrored vector is used.
                    c.A0 = c.S3;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                    prev = c.SP;
                    c.A1 = c.SP + 36u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 36, c.A1, prev);
                    c.RA = 2148015092u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Camera_TunnelLimit__FiPi(c, m);
                    // Writes record+8/+12/+16 as the object's +160..+168 words plus the limited,
                    // mirrored vector. This path never changes record+20..+28 after the earlier
                    // flag-set transform.
                    c.V0 = b.ReadU32(c.S0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                    c.V1 = b.ReadU32(c.SP + 32u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 32u, c.V1);
                    c.V0 = b.ReadU32(c.V0 + 160u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 160u, c.V0);
                    c.A0 = b.ReadU32(c.S0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    b.WriteU32(c.S0 + 8u, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 8u, c.V0);
                    c.V0 = b.ReadU32(c.A0 + 164u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 164u, c.V0);
                    c.V1 = b.ReadU32(c.SP + 36u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 36u, c.V1);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    b.WriteU32(c.S0 + 12u, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 12u, c.V0);
                    c.V0 = b.ReadU32(c.A0 + 168u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 168u, c.V0);
                    c.V1 = b.ReadU32(c.SP + 40u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 40u, c.V1);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    b.WriteU32(c.S0 + 16u, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 16u, c.V0);
                }
            }
        }
        // Restores RA and S0–S5 from the slots written on entry, on every path including the
        // skipped ones.
        c.RA = b.ReadU32(c.SP + 88u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 88u, c.RA);
        c.S5 = b.ReadU32(c.SP + 84u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 84u, c.S5);
        c.S4 = b.ReadU32(c.SP + 80u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 80u, c.S4);
        c.S3 = b.ReadU32(c.SP + 76u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 76u, c.S3);
        c.S2 = b.ReadU32(c.SP + 72u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72u, c.S2);
        c.S1 = b.ReadU32(c.SP + 68u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68u, c.S1);
        c.S0 = b.ReadU32(c.SP + 64u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64u, c.S0);
        // Releases the 96-byte frame, returning SP to its value on entry.
        prev = c.SP;
        c.SP = c.SP + 96u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 96, c.SP, prev);
    }
}
