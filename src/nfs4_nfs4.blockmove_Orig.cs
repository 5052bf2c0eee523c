/*
 * Copies A2 bytes from the address in A0 to the address in A1 on an emulated CPU context, choosing
 * a direction so that overlapping ranges come out right. The entry code at the bottom compares the
 * two addresses and runs MoveBackward when the destination starts inside the source range,
 * otherwise MoveForward. Both walk down a ladder of chunk sizes (64 for forward aligned copies,
 * then 16, 4 and 1 bytes), keeping A2 as a biased remaining count whose sign ends each loop. A0,
 * A1, A2, V0, At and temporary registers are changed in place, and register changes are reported
 * to PGXP when CPU tracking is on.
 */
namespace Recompiled;

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

public static partial class nfs4_nfs4 {
    /// <summary>
    /// NoInlining keeps this routine as its own JIT-compiled method instead of letting it be folded
    /// into callers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void blockmove_Orig(CpuContext c, IMemory m) {
        // The cast requires the runtime to pass a PSMemory; any other IMemory implementation
        // throws InvalidCastException here, before anything is copied.
        PSMemory mem = (PSMemory)m;

        // Adds a signed delta with 32-bit wraparound, so AddA0(-16) subtracts 16, then reports an
        // immediate add on register 4, the index paired with A0 here, with the old and new values.
        // Every delta used below lies within -64..64, so the short cast keeps it exact.
        void AddA0(int delta) {
            uint previous = c.A0;
            c.A0 = previous + (uint)delta;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)delta, c.A0, previous);
        }

        // Same as AddA0, but for A1, reported as register 5.
        void AddA1(int delta) {
            uint previous = c.A1;
            c.A1 = previous + (uint)delta;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)delta, c.A1, previous);
        }

        // Same again for the byte count A2, reported as register 6.
        void AddA2(int delta) {
            uint previous = c.A2;
            c.A2 = previous + (uint)delta;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)delta, c.A2, previous);
        }

        // Leaves V0 as the low two bits of A0 OR A1, so V0 is zero only when both addresses are
        // multiples of 4. For example, A0 = 0x1000 and A1 = 0x2002 give V0 = 2, which selects the
        // unaligned path. The OR result is reported to PGXP before the mask is applied.
        void MaskAlignment() {
            c.V0 = c.A0 | c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 4, 5, c.V0, c.A0, c.A1);
            uint bits = c.V0;
            c.V0 = bits & 3;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 3, c.V0, bits);
        }

        // Copies front to back. A2 is first reduced by the largest chunk size, so each loop runs
        // while a whole chunk remains, and each later stage adds back the difference between chunk
        // sizes instead of restoring the count. For 70 aligned bytes: 70-64 = 6 copies 64 bytes
        // and leaves -58; +48 gives -10, which skips the 16-byte stage; +12 gives 2, which copies
        // one word and leaves -2; +3 gives 1, so the byte loop copies 2 bytes and ends at -1. A
        // count of 0 copies nothing.
        void MoveForward() {
            // Interrupts are polled at entry and again at the top of every chunk, so a long copy
            // lets the runtime service them between chunks.
            Interrupts.Poll(c, m);
            MaskAlignment();

            // Aligned case: plain 32-bit loads and stores at every stage.
            if (c.V0 == 0) {
                AddA2(-64);
                if ((int)c.A2 >= 0) {
                    // Each pass moves 64 bytes as two 32-byte halves, loading eight words into T0
                    // to T7 before storing them. The same temporaries are then reused for the half
                    // at offsets 32 to 60.
                    do {
                        Interrupts.Poll(c, m);
                        c.T0 = mem.ReadU32(c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A0, c.T0);
                        c.T1 = mem.ReadU32(c.A0 + 4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.A0 + 4u, c.T1);
                        c.T2 = mem.ReadU32(c.A0 + 8u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.A0 + 8u, c.T2);
                        c.T3 = mem.ReadU32(c.A0 + 12u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.A0 + 12u, c.T3);
                        c.T4 = mem.ReadU32(c.A0 + 16u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.A0 + 16u, c.T4);
                        c.T5 = mem.ReadU32(c.A0 + 20u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.A0 + 20u, c.T5);
                        c.T6 = mem.ReadU32(c.A0 + 24u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.A0 + 24u, c.T6);
                        c.T7 = mem.ReadU32(c.A0 + 28u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.A0 + 28u, c.T7);
                        mem.WriteU32(c.A1, c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A1, c.T0);
                        mem.WriteU32(c.A1 + 4u, c.T1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A1 + 4u, c.T1);
                        mem.WriteU32(c.A1 + 8u, c.T2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A1 + 8u, c.T2);
                        mem.WriteU32(c.A1 + 12u, c.T3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.A1 + 12u, c.T3);
                        mem.WriteU32(c.A1 + 16u, c.T4);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.A1 + 16u, c.T4);
                        mem.WriteU32(c.A1 + 20u, c.T5);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.A1 + 20u, c.T5);
                        mem.WriteU32(c.A1 + 24u, c.T6);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.A1 + 24u, c.T6);
                        mem.WriteU32(c.A1 + 28u, c.T7);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(15, c.A1 + 28u, c.T7);
                        c.T0 = mem.ReadU32(c.A0 + 32u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A0 + 32u, c.T0);
                        c.T1 = mem.ReadU32(c.A0 + 36u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.A0 + 36u, c.T1);
                        c.T2 = mem.ReadU32(c.A0 + 40u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.A0 + 40u, c.T2);
                        c.T3 = mem.ReadU32(c.A0 + 44u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.A0 + 44u, c.T3);
                        c.T4 = mem.ReadU32(c.A0 + 48u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.A0 + 48u, c.T4);
                        c.T5 = mem.ReadU32(c.A0 + 52u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.A0 + 52u, c.T5);
                        c.T6 = mem.ReadU32(c.A0 + 56u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.A0 + 56u, c.T6);
                        c.T7 = mem.ReadU32(c.A0 + 60u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.A0 + 60u, c.T7);
                        mem.WriteU32(c.A1 + 32u, c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A1 + 32u, c.T0);
                        mem.WriteU32(c.A1 + 36u, c.T1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A1 + 36u, c.T1);
                        mem.WriteU32(c.A1 + 40u, c.T2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A1 + 40u, c.T2);
                        mem.WriteU32(c.A1 + 44u, c.T3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.A1 + 44u, c.T3);
                        mem.WriteU32(c.A1 + 48u, c.T4);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.A1 + 48u, c.T4);
                        mem.WriteU32(c.A1 + 52u, c.T5);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.A1 + 52u, c.T5);
                        mem.WriteU32(c.A1 + 56u, c.T6);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.A1 + 56u, c.T6);
                        mem.WriteU32(c.A1 + 60u, c.T7);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(15, c.A1 + 60u, c.T7);
                        // The pointers advance only after both halves, which is why the second
                        // half addresses offsets 32 and up.
                        AddA2(-64);
                        AddA0(64);
                        AddA1(64);
                    } while ((int)c.A2 >= 0);
                }

                // After the 64-byte loop, A2 equals remaining bytes minus 64; adding 48 rebases it
                // to remaining minus 16 for the 16-byte stage.
                AddA2(48);
                if ((int)c.A2 >= 0) {
                    do {
                        Interrupts.Poll(c, m);
                        // Loads four words before storing any of them, then steps both pointers by
                        // 16.
                        c.T0 = mem.ReadU32(c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A0, c.T0);
                        c.T1 = mem.ReadU32(c.A0 + 4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.A0 + 4u, c.T1);
                        c.T2 = mem.ReadU32(c.A0 + 8u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.A0 + 8u, c.T2);
                        c.T3 = mem.ReadU32(c.A0 + 12u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.A0 + 12u, c.T3);
                        mem.WriteU32(c.A1, c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A1, c.T0);
                        mem.WriteU32(c.A1 + 4u, c.T1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A1 + 4u, c.T1);
                        mem.WriteU32(c.A1 + 8u, c.T2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A1 + 8u, c.T2);
                        mem.WriteU32(c.A1 + 12u, c.T3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.A1 + 12u, c.T3);
                        AddA2(-16);
                        AddA0(16);
                        AddA1(16);
                    } while ((int)c.A2 >= 0);
                }

                // Rebases A2 from remaining minus 16 to remaining minus 4. Fewer than 16 bytes are
                // left at this point, so the word loop runs at most three times.
                AddA2(12);
                if ((int)c.A2 >= 0) {
                    do {
                        Interrupts.Poll(c, m);
                        c.T0 = mem.ReadU32(c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A0, c.T0);
                        AddA2(-4);
                        mem.WriteU32(c.A1, c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A1, c.T0);
                        AddA0(4);
                        AddA1(4);
                    } while ((int)c.A2 >= 0);
                }
            } else {
                // Unaligned case: there is no 64-byte stage, so the count starts at remaining
                // minus 16.
                AddA2(-16);
                if ((int)c.A2 >= 0) {
                    do {
                        Interrupts.Poll(c, m);
                        // Each ReadWordLeft/ReadWordRight pair, at offset 3 and offset 0,
                        // assembles the word starting at A0 plus the chunk offset. Each half
                        // receives the register's current value because it replaces only part of
                        // it. PGXP cannot model that merge, so it invalidates the register instead
                        // of recording a load.
                        c.T0 = mem.ReadWordLeft(c.T0, c.A0 + 3u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                        c.T0 = mem.ReadWordRight(c.T0, c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                        c.T1 = mem.ReadWordLeft(c.T1, c.A0 + 7u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                        c.T1 = mem.ReadWordRight(c.T1, c.A0 + 4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                        c.T2 = mem.ReadWordLeft(c.T2, c.A0 + 11u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                        c.T2 = mem.ReadWordRight(c.T2, c.A0 + 8u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                        c.T3 = mem.ReadWordLeft(c.T3, c.A0 + 15u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
                        c.T3 = mem.ReadWordRight(c.T3, c.A0 + 12u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
                        // The stores mirror the loads: the left half at A1+3 and the right half at
                        // A1 together write the whole word to a destination of any alignment. PGXP
                        // marks the touched memory as untracked.
                        mem.WriteWordLeft(c.A1 + 3u, c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 3u, c.T0);
                        mem.WriteWordRight(c.A1, c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1, c.T0);
                        mem.WriteWordLeft(c.A1 + 7u, c.T1);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 7u, c.T1);
                        mem.WriteWordRight(c.A1 + 4u, c.T1);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 4u, c.T1);
                        mem.WriteWordLeft(c.A1 + 11u, c.T2);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 11u, c.T2);
                        mem.WriteWordRight(c.A1 + 8u, c.T2);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 8u, c.T2);
                        mem.WriteWordLeft(c.A1 + 15u, c.T3);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 15u, c.T3);
                        mem.WriteWordRight(c.A1 + 12u, c.T3);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 12u, c.T3);
                        AddA2(-16);
                        AddA0(16);
                        AddA1(16);
                    } while ((int)c.A2 >= 0);
                }

                // Rebases to remaining minus 4. For 10 bytes left, A2 goes from -6 to 6, the loop
                // copies two words and exits at -2, and the byte stage then copies the final 2
                // bytes.
                AddA2(12);
                if ((int)c.A2 >= 0) {
                    do {
                        Interrupts.Poll(c, m);
                        // Same left/right pairing as the 16-byte loop, but for a single word per
                        // pass.
                        c.T0 = mem.ReadWordLeft(c.T0, c.A0 + 3u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                        c.T0 = mem.ReadWordRight(c.T0, c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                        AddA2(-4);
                        mem.WriteWordLeft(c.A1 + 3u, c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 3u, c.T0);
                        mem.WriteWordRight(c.A1, c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1, c.T0);
                        AddA0(4);
                        AddA1(4);
                    } while ((int)c.A2 >= 0);
                }
            }

            // Both alignment paths arrive here with A2 at remaining minus 4; adding 3 makes it
            // remaining minus 1, so the byte loop copies exactly the 0 to 3 leftover bytes.
            AddA2(3);
            if ((int)c.A2 >= 0) {
                do {
                    Interrupts.Poll(c, m);
                    // The byte is sign-extended into T0 as a full register value, but only its low
                    // 8 bits are stored, so the extension does not change the copied data.
                    c.T0 = (uint)(int)(sbyte)mem.ReadU8(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                    AddA2(-1);
                    mem.WriteU8(c.A1, (byte)c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1, c.T0);
                    AddA0(1);
                    AddA1(1);
                } while ((int)c.A2 >= 0);
            }
        }

        // Copies back to front, for a destination that starts inside the source range. Both
        // pointers are first moved one past the end of their ranges, and every access uses
        // negative offsets from them, so the highest bytes move first and each overlapping source
        // byte is read before a write reaches it.
        void MoveBackward() {
            uint sourceStart = c.A0;
            // For example, A0 = 0x100 and A2 = 16 give A0 = 0x110, so the first chunk reads 0x100
            // to 0x10F.
            c.A0 = sourceStart + c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 6, c.A0, sourceStart, c.A2);
            uint targetStart = c.A1;
            c.A1 = targetStart + c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 6, c.A1, targetStart, c.A2);
            // Alignment is tested on the end addresses, so the aligned path runs when both end
            // pointers are multiples of 4.
            MaskAlignment();

            // This direction has no 64-byte stage; aligned copies start directly with 16-byte
            // chunks.
            if (c.V0 == 0) {
                AddA2(-16);
                if ((int)c.A2 >= 0) {
                    do {
                        Interrupts.Poll(c, m);
                        // All four words of a chunk, from A0-16 up to A0-4, are loaded before any
                        // of them is stored.
                        c.T0 = mem.ReadU32(c.A0 - 16u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A0 - 16u, c.T0);
                        c.T1 = mem.ReadU32(c.A0 - 12u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.A0 - 12u, c.T1);
                        c.T2 = mem.ReadU32(c.A0 - 8u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.A0 - 8u, c.T2);
                        c.T3 = mem.ReadU32(c.A0 - 4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.A0 - 4u, c.T3);
                        mem.WriteU32(c.A1 - 16u, c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A1 - 16u, c.T0);
                        mem.WriteU32(c.A1 - 12u, c.T1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A1 - 12u, c.T1);
                        mem.WriteU32(c.A1 - 8u, c.T2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A1 - 8u, c.T2);
                        mem.WriteU32(c.A1 - 4u, c.T3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.A1 - 4u, c.T3);
                        AddA0(-16);
                        AddA2(-16);
                        AddA1(-16);
                    } while ((int)c.A2 >= 0);
                }
            } else {
                // The unaligned backward copy also uses 16-byte chunks, with A2 at remaining minus
                // 16.
                AddA2(-16);
                if ((int)c.A2 >= 0) {
                    do {
                        Interrupts.Poll(c, m);
                        // Same left/right pairing as the forward path, offset from the end: the
                        // left half at A0-13 and the right half at A0-16 form the word that starts
                        // 16 bytes below A0.
                        c.T0 = mem.ReadWordLeft(c.T0, c.A0 - 13u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                        c.T0 = mem.ReadWordRight(c.T0, c.A0 - 16u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                        c.T1 = mem.ReadWordLeft(c.T1, c.A0 - 9u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                        c.T1 = mem.ReadWordRight(c.T1, c.A0 - 12u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                        c.T2 = mem.ReadWordLeft(c.T2, c.A0 - 5u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                        c.T2 = mem.ReadWordRight(c.T2, c.A0 - 8u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                        c.T3 = mem.ReadWordLeft(c.T3, c.A0 - 1u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
                        c.T3 = mem.ReadWordRight(c.T3, c.A0 - 4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
                        // Each word is written back through a left/right store pair at the
                        // matching negative offsets from A1, and PGXP marks that memory as
                        // untracked.
                        mem.WriteWordLeft(c.A1 - 13u, c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 - 13u, c.T0);
                        mem.WriteWordRight(c.A1 - 16u, c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 - 16u, c.T0);
                        mem.WriteWordLeft(c.A1 - 9u, c.T1);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 - 9u, c.T1);
                        mem.WriteWordRight(c.A1 - 12u, c.T1);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 - 12u, c.T1);
                        mem.WriteWordLeft(c.A1 - 5u, c.T2);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 - 5u, c.T2);
                        mem.WriteWordRight(c.A1 - 8u, c.T2);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 - 8u, c.T2);
                        mem.WriteWordLeft(c.A1 - 1u, c.T3);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 - 1u, c.T3);
                        mem.WriteWordRight(c.A1 - 4u, c.T3);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 - 4u, c.T3);
                        AddA2(-16);
                        AddA0(-16);
                        AddA1(-16);
                    } while ((int)c.A2 >= 0);
                }
            }

            // Both alignments share this word stage, which always uses the left/right pairs. A2 is
            // rebased from remaining minus 16 to remaining minus 4.
            AddA2(12);
            if ((int)c.A2 >= 0) {
                do {
                    Interrupts.Poll(c, m);
                    c.T0 = mem.ReadWordLeft(c.T0, c.A0 - 1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                    c.T0 = mem.ReadWordRight(c.T0, c.A0 - 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                    AddA2(-4);
                    mem.WriteWordLeft(c.A1 - 1u, c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 - 1u, c.T0);
                    mem.WriteWordRight(c.A1 - 4u, c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 - 4u, c.T0);
                    AddA0(-4);
                    AddA1(-4);
                } while ((int)c.A2 >= 0);
            }

            // Rebases A2 to remaining minus 1 for the byte tail.
            AddA2(3);
            // When no bytes remain, A2 takes a further -1 before the return, so it exits at -2 (a
            // count of 4 goes -12, 0, -4, -1, -2). A pass through the byte loop instead leaves A2
            // at -1.
            if ((int)c.A2 < 0) {
                AddA2(-1);
                return;
            }

            // In this loop A2 and A0 are decremented before the store, and A1 steps down after it,
            // so A0-1 and A1-1 always point at the next byte to move.
            do {
                Interrupts.Poll(c, m);
                AddA2(-1);
                c.T0 = (uint)(int)(sbyte)mem.ReadU8(c.A0 - 1u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                AddA0(-1);
                mem.WriteU8(c.A1 - 1u, (byte)c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 - 1u, c.T0);
                AddA1(-1);
            } while ((int)c.A2 >= 0);
        }

        // Chooses the direction with signed 32-bit comparisons. The backward copy runs only when
        // A0 < A1 and A1 < A0 + A2, meaning the destination starts inside the source. For example,
        // A0 = 0x100, A1 = 0x104 and A2 = 16 give A3 = 0x110, so the copy runs backward.
        c.At = (int)c.A0 < (int)c.A1 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 4, 5, c.At, c.A0, c.A1);

        if (c.At != 0) {
            c.V0 = c.A0 | c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 4, 5, c.V0, c.A0, c.A1);
            // A3 holds the end of the source range, one past its last byte, and is left set in the
            // context.
            c.A3 = c.A0 + c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(7, 4, 6, c.A3, c.A0, c.A2);
            c.At = (int)c.A1 < (int)c.A3 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(1, 5, 7, c.At, c.A1, c.A3);
            if (c.At != 0) {
                MoveBackward();
                return;
            }
        }

        // Reached when the destination is at or below the source, or starts at or beyond the
        // source's end.
        MoveForward();
    }
}
