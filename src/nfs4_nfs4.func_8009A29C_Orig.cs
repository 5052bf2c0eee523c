/*
 * Services one entry of a table of 32-byte records, picked by the word index at GP+2932, and moves
 * that index on only when the entry is done. An entry whose word at +4 is negative may start
 * func_80077174 with its own fields and is then finished. Any other entry first polls the file
 * operation whose handle is at +20 through FILE_opstatus and FILE_completeop. It then checks a
 * buffer header at the GP+2944 word plus the +4 offset. A bad header or a failed completion
 * restarts the read with FILE_read and leaves the index in place. A good buffer goes through
 * AudioCmn_GetAsyncSfx__Fiib, func_80077174 and func_8009A1E8. Shared state is the index, the byte
 * counter at GP+2872, the word at GP+2940 and the buffer base at GP+2944.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled;
#pragma warning disable CS9057
public static partial class nfs4_nfs4
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8009A29C_Orig(CpuContext c, IMemory m)
    {
        // All reads and writes go through the PSMemory view of m, so passing any other IMemory
        // implementation makes this cast throw InvalidCastException.
        PSMemory b = ((PSMemory)m);
        uint rPrev;
        rPrev = c.SP;
        // Reserves a 48-byte frame: the saved registers sit at SP+24 to SP+40, and SP+16 and SP+20
        // hold the stack argument words that FILE_read receives.
        c.SP = c.SP - 48U;
        // When CpuTracking is set, each register or memory step is echoed to PgxpCpu with the MIPS
        // register numbers involved (29 is SP, 31 is RA, 16 to 19 are S0 to S3, 2 and 3 are V0 and
        // V1, 4 to 7 are A0 to A3) and the old and new values.
        if (CpuTracking)
        {
            PgxpCpu.Addi(29, 29, -48, c.SP, rPrev);
        }
        // V1 gets the upper half of the table base here, and the add of 12776 below completes the
        // address.
        c.V1 = 2148597760U;
        if (CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        // Current entry index, kept in the global area at GP+2932; the closing block is the only
        // place this method advances it.
        c.V0 = b.ReadU32(c.GP + 2932U);
        if (CpuTracking)
        {
            PgxpCpu.Lw(2, c.GP + 2932U, c.V0);
        }
        uint rPrev1;
        rPrev1 = c.V1;
        c.V1 = c.V1 + 12776;
        if (CpuTracking)
        {
            PgxpCpu.Addi(3, 3, 12776, c.V1, rPrev1);
        }
        // RA and S0 to S3 are saved because this method overwrites them across its calls. They are
        // reloaded from these same offsets before the frame is released.
        b.WriteU32(c.SP + 40, c.RA);
        if (CpuTracking)
        {
            PgxpCpu.Sw(31, 40 + c.SP, c.RA);
        }
        b.WriteU32(c.SP + 36, c.S3);
        if (CpuTracking)
        {
            PgxpCpu.Sw(19, 36 + c.SP, c.S3);
        }
        b.WriteU32(c.SP + 32, c.S2);
        if (CpuTracking)
        {
            PgxpCpu.Sw(18, 32 + c.SP, c.S2);
        }
        b.WriteU32(c.SP + 28, c.S1);
        if (CpuTracking)
        {
            PgxpCpu.Sw(17, 28 + c.SP, c.S1);
        }
        b.WriteU32(c.SP + 24, c.S0);
        if (CpuTracking)
        {
            PgxpCpu.Sw(16, 24 + c.SP, c.S0);
        }
        uint rPrev2;
        rPrev2 = c.V0;
        // Each entry is 32 bytes, so the index is shifted left by 5: index 3 gives offset 96, and
        // S0 becomes base + 96.
        c.V0 = c.V0 << (int)5;
        if (CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 5, c.V0, rPrev2);
        }
        uint rPrev3;
        rPrev3 = c.V0; uint rPrev4;
        rPrev4 = c.V1;
        // S0 is the entry pointer behind every later field read: words at +4, +8, +12, +16, +20
        // and +24, plus bytes at +29 and +30.
        c.S0 = rPrev3 + rPrev4;
        if (CpuTracking)
        {
            PgxpCpu.Add(16, 2, 3, c.S0, rPrev3, rPrev4);
        }
        // The sign of word +4 splits the method. Negative takes the short path, which never
        // touches the buffer. Zero or positive takes the file and buffer path.
        c.V0 = b.ReadU32(c.S0 + 4);
        if (CpuTracking)
        {
            PgxpCpu.Lw(2, c.S0 + 4, c.V0);
        }
        bool skipCounter = false;
        if ((int)c.V0 < 0)
        {
            // On this path nothing in this method clears S1, so the index advances at the end
            // whether or not func_80077174 is called.
            c.S1 = 1;
            if (CpuTracking)
            {
                PgxpCpu.Const(17, c.S1);
            }
            // A nonzero byte at +29 starts func_80077174 without checking +24 or +30. A zero byte
            // starts it only if both the word at +24 and the signed byte at +30 are non-negative.
            c.V0 = b.ReadU8(c.S0 + 29);
            if (CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            bool callStream = true;
            if (c.V0 != 0)
            {
                // A2 is zero on both arms because it is copied into A3 before the call.
                c.A2 = 0;
                if (CpuTracking)
                {
                    PgxpCpu.Move(6, 0, c.A2);
                }
            }
            else
            {
                c.A2 = 0;
                if (CpuTracking)
                {
                    PgxpCpu.Move(6, 0, c.A2);
                }
                c.V0 = b.ReadU32(c.S0 + 24);
                if (CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S0 + 24, c.V0);
                }
                if ((int)c.V0 < 0)
                {
                    callStream = false;
                }
                else
                {
                    // The byte at +30 is sign-extended, so stored values 128 to 255 read as
                    // negative and suppress the call.
                    c.V0 = (uint)(sbyte)b.ReadU8(c.S0 + 30);
                    if (CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    if ((int)c.V0 < 0)
                    {
                        callStream = false;
                    }
                }
            }
            if (callStream)
            {
                // Arguments for func_80077174: A0 is the signed byte at +30, A1 is the word at
                // +24, and A2 and A3 are both zero.
                c.A0 = (uint)(sbyte)b.ReadU8(c.S0 + 30);
                if (CpuTracking)
                {
                    PgxpCpu.Invalidate(4);
                }
                c.A1 = b.ReadU32(c.S0 + 24);
                if (CpuTracking)
                {
                    PgxpCpu.Lw(5, c.S0 + 24, c.A1);
                }
                c.A3 = c.A2;
                if (CpuTracking)
                {
                    PgxpCpu.Move(7, 6, c.A3);
                }
                // RA is loaded with a fixed return address before each call, the value the callee
                // sees in RA.
                c.RA = 2148115740U;
                if (CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                func_80077174(c, m);
            }
        }
        else
        {
            // Buffer path. S1 acts as a success flag: it starts at 1, and any failed check below
            // clears it. A cleared flag stops the index from advancing, and when the buffer checks
            // fail it also starts a re-read.
            c.S1 = 1;
            if (CpuTracking)
            {
                PgxpCpu.Const(17, c.S1);
            }
            // Word +20 holds the handle of a pending file operation. The value -1 (kept in S2)
            // means nothing is pending; polling is then skipped and S1 stays 1.
            c.A0 = b.ReadU32(c.S0 + 20);
            if (CpuTracking)
            {
                PgxpCpu.Lw(4, c.S0 + 20, c.A0);
            }
            c.S2 = 4294967295U;
            if (CpuTracking)
            {
                PgxpCpu.Const(18, c.S2);
            }
            if (c.A0 != c.S2)
            {
                c.RA = 2148115184U;
                if (CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                // FILE_opstatus receives the handle in A0 and its status comes back in V0.
                FILE_opstatus(c, m);
                // A zero status means the operation is still outstanding. The rest of the method
                // is skipped and the entry, its handle and the index are left untouched, so the
                // next call polls the same entry again.
                if (c.V0 == 0)
                {
                    uint rPrev5;
                    rPrev5 = c.V0; uint rPrev6;
                    rPrev6 = c.S1;
                    // The XOR result here is always 1 and is not read again once skipCounter is
                    // set.
                    c.V0 = rPrev5 ^ rPrev6;
                    if (CpuTracking)
                    {
                        PgxpCpu.Bitwise(2, 2, 17, c.V0, rPrev5, rPrev6);
                    }
                    skipCounter = true;
                }
                else
                {
                    uint rPrev7;
                    rPrev7 = c.V0; uint rPrev8;
                    rPrev8 = c.S1;
                    // For a nonzero status, S1 stays 1 only when the status was exactly 1, because
                    // (status ^ 1) < 1 holds only when status ^ 1 is 0. For example, status 2
                    // gives 3, which is not below 1, so S1 becomes 0.
                    c.V0 = rPrev7 ^ rPrev8;
                    if (CpuTracking)
                    {
                        PgxpCpu.Bitwise(2, 2, 17, c.V0, rPrev7, rPrev8);
                    }
                    c.A0 = b.ReadU32(c.S0 + 20);
                    if (CpuTracking)
                    {
                        PgxpCpu.Lw(4, c.S0 + 20, c.A0);
                    }
                    uint rPrev9;
                    rPrev9 = c.V0; uint rPrev10;
                    rPrev10 = c.S1;
                    c.S1 = rPrev9 < rPrev10 ? 1U : 0U;
                    if (CpuTracking)
                    {
                        PgxpCpu.Sltu(17, 2, 17, c.S1, rPrev9, rPrev10);
                    }
                    c.RA = 2148115204U;
                    if (CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    // FILE_completeop receives the handle in A0. Its result in V0 is compared
                    // below with the word at +12, loaded after the call.
                    FILE_completeop(c, m);
                    // The byte at GP+2872 goes down by one for each completion handled here and up
                    // by one for each FILE_read started further down.
                    c.V1 = b.ReadU8(c.GP + 2872U);
                    if (CpuTracking)
                    {
                        PgxpCpu.Invalidate(3);
                    }
                    c.A0 = b.ReadU32(c.S0 + 12);
                    if (CpuTracking)
                    {
                        PgxpCpu.Lw(4, c.S0 + 12, c.A0);
                    }
                    // The handle is reset to -1 whatever the result, so later calls do not poll
                    // this operation again.
                    b.WriteU32(c.S0 + 20, c.S2);
                    if (CpuTracking)
                    {
                        PgxpCpu.Sw(18, c.S0 + 20, c.S2);
                    }
                    uint rPrev11;
                    rPrev11 = c.V1; uint rPrev12;
                    rPrev12 = c.S2;
                    // Adding S2 (4294967295) subtracts one. The byte store keeps only the low 8
                    // bits, so a count of 0 becomes 255.
                    c.V1 = rPrev11 + rPrev12;
                    if (CpuTracking)
                    {
                        PgxpCpu.Add(3, 3, 18, c.V1, rPrev11, rPrev12);
                    }
                    b.WriteU8(c.GP + 2872U, (byte)c.V1);
                    if (CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.GP + 2872U, c.V1);
                    }
                    // If the completion result differs from the word at +12, the read counts as
                    // failed and the buffer is re-read below.
                    if (c.V0 != c.A0)
                    {
                        c.S1 = 0;
                        if (CpuTracking)
                        {
                            PgxpCpu.Move(17, 0, c.S1);
                        }
                    }
                }
            }
            // This point is reached when no handle was pending, or a completion was handled. In
            // the second case S1 may already be 0.
            if (!skipCounter)
            {
                // The entry's buffer is at the word at GP+2944 plus the offset in +4. S3 keeps
                // that address for the header checks and the header writes below.
                c.V1 = b.ReadU32(c.GP + 2944);
                if (CpuTracking)
                {
                    PgxpCpu.Lw(3, c.GP + 2944, c.V1);
                }
                c.V0 = b.ReadU32(c.S0 + 4);
                if (CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S0 + 4, c.V0);
                }
                // A0 is built as the expected first header word: this upper half ORed with 20034.
                // A different word at the buffer start clears S1.
                c.A0 = 1816854528U;
                if (CpuTracking)
                {
                    PgxpCpu.Lui(4, c.A0);
                }
                uint rPrev13;
                rPrev13 = c.V1; uint rPrev14;
                rPrev14 = c.V0;
                c.S3 = rPrev13 + rPrev14;
                if (CpuTracking)
                {
                    PgxpCpu.Add(19, 3, 2, c.S3, rPrev13, rPrev14);
                }
                c.V0 = b.ReadU32(c.S3);
                if (CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S3, c.V0);
                }
                uint rPrev15;
                rPrev15 = c.A0;
                c.A0 = c.A0 | 20034U;
                if (CpuTracking)
                {
                    PgxpCpu.Ori(4, 4, 20034, c.A0, rPrev15);
                }
                if (c.V0 != c.A0)
                {
                    c.S1 = 0;
                    if (CpuTracking)
                    {
                        PgxpCpu.Move(17, 0, c.S1);
                    }
                }
                // The byte at buffer+4 must be 4 or 2. Any other value clears S1.
                c.V1 = b.ReadU8(c.S3 + 4);
                if (CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                c.V0 = 4U;
                if (CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                if (c.V1 == c.V0)
                {
                    c.V0 = 2U;
                    if (CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                }
                else
                {
                    c.V0 = 2U;
                    if (CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    if (c.V1 != c.V0)
                    {
                        c.S1 = 0;
                        if (CpuTracking)
                        {
                            PgxpCpu.Move(17, 0, c.S1);
                        }
                    }
                }
                // Failure path, which restarts the read for this entry. If +29 is nonzero and the
                // signed byte at +30 is non-negative, func_80077174 is called first with A0 from
                // +30, A1 from +24, and A2 and A3 set to zero.
                if (c.S1 == 0)
                {
                    c.V0 = b.ReadU8(c.S0 + 29);
                    if (CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    if (c.V0 == 0)
                    {
                        c.V0 = 1279852544U;
                        if (CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                    }
                    else
                    {
                        c.V0 = 1279852544U;
                        if (CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                        c.A0 = (uint)(sbyte)b.ReadU8(c.S0 + 30);
                        if (CpuTracking)
                        {
                            PgxpCpu.Invalidate(4);
                        }
                        if ((int)c.A0 < 0)
                        {
                            c.A2 = 0;
                            if (CpuTracking)
                            {
                                PgxpCpu.Move(6, 0, c.A2);
                            }
                        }
                        else
                        {
                            c.A2 = 0;
                            if (CpuTracking)
                            {
                                PgxpCpu.Move(6, 0, c.A2);
                            }
                            c.A1 = b.ReadU32(c.S0 + 24);
                            if (CpuTracking)
                            {
                                PgxpCpu.Lw(5, c.S0 + 24, c.A1);
                            }
                            c.A3 = c.A2;
                            if (CpuTracking)
                            {
                                PgxpCpu.Move(7, 6, c.A3);
                            }
                            c.RA = 2148115352U;
                            if (CpuTracking)
                            {
                                PgxpCpu.Const(31, c.RA);
                            }
                            func_80077174(c, m);
                            // V0 is set to the upper half again after the call, so the header word
                            // written below does not depend on what func_80077174 left in V0.
                            c.V0 = 1279852544U;
                            if (CpuTracking)
                            {
                                PgxpCpu.Lui(2, c.V0);
                            }
                        }
                    }
                    uint rPrev16;
                    rPrev16 = c.V0;
                    // A second constant, this upper half ORed with 16710, replaces the first
                    // header word. The check above against the 20034-based word then fails unless
                    // the buffer is written again.
                    c.V0 = c.V0 | 16710U;
                    if (CpuTracking)
                    {
                        PgxpCpu.Ori(2, 2, 16710, c.V0, rPrev16);
                    }
                    b.WriteU32(c.S3, c.V0);
                    if (CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.S3, c.V0);
                    }
                    c.V0 = b.ReadU32(c.S0 + 4);
                    if (CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.S0 + 4, c.V0);
                    }
                    // SP+16 and SP+20 are the fifth and sixth argument words of FILE_read, and
                    // both are passed as zero.
                    b.WriteU32(c.SP + 16, 0U);
                    if (CpuTracking)
                    {
                        PgxpCpu.Sw(0, 16 + c.SP, 0U);
                    }
                    b.WriteU32(c.SP + 20, 0U);
                    if (CpuTracking)
                    {
                        PgxpCpu.Sw(0, 20 + c.SP, 0U);
                    }
                    // Arguments for FILE_read: A0 is word +16, A1 is word +8, A2 is the buffer
                    // address (the GP+2944 word plus +4, the same address as S3), and A3 is word
                    // +12.
                    c.A0 = b.ReadU32(c.S0 + 16);
                    if (CpuTracking)
                    {
                        PgxpCpu.Lw(4, c.S0 + 16, c.A0);
                    }
                    c.A1 = b.ReadU32(c.S0 + 8);
                    if (CpuTracking)
                    {
                        PgxpCpu.Lw(5, c.S0 + 8, c.A1);
                    }
                    c.A2 = b.ReadU32(c.GP + 2944);
                    if (CpuTracking)
                    {
                        PgxpCpu.Lw(6, c.GP + 2944, c.A2);
                    }
                    c.A3 = b.ReadU32(c.S0 + 12);
                    if (CpuTracking)
                    {
                        PgxpCpu.Lw(7, c.S0 + 12, c.A3);
                    }
                    uint rPrev17;
                    rPrev17 = c.A2; uint rPrev18;
                    rPrev18 = c.V0;
                    c.A2 = rPrev17 + rPrev18;
                    if (CpuTracking)
                    {
                        PgxpCpu.Add(6, 6, 2, c.A2, rPrev17, rPrev18);
                    }
                    c.RA = 2148115400U;
                    if (CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    FILE_read(c, m);
                    // The return value becomes the new pending handle at +20, and later calls poll
                    // it through FILE_opstatus.
                    b.WriteU32(c.S0 + 20, c.V0);
                    if (CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.S0 + 20, c.V0);
                    }
                    c.V0 = b.ReadU8(c.GP + 2872U);
                    if (CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    c.A0 = b.ReadU32(c.S0 + 20);
                    if (CpuTracking)
                    {
                        PgxpCpu.Lw(4, c.S0 + 20, c.A0);
                    }
                    uint rPrev19;
                    rPrev19 = c.V0;
                    // The counter is incremented for the read just started, and the byte store
                    // wraps 255 to 0.
                    c.V0 = c.V0 + 1U;
                    if (CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, 1, c.V0, rPrev19);
                    }
                    b.WriteU8(c.GP + 2872U, (byte)c.V0);
                    if (CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.GP + 2872U, c.V0);
                    }
                    c.RA = 2148115428U;
                    if (CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    // FILE_operror receives the new handle in A0, and its result is not used here.
                    // S1 is 0 on this path, so the index stays put and the entry is retried.
                    FILE_operror(c, m);
                }
                else
                {
                    // Success path. The sound-start work below runs only when the signed byte at
                    // +30 is non-negative. Otherwise it is skipped, and the entry is still
                    // finished below.
                    c.A0 = (uint)(sbyte)b.ReadU8(c.S0 + 30);
                    if (CpuTracking)
                    {
                        PgxpCpu.Invalidate(4);
                    }
                    if ((int)c.A0 >= 0)
                    {
                        c.V0 = b.ReadU8(c.S0 + 29);
                        if (CpuTracking)
                        {
                            PgxpCpu.Invalidate(2);
                        }
                        // useSecondHalf becomes true only when +29 is zero and word +24 is
                        // negative. It then switches the query from word +24 to word +8 plus
                        // 16384.
                        bool useSecondHalf = false;
                        if (c.V0 == 0)
                        {
                            c.V0 = b.ReadU32(c.S0 + 24);
                            if (CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.S0 + 24, c.V0);
                            }
                            if ((int)c.V0 < 0)
                            {
                                c.A2 = 0;
                                if (CpuTracking)
                                {
                                    PgxpCpu.Move(6, 0, c.A2);
                                }
                                useSecondHalf = true;
                            }
                            else
                            {
                                c.A2 = 0;
                                if (CpuTracking)
                                {
                                    PgxpCpu.Move(6, 0, c.A2);
                                }
                            }
                        }
                        if (!useSecondHalf)
                        {
                            c.A1 = b.ReadU32(c.S0 + 24);
                            if (CpuTracking)
                            {
                                PgxpCpu.Lw(5, c.S0 + 24, c.A1);
                            }
                            c.A2 = 0;
                            if (CpuTracking)
                            {
                                PgxpCpu.Move(6, 0, c.A2);
                            }
                            c.RA = 2148115496U;
                            if (CpuTracking)
                            {
                                PgxpCpu.Const(31, c.RA);
                            }
                            // AudioCmn_GetAsyncSfx__Fiib gets A0 from the signed byte at +30, A1
                            // from word +24, and A2 set to 0. Only a result of -1 leads to
                            // func_80077174, called with the buffer address in A2 and word +12 in
                            // A3.
                            AudioCmn_GetAsyncSfx__Fiib(c, m);
                            c.V1 = 4294967295U;
                            if (CpuTracking)
                            {
                                PgxpCpu.Const(3, c.V1);
                            }
                            if (c.V0 == c.V1)
                            {
                                c.A0 = (uint)(sbyte)b.ReadU8(c.S0 + 30);
                                if (CpuTracking)
                                {
                                    PgxpCpu.Invalidate(4);
                                }
                                c.A1 = b.ReadU32(c.S0 + 24);
                                if (CpuTracking)
                                {
                                    PgxpCpu.Lw(5, c.S0 + 24, c.A1);
                                }
                                c.V0 = b.ReadU32(c.GP + 2944);
                                if (CpuTracking)
                                {
                                    PgxpCpu.Lw(2, c.GP + 2944, c.V0);
                                }
                                c.A2 = b.ReadU32(c.S0 + 4);
                                if (CpuTracking)
                                {
                                    PgxpCpu.Lw(6, c.S0 + 4, c.A2);
                                }
                                c.A3 = b.ReadU32(c.S0 + 12);
                                if (CpuTracking)
                                {
                                    PgxpCpu.Lw(7, c.S0 + 12, c.A3);
                                }
                                uint rPrev20;
                                rPrev20 = c.V0; uint rPrev21;
                                rPrev21 = c.A2;
                                c.A2 = rPrev20 + rPrev21;
                                if (CpuTracking)
                                {
                                    PgxpCpu.Add(6, 2, 6, c.A2, rPrev20, rPrev21);
                                }
                                c.RA = 2148115536U;
                                if (CpuTracking)
                                {
                                    PgxpCpu.Const(31, c.RA);
                                }
                                func_80077174(c, m);
                            }
                        }
                        else
                        {
                            // A0 still holds the signed byte at +30 loaded for the sign check
                            // above.
                            c.A1 = b.ReadU32(c.S0 + 8);
                            if (CpuTracking)
                            {
                                PgxpCpu.Lw(5, c.S0 + 8, c.A1);
                            }
                            uint rPrev22;
                            rPrev22 = c.A1;
                            c.A1 = c.A1 + 16384U;
                            if (CpuTracking)
                            {
                                PgxpCpu.Addi(5, 5, 16384, c.A1, rPrev22);
                            }
                            c.RA = 2148115556U;
                            if (CpuTracking)
                            {
                                PgxpCpu.Const(31, c.RA);
                            }
                            AudioCmn_GetAsyncSfx__Fiib(c, m);
                            // The query result is kept in S2 because A0 to A3 and V0 are reloaded
                            // or reused across the next two calls. The handle check has finished
                            // with S2's old value of -1.
                            c.S2 = c.V0;
                            if (CpuTracking)
                            {
                                PgxpCpu.Move(18, 2, c.S2);
                            }
                            c.V0 = 4294967295U;
                            if (CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            if (c.S2 == c.V0)
                            {
                                c.A0 = (uint)(sbyte)b.ReadU8(c.S0 + 30);
                                if (CpuTracking)
                                {
                                    PgxpCpu.Invalidate(4);
                                }
                                c.A3 = b.ReadU32(c.S0 + 12);
                                if (CpuTracking)
                                {
                                    PgxpCpu.Lw(7, c.S0 + 12, c.A3);
                                }
                                c.A1 = b.ReadU32(c.S0 + 8);
                                if (CpuTracking)
                                {
                                    PgxpCpu.Lw(5, c.S0 + 8, c.A1);
                                }
                                c.V0 = b.ReadU32(c.GP + 2944);
                                if (CpuTracking)
                                {
                                    PgxpCpu.Lw(2, c.GP + 2944, c.V0);
                                }
                                c.A2 = b.ReadU32(c.S0 + 4);
                                if (CpuTracking)
                                {
                                    PgxpCpu.Lw(6, c.S0 + 4, c.A2);
                                }
                                uint rPrev23;
                                rPrev23 = c.A1;
                                c.A1 = c.A1 + 16384U;
                                if (CpuTracking)
                                {
                                    PgxpCpu.Addi(5, 5, 16384, c.A1, rPrev23);
                                }
                                uint rPrev24;
                                rPrev24 = c.V0; uint rPrev25;
                                rPrev25 = c.A2;
                                c.A2 = rPrev24 + rPrev25;
                                if (CpuTracking)
                                {
                                    PgxpCpu.Add(6, 2, 6, c.A2, rPrev24, rPrev25);
                                }
                                c.RA = 2148115604U;
                                if (CpuTracking)
                                {
                                    PgxpCpu.Const(31, c.RA);
                                }
                                // After func_80077174, the same query is repeated with A2 set to
                                // 1, and its result is compared with S2. In this branch S2 is -1,
                                // so only a second -1 takes the else arm.
                                func_80077174(c, m);
                                c.A2 = 1U;
                                if (CpuTracking)
                                {
                                    PgxpCpu.Const(6, c.A2);
                                }
                                c.A1 = b.ReadU32(c.S0 + 8);
                                if (CpuTracking)
                                {
                                    PgxpCpu.Lw(5, c.S0 + 8, c.A1);
                                }
                                c.A0 = (uint)(sbyte)b.ReadU8(c.S0 + 30);
                                if (CpuTracking)
                                {
                                    PgxpCpu.Invalidate(4);
                                }
                                uint rPrev26;
                                rPrev26 = c.A1;
                                c.A1 = c.A1 + 16384U;
                                if (CpuTracking)
                                {
                                    PgxpCpu.Addi(5, 5, 16384, c.A1, rPrev26);
                                }
                                c.RA = 2148115624U;
                                if (CpuTracking)
                                {
                                    PgxpCpu.Const(31, c.RA);
                                }
                                AudioCmn_GetAsyncSfx__Fiib(c, m);
                                if (c.V0 != c.S2)
                                {
                                    c.V0 = 1U;
                                    if (CpuTracking)
                                    {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                }
                                else
                                {
                                    c.V0 = 1U;
                                    if (CpuTracking)
                                    {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                    // When the query still returns -1, GP+2940 is set to 1 and S1
                                    // is cleared. Unlike the header failures, no re-read is
                                    // started, so the next call repeats this success path for the
                                    // same entry.
                                    b.WriteU32(c.GP + 2940, c.V0);
                                    if (CpuTracking)
                                    {
                                        PgxpCpu.Sw(2, c.GP + 2940, c.V0);
                                    }
                                    c.S1 = 0;
                                    if (CpuTracking)
                                    {
                                        PgxpCpu.Move(17, 0, c.S1);
                                    }
                                }
                            }
                        }
                    }
                    // If S1 is still 1, the entry is finished. The header word is replaced with
                    // the 16710-based constant before func_8009A1E8 is called with the entry
                    // pointer in A0. GP+2940 is then reset to 0 and the index advances.
                    if (c.S1 == 0)
                    {
                        c.V0 = 1279852544U;
                        if (CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                    }
                    else
                    {
                        c.V0 = 1279852544U;
                        if (CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                        uint rPrev27;
                        rPrev27 = c.V0;
                        c.V0 = c.V0 | 16710U;
                        if (CpuTracking)
                        {
                            PgxpCpu.Ori(2, 2, 16710, c.V0, rPrev27);
                        }
                        c.A0 = c.S0;
                        if (CpuTracking)
                        {
                            PgxpCpu.Move(4, 16, c.A0);
                        }
                        b.WriteU32(c.S3, c.V0);
                        if (CpuTracking)
                        {
                            PgxpCpu.Sw(2, c.S3, c.V0);
                        }
                        c.RA = 2148115664U;
                        if (CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        func_8009A1E8(c, m);
                        b.WriteU32(c.GP + 2940, 0U);
                        if (CpuTracking)
                        {
                            PgxpCpu.Sw(0, c.GP + 2940, 0U);
                        }
                    }
                }
            }
        }
        // The index advances only when no operation was left outstanding and this method left S1
        // nonzero. Short-path entries always meet this condition.
        if (!skipCounter && c.S1 != 0)
        {
            c.A0 = b.ReadU32(c.GP + 2932);
            if (CpuTracking)
            {
                PgxpCpu.Lw(4, c.GP + 2932, c.A0);
            }
            uint rPrev28;
            rPrev28 = c.A0;
            // The compare is signed. An index of 62 becomes 63, and 63 or more wraps to 0, so an
            // index that starts in 0 to 63 cycles through 64 entries.
            c.V0 = (int)c.A0 < 63 ? 1U : 0U;
            if (CpuTracking)
            {
                PgxpCpu.Slti(2, 4, 63, c.V0, rPrev28);
            }
            if (c.V0 == 0)
            {
                c.V1 = 0;
                if (CpuTracking)
                {
                    PgxpCpu.Move(3, 0, c.V1);
                }
            }
            else
            {
                c.V1 = 0;
                if (CpuTracking)
                {
                    PgxpCpu.Move(3, 0, c.V1);
                }
                uint rPrev29;
                rPrev29 = c.A0;
                c.V1 = c.A0 + 1U;
                if (CpuTracking)
                {
                    PgxpCpu.Addi(3, 4, 1, c.V1, rPrev29);
                }
            }
            b.WriteU32(c.GP + 2932, c.V1);
            if (CpuTracking)
            {
                PgxpCpu.Sw(3, c.GP + 2932, c.V1);
            }
        }

        // The saved registers are reloaded from the offsets used at entry, and then the 48-byte
        // frame is released, leaving SP and RA as the caller had them.
        c.RA = b.ReadU32(c.SP + 40);
        if (CpuTracking)
        {
            PgxpCpu.Lw(31, 40 + c.SP, c.RA);
        }
        c.S3 = b.ReadU32(c.SP + 36);
        if (CpuTracking)
        {
            PgxpCpu.Lw(19, 36 + c.SP, c.S3);
        }
        c.S2 = b.ReadU32(c.SP + 32);
        if (CpuTracking)
        {
            PgxpCpu.Lw(18, 32 + c.SP, c.S2);
        }
        c.S1 = b.ReadU32(c.SP + 28);
        if (CpuTracking)
        {
            PgxpCpu.Lw(17, 28 + c.SP, c.S1);
        }
        c.S0 = b.ReadU32(c.SP + 24);
        if (CpuTracking)
        {
            PgxpCpu.Lw(16, 24 + c.SP, c.S0);
        }
        uint rPrev30;
        rPrev30 = c.SP;
        c.SP = c.SP + 48U;
        if (CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 48, c.SP, rPrev30);
        }
    }
}
