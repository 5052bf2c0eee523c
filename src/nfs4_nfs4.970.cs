/*
 * Decodes a compressed byte stream held in emulated memory, using CpuContext registers for all
 * working state and PSMemory for every load and store. The source at A0 starts with a big-endian
 * 16-bit header word and a 24-bit output length; these are followed by canonical prefix-code
 * tables, then the coded symbols. The code rebuilds the tables inside its own 1264-byte stack
 * frame, writes decoded bytes at A1, and may finish with one or two running-sum passes chosen by
 * the header word. A 32-bit bit buffer in A1 is refilled two bytes at a time from the source
 * cursor T1, and A3 + 16 is always the number of unread bits left-aligned in A1. When
 * Pgxp.CpuTracking is set, each operation is also reported to PgxpCpu using MIPS register numbers,
 * and every loop calls Interrupts.Poll on each pass.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context; using RecompOne.Runtime.Pgxp; using RecompOne.Runtime.Memory;
using System; using System.Runtime.CompilerServices; using System.Runtime.Intrinsics;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Arguments: A0 is the source pointer, A1 the destination, and A2 decides whether the code
        /// tables are read from the stream (nonzero) or left as they already are in the frame
        /// (zero). V0 returns the 24-bit output length, or 0 when A0 is zero. Frame layout after SP
        /// drops by 1264: per-length counts at SP+4*len, base offsets at SP+64+4*len, 16-bit limits
        /// at SP+128+4*len, the symbol list in code order at SP+192, symbol-by-prefix at SP+448,
        /// length-by-prefix at SP+704, 256 used-flags at SP+960, the escape length at SP+1216, and
        /// saved registers from SP+1224 up.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void unhuff_Orig(CpuContext c, IMemory m) { PSMemory b = (PSMemory)m;
            { uint s = c.SP; c.SP = c.SP - 1264; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -1264, c.SP, s); }
            // T2 keeps the third argument. A2 itself is reused right away as a scratch register
            // during header parsing, so the table flag must be copied out before that. The
            // trailing Pgxp calls use MIPS register numbers: 10 is T2 and 6 is A2. Byte loads and
            // stores call Invalidate or InvalidateMem for their target instead of recording a
            // value.
            c.T2 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(10, 6, c.T2);
            // T1 is the source read cursor for the whole method. It only ever advances, by exactly
            // two bytes on each refill, so the bytes consumed equal its final distance from A0.
            c.T1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(9, 4, c.T1);
            // The destination pointer is parked at SP+1268, which lies 4 bytes above the stack
            // pointer on entry. The post-decode running-sum pass reloads it from there, because T7
            // has moved to the end of the output by then.
            b.WriteU32(c.SP + 1268, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 1268, c.A1);
            // T7 is the output write cursor. Every decoded byte is stored at T7 and then T7 is
            // incremented; runs set T7 to the end of the copied span.
            c.T7 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(15, 5, c.T7);
            // S0–S7 and FP are saved because the method uses them as long-lived state. S6
            // (length), S7 (header word) and FP (escape symbol) must survive to the end. All are
            // restored just before SP is raised again.
            b.WriteU32(c.SP + 1248, c.S6); if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 1248, c.S6);
            // S6 is cleared before the null check. A zero source therefore returns 0 through V0
            // without any memory being read.
            c.S6 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(22, 0, c.S6);
            b.WriteU32(c.SP + 1256, c.FP); if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 1256, c.FP);
            b.WriteU32(c.SP + 1252, c.S7); if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 1252, c.S7);
            b.WriteU32(c.SP + 1244, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 1244, c.S5);
            b.WriteU32(c.SP + 1240, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 1240, c.S4);
            b.WriteU32(c.SP + 1236, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 1236, c.S3);
            b.WriteU32(c.SP + 1232, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 1232, c.S2);
            b.WriteU32(c.SP + 1228, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 1228, c.S1);
            // A zero source pointer skips all decoding. The result is 0, and S0 is still saved in
            // both branches, so the common restore sequence at the end stays valid either way.
            if (c.T1 == 0) { b.WriteU32(c.SP + 1224, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 1224, c.S0);
                // Return value for the null-source case. S6 is still 0 at this point.
                c.V0 = c.S6; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 22, c.V0);
            } else { b.WriteU32(c.SP + 1224, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 1224, c.S0);
                // The first two source bytes form the header word, most significant byte first.
                // For example, bytes 0x12, 0x34 give S7 = 0x1234.
                c.T0 = b.ReadU8(c.T1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                c.V1 = b.ReadU8(c.T1 + 1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                { uint s = c.T1; c.T1 = c.T1 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 2, c.T1, s); }
                // Bytes 2 and 3 are read as well. T0 then holds the first four bytes as one
                // big-endian 32-bit window, which seeds the bit buffer.
                c.A0 = b.ReadU8(c.T1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                c.A1 = b.ReadU8(c.T1 + 1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                { uint s = c.T1; c.T1 = c.T1 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 2, c.T1, s); }
                // A3 starts at 0. With the header's 16 bits shifted out, exactly 16 valid bits
                // remain, which matches the rule that A3 + 16 counts the unread bits in A1.
                c.A3 = c.S6; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 22, c.A3);
                { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                { uint s = c.V1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 3, 2, c.T0, s, t); }
                // S7 keeps the raw header word. Bit 8 selects the longer header form below, and
                // the remaining value later chooses the post-decode pass.
                c.S7 = c.T0; if (Pgxp.CpuTracking) PgxpCpu.Move(23, 8, c.S7);
                { uint s = c.S7; c.V0 = c.S7 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 23, 8, c.V0, s); }
                { uint s = c.A0; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 4, 2, c.T0, s, t); }
                { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                { uint s = c.A1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 5, 2, c.T0, s, t); }
                { uint s = c.S7; c.V0 = c.S7 & 256; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 23, 256, c.V0, s); }
                // Header bit 8 clear: A1 = T0 << 16 drops the header word and leaves bytes 2–3 as
                // the first 16 bits of the stream.
                if (c.V0 == 0) { { uint s = c.T0; c.A1 = c.T0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 8, 16, c.A1, s); }
                } else { { uint s = c.T0; c.A1 = c.T0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 8, 16, c.A1, s); }
                    // Header bit 8 set: four more bytes are read. Each shift of T0 by 8 pushes the
                    // oldest byte out of the 32-bit window, so only bytes 4–7 survive in T0.
                    c.V1 = b.ReadU8(c.T1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.A0 = b.ReadU8(c.T1 + 1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    { uint s = c.T1; c.T1 = c.T1 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 2, c.T1, s); }
                    c.A1 = b.ReadU8(c.T1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                    c.A2 = b.ReadU8(c.T1 + 1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                    { uint s = c.T1; c.T1 = c.T1 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 2, c.T1, s); }
                    // The shift width is 8, and A3 ends as 8. A1 = T0 << 8 keeps bytes 5–7, which
                    // is 24 valid bits, one byte more than the 16 + A3 minimum. Bytes 2–4 do not
                    // reach the bit buffer in this form.
                    c.A3 = 8; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    { uint s = c.A3; uint t = c.T0; c.V0 = t << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, (int)s & 31, c.V0, t); }
                    { uint s = c.V1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 3, 2, c.T0, s, t); }
                    { uint s = c.A3; uint t = c.T0; c.V0 = t << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, (int)s & 31, c.V0, t); }
                    { uint s = c.A0; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 4, 2, c.T0, s, t); }
                    { uint s = c.A3; uint t = c.T0; c.V0 = t << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, (int)s & 31, c.V0, t); }
                    { uint s = c.A1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 5, 2, c.T0, s, t); }
                    { uint s = c.A3; uint t = c.T0; c.V0 = t << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, (int)s & 31, c.V0, t); }
                    { uint s = c.A2; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 6, 2, c.T0, s, t); }
                    { uint s = c.A3; uint t = c.T0; c.A1 = t << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 8, (int)s & 31, c.A1, t); } }
                // The constant has every bit set except bit 8. The AND clears the long-header flag
                // from S7, so the later checks against 13051 and 13563 see the header word without
                // it.
                c.V0 = 4294967039; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                { uint s = c.S7; uint t = c.V0; c.S7 = s & t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(23, 23, 2, c.S7, s, t); }
                { uint s = c.A1; c.A2 = c.A1 >> 24; if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 5, 24, c.A2, s); }
                { uint s = c.A3; c.A3 = c.A3 - 8; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -8, c.A3, s); }
                // The top 8 bits, now in A2, are the high byte of the output length. This shows
                // the refill rule used throughout: subtract the width from A3; if A3 stays
                // non-negative, just shift A1 left; otherwise read two more bytes before
                // continuing.
                if ((int)c.A3 >= 0) { { uint s = c.A1; c.A1 = c.A1 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 8, c.A1, s); }
                } else { { uint s = c.A1; c.A1 = c.A1 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 8, c.A1, s); }
                    // Refill path. Two source bytes are appended to the low end of T0, which
                    // always holds the last four bytes read, most recent last.
                    c.V1 = b.ReadU8(c.T1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.A1 = b.ReadU8(c.T1 + 1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                    { uint s = c.T1; c.T1 = c.T1 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 2, c.T1, s); }
                    // A0 = −A3 is the number of bits of the refreshed 32-bit window that are
                    // already used up, so A1 = T0 << A0 realigns the unread bits to the top.
                    // Example: A3 = −3 → shift by 3, then A3 = 13, leaving 29 valid bits (13 +
                    // 16).
                    c.A0 = 0; { uint s = c.A3; c.A0 = c.A0 - s; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 7, c.A0, 0, s); }
                    { uint s = c.A3; c.A3 = c.A3 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 16, c.A3, s); }
                    { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                    { uint s = c.V1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 3, 2, c.T0, s, t); }
                    { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                    { uint s = c.A1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 5, 2, c.T0, s, t); }
                    { uint s = c.A0; uint w = c.T0; c.A1 = w << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 8, (int)s & 31, c.A1, w); } }
                { uint s = c.A1; c.S6 = c.A1 >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(22, 5, 16, c.S6, s); }
                { uint s = c.A3; c.A3 = c.A3 - 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -16, c.A3, s); }
                // The next 16 bits become the low part of the length in S6. Consuming a full 16
                // bits always needs a refill unless at least 32 bits were buffered, so this branch
                // is usually taken.
                if ((int)c.A3 >= 0) { { uint s = c.A1; c.A1 = c.A1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, s); }
                } else { { uint s = c.A1; c.A1 = c.A1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, s); }
                    c.V1 = b.ReadU8(c.T1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.A1 = b.ReadU8(c.T1 + 1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                    { uint s = c.T1; c.T1 = c.T1 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 2, c.T1, s); }
                    c.A0 = 0; { uint s = c.A3; c.A0 = c.A0 - s; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 7, c.A0, 0, s); }
                    { uint s = c.A3; c.A3 = c.A3 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 16, c.A3, s); }
                    { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                    { uint s = c.V1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 3, 2, c.T0, s, t); }
                    { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                    { uint s = c.A1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 5, 2, c.T0, s, t); }
                    { uint s = c.A0; uint w = c.T0; c.A1 = w << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 8, (int)s & 31, c.A1, w); } }
                { uint s = c.A2; c.V0 = c.A2 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 16, c.V0, s); }
                // S6 becomes the 24-bit output length: A2 << 16 | S6. For example, length bytes
                // 0x01, 0x00, 0x00 give 65536. With a zero table flag, T6 and T5 point straight at
                // the prefix tables at SP+448 and SP+704, and decoding starts without reading any
                // table data.
                if (c.T2 == 0) { { uint s = c.S6; uint t = c.V0; c.S6 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(22, 22, 2, c.S6, s, t); }
                    { uint s = c.SP; c.T6 = c.SP + 448; if (Pgxp.CpuTracking) PgxpCpu.Addi(14, 29, 448, c.T6, s); }
                    { uint s = c.SP; c.T5 = c.SP + 704; if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 29, 704, c.T5, s); }
                } else { { uint s = c.S6; uint t = c.V0; c.S6 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(22, 22, 2, c.S6, s, t); }
                    { uint s = c.A1; c.FP = c.A1 >> 24; if (Pgxp.CpuTracking) PgxpCpu.Srl(30, 5, 24, c.FP, s); }
                    { uint s = c.A3; c.A3 = c.A3 - 8; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -8, c.A3, s); }
                    // Consumes the 8 escape-symbol bits, with the usual refill when A3 goes
                    // negative.
                    if ((int)c.A3 >= 0) { { uint s = c.A1; c.A1 = c.A1 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 8, c.A1, s); }
                    } else { { uint s = c.A1; c.A1 = c.A1 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 8, c.A1, s); }
                        c.V1 = b.ReadU8(c.T1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.A1 = b.ReadU8(c.T1 + 1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                        { uint s = c.T1; c.T1 = c.T1 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 2, c.T1, s); }
                        c.A0 = 0; { uint s = c.A3; c.A0 = c.A0 - s; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 7, c.A0, 0, s); }
                        { uint s = c.A3; c.A3 = c.A3 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 16, c.A3, s); }
                        { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                        { uint s = c.V1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 3, 2, c.T0, s, t); }
                        { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                        { uint s = c.A1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 5, 2, c.T0, s, t); }
                        { uint s = c.A0; uint w = c.T0; c.A1 = w << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 8, (int)s & 31, c.A1, w); } }
                    // Table construction state. S1 is the running total of symbols, A2 the current
                    // code length starting at 1, and T5 the running canonical code value. S2 is
                    // the constant 1 used in shifts, S0 points at the count slot for length 1
                    // (SP+4), and T6 = 4*length is the byte offset shared by the three per-length
                    // tables.
                    c.S1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                    c.A2 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.T5 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(13, 17, c.T5);
                    c.S2 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 6, c.S2);
                    { uint s = c.SP; c.S0 = c.SP + 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 4, c.S0, s); }
                    c.T6 = 4; if (Pgxp.CpuTracking) PgxpCpu.Const(14, c.T6);
                    // One pass per code length builds canonical code tables. Codes of each length
                    // follow the last code of the previous length doubled, so only a count per
                    // length has to be stored in the stream.
                    while (true) {
                        // Polled once per code length. The pass count is bounded by when the code
                        // space fills, not by a fixed length limit.
                        Interrupts.Poll(c, m);
                        { uint s = c.T5; c.T5 = c.T5 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(13, 13, 1, c.T5, s); }
                        { uint s = c.SP; uint t = c.T6; c.V1 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 29, 14, c.V1, s, t); }
                        { uint s = c.T5; uint t = c.S1; c.V0 = s - t; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 13, 17, c.V0, s, t); }
                        // The base offset for this length is stored: first code of this length (T5
                        // doubled) minus the symbols already assigned. A code minus this base
                        // gives the symbol's index in the list at SP+192. Example: T5 = 2 after
                        // doubling and S1 = 1 → base 1, so code 2 maps to index 1.
                        if ((int)c.A1 >= 0) { b.WriteU32(c.V1 + 64, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 64, c.V0);
                            { uint s = c.A1; c.V0 = c.A1 >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 5, 16, c.V0, s); }
                            // The count uses a variable-length integer whose prefix is a run of
                            // zero bits ended by a 1. If the top 16 bits are all zero, that 1 bit
                            // might not even be buffered yet, so the bits are read one at a time
                            // with refills.
                            if (c.V0 == 0) { c.T2 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
                                { uint s = c.T2; c.T2 = c.T2 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 1, c.T2, s); }
                                // Reads bits one at a time. T2 starts at 3 and gains one for each
                                // zero bit read, and the terminating 1 bit is consumed before the
                                // loop exits.
                                while (true) {
                                    Interrupts.Poll(c, m);
                                    { uint s = c.A1; c.T3 = c.A1 >> 31; if (Pgxp.CpuTracking) PgxpCpu.Srl(11, 5, 31, c.T3, s); }
                                    { uint s = c.A3; c.A3 = c.A3 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -1, c.A3, s); }
                                    if ((int)c.A3 >= 0) { { uint s = c.A1; c.A1 = c.A1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 1, c.A1, s); }
                                    } else { { uint s = c.A1; c.A1 = c.A1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 1, c.A1, s); }
                                        c.V1 = b.ReadU8(c.T1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                        c.A1 = b.ReadU8(c.T1 + 1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                                        { uint s = c.T1; c.T1 = c.T1 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 2, c.T1, s); }
                                        c.A0 = 0; { uint s = c.A3; c.A0 = c.A0 - s; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 7, c.A0, 0, s); }
                                        { uint s = c.A3; c.A3 = c.A3 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 16, c.A3, s); }
                                        { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                                        { uint s = c.V1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 3, 2, c.T0, s, t); }
                                        { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                                        { uint s = c.A1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 5, 2, c.T0, s, t); }
                                        { uint s = c.A0; uint w = c.T0; c.A1 = w << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 8, (int)s & 31, c.A1, w); } }
                                    // The first set bit ends the zero run. That bit has already
                                    // been consumed by the step above.
                                    if (c.T3 != 0) { break; }
                                    { uint s = c.T2; c.T2 = c.T2 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 1, c.T2, s); }
                                }
                                { uint s = c.T2; c.T2 = c.T2 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 1, c.T2, s); }
                                { uint s = c.T2; c.T2 = c.T2 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, -1, c.T2, s); }
                            } else { c.T2 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
                                // The terminating 1 lies within the buffered top 16 bits. The
                                // zeros are counted by shifting A1 without touching A3, and the
                                // bits are charged to A3 all at once after the loop.
                                while (true) {
                                    Interrupts.Poll(c, m);
                                    { uint s = c.A1; c.A1 = c.A1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 1, c.A1, s); }
                                    // The loop stops as soon as the terminating 1 reaches the sign
                                    // bit. T2 then equals the zero-run length plus 1 before the
                                    // following increment.
                                    if ((int)c.A1 < 0) { break; }
                                    { uint s = c.T2; c.T2 = c.T2 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 1, c.T2, s); }
                                }
                                { uint s = c.T2; c.T2 = c.T2 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 1, c.T2, s); }
                                { uint s = c.A3; c.V0 = c.A3 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, 1, c.V0, s); }
                                { uint s = c.V0; uint t = c.T2; c.A3 = s - t; if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 2, 10, c.A3, s, t); }
                                // A3 is reduced by T2 − 1, which is the zeros plus the terminating
                                // 1, and the extra shift removes that 1. Example: bits 01 → one
                                // zero, T2 = 3, two bits consumed.
                                if ((int)c.A3 >= 0) { { uint s = c.A1; c.A1 = c.A1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 1, c.A1, s); }
                                } else { { uint s = c.A1; c.A1 = c.A1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 1, c.A1, s); }
                                    c.V1 = b.ReadU8(c.T1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                    c.A1 = b.ReadU8(c.T1 + 1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                                    { uint s = c.T1; c.T1 = c.T1 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 2, c.T1, s); }
                                    c.A0 = 0; { uint s = c.A3; c.A0 = c.A0 - s; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 7, c.A0, 0, s); }
                                    { uint s = c.A3; c.A3 = c.A3 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 16, c.A3, s); }
                                    { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                                    { uint s = c.V1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 3, 2, c.T0, s, t); }
                                    { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                                    { uint s = c.A1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 5, 2, c.T0, s, t); }
                                    { uint s = c.A0; uint w = c.T0; c.A1 = w << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 8, (int)s & 31, c.A1, w); } }
                            }
                            { uint s = c.T2; c.V0 = ((int)s < 17) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 10, 17, c.V0, s); }
                            // The field width T2 is below 17, so the field fits in the 16
                            // guaranteed bits and is peeked as A1 >> (32 − T2). The value is (1 <<
                            // T2) + field. Example: 01 then 101 → T2 = 3, 8 + 5 = 13, and after
                            // the −4 below the count is 9.
                            if (c.V0 != 0) { c.V0 = 32; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                { uint s = c.V0; uint t = c.T2; c.V0 = s - t; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 10, c.V0, s, t); }
                                { uint s = c.V0; uint t = c.A1; c.T3 = t >> ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Srl(11, 5, (int)s & 31, c.T3, t); }
                                { uint s = c.A3; uint t = c.T2; c.A3 = s - t; if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 10, c.A3, s, t); }
                                if ((int)c.A3 >= 0) { { uint s = c.T2; uint t = c.A1; c.A1 = t << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, (int)s & 31, c.A1, t); }
                                } else { { uint s = c.T2; uint t = c.A1; c.A1 = t << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, (int)s & 31, c.A1, t); }
                                    c.V1 = b.ReadU8(c.T1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                    c.A1 = b.ReadU8(c.T1 + 1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                                    { uint s = c.T1; c.T1 = c.T1 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 2, c.T1, s); }
                                    c.A0 = 0; { uint s = c.A3; c.A0 = c.A0 - s; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 7, c.A0, 0, s); }
                                    { uint s = c.A3; c.A3 = c.A3 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 16, c.A3, s); }
                                    { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                                    { uint s = c.V1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 3, 2, c.T0, s, t); }
                                    { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                                    { uint s = c.A1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 5, 2, c.T0, s, t); }
                                    { uint s = c.A0; uint w = c.T0; c.A1 = w << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 8, (int)s & 31, c.A1, w); } }
                                { uint s = c.T2; uint t = c.S2; c.V0 = t << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, (int)s & 31, c.V0, t); }
                                { uint s = c.T3; uint t = c.V0; c.V0 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 11, 2, c.V0, s, t); }
                            } else { c.V0 = 32; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                // Fields wider than 16 bits are read in two pieces: first the top
                                // T2 − 16 bits (A1 >> (48 − T2)), then a full 16 bits after a
                                // refill. This keeps each peek within the guaranteed 16 bits. The
                                // earlier value 32 is overwritten here.
                                c.V0 = 48; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                { uint s = c.V0; uint t = c.T2; c.V0 = s - t; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 10, c.V0, s, t); }
                                { uint s = c.V0; uint t = c.A1; c.T3 = t >> ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Srl(11, 5, (int)s & 31, c.T3, t); }
                                { uint s = c.T2; c.V0 = c.T2 - 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 10, -16, c.V0, s); }
                                { uint s = c.V0; uint t = c.A1; c.A1 = t << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, (int)s & 31, c.A1, t); }
                                { uint s = c.A3; c.V0 = c.A3 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, 16, c.V0, s); }
                                { uint s = c.V0; uint t = c.T2; c.A3 = s - t; if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 2, 10, c.A3, s, t); }
                                // T4 takes the low 16 bits of the wide field. The refill path
                                // recomputes T4 after realigning A1, because the peek before the
                                // refill would be stale.
                                if ((int)c.A3 >= 0) { { uint s = c.A1; c.T4 = c.A1 >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(12, 5, 16, c.T4, s); }
                                } else { { uint s = c.A1; c.T4 = c.A1 >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(12, 5, 16, c.T4, s); }
                                    c.V1 = b.ReadU8(c.T1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                    c.A1 = b.ReadU8(c.T1 + 1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                                    { uint s = c.T1; c.T1 = c.T1 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 2, c.T1, s); }
                                    c.A0 = 0; { uint s = c.A3; c.A0 = c.A0 - s; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 7, c.A0, 0, s); }
                                    { uint s = c.A3; c.A3 = c.A3 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 16, c.A3, s); }
                                    { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                                    { uint s = c.V1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 3, 2, c.T0, s, t); }
                                    { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                                    { uint s = c.A1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 5, 2, c.T0, s, t); }
                                    { uint s = c.A0; uint w = c.T0; c.A1 = w << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 8, (int)s & 31, c.A1, w); }
                                    { uint s = c.A1; c.T4 = c.A1 >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(12, 5, 16, c.T4, s); } }
                                { uint s = c.A3; c.A3 = c.A3 - 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -16, c.A3, s); }
                                // Consumes those 16 bits. The result is then assembled as (T3 <<
                                // 16 | T4) + (1 << T2), matching the short-field formula.
                                if ((int)c.A3 >= 0) { { uint s = c.A1; c.A1 = c.A1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, s); }
                                } else { { uint s = c.A1; c.A1 = c.A1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, s); }
                                    c.V1 = b.ReadU8(c.T1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                    c.A1 = b.ReadU8(c.T1 + 1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                                    { uint s = c.T1; c.T1 = c.T1 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 2, c.T1, s); }
                                    c.A0 = 0; { uint s = c.A3; c.A0 = c.A0 - s; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 7, c.A0, 0, s); }
                                    { uint s = c.A3; c.A3 = c.A3 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 16, c.A3, s); }
                                    { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                                    { uint s = c.V1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 3, 2, c.T0, s, t); }
                                    { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                                    { uint s = c.A1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 5, 2, c.T0, s, t); }
                                    { uint s = c.A0; uint w = c.T0; c.A1 = w << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 8, (int)s & 31, c.A1, w); } }
                                { uint s = c.T3; c.V0 = c.T3 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 11, 16, c.V0, s); }
                                { uint s = c.T4; uint t = c.V0; c.V0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 12, 2, c.V0, s, t); }
                                { uint s = c.T2; uint t = c.S2; c.V1 = t << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 18, (int)s & 31, c.V1, t); }
                                { uint s = c.V0; uint t = c.V1; c.V0 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, s, t); }
                            }
                            { uint s = c.V0; c.T3 = c.V0 - 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, -4, c.T3, s); }
                        } else { b.WriteU32(c.V1 + 64, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 64, c.V0);
                            { uint s = c.A1; c.T3 = c.A1 >> 29; if (Pgxp.CpuTracking) PgxpCpu.Srl(11, 5, 29, c.T3, s); }
                            { uint s = c.A3; c.A3 = c.A3 - 3; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -3, c.A3, s); }
                            // When the top bit is set, the count is the top three bits 1xx, which
                            // is 4–7 before the −4 below. These small counts 0–3 cost three bits.
                            // Example: 110 → 6 → count 2. With the −4 elsewhere, 01 plus three
                            // bits gives 4–11, and longer prefixes give larger ranges.
                            if ((int)c.A3 >= 0) { { uint s = c.A1; c.A1 = c.A1 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 3, c.A1, s); }
                            } else { { uint s = c.A1; c.A1 = c.A1 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 3, c.A1, s); }
                                c.V1 = b.ReadU8(c.T1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                c.A1 = b.ReadU8(c.T1 + 1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                                { uint s = c.T1; c.T1 = c.T1 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 2, c.T1, s); }
                                c.A0 = 0; { uint s = c.A3; c.A0 = c.A0 - s; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 7, c.A0, 0, s); }
                                { uint s = c.A3; c.A3 = c.A3 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 16, c.A3, s); }
                                { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                                { uint s = c.V1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 3, 2, c.T0, s, t); }
                                { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                                { uint s = c.A1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 5, 2, c.T0, s, t); }
                                { uint s = c.A0; uint w = c.T0; c.A1 = w << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 8, (int)s & 31, c.A1, w); } }
                            { uint s = c.T3; c.T3 = c.T3 - 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, -4, c.T3, s); }
                        }
                        // The count for this length is stored at SP+4*len. Both the symbol total
                        // S1 and the running code T5 advance by it, so T5 becomes one past the
                        // last code of this length.
                        b.WriteU32(c.S0, c.T3); if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.S0, c.T3);
                        { uint s = c.S1; uint t = c.T3; c.S1 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 11, c.S1, s, t); }
                        { uint s = c.T5; uint t = c.T3; c.T5 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(13, 13, 11, c.T5, s, t); }
                        // The limit for this length is the first code beyond it, left-aligned to
                        // 16 bits and masked to 16 bits. A zero count stores 0. Example: length 2
                        // with T5 = 3 → 3 << 14 = 49152; any 16-bit peek below that is a code of
                        // length 2 or less.
                        if (c.T3 == 0) { c.A0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                        } else { c.A0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                            // 16 − A2 is the left-alignment shift for the current length. It stays
                            // non-negative only while lengths are at most 16.
                            c.V0 = 16; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            { uint s = c.V0; uint t = c.A2; c.V0 = s - t; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 6, c.V0, s, t); }
                            { uint s = c.V0; uint t = c.T5; c.V0 = t << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 13, (int)s & 31, c.V0, t); }
                            { uint s = c.V0; c.A0 = s & 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 2, 65535, c.A0, s); }
                        }
                        { uint s = c.SP; c.T2 = c.SP + 128; if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 29, 128, c.T2, s); }
                        { uint s = c.T2; uint t = c.T6; c.V0 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 10, 14, c.V0, s, t); }
                        // Stores the limit at SP+128+4*len, reusing the same 4*len offset as the
                        // count and base tables.
                        b.WriteU32(c.V0, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0, c.A0);
                        { uint s = c.S0; c.S0 = c.S0 + 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, s); }
                        { uint s = c.T6; c.T6 = c.T6 + 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(14, 14, 4, c.T6, s); }
                        // The length advances after every pass. Construction stops only when a
                        // length with codes has its aligned end code wrap to 0, meaning the 16-bit
                        // code space is full. Example: length 1 with two codes gives T5 = 2, and 2
                        // << 15 = 65536, which masks to 0, so construction stops.
                        if (c.T3 == 0) { { uint s = c.A2; c.A2 = c.A2 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, s); }
                        } else { { uint s = c.A2; c.A2 = c.A2 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, s); }
                            // A length with zero codes also stores limit 0, but it cannot stop the
                            // loop because the T3 check above sends it down the other branch.
                            if (c.A0 == 0) { break; }
                            { uint s = c.A2; c.V0 = c.A2 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, -1, c.V0, s); }
                        } }
                    { uint s = c.A2; c.V0 = c.A2 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, -1, c.V0, s); }
                    { uint s = c.V0; c.V1 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 2, c.V1, s); }
                    { uint s = c.T2; uint t = c.V1; c.V1 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 10, 3, c.V1, s, t); }
                    // The last length's limit, which just wrapped to 0, is replaced with
                    // 0xFFFFFFFF. The long-code search in the decoder compares a 16-bit peek
                    // against the limits, so it always stops here at the latest.
                    c.A0 = System.UInt32.MaxValue; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    b.WriteU32(c.V1, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1, c.A0);
                    // S5 keeps the maximum code length. It bounds the fast-table fill loop below.
                    c.S5 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(21, 2, c.S5);
                    // Clears the 256 used-flags at SP+960 in 16 passes of four 32-bit stores (16
                    // bytes each). The symbol assignment below relies on every flag starting at
                    // zero.
                    c.A2 = 16; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.A0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    { uint s = c.SP; c.V1 = c.SP + 960; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, 960, c.V1, s); }
                    { uint s = c.SP; c.V0 = c.SP + 972; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 972, c.V0, s); }
                    // Four stores per pass at V1, V0−8, V0−4 and V0 cover 16 consecutive bytes,
                    // and both pointers then advance by 16.
                    while (true) {
                        Interrupts.Poll(c, m);
                        b.WriteU32(c.V1, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1, c.A0);
                        b.WriteU32(c.V0 - 8, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0 - 8, c.A0);
                        b.WriteU32(c.V0 - 4, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0 - 4, c.A0);
                        b.WriteU32(c.V0, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0, c.A0);
                        { uint s = c.V0; c.V0 = c.V0 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 16, c.V0, s); }
                        { uint s = c.A2; c.A2 = c.A2 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -1, c.A2, s); }
                        if (c.A2 == 0) { break; }
                        { uint s = c.V1; c.V1 = c.V1 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, c.V1, s); }
                    }
                    { uint s = c.V1; c.V1 = c.V1 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, c.V1, s); }
                    // T5 is the running symbol candidate. It starts at 255, so the first increment
                    // gives 256, whose low byte 0 makes the first search begin at symbol value 0.
                    c.T5 = 255; if (Pgxp.CpuTracking) PgxpCpu.Const(13, c.T5);
                    // With no symbols at all, the symbol list stays empty and assignment is
                    // skipped.
                    if ((int)c.S1 <= 0) { c.T4 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(12, 0, c.T4);
                    } else { c.T4 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(12, 0, c.T4);
                        // S0 = 1 is the value written into a used flag. T6 is the flag table base,
                        // and T4 indexes the next free slot in the code-ordered symbol list.
                        c.S0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                        { uint s = c.SP; c.T6 = c.SP + 960; if (Pgxp.CpuTracking) PgxpCpu.Addi(14, 29, 960, c.T6, s); }
                        // One pass per symbol. Each symbol is coded as a skip distance using the
                        // same variable-length integer as the counts, and the +1 below turns it
                        // into a step count of at least one.
                        do {
                        Interrupts.Poll(c, m);
                        // Same three-way integer decoding as for the counts, with the result
                        // landing in A2 instead of T3.
                        if ((int)c.A1 >= 0) { { uint s = c.A1; c.V0 = c.A1 >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 5, 16, c.V0, s); }
                            if (c.V0 == 0) { c.T2 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
                                { uint s = c.T2; c.T2 = c.T2 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 1, c.T2, s); }
                                while (true) {
                                    Interrupts.Poll(c, m);
                                    { uint s = c.A1; c.A2 = c.A1 >> 31; if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 5, 31, c.A2, s); }
                                    { uint s = c.A3; c.A3 = c.A3 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -1, c.A3, s); }
                                    if ((int)c.A3 >= 0) { { uint s = c.A1; c.A1 = c.A1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 1, c.A1, s); }
                                    } else { { uint s = c.A1; c.A1 = c.A1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 1, c.A1, s); }
                                        c.V1 = b.ReadU8(c.T1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                        c.A1 = b.ReadU8(c.T1 + 1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                                        { uint s = c.T1; c.T1 = c.T1 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 2, c.T1, s); }
                                        c.A0 = 0; { uint s = c.A3; c.A0 = c.A0 - s; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 7, c.A0, 0, s); }
                                        { uint s = c.A3; c.A3 = c.A3 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 16, c.A3, s); }
                                        { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                                        { uint s = c.V1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 3, 2, c.T0, s, t); }
                                        { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                                        { uint s = c.A1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 5, 2, c.T0, s, t); }
                                        { uint s = c.A0; uint w = c.T0; c.A1 = w << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 8, (int)s & 31, c.A1, w); } }
                                    if (c.A2 != 0) { break; }
                                    { uint s = c.T2; c.T2 = c.T2 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 1, c.T2, s); }
                                }
                                { uint s = c.T2; c.T2 = c.T2 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 1, c.T2, s); }
                                { uint s = c.T2; c.T2 = c.T2 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, -1, c.T2, s); }
                            } else { c.T2 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
                                while (true) {
                                    Interrupts.Poll(c, m);
                                    { uint s = c.A1; c.A1 = c.A1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 1, c.A1, s); }
                                    if ((int)c.A1 < 0) { break; }
                                    { uint s = c.T2; c.T2 = c.T2 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 1, c.T2, s); }
                                }
                                { uint s = c.T2; c.T2 = c.T2 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 1, c.T2, s); }
                                { uint s = c.A3; c.V0 = c.A3 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, 1, c.V0, s); }
                                { uint s = c.V0; uint t = c.T2; c.A3 = s - t; if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 2, 10, c.A3, s, t); }
                                if ((int)c.A3 >= 0) { { uint s = c.A1; c.A1 = c.A1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 1, c.A1, s); }
                                } else { { uint s = c.A1; c.A1 = c.A1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 1, c.A1, s); }
                                    c.V1 = b.ReadU8(c.T1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                    c.A1 = b.ReadU8(c.T1 + 1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                                    { uint s = c.T1; c.T1 = c.T1 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 2, c.T1, s); }
                                    c.A0 = 0; { uint s = c.A3; c.A0 = c.A0 - s; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 7, c.A0, 0, s); }
                                    { uint s = c.A3; c.A3 = c.A3 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 16, c.A3, s); }
                                    { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                                    { uint s = c.V1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 3, 2, c.T0, s, t); }
                                    { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                                    { uint s = c.A1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 5, 2, c.T0, s, t); }
                                    { uint s = c.A0; uint w = c.T0; c.A1 = w << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 8, (int)s & 31, c.A1, w); } }
                            }
                            { uint s = c.T2; c.V0 = ((int)s < 17) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 10, 17, c.V0, s); }
                            if (c.V0 != 0) { c.V0 = 32; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                { uint s = c.V0; uint t = c.T2; c.V0 = s - t; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 10, c.V0, s, t); }
                                { uint s = c.V0; uint t = c.A1; c.A2 = t >> ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 5, (int)s & 31, c.A2, t); }
                                { uint s = c.A3; uint t = c.T2; c.A3 = s - t; if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 10, c.A3, s, t); }
                                if ((int)c.A3 >= 0) { { uint s = c.T2; uint t = c.A1; c.A1 = t << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, (int)s & 31, c.A1, t); }
                                } else { { uint s = c.T2; uint t = c.A1; c.A1 = t << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, (int)s & 31, c.A1, t); }
                                    c.V1 = b.ReadU8(c.T1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                    c.A1 = b.ReadU8(c.T1 + 1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                                    { uint s = c.T1; c.T1 = c.T1 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 2, c.T1, s); }
                                    c.A0 = 0; { uint s = c.A3; c.A0 = c.A0 - s; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 7, c.A0, 0, s); }
                                    { uint s = c.A3; c.A3 = c.A3 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 16, c.A3, s); }
                                    { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                                    { uint s = c.V1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 3, 2, c.T0, s, t); }
                                    { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                                    { uint s = c.A1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 5, 2, c.T0, s, t); }
                                    { uint s = c.A0; uint w = c.T0; c.A1 = w << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 8, (int)s & 31, c.A1, w); } }
                                { uint s = c.T2; uint t = c.S0; c.V0 = t << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, (int)s & 31, c.V0, t); }
                                { uint s = c.A2; uint t = c.V0; c.V0 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 2, c.V0, s, t); }
                            } else { c.V0 = 32; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                c.V0 = 48; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                { uint s = c.V0; uint t = c.T2; c.V0 = s - t; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 10, c.V0, s, t); }
                                { uint s = c.V0; uint t = c.A1; c.A2 = t >> ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 5, (int)s & 31, c.A2, t); }
                                { uint s = c.T2; c.V0 = c.T2 - 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 10, -16, c.V0, s); }
                                { uint s = c.V0; uint t = c.A1; c.A1 = t << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, (int)s & 31, c.A1, t); }
                                { uint s = c.A3; c.V0 = c.A3 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, 16, c.V0, s); }
                                { uint s = c.V0; uint t = c.T2; c.A3 = s - t; if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 2, 10, c.A3, s, t); }
                                if ((int)c.A3 >= 0) { { uint s = c.A1; c.T3 = c.A1 >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(11, 5, 16, c.T3, s); }
                                } else { { uint s = c.A1; c.T3 = c.A1 >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(11, 5, 16, c.T3, s); }
                                    c.V1 = b.ReadU8(c.T1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                    c.A1 = b.ReadU8(c.T1 + 1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                                    { uint s = c.T1; c.T1 = c.T1 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 2, c.T1, s); }
                                    c.A0 = 0; { uint s = c.A3; c.A0 = c.A0 - s; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 7, c.A0, 0, s); }
                                    { uint s = c.A3; c.A3 = c.A3 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 16, c.A3, s); }
                                    { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                                    { uint s = c.V1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 3, 2, c.T0, s, t); }
                                    { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                                    { uint s = c.A1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 5, 2, c.T0, s, t); }
                                    { uint s = c.A0; uint w = c.T0; c.A1 = w << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 8, (int)s & 31, c.A1, w); }
                                    { uint s = c.A1; c.T3 = c.A1 >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(11, 5, 16, c.T3, s); } }
                                { uint s = c.A3; c.A3 = c.A3 - 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -16, c.A3, s); }
                                if ((int)c.A3 >= 0) { { uint s = c.A1; c.A1 = c.A1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, s); }
                                } else { { uint s = c.A1; c.A1 = c.A1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, s); }
                                    c.V1 = b.ReadU8(c.T1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                    c.A1 = b.ReadU8(c.T1 + 1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                                    { uint s = c.T1; c.T1 = c.T1 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 2, c.T1, s); }
                                    c.A0 = 0; { uint s = c.A3; c.A0 = c.A0 - s; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 7, c.A0, 0, s); }
                                    { uint s = c.A3; c.A3 = c.A3 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 16, c.A3, s); }
                                    { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                                    { uint s = c.V1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 3, 2, c.T0, s, t); }
                                    { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                                    { uint s = c.A1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 5, 2, c.T0, s, t); }
                                    { uint s = c.A0; uint w = c.T0; c.A1 = w << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 8, (int)s & 31, c.A1, w); } }
                                { uint s = c.A2; c.V0 = c.A2 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 16, c.V0, s); }
                                { uint s = c.T3; uint t = c.V0; c.V0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 11, 2, c.V0, s, t); }
                                { uint s = c.T2; uint t = c.S0; c.V1 = t << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, (int)s & 31, c.V1, t); }
                                { uint s = c.V0; uint t = c.V1; c.V0 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, s, t); }
                            }
                            { uint s = c.V0; c.A2 = c.V0 - 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, -4, c.A2, s); }
                        } else { { uint s = c.A1; c.V0 = c.A1 >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 5, 16, c.V0, s); }
                            { uint s = c.A1; c.A2 = c.A1 >> 29; if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 5, 29, c.A2, s); }
                            { uint s = c.A3; c.A3 = c.A3 - 3; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -3, c.A3, s); }
                            if ((int)c.A3 >= 0) { { uint s = c.A1; c.A1 = c.A1 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 3, c.A1, s); }
                            } else { { uint s = c.A1; c.A1 = c.A1 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 3, c.A1, s); }
                                c.V1 = b.ReadU8(c.T1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                c.A1 = b.ReadU8(c.T1 + 1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                                { uint s = c.T1; c.T1 = c.T1 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 2, c.T1, s); }
                                c.A0 = 0; { uint s = c.A3; c.A0 = c.A0 - s; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 7, c.A0, 0, s); }
                                { uint s = c.A3; c.A3 = c.A3 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 16, c.A3, s); }
                                { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                                { uint s = c.V1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 3, 2, c.T0, s, t); }
                                { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                                { uint s = c.A1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 5, 2, c.T0, s, t); }
                                { uint s = c.A0; uint w = c.T0; c.A1 = w << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 8, (int)s & 31, c.A1, w); } }
                            { uint s = c.A2; c.A2 = c.A2 - 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -4, c.A2, s); }
                        }
                        { uint s = c.A2; c.A2 = c.A2 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, s); }
                        // Walks forward from the last assigned value, counting only values whose
                        // used flag is zero, and stops on the A2-th one. Example: first symbol
                        // with code 0 → A2 = 1 → value 0. Code 2 → A2 = 3, skipping two unused
                        // values.
                        while (true) {
                            Interrupts.Poll(c, m);
                            { uint s = c.T5; c.A0 = c.T5 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 13, 1, c.A0, s); }
                            c.T5 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(13, 4, c.T5);
                            { uint s = c.T5; c.V0 = c.T5 & 255; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 13, 255, c.V0, s); }
                            { uint s = c.T6; uint t = c.V0; c.V1 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 14, 2, c.V1, s, t); }
                            // The flag byte is loaded sign-extended but only compared with zero. A
                            // nonzero flag means the value was already assigned, so it does not
                            // count toward A2.
                            c.V0 = (uint)(sbyte)b.ReadU8(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            if (c.V0 == 0) { { uint s = c.A2; c.A2 = c.A2 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -1, c.A2, s); } }
                            // Indexing uses T5 & 255, so the search wraps from 255 back to 0 while
                            // T5 itself keeps growing.
                            if (c.A2 == 0) { break; }
                            { uint s = c.SP; uint t = c.T4; c.V0 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 12, c.V0, s, t); }
                        }
                        { uint s = c.SP; uint t = c.T4; c.V0 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 12, c.V0, s, t); }
                        { uint s = c.T4; c.T4 = c.T4 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 12, 1, c.T4, s); }
                        // Marks the chosen value as used, so later searches skip it.
                        b.WriteU8(c.V1, (byte)c.S0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.S0);
                        // Appends the chosen value to the symbol list at SP+192 in code order. Its
                        // index there is what a decoded code minus its length base selects.
                        b.WriteU8(c.V0 + 192, (byte)c.A0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 192, c.A0);
                        { uint s = c.T4; uint t = c.S1; c.V0 = ((int)s < (int)t) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 12, 17, c.V0, s, t); }
                        } while (c.V0 != 0);
                    }
                    // The length-by-prefix table is filled with bytes of 64 (0x40404040 per word).
                    // No real code length is that large, so an untouched prefix always sends the
                    // fast path into the long-code search below.
                    c.A2 = 16; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    // The two instructions build 0x40404040, the fill pattern for all 256 length
                    // entries.
                    c.V1 = 1077936128; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    { uint s = c.V1; c.V1 = c.V1 | 16448; if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 16448, c.V1, s); }
                    { uint s = c.SP; c.A0 = c.SP + 704; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 704, c.A0, s); }
                    { uint s = c.SP; c.V0 = c.SP + 716; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 716, c.V0, s); }
                    // Fills 256 bytes at SP+704 in 16 passes of 16 bytes, the same pattern as the
                    // flag clearing above.
                    while (true) {
                        Interrupts.Poll(c, m);
                        b.WriteU32(c.A0, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
                        b.WriteU32(c.V0 - 8, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 - 8, c.V1);
                        b.WriteU32(c.V0 - 4, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 - 4, c.V1);
                        b.WriteU32(c.V0, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
                        { uint s = c.V0; c.V0 = c.V0 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 16, c.V0, s); }
                        { uint s = c.A2; c.A2 = c.A2 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -1, c.A2, s); }
                        if (c.A2 == 0) { break; }
                        { uint s = c.A0; c.A0 = c.A0 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 16, c.A0, s); }
                    }
                    { uint s = c.A0; c.A0 = c.A0 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 16, c.A0, s); }
                    { uint s = c.SP; c.T8 = c.SP + 192; if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 29, 192, c.T8, s); }
                    { uint s = c.SP; c.T6 = c.SP + 448; if (Pgxp.CpuTracking) PgxpCpu.Addi(14, 29, 448, c.T6, s); }
                    { uint s = c.SP; c.T5 = c.SP + 704; if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 29, 704, c.T5, s); }
                    // With a maximum length of zero or less, the 8-bit fast tables keep their fill
                    // values and every code goes through the limit search.
                    if ((int)c.S5 <= 0) { c.T3 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(11, c.T3);
                    } else { c.T3 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(11, c.T3);
                        // S4 = 8 is the fast-table width in bits, S3 the constant 1, and S2 = −1
                        // marks an exhausted count. S1 is the escape symbol masked to a byte, and
                        // T9 walks the per-length counts from SP+4.
                        c.S4 = 8; if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                        c.S3 = c.T3; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 11, c.S3);
                        c.S2 = System.UInt32.MaxValue; if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                        { uint s = c.FP; c.S1 = c.FP & 255; if (Pgxp.CpuTracking) PgxpCpu.Andi(17, 30, 255, c.S1, s); }
                        { uint s = c.SP; c.T9 = c.SP + 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 29, 4, c.T9, s); }
                        // One pass per code length from 1 upward. T6, T5 and the symbol pointer T8
                        // continue across lengths, so table entries follow canonical code order.
                        while (true) {
                            Interrupts.Poll(c, m);
                            // Lengths of 9 and more are not put in the 8-bit tables. Their
                            // prefixes keep length 64 and are resolved through the limits instead.
                            c.A0 = b.ReadU32(c.T9); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T9, c.A0);
                            { uint s = c.T3; c.V0 = ((int)s < 9) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 11, 9, c.V0, s); }
                            // The count is reduced by one on the way out. This mirrors the loop's
                            // count-down form, and the exit path does not use the result.
                            if (c.V0 == 0) { { uint s = c.A0; c.A0 = c.A0 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -1, c.A0, s); } break; }
                            { uint s = c.A0; c.A0 = c.A0 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -1, c.A0, s); }
                            { uint s = c.S4; uint t = c.T3; c.V0 = s - t; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 20, 11, c.V0, s, t); }
                            // T4 = 1 << (8 − len) is how many 8-bit prefixes begin with one code
                            // of this length. Example: length 3 → 32 entries. A count of zero (now
                            // −1) skips filling entirely.
                            if (c.A0 == c.S2) { { uint s = c.V0; uint t = c.S3; c.T4 = t << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(12, 19, (int)s & 31, c.T4, t); }
                            } else { { uint s = c.V0; uint t = c.S3; c.T4 = t << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(12, 19, (int)s & 31, c.T4, t); }
                                // The count is decremented after each symbol until it reaches −1,
                                // so exactly count symbols are taken from the list.
                                c.S0 = System.UInt32.MaxValue; if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                                // Takes the next symbol from the code-ordered list. Because
                                // canonical codes of equal length are consecutive, filling T4
                                // entries per symbol in sequence lines up with the prefixes.
                                do {
                                    Interrupts.Poll(c, m);
                                    // T2 is the symbol and T8 advances. The long-code path later
                                    // reads the same list by index, so the list itself is never
                                    // changed.
                                    c.T2 = b.ReadU8(c.T8); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                                    { uint s = c.T8; c.T8 = c.T8 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, 1, c.T8, s); }
                                    // Ordinary symbols get their true length in the length table.
                                    if (c.T2 != c.S1) { c.A2 = c.T3; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 11, c.A2);
                                    } else { c.A2 = c.T3; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 11, c.A2);
                                        // The escape symbol's real length is kept at SP+1216. The
                                        // long-code path uses it when the length table shows the
                                        // marker 96.
                                        b.WriteU32(c.SP + 1216, c.T3); if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.SP + 1216, c.T3);
                                        // 96 is stored as the escape symbol's length. It is large
                                        // enough that the fast path always exits, and the slow
                                        // path recognizes it as escape instead of searching the
                                        // limits.
                                        c.A2 = 96; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                    }
                                    // Writes the symbol and its length into T4 consecutive entries
                                    // of the two 256-byte tables. Only the loop's count ends it,
                                    // so the lengths must not describe more than 256 prefixes.
                                    if ((int)c.T4 <= 0) { c.V1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                                    } else { c.V1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                                        while (true) {
                                            Interrupts.Poll(c, m);
                                            // Symbol byte for this prefix in the table at SP+448.
                                            b.WriteU8(c.T6, (byte)c.T2); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T6, c.T2);
                                            { uint s = c.T6; c.T6 = c.T6 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(14, 14, 1, c.T6, s); }
                                            // Length byte for this prefix in the table at SP+704,
                                            // read back by the decoder with the same index.
                                            b.WriteU8(c.T5, (byte)c.A2); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T5, c.A2);
                                            { uint s = c.V1; c.V1 = c.V1 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, s); }
                                            { uint s = c.V1; uint t = c.T4; c.V0 = ((int)s < (int)t) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 12, c.V0, s, t); }
                                            // Stops after T4 entries. The extra T5 increment after
                                            // the loop matches the one skipped on the final pass,
                                            // so T6 and T5 stay in step.
                                            if (c.V0 == 0) { break; }
                                            { uint s = c.T5; c.T5 = c.T5 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 13, 1, c.T5, s); }
                                        }
                                        { uint s = c.T5; c.T5 = c.T5 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 13, 1, c.T5, s); }
                                    }
                                    { uint s = c.A0; c.A0 = c.A0 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -1, c.A0, s); }
                                } while (c.A0 != c.S0);
                            }
                            { uint s = c.T3; c.T3 = c.T3 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, 1, c.T3, s); }
                            { uint s = c.S5; uint t = c.T3; c.V0 = ((int)s < (int)t) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 21, 11, c.V0, s, t); }
                            // Stops once the length exceeds the maximum S5. T9 still advances so
                            // the count pointer stays consistent.
                            if (c.V0 != 0) { { uint s = c.T9; c.T9 = c.T9 + 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 25, 4, c.T9, s); } break; }
                            { uint s = c.T9; c.T9 = c.T9 + 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 25, 4, c.T9, s); }
                        }
                        { uint s = c.SP; c.T6 = c.SP + 448; if (Pgxp.CpuTracking) PgxpCpu.Addi(14, 29, 448, c.T6, s); }
                        { uint s = c.SP; c.T5 = c.SP + 704; if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 29, 704, c.T5, s); }
                    }
                }
                // Main decode loop. It ends only when an escape symbol is followed by a zero count
                // and a 1 bit. The output length in S6 is not checked here, so termination depends
                // on the stream.
                while (true) {
                    Interrupts.Poll(c, m);
                    { uint s = c.A1; c.V1 = c.A1 >> 24; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 5, 24, c.V1, s); }
                    { uint s = c.T5; uint t = c.V1; c.V0 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 13, 3, c.V0, s, t); }
                    // A2 is the code length for this prefix. Subtracting it from A3 checks whether
                    // the code can be consumed with at least 16 bits left afterward.
                    c.A2 = b.ReadU8(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                    { uint s = c.A3; uint t = c.A2; c.A3 = s - t; if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 6, c.A3, s, t); }
                    // Unrolled fast path: while A3 stays non-negative, up to four symbols are
                    // written straight from the 8-bit tables with no refill. Each one shifts out
                    // its length and peeks the next prefix.
                    while (true) {
                        // A negative A3 means this code needs a refill or a long lookup. V0 is
                        // prepared as the symbol-table address for the refill path below.
                        if ((int)c.A3 < 0) { { uint s = c.T6; uint t = c.V1; c.V0 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 14, 3, c.V0, s, t); } break; }
                        { uint s = c.T6; uint t = c.V1; c.V0 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 14, 3, c.V0, s, t); }
                        { uint s = c.A2; uint t = c.A1; c.A1 = t << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, (int)s & 31, c.A1, t); }
                        // The symbol comes from the prefix table. Only A1 has been shifted at this
                        // point; the table index V1 was taken before the shift.
                        c.V0 = b.ReadU8(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        { uint s = c.A1; c.V1 = c.A1 >> 24; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 5, 24, c.V1, s); }
                        // Writes the decoded byte and then peeks the next prefix before advancing
                        // T7. The break paths advance T7 themselves.
                        b.WriteU8(c.T7, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T7, c.V0);
                        { uint s = c.T5; uint t = c.V1; c.V0 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 13, 3, c.V0, s, t); }
                        c.A2 = b.ReadU8(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                        { uint s = c.A3; uint t = c.A2; c.A3 = s - t; if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 6, c.A3, s, t); }
                        // Each unrolled step leaves through the same exit test, with T7 already
                        // pointing past the byte just written.
                        if ((int)c.A3 < 0) { { uint s = c.T7; c.T7 = c.T7 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(15, 15, 1, c.T7, s); } break; }
                        { uint s = c.T7; c.T7 = c.T7 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(15, 15, 1, c.T7, s); }
                        // The same interrupt poll as at the loop head, placed partway through the
                        // unrolled steps.
                        Interrupts.Poll(c, m);
                        { uint s = c.T6; uint t = c.V1; c.V0 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 14, 3, c.V0, s, t); }
                        { uint s = c.A2; uint t = c.A1; c.A1 = t << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, (int)s & 31, c.A1, t); }
                        c.V0 = b.ReadU8(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        { uint s = c.A1; c.V1 = c.A1 >> 24; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 5, 24, c.V1, s); }
                        b.WriteU8(c.T7, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T7, c.V0);
                        { uint s = c.T5; uint t = c.V1; c.V0 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 13, 3, c.V0, s, t); }
                        c.A2 = b.ReadU8(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                        { uint s = c.A3; uint t = c.A2; c.A3 = s - t; if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 6, c.A3, s, t); }
                        if ((int)c.A3 < 0) { { uint s = c.T7; c.T7 = c.T7 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(15, 15, 1, c.T7, s); } break; }
                        { uint s = c.T7; c.T7 = c.T7 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(15, 15, 1, c.T7, s); }
                        { uint s = c.T6; uint t = c.V1; c.V0 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 14, 3, c.V0, s, t); }
                        { uint s = c.A2; uint t = c.A1; c.A1 = t << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, (int)s & 31, c.A1, t); }
                        c.V0 = b.ReadU8(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        { uint s = c.A1; c.V1 = c.A1 >> 24; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 5, 24, c.V1, s); }
                        b.WriteU8(c.T7, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T7, c.V0);
                        { uint s = c.T5; uint t = c.V1; c.V0 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 13, 3, c.V0, s, t); }
                        c.A2 = b.ReadU8(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                        { uint s = c.A3; uint t = c.A2; c.A3 = s - t; if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 6, c.A3, s, t); }
                        if ((int)c.A3 < 0) { { uint s = c.T7; c.T7 = c.T7 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(15, 15, 1, c.T7, s); } break; }
                        { uint s = c.T7; c.T7 = c.T7 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(15, 15, 1, c.T7, s); }
                        { uint s = c.T6; uint t = c.V1; c.V0 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 14, 3, c.V0, s, t); }
                        { uint s = c.A2; uint t = c.A1; c.A1 = t << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, (int)s & 31, c.A1, t); }
                        c.V0 = b.ReadU8(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        { uint s = c.A1; c.V1 = c.A1 >> 24; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 5, 24, c.V1, s); }
                        b.WriteU8(c.T7, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T7, c.V0);
                        { uint s = c.T5; uint t = c.V1; c.V0 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 13, 3, c.V0, s, t); }
                        c.A2 = b.ReadU8(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                        { uint s = c.T7; c.T7 = c.T7 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(15, 15, 1, c.T7, s); }
                        { uint s = c.A3; uint t = c.A2; c.A3 = s - t; if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 6, c.A3, s, t); }
                    }
                    { uint s = c.A3; c.A3 = c.A3 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 16, c.A3, s); }
                    // Adding 16 back gives the bits that remain after this code. If that is
                    // non-negative, the code was fully buffered: its symbol is written, then 16
                    // new bits are loaded. Example: A3 = −5 → 11 remain; A1 = T0 << 5 leaves 27
                    // valid bits with A3 = 11.
                    if ((int)c.A3 >= 0) { { uint s = c.A1; c.V0 = c.A1 >> 24; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 5, 24, c.V0, s); }
                        Interrupts.Poll(c, m);
                        { uint s = c.T6; uint t = c.V0; c.V0 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 14, 2, c.V0, s, t); }
                        // The symbol is read from the prefix table using the old top byte of A1,
                        // before realignment.
                        c.V0 = b.ReadU8(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        // Writes the symbol. A real length of at most 8 always lands in this
                        // branch, because A3 was at least 0 before subtracting and adding 16
                        // leaves at least 8.
                        b.WriteU8(c.T7, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T7, c.V0);
                        { uint s = c.T7; c.T7 = c.T7 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(15, 15, 1, c.T7, s); }
                        // Two fresh bytes are shifted into the low end of T0, as in every refill.
                        c.V1 = b.ReadU8(c.T1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.A0 = b.ReadU8(c.T1 + 1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                        { uint s = c.T1; c.T1 = c.T1 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 2, c.T1, s); }
                        { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                        { uint s = c.V1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 3, 2, c.T0, s, t); }
                        { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                        { uint s = c.A0; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 4, 2, c.T0, s, t); }
                        // 16 − A3 is how many bits of the new 32-bit window are already consumed.
                        c.V0 = 16; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        { uint s = c.V0; uint t = c.A3; c.V0 = s - t; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 7, c.V0, s, t); }
                        { uint s = c.V0; uint t = c.T0; c.A1 = t << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 8, (int)s & 31, c.A1, t); }
                        // Loops back to the table lookup with the buffer realigned.
                        continue;
                    }
                    { uint s = c.A1; c.V0 = c.A1 >> 24; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 5, 24, c.V0, s); }
                    { uint s = c.A2; c.V0 = c.A2 - 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, -16, c.V0, s); }
                    { uint s = c.A3; uint t = c.V0; c.A3 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 2, c.A3, s, t); }
                    // Only the markers 64 and 96 get here. A3 has just been restored to its value
                    // before the failed subtraction, so no bits are lost.
                    c.V0 = 96; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Escape marker: its true length from SP+1216 is used directly, with no limit
                    // search.
                    if (c.A2 == c.V0) { { uint s = c.A1; c.A0 = c.A1 >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 5, 16, c.A0, s); }
                        // Loaded back from the frame slot written while the fast tables were
                        // built.
                        c.A2 = b.ReadU32(c.SP + 1216); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 1216, c.A2);
                        // 32 − length is the shift that peeks a code of that length.
                        c.V0 = 32; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    } else { { uint s = c.A1; c.A0 = c.A1 >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 5, 16, c.A0, s); }
                        // Long codes: the 16-bit peek A0 is compared against the limits from
                        // length 9 upward (first at SP+164). The first limit above the peek gives
                        // the length. Example: peek below limit[9] → length 9.
                        c.A2 = 8; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        { uint s = c.SP; c.V1 = c.SP + 160; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, 160, c.V1, s); }
                        // The 0xFFFFFFFF limit at the maximum length ends this search at the
                        // latest.
                        while (true) {
                            Interrupts.Poll(c, m);
                            { uint s = c.V1; c.V1 = c.V1 + 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 4, c.V1, s); }
                            // V1 moves one 4-byte limit slot at a time, in step with A2.
                            c.V0 = b.ReadU32(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                            { uint s = c.A0; uint t = c.V0; c.V0 = (s < t) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 4, 2, c.V0, s, t); }
                            // The unsigned compare treats the 16-bit peek and the limits as plain
                            // magnitudes, so the sentinel compares greater than any peek.
                            if (c.V0 != 0) { break; }
                            { uint s = c.A2; c.A2 = c.A2 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, s); }
                        }
                        { uint s = c.A2; c.A2 = c.A2 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, s); }
                        // 32 − length gives the peek shift for the code found.
                        c.V0 = 32; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    { uint s = c.V0; uint t = c.A2; c.V0 = s - t; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 6, c.V0, s, t); }
                    { uint s = c.V0; uint t = c.A1; c.A0 = t >> ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 5, (int)s & 31, c.A0, t); }
                    { uint s = c.A2; c.V0 = c.A2 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 2, c.V0, s); }
                    { uint s = c.SP; uint t = c.V0; c.V0 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 2, c.V0, s, t); }
                    // The base for this length, from SP+64, is subtracted from the code to give
                    // its index in the symbol list. Example: base 1 and code 3 → index 2, the
                    // symbol at SP+194.
                    c.V0 = b.ReadU32(c.V0 + 64); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 64, c.V0);
                    { uint s = c.A2; uint t = c.A1; c.A1 = t << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, (int)s & 31, c.A1, t); }
                    { uint s = c.A0; uint t = c.V0; c.V0 = s - t; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 2, c.V0, s, t); }
                    { uint s = c.SP; uint t = c.V0; c.V0 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 2, c.V0, s, t); }
                    // The symbol is looked up by index in the code-ordered list at SP+192, which
                    // this length's entries share with all other lengths.
                    c.T2 = b.ReadU8(c.V0 + 192); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                    { uint s = c.A3; uint t = c.A2; c.A3 = s - t; if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 6, c.A3, s, t); }
                    // Consumes the long code, refilling if A3 goes negative.
                    if ((int)c.A3 < 0) {
                        c.V1 = b.ReadU8(c.T1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.A1 = b.ReadU8(c.T1 + 1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                        { uint s = c.T1; c.T1 = c.T1 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 2, c.T1, s); }
                        c.A0 = 0; { uint s = c.A3; c.A0 = c.A0 - s; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 7, c.A0, 0, s); }
                        { uint s = c.A3; c.A3 = c.A3 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 16, c.A3, s); }
                        { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                        { uint s = c.V1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 3, 2, c.T0, s, t); }
                        { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                        { uint s = c.A1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 5, 2, c.T0, s, t); }
                        { uint s = c.A0; uint w = c.T0; c.A1 = w << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 8, (int)s & 31, c.A1, w); } }
                    // Any symbol other than the escape value is written to the output as is.
                    if (c.T2 != c.FP) {
                        b.WriteU8(c.T7, (byte)c.T2); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T7, c.T2);
                        { uint s = c.T7; c.T7 = c.T7 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(15, 15, 1, c.T7, s); }
                        // Back to the fast lookup for the next code.
                        continue;
                    }
                    // Escape handling: T3 saves the output cursor, and a count is read with the
                    // same variable-length integer as the tables.
                    if ((int)c.A1 >= 0) { c.T3 = c.T7; if (Pgxp.CpuTracking) PgxpCpu.Move(11, 15, c.T3);
                        { uint s = c.A1; c.V0 = c.A1 >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 5, 16, c.V0, s); }
                        // Top 16 bits zero: the count's zero run is read bit by bit, as in table
                        // construction.
                        if (c.V0 == 0) { c.A2 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                            { uint s = c.A2; c.A2 = c.A2 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, s); }
                            while (true) {
                                Interrupts.Poll(c, m);
                                { uint s = c.A1; c.T2 = c.A1 >> 31; if (Pgxp.CpuTracking) PgxpCpu.Srl(10, 5, 31, c.T2, s); }
                                { uint s = c.A3; c.A3 = c.A3 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -1, c.A3, s); }
                                if ((int)c.A3 >= 0) { { uint s = c.A1; c.A1 = c.A1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 1, c.A1, s); }
                                } else { { uint s = c.A1; c.A1 = c.A1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 1, c.A1, s); }
                                    c.V1 = b.ReadU8(c.T1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                    c.A1 = b.ReadU8(c.T1 + 1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                                    { uint s = c.T1; c.T1 = c.T1 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 2, c.T1, s); }
                                    c.A0 = 0; { uint s = c.A3; c.A0 = c.A0 - s; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 7, c.A0, 0, s); }
                                    { uint s = c.A3; c.A3 = c.A3 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 16, c.A3, s); }
                                    { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                                    { uint s = c.V1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 3, 2, c.T0, s, t); }
                                    { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                                    { uint s = c.A1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 5, 2, c.T0, s, t); }
                                    { uint s = c.A0; uint w = c.T0; c.A1 = w << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 8, (int)s & 31, c.A1, w); } }
                                // Stops after the terminating 1 bit of the zero run.
                                if (c.T2 != 0) { break; }
                                { uint s = c.A2; c.A2 = c.A2 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, s); }
                            }
                            { uint s = c.A2; c.A2 = c.A2 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, s); }
                            { uint s = c.A2; c.A2 = c.A2 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -1, c.A2, s); }
                        } else { c.A2 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                            while (true) {
                                Interrupts.Poll(c, m);
                                { uint s = c.A1; c.A1 = c.A1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 1, c.A1, s); }
                                // Counts the zeros within the buffered 16 bits, then charges them
                                // to A3 all at once.
                                if ((int)c.A1 < 0) { break; }
                                { uint s = c.A2; c.A2 = c.A2 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, s); }
                            }
                            { uint s = c.A2; c.A2 = c.A2 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, s); }
                            { uint s = c.A3; c.V0 = c.A3 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, 1, c.V0, s); }
                            { uint s = c.V0; uint t = c.A2; c.A3 = s - t; if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 2, 6, c.A3, s, t); }
                            if ((int)c.A3 >= 0) { { uint s = c.A1; c.A1 = c.A1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 1, c.A1, s); }
                            } else { { uint s = c.A1; c.A1 = c.A1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 1, c.A1, s); }
                                c.V1 = b.ReadU8(c.T1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                c.A1 = b.ReadU8(c.T1 + 1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                                { uint s = c.T1; c.T1 = c.T1 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 2, c.T1, s); }
                                c.A0 = 0; { uint s = c.A3; c.A0 = c.A0 - s; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 7, c.A0, 0, s); }
                                { uint s = c.A3; c.A3 = c.A3 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 16, c.A3, s); }
                                { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                                { uint s = c.V1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 3, 2, c.T0, s, t); }
                                { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                                { uint s = c.A1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 5, 2, c.T0, s, t); }
                                { uint s = c.A0; uint w = c.T0; c.A1 = w << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 8, (int)s & 31, c.A1, w); } }
                        }
                        { uint s = c.A2; c.V0 = ((int)s < 17) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, 17, c.V0, s); }
                        // The field fits in 16 bits. The count is (1 << width) + field − 4, the
                        // same formula used for code-length counts.
                        if (c.V0 != 0) { c.V0 = 32; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            { uint s = c.V0; uint t = c.A2; c.V0 = s - t; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 6, c.V0, s, t); }
                            { uint s = c.V0; uint t = c.A1; c.T2 = t >> ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Srl(10, 5, (int)s & 31, c.T2, t); }
                            { uint s = c.A3; uint t = c.A2; c.A3 = s - t; if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 6, c.A3, s, t); }
                            if ((int)c.A3 >= 0) { { uint s = c.A2; uint t = c.A1; c.A1 = t << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, (int)s & 31, c.A1, t); }
                            } else { { uint s = c.A2; uint t = c.A1; c.A1 = t << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, (int)s & 31, c.A1, t); }
                                c.V1 = b.ReadU8(c.T1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                c.A1 = b.ReadU8(c.T1 + 1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                                { uint s = c.T1; c.T1 = c.T1 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 2, c.T1, s); }
                                c.A0 = 0; { uint s = c.A3; c.A0 = c.A0 - s; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 7, c.A0, 0, s); }
                                { uint s = c.A3; c.A3 = c.A3 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 16, c.A3, s); }
                                { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                                { uint s = c.V1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 3, 2, c.T0, s, t); }
                                { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                                { uint s = c.A1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 5, 2, c.T0, s, t); }
                                { uint s = c.A0; uint w = c.T0; c.A1 = w << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 8, (int)s & 31, c.A1, w); } }
                            // 1 << A2 is the implicit leading bit of the field, added back before
                            // the −4.
                            c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            { uint s = c.A2; uint t = c.V0; c.V0 = t << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (int)s & 31, c.V0, t); }
                            { uint s = c.T2; uint t = c.V0; c.V0 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 10, 2, c.V0, s, t); }
                            { uint s = c.V0; c.T2 = c.V0 - 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 2, -4, c.T2, s); }
                        } else { c.V0 = 32; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // Fields wider than 16 bits are read as a high part and then 16 more
                            // bits, as in table construction.
                            c.V0 = 48; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            { uint s = c.V0; uint t = c.A2; c.V0 = s - t; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 6, c.V0, s, t); }
                            { uint s = c.V0; uint t = c.A1; c.T2 = t >> ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Srl(10, 5, (int)s & 31, c.T2, t); }
                            { uint s = c.A2; c.V0 = c.A2 - 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, -16, c.V0, s); }
                            { uint s = c.V0; uint t = c.A1; c.A1 = t << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, (int)s & 31, c.A1, t); }
                            { uint s = c.A3; c.V0 = c.A3 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, 16, c.V0, s); }
                            { uint s = c.V0; uint t = c.A2; c.A3 = s - t; if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 2, 6, c.A3, s, t); }
                            // T4 is the low 16 bits of the wide count, recomputed after a refill.
                            if ((int)c.A3 >= 0) { { uint s = c.A1; c.T4 = c.A1 >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(12, 5, 16, c.T4, s); }
                            } else { { uint s = c.A1; c.T4 = c.A1 >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(12, 5, 16, c.T4, s); }
                                c.V1 = b.ReadU8(c.T1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                c.A1 = b.ReadU8(c.T1 + 1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                                { uint s = c.T1; c.T1 = c.T1 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 2, c.T1, s); }
                                c.A0 = 0; { uint s = c.A3; c.A0 = c.A0 - s; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 7, c.A0, 0, s); }
                                { uint s = c.A3; c.A3 = c.A3 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 16, c.A3, s); }
                                { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                                { uint s = c.V1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 3, 2, c.T0, s, t); }
                                { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                                { uint s = c.A1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 5, 2, c.T0, s, t); }
                                { uint s = c.A0; uint w = c.T0; c.A1 = w << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 8, (int)s & 31, c.A1, w); }
                                { uint s = c.A1; c.T4 = c.A1 >> 16; if (Pgxp.CpuTracking) PgxpCpu.Srl(12, 5, 16, c.T4, s); } }
                            { uint s = c.A3; c.A3 = c.A3 - 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -16, c.A3, s); }
                            // Consumes the low 16 bits of the wide count.
                            if ((int)c.A3 >= 0) { { uint s = c.A1; c.A1 = c.A1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, s); }
                            } else { { uint s = c.A1; c.A1 = c.A1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, s); }
                                c.V1 = b.ReadU8(c.T1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                c.A1 = b.ReadU8(c.T1 + 1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                                { uint s = c.T1; c.T1 = c.T1 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 2, c.T1, s); }
                                c.A0 = 0; { uint s = c.A3; c.A0 = c.A0 - s; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 7, c.A0, 0, s); }
                                { uint s = c.A3; c.A3 = c.A3 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 16, c.A3, s); }
                                { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                                { uint s = c.V1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 3, 2, c.T0, s, t); }
                                { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                                { uint s = c.A1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 5, 2, c.T0, s, t); }
                                { uint s = c.A0; uint w = c.T0; c.A1 = w << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 8, (int)s & 31, c.A1, w); } }
                            { uint s = c.T2; c.V1 = c.T2 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 10, 16, c.V1, s); }
                            { uint s = c.T4; uint t = c.V1; c.V1 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 12, 3, c.V1, s, t); }
                            // Adds the implicit leading bit, 1 << width, to the combined wide
                            // field.
                            c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            { uint s = c.A2; uint t = c.V0; c.V0 = t << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (int)s & 31, c.V0, t); }
                            { uint s = c.V1; uint t = c.V0; c.V1 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, s, t); }
                            { uint s = c.V1; c.T2 = c.V1 - 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 3, -4, c.T2, s); }
                        }
                    } else { c.T3 = c.T7; if (Pgxp.CpuTracking) PgxpCpu.Move(11, 15, c.T3);
                        { uint s = c.A1; c.T2 = c.A1 >> 29; if (Pgxp.CpuTracking) PgxpCpu.Srl(10, 5, 29, c.T2, s); }
                        { uint s = c.A3; c.A3 = c.A3 - 3; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -3, c.A3, s); }
                        // Top bit set: a three-bit code 1xx gives a count of 0–3 after the −4
                        // below.
                        if ((int)c.A3 >= 0) { { uint s = c.A1; c.A1 = c.A1 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 3, c.A1, s); }
                        } else { { uint s = c.A1; c.A1 = c.A1 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 3, c.A1, s); }
                            c.V1 = b.ReadU8(c.T1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            c.A1 = b.ReadU8(c.T1 + 1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                            { uint s = c.T1; c.T1 = c.T1 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 2, c.T1, s); }
                            c.A0 = 0; { uint s = c.A3; c.A0 = c.A0 - s; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 7, c.A0, 0, s); }
                            { uint s = c.A3; c.A3 = c.A3 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 16, c.A3, s); }
                            { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                            { uint s = c.V1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 3, 2, c.T0, s, t); }
                            { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                            { uint s = c.A1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 5, 2, c.T0, s, t); }
                            { uint s = c.A0; uint w = c.T0; c.A1 = w << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 8, (int)s & 31, c.A1, w); } }
                        { uint s = c.T2; c.T2 = c.T2 - 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, -4, c.T2, s); }
                    }
                    // A nonzero count repeats the previous output byte that many times. Example:
                    // output AB, escape, count 3 → ABBBB. V1 marks the end of the run.
                    if (c.T2 == 0) { { uint s = c.T3; uint t = c.T2; c.V1 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 11, 10, c.V1, s, t); }
                    } else { { uint s = c.T3; uint t = c.T2; c.V1 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 11, 10, c.V1, s, t); }
                        // The byte copied is the one just before the cursor, so a run copies the
                        // most recent output byte.
                        c.T2 = b.ReadU8(c.T3 - 1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                        // Writes one copy per pass until T3 reaches the run end. The compare is
                        // unsigned, on addresses.
                        do {
                            Interrupts.Poll(c, m);
                            b.WriteU8(c.T3, (byte)c.T2); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T3, c.T2);
                            { uint s = c.T3; c.T3 = c.T3 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, 1, c.T3, s); }
                            { uint s = c.T3; uint t = c.V1; c.V0 = (s < t) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 11, 3, c.V0, s, t); }
                        } while (c.V0 != 0);
                        // The output cursor moves past the run.
                        c.T7 = c.T3; if (Pgxp.CpuTracking) PgxpCpu.Move(15, 11, c.T7);
                        // Continues decoding after the run.
                        continue;
                    }
                    { uint s = c.A1; c.A2 = c.A1 >> 31; if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 5, 31, c.A2, s); }
                    { uint s = c.A3; c.A3 = c.A3 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -1, c.A3, s); }
                    // A zero count reads one more flag bit, which decides between ending and a
                    // literal byte.
                    if ((int)c.A3 >= 0) { { uint s = c.A1; c.A1 = c.A1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 1, c.A1, s); }
                    } else { { uint s = c.A1; c.A1 = c.A1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 1, c.A1, s); }
                        c.V1 = b.ReadU8(c.T1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.A1 = b.ReadU8(c.T1 + 1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                        { uint s = c.T1; c.T1 = c.T1 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 2, c.T1, s); }
                        c.A0 = 0; { uint s = c.A3; c.A0 = c.A0 - s; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 7, c.A0, 0, s); }
                        { uint s = c.A3; c.A3 = c.A3 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 16, c.A3, s); }
                        { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                        { uint s = c.V1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 3, 2, c.T0, s, t); }
                        { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                        { uint s = c.A1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 5, 2, c.T0, s, t); }
                        { uint s = c.A0; uint w = c.T0; c.A1 = w << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 8, (int)s & 31, c.A1, w); } }
                    // Flag bit 1 ends decoding. The top byte is peeked into A2 without being
                    // consumed, and A2 is not used again.
                    if (c.A2 != 0) { { uint s = c.A1; c.A2 = c.A1 >> 24; if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 5, 24, c.A2, s); } break; }
                    { uint s = c.A1; c.A2 = c.A1 >> 24; if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 5, 24, c.A2, s); }
                    { uint s = c.A3; c.A3 = c.A3 - 8; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -8, c.A3, s); }
                    // Flag bit 0: the next 8 bits are a literal byte. This is how the escape
                    // symbol's own value can still appear in the output.
                    if ((int)c.A3 >= 0) { { uint s = c.A1; c.A1 = c.A1 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 8, c.A1, s); }
                    } else { { uint s = c.A1; c.A1 = c.A1 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 8, c.A1, s); }
                        c.V1 = b.ReadU8(c.T1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.A1 = b.ReadU8(c.T1 + 1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                        { uint s = c.T1; c.T1 = c.T1 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 2, c.T1, s); }
                        c.A0 = 0; { uint s = c.A3; c.A0 = c.A0 - s; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 7, c.A0, 0, s); }
                        { uint s = c.A3; c.A3 = c.A3 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 16, c.A3, s); }
                        { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                        { uint s = c.V1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 3, 2, c.T0, s, t); }
                        { uint s = c.T0; c.V0 = c.T0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, s); }
                        { uint s = c.A1; uint t = c.V0; c.T0 = s | t; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 5, 2, c.T0, s, t); }
                        { uint s = c.A0; uint w = c.T0; c.A1 = w << ((int)s & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 8, (int)s & 31, c.A1, w); } }
                    // Writes the literal, then the decode loop continues.
                    b.WriteU8(c.T7, (byte)c.A2); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T7, c.A2);
                    { uint s = c.T7; c.T7 = c.T7 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(15, 15, 1, c.T7, s); }
                }
                // Post-pass chosen by the header word with bit 8 cleared. 13051 applies one
                // running sum, 13563 two nested running sums, and any other value leaves the
                // decoded bytes unchanged.
                c.V0 = 13051; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Not 13051: the only other header word with a post-pass is 13563.
                if (c.S7 != c.V0) { c.V0 = 13563; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Header words other than 13051 and 13563 return the length with no post-pass.
                    if (c.S7 != c.V0) { c.V0 = c.S6; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 22, c.V0);
                    } else { c.V0 = c.S6; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 22, c.V0);
                        // V1 is the first running sum and A0 the second. Both start at zero and
                        // wrap as bytes when stored.
                        c.V1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                        // The destination is reloaded from SP+1268. The pass covers S6 bytes from
                        // the start of the output, not up to T7.
                        c.T7 = b.ReadU32(c.SP + 1268); if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.SP + 1268, c.T7);
                        { uint s = c.T7; uint t = c.S6; c.A1 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 15, 22, c.A1, s, t); }
                        { uint s = c.T7; uint t = c.A1; c.V0 = (s < t) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 15, 5, c.V0, s, t); }
                        // A zero output length skips the pass, because dest + 0 is not above dest.
                        if (c.V0 == 0) { c.A0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
                        } else { c.A0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
                            // Each byte is added to V1, V1 is added to A0, and A0 is stored.
                            // Example: 1, 1, 1 → V1 = 1, 2, 3 → stored 1, 3, 6.
                            do {
                            Interrupts.Poll(c, m);
                            // Reads the byte the decoder wrote before this pass changes it.
                            c.V0 = b.ReadU8(c.T7); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            { uint s = c.V1; uint t = c.V0; c.V1 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, s, t); }
                            { uint s = c.A0; uint t = c.V1; c.A0 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 3, c.A0, s, t); }
                            // Only the low byte of the double sum is stored, so sums wrap modulo
                            // 256.
                            b.WriteU8(c.T7, (byte)c.A0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T7, c.A0);
                            { uint s = c.T7; c.T7 = c.T7 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(15, 15, 1, c.T7, s); }
                            { uint s = c.T7; uint t = c.A1; c.V0 = (s < t) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 15, 5, c.V0, s, t); }
                            } while (c.V0 != 0);
                        }
                        // Returns the 24-bit length, the same value as in the other branches.
                        c.V0 = c.S6; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 22, c.V0);
                    }
                } else { c.V0 = 13563; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Header 13051: one running sum over S6 bytes from the saved destination.
                    c.T7 = b.ReadU32(c.SP + 1268); if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.SP + 1268, c.T7);
                    { uint s = c.T7; uint t = c.S6; c.A0 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 15, 22, c.A0, s, t); }
                    { uint s = c.T7; uint t = c.A0; c.V0 = (s < t) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 15, 4, c.V0, s, t); }
                    // Zero length: A0 equals the start, so no byte is touched.
                    if (c.V0 == 0) { c.V1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                    } else { c.V1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                        while (true) {
                            Interrupts.Poll(c, m);
                            // Each output byte is replaced by the sum of itself and all earlier
                            // bytes. Example: 5, 1, 1 → 5, 6, 7.
                            c.V0 = b.ReadU8(c.T7); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            { uint s = c.V1; uint t = c.V0; c.V1 = s + t; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, s, t); }
                            // The stored byte is the sum truncated to 8 bits.
                            b.WriteU8(c.T7, (byte)c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T7, c.V1);
                            { uint s = c.T7; c.T7 = c.T7 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(15, 15, 1, c.T7, s); }
                            { uint s = c.T7; uint t = c.A0; c.V0 = (s < t) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 15, 4, c.V0, s, t); }
                            // Ends when the cursor reaches dest + S6.
                            if (c.V0 == 0) { break; }
                            c.V0 = c.S6; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 22, c.V0);
                        }
                    }
                    // V0 is set to the decoded length before the common restore.
                    c.V0 = c.S6; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 22, c.V0);
                }
            }
            // Restores every callee-saved register from the frame. V0 still holds either S6 (the
            // 24-bit length) or 0 for a null source, and SP is raised by 1264 last.
            c.FP = b.ReadU32(c.SP + 1256); if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 1256, c.FP);
            c.S7 = b.ReadU32(c.SP + 1252); if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 1252, c.S7);
            c.S6 = b.ReadU32(c.SP + 1248); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 1248, c.S6);
            c.S5 = b.ReadU32(c.SP + 1244); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 1244, c.S5);
            c.S4 = b.ReadU32(c.SP + 1240); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 1240, c.S4);
            c.S3 = b.ReadU32(c.SP + 1236); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 1236, c.S3);
            c.S2 = b.ReadU32(c.SP + 1232); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 1232, c.S2);
            c.S1 = b.ReadU32(c.SP + 1228); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 1228, c.S1);
            c.S0 = b.ReadU32(c.SP + 1224); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 1224, c.S0);
            { uint s = c.SP; c.SP = c.SP + 1264; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 1264, c.SP, s); } }
    }
}
