/*
 * Implements music-control routines that run on an emulated CPU context: stopping the current
 * song, building a play list from an array of indices, and building one by testing each index
 * against a pattern. Each routine reads a pointer to a shared music block from the word at GP+472
 * and does nothing to the block when that pointer is zero. BuildPlayList and BuildPattern both
 * reset the block's count word at offset 8 and append qualifying indices as bytes from offset 232,
 * so each one replaces the list the other built. StopSong writes -1 at offset 12, which makes
 * later StopSong calls skip straight to their return. Every register and memory write is mirrored
 * to PgxpCpu when Pgxp.CpuTracking is set.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Stops music according to the argument in A0: zero clears the block's words at offsets
        /// 32, 40 and 20 after an optional SNDSTRM_purge, while a nonzero value may pass through
        /// SNDSTRM_autovol and always leaves -1 at offset 20.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AudioMus_StopSong__Fi_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            // Opens a 24-byte frame with S0 saved at SP+16 and RA at SP+20; the epilogue restores
            // both from these slots.
            uint __prevSp_0 = c.SP; c.SP = c.SP - 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, __prevSp_0);
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // The argument is kept in S0 because A0 is reused for loads and for call arguments,
            // and S0 is restored from the frame on exit.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            c.A0 = mem.ReadU32(c.GP + 472);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 472, c.A0);
            // RA is saved on both branches because the epilogue reloads it from SP+20 on every
            // path, including the early exit when the block pointer is zero.
            if (c.A0 == 0)
            {
                mem.WriteU32(c.SP + 20, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
            }
            else
            {
                mem.WriteU32(c.SP + 20, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
                c.V0 = mem.ReadU32(c.A0 + 12);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 12, c.V0);
                // A negative word at offset 12 means the block is already stopped, so nothing else
                // runs; after one stop it holds 0xFFFFFFFF, which is -1 as a signed int, and a
                // second call falls through to the epilogue.
                if ((int)c.V0 >= 0)
                {
                    if (c.S0 == 0)
                    {
                        c.A0 = mem.ReadU32(c.A0 + 112);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 112, c.A0);
                        // SNDSTRM_purge is called only when the word at offset 112 is
                        // non-negative, and it receives that word in A0.
                        if ((int)c.A0 >= 0)
                        {
                            c.RA = 2147989476; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            SNDSTRM_purge(c, m);
                        }
                        // The block pointer is loaded again because A0 was overwritten with the
                        // offset-112 word and the call may change V0.
                        c.V0 = mem.ReadU32(c.GP + 472);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 472, c.V0);
                        mem.WriteU32(c.V0 + 32, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 32, 0);
                        mem.WriteU32(c.V0 + 40, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 40, 0);
                        mem.WriteU32(c.V0 + 20, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 20, 0);
                    }
                    else
                    {
                        // With a nonzero argument, offsets 112, 32 and 40 are examined or written
                        // only when the word at offset 20 is zero; otherwise control goes directly
                        // to setting offset 20 to -1.
                        c.V0 = mem.ReadU32(c.A0 + 20);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 20, c.V0);
                        if (c.V0 == 0)
                        {
                            c.V0 = mem.ReadU32(c.A0 + 112);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 112, c.V0);
                            // When offset 112 is negative no call is made and offset 32 is cleared
                            // instead of receiving the argument.
                            if ((int)c.V0 < 0)
                            {
                                c.A1 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                mem.WriteU32(c.A0 + 32, 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 32, 0);
                            }
                            else
                            {
                                // SNDSTRM_autovol gets A0 = the offset-112 word, A1 = the caller's
                                // argument and A2 = 0.
                                c.A1 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                c.A0 = c.V0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                                c.A2 = 0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                                c.RA = 2147989544; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                SNDSTRM_autovol(c, m);
                                c.V0 = mem.ReadU32(c.GP + 472);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 472, c.V0);
                                // After the call the argument itself is stored at offset 32, using
                                // a freshly loaded block pointer.
                                mem.WriteU32(c.V0 + 32, c.S0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.V0 + 32, c.S0);
                            }
                            c.V0 = mem.ReadU32(c.GP + 472);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 472, c.V0);
                            mem.WriteU32(c.V0 + 40, 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 40, 0);
                        }
                        // Both nonzero-argument paths end with -1 at offset 20, whereas the
                        // zero-argument path leaves 0 there.
                        c.V1 = mem.ReadU32(c.GP + 472);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 472, c.V1);
                        c.V0 = 0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU32(c.V1 + 20, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 20, c.V0);
                    }
                    // Every path that passed the offset-12 check ends by writing -1 there.
                    c.V1 = mem.ReadU32(c.GP + 472);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 472, c.V1);
                    c.V0 = 0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU32(c.V1 + 12, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 12, c.V0);
                }
            }
            c.RA = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint __origSp = c.SP; c.SP = c.SP + 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, __origSp);
        }

        /// <summary>
        /// Public entry for BuildPlayList: a delegate in hook slot 560 replaces the whole body, and
        /// the _Orig method runs only when the slot is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(560)]
        public static void AudioMus_BuildPlayList__FiPi(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> __trampoline = __HookSlots[560];
            if (__trampoline != null) { __trampoline(c, m); return; }
            AudioMus_BuildPlayList__FiPi_Orig(c, m);
        }

        /// <summary>
        /// Copies entries from an array of 32-bit words at A1, A0 entries long, into the block's
        /// byte list, keeping only entries in range.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AudioMus_BuildPlayList__FiPi_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            c.V0 = mem.ReadU32(c.GP + 472);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 472, c.V0);
            // A zero block pointer returns before the count at offset 8 is touched.
            if (c.V0 == 0) return;
            mem.WriteU32(c.V0 + 8, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 8, 0);
            c.A3 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            // A count of zero or less leaves the list empty, because the count was already reset.
            if ((int)c.A0 <= 0) return;
            while (true)
            {
                // Interrupts.Poll runs once at the top of every iteration, before that entry is
                // read.
                Interrupts.Poll(c, m);
                c.V1 = mem.ReadU32(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
                // Both tests are signed, so an entry is kept only when 0 <= entry < the limit word
                // at offset 4.
                if ((int)c.V1 >= 0)
                {
                    c.A2 = mem.ReadU32(c.GP + 472);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.GP + 472, c.A2);
                    c.V0 = mem.ReadU32(c.A2 + 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 4, c.V0);
                    uint lhs = c.V1, rhs = c.V0;
                    c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, lhs, rhs);
                    if (c.V0 != 0)
                    {
                        c.V0 = mem.ReadU32(c.A2 + 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 8, c.V0);
                        // The byte at the entry's address is written at block+232+count; for
                        // example, entries {2, -1, 7} with a limit of 5 keep only 2, at offset
                        // 232, and leave the count at 1.
                        c.V1 = mem.ReadU8(c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        uint baseAddr = c.A2, offset = c.V0;
                        c.V0 = baseAddr + offset;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 2, c.V0, baseAddr, offset);
                        mem.WriteU8(c.V0 + 232, (byte)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 232, c.V1);
                        // The count is reloaded through a fresh block pointer and incremented, so
                        // the next kept entry lands one byte further on.
                        c.V1 = mem.ReadU32(c.GP + 472);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 472, c.V1);
                        c.V0 = mem.ReadU32(c.V1 + 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 8, c.V0);
                        c.V0 = c.V0 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, c.V0 - 1);
                        mem.WriteU32(c.V1 + 8, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 8, c.V0);
                    }
                }
                c.A3 = c.A3 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 1, c.A3, c.A3 - 1);
                c.V0 = (uint)((int)c.A3 < (int)c.A0 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 4, c.V0, c.A3, c.A0);
                // The loop exits once A3 reaches A0, before A1 is advanced for that pass.
                if (c.V0 == 0) break;
                c.A1 = c.A1 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, c.A1 - 4);
            }
            // The extra step leaves A1 at the array start plus 4*A0; with three entries it ends 12
            // bytes past the start.
            c.A1 = c.A1 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, c.A1 - 4);
        }

        /// <summary>
        /// Public entry for BuildPattern: hook slot 561 overrides the body when set, otherwise the
        /// _Orig method runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(561)]
        public static void AudioMus_BuildPattern__FPc(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> __trampoline = __HookSlots[561];
            if (__trampoline != null) { __trampoline(c, m); return; }
            AudioMus_BuildPattern__FPc_Orig(c, m);
        }

        /// <summary>
        /// Tests each index from 0 up to the limit at offset 4 against the pattern whose address is
        /// passed in A0, and records the matching indices as bytes from offset 232.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AudioMus_BuildPattern__FPc_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            c.V1 = mem.ReadU32(c.GP + 472);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 472, c.V1);
            // Opens a 40-byte frame: S0 at SP+24, S1 at SP+28, RA at SP+32, and SP+16 used as an
            // outgoing argument slot.
            uint __prevSp_0 = c.SP; c.SP = c.SP - 40; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, __prevSp_0);
            mem.WriteU32(c.SP + 28, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28, c.S1);
            // The pattern address moves to S1 so it survives both calls made in each iteration.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            mem.WriteU32(c.SP + 32, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32, c.RA);
            if (c.V1 == 0)
            {
                mem.WriteU32(c.SP + 24, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
            }
            else
            {
                mem.WriteU32(c.SP + 24, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
                c.V0 = mem.ReadU32(c.V1 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4, c.V0);
                c.S0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                mem.WriteU32(c.V1 + 8, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 8, 0);
                // A limit of zero or less leaves the list empty with the count reset to 0.
                if ((int)c.V0 > 0)
                {
                    do
                    {
                        Interrupts.Poll(c, m);
                        c.V1 = mem.ReadU32(c.GP + 472);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 472, c.V1);
                        c.V0 = mem.ReadU32(c.V1 + 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 8, c.V0);
                        uint count = c.V0;
                        // The list is capped at 32 entries; when the count reaches 32 the loop
                        // stops before testing the current index.
                        c.V0 = (uint)((int)c.V0 < 32 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 32, c.V0, count);
                        c.A2 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                        if (c.V0 == 0) break;
                        c.A1 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                        // locatebigentry receives A0 = the word at offset 136, A1 = 0, A2 = the
                        // index, A3 = 0, and 0 in the stack slot at SP+16.
                        mem.WriteU32(c.SP + 16, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0);
                        c.A0 = mem.ReadU32(c.V1 + 136);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 136, c.A0);
                        c.A3 = c.A1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 5, c.A3);
                        c.RA = 2147989840; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        locatebigentry(c, m);
                        c.A0 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                        c.A1 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                        c.RA = 2147989852; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // The V0 result of locatebigentry is passed as A0 to wildcard, with the
                        // pattern address in A1.
                        wildcard(c, m);
                        // A nonzero result from wildcard appends the index to the list.
                        if (c.V0 != 0)
                        {
                            c.V0 = mem.ReadU32(c.GP + 472);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 472, c.V0);
                            c.V1 = mem.ReadU32(c.V0 + 8);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 8, c.V1);
                            c.V0 = c.V0 + c.V1;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, c.V0 - c.V1, c.V1);
                            // Only the low byte of the index is stored.
                            mem.WriteU8(c.V0 + 232, (byte)c.S0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 232, c.S0);
                            c.V1 = mem.ReadU32(c.GP + 472);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 472, c.V1);
                            c.V0 = mem.ReadU32(c.V1 + 8);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 8, c.V0);
                            c.V0 = c.V0 + 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, c.V0 - 1);
                            mem.WriteU32(c.V1 + 8, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 8, c.V0);
                        }
                        // The limit is reread from the block on every iteration, not cached.
                        c.V0 = mem.ReadU32(c.GP + 472);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 472, c.V0);
                        c.V0 = mem.ReadU32(c.V0 + 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4, c.V0);
                        uint previous = c.S0;
                        c.S0 = c.S0 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, previous);
                        uint index = c.S0;
                        uint total = c.V0;
                        c.V0 = (uint)((int)index < (int)total ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, index, total);
                    } while (c.V0 != 0);
                }
            }
            // Restores RA, S1 and S0 from the frame and releases its 40 bytes on both the empty
            // and the looping paths.
            c.RA = mem.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32, c.RA);
            c.S1 = mem.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28, c.S1);
            c.S0 = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
            uint __origSp = c.SP; c.SP = c.SP + 40; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, __origSp);
        }

        /// <summary>
        /// Public entry for PlaySong: a delegate in hook slot 562 takes over when present,
        /// otherwise AudioMus_PlaySong__FPc_Orig is called with the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(562)]
        public static void AudioMus_PlaySong__FPc(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> __trampoline = __HookSlots[562];
            if (__trampoline != null) { __trampoline(c, m); return; }
            AudioMus_PlaySong__FPc_Orig(c, m);
        }
    }
}
