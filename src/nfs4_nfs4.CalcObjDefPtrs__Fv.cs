/*
 * Three hookable entry points, each of which runs a hook registered in __HookSlots in place of its
 * _Orig body. The bodies work on emulated MIPS state: registers live in CpuContext and memory is
 * reached through PSMemory, and when Pgxp.CpuTracking is on every step is mirrored into PgxpCpu.
 * CalcObjDefPtrs turns a word table, found through a GP global, into running totals seeded from
 * another GP pointer, then stores the table's entry-1 address in a third GP global. func_800BB2F4
 * does work only when A0 is zero: it sets a world slice, then walks a (-1,-1)-terminated list of
 * 16-bit pairs, looks up the closest quad for each pair and sets bit 0x80 in the byte it finds.
 * Its frame saves RA, S0 and S1 and restores them on every exit.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// A non-null hook in slot 1277 replaces the original body entirely and gets the same
        /// context and memory. Otherwise the _Orig version runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1277)]
        public static void CalcObjDefPtrs__Fv(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1277];
            if (hook != null) { hook(c, m); return; }
            CalcObjDefPtrs__Fv_Orig(c, m);
        }

        /// <summary>
        /// Register roles: A2 holds pointer P read from GP+3940, and P's first word is the count N.
        /// A0 walks table T, read from GP+3980, starting at its third word. A1 is the index that is
        /// compared against N.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CalcObjDefPtrs__Fv_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // The index starts at 1 because entry 1 of T is seeded directly below, so the loop
            // only updates entries 2 through N.
            c.A1 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.V0 = mem.ReadU32(c.GP + 3940u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 3940u, c.V0);
            c.V1 = mem.ReadU32(c.GP + 3980u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 3980u, c.V1);
            c.A2 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
            uint _p1_4 = c.V1; c.A0 = c.V1 + 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 8, c.A0, _p1_4);
            // Entry 1 (T+4) is set to P+4, the address just past the count word, and the later
            // entries are summed onto it.
            uint _p2_2 = c.A2; c.V0 = c.A2 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, 4, c.V0, _p2_2);
            mem.WriteU32(c.V1 + 4u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 4u, c.V0);
            // Prefix-sum loop: each pass adds the previous entry to the current one. Example:
            // P=0x1000, N=3, T[2]=0x20, T[3]=0x30 gives T[1]=0x1004, T[2]=0x1024, T[3]=0x1054.
            while (true)
            {
                Interrupts.Poll(c, m);
                // N is re-read from P on every pass because A2 never moves. The comparison is
                // signed, so an N of 1, 0 or a negative value leaves the loop at once with only
                // entry 1 set.
                c.V0 = mem.ReadU32(c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
                {
                    uint _p0_5 = c.A1; uint _p1_5 = c.V0;
                    c.V0 = (uint)((int)_p0_5 < (int)_p1_5 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 2, c.V0, _p0_5, _p1_5);
                }
                if (c.V0 == 0)
                {
                    // This increment matches the one on the loop path. A1 is not read after the
                    // loop.
                    uint _p1_16 = c.A1; c.A1 = c.A1 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, _p1_16);
                    break;
                }
                uint _p1_6 = c.A1; c.A1 = c.A1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, _p1_6);
                // A0-4 is the previous entry, which has already been updated, so the sums
                // accumulate instead of adding raw neighbours.
                c.V0 = mem.ReadU32(c.A0 - 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 - 4u, c.V0);
                c.V1 = mem.ReadU32(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                {
                    uint _p0_7 = c.V0; uint _p1_7 = c.V1;
                    c.V0 = _p0_7 + _p1_7;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _p0_7, _p1_7);
                }
                mem.WriteU32(c.A0, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
                uint _p1_8 = c.A0; c.A0 = c.A0 + 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, _p1_8);
            }
            // The address of entry 1 (T+4) is stored at GP+3968, so readers of that global see the
            // finished values starting at entry 1.
            c.V0 = mem.ReadU32(c.GP + 3980u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 3980u, c.V0);
            uint _p0_9 = c.V0; c.V0 = c.V0 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4, c.V0, _p0_9);
            mem.WriteU32(c.GP + 3968u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 3968u, c.V0);
        }

        /// <summary>
        /// Same dispatch as above, through slot 1278.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1278)]
        public static void func_800BB2F4(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1278];
            if (hook != null) { hook(c, m); return; }
            func_800BB2F4_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BB2F4_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // The 184-byte frame holds RA, S1 and S0 at 176, 172 and 168, a buffer at SP+16 that
            // is passed to both calls, and a three-word coordinate block at SP+152.
            uint _p0_10 = c.SP; c.SP = c.SP - 184u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -184, c.SP, _p0_10);
            mem.WriteU32(c.SP + 176u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 176u, c.RA);
            mem.WriteU32(c.SP + 172u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 172u, c.S1);
            mem.WriteU32(c.SP + 168u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 168u, c.S0);
            // A non-zero A0 skips all the work, and the function only restores registers and
            // returns.
            if (c.A0 == 0)
            {
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                uint _p0_1 = c.SP; c.A1 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, _p0_1);
                // RA is loaded with the return address the MIPS caller would hold, but the callee
                // is reached through a direct C# call.
                c.RA = 2148250388u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                BWorldSm_SetSlice__FiP12BWorldSm_Pos(c, m);
                // 0x80120000 minus 3056 is the list base. Each entry is 4 bytes: two signed
                // halfwords.
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint _p1_2 = c.V0; c.A0 = c.V0 - 3056u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, -3056, c.A0, _p1_2);
                c.V1 = (uint)(short)mem.ReadU16(c.V0 - 3056u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 3056u, c.V1);
                c.V0 = unchecked((uint)-1);
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Both branches test whether entry 0 is the (-1,-1) terminator. If the first
                // halfword isn't -1, V0 stays -1 and differs from V1, so the loop runs. Otherwise
                // V0 takes the second halfword and the loop runs unless that is also -1. An empty
                // list therefore makes no lookups.
                if (c.V1 != c.V0)
                {
                    c.S0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                } else
                {
                    c.S0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                    c.V0 = (uint)(short)mem.ReadU16(c.A0 + 2u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 2u, c.V0);
                }
                if (c.V0 != c.V1)
                {
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        // S1 is rebuilt from V0 on every pass, which is why each branch below
                        // reloads V0 with 0x80120000 before looping.
                        uint _p1_3 = c.V0; c.S1 = c.V0 - 3056u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, -3056, c.S1, _p1_3);
                        uint _p0_2 = c.S0; c.V1 = c.S0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 2, c.V1, _p0_2);
                        {
                            uint _p0_3 = c.V1; uint _p1_4 = c.S1;
                            c.V1 = _p0_3 + _p1_4;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 17, c.V1, _p0_3, _p1_4);
                        }
                        uint _p0_4 = c.SP; c.A0 = c.SP + 152u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 152, c.A0, _p0_4);
                        c.V0 = (uint)(short)mem.ReadU16(c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1, c.V0);
                        uint _p0_5 = c.SP; c.A1 = c.SP + 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, _p0_5);
                        // The coordinate block gets the first halfword shifted left 16 at +152,
                        // zero at +156 and the second halfword shifted at +160. Example: the pair
                        // (3,-2) gives 0x00030000, 0, 0xFFFE0000.
                        mem.WriteU32(c.SP + 156u, 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 156u, 0u);
                        {
                            uint _p0_6 = c.V0; uint _p1_6 = 16u;
                            c.V0 = _p0_6 << (int)_p1_6;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, _p0_6);
                        }
                        mem.WriteU32(c.SP + 152u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 152u, c.V0);
                        c.V0 = (uint)(short)mem.ReadU16(c.V1 + 2u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 2u, c.V0);
                        // The call gets A0 as the coordinate block, A1 as the SP+16 buffer and 1
                        // as its third argument.
                        c.A2 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        {
                            uint _p0_7 = c.V0; uint _p1_7 = 16u;
                            c.V0 = _p0_7 << (int)_p1_7;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, _p0_7);
                        }
                        mem.WriteU32(c.SP + 160u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 160u, c.V0);
                        c.RA = 2148250488u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        BWorldSm_FindClosestQuadRez__FP8coorddefP12BWorldSm_Posi(c, m);
                        // The word at SP+136 is read after the call. When it is non-zero it is
                        // used as a byte address, and bit 0x80 is set there with the other bits
                        // kept.
                        c.V1 = mem.ReadU32(c.SP + 136u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 136u, c.V1);
                        if (c.V1 != 0)
                        {
                            c.V0 = mem.ReadU8(c.V1);
                            // Byte loads and stores invalidate the precision tracking rather than
                            // recording values.
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            {
                                uint _p0_8 = c.V0; uint _p1_8 = 128u;
                                c.V0 = _p0_8 | _p1_8;
                                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 128, c.V0, _p0_8);
                            }
                            mem.WriteU8(c.V1, ((byte)c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
                        }
                        // Move to the next pair. The loop exits only when the next entry has both
                        // halfwords equal to -1, so a pair with just one -1 is still processed.
                        uint _p0_9 = c.S0; c.S0 = c.S0 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, _p0_9);
                        uint _p0_13 = c.S0; c.V0 = c.S0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, _p0_13);
                        {
                            uint _p0_11 = c.V0; uint _p1_9 = c.S1;
                            c.V1 = _p0_11 + _p1_9;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 17, c.V1, _p0_11, _p1_9);
                        }
                        c.A0 = (uint)(short)mem.ReadU16(c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1, c.A0);
                        c.V0 = unchecked((uint)-1);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.A0 != c.V0)
                        {
                            c.V0 = 2148663296u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        } else
                        {
                            c.V0 = 2148663296u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = (uint)(short)mem.ReadU16(c.V1 + 2u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 2u, c.V0);
                            if (c.V0 == c.A0) break;
                            c.V0 = 2148663296u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        }
                    }
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
            }
            // The epilogue restores the saved registers and frees the frame on both the zero and
            // non-zero A0 paths.
            c.RA = mem.ReadU32(c.SP + 176u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 176u, c.RA);
            c.S1 = mem.ReadU32(c.SP + 172u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 172u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 168u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 168u, c.S0);
            uint _p0_12 = c.SP; c.SP = c.SP + 184u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 184, c.SP, _p0_12);
        }

        /// <summary>
        /// Slot 1279 dispatch for Track_InitPersistentData: the hook runs if one is set, and
        /// otherwise the _Orig body runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1279)]
        public static void Track_InitPersistentData__FP15SerializedGroup(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1279];
            if (hook != null) { hook(c, m); return; }
            Track_InitPersistentData__FP15SerializedGroup_Orig(c, m);
        }
    }
}
