/*
 * Appends skid-mark segments to a chunk and updates the skid record that A0 points at. Arguments
 * arrive in emulated MIPS registers and in the two stack slots above the 56-byte frame. The method
 * saves the callee-saved registers and asks Skidmark_CheckChunk for the chunk base. It then takes
 * one of three paths. With no last-segment pointer at skid+20, it starts a fresh pair of segments.
 * If the stamp at skid+24 differs from the word at GP+5492, it writes a pair seeded from the
 * skid's saved values. Otherwise it adds one segment and chains it after the previous one.
 * Segments are 28-byte records in an array at chunk+16, counted by the halfword at chunk+12. When
 * Pgxp.CpuTracking is on, each register and memory step is mirrored into PgxpCpu.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Arguments follow the MIPS O32 layout: A0 is the skid record, A1 a 12-byte coordinate, A2 a
    /// 4-byte value, A3 a word passed on to the segment builders, and two more words sit at caller
    /// SP+16 and SP+20. The result is entirely the memory written here. Every callee-saved register
    /// and SP are restored before returning.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Skidmark_Add__FP5tSkidP8coorddefP7CVECTORiii_Orig(CpuContext c, IMemory m)
    {
        // All memory access below goes through b, so m must be a PSMemory; a direct cast throws
        // InvalidCastException otherwise.
        PSMemory b = (PSMemory)m;
        // prev, lhs and rhs hold operand values from before an update, so the PGXP calls receive
        // what the instruction read rather than the overwritten destination.
        uint oldSp, prev, lhs, rhs;
        // Set only on the fresh-skid path; it skips the continuing-skid block but still lets the
        // shared two-segment tail run.
        bool startedSkid = false;
        // Set only on the one-segment path, so the two-segment tail is skipped and control goes
        // straight to the count store.
        bool extendedSegment = false;
        oldSp = c.SP;
        // The 56-byte frame holds save slots for S0–S5 and RA at SP+24..SP+48, plus SP+16 and
        // SP+20 as outgoing fifth and sixth argument slots for the callees.
        c.SP = c.SP - 56u;
        // Register numbers given to PgxpCpu are MIPS numbers (29 is SP, 31 is RA, 16–21 are
        // S0–S5); each call gets the new value and the operand it was computed from.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)(-56), c.SP, oldSp);
        }

        // Each callee-saved register is stored before it is reused, interleaved with the argument
        // moves; the slots match the reloads at the end.
        b.WriteU32(c.SP + 40u, c.S4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(20, c.SP + 40u, c.S4);
        }

        // The fifth argument sits at caller SP+16, which is SP+56+16 = SP+72 after the frame drop.
        // It becomes field +20 of the new segments and skid+16.
        c.S4 = b.ReadU32(c.SP + 72u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(20, c.SP + 72u, c.S4);
        }

        b.WriteU32(c.SP + 28u, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 28u, c.S1);
        }

        // S1 keeps the skid pointer for the whole method, because A0 is reused for call arguments.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(17, 4, c.S1);
        }

        b.WriteU32(c.SP + 36u, c.S3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(19, c.SP + 36u, c.S3);
        }

        // S3 keeps the coordinate pointer. It is passed to each callee and its three words are
        // later copied into skid+0..+11.
        c.S3 = c.A1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(19, 5, c.S3);
        }

        b.WriteU32(c.SP + 44u, c.S5);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(21, c.SP + 44u, c.S5);
        }

        // S5 keeps the pointer to the 4-byte value. It is only read through the left/right word
        // pair, so the address need not be 4-byte aligned.
        c.S5 = c.A2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(21, 6, c.S5);
        }

        b.WriteU32(c.SP + 32u, c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, c.SP + 32u, c.S2);
        }

        // RA is saved because it is overwritten before each call; the reload at the end hands the
        // caller's return address back.
        b.WriteU32(c.SP + 48u, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 48u, c.RA);
        }

        b.WriteU32(c.SP + 24u, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 24u, c.S0);
        }

        // The word at skid+20 is the pointer to the skid's last segment. Zero means no chain
        // exists yet and selects the fresh-start path.
        c.V0 = b.ReadU32(c.S1 + 20u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S1 + 20u, c.V0);
        }

        // The sixth argument comes from caller SP+20. A2 is left untouched until whichever
        // Skidmark_CheckChunk call runs, which receives it as its third argument.
        c.A2 = b.ReadU32(c.SP + 76u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(6, c.SP + 76u, c.A2);
        }

        if (c.V0 != 0u)
        {
            // With an existing chain, only the fourth argument is kept in S2, and the work
            // continues in the !startedSkid block below.
            c.S2 = c.A3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(18, 7, c.S2);
            }
        }
        else
        {
            c.S2 = c.A3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(18, 7, c.S2);
            }

            // Skidmark_CheckChunk gets the coordinate, the constant 2 and the sixth argument. Its
            // V0 result becomes the chunk base S0 for all segment addressing after it.
            c.A0 = c.S3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 19, c.A0);
            }

            c.A1 = 2u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(5, c.A1);
            }

            // RA is loaded with the call site's return address before each call, matching what a
            // jal would leave in the link register.
            c.RA = 2148399088u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            Skidmark_CheckChunk__FP8coorddefii(c, m);
            // S0 is the chunk base from here to the end. The segment count lives at S0+12 and
            // segment k starts at S0+16+28k.
            c.S0 = c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 2, c.S0);
            }

            c.A2 = c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(6, 16, c.A2);
            }

            // The signed halfword at chunk+12 is the segment count n. New segments go at index n
            // and n+1.
            c.V0 = (uint)(short)b.ReadU16(c.S0 + 12u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.S0 + 12u, c.V0);
            }

            // CalcStartSegment's register arguments are segment n, segment n+1, the chunk and the
            // skid.
            c.A3 = c.S1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(7, 17, c.A3);
            }

            // The fifth and sixth arguments for CalcStartSegment are the coordinate and the saved
            // fourth argument, written into the outgoing slots.
            b.WriteU32(c.SP + 16u, c.S3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(19, c.SP + 16u, c.S3);
            }

            b.WriteU32(c.SP + 20u, c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(18, c.SP + 20u, c.S2);
            }

            prev = c.V0;
            // Converts index to byte offset: (n<<3)-n = 7n, then <<2 gives 28n, so each segment is
            // 28 bytes. For n=3 this is 84.
            c.A1 = c.V0 << 3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(5, 2, 3, c.A1, prev);
            }

            lhs = c.A1;
            rhs = c.V0;
            c.A1 = lhs - rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(5, 5, 2, c.A1, lhs, rhs);
            }

            prev = c.A1;
            c.A1 = c.A1 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(5, 5, 2, c.A1, prev);
            }

            prev = c.A1;
            // A0 = chunk+16+28n, the address of segment n, because the array starts 16 bytes into
            // the chunk. With n=3, A0 = chunk+100.
            c.A0 = c.A1 + 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 5, (short)16, c.A0, prev);
            }

            lhs = c.S0;
            rhs = c.A0;
            c.A0 = lhs + rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(4, 16, 4, c.A0, lhs, rhs);
            }

            prev = c.A1;
            // 28n+44 equals 16+28(n+1), so A1 is segment n+1. With n=3, A1 = chunk+128.
            c.A1 = c.A1 + 44u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(5, 5, (short)44, c.A1, prev);
            }

            lhs = c.S0;
            rhs = c.A1;
            c.A1 = lhs + rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(5, 16, 5, c.A1, lhs, rhs);
            }

            c.RA = 2148399144u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            CalcStartSegment__FP16Skidmark_SegmentT0P8coorddefN22i(c, m);
            // The count is reloaded after the call instead of being reused from a register, since
            // A0 and V0 are not preserved across it.
            c.A0 = (uint)(short)b.ReadU16(c.S0 + 12u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(4, c.S0 + 12u, c.A0);
            }

            prev = c.A0;
            c.V0 = c.A0 + 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 4, (short)1, c.V0, prev);
            }

            prev = c.V0;
            // V1 becomes chunk+28(n+1) and V0 becomes chunk+28n. Adding 32 to either reaches field
            // +16 of that segment.
            c.V1 = c.V0 << 3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 2, 3, c.V1, prev);
            }

            lhs = c.V1;
            rhs = c.V0;
            c.V1 = lhs - rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
            }

            prev = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 3, 2, c.V1, prev);
            }

            lhs = c.S0;
            rhs = c.V1;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 16, 3, c.V1, lhs, rhs);
            }

            prev = c.A0;
            c.V0 = c.A0 << 3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 4, 3, c.V0, prev);
            }

            lhs = c.V0;
            rhs = c.A0;
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 2, 4, c.V0, lhs, rhs);
            }

            prev = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            }

            lhs = c.S0;
            rhs = c.V0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 16, 2, c.V0, lhs, rhs);
            }

            // ReadWordLeft at +3 and ReadWordRight at +0 assemble a 4-byte word from a possibly
            // unaligned address, like MIPS lwl/lwr. The old T0 is passed in because each half
            // merges into the existing register. PGXP cannot follow partial loads, so T0's
            // tracking is invalidated.
            c.T0 = b.ReadWordLeft(c.T0, c.S5 + 3u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(8);
            }

            c.T0 = b.ReadWordRight(c.T0, c.S5);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(8);
            }

            // The matching left/right store pair writes the 4 bytes into field +16 of segment n+1.
            b.WriteWordLeft(c.V1 + 35u, c.T0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.V1 + 35u, c.T0);
            }

            b.WriteWordRight(c.V1 + 32u, c.T0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.V1 + 32u, c.T0);
            }

            // The value is read back from segment n+1 and stored into field +16 of segment n, so
            // both new segments carry the same 4 bytes.
            c.T0 = b.ReadWordLeft(c.T0, c.V1 + 35u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(8);
            }

            c.T0 = b.ReadWordRight(c.T0, c.V1 + 32u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(8);
            }

            b.WriteWordLeft(c.V0 + 35u, c.T0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.V0 + 35u, c.T0);
            }

            b.WriteWordRight(c.V0 + 32u, c.T0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.V0 + 32u, c.T0);
            }

            c.A0 = (uint)(short)b.ReadU16(c.S0 + 12u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(4, c.S0 + 12u, c.A0);
            }

            prev = c.A0;
            // V0 becomes chunk+28(n+1), so V0+36 is field +20 of segment n+1; it receives the
            // fifth argument.
            c.V1 = c.A0 + 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 4, (short)1, c.V1, prev);
            }

            prev = c.V1;
            c.V0 = c.V1 << 3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 3, 3, c.V0, prev);
            }

            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
            }

            prev = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            }

            lhs = c.S0;
            rhs = c.V0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 16, 2, c.V0, lhs, rhs);
            }

            b.WriteU32(c.V0 + 36u, c.S4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(20, c.V0 + 36u, c.S4);
            }

            prev = c.A0;
            // V0 is left at 7n. The shared tail shifts it by 2, adds the chunk and gives segment n
            // the fifth argument too.
            c.V0 = c.A0 << 3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 4, 3, c.V0, prev);
            }

            lhs = c.V0;
            rhs = c.A0;
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 2, 4, c.V0, lhs, rhs);
            }

            // This path skips the continuing-skid block, but the tail below still links the pair
            // and updates the skid.
            startedSkid = true;
        }

        // Runs only when skid+20 was non-zero, meaning the skid already has a last segment.
        if (!startedSkid)
        {
            c.A0 = c.S3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 19, c.A0);
            }

            // This is the same Skidmark_CheckChunk call as the fresh path, with A2 still holding
            // the sixth argument loaded above.
            c.A1 = 2u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(5, c.A1);
            }

            c.RA = 2148399284u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            Skidmark_CheckChunk__FP8coorddefii(c, m);
            // The stamp at skid+24 is compared with the word at GP+5492; every path writes that
            // global into skid+24 before returning. A mismatch writes a new pair of segments,
            // while a match extends the chain by one.
            c.A0 = b.ReadU32(c.S1 + 24u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S1 + 24u, c.A0);
            }

            c.V1 = b.ReadU32(c.GP + 5492u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.GP + 5492u, c.V1);
            }

            if (c.A0 != c.V1)
            {
                // On a stamp mismatch, segments n and n+1 are built by CalcStartSegment with the
                // same six arguments as the fresh path.
                c.S0 = c.V0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(16, 2, c.S0);
                }

                c.A2 = c.S0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(6, 16, c.A2);
                }

                c.V0 = (uint)(short)b.ReadU16(c.S0 + 12u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.S0 + 12u, c.V0);
                }

                c.A3 = c.S1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(7, 17, c.A3);
                }

                b.WriteU32(c.SP + 16u, c.S3);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(19, c.SP + 16u, c.S3);
                }

                b.WriteU32(c.SP + 20u, c.S2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(18, c.SP + 20u, c.S2);
                }

                prev = c.V0;
                c.A1 = c.V0 << 3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(5, 2, 3, c.A1, prev);
                }

                lhs = c.A1;
                rhs = c.V0;
                c.A1 = lhs - rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(5, 5, 2, c.A1, lhs, rhs);
                }

                prev = c.A1;
                c.A1 = c.A1 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(5, 5, 2, c.A1, prev);
                }

                prev = c.A1;
                c.A0 = c.A1 + 16u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 5, (short)16, c.A0, prev);
                }

                lhs = c.S0;
                rhs = c.A0;
                c.A0 = lhs + rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(4, 16, 4, c.A0, lhs, rhs);
                }

                prev = c.A1;
                c.A1 = c.A1 + 44u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(5, 5, (short)44, c.A1, prev);
                }

                lhs = c.S0;
                rhs = c.A1;
                c.A1 = lhs + rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(5, 16, 5, c.A1, lhs, rhs);
                }

                c.RA = 2148399632u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                CalcStartSegment__FP16Skidmark_SegmentT0P8coorddefN22i(c, m);
                c.V1 = (uint)(short)b.ReadU16(c.S0 + 12u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(3, c.S0 + 12u, c.V1);
                }

                prev = c.V1;
                c.V0 = c.V1 << 3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 3, 3, c.V0, prev);
                }

                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                }

                prev = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                }

                lhs = c.S0;
                rhs = c.V0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 16, 2, c.V0, lhs, rhs);
                }

                // Segment n takes field +16 from the 4 bytes saved at skid+12, not from the third
                // argument. This read must come before the tail overwrites skid+12.
                c.T0 = b.ReadWordLeft(c.T0, c.S1 + 15u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(8);
                }

                c.T0 = b.ReadWordRight(c.T0, c.S1 + 12u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(8);
                }

                b.WriteWordLeft(c.V0 + 35u, c.T0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 35u, c.T0);
                }

                b.WriteWordRight(c.V0 + 32u, c.T0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 32u, c.T0);
                }

                c.V1 = (uint)(short)b.ReadU16(c.S0 + 12u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(3, c.S0 + 12u, c.V1);
                }

                prev = c.V1;
                c.V0 = c.V1 << 3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 3, 3, c.V0, prev);
                }

                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                }

                prev = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                }

                // Segment n field +20 likewise takes the word saved at skid+16 before the tail
                // replaces it with the fifth argument.
                c.V1 = b.ReadU32(c.S1 + 16u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.S1 + 16u, c.V1);
                }

                lhs = c.S0;
                rhs = c.V0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 16, 2, c.V0, lhs, rhs);
                }

                b.WriteU32(c.V0 + 36u, c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(3, c.V0 + 36u, c.V1);
                }

                c.V1 = (uint)(short)b.ReadU16(c.S0 + 12u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(3, c.S0 + 12u, c.V1);
                }

                // Field +16 of segment n+1 gets the new 4 bytes from the third argument, so the
                // pair runs from the previous value to the new one.
                prev = c.V1;
                c.V1 = c.V1 + 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, (short)1, c.V1, prev);
                }

                prev = c.V1;
                c.V0 = c.V1 << 3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 3, 3, c.V0, prev);
                }

                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                }

                prev = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                }

                lhs = c.S0;
                rhs = c.V0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 16, 2, c.V0, lhs, rhs);
                }

                c.T0 = b.ReadWordLeft(c.T0, c.S5 + 3u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(8);
                }

                c.T0 = b.ReadWordRight(c.T0, c.S5);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(8);
                }

                b.WriteWordLeft(c.V0 + 35u, c.T0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 35u, c.T0);
                }

                b.WriteWordRight(c.V0 + 32u, c.T0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 32u, c.T0);
                }

                c.V1 = (uint)(short)b.ReadU16(c.S0 + 12u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(3, c.S0 + 12u, c.V1);
                }

                prev = c.V1;
                // V0 is left at 7(n+1). The shared tail turns it into segment n+1 and stores the
                // fifth argument in that segment's field +20.
                c.V1 = c.V1 + 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, (short)1, c.V1, prev);
                }

                prev = c.V1;
                c.V0 = c.V1 << 3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 3, 3, c.V0, prev);
                }

                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                }
            }
            else
            {
                // On a matching stamp, one segment is added at index n and chained after the
                // skid's last segment.
                c.S0 = c.V0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(16, 2, c.S0);
                }

                // CalcOneSegment gets the chunk in A1, the skid in A2, the coordinate in A3 and
                // the fourth argument at SP+16. A0, set below, is segment n. There is no sixth
                // stack argument on this call.
                c.A1 = c.S0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5, 16, c.A1);
                }

                c.A2 = c.S1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(6, 17, c.A2);
                }

                c.V0 = (uint)(short)b.ReadU16(c.S0 + 12u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.S0 + 12u, c.V0);
                }

                c.A3 = c.S3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(7, 19, c.A3);
                }

                b.WriteU32(c.SP + 16u, c.S2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(18, c.SP + 16u, c.S2);
                }

                prev = c.V0;
                c.A0 = c.V0 << 3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(4, 2, 3, c.A0, prev);
                }

                lhs = c.A0;
                rhs = c.V0;
                c.A0 = lhs - rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(4, 4, 2, c.A0, lhs, rhs);
                }

                prev = c.A0;
                c.A0 = c.A0 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(4, 4, 2, c.A0, prev);
                }

                prev = c.A0;
                // A0 = chunk+16+28n, the single new segment; with n=3 this is chunk+100.
                c.A0 = c.A0 + 16u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, (short)16, c.A0, prev);
                }

                lhs = c.S0;
                rhs = c.A0;
                c.A0 = lhs + rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(4, 16, 4, c.A0, lhs, rhs);
                }

                c.RA = 2148399348u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                CalcOneSegment__FP16Skidmark_SegmentP8coorddefN21i(c, m);
                c.V1 = (uint)(short)b.ReadU16(c.S0 + 12u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(3, c.S0 + 12u, c.V1);
                }

                prev = c.V1;
                c.V0 = c.V1 << 3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 3, 3, c.V0, prev);
                }

                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                }

                prev = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                }

                lhs = c.S0;
                rhs = c.V0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 16, 2, c.V0, lhs, rhs);
                }

                // Field +16 of segment n gets the 4 bytes from the third argument.
                c.T0 = b.ReadWordLeft(c.T0, c.S5 + 3u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(8);
                }

                c.T0 = b.ReadWordRight(c.T0, c.S5);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(8);
                }

                b.WriteWordLeft(c.V0 + 35u, c.T0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 35u, c.T0);
                }

                b.WriteWordRight(c.V0 + 32u, c.T0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 + 32u, c.T0);
                }

                c.V1 = (uint)(short)b.ReadU16(c.S0 + 12u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(3, c.S0 + 12u, c.V1);
                }

                prev = c.V1;
                c.V0 = c.V1 << 3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 3, 3, c.V0, prev);
                }

                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                }

                prev = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                }

                lhs = c.S0;
                rhs = c.V0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 16, 2, c.V0, lhs, rhs);
                }

                // Field +20 of segment n gets the fifth argument.
                b.WriteU32(c.V0 + 36u, c.S4);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(20, c.V0 + 36u, c.S4);
                }

                c.V1 = (uint)(short)b.ReadU16(c.S0 + 12u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(3, c.S0 + 12u, c.V1);
                }

                prev = c.V1;
                c.V0 = c.V1 << 3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 3, 3, c.V0, prev);
                }

                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                }

                prev = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                }

                prev = c.V0;
                // 28n+16 added to the chunk below gives segment n itself, the value linked into
                // the previous segment.
                c.V0 = c.V0 + 16u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, (short)16, c.V0, prev);
                }

                // The skid's last segment is read from skid+20 before that field is replaced, and
                // segment n's address goes into its field +24. Only the pointer is used, so no
                // check ties it to the current chunk.
                c.V1 = b.ReadU32(c.S1 + 20u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.S1 + 20u, c.V1);
                }

                lhs = c.S0;
                rhs = c.V0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 16, 2, c.V0, lhs, rhs);
                }

                b.WriteU32(c.V1 + 24u, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.V1 + 24u, c.V0);
                }

                c.V1 = (uint)(short)b.ReadU16(c.S0 + 12u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(3, c.S0 + 12u, c.V1);
                }

                prev = c.V1;
                c.V0 = c.V1 << 3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 3, 3, c.V0, prev);
                }

                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                }

                prev = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                }

                lhs = c.S0;
                rhs = c.V0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 16, 2, c.V0, lhs, rhs);
                }

                // Field +24 of segment n is zeroed so the new record ends the chain.
                b.WriteU32(c.V0 + 40u, 0u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.V0 + 40u, 0u);
                }

                // The current stamp is read from GP+5492 and stored at skid+24 below, so an
                // immediate next call with the same global takes this one-segment path.
                c.V0 = b.ReadU32(c.GP + 5492u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.GP + 5492u, c.V0);
                }

                // The new 4 bytes go to skid+12 and the fifth argument to skid+16. A later
                // mismatching call seeds its first segment from these.
                c.T0 = b.ReadWordLeft(c.T0, c.S5 + 3u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(8);
                }

                c.T0 = b.ReadWordRight(c.T0, c.S5);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(8);
                }

                b.WriteWordLeft(c.S1 + 15u, c.T0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S1 + 15u, c.T0);
                }

                b.WriteWordRight(c.S1 + 12u, c.T0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S1 + 12u, c.T0);
                }

                b.WriteU32(c.S1 + 16u, c.S4);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(20, c.S1 + 16u, c.S4);
                }

                // The coordinate's three words are copied into skid+0..+11.
                c.T0 = b.ReadU32(c.S3);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(8, c.S3, c.T0);
                }

                c.T1 = b.ReadU32(c.S3 + 4u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(9, c.S3 + 4u, c.T1);
                }

                c.T2 = b.ReadU32(c.S3 + 8u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(10, c.S3 + 8u, c.T2);
                }

                b.WriteU32(c.S1, c.T0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(8, c.S1, c.T0);
                }

                b.WriteU32(c.S1 + 4u, c.T1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(9, c.S1 + 4u, c.T1);
                }

                b.WriteU32(c.S1 + 8u, c.T2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(10, c.S1 + 8u, c.T2);
                }

                // The count is loaded alongside the stamp store; the two do not depend on each
                // other.
                c.V1 = (uint)(short)b.ReadU16(c.S0 + 12u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(3, c.S0 + 12u, c.V1);
                }

                b.WriteU32(c.S1 + 24u, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.S1 + 24u, c.V0);
                }

                prev = c.V1;
                c.V0 = c.V1 << 3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 3, 3, c.V0, prev);
                }

                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                }

                prev = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                }

                prev = c.V0;
                // skid+20 = chunk+16+28n, making segment n the last segment that the next call
                // tests at the top.
                c.V0 = c.V0 + 16u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, (short)16, c.V0, prev);
                }

                lhs = c.S0;
                rhs = c.V0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 16, 2, c.V0, lhs, rhs);
                }

                b.WriteU32(c.S1 + 20u, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.S1 + 20u, c.V0);
                }

                // The count becomes n+1. It is read without sign extension, but only the low 16
                // bits are stored, so the result matches a signed read.
                c.V0 = b.ReadU16(c.S0 + 12u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.S0 + 12u, c.V0);
                }

                prev = c.V0;
                c.V0 = c.V0 + 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, (short)1, c.V0, prev);
                }

                extendedSegment = true;
            }
        }

        // This tail is shared by both two-segment paths. On entry V0 = 7k, with k = n on the fresh
        // path and k = n+1 after a stamp mismatch; segment k gets the fifth argument in field +20.
        if (!extendedSegment)
        {
            prev = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            }

            lhs = c.S0;
            rhs = c.V0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 16, 2, c.V0, lhs, rhs);
            }

            b.WriteU32(c.V0 + 36u, c.S4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(20, c.V0 + 36u, c.S4);
            }

            c.V1 = (uint)(short)b.ReadU16(c.S0 + 12u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(3, c.S0 + 12u, c.V1);
            }

            prev = c.V1;
            c.V0 = c.V1 << 3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 3, 3, c.V0, prev);
            }

            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
            }

            prev = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            }

            // V1 = chunk+28n, so V1+40 is field +24 of segment n. V0 = chunk+28n+44 is segment
            // n+1, which becomes the next link. With n=3, chunk+124 receives chunk+128.
            lhs = c.S0;
            rhs = c.V0;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 16, 2, c.V1, lhs, rhs);
            }

            prev = c.V0;
            c.V0 = c.V0 + 44u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, (short)44, c.V0, prev);
            }

            lhs = c.S0;
            rhs = c.V0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 16, 2, c.V0, lhs, rhs);
            }

            b.WriteU32(c.V1 + 40u, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.V1 + 40u, c.V0);
            }

            // Field +24 of segment n+1 is zeroed so it terminates the chain.
            c.V1 = (uint)(short)b.ReadU16(c.S0 + 12u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(3, c.S0 + 12u, c.V1);
            }

            prev = c.V1;
            c.V1 = c.V1 + 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, (short)1, c.V1, prev);
            }

            prev = c.V1;
            c.V0 = c.V1 << 3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 3, 3, c.V0, prev);
            }

            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
            }

            prev = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            }

            lhs = c.S0;
            rhs = c.V0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 16, 2, c.V0, lhs, rhs);
            }

            b.WriteU32(c.V0 + 40u, 0u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.V0 + 40u, 0u);
            }

            // Same skid update as the one-segment path: the stamp, the 4-byte value, the fifth
            // argument and the coordinate are written into the skid.
            c.V0 = b.ReadU32(c.GP + 5492u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.GP + 5492u, c.V0);
            }

            c.T0 = b.ReadWordLeft(c.T0, c.S5 + 3u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(8);
            }

            c.T0 = b.ReadWordRight(c.T0, c.S5);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(8);
            }

            b.WriteWordLeft(c.S1 + 15u, c.T0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.S1 + 15u, c.T0);
            }

            b.WriteWordRight(c.S1 + 12u, c.T0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.S1 + 12u, c.T0);
            }

            b.WriteU32(c.S1 + 16u, c.S4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(20, c.S1 + 16u, c.S4);
            }

            c.T0 = b.ReadU32(c.S3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(8, c.S3, c.T0);
            }

            c.T1 = b.ReadU32(c.S3 + 4u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(9, c.S3 + 4u, c.T1);
            }

            c.T2 = b.ReadU32(c.S3 + 8u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(10, c.S3 + 8u, c.T2);
            }

            b.WriteU32(c.S1, c.T0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(8, c.S1, c.T0);
            }

            b.WriteU32(c.S1 + 4u, c.T1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(9, c.S1 + 4u, c.T1);
            }

            b.WriteU32(c.S1 + 8u, c.T2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(10, c.S1 + 8u, c.T2);
            }

            c.V1 = (uint)(short)b.ReadU16(c.S0 + 12u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(3, c.S0 + 12u, c.V1);
            }

            // skid+24 gets the stamp read from GP+5492 above.
            b.WriteU32(c.S1 + 24u, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S1 + 24u, c.V0);
            }

            prev = c.V1;
            c.V0 = c.V1 << 3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 3, 3, c.V0, prev);
            }

            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
            }

            prev = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            }

            prev = c.V0;
            // skid+20 = chunk+28n+44, so segment n+1 becomes the skid's last segment.
            c.V0 = c.V0 + 44u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, (short)44, c.V0, prev);
            }

            lhs = c.S0;
            rhs = c.V0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 16, 2, c.V0, lhs, rhs);
            }

            b.WriteU32(c.S1 + 20u, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S1 + 20u, c.V0);
            }

            c.V0 = b.ReadU16(c.S0 + 12u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.S0 + 12u, c.V0);
            }

            prev = c.V0;
            // The count becomes n+2 for the pair just added.
            c.V0 = c.V0 + 2u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, (short)2, c.V0, prev);
            }
        }

        // One store writes the new count for all three paths; only the low 16 bits of V0 are
        // written.
        b.WriteU16(c.S0 + 12u, (ushort)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(2, c.S0 + 12u, c.V0);
        }

        // RA and S0–S5 are reloaded from the same slots used by the saves. SP is released last so
        // the slot addresses stay valid while reading.
        c.RA = b.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 48u, c.RA);
        }

        c.S5 = b.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(21, c.SP + 44u, c.S5);
        }

        c.S4 = b.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(20, c.SP + 40u, c.S4);
        }

        c.S3 = b.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, c.SP + 36u, c.S3);
        }

        c.S2 = b.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 32u, c.S2);
        }

        c.S1 = b.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 28u, c.S1);
        }

        c.S0 = b.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 24u, c.S0);
        }

        oldSp = c.SP;
        // Releasing the 56 bytes returns the caller's SP exactly as it was on entry.
        c.SP = c.SP + 56u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)56, c.SP, oldSp);
        }

    }

}
