/*
 * Turns the skid-mark data of one control object into depth-linked quad packets. The object's nine
 * 32-bit matrix words are converted once into halfwords at 0x1F800014. The section array is then
 * walked from the top index down, and each section must pass BWorld_IsSliceInBuildList and then
 * Draw_CircleClip before transform is called on its offset and the GTE rotation and translation
 * are loaded. Each mark record of that section is projected together with its linked record,
 * tested against the sides x = z and x = -z, and written into the next 0x34-byte packet, which is
 * pushed onto a list picked by its average depth. The block at 0x1F800000 is shared by every step:
 * list base, packet pointer and limit, matrix, translation, vertex results, depth word and shade
 * parameters, and every way out passes through one epilogue.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;


namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Draws skid marks for one Draw_tCtrlSkidmark (A0). It walks sections from the highest
        /// index down to 0 and keeps those in the build list and passing Draw_CircleClip. For each
        /// of them it loads a GTE rotation and translation, then builds one 0x34-byte quad packet
        /// per mark with a linked record. Each packet is linked into a depth-indexed list. S0–S7,
        /// FP and RA are saved in the 0x58-byte frame and restored on every exit path.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Draw_kCtrlSkidmark__FP18Draw_tCtrlSkidmark_Orig(CpuContext c, IMemory m)
        {
            // All memory access below goes through b, which is the same object cast to PSMemory.
            // The cast throws InvalidCastException if m is any other IMemory type.
            PSMemory b = (PSMemory)m;
            // Besides the pre-step copy used for tracking, this local carries each word moved
            // between memory and the GTE, between the access itself and the matching Lwc2 or Swc2
            // call.
            uint ___local_temp__;
            // Holds the second operand of two-register steps (Add, Sub, Slt, Sltu, Bitwise). It is
            // taken before the destination is written, because the destination may be one of the
            // sources.
            uint ___local_temp2__;
            // Exactly three stops set this: S5 reaching -1, a biased depth of zero or less, and a
            // biased depth above the limit. A break leaves only the innermost loop, so done is
            // tested after the section-search loop and after the mark loop to carry the stop out
            // to the epilogue.
            bool done = false;
            // Reset for each mark that gets projected. It is true only when all four vertices fail
            // the same side test, and in that case no packet is built and the packet pointer is
            // left unchanged.
            bool culled;
            ___local_temp__ = c.SP;
            // Frame layout: SP+0x10..0x18 receive the vector transform writes, SP+0x20..0x28 hold
            // the offset passed to it, and SP+0x30..0x54 hold S0–S7, FP and RA in that order.
            // SP+0x58, just above the frame, receives A0.
            c.SP = c.SP - 0x58;
            // Each Pgxp block mirrors the step just above it, with the same register numbers and
            // the pre-step value held in ___local_temp__. Change both together, or the tracked
            // values drift from the real ones.
            if (Pgxp.CpuTracking)
            {
                // The immediate is handed to the tracker as a signed 16-bit value, the form an
                // add-immediate takes. -0x58 fits, so the cast loses nothing.
                Addi(29, 29, unchecked((short)(-0x58)), c.SP, ___local_temp__);
            }
            // Each saved register is stored before its first write: S4 here, before it takes A0,
            // and S6 before it takes S4+0x24. If a save moved after that write, the new value
            // would be stored and the epilogue would hand the caller a wrong register.
            b.WriteU32(c.SP + 0x40, c.S4);
            if (Pgxp.CpuTracking)
            {
                Sw(20, c.SP + 0x40, c.S4);
            }
            // S4 keeps the control object pointer for the whole call. It is the source of the
            // matrix words, the base of the point in S6, and the second argument to transform for
            // every section.
            c.S4 = c.A0;
            if (Pgxp.CpuTracking)
            {
                Move(20, 4, c.S4);
            }
            b.WriteU32(c.SP + 0x48, c.S6);
            if (Pgxp.CpuTracking)
            {
                Sw(22, c.SP + 0x48, c.S6);
            }
            // The point's three words at S4+0x24, +0x28 and +0x2C sit directly after the nine
            // matrix words at S4+0..+0x23. S6 never changes afterwards, so every section is
            // measured from the same point.
            c.S6 = c.S4 + 0x24;
            if (Pgxp.CpuTracking)
            {
                Addi(22, 20, unchecked((short)(0x24)), c.S6, ___local_temp__ = c.S4);
            }
            // FP is saved because it is reused below as a fixed pointer, not as a frame pointer.
            b.WriteU32(c.SP + 0x50, c.FP);
            if (Pgxp.CpuTracking)
            {
                Sw(30, c.SP + 0x50, c.FP);
            }
            // FP = 0x1F800094: the word where the depth average is stored and then replaced by the
            // biased index used for linking.
            c.FP = 0x1F800000;
            if (Pgxp.CpuTracking)
            {
                Lui(30, c.FP);
            }
            ___local_temp__ = c.FP;
            // The Lui leaves the low half zero, so the Or sets it exactly and FP becomes
            // 0x1F800094. That is the same word as S1+0x94, so the Swc2 through FP and the later
            // reads and writes at S1+0x94 all touch one location.
            c.FP = c.FP | 0x94;
            if (Pgxp.CpuTracking)
            {
                Ori(30, 30, unchecked((ushort)(0x94)), c.FP, ___local_temp__);
            }
            b.WriteU32(c.SP + 0x3C, c.S3);
            if (Pgxp.CpuTracking)
            {
                Sw(19, c.SP + 0x3C, c.S3);
            }
            // S3 = 0x00404040, the color word used for all four corners when a mark's flag word is
            // nonzero.
            c.S3 = 0x400000;
            if (Pgxp.CpuTracking)
            {
                Lui(19, c.S3);
            }
            ___local_temp__ = c.S3;
            // The same Lui-then-Or pattern builds 0x00404040. It is stored as a whole word, so its
            // zero top byte lands in packet bytes +7, +0x13, +0x1F and +0x2B, and only byte +7 is
            // overwritten afterwards.
            c.S3 = c.S3 | 0x4040;
            if (Pgxp.CpuTracking)
            {
                Ori(19, 19, unchecked((ushort)(0x4040)), c.S3, ___local_temp__);
            }
            b.WriteU32(c.SP + 0x34, c.S1);
            if (Pgxp.CpuTracking)
            {
                Sw(17, c.SP + 0x34, c.S1);
            }
            // S1 = 0x1F800000, base for the working block: the list base at +0, the packet pointer
            // and limit at +4 and +8, the matrix at +0x14, the translation at +0x28, the vertex
            // results at +0x98 and the shade parameters at +0xDC.
            c.S1 = 0x1F800000;
            if (Pgxp.CpuTracking)
            {
                Lui(17, c.S1);
            }
            // RA must be saved because the three call sites (BWorld_IsSliceInBuildList,
            // Draw_CircleClip, transform) each load RA before calling. The epilogue restores the
            // caller's value from SP+0x54.
            b.WriteU32(c.SP + 0x54, c.RA);
            if (Pgxp.CpuTracking)
            {
                Sw(31, c.SP + 0x54, c.RA);
            }
            b.WriteU32(c.SP + 0x4C, c.S7);
            if (Pgxp.CpuTracking)
            {
                Sw(23, c.SP + 0x4C, c.S7);
            }
            b.WriteU32(c.SP + 0x44, c.S5);
            if (Pgxp.CpuTracking)
            {
                Sw(21, c.SP + 0x44, c.S5);
            }
            b.WriteU32(c.SP + 0x38, c.S2);
            if (Pgxp.CpuTracking)
            {
                Sw(18, c.SP + 0x38, c.S2);
            }
            // The store order is free, but each slot must match the one its register is reloaded
            // from in the epilogue. S0 uses SP+0x30, the lowest save slot.
            b.WriteU32(c.SP + 0x30, c.S0);
            if (Pgxp.CpuTracking)
            {
                Sw(16, c.SP + 0x30, c.S0);
            }
            // The argument is also saved in the caller's slot at SP+0x58 and re-read for each
            // section.
            b.WriteU32(c.SP + 0x58, c.A0);
            if (Pgxp.CpuTracking)
            {
                Sw(4, c.SP + 0x58, c.A0);
            }
            // S5 holds the section count. Zero or less finds the -1 stop on the first check, which
            // happens after the first decrement.
            c.S5 = b.ReadU32(c.S4 + 0x30);
            // The count is read as a full 32-bit word. With a count of 1, the first decrement
            // gives 0, section 0 is tried, and the next decrement reaches -1.
            if (Pgxp.CpuTracking)
            {
                Lw(21, c.S4 + 0x30, c.S5);
            }
            c.V1 = b.ReadU32(c.S4);
            if (Pgxp.CpuTracking)
            {
                Lw(3, c.S4, c.V1);
            }
            c.A0 = b.ReadU32(c.S4 + 0xC);
            if (Pgxp.CpuTracking)
            {
                Lw(4, c.S4 + 0xC, c.A0);
            }
            c.A1 = b.ReadU32(c.S4 + 0x18);
            if (Pgxp.CpuTracking)
            {
                Lw(5, c.S4 + 0x18, c.A1);
            }
            // Copies a 3x3 matrix of 32-bit values into 16-bit entries, each >> 4, transposed.
            // Source words at +0, +0xC and +0x18 become the first destination row. Example: 0x1000
            // becomes 0x100. Values that do not fit after the shift keep only their low 16 bits.
            ___local_temp__ = c.V1;
            c.V1 = (uint)((int)c.V1 >> 4);
            if (Pgxp.CpuTracking)
            {
                Sra(3, 3, 4, c.V1, ___local_temp__);
            }
            ___local_temp__ = c.A0;
            c.A0 = (uint)((int)c.A0 >> 4);
            if (Pgxp.CpuTracking)
            {
                Sra(4, 4, 4, c.A0, ___local_temp__);
            }
            ___local_temp__ = c.A1;
            c.A1 = (uint)((int)c.A1 >> 4);
            if (Pgxp.CpuTracking)
            {
                Sra(5, 5, 4, c.A1, ___local_temp__);
            }
            // S7 = S5 * 0x2B0, built as ((3 * S5 * 4 - S5) * 4 - S5) << 4 = 688 * S5. Example: 3
            // sections give 0x810, one past the last. The inner loop subtracts 0x2B0 before each
            // use, so section i is read at i * 0x2B0.
            c.V0 = c.S5 << 1;
            if (Pgxp.CpuTracking)
            {
                Sll(2, 21, 1, c.V0, ___local_temp__ = c.S5);
            }
            ___local_temp__ = c.V0;
            ___local_temp2__ = c.S5;
            c.V0 = ___local_temp__ + ___local_temp2__;
            if (Pgxp.CpuTracking)
            {
                Add(2, 2, 21, c.V0, ___local_temp__, ___local_temp2__);
            }
            ___local_temp__ = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
            {
                Sll(2, 2, 2, c.V0, ___local_temp__);
            }
            ___local_temp__ = c.V0;
            ___local_temp2__ = c.S5;
            c.V0 = ___local_temp__ - ___local_temp2__;
            if (Pgxp.CpuTracking)
            {
                Sub(2, 2, 21, c.V0, ___local_temp__, ___local_temp2__);
            }
            ___local_temp__ = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
            {
                Sll(2, 2, 2, c.V0, ___local_temp__);
            }
            ___local_temp__ = c.V0;
            ___local_temp2__ = c.S5;
            c.V0 = ___local_temp__ - ___local_temp2__;
            if (Pgxp.CpuTracking)
            {
                Sub(2, 2, 21, c.V0, ___local_temp__, ___local_temp2__);
            }
            // Trace for S5 = 3: 3 << 1 = 6, + 3 = 9, << 2 = 36, - 3 = 33, << 2 = 132, - 3 = 129,
            // << 4 = 2064 = 0x810.
            c.S7 = c.V0 << 4;
            if (Pgxp.CpuTracking)
            {
                Sll(23, 2, 4, c.S7, ___local_temp__ = c.V0);
            }
            // The first destination row goes to 0x14, 0x16 and 0x18. For example, 0x12345 >> 4 =
            // 0x1234 fits, but 0x123450 >> 4 = 0x12345 is stored as 0x2345.
            b.WriteU16(c.S1 + 0x14, (ushort)c.V1);
            if (Pgxp.CpuTracking)
            {
                Sh(3, c.S1 + 0x14, c.V1);
            }
            b.WriteU16(c.S1 + 0x16, (ushort)c.A0);
            if (Pgxp.CpuTracking)
            {
                Sh(4, c.S1 + 0x16, c.A0);
            }
            b.WriteU16(c.S1 + 0x18, (ushort)c.A1);
            if (Pgxp.CpuTracking)
            {
                Sh(5, c.S1 + 0x18, c.A1);
            }
            // Second destination row: the source words at +4, +0x10 and +0x1C (the source's second
            // column) go to 0x1A, 0x1C and 0x1E.
            c.V0 = b.ReadU32(c.S4 + 4);
            if (Pgxp.CpuTracking)
            {
                Lw(2, c.S4 + 4, c.V0);
            }
            c.V1 = b.ReadU32(c.S4 + 0x10);
            if (Pgxp.CpuTracking)
            {
                Lw(3, c.S4 + 0x10, c.V1);
            }
            c.A0 = b.ReadU32(c.S4 + 0x1C);
            if (Pgxp.CpuTracking)
            {
                Lw(4, c.S4 + 0x1C, c.A0);
            }
            ___local_temp__ = c.V0;
            c.V0 = (uint)((int)c.V0 >> 4);
            if (Pgxp.CpuTracking)
            {
                Sra(2, 2, 4, c.V0, ___local_temp__);
            }
            ___local_temp__ = c.V1;
            c.V1 = (uint)((int)c.V1 >> 4);
            if (Pgxp.CpuTracking)
            {
                Sra(3, 3, 4, c.V1, ___local_temp__);
            }
            ___local_temp__ = c.A0;
            c.A0 = (uint)((int)c.A0 >> 4);
            if (Pgxp.CpuTracking)
            {
                Sra(4, 4, 4, c.A0, ___local_temp__);
            }
            b.WriteU16(c.S1 + 0x1A, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                Sh(2, c.S1 + 0x1A, c.V0);
            }
            b.WriteU16(c.S1 + 0x1C, (ushort)c.V1);
            if (Pgxp.CpuTracking)
            {
                Sh(3, c.S1 + 0x1C, c.V1);
            }
            b.WriteU16(c.S1 + 0x1E, (ushort)c.A0);
            if (Pgxp.CpuTracking)
            {
                Sh(4, c.S1 + 0x1E, c.A0);
            }
            // Third row: the words at +8, +0x14 and +0x20 go to 0x20, 0x22 and 0x24. Together the
            // nine halfwords fill 0x14..0x25 with no gaps.
            c.V0 = b.ReadU32(c.S4 + 8);
            if (Pgxp.CpuTracking)
            {
                Lw(2, c.S4 + 8, c.V0);
            }
            c.V1 = b.ReadU32(c.S4 + 0x14);
            if (Pgxp.CpuTracking)
            {
                Lw(3, c.S4 + 0x14, c.V1);
            }
            c.A0 = b.ReadU32(c.S4 + 0x20);
            if (Pgxp.CpuTracking)
            {
                Lw(4, c.S4 + 0x20, c.A0);
            }
            ___local_temp__ = c.V0;
            c.V0 = (uint)((int)c.V0 >> 4);
            if (Pgxp.CpuTracking)
            {
                Sra(2, 2, 4, c.V0, ___local_temp__);
            }
            ___local_temp__ = c.V1;
            c.V1 = (uint)((int)c.V1 >> 4);
            if (Pgxp.CpuTracking)
            {
                Sra(3, 3, 4, c.V1, ___local_temp__);
            }
            ___local_temp__ = c.A0;
            c.A0 = (uint)((int)c.A0 >> 4);
            if (Pgxp.CpuTracking)
            {
                Sra(4, 4, 4, c.A0, ___local_temp__);
            }
            b.WriteU16(c.S1 + 0x20, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                Sh(2, c.S1 + 0x20, c.V0);
            }
            b.WriteU16(c.S1 + 0x22, (ushort)c.V1);
            if (Pgxp.CpuTracking)
            {
                Sh(3, c.S1 + 0x22, c.V1);
            }
            b.WriteU16(c.S1 + 0x24, (ushort)c.A0);
            if (Pgxp.CpuTracking)
            {
                Sh(4, c.S1 + 0x24, c.A0);
            }
            // Each outer pass handles one accepted section. The inner loop skips sections that
            // fail the tests and stops at index -1.
            while (true)
            {
                // A poll call sits at the head of each of the three loops, so one runs on every
                // pass of the outer loop, the section-search loop and the mark loop.
                Interrupts.Poll(c, m);
                ___local_temp__ = c.S5;
                // This decrement gives the index of the first section the pass will try. On the
                // first pass it turns the count into the top index, and on later passes it steps
                // below the section just drawn.
                c.S5 = c.S5 - 1;
                if (Pgxp.CpuTracking)
                {
                    Addi(21, 21, unchecked((short)(-1)), c.S5, ___local_temp__);
                }
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // The constant is all ones, which is -1 as a signed word. The equality test
                    // compares raw bits, so only exactly -1 stops the search.
                    c.V0 = 0xFFFFFFFF;
                    if (Pgxp.CpuTracking)
                    {
                        Const(2, c.V0);
                    }
                    // S5 reaching -1 means every section down to index 0 has been tried. That ends
                    // the whole method, and the flag is needed because break only leaves the inner
                    // loop.
                    if (c.S5 == c.V0)
                    {
                        ___local_temp__ = c.S7;
                        // S7 also steps down on this path so that it stays paired with S5, but its
                        // value is not read again, because the epilogue reloads S7 from the frame.
                        c.S7 = c.S7 - 0x2B0;
                        if (Pgxp.CpuTracking)
                        {
                            Addi(23, 23, unchecked((short)(-0x2B0)), c.S7, ___local_temp__);
                        }
                        done = true;
                        break;
                    }
                    ___local_temp__ = c.S7;
                    // After this step, S7 = S5 * 0x2B0 for the index being tried. For example,
                    // with a count of 3 the first try has S5 = 2 and S7 = 0x810 - 0x2B0 = 0x560 =
                    // 2 * 0x2B0.
                    c.S7 = c.S7 - 0x2B0;
                    if (Pgxp.CpuTracking)
                    {
                        Addi(23, 23, unchecked((short)(-0x2B0)), c.S7, ___local_temp__);
                    }
                    // The slot holds the value A0 had on entry, which is the same pointer as S4.
                    // It is read back here for each candidate section.
                    c.T8 = b.ReadU32(c.SP + 0x58);
                    if (Pgxp.CpuTracking)
                    {
                        Lw(24, c.SP + 0x58, c.T8);
                    }
                    // The array pointer at +0x34 is loaded again for every candidate instead of
                    // being kept in a register.
                    c.V0 = b.ReadU32(c.T8 + 0x34);
                    if (Pgxp.CpuTracking)
                    {
                        Lw(2, c.T8 + 0x34, c.V0);
                    }
                    // Section base = the array pointer at +0x34 of the argument saved at SP+0x58,
                    // plus S7. Its halfword at +0xE is the value passed to the build-list test.
                    c.S2 = c.V0 + c.S7;
                    if (Pgxp.CpuTracking)
                    {
                        Add(18, 2, 23, c.S2, ___local_temp__ = c.V0, ___local_temp2__ = c.S7);
                    }
                    // Lh sign-extends, so a stored 0xFFFF reaches the callee as -1, not 65535.
                    c.A0 = (uint)(short)b.ReadU16(c.S2 + 0xE);
                    if (Pgxp.CpuTracking)
                    {
                        Lh(4, c.S2 + 0xE, c.A0);
                    }
                    c.S0 = 0;
                    if (Pgxp.CpuTracking)
                    {
                        Move(16, 0, c.S0);
                    }
                    c.RA = 0x800C9F04;
                    if (Pgxp.CpuTracking)
                    {
                        Const(31, c.RA);
                    }
                    // Only sections for which BWorld_IsSliceInBuildList returns nonzero go on to
                    // the circle test. A zero result leaves S0 at 0, so the section is skipped.
                    BWorld_IsSliceInBuildList__Fi(c, m);
                    if (c.V0 == 0u)
                    {
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking)
                        {
                            Move(4, 18, c.A0);
                        }
                    }
                    else
                    {
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking)
                        {
                            Move(4, 18, c.A0);
                        }
                        c.A1 = c.S6;
                        if (Pgxp.CpuTracking)
                        {
                            Move(5, 22, c.A1);
                        }
                        c.A2 = 0x320000;
                        if (Pgxp.CpuTracking)
                        {
                            Lui(6, c.A2);
                        }
                        c.RA = 0x800C9F18;
                        if (Pgxp.CpuTracking)
                        {
                            Const(31, c.RA);
                        }
                        // The third argument is the constant 0x320000, and the reference point S6
                        // is S4+0x24.
                        Draw_CircleClip__FP8coorddefT0i(c, m);
                        // The compare is unsigned, so any nonzero result from Draw_CircleClip
                        // accepts the section, including values with the top bit set.
                        c.S0 = (uint)((0 < c.V0) ? 1 : 0);
                        if (Pgxp.CpuTracking)
                        {
                            Sltu(16, 0, 2, c.S0, ___local_temp__ = 0, ___local_temp2__ = c.V0);
                        }
                    }
                    // A nonzero S0 leaves the search loop with S2 and S7 pointing at the accepted
                    // section. Otherwise S5 steps down and the loop tries the next lower index,
                    // and the S7 step at the loop head keeps the two aligned.
                    if (c.S0 != 0u)
                    {
                        break;
                    }
                    ___local_temp__ = c.S5;
                    c.S5 = c.S5 - 1;
                    if (Pgxp.CpuTracking)
                    {
                        Addi(21, 21, unchecked((short)(-1)), c.S5, ___local_temp__);
                    }
                }
                // Inside the search loop, only the -1 stop sets done. Any other way out of that
                // loop means a section was accepted.
                if (done)
                {
                    break;
                }
                // These two steps cancel. S5 stays the index of the section just accepted, and the
                // decrement at the top of the next pass moves to the one below it.
                ___local_temp__ = c.S5;
                c.S5 = c.S5 - 1;
                if (Pgxp.CpuTracking)
                {
                    Addi(21, 21, unchecked((short)(-1)), c.S5, ___local_temp__);
                }
                ___local_temp__ = c.S5;
                c.S5 = c.S5 + 1;
                if (Pgxp.CpuTracking)
                {
                    Addi(21, 21, unchecked((short)(0x1)), c.S5, ___local_temp__);
                }
                // Offset of the section origin from the point at S4+0x24, per axis, as 32-bit
                // differences in SP+0x20..0x28. It is passed to transform with S4 as the second
                // argument, and the result comes back in SP+0x10..0x18.
                c.V1 = b.ReadU32(c.S6);
                if (Pgxp.CpuTracking)
                {
                    Lw(3, c.S6, c.V1);
                }
                c.V0 = b.ReadU32(c.S2);
                if (Pgxp.CpuTracking)
                {
                    Lw(2, c.S2, c.V0);
                }
                c.A0 = c.SP + 0x20;
                if (Pgxp.CpuTracking)
                {
                    Addi(4, 29, unchecked((short)(0x20)), c.A0, ___local_temp__ = c.SP);
                }
                ___local_temp__ = c.V0;
                ___local_temp2__ = c.V1;
                // The offset per axis is the section word minus the point word, in 32-bit
                // wraparound arithmetic. For example, section x 5000 and point x 4200 store 800 at
                // SP+0x20, and a point x of 6000 would store -1000.
                c.V0 = ___local_temp__ - ___local_temp2__;
                if (Pgxp.CpuTracking)
                {
                    Sub(2, 2, 3, c.V0, ___local_temp__, ___local_temp2__);
                }
                b.WriteU32(c.SP + 0x20, c.V0);
                if (Pgxp.CpuTracking)
                {
                    Sw(2, c.SP + 0x20, c.V0);
                }
                c.V1 = b.ReadU32(c.S6 + 4);
                if (Pgxp.CpuTracking)
                {
                    Lw(3, c.S6 + 4, c.V1);
                }
                c.V0 = b.ReadU32(c.S2 + 4);
                if (Pgxp.CpuTracking)
                {
                    Lw(2, c.S2 + 4, c.V0);
                }
                c.A1 = c.S4;
                if (Pgxp.CpuTracking)
                {
                    Move(5, 20, c.A1);
                }
                ___local_temp__ = c.V0;
                ___local_temp2__ = c.V1;
                c.V0 = ___local_temp__ - ___local_temp2__;
                if (Pgxp.CpuTracking)
                {
                    Sub(2, 2, 3, c.V0, ___local_temp__, ___local_temp2__);
                }
                b.WriteU32(c.SP + 0x24, c.V0);
                if (Pgxp.CpuTracking)
                {
                    Sw(2, c.SP + 0x24, c.V0);
                }
                c.V1 = b.ReadU32(c.S6 + 8);
                if (Pgxp.CpuTracking)
                {
                    Lw(3, c.S6 + 8, c.V1);
                }
                c.V0 = b.ReadU32(c.S2 + 8);
                if (Pgxp.CpuTracking)
                {
                    Lw(2, c.S2 + 8, c.V0);
                }
                c.A2 = c.SP + 0x10;
                if (Pgxp.CpuTracking)
                {
                    Addi(6, 29, unchecked((short)(0x10)), c.A2, ___local_temp__ = c.SP);
                }
                ___local_temp__ = c.V0;
                ___local_temp2__ = c.V1;
                c.V0 = ___local_temp__ - ___local_temp2__;
                if (Pgxp.CpuTracking)
                {
                    Sub(2, 2, 3, c.V0, ___local_temp__, ___local_temp2__);
                }
                b.WriteU32(c.SP + 0x28, c.V0);
                if (Pgxp.CpuTracking)
                {
                    Sw(2, c.SP + 0x28, c.V0);
                }
                c.RA = 0x800C9F68;
                if (Pgxp.CpuTracking)
                {
                    Const(31, c.RA);
                }
                // Only SP+0x10, +0x14 and +0x18 are read back afterwards, so these three words are
                // all this method takes from transform.
                transform(c, m);
                c.V0 = b.ReadU32(c.SP + 0x10);
                if (Pgxp.CpuTracking)
                {
                    Lw(2, c.SP + 0x10, c.V0);
                }
                ___local_temp__ = c.V0;
                // The transformed offset is scaled down by 64 (arithmetic shift) to form the
                // translation. Example: 0x1000 becomes 0x40, and -0x1000 becomes -0x40.
                c.V0 = (uint)((int)c.V0 >> 6);
                if (Pgxp.CpuTracking)
                {
                    Sra(2, 2, 6, c.V0, ___local_temp__);
                }
                // The three translation words land at 0x28, 0x2C and 0x30, right after the matrix
                // halfwords and the halfword at 0x26, which this method does not write.
                b.WriteU32(c.S1 + 0x28, c.V0);
                if (Pgxp.CpuTracking)
                {
                    Sw(2, c.S1 + 0x28, c.V0);
                }
                c.V0 = b.ReadU32(c.SP + 0x14);
                if (Pgxp.CpuTracking)
                {
                    Lw(2, c.SP + 0x14, c.V0);
                }
                c.V1 = b.ReadU32(c.SP + 0x18);
                if (Pgxp.CpuTracking)
                {
                    Lw(3, c.SP + 0x18, c.V1);
                }
                ___local_temp__ = c.V0;
                c.V0 = (uint)((int)c.V0 >> 6);
                if (Pgxp.CpuTracking)
                {
                    Sra(2, 2, 6, c.V0, ___local_temp__);
                }
                ___local_temp__ = c.V1;
                c.V1 = (uint)((int)c.V1 >> 6);
                if (Pgxp.CpuTracking)
                {
                    Sra(3, 3, 6, c.V1, ___local_temp__);
                }
                b.WriteU32(c.S1 + 0x2C, c.V0);
                if (Pgxp.CpuTracking)
                {
                    Sw(2, c.S1 + 0x2C, c.V0);
                }
                // V0 is set here, between the translation stores, only as the base for the eight
                // control-register loads that follow.
                c.V0 = c.S1 + 0x14;
                if (Pgxp.CpuTracking)
                {
                    Addi(2, 17, unchecked((short)(0x14)), c.V0, ___local_temp__ = c.S1);
                }
                b.WriteU32(c.S1 + 0x30, c.V1);
                if (Pgxp.CpuTracking)
                {
                    Sw(3, c.S1 + 0x30, c.V1);
                }
                // Loads GTE control registers 0–4 from the nine halfwords at 0x14..0x24 (the fifth
                // word also carries the halfword at 0x26) and registers 5–7 from 0x28..0x30. Every
                // later Rtps in this section uses these, so they must be set before the mark loop.
                c.T4 = b.ReadU32(c.V0);
                if (Pgxp.CpuTracking)
                {
                    Lw(12, c.V0, c.T4);
                }
                c.T5 = b.ReadU32(c.V0 + 0x4);
                if (Pgxp.CpuTracking)
                {
                    Lw(13, c.V0 + 0x4, c.T5);
                }
                // Each word pairs two halfwords, with the lower address in the low half. Register
                // 0 gets 0x14 and 0x16, register 1 gets 0x18 and 0x1A, and so on up to register 4,
                // which gets 0x24 and 0x26.
                Gte.WriteControl(0, c.T4);
                Gte.WriteControl(1, c.T5);
                c.T4 = b.ReadU32(c.V0 + 0x8);
                if (Pgxp.CpuTracking)
                {
                    Lw(12, c.V0 + 0x8, c.T4);
                }
                c.T5 = b.ReadU32(c.V0 + 0xC);
                if (Pgxp.CpuTracking)
                {
                    Lw(13, c.V0 + 0xC, c.T5);
                }
                c.T6 = b.ReadU32(c.V0 + 0x10);
                if (Pgxp.CpuTracking)
                {
                    Lw(14, c.V0 + 0x10, c.T6);
                }
                Gte.WriteControl(2, c.T4);
                Gte.WriteControl(3, c.T5);
                Gte.WriteControl(4, c.T6);
                c.T4 = b.ReadU32(c.V0 + 0x14);
                if (Pgxp.CpuTracking)
                {
                    Lw(12, c.V0 + 0x14, c.T4);
                }
                c.T5 = b.ReadU32(c.V0 + 0x18);
                if (Pgxp.CpuTracking)
                {
                    Lw(13, c.V0 + 0x18, c.T5);
                }
                Gte.WriteControl(5, c.T4);
                c.T6 = b.ReadU32(c.V0 + 0x1C);
                if (Pgxp.CpuTracking)
                {
                    Lw(14, c.V0 + 0x1C, c.T6);
                }
                Gte.WriteControl(6, c.T5);
                Gte.WriteControl(7, c.T6);
                // T7 counts marks from 0, and T1 walks the mark records starting at the section
                // base.
                c.T7 = 0;
                if (Pgxp.CpuTracking)
                {
                    Move(15, 0, c.T7);
                }
                // T1 starts at the section base itself, so record 0's fields at +0x10 through
                // +0x28 are read from the section starting at S2.
                c.T1 = c.S2;
                if (Pgxp.CpuTracking)
                {
                    Move(9, 18, c.T1);
                }
                // T3 runs 0x10 ahead of T1 from S2, so S2 + T3 is always T1 + 0x10, this mark's
                // first vertex. Both must advance by the same 0x1C.
                c.T3 = 0x10;
                if (Pgxp.CpuTracking)
                {
                    Const(11, c.T3);
                }
                // S0 is reused for the mark count. The accept flag it held is no longer needed
                // once the section has been taken.
                c.S0 = (uint)(short)b.ReadU16(c.S2 + 0xC);
                if (Pgxp.CpuTracking)
                {
                    Lh(16, c.S2 + 0xC, c.S0);
                }
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // Signed compare against the mark count at section +0xC. A count of zero or
                    // less draws nothing from this section.
                    c.V0 = (uint)((((int)c.T7) < ((int)c.S0)) ? 1 : 0);
                    // For example, a count of 3 handles at most marks 0, 1 and 2. T7 then reaches
                    // 3 and the loop ends.
                    if (Pgxp.CpuTracking)
                    {
                        Slt(2, 15, 16, c.V0, ___local_temp__ = c.T7, ___local_temp2__ = c.S0);
                    }
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    // A mark is built only while the packet pointer [S1+4] is below the limit
                    // [S1+8], compared unsigned. Once it runs out, the remaining marks are stepped
                    // over, but the section loop goes on.
                    c.V0 = b.ReadU32(c.S1 + 0x4);
                    // The pointer is read fresh for each mark, because a drawn mark moves it 0x34
                    // forward. For example, pointer 0x800F0000 with limit 0x800F0034 allows one
                    // more packet, and after it the pointer equals the limit and the test fails.
                    if (Pgxp.CpuTracking)
                    {
                        Lw(2, c.S1 + 0x4, c.V0);
                    }
                    c.V1 = b.ReadU32(c.S1 + 0x8);
                    if (Pgxp.CpuTracking)
                    {
                        Lw(3, c.S1 + 0x8, c.V1);
                    }
                    ___local_temp__ = c.V0;
                    ___local_temp2__ = c.V1;
                    c.V0 = (uint)((___local_temp__ < ___local_temp2__) ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        Sltu(2, 2, 3, c.V0, ___local_temp__, ___local_temp2__);
                    }
                    // When this test fails, control falls through to the record step, so T7, T1
                    // and T3 still advance and the loop runs out the count without drawing.
                    if (c.V0 != 0u)
                    {
                        // A null link at +0x28 skips this mark. The quad needs the linked record's
                        // two vertices and its color word.
                        c.V0 = b.ReadU32(c.T1 + 0x28);
                        if (Pgxp.CpuTracking)
                        {
                            Lw(2, c.T1 + 0x28, c.V0);
                        }
                        if (c.V0 == 0u)
                        {
                            c.V1 = c.S2 + c.T3;
                            if (Pgxp.CpuTracking)
                            {
                                Add(3, 18, 11, c.V1, ___local_temp__ = c.S2, ___local_temp2__ = c.T3);
                            }
                        }
                        else
                        {
                            c.V1 = c.S2 + c.T3;
                            if (Pgxp.CpuTracking)
                            {
                                Add(3, 18, 11, c.V1, ___local_temp__ = c.S2, ___local_temp2__ = c.T3);
                            }
                            // The mark's first vertex, the words at record +0x10 and +0x14, goes
                            // into GTE data registers 0 and 1, which Rtps then projects. The Lwc2
                            // calls report the same loads to the tracker.
                            ___local_temp__ = b.ReadU32(c.V1);
                            Gte.Write(0, ___local_temp__);
                            Lwc2(0, c.V1, ___local_temp__);
                            ___local_temp__ = b.ReadU32(c.V1 + 0x4);
                            Gte.Write(1, ___local_temp__);
                            Lwc2(1, c.V1 + 0x4, ___local_temp__);
                            Gte.Rtps(12, false);
                            // Vertex 1's view-space x, y and z go to 0x98, 0x9C and 0xA0.
                            c.V0 = c.S1 + 0x98;
                            if (Pgxp.CpuTracking)
                            {
                                Addi(2, 17, unchecked((short)(0x98)), c.V0, ___local_temp__ = c.S1);
                            }
                            // GTE registers 25–27 (MAC1–MAC3) give the view-space x, y, z of the
                            // vertex just projected. They are saved 16 bytes apart per vertex at
                            // 0x98, 0xA8, 0xB8 and 0xC8, and only x and z are read later.
                            ___local_temp__ = Gte.Read(25);
                            // The three MAC values must be read here, before the next Rtps
                            // overwrites MAC1–MAC3.
                            b.WriteU32(c.V0, ___local_temp__);
                            Swc2(25, c.V0, ___local_temp__);
                            ___local_temp__ = Gte.Read(26);
                            b.WriteU32(c.V0 + 0x4, ___local_temp__);
                            Swc2(26, c.V0 + 0x4, ___local_temp__);
                            ___local_temp__ = Gte.Read(27);
                            b.WriteU32(c.V0 + 0x8, ___local_temp__);
                            Swc2(27, c.V0 + 0x8, ___local_temp__);
                            // A2 is rebuilt from the constant 0x1F800000 instead of taken from S1,
                            // which holds the same value.
                            c.A2 = 0x1F800000;
                            if (Pgxp.CpuTracking)
                            {
                                Lui(6, c.A2);
                            }
                            // [S1+4] is the next free packet. Its address is loaded once here and
                            // stays in A2 for all the packet writes of this mark.
                            c.A2 = b.ReadU32(c.A2 + 0x4);
                            if (Pgxp.CpuTracking)
                            {
                                Lw(6, c.A2 + 0x4, c.A2);
                            }
                            c.V0 = c.A2 + 0x8;
                            if (Pgxp.CpuTracking)
                            {
                                Addi(2, 6, unchecked((short)(0x8)), c.V0, ___local_temp__ = c.A2);
                            }
                            // SXY2 of the first projected vertex has to be stored now, between the
                            // first and second Rtps. After three more projections it has been
                            // shifted out of the screen-coordinate FIFO. The other three are only
                            // read after the fourth Rtps, from SXY0..SXY2.
                            ___local_temp__ = Gte.Read(14);
                            b.WriteU32(c.V0, ___local_temp__);
                            Swc2(14, c.V0, ___local_temp__);
                            ___local_temp__ = c.V1;
                            // V1 advances from record +0x10 to +0x18, the mark's second vertex.
                            // For example, T1 = S2 + 0x1C puts the two vertices at S2 + 0x2C and
                            // S2 + 0x34.
                            c.V1 = c.V1 + 0x8;
                            if (Pgxp.CpuTracking)
                            {
                                Addi(3, 3, unchecked((short)(0x8)), c.V1, ___local_temp__);
                            }
                            ___local_temp__ = b.ReadU32(c.V1);
                            Gte.Write(0, ___local_temp__);
                            Lwc2(0, c.V1, ___local_temp__);
                            ___local_temp__ = b.ReadU32(c.V1 + 0x4);
                            Gte.Write(1, ___local_temp__);
                            Lwc2(1, c.V1 + 0x4, ___local_temp__);
                            Gte.Rtps(12, false);
                            // Vertex 2's view-space values go to 0xA8, 0xAC and 0xB0.
                            c.V0 = c.S1 + 0xA8;
                            if (Pgxp.CpuTracking)
                            {
                                Addi(2, 17, unchecked((short)(0xA8)), c.V0, ___local_temp__ = c.S1);
                            }
                            ___local_temp__ = Gte.Read(25);
                            b.WriteU32(c.V0, ___local_temp__);
                            Swc2(25, c.V0, ___local_temp__);
                            ___local_temp__ = Gte.Read(26);
                            b.WriteU32(c.V0 + 0x4, ___local_temp__);
                            Swc2(26, c.V0 + 0x4, ___local_temp__);
                            ___local_temp__ = Gte.Read(27);
                            b.WriteU32(c.V0 + 0x8, ___local_temp__);
                            Swc2(27, c.V0 + 0x8, ___local_temp__);
                            // The third and fourth corners come from the linked record: its +8
                            // vertex first, then its +0 vertex. The MAC values land at 0xB8 and
                            // 0xC8.
                            c.V0 = b.ReadU32(c.T1 + 0x28);
                            if (Pgxp.CpuTracking)
                            {
                                Lw(2, c.T1 + 0x28, c.V0);
                            }
                            ___local_temp__ = c.V0;
                            c.V0 = c.V0 + 0x8;
                            if (Pgxp.CpuTracking)
                            {
                                Addi(2, 2, unchecked((short)(0x8)), c.V0, ___local_temp__);
                            }
                            ___local_temp__ = b.ReadU32(c.V0);
                            Gte.Write(0, ___local_temp__);
                            Lwc2(0, c.V0, ___local_temp__);
                            ___local_temp__ = b.ReadU32(c.V0 + 0x4);
                            Gte.Write(1, ___local_temp__);
                            Lwc2(1, c.V0 + 0x4, ___local_temp__);
                            Gte.Rtps(12, false);
                            c.V0 = c.S1 + 0xB8;
                            if (Pgxp.CpuTracking)
                            {
                                Addi(2, 17, unchecked((short)(0xB8)), c.V0, ___local_temp__ = c.S1);
                            }
                            ___local_temp__ = Gte.Read(25);
                            b.WriteU32(c.V0, ___local_temp__);
                            Swc2(25, c.V0, ___local_temp__);
                            ___local_temp__ = Gte.Read(26);
                            b.WriteU32(c.V0 + 0x4, ___local_temp__);
                            Swc2(26, c.V0 + 0x4, ___local_temp__);
                            ___local_temp__ = Gte.Read(27);
                            b.WriteU32(c.V0 + 0x8, ___local_temp__);
                            Swc2(27, c.V0 + 0x8, ___local_temp__);
                            // The link is read a third time instead of being kept. Its +0 vertex
                            // is projected last, so it ends up in SXY2.
                            c.T8 = b.ReadU32(c.T1 + 0x28);
                            if (Pgxp.CpuTracking)
                            {
                                Lw(24, c.T1 + 0x28, c.T8);
                            }
                            ___local_temp__ = b.ReadU32(c.T8);
                            Gte.Write(0, ___local_temp__);
                            Lwc2(0, c.T8, ___local_temp__);
                            ___local_temp__ = b.ReadU32(c.T8 + 0x4);
                            Gte.Write(1, ___local_temp__);
                            Lwc2(1, c.T8 + 0x4, ___local_temp__);
                            Gte.Rtps(12, false);
                            c.V0 = c.S1 + 0xC8;
                            if (Pgxp.CpuTracking)
                            {
                                Addi(2, 17, unchecked((short)(0xC8)), c.V0, ___local_temp__ = c.S1);
                            }
                            ___local_temp__ = Gte.Read(25);
                            b.WriteU32(c.V0, ___local_temp__);
                            Swc2(25, c.V0, ___local_temp__);
                            ___local_temp__ = Gte.Read(26);
                            b.WriteU32(c.V0 + 0x4, ___local_temp__);
                            Swc2(26, c.V0 + 0x4, ___local_temp__);
                            ___local_temp__ = Gte.Read(27);
                            b.WriteU32(c.V0 + 0x8, ___local_temp__);
                            Swc2(27, c.V0 + 0x8, ___local_temp__);
                            // Off-screen test on view-space x and z only, y is never looked at.
                            // The segment is dropped only if all four vertices have x ≥ z. One
                            // vertex with x < z keeps it. Example: (x 300, z 200) fails, and (x
                            // 100, z 200) passes.
                            culled = false;
                            c.V0 = b.ReadU32(c.S1 + 0x98);
                            if (Pgxp.CpuTracking)
                            {
                                Lw(2, c.S1 + 0x98, c.V0);
                            }
                            c.V1 = b.ReadU32(c.S1 + 0xA0);
                            if (Pgxp.CpuTracking)
                            {
                                Lw(3, c.S1 + 0xA0, c.V1);
                            }
                            ___local_temp__ = c.V0;
                            ___local_temp2__ = c.V1;
                            // Slot +0x98 holds MAC1 (x) and +0xA0 holds MAC3 (z) of vertex 1.
                            // Later vertices are read at the same offsets plus 0x10 each, and the
                            // comparison is signed.
                            c.V0 = (uint)((((int)___local_temp__) < ((int)___local_temp2__)) ? 1 : 0);
                            if (Pgxp.CpuTracking)
                            {
                                Slt(2, 2, 3, c.V0, ___local_temp__, ___local_temp2__);
                            }
                            // Each nested level is reached only when the vertex before it also had
                            // x ≥ z. The first vertex with x < z leaves culled false and skips the
                            // rest of this side.
                            if (c.V0 == 0u)
                            {
                                c.V0 = b.ReadU32(c.S1 + 0xA8);
                                if (Pgxp.CpuTracking)
                                {
                                    Lw(2, c.S1 + 0xA8, c.V0);
                                }
                                c.V1 = b.ReadU32(c.S1 + 0xB0);
                                if (Pgxp.CpuTracking)
                                {
                                    Lw(3, c.S1 + 0xB0, c.V1);
                                }
                                ___local_temp__ = c.V0;
                                ___local_temp2__ = c.V1;
                                c.V0 = (uint)((((int)___local_temp__) < ((int)___local_temp2__)) ? 1 : 0);
                                if (Pgxp.CpuTracking)
                                {
                                    Slt(2, 2, 3, c.V0, ___local_temp__, ___local_temp2__);
                                }
                                if (c.V0 == 0u)
                                {
                                    c.V0 = b.ReadU32(c.S1 + 0xB8);
                                    if (Pgxp.CpuTracking)
                                    {
                                        Lw(2, c.S1 + 0xB8, c.V0);
                                    }
                                    c.V1 = b.ReadU32(c.S1 + 0xC0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        Lw(3, c.S1 + 0xC0, c.V1);
                                    }
                                    ___local_temp__ = c.V0;
                                    ___local_temp2__ = c.V1;
                                    c.V0 = (uint)((((int)___local_temp__) < ((int)___local_temp2__)) ? 1 : 0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        Slt(2, 2, 3, c.V0, ___local_temp__, ___local_temp2__);
                                    }
                                    if (c.V0 == 0u)
                                    {
                                        c.V0 = b.ReadU32(c.S1 + 0xC8);
                                        if (Pgxp.CpuTracking)
                                        {
                                            Lw(2, c.S1 + 0xC8, c.V0);
                                        }
                                        c.V1 = b.ReadU32(c.S1 + 0xD0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            Lw(3, c.S1 + 0xD0, c.V1);
                                        }
                                        ___local_temp__ = c.V0;
                                        ___local_temp2__ = c.V1;
                                        c.V0 = (uint)((((int)___local_temp__) < ((int)___local_temp2__)) ? 1 : 0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            Slt(2, 2, 3, c.V0, ___local_temp__, ___local_temp2__);
                                        }
                                        // culled becomes true only on this innermost path, after
                                        // all four vertices have failed.
                                        culled = c.V0 == 0u;
                                    }
                                }
                            }
                            // Second side: dropped only if all four vertices have -x ≥ z, that is
                            // x ≤ -z. Example: x = -250 with z = 200 fails this side.
                            if (!culled)
                            {
                                c.V0 = b.ReadU32(c.S1 + 0x98);
                                if (Pgxp.CpuTracking)
                                {
                                    Lw(2, c.S1 + 0x98, c.V0);
                                }
                                c.V1 = b.ReadU32(c.S1 + 0xA0);
                                if (Pgxp.CpuTracking)
                                {
                                    Lw(3, c.S1 + 0xA0, c.V1);
                                }
                                ___local_temp__ = c.V0;
                                // 0 - V0 in unsigned arithmetic gives the same bits as signed
                                // negation. The most negative value, -2147483648, negates to
                                // itself.
                                c.V0 = 0 - c.V0;
                                if (Pgxp.CpuTracking)
                                {
                                    Sub(2, 0, 2, c.V0, 0, ___local_temp__);
                                }
                                ___local_temp__ = c.V0;
                                ___local_temp2__ = c.V1;
                                c.V0 = (uint)((((int)___local_temp__) < ((int)___local_temp2__)) ? 1 : 0);
                                if (Pgxp.CpuTracking)
                                {
                                    Slt(2, 2, 3, c.V0, ___local_temp__, ___local_temp2__);
                                }
                                // The nesting is the same as on the first side: the first vertex
                                // with -x < z ends the chain with culled still false.
                                if (c.V0 == 0u)
                                {
                                    c.V0 = b.ReadU32(c.S1 + 0xA8);
                                    if (Pgxp.CpuTracking)
                                    {
                                        Lw(2, c.S1 + 0xA8, c.V0);
                                    }
                                    c.V1 = b.ReadU32(c.S1 + 0xB0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        Lw(3, c.S1 + 0xB0, c.V1);
                                    }
                                    ___local_temp__ = c.V0;
                                    c.V0 = 0 - c.V0;
                                    if (Pgxp.CpuTracking)
                                    {
                                        Sub(2, 0, 2, c.V0, 0, ___local_temp__);
                                    }
                                    ___local_temp__ = c.V0;
                                    ___local_temp2__ = c.V1;
                                    c.V0 = (uint)((((int)___local_temp__) < ((int)___local_temp2__)) ? 1 : 0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        Slt(2, 2, 3, c.V0, ___local_temp__, ___local_temp2__);
                                    }
                                    if (c.V0 == 0u)
                                    {
                                        c.V0 = b.ReadU32(c.S1 + 0xB8);
                                        if (Pgxp.CpuTracking)
                                        {
                                            Lw(2, c.S1 + 0xB8, c.V0);
                                        }
                                        c.V1 = b.ReadU32(c.S1 + 0xC0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            Lw(3, c.S1 + 0xC0, c.V1);
                                        }
                                        ___local_temp__ = c.V0;
                                        c.V0 = 0 - c.V0;
                                        if (Pgxp.CpuTracking)
                                        {
                                            Sub(2, 0, 2, c.V0, 0, ___local_temp__);
                                        }
                                        ___local_temp__ = c.V0;
                                        ___local_temp2__ = c.V1;
                                        c.V0 = (uint)((((int)___local_temp__) < ((int)___local_temp2__)) ? 1 : 0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            Slt(2, 2, 3, c.V0, ___local_temp__, ___local_temp2__);
                                        }
                                        if (c.V0 == 0u)
                                        {
                                            c.V0 = b.ReadU32(c.S1 + 0xC8);
                                            if (Pgxp.CpuTracking)
                                            {
                                                Lw(2, c.S1 + 0xC8, c.V0);
                                            }
                                            c.V1 = b.ReadU32(c.S1 + 0xD0);
                                            if (Pgxp.CpuTracking)
                                            {
                                                Lw(3, c.S1 + 0xD0, c.V1);
                                            }
                                            ___local_temp__ = c.V0;
                                            c.V0 = 0 - c.V0;
                                            if (Pgxp.CpuTracking)
                                            {
                                                Sub(2, 0, 2, c.V0, 0, ___local_temp__);
                                            }
                                            ___local_temp__ = c.V0;
                                            ___local_temp2__ = c.V1;
                                            c.V0 = (uint)((((int)___local_temp__) < ((int)___local_temp2__)) ? 1 : 0);
                                            if (Pgxp.CpuTracking)
                                            {
                                                Slt(2, 2, 3, c.V0, ___local_temp__, ___local_temp2__);
                                            }
                                            culled = c.V0 == 0u;
                                        }
                                    }
                                }
                            }
                            // When culled is true, neither the packet's colors nor the depth word
                            // is touched for this mark, and the packet pointer stays put.
                            if (!culled)
                            {
                                // Base of the two-entry table indexed by bit 0 of the flag word
                                // read next.
                                c.V0 = 0x80140000;
                                if (Pgxp.CpuTracking)
                                {
                                    Lui(2, c.V0);
                                }
                                ___local_temp__ = c.V0;
                                // 0x80140000 - 0x1B3C = 0x8013E4C4, the table base. For example, a
                                // flag word of 3 has bit 0 set, so the pointer is read from
                                // 0x8013E4C8.
                                c.V0 = c.V0 - 0x1B3C;
                                if (Pgxp.CpuTracking)
                                {
                                    Addi(2, 2, unchecked((short)(-0x1B3C)), c.V0, ___local_temp__);
                                }
                                // The destinations for the last three screen positions are formed
                                // ahead of the reads: A1 = packet+0x14, A0 = packet+0x2C, and V0
                                // (below) = packet+0x20.
                                c.A1 = c.A2 + 0x14;
                                if (Pgxp.CpuTracking)
                                {
                                    Addi(5, 6, unchecked((short)(0x14)), c.A1, ___local_temp__ = c.A2);
                                }
                                // T0 is the mark's flag word at record +0x24. It is used twice:
                                // bit 0 picks the table entry, and the whole word picks the color
                                // source further down.
                                c.T0 = b.ReadU32(c.T1 + 0x24);
                                if (Pgxp.CpuTracking)
                                {
                                    Lw(8, c.T1 + 0x24, c.T0);
                                }
                                c.A0 = c.A2 + 0x2C;
                                if (Pgxp.CpuTracking)
                                {
                                    Addi(4, 6, unchecked((short)(0x2C)), c.A0, ___local_temp__ = c.A2);
                                }
                                c.V1 = c.T0 & 0x1;
                                if (Pgxp.CpuTracking)
                                {
                                    Andi(3, 8, unchecked((ushort)(0x1)), c.V1, ___local_temp__ = c.T0);
                                }
                                ___local_temp__ = c.V1;
                                c.V1 = c.V1 << 2;
                                if (Pgxp.CpuTracking)
                                {
                                    Sll(3, 3, 2, c.V1, ___local_temp__);
                                }
                                ___local_temp__ = c.V1;
                                ___local_temp2__ = c.V0;
                                c.V1 = ___local_temp__ + ___local_temp2__;
                                if (Pgxp.CpuTracking)
                                {
                                    Add(3, 3, 2, c.V1, ___local_temp__, ___local_temp2__);
                                }
                                c.V0 = c.A2 + 0x20;
                                if (Pgxp.CpuTracking)
                                {
                                    Addi(2, 6, unchecked((short)(0x20)), c.V0, ___local_temp__ = c.A2);
                                }
                                // Bit 0 of the flag word picks one of two words in a table. That
                                // word points to the four words copied into packet offsets +0xC,
                                // +0x18, +0x24 and +0x30. Higher flag bits do not change the
                                // choice.
                                c.A3 = b.ReadU32(c.V1);
                                if (Pgxp.CpuTracking)
                                {
                                    Lw(7, c.V1, c.A3);
                                }
                                // After the four Rtps calls, SXY0, SXY1 and SXY2 hold vertices 2,
                                // 3 and 4. Vertex 1 already went to packet +8. Slot +0x14 gets
                                // this mark's +0x18 vertex, +0x20 gets the linked record's +0
                                // vertex and +0x2C gets its +8 vertex. Keep this slot mapping if
                                // the projection order changes.
                                ___local_temp__ = Gte.Read(12);
                                b.WriteU32(c.A1, ___local_temp__);
                                Swc2(12, c.A1, ___local_temp__);
                                ___local_temp__ = Gte.Read(13);
                                b.WriteU32(c.A0, ___local_temp__);
                                Swc2(13, c.A0, ___local_temp__);
                                ___local_temp__ = Gte.Read(14);
                                b.WriteU32(c.V0, ___local_temp__);
                                Swc2(14, c.V0, ___local_temp__);
                                // Averages the four screen depths left by the four Rtps calls. It
                                // depends on no other projection having run since, and the result
                                // (register 7) is parked at [FP], 0x1F800094.
                                Gte.Avsz4();
                                ___local_temp__ = Gte.Read(7);
                                b.WriteU32(c.FP, ___local_temp__);
                                Swc2(7, c.FP, ___local_temp__);
                                // The load at S1+0x94 reads the word that the Swc2 through FP just
                                // wrote, so V0 is the average depth.
                                c.V0 = b.ReadU32(c.S1 + 0x94);
                                if (Pgxp.CpuTracking)
                                {
                                    Lw(2, c.S1 + 0x94, c.V0);
                                }
                                // Depth index = average depth >> 5, plus 50. Example: average 3200
                                // → 100 → 150. T2 keeps the unbiased 100 for the shade step below.
                                c.T2 = (uint)((int)c.V0 >> 5);
                                if (Pgxp.CpuTracking)
                                {
                                    Sra(10, 2, 5, c.T2, ___local_temp__ = c.V0);
                                }
                                c.V1 = c.T2 + 0x32;
                                if (Pgxp.CpuTracking)
                                {
                                    Addi(3, 10, unchecked((short)(0x32)), c.V1, ___local_temp__ = c.T2);
                                }
                                // A biased depth of zero or less stores the value and ends the
                                // whole method, not just this mark. No later mark or section is
                                // drawn this call.
                                if ((int)c.V1 <= 0)
                                {
                                    // On this path the screen positions already written at A2 stay
                                    // in memory, but the packet pointer is not advanced, so that
                                    // space is not claimed. For example, an average of -1600 gives
                                    // -1600 >> 5 = -50, plus 50 = 0, which stops here.
                                    b.WriteU32(c.S1 + 0x94, c.V1);
                                    if (Pgxp.CpuTracking)
                                    {
                                        Sw(3, c.S1 + 0x94, c.V1);
                                    }
                                    done = true;
                                    break;
                                }
                                // The stored biased index is what the link step later reads back
                                // through FP.
                                b.WriteU32(c.S1 + 0x94, c.V1);
                                if (Pgxp.CpuTracking)
                                {
                                    Sw(3, c.S1 + 0x94, c.V1);
                                }
                                c.V0 = 0x80140000;
                                if (Pgxp.CpuTracking)
                                {
                                    Lui(2, c.V0);
                                }
                                // Depth limit: drawing stops for the rest of the call as soon as
                                // the biased index is above the word read here minus 3. Example: a
                                // word of 1024 allows indices up to 1021, and an index of 1022
                                // ends the method.
                                c.V0 = b.ReadU32(c.V0 - 0x1568);
                                // The word is read from 0x80140000 - 0x1568 = 0x8013EA98, and it
                                // is read again for every mark.
                                if (Pgxp.CpuTracking)
                                {
                                    Lw(2, c.V0 - 0x1568, c.V0);
                                }
                                ___local_temp__ = c.V0;
                                c.V0 = c.V0 - 0x3;
                                if (Pgxp.CpuTracking)
                                {
                                    Addi(2, 2, unchecked((short)(-0x3)), c.V0, ___local_temp__);
                                }
                                ___local_temp__ = c.V0;
                                ___local_temp2__ = c.V1;
                                // The compare is signed: V0 is 1 when (limit word - 3) < biased
                                // index.
                                c.V0 = (uint)((((int)___local_temp__) < ((int)___local_temp2__)) ? 1 : 0);
                                if (Pgxp.CpuTracking)
                                {
                                    Slt(2, 2, 3, c.V0, ___local_temp__, ___local_temp2__);
                                }
                                if (c.V0 != 0u)
                                {
                                    done = true;
                                    break;
                                }
                                // A nonzero flag word gives all four corners S3 (0x404040 in its
                                // low 24 bits). Zero takes corners at +4 and +0x10 from this
                                // mark's +0x20 word, and corners at +0x1C and +0x28 from the
                                // linked record's +0x10 word.
                                if (c.T0 != 0u)
                                {
                                    // The color words sit at +4, +0x10, +0x1C and +0x28, one per
                                    // corner. Each is followed by that corner's screen position
                                    // (+8, +0x14, +0x20, +0x2C) and by a word from the A3 entry
                                    // (+0xC, +0x18, +0x24, +0x30).
                                    b.WriteU32(c.A2 + 0x4, c.S3);
                                    if (Pgxp.CpuTracking)
                                    {
                                        Sw(19, c.A2 + 0x4, c.S3);
                                    }
                                    b.WriteU32(c.A2 + 0x10, c.S3);
                                    if (Pgxp.CpuTracking)
                                    {
                                        Sw(19, c.A2 + 0x10, c.S3);
                                    }
                                    b.WriteU32(c.A2 + 0x28, c.S3);
                                    if (Pgxp.CpuTracking)
                                    {
                                        Sw(19, c.A2 + 0x28, c.S3);
                                    }
                                    b.WriteU32(c.A2 + 0x1C, c.S3);
                                    if (Pgxp.CpuTracking)
                                    {
                                        Sw(19, c.A2 + 0x1C, c.S3);
                                    }
                                }
                                else
                                {
                                    // The color follows the vertex. +4 and +0x10 belong to the
                                    // mark's two vertices, so they take the mark's +0x20 word.
                                    // +0x1C and +0x28 belong to the linked record's +0 and +8
                                    // vertices, so they take its +0x10 word.
                                    c.V0 = b.ReadU32(c.T1 + 0x20);
                                    if (Pgxp.CpuTracking)
                                    {
                                        Lw(2, c.T1 + 0x20, c.V0);
                                    }
                                    b.WriteU32(c.A2 + 0x4, c.V0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        Sw(2, c.A2 + 0x4, c.V0);
                                    }
                                    c.V0 = b.ReadU32(c.T1 + 0x20);
                                    if (Pgxp.CpuTracking)
                                    {
                                        Lw(2, c.T1 + 0x20, c.V0);
                                    }
                                    b.WriteU32(c.A2 + 0x10, c.V0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        Sw(2, c.A2 + 0x10, c.V0);
                                    }
                                    // The link is re-read from T1+0x28 for each of the two stores
                                    // instead of being kept in a register.
                                    c.V0 = b.ReadU32(c.T1 + 0x28);
                                    if (Pgxp.CpuTracking)
                                    {
                                        Lw(2, c.T1 + 0x28, c.V0);
                                    }
                                    c.V0 = b.ReadU32(c.V0 + 0x10);
                                    if (Pgxp.CpuTracking)
                                    {
                                        Lw(2, c.V0 + 0x10, c.V0);
                                    }
                                    b.WriteU32(c.A2 + 0x28, c.V0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        Sw(2, c.A2 + 0x28, c.V0);
                                    }
                                    c.V0 = b.ReadU32(c.T1 + 0x28);
                                    if (Pgxp.CpuTracking)
                                    {
                                        Lw(2, c.T1 + 0x28, c.V0);
                                    }
                                    c.V0 = b.ReadU32(c.V0 + 0x10);
                                    if (Pgxp.CpuTracking)
                                    {
                                        Lw(2, c.V0 + 0x10, c.V0);
                                    }
                                    b.WriteU32(c.A2 + 0x1C, c.V0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        Sw(2, c.A2 + 0x1C, c.V0);
                                    }
                                }
                                c.V0 = 0x3E;
                                if (Pgxp.CpuTracking)
                                {
                                    Const(2, c.V0);
                                }
                                // The two byte writes must follow the four color words. The color
                                // word at +4 covers byte +7, and the tag word at +0 covers byte
                                // +3. Byte +7 ends as 0x3E whatever color was written.
                                b.WriteU8(c.A2 + 0x7, (byte)c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    // Byte stores are reported to the tracker through
                                    // InvalidateMem, not through a typed store call.
                                    InvalidateMem(c.A2 + 0x7, c.V0);
                                }
                                c.V0 = 0xC;
                                if (Pgxp.CpuTracking)
                                {
                                    Const(2, c.V0);
                                }
                                b.WriteU8(c.A2 + 0x3, (byte)c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    InvalidateMem(c.A2 + 0x3, c.V0);
                                }
                                // All four words of the A3 entry are loaded before any of them is
                                // stored, and they then go to +0xC, +0x18, +0x24 and +0x30 of the
                                // packet.
                                c.V0 = b.ReadU32(c.A3);
                                if (Pgxp.CpuTracking)
                                {
                                    Lw(2, c.A3, c.V0);
                                }
                                c.V1 = b.ReadU32(c.A3 + 0x4);
                                if (Pgxp.CpuTracking)
                                {
                                    Lw(3, c.A3 + 0x4, c.V1);
                                }
                                c.A0 = b.ReadU32(c.A3 + 0x8);
                                if (Pgxp.CpuTracking)
                                {
                                    Lw(4, c.A3 + 0x8, c.A0);
                                }
                                c.A1 = b.ReadU32(c.A3 + 0xC);
                                if (Pgxp.CpuTracking)
                                {
                                    Lw(5, c.A3 + 0xC, c.A1);
                                }
                                b.WriteU32(c.A2 + 0xC, c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    Sw(2, c.A2 + 0xC, c.V0);
                                }
                                b.WriteU32(c.A2 + 0x18, c.V1);
                                if (Pgxp.CpuTracking)
                                {
                                    Sw(3, c.A2 + 0x18, c.V1);
                                }
                                // 0xFFFF in the halfword at +0xE, just copied from the first word
                                // of the A3 entry, marks an entry whose halfword is replaced by a
                                // distance-picked one from a table. ReadU16 zero-extends, so only
                                // an exact 0xFFFF matches.
                                c.V1 = b.ReadU16(c.A2 + 0xE);
                                if (Pgxp.CpuTracking)
                                {
                                    Lh(3, c.A2 + 0xE, c.V1);
                                }
                                c.V0 = 0xFFFF;
                                if (Pgxp.CpuTracking)
                                {
                                    Ori(2, 0, unchecked((ushort)(0xFFFF)), c.V0, ___local_temp__ = 0);
                                }
                                b.WriteU32(c.A2 + 0x24, c.A0);
                                if (Pgxp.CpuTracking)
                                {
                                    Sw(4, c.A2 + 0x24, c.A0);
                                }
                                // Both branches store the fourth word at +0x30. Only the 0xFFFF
                                // case then goes on to replace the halfword at +0xE.
                                if (c.V1 != c.V0)
                                {
                                    b.WriteU32(c.A2 + 0x30, c.A1);
                                    if (Pgxp.CpuTracking)
                                    {
                                        Sw(5, c.A2 + 0x30, c.A1);
                                    }
                                }
                                else
                                {
                                    b.WriteU32(c.A2 + 0x30, c.A1);
                                    if (Pgxp.CpuTracking)
                                    {
                                        Sw(5, c.A2 + 0x30, c.A1);
                                    }
                                    // Step = ((T2 - signed [S1+0xDC]) << 4) >> [S1+0xDE]. The
                                    // shift is arithmetic and its count uses only the low 5 bits,
                                    // so 33 acts as 1. Example: T2 100, 40 and 6 give (60 * 16) >>
                                    // 6 = 15.
                                    c.V0 = b.ReadU16(c.S1 + 0xDC);
                                    // ReadU16 zero-extends the word at S1+0xDC. The shift left and
                                    // arithmetic shift right by 16 then make it signed, so for
                                    // example 0xFFD8 becomes -40.
                                    if (Pgxp.CpuTracking)
                                    {
                                        Lh(2, c.S1 + 0xDC, c.V0);
                                    }
                                    c.V1 = b.ReadU16(c.S1 + 0xDE);
                                    if (Pgxp.CpuTracking)
                                    {
                                        Lh(3, c.S1 + 0xDE, c.V1);
                                    }
                                    ___local_temp__ = c.V0;
                                    c.V0 = c.V0 << 16;
                                    if (Pgxp.CpuTracking)
                                    {
                                        Sll(2, 2, 16, c.V0, ___local_temp__);
                                    }
                                    ___local_temp__ = c.V0;
                                    c.V0 = (uint)((int)c.V0 >> 16);
                                    if (Pgxp.CpuTracking)
                                    {
                                        Sra(2, 2, 16, c.V0, ___local_temp__);
                                    }
                                    ___local_temp__ = c.T2;
                                    ___local_temp2__ = c.V0;
                                    // T2 is the unbiased value (average >> 5), set before the
                                    // biased value was stored.
                                    c.V0 = ___local_temp__ - ___local_temp2__;
                                    if (Pgxp.CpuTracking)
                                    {
                                        Sub(2, 10, 2, c.V0, ___local_temp__, ___local_temp2__);
                                    }
                                    ___local_temp__ = c.V0;
                                    c.V0 = c.V0 << 4;
                                    if (Pgxp.CpuTracking)
                                    {
                                        Sll(2, 2, 4, c.V0, ___local_temp__);
                                    }
                                    ___local_temp__ = c.V1;
                                    ___local_temp2__ = c.V0;
                                    c.V1 = (uint)((int)___local_temp2__ >> ((int)___local_temp__ & 0x1F));
                                    if (Pgxp.CpuTracking)
                                    {
                                        Sra(3, 2, (int)___local_temp__ & 0x1F, c.V1, ___local_temp2__);
                                    }
                                    // Clamps the step to 0..15 and doubles it into a byte offset,
                                    // 0..30. Negative steps become 0, and 16 or more becomes 15.
                                    // Example: T2 30 with 40 and 6 gives -160 >> 6 = -3 → 0.
                                    if ((int)c.V1 >= 0)
                                    {
                                        c.V0 = (uint)(((int)c.V1 < 16) ? 1 : 0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            Slti(2, 3, unchecked((short)(0x10)), c.V0, ___local_temp__ = c.V1);
                                        }
                                        // For example, step 7 gives byte offset 14, while step 20
                                        // fails the < 16 test, is replaced by 15 and gives 30.
                                        if (c.V0 != 0u)
                                        {
                                            ___local_temp__ = c.V1;
                                            c.V1 = c.V1 << 1;
                                            if (Pgxp.CpuTracking)
                                            {
                                                Sll(3, 3, 1, c.V1, ___local_temp__);
                                            }
                                        }
                                        else
                                        {
                                            ___local_temp__ = c.V1;
                                            c.V1 = c.V1 << 1;
                                            if (Pgxp.CpuTracking)
                                            {
                                                Sll(3, 3, 1, c.V1, ___local_temp__);
                                            }
                                            c.V1 = 0xF;
                                            if (Pgxp.CpuTracking)
                                            {
                                                Const(3, c.V1);
                                            }
                                            ___local_temp__ = c.V1;
                                            c.V1 = c.V1 << 1;
                                            if (Pgxp.CpuTracking)
                                            {
                                                Sll(3, 3, 1, c.V1, ___local_temp__);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        c.V0 = (uint)(((int)c.V1 < 16) ? 1 : 0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            Slti(2, 3, unchecked((short)(0x10)), c.V0, ___local_temp__ = c.V1);
                                        }
                                        c.V1 = 0;
                                        if (Pgxp.CpuTracking)
                                        {
                                            Move(3, 0, c.V1);
                                        }
                                        ___local_temp__ = c.V1;
                                        c.V1 = c.V1 << 1;
                                        if (Pgxp.CpuTracking)
                                        {
                                            Sll(3, 3, 1, c.V1, ___local_temp__);
                                        }
                                    }
                                    // Table row = halfword [A3+0xA] * 32 bytes, so 16 halfword
                                    // entries per row. The column is the clamped step. Example:
                                    // row 2 and step 15 read table + 64 + 30 = table + 94.
                                    c.T8 = 0x80120000;
                                    if (Pgxp.CpuTracking)
                                    {
                                        Lui(24, c.T8);
                                    }
                                    // ReadU16 zero-extends, so the row index runs from 0 to 65535
                                    // and is never negative.
                                    c.V0 = b.ReadU16(c.A3 + 0xA);
                                    if (Pgxp.CpuTracking)
                                    {
                                        Lh(2, c.A3 + 0xA, c.V0);
                                    }
                                    ___local_temp__ = c.T8;
                                    // The table base is 0x80120000 + 0x236C = 0x8012236C.
                                    c.T8 = c.T8 + 0x236C;
                                    if (Pgxp.CpuTracking)
                                    {
                                        Addi(24, 24, unchecked((short)(0x236C)), c.T8, ___local_temp__);
                                    }
                                    ___local_temp__ = c.V0;
                                    c.V0 = c.V0 << 5;
                                    if (Pgxp.CpuTracking)
                                    {
                                        Sll(2, 2, 5, c.V0, ___local_temp__);
                                    }
                                    ___local_temp__ = c.V1;
                                    ___local_temp2__ = c.V0;
                                    c.V1 = ___local_temp__ + ___local_temp2__;
                                    if (Pgxp.CpuTracking)
                                    {
                                        Add(3, 3, 2, c.V1, ___local_temp__, ___local_temp2__);
                                    }
                                    ___local_temp__ = c.V1;
                                    ___local_temp2__ = c.T8;
                                    c.V1 = ___local_temp__ + ___local_temp2__;
                                    if (Pgxp.CpuTracking)
                                    {
                                        Add(3, 3, 24, c.V1, ___local_temp__, ___local_temp2__);
                                    }
                                    // The entry is read zero-extended and stored back as 16 bits
                                    // at packet +0xE, replacing the 0xFFFF.
                                    c.V0 = b.ReadU16(c.V1);
                                    if (Pgxp.CpuTracking)
                                    {
                                        Lh(2, c.V1, c.V0);
                                    }
                                    b.WriteU16(c.A2 + 0xE, (ushort)c.V0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        Sh(2, c.A2 + 0xE, c.V0);
                                    }
                                }
                                // Reload of the packet pointer that this packet occupies, before
                                // it is linked and the pointer advanced.
                                c.A2 = b.ReadU32(c.S1 + 4);
                                if (Pgxp.CpuTracking)
                                {
                                    Lw(6, c.S1 + 4, c.A2);
                                }
                                // T4 takes the biased index from the word at FP, and T5 takes the
                                // list base from the word at S1.
                                c.T4 = b.ReadU32(c.FP);
                                if (Pgxp.CpuTracking)
                                {
                                    Lw(12, c.FP, c.T4);
                                }
                                c.T5 = b.ReadU32(c.S1);
                                if (Pgxp.CpuTracking)
                                {
                                    Lw(13, c.S1, c.T5);
                                }
                                // The packet pointer advances by 0x34 before linking. If the
                                // pointer is still below the limit at [S1+8] for the next mark,
                                // the next packet goes directly after this one.
                                c.T6 = c.A2 + 0x34;
                                if (Pgxp.CpuTracking)
                                {
                                    Addi(14, 6, unchecked((short)(0x34)), c.T6, ___local_temp__ = c.A2);
                                }
                                // Slot address = [S1] + depth index * 4. [FP] holds the biased
                                // index stored above, not the raw average. Example: average depth
                                // 3200 gives index 150, so the slot is at base + 600.
                                ___local_temp__ = c.T4;
                                c.T4 = c.T4 << 2;
                                if (Pgxp.CpuTracking)
                                {
                                    Sll(12, 12, 2, c.T4, ___local_temp__);
                                }
                                ___local_temp__ = c.T5;
                                ___local_temp2__ = c.T4;
                                c.T5 = ___local_temp__ + ___local_temp2__;
                                if (Pgxp.CpuTracking)
                                {
                                    Add(13, 13, 12, c.T5, ___local_temp__, ___local_temp2__);
                                }
                                // The advanced pointer is written before linking, so the limit
                                // test for the next mark sees it.
                                b.WriteU32(c.S1 + 0x4, c.T6);
                                if (Pgxp.CpuTracking)
                                {
                                    Sw(14, c.S1 + 0x4, c.T6);
                                }
                                // Reads the old link out of the depth slot before the packet is
                                // written there. ReadWordLeft at slot+2 takes the slot's low three
                                // bytes into bits 8–31 of T6 and keeps T6's low byte. The >> 8
                                // then leaves the slot's 24-bit link alone in the low 24 bits.
                                // This read must stay ahead of the WriteWordLeft below, or the
                                // packet would link to itself and drop whatever list was already
                                // hanging off that slot.
                                c.T6 = b.ReadWordLeft(c.T6, c.T5 + 0x2);
                                if (Pgxp.CpuTracking)
                                {
                                    // The merged read is reported by invalidating register 14's
                                    // tracked value, not through a load call.
                                    Invalidate(14);
                                }
                                // The tag word is the old link in its low 24 bits with 0x0C in the
                                // top byte. That is 12 words after the tag, matching the 0x34-byte
                                // (13-word) packet.
                                c.T4 = 0xC000000;
                                if (Pgxp.CpuTracking)
                                {
                                    Lui(12, c.T4);
                                }
                                // For example, a slot word of 0x00ABCDEF read at slot+2 gives T6 =
                                // 0xABCDEFxx. The >> 8 gives 0x00ABCDEF, and the Or makes the tag
                                // 0x0CABCDEF.
                                ___local_temp__ = c.T6;
                                c.T6 = c.T6 >> 8;
                                if (Pgxp.CpuTracking)
                                {
                                    Srl(14, 14, 8, c.T6, ___local_temp__);
                                }
                                ___local_temp__ = c.T6;
                                ___local_temp2__ = c.T4;
                                c.T6 = ___local_temp__ | ___local_temp2__;
                                if (Pgxp.CpuTracking)
                                {
                                    Bitwise(14, 14, 12, c.T6, ___local_temp__, ___local_temp2__);
                                }
                                // For example, packet address 0x80123456 gives T4 = 0x12345600.
                                // Stored by WriteWordLeft at slot+2 on a word-aligned slot, bytes
                                // 0x56, 0x34 and 0x12 fill slot bytes 0, 1 and 2, so the slot's
                                // low 24 bits become 0x123456.
                                c.T4 = c.A2 << 8;
                                if (Pgxp.CpuTracking)
                                {
                                    Sll(12, 6, 8, c.T4, ___local_temp__ = c.A2);
                                }
                                // The tag is written after the old link has been captured in T6
                                // and before the slot is updated. Both writes use A2, the address
                                // just reserved.
                                b.WriteU32(c.A2, c.T6);
                                if (Pgxp.CpuTracking)
                                {
                                    Sw(14, c.A2, c.T6);
                                }
                                // Puts the low 24 bits of the packet address (A2 << 8, written by
                                // WriteWordLeft at slot+2) into the slot's low three bytes and
                                // leaves its top byte alone. The new packet becomes the head of
                                // that slot's list, and its tag already points at the old head.
                                b.WriteWordLeft(c.T5 + 0x2, c.T4);
                                if (Pgxp.CpuTracking)
                                {
                                    InvalidateMem(c.T5 + 0x2, c.T4);
                                }
                            }
                        }
                    }
                    // Records are 0x1C bytes apart. T1, T3 and T7 must step together.
                    ___local_temp__ = c.T1;
                    // For example, record 2 is at S2 + 0x38, with T3 = 0x48, so its first vertex
                    // is at S2 + 0x48.
                    c.T1 = c.T1 + 0x1C;
                    if (Pgxp.CpuTracking)
                    {
                        Addi(9, 9, unchecked((short)(0x1C)), c.T1, ___local_temp__);
                    }
                    ___local_temp__ = c.T3;
                    c.T3 = c.T3 + 0x1C;
                    if (Pgxp.CpuTracking)
                    {
                        Addi(11, 11, unchecked((short)(0x1C)), c.T3, ___local_temp__);
                    }
                    ___local_temp__ = c.T7;
                    c.T7 = c.T7 + 0x1;
                    if (Pgxp.CpuTracking)
                    {
                        Addi(15, 15, unchecked((short)(0x1)), c.T7, ___local_temp__);
                    }
                }
                // If the mark loop was left by a depth stop, this check ends the outer loop too,
                // so no later section is visited.
                if (done)
                {
                    break;
                }
            }
            // Shared exit: the early stops and the -1 stop all restore the saved registers here.
            c.RA = b.ReadU32(c.SP + 0x54);
            if (Pgxp.CpuTracking)
            {
                Lw(31, c.SP + 0x54, c.RA);
            }
            c.FP = b.ReadU32(c.SP + 0x50);
            if (Pgxp.CpuTracking)
            {
                Lw(30, c.SP + 0x50, c.FP);
            }
            c.S7 = b.ReadU32(c.SP + 0x4C);
            if (Pgxp.CpuTracking)
            {
                Lw(23, c.SP + 0x4C, c.S7);
            }
            c.S6 = b.ReadU32(c.SP + 0x48);
            if (Pgxp.CpuTracking)
            {
                Lw(22, c.SP + 0x48, c.S6);
            }
            c.S5 = b.ReadU32(c.SP + 0x44);
            if (Pgxp.CpuTracking)
            {
                Lw(21, c.SP + 0x44, c.S5);
            }
            c.S4 = b.ReadU32(c.SP + 0x40);
            if (Pgxp.CpuTracking)
            {
                Lw(20, c.SP + 0x40, c.S4);
            }
            c.S3 = b.ReadU32(c.SP + 0x3C);
            if (Pgxp.CpuTracking)
            {
                Lw(19, c.SP + 0x3C, c.S3);
            }
            c.S2 = b.ReadU32(c.SP + 0x38);
            if (Pgxp.CpuTracking)
            {
                Lw(18, c.SP + 0x38, c.S2);
            }
            c.S1 = b.ReadU32(c.SP + 0x34);
            if (Pgxp.CpuTracking)
            {
                Lw(17, c.SP + 0x34, c.S1);
            }
            c.S0 = b.ReadU32(c.SP + 0x30);
            if (Pgxp.CpuTracking)
            {
                Lw(16, c.SP + 0x30, c.S0);
            }
            ___local_temp__ = c.SP;
            // This adds back exactly the 0x58 taken in the prologue, so the caller sees SP as it
            // was on entry.
            c.SP = c.SP + 0x58;
            if (Pgxp.CpuTracking)
            {
                Addi(29, 29, unchecked((short)(0x58)), c.SP, ___local_temp__);
            }
            return;
        }
    }
}
