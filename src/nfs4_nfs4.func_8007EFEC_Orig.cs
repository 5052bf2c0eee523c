/*
 * Runs a setup sequence over a guest data block at 0x801144A4. Unless the word read from
 * 0x80140000 - 0x1928 is non-zero, it first fills the words at offsets 212, 216 and 220 of that
 * block, either with 0x63 or from three scaled results of func_800EB430. It then calls a fixed
 * chain of init routines whose arguments come from the block's words at offsets 0, 12, 60, 72, 84
 * and 212. All guest state passes through the CpuContext registers and the PSMemory view of m, and
 * each callee leaves its result in V0. Every "if (CpuTracking)" line only mirrors the operation
 * before it into PgxpCpu and does not change guest results.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.Pgxp;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// On return, S0, RA and SP hold their entry values again; argument and temporary registers
    /// such as V0, V1, A0, A1, HI and LO are not restored.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8007EFEC_Orig(CpuContext c, IMemory m)
    {
        // The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException
        // here.
        PSMemory b = (PSMemory) m;
        c.V0 = 0x80140000;
        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = b.ReadU32((c.V0 - 0x1928));
        if (CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x1928, c.V0);
        // t0 keeps the old SP only for the Pgxp record; the 24-byte frame holds RA at SP+20 and S0
        // at SP+16 until the epilogue reloads them.
        uint t0 = c.SP;
        c.SP -= 24;
        if (CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, t0);
        b.WriteU32((c.SP + 20), c.RA);
        if (CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        // A non-zero word skips all filling of offsets 212 to 220 and goes straight to L2; S0 is
        // stored in both branches so the restore at the end is valid either way.
        if (c.V0 != 0)
        {
            b.WriteU32((c.SP + 16), c.S0);
            if (CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        }
        else
        {
            b.WriteU32((c.SP + 16), c.S0);
            if (CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // S0 becomes the block base and addresses it from here on, while A0 keeps the high
            // half so that A0 + 0x44A4 reaches the same base.
            c.A0 = 0x80110000;
            if (CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint t1 = c.A0;
            c.S0 = (c.A0 + 0x44A4);
            if (CpuTracking) PgxpCpu.Addi(16, 4, 0x44A4, c.S0, t1);
            c.V1 = b.ReadU32((c.S0 + 12));
            if (CpuTracking) PgxpCpu.Lw(3, c.S0 + 12, c.V1);
            c.V0 = 1;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            // Word 12 equal to 1, or word 0 equal to 2 in the next check, takes the L1 path that
            // writes 0x63 to all three words instead of computing them.
            if (c.V1 == c.V0)
            {
                c.V0 = 2;
                if (CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 2;
                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V1 = b.ReadU32((c.A0 + 0x44A4));
                if (CpuTracking) PgxpCpu.Lw(3, c.A0 + 0x44A4, c.V1);
                if (c.V1 == c.V0)
                {
                    c.V1 = 0x80110000;
                    if (CpuTracking) PgxpCpu.Lui(3, c.V1);
                    goto L1;
                }
                c.V1 = 0x80110000;
                if (CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.RA = 0x8007F034;
                if (CpuTracking) PgxpCpu.Const(31, c.RA);
                // func_800EB430 is called three times on this path, and only its V0 result is used
                // each time.
                func_800EB430(c, m);
                // Adding 8191 to a negative value before the arithmetic shift by 13 turns the
                // shift into signed division by 8192 that rounds toward zero: -1 becomes 8190 >>
                // 13 = 0, where a plain shift would give -1, and 16384 gives 2.
                if ((int)c.V0 < 0)
                {
                    uint t2 = c.V0;
                    c.V0 = c.V0 + 8191;
                    if (CpuTracking) PgxpCpu.Addi(2, 2, 8191, c.V0, t2);
                }
                uint t3 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 13);
                if (CpuTracking) PgxpCpu.Sra(2, 2, 13, c.V0, t3);
                b.WriteU32((c.S0 + 212), c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S0 + 212, c.V0);
                c.RA = 0x8007F04C;
                if (CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800EB430(c, m);
                // Word 4 scales the second result: when it is below 2 (signed, so zero and
                // negatives too), the result is only divided by 16384 toward zero; otherwise it is
                // multiplied by word 4 and divided by 32768. For example, 65536 gives 4 with word
                // 4 = 1, and 196608 / 32768 = 6 with word 4 = 3.
                c.A0 = b.ReadU32((c.S0 + 4));
                if (CpuTracking) PgxpCpu.Lw(4, c.S0 + 4, c.A0);
                c.V1 = c.V0;
                if (CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                uint t4 = c.A0;
                c.V0 = ((int)c.A0 < 2) ? 1u : 0;
                if (CpuTracking) PgxpCpu.Slti(2, 4, 2, c.V0, t4);
                if (c.V0 != 0)
                {
                    c.V0 = c.V1;
                    if (CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                }
                else
                {
                    c.V0 = c.V1;
                    if (CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                    uint t5 = c.V1;
                    uint t6 = c.A0;
                    // Only LO, the low 32 bits of the 64-bit product, is kept, so a product
                    // outside the int range wraps before the division.
                    long tmp1 = (long)(int)t5 * (long)(int)t6;
                    c.LO = (uint)tmp1;
                    c.HI = (uint)(tmp1 >> 32);
                    if (CpuTracking) PgxpCpu.Mult(3, 4, c.HI, c.LO, t5, t6, true);
                    c.V0 = c.LO;
                    if (CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                    if ((int)c.V0 < 0)
                    {
                        uint t7 = c.V0;
                        c.V0 = c.V0 + 32767;
                        if (CpuTracking) PgxpCpu.Addi(2, 2, 32767, c.V0, t7);
                    }
                    uint t8 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 15);
                    if (CpuTracking) PgxpCpu.Sra(2, 2, 15, c.V0, t8);
                    goto L0;
                }
                // The same rounding bias as above, here for division by 16384.
                if ((int)c.V0 < 0)
                {
                    uint t9 = c.V0;
                    c.V0 = c.V0 + 16383;
                    if (CpuTracking) PgxpCpu.Addi(2, 2, 16383, c.V0, t9);
                }
                uint t10 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 14);
                if (CpuTracking) PgxpCpu.Sra(2, 2, 14, c.V0, t10);
            L0:
                b.WriteU32((c.S0 + 216), c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S0 + 216, c.V0);
                c.RA = 0x8007F094;
                if (CpuTracking) PgxpCpu.Const(31, c.RA);
                // The third result is always multiplied by word 4, with no check for values below
                // 2, then divided by 32768 toward zero and added to word 216 to form word 220.
                func_800EB430(c, m);
                c.V1 = 0x80110000;
                if (CpuTracking) PgxpCpu.Lui(3, c.V1);
                uint t11 = c.V1;
                c.A0 = (c.V1 + 0x44A4);
                if (CpuTracking) PgxpCpu.Addi(4, 3, 0x44A4, c.A0, t11);
                c.V1 = b.ReadU32((c.A0 + 4));
                if (CpuTracking) PgxpCpu.Lw(3, c.A0 + 4, c.V1);
                uint t12 = c.V0;
                uint t13 = c.V1;
                long tmp2 = (long)(int)t12 * (long)(int)t13;
                c.LO = (uint)tmp2;
                c.HI = (uint)(tmp2 >> 32);
                if (CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, t12, t13, true);
                c.V0 = c.LO;
                if (CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                if ((int)c.V0 < 0)
                {
                    uint t14 = c.V0;
                    c.V0 = c.V0 + 32767;
                    if (CpuTracking) PgxpCpu.Addi(2, 2, 32767, c.V0, t14);
                }
                c.V1 = b.ReadU32((c.A0 + 216));
                if (CpuTracking) PgxpCpu.Lw(3, c.A0 + 216, c.V1);
                uint t15 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 15);
                if (CpuTracking) PgxpCpu.Sra(2, 2, 15, c.V0, t15);
                uint t16 = c.V1;
                uint t17 = c.V0;
                c.V0 = t16 + t17;
                if (CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, t16, t17);
                // A zero scaled term leaves the sum equal to word 216, so word 220 is set to word
                // 216 + 1 instead. Word 220 therefore always ends different from word 216: with
                // word 216 = 4 and a term of 0 it becomes 5.
                if (c.V1 != c.V0)
                {
                    b.WriteU32((c.A0 + 220), c.V0);
                    if (CpuTracking) PgxpCpu.Sw(2, c.A0 + 220, c.V0);
                }
                else
                {
                    b.WriteU32((c.A0 + 220), c.V0);
                    if (CpuTracking) PgxpCpu.Sw(2, c.A0 + 220, c.V0);
                    uint t18 = c.V1;
                    c.V0 = c.V1 + 1;
                    if (CpuTracking) PgxpCpu.Addi(2, 3, 0x1, c.V0, t18);
                    b.WriteU32((c.A0 + 220), c.V0);
                    if (CpuTracking) PgxpCpu.Sw(2, c.A0 + 220, c.V0);
                }
                // A non-zero word 72 adds 10 to word 212 and 5 to word 220. Otherwise a non-zero
                // word 24 adds 20 to word 212 alone. Word 216 is never adjusted here.
                c.V0 = b.ReadU32((c.A0 + 72));
                if (CpuTracking) PgxpCpu.Lw(2, c.A0 + 72, c.V0);
                if (c.V0 != 0)
                {
                    c.V0 = b.ReadU32((c.A0 + 212));
                    if (CpuTracking) PgxpCpu.Lw(2, c.A0 + 212, c.V0);
                    c.V1 = b.ReadU32((c.A0 + 220));
                    if (CpuTracking) PgxpCpu.Lw(3, c.A0 + 220, c.V1);
                    uint t19 = c.V0;
                    c.V0 = c.V0 + 10;
                    if (CpuTracking) PgxpCpu.Addi(2, 2, 0xA, c.V0, t19);
                    uint t20 = c.V1;
                    c.V1 = c.V1 + 5;
                    if (CpuTracking) PgxpCpu.Addi(3, 3, 0x5, c.V1, t20);
                    b.WriteU32((c.A0 + 212), c.V0);
                    if (CpuTracking) PgxpCpu.Sw(2, c.A0 + 212, c.V0);
                    b.WriteU32((c.A0 + 220), c.V1);
                    if (CpuTracking) PgxpCpu.Sw(3, c.A0 + 220, c.V1);
                }
                else
                {
                    c.V0 = b.ReadU32((c.A0 + 24));
                    if (CpuTracking) PgxpCpu.Lw(2, c.A0 + 24, c.V0);
                    if (c.V0 != 0)
                    {
                        c.V0 = b.ReadU32((c.A0 + 212));
                        if (CpuTracking) PgxpCpu.Lw(2, c.A0 + 212, c.V0);
                        uint t21 = c.V0;
                        c.V0 = c.V0 + 20;
                        if (CpuTracking) PgxpCpu.Addi(2, 2, 0x14, c.V0, t21);
                        b.WriteU32((c.A0 + 212), c.V0);
                        if (CpuTracking) PgxpCpu.Sw(2, c.A0 + 212, c.V0);
                    }
                }
                // The word at GP + 0x210 is cleared only on this computed path, not on the 0x63
                // path or when the first flag was set.
                b.WriteU32((c.GP + 0x210), 0);
                if (CpuTracking) PgxpCpu.Sw(0, c.GP + 0x210, 0);
                goto L2;
            }
            c.V1 = 0x80110000;
            if (CpuTracking) PgxpCpu.Lui(3, c.V1);
        L1:
            uint t22 = c.V1;
            c.V1 = c.V1 + 0x44A4;
            if (CpuTracking) PgxpCpu.Addi(3, 3, 0x44A4, c.V1, t22);
            // Both routes into L1 arrive with V1 = 0x80110000, so V1 + 0x44A4 is the block base
            // when the three words are written.
            c.V0 = 0x63;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU32((c.V1 + 212), c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.V1 + 212, c.V0);
            b.WriteU32((c.V1 + 216), c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.V1 + 216, c.V0);
            b.WriteU32((c.V1 + 220), c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.V1 + 220, c.V0);
        }
    L2:
        c.S0 = 0x80110000;
        if (CpuTracking) PgxpCpu.Lui(16, c.S0);
        c.RA = 0x8007F14C;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        Object_InitStatus__Fv(c, m);
        uint t23 = c.S0;
        c.S0 = c.S0 + 0x44A4;
        if (CpuTracking) PgxpCpu.Addi(16, 16, 0x44A4, c.S0, t23);
        c.A0 = b.ReadU32((c.S0 + 60));
        if (CpuTracking) PgxpCpu.Lw(4, c.S0 + 60, c.A0);
        c.RA = 0x8007F15C;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        Track_SetTrackNumber__Fi(c, m);
        c.RA = 0x8007F164;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        BWorld_InitContexts__Fv(c, m);
        c.V1 = b.ReadU32((c.S0 + 12));
        if (CpuTracking) PgxpCpu.Lw(3, c.S0 + 12, c.V1);
        c.V0 = 1;
        if (CpuTracking) PgxpCpu.Const(2, c.V0);
        // When word 12 is 1, func_8007EEA8 runs twice, with (A0, A1) = (1, 0) and then (1, 1);
        // otherwise it runs once with (0, 0).
        if (c.V1 == c.V0)
        {
            c.A0 = c.V0;
            if (CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            c.A1 = 0;
            if (CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.RA = 0x8007F180;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8007EEA8(c, m);
            c.A0 = 1;
            if (CpuTracking) PgxpCpu.Const(4, c.A0);
        }
        else
        {
            c.A0 = 0;
            if (CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        }
        c.A1 = c.A0;
        if (CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        c.RA = 0x8007F194;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8007EEA8(c, m);
        // SetContext__Fi is always called with 0, after the func_8007EEA8 calls.
        c.A0 = 0;
        if (CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 0x8007F19C;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        SetContext__Fi(c, m);
        c.V0 = 0x80110000;
        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint t24 = c.V0;
        c.V1 = c.V0 + 0x44A4;
        if (CpuTracking) PgxpCpu.Addi(3, 2, 0x44A4, c.V1, t24);
        c.V0 = b.ReadU32((c.V1 + 84));
        if (CpuTracking) PgxpCpu.Lw(2, c.V1 + 84, c.V0);
        // Words 84 and 72 choose one of four addresses 8 bytes apart below 0x80140000: both
        // non-zero gives -0x25A0, only word 84 gives -0x2598, only word 72 gives -0x2590, and
        // neither gives -0x2588.
        if (c.V0 != 0)
        {
            c.V0 = b.ReadU32((c.V1 + 72));
            if (CpuTracking) PgxpCpu.Lw(2, c.V1 + 72, c.V0);
            if (c.V0 != 0)
            {
                c.A0 = 0x80140000;
                if (CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint t25 = c.A0;
                c.A0 = c.A0 - 0x25A0;
                if (CpuTracking) PgxpCpu.Addi(4, 4, -0x25A0, c.A0, t25);
            }
            else
            {
                c.A0 = 0x80140000;
                if (CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint t26 = c.A0;
                c.A0 = c.A0 - 0x2598;
                if (CpuTracking) PgxpCpu.Addi(4, 4, -0x2598, c.A0, t26);
            }
        }
        else
        {
            c.V0 = b.ReadU32((c.V1 + 72));
            if (CpuTracking) PgxpCpu.Lw(2, c.V1 + 72, c.V0);
            if (c.V0 != 0)
            {
                c.A0 = 0x80140000;
                if (CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint t27 = c.A0;
                c.A0 = c.A0 - 0x2590;
                if (CpuTracking) PgxpCpu.Addi(4, 4, -0x2590, c.A0, t27);
            }
            else
            {
                c.A0 = 0x80140000;
                if (CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint t28 = c.A0;
                c.A0 = c.A0 - 0x2588;
                if (CpuTracking) PgxpCpu.Addi(4, 4, -0x2588, c.A0, t28);
            }
        }
        c.RA = 0x8007F208;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        // The V0 that func_800B9FD0 returns for the chosen address becomes A0 for func_800BB5B4.
        func_800B9FD0(c, m);
        c.A0 = c.V0;
        if (CpuTracking) PgxpCpu.Move(4, 2, c.A0);
        c.RA = 0x8007F210;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800BB5B4(c, m);
        c.RA = 0x8007F218;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        Object_InitCustomObjects__Fv(c, m);
        c.RA = 0x8007F220;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        Object_InitIMassObjectInfo__Fv(c, m);
        c.A0 = 0x80140000;
        if (CpuTracking) PgxpCpu.Lui(4, c.A0);
        // A zero pointer loaded here skips Scene_Init__Fi; otherwise the word it points to is
        // passed as the argument.
        c.A0 = b.ReadU32((c.A0 - 0x1860));
        if (CpuTracking) PgxpCpu.Lw(4, c.A0 - 0x1860, c.A0);
        if (c.A0 != 0)
        {
            c.A0 = b.ReadU32(c.A0);
            if (CpuTracking) PgxpCpu.Lw(4, c.A0, c.A0);
            c.RA = 0x8007F240;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            Scene_Init__Fi(c, m);
        }
        // Loading_UpdateLoadingScreen__Fi always receives the constant 5 here.
        c.A0 = 0x5;
        if (CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 0x8007F248;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        Loading_UpdateLoadingScreen__Fi(c, m);
        c.A0 = 0x80140000;
        if (CpuTracking) PgxpCpu.Lui(4, c.A0);
        uint t29 = c.A0;
        // func_800BA018 gets a fixed address, and its V0 result is handed to Anim_InitSystem__FPc
        // as A0.
        c.A0 = c.A0 - 0x2580;
        if (CpuTracking) PgxpCpu.Addi(4, 4, -0x2580, c.A0, t29);
        c.RA = 0x8007F254;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800BA018(c, m);
        c.A0 = c.V0;
        if (CpuTracking) PgxpCpu.Move(4, 2, c.A0);
        c.RA = 0x8007F25C;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        Anim_InitSystem__FPc(c, m);
        c.V1 = 0x80110000;
        if (CpuTracking) PgxpCpu.Lui(3, c.V1);
        uint t30 = c.V1;
        c.A1 = c.V1 + 0x44A4;
        if (CpuTracking) PgxpCpu.Addi(5, 3, 0x44A4, c.A1, t30);
        c.V0 = b.ReadU32((c.A1 + 12));
        if (CpuTracking) PgxpCpu.Lw(2, c.A1 + 12, c.V0);
        c.A0 = 1;
        if (CpuTracking) PgxpCpu.Const(4, c.A0);
        // Scene_LoadSceneFile__Fi runs with word 212 only when word 12 is not 1 and word 0 is
        // neither 1 nor 5. Every other case reaches L3 with V0 already holding the high half of
        // the block address.
        if (c.V0 == c.A0)
        {
            c.V0 = 0x80110000;
            if (CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            c.V0 = 0x80110000;
            if (CpuTracking) PgxpCpu.Lui(2, c.V0);
            // V1 still holds 0x80110000, so this reads word 0 of the block.
            c.V1 = b.ReadU32((c.V1 + 0x44A4));
            if (CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x44A4, c.V1);
            if (c.V1 == c.A0)
            {
                c.V0 = 5;
                if (CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 5;
                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0)
                {
                    c.V0 = 0x80110000;
                    if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                    goto L3;
                }
                c.V0 = 0x80110000;
                if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                // Word 212 is whatever the first part left there: 0x63, the computed value, or the
                // untouched prior contents when the first flag was set.
                c.A0 = b.ReadU32((c.A1 + 212));
                if (CpuTracking) PgxpCpu.Lw(4, c.A1 + 212, c.A0);
                c.RA = 0x8007F298;
                if (CpuTracking) PgxpCpu.Const(31, c.RA);
                Scene_LoadSceneFile__Fi(c, m);
            }
            c.V0 = 0x80110000;
            if (CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
    L3:
        uint t31 = c.V0;
        c.V0 = c.V0 + 0x44A4;
        if (CpuTracking) PgxpCpu.Addi(2, 2, 0x44A4, c.V0, t31);
        c.V1 = b.ReadU32((c.V0 + 84));
        if (CpuTracking) PgxpCpu.Lw(3, c.V0 + 84, c.V1);
        c.V0 = b.ReadU32((c.V0 + 72));
        if (CpuTracking) PgxpCpu.Lw(2, c.V0 + 72, c.V0);
        // The audio argument is (word 84 != 0 ? 1 : 0) + (word 72 != 0 ? 2 : 0), a value from 0 to
        // 3. For example, with only word 72 set it is 2, and with both set it is 3.
        if (c.V0 == 0)
        {
            c.A0 = (0 < c.V1) ? 1u : 0;
            if (CpuTracking) PgxpCpu.Sltu(4, 0, 3, c.A0, 0, c.V1);
        }
        else
        {
            c.A0 = (0 < c.V1) ? 1u : 0;
            if (CpuTracking) PgxpCpu.Sltu(4, 0, 3, c.A0, 0, c.V1);
            uint t32 = c.A0;
            c.A0 = c.A0 + 2;
            if (CpuTracking) PgxpCpu.Addi(4, 4, 0x2, c.A0, t32);
        }
        c.RA = 0x8007F2C0;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        AudList_LoadAudioFile__Fi(c, m);
        c.RA = 0x8007F2C8;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        BWorld_InitSpikeBelt__Fv(c, m);
        // RA and S0 are reloaded from the frame and SP moves back up by 24, matching the prologue.
        c.RA = b.ReadU32((c.SP + 20));
        if (CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = b.ReadU32((c.SP + 16));
        if (CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint t33 = c.SP;
        c.SP = c.SP + 24;
        if (CpuTracking) PgxpCpu.Addi(29, 29, 0x18, c.SP, t33);
    }
}
