/*
 * Runs one audio housekeeping pass: it calls systemtask, then works through byte flags and words
 * in a block at 2147811328 plus 6608, and a word at 2147811328 plus 6576. Byte +16 gates polling
 * getasyncreadstatus on the word at +32. Byte +17 gates stopping the handle at +12, removing the
 * bank at +8 and purging the buffers at +20, +24 and +28. Byte +18 gates a call to
 * Feaudio_StartPatch__FP10SPEECHINFO. A nonzero word at 6576 triggers a full teardown that also
 * sets music volume and clears every flag. The steps run in a fixed order, so flags changed early
 * are seen later in the same pass.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class nfs4_front
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FeAudio_systemtask__Fi_Orig(CpuContext c, IMemory m)
    {
        // Callees get arguments in A0 to A2 and return their result in V0. When Pgxp.CpuTracking
        // is on, each register or memory step is mirrored to PgxpCpu.
        var b = (PSMemory)m;
        var sp        = c.SP;
        // Opens a 24-byte frame. RA and S0 are saved at +20 and +16 and restored just before
        // returning, because every nested call below overwrites them.
        c.SP          = c.SP - 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, sp);
        b.WriteU32(c.SP + 20u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
        b.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        // Each call is preceded by storing a fixed return address in RA.
        c.RA        = 2147572352u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.systemtask(c, m);
        c.V0        = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var _16     = c.V0;
        // S0 now holds the block address, 2147811328 + 6608. Fields below are named by their
        // offset from it.
        c.S0        = c.V0 + 6608u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, unchecked((short)6608), c.S0, _16);
        // Step 1: this only runs when byte +16 is set, and then checks once, without waiting,
        // whether the read at +32 has finished.
        c.V0        = b.ReadU8(c.S0 + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 == 0u)
        {
            c.V0    = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            c.V0    = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A0    = b.ReadU32(c.S0 + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 32u, c.A0);
            c.RA    = 2147572388u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // A nonzero status clears +16 and sets +18 to 1. That arms the
            // Feaudio_StartPatch__FP10SPEECHINFO check at the end of this same pass.
            nfs4_nfs4.getasyncreadstatus(c, m);
            if (c.V0 == 0u)
            {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                b.WriteU8(c.S0 + 16u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 16u, 0u);
                b.WriteU8(c.S0 + 18u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 18u, c.V0);
            }
            c.V0    = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        var _18     = c.V0;
        c.S0        = c.V0 + 6608u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, unchecked((short)6608), c.S0, _18);
        // Step 2: this only runs when byte +17 is set, and acts only if SNDover, given the handle
        // at +12, returns nonzero.
        c.V0        = b.ReadU8(c.S0 + 17u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 == 0u)
        {
            c.V0    = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            c.V0    = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A0    = b.ReadU32(c.S0 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 12u, c.A0);
            c.RA    = 2147572440u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.SNDover(c, m);
            if (c.V0 == 0u)
            {
                c.A1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            }
            else
            {
                c.A1    = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                // The handle at +12 is passed to SNDautovol with A1 = 0 and A2 = 0xFFFFFFFF.
                c.A0    = b.ReadU32(c.S0 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 12u, c.A0);
                c.A2    = 4294967295u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.RA    = 2147572460u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.SNDautovol(c, m);
                // The word at +8 goes to SNDbankremove and is zeroed further down on both sides of
                // the mask test.
                c.A0    = b.ReadU32(c.S0 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 8u, c.A0);
                c.RA    = 2147572472u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.SNDbankremove(c, m);
                // Each buffer pointer is purged only when nonzero and is zeroed right after. This
                // keeps a later pass, or the teardown below, from purging it a second time.
                c.A0    = b.ReadU32(c.S0 + 28u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 28u, c.A0);
                if (c.A0 != 0u)
                {
                    c.RA = 2147572496u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.purgememadr(c, m);
                    b.WriteU32(c.S0 + 28u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 28u, 0u);
                }
                c.A0    = b.ReadU32(c.S0 + 20u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 20u, c.A0);
                if (c.A0 != 0u)
                {
                    c.RA = 2147572524u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.purgememadr(c, m);
                    b.WriteU32(c.S0 + 20u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 20u, 0u);
                }
                // Here, unlike step 1, a still-pending read at +32 is waited out before +16 is
                // cleared.
                c.V0    = b.ReadU8(c.S0 + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 == 0u)
                {
                    c.V0 = 16711680u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 16711680u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // The wait has no exit but a nonzero getasyncreadstatus result. Each pass
                    // calls Interrupts.Poll first and then systemtask with A0 = 0.
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.A0 = b.ReadU32(c.S0 + 32u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 32u, c.A0);
                        c.RA = 2147572556u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        nfs4_nfs4.getasyncreadstatus(c, m);
                        // V0 is set to 1 as the loop exits, and that 1 is the value stored into
                        // byte +18 below.
                        if (c.V0 != 0u) { c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); break; }
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.A0 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                        c.RA = 2147572572u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        nfs4_nfs4.systemtask(c, m);
                    }
                    b.WriteU8(c.S0 + 16u, (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 16u, 0u);
                    b.WriteU8(c.S0 + 18u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 18u, c.V0);
                    c.V0 = 16711680u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                c.V1    = 2147811328u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                var _30 = c.V1;
                c.V1    = c.V1 + 6608u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)6608), c.V1, _30);
                // Byte +17 is cleared first. It lies inside the word read next, so it cannot
                // affect the mask test.
                b.WriteU8(c.V1 + 17u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 17u, 0u);
                c.A0    = b.ReadU32(c.V1 + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 16u, c.A0);
                var _32 = c.V0;
                // V0 was loaded with 16711680 (0x00FF0000), and ORing 255 gives 0x00FF00FF. The
                // AND keeps only bits 0–7 and 16–23 of the word at +16.
                c.V0    = c.V0 | 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)255, c.V0, _32);
                var _34 = c.A0;
                var _36 = c.V0;
                c.A0    = _34 & _36;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 2, c.A0, _34, _36);
                // If any kept bit is set, only +8 is zeroed. If all are clear, the word at
                // 2147811328 + 6576 is set to 1, which requests the teardown in step 3 of this
                // same pass.
                if (c.A0 != 0u)
                {
                    b.WriteU32(c.V1 + 8u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 8u, 0u);
                }
                else
                {
                    b.WriteU32(c.V1 + 8u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 8u, 0u);
                    c.V1        = 2147811328u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V0        = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    b.WriteU32(c.V1 + 6576u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 6576u, c.V0);
                }
            }
            c.V0    = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        // V0 holds 2147811328 on every path that reaches here, so this reads the teardown word at
        // +6576.
        c.V0        = b.ReadU32(c.V0 + 6576u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 6576u, c.V0);
        if (c.V0 == 0u)
        {
            c.A0    = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        }
        else
        {
            c.A0    = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.V0    = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            var _74 = c.V0;
            c.A1    = c.V0 + 6608u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, unchecked((short)6608), c.A1, _74);
            // Step 3, the teardown. Byte 255, the low byte of 0xFFFFFFFF, is written to 2147811328
            // + 6580 whether or not a read is pending.
            c.V1    = b.ReadU8(c.A1 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0    = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == 0u)
            {
                b.WriteU8(c.A0 + 6580u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 6580u, c.V0);
                c.V0    = 2147811328u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                b.WriteU8(c.A0 + 6580u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 6580u, c.V0);
                c.S0    = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
                // This is the same wait as in step 2, but it leaves +16 and +18 untouched. Both
                // are cleared at the end of the teardown.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.A0 = b.ReadU32(c.S0 + 32u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 32u, c.A0);
                    c.RA = 2147572696u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.getasyncreadstatus(c, m);
                    // On exit V0 is reloaded with 2147811328, so S0 is rebuilt from it just below.
                    if (c.V0 != 0u) { c.V0 = 2147811328u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); break; }
                    c.V0 = 2147811328u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    c.RA = 2147572712u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.systemtask(c, m);
                }
            }
            // If byte +17 is still set, the sound is stopped and its bank removed without asking
            // SNDover first.
            var _96     = c.V0;
            c.S0        = c.V0 + 6608u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, unchecked((short)6608), c.S0, _96);
            c.V0        = b.ReadU8(c.S0 + 17u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 == 0u)
            {
                c.A1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            }
            else
            {
                c.A1    = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                c.A0    = b.ReadU32(c.S0 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 12u, c.A0);
                c.A2    = 4294967295u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.RA    = 2147572756u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.SNDautovol(c, m);
                c.A0    = b.ReadU32(c.S0 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 8u, c.A0);
                c.RA    = 2147572768u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.SNDbankremove(c, m);
            }
            // This loads the word at 2148794368 − 9916 as the base for the music volume.
            c.V0    = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0    = b.ReadU32(c.V0 - 9916u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9916u, c.V0);
            var _110 = c.V0;
            // This computes a = v×70 >> 7 through shifts and adds: 8v, 9v, 36v, 35v, 70v, then an
            // arithmetic shift right by 7. For v = 128 the result is 70. For v = 100 it is 7000 >>
            // 7 = 54. Negative v rounds toward minus infinity.
            c.A0     = c.V0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 3, c.A0, _110);
            var _112 = c.A0;
            var _114 = c.V0;
            c.A0     = _112 + _114;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, _112, _114);
            var _116 = c.A0;
            c.A0     = c.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, _116);
            var _118 = c.A0;
            var _120 = c.V0;
            c.A0     = _118 - _120;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, _118, _120);
            var _122 = c.A0;
            c.A0     = c.A0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 1, c.A0, _122);
            var _124 = c.A0;
            c.A0     = (uint)((int)c.A0 >> 7);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 7, c.A0, _124);
            c.RA     = 2147572808u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The scaled value is passed in A0.
            nfs4_nfs4.AudioMus_Volume__Fi(c, m);
            // All three buffer words at +24, +28 and +20 are purged if nonzero and then zeroed. +8
            // is not cleared here.
            c.A0     = b.ReadU32(c.S0 + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 24u, c.A0);
            if (c.A0 != 0u)
            {
                c.RA = 2147572832u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.purgememadr(c, m);
                b.WriteU32(c.S0 + 24u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 24u, 0u);
            }
            c.A0 = b.ReadU32(c.S0 + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 28u, c.A0);
            if (c.A0 != 0u)
            {
                c.RA = 2147572860u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.purgememadr(c, m);
                b.WriteU32(c.S0 + 28u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 28u, 0u);
            }
            c.A0 = b.ReadU32(c.S0 + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 20u, c.A0);
            // V0 is set to 2147811328 on both sides, so the store to +6576 below targets the
            // teardown word.
            if (c.A0 == 0u)
            {
                c.V0 = 2147811328u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 2147811328u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.RA = 2147572888u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.purgememadr(c, m);
                b.WriteU32(c.S0 + 20u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 20u, 0u);
                c.V0 = 2147811328u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            // Flags +17 and +18, the teardown word and flag +16 are all cleared. The next pass
            // therefore skips steps 1 to 3 until something sets them again.
            b.WriteU8(c.S0 + 17u, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 17u, 0u);
            b.WriteU8(c.S0 + 18u, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 18u, 0u);
            b.WriteU32(c.V0 + 6576u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 6576u, 0u);
            b.WriteU8(c.S0 + 16u, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 16u, 0u);
        }
        c.V0        = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var _134    = c.V0;
        c.S0        = c.V0 + 6608u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, unchecked((short)6608), c.S0, _134);
        // Step 4 runs on every pass. It acts only when byte +18 is set.
        c.V0        = b.ReadU8(c.S0 + 18u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 != 0u)
        {
            // This is a 16-bit read covering bytes +16 and +17 together. The call happens only
            // when both are zero.
            c.V0 = b.ReadU16(c.S0 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 16u, c.V0);
            if (c.V0 == 0u)
            {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 2147572960u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // A0 is the block address itself.
                Feaudio_StartPatch__FP10SPEECHINFO(c, m);
                // Byte +18 is cleared only after the call, so while +16 or +17 stays set the
                // request is kept for a later pass.
                b.WriteU8(c.S0 + 18u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 18u, 0u);
            }
        }
        // This restores the caller's RA and S0 from the frame and releases the 24 bytes.
        c.RA        = b.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
        c.S0        = b.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        c.SP        = c.SP + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, c.SP - 24u);
        return;
    }
}
