/*
 * Runs the music-volume, auto-volume and audio-purge routines as C# that replays MIPS code on a
 * shared CpuContext and PSMemory. Every public entry checks its slot in __HookSlots and, if the
 * slot is empty, runs its _Orig body. The music routines share a block whose address sits in the
 * word at GP+472. Word 0 of that block holds the last value stored there. The word at offset 112
 * is a handle passed to the SNDSTRM_* calls, and the words at offsets 20 and 32 choose which of
 * those calls run. When Pgxp.CpuTracking is set, each register or memory step is repeated on
 * PgxpCpu so that precision tracking follows the same data.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Entry point for slot 563. A delegate placed in __HookSlots[563] replaces the whole
        /// routine, and otherwise the call goes to the _Orig body with the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(563)]
        public static void AudioMus_Volume__Fi(CpuContext c, IMemory m)
        {
            global::System.Action<CpuContext, IMemory> hook = __HookSlots[563];
            // A hook that is set runs instead of the original, not before it. A hook that still
            // wants the original behaviour has to call AudioMus_Volume__Fi_Orig itself.
            if (hook != null) { hook(c, m); return; }
            AudioMus_Volume__Fi_Orig(c, m);
        }

        /// <summary>
        /// Takes a new value in A0 and compares it with word 0 of the shared block. A zero value
        /// clears word 0 and stops the song. Otherwise it sets the stream level, rescaling it when
        /// a scale can be derived, then stores the value in word 0 and starts the song if word 0
        /// was zero. S0, S1 and RA are kept in a 32-byte stack frame and restored before return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AudioMus_Volume__Fi_Orig(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is any other IMemory implementation, so
            // callers must pass a PSMemory.
            PSMemory mem = (PSMemory)m;
            // Scratch locals hold the operands of the multiply and divide steps, so PgxpCpu
            // receives the values from before LO and HI are overwritten.
            uint r3 = default;
            uint r4 = default;
            long rt = default;
            uint r7 = default;
            uint r8 = default;
            uint r9 = default;
            uint r10 = default;
            uint r14 = default;
            uint r15 = default;
            uint r19 = default;
            uint r20 = default;
            uint r29 = default;
            uint r31 = default;
            // r29 keeps the old SP so the Pgxp record of the frame allocation gets both the source
            // and the result value.
            r29 = c.SP;
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, r29);
            }
            // S1, RA and S0 are saved at SP+20, SP+24 and SP+16. The shared exit at L_8001BEB8
            // reads all three back, so each path has to store them first.
            mem.WriteU32((c.SP + 20u), c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, (c.SP + 20u), c.S1);
            }
            // S1 holds the requested value for the rest of the routine, because A0 is reused for
            // the block pointer and for call arguments.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(17, 4, c.S1);
            }
            // A0 now holds the address of the shared block. Zero means no block exists, and then
            // nothing is done beyond the frame save and restore.
            c.A0 = mem.ReadU32((c.GP + 472u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, (c.GP + 472u), c.A0);
            }
            mem.WriteU32((c.SP + 24u), c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, (c.SP + 24u), c.RA);
            }
            // S0 is saved on both sides of this test, so the epilogue restore is balanced whether
            // or not a block exists.
            if ((c.A0 == 0u))
            {
                mem.WriteU32((c.SP + 16u), c.S0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(16, (c.SP + 16u), c.S0);
                }
            }
            else
            {
                mem.WriteU32((c.SP + 16u), c.S0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(16, (c.SP + 16u), c.S0);
                }
                // Word 0 is the value stored by the last call. If it already equals the request,
                // the routine skips straight to the epilogue without touching the stream.
                c.V0 = mem.ReadU32((c.A0 + 0u));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, (c.A0 + 0u), c.V0);
                }
                if ((c.V0 != c.S1))
                {
                    // For a nonzero request, S0 starts at 0. It becomes a scale only if the getvol
                    // path below produces one.
                    if ((c.S1 != 0u))
                    {
                        c.S0 = 0u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(16, 0, c.S0);
                        }
                    }
                    else
                    {
                        // Request of zero: word 0 is cleared and AudioMus_StopSong__Fi runs with
                        // A0 = 0. The stream-level code below is then skipped by the jump to the
                        // epilogue.
                        c.S0 = 0u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(16, 0, c.S0);
                        }
                        mem.WriteU32((c.A0 + 0u), 0u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(0, (c.A0 + 0u), 0u);
                        }
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(4, 16, c.A0);
                        }
                        // RA is given the address the MIPS code would return to, for any callee
                        // that reads or saves RA.
                        c.RA = 0x8007BC84u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        AudioMus_StopSong__Fi(c, m);
                        goto L_8001BEB8;
                    }
                    // A nonzero word at offset 32 enables the scale calculation. With zero there,
                    // S0 stays 0 and the plain path below runs.
                    c.V0 = mem.ReadU32((c.A0 + 32u));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, (c.A0 + 32u), c.V0);
                    }
                    if ((c.V0 != 0u))
                    {
                        // The word at offset 112 is the stream handle. A negative handle skips the
                        // SNDSTRM_getvol query entirely.
                        c.A0 = mem.ReadU32((c.A0 + 112u));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(4, (c.A0 + 112u), c.A0);
                        }
                        if (((int)c.A0 >= 0))
                        {
                            c.RA = 0x8007BCB4u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, c.RA);
                            }
                            // SNDSTRM_getvol takes the handle in A0 and leaves its result in V0,
                            // which is copied into A0 for the multiply.
                            SNDSTRM_getvol(c, m);
                            c.A0 = c.V0;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 2, c.A0);
                            }
                            // Only a positive result is scaled. A zero or negative one leaves S0
                            // at 0.
                            if (((int)c.A0 > 0))
                            {
                                c.V0 = mem.ReadU32((c.GP + 472u));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(2, (c.GP + 472u), c.V0);
                                }
                                // The pointer is reloaded because V0 was overwritten by the call.
                                // The old word 0 becomes the divisor, and it must be positive.
                                c.V1 = mem.ReadU32((c.V0 + 0u));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(3, (c.V0 + 0u), c.V1);
                                }
                                if (((int)c.V1 > 0))
                                {
                                    c.V0 = mem.ReadU32((c.V0 + 32u));
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(2, (c.V0 + 32u), c.V0);
                                    }
                                    r3 = c.V0;
                                    r4 = c.A0;
                                    // The signed 64-bit product is split into LO and HI the way
                                    // MIPS MULT does it. Only LO is read afterwards, so a product
                                    // beyond 32 bits keeps only its low half.
                                    rt = ((long)((int)r3) * (long)((int)r4));
                                    c.LO = (uint)rt;
                                    c.HI = (uint)(rt >> 32);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Mult(2, 4, c.HI, c.LO, r3, r4, true);
                                    }
                                    c.T0 = c.LO;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Mflo(8, c.T0, c.LO);
                                    }
                                    r7 = c.T0;
                                    r8 = c.V1;
                                    // With a zero divisor, LO and HI keep their earlier values.
                                    // The 0x80000000 / -1 pair is handled apart from the rest
                                    // because C# integer division would throw OverflowException
                                    // there.
                                    if ((r8 != 0u))
                                    {
                                        if (((r7 == 0x80000000u) && (r8 == 0xFFFFFFFFu)))
                                        {
                                            c.LO = 0x80000000u;
                                            c.HI = 0u;
                                        }
                                        else
                                        {
                                            c.LO = (uint)((int)r7 / (int)r8);
                                            c.HI = (uint)((int)r7 % (int)r8);
                                        }
                                    }
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Div(8, 3, c.HI, c.LO, r7, r8, true);
                                    }
                                    // These Bios.Break calls mirror the MIPS divide checks. They
                                    // fire on a zero divisor, or on a divisor of -1 with a
                                    // dividend of 0x80000000.
                                    if ((c.V1 == 0u))
                                    {
                                        Bios.Break(c, m);
                                    }
                                    c.At = 0xFFFFFFFFu;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(1, c.At);
                                    }
                                    if ((c.V1 != c.At))
                                    {
                                        c.At = 0x80000000u;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lui(1, c.At);
                                        }
                                    }
                                    else
                                    {
                                        c.At = 0x80000000u;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lui(1, c.At);
                                        }
                                        if ((c.T0 == c.At))
                                        {
                                            Bios.Break(c, m);
                                        }
                                    }
                                    // S0 = word32 × getvol / old word0, truncated toward zero. For
                                    // example, with word 32 = 100, getvol returning 50 and old
                                    // word 0 = 80, the result is 5000 / 80 = 62.
                                    c.S0 = c.LO;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Mflo(16, c.S0, c.LO);
                                    }
                                }
                            }
                        }
                    }
                    if ((c.S0 == 0u))
                    {
                        r9 = c.S1;
                        r10 = c.S0;
                        rt = ((long)((int)r9) * (long)((int)r10));
                        c.LO = (uint)rt;
                        c.HI = (uint)(rt >> 32);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Mult(17, 16, c.HI, c.LO, r9, r10, true);
                        }
                    }
                    else
                    {
                        // With a scale, the level sent is request × S0 / word32. Continuing the
                        // example, a request of 40 gives 40 × 62 = 2480, and 2480 / 100 = 24.
                        r14 = c.S1;
                        r15 = c.S0;
                        rt = ((long)((int)r14) * (long)((int)r15));
                        c.LO = (uint)rt;
                        c.HI = (uint)(rt >> 32);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Mult(17, 16, c.HI, c.LO, r14, r15, true);
                        }
                        c.V0 = mem.ReadU32((c.GP + 472u));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, (c.GP + 472u), c.V0);
                        }
                        c.V1 = c.LO;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Mflo(3, c.V1, c.LO);
                        }
                        c.A1 = mem.ReadU32((c.V0 + 32u));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(5, (c.V0 + 32u), c.A1);
                        }
                        r19 = c.V1;
                        r20 = c.A1;
                        // The same zero and overflow guards as the first division apply here, with
                        // the word at offset 32 as divisor.
                        if ((r20 != 0u))
                        {
                            if (((r19 == 0x80000000u) && (r20 == 0xFFFFFFFFu)))
                            {
                                c.LO = 0x80000000u;
                                c.HI = 0u;
                            }
                            else
                            {
                                c.LO = (uint)((int)r19 / (int)r20);
                                c.HI = (uint)((int)r19 % (int)r20);
                            }
                        }
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Div(3, 5, c.HI, c.LO, r19, r20, true);
                        }
                        if ((c.A1 == 0u))
                        {
                            Bios.Break(c, m);
                        }
                        c.At = 0xFFFFFFFFu;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(1, c.At);
                        }
                        if ((c.A1 != c.At))
                        {
                            c.At = 0x80000000u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(1, c.At);
                            }
                        }
                        else
                        {
                            c.At = 0x80000000u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(1, c.At);
                            }
                            if ((c.V1 == c.At))
                            {
                                Bios.Break(c, m);
                            }
                        }
                        c.A1 = c.LO;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Mflo(5, c.A1, c.LO);
                        }
                        // SNDSTRM_vol receives the handle in A0 and the scaled level in A1.
                        c.A0 = mem.ReadU32((c.V0 + 112u));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(4, (c.V0 + 112u), c.A0);
                        }
                        c.RA = 0x8007BD70u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        SNDSTRM_vol(c, m);
                        c.V0 = mem.ReadU32((c.GP + 472u));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, (c.GP + 472u), c.V0);
                        }
                        // SNDSTRM_autovol is then called with the handle, the scale S0 in A1 and 0
                        // in A2. The pointer and handle are reloaded because the earlier call may
                        // change argument registers.
                        c.A1 = c.S0;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(5, 16, c.A1);
                        }
                        c.A0 = mem.ReadU32((c.V0 + 112u));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(4, (c.V0 + 112u), c.A0);
                        }
                        c.A2 = 0u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(6, 0, c.A2);
                        }
                        c.RA = 0x8007BD84u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        SNDSTRM_autovol(c, m);
                        // The scaled path jumps past the plain SNDSTRM_vol call and goes straight
                        // to storing the request.
                        goto L_8001BF44;
                    }
                    // Plain path: the request is sent unchanged to SNDSTRM_vol. This happens only
                    // when the handle is non-negative and the word at offset 20 is not 2.
                    c.V0 = mem.ReadU32((c.GP + 472u));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, (c.GP + 472u), c.V0);
                    }
                    c.A0 = mem.ReadU32((c.V0 + 112u));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(4, (c.V0 + 112u), c.A0);
                    }
                    if (((int)c.A0 >= 0))
                    {
                        c.V1 = mem.ReadU32((c.V0 + 20u));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(3, (c.V0 + 20u), c.V1);
                        }
                        c.V0 = 2u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        if ((c.V1 != c.V0))
                        {
                            c.A1 = c.S1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(5, 17, c.A1);
                            }
                            c.RA = 0x8007BDBCu;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, c.RA);
                            }
                            SNDSTRM_vol(c, m);
                        }
                    }
                // Word 0 takes the request on every nonzero path. If word 0 was zero beforehand,
                // AudioMus_PlaySong__FPc then runs with A0 = 0, after the store.
                L_8001BF44:
                    c.V1 = mem.ReadU32((c.GP + 472u));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(3, (c.GP + 472u), c.V1);
                    }
                    c.V0 = mem.ReadU32((c.V1 + 0u));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, (c.V1 + 0u), c.V0);
                    }
                    if ((c.V0 == 0u))
                    {
                        mem.WriteU32((c.V1 + 0u), c.S1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(17, (c.V1 + 0u), c.S1);
                        }
                        c.A0 = 0u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(4, 0, c.A0);
                        }
                        c.RA = 0x8007BDE0u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        AudioMus_PlaySong__FPc(c, m);
                    }
                    else
                    {
                        mem.WriteU32((c.V1 + 0u), c.S1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(17, (c.V1 + 0u), c.S1);
                        }
                    }
                }
            }
            // Shared exit: RA, S1 and S0 are restored from the frame and the 32 bytes are
            // released. The StopSong path also jumps here.
            L_8001BEB8:
            c.RA = mem.ReadU32((c.SP + 24u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, (c.SP + 24u), c.RA);
            }
            c.S1 = mem.ReadU32((c.SP + 20u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, (c.SP + 20u), c.S1);
            }
            c.S0 = mem.ReadU32((c.SP + 16u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, (c.SP + 16u), c.S0);
            }
            // r31 keeps the pre-release SP for the Pgxp record of the frame release.
            r31 = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, r31);
            }
        }

        /// <summary>
        /// Entry point for slot 564. It follows the same pattern: a delegate in __HookSlots[564]
        /// runs in place of the _Orig body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(564)]
        public static void AudioMus_AutoVolume__Fii(CpuContext c, IMemory m)
        {
            global::System.Action<CpuContext, IMemory> hook = __HookSlots[564];
            if (hook != null) { hook(c, m); return; }
            AudioMus_AutoVolume__Fii_Orig(c, m);
        }

        /// <summary>
        /// Takes a first argument in A0, kept in S1, and a target value in A1, kept in S0. Nothing
        /// changes if the block is absent or word 0 already equals the target. A zero target clears
        /// word 0 and stops the song. A nonzero target is stored in word 0, starting the song first
        /// if word 0 was zero. SNDSTRM_autovol(handle, first, target) may then run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AudioMus_AutoVolume__Fii_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint r3 = default;
            uint r29 = default;
            c.V0 = mem.ReadU32((c.GP + 472u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, (c.GP + 472u), c.V0);
            }
            r29 = c.SP;
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, r29);
            }
            mem.WriteU32((c.SP + 20u), c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, (c.SP + 20u), c.S1);
            }
            c.S1 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(17, 4, c.S1);
            }
            mem.WriteU32((c.SP + 16u), c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, (c.SP + 16u), c.S0);
            }
            c.S0 = c.A1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 5, c.S0);
            }
            // RA is saved on both paths so that the common epilogue can restore it.
            if ((c.V0 == 0u))
            {
                mem.WriteU32((c.SP + 24u), c.RA);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(31, (c.SP + 24u), c.RA);
                }
            }
            else
            {
                mem.WriteU32((c.SP + 24u), c.RA);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(31, (c.SP + 24u), c.RA);
                }
                c.V1 = mem.ReadU32((c.V0 + 0u));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, (c.V0 + 0u), c.V1);
                }
                // V1 is the old word 0. Equality with the target ends the routine with no calls.
                if ((c.V1 != c.S0))
                {
                    // Zero target: word 0 is cleared and AudioMus_StopSong__Fi runs with A0 = 0.
                    // The SNDSTRM_autovol part is then skipped.
                    if ((c.S0 == 0u))
                    {
                        mem.WriteU32((c.V0 + 0u), 0u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(0, (c.V0 + 0u), 0u);
                        }
                        c.A0 = 0u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(4, 0, c.A0);
                        }
                        c.RA = 0x8007BE44u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        AudioMus_StopSong__Fi(c, m);
                    }
                    else
                    {
                        // Going from zero to a nonzero target stores the target and then calls
                        // AudioMus_PlaySong__FPc with A0 = 0. Changing one nonzero value to
                        // another only stores it.
                        if ((c.V1 == 0u))
                        {
                            mem.WriteU32((c.V0 + 0u), c.S0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(16, (c.V0 + 0u), c.S0);
                            }
                            c.A0 = 0u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 0, c.A0);
                            }
                            c.RA = 0x8007BE60u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, c.RA);
                            }
                            AudioMus_PlaySong__FPc(c, m);
                        }
                        else
                        {
                            mem.WriteU32((c.V0 + 0u), c.S0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(16, (c.V0 + 0u), c.S0);
                            }
                        }
                        // The pointer is reloaded because A0 was cleared for the PlaySong call on
                        // one path, and callees may change argument registers.
                        c.A0 = mem.ReadU32((c.GP + 472u));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(4, (c.GP + 472u), c.A0);
                        }
                        c.V1 = mem.ReadU32((c.A0 + 20u));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(3, (c.A0 + 20u), c.V1);
                        }
                        c.V0 = 2u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        // SNDSTRM_autovol runs only when the word at offset 20 is not 2, the word
                        // at offset 32 is zero, and the handle at offset 112 is non-negative. For
                        // example, a value of 2 at offset 20 skips it.
                        if ((c.V1 != c.V0))
                        {
                            c.V0 = mem.ReadU32((c.A0 + 32u));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, (c.A0 + 32u), c.V0);
                            }
                            if ((c.V0 == 0u))
                            {
                                c.A0 = mem.ReadU32((c.A0 + 112u));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(4, (c.A0 + 112u), c.A0);
                                }
                                // With a negative handle, A1 is loaded but no call follows, so the
                                // routine just returns.
                                if (((int)c.A0 < 0))
                                {
                                    c.A1 = c.S1;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(5, 17, c.A1);
                                    }
                                }
                                else
                                {
                                    c.A1 = c.S1;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(5, 17, c.A1);
                                    }
                                    c.A2 = c.S0;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(6, 16, c.A2);
                                    }
                                    c.RA = 0x8007BEACu;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(31, c.RA);
                                    }
                                    // The arguments are the handle in A0, the first argument in A1
                                    // and the target in A2.
                                    SNDSTRM_autovol(c, m);
                                }
                            }
                        }
                    }
                }
            }
            // RA, S1 and S0 are restored and the 32-byte frame is released. Every path ends here.
            c.RA = mem.ReadU32((c.SP + 24u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, (c.SP + 24u), c.RA);
            }
            c.S1 = mem.ReadU32((c.SP + 20u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, (c.SP + 20u), c.S1);
            }
            c.S0 = mem.ReadU32((c.SP + 16u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, (c.SP + 16u), c.S0);
            }
            r3 = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, r3);
            }
        }

        /// <summary>
        /// Entry point for slot 565. A delegate in __HookSlots[565] replaces the _Orig body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(565)]
        public static void AudList_PurgeAudio__Fv(CpuContext c, IMemory m)
        {
            global::System.Action<CpuContext, IMemory> hook = __HookSlots[565];
            if (hook != null) { hook(c, m); return; }
            AudList_PurgeAudio__Fv_Orig(c, m);
        }

        /// <summary>
        /// Reads the word at GP+488 and, if it is nonzero, passes it to purgememadr in A0. Only RA
        /// is saved, in a 24-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AudList_PurgeAudio__Fv_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint r29 = default;
            uint r31 = default;
            // The word at GP+488 is loaded straight into A0, so it is both the zero test and the
            // argument to purgememadr.
            c.A0 = mem.ReadU32((c.GP + 488u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, (c.GP + 488u), c.A0);
            }
            r29 = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, r29);
            }
            // A zero word skips the purge. The frame is still set up and torn down, and RA is
            // stored on both paths.
            if ((c.A0 == 0u))
            {
                mem.WriteU32((c.SP + 16u), c.RA);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(31, (c.SP + 16u), c.RA);
                }
            }
            else
            {
                mem.WriteU32((c.SP + 16u), c.RA);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(31, (c.SP + 16u), c.RA);
                }
                // The return address is loaded before purgememadr for any callee that reads RA.
                c.RA = 0x8007BED8u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                purgememadr(c, m);
            }
            // RA is restored and the 24 bytes are released. r31 keeps the old SP for the Pgxp
            // record.
            c.RA = mem.ReadU32((c.SP + 16u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, (c.SP + 16u), c.RA);
            }
            r31 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, r31);
            }
        }

        /// <summary>
        /// Entry point for slot 566. A delegate in __HookSlots[566] runs instead of
        /// AudList_LoadAudioFile__Fi_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(566)]
        public static void AudList_LoadAudioFile__Fi(CpuContext c, IMemory m)
        {
            global::System.Action<CpuContext, IMemory> hook = __HookSlots[566];
            // When the hook runs, the original is not called, so the hook alone decides what
            // happens with the argument in the context registers.
            if (hook != null) { hook(c, m); return; }
            AudList_LoadAudioFile__Fi_Orig(c, m);
        }

    }
}
