/*
 * Reserves a block from a free list and returns the address 16 bytes past the block's start in V0,
 * or 0 when nothing is reserved. The three arguments (A0, A1 and A2) are kept in S7, S6 and S2.
 * The low four bits of A2 pick a descriptor from a table, and the size in A1 is padded by
 * MEM_tailsize and rounded to the descriptor's alignment. FREE_find or FREE_findlargest then picks
 * a free block, and FREE_remove unlinks it. A leftover of 65 bytes or more is split off,
 * reinitialised with initmemblock and handed back through FREE_add. A final initmemblock call
 * stamps the reserved block with the arguments and the merged flags.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Pgxp.Pgxp;
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Works on emulated MIPS registers held in the CpuContext and on emulated memory. Each
        /// call passes its arguments in A0 to A3, with further arguments in stack slots at SP+16,
        /// SP+20 and SP+24. Results come back in V0. The callee-saved registers S0 to S7 and RA are
        /// restored before returning, so callers can rely on them being unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void reservememadr_Orig(CpuContext c, IMemory m)
        {
        // The memory interface must actually be a PSMemory, or this cast throws before any state
        // is touched.
        PSMemory mem = (PSMemory)m;
        uint src, lhs, rhs;

                // Opens a 72-byte frame that holds the saved registers at SP+32 to SP+64, and the
                // outgoing stack arguments at SP+16 to SP+24. The epilogue releases the same 72
                // bytes.
                src = c.SP;
                c.SP = c.SP - 72;
            // Each guarded Pgxp call repeats the step just done on the PGXP shadow registers,
            // using MIPS register numbers (29 is SP, 31 is RA, 16 to 23 are S0 to S7). It changes
            // no CPU or memory state, so it has no effect on the result.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -72, c.SP, src);
        mem.WriteU32(c.SP + 60, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, (uint)((uint)c.SP + (int)(60)), c.S7);
                c.S7 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(23, 4, c.S7);
        mem.WriteU32(c.SP + 56, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, (uint)((uint)c.SP + (int)(56)), c.S6);
                c.S6 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(22, 5, c.S6);
        mem.WriteU32(c.SP + 40, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)((uint)c.SP + (int)(40)), c.S2);
                c.S2 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 6, c.S2);
        mem.WriteU32(c.SP + 52, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, (uint)((uint)c.SP + (int)(52)), c.S5);
                // S5 holds the return value. It stays 0 on every path that reserves nothing.
                c.S5 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
        mem.WriteU32(c.SP + 36, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)((uint)c.SP + (int)(36)), c.S1);
                // The fixed constant plus -964 is the base of a table of word-sized pointers.
                c.V0 = 2148794368;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                src = c.V0;
                c.V0 = (uint)((uint)c.V0 + (int)(-964));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -964, c.V0, src);
                src = c.S2;
                // The low four bits of the flags, times 4, index that table, so flags 0x23 read
                // entry 3 at base+12.
                c.V1 = (uint)((uint)c.S2 & (uint)(15));
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 18, 15, c.V1, src);
                src = c.V1;
                c.V1 = (uint)((uint)c.V1 << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, src);
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                src = c.S6;
                // Signed compare, so negative sizes also count as below 8.
                c.V0 = (int)c.S6 < 8 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 22, 8, c.V0, src);
        mem.WriteU32(c.SP + 64, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)((uint)c.SP + (int)(64)), c.RA);
        mem.WriteU32(c.SP + 48, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (uint)((uint)c.SP + (int)(48)), c.S4);
        mem.WriteU32(c.SP + 44, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (uint)((uint)c.SP + (int)(44)), c.S3);
        mem.WriteU32(c.SP + 32, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)((uint)c.SP + (int)(32)), c.S0);
                // S3 is the selected descriptor. Later steps read its words at +40, +48 and +52
                // and pass it to the FREE_ routines.
                c.S3 = mem.ReadU32(c.V1 + 0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (uint)((uint)c.V1 + (int)(0)), c.S3);
               // Sizes of 8 or more are used as given.
               if(c.V0 == 0) {
                c.S1 = c.S6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 22, c.S1);
        }
        else
        {
                c.S1 = c.S6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 22, c.S1);
                // Sizes below 8, negative ones included, become 8 here. Negatives are still
                // rejected by the sign test that follows.
                c.S1 = (uint)((uint)0 + (int)(8));
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        }
               // A negative size skips all work and returns 0.
               if((int)c.S6 >= 0) {
                c.A0 = c.S7;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 23, c.A0);
                c.A1 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                c.RA = 2148425624;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // MEM_tailsize is called with A0 and the flags. Its V0 is added to the size as
                // extra bytes.
                MEM_tailsize(c, m);
                c.V1 = mem.ReadU32(c.S3 + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)((uint)c.S3 + (int)(40)), c.V1);
                lhs = c.S1;
                rhs = c.V0;
                c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, lhs, rhs);
                src = c.V1;
                // The word at +40 of the descriptor is the alignment, and S4 is that alignment
                // minus 1, used as a mask. The rounding below is exact only when the alignment is
                // a power of two.
                c.S4 = (uint)((uint)c.V1 + (int)(-1));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 3, -1, c.S4, src);
                src = c.V1;
                c.V1 = (uint)((uint)c.V1 + (int)(15));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 15, c.V1, src);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                lhs = 0;
                rhs = c.S4;
                c.V1 = ~(lhs | rhs);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 0, 20, c.V1, lhs, rhs);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs & rhs;
            // This step rounds (size + extra + 16) up to a multiple of the alignment, because the
            // alignment + 15 added above is (alignment - 1) + 16. For example, with size 8, extra
            // 0 and alignment 16: 8 + 16 + 15 = 39, and 39 & ~15 = 32.
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                src = c.V0;
                // Subtracting the 16 again leaves S1 as the rounded request, which is 16 in the
                // example. Request plus 16 is then a multiple of the alignment.
                c.S1 = (uint)((uint)c.V0 + (int)(-16));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, -16, c.S1, src);
                src = c.S2;
                // Flag bit 32 chooses the search. FREE_find is used when the bit is clear, and
                // FREE_findlargest when it is set. Both receive the descriptor, the rounded size
                // and flag bit 16.
                c.V0 = (uint)((uint)c.S2 & (uint)(32));
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 18, 32, c.V0, src);
               if(c.V0 == 0) {
                c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                src = c.S2;
                c.A2 = (uint)((uint)c.S2 & (uint)(16));
            if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 18, 16, c.A2, src);
                c.RA = 2148425700;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                FREE_find(c, m);
                c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        }
        else
        {
                c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                src = c.S2;
                c.A2 = (uint)((uint)c.S2 & (uint)(16));
            if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 18, 16, c.A2, src);
                c.RA = 2148425680;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                FREE_findlargest(c, m);
                c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        }
               // When no block is found, S5 stays 0 and the function returns 0.
               if(c.S0 == 0) {
                c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
        }
        else
        {
                c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                c.RA = 2148425720;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The block leaves the free list before it is split or stamped. Only the spare
                // part is added back afterwards.
                FREE_remove(c, m);
                c.V0 = mem.ReadU32(c.S0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((uint)c.S0 + (int)(4)), c.V0);
                lhs = c.V0;
                rhs = c.S1;
                // V1 is the leftover: the word at +4 of the block minus the rounded request.
                c.V1 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 2, 17, c.V1, lhs, rhs);
                src = c.V1;
                // A leftover of 64 or less (or a negative one) is not split, and the whole block
                // is reserved. For example, a block of 176 for a request of 112 leaves 64, so
                // there is no split.
                c.V0 = (int)c.V1 < 65 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 65, c.V0, src);
               if(c.V0 != 0) {
                src = c.S2;
                c.V0 = (uint)((uint)c.S2 & (uint)(16));
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 18, 16, c.V0, src);
        }
        else
        {
                src = c.S2;
                c.V0 = (uint)((uint)c.S2 & (uint)(16));
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 18, 16, c.V0, src);
               // With flag bit 16 clear, the reserved part stays at the front and the remainder
               // goes after it. With the bit set, the reserved part is carved from the end.
               if(c.V0 == 0) {
                lhs = 0;
                rhs = c.S4;
                c.V0 = ~(lhs | rhs);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 20, c.V0, lhs, rhs);
                src = c.S1;
                // The remainder starts request + 16 bytes past the block. With a block at B and a
                // request of 112, it starts at B+128.
                c.V0 = (uint)((uint)c.S1 + (int)(16));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, (short)16, c.V0, src);
                lhs = c.S0;
                rhs = c.V0;
                c.S1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(17, 16, 2, c.S1, lhs, rhs);
                c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.A1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                c.V0 = mem.ReadU32(c.S0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((uint)c.S0 + (int)(8)), c.V0);
                c.A2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
        // The block that followed, read from +8, now has the remainder stored in its +12 link. In
        // this code, +8 links to the following block and +12 links to the preceding one.
        mem.WriteU32(c.V0 + 12, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)((uint)c.V0 + (int)(12)), c.S1);
        // The stack arguments give the remainder 0 at SP+16, the reserved block as its preceding
        // link and the old following block as its following link. A1 to A3 are 0.
        mem.WriteU32(c.SP + 16, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)((uint)c.SP + (int)(16)), 0);
        mem.WriteU32(c.SP + 20, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)((uint)c.SP + (int)(20)), c.S0);
                c.V0 = mem.ReadU32(c.S0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((uint)c.S0 + (int)(8)), c.V0);
                c.A3 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 5, c.A3);
        mem.WriteU32(c.SP + 24, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)((uint)c.SP + (int)(24)), c.V0);
                c.RA = 2148425892;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                initmemblock(c, m);
                c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                c.RA = 2148425904;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The remainder is made available again through FREE_add. The reserved block then
                // points forward to it.
                FREE_add(c, m);
        mem.WriteU32(c.S0 + 8, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)((uint)c.S0 + (int)(8)), c.S1);
        }
        else
        {
                // Back split: the leftover is rounded down to the alignment, so the reserved part
                // begins on an aligned offset. For example, a leftover of 290 with alignment 16
                // gives 288, so the reserved block starts at B+288.
                lhs = 0;
                rhs = c.S4;
                c.V0 = ~(lhs | rhs);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 20, c.V0, lhs, rhs);
                c.S1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 16, c.S1);
                lhs = c.V1;
                rhs = c.V0;
                c.V0 = lhs & rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 2, c.V0, lhs, rhs);
                lhs = c.S0;
                rhs = c.V0;
                // S1 keeps the original start as the front remainder, and S0 moves to the new
                // reserved block.
                c.S0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, lhs, rhs);
                c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.V0 = mem.ReadU32(c.S1 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((uint)c.S1 + (int)(8)), c.V0);
                c.A1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        // The old following block's +12 link now points to the new reserved block. The reserved
        // block links back to the remainder and forward to the old following block.
        mem.WriteU32(c.V0 + 12, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)((uint)c.V0 + (int)(12)), c.S0);
                c.V0 = mem.ReadU32(c.S1 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((uint)c.S1 + (int)(8)), c.V0);
                c.A2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
        mem.WriteU32(c.S0 + 12, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)((uint)c.S0 + (int)(12)), c.S1);
        mem.WriteU32(c.S0 + 8, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)((uint)c.S0 + (int)(8)), c.V0);
        mem.WriteU32(c.SP + 16, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)((uint)c.SP + (int)(16)), 0);
                // The remainder is reinitialised with its own old preceding link and with the
                // reserved block as its following link.
                c.V0 = mem.ReadU32(c.S1 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((uint)c.S1 + (int)(12)), c.V0);
                c.A3 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 5, c.A3);
        mem.WriteU32(c.SP + 24, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)((uint)c.SP + (int)(24)), c.S0);
        mem.WriteU32(c.SP + 20, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)((uint)c.SP + (int)(20)), c.V0);
                c.RA = 2148425820;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                initmemblock(c, m);
                c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                c.RA = 2148425832;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The front remainder is handed back to the descriptor's free list.
                FREE_add(c, m);
        }
        }
                // Bits 8 to 10 (mask 1792) of the descriptor word at +52 are merged into the flags
                // in both branches.
                c.V0 = mem.ReadU32(c.S3 + 52);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((uint)c.S3 + (int)(52)), c.V0);
                src = c.V0;
                c.V0 = (uint)((uint)c.V0 & (uint)(1792));
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1792, c.V0, src);
               if(c.S7 != 0) {
                lhs = c.S2;
                rhs = c.V0;
                c.S2 = lhs | rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(18, 18, 2, c.S2, lhs, rhs);
        }
        else
        {
                lhs = c.S2;
                rhs = c.V0;
                c.S2 = lhs | rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(18, 18, 2, c.S2, lhs, rhs);
                // When A0 was 0, bit 8 (value 256) is then cleared, so only bits 9 and 10 can come
                // from the descriptor.
                c.V0 = 4294967039;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                lhs = c.S2;
                rhs = c.V0;
                c.S2 = lhs & rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(18, 18, 2, c.S2, lhs, rhs);
        }
                c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        mem.WriteU32(c.SP + 16, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)((uint)c.SP + (int)(16)), c.S2);
                // The block's own +12 and +8 links are passed back to initmemblock at SP+20 and
                // SP+24, so the stamp keeps the links set during the split.
                c.V0 = mem.ReadU32(c.A0 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((uint)c.A0 + (int)(12)), c.V0);
                c.A1 = c.S7;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 23, c.A1);
        mem.WriteU32(c.SP + 20, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)((uint)c.SP + (int)(20)), c.V0);
                c.V0 = mem.ReadU32(c.A0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((uint)c.A0 + (int)(8)), c.V0);
                c.A2 = c.S6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 22, c.A2);
        mem.WriteU32(c.SP + 24, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)((uint)c.SP + (int)(24)), c.V0);
                // initmemblock receives the block, A0, the unrounded size, the word at +48 of the
                // descriptor and the merged flags at SP+16.
                c.A3 = mem.ReadU32(c.S3 + 48);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, (uint)((uint)c.S3 + (int)(48)), c.A3);
                src = c.A0;
                // The returned address is 16 bytes past the block's start.
                c.S5 = (uint)((uint)c.A0 + (int)(16));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 4, (short)16, c.S5, src);
                c.RA = 2148425980;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                initmemblock(c, m);
        }
        }
                c.V0 = c.S5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 21, c.V0);
                // The callee-saved registers and RA are reloaded from the frame in every case,
                // including the early return for a negative size and the case where no block is
                // found.
                c.RA = mem.ReadU32(c.SP + 64);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)((uint)c.SP + (int)(64)), c.RA);
                c.S7 = mem.ReadU32(c.SP + 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, (uint)((uint)c.SP + (int)(60)), c.S7);
                c.S6 = mem.ReadU32(c.SP + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, (uint)((uint)c.SP + (int)(56)), c.S6);
                c.S5 = mem.ReadU32(c.SP + 52);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, (uint)((uint)c.SP + (int)(52)), c.S5);
                c.S4 = mem.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (uint)((uint)c.SP + (int)(48)), c.S4);
                c.S3 = mem.ReadU32(c.SP + 44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (uint)((uint)c.SP + (int)(44)), c.S3);
                c.S2 = mem.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (uint)((uint)c.SP + (int)(40)), c.S2);
                c.S1 = mem.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)((uint)c.SP + (int)(36)), c.S1);
                c.S0 = mem.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)((uint)c.SP + (int)(32)), c.S0);
                src = c.SP;
                // Releases the 72-byte frame opened at entry, so SP on return equals SP on entry.
                c.SP = c.SP + 72;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(72), c.SP, src);
        }
    }
}
