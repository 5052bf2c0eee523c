/*
 * Sorts an array in emulated memory in place with a recursive quicksort that orders elements
 * through a caller-supplied compare routine and swaps them byte by byte. qsort_Orig takes the base
 * address in A0, the element count in A1, the element size in A2 and the compare routine's address
 * in A3, and keeps them in saved registers across its calls. It moves the middle element to the
 * front as the pivot and walks the other elements, calling the compare routine through
 * Dispatcher.Call. It gathers the smaller elements behind the pivot with _swap, places the pivot,
 * then recurses on both sides. _swap and typeofbigfile run a hook from __HookSlots when one is
 * installed and otherwise fall through to the original body. When Pgxp.CpuTracking is on, each
 * register or memory step is mirrored to PgxpCpu using MIPS register numbers, where 29 is SP and
 * 31 is RA.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        #region Generated Functions

        /// <summary>
        /// Expects A0 = array base, A1 = element count, A2 = element size in bytes and A3 = address
        /// of a compare routine. That routine gets two element addresses in A0 and A1 and returns a
        /// signed result in V0. Counts below 2 only save and restore registers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void qsort_Orig(CpuContext c, IMemory mi)
        {
            var m = (PSMemory)mi;
            var oldSP = c.SP;
            // Opens a 0x38-byte frame. S0–S7 and RA are saved at offsets 0x10–0x30 and reloaded
            // from the same slots before SP is raised back by 0x38, so the save and restore
            // offsets must stay paired.
            c.SP = unchecked(c.SP - 0x38);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-0x38)), c.SP, oldSP);
            m.WriteU32(c.SP + 0x24, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0x24, c.S5);
            // The inputs move into saved registers (S5 count, S3 size, S7 compare routine, S4
            // base) because the compare routine and the _swap calls overwrite A0–A3.
            c.S5 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 5, c.S5);
            m.WriteU32(c.SP + 0x1C, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x1C, c.S3);
            c.S3 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 6, c.S3);
            m.WriteU32(c.SP + 0x2C, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 0x2C, c.S7);
            c.S7 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(23, 7, c.S7);
            m.WriteU32(c.SP + 0x20, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x20, c.S4);
            c.S4 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 4, c.S4);
            m.WriteU32(c.SP + 0x18, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x18, c.S2);
            uint baseAddr = c.S4, elemSize = c.S3;
            // S2 walks the elements after the pivot, starting at the second element (base + size).
            c.S2 = baseAddr + elemSize;
            if (Pgxp.CpuTracking) PgxpCpu.Add(18, 20, 19, c.S2, baseAddr, elemSize);
            m.WriteU32(c.SP + 0x28, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 0x28, c.S6);
            // S6 counts the elements that compare less than the pivot; it becomes the size of the
            // left partition.
            c.S6 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(22, 0, c.S6);
            uint count = c.S5;
            // This is an unsigned test, so counts 0 and 1 both take the early path and leave the
            // array untouched.
            c.V0 = (uint)(c.S5 < 2 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 21, (ushort)2, c.V0, count);
            m.WriteU32(c.SP + 0x30, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x30, c.RA);
            m.WriteU32(c.SP + 0x14, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14, c.S1);
            // S0 is saved on both branches, so the single restore at the end is valid whichever
            // path runs.
            if (c.V0 != 0)
            {
                m.WriteU32(c.SP + 0x10, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
            }
            else
            {
                m.WriteU32(c.SP + 0x10, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
                c.V0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Exactly two elements are handled by one compare and an optional swap rather than
                // a partition pass.
                if (c.S5 != c.V0)
                {
                    uint half = c.S5;
                    c.V0 = c.S5 >> 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 21, 1, c.V0, half);
                    uint pivotIndex = c.V0, size = c.S3;
                    // This gives the byte offset of the middle element. For count 5 and size 8,
                    // the index is 5 >> 1 = 2 and LO = 16, so the pivot is at base + 16. Only the
                    // low 32 bits in LO are used.
                    long product = (long)(int)pivotIndex * (long)(int)size;
                    c.LO = (uint)product; c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 19, c.HI, c.LO, pivotIndex, size, true);
                    c.A0 = c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                    c.A2 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
                    // S1 marks the last element known to be less than the pivot and starts on the
                    // pivot slot at base. S0 is the index of the element being examined and starts
                    // at 1.
                    c.S1 = c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 20, c.S1);
                    c.S0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                    c.V1 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                    uint arrayBase = c.S4, pivotOffset = c.V1;
                    c.A1 = arrayBase + pivotOffset;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 20, 3, c.A1, arrayBase, pivotOffset);
                    c.RA = 0x800E6A10;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Swaps the middle element into slot 0 so the pivot sits at base for the whole
                    // pass.
                    _swap(c, m);
                    uint index = c.S0, total = c.S5;
                    // This test is always true here because count is above 2; it guards entry to
                    // the partition loop.
                    c.V0 = (uint)(index < total ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 16, 21, c.V0, index, total);
                    if (c.V0 != 0)
                    {
                        while (true)
                        {
                            // Lets pending emulated interrupts run once per examined element.
                            Interrupts.Poll(c, m);
                            // Compares the current element (A0 = S2) against the pivot at base (A1
                            // = S4).
                            c.A0 = c.S2;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                            c.A1 = c.S4;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                            c.RA = 0x800E6A28;
                            Dispatcher.Call(c, m, c.S7);
                            // A negative signed result means the element sorts before the pivot.
                            // Zero and positive results leave the element where it is, to the
                            // right of the less-than group.
                            if ((int)c.V0 < 0)
                            {
                                uint lastLess = c.S1, step = c.S3;
                                c.S1 = lastLess + step;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 19, c.S1, lastLess, step);
                                // When the less-than boundary has reached the current element,
                                // both addresses name the same element and no swap is needed.
                                // Otherwise the element is swapped into the new boundary slot.
                                if (c.S2 == c.S1)
                                {
                                    uint lessCount = c.S6;
                                    c.S6 = c.S6 + 1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 22, (short)1, c.S6, lessCount);
                                }
                                else
                                {
                                    uint lessCount = c.S6;
                                    c.S6 = c.S6 + 1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 22, (short)1, c.S6, lessCount);
                                    c.A0 = c.S2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                                    c.A1 = c.S1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                                    c.A2 = c.S3;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
                                    c.RA = 0x800E6A4C;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    _swap(c, m);
                                }
                            }
                            uint current = c.S0;
                            c.S0 = c.S0 + 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, current);
                            uint next = c.S0, limit = c.S5;
                            c.V0 = (uint)(next < limit ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 16, 21, c.V0, next, limit);
                            // Leaves once all count - 1 elements after the pivot are examined; S2
                            // advances only when another element remains.
                            if (c.V0 == 0) break;
                            uint element = c.S2, width = c.S3;
                            c.S2 = element + width;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(18, 18, 19, c.S2, element, width);
                        }
                        // This extra advance leaves S2 past the last element; nothing later reads
                        // it before it is restored.
                        uint cursor = c.S2, stride = c.S3;
                        c.S2 = cursor + stride;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(18, 18, 19, c.S2, cursor, stride);
                    }
                    // Moves the pivot from base into S1, the last less-than slot, which is its
                    // final sorted position. With no smaller elements S1 is still base and the
                    // swap is skipped.
                    if (c.S1 == c.S4)
                    {
                        c.A0 = c.S4;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                    }
                    else
                    {
                        c.A0 = c.S4;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                        c.A1 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                        c.A2 = c.S3;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
                        c.RA = 0x800E6A70;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        _swap(c, m);
                    }
                    // Recurses on the S6 elements before the pivot, which start at base.
                    c.A0 = c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                    c.A1 = c.S6;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                    c.A2 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
                    c.A3 = c.S7;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 23, c.A3);
                    c.RA = 0x800E6A84;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    qsort(c, m);
                    // The right partition starts one element past the pivot and holds count - less
                    // - 1 elements. For count 5 with 2 smaller elements, the pivot lands at base +
                    // 2*size and the right call gets base + 3*size with 2 elements.
                    uint lastLessAddr = c.S1, elemWidth = c.S3;
                    c.A0 = lastLessAddr + elemWidth;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 19, c.A0, lastLessAddr, elemWidth);
                    uint n = c.S5, lessTotal = c.S6;
                    c.A1 = n - lessTotal;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 21, 22, c.A1, n, lessTotal);
                    uint remaining = c.A1;
                    c.A1 = c.A1 - 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)(-1), c.A1, remaining);
                    c.A2 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
                    c.A3 = c.S7;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 23, c.A3);
                    c.RA = 0x800E6A9C;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    qsort(c, m);
                }
                else
                {
                    // In the two-element case A0 still holds base from entry and A1 becomes base +
                    // size. The shifted value in V0 is overwritten by the compare result.
                    uint pairCount = c.S5;
                    c.V0 = c.S5 >> 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 21, 1, c.V0, pairCount);
                    c.A1 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                    c.RA = 0x800E69D4;
                    Dispatcher.Call(c, m, c.S7);
                    // The pair is swapped only when the compare result is positive, so two equal
                    // elements keep their order.
                    if ((int)c.V0 <= 0)
                    {
                        c.A0 = c.S4;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                    }
                    else
                    {
                        c.A0 = c.S4;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                        c.A1 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                        c.A2 = c.S3;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
                        c.RA = 0x800E69E8;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        _swap(c, m);
                    }
                }
            }
            // Restores RA, S7 down to S0 and then SP from the frame written on entry, so the
            // caller's saved registers survive the recursion.
            c.RA = m.ReadU32(c.SP + 0x30);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x30, c.RA);
            c.S7 = m.ReadU32(c.SP + 0x2C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 0x2C, c.S7);
            c.S6 = m.ReadU32(c.SP + 0x28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 0x28, c.S6);
            c.S5 = m.ReadU32(c.SP + 0x24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x24, c.S5);
            c.S4 = m.ReadU32(c.SP + 0x20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x20, c.S4);
            c.S3 = m.ReadU32(c.SP + 0x1C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x1C, c.S3);
            c.S2 = m.ReadU32(c.SP + 0x18);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x18, c.S2);
            c.S1 = m.ReadU32(c.SP + 0x14);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14, c.S1);
            c.S0 = m.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
            uint spBefore = c.SP;
            c.SP = c.SP + 0x38;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)56, c.SP, spBefore);
        }

        /// <summary>
        /// Runs the hook in slot 1744 in place of the original swap when one is installed; the
        /// original body is then skipped entirely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1744)]
        public static void _swap(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1744];
            if (hook != null)
            {
                hook.Invoke(c, m);
                return;
            }
            _swap_Orig(c, m);
        }

        /// <summary>
        /// Swaps A2 bytes between the blocks at A0 and A1, one byte per iteration, with A3 as the
        /// offset; a length of zero changes no memory. It overwrites A0, A1, A3, V0, V1, T0 and T1,
        /// so callers keep what they need in S registers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _swap_Orig(CpuContext c, IMemory mi)
        {
            var m = (PSMemory)mi;
            // The block addresses are copied to T0 and T1 because A0 and A1 are reused inside the
            // loop for the second address and a loaded byte.
            c.T0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(8, 4, c.T0);
            c.T1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(9, 5, c.T1);
            if (c.A2 == 0)
            {
                c.A3 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            }
            else
            {
                c.A3 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    uint firstBase = c.T0, firstOffset = c.A3;
                    c.V1 = firstBase + firstOffset;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 8, 7, c.V1, firstBase, firstOffset);
                    uint secondBase = c.T1, secondOffset = c.A3;
                    c.A0 = secondBase + secondOffset;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 9, 7, c.A0, secondBase, secondOffset);
                    // Both bytes are read before either is written, so each pair is exchanged
                    // rather than one byte overwriting the other.
                    c.A1 = m.ReadU8(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                    c.V0 = m.ReadU8(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    uint position = c.A3;
                    c.A3 = c.A3 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)1, c.A3, position);
                    // The first block gets its new byte at once. The matching write into the
                    // second block happens before the next iteration or, for the last byte, after
                    // the loop, so every offset gets both writes.
                    m.WriteU8(c.V1, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
                    // Compares the offset against the length as unsigned values; for length 4 the
                    // loop runs for offsets 0 to 3.
                    uint done = c.A3, length = c.A2;
                    c.V0 = (uint)(done < length ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 7, 6, c.V0, done, length);
                    if (c.V0 == 0) break;
                    m.WriteU8(c.A0, (byte)c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.A1);
                }
                m.WriteU8(c.A0, (byte)c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.A1);
            }
        }

        /// <summary>
        /// Dispatches through hook slot 1745 when a hook is installed and otherwise runs
        /// typeofbigfile_Orig with the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1745)]
        public static void typeofbigfile(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1745];
            if (hook != null)
            {
                hook.Invoke(c, m);
                return;
            }
            typeofbigfile_Orig(c, m);
        }
        #endregion
    }
}
