/*
 * Copies a rectangle of 4-bit pixels from a contiguous source at A0 into a destination at A1.
 * Pixels are packed four to a 16-bit halfword, first pixel in the low nibble, and destination rows
 * are 24 bytes (12 halfwords) apart. Arguments arrive as emulated MIPS registers: A2 is the width
 * in pixels, A3 the row count, and stack slots 16 and 20 the destination column and row. Setup
 * builds masks that keep the destination nibbles left of the column (T7) and past the width (T4).
 * Each row then shifts source halfwords left by the column's sub-halfword offset, carrying the
 * spilled nibbles into the next halfword. Each "if (CpuTracking)" call only receives values
 * already computed, to mirror the operation to the tracker. CopyToShape at the end is a
 * hook-dispatch wrapper.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CarIO_CopyFromShape__FPsT0iiii_Orig(CpuContext c, IMemory m)
        {
            // The PSMemory cast supplies the ReadU16/WriteU16 accessors used for every load and
            // store; acc and its siblings hold each operation's inputs for the tracker calls.
            var b = (PSMemory)m;
            uint acc;
            acc = c.A2;
            // T0 becomes the number of source halfwords per row: width/4 here, plus one below when
            // width & 3 leaves a partial halfword. For example, width 6 gives 1, then 2.
            c.T0 = (uint)((int)c.A2 >> 2);
            if (CpuTracking) Sra(8, 6, 2, c.T0, acc);
            acc = c.A2;
            // A2 now holds r = width & 3, the pixel count in the last partial halfword, which
            // drives the end-mask build below.
            c.A2 = c.A2 & 3;
            if (CpuTracking) Andi(6, 6, unchecked((ushort)3), c.A2, acc);
            // The fifth and sixth arguments come from the caller's stack: T8 is the destination
            // column in pixels and T1 the destination row.
            acc = b.ReadU32(c.SP + 16);
            c.T8 = acc;
            if (CpuTracking) Lw(24, c.SP + 16, acc);
            acc = b.ReadU32(c.SP + 20);
            c.T1 = acc;
            if (CpuTracking) Lw(9, c.SP + 20, acc);
            // Both branches compute the same V1; only the unaligned-width case adds the extra
            // source halfword.
            if (c.A2 == 0)
            {
                acc = c.T8;
                c.V1 = (uint)((int)c.T8 >> 2);
                if (CpuTracking) Sra(3, 24, 2, c.V1, acc);
            }
            else
            {
                acc = c.T8;
                c.V1 = (uint)((int)c.T8 >> 2);
                if (CpuTracking) Sra(3, 24, 2, c.V1, acc);
                acc = c.T0;
                c.T0 = c.T0 + 1;
                if (CpuTracking) Addi(8, 8, unchecked((short)1), c.T0, acc);
            }
            // Destination start = A1 + 2*(12*row + column/4): row*3 then *4 gives 12 halfwords per
            // row, matching the 24-byte step at the end of each row. Row 2, column 3 adds 48
            // bytes.
            acc = c.T1;
            c.V0 = c.T1 << 1;
            if (CpuTracking) Sll(2, 9, 1, c.V0, acc);
            acc = c.V0;
            uint acc2c = c.T1;
            c.V0 = acc + acc2c;
            if (CpuTracking) Add(2, 2, 9, c.V0, acc, acc2c);
            acc = c.V0;
            c.V0 = c.V0 << 2;
            if (CpuTracking) Sll(2, 2, 2, c.V0, acc);
            acc = c.V1;
            uint accb = c.V0;
            c.V1 = acc + accb;
            if (CpuTracking) Add(3, 3, 2, c.V1, acc, accb);
            acc = c.V1;
            c.V1 = c.V1 << 1;
            if (CpuTracking) Sll(3, 3, 1, c.V1, acc);
            acc = c.A1;
            uint dir = c.V1;
            c.A1 = acc + dir;
            if (CpuTracking) Add(5, 5, 3, c.A1, acc, dir);
            acc = 0;
            // T5 starts as an all-keep mask for a possible extra halfword that only a nibble spill
            // would need.
            c.T5 = 65535;
            if (CpuTracking) Ori(13, 0, unchecked((ushort)65535), c.T5, acc);
            // End mask T4 is 0 when the width is a multiple of 4, so the last halfword is fully
            // overwritten. Otherwise it is 0xFFFF shifted left 4*r, keeping the 4-r destination
            // nibbles past the width.
            if (c.A2 != 0)
            {
                c.T4 = c.T5;
                if (CpuTracking) Move(12, 13, c.T4);
            }
            else
            {
                c.T4 = c.T5;
                if (CpuTracking) Move(12, 13, c.T4);
                c.T4 = 0;
                if (CpuTracking) Move(12, 0, c.T4);
            }
            acc = c.A2;
            c.A2 = c.A2 - 1;
            if (CpuTracking) Addi(6, 6, unchecked((short)-1), c.A2, acc);
            // -1 is the end value of this countdown; A2 wraps to it after r decrements.
            c.V0 = 4294967295;
            if (CpuTracking) Const(2, c.V0);
            // The loop plus the trailing shift apply exactly r shifts of 4 bits; r = 2 gives
            // 0xFF00 in the low 16 bits. Bits that pile up above bit 15 are never read by the
            // top-nibble extraction and vanish in the 16-bit store.
            if (c.A2 == c.V0)
            {
                c.T7 = 0;
                if (CpuTracking) Move(15, 0, c.T7);
            }
            else
            {
                c.T7 = 0;
                if (CpuTracking) Move(15, 0, c.T7);
                while (true)
                {
                    // Interrupts are polled on each pass of every loop in this method.
                    Interrupts.Poll(c, m);
                    acc = c.A2;
                    c.A2 = c.A2 - 1;
                    if (CpuTracking) Addi(6, 6, unchecked((short)-1), c.A2, acc);
                    if (c.A2 == c.V0) break;
                    acc = c.T4;
                    c.T4 = c.T4 << 4;
                    if (CpuTracking) Sll(12, 12, 4, c.T4, acc);
                }
                acc = c.T4;
                c.T4 = c.T4 << 4;
                if (CpuTracking) Sll(12, 12, 4, c.T4, acc);
                c.T7 = 0;
                if (CpuTracking) Move(15, 0, c.T7);
            }
            // With s = column & 3, this loop shifts the pair T5:T4 left by 4*s as one value,
            // moving T4's bits 12-15 into T5 each step. It also sets the low s nibbles of T7, the
            // mask that keeps destination pixels left of the column in the first halfword.
            acc = c.T8;
            c.A2 = c.T8 & 3;
            if (CpuTracking) Andi(6, 24, unchecked((ushort)3), c.A2, acc);
            c.T1 = 4294967295;
            if (CpuTracking) Const(9, c.T1);
            while (true)
            {
                Interrupts.Poll(c, m);
                acc = c.A2;
                c.A2 = c.A2 - 1;
                if (CpuTracking) Addi(6, 6, unchecked((short)-1), c.A2, acc);
                // When s is 0 the loop exits at once: T7 stays 0 and nothing shifts.
                if (c.A2 == c.T1) { acc = c.T7; c.V0 = c.T7 << 4; if (!CpuTracking) break; Sll(2, 15, 4, c.V0, acc); break; }
                acc = c.T7;
                c.V0 = c.T7 << 4;
                if (CpuTracking) Sll(2, 15, 4, c.V0, acc);
                acc = c.V0;
                c.T7 = c.V0 | 15;
                if (CpuTracking) Ori(15, 2, unchecked((ushort)15), c.T7, acc);
                acc = c.T4;
                c.V1 = c.T4 & 61440;
                if (CpuTracking) Andi(3, 12, unchecked((ushort)61440), c.V1, acc);
                acc = c.T4;
                c.T4 = c.T4 << 4;
                if (CpuTracking) Sll(12, 12, 4, c.T4, acc);
                acc = c.V1;
                c.V1 = c.V1 >> 12;
                if (CpuTracking) Srl(3, 3, 12, c.V1, acc);
                acc = c.T5;
                c.V0 = c.T5 << 4;
                if (CpuTracking) Sll(2, 13, 4, c.V0, acc);
                acc = c.V0;
                uint acc1e = c.V1;
                c.T5 = acc | acc1e;
                if (CpuTracking) Bitwise(13, 2, 3, c.T5, acc, acc1e);
            }
            // If T5's low 16 bits are still all ones, no pixel nibble crossed into a further
            // halfword. Otherwise the row spans one extra halfword: T5 becomes its end mask and T0
            // grows by one. Example: width 6, column 3 gives T4 = 0xFF00 and T5 low bits 0xFFF0,
            // so T0 goes from 2 to 3, covering pixels in nibbles 3 to 8.
            acc = c.T5;
            c.V1 = c.T5 & 65535;
            if (CpuTracking) Andi(3, 13, unchecked((ushort)65535), c.V1, acc);
            acc = 0;
            c.V0 = 65535;
            if (CpuTracking) Ori(2, 0, unchecked((ushort)65535), c.V0, acc);
            if (c.V1 == c.V0)
            {
                c.T6 = 4294967295;
                if (CpuTracking) Const(14, c.T6);
            }
            else
            {
                c.T6 = 4294967295;
                if (CpuTracking) Const(14, c.T6);
                c.T4 = c.T5;
                if (CpuTracking) Move(12, 13, c.T4);
                acc = c.T0;
                c.T0 = c.T0 + 1;
                if (CpuTracking) Addi(8, 8, unchecked((short)1), c.T0, acc);
            }
            // T9 = destination halfwords per row minus one, the index of the last halfword; T6 =
            // -1 is the end value for every countdown below.
            acc = c.T0;
            uint acc26 = c.T6;
            c.T9 = acc + acc26;
            if (CpuTracking) Add(25, 8, 14, c.T9, acc, acc26);
            // One pass per row. A3 counts down and the method ends when it wraps to -1, so a count
            // of 0 copies nothing.
            while (true)
            {
                Interrupts.Poll(c, m);
                acc = c.A3;
                c.A3 = c.A3 - 1;
                if (CpuTracking) Addi(7, 7, unchecked((short)-1), c.A3, acc);
                if (c.A3 == c.T6)
                {
                    // Both paths end the method; the tracked path reports the cleared T2 first.
                    c.T2 = 0;
                    if (!CpuTracking) break;
                    Move(10, 0, c.T2);
                    return;
                }
                c.T2 = 0;
                if (CpuTracking) Move(10, 0, c.T2);
                // T2 collects the nibbles shifted out of the top of the current source halfword;
                // they belong to the low end of the next destination halfword.
                c.T0 = b.ReadU16(c.A0);
                if (CpuTracking) Lh(8, c.A0, c.T0);
                acc = c.A0;
                c.A0 = c.A0 + 2;
                if (CpuTracking) Addi(4, 4, unchecked((short)2), c.A0, acc);
                acc = c.T8;
                c.A2 = c.T8 & 3;
                if (CpuTracking) Andi(6, 24, unchecked((ushort)3), c.A2, acc);
                // Shifts the source halfword left by 4*s, one nibble per pass, pushing each nibble
                // leaving bits 12-15 into the low end of T2.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    acc = c.A2;
                    c.A2 = c.A2 - 1;
                    if (CpuTracking) Addi(6, 6, unchecked((short)-1), c.A2, acc);
                    if (c.A2 == c.T6) { acc = c.T0; c.V1 = c.T0 & 61440; if (!CpuTracking) break; Andi(3, 8, unchecked((ushort)61440), c.V1, acc); break; }
                    acc = c.T0;
                    c.V1 = c.T0 & 61440;
                    if (CpuTracking) Andi(3, 8, unchecked((ushort)61440), c.V1, acc);
                    acc = c.T0;
                    c.T0 = c.T0 << 4;
                    if (CpuTracking) Sll(8, 8, 4, c.T0, acc);
                    acc = c.V1;
                    c.V1 = c.V1 >> 12;
                    if (CpuTracking) Srl(3, 3, 12, c.V1, acc);
                    acc = c.T2;
                    c.V0 = c.T2 << 4;
                    if (CpuTracking) Sll(2, 10, 4, c.V0, acc);
                    acc = c.V0;
                    uint acce = c.V1;
                    c.T2 = acc | acce;
                    if (CpuTracking) Bitwise(10, 2, 3, c.T2, acc, acce);
                }
                // T3 is the index of the next destination halfword, starting after the first one
                // handled just below.
                c.T3 = 1;
                if (CpuTracking) Const(11, c.T3);
                // First destination halfword: keeps the s nibbles left of the column through T7
                // and ORs in the shifted source. The (ushort) store drops the bits pushed past bit
                // 15, which already sit in T2.
                c.V0 = b.ReadU16(c.A1);
                if (CpuTracking) Lh(2, c.A1, c.V0);
                acc = c.A1;
                c.T1 = c.A1 + 2;
                if (CpuTracking) Addi(9, 5, unchecked((short)2), c.T1, acc);
                acc = c.V0;
                uint acc3 = c.T7;
                c.V0 = acc & acc3;
                if (CpuTracking) Bitwise(2, 2, 15, c.V0, acc, acc3);
                acc = c.V0;
                uint accf = c.T0;
                c.V0 = acc | accf;
                if (CpuTracking) Bitwise(2, 2, 8, c.V0, acc, accf);
                b.WriteU16(c.A1, (ushort)c.V0);
                if (CpuTracking) Sh(2, c.A1, c.V0);
                // Middle halfwords, indices 1 up to T9-1, with T1 as the address of index T3. Each
                // first stores the carry, then reads it back and ORs in the next shifted source
                // halfword, so carry and new pixels share the halfword with no masking. The loop
                // is skipped when T9 is 1 or less.
                while (true) {
                    Interrupts.Poll(c, m);
                    acc = c.T3;
                    uint acc29 = c.T9;
                    c.V0 = (uint)((int)acc < (int)acc29 ? 1 : 0);
                    if (CpuTracking) Slt(2, 11, 25, c.V0, acc, acc29);
                    if (c.V0 == 0) {
                        acc = c.T8;
                        // A2 is reset to s before every pass and on exit, because the nibble-shift
                        // loop counts it down.
                        c.A2 = c.T8 & 3;
                        if (!CpuTracking) break;
                        Andi(6, 24, unchecked((ushort)3), c.A2, acc);
                        break;
                    }
                    
                    acc = c.T8;
                    c.A2 = c.T8 & 3;
                    if (CpuTracking) Andi(6, 24, unchecked((ushort)3), c.A2, acc);
                    
                    b.WriteU16(c.T1, (ushort)c.T2);
                    if (CpuTracking) Sh(10, c.T1, c.T2);
                    
                    c.T0 = b.ReadU16(c.A0);
                    if (CpuTracking) Lh(8, c.A0, c.T0);
                    
                    acc = c.A0;
                    c.A0 = c.A0 + 2;
                    if (CpuTracking) Addi(4, 4, unchecked((short)2), c.A0, acc);
                    
                    c.T2 = 0;
                    if (CpuTracking) Move(10, 0, c.T2);
                    
                    while (true) {
                        Interrupts.Poll(c, m);
                        acc = c.A2;
                        c.A2 = c.A2 - 1;
                        if (CpuTracking) Addi(6, 6, unchecked((short)-1), c.A2, acc);
                        
                        if (c.A2 == c.T6) { acc = c.T0; c.V1 = c.T0 & 61440; if (!CpuTracking) break; Andi(3, 8, unchecked((ushort)61440), c.V1, acc); break; }
                        
                        acc = c.T0;
                        c.V1 = c.T0 & 61440;
                        if (CpuTracking) Andi(3, 8, unchecked((ushort)61440), c.V1, acc);
                        
                        acc = c.T0;
                        c.T0 = c.T0 << 4;
                        if (CpuTracking) Sll(8, 8, 4, c.T0, acc);
                        
                        acc = c.V1;
                        c.V1 = c.V1 >> 12;
                        if (CpuTracking) Srl(3, 3, 12, c.V1, acc);
                        
                        acc = c.T2;
                        c.V0 = c.T2 << 4;
                        if (CpuTracking) Sll(2, 10, 4, c.V0, acc);
                        
                        acc = c.V0;
                        uint acce = c.V1;
                        c.T2 = acc | acce;
                        if (CpuTracking) Bitwise(10, 2, 3, c.T2, acc, acce);
                    }
                    
                    c.V0 = b.ReadU16(c.T1);
                    if (CpuTracking) Lh(2, c.T1, c.V0);
                    
                    acc = c.T3;
                    c.T3 = c.T3 + 1;
                    if (CpuTracking) Addi(11, 11, unchecked((short)1), c.T3, acc);
                    
                    acc = c.V0;
                    uint acc30 = c.T0;
                    c.V0 = acc | acc30;
                    if (CpuTracking) Bitwise(2, 2, 8, c.V0, acc, acc30);
                    
                    b.WriteU16(c.T1, (ushort)c.V0);
                    if (CpuTracking) Sh(2, c.T1, c.V0);
                    
                    acc = c.T1;
                    c.T1 = c.T1 + 2;
                    if (CpuTracking) Addi(9, 9, unchecked((short)2), c.T1, acc);
                }
                
                // Last halfword at index T3, which equals T9 after the middle loop has run: keeps
                // destination nibbles under T4 and ORs in the carry from the previous source
                // halfword.
                acc = c.T3;
                c.V1 = c.T3 << 1;
                if (CpuTracking) Sll(3, 11, 1, c.V1, acc);
                
                acc = c.V1;
                uint acc31 = c.A1;
                c.V1 = acc + acc31;
                if (CpuTracking) Add(3, 3, 5, c.V1, acc, acc31);
                
                c.V0 = b.ReadU16(c.V1);
                if (CpuTracking) Lh(2, c.V1, c.V0);
                
                acc = c.V0;
                uint acc32 = c.T4;
                c.V0 = acc & acc32;
                if (CpuTracking) Bitwise(2, 2, 12, c.V0, acc, acc32);
                
                acc = c.V0;
                uint acc33 = c.T2;
                c.V0 = acc | acc33;
                if (CpuTracking) Bitwise(2, 2, 10, c.V0, acc, acc33);
                
                b.WriteU16(c.V1, (ushort)c.V0);
                if (CpuTracking) Sh(2, c.V1, c.V0);
                
                acc = c.T5;
                c.V1 = c.T5 & 65535;
                if (CpuTracking) Andi(3, 13, unchecked((ushort)65535), c.V1, acc);
                
                acc = 0;
                c.V0 = 65535;
                if (CpuTracking) Ori(2, 0, unchecked((ushort)65535), c.V0, acc);
                
                // In the spill case the carry alone completes the row. Otherwise one more source
                // halfword remains; it is read, shifted by 4*s, and ORed into the same last
                // halfword.
                if (c.V1 != c.V0)
                {
                    acc = c.A2;
                    c.A2 = c.A2 - 1;
                    if (CpuTracking) Addi(6, 6, unchecked((short)-1), c.A2, acc);
                }
                else
                {
                    acc = c.A2;
                    c.A2 = c.A2 - 1;
                    if (CpuTracking) Addi(6, 6, unchecked((short)-1), c.A2, acc);
                    c.T0 = b.ReadU16(c.A0);
                    if (CpuTracking) Lh(8, c.A0, c.T0);
                    // When s is 0, A2 is already -1 here, so the shift is skipped and the halfword
                    // is used as read.
                    if (c.A2 == c.T6)
                    {
                        acc = c.A0;
                        c.A0 = c.A0 + 2;
                        if (CpuTracking) Addi(4, 4, unchecked((short)2), c.A0, acc);
                    }
                    else
                    {
                        acc = c.A0;
                        c.A0 = c.A0 + 2;
                        if (CpuTracking) Addi(4, 4, unchecked((short)2), c.A0, acc);
                        c.V0 = 4294967295;
                        if (CpuTracking) Const(2, c.V0);
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            acc = c.A2;
                            c.A2 = c.A2 - 1;
                            if (CpuTracking) Addi(6, 6, unchecked((short)-1), c.A2, acc);
                            if (c.A2 == c.V0) break;
                            acc = c.T0;
                            c.T0 = c.T0 << 4;
                            if (CpuTracking) Sll(8, 8, 4, c.T0, acc);
                        }
                        acc = c.T0;
                        c.T0 = c.T0 << 4;
                        if (CpuTracking) Sll(8, 8, 4, c.T0, acc);
                    }
                    acc = c.T3;
                    c.V1 = c.T3 << 1;
                    if (CpuTracking) Sll(3, 11, 1, c.V1, acc);
                    acc = c.V1;
                    uint acc34 = c.A1;
                    c.V1 = acc + acc34;
                    if (CpuTracking) Add(3, 3, 5, c.V1, acc, acc34);
                    c.V0 = b.ReadU16(c.V1);
                    if (CpuTracking) Lh(2, c.V1, c.V0);
                    acc = c.V0;
                    uint acc35 = c.T0;
                    c.V0 = acc | acc35;
                    if (CpuTracking) Bitwise(2, 2, 8, c.V0, acc, acc35);
                    b.WriteU16(c.V1, (ushort)c.V0);
                    if (CpuTracking) Sh(2, c.V1, c.V0);
                }
                
                // Destination rows are 24 bytes apart. A0 needs no row step, since it advanced
                // past each source halfword as it was read.
                acc = c.A1;
                c.A1 = c.A1 + 24;
                if (CpuTracking) Addi(5, 5, unchecked((short)24), c.A1, acc);
            }
        }
        /// <summary>
        /// Hook dispatch: a handler registered in slot 1315 replaces the routine entirely; with
        /// none, the unhooked version runs with the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1315)]
        public static void CarIO_CopyToShape__FPsT0i(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1315];
            if (hook != null) { hook(c, m); return; }
            CarIO_CopyToShape__FPsT0i_Orig(c, m);
        }
    }
}
