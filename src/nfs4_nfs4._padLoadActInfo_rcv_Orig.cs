/*
 * Fills three tables in a record from a source block, one block per call. A state byte at record
 * offset 70 picks the table, and an entry index at offset 71 is shared by all three. A0 brings in
 * the record address, the source-block pointer is re-read from offset 60 each time it is used, and
 * the result is left in V0. State 3 writes 5-byte entries and state 2 writes 16-bit entries. State
 * 4 builds 8-byte entries whose variable-length data is copied across several calls through a
 * cursor held in a fixed global word.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;
using static RecompOne.Runtime.Memory.PSMemory;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void _padLoadActInfo_rcv_Orig(CpuContext c, IMemory m) {
        PSMemory b = (PSMemory) m;
        uint src, lhs, rhs;
        // Set when the state-4 entry being filled has no bytes left to copy, which sends control
        // to the advance-to-next-entry step near the end.
        bool toNextEntry = false;
        // A0 is reused for loaded values below, so A1 keeps the record address for the rest of the
        // method.
        c.A1 = c.A0;
        // Tracker calls use MIPS register numbers (2 = V0, 3 = V1, 4 = A0, 5 = A1, 6 = A2, 7 =
        // A3). Changing which register a step uses means changing the matching call too.
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        c.V1 = b.ReadU8(c.A0+ 70);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 3;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0) {
            src = c.V1;
            // This comparison result is never read; V0 is overwritten a few lines later.
            c.V0 = (uint)((int)c.V1 < 4 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 4, c.V0, src);
            c.V1 = b.ReadU8(c.A1+ 71);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.A0 = b.ReadU32(c.A1+ 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 60, c.A0);
            src = c.V1;
            // Shift plus add gives index * 5, the entry size; for example, index 3 gives offset 15
            // into the table whose base is the word at offset 4.
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, src);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            c.V1 = b.ReadU32(c.A1+ 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 4, c.V1);
            c.A0 = b.ReadU8(c.A0+ 4);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
            // Entry byte 0 takes source byte 4.
            b.WriteU8(c.V1, (byte) c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.A0);
            c.V0 = b.ReadU32(c.A1+ 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 60, c.V0);
            c.V0 = b.ReadU8(c.V0+ 5);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            src = c.V0;
            // Entry byte 1 takes the low seven bits of source byte 5; the top bit goes to entry
            // byte 4 below.
            c.V0 = c.V0 & 127;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 127, c.V0, src);
            b.WriteU8(c.V1+ 1, (byte) c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 1, c.V0);
            c.V0 = b.ReadU32(c.A1+ 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 60, c.V0);
            c.V0 = b.ReadU8(c.V0+ 6);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            b.WriteU8(c.V1+ 2, (byte) c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 2, c.V0);
            c.V0 = b.ReadU32(c.A1+ 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 60, c.V0);
            c.V0 = b.ReadU8(c.V0+ 7);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            b.WriteU8(c.V1+ 3, (byte) c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 3, c.V0);
            c.V0 = b.ReadU32(c.A1+ 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 60, c.V0);
            c.V0 = b.ReadU8(c.V0+ 5);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            src = c.V0;
            // The byte is zero-extended, so the arithmetic shift by 7 yields only 0 or 1. For
            // example, 131 gives entry byte 1 = 3 and entry byte 4 = 1.
            c.V0 = (uint)((int)c.V0 >> 7);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 7, c.V0, src);
            b.WriteU8(c.V1+ 4, (byte) c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 4, c.V0);
            c.V0 = b.ReadU8(c.A1+ 71);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.V1 = b.ReadU8(c.A1+ 233);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            src = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, src);
            // The stored index wraps at 256, and the mask makes the comparison use that same
            // wrapped value.
            b.WriteU8(c.A1+ 71, (byte) c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 71, c.V0);
            src = c.V0;
            c.V0 = c.V0 & 255;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, src);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = (uint)(lhs < rhs ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, lhs, rhs);
            // With a limit of 4 at offset 233: index 2 becomes 3, which is below 4, so the method
            // returns 0. Index 3 becomes 4, which falls through to the reset.
            if (c.V0 != 0) {
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                return;
            }
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            // A full table clears both the index and the offset-72 count, so the next pass starts
            // from entry 0.
            b.WriteU8(c.A1+ 71, 0 );
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 71, 0);
            b.WriteU8(c.A1+ 72, 0 );
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 72, 0);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            return;
        }
        src = c.V1;
        // V1 is a zero-extended byte, so this signed test behaves like an unsigned one.
        c.V0 = (uint)((int)c.V1 < 4 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 4, c.V0, src);
        if (c.V0 == 0) {
            // States 4 and above go on to the state-4 test after this block.
            c.V0 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else {
            c.V0 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // States 0 and 1 return 1 without touching memory.
            if (c.V1 != c.V0) {
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                return;
            }
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.A0 = b.ReadU8(c.A1+ 71);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            c.V0 = b.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
            c.V1 = b.ReadU32(c.A1+ 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 60, c.V1);
            src = c.A0;
            // Two-byte slots: slot address = table base (word at record offset 0) + index * 2.
            c.A0 = c.A0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 1, c.A0, src);
            lhs = c.A0;
            rhs = c.V0;
            c.A0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, lhs, rhs);
            c.V0 = b.ReadU8(c.V1+ 4);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.V1 = b.ReadU8(c.V1+ 5);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            src = c.V0;
            // Builds source byte 4 * 256 + source byte 5; for example, bytes 1 and 2 store 258.
            c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, src);
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
            b.WriteU16(c.A0, (ushort) c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A0, c.V1);
            c.V0 = b.ReadU8(c.A1+ 71);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // This table's limit byte is at offset 227.
            c.V1 = b.ReadU8(c.A1+ 227);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            src = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, src);
            b.WriteU8(c.A1+ 71, (byte) c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 71, c.V0);
            src = c.V0;
            c.V0 = c.V0 & 255;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, src);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = (uint)(lhs < rhs ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, lhs, rhs);
            if (c.V0 != 0) {
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                return;
            }
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            // Only the index is cleared here; offset 72 is left as it was.
            b.WriteU8(c.A1+ 71, 0 );
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 71, 0);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            return;
        }
        c.V0 = 4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Every state except 4 returns 1 here.
        if (c.V1 != c.V0) {
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            return;
        }
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.V0 = b.ReadU8(c.A1+ 71);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.V1 = b.ReadU32(c.A1+ 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 8, c.V1);
        c.A0 = b.ReadU8(c.A1+ 72);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
        src = c.V0;
        // Entries are 8 bytes in the table at offset 8: byte 0 holds the data length and the word
        // at +4 holds the data address.
        c.V0 = c.V0 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, src);
        // A nonzero remaining count at offset 72 means the current entry's data is only partly
        // copied, so this call continues it.
        if (c.A0 != 0) {
            lhs = c.V1;
            rhs = c.V0;
            c.A3 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(7, 3, 2, c.A3, lhs, rhs);
            c.V0 = b.ReadU32(c.A1+ 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 60, c.V0);
            // 6 minus 1 leaves A0 = 5. The loop stops when A0 reaches -1, so it copies up to 6
            // bytes from source offsets 2 to 7.
            c.A0 = 6;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            src = c.V0;
            c.A2 = c.V0 + 2;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, 2, c.A2, src);
            src = c.A0;
            c.A0 = c.A0 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -1, c.A0, src);
        }
        else {
            lhs = c.V1;
            rhs = c.V0;
            c.A3 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(7, 3, 2, c.A3, lhs, rhs);
            c.V0 = b.ReadU32(c.A1+ 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 60, c.V0);
            c.V0 = b.ReadU8(c.V0+ 4);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // Fresh entry: source byte 4 becomes both the remaining count and the entry's length.
            // A0 = 3 (reduced to 2 below) allows up to 3 data bytes, taken from source offset 5.
            c.A0 = 3;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            b.WriteU8(c.A1+ 72, (byte) c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 72, c.V0);
            b.WriteU8(c.A3, (byte) c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3, c.V0);
            c.V0 = b.ReadU32(c.A1+ 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 60, c.V0);
            c.V1 = b.ReadU8(c.A1+ 71);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            // For a later entry, its data starts at the previous entry's data address plus that
            // entry's length rounded up to a multiple of 4. For example, length 5 becomes (5 + 3)
            // & 508 = 8.
            if (c.V1 != 0) {
                src = c.V0;
                c.A2 = c.V0 + 5;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, 5, c.A2, src);
                c.V0 = b.ReadU8(c.A3 - 8);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.V1 = b.ReadU32(c.A3 - 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3 - 4, c.V1);
                src = c.V0;
                c.V0 = c.V0 + 3;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 3, c.V0, src);
                src = c.V0;
                c.V0 = c.V0 & 508;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 508, c.V0, src);
            }
            else {
                // The first entry's data starts just past the table: base + entry count (offset
                // 234) * 8; for example, a count of 4 gives base + 32.
                src = c.V0;
                c.A2 = c.V0 + 5;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, 5, c.A2, src);
                c.V0 = b.ReadU8(c.A1+ 234);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.V1 = b.ReadU32(c.A1+ 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 8, c.V1);
                src = c.V0;
                c.V0 = c.V0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, src);
            }
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
            // The data address is saved in the entry and also in the global cursor word that the
            // copy loop advances.
            b.WriteU32(c.A3+ 4, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A3 + 4, c.V1);
            c.At = 2148859904;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            b.WriteU32(c.At-26408, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 26408, c.V1);
            src = c.A0;
            c.A0 = c.A0 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -1, c.A0, src);
        }
        // A0 is 4 or 2 at this point, so the loop is always entered.
        c.V0 = uint.MaxValue;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.A0 != c.V0) {
            c.A3 = 2148859904;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
            src = c.A3;
            c.A3 = c.A3 - 26408;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -26408, c.A3, src);
            c.T0 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
            // Each pass polls interrupts, then stops early when the remaining count at offset 72
            // is already zero.
            do {
                Interrupts.Poll(c, m);
                c.V0 = b.ReadU8(c.A1+ 72);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 == 0) {
                    src = c.A0;
                    c.A0 = c.A0 - 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -1, c.A0, src);
                    toNextEntry = true;
                    break;
                }
                src = c.A0;
                c.A0 = c.A0 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -1, c.A0, src);
                // Reads the cursor, writes one source byte there, stores the cursor back one
                // higher, and lowers the remaining count. A partial copy therefore resumes at the
                // right place on the next call.
                c.V0 = b.ReadU32(c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);
                c.V1 = b.ReadU8(c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                src = c.A2;
                c.A2 = c.A2 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, src);
                b.WriteU8(c.V0, (byte) c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, c.V1);
                src = c.V0;
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, src);
                b.WriteU32(c.A3, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
                c.V0 = b.ReadU8(c.A1+ 72);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                src = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, src);
                b.WriteU8(c.A1+ 72, (byte) c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 72, c.V0);
            } while (c.A0 != c.T0);
        }
        // The loop ran its full count without seeing zero, so check whether the last byte copied
        // ended the entry.
        if (!toNextEntry) {
            c.V0 = b.ReadU8(c.A1+ 72);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            toNextEntry = c.V0 == 0;
        }
        if (toNextEntry) {
            // The entry is complete: advance the index and compare it with the entry count at
            // offset 234.
            c.V0 = b.ReadU8(c.A1+ 71);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.V1 = b.ReadU8(c.A1+ 234);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            src = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, src);
            b.WriteU8(c.A1+ 71, (byte) c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 71, c.V0);
            src = c.V0;
            c.V0 = c.V0 & 255;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, src);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = (uint)(lhs < rhs ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, lhs, rhs);
            // All entries are done. Offset 73 is set to 6 and the state to 254, and the method
            // returns 0 without the final poll.
            if (c.V0 == 0) {
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                c.V1 = 6;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                b.WriteU8(c.A1+ 73, (byte) c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 73, c.V1);
                c.V1 = 254;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                b.WriteU8(c.A1+ 70, (byte) c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 70, c.V1);
                return;
            }
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            // More entries remain: the count is cleared so the next call takes the fresh-entry
            // branch for the new index.
            b.WriteU8(c.A1+ 72, 0 );
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 72, 0);
        }
        // Reached after a partial copy or after moving to the next entry; both return 0.
        Interrupts.Poll(c, m);
        c.V0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
    }
}
