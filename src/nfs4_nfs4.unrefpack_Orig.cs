/*
 * Decodes a packed byte stream at the source address in A0 into the destination in A1 and returns
 * in V0 the 24-bit size stored in the stream's header, or 0 when A0 is 0. When A2 is 0 only the
 * header is read and nothing is written. Otherwise each pass of the main loop reads a command word
 * through geti and picks one of four encodings by its 0x80, 0x40 and 0x20 flag bits. Three of the
 * encodings copy up to three literal bytes with geti and puti, then pass an A1 value and an A2
 * count to refcpy, whose V0 becomes the new destination pointer. The fourth either sends a run of
 * literal bytes to memcpyl or, for a byte of 0xFC and up, ends the stream. The four bytes at
 * destination plus size are saved in a frame slot before decoding and written back at the final
 * destination pointer afterwards.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Arguments and result use the MIPS register convention held in CpuContext: A0 source, A1
        /// destination, A2 decode flag, V0 result. All working state lives in S0 to S4, which are
        /// spilled to the frame first and reloaded at the end, because they must keep their values
        /// across the geti, puti, refcpy and memcpyl calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void unrefpack_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // The cast needs m to be a PSMemory at run time; any other IMemory implementation
            // makes it throw InvalidCastException before anything is read.
            RecompOne.Runtime.Memory.PSMemory b = (RecompOne.Runtime.Memory.PSMemory)m;
            uint prev;
            uint lhs;
            uint rhs;
            prev = c.SP;
            // The 48-byte frame holds a scratch word at SP+16 for the saved tail bytes and slots
            // at SP+24 through SP+44 for S0, S1, S2, S3, S4 and RA, in that order.
            c.SP = c.SP - 48u;
            // Each Pgxp call repeats the operation just done into the tracking model, and only
            // when CpuTracking is on. The small integers are MIPS register numbers: 2 to 6 are V0,
            // V1, A0, A1 and A2; 16 to 20 are S0 to S4; 29 is SP; 31 is RA.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -48, c.SP, prev);
            b.WriteU32(c.SP + 24 /* 0x18 */, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 24 /* 0x18 */, c.S0);
            // The flag is moved out of A2 into S0 because A2 is overwritten as a call argument
            // before the flag is tested.
            c.S0 = c.A2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 6, c.S0);
            b.WriteU32(c.SP + 32 /* 0x20 */, c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 32 /* 0x20 */, c.S2);
            // S2 is the source cursor for the rest of the method; every step that consumes stream
            // bytes advances it.
            c.S2 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 4, c.S2);
            b.WriteU32(c.SP + 36 /* 0x24 */, c.S3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.SP + 36 /* 0x24 */, c.S3);
            // S3 is the destination cursor; literal copies advance it directly and refcpy replaces
            // it.
            c.S3 = c.A1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 5, c.S3);
            b.WriteU32(c.SP + 40 /* 0x28 */, c.S4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, c.SP + 40 /* 0x28 */, c.S4);
            // S4 holds the return value and stays 0 when the source pointer is 0.
            c.S4 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(20, 0, c.S4);
            b.WriteU32(c.SP + 44 /* 0x2c */, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 44 /* 0x2c */, c.RA);
            // A source of 0 skips all reading and writing and returns 0. S1 is saved in both
            // branches because the decoding path overwrites it with command words.
            if (c.S2 == 0) {
                b.WriteU32(c.SP + 28 /* 0x1c */, c.S1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 28 /* 0x1c */, c.S1);
            } else {
                b.WriteU32(c.SP + 28 /* 0x1c */, c.S1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 28 /* 0x1c */, c.S1);
                // geti is called with the stream start, still in A0, and 4; only bit 0 of its
                // result is used, to choose the header length.
                c.A1 = 4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                // Before every call RA is loaded with a fixed return address and tracked as a
                // constant, so the callee starts with the register state of the emulated machine;
                // control still returns through the ordinary C# call.
                c.RA = 2148490316u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                geti(c, m);
                prev = c.V0;
                c.V0 = c.V0 & 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 1, c.V0, prev);
                // When bit 0 is clear the size bytes start 2 bytes into the stream; when it is set
                // they start 5 bytes in, after the two adds below.
                if (c.V0 == 0) {
                    prev = c.S2;
                    c.S2 = c.S2 + 2u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, 2, c.S2, prev);
                } else {
                    prev = c.S2;
                    c.S2 = c.S2 + 2u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, 2, c.S2, prev);
                    prev = c.S2;
                    c.S2 = c.S2 + 3u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, 3, c.S2, prev);
                }
                // The size is read a byte at a time, most significant first, without using geti.
                // For example, bytes 0x01, 0x80 and 0x00 give (1 << 16) + (0x80 << 8) + 0 = 98304.
                c.V0 = b.ReadU8(c.S2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                c.V1 = b.ReadU8(c.S2 + 1 /* 0x1 */);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                c.A0 = b.ReadU8(c.S2 + 2 /* 0x2 */);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(4);
                // After this step S2 points at the first command, 5 or 8 bytes past the stream
                // start.
                prev = c.S2;
                c.S2 = c.S2 + 3u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, 3, c.S2, prev);
                prev = c.V0;
                c.V0 = c.V0 << 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 16, c.V0, prev);
                prev = c.V1;
                c.V1 = c.V1 << 8;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 8, c.V1, prev);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                // With a flag of 0 the size is still computed into S4 and returned, but nothing is
                // written to the destination.
                if (c.S0 == 0) {
                    lhs = c.V0;
                    rhs = c.A0;
                    c.S4 = lhs + rhs;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(20, 2, 4, c.S4, lhs, rhs);
                } else {
                    lhs = c.V0;
                    rhs = c.A0;
                    c.S4 = lhs + rhs;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(20, 2, 4, c.S4, lhs, rhs);
                    // A0 becomes destination plus size, the address just past the expected output.
                    lhs = c.S3;
                    rhs = c.S4;
                    c.A0 = lhs + rhs;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 19, 20, c.A0, lhs, rhs);
                    // The four bytes at destination plus size are read with geti and stored with
                    // puti into the SP+16 slot. Each literal step below writes four bytes with
                    // puti but advances the destination by only 0 to 3, so writes can reach past
                    // the last output byte; the slot is written back after decoding ends.
                    c.A1 = 4;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                    c.RA = 2148490380u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    geti(c, m);
                    prev = c.SP;
                    c.A0 = c.SP + 16 /* 0x10 */;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 16, c.A0, prev);
                    c.A1 = c.V0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 2, c.A1);
                    c.A2 = 4;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                    c.RA = 2148490396u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    puti(c, m);
                    // Each pass decodes one command. The loop is left only through the break on a
                    // terminator byte; the literal-run case continues without reaching refcpy.
                    while (true) {
                        // Polling at the top of every pass lets pending interrupts be serviced
                        // while a long stream is decoded.
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        c.A0 = c.S2;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 18, c.A0);
                        c.A1 = 4;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                        c.RA = 2148490408u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        // The command word goes into S1, and all fields of every encoding are
                        // taken from this one value. The encoding then advances S2 by its own
                        // length: 2, 3 or 4 bytes for the reference forms and 1 byte for the
                        // literal-run form.
                        geti(c, m);
                        c.S1 = c.V0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 2, c.S1);
                        prev = c.S1;
                        c.V0 = c.S1 & 128u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 17, 128, c.V0, prev);
                        // Bit 0x80 clear selects the 2-byte form: bits 0 to 1 hold the literal
                        // count, bits 2 to 4 the A2 count, and bits 5 to 6 together with bits 8 to
                        // 15 the A1 value.
                        if (c.V0 == 0) {
                            prev = c.S1;
                            c.V0 = c.S1 & 64u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 17, 64, c.V0, prev);
                            // S2 is moved past the 2-byte command before the literals are copied,
                            // because the literals follow the command in the stream.
                            prev = c.S2;
                            c.S2 = c.S2 + 2u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, 2, c.S2, prev);
                            prev = c.S1;
                            // S0 is the number of literal bytes, 0 to 3, and is later used to
                            // advance both cursors.
                            c.S0 = c.S1 & 3u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(16, 17, 3, c.S0, prev);
                            c.A0 = c.S2;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 18, c.A0);
                            c.A1 = 4;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                            c.RA = 2148490444u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                            // Literal copy: four bytes are read at the source and written at the
                            // destination, then both cursors advance by S0. With S0 of 0 the write
                            // still happens, and the next write at the unchanged destination
                            // replaces it.
                            geti(c, m);
                            c.A0 = c.S3;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 19, c.A0);
                            c.A1 = c.V0;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 2, c.A1);
                            c.A2 = 4;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                            c.RA = 2148490460u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                            puti(c, m);
                            lhs = c.S3;
                            rhs = c.S0;
                            c.S3 = lhs + rhs;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(19, 19, 16, c.S3, lhs, rhs);
                            lhs = c.S2;
                            rhs = c.S0;
                            c.S2 = lhs + rhs;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(18, 18, 16, c.S2, lhs, rhs);
                            c.A0 = c.S3;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 19, c.A0);
                            // A1 = ((S1 << 3) & 0x300) + ((S1 >> 8) & 0xFF) + 1, ranging from 1 to
                            // 1024. For a command word whose low 16 bits are 0x3465: 0x65 << 3 =
                            // 0x328, masked to 768; 0x34 = 52; the sum plus 1 is 821.
                            prev = c.S1;
                            c.A1 = c.S1 << 3;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 17, 3, c.A1, prev);
                            prev = c.A1;
                            c.A1 = c.A1 & 768u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(5, 5, 768, c.A1, prev);
                            prev = c.S1;
                            c.V0 = c.S1 >> 8;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(2, 17, 8, c.V0, prev);
                            prev = c.V0;
                            c.V0 = c.V0 & 255u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 255, c.V0, prev);
                            prev = c.V0;
                            c.V0 = c.V0 + 1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 1, c.V0, prev);
                            lhs = c.A1;
                            rhs = c.V0;
                            c.A1 = lhs + rhs;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(5, 5, 2, c.A1, lhs, rhs);
                            // A2 = ((S1 >> 2) & 7) + 3, ranging from 3 to 10. For a low byte of
                            // 0x65: 0x65 >> 2 = 25, 25 & 7 = 1, so A2 is 4.
                            prev = c.S1;
                            c.A2 = c.S1 >> 2;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(6, 17, 2, c.A2, prev);
                            prev = c.A2;
                            c.A2 = c.A2 & 7u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(6, 6, 7, c.A2, prev);
                            prev = c.A2;
                            c.A2 = c.A2 + 3;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 6, 3, c.A2, prev);
                        } else {
                            prev = c.S1;
                            c.V0 = c.S1 & 64u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 17, 64, c.V0, prev);
                            // 0x80 set with 0x40 clear selects the 3-byte form: bits 0 to 5 hold
                            // the A2 count, bits 8 to 13 plus bits 16 to 23 the A1 value, and bits
                            // 14 to 15 the literal count.
                            if (c.V0 == 0) {
                                prev = c.S1;
                                c.V0 = c.S1 & 32u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 17, 32, c.V0, prev);
                                prev = c.S2;
                                c.S2 = c.S2 + 3u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, 3, c.S2, prev);
                                prev = c.S1;
                                // S0 takes the literal count, 0 to 3, from bits 14 and 15.
                                c.V0 = c.S1 >> 14;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(2, 17, 14, c.V0, prev);
                                prev = c.V0;
                                c.S0 = c.V0 & 3u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(16, 2, 3, c.S0, prev);
                                c.A0 = c.S2;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 18, c.A0);
                                c.A1 = 4;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                                c.RA = 2148490544u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                                geti(c, m);
                                c.A0 = c.S3;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 19, c.A0);
                                c.A1 = c.V0;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 2, c.A1);
                                c.A2 = 4;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                                c.RA = 2148490560u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                                puti(c, m);
                                lhs = c.S3;
                                rhs = c.S0;
                                c.S3 = lhs + rhs;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(19, 19, 16, c.S3, lhs, rhs);
                                lhs = c.S2;
                                rhs = c.S0;
                                c.S2 = lhs + rhs;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(18, 18, 16, c.S2, lhs, rhs);
                                c.A0 = c.S3;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 19, c.A0);
                                prev = c.S1;
                                // Shifting right then left by 8 and masking with 0x3F00 keeps bits
                                // 8 to 13 in place. A1 = (S1 & 0x3F00) + ((S1 >> 16) & 0xFF) + 1,
                                // ranging from 1 to 16384. For S1 = 0x0012458A: 0x45 has bits 8 to
                                // 13 equal to 5, giving 1280; 0x12 = 18; A1 = 1299; bits 14 to 15
                                // give S0 = 1.
                                c.V0 = c.S1 >> 8;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(2, 17, 8, c.V0, prev);
                                prev = c.V0;
                                c.V0 = c.V0 << 8;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 8, c.V0, prev);
                                prev = c.V0;
                                c.V0 = c.V0 & 16128u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 16128, c.V0, prev);
                                prev = c.S1;
                                c.A1 = c.S1 >> 16;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(5, 17, 16, c.A1, prev);
                                prev = c.A1;
                                c.A1 = c.A1 & 255u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(5, 5, 255, c.A1, prev);
                                prev = c.A1;
                                c.A1 = c.A1 + 1;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, 1, c.A1, prev);
                                lhs = c.V0;
                                rhs = c.A1;
                                c.A1 = lhs + rhs;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(5, 2, 5, c.A1, lhs, rhs);
                                // A2 = (S1 & 63) + 4, ranging from 4 to 67; a low byte of 0x8A
                                // gives 10 + 4 = 14.
                                prev = c.S1;
                                c.A2 = c.S1 & 63u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(6, 17, 63, c.A2, prev);
                                prev = c.A2;
                                c.A2 = c.A2 + 4;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 6, 4, c.A2, prev);
                            } else {
                                prev = c.S1;
                                c.V0 = c.S1 & 32u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 17, 32, c.V0, prev);
                                // 0x80 and 0x40 set with 0x20 clear selects the 4-byte form, which
                                // uses bits 0 to 4 of the low byte plus the three higher bytes.
                                if (c.V0 == 0) {
                                    prev = c.S1;
                                    c.V0 = c.S1 & 255u;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 17, 255, c.V0, prev);
                                    prev = c.S2;
                                    // The command takes 4 bytes of the source, and S0 again holds
                                    // the literal count from bits 0 to 1.
                                    c.S2 = c.S2 + 4u;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, 4, c.S2, prev);
                                    prev = c.S1;
                                    c.S0 = c.S1 & 3u;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(16, 17, 3, c.S0, prev);
                                    c.A0 = c.S2;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 18, c.A0);
                                    c.A1 = 4;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                                    c.RA = 2148490640u;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                                    geti(c, m);
                                    c.A0 = c.S3;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 19, c.A0);
                                    c.A1 = c.V0;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 2, c.A1);
                                    c.A2 = 4;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                                    c.RA = 2148490656u;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                                    puti(c, m);
                                    lhs = c.S3;
                                    rhs = c.S0;
                                    c.S3 = lhs + rhs;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(19, 19, 16, c.S3, lhs, rhs);
                                    lhs = c.S2;
                                    rhs = c.S0;
                                    c.S2 = lhs + rhs;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(18, 18, 16, c.S2, lhs, rhs);
                                    c.A0 = c.S3;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 19, c.A0);
                                    prev = c.S1;
                                    // A1 = ((S1 << 12) & 0x10000) + (S1 & 0xFF00) + 1 + ((S1 >>
                                    // 16) & 0xFF), so bit 4 supplies bit 16 and the value ranges
                                    // from 1 to 131072.
                                    c.V1 = c.S1 << 12;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 17, 12, c.V1, prev);
                                    c.V0 = 65536u;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                                    lhs = c.V1;
                                    rhs = c.V0;
                                    c.V1 = lhs & rhs;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
                                    prev = c.S1;
                                    c.V0 = c.S1 & 65280u;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 17, 65280, c.V0, prev);
                                    prev = c.V0;
                                    c.V0 = c.V0 + 1;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 1, c.V0, prev);
                                    lhs = c.V1;
                                    rhs = c.V0;
                                    c.V1 = lhs + rhs;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                                    prev = c.S1;
                                    c.A1 = c.S1 >> 16;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(5, 17, 16, c.A1, prev);
                                    prev = c.A1;
                                    c.A1 = c.A1 & 255u;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(5, 5, 255, c.A1, prev);
                                    lhs = c.V1;
                                    rhs = c.A1;
                                    c.A1 = lhs + rhs;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(5, 3, 5, c.A1, lhs, rhs);
                                    // A2 = ((S1 << 6) & 0x300) + (S1 >> 24) + 5, so bits 2 to 3
                                    // supply bits 8 to 9 and the count ranges from 5 to 1028. For
                                    // S1 = 0x070201DC: bit 4 of 0xDC is set, so A1 = 65536 + 256 +
                                    // 1 + 2 = 65795; bits 2 and 3 are set, so A2 = 768 + 7 + 5 =
                                    // 780; and S0 = 0.
                                    prev = c.S1;
                                    c.A2 = c.S1 << 6;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(6, 17, 6, c.A2, prev);
                                    prev = c.A2;
                                    c.A2 = c.A2 & 768u;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(6, 6, 768, c.A2, prev);
                                    prev = c.S1;
                                    c.V0 = c.S1 >> 24;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(2, 17, 24, c.V0, prev);
                                    lhs = c.A2;
                                    rhs = c.V0;
                                    c.A2 = lhs + rhs;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(6, 6, 2, c.A2, lhs, rhs);
                                    prev = c.A2;
                                    c.A2 = c.A2 + 5;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 6, 5, c.A2, prev);
                                } else {
                                    prev = c.S1;
                                    c.V0 = c.S1 & 255u;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 17, 255, c.V0, prev);
                                    prev = c.V0;
                                    // With 0x80, 0x40 and 0x20 all set, V0 is 1 when the low byte
                                    // is below 252. A low byte of 0xFC to 0xFF is the terminator;
                                    // 0xE0 to 0xFB starts a literal run.
                                    c.V0 = (uint)(prev < 252u ? 1 : 0);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 2, 252, c.V0, prev);
                                    // The terminator takes one byte. The break leaves S1 holding
                                    // its word, so its bits 0 to 1 give the trailing literal count
                                    // read after the loop.
                                    if (c.V0 == 0) {
                                        prev = c.S2;
                                        c.S2 = c.S2 + 1u;
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, 1, c.S2, prev);
                                        break;
                                    }
                                    prev = c.S2;
                                    c.S2 = c.S2 + 1u;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, 1, c.S2, prev);
                                    prev = c.S1;
                                    // The run length is ((low byte & 31) + 1) * 4, ranging from 4
                                    // to 112 bytes, since 0xFB & 31 = 27. For example 0xE3 gives
                                    // (3 + 1) * 4 = 16.
                                    c.V0 = c.S1 & 31u;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 17, 31, c.V0, prev);
                                    prev = c.V0;
                                    c.V0 = c.V0 + 1u;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 1, c.V0, prev);
                                    prev = c.V0;
                                    c.S0 = c.V0 << 2;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(16, 2, 2, c.S0, prev);
                                    c.A0 = c.S3;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 19, c.A0);
                                    c.A1 = c.S2;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 18, c.A1);
                                    c.A2 = c.S0;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 16, c.A2);
                                    c.RA = 2148490780u;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                                    // memcpyl receives destination, source and byte count in A0,
                                    // A1 and A2. Both cursors then advance by the same count, and
                                    // continue skips refcpy because a literal run carries no
                                    // reference.
                                    memcpyl(c, m);
                                    lhs = c.S3;
                                    rhs = c.S0;
                                    c.S3 = lhs + rhs;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(19, 19, 16, c.S3, lhs, rhs);
                                    lhs = c.S2;
                                    rhs = c.S0;
                                    c.S2 = lhs + rhs;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(18, 18, 16, c.S2, lhs, rhs);
                                    continue;
                                }
                            }
                        }
                        // Only the three reference forms reach this point, with A0 set to the
                        // destination cursor and A1 and A2 set from the command. The loop relies
                        // on refcpy returning in V0 the destination address that follows the
                        // copied data.
                        c.RA = 2148490732u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        refcpy(c, m);
                        c.S3 = c.V0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 2, c.S3);
                    }
                    // S1 still holds the terminator word, so S0 is its trailing literal count, 0
                    // to 3.
                    prev = c.S1;
                    c.S0 = c.S1 & 3u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(16, 17, 3, c.S0, prev);
                    // A0 is set to the scratch slot on both paths because the restore call below
                    // reads from it.
                    if (c.S0 == 0) {
                        prev = c.SP;
                        c.A0 = c.SP + 16 /* 0x10 */;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 16, c.A0, prev);
                    } else {
                        prev = c.SP;
                        c.A0 = c.SP + 16 /* 0x10 */;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 16, c.A0, prev);
                        // Trailing literals are copied one byte at a time, so this step writes
                        // nothing past the bytes it copies. The break comes before the destination
                        // increment, so for S0 = 2 the loop writes two bytes and leaves S3 on the
                        // second byte.
                        while (true) {
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            c.V0 = b.ReadU8(c.S2);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                            prev = c.S2;
                            c.S2 = c.S2 + 1u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, 1, c.S2, prev);
                            prev = c.S0;
                            c.S0 = c.S0 - 1u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, -1, c.S0, prev);
                            b.WriteU8(c.S3, (byte)c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S3, c.V0);
                            if (c.S0 == 0) break;
                            prev = c.S3;
                            c.S3 = c.S3 + 1u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 19, 1, c.S3, prev);
                        }
                        // This increment moves S3 one past the last trailing byte, the same
                        // position the in-loop increment would have produced.
                        prev = c.S3;
                        c.S3 = c.S3 + 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 19, 1, c.S3, prev);
                        prev = c.SP;
                        c.A0 = c.SP + 16 /* 0x10 */;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 16, c.A0, prev);
                    }
                    c.A1 = 4;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                    c.RA = 2148490840u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    // The saved four bytes are read back from SP+16 and written with puti at the
                    // final destination cursor. When the decoded output length equals the header
                    // size, this is the address they were taken from.
                    geti(c, m);
                    c.A0 = c.S3;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 19, c.A0);
                    c.A1 = c.V0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 2, c.A1);
                    c.A2 = 4;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                    c.RA = 2148490856u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    puti(c, m);
                }
            }
            // The return value is the header size, or 0 when the source pointer was 0.
            c.V0 = c.S4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 20, c.V0);
            // The saved registers are reloaded from the same offsets they were stored at, and the
            // frame is popped, so the caller gets back its S0 to S4 and RA.
            c.RA = b.ReadU32(c.SP + 44 /* 0x2c */);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 44 /* 0x2c */, c.RA);
            c.S4 = b.ReadU32(c.SP + 40 /* 0x28 */);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 40 /* 0x28 */, c.S4);
            c.S3 = b.ReadU32(c.SP + 36 /* 0x24 */);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 36 /* 0x24 */, c.S3);
            c.S2 = b.ReadU32(c.SP + 32 /* 0x20 */);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 32 /* 0x20 */, c.S2);
            c.S1 = b.ReadU32(c.SP + 28 /* 0x1c */);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 28 /* 0x1c */, c.S1);
            c.S0 = b.ReadU32(c.SP + 24 /* 0x18 */);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 24 /* 0x18 */, c.S0);
            prev = c.SP;
            c.SP = c.SP + 48 /* 0x30 */;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 48, c.SP, prev);
        }
    }
}
