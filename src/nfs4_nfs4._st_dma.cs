/*
 * Recompiled MIPS routines that run against a CpuContext register file and a PSMemory address
 * space. Each public entry first checks its __HookSlots index and, when a replacement is installed
 * there, runs that instead of the body. _st_dma_Orig takes an index in A0 and waits a bounded time
 * for bit 24 of the word at 0x1F801088 + index*16 to clear. It then updates per-index bits through
 * global pointers and writes three words to the block at 0x1F801080 + index*16, with an unbounded
 * wait on another flag before the last word. _st_copy_words_Orig copies A2 words from A1 to A0 and
 * returns the count in V1.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Sdk;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2151)]
        public static void _st_dma(CpuContext c, IMemory m) {
            // A non-null slot 2151 replaces the whole routine: the hook gets the same context and
            // memory, and _st_dma_Orig does not run, so a hook that wants the stock behaviour has
            // to call it itself.
            Action<CpuContext, IMemory> f = __HookSlots[2151];
            if (f != null) {
                f(c, m);
                return;
            }
            _st_dma_Orig(c, m);

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _st_dma_Orig(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException if the memory passed in is not a PSMemory.
            PSMemory g = (PSMemory)m;
            uint a = c.SP;
            // Opens a 48-byte frame. S0–S4 and RA are saved at SP+24..44 and reloaded from the
            // same slots before SP is raised again at the end, so callers see these registers
            // unchanged.
            c.SP = c.SP - 48u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, a);
            g.WriteU32(c.SP + 24u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
            // Arguments move into saved registers: S0 = A0 (the index, scaled by 16 and 4 and used
            // as a shift below), S2 = A1, S3 = A2, S4 = A3. A0–A3 then serve as scratch.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            g.WriteU32(c.SP + 32u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32u, c.S2);
            c.S2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
            g.WriteU32(c.SP + 36u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36u, c.S3);
            c.S3 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 6, c.S3);
            g.WriteU32(c.SP + 40u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 40u, c.S4);
            c.S4 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 7, c.S4);
            // A0 is the poll counter and starts at 0.
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            a = c.S0;
            // A1 = index*16, the stride between blocks. For example, index 2 gives 0x20, so the
            // polled word is 0x1F800000 + 0x20 + 4232 = 0x1F8010A8.
            c.A1 = c.S0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 16, 4, c.A1, a);
            // V1 = 1 << 24, the mask tested on that word.
            c.V1 = 16777216u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            g.WriteU32(c.SP + 44u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 44u, c.RA);
            g.WriteU32(c.SP + 28u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
            c.V0 = 528482304u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint b = c.V0;
            uint d = c.A1;
            c.V0 = b + d;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, b, d);
            c.V0 = g.ReadU32(c.V0 + 4232u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4232u, c.V0);
            // S1 is the byte 20 bytes above the stack pointer on entry, in the caller's frame; the
            // offset includes the 48-byte frame opened above. It selects set versus clear below.
            c.S1 = g.ReadU8(c.SP + 68u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(17);
            uint i = c.V0;
            uint h = c.V1;
            c.V0 = i & h;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, i, h);
            c.A2 = 65536u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            bool timedOut = false;
            // The wait runs only if bit 24 is set on the first read; otherwise A0 stays 0 and
            // nothing is called.
            if (c.V0 != 0) {
                while (true) {
                    Interrupts.Poll(c, m);
                    // The limit is checked before each re-read, so after 65536 increments (A0 ==
                    // A2) the loop gives up with the bit still set.
                    if (c.A0 == c.A2) {
                        timedOut = true;
                        break;
                    }
                    c.V0 = 528482304u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint e = c.V0;
                    uint f = c.A1;
                    c.V0 = e + f;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, e, f);
                    c.V0 = g.ReadU32(c.V0 + 4232u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4232u, c.V0);
                    uint j = c.V0;
                    uint k = c.V1;
                    c.V0 = j & k;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, j, k);
                    if (c.V0 == 0) break;
                    uint l = c.A0;
                    c.A0 = c.A0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, l);
                }
                // On timeout, func_801053A8 is called with A0 = 0x800578E0 and A1 = the freshly
                // re-read word, and RA holds the matching MIPS return address. Execution then
                // carries on with the same steps as a normal exit.
                if (timedOut) {
                    c.At = 528482304u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    a = c.At;
                    c.At = a + c.A1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 5, c.At, a, c.A1);
                    c.A1 = g.ReadU32(c.At + 4232u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.At + 4232u, c.A1);
                    c.A0 = 2147811328u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    a = c.A0;
                    c.A0 = c.A0 + 30944u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 30944, c.A0, a);
                    c.RA = 2148504020u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_801053A8(c, m);
                } else {
                    // Matches the increment on the normal-exit path. A0 is overwritten by a byte
                    // load in either branch below, so this count is not used afterwards.
                    a = c.A0;
                    c.A0 = c.A0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, a);
                }
            }
            // V0 = 1 is both the value S1 is compared with and the base of the 1 << index mask.
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            Interrupts.Poll(c, m);
            // Only S1 == 1 sets bit (index & 31) in the byte at pointer+2; any other value,
            // including 2, clears it. For example, index 2 with S1 = 0 turns 0x07 into 0x03.
            if (c.S1 == c.V0) {
                c.V1 = 2148728832u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = g.ReadU32(c.V1 + 32164u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 32164u, c.V1);
                c.A0 = g.ReadU8(c.V1 + 2u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                uint n = c.S0;
                uint o = c.V0;
                c.V0 = o << ((int)n & 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, ((int)n & 31), c.V0, o);
                uint p = c.A0;
                uint q = c.V0;
                c.V0 = p | q;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 4, 2, c.V0, p, q);
            } else {
                c.V1 = 2148728832u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = g.ReadU32(c.V1 + 32164u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 32164u, c.V1);
                uint r = c.S0;
                uint s = c.V0;
                c.V0 = s << ((int)r & 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, ((int)r & 31), c.V0, s);
                c.A0 = g.ReadU8(c.V1 + 2u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                uint t = c.V0;
                c.V0 = ~t;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 2, c.V0, 0u, t);
                uint u = c.A0;
                uint v = c.V0;
                c.V0 = u & v;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 4, 2, c.V0, u, v);
            }
            // Only the low byte is stored, so for indexes 8 to 31 both branches leave the byte as
            // it was.
            g.WriteU8(c.V1 + 2u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 2u, c.V0);
            c.V0 = 2148728832u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Reads the word at the address held in 0x80137DA4 into the SP+16 slot, which is
            // overwritten again before return.
            c.V0 = g.ReadU32(c.V0 + 32164u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 32164u, c.V0);
            c.V0 = g.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            g.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            // V1 = 1 << (index*4 + 3), bit 3 of the index's 4-bit field; index 2 gives a shift of
            // 11, or 0x800. The shift is masked to 5 bits, so index 8 wraps to shift 3.
            c.A2 = c.S0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 16, 2, c.A2, c.S0);
            a = c.A2;
            c.A2 = c.A2 + 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 3, c.A2, a);
            c.V1 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            a = c.A2;
            uint w = c.V1;
            c.V1 = w << ((int)a & 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, (int)a & 31, c.V1, w);
            // A1 = 0x1F801080 + index*16, the base of the three words written next.
            c.A1 = 528482304u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            a = c.A1;
            c.A1 = c.A1 | 4224u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 4224, c.A1, a);
            c.V0 = c.S0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 4, c.V0, c.S0);
            a = c.V0;
            uint x = c.A1;
            c.A1 = a + x;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 5, c.A1, a, x);
            c.A0 = 2148728832u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // A0 is the pointer stored at 0x80137DA0. The word it points to gets the V1 bit ORed
            // in, and its other bits are kept.
            c.A0 = g.ReadU32(c.A0 + 32160u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 32160u, c.A0);
            // V0 = (S3 << 16) | S4. S4 is not masked, so any bits it has above 15 are ORed into
            // the upper half as they are.
            c.V0 = c.S3 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 16, c.V0, c.S3);
            c.A2 = g.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A0, c.A2);
            a = c.V0;
            c.V0 = a | c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 20, c.V0, a, c.S4);
            a = c.A2;
            c.A2 = a | c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 6, 3, c.A2, a, c.V1);
            g.WriteU32(c.A0, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0, c.A2);
            // S2 goes to block+0 and the packed word to block+4, in that order.
            g.WriteU32(c.A1, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.A1, c.S2);
            a = c.A1;
            c.A1 = c.A1 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, a);
            g.WriteU32(c.A1, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
            c.V1 = 2148728832u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // V1 is the pointer stored at 0x80137D88; bit 6 of the byte it points to is tested.
            c.V1 = g.ReadU32(c.V1 + 32136u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 32136u, c.V1);
            c.V0 = g.ReadU8(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            a = c.V0;
            c.V0 = c.V0 & 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 64, c.V0, a);
            // Both branches advance A1 to block+8. If bit 6 is already set there is no polling;
            // otherwise the byte is re-read after each poll until the bit appears, with no limit,
            // unlike the first wait.
            if (c.V0 != 0) {
                a = c.A1;
                c.A1 = c.A1 + 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, a);
            } else {
                a = c.A1;
                c.A1 = c.A1 + 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, a);
                do {
                    Interrupts.Poll(c, m);
                    c.V0 = g.ReadU8(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    a = c.V0;
                    c.V0 = c.V0 & 64u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 64, c.V0, a);
                } while (c.V0 == 0);
            }
            // The word 16 bytes above the entry stack pointer is written to block+8 only after the
            // bit-6 wait, then read back into the SP+16 slot.
            c.V0 = g.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 64u, c.V0);
            g.WriteU32(c.A1, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
            c.V0 = g.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
            g.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            // Restores RA and S0–S4 from the slots used in the prologue and releases the frame.
            c.RA = g.ReadU32(c.SP + 44u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 44u, c.RA);
            c.S4 = g.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 40u, c.S4);
            c.S3 = g.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36u, c.S3);
            c.S2 = g.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32u, c.S2);
            c.S1 = g.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28u, c.S1);
            c.S0 = g.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
            a = c.SP;
            c.SP = c.SP + 48u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2152)]
        public static void StClearRing(CpuContext c, IMemory m) {
            // Same dispatch as _st_dma, for slot 2152.
            Action<CpuContext, IMemory> f = __HookSlots[2152];
            if (f != null) {
                f(c, m);
                return;
            }
            StClearRing_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StClearRing_Orig(CpuContext c, IMemory m) {
            // Delegates entirely to LibCdStream.StClearRing with the same context and memory.
            LibCdStream.StClearRing(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2153)]
        public static void DecDCTReset(CpuContext c, IMemory m) {
            // Same dispatch for slot 2153, falling back to DecDCTReset_Orig.
            Action<CpuContext, IMemory> f = __HookSlots[2153];
            if (f != null) {
                f(c, m);
                return;
            }
            DecDCTReset_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2150)]
        public static void _st_copy_words(CpuContext c, IMemory m) {
            // Same dispatch for slot 2150.
            Action<CpuContext, IMemory> f = __HookSlots[2150];
            if (f != null) {
                f(c, m);
                return;
            }
            _st_copy_words_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _st_copy_words_Orig(CpuContext c, IMemory m) {
            PSMemory g = (PSMemory)m;
            // A count of 0 returns with V1 = 0 and A0 and A1 untouched. This check is needed
            // because the loop below copies a word before it tests the count.
            if (c.A2 == 0) {
                c.V1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                return;
            }
            c.V1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
            // Each pass copies one word from A1 to A0, advances A1 and V1, and stops once V1 is no
            // longer below A2 (unsigned). A0 advances inside the loop only when another word
            // follows.
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = g.ReadU32(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                uint a = c.A1;
                c.A1 = c.A1 + 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, a);
                a = c.V1;
                c.V1 = c.V1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, a);
                g.WriteU32(c.A0, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
                uint b = c.V1;
                uint d = c.A2;
                c.V0 = (uint)((b < d) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 3, 6, c.V0, b, d);
                if (c.V0 == 0) break;
                d = c.A0;
                c.A0 = c.A0 + 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, d);
            }
            // Leaves A0 one word past the last destination, matching A1. For example, A2 = 3
            // copies 3 words, giving V1 = 3, A1 = src+12 and A0 = dst+12.
            uint f = c.A0;
            c.A0 = c.A0 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, f);
        }
    }
}
