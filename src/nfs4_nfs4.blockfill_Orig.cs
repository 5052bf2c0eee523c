/*
 * Implements a byte fill, a table lookup with mirroring and negation, and hook dispatchers, all
 * working on an emulated register file (CpuContext) and memory (PSMemory). blockfill_Orig fills A1
 * bytes at address A0 with the low byte of A2. Short counts go through a byte loop. Longer ones
 * store a partial word up to alignment, then 128-, 16- and 4-byte blocks, then one last
 * partial-word store. intsin_Orig maps the low ten bits of A0 onto one 257-word table, mirroring
 * and negating as needed, and returns the word in V0; func_800F2618_Orig reuses it with A0 shifted
 * by 256. The public wrappers check __HookSlots first, so an installed hook replaces the whole
 * routine, and while Pgxp.CpuTracking is set every register change is also reported to PgxpCpu
 * using MIPS register numbers (4 for A0, 5 for A1, 6 for A2).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Inputs are A0 as the destination, A1 as a signed byte count and A2 as the fill value, of
        /// which only the low byte is used. A count of zero or less writes nothing. Each loop
        /// iteration calls Interrupts.Poll, so interrupts are polled throughout long fills.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void blockfill_Orig(CpuContext c, IMemory m)
        {
            PSMemory __mem = (PSMemory)m;
            uint p0, p1;
            p0 = c.A1;
            // The compare is signed, so negative counts also take the byte path at the bottom. The
            // word path's first partial store can cover up to four bytes, so counts under four
            // would write past the requested range there.
            c.At = (int)c.A1 < 4 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(1, 5, 4, c.At, p0);
            if (c.At != 0) 
            {
                p0 = c.A2;
                c.A2 = c.A2 & 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, 255, c.A2, p0);
            }
            else
            {
                p0 = c.A2;
                c.A2 = c.A2 & 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, 255, c.A2, p0);
                p0 = c.A2;
                // Copies the byte into all four lanes: 0xAB becomes 0xABAB after the first
                // shift-or and 0xABABABAB after the second, so each word store writes the fill
                // byte four times.
                c.T2 = c.A2 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(10, 6, 8, c.T2, p0);
                p0 = c.A2;
                p1 = c.T2;
                c.A2 = p0 | p1;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 6, 10, c.A2, p0, p1);
                p0 = c.A2;
                c.T2 = c.A2 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(10, 6, 16, c.T2, p0);
                p0 = c.A2;
                p1 = c.T2;
                c.A2 = p0 | p1;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 6, 10, c.A2, p0, p1);
                // Fills from A0 to the end of its aligned word. Every byte of A2 is the same, so
                // it does not matter which register lanes land where.
                __mem.WriteWordRight(c.A0, c.A2);
                // Partial-word and byte stores are reported through InvalidateMem rather than Sw.
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.A2);
                c.T0 = 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                p0 = c.A0;
                // T0 = 4 - (A0 & 3) is the number of bytes that partial store covered. A0 moves on
                // to the next aligned word and A1 drops by the same amount. Example: A0 = 0x1001,
                // A1 = 20 gives T0 = 3, A0 = 0x1004, A1 = 17. An already aligned A0 gives T0 = 4,
                // since the whole first word was written.
                c.T1 = c.A0 & 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(9, 4, 3, c.T1, p0);
                p0 = c.T0;
                p1 = c.T1;
                c.T0 = p0 - p1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 8, 9, c.T0, p0, p1);
                p0 = c.A0;
                p1 = c.T0;
                c.A0 = p0 + p1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 8, c.A0, p0, p1);
                p0 = c.A1;
                p1 = c.T0;
                c.A1 = p0 - p1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 8, c.A1, p0, p1);
                p0 = c.A1;
                // Each block stage subtracts its block size in advance, so a non-negative A1 means
                // at least one full block remains. With 17 left, 17 - 128 = -111 skips this stage.
                c.A1 = c.A1 - 128u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -128, c.A1, p0);
                if ((int)c.A1 >= 0) 
                {
                    while (true)
                    {
                        // Thirty-two word stores cover one 128-byte block per iteration.
                        Interrupts.Poll(c, m);
                        __mem.WriteU32(c.A0, c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0, c.A2);
                        __mem.WriteU32(c.A0 + 0x4, c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0 + 0x4, c.A2);
                        __mem.WriteU32(c.A0 + 0x8, c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0 + 0x8, c.A2);
                        __mem.WriteU32(c.A0 + 0xc, c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0 + 0xc, c.A2);
                        __mem.WriteU32(c.A0 + 0x10, c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0 + 0x10, c.A2);
                        __mem.WriteU32(c.A0 + 0x14, c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0 + 0x14, c.A2);
                        __mem.WriteU32(c.A0 + 0x18, c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0 + 0x18, c.A2);
                        __mem.WriteU32(c.A0 + 0x1c, c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0 + 0x1c, c.A2);
                        __mem.WriteU32(c.A0 + 0x20, c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0 + 0x20, c.A2);
                        __mem.WriteU32(c.A0 + 0x24, c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0 + 0x24, c.A2);
                        __mem.WriteU32(c.A0 + 0x28, c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0 + 0x28, c.A2);
                        __mem.WriteU32(c.A0 + 0x2c, c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0 + 0x2c, c.A2);
                        __mem.WriteU32(c.A0 + 0x30, c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0 + 0x30, c.A2);
                        __mem.WriteU32(c.A0 + 0x34, c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0 + 0x34, c.A2);
                        __mem.WriteU32(c.A0 + 0x38, c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0 + 0x38, c.A2);
                        __mem.WriteU32(c.A0 + 0x3c, c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0 + 0x3c, c.A2);
                        __mem.WriteU32(c.A0 + 0x40, c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0 + 0x40, c.A2);
                        __mem.WriteU32(c.A0 + 0x44, c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0 + 0x44, c.A2);
                        __mem.WriteU32(c.A0 + 0x48, c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0 + 0x48, c.A2);
                        __mem.WriteU32(c.A0 + 0x4c, c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0 + 0x4c, c.A2);
                        __mem.WriteU32(c.A0 + 0x50, c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0 + 0x50, c.A2);
                        __mem.WriteU32(c.A0 + 0x54, c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0 + 0x54, c.A2);
                        __mem.WriteU32(c.A0 + 0x58, c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0 + 0x58, c.A2);
                        __mem.WriteU32(c.A0 + 0x5c, c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0 + 0x5c, c.A2);
                        __mem.WriteU32(c.A0 + 0x60, c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0 + 0x60, c.A2);
                        __mem.WriteU32(c.A0 + 0x64, c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0 + 0x64, c.A2);
                        __mem.WriteU32(c.A0 + 0x68, c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0 + 0x68, c.A2);
                        __mem.WriteU32(c.A0 + 0x6c, c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0 + 0x6c, c.A2);
                        __mem.WriteU32(c.A0 + 0x70, c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0 + 0x70, c.A2);
                        __mem.WriteU32(c.A0 + 0x74, c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0 + 0x74, c.A2);
                        __mem.WriteU32(c.A0 + 0x78, c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0 + 0x78, c.A2);
                        __mem.WriteU32(c.A0 + 0x7c, c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0 + 0x7c, c.A2);
                        p0 = c.A1;
                        c.A1 = c.A1 - 128u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -128, c.A1, p0);
                        // The loop exits once fewer than 128 bytes remain. A1 is then remaining -
                        // 128, in the range -128..-1, and A0 still points at the last block
                        // written.
                        if ((int)c.A1 < 0) break;
                        p0 = c.A0;
                        c.A0 = c.A0 + 128u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 128, c.A0, p0);
                    }

                    // Moves A0 past the final block, so the next stage starts on unwritten memory.
                    p0 = c.A0;
                    c.A0 = c.A0 + 128u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 128, c.A0, p0);
                }

                p0 = c.A1;
                // Adding 112 turns remaining - 128 into remaining - 16, the form the 16-byte stage
                // expects. In the example -111 + 112 = 1, so one block (0x1004..0x1013) is written
                // and A1 ends at -15.
                c.A1 = c.A1 + 112u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 112, c.A1, p0);
                if ((int)c.A1 >= 0) 
                {
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        __mem.WriteU32(c.A0, c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0, c.A2);
                        __mem.WriteU32(c.A0 + 0x4, c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0 + 0x4, c.A2);
                        __mem.WriteU32(c.A0 + 0x8, c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0 + 0x8, c.A2);
                        __mem.WriteU32(c.A0 + 0xc, c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0 + 0xc, c.A2);
                        p0 = c.A1;
                        c.A1 = c.A1 - 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -16, c.A1, p0);
                        if ((int)c.A1 < 0) break;
                        p0 = c.A0;
                        c.A0 = c.A0 + 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 16, c.A0, p0);
                    }

                    p0 = c.A0;
                    c.A0 = c.A0 + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 16, c.A0, p0);
                }

                p0 = c.A1;
                // Adding 12 turns remaining - 16 into remaining - 4 for the single-word stage. The
                // example gives -15 + 12 = -3, so no whole word remains and this stage is skipped
                // without moving A0.
                c.A1 = c.A1 + 12u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 12, c.A1, p0);
                if ((int)c.A1 >= 0) 
                {
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        __mem.WriteU32(c.A0, c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0, c.A2);
                        p0 = c.A1;
                        c.A1 = c.A1 - 4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -4, c.A1, p0);
                        if ((int)c.A1 < 0) break;
                        p0 = c.A0;
                        c.A0 = c.A0 + 4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, p0);
                    }

                    p0 = c.A0;
                    c.A0 = c.A0 + 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, p0);
                }

                // A1 is now remaining - 4, with 0..3 bytes still to fill, so A0 + A1 + 3 is the
                // last byte to fill. In the example A0 becomes 0x1014 - 3 = 0x1011, and the store
                // below targets 0x1014.
                p0 = c.A0;
                p1 = c.A1;
                c.A0 = p0 + p1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 5, c.A0, p0, p1);

                // Fills from the start of the aligned word up to the given address. In the example
                // that is only 0x1014, which completes 0x1001..0x1014, exactly 20 bytes. With zero
                // bytes remaining the address falls one byte before the next unwritten word, so
                // the previous word is rewritten with the same value.
                __mem.WriteWordLeft(c.A0 + 0x3, c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x3, c.A2);
                return;
            }

            // Byte path. Decrementing first makes any count of 0 or less negative, which skips the
            // loop. A1 then ends at count - 2 and nothing is written.
            p0 = c.A1;
            c.A1 = c.A1 - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -1, c.A1, p0);
            if ((int)c.A1 < 0) 
            {
                p0 = c.A1;
                c.A1 = c.A1 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -1, c.A1, p0);
            }
            else
            {
                // A1 is decremented before each store, so exactly count bytes are written. For
                // count 3, A1 goes 1, 0, -1 across stores at A0, A0+1 and A0+2, and reaching -1
                // ends the loop.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    p0 = c.A1;
                    c.A1 = c.A1 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -1, c.A1, p0);
                    __mem.WriteU8(c.A0, (byte)c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.A2);
                    if ((int)c.A1 < 0) break;
                    p0 = c.A0;
                    c.A0 = c.A0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, p0);
                }

                // Leaves A0 one past the last byte written.
                p0 = c.A0;
                c.A0 = c.A0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, p0);
            }
        }

        /// <summary>
        /// Runs the hook in slot 2027 if one is installed, and that hook fully replaces
        /// func_800F2618_Orig. Otherwise the default runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2027)]
        public static void func_800F2618(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[2027];
            if (hook != null) { hook(c, m); return; }
            func_800F2618_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800F2618_Orig(CpuContext c, IMemory m)
        {
            // Adds 256, a quarter of intsin's 1024-step cycle, before the lookup. For A0 = 0 the
            // lookup sees 256 and returns table entry 256. The call goes through the public
            // intsin, so a hook in slot 2028 also applies here.
            uint p0 = c.A0;
            c.A0 = c.A0 + 256u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 256, c.A0, p0);
            intsin(c, m);
        }

        /// <summary>
        /// Same hook-or-default dispatch, using slot 2028 for intsin_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2028)]
        public static void intsin(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[2028];
            if (hook != null) { hook(c, m); return; }
            intsin_Orig(c, m);
        }

        /// <summary>
        /// The result is returned in V0. Only bits 0..9 of A0 matter, so the output repeats every
        /// 1024 steps. Bit 9 selects negation, bit 8 selects reading the table in reverse, and the
        /// low byte is the index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void intsin_Orig(CpuContext c, IMemory m)
        {
            PSMemory __mem = (PSMemory)m;
            uint p0, p1;
            // T4 becomes the table base, 0x80150000 - 30892 = 0x80148754. Entries are 32-bit
            // words, which is why the index is shifted left by 2.
            c.T4 = 0x80150000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(12, c.T4);
            p0 = c.T4;
            c.T4 = c.T4 - 30892u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 12, -30892, c.T4, p0);
            p0 = c.A0;
            c.T1 = c.A0 & 512u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(9, 4, 512, c.T1, p0);
            p0 = c.A0;
            c.T2 = c.A0 & 256u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(10, 4, 256, c.T2, p0);
            if (c.T1 != 0) 
            {
                p0 = c.A0;
                c.T0 = c.A0 & 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(8, 4, 255, c.T0, p0);
            }
            else
            {
                p0 = c.A0;
                c.T0 = c.A0 & 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(8, 4, 255, c.T0, p0);
                // Bit 9 clear: the word read is returned unchanged.
                if (c.T2 != 0) 
                {
                    p0 = c.T0;
                    c.T3 = c.T0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(11, 8, 2, c.T3, p0);
                }
                else
                {
                    p0 = c.T0;
                    c.T3 = c.T0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(11, 8, 2, c.T3, p0);
                    // Both bits clear: entry idx is read directly. A0 = 0x050 reads entry 80.
                    p0 = c.T4;
                    p1 = c.T3;
                    c.T5 = p0 + p1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(13, 12, 11, c.T5, p0, p1);
                    c.V0 = __mem.ReadU32(c.T5);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T5, c.V0);
                    return;
                }

                // Bit 8 set: the read is at base + 0x400 - idx*4, which is entry 256 - idx. So idx
                // 0 reads entry 256, and A0 = 0x150 (idx 80) reads entry 176.
                p0 = c.T4;
                p1 = c.T3;
                c.T5 = p0 - p1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(13, 12, 11, c.T5, p0, p1);
                c.V0 = __mem.ReadU32(c.T5 + 0x400);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T5 + 0x400, c.V0);
                return;
            }

            if (c.T2 != 0) 
            {
                p0 = c.T0;
                c.T3 = c.T0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(11, 8, 2, c.T3, p0);
            }
            else
            {
                p0 = c.T0;
                c.T3 = c.T0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(11, 8, 2, c.T3, p0);
                p0 = c.T4;
                p1 = c.T3;
                c.T5 = p0 + p1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(13, 12, 11, c.T5, p0, p1);
                // Bit 9 set, bit 8 clear: entry idx is read, then negated by subtracting it from
                // zero. A0 = 0x2A0 gives idx 0xA0 and returns the negative of entry 160.
                c.V0 = __mem.ReadU32(c.T5);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T5, c.V0);
                p0 = 0u;
                p1 = c.V0;
                c.V0 = p0 - p1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, p0, p1);
                return;
            }

            p0 = c.T4;
            p1 = c.T3;
            c.T5 = p0 - p1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(13, 12, 11, c.T5, p0, p1);
            // Both bits set: the reversed entry 256 - idx is read, then negated.
            c.V0 = __mem.ReadU32(c.T5 + 0x400);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T5 + 0x400, c.V0);
            p0 = 0u;
            p1 = c.V0;
            c.V0 = p0 - p1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, p0, p1);
            return;
        }

        /// <summary>
        /// Dispatch for slot 2029: an installed hook replaces resizememadr_Orig entirely. Without
        /// one, the default runs with the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2029)]
        public static void resizememadr(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[2029];
            if (hook != null) { hook(c, m); return; }
            resizememadr_Orig(c, m);
        }

    }
}
