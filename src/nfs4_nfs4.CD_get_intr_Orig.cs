/*
 * Reads a status byte through a pointer stored at 0x8013D4FC and a code byte through a pointer
 * stored at 0x8013D508, then waits until the code's low three bits read the same twice in a row.
 * If that code is nonzero, it copies up to eight bytes into a stack buffer, one byte per pass,
 * while bit 0x20 of the status byte stays set. It then writes fixed values back through those
 * pointers, may update saved status words and an edge counter, and may report through
 * func_801053A8 and puts. Finally it branches on the code through an address table: each inline
 * target copies the buffer into fixed eight-byte areas, sets flag bytes and leaves a result in V0,
 * while any other target goes to Dispatcher.Call. All work runs on the registers in ctx and on
 * emulated memory, and when Pgxp.CpuTracking is on each step is mirrored to PgxpCpu using MIPS
 * register numbers (1 AT, 2 V0, 3 V1, 4 to 7 A0 to A3, 16 S0, 17 S1, 29 SP, 31 RA).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_get_intr_Orig(CpuContext ctx, IMemory memory) {
        // The cast needs memory to really be a PSMemory; any other IMemory makes it throw
        // InvalidCastException before anything is written.
        var rdram = (PSMemory)memory;
        // orgsp is kept only so the Pgxp Addi record can report the stack pointer from before the
        // frame was opened.
        uint orgsp = ctx.SP;
        // prev holds a register's old value so each Pgxp call can see the value before and after
        // an operation.
        uint prev;
        // Opens a 48-byte frame: RA at +0x28, S1 at +0x24, S0 at +0x20, the code byte at +0x10 and
        // the eight-byte buffer at +0x18 to +0x1F.
        ctx.SP -= 48; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-48), ctx.SP, orgsp);
        ctx.V1 = 0x8014_0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, ctx.V1);
        // 0x8014_0000 - 0x2B04 is 0x8013D4FC. The word stored there is used as a pointer, and the
        // reads and writes go to the byte it points at, not to the word itself.
        ctx.V1 = rdram.ReadU32((ctx.V1 - 0x2B04)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, ctx.V1 - 0x2B04, ctx.V1);
        ctx.V0 = 0x1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
        // The three saves happen before S0 and S1 are reused as the byte count and the status
        // bits. The epilogue reloads them from these same slots.
        rdram.WriteU32((ctx.SP + 0x28), ctx.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, ctx.SP + 0x28, ctx.RA);
        rdram.WriteU32((ctx.SP + 0x24), ctx.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, ctx.SP + 0x24, ctx.S1);
        rdram.WriteU32((ctx.SP + 0x20), ctx.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, ctx.SP + 0x20, ctx.S0);
        // Byte 1 is written through the status pointer before the code is read. On the early exit
        // for code 0 this write stays in place.
        rdram.WriteU8((ctx.V1 + 0x0), (byte)ctx.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.V1, ctx.V0);
        ctx.A0 = 0x8014_0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, ctx.A0);
        // The code pointer comes from 0x8013D508. A0 keeps it for the whole wait loop and is only
        // repointed at the buffer afterwards.
        ctx.A0 = rdram.ReadU32((ctx.A0 - 0x2AF8)); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, ctx.A0 - 0x2AF8, ctx.A0);
        ctx.V0 = rdram.ReadU8((ctx.A0 + 0x0)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // Only the low three bits count, so the code is 0 to 7.
        uint laa = ctx.V0; ctx.V0 = ctx.V0 & 0x7; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)0x7), ctx.V0, laa);
        // The stack slot at SP+0x10 holds the code for the rest of the method. Every later test
        // reloads it from here, not from a register.
        rdram.WriteU8((ctx.SP + 0x10), (byte)ctx.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.SP + 0x10, ctx.V0);
        ctx.V0 = rdram.ReadU8((ctx.SP + 0x10)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // S1 becomes nonzero only in the status-update block. When that block is skipped, the
        // cases behave as if none of the 0x1D status bits were set.
        ctx.S1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, ctx.S1);
        // Code 0 ends the call at once with V0 = 0. No buffer is read and none of the later writes
        // happen.
        if (ctx.V0 == 0) {
            ctx.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, ctx.V0);
        } else {
            // The loop stops when a fresh read equals the stored code. For example, with 3 stored
            // and 5 read, 5 is stored, and if the next read is also 5 the loop breaks with code 5.
            // The new value is not checked against 0 here.
            while (true) {
                ctx.V0 = rdram.ReadU8(ctx.A0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                ctx.V1 = rdram.ReadU8(ctx.SP + 0x10); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                prev = ctx.V0; ctx.V0 = prev & 0x7; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x7, ctx.V0, prev);
                // S0 is cleared inside the loop so it is 0 when the loop breaks, ready to serve as
                // the byte count below.
                ctx.S0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, ctx.S0);
                if (ctx.V1 == ctx.V0) break;
                // Interrupts.Poll runs only after a mismatched read, before the code is read
                // again.
                Interrupts.Poll(ctx, memory);
                ctx.V0 = rdram.ReadU8(ctx.A0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                prev = ctx.V0; ctx.V0 = prev & 0x7; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x7, ctx.V0, prev);
                rdram.WriteU8(ctx.SP + 0x10, (byte)ctx.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.SP + 0x10, ctx.V0);
            }
            // A0 now points at the buffer. The code pointer is reloaded from 0x8013D508 later when
            // it is needed again.
            ctx.A0 = ctx.SP + 0x18; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)0x18, ctx.A0, ctx.SP);
            // Gathers bytes while bit 0x20 of the status byte is set, up to 8 bytes. For example,
            // if the bit stays set for three passes, buffer[0..2] are filled and S0 ends at 3.
            do {
                Interrupts.Poll(ctx, memory);
                ctx.V0 = 0x8014_0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
                // The status pointer is reloaded and its byte reread on every pass, after
                // Interrupts.Poll, so a change there ends the loop on the next test.
                ctx.V0 = rdram.ReadU32(ctx.V0 - 0x2B04); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.V0 - 0x2B04, ctx.V0);
                ctx.V0 = rdram.ReadU8(ctx.V0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                prev = ctx.V0; ctx.V0 = prev & 0x20; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x20, ctx.V0, prev);
                // The destination address is formed before the break test, so a break leaves V1
                // pointing at the next free slot.
                ctx.V1 = ctx.A0 + ctx.S0; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 4, 16, ctx.V1, ctx.A0, ctx.S0);
                if (ctx.V0 == 0) break;
                ctx.V0 = 0x8014_0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
                // The source byte is read through the pointer stored at 0x8013D500.
                ctx.V0 = rdram.ReadU32(ctx.V0 - 0x2B00); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.V0 - 0x2B00, ctx.V0);
                ctx.V0 = rdram.ReadU8(ctx.V0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                prev = ctx.S0; ctx.S0 = prev + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, ctx.S0, prev);
                rdram.WriteU8(ctx.V1, (byte)ctx.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.V1, ctx.V0);
                // The compare is signed. It keeps the loop going while fewer than 8 bytes have
                // been taken.
                ctx.V0 = (int)ctx.S0 < 8 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)8, ctx.V0, ctx.S0);
            } while (ctx.V0 != 0);
            // If fewer than 8 bytes arrived, the rest of the buffer is zeroed. For example, with
            // S0 = 3, bytes 3 to 7 get 0 in five writes. With S0 = 8 this is skipped.
            ctx.V0 = (int)ctx.S0 < 8 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)8, ctx.V0, ctx.S0);
            ctx.V1 = ctx.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 16, ctx.V1);
            if (ctx.V0 != 0) {
                ctx.A0 = ctx.SP + 0x18; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)0x18, ctx.A0, ctx.SP);
                ctx.V0 = ctx.A0 + ctx.V1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 3, ctx.V0, ctx.A0, ctx.V1);
                // V1 runs from S0 up to 7, and each pass writes one zero at buffer[V1].
                while (true) {
                    Interrupts.Poll(ctx, memory);
                    rdram.WriteU8(ctx.V0, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.V0, 0);
                    prev = ctx.V1; ctx.V1 = prev + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, ctx.V1, prev);
                    ctx.V0 = (int)ctx.V1 < 8 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)8, ctx.V0, ctx.V1);
                    if (ctx.V0 == 0) break;
                    ctx.V0 = ctx.A0 + ctx.V1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 3, ctx.V0, ctx.A0, ctx.V1);
                }
                ctx.V0 = ctx.A0 + ctx.V1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 3, ctx.V0, ctx.A0, ctx.V1);
            }
            // Once the buffer is filled, byte 1 goes through the status pointer again. Byte 7 is
            // then written through the code pointer at 0x8013D508 and through the pointer at
            // 0x8013D504.
            ctx.V1 = 0x8014_0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, ctx.V1);
            ctx.V1 = rdram.ReadU32(ctx.V1 - 0x2B04); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, ctx.V1 - 0x2B04, ctx.V1);
            ctx.V0 = 0x1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
            rdram.WriteU8(ctx.V1, (byte)ctx.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.V1, ctx.V0);
            ctx.V0 = 0x8014_0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
            ctx.V0 = rdram.ReadU32(ctx.V0 - 0x2AF8); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.V0 - 0x2AF8, ctx.V0);
            ctx.V1 = 0x7; if (Pgxp.CpuTracking) PgxpCpu.Const(3, ctx.V1);
            rdram.WriteU8(ctx.V0, (byte)ctx.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.V0, ctx.V1);
            ctx.V0 = 0x8014_0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
            ctx.V0 = rdram.ReadU32(ctx.V0 - 0x2AFC); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.V0 - 0x2AFC, ctx.V0);
            rdram.WriteU8(ctx.V0, (byte)ctx.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.V0, ctx.V1);
            // The code is read back from the stack. Code 3 first checks a table entry that can
            // cancel the status update.
            ctx.V1 = rdram.ReadU8(ctx.SP + 0x10); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            ctx.V0 = 0x3; if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
            bool skipUpdate = false;
            if (ctx.V1 == ctx.V0) {
                ctx.V0 = 0x8014_0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
                // The byte at 0x8013D255 is an index, scaled by 4 to pick a word. The same index
                // is used again below for other tables.
                ctx.V0 = rdram.ReadU8(ctx.V0 - 0x2DAB); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                prev = ctx.V0; ctx.V0 = prev << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, ctx.V0, prev);
                ctx.At = 0x8014_0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, ctx.At);
                prev = ctx.At; ctx.At = prev + ctx.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, ctx.At, prev, ctx.V0);
                // The entry comes from the word table at 0x8013D3FC. A zero entry skips the
                // update, leaving the saved status words, the counter and S1 as they were.
                ctx.V0 = rdram.ReadU32(ctx.At - 0x2C04); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.At - 0x2C04, ctx.V0);
                skipUpdate = ctx.V0 == 0;
            }
            if (!skipUpdate) {
                ctx.V0 = 0x8014_0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
                // The word at 0x8013D244 holds the buffer[0] saved by the previous update.
                ctx.V0 = rdram.ReadU32(ctx.V0 - 0x2DBC); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.V0 - 0x2DBC, ctx.V0);
                prev = ctx.V0; ctx.V0 = prev & 0x10; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x10, ctx.V0, prev);
                // The counter at 0x8013D24C goes up only on a rising edge of bit 0x10. For
                // example, old 0x02 and new 0x12 add one; old 0x12 and new 0x12 add nothing.
                if (ctx.V0 == 0) {
                    ctx.V0 = rdram.ReadU8(ctx.SP + 0x18); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    prev = ctx.V0; ctx.V0 = prev & 0x10; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x10, ctx.V0, prev);
                    if (ctx.V0 != 0) {
                        ctx.V0 = 0x8014_0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
                        ctx.V0 = rdram.ReadU32(ctx.V0 - 0x2DB4); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.V0 - 0x2DB4, ctx.V0);
                        prev = ctx.V0; ctx.V0 = prev + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, ctx.V0, prev);
                        ctx.At = 0x8014_0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, ctx.At);
                        rdram.WriteU32(ctx.At - 0x2DB4, ctx.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.At - 0x2DB4, ctx.V0);
                    }
                }
                // buffer[0] and buffer[1] become the new saved status pair.
                ctx.V0 = rdram.ReadU8(ctx.SP + 0x18); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                ctx.V1 = rdram.ReadU8(ctx.SP + 0x19); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                // Masking with 0xFF has no effect on a value already loaded as one byte.
                prev = ctx.V0; ctx.V0 = prev & 0xFF; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0xFF, ctx.V0, prev);
                // S1 keeps bits 0, 2, 3 and 4 of buffer[0]. For example, 0x12 & 0x1D is 0x10, so
                // S1 is nonzero. The cases below test S1 to choose their flag values.
                ctx.S1 = ctx.V0 & 0x1D; if (Pgxp.CpuTracking) PgxpCpu.Andi(17, 2, (ushort)0x1D, ctx.S1, ctx.V0);
                ctx.At = 0x8014_0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, ctx.At);
                // The words at 0x8013D244 and 0x8013D248 are written after the edge test, so the
                // test above saw the old value.
                rdram.WriteU32(ctx.At - 0x2DBC, ctx.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.At - 0x2DBC, ctx.V0);
                ctx.At = 0x8014_0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, ctx.At);
                rdram.WriteU32(ctx.At - 0x2DB8, ctx.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, ctx.At - 0x2DB8, ctx.V1);
            }
            // Code 5 may lead to one or two calls to func_801053A8, depending on the signed word
            // at 0x8013D240.
            ctx.V1 = rdram.ReadU8(ctx.SP + 0x10); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            ctx.V0 = 0x5; if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
            if (ctx.V1 == ctx.V0) {
                ctx.V0 = 0x8014_0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
                ctx.V0 = rdram.ReadU32(ctx.V0 - 0x2DC0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.V0 - 0x2DC0, ctx.V0);
                if ((int)ctx.V0 > 0) {
                    // A0 = 0x80057F70 is the only argument set up for the first call.
                    ctx.A0 = 0x8005_0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, ctx.A0);
                    prev = ctx.A0; ctx.A0 = prev + 0x7F70; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0x7F70, ctx.A0, prev);
                    // RA is set to the return address the callee would see on the emulated CPU
                    // before each direct call.
                    ctx.RA = 0x8010_7C10; if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
                    func_801053A8(ctx, memory);
                    ctx.V0 = 0x8014_0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
                    // The word is read again after the first call, so the second call depends on
                    // the value at that point.
                    ctx.V0 = rdram.ReadU32(ctx.V0 - 0x2DC0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.V0 - 0x2DC0, ctx.V0);
                    if ((int)ctx.V0 > 0) {
                        ctx.V0 = 0x8014_0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
                        // The second call gets A0 = 0x80057F7C, A1 = the word at 0x8013D25C
                        // indexed by the byte at 0x8013D255, and A2 and A3 = the two saved status
                        // words.
                        ctx.V0 = rdram.ReadU8(ctx.V0 - 0x2DAB); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        ctx.A2 = 0x8014_0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(6, ctx.A2);
                        ctx.A2 = rdram.ReadU32(ctx.A2 - 0x2DBC); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, ctx.A2 - 0x2DBC, ctx.A2);
                        ctx.A3 = 0x8014_0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(7, ctx.A3);
                        ctx.A3 = rdram.ReadU32(ctx.A3 - 0x2DB8); if (Pgxp.CpuTracking) PgxpCpu.Lw(7, ctx.A3 - 0x2DB8, ctx.A3);
                        prev = ctx.V0; ctx.V0 = prev << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, ctx.V0, prev);
                        ctx.A1 = 0x8014_0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, ctx.A1);
                        prev = ctx.A1; ctx.A1 = prev + ctx.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, ctx.A1, prev, ctx.V0);
                        ctx.A1 = rdram.ReadU32(ctx.A1 - 0x2DA4); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, ctx.A1 - 0x2DA4, ctx.A1);
                        ctx.A0 = 0x8005_0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, ctx.A0);
                        prev = ctx.A0; ctx.A0 = prev + 0x7F7C; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0x7F7C, ctx.A0, prev);
                        ctx.RA = 0x8010_7C58; if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
                        func_801053A8(ctx, memory);
                    }
                }
            }
            // Subtracting 1 and comparing unsigned makes one test cover both ends. Code 0 gives
            // 0xFFFFFFFF and code 6 gives 5, so both fail, while code 1 gives index 0.
            ctx.V0 = rdram.ReadU8(ctx.SP + 0x10); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            ctx.V1 = ctx.V0 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)(-1), ctx.V1, ctx.V0);
            ctx.V0 = ctx.V1 < 5 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)5, ctx.V0, ctx.V1);
            // Out-of-range codes call puts with A0 = 0x80057F98. They then call func_801053A8 with
            // A0 = 0x80057FAC and A1 = the code, and return 0.
            if (ctx.V0 == 0) {
                ctx.V0 = ctx.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, ctx.V0, ctx.V1);
                ctx.A0 = 0x8005_0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, ctx.A0);
                prev = ctx.A0; ctx.A0 = prev + 0x7F98; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0x7F98, ctx.A0, prev);
                ctx.RA = 0x8010_7F60; if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
                puts(ctx, memory);
                ctx.A1 = rdram.ReadU8(ctx.SP + 0x10); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                ctx.A0 = 0x8005_0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, ctx.A0);
                prev = ctx.A0; ctx.A0 = prev + 0x7FAC; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0x7FAC, ctx.A0, prev);
                ctx.RA = 0x8010_7F70; if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
                func_801053A8(ctx, memory);
                ctx.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, ctx.V0);
            } else {
                // The entry is read from the word table at 0x8013D7FB8 - 0x8_0000... that is, at
                // 0x80057FB8, indexed by code - 1. Each entry is a code address.
                ctx.V0 = ctx.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, ctx.V0, ctx.V1);
                ctx.At = 0x8005_0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, ctx.At);
                prev = ctx.At; ctx.At = prev + ctx.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, ctx.At, prev, ctx.V0);
                ctx.V0 = rdram.ReadU32(ctx.At + 0x7FB8); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.At + 0x7FB8, ctx.V0);
                // The five known addresses are handled inline. Which code selects which case
                // depends on the table's contents in memory.
                switch (ctx.V0) {
                    // This case branches on S1. With S1 set, flag byte 0x8013D514 gets 5 and the
                    // result is 2. Otherwise the table at 0x8013D2FC decides between flag 3 with
                    // result 1 and flag 2 with result 2. The buffer is copied to 0x80149CD8 in
                    // every branch.
                    case 0x8010_7C88:
                        ctx.V0 = 0x5; if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                        if (ctx.S1 != 0) {
                            ctx.V1 = 0x8014_0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, ctx.V1);
                            prev = ctx.V1; ctx.V1 = prev - 0x2AEC; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-0x2AEC), ctx.V1, prev);
                            rdram.WriteU8(ctx.V1, (byte)ctx.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.V1, ctx.V0);
                            ctx.V1 = 0x8015_0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, ctx.V1);
                            prev = ctx.V1; ctx.V1 = prev - 0x6328; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-0x6328), ctx.V1, prev);
                            ctx.A1 = ctx.SP + 0x18; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)0x18, ctx.A1, ctx.SP);
                            // V1 is the constant 0x80149CD8, so this test is always true and the
                            // copy always runs.
                            if (ctx.V1 != 0) {
                                ctx.A0 = 0x7; if (Pgxp.CpuTracking) PgxpCpu.Const(4, ctx.A0);
                                ctx.A2 = 0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const(6, ctx.A2);
                                // A0 counts down from 7 and stops at 0xFFFFFFFF, so the loop makes
                                // exactly 8 passes, copying buffer[0..7].
                                do {
                                    Interrupts.Poll(ctx, memory);
                                    ctx.V0 = rdram.ReadU8(ctx.A1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    prev = ctx.A1; ctx.A1 = prev + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, ctx.A1, prev);
                                    prev = ctx.A0; ctx.A0 = prev - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-1), ctx.A0, prev);
                                    rdram.WriteU8(ctx.V1, (byte)ctx.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.V1, ctx.V0);
                                    prev = ctx.V1; ctx.V1 = prev + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, ctx.V1, prev);
                                } while (ctx.A0 != ctx.A2);
                            }
                            ctx.V0 = 0x2; if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                        } else {
                            ctx.V0 = 0x8014_0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
                            ctx.V0 = rdram.ReadU8(ctx.V0 - 0x2DAB); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            prev = ctx.V0; ctx.V0 = prev << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, ctx.V0, prev);
                            ctx.At = 0x8014_0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, ctx.At);
                            prev = ctx.At; ctx.At = prev + ctx.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, ctx.At, prev, ctx.V0);
                            // The word table at 0x8013D2FC uses the same index byte at 0x8013D255
                            // as the earlier tables.
                            ctx.V0 = rdram.ReadU32(ctx.At - 0x2D04); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.At - 0x2D04, ctx.V0);
                            if (ctx.V0 != 0) {
                                ctx.V0 = 0x3; if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                                ctx.V1 = 0x8014_0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, ctx.V1);
                                prev = ctx.V1; ctx.V1 = prev - 0x2AEC; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-0x2AEC), ctx.V1, prev);
                                rdram.WriteU8(ctx.V1, (byte)ctx.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.V1, ctx.V0);
                                ctx.V1 = 0x8015_0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, ctx.V1);
                                prev = ctx.V1; ctx.V1 = prev - 0x6328; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-0x6328), ctx.V1, prev);
                                ctx.A1 = ctx.SP + 0x18; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)0x18, ctx.A1, ctx.SP);
                                if (ctx.V1 != 0) {
                                    ctx.A0 = 0x7; if (Pgxp.CpuTracking) PgxpCpu.Const(4, ctx.A0);
                                    ctx.A2 = 0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const(6, ctx.A2);
                                    do {
                                        Interrupts.Poll(ctx, memory);
                                        ctx.V0 = rdram.ReadU8(ctx.A1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                        prev = ctx.A1; ctx.A1 = prev + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, ctx.A1, prev);
                                        prev = ctx.A0; ctx.A0 = prev - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-1), ctx.A0, prev);
                                        rdram.WriteU8(ctx.V1, (byte)ctx.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.V1, ctx.V0);
                                        prev = ctx.V1; ctx.V1 = prev + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, ctx.V1, prev);
                                    } while (ctx.A0 != ctx.A2);
                                }
                                ctx.V0 = 0x1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                            } else {
                                ctx.V0 = 0x3; if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                                ctx.V1 = 0x8014_0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, ctx.V1);
                                prev = ctx.V1; ctx.V1 = prev - 0x2AEC; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-0x2AEC), ctx.V1, prev);
                                // The flag byte gets 2 here, since V0 is reset from 3 to 2 before
                                // the store.
                                ctx.V0 = 0x2; if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                                rdram.WriteU8(ctx.V1, (byte)ctx.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.V1, ctx.V0);
                                ctx.V1 = 0x8015_0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, ctx.V1);
                                prev = ctx.V1; ctx.V1 = prev - 0x6328; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-0x6328), ctx.V1, prev);
                                ctx.A1 = ctx.SP + 0x18; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)0x18, ctx.A1, ctx.SP);
                                if (ctx.V1 != 0) {
                                    ctx.A0 = 0x7; if (Pgxp.CpuTracking) PgxpCpu.Const(4, ctx.A0);
                                    ctx.A2 = 0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const(6, ctx.A2);
                                    do {
                                        Interrupts.Poll(ctx, memory);
                                        ctx.V0 = rdram.ReadU8(ctx.A1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                        prev = ctx.A1; ctx.A1 = prev + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, ctx.A1, prev);
                                        prev = ctx.A0; ctx.A0 = prev - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-1), ctx.A0, prev);
                                        rdram.WriteU8(ctx.V1, (byte)ctx.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.V1, ctx.V0);
                                        prev = ctx.V1; ctx.V1 = prev + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, ctx.V1, prev);
                                    } while (ctx.A0 != ctx.A2);
                                }
                                ctx.V0 = 0x2; if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                            }
                        }
                        break;
                    // The flag at 0x8013D514 is 5 when S1 is nonzero and 2 otherwise. The buffer
                    // goes to 0x80149CD8, and the result is 2 either way.
                    case 0x8010_7D88:
                        ctx.V0 = 0x2; if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                        if (ctx.S1 != 0) {
                            ctx.V0 = 0x5; if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                        }
                        ctx.At = 0x8014_0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, ctx.At);
                        rdram.WriteU8(ctx.At - 0x2AEC, (byte)ctx.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.At - 0x2AEC, ctx.V0);
                        ctx.V1 = 0x8015_0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, ctx.V1);
                        prev = ctx.V1; ctx.V1 = prev - 0x6328; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-0x6328), ctx.V1, prev);
                        ctx.A1 = ctx.SP + 0x18; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)0x18, ctx.A1, ctx.SP);
                        if (ctx.V1 != 0) {
                            ctx.A0 = 0x7; if (Pgxp.CpuTracking) PgxpCpu.Const(4, ctx.A0);
                            ctx.A2 = 0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const(6, ctx.A2);
                            do {
                                Interrupts.Poll(ctx, memory);
                                ctx.V0 = rdram.ReadU8(ctx.A1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                prev = ctx.A1; ctx.A1 = prev + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, ctx.A1, prev);
                                prev = ctx.A0; ctx.A0 = prev - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-1), ctx.A0, prev);
                                rdram.WriteU8(ctx.V1, (byte)ctx.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.V1, ctx.V0);
                                prev = ctx.V1; ctx.V1 = prev + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, ctx.V1, prev);
                            } while (ctx.A0 != ctx.A2);
                        }
                        ctx.V0 = 0x2; if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                        break;
                    case 0x8010_7DD4:
                        ctx.V0 = 0x1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                        // A single received byte cancels S1. For example, with S1 = 0x10 and S0 =
                        // 1, S1 becomes 0 and the flag is 1 instead of 5.
                        if (ctx.S1 != 0 && ctx.S0 == ctx.V0) {
                            ctx.S1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, ctx.S1);
                        }
                        ctx.V1 = 0x1; if (Pgxp.CpuTracking) PgxpCpu.Const(3, ctx.V1);
                        if (ctx.S1 != 0) {
                            ctx.V1 = 0x5; if (Pgxp.CpuTracking) PgxpCpu.Const(3, ctx.V1);
                        }
                        ctx.V0 = 0x8014_0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
                        prev = ctx.V0; ctx.V0 = prev - 0x2AEC; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-0x2AEC), ctx.V0, prev);
                        // This case writes its flag to 0x8013D515, one byte past the flag used by
                        // the first two cases, and copies the buffer to 0x80149CE0.
                        rdram.WriteU8(ctx.V0 + 0x1, (byte)ctx.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.V0 + 0x1, ctx.V1);
                        ctx.V1 = 0x8015_0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, ctx.V1);
                        prev = ctx.V1; ctx.V1 = prev - 0x6320; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-0x6320), ctx.V1, prev);
                        ctx.A1 = ctx.SP + 0x18; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)0x18, ctx.A1, ctx.SP);
                        if (ctx.V1 != 0) {
                            ctx.A0 = 0x7; if (Pgxp.CpuTracking) PgxpCpu.Const(4, ctx.A0);
                            ctx.A2 = 0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const(6, ctx.A2);
                            do {
                                Interrupts.Poll(ctx, memory);
                                ctx.V0 = rdram.ReadU8(ctx.A1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                prev = ctx.A1; ctx.A1 = prev + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, ctx.A1, prev);
                                prev = ctx.A0; ctx.A0 = prev - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-1), ctx.A0, prev);
                                rdram.WriteU8(ctx.V1, (byte)ctx.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.V1, ctx.V0);
                                prev = ctx.V1; ctx.V1 = prev + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, ctx.V1, prev);
                            } while (ctx.A0 != ctx.A2);
                        }
                        // After the copy, 0 is written through both the status pointer and the
                        // code pointer.
                        ctx.V0 = 0x8014_0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
                        ctx.V0 = rdram.ReadU32(ctx.V0 - 0x2B04); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.V0 - 0x2B04, ctx.V0);
                        rdram.WriteU8(ctx.V0, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.V0, 0);
                        ctx.V1 = 0x8014_0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, ctx.V1);
                        ctx.V1 = rdram.ReadU32(ctx.V1 - 0x2AF8); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, ctx.V1 - 0x2AF8, ctx.V1);
                        // V0 = 4 is the result. The store that follows writes register zero, not
                        // V0.
                        ctx.V0 = 0x4; if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                        rdram.WriteU8(ctx.V1, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.V1, 0);
                        break;
                    // Bytes 0x8013D516 and 0x8013D515 both end as 4, because the first is read
                    // back and copied into the second. The buffer is copied to 0x80149CE8 and then
                    // to 0x80149CE0, and the result is 4.
                    case 0x8010_7E54:
                        ctx.A0 = 0x8015_0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, ctx.A0);
                        prev = ctx.A0; ctx.A0 = prev - 0x6318; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-0x6318), ctx.A0, prev);
                        ctx.V0 = 0x8014_0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
                        prev = ctx.V0; ctx.V0 = prev - 0x2AEC; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-0x2AEC), ctx.V0, prev);
                        ctx.V1 = 0x4; if (Pgxp.CpuTracking) PgxpCpu.Const(3, ctx.V1);
                        rdram.WriteU8(ctx.V0 + 0x2, (byte)ctx.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.V0 + 0x2, ctx.V1);
                        ctx.V1 = rdram.ReadU8(ctx.V0 + 0x2); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        ctx.A1 = ctx.SP + 0x18; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)0x18, ctx.A1, ctx.SP);
                        rdram.WriteU8(ctx.V0 + 0x1, (byte)ctx.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.V0 + 0x1, ctx.V1);
                        ctx.V1 = 0x7; if (Pgxp.CpuTracking) PgxpCpu.Const(3, ctx.V1);
                        if (ctx.A0 != 0) {
                            ctx.A2 = 0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const(6, ctx.A2);
                            // This copy counts down with V1 instead of A0, because A0 is the
                            // destination pointer. It is still 8 passes, from 7 to 0xFFFFFFFF.
                            do {
                                Interrupts.Poll(ctx, memory);
                                ctx.V0 = rdram.ReadU8(ctx.A1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                prev = ctx.A1; ctx.A1 = prev + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, ctx.A1, prev);
                                prev = ctx.V1; ctx.V1 = prev - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-1), ctx.V1, prev);
                                rdram.WriteU8(ctx.A0, (byte)ctx.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.A0, ctx.V0);
                                prev = ctx.A0; ctx.A0 = prev + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, ctx.A0, prev);
                            } while (ctx.V1 != ctx.A2);
                        }
                        ctx.V1 = 0x8015_0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, ctx.V1);
                        prev = ctx.V1; ctx.V1 = prev - 0x6320; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-0x6320), ctx.V1, prev);
                        ctx.A1 = ctx.SP + 0x18; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)0x18, ctx.A1, ctx.SP);
                        if (ctx.V1 != 0) {
                            ctx.A0 = 0x7; if (Pgxp.CpuTracking) PgxpCpu.Const(4, ctx.A0);
                            ctx.A2 = 0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const(6, ctx.A2);
                            do {
                                Interrupts.Poll(ctx, memory);
                                ctx.V0 = rdram.ReadU8(ctx.A1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                prev = ctx.A1; ctx.A1 = prev + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, ctx.A1, prev);
                                prev = ctx.A0; ctx.A0 = prev - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-1), ctx.A0, prev);
                                rdram.WriteU8(ctx.V1, (byte)ctx.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.V1, ctx.V0);
                                prev = ctx.V1; ctx.V1 = prev + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, ctx.V1, prev);
                            } while (ctx.A0 != ctx.A2);
                        }
                        ctx.V0 = 0x4; if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                        break;
                    // Bytes 0x8013D515 and 0x8013D514 both end as 5. The buffer is copied to
                    // 0x80149CD8 and 0x80149CE0, and the result is 6.
                    case 0x8010_7ED4:
                        ctx.A0 = 0x8015_0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, ctx.A0);
                        prev = ctx.A0; ctx.A0 = prev - 0x6328; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-0x6328), ctx.A0, prev);
                        ctx.V0 = 0x8014_0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
                        prev = ctx.V0; ctx.V0 = prev - 0x2AEC; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-0x2AEC), ctx.V0, prev);
                        ctx.V1 = 0x5; if (Pgxp.CpuTracking) PgxpCpu.Const(3, ctx.V1);
                        rdram.WriteU8(ctx.V0 + 0x1, (byte)ctx.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.V0 + 0x1, ctx.V1);
                        ctx.V1 = rdram.ReadU8(ctx.V0 + 0x1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        ctx.A1 = ctx.SP + 0x18; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)0x18, ctx.A1, ctx.SP);
                        rdram.WriteU8(ctx.V0, (byte)ctx.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.V0, ctx.V1);
                        ctx.V1 = 0x7; if (Pgxp.CpuTracking) PgxpCpu.Const(3, ctx.V1);
                        if (ctx.A0 != 0) {
                            ctx.A2 = 0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const(6, ctx.A2);
                            do {
                                Interrupts.Poll(ctx, memory);
                                ctx.V0 = rdram.ReadU8(ctx.A1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                prev = ctx.A1; ctx.A1 = prev + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, ctx.A1, prev);
                                prev = ctx.V1; ctx.V1 = prev - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-1), ctx.V1, prev);
                                rdram.WriteU8(ctx.A0, (byte)ctx.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.A0, ctx.V0);
                                prev = ctx.A0; ctx.A0 = prev + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, ctx.A0, prev);
                            } while (ctx.V1 != ctx.A2);
                        }
                        ctx.V1 = 0x8015_0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, ctx.V1);
                        prev = ctx.V1; ctx.V1 = prev - 0x6320; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-0x6320), ctx.V1, prev);
                        ctx.A1 = ctx.SP + 0x18; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)0x18, ctx.A1, ctx.SP);
                        if (ctx.V1 != 0) {
                            ctx.A0 = 0x7; if (Pgxp.CpuTracking) PgxpCpu.Const(4, ctx.A0);
                            ctx.A2 = 0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const(6, ctx.A2);
                            do {
                                Interrupts.Poll(ctx, memory);
                                ctx.V0 = rdram.ReadU8(ctx.A1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                prev = ctx.A1; ctx.A1 = prev + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, ctx.A1, prev);
                                prev = ctx.A0; ctx.A0 = prev - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-1), ctx.A0, prev);
                                rdram.WriteU8(ctx.V1, (byte)ctx.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.V1, ctx.V0);
                                prev = ctx.V1; ctx.V1 = prev + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, ctx.V1, prev);
                            } while (ctx.A0 != ctx.A2);
                        }
                        ctx.V0 = 0x6; if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                        break;
                    // Any other table entry goes to Dispatcher.Call, and the method returns at
                    // once, so the epilogue below does not run on this path.
                    default:
                        Dispatcher.Call(ctx, memory, ctx.V0);
                        return;
                }
            }
        }
        // The epilogue reloads RA, S1 and S0 from the frame and pops the 48 bytes. V0 keeps the
        // result set by whichever branch ran.
        ctx.RA = rdram.ReadU32((ctx.SP + 0x28)); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, ctx.SP + 0x28, ctx.RA);
        ctx.S1 = rdram.ReadU32((ctx.SP + 0x24)); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, ctx.SP + 0x24, ctx.S1);
        ctx.S0 = rdram.ReadU32((ctx.SP + 0x20)); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, ctx.SP + 0x20, ctx.S0);
        prev = ctx.SP; ctx.SP = prev + 0x30; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x30, ctx.SP, prev);
    }
}
