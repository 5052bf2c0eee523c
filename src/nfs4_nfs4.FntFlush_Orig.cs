/*
 * Builds and draws one text box's characters by emulating a MIPS routine on the register file in
 * CpuContext and the memory in PSMemory. It picks a 48-byte entry from a table at 0x80130000 +
 * 29000, using the index in A0 or a fallback index from memory. If that entry has no string
 * pointer, nothing is drawn. Otherwise it calls TermPrim on the list at entry+16, then walks the
 * entry's string. Each drawable character fills a 16-byte primitive, which is queued through
 * AddPrim, while the loop tracks the cursor, line wraps, tabs and "~c" colour escapes. It then
 * calls DrawOTag on that list and leaves the string empty.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Takes the box index in A0 and returns nothing in registers. RA, FP and S0..S7 come back as
    /// they were on entry, while A0..A2, V0, V1 and At are left clobbered. Most of the state lives
    /// in saved registers for the whole call: S3 is the entry, S0 the string cursor, S1/S5 the pen
    /// x/y, S2 the next free primitive, S7 the x limit, FP the characters left and S6 the no-wrap
    /// flag.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FntFlush_Orig(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if the memory passed in is any other IMemory
        // implementation; all reads and writes below go through this typed reference.
        PSMemory b = (PSMemory)m;
        uint prev;
        uint lhs;
        uint rhs;
        // Reserves an 80-byte frame. SP+16..36 hold locals (list head, widest x, y limit, three
        // colour words) and SP+40..76 hold the saved registers, so every offset below is relative
        // to this new SP.
        prev = c.SP;
        c.SP = c.SP - 80u;
        // Each Pgxp.CpuTracking block repeats the step above it for the precision-tracking shadow
        // state, using MIPS register numbers (2 = v0, 4 = a0, 16..23 = s0..s7, 29 = sp, 30 = fp,
        // 31 = ra). Byte loads call Invalidate because they carry no tracked coordinate.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)(-80), c.SP, prev);
        }

        /* mips_addiu $sp, $sp, -0x50 */
        c.A2 = 128u;
        // A2 is 128, the starting value for each of the three colour words at SP+28, SP+32 and
        // SP+36 that are copied into every glyph primitive; a "~c" escape overwrites them.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(6, c.A2);
        }

        /* mips_addiu $a2, $zero, 0x80 */
        b.WriteU32(c.SP + 28u, c.A2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(6, c.SP + 28u, c.A2);
        }

        /* mips_sw $a2, 0x1c($sp) */
        b.WriteU32(c.SP + 32u, c.A2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(6, c.SP + 32u, c.A2);
        }

        /* mips_sw $a2, 0x20($sp) */
        b.WriteU32(c.SP + 76u, c.RA);
        // RA, FP and S7..S0 are saved in fixed slots from SP+76 down to SP+40, and the epilogue
        // reloads them from the same slots, so these offsets must stay paired.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 76u, c.RA);
        }

        /* mips_sw $ra, 0x4c($sp) */
        b.WriteU32(c.SP + 72u, c.FP);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(30, c.SP + 72u, c.FP);
        }

        /* mips_sw $fp, 0x48($sp) */
        b.WriteU32(c.SP + 68u, c.S7);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(23, c.SP + 68u, c.S7);
        }

        /* mips_sw $s7, 0x44($sp) */
        b.WriteU32(c.SP + 64u, c.S6);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(22, c.SP + 64u, c.S6);
        }

        /* mips_sw $s6, 0x40($sp) */
        b.WriteU32(c.SP + 60u, c.S5);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(21, c.SP + 60u, c.S5);
        }

        /* mips_sw $s5, 0x3c($sp) */
        b.WriteU32(c.SP + 56u, c.S4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(20, c.SP + 56u, c.S4);
        }

        /* mips_sw $s4, 0x38($sp) */
        b.WriteU32(c.SP + 52u, c.S3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(19, c.SP + 52u, c.S3);
        }

        /* mips_sw $s3, 0x34($sp) */
        b.WriteU32(c.SP + 48u, c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, c.SP + 48u, c.S2);
        }

        /* mips_sw $s2, 0x30($sp) */
        b.WriteU32(c.SP + 44u, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 44u, c.S1);
        }

        /* mips_sw $s1, 0x2c($sp) */
        b.WriteU32(c.SP + 40u, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 40u, c.S0);
        }

        /* mips_sw $s0, 0x28($sp) */
        b.WriteU32(c.SP + 20u, 0u);
        // SP+20 holds the widest pen x reached at a line break. It starts at 0 and is only ever
        // raised, and the final size update reads it.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.SP + 20u, 0u);
        }

        /* mips_sw $zero, 0x14($sp) */
        bool inRange = false;
        // A negative index is treated as out of range without reading the count. Both branches
        // still store the third colour default at SP+36 before splitting.
        if (((int)c.A0) < 0)
        {
            b.WriteU32(c.SP + 36u, c.A2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(6, c.SP + 36u, c.A2);
            }
        }
        else
        {
            b.WriteU32(c.SP + 36u, c.A2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(6, c.SP + 36u, c.A2);
            }

            // The word at 0x80130000 + 29384 is used as the number of valid indices; the test
            // below is signed, so for a count of 4, indices 0..3 are in range.
            c.V0 = 2148728832u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }

            c.V0 = b.ReadU32(c.V0 + 29384u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V0 + 29384u, c.V0);
            }

            lhs = c.A0;
            rhs = c.V0;
            c.V0 = (uint)((((int)lhs) < ((int)rhs)) ? 1 : 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slt(2, 4, 2, c.V0, lhs, rhs);
            }

            /* mips_slt $v0, $a0, $v0 */
            inRange = c.V0 != 0;
            // Twice the index is computed here for the later index*48 arithmetic, because the
            // shared block expects V0 = 2*A0 and A0 = index on entry.
            prev = c.A0;
            c.V0 = c.A0 << 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 4, 1, c.V0, prev);
            }
        }

        // An in-range index skips the string-pointer check and goes straight to drawing; only the
        // fallback path checks that the entry's string pointer is non-zero.
        bool hasStream = true;
        if (!inRange)
        {
            // Out-of-range or negative input is replaced by the index stored at 0x80130000 +
            // 29388, and A0 now holds that index for the rest of the setup.
            c.A0 = 2148728832u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(4, c.A0);
            }

            c.A0 = b.ReadU32(c.A0 + 29388u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.A0 + 29388u, c.A0);
            }

            // Computes idx*48 as ((idx*2 + idx) << 4). For idx 2 that is 96, so the load reads
            // 0x80130000 + 96 + 29036, which is field +36 (the string pointer) of entry 2.
            prev = c.A0;
            c.V0 = c.A0 << 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 4, 1, c.V0, prev);
            }

            /* mips_sll $v0, $a0, 1 */
            lhs = c.V0;
            rhs = c.A0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
            }

            /* mips_addu $v0, $v0, $a0 */
            prev = c.V0;
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 4, c.V0, prev);
            }

            /* mips_sll $v0, $v0, 4 */
            c.At = 2148728832u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(1, c.At);
            }

            lhs = c.At;
            rhs = c.V0;
            c.At = lhs + rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(1, 1, 2, c.At, lhs, rhs);
            }

            /* mips_addu $at, $at, $v0 */
            c.V0 = b.ReadU32(c.At + 29036u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.At + 29036u, c.V0);
            }

            // A zero string pointer means the fallback entry has nothing to draw, and control
            // drops straight to the register restore.
            hasStream = c.V0 != 0;
            prev = c.A0;
            c.V0 = c.A0 << 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 4, 1, c.V0, prev);
            }

            if (!hasStream)
            {
                c.V0 = 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(2, 0, c.V0);
                }
            }
        }

        if (hasStream)
        {
            // Completes S3 = 0x80130000 + 29000 + idx*48 from V0 = 2*idx. For idx 1 this gives
            // 0x80130000 + 29048; every field below is an offset from S3.
            lhs = c.V0;
            rhs = c.A0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
            }

            prev = c.V0;
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 4, c.V0, prev);
            }

            c.V1 = 2148728832u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }

            prev = c.V1;
            c.V1 = c.V1 + 29000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, (short)29000, c.V1, prev);
            }

            lhs = c.V0;
            rhs = c.V1;
            c.S3 = lhs + rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(19, 2, 3, c.S3, lhs, rhs);
            }

            prev = c.S3;
            // The address S3+16 is kept at SP+16 and reloaded as A0 before TermPrim, every AddPrim
            // and DrawOTag, so all primitives go onto this one list inside the entry.
            c.A2 = c.S3 + 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(6, 19, (short)16, c.A2, prev);
            }

            b.WriteU32(c.SP + 16u, c.A2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(6, c.SP + 16u, c.A2);
            }

            c.A0 = b.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.SP + 16u, c.A0);
            }

            // Loads the string pointer (+36), the character budget (+28) and the pen origin x/y
            // (+8, +10). The halfword loads are sign-extended, so coordinates are signed 16-bit.
            c.S0 = b.ReadU32(c.S3 + 36u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.S3 + 36u, c.S0);
            }

            c.FP = b.ReadU32(c.S3 + 28u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(30, c.S3 + 28u, c.FP);
            }

            c.S1 = (uint)(short)b.ReadU16(c.S3 + 8u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(17, c.S3 + 8u, c.S1);
            }

            c.S5 = (uint)(short)b.ReadU16(c.S3 + 10u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(21, c.S3 + 10u, c.S5);
            }

            c.V0 = (uint)(short)b.ReadU16(c.S3 + 12u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.S3 + 12u, c.V0);
            }

            // The entry's +12 and +14 halfwords act as the box width and height; they are only
            // added to the origin to form the wrap and stop limits.
            c.V1 = (uint)(short)b.ReadU16(c.S3 + 14u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(3, c.S3 + 14u, c.V1);
            }

            // The y stop limit is origin y plus height, stored at SP+24. For y = 100 and height 40
            // it is 140, and the loop stops once the pen y reaches 140.
            lhs = c.S5;
            rhs = c.V1;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 21, 3, c.V1, lhs, rhs);
            }

            b.WriteU32(c.SP + 24u, c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.SP + 24u, c.V1);
            }

            // S2 is the write pointer for glyph primitives (+32) and advances 16 bytes per glyph.
            // S6 (+44) disables wrapping at the x limit when non-zero and enables the final size
            // update.
            c.S2 = b.ReadU32(c.S3 + 32u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, c.S3 + 32u, c.S2);
            }

            c.S6 = b.ReadU32(c.S3 + 44u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(22, c.S3 + 44u, c.S6);
            }

            // S7 = origin x + width is the wrap limit; for x = 10 and width 40 a line wraps once
            // the pen x reaches 50.
            lhs = c.S1;
            rhs = c.V0;
            c.S7 = lhs + rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(23, 17, 2, c.S7, lhs, rhs);
            }

            // RA is given the return address a MIPS jal would leave, so the callee sees the same
            // register state; the same pattern precedes each call below.
            c.RA = 2148497244u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            // The list at S3+16 is passed to TermPrim before any AddPrim, which gives the loop a
            // list to add primitives to.
            TermPrim(c, m);
            while (true)
            {
                // The byte is read twice: sign-extended into V0 for the terminator test and
                // zero-extended into V1 for the classification below.
                c.V0 = (uint)(sbyte)b.ReadU8(c.S0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }

                c.V1 = b.ReadU8(c.S0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }

                // A zero byte ends the text; leaving here skips the S0/FP advance at the bottom,
                // so S0 stays on the terminator.
                if (c.V0 == 0)
                {
                    break;
                }

                // Interrupts.Poll runs once per non-terminator character, before the budget check.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // FP counts the characters still allowed from the entry's +28 field; when it
                // reaches 0 the loop ends even if the string continues.
                if (c.FP == 0)
                {
                    prev = c.V1;
                    c.V0 = c.V1 << 24;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 3, 24, c.V0, prev);
                    }

                    break;
                }

                // Shifting left 24 and arithmetically right 24 sign-extends the byte, so bytes
                // 128..255 become negative and fall into the "below 33" branch.
                prev = c.V1;
                c.V0 = c.V1 << 24;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 3, 24, c.V0, prev);
                }

                prev = c.V0;
                c.V1 = (uint)(((int)c.V0) >> 24);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(3, 2, 24, c.V1, prev);
                }

                c.V0 = 32u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }

                // Each pass picks at most one action: drawGlyph builds a primitive, newLine forces
                // a line break, and advance is the pen x step (8 for glyphs and spaces, 32 for
                // tab, 0 otherwise).
                bool drawGlyph = false;
                bool newLine = false;
                uint advance = 0u;
                // A space draws nothing but moves the pen 8, and it can still trigger a wrap
                // through the advance check.
                if (c.V1 == c.V0)
                {
                    c.S4 = 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(20, 0, c.S4);
                    }

                    advance = 8u;
                }
                else
                {
                    c.S4 = 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(20, 0, c.S4);
                    }

                    prev = c.V1;
                    // Characters 33 and above are printable or '~'. Everything below 33, including
                    // bytes sign-extended to negative values, goes to the tab/newline/other
                    // branch.
                    c.V0 = (uint)((((int)c.V1) < 33) ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 3, (short)33, c.V0, prev);
                    }

                    if (c.V0 == 0)
                    {
                        c.V0 = 9u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }

                        c.V0 = 126u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }

                        // Any printable character except '~' (126) is drawn.
                        if (c.V1 != c.V0)
                        {
                            c.V0 = 99u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }

                            drawGlyph = true;
                        }
                        else
                        {
                            c.V0 = 99u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }

                            // '~' starts an escape: S0 moves to the next byte. If that byte is not
                            // 'c' (99), nothing happens, and the bottom-of-loop increment skips
                            // it, so "~x" produces no output and costs one from the FP budget.
                            prev = c.S0;
                            c.S0 = c.S0 + 1u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(16, 16, (short)1, c.S0, prev);
                            }

                            c.V1 = (uint)(sbyte)b.ReadU8(c.S0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(3);
                            }

                            // "~c" followed by three digits sets the colour words, each to (digit
                            // - '0') << 4. For "~c842" that gives 128, 64, 32. S0 is left on the
                            // last digit so the loop's final increment moves past it. The digits
                            // are not checked, so any byte yields (byte - 48) << 4.
                            if (c.V1 == c.V0)
                            {
                                prev = c.S0;
                                c.S0 = c.S0 + 1u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(16, 16, (short)1, c.S0, prev);
                                }

                                c.V0 = (uint)(sbyte)b.ReadU8(c.S0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Invalidate(2);
                                }

                                prev = c.S0;
                                c.S0 = c.S0 + 1u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(16, 16, (short)1, c.S0, prev);
                                }

                                c.V1 = (uint)(sbyte)b.ReadU8(c.S0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Invalidate(3);
                                }

                                prev = c.S0;
                                c.S0 = c.S0 + 1u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(16, 16, (short)1, c.S0, prev);
                                }

                                prev = c.V0;
                                c.V0 = c.V0 - 48u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(2, 2, (short)(-48), c.V0, prev);
                                }

                                prev = c.V0;
                                c.V0 = c.V0 << 4;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 2, 4, c.V0, prev);
                                }

                                prev = c.V1;
                                c.V1 = c.V1 - 48u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(3, 3, (short)(-48), c.V1, prev);
                                }

                                b.WriteU32(c.SP + 28u, c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sw(2, c.SP + 28u, c.V0);
                                }

                                c.V0 = (uint)(sbyte)b.ReadU8(c.S0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Invalidate(2);
                                }

                                prev = c.V1;
                                c.V1 = c.V1 << 4;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(3, 3, 4, c.V1, prev);
                                }

                                b.WriteU32(c.SP + 32u, c.V1);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sw(3, c.SP + 32u, c.V1);
                                }

                                prev = c.V0;
                                c.V0 = c.V0 - 48u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(2, 2, (short)(-48), c.V0, prev);
                                }

                                prev = c.V0;
                                c.V0 = c.V0 << 4;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 2, 4, c.V0, prev);
                                }

                                b.WriteU32(c.SP + 36u, c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sw(2, c.SP + 36u, c.V0);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Below 33: tab (9) moves the pen 32 and newline (10) forces a line break.
                        // Every other such byte, including negative ones, is drawn as a glyph.
                        c.V0 = 9u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }

                        if (c.V1 == c.V0)
                        {
                            c.V0 = 10u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }

                            advance = 32u;
                        }
                        else
                        {
                            c.V0 = 10u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }

                            if (c.V1 != c.V0)
                            {
                                drawGlyph = true;
                            }
                            else
                            {
                                newLine = true;
                            }
                        }
                    }

                    if (drawGlyph)
                    {
                        // The byte is reloaded zero-extended to test for lowercase: V1 - 97 < 26
                        // unsigned holds only for 'a'..'z'.
                        c.V1 = b.ReadU8(c.S0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(3);
                        }

                        prev = c.V1;
                        c.V0 = c.V1 - 97u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 3, (short)(-97), c.V0, prev);
                        }

                        prev = c.V0;
                        c.V0 = (uint)((c.V0 < 26u) ? 1 : 0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sltiu(2, 2, (ushort)26, c.V0, prev);
                        }

                        if (c.V0 == 0)
                        {
                            // Non-lowercase characters map to index c - 32; for 'A' (65) that is
                            // 33, and for '0' (48) it is 16.
                            prev = c.V1;
                            c.V0 = c.V1 << 24;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(2, 3, 24, c.V0, prev);
                            }

                            prev = c.V0;
                            c.V0 = (uint)(((int)c.V0) >> 24);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sra(2, 2, 24, c.V0, prev);
                            }

                            prev = c.V0;
                            c.V1 = c.V0 - 32u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(3, 2, (short)(-32), c.V1, prev);
                            }
                        }
                        else
                        {
                            // Lowercase maps to c - 64, so 'a' (97) gets index 33, the same cell
                            // as 'A'.
                            prev = c.V1;
                            c.V0 = c.V1 << 24;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(2, 3, 24, c.V0, prev);
                            }

                            prev = c.V0;
                            c.V0 = (uint)(((int)c.V0) >> 24);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sra(2, 2, 24, c.V0, prev);
                            }

                            prev = c.V0;
                            c.V1 = c.V0 - 64u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(3, 2, (short)(-64), c.V1, prev);
                            }
                        }

                        // Adding 15 to a negative index before the arithmetic shift makes the >> 4
                        // round toward zero, matching signed division by 16.
                        if (((int)c.V1) >= 0)
                        {
                            c.V0 = c.V1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(2, 3, c.V0);
                            }
                        }
                        else
                        {
                            c.V0 = c.V1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(2, 3, c.V0);
                            }

                            prev = c.V1;
                            c.V0 = c.V1 + 15u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(2, 3, (short)15, c.V0, prev);
                            }
                        }

                        // Row = index / 16 and column = index - row*16. For 'A', index 33 gives
                        // row 2, column 1.
                        prev = c.V0;
                        c.A0 = (uint)(((int)c.V0) >> 4);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sra(4, 2, 4, c.A0, prev);
                        }

                        prev = c.A0;
                        c.V0 = c.A0 << 4;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 4, 4, c.V0, prev);
                        }

                        lhs = c.V1;
                        rhs = c.V0;
                        c.V0 = lhs - rhs;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sub(2, 3, 2, c.V0, lhs, rhs);
                        }

                        prev = c.V0;
                        // The texture u at +12 is column*8 and v at +13 is row*8, each truncated
                        // to a byte; 'A' gets u = 8, v = 16.
                        c.V0 = c.V0 << 3;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 2, 3, c.V0, prev);
                        }

                        b.WriteU8(c.S2 + 12u, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S2 + 12u, c.V0);
                        }

                        prev = c.A0;
                        c.V0 = c.A0 << 3;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 4, 3, c.V0, prev);
                        }

                        b.WriteU8(c.S2 + 13u, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S2 + 13u, c.V0);
                        }

                        // The glyph's screen x/y at +8/+10 are the current pen position, truncated
                        // to 16 bits.
                        b.WriteU16(c.S2 + 8u, (ushort)c.S1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(17, c.S2 + 8u, c.S1);
                        }

                        b.WriteU16(c.S2 + 10u, (ushort)c.S5);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(21, c.S2 + 10u, c.S5);
                        }

                        // Colour bytes at +4, +5 and +6 come from single-byte reads of the colour
                        // words at SP+28/32/36, which take the byte at each slot's own address.
                        c.A2 = b.ReadU8(c.SP + 28u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(6);
                        }

                        c.A1 = c.S2;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(5, 18, c.A1);
                        }

                        b.WriteU8(c.S2 + 4u, (byte)c.A2);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S2 + 4u, c.A2);
                        }

                        c.A2 = b.ReadU8(c.SP + 32u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(6);
                        }

                        b.WriteU8(c.S2 + 5u, (byte)c.A2);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S2 + 5u, c.A2);
                        }

                        c.A2 = b.ReadU8(c.SP + 36u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(6);
                        }

                        b.WriteU8(c.S2 + 6u, (byte)c.A2);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S2 + 6u, c.A2);
                        }

                        // A1 kept the primitive's address before S2 moved on 16 bytes, so AddPrim
                        // receives the list head in A0 and the just-filled primitive in A1.
                        c.A0 = b.ReadU32(c.SP + 16u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(4, c.SP + 16u, c.A0);
                        }

                        prev = c.S2;
                        c.S2 = c.S2 + 16u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(18, 18, (short)16, c.S2, prev);
                        }

                        c.RA = 2148497556u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }

                        AddPrim(c, m);
                        advance = 8u;
                    }
                }

                // After a glyph, space or tab, the pen x moves by the step. Reaching the x limit
                // S7 (signed >=) forces a line break unless S6 is non-zero; with x = 10 and width
                // 40, the fifth 8-pixel glyph brings x to 50 and wraps.
                if (advance != 0)
                {
                    prev = c.S1;
                    c.S1 = c.S1 + advance;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(17, 17, (short)advance, c.S1, prev);
                    }

                    lhs = c.S1;
                    rhs = c.S7;
                    c.V0 = (uint)((((int)lhs) < ((int)rhs)) ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slt(2, 17, 23, c.V0, lhs, rhs);
                    }

                    if (c.V0 == 0 && c.S6 == 0)
                    {
                        newLine = true;
                    }
                }

                if (newLine)
                {
                    // S4 was cleared on every path above, so a line break happens only through
                    // this flag.
                    c.S4 = 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(20, c.S4);
                    }
                }

                // A line break records the widest pen x at SP+20, moves the pen down 8 and back to
                // origin x from +8. It stops the loop once the pen y reaches the limit; for y =
                // 100 and height 16, the second break reaches 116 and ends.
                if (c.S4 != 0)
                {
                    c.A2 = b.ReadU32(c.SP + 20u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(6, c.SP + 20u, c.A2);
                    }

                    lhs = c.A2;
                    rhs = c.S1;
                    c.V0 = (uint)((((int)lhs) < ((int)rhs)) ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slt(2, 6, 17, c.V0, lhs, rhs);
                    }

                    if (c.V0 != 0)
                    {
                        b.WriteU32(c.SP + 20u, c.S1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(17, c.SP + 20u, c.S1);
                        }
                    }

                    prev = c.S5;
                    c.S5 = c.S5 + 8u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(21, 21, (short)8, c.S5, prev);
                    }

                    c.A2 = b.ReadU32(c.SP + 24u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(6, c.SP + 24u, c.A2);
                    }

                    c.S1 = (uint)(short)b.ReadU16(c.S3 + 8u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(17, c.S3 + 8u, c.S1);
                    }

                    lhs = c.S5;
                    rhs = c.A2;
                    c.V0 = (uint)((((int)lhs) < ((int)rhs)) ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slt(2, 21, 6, c.V0, lhs, rhs);
                    }

                    if (c.V0 == 0)
                    {
                        break;
                    }
                }

                // Each processed character moves S0 one byte and spends one of the FP budget,
                // including characters that draw nothing.
                prev = c.S0;
                c.S0 = c.S0 + 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(16, 16, (short)1, c.S0, prev);
                }

                prev = c.FP;
                c.FP = c.FP - 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(30, 30, (short)(-1), c.FP, prev);
                }
            }

            // A non-zero byte at +7 makes the entry itself (from S3 onward) get added to the same
            // list after all glyphs.
            c.V0 = b.ReadU8(c.S3 + 7u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }

            if (c.V0 != 0)
            {
                c.A0 = b.ReadU32(c.SP + 16u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.SP + 16u, c.A0);
                }

                c.A1 = c.S3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5, 19, c.A1);
                }

                c.RA = 2148497692u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                AddPrim(c, m);
                // With S6 set, the entry's +12/+14 halfwords are rewritten. Width = widest x -
                // origin x and height = pen y - (origin y - 8). For origin (10, 100), widest 90
                // and pen y 124, that gives 80 and 32. These origin reads are not sign-extended.
                if (c.S6 != 0)
                {
                    c.V0 = b.ReadU16(c.S3 + 8u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, c.S3 + 8u, c.V0);
                    }

                    c.A2 = b.ReadU32(c.SP + 20u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(6, c.SP + 20u, c.A2);
                    }

                    c.V1 = b.ReadU16(c.S3 + 10u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(3, c.S3 + 10u, c.V1);
                    }

                    lhs = c.A2;
                    rhs = c.V0;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(2, 6, 2, c.V0, lhs, rhs);
                    }

                    prev = c.V1;
                    c.V1 = c.V1 - 8u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, (short)(-8), c.V1, prev);
                    }

                    lhs = c.S5;
                    rhs = c.V1;
                    c.V1 = lhs - rhs;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(3, 21, 3, c.V1, lhs, rhs);
                    }

                    b.WriteU16(c.S3 + 12u, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.S3 + 12u, c.V0);
                    }

                    b.WriteU16(c.S3 + 14u, (ushort)c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(3, c.S3 + 14u, c.V1);
                    }
                }
            }

            // DrawOTag is called on the list at S3+16 once all glyphs, and the entry when flagged,
            // have been added.
            c.A0 = b.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.SP + 16u, c.A0);
            }

            c.RA = 2148497744u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            DrawOTag_nfs4(c, m);
            // After drawing, the word at +40 is zeroed and a zero byte is written at the string
            // start. A later call on this entry then ends at the first byte and draws nothing new.
            c.V1 = b.ReadU32(c.S3 + 36u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S3 + 36u, c.V1);
            }

            c.V0 = b.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.SP + 16u, c.V0);
            }

            b.WriteU32(c.S3 + 40u, 0u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.S3 + 40u, 0u);
            }

            b.WriteU8(c.V1, (byte)0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.V1, 0u);
            }
        }

        // The epilogue reloads every register saved in the prologue from the same slots; it runs
        // on both the drawn and the empty-entry paths.
        c.RA = b.ReadU32(c.SP + 76u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 76u, c.RA);
        }

        c.FP = b.ReadU32(c.SP + 72u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(30, c.SP + 72u, c.FP);
        }

        c.S7 = b.ReadU32(c.SP + 68u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(23, c.SP + 68u, c.S7);
        }

        c.S6 = b.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(22, c.SP + 64u, c.S6);
        }

        c.S5 = b.ReadU32(c.SP + 60u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(21, c.SP + 60u, c.S5);
        }

        c.S4 = b.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(20, c.SP + 56u, c.S4);
        }

        c.S3 = b.ReadU32(c.SP + 52u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, c.SP + 52u, c.S3);
        }

        c.S2 = b.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 48u, c.S2);
        }

        c.S1 = b.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 44u, c.S1);
        }

        c.S0 = b.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 40u, c.S0);
        }

        // Releasing the 80-byte frame restores the caller's SP; nothing of the frame is read after
        // this.
        prev = c.SP;
        c.SP = c.SP + 80u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)80, c.SP, prev);
        }
    }
}
