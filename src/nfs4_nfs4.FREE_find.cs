/*
 * Keeps a heap's free blocks in a doubly linked list ordered by address, whose sentinel node sits
 * 16 bytes past the heap pointer passed in a0. Each public entry point first defers to a hook
 * stored under its slot number, and otherwise runs its _Orig body on the emulated MIPS registers
 * in CpuContext, with guest memory accessed through PSMemory. FREE_add links a block in and tags
 * it free, and FREE_remove unlinks it and clears that tag. FREE_find walks the list for the first
 * fit, and FREE_findlargest walks it for the biggest block. While PGXP tracking is on, each
 * register step is mirrored to PgxpCpu using MIPS register numbers (2 v0, 3 v1, 4 a0, 5 a1, 6 a2,
 * 7 a3, 8 t0).
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using Interrupts = RecompOne.Runtime.Interrupts;
using Pgxp = RecompOne.Runtime.Pgxp.Pgxp;
using PgxpCpu = RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(0x6b2)]
    public static void FREE_find(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // A non-null delegate in this slot replaces the whole routine, so a hook that wants the
        // stock behaviour has to call FREE_find_Orig itself.
        var hook = __HookSlots[0x6b2];
        if (hook is not null) { hook(c, m); return; }
        FREE_find_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FREE_find_Orig(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var mem = (PSMemory)m;
        // a2 chooses which of the two list links is followed
        uint link = c.A2 != 0 ? 20u : 16u;

        uint head = c.A0;
        // The walk starts at the sentinel. The sentinel itself is never size-tested, because the
        // first step already follows its link.
        c.A0 = head + 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)16, c.A0, head); }

        do
        {
            // Interrupts are polled once per node, so a long walk still lets them be serviced.
            Interrupts.Poll(c, m);
            c.A0 = mem.ReadU32(c.A0 + link);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 + link, c.A0); }
            c.V0 = mem.ReadU32(c.A0 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 4, c.V0); }
            uint size = c.V0;
            uint wanted = c.A1;
            // This is a signed compare on the size word at +4. Nodes smaller than the request in
            // a1 are skipped, and a size with its top bit set counts as negative. The loop stops
            // only at a node that passes, so it reaches the end marker and stops there only if the
            // marker's own size passes.
            c.V0 = (int)size < (int)wanted ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 5, c.V0, size, wanted); }
        } while (c.V0 != 0);

        c.V1 = mem.ReadU16(c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.A0, c.V1); }
        // tag of the list's end marker
        c.V0 = 0x4253;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // Stopping on the end marker means nothing fit, so v0 becomes 0. Otherwise v0 returns the
        // fitting node's address.
        if (c.V1 == c.V0)
        {
            c.A0 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
        }
        c.V0 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 4, c.V0); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(0x6b3)]
    public static void FREE_findlargest(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var hook = __HookSlots[0x6b3];
        if (hook is not null) { hook(c, m); return; }
        FREE_findlargest_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FREE_findlargest_Orig(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var mem = (PSMemory)m;

        // a3 holds the best node found so far and becomes the result. It stays 0 if no node beats
        // the threshold.
        c.A3 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
        uint minimum = c.A1;
        c.A1 = minimum - 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)(-1), c.A1, minimum); }
        uint head = c.A0;
        c.A0 = head + 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)16, c.A0, head); }
        // The threshold is a1 minus one, clamped to 0 when that goes negative, so a block exactly
        // as big as a1 still qualifies. For example, a request of 100 gives a threshold of 99, and
        // a 100-byte block passes because 99 < 100.
        if ((int)c.A1 < 0)
        {
            c.A1 = c.A3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 7, c.A1); }
        }

        // a2 chooses which of the two list links is followed
        uint link = c.A2 != 0 ? 20u : 16u;
        bool poll = false;
        while (true)
        {
            // The first step skips the poll; every later pass polls here.
            if (poll) { Interrupts.Poll(c, m); }
            poll = true;

            c.A0 = mem.ReadU32(c.A0 + link);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 + link, c.A0); }
            c.V0 = mem.ReadU32(c.A0 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 4, c.V0); }
            uint best = c.A1;
            uint size = c.V0;
            c.V0 = (int)best < (int)size ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 5, 2, c.V0, best, size); }
            bool larger = c.V0 != 0;

            c.V0 = 0x4253;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // Nodes not strictly larger than the current best are passed over without their tag
            // being read. The end marker therefore stops the walk only when its size beats the
            // best found so far.
            if (!larger) { continue; }

            c.V1 = mem.ReadU16(c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.A0, c.V1); }
            bool atEnd = c.V1 == c.V0;
            c.V0 = c.A3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 7, c.V0); }
            // At the end marker, v0 already holds a3, which is the largest qualifying node or 0.
            if (atEnd) { return; }

            Interrupts.Poll(c, m);
            c.A3 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 4, c.A3); }
            // The found size becomes the new threshold, so a later node must be strictly bigger to
            // replace it.
            c.A1 = mem.ReadU32(c.A0 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A0 + 4, c.A1); }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(0x6b4)]
    public static void FREE_add(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var hook = __HookSlots[0x6b4];
        if (hook is not null) { hook(c, m); return; }
        FREE_add_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FREE_add_Orig(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var mem = (PSMemory)m;

        uint head = c.A0;
        c.A2 = head + 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 4, (short)16, c.A2, head); }
        c.A3 = c.A2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 6, c.A3); }
        // The word at block+8 is used as the block's end address, and the block's own address is
        // subtracted from it below.
        c.V0 = mem.ReadU32(c.A1 + 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1 + 8, c.V0); }
        c.V1 = mem.ReadU32(c.A2 + 20);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A2 + 20, c.V1); }
        c.A0 = mem.ReadU32(c.A2 + 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A2 + 16, c.A0); }

        uint blockEnd = c.V0;
        uint block = c.A1;
        c.V0 = blockEnd - block;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 5, c.V0, blockEnd, block); }
        uint last = c.V1;
        uint first = c.A0;
        c.V1 = last - first;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 4, c.V1, last, first); }
        // The midpoint between the first and last node addresses decides which end the search
        // starts from. With first at 0x1000 and last at 0x3000, the midpoint is 0x2000. A block at
        // 0x2800 then walks backward from the end, and one at 0x1800 walks forward.
        uint span = c.V1;
        c.V1 = span >> 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 1, c.V1, span); }
        uint low = c.A0;
        uint half = c.V1;
        c.A0 = low + half;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 3, c.A0, low, half); }
        uint middle = c.A0;
        uint target = c.A1;
        c.A0 = middle < target ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Sltu(4, 4, 5, c.A0, middle, target); }

        uint total = c.V0;
        // The stored size excludes the 16-byte header, so a block running from 0x1000 to 0x1400 is
        // given size 0x3F0.
        c.T0 = total - 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 2, (short)(-16), c.T0, total); }

        if (c.A0 == 0)
        {
            // block lies in the lower half: walk forward from the start
            do
            {
                Interrupts.Poll(c, m);
                c.A2 = mem.ReadU32(c.A2 + 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.A2 + 16, c.A2); }
                uint node = c.A2;
                uint wanted = c.A1;
                // Addresses are compared unsigned here, unlike the signed size tests in the search
                // routines. The first node at or above the block becomes its successor, and that
                // node's back link gives the predecessor.
                c.V0 = node < wanted ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 6, 5, c.V0, node, wanted); }
            } while (c.V0 != 0);
            c.A3 = mem.ReadU32(c.A2 + 20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.A2 + 20, c.A3); }
        }
        else
        {
            // block lies in the upper half: walk backward from the end
            do
            {
                Interrupts.Poll(c, m);
                c.A3 = mem.ReadU32(c.A3 + 20);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.A3 + 20, c.A3); }
                uint wanted = c.A1;
                uint node = c.A3;
                // The first node at or below the block becomes its predecessor, and that node's
                // forward link gives the successor.
                c.V0 = wanted < node ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 5, 7, c.V0, wanted, node); }
            } while (c.V0 != 0);
            c.A2 = mem.ReadU32(c.A3 + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.A3 + 16, c.A2); }
        }

        // The block is placed between predecessor a3 and successor a2, which keeps the list
        // ordered by address. The block's own fields are written before the neighbours are pointed
        // at it.
        mem.WriteU32(c.A1 + 16, c.A2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.A1 + 16, c.A2); }
        mem.WriteU32(c.A1 + 20, c.A3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.A1 + 20, c.A3); }
        mem.WriteU32(c.A1 + 4, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.A1 + 4, c.T0); }
        mem.WriteU32(c.A3 + 16, c.A1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.A3 + 16, c.A1); }
        mem.WriteU32(c.A2 + 20, c.A1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.A2 + 20, c.A1); }

        c.V0 = mem.ReadU16(c.A1 + 2);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A1 + 2, c.V0); }
        // tag of a free block
        c.V1 = 0x4246;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
        // These writes mark the block as free: the tag goes at +0 and bit 0x4000 is set in the
        // halfword at +2. FREE_remove clears both.
        mem.WriteU16(c.A1, (ushort)c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.A1, c.V1); }
        uint flags = c.V0;
        c.V0 = flags | 0x4000;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)0x4000, c.V0, flags); }
        mem.WriteU16(c.A1 + 2, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 2, c.V0); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(0x6b5)]
    public static void FREE_remove(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var hook = __HookSlots[0x6b5];
        if (hook is not null) { hook(c, m); return; }
        FREE_remove_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FREE_remove_Orig(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var mem = (PSMemory)m;

        // The block is spliced out by pointing its predecessor and successor at each other. The
        // block's own link fields are left as they were.
        c.V1 = mem.ReadU32(c.A1 + 20);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A1 + 20, c.V1); }
        c.V0 = mem.ReadU32(c.A1 + 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1 + 16, c.V0); }
        mem.WriteU32(c.V1 + 16, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 16, c.V0); }
        mem.WriteU32(c.V0 + 20, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 + 20, c.V1); }

        c.V0 = mem.ReadU16(c.A1 + 2);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A1 + 2, c.V0); }
        // This undoes FREE_add's marking. The tag becomes 0, and only bit 0x4000 of the halfword
        // at +2 is cleared, so other flag bits are kept.
        mem.WriteU16(c.A1, (ushort)0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.A1, 0u); }
        uint flags = c.V0;
        c.V0 = flags & 0xBFFF;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)0xBFFF, c.V0, flags); }
        mem.WriteU16(c.A1 + 2, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 2, c.V0); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(0x6b6)]
    public static void initmemblock(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // This uses the same dispatch as the other entry points: a hook in slot 0x6b6 runs in
        // place of initmemblock_Orig.
        var hook = __HookSlots[0x6b6];
        if (hook is not null) { hook(c, m); return; }
        initmemblock_Orig(c, m);
    }
}
