/*
 * Expands a compressed byte stream, whose address is in A0, into the buffer whose address is in
 * A1. It returns in V0 a 24-bit big-endian value read from the stream header, or 0 when A0 is
 * zero. After the header, the stream holds one escape byte and a count of three-byte table
 * entries. Each entry maps a code byte to two bytes kept in stack tables and marks that code in a
 * 256-byte flag table. The main loop then copies plain bytes, treats the escape byte as a prefix
 * for a literal or a terminating zero, and hands each mapped code's two bytes to chase. The source
 * and destination cursors and the three table addresses sit in GP-relative words, so each step
 * reloads them from memory, including the steps after each chase call.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

#pragma warning disable CS0219, CS0164

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Takes the source address in A0 and the destination address in A1, and returns the header
    /// value in V0. S0, S1 and RA are saved in the frame and restored before returning.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void unbtree_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint prev;
        prev = c.SP;
        // Reserves 800 bytes. Three 256-byte tables go at SP+16, SP+272 and SP+528, and the saved
        // S0, S1 and RA go at SP+784, SP+788 and SP+792. The release at the end must add back the
        // same 800.
        c.SP = c.SP - 800u;
        // Each Pgxp line mirrors the operation above it into the tracker only while CpuTracking is
        // on, naming registers by number: 29 is SP, 31 is RA, 16 is S0, 17 is S1 and 2 is V0. Byte
        // loads call Invalidate on the destination register instead.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-800), c.SP, prev);
        mem.WriteU32(c.SP + 788u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 788u, c.S1);
        c.V0 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, (short)16, c.V0, c.SP);
        // GP+6548 holds the flag table address (SP+16), GP+6552 holds the first-byte table
        // (SP+272) and GP+6556 holds the second-byte table (SP+528).
        mem.WriteU32(c.GP + 6548u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 6548u, c.V0);
        c.V0 = c.SP + 272u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, (short)272, c.V0, c.SP);
        mem.WriteU32(c.GP + 6552u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 6552u, c.V0);
        c.V0 = c.SP + 528u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, (short)528, c.V0, c.SP);
        mem.WriteU32(c.SP + 792u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 792u, c.RA);
        mem.WriteU32(c.SP + 784u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 784u, c.S0);
        // GP+6560 is the source cursor and GP+6564 is the destination cursor. Both are advanced in
        // memory as bytes are consumed or written.
        mem.WriteU32(c.GP + 6560u, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.GP + 6560u, c.A0);
        mem.WriteU32(c.GP + 6564u, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.GP + 6564u, c.A1);
        mem.WriteU32(c.GP + 6556u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 6556u, c.V0);
        // A zero source address skips all decoding, and S1 = 0 becomes the return value.
        if (c.A0 == 0u)
        {
            c.S1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        }
        else
        {
            c.S1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            // Forms a big-endian 16-bit value from the first two bytes. For example, 0x12 then
            // 0x34 give 0x12 * 256 + 0x34 = 0x1234. The cursor then stands at A0+2.
            c.A1 = mem.ReadU8(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
            c.V0 = c.A0 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)1, c.V0, c.A0);
            mem.WriteU32(c.GP + 6560u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 6560u, c.V0);
            c.V1 = mem.ReadU8(c.A0 + 1u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = c.A0 + 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)2, c.V0, c.A0);
            mem.WriteU32(c.GP + 6560u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 6560u, c.V0);
            c.V0 = c.A1 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 8, c.V0, c.A1);
            c.A1 = c.V0 + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 3, c.A1, c.V0, c.V1);
            c.V0 = 18427u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Only when the two bytes equal 18427 is the cursor stored as A0+5, skipping three
            // more bytes. Otherwise the A0+5 in V0 is not stored, and reading continues at A0+2.
            if (c.A1 != c.V0)
            {
                c.V0 = c.A0 + 5u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)5, c.V0, c.A0);
            }
            else
            {
                c.V0 = c.A0 + 5u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)5, c.V0, c.A0);
                mem.WriteU32(c.GP + 6560u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 6560u, c.V0);
            }
            // Reads the next three bytes as a 24-bit big-endian value in S1. For example, 00 01 02
            // gives 0x000102 = 258. The decoding below does not use it; it is only returned.
            c.V0 = mem.ReadU32(c.GP + 6560u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 6560u, c.V0);
            // A1 serves as the index for the clearing loop, starting at 0.
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.S1 = mem.ReadU8(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(17);
            prev = c.V0;
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, prev);
            mem.WriteU32(c.GP + 6560u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 6560u, c.V0);
            c.A0 = mem.ReadU8(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            c.V1 = c.V0 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)1, c.V1, c.V0);
            mem.WriteU32(c.GP + 6560u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.GP + 6560u, c.V1);
            c.V1 = mem.ReadU8(c.V0 + 1u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            prev = c.V0;
            c.V0 = c.V0 + 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)2, c.V0, prev);
            mem.WriteU32(c.GP + 6560u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 6560u, c.V0);
            c.V0 = c.S1 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 8, c.V0, c.S1);
            c.S1 = c.V0 + c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(17, 2, 4, c.S1, c.V0, c.A0);
            c.V0 = c.S1 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 8, c.V0, c.S1);
            c.S1 = c.V0 + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(17, 2, 3, c.S1, c.V0, c.V1);
            // Clears all 256 flag entries. A1 runs from 0 to 255, and the signed compare against
            // 256 ends the loop after index 255. Poll lets pending interrupts run on each pass.
            do
            {
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.GP + 6548u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 6548u, c.V0);
                prev = c.V0;
                c.V0 = prev + c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, prev, c.A1);
                prev = c.A1;
                c.A1 = c.A1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, c.A1, prev);
                mem.WriteU8(c.V0, 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, 0u);
                c.V0 = (uint)((int)c.A1 < 256 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, (short)256, c.V0, c.A1);
            } while (c.V0 != 0u);
            c.V0 = mem.ReadU32(c.GP + 6560u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 6560u, c.V0);
            c.V1 = mem.ReadU32(c.GP + 6548u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 6548u, c.V1);
            // The next byte is the escape code. Its flag is set to 1, a positive value that the
            // main loop treats as a prefix.
            c.A0 = mem.ReadU8(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            prev = c.V0;
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, prev);
            mem.WriteU32(c.GP + 6560u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 6560u, c.V0);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            prev = c.V1;
            c.V1 = prev + c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, prev, c.A0);
            mem.WriteU8(c.V1, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
            c.V0 = mem.ReadU32(c.GP + 6560u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 6560u, c.V0);
            // A2 is the number of table entries, an unsigned byte from 0 to 255. Zero skips the
            // table loop entirely.
            c.A2 = mem.ReadU8(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            prev = c.V0;
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, prev);
            mem.WriteU32(c.GP + 6560u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 6560u, c.V0);
            if (c.A2 == 0u)
            {
                c.A1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            }
            else
            {
                c.A1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                // A3 is all ones, so storing it as a byte gives 0xFF. The sign-extending load in
                // the main loop reads this back as negative, which marks a pair code.
                c.A3 = uint.MaxValue;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                prev = c.A1;
                c.A1 = c.A1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, c.A1, prev);
                // Each entry is three bytes: code, first byte and second byte. First and second go
                // into the tables at GP+6552 and GP+6556 under the code's index, and the code's
                // flag becomes 0xFF. A1 starts at 1 and the loop stops once A1 is no longer below
                // A2, so exactly A2 entries are read. For example, A2 = 2 consumes 6 bytes.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V1 = mem.ReadU32(c.GP + 6560u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 6560u, c.V1);
                    c.V0 = mem.ReadU32(c.GP + 6552u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 6552u, c.V0);
                    c.S0 = mem.ReadU8(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(16);
                    prev = c.V1;
                    c.V1 = c.V1 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, c.V1, prev);
                    mem.WriteU32(c.GP + 6560u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.GP + 6560u, c.V1);
                    c.A0 = mem.ReadU8(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    prev = c.V0;
                    c.V0 = prev + c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, prev, c.S0);
                    mem.WriteU8(c.V0, (byte)c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, c.A0);
                    c.V0 = c.V1 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)1, c.V0, c.V1);
                    mem.WriteU32(c.GP + 6560u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 6560u, c.V0);
                    c.V0 = mem.ReadU32(c.GP + 6556u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 6556u, c.V0);
                    c.A0 = mem.ReadU8(c.V1 + 1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    prev = c.V0;
                    c.V0 = prev + c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, prev, c.S0);
                    mem.WriteU8(c.V0, (byte)c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, c.A0);
                    c.V0 = mem.ReadU32(c.GP + 6548u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 6548u, c.V0);
                    prev = c.V1;
                    c.V1 = c.V1 + 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)2, c.V1, prev);
                    mem.WriteU32(c.GP + 6560u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.GP + 6560u, c.V1);
                    prev = c.V0;
                    c.V0 = prev + c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, prev, c.S0);
                    // If an entry's code equals the escape byte, this overwrites its flag of 1
                    // with 0xFF, so that byte is handled as a pair code from then on.
                    mem.WriteU8(c.V0, (byte)c.A3);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, c.A3);
                    c.V0 = (uint)((int)c.A1 < (int)c.A2 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 6, c.V0, c.A1, c.A2);
                    if (c.V0 == 0u)
                        break;
                    prev = c.A1;
                    c.A1 = c.A1 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, c.A1, prev);
                }
                // The increment and decrement cancel out, leaving A1 at its loop-exit value.
                prev = c.A1;
                c.A1 = c.A1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, c.A1, prev);
                prev = c.A1;
                c.A1 = c.A1 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)(-1), c.A1, prev);
            }
            // Each pass reads one byte and looks up its flag, sign-extended. Zero means the byte
            // is copied to the destination, positive means the escape prefix, and negative means a
            // pair code. The loop has no length bound; only an escape followed by a zero byte ends
            // it.
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V1 = mem.ReadU32(c.GP + 6560u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 6560u, c.V1);
                c.V0 = mem.ReadU32(c.GP + 6548u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 6548u, c.V0);
                c.S0 = mem.ReadU8(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(16);
                prev = c.V1;
                c.V1 = c.V1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, c.V1, prev);
                mem.WriteU32(c.GP + 6560u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.GP + 6560u, c.V1);
                prev = c.V0;
                c.V0 = prev + c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, prev, c.S0);
                c.V0 = (uint)(sbyte)mem.ReadU8(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 != 0u)
                {
                    // Escape branch: V0 becomes the address just past the byte that follows the
                    // escape, and it is stored as the new cursor below.
                    if ((int)c.V0 >= 0)
                    {
                        c.V0 = c.V1 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)1, c.V0, c.V1);
                    }
                    else
                    {
                        // Pair branch: the code's first-table byte is passed to chase in A0, then
                        // its second-table byte. RA gets a fixed constant before each call as the
                        // emulated return address. The continue skips the write at the bottom, so
                        // a pair code writes nothing here itself.
                        c.V0 = c.V1 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)1, c.V0, c.V1);
                        c.V0 = mem.ReadU32(c.GP + 6552u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 6552u, c.V0);
                        prev = c.V0;
                        c.V0 = prev + c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, prev, c.S0);
                        c.A0 = mem.ReadU8(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                        c.RA = 2148491452u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        chase(c, m);
                        c.V0 = mem.ReadU32(c.GP + 6556u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 6556u, c.V0);
                        prev = c.V0;
                        c.V0 = prev + c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, prev, c.S0);
                        c.A0 = mem.ReadU8(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                        c.RA = 2148491476u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        chase(c, m);
                        continue;
                    }
                    // Reads the byte after the escape. A zero ends decoding. Any other value falls
                    // through and is written as a literal, so the output can contain the escape
                    // byte or a pair code's value itself.
                    c.S0 = mem.ReadU8(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(16);
                    mem.WriteU32(c.GP + 6560u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 6560u, c.V0);
                    if (c.S0 == 0u)
                        break;
                    c.V0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
                }
                // Writes S0 through the destination cursor and stores the cursor advanced by one.
                // Plain bytes and escaped literals both reach this point.
                c.V0 = mem.ReadU32(c.GP + 6564u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 6564u, c.V0);
                mem.WriteU8(c.V0, (byte)c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, c.S0);
                prev = c.V0;
                c.V0 = c.V0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, prev);
                mem.WriteU32(c.GP + 6564u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 6564u, c.V0);
            }
        }
        // Returns S1 in V0: the 24-bit header value, or 0 for a null source. Then S0, S1 and RA
        // are restored from the frame and SP is moved back by 800.
        c.V0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
        c.RA = mem.ReadU32(c.SP + 792u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 792u, c.RA);
        c.S1 = mem.ReadU32(c.SP + 788u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 788u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 784u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 784u, c.S0);
        prev = c.SP;
        c.SP = c.SP + 800u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)800, c.SP, prev);
    }
}
