/*
 * Loads speech bank headers for the object passed in A0. It first calls locatebigentry on the name
 * or record in A1 to find an offset and a size, reads that block with FILE_readsync into the free
 * space after the object's word table at +876, and passes it to SPCH_ResolveData. It then reads a
 * second block into a reserved buffer and walks the entry list found at A1+16. Each entry holds a
 * big-endian offset, a big-endian size and a NUL-terminated name. Names ending in ".hdr" that
 * CheckMultiBank accepts are copied out and registered with SPCH_AddBank. Names ending in ".dat"
 * have their offset written into the word table slot found by func_800EBB2C. Both reserved buffers
 * are purged before returning.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Register inputs: A0 is the object, A1 points to a record whose count is at +8 and whose
        /// entries start at +16, and A2 and A3 are spilled to the caller's slots. The fifth
        /// argument comes from the caller's stack and is used both as a byte count and as a reserve
        /// argument. The object's fields at +872, +876 and +880 are read, and the word array at
        /// +876 is rewritten.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void LoadBankHeaders__6SpeechPcPQ26Speech11CarBankNamell_Orig(CpuContext c, IMemory m) {
            // prev, lhs and rhs hold operand values taken before a register changes, so the Pgxp
            // tracker receives both the old and the new value of each operation.
            uint prev, lhs, rhs;
            prev = c.SP;
            // Sets up a 96-byte frame. Offsets 56 to 92 save S0 to S7, FP and RA. Offsets 24 to 52
            // are locals. Offset 16 is the outgoing fifth-argument slot for the calls made below.
            c.SP = c.SP - 96u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -96, c.SP, prev); }
            ((PSMemory)m).WriteU32(c.SP + 84u, c.S7);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(23, c.SP + 84u, c.S7); }
            c.S7 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(23, 4, c.S7); }
            ((PSMemory)m).WriteU32(c.SP + 56u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 56u, c.S0); }
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.A1 = 0x80050000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            ((PSMemory)m).WriteU32(c.SP + 68u, c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 68u, c.S3); }
            // The caller's SP+16, which is SP+112 after the 96-byte drop, is where a fifth
            // argument is passed. It stays in S3 until the directory loop starts reusing S3.
            c.S3 = ((PSMemory)m).ReadU32(c.SP + 112u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 112u, c.S3); }
            prev = c.A1;
            c.A1 = c.A1 + 25408u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 25408, c.A1, prev); }
            ((PSMemory)m).WriteU32(c.SP + 104u, c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.SP + 104u, c.A2); }
            c.A2 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
            ((PSMemory)m).WriteU32(c.SP + 108u, c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.SP + 108u, c.A3); }
            prev = c.SP;
            c.A3 = c.SP + 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, 24, c.A3, prev); }
            ((PSMemory)m).WriteU32(c.SP + 92u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 92u, c.RA); }
            ((PSMemory)m).WriteU32(c.SP + 88u, c.FP);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(30, c.SP + 88u, c.FP); }
            ((PSMemory)m).WriteU32(c.SP + 80u, c.S6);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 80u, c.S6); }
            ((PSMemory)m).WriteU32(c.SP + 76u, c.S5);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 76u, c.S5); }
            ((PSMemory)m).WriteU32(c.SP + 72u, c.S4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 72u, c.S4); }
            ((PSMemory)m).WriteU32(c.SP + 64u, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 64u, c.S2); }
            ((PSMemory)m).WriteU32(c.SP + 60u, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 60u, c.S1); }
            ((PSMemory)m).WriteU32(c.SP + 32u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 32u, 0u); }
            ((PSMemory)m).WriteU32(c.SP + 36u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 36u, 0u); }
            // FP is set to the address just past the count words of the array at +876. For
            // example, a count of 3 with the array at 0x80100000 gives FP = 0x8010000C. Everything
            // loaded later is placed from FP upward.
            c.V1 = ((PSMemory)m).ReadU32(c.S7 + 880u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S7 + 880u, c.V1); }
            c.T0 = ((PSMemory)m).ReadU32(c.S7 + 876u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.S7 + 876u, c.T0); }
            prev = c.SP;
            c.V0 = c.SP + 28u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, 28, c.V0, prev); }
            ((PSMemory)m).WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16u, c.V0); }
            prev = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, prev); }
            lhs = c.T0; rhs = c.V1;
            c.FP = lhs + rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(30, 8, 3, c.FP, lhs, rhs); }
            c.RA = 0x80095D24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Arguments are the A1 record, a fixed address, 0, and two result pointers. After the
            // call, SP+24 supplies the file offset and SP+28 supplies the byte length used by the
            // read that follows.
            locatebigentry(c, m);
            c.A1 = ((PSMemory)m).ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 24u, c.A1); }
            c.A3 = ((PSMemory)m).ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.SP + 28u, c.A3); }
            c.S2 = 0x64u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }
            ((PSMemory)m).WriteU32(c.SP + 16u, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 16u, c.S2); }
            c.A0 = ((PSMemory)m).ReadU32(c.S7 + 872u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S7 + 872u, c.A0); }
            c.A2 = c.FP;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 30, c.A2); }
            c.RA = 0x80095D40u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            FILE_readsync(c, m);
            c.A0 = c.FP;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 30, c.A0); }
            c.RA = 0x80095D48u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // SPCH_ResolveData receives the block just read at FP. This call has to come before FP
            // is moved past that block.
            SPCH_ResolveData(c, m);
            prev = c.S0;
            // S4 starts at the first directory entry, at record+16. S1 keeps the fixed reserve
            // argument that both reservememadr calls pass.
            c.S4 = c.S0 + 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 16, 16, c.S4, prev); }
            c.S1 = 0x80050000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(17, c.S1); }
            prev = c.S1;
            c.S1 = c.S1 + 25432u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 25432, c.S1, prev); }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            c.A1 = c.S3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 19, c.A1); }
            c.A2 = 0x10u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            c.V1 = ((PSMemory)m).ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 28u, c.V1); }
            // The entry count is built big-endian from bytes record+8 to +11, one byte at a time,
            // so no alignment is needed. For example, bytes 00 00 01 2C give 300.
            c.V0 = ((PSMemory)m).ReadU8(c.S0 + 8u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            prev = c.S0;
            c.S0 = c.S0 + 8u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 8, c.S0, prev); }
            // FP moves past the block just read. Header copies for accepted .hdr entries are then
            // appended after it without overwriting it.
            lhs = c.FP; rhs = c.V1;
            c.FP = lhs + rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(30, 30, 3, c.FP, lhs, rhs); }
            c.V1 = ((PSMemory)m).ReadU8(c.S0 + 1u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            prev = c.V0;
            c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, prev); }
            lhs = c.V0; rhs = c.V1;
            c.V0 = lhs | rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs); }
            c.V1 = ((PSMemory)m).ReadU8(c.S0 + 2u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            prev = c.V0;
            c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, prev); }
            lhs = c.V0; rhs = c.V1;
            c.V0 = lhs | rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs); }
            c.V1 = ((PSMemory)m).ReadU8(c.S0 + 3u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            prev = c.V0;
            c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, prev); }
            lhs = c.V0; rhs = c.V1;
            c.V0 = lhs | rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs); }
            ((PSMemory)m).WriteU32(c.SP + 40u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 40u, c.V0); }
            c.RA = 0x80095D9Cu;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Reserves a buffer whose size comes from the fifth argument and whose last argument
            // is 16. Its address is kept at SP+44, and purgememadr releases it at the end.
            reservememadr(c, m);
            c.A1 = ((PSMemory)m).ReadU32(c.SP + 108u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 108u, c.A1); }
            ((PSMemory)m).WriteU32(c.SP + 44u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 44u, c.V0); }
            c.A2 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 2, c.A2); }
            ((PSMemory)m).WriteU32(c.SP + 16u, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 16u, c.S2); }
            c.A0 = ((PSMemory)m).ReadU32(c.S7 + 872u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S7 + 872u, c.A0); }
            c.A3 = c.S3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 19, c.A3); }
            c.RA = 0x80095DB8u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // The second read pulls fifth-argument bytes, starting at the offset the caller passed
            // in A3, into the buffer at SP+44. Offsets in later entries are therefore relative to
            // that base.
            FILE_readsync(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            c.A1 = ((PSMemory)m).ReadU32(c.S7 + 880u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S7 + 880u, c.A1); }
            c.A2 = 0x10u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            prev = c.A1;
            c.A1 = c.A1 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 2, c.A1, prev); }
            c.RA = 0x80095DCCu;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Reserves count*4 bytes, one word per slot of the array at +876. This is the name
            // table at SP+48, which maps a bank index to the name pointer of the .hdr entry that
            // filled it.
            reservememadr(c, m);
            c.V1 = ((PSMemory)m).ReadU32(c.S7 + 880u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S7 + 880u, c.V1); }
            c.A0 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
            // With a count of zero or less, no slot is cleared and the array loops below do not
            // run.
            if ((int)c.V1 <= 0) {
                ((PSMemory)m).WriteU32(c.SP + 48u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 48u, c.V0); }
            } else {
                ((PSMemory)m).WriteU32(c.SP + 48u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 48u, c.V0); }
                c.A1 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }
                // Polling in each pass of a loop lets pending interrupts be serviced during long
                // scans.
                do {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    ((PSMemory)m).WriteU32(c.A1, 0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A1, 0u); }
                    c.V0 = ((PSMemory)m).ReadU32(c.S7 + 876u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S7 + 876u, c.V0); }
                    prev = c.A0;
                    c.V1 = c.A0 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 4, 2, c.V1, prev); }
                    lhs = c.V1; rhs = c.V0;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs); }
                    ((PSMemory)m).WriteU32(c.V1, 0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V1, 0u); }
                    c.V0 = ((PSMemory)m).ReadU32(c.S7 + 880u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S7 + 880u, c.V0); }
                    prev = c.A0;
                    c.A0 = c.A0 + 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 1, c.A0, prev); }
                    lhs = c.A0; rhs = c.V0;
                    c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 2, c.V0, lhs, rhs); }
                    if (c.V0 == 0u) {
                        break;
                    }
                    prev = c.A1;
                    c.A1 = c.A1 + 4u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 4, c.A1, prev); }
                } while (true);
                prev = c.A1;
                c.A1 = c.A1 + 4u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 4, c.A1, prev); }
            }
            ((PSMemory)m).WriteU32(c.SP + 52u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 52u, 0u); }
            prev = c.S4;
            c.S2 = c.S4 - 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 20, -1, c.S2, prev); }
            do {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // The loop ends once i is no longer less than the count at SP+40. The comparison
                // is signed, so a count of zero or a negative count processes no entries.
                c.T1 = ((PSMemory)m).ReadU32(c.SP + 52u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.SP + 52u, c.T1); }
                c.T2 = ((PSMemory)m).ReadU32(c.SP + 40u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.SP + 40u, c.T2); }
                lhs = c.T1; rhs = c.T2;
                c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 9, 10, c.V0, lhs, rhs); }
                if (c.V0 == 0u) {
                    break;
                }
                c.A0 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                c.RA = 0x80095E30u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // systemtask(0) is called once per entry, before the entry's fields are decoded.
                systemtask(c, m);
                // S4 moves 8 bytes past the entry start, which is where the name begins. S6 keeps
                // that name pointer for the compare and register calls, and S5 will count the
                // name's length.
                c.V0 = ((PSMemory)m).ReadU8(c.S4);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                prev = c.S4;
                c.S4 = c.S4 + 8u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 20, 8, c.S4, prev); }
                c.S5 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 0, c.S5); }
                c.S6 = c.S4;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(22, 20, c.S6); }
                c.V1 = ((PSMemory)m).ReadU8(c.S2 + 2u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                prev = c.V0;
                c.V0 = c.V0 << 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, prev); }
                lhs = c.V0; rhs = c.V1;
                c.V0 = lhs | rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs); }
                c.V1 = ((PSMemory)m).ReadU8(c.S2 + 3u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                prev = c.V0;
                c.V0 = c.V0 << 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, prev); }
                lhs = c.V0; rhs = c.V1;
                c.V0 = lhs | rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs); }
                c.V1 = ((PSMemory)m).ReadU8(c.S2 + 4u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                prev = c.V0;
                c.V0 = c.V0 << 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, prev); }
                lhs = c.V0; rhs = c.V1;
                c.V0 = lhs | rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs); }
                ((PSMemory)m).WriteU32(c.SP + 24u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 24u, c.V0); }
                c.V0 = ((PSMemory)m).ReadU8(c.S2 + 5u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                c.V1 = ((PSMemory)m).ReadU8(c.S2 + 6u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                c.A0 = ((PSMemory)m).ReadU8(c.S2 + 7u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
                c.A1 = ((PSMemory)m).ReadU8(c.S2 + 8u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
                prev = c.V0;
                c.V0 = c.V0 << 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, prev); }
                lhs = c.V0; rhs = c.V1;
                c.V0 = lhs | rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs); }
                prev = c.V0;
                c.V0 = c.V0 << 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, prev); }
                lhs = c.V0; rhs = c.A0;
                c.V0 = lhs | rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 4, c.V0, lhs, rhs); }
                prev = c.V0;
                c.V0 = c.V0 << 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, prev); }
                lhs = c.V0; rhs = c.A1;
                c.V0 = lhs | rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 5, c.V0, lhs, rhs); }
                ((PSMemory)m).WriteU32(c.SP + 28u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 28u, c.V0); }
                c.V0 = ((PSMemory)m).ReadU8(c.S4);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                // Counts the bytes of the name up to its NUL. The count ends in S5, S4 ends on the
                // NUL, and S2 ends on the last character. For example, the name "ab.dat" gives S5
                // = 6, and S2 is left at 't'.
                if (c.V0 == 0u) {
                    prev = c.S2;
                    c.S2 = c.S2 + 8u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, 8, c.S2, prev); }
                } else {
                    prev = c.S2;
                    c.S2 = c.S2 + 8u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, 8, c.S2, prev); }
                    do {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        prev = c.S5;
                        c.S5 = c.S5 + 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(21, 21, 1, c.S5, prev); }
                        prev = c.S4;
                        c.S4 = c.S4 + 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 20, 1, c.S4, prev); }
                        c.V0 = ((PSMemory)m).ReadU8(c.S4);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        if (c.V0 == 0u) {
                            break;
                        }
                        prev = c.S2;
                        c.S2 = c.S2 + 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, 1, c.S2, prev); }
                    } while (true);
                    prev = c.S2;
                    c.S2 = c.S2 + 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, 1, c.S2, prev); }
                }
                prev = c.S5;
                // A name shorter than 5 bytes is too short for a 4-byte extension plus at least
                // one character. Such a name is skipped, with S0 = 0 and both suffix tests
                // bypassed.
                c.V0 = (int)c.S5 < 5 ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 21, 5, c.V0, prev); }
                if (c.V0 != 0u) {
                    c.S0 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
                } else {
                    c.S0 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
                    c.V1 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 16, c.V1); }
                    c.A3 = 0x68u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                    c.T1 = 0x2Eu;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(9, c.T1); }
                    // Reads the last four characters, S2-3 to S2. V1 is set to 1 only if they
                    // equal the ASCII codes of '.', 'h', 'd' and 'r', checked in order. Any
                    // mismatch leaves V1 at 0.
                    c.V0 = ((PSMemory)m).ReadU8(c.S2 - 3u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    c.A0 = ((PSMemory)m).ReadU8(c.S2 - 2u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
                    c.A1 = ((PSMemory)m).ReadU8(c.S2 - 1u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
                    c.A2 = ((PSMemory)m).ReadU8(c.S2);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(6); }
                    if (c.V0 != c.T1) {
                        c.T0 = 0x64u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
                    } else {
                        c.T0 = 0x64u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
                        if (c.A0 == c.A3) {
                            if (c.A1 != c.T0) {
                                prev = c.A2;
                                c.V0 = c.A2 ^ 0x72u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 6, 0x72, c.V0, prev); }
                            } else {
                                prev = c.A2;
                                c.V0 = c.A2 ^ 0x72u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 6, 0x72, c.V0, prev); }
                                prev = c.V0;
                                c.V1 = c.V0 < 1u ? 1u : 0u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(3, 2, 1, c.V1, prev); }
                            }
                        }
                    }
                    // For a ".hdr" name, CheckMultiBank gets the object, the name, the number of
                    // headers accepted so far and the caller's A2. A nonzero result sets S0 = 1,
                    // which routes the entry to the copy branch.
                    if (c.V1 == 0u) {
                        c.A0 = c.S7;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 23, c.A0); }
                    } else {
                        c.A0 = c.S7;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 23, c.A0); }
                        c.A2 = ((PSMemory)m).ReadU32(c.SP + 32u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.SP + 32u, c.A2); }
                        c.A3 = ((PSMemory)m).ReadU32(c.SP + 104u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.SP + 104u, c.A3); }
                        c.A1 = c.S6;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 22, c.A1); }
                        c.RA = 0x80095F18u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        CheckMultiBank__6SpeechPciPQ26Speech11CarBankName(c, m);
                        if (c.V0 != 0u) {
                            c.S0 = 1u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
                        }
                    }
                    // When S0 is zero, the entry was either not ".hdr" or was refused. Only then
                    // is it tested for the ".dat" suffix.
                    if (c.S0 == 0u) {
                        c.A0 = c.FP;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 30, c.A0); }
                        c.A2 = 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
                        c.A3 = 0x64u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                        c.T2 = 0x2Eu;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(10, c.T2); }
                        // The same last-four-bytes test, now against the ASCII codes of '.', 'd',
                        // 'a' and 't'. A2 becomes 1 only on a full match.
                        c.V0 = ((PSMemory)m).ReadU8(c.S2 - 3u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        c.V1 = ((PSMemory)m).ReadU8(c.S2 - 2u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                        c.A0 = ((PSMemory)m).ReadU8(c.S2 - 1u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
                        c.A1 = ((PSMemory)m).ReadU8(c.S2);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
                        if (c.V0 != c.T2) {
                            c.T0 = 0x61u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
                        } else {
                            c.T0 = 0x61u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
                            if (c.V1 == c.A3) {
                                if (c.A0 != c.T0) {
                                    prev = c.A1;
                                    c.V0 = c.A1 ^ 0x74u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 5, 0x74, c.V0, prev); }
                                } else {
                                    prev = c.A1;
                                    c.V0 = c.A1 ^ 0x74u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 5, 0x74, c.V0, prev); }
                                    prev = c.V0;
                                    c.A2 = c.V0 < 1u ? 1u : 0u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(6, 2, 1, c.A2, prev); }
                                }
                            }
                        }
                        // Tries the slot at index SP+36 first. This is the slot after the last one
                        // filled, and trying it first avoids a full scan when .dat entries follow
                        // the order of the headers.
                        if (c.A2 != 0u) {
                            c.V0 = ((PSMemory)m).ReadU32(c.S7 + 880u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S7 + 880u, c.V0); }
                            c.T1 = ((PSMemory)m).ReadU32(c.SP + 36u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.SP + 36u, c.T1); }
                            lhs = c.T1; rhs = c.V0;
                            c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 9, 2, c.V0, lhs, rhs); }
                            bool stored = false;
                            if (c.V0 == 0u) {
                                prev = c.T1;
                                c.S0 = c.T1 << 2;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 9, 2, c.S0, prev); }
                            } else {
                                prev = c.T1;
                                c.S0 = c.T1 << 2;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 9, 2, c.S0, prev); }
                                c.T2 = ((PSMemory)m).ReadU32(c.SP + 48u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.SP + 48u, c.T2); }
                                lhs = c.S0; rhs = c.T2;
                                c.V0 = lhs + rhs;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 16, 10, c.V0, lhs, rhs); }
                                c.A1 = ((PSMemory)m).ReadU32(c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V0, c.A1); }
                                if (c.A1 == 0u) {
                                    c.A0 = c.S6;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 22, c.A0); }
                                } else {
                                    c.A0 = c.S6;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 22, c.A0); }
                                    prev = c.S5;
                                    c.A2 = c.S5 - 3u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 21, -3, c.A2, prev); }
                                    c.RA = 0x80095FF4u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                    // func_800EBB2C gets the entry name, the name stored in the
                                    // table for that slot and the name length minus three. For a
                                    // 6-byte name the length is 3. A zero result selects the slot.
                                    func_800EBB2C(c, m);
                                    if (c.V0 == 0u) {
                                        // On a match, the slot's index plus one becomes the next
                                        // guess, and the entry offset from SP+24 is written into
                                        // the object's array at that index.
                                        c.T1 = ((PSMemory)m).ReadU32(c.SP + 36u);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.SP + 36u, c.T1); }
                                        prev = c.T1;
                                        c.T1 = c.T1 + 1u;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(9, 9, 1, c.T1, prev); }
                                        ((PSMemory)m).WriteU32(c.SP + 36u, c.T1);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.SP + 36u, c.T1); }
                                        c.V0 = ((PSMemory)m).ReadU32(c.S7 + 876u);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S7 + 876u, c.V0); }
                                        c.V1 = ((PSMemory)m).ReadU32(c.SP + 24u);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 24u, c.V1); }
                                        lhs = c.S0; rhs = c.V0;
                                        c.V0 = lhs + rhs;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 16, 2, c.V0, lhs, rhs); }
                                        ((PSMemory)m).WriteU32(c.V0, c.V1);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0, c.V1); }
                                        stored = true;
                                    }
                                }
                            }
                            // If the guessed slot was out of range, empty or not a match, every
                            // slot is scanned. Any further .dat entries are then matched wherever
                            // their header sits.
                            if (!stored) {
                                c.V0 = ((PSMemory)m).ReadU32(c.S7 + 880u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S7 + 880u, c.V0); }
                                if ((int)c.V0 <= 0) {
                                    c.S0 = 0u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
                                } else {
                                    c.S0 = 0u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
                                    c.S1 = ((PSMemory)m).ReadU32(c.SP + 48u);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 48u, c.S1); }
                                    // The scan does not stop at a match. Every matching slot
                                    // receives the offset, and SP+36 ends one past the last match.
                                    // S1 and S3 are reused here as the table pointer and the byte
                                    // offset.
                                    do {
                                        RecompOne.Runtime.Interrupts.Poll(c, m);
                                        c.A1 = ((PSMemory)m).ReadU32(c.S1);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S1, c.A1); }
                                        if (c.A1 == 0u) {
                                            prev = c.S0;
                                            c.S3 = c.S0 << 2;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(19, 16, 2, c.S3, prev); }
                                        } else {
                                            prev = c.S0;
                                            c.S3 = c.S0 << 2;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(19, 16, 2, c.S3, prev); }
                                            c.A0 = c.S6;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 22, c.A0); }
                                            prev = c.S5;
                                            c.A2 = c.S5 - 3u;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 21, -3, c.A2, prev); }
                                            c.RA = 0x80096054u;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                            func_800EBB2C(c, m);
                                            if (c.V0 != 0u) {
                                                prev = c.S0;
                                                c.T2 = c.S0 + 1u;
                                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(10, 16, 1, c.T2, prev); }
                                            } else {
                                                prev = c.S0;
                                                c.T2 = c.S0 + 1u;
                                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(10, 16, 1, c.T2, prev); }
                                                ((PSMemory)m).WriteU32(c.SP + 36u, c.T2);
                                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.SP + 36u, c.T2); }
                                                c.V0 = ((PSMemory)m).ReadU32(c.S7 + 876u);
                                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S7 + 876u, c.V0); }
                                                c.V1 = ((PSMemory)m).ReadU32(c.SP + 24u);
                                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 24u, c.V1); }
                                                lhs = c.S3; rhs = c.V0;
                                                c.V0 = lhs + rhs;
                                                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 19, 2, c.V0, lhs, rhs); }
                                                ((PSMemory)m).WriteU32(c.V0, c.V1);
                                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0, c.V1); }
                                            }
                                        }
                                        c.V0 = ((PSMemory)m).ReadU32(c.S7 + 880u);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S7 + 880u, c.V0); }
                                        prev = c.S0;
                                        c.S0 = c.S0 + 1u;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 1, c.S0, prev); }
                                        lhs = c.S0; rhs = c.V0;
                                        c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 16, 2, c.V0, lhs, rhs); }
                                        if (c.V0 == 0u) {
                                            break;
                                        }
                                        prev = c.S1;
                                        c.S1 = c.S1 + 4u;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 4, c.S1, prev); }
                                    } while (true);
                                    prev = c.S1;
                                    c.S1 = c.S1 + 4u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 4, c.S1, prev); }
                                }
                            }
                        }
                    } else {
                        // An accepted header entry: the count at SP+32 is raised first, so the
                        // next CheckMultiBank call sees the new total.
                        c.A0 = c.FP;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 30, c.A0); }
                        c.T2 = ((PSMemory)m).ReadU32(c.SP + 32u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.SP + 32u, c.T2); }
                        c.A1 = ((PSMemory)m).ReadU32(c.SP + 24u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 24u, c.A1); }
                        c.A2 = ((PSMemory)m).ReadU32(c.SP + 28u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.SP + 28u, c.A2); }
                        c.T1 = ((PSMemory)m).ReadU32(c.SP + 44u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.SP + 44u, c.T1); }
                        prev = c.T2;
                        c.T2 = c.T2 + 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(10, 10, 1, c.T2, prev); }
                        ((PSMemory)m).WriteU32(c.SP + 32u, c.T2);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.SP + 32u, c.T2); }
                        c.T2 = ((PSMemory)m).ReadU32(c.SP + 108u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.SP + 108u, c.T2); }
                        // The source address is the header buffer plus the entry offset minus the
                        // base offset the caller passed in A3. For example, buffer 0x80120000 with
                        // offset 0x900 and base 0x800 gives 0x80120100.
                        lhs = c.T1; rhs = c.A1;
                        c.A1 = lhs + rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 9, 5, c.A1, lhs, rhs); }
                        lhs = c.A1; rhs = c.T2;
                        c.A1 = lhs - rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(5, 5, 10, c.A1, lhs, rhs); }
                        c.RA = 0x80095F54u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        // func_800EB420 gets the destination FP, that source address and the size
                        // from SP+28. SPCH_AddBank is then given the same FP.
                        func_800EB420(c, m);
                        c.A0 = c.FP;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 30, c.A0); }
                        c.RA = 0x80095F5Cu;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        SPCH_AddBank(c, m);
                        prev = c.V0;
                        // The index returned by SPCH_AddBank is scaled to a word offset. The
                        // entry's name pointer is stored there in the name table, which is what
                        // the .dat matching compares against later.
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, prev); }
                        c.T1 = ((PSMemory)m).ReadU32(c.SP + 48u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.SP + 48u, c.T1); }
                        c.V1 = ((PSMemory)m).ReadU32(c.SP + 28u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 28u, c.V1); }
                        lhs = c.V0; rhs = c.T1;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 9, c.V0, lhs, rhs); }
                        // FP moves past the copied header, so the next accepted header lands right
                        // after it.
                        lhs = c.FP; rhs = c.V1;
                        c.FP = lhs + rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(30, 30, 3, c.FP, lhs, rhs); }
                        ((PSMemory)m).WriteU32(c.V0, c.S6);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.V0, c.S6); }
                    }
                }
                // S2 and S4 both step past the NUL to the start of the next entry, which restores
                // S2 = S4-1. The entry index i at SP+52 is then incremented.
                prev = c.S2;
                c.S2 = c.S2 + 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, 1, c.S2, prev); }
                c.T1 = ((PSMemory)m).ReadU32(c.SP + 52u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.SP + 52u, c.T1); }
                prev = c.S4;
                c.S4 = c.S4 + 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 20, 1, c.S4, prev); }
                prev = c.T1;
                c.T1 = c.T1 + 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(9, 9, 1, c.T1, prev); }
                ((PSMemory)m).WriteU32(c.SP + 52u, c.T1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.SP + 52u, c.T1); }
            } while (true);
            // The header buffer at SP+44 and the name table at SP+48 are released only after the
            // loop. Names and copies were read from them throughout the loop.
            c.A0 = ((PSMemory)m).ReadU32(c.SP + 44u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 44u, c.A0); }
            c.RA = 0x800960A8u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            purgememadr(c, m);
            c.A0 = ((PSMemory)m).ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 48u, c.A0); }
            c.RA = 0x800960B4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            purgememadr(c, m);
            // Restores RA, FP and S0 to S7 from the frame and pops the 96 bytes. The caller gets
            // back the register values it had on entry.
            c.RA = ((PSMemory)m).ReadU32(c.SP + 92u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 92u, c.RA); }
            c.FP = ((PSMemory)m).ReadU32(c.SP + 88u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, c.SP + 88u, c.FP); }
            c.S7 = ((PSMemory)m).ReadU32(c.SP + 84u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 84u, c.S7); }
            c.S6 = ((PSMemory)m).ReadU32(c.SP + 80u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 80u, c.S6); }
            c.S5 = ((PSMemory)m).ReadU32(c.SP + 76u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 76u, c.S5); }
            c.S4 = ((PSMemory)m).ReadU32(c.SP + 72u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 72u, c.S4); }
            c.S3 = ((PSMemory)m).ReadU32(c.SP + 68u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 68u, c.S3); }
            c.S2 = ((PSMemory)m).ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 64u, c.S2); }
            c.S1 = ((PSMemory)m).ReadU32(c.SP + 60u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 60u, c.S1); }
            c.S0 = ((PSMemory)m).ReadU32(c.SP + 56u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 56u, c.S0); }
            prev = c.SP;
            c.SP = c.SP + 96u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 96, c.SP, prev); }
        }
    }
}
