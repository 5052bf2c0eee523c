/*
 * Fills a halfword list inside the structure passed in A0, after deciding whether to fill it at
 * all and how many entries to write. Bytes from a global block at 2148597760 + 22712 and flags in
 * the structure choose a count (6, 3, 2 or 1) and a go flag. When the flag allows it, the loop
 * takes bytes from offset 684 onward and asks IsCarAnAddedModel about each one. It calls
 * AddCarToIngameList when the check fails, then stores the value at 582 + 2*n and advances the
 * halfword counter at 580. Registers live in CpuContext, and each step is mirrored by a Pgxp
 * tracking call when CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using Recompiled;
using static RecompOne.Runtime.Interrupts;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class nfs4_front
{
    /// <summary>
    /// Results go only into the structure at offsets 580 onward. S0-S5 and RA are saved in a
    /// 56-byte stack frame and reloaded at exit, so callers see them unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Front_InitTraffic__FR9tFEStream_Orig(CpuContext c, IMemory m)
    {
        var b = (PSMemory)m;
        uint t;

        // The frame uses SP+16 for the scratch word, SP+20 for the scratch byte, and SP+24 through
        // SP+48 for the saved S0-S5 and RA.
        c.SP = c.SP - 56;
        if (CpuTracking) Addi(29, 29, -56, c.SP, c.SP + 56);
        // S3 is saved before it takes the structure pointer, because the loop and both callees
        // rely on it staying fixed.
        b.WriteU32(c.SP + 36u, c.S3); if (CpuTracking) Sw(19, c.SP + 36u, c.S3);
        c.S3 = c.A0;   if (CpuTracking) Move(19, 4, c.S3);
        // V1 becomes the global base; its bytes at offsets 3, 4, 60, 70, 298 and 798 drive every
        // choice below.
        c.V0 = 2148597760u; if (CpuTracking) Lui(2, c.V0);
        c.V1 = c.V0 + 22712u; if (CpuTracking) Addi(3, 2, 22712, c.V1, c.V0);
        b.WriteU32(c.SP + 48u, c.RA); if (CpuTracking) Sw(31, c.SP + 48u, c.RA);
        b.WriteU32(c.SP + 44u, c.S5); if (CpuTracking) Sw(21, c.SP + 44u, c.S5);
        b.WriteU32(c.SP + 40u, c.S4); if (CpuTracking) Sw(20, c.SP + 40u, c.S4);
        b.WriteU32(c.SP + 32u, c.S2); if (CpuTracking) Sw(18, c.SP + 32u, c.S2);
        b.WriteU32(c.SP + 28u, c.S1); if (CpuTracking) Sw(17, c.SP + 28u, c.S1);
        b.WriteU32(c.SP + 24u, c.S0); if (CpuTracking) Sw(16, c.SP + 24u, c.S0);
        // The scratch byte is zeroed before its address goes to both callees as the third
        // argument.
        b.WriteU8(c.SP + 20u, 0);    if (CpuTracking) InvalidateMem(c.SP + 20u, 0u);
        c.V0 = b.ReadU8(c.V1 + 3u); if (CpuTracking) Invalidate(2);
        c.A0 = 1u; if (CpuTracking) Const(4, c.A0);
        // The count in A2 is 6 by default, or 3 when global byte 3 equals 1. The else path writes
        // 6 first, so it ends with 3.
        if (c.V0 != c.A0)
        {
            c.A2 = 6u; if (CpuTracking) Const(6, c.A2);
        }
        else
        {
            c.A2 = 6u; if (CpuTracking) Const(6, c.A2);
            c.A2 = 3u; if (CpuTracking) Const(6, c.A2);
        }
        c.V1 = b.ReadU8(c.V1 + 4u); if (CpuTracking) Invalidate(3);
        // When global byte 4 equals 1, this overrides the count: it becomes 1 if structure byte
        // 707 also equals 1, otherwise 2.
        if (c.V1 != c.A0)
        {
            c.V0 = 2148597760u; if (CpuTracking) Lui(2, c.V0);
        }
        else
        {
            c.V0 = 2148597760u; if (CpuTracking) Lui(2, c.V0);
            c.V0 = b.ReadU8(c.S3 + 707u); if (CpuTracking) Invalidate(2);
            if (c.V0 != c.V1)
            {
                c.A2 = 2u; if (CpuTracking) Const(6, c.A2);
            }
            else
            {
                c.A2 = 2u; if (CpuTracking) Const(6, c.A2);
                c.A2 = 1u; if (CpuTracking) Const(6, c.A2);
            }
            c.V0 = 2148597760u; if (CpuTracking) Lui(2, c.V0);
        }
        c.A1 = c.V0 + 22712u; if (CpuTracking) Addi(5, 2, 22712, c.A1, c.V0);
        // This reads an indexed byte, global[global[70] + 60]. For example, if global[70] is 2, it
        // reads global[62].
        c.V0 = b.ReadU8(c.A1 + 70u); if (CpuTracking) Invalidate(2);
        c.V0 = c.V0 + c.A1; if (CpuTracking) Add(2, 2, 5, c.V0, c.V0 - c.A1, c.A1);
        c.V0 = b.ReadU8(c.V0 + 60u); if (CpuTracking) Invalidate(2);
        // Global byte 4 picks which set of checks decides the go flag A0.
        c.V1 = b.ReadU8(c.A1 + 4u); if (CpuTracking) Invalidate(3);
        if ((int)c.V1 < 0)
        {
            // The first line's value is replaced at once, so the flag is 0 on this path.
            c.A0 = (uint)(0u < c.V0 ? 1 : 0); if (CpuTracking) Sltu(4, 0, 2, c.A0, 0u, c.V0);
            c.A0 = 0u; if (CpuTracking) Move(4, 0, c.A0);
        }
        else
        {
            c.A0 = (uint)(0u < c.V0 ? 1 : 0); if (CpuTracking) Sltu(4, 0, 2, c.A0, 0u, c.V0);
            // Values 0 and 1 of global byte 4 take the detailed checks below. Larger values can
            // pass only when they equal 6.
            c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0); if (CpuTracking) Slti(2, 3, 2, c.V0, c.V1);
            if (c.V0 != 0u)
            {
                c.V0 = 6u; if (CpuTracking) Const(2, c.V0);
                // Global byte 298 replaces the 6 loaded just before it.
                c.V0 = b.ReadU8(c.A1 + 298u); if (CpuTracking) Invalidate(2);
                bool checkMode = c.V0 != 0u || c.V1 != 0u;
                c.V0 = 2148597760u; if (CpuTracking) Lui(2, c.V0);
                c.A1 = c.V0 + 22712u; if (CpuTracking) Addi(5, 2, 22712, c.A1, c.V0);
                // If global bytes 298 and 4 are both zero, the flag is forced to 1. Otherwise it
                // keeps the indexed result, unless byte 4 equals 1, which recomputes it from
                // global byte 60.
                if (checkMode)
                {
                    c.V1 = b.ReadU8(c.A1 + 4u); if (CpuTracking) Invalidate(3);
                    c.V0 = 1u; if (CpuTracking) Const(2, c.V0);
                    if (c.V1 == c.V0)
                    {
                        c.V0 = b.ReadU8(c.A1 + 60u); if (CpuTracking) Invalidate(2);
                        c.A0 = (uint)(0u < c.V0 ? 1 : 0); if (CpuTracking) Sltu(4, 0, 2, c.A0, 0u, c.V0);
                    }
                }
                else
                {
                    c.A0 = 1u; if (CpuTracking) Const(4, c.A0);
                }

                c.V0 = b.ReadU8(c.S3 + 658u); if (CpuTracking) Invalidate(2);
                t = c.V0;
                // From here on a check can only clear the flag. The first clears it when structure
                // byte 658 is 3 or more.
                c.V0 = (uint)(c.V0 < 3 ? 1 : 0); if (CpuTracking) Sltiu(2, 2, 3, c.V0, t);
                if (c.V0 == 0u)
                {
                    c.A0 = 0u; if (CpuTracking) Move(4, 0, c.A0);
                }
                c.V0 = b.ReadU8(c.S3 + 660u); if (CpuTracking) Invalidate(2);
                // A nonzero structure byte 660 also clears the flag. Both branches reload the high
                // address so the base can be rebuilt below.
                if (c.V0 == 0u)
                {
                    c.V0 = 2148597760u; if (CpuTracking) Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 2148597760u; if (CpuTracking) Lui(2, c.V0);
                    c.A0 = 0u; if (CpuTracking) Move(4, 0, c.A0);
                }
                c.V1 = c.V0 + 22712u; if (CpuTracking) Addi(3, 2, 22712, c.V1, c.V0);
                c.A1 = b.ReadU8(c.V1 + 3u); if (CpuTracking) Invalidate(5);
                c.V0 = 1u; if (CpuTracking) Const(2, c.V0);
                // When global byte 3 is not 1, global byte 798 equal to 2 clears the flag. When it
                // is 1, A1 holds 1 and global byte 4 equal to 1 clears it.
                if (c.A1 != c.V0)
                {
                    c.V0 = 2u; if (CpuTracking) Const(2, c.V0);
                    c.V1 = b.ReadU8(c.V1 + 798u); if (CpuTracking) Invalidate(3);
                    if (c.V1 == c.V0)
                    {
                        c.A0 = 0u; if (CpuTracking) Move(4, 0, c.A0);
                    }
                }
                else
                {
                    c.V0 = 2u; if (CpuTracking) Const(2, c.V0);
                    c.V0 = b.ReadU8(c.V1 + 4u); if (CpuTracking) Invalidate(2);
                    if (c.V0 == c.A1)
                    {
                        c.A0 = 0u; if (CpuTracking) Move(4, 0, c.A0);
                    }
                }
            }
            else
            {
                c.V0 = 6u; if (CpuTracking) Const(2, c.V0);
                // For global byte 4 of 2 or more, the indexed result survives only when the byte
                // equals 6.
                if (c.V1 != c.V0)
                {
                    c.A0 = 0u; if (CpuTracking) Move(4, 0, c.A0);
                }
            }
        }

        // A zero flag skips every write, leaving the structure and its counter at 580 as they
        // were.
        if (c.A0 == 0u)
        {
            c.S0 = 0u; if (CpuTracking) Move(16, 0, c.S0);
        }
        else
        {
            c.S0 = 0u; if (CpuTracking) Move(16, 0, c.S0);
            c.V1 = c.A2; if (CpuTracking) Move(3, 6, c.V1);

            if (c.V1 == 0u)
            {
                b.WriteU16(c.S3 + 580u, 0); if (CpuTracking) Sh(0, c.S3 + 580u, 0u);
            }
            else
            {
                // The halfword counter at 580 is reset before filling; it both indexes the
                // destination and ends the loop.
                b.WriteU16(c.S3 + 580u, 0); if (CpuTracking) Sh(0, c.S3 + 580u, 0u);
                c.V0 = 2148597760u; if (CpuTracking) Lui(2, c.V0);
                // S4 holds a second global address, 2148597760 + 21804, and S2 and S1 point at the
                // scratch word and byte. These registers survive calls, so the arguments are
                // rebuilt from them each time.
                c.S4 = c.V0 + 21804u; if (CpuTracking) Addi(20, 2, 21804, c.S4, c.V0);
                c.S2 = c.SP + 16u; if (CpuTracking) Addi(18, 29, 16, c.S2, c.SP);
                c.S1 = c.SP + 20u; if (CpuTracking) Addi(17, 29, 20, c.S1, c.SP);
                // S5 keeps the entry count. V0 and S0 carry the source index, starting at 0.
                c.S5 = c.V1; if (CpuTracking) Move(21, 3, c.S5);
                c.V0 = c.S0; if (CpuTracking) Move(2, 16, c.V0);

                while (true)
                {
                    // Poll runs once per pass, so interrupt handling gets a turn inside the loop.
                    Poll(c, m);
                    c.V1 = c.V0 + 1u; if (CpuTracking) Addi(3, 2, 1, c.V1, c.V0);

                    // Sign-extend the 16-bit loop counter
                    t = c.V0;
                    c.V0 = c.V0 << 16; if (CpuTracking) Sll(2, 2, 16, c.V0, t);
                    t = c.V0;
                    // Both the index and its successor are sign-extended from 16 bits before use,
                    // matching halfword arithmetic.
                    c.V0 = (uint)((int)c.V0 >> 16); if (CpuTracking) Sra(2, 2, 16, c.V0, t);

                    // Compute index address: S3 + sign_extend(counter)
                    t = c.V0;
                    c.V0 = c.S3 + c.V0; if (CpuTracking) Add(2, 19, 2, c.V0, c.S3, t);

                    // S0 = incremented counter
                    c.S0 = c.V1; if (CpuTracking) Move(16, 3, c.S0);

                    // Sign-extend the incremented counter
                    t = c.V1;
                    c.V1 = c.V1 << 16; if (CpuTracking) Sll(3, 3, 16, c.V1, t);
                    t = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 16); if (CpuTracking) Sra(3, 3, 16, c.V1, t);

                    // This loads source byte structure[684 + index]. For example, index 2 reads
                    // offset 686.
                    c.V0 = b.ReadU8(c.V0 + 684u); if (CpuTracking) Invalidate(2);
                    t = c.V1;
                    // When the next index reaches 6, S0 wraps to 0, which keeps the source within
                    // bytes 684 to 689.
                    c.V1 = (uint)((int)c.V1 < 6 ? 1 : 0); if (CpuTracking) Slti(3, 3, 6, c.V1, t);

                    if (c.V1 != 0u)
                    {
                        // The byte is widened to a word at SP+16, whose address is passed to the
                        // callees in A1.
                        b.WriteU32(c.SP + 16u, c.V0); if (CpuTracking) Sw(2, c.SP + 16u, c.V0);
                    }
                    else
                    {
                        b.WriteU32(c.SP + 16u, c.V0); if (CpuTracking) Sw(2, c.SP + 16u, c.V0);
                        c.S0 = 0u; if (CpuTracking) Move(16, 0, c.S0);
                    }

                    c.A0 = c.S4; if (CpuTracking) Move(4, 20, c.A0);
                    c.A1 = c.S2; if (CpuTracking) Move(5, 18, c.A1);
                    c.A2 = c.S1; if (CpuTracking) Move(6, 17, c.A2);
                    // RA gets a fixed return address before each call, as a jump-and-link
                    // instruction would set it.
                    c.RA = 2147653148u; if (CpuTracking) Const(31, c.RA);
                    IsCarAnAddedModel__11tCarManagerR10tCarModelsRc(c, m);
                    // V0 ^ 1 is zero only when the check returned exactly 1. Any other result
                    // calls AddCarToIngameList with the same three arguments.
                    c.V0 = c.V0 ^ 1u; if (CpuTracking) Ori(2, 2, 1, c.V0, c.V0 ^ 1u);

                    if (c.V0 == 0u)
                    {
                        c.A0 = c.S4; if (CpuTracking) Move(4, 20, c.A0);
                    }
                    else
                    {
                        c.A0 = c.S4; if (CpuTracking) Move(4, 20, c.A0);
                        c.A1 = c.S2; if (CpuTracking) Move(5, 18, c.A1);
                        c.A2 = c.S1; if (CpuTracking) Move(6, 17, c.A2);
                        c.RA = 2147653172u; if (CpuTracking) Const(31, c.RA);
                        AddCarToIngameList__11tCarManagerR10tCarModelsRc(c, m);
                    }

                    // The current count n selects the destination slot at 582 + 2*n. For example,
                    // n = 3 writes offset 588.
                    c.V0 = (uint)(short)b.ReadU16(c.S3 + 580u); if (CpuTracking) Lh(2, c.S3 + 580u, c.V0);
                    // The low halfword of the scratch word is stored, so any change the callees
                    // made at SP+16 is what lands in the list.
                    c.V1 = b.ReadU16(c.SP + 16u); if (CpuTracking) Lh(3, c.SP + 16u, c.V1);
                    t = c.V0;
                    c.V0 = c.V0 << 1; if (CpuTracking) Sll(2, 2, 1, c.V0, t);
                    t = c.V0;
                    c.V0 = c.S3 + c.V0; if (CpuTracking) Add(2, 19, 2, c.V0, c.S3, t);
                    b.WriteU16(c.V0 + 582u, (ushort)c.V1); if (CpuTracking) Sh(3, c.V0 + 582u, c.V1);

                    // Increment the outer counter at S3+580
                    c.V0 = b.ReadU16(c.S3 + 580u); if (CpuTracking) Lh(2, c.S3 + 580u, c.V0);
                    t = c.V0;
                    c.V0 = c.V0 + 1u; if (CpuTracking) Addi(2, 2, 1, c.V0, t);
                    b.WriteU16(c.S3 + 580u, (ushort)c.V0); if (CpuTracking) Sh(2, c.S3 + 580u, c.V0);

                    // Compare outer counter with loop limit; break if outer >= total
                    t = c.V0;
                    // The new count is sign-extended for the signed comparison with S5. With S5 =
                    // 3, the loop writes offsets 582, 584 and 586, then stops with the counter at
                    // 3.
                    c.V0 = c.V0 << 16; if (CpuTracking) Sll(2, 2, 16, c.V0, t);
                    t = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 16); if (CpuTracking) Sra(2, 2, 16, c.V0, t);
                    t = c.V0;
                    c.V0 = (uint)((int)c.V0 < (int)c.S5 ? 1 : 0); if (CpuTracking) Slt(2, 2, 21, c.V0, t, c.S5);

                    if (c.V0 == 0u)
                    {
                        break;
                    }

                    // The next source index is carried into the following pass through V0.
                    c.V0 = c.S0; if (CpuTracking) Move(2, 16, c.V0);
                }

                c.V0 = c.S0; if (CpuTracking) Move(2, 16, c.V0);
            }
        }

        // Restore registers from SP
        c.RA = b.ReadU32(c.SP + 48u); if (CpuTracking) Lw(31, c.SP + 48u, c.RA);
        // Saved registers are reloaded from the same frame slots, and SP is released last so the
        // slot offsets stay valid.
        c.S5 = b.ReadU32(c.SP + 44u); if (CpuTracking) Lw(21, c.SP + 44u, c.S5);
        c.S4 = b.ReadU32(c.SP + 40u); if (CpuTracking) Lw(20, c.SP + 40u, c.S4);
        c.S3 = b.ReadU32(c.SP + 36u); if (CpuTracking) Lw(19, c.SP + 36u, c.S3);
        c.S2 = b.ReadU32(c.SP + 32u); if (CpuTracking) Lw(18, c.SP + 32u, c.S2);
        c.S1 = b.ReadU32(c.SP + 28u); if (CpuTracking) Lw(17, c.SP + 28u, c.S1);
        c.S0 = b.ReadU32(c.SP + 24u); if (CpuTracking) Lw(16, c.SP + 24u, c.S0);
        c.SP = c.SP + 56u; if (CpuTracking) Addi(29, 29, 56, c.SP, c.SP - 56u);
    }

}
