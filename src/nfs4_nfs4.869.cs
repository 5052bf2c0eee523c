/*
 * Sound-memory routines that run on an emulated MIPS register file in CpuContext and a PSMemory
 * view. Arguments come in A0/A1 and results go out in V0. SNDmemlargestunused_Orig scans a table
 * of halfword (start, size) pairs, preceded by a block count, to find the largest free gap and
 * where it starts. SNDbankadd_Orig allocates a bank slot through iSNDbankalloc, fills that slot's
 * 12-byte entry and then calls iSNDdownloadbank. The public SNDbankadd and SNDstop entry points
 * first check __HookSlots, and a registered hook replaces the body entirely. When tracking is on,
 * each step is mirrored into PgxpCpu using MIPS register numbers (2 is V0, 4 is A0, 29 is SP).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Leaf routine: A0 is the address that receives the gap's start, and V0 returns the gap's
        /// size, both shifted left by 6. Entry 0's second halfword is the upper bound, and entries
        /// 1..count are used blocks. Example: count 2, bound 0x1000, blocks (0x100,0x80) and
        /// (0x200,0x40) give gaps 0xBF, 0x80 and 0xDC0. The result is *A0 = 0x240&lt;&lt;6 = 0x9000
        /// and V0 = 0xDC0&lt;&lt;6 = 0x37000.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SNDmemlargestunused_Orig(CpuContext c, IMemory m)
        {
            PSMemory p = (PSMemory)m;
        // Before any scan, the stored start defaults to 0x41, the lowest start the search
        // considers.
        c.T1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(9, 4, c.T1);
        c.V0 = 0x00000041;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        p.WriteU32(c.T1, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T1, c.V0);
        c.V0 = 0x80150000; /* Lui */
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var r0_0 = c.V0;
        // 0x80150000 + 0xFFFF8C54 wraps to 0x80148C54. The block count sits at +0x518 and the
        // entry table at +0x51C.
        c.V1 = c.V0 + 0xFFFF8C54; /* Addi */
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)0xFFFF8C54), c.V1, r0_0);
        c.V0 = p.ReadU16(c.V1 + 0x00000518);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 0x00000518, c.V0);
        // A zero count skips the scan, and the else branch treats everything from 0x41 up to entry
        // 0's bound as one free gap.
        if (c.V0 != 0)
        {
            // A3 holds the largest gap found so far and starts at 0, so only positive gaps are
            // ever recorded.
            c.A3 = 0x00000000;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        var r0_20 = c.A3;
        var r1_20 = c.V0;
        c.V0 = (int)r0_20 < (int)r1_20 ? 1u : 0;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 2, c.V0, r0_20, r1_20);
        if (c.V0 == 0)
        {
            c.A1 = 0x00000000;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        }
        else
        {
        c.A1 = 0x00000000;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        var r3_30 = c.V1;
        // T2 is the table base. A2 points at the start halfword of entry A1+1: it begins at
        // table+4 and advances 4 bytes per pass.
        c.T2 = c.V1 + 0x0000051C;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 3, unchecked((short)0x051C), c.T2, r3_30);
        var r1_34 = c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(8, 3, r1_34);
        c.T0 = r1_34;
        var r0_36 = c.T0;
        c.A2 = c.T0 + 0x00000520;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 8, unchecked((short)0x0520), c.A2, r0_36);
        while (true)
        {
        // Poll lets pending interrupts be serviced between passes of a loop whose length depends
        // on the count.
        RecompOne.Runtime.Interrupts.Poll(c, m);
        // For A1 > 0, the gap runs from the end of entry A1 (start + size) to the start of entry
        // A1+1. The strict signed compare keeps the first of several equal gaps.
        if (c.A1 != 0)
        {
        var r1_42 = c.A1;
        c.V1 = c.A1 << 0x2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 0x2, c.V1, r1_42);
        var r0_100 = c.V1;
        var r1_100 = c.T2;
        c.V1 = r0_100 + r1_100;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 10, c.V1, r0_100, r1_100);
        c.A0 = p.ReadU16(c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1, c.A0);
        c.V0 = p.ReadU16(c.V1 + 0x00000002);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 0x00000002, c.V0);
        c.V1 = p.ReadU16(c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A2, c.V1);
        var r0_106 = c.A0;
        var r1_106 = c.V0;
        c.A0 = r0_106 + r1_106;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, r0_106, r1_106);
        var r0_110 = c.V1;
        var r1_110 = c.A0;
        c.V1 = r0_110 - r1_110;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, r0_110, r1_110);
        var r0_116 = c.A3;
        var r1_116 = c.V1;
        c.V0 = (int)r0_116 < (int)r1_116 ? 1u : 0;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 3, c.V0, r0_116, r1_116);
        if (c.V0 != 0)
        {
        c.A3 = c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 3, c.A3);
        p.WriteU32(c.T1, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.T1, c.A0);
        }
        }
        else
        {
        // For A1 = 0, the gap's lower bound is 0x41 instead of an entry's end. When this gap wins,
        // *T1 keeps its 0x41 default.
        var r1_50 = c.A1;
        c.V1 = c.A1 << 0x2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 0x2, c.V1, r1_50);
        c.V0 = p.ReadU16(c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2, c.V0);
        var r0_58 = c.V0;
        c.V1 = c.V0 + 0xFFFFFFBF; /* Addi */
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)0xFFFFFFBF), c.V1, r0_58);
        var r0_66 = c.A3;
        var r1_66 = c.V1;
        c.V0 = (int)r0_66 < (int)r1_66 ? 1u : 0;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 3, c.V0, r0_66, r1_66);
        if (c.V0 != 0)
        {
        c.A3 = c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 3, c.A3);
        }
        }
        var r0_124 = c.T0;
        // The count is reloaded from memory on every pass, so any change to it in memory is seen
        // by the next loop test.
        c.V0 = p.ReadU16(r0_124 + 0x00000518);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, r0_124 + 0x00000518, c.V0);
        var r0_128 = c.A1;
        c.A1 = c.A1 + 0x00000001;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)0x0001), c.A1, r0_128);
        var r0_130 = c.A1;
        var r1_130 = c.V0;
        c.V0 = (int)r0_130 < (int)r1_130 ? 1u : 0;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 2, c.V0, r0_130, r1_130);
        // Leaving the loop here leaves A1 equal to count, which the tail uses to reach the last
        // block.
        if (c.V0 == 0) break;
        var r0_132 = c.A2;
        c.A2 = c.A2 + 0x00000004;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)0x0004), c.A2, r0_132);
        }
        var r0_134 = c.A2;
        c.A2 = c.A2 + 0x00000004;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)0x0004), c.A2, r0_134);
        }
        // Tail gap: from the end of entry count to entry 0's second halfword. 0x80150000 +
        // 0xFFFF9170 wraps to 0x80149170, which is the same table base. Gaps are measured only
        // between consecutive entries, so the results are true free gaps only when entries are in
        // ascending start order.
        var r1_138 = c.A1;
        c.V1 = c.A1 << 0x2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 0x2, c.V1, r1_138);
        c.V0 = 0x80150000; /* Lui */
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var r0_146 = c.V0;
        c.V0 = c.V0 + 0xFFFF9170; /* Addi */
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xFFFF9170), c.V0, r0_146);
        var r0_148 = c.V1;
        var r1_148 = c.V0;
        c.V1 = r0_148 + r1_148;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, r0_148, r1_148);
        c.A0 = p.ReadU16(c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1, c.A0);
        c.V1 = p.ReadU16(c.V1 + 0x00000002);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 + 0x00000002, c.V1);
        c.V0 = p.ReadU16(c.V0 + 0x00000002);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 0x00000002, c.V0);
        var r0_154 = c.A0;
        var r1_154 = c.V1;
        c.A0 = r0_154 + r1_154;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 3, c.A0, r0_154, r1_154);
        var r0_156 = c.V0;
        var r1_156 = c.A0;
        c.V1 = r0_156 - r1_156;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 2, 4, c.V1, r0_156, r1_156);
        var r0_160 = c.A3;
        var r1_160 = c.V1;
        c.V0 = (int)r0_160 < (int)r1_160 ? 1u : 0;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 3, c.V0, r0_160, r1_160);
        if (c.V0 != 0)
        {
        c.A3 = c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 3, c.A3);
        p.WriteU32(c.T1, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.T1, c.A0);
        }
        }
        else
        {
        // With no blocks, the free size is the bound minus 0x41, and the start stays at 0x41.
        c.A3 = 0x00000000;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        c.V0 = p.ReadU16(c.V1 + 0x0000051E);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 0x0000051E, c.V0);
        var r0_10 = c.V0;
        c.A3 = c.V0 + 0xFFFFFFBF; /* Addi */
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, unchecked((short)0xFFFFFFBF), c.A3, r0_10);
        }
        // Both results are multiplied by 64 here: the stored start is updated in place, and the
        // size goes into V0 as the return value.
        c.V0 = p.ReadU32(c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T1, c.V0);
        var r0_169 = c.V0;
        c.V0 = c.V0 << 0x00000006;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 6, c.V0, r0_169);
        p.WriteU32(c.T1, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T1, c.V0);
        var r1_172 = c.A3;
        c.V0 = c.A3 << 0x00000006;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 6, c.V0, r1_172);
        }

        /// <summary>
        /// Calls the hook registered in slot 1794 if one is present. That hook fully replaces
        /// SNDbankadd_Orig and must leave the registers as the caller expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1794)]
        public static void SNDbankadd(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1794];
            if (hook != null) { hook(c, m); return; }
            SNDbankadd_Orig(c, m);
        }

        /// <summary>
        /// Takes an out pointer in A0 and a value in A1, which is kept in S1. S0–S2 and RA are
        /// saved in a 32-byte frame and restored on both paths before returning.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SNDbankadd_Orig(CpuContext c, IMemory m)
        {
            PSMemory p = (PSMemory)m;
        c.SP = c.SP - 0x00000020;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFE0), c.SP, c.SP + 0x00000020);
        p.WriteU32(c.SP + 0x00000018, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x00000018, c.S2);
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        c.V0 = 0x80150000; /* Lui */
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        p.WriteU32(c.SP + 0x00000010, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x00000010, c.S0);
        var r0_14 = c.V0;
        c.S0 = c.V0 + 0xFFFF8B9C; /* Addi */
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, unchecked((short)0xFFFF8B9C), c.S0, r0_14);
        p.WriteU32(c.SP + 0x0000001C, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x0000001C, c.RA);
        p.WriteU32(c.SP + 0x00000014, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x00000014, c.S1);
        // A flag byte at 0x80148B9C+0x3C gates the whole call. When it is zero, nothing is
        // allocated and V0 returns 0xFFFFFFF6 (-10).
        c.V0 = unchecked((uint)(sbyte)p.ReadU8(c.S0 + 0x0000003C));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 == 0)
        {
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
        c.V0 = 0xFFFFFFF6;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
        c.RA = 0x800E8A10;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // A0 and A1 still hold the caller's arguments at this call, and the slot index comes back
        // in V0.
        iSNDbankalloc(c, m);
        var r0_34 = c.V0;
        // The index is multiplied by 12 with shifts and an add: (i<<1)+i, then <<2. For index 3
        // that is 6+3 = 9, then 36 (0x24).
        c.V1 = c.V0 << 0x00000001;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, r0_34);
        var r0_38 = c.V1;
        var r1_38 = c.V0;
        c.V1 = r0_38 + r1_38;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, r0_38, r1_38);
        var r1_40 = c.V1;
        c.V1 = c.V1 << 0x00000002;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, r1_40);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        // The allocated slot index is written through the caller's out pointer.
        p.WriteU32(c.S2, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2, c.V0);
        // The entry lives in an array whose base pointer is read from +0x98. Its first two words
        // both receive the A1 value.
        c.V0 = p.ReadU32(c.S0 + 0x00000098);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x00000098, c.V0);
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        var r0_48 = c.V0;
        var r1_51 = c.V1;
        c.V0 = r0_48 + r1_51;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, r0_48, r1_51);
        p.WriteU32(c.V0, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.V0, c.S1);
        p.WriteU32(c.V0 + 0x00000004, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.V0 + 0x00000004, c.S1);
        c.V0 = 0x800E0000; /* Lui */
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var r0_58 = c.V0;
        // 0x800E0000 + 0x7260 gives 0x800E7260, which is stored at +0x7C before the download
        // begins.
        c.V0 = c.V0 + 0x00007260; /* Addi */
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x7260), c.V0, r0_58);
        p.WriteU32(c.S0 + 0x0000007C, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x0000007C, c.V0);
        // iSNDdownloadbank receives the A1 value in both A0 and A1. Whatever it leaves in V0 is
        // what this method returns.
        c.RA = 0x800E8A48;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        iSNDdownloadbank(c, m);
        }
        // RA and the saved registers are reloaded from the frame first. SP is popped last so these
        // loads still address the frame.
        var r0_74 = c.SP + 0x0000001C;
        c.RA = p.ReadU32(r0_74);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, r0_74, c.RA);
        var r0_82 = c.SP + 0x00000018;
        c.S2 = p.ReadU32(r0_82);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, r0_82, c.S2);
        var r0_86 = c.SP + 0x00000014;
        c.S1 = p.ReadU32(r0_86);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, r0_86, c.S1);
        var r0_90 = c.SP + 0x00000010;
        c.S0 = p.ReadU32(r0_90);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, r0_90, c.S0);
        var r0_80 = c.SP;
        c.SP = c.SP + 0x00000020;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x0020), c.SP, r0_80);
        }

        /// <summary>
        /// Uses the same hook dispatch as SNDbankadd, with slot 1795, and runs SNDstop_Orig when no
        /// hook is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1795)]
        public static void SNDstop(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1795];
            if (hook != null) { hook(c, m); return; }
            SNDstop_Orig(c, m);
        }
    }
}
