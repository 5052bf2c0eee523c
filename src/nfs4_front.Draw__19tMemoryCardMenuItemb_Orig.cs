/*
 * Steps a 16-bit level at offset 40 of the record in A0 by 8: down when bit 0 of its first word is
 * set, otherwise up. The level is clamped to 0..256 and stored back. Unless the halfword at offset
 * 32 equals 128 or the level is 0, it then draws a text line and a bar whose length scales with
 * the level. The part of the level above 128 reduces the text's fade values, and the part up to
 * 128 sets the bar length. All work runs on emulated MIPS registers in CpuContext, with memory
 * accessed through PSMemory.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Draw__19tMemoryCardMenuItemb_Orig(CpuContext c, IMemory m)
        {
            // The cast assumes the memory object passed in is a PSMemory; any other IMemory
            // implementation throws here.
            PSMemory p = (PSMemory)m;
            uint ctx_SP = c.SP;
            // Opens an 88-byte frame. Bytes 56-87 hold the saved S0-S6 and RA, and the lower bytes
            // hold outgoing stack arguments for the calls below.
            c.SP = c.SP - 88u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-88), c.SP, ctx_SP);
            p.WriteU32((uint)(c.SP + 64u), (uint)(c.S2));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)(c.SP + 64u), c.S2);
            // The record address is kept in S2 so it survives the calls, since the MIPS convention
            // leaves S registers intact across calls and A/V registers do not.
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            p.WriteU32((uint)(c.SP + 84u), (uint)(c.RA));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 84u), c.RA);
            p.WriteU32((uint)(c.SP + 80u), (uint)(c.S6));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, (uint)(c.SP + 80u), c.S6);
            p.WriteU32((uint)(c.SP + 76u), (uint)(c.S5));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, (uint)(c.SP + 76u), c.S5);
            p.WriteU32((uint)(c.SP + 72u), (uint)(c.S4));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (uint)(c.SP + 72u), c.S4);
            p.WriteU32((uint)(c.SP + 68u), (uint)(c.S3));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (uint)(c.SP + 68u), c.S3);
            p.WriteU32((uint)(c.SP + 60u), (uint)(c.S1));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.SP + 60u), c.S1);
            p.WriteU32((uint)(c.SP + 56u), (uint)(c.S0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 56u), c.S0);
            // Only bit 0 of the record's first word is tested; it picks the direction of the level
            // step.
            c.V0 = (uint)p.ReadU32((uint)(c.S2));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S2 + 0u), c.V0);
            uint flags = c.V0;
            c.V0 = (uint)((c.V0) & (1u));
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, flags);
            if ((int)(c.V0) != 0)
            {
                // The level is read zero-extended and 8 is subtracted in 32 bits. A level of 0
                // becomes 0xFFFFFFF8, which the 16-bit store below writes as 0xFFF8.
                c.V0 = (uint)(p.ReadU16((uint)(c.S2 + 40)));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.S2 + 40u), c.V0);
                uint levelBefore = c.V0;
                c.V0 = (uint)((uint)((int)c.V0 + (int)((short)(-8))));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-8), c.V0, levelBefore);
            }
            else
            {
                // Same read as the other branch, but 8 is added; 252 becomes 260 here and is
                // clamped below.
                c.V0 = (uint)(p.ReadU16((uint)(c.S2 + 40)));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.S2 + 40u), c.V0);
                uint levelBefore = c.V0;
                c.V0 = (uint)((uint)((int)c.V0 + (int)((short)(8))));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)8, c.V0, levelBefore);
            }
            // The unclamped step is stored first, then read back twice: once sign-extended into A0
            // for the range tests and once zero-extended into V1 as the value kept when no clamp
            // applies.
            p.WriteU16((uint)(c.S2 + 40u), (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.S2 + 40u), c.V0);
            c.A0 = (uint)(short)(p.ReadU16((uint)(c.S2 + 40)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (uint)(c.S2 + 40u), c.A0);
            c.V1 = (uint)(p.ReadU16((uint)(c.S2 + 40)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.S2 + 40u), c.V1);
            uint level = c.A0;
            // For a level of 256 or more, V0 ends as the result of the test against 257. Below
            // 256, that same test is made and, in addition, a level of 0 or less marks the clamp
            // to zero. Example: 0xFFF8 reads back as -8 in A0, so the level is set to 0.
            c.V0 = (uint)(((int)(c.A0) < 256) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)256, c.V0, level);
            bool clearLevel = false;
            if ((int)(c.V0) == 0)
            {
                uint levelCheck = c.A0;
                c.V0 = (uint)(((int)(c.A0) < 257) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)257, c.V0, levelCheck);
            }
            else
            {
                uint levelCheck = c.A0;
                c.V0 = (uint)(((int)(c.A0) < 257) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)257, c.V0, levelCheck);
                if ((int)(c.A0) <= 0) clearLevel = true;
            }
            // Resolves the clamp: 0 or less gives 0, 257 or more gives 256, and anything in
            // between keeps the zero-extended V1. Since 1..256 read the same signed or unsigned,
            // the stored level always ends in 0..256.
            if (clearLevel)
            {
                c.V1 = (uint)(0u);
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
            }
            else if ((int)(c.V0) == 0)
            {
                c.V1 = (uint)(256u);
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, 256u);
            }
            // The clamped level is written back before any drawing, so the next call steps from
            // the stored value even when nothing is drawn.
            p.WriteU16((uint)(c.S2 + 40u), (ushort)(c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (uint)(c.S2 + 40u), c.V1);
            uint clampedLevel = c.V1;
            // The shift pair sign-extends the low 16 bits of the level. With the level already in
            // 0..256 this leaves it unchanged.
            c.V0 = (uint)((uint)(c.V1) << (int)(16));
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 16, c.V0, clampedLevel);
            uint shiftedLevel = c.V0;
            c.V1 = (uint)(((int)(c.V0)) >> (int)(16));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 16, c.V1, shiftedLevel);
            uint signedLevel = c.V1;
            // S0 becomes the part of the level above 128, capped at 128 below and floored at 0 in
            // the negative branch. For example, level 200 gives 72, and level 50 gives -78, which
            // is then set to 0.
            c.S0 = (uint)((uint)((int)c.V1 + (int)((short)(-128))));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 3, (short)(-128), c.S0, signedLevel);
            uint fadeOffset = c.S0;
            c.V0 = (uint)(((int)(c.S0) < 129) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)129, c.V0, fadeOffset);
            if ((int)(c.V0) == 0)
            {
                c.S0 = (uint)(128u);
                if (Pgxp.CpuTracking) PgxpCpu.Const(16, 128u);
            }
            // Both branches compute V0 = level < 128 for the next step; only the negative branch
            // also zeroes S0.
            if ((int)(c.S0) >= 0)
            {
                uint levelCheck = c.V1;
                c.V0 = (uint)(((int)(c.V1) < 128) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)128, c.V0, levelCheck);
            }
            else
            {
                uint levelCheck = c.V1;
                c.V0 = (uint)(((int)(c.V1) < 128) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)128, c.V0, levelCheck);
                c.S0 = (uint)(0u);
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            }
            // S3 ends as the level clamped to 0..128. A level of 128 or more gives 128, a level of
            // 0 gives 0, and otherwise S3 takes the level itself, so level 64 gives 64. S3 later
            // scales the bar length.
            if ((int)(c.V0) == 0)
            {
                c.S3 = (uint)(128u);
                if (Pgxp.CpuTracking) PgxpCpu.Const(19, 128u);
            }
            else
            {
                c.S3 = (uint)(128u);
                if (Pgxp.CpuTracking) PgxpCpu.Const(19, 128u);
                if ((int)(c.V1) <= 0)
                {
                    c.S3 = (uint)(0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
                }
                else
                {
                    c.S3 = (uint)(0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
                    if ((int)(c.V0) != 0)
                    {
                        c.S3 = (uint)(c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 3, c.S3);
                    }
                    else
                    {
                        c.S3 = (uint)(c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 3, c.S3);
                        c.S3 = (uint)(128u);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(19, 128u);
                    }
                }
            }
            // S5 holds the constant 128 for the rest of the function. It is compared with the
            // halfword at offset 32 and later used as the full scale in the subtractions.
            c.V0 = (uint)(short)(p.ReadU16((uint)(c.S2 + 32)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.S2 + 32u), c.V0);
            c.S5 = (uint)(128u);
            if (Pgxp.CpuTracking) PgxpCpu.Const(21, 128u);
            // Drawing is skipped entirely when the halfword at offset 32 equals 128 or the stored
            // level is 0. Both cases go straight to restoring the caller's registers.
            if ((int)(c.V0) != (int)(c.S5))
            {
                c.V0 = (uint)(short)(p.ReadU16((uint)(c.S2 + 40)));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.S2 + 40u), c.V0);
                if ((int)(c.V0) != 0)
                {
                    // The word at offset 4 is the argument of both of the next two calls.
                    c.A0 = (uint)p.ReadU32((uint)(c.S2 + 4));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.S2 + 4u), c.A0);
                    uint fullFade = c.S5;
                    uint fadeAmount = c.S0;
                    // S0 turns into 128 minus the above-128 part. Level 200 gives 128 - 72 = 56,
                    // and any level up to 128 gives 128. This value is passed as the second
                    // argument of both two-argument CalcFadeVal calls.
                    c.S0 = (uint)(fullFade - fadeAmount);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 21, 16, c.S0, fullFade, fadeAmount);
                    c.RA = 0x80020AF8;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // The result of this call is moved to S4 and that of the next one to S6. Both
                    // serve as base coordinates for the text and the bar, so they must sit in S
                    // registers to outlast the later calls.
                    nfs4_nfs4.func_800B9F58(c, m);
                    c.A0 = (uint)p.ReadU32((uint)(c.S2 + 4));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.S2 + 4u), c.A0);
                    c.S4 = (uint)(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Move(20, 2, c.S4);
                    c.RA = 0x80020B04;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.func_800B9F78(c, m);
                    // Arguments are the constant 6 and the sign-extended halfwords at offsets 8
                    // and 32. The result is saved in S1 as the first fade value to be scaled.
                    c.A0 = (uint)(6u);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, 6u);
                    c.A1 = (uint)(short)(p.ReadU16((uint)(c.S2 + 8)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(5, (uint)(c.S2 + 8u), c.A1);
                    c.A2 = (uint)(short)(p.ReadU16((uint)(c.S2 + 32)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(6, (uint)(c.S2 + 32u), c.A2);
                    c.S6 = (uint)(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Move(22, 2, c.S6);
                    c.RA = 0x80020B18;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CalcTextFadeSelToHi__F13tMenuTextTypess(c, m);
                    c.S1 = (uint)(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
                    // The two constants are built from an upper-half load plus an OR and an
                    // immediate load. They go to CalcFadeVal__Fiiii together with the same two
                    // halfwords at offsets 8 and 32.
                    c.A0 = (uint)(13107200u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, 13107200u);
                    uint colourHigh = c.A0;
                    c.A0 = (uint)((c.A0) | (15390u));
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)15390, c.A0, colourHigh);
                    c.A2 = (uint)(short)(p.ReadU16((uint)(c.S2 + 8)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(6, (uint)(c.S2 + 8u), c.A2);
                    c.A3 = (uint)(short)(p.ReadU16((uint)(c.S2 + 32)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(7, (uint)(c.S2 + 32u), c.A3);
                    uint zeroReg = 0u;
                    c.A1 = (uint)(48830u);
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, (ushort)48830, c.A1, zeroReg);
                    c.RA = 0x80020B34;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CalcFadeVal__Fiiii(c, m);
                    c.A0 = (uint)(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                    c.A1 = (uint)(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                    c.RA = 0x80020B40;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Scales the four-argument result by the fade amount in S0.
                    CalcFadeVal__Fii(c, m);
                    c.A0 = (uint)(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    // A1 must take the old S0 before S0 is overwritten with the first scaled
                    // result on the next line. Reversing these two steps would pass the wrong
                    // second argument.
                    c.A1 = (uint)(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                    c.S0 = (uint)(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                    c.RA = 0x80020B50;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Scales the CalcTextFadeSelToHi result from S1 by the same fade amount; the
                    // outcome in S1 decides whether text is drawn.
                    CalcFadeVal__Fii(c, m);
                    c.S1 = (uint)(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
                    // The first scaled result is stored to the frame at SP+36 on both paths. The
                    // text is rendered only when the second scaled result is nonzero.
                    if ((int)(c.S1) == 0)
                    {
                        p.WriteU32((uint)(c.SP + 36u), (uint)(c.S0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 36u), c.S0);
                    }
                    else
                    {
                        p.WriteU32((uint)(c.SP + 36u), (uint)(c.S0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 36u), c.S0);
                        c.A0 = (uint)p.ReadU32((uint)(c.S2 + 4));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.S2 + 4u), c.A0);
                        c.RA = 0x80020B68;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // Fetches the text argument from the word at offset 4; its result becomes
                        // the first argument of the render call.
                        nfs4_nfs4.TextSys_Word__Fi(c, m);
                        c.A0 = (uint)(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                        uint textX = c.S4;
                        // Both base coordinates are cut to signed 16-bit values, matching the
                        // short parameters in the render call's name. The scaled fade goes in A3,
                        // and the two stack argument slots at SP+16 and SP+20 are set to 0.
                        c.A1 = (uint)((uint)(c.S4) << (int)(16));
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 20, 16, c.A1, textX);
                        uint shiftedX = c.A1;
                        c.A1 = (uint)(((int)(c.A1)) >> (int)(16));
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, shiftedX);
                        uint textY = c.S6;
                        c.A2 = (uint)((uint)(c.S6) << (int)(16));
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 22, 16, c.A2, textY);
                        uint shiftedY = c.A2;
                        c.A2 = (uint)(((int)(c.A2)) >> (int)(16));
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 16, c.A2, shiftedY);
                        c.A3 = (uint)(c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 17, c.A3);
                        p.WriteU32((uint)(c.SP + 16u), 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.SP + 16u), 0u);
                        p.WriteU32((uint)(c.SP + 20u), 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.SP + 20u), 0u);
                        c.RA = 0x80020B8C;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        FETextRender_FullTextRGB__FPcssics(c, m);
                    }
                    // Computes the bar length in S0 as (S3 * 150 / 128) * (128 - offset-32
                    // halfword) / 128. The products go through HI/LO exactly as the MIPS mult
                    // does, and only LO is used.
                    c.S0 = (uint)(150u);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(16, 150u);
                    uint levelFactor = c.S3;
                    uint widthFactor = c.S0;
                    long levelProduct = (long)(int)levelFactor * (long)(int)widthFactor;
                    c.LO = (uint)(levelProduct);
                    c.HI = (uint)(levelProduct >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(19, 16, c.HI, c.LO, levelFactor, widthFactor, true);
                    c.V1 = (uint)(c.LO);
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                    // Adding 127 before the arithmetic shift by 7 makes a negative value divide by
                    // 128 toward zero. With S3 in 0..128, this product is always 0..19200.
                    if ((int)(c.V1) < 0)
                    {
                        uint negativeProduct = c.V1;
                        c.V1 = (uint)((uint)((int)c.V1 + (int)((short)(127))));
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(127), c.V1, negativeProduct);
                    }
                    c.V0 = (uint)(short)(p.ReadU16((uint)(c.S2 + 32)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.S2 + 32u), c.V0);
                    uint roundedProduct = c.V1;
                    // Example: S3 = 64 gives 9600 >> 7 = 75, and S3 = 128 gives 150.
                    c.V1 = (uint)(((int)(c.V1)) >> (int)(7));
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 7, c.V1, roundedProduct);
                    uint alphaFull = c.S5;
                    uint alphaCurrent = c.V0;
                    // The remaining scale is 128 minus the halfword at offset 32. A halfword of 0
                    // keeps the full length; 64 halves it, so 150 * 64 = 9600 and 9600 >> 7 = 75.
                    c.V0 = (uint)(alphaFull - alphaCurrent);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 21, 2, c.V0, alphaFull, alphaCurrent);
                    uint scaledLevel = c.V1;
                    uint alphaRemaining = c.V0;
                    long widthProduct = (long)(int)scaledLevel * (long)(int)alphaRemaining;
                    c.LO = (uint)(widthProduct);
                    c.HI = (uint)(widthProduct >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, scaledLevel, alphaRemaining, true);
                    c.V0 = (uint)(c.LO);
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                    // In the negative branch the first shift is discarded; S0 is recomputed with
                    // the 127 bias so the division by 128 rounds toward zero there too.
                    if ((int)(c.V0) >= 0)
                    {
                        uint rawWidth = c.V0;
                        c.S0 = (uint)(((int)(c.V0)) >> (int)(7));
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 2, 7, c.S0, rawWidth);
                    }
                    else
                    {
                        uint rawWidth = c.V0;
                        c.S0 = (uint)(((int)(c.V0)) >> (int)(7));
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 2, 7, c.S0, rawWidth);
                        uint negativeWidth = c.V0;
                        c.V0 = (uint)((uint)((int)c.V0 + (int)((short)(127))));
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(127), c.V0, negativeWidth);
                        uint roundedWidth = c.V0;
                        c.S0 = (uint)(((int)(c.V0)) >> (int)(7));
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 2, 7, c.S0, roundedWidth);
                    }
                    // Arguments of the first shape call are fixed at 30 and 8, with the three
                    // stack slots zeroed below.
                    c.A0 = (uint)(30u);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, 30u);
                    c.V0 = (uint)(2147811328u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2147811328u);
                    c.A1 = (uint)(8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, 8u);
                    uint barTop = c.S6;
                    // S2 is reused for the bar's top, 3 less than the second base coordinate; the
                    // record address is not needed after this point.
                    c.S2 = (uint)((uint)((int)c.S6 + (int)((short)(-3))));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 22, (short)(-3), c.S2, barTop);
                    // The word at a fixed address is a base pointer, and 960 is added to reach the
                    // entry read next. The halfword at entry+16 is subtracted from the bar's end
                    // and the one at entry+18 goes to the square call.
                    c.V0 = (uint)p.ReadU32((uint)(c.V0 + 12020u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 + 12020u), c.V0);
                    c.A3 = (uint)(c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 18, c.A3);
                    uint shapeTable = c.V0;
                    c.S1 = (uint)((uint)((int)c.V0 + (int)((short)(960))));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, (short)(960), c.S1, shapeTable);
                    c.V0 = (uint)(short)(p.ReadU16((uint)(c.S1 + 16)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.S1 + 16u), c.V0);
                    uint barX = c.S4;
                    uint barWidth = c.S0;
                    // The shape is placed so that it ends at base + bar length. Example: base 100,
                    // length 150 and a shape width of 10 give a start of 240.
                    c.A2 = (uint)(barX + barWidth);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(6, 20, 16, c.A2, barX, barWidth);
                    p.WriteU32((uint)(c.SP + 16u), 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.SP + 16u), 0u);
                    p.WriteU32((uint)(c.SP + 20u), 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.SP + 20u), 0u);
                    p.WriteU32((uint)(c.SP + 24u), 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.SP + 24u), 0u);
                    uint barEnd = c.A2;
                    uint shapeWidth = c.V0;
                    c.A2 = (uint)(barEnd - shapeWidth);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 2, c.A2, barEnd, shapeWidth);
                    c.RA = 0x80020C00;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
                    // The width is re-read after the call; the square is drawn only when the bar
                    // is longer than this width.
                    c.V1 = (uint)(short)(p.ReadU16((uint)(c.S1 + 16)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.S1 + 16u), c.V1);
                    uint shapeWidthCheck = c.V1;
                    uint barWidthCheck = c.S0;
                    c.V0 = (uint)((((int)(c.V1) < (int)(c.S0)) ? 1 : 0));
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 16, c.V0, shapeWidthCheck, barWidthCheck);
                    if ((int)(c.V0) == 0)
                    {
                        c.A0 = (uint)(0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    }
                    else
                    {
                        c.A0 = (uint)(0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                        c.A1 = (uint)(c.S4);
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                        c.A2 = (uint)(c.S2);
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
                        c.V0 = (uint)(short)(p.ReadU16((uint)(c.S1 + 18)));
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.S1 + 18u), c.V0);
                        uint barTotal = c.S0;
                        uint shapeWidthUsed = c.V1;
                        // The square covers the rest of the bar from the base coordinate: its
                        // length is the bar length minus the shape width, and the halfword at
                        // entry+18 is passed as the fifth, stacked argument. Example: length 150
                        // and width 10 give 140.
                        c.A3 = (uint)(barTotal - shapeWidthUsed);
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 16, 3, c.A3, barTotal, shapeWidthUsed);
                        p.WriteU32((uint)(c.SP + 16u), (uint)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 16u), c.V0);
                        c.RA = 0x80020C2C;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        PSXDrawSquare__Fiiiii(c, m);
                    }
                }
            }
            // Restores RA and S0-S6 from the same offsets used on entry, so the caller sees its
            // registers unchanged on every path.
            c.RA = (uint)p.ReadU32((uint)(c.SP + 84));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 84u), c.RA);
            c.S6 = (uint)p.ReadU32((uint)(c.SP + 80));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, (uint)(c.SP + 80u), c.S6);
            c.S5 = (uint)p.ReadU32((uint)(c.SP + 76));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, (uint)(c.SP + 76u), c.S5);
            c.S4 = (uint)p.ReadU32((uint)(c.SP + 72));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (uint)(c.SP + 72u), c.S4);
            c.S3 = (uint)p.ReadU32((uint)(c.SP + 68));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (uint)(c.SP + 68u), c.S3);
            c.S2 = (uint)p.ReadU32((uint)(c.SP + 64));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (uint)(c.SP + 64u), c.S2);
            c.S1 = (uint)p.ReadU32((uint)(c.SP + 60));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 60u), c.S1);
            c.S0 = (uint)p.ReadU32((uint)(c.SP + 56));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 56u), c.S0);
            uint frameSp = c.SP;
            // Releasing the 88-byte frame returns SP to its value on entry.
            c.SP = (uint)(c.SP + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)88, c.SP, frameSp);
        }
    }
}
