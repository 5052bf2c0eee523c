/*
 * Walks a tree of byte-indexed nodes held in three parallel tables, which are reached through
 * pointers stored at GP offsets, and appends each leaf's index to an output buffer. The routine
 * runs on the emulated CPU context and memory. Each public entry first checks its hook slot and,
 * when the slot is empty, runs its _Orig body. chase keeps the node index in S0 and saves S0 and
 * RA on the emulated stack so recursion cannot clobber them. When Pgxp tracking is on, every
 * register and memory step is mirrored into it.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2104)]
        public static void chase(CpuContext c, IMemory m)
        {
            // A non-null delegate in slot 2104 replaces the whole routine, and the original body
            // is skipped.
            var __dyn = __HookSlots[2104];
            if (__dyn is not null) { __dyn(c, m); return; }
            chase_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void chase_Orig(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;
            c.V0 = ram.ReadU32(c.GP + 6548u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 6548u, c.V0);

            uint oldSp = c.SP;
            // The 24-byte frame holds S0 at SP+16 and RA at SP+20.
            c.SP -= 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, oldSp);

            ram.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);

            uint node = c.A0;
            // Only the low byte of A0 selects the node, so indices run from 0 to 255; for example,
            // A0=0x1234 gives node 0x34.
            c.S0 = c.A0 & 0xFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 4, 255, c.S0, node);

            ram.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);

            uint flagTable = c.V0;
            uint index = c.S0;
            c.V0 = flagTable + index;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, flagTable, index);

            // The flag byte is sign-extended, and any nonzero value, including 0x80 to 0xFF, marks
            // an inner node.
            c.V0 = (uint)(sbyte)ram.ReadU8(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

            if (c.V0 != 0)
            {
                c.V0 = ram.ReadU32(c.GP + 6552u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 6552u, c.V0);

                uint leftTable = c.V0;
                uint leftIndex = c.S0;
                c.V0 = leftTable + leftIndex;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, leftTable, leftIndex);

                c.A0 = ram.ReadU8(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);

                c.RA = 0x800F5ECC;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Recursion goes through the hooked entry. The callee restores S0, so S0 still
                // holds this node's index for the right-child lookup.
                chase(c, m);

                c.V0 = ram.ReadU32(c.GP + 6556u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 6556u, c.V0);

                uint rightTable = c.V0;
                uint rightIndex = c.S0;
                c.V0 = rightTable + rightIndex;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, rightTable, rightIndex);

                c.A0 = ram.ReadU8(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);

                c.RA = 0x800F5EE4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                chase(c, m);
            }
            else
            {
                // For a leaf, the cursor at GP+6564 points to the next free output byte.
                c.V0 = ram.ReadU32(c.GP + 6564u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 6564u, c.V0);

                // Stores the low byte of A0, which equals S0 here; for example, leaf 0x41 stores
                // 0x41 and the cursor then advances by one. Left subtrees are emitted before right
                // ones.
                ram.WriteU8(c.V0, (byte)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, c.A0);

                uint outPtr = c.V0;
                c.V0 += 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, outPtr);

                ram.WriteU32(c.GP + 6564u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 6564u, c.V0);
            }

            // Restores the caller's RA and S0 before the frame is popped.
            c.RA = ram.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);

            c.S0 = ram.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);

            uint frameSp = c.SP;
            c.SP += 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, frameSp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2105)]
        public static void unbtree(CpuContext c, IMemory m)
        {
            // Same hook dispatch as chase, using slot 2105.
            var __dyn = __HookSlots[2105];
            if (__dyn is not null) { __dyn(c, m); return; }
            unbtree_Orig(c, m);
        }
    }
}
