/*
 * Builds or clears two per-slot buffers, working on a MIPS-style register file in CpuContext with
 * memory in PSMemory. The arguments are A0 (a C string), A1 (a number compared against 22) and A2
 * (a slot index). Two pointer tables, at 2148794368-5584 and 2148794368-5576, hold four bytes per
 * slot. When A1 is 22 or more, the slot's entries in both tables are zeroed. Otherwise two
 * 328-byte buffers from reservememadr are stored in those entries and filled from a block returned
 * by func_800EBACC; the string is drawn into a 528-byte scratch area with
 * CarIO_CopyFromShape__FPsT0iiii, copied into both buffers with CarIO_CopyToShape__FPsT0i, and the
 * scratch is released by purgememadr. When CpuTracking is set, every emulated step is also
 * reported to the tracking helpers, with register numbers and the values before and after.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

using static RecompOne.Runtime.Interrupts;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static Recompiled.nfs4_nfs4;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// The stack frame is laid out as follows: SP+16 and SP+20 carry the fifth and sixth
        /// arguments of CarIO_CopyFromShape__FPsT0iiii, SP+24 holds a small character string, and
        /// SP+32 to SP+64 hold the saved S0–S7 and RA. Callers pass arguments and receive results
        /// only through the registers in c and through memory in m.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CarIO_CreateLicense__FPcii_Orig(CpuContext c, IMemory m) {
            // The memory object must really be a PSMemory, or this cast throws
            // InvalidCastException before any register or memory is touched.
            PSMemory b = (PSMemory)m;
            uint sp = c.SP;
            // SP drops by 72 here and rises by 72 in the epilogue, so the frame offsets used
            // throughout stay valid only while SP is left unchanged in between.
            c.SP = c.SP - 72;
            if (CpuTracking) { Addi(29, 29, -72, c.SP, sp); }
            b.WriteU32(c.SP + 60, c.S7);
            if (CpuTracking) { Sw(23, c.SP + 60, c.S7); }
            // S7 keeps the string pointer because A0 is overwritten by argument setup before
            // strlen and the drawing loop read the string.
            c.S7 = c.A0;
            if (CpuTracking) { Move(23, 4, c.S7); }
            b.WriteU32(c.SP + 56, c.S6);
            if (CpuTracking) { Sw(22, c.SP + 56, c.S6); }
            // S6 is the slot index, and every table access uses S6*4 added to a table base; slot
            // 3, for example, gives offset 12.
            c.S6 = c.A2;
            if (CpuTracking) { Move(22, 6, c.S6); }
            uint a1 = c.A1;
            // The comparison is signed, so any negative A1, or A1 = 21, yields 1 and takes the
            // building path, while A1 = 22 or more yields 0 and takes the clearing path.
            c.A1 = ((int)c.A1 < 22) ? 1u : 0;
            if (CpuTracking) { Slti(5, 5, 22, c.A1, a1); }
            b.WriteU32(c.SP + 64, c.RA);
            if (CpuTracking) { Sw(31, c.SP + 64, c.RA); }
            b.WriteU32(c.SP + 52, c.S5);
            if (CpuTracking) { Sw(21, c.SP + 52, c.S5); }
            b.WriteU32(c.SP + 48, c.S4);
            if (CpuTracking) { Sw(20, c.SP + 48, c.S4); }
            b.WriteU32(c.SP + 44, c.S3);
            if (CpuTracking) { Sw(19, c.SP + 44, c.S3); }
            b.WriteU32(c.SP + 40, c.S2);
            if (CpuTracking) { Sw(18, c.SP + 40, c.S2); }
            b.WriteU32(c.SP + 36, c.S1);
            if (CpuTracking) { Sw(17, c.SP + 36, c.S1); }
            // S0 is saved at SP+32 separately in each branch rather than in the shared prologue;
            // because both branches use the same slot, the common epilogue restores it correctly
            // either way.
            if (c.A1 != 0) {
                b.WriteU32(c.SP + 32, c.S0);
                if (CpuTracking) { Sw(16, c.SP + 32, c.S0); }
                // This sets up the first reservememadr call with A0 = 2148794368-5624, A1 = 328
                // and A2 = 0; its result comes back in V0.
                c.A0 = 2148794368;
                if (CpuTracking) { Lui(4, c.A0); }
                var a0 = c.A0;
                c.A0 = c.A0 - 5624;
                if (CpuTracking) { Addi(4, 4, -5624, c.A0, a0); }
                c.A1 = 328;
                if (CpuTracking) { Const(5, c.A1); }
                c.A2 = 0;
                if (CpuTracking) { Move(6, 0, c.A2); }
                c.RA = 2148257976;
                if (CpuTracking) { Const(31, c.RA); }
                reservememadr(c, m);
                // The arguments for the second reservememadr call are loaded before the first
                // result is saved. This works because none of these instructions touches V0, which
                // still holds the first buffer.
                c.A0 = 2148794368;
                if (CpuTracking) { Lui(4, c.A0); }
                var a0_ = c.A0;
                c.A0 = c.A0 - 5616;
                if (CpuTracking) { Addi(4, 4, -5616, c.A0, a0_); }
                c.A1 = 328;
                if (CpuTracking) { Const(5, c.A1); }
                c.A2 = 0;
                if (CpuTracking) { Move(6, 0, c.A2); }
                var s6_ = c.S6;
                // S1 = slot offset (S6*4), reused below to address the second table.
                c.S1 = c.S6 << 2;
                if (CpuTracking) { Sll(17, 22, 2, c.S1, s6_); }
                c.S0 = 2148794368;
                if (CpuTracking) { Lui(16, c.S0); }
                var s0 = c.S0;
                c.S0 = c.S0 - 5584;
                if (CpuTracking) { Addi(16, 16, -5584, c.S0, s0); }
                var s1 = c.S1;
                var s0_ = c.S0;
                c.S0 = s1 + s0_;
                if (CpuTracking) { Add(16, 17, 16, c.S0, s1, s0_); }
                // The first buffer is recorded in the slot of the table at 2148794368-5584. S0
                // keeps that slot's address, and the copy loops and the final CopyToShape step
                // read the buffer back through it.
                b.WriteU32(c.S0, c.V0);
                if (CpuTracking) { Sw(2, c.S0, c.V0); }
                c.RA = 2148258016;
                if (CpuTracking) { Const(31, c.RA); }
                // This second reservememadr call returns the second 328-byte buffer in V0.
                reservememadr(c, m);
                // The arguments for the third reservememadr call (A0 = 2147811328+28460, A1 = 528,
                // A2 = 16) are loaded while V0 still holds the second buffer, which is stored
                // next.
                c.A0 = 2147811328;
                if (CpuTracking) { Lui(4, c.A0); }
                var a0__ = c.A0;
                c.A0 = c.A0 + 28460;
                if (CpuTracking) { Addi(4, 4, 28460, c.A0, a0__); }
                c.A1 = 528;
                if (CpuTracking) { Const(5, c.A1); }
                c.A2 = 16;
                if (CpuTracking) { Const(6, c.A2); }
                c.V1 = 2148794368;
                if (CpuTracking) { Lui(3, c.V1); }
                var v1_1 = c.V1;
                c.V1 = c.V1 - 5576;
                if (CpuTracking) { Addi(3, 3, -5576, c.V1, v1_1); }
                var s1_ = c.S1;
                var v1__1 = c.V1;
                c.S1 = s1_ + v1__1;
                if (CpuTracking) { Add(17, 17, 3, c.S1, s1_, v1__1); }
                c.S2 = 0;
                if (CpuTracking) { Move(18, 0, c.S2); }
                // The second buffer goes into the slot of the table at 2148794368-5576, and S1 now
                // holds that slot's address.
                b.WriteU32(c.S1, c.V0);
                if (CpuTracking) { Sw(2, c.S1, c.V0); }
                c.V1 = b.ReadU32(c.S0);
                if (CpuTracking) { Lw(3, c.S0, c.V1); }
                var v0_1 = c.V0;
                // S5 and S4 point 280 bytes into the second and first buffers. The 12-word copy
                // writes there, and 280 + 48 = 328, so it ends exactly at the end of each buffer.
                c.S5 = c.V0 + 280;
                if (CpuTracking) { Addi(21, 2, 280, c.S5, v0_1); }
                var v1_2 = c.V1;
                c.S4 = c.V1 + 280;
                if (CpuTracking) { Addi(20, 3, 280, c.S4, v1_2); }
                c.RA = 2148258068;
                if (CpuTracking) { Const(31, c.RA); }
                // The third result is moved to S3 and used as the 528-byte scratch area. It is the
                // destination of every CarIO_CopyFromShape__FPsT0iiii call, the source of every
                // CopyToShape call, and it is handed to purgememadr at the end.
                reservememadr(c, m);
                c.A1 = 2148794368;
                if (CpuTracking) { Lui(5, c.A1); }
                var a1_1 = c.A1;
                c.A1 = c.A1 - 5608;
                if (CpuTracking) { Addi(5, 5, -5608, c.A1, a1_1); }
                c.A0 = 2148794368;
                if (CpuTracking) { Lui(4, c.A0); }
                // A0 is loaded from the word at 2148794368-6504 and A1 is set to 2148794368-5608.
                // The pointer returned by func_800EBACC becomes A3, the block read by both copy
                // loops and by the first shape copy.
                c.A0 = b.ReadU32(c.A0 - 6504);
                if (CpuTracking) { Lw(4, c.A0 - 6504, c.A0); }
                c.S3 = c.V0;
                if (CpuTracking) { Move(19, 2, c.S3); }
                c.RA = 2148258092;
                if (CpuTracking) { Const(31, c.RA); }
                func_800EBACC(c, m);
                c.A3 = c.V0;
                if (CpuTracking) { Move(7, 2, c.A3); }
                c.V0 = b.ReadU32(c.A3);
                if (CpuTracking) { Lw(2, c.A3, c.V0); }
                c.A2 = c.A3;
                if (CpuTracking) { Move(6, 7, c.A2); }
                var v0__ = c.V0;
                // T0 = block + (first word of the block, arithmetically shifted right by 8). If
                // the first word is 2560, for example, T0 = block + 10. The 12-word copy loop
                // later reads from T0.
                c.V0 = (uint)((int)c.V0 >> 8);
                if (CpuTracking) { Sra(2, 2, 8, c.V0, v0__); }
                var a3 = c.A3;
                var v0___ = c.V0;
                c.T0 = a3 + v0___;
                if (CpuTracking) { Add(8, 7, 2, c.T0, a3, v0___); }
                // The loop copies block words 0–3 into the first 16 bytes of both buffers. The
                // first buffer's store happens on both exits: inside the loop when continuing, and
                // again just after the break, so it also receives the fourth word. Poll runs on
                // every pass.
                while (true) {
                    Poll(c, m);
                    c.A1 = b.ReadU32(c.A2);
                    if (CpuTracking) { Lw(5, c.A2, c.A1); }
                    var a2 = c.A2;
                    c.A2 = c.A2 + 4;
                    if (CpuTracking) { Addi(6, 6, 4, c.A2, a2); }
                    var s2 = c.S2;
                    c.V1 = c.S2 << 2;
                    if (CpuTracking) { Sll(3, 18, 2, c.V1, s2); }
                    var s2_ = c.S2;
                    c.S2 = c.S2 + 1;
                    if (CpuTracking) { Addi(18, 18, 1, c.S2, s2_); }
                    c.V0 = b.ReadU32(c.S1);
                    if (CpuTracking) { Lw(2, c.S1, c.V0); }
                    c.A0 = b.ReadU32(c.S0);
                    if (CpuTracking) { Lw(4, c.S0, c.A0); }
                    var v1___1 = c.V1;
                    var v0____ = c.V0;
                    c.V0 = v1___1 + v0____;
                    if (CpuTracking) { Add(2, 3, 2, c.V0, v1___1, v0____); }
                    var v1____ = c.V1;
                    var a0___ = c.A0;
                    c.V1 = v1____ + a0___;
                    if (CpuTracking) { Add(3, 3, 4, c.V1, v1____, a0___); }
                    b.WriteU32(c.V0, c.A1);
                    if (CpuTracking) { Sw(5, c.V0, c.A1); }
                    var s2__ = c.S2;
                    // S2 has already been incremented at this point, so the loop breaks after the
                    // fourth word (S2 = 4) instead of reading a fifth.
                    c.V0 = ((int)c.S2 < 4) ? 1u : 0;
                    if (CpuTracking) { Slti(2, 18, 4, c.V0, s2__); }
                    if (c.V0 != 0) {
                        b.WriteU32(c.V1, c.A1);
                        if (CpuTracking) { Sw(5, c.V1, c.A1); }
                    } else { break; }
                }
                // This is the first-buffer store for the final iteration, which the break skipped
                // inside the loop.
                b.WriteU32(c.V1, c.A1);
                if (CpuTracking) { Sw(5, c.V1, c.A1); }
                c.S2 = 0;
                if (CpuTracking) { Move(18, 0, c.S2); }
                c.V1 = c.S4;
                if (CpuTracking) { Move(3, 20, c.V1); }
                c.A1 = c.S5;
                if (CpuTracking) { Move(5, 21, c.A1); }
                c.A0 = c.T0;
                if (CpuTracking) { Move(4, 8, c.A0); }
                // The loop copies 12 words (48 bytes) from T0 into offsets 280–327 of both
                // buffers, writing each word to the second and first buffer in turn. A1 advances
                // only when the loop continues; V1 advances every pass.
                while (true) {
                    Poll(c, m);
                    c.V0 = b.ReadU32(c.A0);
                    if (CpuTracking) { Lw(2, c.A0, c.V0); }
                    var a0____ = c.A0;
                    c.A0 = c.A0 + 4;
                    if (CpuTracking) { Addi(4, 4, 4, c.A0, a0____); }
                    var s2___ = c.S2;
                    c.S2 = c.S2 + 1;
                    if (CpuTracking) { Addi(18, 18, 1, c.S2, s2___); }
                    b.WriteU32(c.A1, c.V0);
                    if (CpuTracking) { Sw(2, c.A1, c.V0); }
                    b.WriteU32(c.V1, c.V0);
                    if (CpuTracking) { Sw(2, c.V1, c.V0); }
                    var v1_____ = c.V1;
                    c.V1 = c.V1 + 4;
                    if (CpuTracking) { Addi(3, 3, 4, c.V1, v1_____); }
                    var s2____ = c.S2;
                    // The exit test uses the already-incremented counter, so exactly 12 words are
                    // copied (S2 from 1 to 12).
                    c.V0 = ((int)c.S2 < 12) ? 1u : 0;
                    if (CpuTracking) { Slti(2, 18, 12, c.V0, s2____); }
                    if (c.V0 == 0) break;
                    var a1_ = c.A1;
                    c.A1 = c.A1 + 4;
                    if (CpuTracking) { Addi(5, 5, 4, c.A1, a1_); }
                }
                var a1__ = c.A1;
                c.A1 = c.A1 + 4;
                if (CpuTracking) { Addi(5, 5, 4, c.A1, a1__); }
                // T4 = 65536 | 6144 = 71680. Below, the first word of each buffer is replaced by
                // its first byte ORed with 71680; a first byte of 5, for example, becomes 71685.
                // This overwrites word 0 copied by the first loop.
                c.T4 = 65536;
                if (CpuTracking) { Lui(12, c.T4); }
                var t4 = c.T4;
                c.T4 = c.T4 | 6144;
                if (CpuTracking) { Ori(12, 12, 6144, c.T4, t4); }
                var a3_ = c.A3;
                c.A0 = c.A3 + 16;
                if (CpuTracking) { Addi(4, 7, 16, c.A0, a3_); }
                c.A1 = c.S3;
                if (CpuTracking) { Move(5, 19, c.A1); }
                c.A2 = 48;
                if (CpuTracking) { Const(6, c.A2); }
                var s6__ = c.S6;
                // The steps from here set up the first CarIO_CopyFromShape__FPsT0iiii call: source
                // A0 = block+16, destination A1 = scratch, A2 = 48, A3 = 22. T0 and T1 are also
                // pointed at this slot's two table entries so both buffers can be patched before
                // the call.
                c.T0 = c.S6 << 2;
                if (CpuTracking) { Sll(8, 22, 2, c.T0, s6__); }
                c.T1 = 2148794368;
                if (CpuTracking) { Lui(9, c.T1); }
                var t1 = c.T1;
                c.T1 = c.T1 - 5576;
                if (CpuTracking) { Addi(9, 9, -5576, c.T1, t1); }
                var t0 = c.T0;
                var t1_ = c.T1;
                c.T1 = t0 + t1_;
                if (CpuTracking) { Add(9, 8, 9, c.T1, t0, t1_); }
                c.A3 = 22;
                if (CpuTracking) { Const(7, c.A3); }
                c.V0 = 2148794368;
                if (CpuTracking) { Lui(2, c.V0); }
                var v0_____ = c.V0;
                c.V0 = c.V0 - 5584;
                if (CpuTracking) { Addi(2, 2, -5584, c.V0, v0_____); }
                c.T3 = b.ReadU32(c.T1);
                if (CpuTracking) { Lw(11, c.T1, c.T3); }
                var t0_ = c.T0;
                var v0______ = c.V0;
                c.T0 = t0_ + v0______;
                if (CpuTracking) { Add(8, 8, 2, c.T0, t0_, v0______); }
                // ReadU8 takes only the single byte at the second buffer's start, so everything
                // else in that word is dropped before the OR.
                c.V1 = b.ReadU8(c.T3);
                if (CpuTracking) { Invalidate(3); }
                c.T2 = b.ReadU32(c.T0);
                if (CpuTracking) { Lw(10, c.T0, c.T2); }
                var v1______ = c.V1;
                var t4_ = c.T4;
                c.V1 = v1______ | t4_;
                if (CpuTracking) { Bitwise(3, 3, 12, c.V1, v1______, t4_); }
                b.WriteU32(c.T3, c.V1);
                if (CpuTracking) { Sw(3, c.T3, c.V1); }
                c.V0 = b.ReadU8(c.T2);
                if (CpuTracking) { Invalidate(2); }
                c.S2 = 0;
                if (CpuTracking) { Move(18, 0, c.S2); }
                var v0_______ = c.V0;
                var t4__ = c.T4;
                c.V0 = v0_______ | t4__;
                if (CpuTracking) { Bitwise(2, 2, 12, c.V0, v0_______, t4__); }
                b.WriteU32(c.T2, c.V0);
                if (CpuTracking) { Sw(2, c.T2, c.V0); }
                c.T0 = b.ReadU32(c.T0);
                if (CpuTracking) { Lw(8, c.T0, c.T0); }
                c.V1 = b.ReadU32(c.T1);
                if (CpuTracking) { Lw(3, c.T1, c.V1); }
                c.V0 = 24;
                if (CpuTracking) { Const(2, c.V0); }
                // A halfword of 24 is written at offset 4 of both buffers, replacing the lower
                // half of word 1 copied by the first loop.
                b.WriteU16(c.V1 + 4, (ushort)c.V0);
                if (CpuTracking) { Sh(2, c.V1 + 4, c.V0); }
                b.WriteU16(c.T0 + 4, (ushort)c.V0);
                if (CpuTracking) { Sh(2, c.T0 + 4, c.V0); }
                // SP+16 and SP+20 are the fifth and sixth argument slots; both are 0 for this
                // first call.
                b.WriteU32(c.SP + 16, 0);
                if (CpuTracking) { Sw(0, c.SP + 16, 0); }
                b.WriteU32(c.SP + 20, 0);
                if (CpuTracking) { Sw(0, c.SP + 20, 0); }
                c.RA = 2148258332;
                if (CpuTracking) { Const(31, c.RA); }
                CarIO_CopyFromShape__FPsT0iiii(c, m);
                c.A0 = c.S7;
                if (CpuTracking) { Move(4, 23, c.A0); }
                c.RA = 2148258340;
                if (CpuTracking) { Const(31, c.RA); }
                // strlen measures the string in S7, and its length becomes the loop bound in S1.
                strlen(c, m);
                c.S1 = c.V0;
                if (CpuTracking) { Move(17, 2, c.S1); }
                var s1__ = c.S1;
                // S0 = 24 - 3*length is the starting position. Characters are placed 6 apart, so
                // the run is centred on 24. For length 5 the positions are 9, 15, 21, 27 and 33,
                // spanning 9–39. Long strings give a negative start: length 10 gives -6.
                c.V0 = c.S1 << 1;
                if (CpuTracking) { Sll(2, 17, 1, c.V0, s1__); }
                var v0________ = c.V0;
                var s1___ = c.S1;
                c.V0 = v0________ + s1___;
                if (CpuTracking) { Add(2, 2, 17, c.V0, v0________, s1___); }
                c.V1 = 24;
                if (CpuTracking) { Const(3, c.V1); }
                var v1_______ = c.V1;
                var v0_________ = c.V0;
                c.S0 = v1_______ - v0_________;
                if (CpuTracking) { Sub(16, 3, 2, c.S0, v1_______, v0_________); }
                c.V0 = 2147811328;
                if (CpuTracking) { Lui(2, c.V0); }
                var v0__________ = c.V0;
                // S4 = 2147811328 + 28476 is the base of a table of 4-byte entries, indexed by
                // character byte minus 192.
                c.S4 = c.V0 + 28476;
                if (CpuTracking) { Addi(20, 2, 28476, c.S4, v0__________); }
                // The loop handles one string byte per pass until S2 reaches the length; an empty
                // string skips it entirely. Every pass, including a space, ends by adding 6 to S0
                // and 1 to S2.
                while (true) {
                    Poll(c, m);
                    var s2_____ = c.S2;
                    var s1____ = c.S1;
                    // The signed comparison ends the loop when S2 >= length. The address computed
                    // on exit is not used afterwards.
                    c.V0 = ((int)s2_____ < (int)s1____) ? 1u : 0;
                    if (CpuTracking) { Slt(2, 18, 17, c.V0, s2_____, s1____); }
                    if (c.V0 == 0) {
                        var s7 = c.S7;
                        var s2______ = c.S2;
                        c.V0 = s7 + s2______;
                        if (CpuTracking) { Add(2, 23, 18, c.V0, s7, s2______); }
                        break;
                    }
                    var s7_ = c.S7;
                    var s2_______ = c.S2;
                    c.V0 = s7_ + s2_______;
                    if (CpuTracking) { Add(2, 23, 18, c.V0, s7_, s2_______); }
                    c.V1 = b.ReadU8(c.V0);
                    if (CpuTracking) { Invalidate(3); }
                    c.V0 = 32;
                    if (CpuTracking) { Const(2, c.V0); }
                    var v1________ = c.V1;
                    c.A0 = c.V1 & 255;
                    if (CpuTracking) { Andi(4, 3, 255, c.A0, v1________); }
                    // A byte of 32 draws nothing and only advances the position; the subtraction
                    // of 192 in this branch has no later effect.
                    if (c.A0 == c.V0) {
                        var a0_____ = c.A0;
                        c.A0 = c.A0 - 192;
                        if (CpuTracking) { Addi(4, 4, -192, c.A0, a0_____); }
                    } else {
                        var a0______ = c.A0;
                        c.A0 = c.A0 - 192;
                        if (CpuTracking) { Addi(4, 4, -192, c.A0, a0______); }
                        var a0_______ = c.A0;
                        // The comparison is unsigned. Bytes 192–220 give indices 0–28 and consult
                        // the table; for example, 200 gives index 8 and reads the entry at S4+32.
                        // Bytes below 192 wrap to huge values, and bytes above 220 give 29 or
                        // more, so those keep their own value in V1.
                        c.V0 = (c.A0 < 29) ? 1u : 0;
                        if (CpuTracking) { Sltiu(2, 4, 29, c.V0, a0_______); }
                        if (c.V0 == 0) {
                            var a0________ = c.A0;
                            c.V0 = c.A0 << 2;
                            if (CpuTracking) { Sll(2, 4, 2, c.V0, a0________); }
                        } else {
                            var a0_________ = c.A0;
                            c.V0 = c.A0 << 2;
                            if (CpuTracking) { Sll(2, 4, 2, c.V0, a0_________); }
                            var v0___________ = c.V0;
                            var s4 = c.S4;
                            c.V0 = v0___________ + s4;
                            if (CpuTracking) { Add(2, 2, 20, c.V0, v0___________, s4); }
                            c.V0 = b.ReadU32(c.V0);
                            if (CpuTracking) { Lw(2, c.V0, c.V0); }
                            // The loaded table entry is compared with fixed values. Six of them
                            // replace V1 with a fixed byte, and the seventh leaves V1 as the
                            // character read from the string.
                            switch (c.V0) {
                                case 2148258432:
                                    c.V1 = 110;
                                    if (CpuTracking) { Const(3, c.V1); }
                                    break;
                                case 2148258440:
                                    c.V1 = 97;
                                    if (CpuTracking) { Const(3, c.V1); }
                                    break;
                                case 2148258448:
                                    c.V1 = 101;
                                    if (CpuTracking) { Const(3, c.V1); }
                                    break;
                                case 2148258456:
                                    c.V1 = 105;
                                    if (CpuTracking) { Const(3, c.V1); }
                                    break;
                                case 2148258464:
                                    c.V1 = 111;
                                    if (CpuTracking) { Const(3, c.V1); }
                                    break;
                                case 2148258472:
                                    c.V1 = 117;
                                    if (CpuTracking) { Const(3, c.V1); }
                                    break;
                                case 2148258476:
                                    break;
                                // Any other table entry is passed to Dispatcher.Call, and this
                                // method returns at once, skipping the remaining drawing, the
                                // buffer copies, the purge and the register restore.
                                default:
                                    Dispatcher.Call(c, m, c.V0);
                                    return;
                            }
                        }
                        var sp_____ = c.SP;
                        c.A0 = c.SP + 24;
                        if (CpuTracking) { Addi(4, 29, 24, c.A0, sp_____); }
                        c.A1 = 2148794368;
                        if (CpuTracking) { Lui(5, c.A1); }
                        var a1___ = c.A1;
                        c.A1 = c.A1 - 5600;
                        if (CpuTracking) { Addi(5, 5, -5600, c.A1, a1___); }
                        // A one-character string is built at SP+24, followed by a terminator at
                        // SP+25. strcat then appends the string at 2148794368-5600, so
                        // func_800EBACC is looked up with that character followed by that suffix.
                        b.WriteU8(c.SP + 24, (byte)c.V1);
                        if (CpuTracking) { InvalidateMem(c.SP + 24, c.V1); }
                        b.WriteU8(c.SP + 25, (byte)0);
                        if (CpuTracking) { InvalidateMem(c.SP + 25, 0u); }
                        c.RA = 2148258500;
                        if (CpuTracking) { Const(31, c.RA); }
                        // strcat receives the stack string as A0 and the suffix as A1. The 72-byte
                        // frame leaves 40 bytes from SP+24 up to the saved S0 at SP+32.
                        strcat(c, m);
                        c.A0 = 2148794368;
                        if (CpuTracking) { Lui(4, c.A0); }
                        // This lookup uses the same first argument as the block fetch above, the
                        // word at 2148794368-6504, with the built string as the name.
                        c.A0 = b.ReadU32(c.A0 - 6504);
                        if (CpuTracking) { Lw(4, c.A0 - 6504, c.A0); }
                        var sp______ = c.SP;
                        c.A1 = c.SP + 24;
                        if (CpuTracking) { Addi(5, 29, 24, c.A1, sp______); }
                        c.RA = 2148258516;
                        if (CpuTracking) { Const(31, c.RA); }
                        func_800EBACC(c, m);
                        var v0____________ = c.V0;
                        c.A0 = c.V0 + 16;
                        if (CpuTracking) { Addi(4, 2, 16, c.A0, v0____________); }
                        c.A1 = c.S3;
                        if (CpuTracking) { Move(5, 19, c.A1); }
                        c.A2 = 7;
                        if (CpuTracking) { Const(6, c.A2); }
                        c.A3 = 12;
                        if (CpuTracking) { Const(7, c.A3); }
                        // This CarIO_CopyFromShape__FPsT0iiii call draws the character into the
                        // scratch area: source = lookup result + 16, A2 = 7, A3 = 12, the fifth
                        // argument is the running position S0, and the sixth is 5.
                        c.V0 = 5;
                        if (CpuTracking) { Const(2, c.V0); }
                        b.WriteU32(c.SP + 16, c.S0);
                        if (CpuTracking) { Sw(16, c.SP + 16, c.S0); }
                        b.WriteU32(c.SP + 20, c.V0);
                        if (CpuTracking) { Sw(2, c.SP + 20, c.V0); }
                        c.RA = 2148258548;
                        if (CpuTracking) { Const(31, c.RA); }
                        CarIO_CopyFromShape__FPsT0iiii(c, m);
                    }
                    // Each byte, drawn or not, moves the position by 6, which keeps the
                    // 3-per-character centring computed before the loop.
                    var s0___ = c.S0;
                    c.S0 = c.S0 + 6;
                    if (CpuTracking) { Addi(16, 16, 6, c.S0, s0___); }
                    var s2________ = c.S2;
                    c.S2 = c.S2 + 1;
                    if (CpuTracking) { Addi(18, 18, 1, c.S2, s2________); }
                }
                c.V0 = 2148794368;
                if (CpuTracking) { Lui(2, c.V0); }
                // The copy direction depends on two globals. If the word at 2148794368-6648 is
                // nonzero, or the word at 2148597760+17616 is zero, the unflagged path runs. Only
                // a zero first word together with a nonzero second word takes the flagged path.
                c.V0 = b.ReadU32(c.V0 - 6648);
                if (CpuTracking) { Lw(2, c.V0 - 6648, c.V0); }
                bool copiedFlagged = false;
                if (c.V0 != 0) {
                    c.A0 = c.S3;
                    if (CpuTracking) { Move(4, 19, c.A0); }
                } else {
                    c.A0 = c.S3;
                    if (CpuTracking) { Move(4, 19, c.A0); }
                    c.V0 = 2148597760;
                    if (CpuTracking) { Lui(2, c.V0); }
                    c.V0 = b.ReadU32(c.V0 + 17616);
                    if (CpuTracking) { Lw(2, c.V0 + 17616, c.V0); }
                    // S0 = S6*4 is computed here and computed again at the start of the unflagged
                    // path.
                    if (c.V0 == 0) {
                        var s6___ = c.S6;
                        c.S0 = c.S6 << 2;
                        if (CpuTracking) { Sll(16, 22, 2, c.S0, s6___); }
                    } else {
                        var s6________ = c.S6;
                        c.S0 = c.S6 << 2;
                        if (CpuTracking) { Sll(16, 22, 2, c.S0, s6________); }
                        var s3_ = c.S3;
                        c.A0 = c.S3 + 12;
                        if (CpuTracking) { Addi(4, 19, 12, c.A0, s3_); }
                        c.V0 = 2148794368;
                        if (CpuTracking) { Lui(2, c.V0); }
                        var v0_____________ = c.V0;
                        c.V0 = c.V0 - 5584;
                        if (CpuTracking) { Addi(2, 2, -5584, c.V0, v0_____________); }
                        var s0____ = c.S0;
                        var v0______________ = c.V0;
                        c.V0 = s0____ + v0______________;
                        if (CpuTracking) { Add(2, 16, 2, c.V0, s0____, v0______________); }
                        c.A1 = b.ReadU32(c.V0);
                        if (CpuTracking) { Lw(5, c.V0, c.A1); }
                        c.A2 = 1;
                        if (CpuTracking) { Const(6, c.A2); }
                        var a1_____ = c.A1;
                        c.A1 = c.A1 + 16;
                        if (CpuTracking) { Addi(5, 5, 16, c.A1, a1_____); }
                        c.RA = 2148258632;
                        if (CpuTracking) { Const(31, c.RA); }
                        // Flagged path: the first buffer at +16 receives from scratch+12 with
                        // third argument 1. Then A0 = scratch and A1 = second buffer are prepared
                        // for the shared final call, which also passes 1.
                        CarIO_CopyToShape__FPsT0i(c, m);
                        c.A0 = c.S3;
                        if (CpuTracking) { Move(4, 19, c.A0); }
                        c.V0 = 2148794368;
                        if (CpuTracking) { Lui(2, c.V0); }
                        var v0_______________ = c.V0;
                        c.V0 = c.V0 - 5576;
                        if (CpuTracking) { Addi(2, 2, -5576, c.V0, v0_______________); }
                        var s0_____ = c.S0;
                        var v0________________ = c.V0;
                        c.S0 = s0_____ + v0________________;
                        if (CpuTracking) { Add(16, 16, 2, c.S0, s0_____, v0________________); }
                        c.A1 = b.ReadU32(c.S0);
                        if (CpuTracking) { Lw(5, c.S0, c.A1); }
                        c.A2 = 1;
                        if (CpuTracking) { Const(6, c.A2); }
                        // The flag skips the unflagged pair of steps. Both paths meet with A0, A2
                        // and the unadjusted second-buffer pointer in A1 already set.
                        copiedFlagged = true;
                    }
                }
                // Unflagged path: the first buffer at +16 receives from scratch with third
                // argument 0, and the shared final call copies scratch+12 into the second buffer.
                // This is the mirror of the flagged path.
                if (!copiedFlagged) {
                    var s6_____ = c.S6;
                    c.S0 = c.S6 << 2;
                    if (CpuTracking) { Sll(16, 22, 2, c.S0, s6_____); }
                    c.V0 = 2148794368;
                    if (CpuTracking) { Lui(2, c.V0); }
                    var v0_________________ = c.V0;
                    c.V0 = c.V0 - 5584;
                    if (CpuTracking) { Addi(2, 2, -5584, c.V0, v0_________________); }
                    var s0______ = c.S0;
                    var v0__________________ = c.V0;
                    c.V0 = s0______ + v0__________________;
                    if (CpuTracking) { Add(2, 16, 2, c.V0, s0______, v0__________________); }
                    c.A1 = b.ReadU32(c.V0);
                    if (CpuTracking) { Lw(5, c.V0, c.A1); }
                    c.A2 = 0;
                    if (CpuTracking) { Move(6, 0, c.A2); }
                    var a1______ = c.A1;
                    c.A1 = c.A1 + 16;
                    if (CpuTracking) { Addi(5, 5, 16, c.A1, a1______); }
                    c.RA = 2148258692;
                    if (CpuTracking) { Const(31, c.RA); }
                    CarIO_CopyToShape__FPsT0i(c, m);
                    var s3__ = c.S3;
                    c.A0 = c.S3 + 12;
                    if (CpuTracking) { Addi(4, 19, 12, c.A0, s3__); }
                    c.V0 = 2148794368;
                    if (CpuTracking) { Lui(2, c.V0); }
                    var v0___________________ = c.V0;
                    c.V0 = c.V0 - 5576;
                    if (CpuTracking) { Addi(2, 2, -5576, c.V0, v0___________________); }
                    var s0_______ = c.S0;
                    var v0____________________ = c.V0;
                    c.S0 = s0_______ + v0____________________;
                    if (CpuTracking) { Add(16, 16, 2, c.S0, s0_______, v0____________________); }
                    // S0 now points at the second table's slot, and A1 takes the second buffer
                    // from it; the shared step below adds the 16-byte offset.
                    c.A1 = b.ReadU32(c.S0);
                    if (CpuTracking) { Lw(5, c.S0, c.A1); }
                    c.A2 = 0;
                    if (CpuTracking) { Move(6, 0, c.A2); }
                }
                var a1_______ = c.A1;
                // The +16 here applies to whichever second-buffer pointer the chosen path left in
                // A1, matching the +16 used for the first buffer.
                c.A1 = c.A1 + 16;
                if (CpuTracking) { Addi(5, 5, 16, c.A1, a1_______); }
                c.RA = 2148258724;
                if (CpuTracking) { Const(31, c.RA); }
                // This final copy into the second buffer reads the scratch area, so it has to come
                // before the purge.
                CarIO_CopyToShape__FPsT0i(c, m);
                c.A0 = c.S3;
                if (CpuTracking) { Move(4, 19, c.A0); }
                c.RA = 2148258732;
                if (CpuTracking) { Const(31, c.RA); }
                // The scratch area from the third reservememadr call is released only after both
                // CopyToShape calls have read it; the two 328-byte buffers stay referenced by the
                // tables.
                purgememadr(c, m);
            } else {
                // Clearing path: no memory is reserved or released, and both table entries for
                // slot S6 are set to 0.
                b.WriteU32(c.SP + 32, c.S0);
                if (CpuTracking) { Sw(16, c.SP + 32, c.S0); }
                var s6 = c.S6;
                c.V0 = c.S6 << 2;
                if (CpuTracking) { Sll(2, 22, 2, c.V0, s6); }
                c.V1 = 2148794368;
                if (CpuTracking) { Lui(3, c.V1); }
                var v1 = c.V1;
                c.V1 = c.V1 - 5576;
                if (CpuTracking) { Addi(3, 3, -5576, c.V1, v1); }
                var v0 = c.V0;
                var v1_ = c.V1;
                c.V1 = v0 + v1_;
                if (CpuTracking) { Add(3, 2, 3, c.V1, v0, v1_); }
                // The second table's slot, at 2148794368-5576 + S6*4, is zeroed.
                b.WriteU32(c.V1, 0);
                if (CpuTracking) { Sw(0, c.V1, 0); }
                c.V1 = 2148794368;
                if (CpuTracking) { Lui(3, c.V1); }
                var v1__ = c.V1;
                c.V1 = c.V1 - 5584;
                if (CpuTracking) { Addi(3, 3, -5584, c.V1, v1__); }
                var v0_ = c.V0;
                var v1___ = c.V1;
                c.V0 = v0_ + v1___;
                if (CpuTracking) { Add(2, 2, 3, c.V0, v0_, v1___); }
                // The first table's slot, at 2148794368-5584 + S6*4, is zeroed.
                b.WriteU32(c.V0, 0);
                if (CpuTracking) { Sw(0, c.V0, 0); }
            }
            // The saved RA and S7–S0 are reloaded from the offsets used when they were saved, so a
            // caller sees its callee-saved registers unchanged.
            c.RA = b.ReadU32(c.SP + 64);
            if (CpuTracking) { Lw(31, c.SP + 64, c.RA); }
            c.S7 = b.ReadU32(c.SP + 60);
            if (CpuTracking) { Lw(23, c.SP + 60, c.S7); }
            c.S6 = b.ReadU32(c.SP + 56);
            if (CpuTracking) { Lw(22, c.SP + 56, c.S6); }
            c.S5 = b.ReadU32(c.SP + 52);
            if (CpuTracking) { Lw(21, c.SP + 52, c.S5); }
            c.S4 = b.ReadU32(c.SP + 48);
            if (CpuTracking) { Lw(20, c.SP + 48, c.S4); }
            c.S3 = b.ReadU32(c.SP + 44);
            if (CpuTracking) { Lw(19, c.SP + 44, c.S3); }
            c.S2 = b.ReadU32(c.SP + 40);
            if (CpuTracking) { Lw(18, c.SP + 40, c.S2); }
            c.S1 = b.ReadU32(c.SP + 36);
            if (CpuTracking) { Lw(17, c.SP + 36, c.S1); }
            c.S0 = b.ReadU32(c.SP + 32);
            if (CpuTracking) { Lw(16, c.SP + 32, c.S0); }
            var sp_ = c.SP;
            // SP is raised last, after every frame read, returning it to the value it had on
            // entry.
            c.SP = c.SP + 72;
            if (CpuTracking) { Addi(29, 29, 72, c.SP, sp_); }

        }

    }
}
