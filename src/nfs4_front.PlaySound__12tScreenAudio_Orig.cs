/*
 * Updates the audio state of the object passed in A0 on each call. It restarts the music track
 * when the requested track index differs from the one last started, and it applies a music volume.
 * When a setting byte differs from the copy cached in the object, it pushes a sound-system option
 * change. It then runs a small state machine that picks a sample byte and a parameter for one of
 * five modes and either plays a sound, starts speech or stops the current sound. The object keeps
 * its track indices, cached setting, state halfword and sound handle at fixed offsets, and several
 * globals near 0x80110000 and 0x80140000 are shared with the callees. S0 to S4 and RA are saved in
 * a 112-byte stack frame on entry and restored at L14.
 */
using System.Runtime.CompilerServices;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Arguments arrive in c.A0, and callees take theirs in A0 to A3 plus the stack slot at
        /// SP+16. Every guest access goes through memory m.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PlaySound__12tScreenAudio_Orig(CpuContext c, IMemory m)
        {
            // Guest memory is accessed through PSMemory, and the explicit cast throws
            // InvalidCastException if m is some other IMemory.
            var r = (PSMemory)m;

            // The word at 0x80050000+7904 is a pointer P. Its field at +10068 gates the music step
            // and its field at +10216 selects the mode later. P is read again before the mode step
            // because V0 has been reused by then.
            c.V0 = 0x80050000u;
            // Each PgxpCpu call runs only when Pgxp.CpuTracking is set. It receives register
            // numbers and the values already stored in c, so the results in c are computed before
            // it.
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = r.ReadU32((c.V0 + 7904));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V0 + 7904), c.V0);
            {
                // Reserves 112 bytes. RA goes at +108 and S0 to S4 at +88 to +104. The buffer at
                // +24 is passed to SNDSYS_getopts and SNDSYS_setopts, and +16 is the
                // fifth-argument slot for AudioCmn_PlaySound.
                uint __tmp_sp = c.SP;
                c.SP = (c.SP - 112);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -112, c.SP, __tmp_sp);
            }
            r.WriteU32((c.SP + 108), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + 108), c.RA);
            r.WriteU32((c.SP + 104), c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (c.SP + 104), c.S4);
            r.WriteU32((c.SP + 100), c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (c.SP + 100), c.S3);
            r.WriteU32((c.SP + 96), c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (c.SP + 96), c.S2);
            r.WriteU32((c.SP + 92), c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (c.SP + 92), c.S1);
            r.WriteU32((c.SP + 88), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP + 88), c.S0);
            c.V0 = r.ReadU32((c.V0 + 10068));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V0 + 10068), c.V0);
            // A zero field at P+10068 skips the whole track block. S1 is set to the object pointer
            // on both branches because every later step addresses the object through S1.
            if (c.V0 == 0)
            {
                c.S1 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            }
            else
            {
                c.S1 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
                // The halfword at +112 is the track index last started and +116 the one requested.
                // Both are sign-extended, and the track is restarted only when they differ.
                c.V1 = (uint)(int)(short)r.ReadU16((c.S1 + 112));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.S1 + 112), c.V1);
                c.V0 = (uint)(int)(short)r.ReadU16((c.S1 + 116));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S1 + 116), c.V0);
                if (c.V1 == c.V0)
                {
                    c.V0 = 0x80110000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // Equal indices jump to L0 with V0 already holding 0x80110000, the same value
                    // the other path loads before L0.
                    goto L0;
                }
                c.V0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A0 = 0xAu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 0x80045E60u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.AudioMus_StopSong__Fi(c, m);
                // The song pointer comes from a table of 64-byte entries whose base is the word at
                // object+120. The entry is base + index*64 and the pointer sits at +8 of it.
                // Example: base B and index 3 give entry B+0xC0, so A0 is read from B+0xC8.
                c.V0 = (uint)(int)(short)r.ReadU16((c.S1 + 116));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S1 + 116), c.V0);
                c.V1 = r.ReadU32((c.S1 + 120));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.S1 + 120), c.V1);
                {
                    uint __rhs = c.V0;
                    c.V0 = c.V0 << 6;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 6, c.V0, __rhs);
                }
                {
                    uint __tmp_lhs = c.V1;
                    uint __tmp_rhs = c.V0;
                    c.V1 = (uint)((int)__tmp_lhs + (int)__tmp_rhs);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __tmp_lhs, __tmp_rhs);
                }
                c.A0 = r.ReadU32((c.V1 + 8));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.V1 + 8), c.A0);
                c.RA = 0x80045E7Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.AudioMus_PlaySong__FPc(c, m);
                // Copying +116 into +112 marks the request as served so the next call skips the
                // restart. This read is not sign-extended, but only the low 16 bits are written
                // back, so the stored value is the same.
                c.V0 = r.ReadU16((c.S1 + 116));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S1 + 116), c.V0);
                r.WriteU16((c.S1 + 112), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.S1 + 112), c.V0);
            }
            // Both branches reach L0 with V0 = 0x80110000. S2 becomes the base of a block at
            // 0x80110000+22712, so S2+833, +835 and +838 are the same bytes as 0x80110000+23545,
            // +23547 and +23550.
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            L0:
            uint __lui_v0_0 = c.V0;
            c.S2 = (c.V0 + 22712);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 2, 22712, c.S2, __lui_v0_0);
            // The music volume is (35 * v) >> 6, built as ((v*8 + v)*4 - v) followed by an
            // arithmetic shift right by 6. Example: v = 100 gives 800, 900, 3600, 3500, and 3500
            // >> 6 = 54 is passed in A0.
            c.V0 = (uint)r.ReadU8((c.S2 + 833));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            {
                uint __rhs = c.V0;
                c.A0 = c.V0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 3, c.A0, __rhs);
            }
            {
                uint __tmp_lhs = c.A0;
                uint __tmp_rhs = c.V0;
                c.A0 = (uint)((int)__tmp_lhs + (int)__tmp_rhs);
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, __tmp_lhs, __tmp_rhs);
            }
            {
                uint __rhs = c.A0;
                c.A0 = c.A0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, __rhs);
            }
            {
                uint __tmp_lhs = c.A0;
                uint __tmp_rhs = c.V0;
                c.A0 = (uint)((int)__tmp_lhs - (int)__tmp_rhs);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, __tmp_lhs, __tmp_rhs);
            }
            {
                uint __rhs = c.A0;
                c.A0 = (uint)((int)c.A0 >> 6);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 6, c.A0, __rhs);
            }
            c.RA = 0x80045EB0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.AudioMus_Volume__Fi(c, m);
            // The byte at block+835 is stored as a whole word into the global at 0x80140000-9904.
            c.V1 = (uint)r.ReadU8((c.S2 + 835));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            r.WriteU32((c.V0 - 9904), c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (c.V0 - 9904), c.V1);
            // Object+102 caches the last applied value of the block+838 setting, and the option
            // update runs only when they differ. The byte written back to +102 afterwards is read
            // from 0x80110000+23550, the same address as block+838.
            c.V1 = (uint)r.ReadU8((c.S2 + 838));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = (uint)r.ReadU8((c.S1 + 102));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V1 == c.V0)
            {
                c.S4 = 0x80140000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(20, c.S4);
            }
            else
            {
                c.S4 = 0x80140000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(20, c.S4);
                // Before the options are read, the global at 0x80140000-9880 is set to 1, the
                // global at 0x80140000-6172 is cleared and the object state at +104 becomes 1.
                uint __tmp_sp = c.SP;
                c.A0 = (c.SP + 24);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, __tmp_sp);
                c.S0 = 0x1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                c.S3 = 0x80140000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
                r.WriteU32((c.S4 - 9880), c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.S4 - 9880), c.S0);
                r.WriteU32((c.S3 - 6172), 0x0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.S3 - 6172), 0x0u);
                r.WriteU16((c.S1 + 104), (ushort)c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(16, (c.S1 + 104), c.S0);
                c.RA = 0x80045EECu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.SNDSYS_getopts(c, m);
                // The setting byte is read again after SNDSYS_getopts. A value of 1 writes 1 to
                // buffer offset 16 (SP+40 = SP+24+16), clears the -9880 global and sets state 2. A
                // value of 0 writes 2 to offset 16. Any other value writes 2 to offset 16 and sets
                // the -6172 global to 1.
                c.V0 = (uint)r.ReadU8((c.S2 + 838));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 == c.S0)
                {
                    c.V0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                    r.WriteU8((c.SP + 40), (byte)c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 40), c.S0);
                    c.V0 = 0x2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    r.WriteU32((c.S4 - 9880), 0x0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.S4 - 9880), 0x0u);
                    r.WriteU16((c.S1 + 104), (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.S1 + 104), c.V0);
                }
                else if (c.V0 == 0)
                {
                    c.V0 = 0x2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    r.WriteU8((c.SP + 40), (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 40), c.V0);
                }
                else
                {
                    c.V0 = 0x2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    r.WriteU8((c.SP + 40), (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 40), c.V0);
                    r.WriteU32((c.S3 - 6172), c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.S3 - 6172), c.S0);
                }
                // The same SP+24 buffer, changed only at offset 16 here, is handed to
                // SNDSYS_setopts.
                uint __tmp_sp2 = c.SP;
                c.A0 = (c.SP + 24);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, __tmp_sp2);
                c.RA = 0x80045F3Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.SNDSYS_setopts(c, m);
                c.V0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = (uint)r.ReadU8((c.V0 + 23550));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                r.WriteU8((c.S1 + 102), (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.S1 + 102), c.V0);
            }
            // The mode M is the signed halfword at P+10216. Zero, negative values and 6 or more
            // fall through to the stop path below. Values 1 to 5 each pick a sample byte into S2
            // and a parameter into S0.
            c.V0 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = r.ReadU32((c.V0 + 7904));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V0 + 7904), c.V0);
            c.V1 = (uint)(int)(short)r.ReadU16((c.V0 + 10216));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.V0 + 10216), c.V1);
            // The signed compare makes a negative halfword count as out of range rather than as a
            // large unsigned value.
            if ((int)c.V1 <= 0)
            {
                c.V0 = 0x0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
            else
            {
                c.V0 = 0x0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                {
                    uint __lhs = c.V1;
                    c.V0 = ((int)c.V1 < (int)0x6) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 0x6, c.V0, __lhs);
                }
            }
            if (c.V0 == 0)
            {
                c.V0 = 0x2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 0x2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Every mode path sets S3 = 1, so a state of 0 at L6 reaches the play step without
                // calling SNDover. Mode 2 takes the byte at 0x80110000+23548 and a computed
                // parameter.
                if (c.V1 == c.V0)
                {
                    c.S3 = 0x1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                }
                else
                {
                    c.S3 = 0x1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                    {
                        uint __lhs = c.V1;
                        // For the other modes: 1 goes to L1 (byte +23546, S0 = 31), 3 to L2 (byte
                        // +23547, S0 = -1), 4 to L3 (byte +23549, S0 = 30) and 5 to L4 (byte
                        // +23546, computed parameter).
                        c.V0 = ((int)c.V1 < (int)0x3) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 0x3, c.V0, __lhs);
                    }
                    if (c.V0 == 0)
                    {
                        c.V0 = 0x3u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 0x3u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 == c.S3)
                        {
                            c.V0 = 0x80110000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            goto L1;
                        }
                        c.V0 = 0x80110000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        goto L4;
                    }
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 0x4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        goto L2;
                    }
                    c.V0 = 0x4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 0x80110000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        goto L3;
                    }
                    c.V0 = 0x80110000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    goto L4;
                    L1:
                    c.S2 = (uint)r.ReadU8((c.V0 + 23546));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(18);
                    c.S0 = 0x1Fu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                    goto L6;
                }
                c.V0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.S2 = (uint)r.ReadU8((c.V0 + 23548));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(18);
                goto L5;
                L2:
                c.V0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.S2 = (uint)r.ReadU8((c.V0 + 23547));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(18);
                // S0 = -1 is the value that later sends this mode to FeAudio_AsyncPlaySpeech
                // instead of AudioCmn_PlaySound.
                c.S0 = 0xFFFFFFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                goto L6;
                L3:
                c.V0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.S2 = (uint)r.ReadU8((c.V0 + 23549));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(18);
                c.S0 = 0x1Eu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                goto L6;
                L4:
                c.S2 = (uint)r.ReadU8((c.V0 + 23546));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(18);
                L5:
                c.RA = 0x80045FF8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The V0 result of func_800EB430 is reduced modulo 6 by signed division through
                // the multiplier 0x2AAAAAAB. The high word of the product minus the sign bit of V0
                // gives the truncated quotient q, and V0 - 6q gives the remainder.
                nfs4_nfs4.func_800EB430(c, m);
                c.V1 = 0x2AAA0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                {
                    uint __lui_v1 = c.V1;
                    c.V1 = (c.V1 | 0xAAAB);
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 0xAAAB, c.V1, __lui_v1);
                }
                {
                    uint __tmp_lhs = c.V0;
                    uint __tmp_rhs = c.V1;
                    long __result = (long)(int)__tmp_lhs * (long)(int)__tmp_rhs;
                    c.LO = (uint)__result;
                    c.HI = (uint)(__result >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, __tmp_lhs, __tmp_rhs, true);
                }
                {
                    uint __tmp = c.V0;
                    c.A0 = (uint)((int)c.V0 >> 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 31, c.A0, __tmp);
                }
                c.T0 = c.HI;
                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
                {
                    uint __tmp_lhs = c.T0;
                    uint __tmp_rhs = c.A0;
                    c.A0 = (uint)((int)__tmp_lhs - (int)__tmp_rhs);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 8, 4, c.A0, __tmp_lhs, __tmp_rhs);
                }
                {
                    uint __rhs = c.A0;
                    c.V1 = c.A0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 1, c.V1, __rhs);
                }
                {
                    uint __tmp_lhs = c.V1;
                    uint __tmp_rhs = c.A0;
                    c.V1 = (uint)((int)__tmp_lhs + (int)__tmp_rhs);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, __tmp_lhs, __tmp_rhs);
                }
                {
                    uint __rhs = c.V1;
                    c.V1 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, __rhs);
                }
                {
                    uint __tmp_lhs = c.V0;
                    uint __tmp_rhs = c.V1;
                    c.V0 = (uint)((int)__tmp_lhs - (int)__tmp_rhs);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __tmp_lhs, __tmp_rhs);
                }
                {
                    // S0 = remainder + 41, so a non-negative result gives 41 to 46. Example: 20
                    // gives q = 3, 20 - 18 = 2 and S0 = 43. A negative input such as -7 gives q =
                    // -1, remainder -1 and S0 = 40.
                    uint __tmp_lhs = c.V0;
                    uint __tmp_rhs = 0x29;
                    c.S0 = (uint)((int)__tmp_lhs + (int)__tmp_rhs);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, 0x29, c.S0, __tmp_lhs);
                }
                L6:
                c.V1 = (uint)(int)(short)r.ReadU16((c.S1 + 104));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.S1 + 104), c.V1);
                c.V0 = 0x80140000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                if (c.V1 != 0)
                {
                    r.WriteU32((c.V0 - 9912), c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (c.V0 - 9912), c.S2);
                }
                else
                {
                    r.WriteU32((c.V0 - 9912), c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (c.V0 - 9912), c.S2);
                    c.V0 = 0x80110000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // State 0 starts a new cycle. The state becomes 2 when the setting byte at
                    // 0x80110000+23550 is 1, and 1 otherwise. S3 keeps its 1, so the play step
                    // runs.
                    c.V1 = (uint)r.ReadU8((c.V0 + 23550));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = 0x1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 != c.V0)
                    {
                        c.A0 = 0x1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    }
                    else
                    {
                        c.A0 = 0x1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        c.A0 = 0x2u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    }
                    r.WriteU16((c.S1 + 104), (ushort)c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(4, (c.S1 + 104), c.A0);
                    goto L7;
                }
                // With a non-zero state, SNDover gets the handle at object+108 and its V0 result
                // goes into S3. A zero result skips the play step and goes on to L13.
                c.A0 = (uint)r.ReadU32((c.S1 + 108));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.S1 + 108), c.A0);
                c.RA = 0x80046060u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.SNDover(c, m);
                c.S3 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
                L7:
                if (c.S3 == 0)
                {
                    c.V0 = 0x80050000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 0x80050000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // A sound is started only when the halfword at 0x80050000+6624 is zero. The
                    // unsigned read does not matter here because only the zero test uses it.
                    c.V0 = r.ReadU16((c.V0 + 6624));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.V0 + 6624), c.V0);
                    if (c.V0 == 0)
                    {
                        if (c.S0 == 0)
                        {
                            c.A0 = 0x1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        }
                        else
                        {
                            c.A0 = 0x1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            // The state advances and A2 is set per state, with s the setting byte
                            // at 0x80110000+23550. State 1 becomes 2 if s is 2, else 3, with A2 =
                            // 0xC000. State 2 becomes 2 if s is 1, else 3, with A2 = 0. State 3
                            // becomes 4 if s is 2, else 1, with A2 = 0x3FFF. State 4 becomes 1
                            // with A2 = 0x8000. Any other state is left unchanged with A2 = 0.
                            c.V1 = (uint)(int)(short)r.ReadU16((c.S1 + 104));
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.S1 + 104), c.V1);
                            if (c.V1 != c.A0)
                            {
                                c.A2 = 0x0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                            }
                            else
                            {
                                c.A2 = 0x0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                                uint __lui_a2_0 = 0x0u;
                                c.A2 = (0x0u | 0xC000);
                                if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 0, 0xC000, c.A2, __lui_a2_0);
                                c.V0 = 0x80110000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                c.V1 = (uint)r.ReadU8((c.V0 + 23550));
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                c.V0 = 0x2u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                if (c.V1 != c.V0)
                                {
                                    c.A0 = 0x3u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                    goto L10;
                                }
                                c.A0 = 0x3u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                c.A0 = c.V0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                                goto L10;
                            }
                            c.A1 = 0x2u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            if (c.V1 != c.A1)
                            {
                                c.V0 = 0x3u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                            else
                            {
                                c.V0 = 0x3u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                c.V0 = 0x80110000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                c.V0 = (uint)r.ReadU8((c.V0 + 23550));
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                if (c.V0 != c.A0)
                                {
                                    c.V1 = 0x3u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                                    goto L8;
                                }
                                c.V1 = 0x3u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                                c.V1 = c.A1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
                                goto L8;
                            }
                            if (c.V1 != c.V0)
                            {
                                c.V0 = 0x4u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                goto L9;
                            }
                            c.V0 = 0x4u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.A2 = 0x3FFFu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                            c.V0 = 0x80110000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = (uint)r.ReadU8((c.V0 + 23550));
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            if (c.V0 != c.A1)
                            {
                                c.V1 = 0x1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                            }
                            else
                            {
                                c.V1 = 0x1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                                c.V1 = 0x4u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                            }
                            L8:
                            r.WriteU16((c.S1 + 104), (ushort)c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (c.S1 + 104), c.V1);
                            goto L11;
                            L9:
                            if (c.V1 != c.V0)
                            {
                                c.V0 = 0xFFFFFFFFu;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                goto L12;
                            }
                            c.V0 = 0xFFFFFFFFu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            uint __lui_a2_1 = 0x0u;
                            c.A2 = (0x0u | 0x8000);
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 0, 0x8000, c.A2, __lui_a2_1);
                            L10:
                            r.WriteU16((c.S1 + 104), (ushort)c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, (c.S1 + 104), c.A0);
                            L11:
                            c.V0 = 0xFFFFFFFFu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            L12:
                            if (c.S0 != c.V0)
                            {
                                c.A1 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                            }
                            else
                            {
                                c.A1 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                c.A0 = 0x2u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                c.A1 = 0x3u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                c.RA = 0x80046130u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                FeAudio_AsyncPlaySpeech__Fii(c, m);
                                r.WriteU32((c.S1 + 108), 0x0u);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.S1 + 108), 0x0u);
                                goto L13;
                            }
                            c.V0 = 0x80110000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            // AudioCmn_PlaySound gets A0 = the word at 0x80110000-1172, A1 = S0,
                            // A2 from the state step, A3 = the sample byte S2, and 0x40 as its
                            // fifth argument in the SP+16 slot. Its V0 result is kept at
                            // object+108 as the handle later given to SNDover and SNDstop.
                            c.A0 = (uint)r.ReadU32((c.V0 - 1172));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.V0 - 1172), c.A0);
                            c.V0 = 0x40u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.A3 = c.S2;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 18, c.A3);
                            r.WriteU32((c.SP + 16), c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 16), c.V0);
                            c.RA = 0x80046150u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            nfs4_nfs4.AudioCmn_PlaySound__Fiiiii(c, m);
                            r.WriteU32((c.S1 + 108), c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S1 + 108), c.V0);
                        }
                    }
                }
                L13:
                c.V0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // L13 is reached from every path out of the mode step and puts the byte at
                // 0x80110000+23546 back into the -9912 global.
                c.V1 = (uint)r.ReadU8((c.V0 + 23546));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 0x80140000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                r.WriteU32((c.V0 - 9912), c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (c.V0 - 9912), c.V1);
                goto L14;
            }
            // For modes outside 1 to 5, a non-zero state writes the +23546 byte to the -9912
            // global, calls SNDstop with the handle at object+108 and resets the state to 0. A
            // zero state does nothing.
            c.V0 = (uint)(int)(short)r.ReadU16((c.S1 + 104));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S1 + 104), c.V0);
            if (c.V0 == 0)
            {
                c.V0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A0 = (uint)r.ReadU32((c.S1 + 108));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.S1 + 108), c.A0);
                c.V1 = (uint)r.ReadU8((c.V0 + 23546));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 0x80140000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                r.WriteU32((c.V0 - 9912), c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (c.V0 - 9912), c.V1);
                c.RA = 0x8004618Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.SNDstop(c, m);
                r.WriteU16((c.S1 + 104), (ushort)0x0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S1 + 104), 0x0);
            }
            L14:
            c.RA = r.ReadU32((c.SP + 108));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP + 108), c.RA);
            c.S4 = r.ReadU32((c.SP + 104));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (c.SP + 104), c.S4);
            c.S3 = r.ReadU32((c.SP + 100));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (c.SP + 100), c.S3);
            c.S2 = r.ReadU32((c.SP + 96));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (c.SP + 96), c.S2);
            c.S1 = r.ReadU32((c.SP + 92));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (c.SP + 92), c.S1);
            c.S0 = r.ReadU32((c.SP + 88));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (c.SP + 88), c.S0);
            {
                uint __tmp_sp = c.SP;
                c.SP = (c.SP + 112);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 112, c.SP, __tmp_sp);
            }
        }
    }
}
