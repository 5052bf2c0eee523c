/*
 * Appends a run of 32-bit words to an output buffer at A0 for the record at A1, and returns the
 * address just past the last word written in V0. The entry count is the sum of two signed
 * halfwords at A1+540 and A1+542. When that sum is positive, an 8-byte header (12, then 1) goes
 * first, followed by one 132-byte block of 33 words per index. Each block calls func_80016374 with
 * a fixed address and that index's halfword from A1+544. It then reads a byte relative to the V0
 * the call leaves, and writes coded triples that all carry the halfword at A1+4, which goes up by
 * one per block. S0–S3 and RA are saved in a 40-byte frame on entry and restored before returning.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front {
    /// <summary>
    /// Register-level routine: arguments arrive in c.A0 (output pointer) and c.A1 (record pointer),
    /// and m must be a PSMemory, or the cast on the next line throws InvalidCastException.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Front_AppendCopData__FPiR9tFEStream_Orig(CpuContext c, IMemory m) {
        PSMemory b = (PSMemory) m;
        uint s = c.SP;
        // Opens a 40-byte frame. The saves below use offsets 16 through 32 and the restores at the
        // end read the same offsets, so the frame size and the offsets must change together.
        c.SP -= 40;
        // Each PgxpCpu call in this method mirrors the step before it only when Pgxp.CpuTracking
        // is on. Its first arguments are MIPS register numbers (29 SP, 31 RA, 16–19 S0–S3, 2–3
        // V0–V1, 4–5 A0–A1), so they must match the c.* field actually changed.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, unchecked((short) -40), c.SP, s);
        }
        b.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        }
        // S1 keeps the record pointer for the whole method because A1 is overwritten inside the
        // loop before the call.
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(17, 5, c.S1);
        }
        b.WriteU32(c.SP + 32u, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 32u, c.RA);
        }
        b.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        }
        b.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        }
        b.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        }
        // Both counts are loaded as signed 16-bit values. Only their sum is used, and the loop
        // rereads both fields on every pass.
        c.V0 = unchecked((uint) (short) b.ReadU16(c.S1 + 540u));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, c.S1 + 540u, c.V0);
        }
        c.V1 = unchecked((uint) (short) b.ReadU16(c.S1 + 542u));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(3, c.S1 + 542u, c.V1);
        }
        uint _1 = c.V0;
        uint _2 = c.V1;
        c.V0 = _1 + _2;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 3, c.V0, _1, _2);
        }
        // A sum of zero or less (signed compare) skips the header. The loop then fails its first
        // test, so the method writes nothing and returns A0 unchanged.
        if ((int) c.V0 <= 0)
        {
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(16, 4, c.S0);
            }
        }
        else
        {
            // S0 is the running write cursor: every word stored into the buffer goes through it,
            // and it advances 4 bytes per word.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(16, 4, c.S0);
            }
            // Header for a positive count: the words 12 then 1, which moves the cursor 8 bytes
            // before the first block.
            c.V0 = 12u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            b.WriteU32(c.S0, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0, c.V0);
            }
            uint _3 = c.S0;
            c.S0 += 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 16, unchecked((short) 4), c.S0, _3);
            }
            c.V0 = 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            b.WriteU32(c.S0, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0, c.V0);
            }
            uint _4 = c.S0;
            c.S0 += 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 16, unchecked((short) 4), c.S0, _4);
            }
        }
        // S3 counts blocks from 0; only its low 16 bits, taken as signed, index the tables.
        c.S3 = 0u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(19, 0, c.S3);
        }
        // Each pass writes one 33-word (132-byte) block for index S2. Example with counts 2 and 1:
        // an 8-byte header, passes for S2 = 0, 1 and 2, then exit at S2 = 3, so V0 returns A0 + 8
        // + 3 × 132 = A0 + 404.
        while (true)
        {
            // Interrupts.Poll runs at the start of every pass, before the bound is reread.
            Interrupts.Poll(c, m);
            uint _5 = c.S3;
            // The shift left by 16 here and the arithmetic shift right by 16 below leave the
            // counter's low 16 bits, sign-extended, in S2; a counter of 3 gives S2 = 3.
            c.V0 = c.S3 << 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 19, 16, c.V0, _5);
            }
            c.V1 = unchecked((uint) (short) b.ReadU16(c.S1 + 540u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, c.S1 + 540u, c.V1);
            }
            c.A0 = unchecked((uint) (short) b.ReadU16(c.S1 + 542u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(4, c.S1 + 542u, c.A0);
            }
            uint _6 = c.V0;
            c.S2 = unchecked((uint) ((int) c.V0 >> 16));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(18, 2, 16, c.S2, _6);
            }
            uint _7 = c.V1;
            uint _8 = c.A0;
            // The bound is the fresh sum of both halfwords, so a change to either field between
            // passes changes how many blocks are written.
            c.V1 = _7 + _8;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(3, 3, 4, c.V1, _7, _8);
            }
            uint _9 = c.S2;
            uint _10 = c.V1;
            // V1 becomes 1 while S2 is below the sum, and the loop ends when it is 0.
            c.V1 = unchecked((uint) ((int) _9 < (int) _10 ? 1 : 0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slt(3, 18, 3, c.V1, _9, _10);
            }
            // On exit, A0 is still loaded with the same high constant as on the continuing path,
            // but nothing here reads it again. Control falls to the epilogue with S0 as the end
            // pointer.
            if (c.V1 == 0u)
            {
                c.A0 = 2148597760u;
                if (!Pgxp.CpuTracking) {
                    break;
                }
                PgxpCpu.Lui(4, c.A0);
                break;
            }
            c.A0 = 2148597760u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(4, c.A0);
            }
            uint _11 = c.S2;
            // V0 = S1 + S2 × 4 picks the index's slot in a 4-byte-stride table starting at S1 +
            // 544, and only its first halfword is loaded. For S2 = 2 that halfword is at S1 + 552.
            c.V0 = c.S2 << 2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 18, 2, c.V0, _11);
            }
            uint _12 = c.S1;
            uint _13 = c.V0;
            c.V0 = _12 + _13;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 17, 2, c.V0, _12, _13);
            }
            c.A1 = unchecked((uint) (short) b.ReadU16(c.V0 + 544u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(5, c.V0 + 544u, c.A1);
            }
            uint _14 = c.A0;
            // A0 now points 21804 bytes past the high constant, and A1 holds the index's halfword;
            // these are the argument registers func_80016374 receives.
            c.A0 += 21804u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 4, unchecked((short) 21804), c.A0, _14);
            }
            // RA is set to a fixed guest return address before the call, matching what a
            // jump-and-link would leave in the link register.
            c.RA = 2147655468u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            func_80016374(c, m);
            // First triple of the block: code 260, the counter halfword from S1 + 4, then a byte
            // fetched relative to what the call left in V0.
            c.V1 = 260u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(3, c.V1);
            }
            b.WriteU32(c.S0, c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, c.S0, c.V1);
            }
            uint _15 = c.S0;
            c.S0 += 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 16, unchecked((short) 4), c.S0, _15);
            }
            c.V1 = unchecked((uint) (short) b.ReadU16(c.S1 + 4u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, c.S1 + 4u, c.V1);
            }
            // A0 = 8 is the default for the slot written later through V1. Setting it after the
            // call keeps that slot independent of whatever the call left in A0.
            c.A0 = 8u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(4, c.A0);
            }
            b.WriteU32(c.S0, c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, c.S0, c.V1);
            }
            // Reads one zero-extended byte at 1 past the address func_80016374 left in V0, so this
            // block depends on that register after the call. PGXP tracking for V0 is invalidated
            // rather than recorded.
            c.V0 = b.ReadU8(c.V0 + 1u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            uint _16 = c.S0;
            c.S0 += 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 16, unchecked((short) 4), c.S0, _16);
            }
            b.WriteU32(c.S0, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0, c.V0);
            }
            uint _17 = c.S0;
            c.S0 += 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 16, unchecked((short) 4), c.S0, _17);
            }
            // Second triple: code 262, the counter, and the constant 1.
            c.V0 = 262u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            b.WriteU32(c.S0, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0, c.V0);
            }
            c.V0 = unchecked((uint) (short) b.ReadU16(c.S1 + 4u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.S1 + 4u, c.V0);
            }
            uint _18 = c.S0;
            c.S0 += 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 16, unchecked((short) 4), c.S0, _18);
            }
            b.WriteU32(c.S0, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0, c.V0);
            }
            uint _19 = c.S0;
            c.S0 += 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 16, unchecked((short) 4), c.S0, _19);
            }
            c.V0 = 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            b.WriteU32(c.S0, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0, c.V0);
            }
            uint _20 = c.S0;
            c.S0 += 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 16, unchecked((short) 4), c.S0, _20);
            }
            // Third triple: code 261, the counter, then a word whose value is chosen below. Its
            // address is kept in V1, and S0 steps past it before the value is known.
            c.V0 = 261u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            b.WriteU32(c.S0, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0, c.V0);
            }
            c.V0 = unchecked((uint) (short) b.ReadU16(c.S1 + 4u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.S1 + 4u, c.V0);
            }
            uint _21 = c.S0;
            c.S0 += 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 16, unchecked((short) 4), c.S0, _21);
            }
            b.WriteU32(c.S0, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0, c.V0);
            }
            uint _22 = c.S0;
            c.S0 += 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 16, unchecked((short) 4), c.S0, _22);
            }
            c.V1 = c.S0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(3, 16, c.V1);
            }
            // The slot gets 16 when S2 is below the halfword at S1 + 542, and otherwise keeps the
            // 8 set earlier. With that halfword equal to 1, index 0 gets 16 and indices 1 and 2
            // get 8.
            c.V0 = unchecked((uint) (short) b.ReadU16(c.S1 + 542u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.S1 + 542u, c.V0);
            }
            uint _23 = c.S2;
            uint _24 = c.V0;
            c.V0 = unchecked((uint) ((int) _23 < (int) _24 ? 1 : 0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slt(2, 18, 2, c.V0, _23, _24);
            }
            // Both branches advance S0 by 4 over the slot; they differ only in whether A0 is
            // raised to 16.
            if (c.V0 == 0u)
            {
                uint _25 = c.S0;
                c.S0 += 4;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(16, 16, unchecked((short) 4), c.S0, _25);
                }
            }
            else
            {
                uint _26 = c.S0;
                c.S0 += 4;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(16, 16, unchecked((short) 4), c.S0, _26);
                }
                c.A0 = 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(4, c.A0);
                }
            }
            c.V0 = 280u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // The slot is filled only after the branch has settled A0. V1 still points at it even
            // though S0 has moved on to the next word.
            b.WriteU32(c.V1, c.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(4, c.V1, c.A0);
            }
            // Fourth triple: code 280, the counter, then a global byte plus 5.
            b.WriteU32(c.S0, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0, c.V0);
            }
            uint _27 = c.S0;
            c.S0 += 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 16, unchecked((short) 4), c.S0, _27);
            }
            c.V0 = unchecked((uint) (short) b.ReadU16(c.S1 + 4u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.S1 + 4u, c.V0);
            }
            uint _28 = c.S3;
            // The counter goes up here, mid-block. The rest of this pass uses S2, which is already
            // computed, so the position has no effect on the current block.
            c.S3 += 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(19, 19, unchecked((short) 1), c.S3, _28);
            }
            b.WriteU32(c.S0, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0, c.V0);
            }
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // Zero-extended byte at the high constant plus 22718. After the +5 below, a byte of 3
            // is written as 8.
            c.V0 = b.ReadU8(c.V0 + 22718u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            uint _29 = c.S0;
            c.S0 += 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 16, unchecked((short) 4), c.S0, _29);
            }
            uint _30 = c.V0;
            c.V0 += 5;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, unchecked((short) 5), c.V0, _30);
            }
            b.WriteU32(c.S0, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0, c.V0);
            }
            uint _31 = c.S0;
            c.S0 += 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 16, unchecked((short) 4), c.S0, _31);
            }
            // Codes 266, 267 and 268 follow, each as a triple of code, counter and a zero word.
            c.V0 = 266u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            b.WriteU32(c.S0, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0, c.V0);
            }
            c.V0 = unchecked((uint) (short) b.ReadU16(c.S1 + 4u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.S1 + 4u, c.V0);
            }
            uint _32 = c.S0;
            c.S0 += 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 16, unchecked((short) 4), c.S0, _32);
            }
            b.WriteU32(c.S0, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0, c.V0);
            }
            uint _33 = c.S0;
            c.S0 += 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 16, unchecked((short) 4), c.S0, _33);
            }
            b.WriteU32(c.S0, 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.S0, 0u);
            }
            uint _34 = c.S0;
            c.S0 += 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 16, unchecked((short) 4), c.S0, _34);
            }
            c.V0 = 267u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            b.WriteU32(c.S0, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0, c.V0);
            }
            c.V0 = unchecked((uint) (short) b.ReadU16(c.S1 + 4u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.S1 + 4u, c.V0);
            }
            uint _35 = c.S0;
            c.S0 += 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 16, unchecked((short) 4), c.S0, _35);
            }
            b.WriteU32(c.S0, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0, c.V0);
            }
            uint _36 = c.S0;
            c.S0 += 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 16, unchecked((short) 4), c.S0, _36);
            }
            b.WriteU32(c.S0, 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.S0, 0u);
            }
            uint _37 = c.S0;
            c.S0 += 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 16, unchecked((short) 4), c.S0, _37);
            }
            c.V0 = 268u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            b.WriteU32(c.S0, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0, c.V0);
            }
            c.V0 = unchecked((uint) (short) b.ReadU16(c.S1 + 4u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.S1 + 4u, c.V0);
            }
            uint _38 = c.S0;
            c.S0 += 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 16, unchecked((short) 4), c.S0, _38);
            }
            b.WriteU32(c.S0, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0, c.V0);
            }
            uint _39 = c.S0;
            c.S0 += 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 16, unchecked((short) 4), c.S0, _39);
            }
            b.WriteU32(c.S0, 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.S0, 0u);
            }
            uint _40 = c.S0;
            c.S0 += 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 16, unchecked((short) 4), c.S0, _40);
            }
            // Code 293 carries the counter and a signed per-index halfword from a 2-byte-stride
            // table at S1 + 568; for S2 = 2 it is read from S1 + 572.
            c.V0 = 293u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            b.WriteU32(c.S0, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0, c.V0);
            }
            c.V0 = unchecked((uint) (short) b.ReadU16(c.S1 + 4u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.S1 + 4u, c.V0);
            }
            uint _41 = c.S0;
            c.S0 += 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 16, unchecked((short) 4), c.S0, _41);
            }
            b.WriteU32(c.S0, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0, c.V0);
            }
            uint _42 = c.S2;
            // The index is doubled here, while the call's table above used a 4-byte stride, so the
            // two tables advance at different rates for the same S2.
            c.V0 = c.S2 << 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 18, 1, c.V0, _42);
            }
            uint _43 = c.S1;
            uint _44 = c.V0;
            c.V0 = _43 + _44;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 17, 2, c.V0, _43, _44);
            }
            c.V0 = unchecked((uint) (short) b.ReadU16(c.V0 + 568u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.V0 + 568u, c.V0);
            }
            uint _45 = c.S0;
            c.S0 += 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 16, unchecked((short) 4), c.S0, _45);
            }
            b.WriteU32(c.S0, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0, c.V0);
            }
            uint _46 = c.S0;
            c.S0 += 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 16, unchecked((short) 4), c.S0, _46);
            }
            // Codes 272, 274 and 269 close the block, each with the counter and a zero word.
            c.V0 = 272u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            b.WriteU32(c.S0, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0, c.V0);
            }
            c.V0 = unchecked((uint) (short) b.ReadU16(c.S1 + 4u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.S1 + 4u, c.V0);
            }
            uint _47 = c.S0;
            c.S0 += 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 16, unchecked((short) 4), c.S0, _47);
            }
            b.WriteU32(c.S0, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0, c.V0);
            }
            uint _48 = c.S0;
            c.S0 += 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 16, unchecked((short) 4), c.S0, _48);
            }
            b.WriteU32(c.S0, 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.S0, 0u);
            }
            uint _49 = c.S0;
            c.S0 += 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 16, unchecked((short) 4), c.S0, _49);
            }
            c.V0 = 274u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            b.WriteU32(c.S0, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0, c.V0);
            }
            c.V0 = unchecked((uint) (short) b.ReadU16(c.S1 + 4u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.S1 + 4u, c.V0);
            }
            uint _50 = c.S0;
            c.S0 += 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 16, unchecked((short) 4), c.S0, _50);
            }
            b.WriteU32(c.S0, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0, c.V0);
            }
            uint _51 = c.S0;
            c.S0 += 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 16, unchecked((short) 4), c.S0, _51);
            }
            b.WriteU32(c.S0, 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.S0, 0u);
            }
            uint _52 = c.S0;
            c.S0 += 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 16, unchecked((short) 4), c.S0, _52);
            }
            c.V0 = 269u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            b.WriteU32(c.S0, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0, c.V0);
            }
            c.V0 = unchecked((uint) (short) b.ReadU16(c.S1 + 4u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.S1 + 4u, c.V0);
            }
            uint _53 = c.S0;
            c.S0 += 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 16, unchecked((short) 4), c.S0, _53);
            }
            b.WriteU32(c.S0, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0, c.V0);
            }
            uint _54 = c.S0;
            c.S0 += 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 16, unchecked((short) 4), c.S0, _54);
            }
            b.WriteU32(c.S0, 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.S0, 0u);
            }
            // The block's counter update: the halfword at S1 + 4 is read unsigned, incremented and
            // stored back as 16 bits, so 65535 becomes 0. Every triple in the next block carries
            // the new value.
            c.V0 = b.ReadU16(c.S1 + 4u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.S1 + 4u, c.V0);
            }
            // This step completes the last zero word, leaving S0 at the start of the next block or
            // at the end pointer.
            uint _56 = c.S0;
            c.S0 += 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 16, unchecked((short) 4), c.S0, _56);
            }
            uint _57 = c.V0;
            c.V0 += 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, unchecked((short) 1), c.V0, _57);
            }
            b.WriteU16(c.S1 + 4u, unchecked((ushort) c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.S1 + 4u, c.V0);
            }
        }
        // V0 returns the cursor: the address just past the last word written, or A0 itself when
        // nothing was written.
        c.V0 = c.S0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(2, 16, c.V0);
        }
        // RA and S0–S3 are restored from the entry offsets. V0 is set before this because the
        // restore overwrites S0.
        c.RA = b.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 32u, c.RA);
        }
        c.S3 = b.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        }
        c.S2 = b.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        }
        c.S1 = b.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        }
        c.S0 = b.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        }
        uint _58 = c.SP;
        // Releases the 40-byte frame, returning SP to its value on entry.
        c.SP += 40;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, unchecked((short) 40), c.SP, _58);
        }
    }
}
