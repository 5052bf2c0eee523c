/*
 * Runs one routine on the emulated CPU, working on CpuContext registers and PSMemory, and after
 * each step optionally reports that step to the PGXP tracker. It takes four register arguments and
 * four stack arguments. It picks one of two 272-byte records by a global mode word, then calls
 * rdiv and keeps the integer part of the result in S2. When that part is zero and the first
 * argument is not -1, it calls freeVoiceChannel__Fi for each of the channels arg, arg+4 and arg+8
 * whose 8-byte table entry is not -1. Otherwise it derives a clamped index from the eighth
 * argument and calls func_80078D88 three times, using CopSpeak_GetEnginePatch__Fii results and
 * scaled values. Both paths end in one epilogue that restores the callee-saved registers spilled
 * in the prologue.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80079B54_Orig(CpuContext c, IMemory m)
        {
            // m must be a PSMemory, or this cast throws InvalidCastException.
            PSMemory b = (PSMemory)m;
            // t keeps a register's old value so the PGXP call after a step can see the source;
            // lhs, rhs and prod hold operands and the 64-bit product that is split into HI and LO.
            uint t;
            uint lhs;
            uint rhs;
            long prod;
            // Set only when the channel-release path runs, so that the long path below is skipped
            // and both paths meet at the register restore.
            bool channelsReleased = false;
            t = c.SP;
            c.SP = c.SP - 64;

            // Each PgxpCpu call gets the MIPS register numbers (29 is SP, 31 is RA) and the values
            // of the step just above it. It runs only when Pgxp.CpuTracking is set, and it must
            // stay next to its step or the tracked values fall out of step.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -64, c.SP, t);

            // The callee-saved registers and RA are spilled to SP+24 through SP+60 and restored at
            // the end in matching slots.
            b.WriteU32(c.SP + 40, c.S4);

            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 40, c.S4);

            // S4 holds the first argument, a base channel number that is used as S4, S4+4 and S4+8
            // throughout.
            c.S4 = c.A0;

            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 4, c.S4);

            b.WriteU32(c.SP + 52, c.S7);

            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 52, c.S7);

            c.S7 = c.A1;

            if (Pgxp.CpuTracking) PgxpCpu.Move(23, 5, c.S7);

            b.WriteU32(c.SP + 56, c.FP);

            if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 56, c.FP);

            c.FP = c.A2;

            if (Pgxp.CpuTracking) PgxpCpu.Move(30, 6, c.FP);

            b.WriteU32(c.SP + 44, c.S5);

            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 44, c.S5);

            // S5 is the seventh argument, later clamped and used as a multiplier in the third
            // call.
            c.S5 = b.ReadU32(c.SP + 88);

            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 88, c.S5);

            // The fifth argument only offsets the divisor passed to rdiv.
            c.A2 = b.ReadU32(c.SP + 80);

            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 80, c.A2);

            c.V0 = 2148597760u;

            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

            b.WriteU32(c.SP + 48, c.S6);

            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 48, c.S6);

            // S6 is the sixth argument, and it is written to the outgoing slot SP+20 before each
            // func_80078D88 call.
            c.S6 = b.ReadU32(c.SP + 84);

            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 84, c.S6);

            // A global word at 0x80110000+17584 is read as a mode flag and compared with 1 below.
            c.V0 = b.ReadU32(c.V0 + 17584);

            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 17584, c.V0);

            c.A0 = 0u;

            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);

            b.WriteU32(c.SP + 24, c.S0);

            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);

            // S0 is the eighth argument; the long path turns it into the clamped index S3.
            c.S0 = b.ReadU32(c.SP + 92);

            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 92, c.S0);

            c.V1 = 1u;

            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);

            b.WriteU32(c.SP + 60, c.RA);

            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 60, c.RA);

            b.WriteU32(c.SP + 36, c.S3);

            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36, c.S3);

            b.WriteU32(c.SP + 32, c.S2);

            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32, c.S2);

            b.WriteU32(c.SP + 28, c.S1);

            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28, c.S1);

            bool modeMatches = c.V0 == c.V1;

            // A3 goes into the caller's home slot at SP+76 because later calls overwrite A3, and
            // it is read back for fixedmult and for the third call.
            b.WriteU32(c.SP + 76, c.A3);

            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 76, c.A3);

            // With mode 1, the record index becomes 1 when S4 is 8 or more (signed) and 0 when it
            // is below; any other mode keeps index 0. Example: S4=9 gives slti 0, and 0 xor 1
            // gives 1.
            if (modeMatches)
            {
                t = c.S4;

                c.V0 = ((int)c.S4 < 8) ? 1u : 0u;

                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 20, 8, c.V0, t);

                lhs = c.V0;

                rhs = c.V1;

                c.A0 = lhs ^ rhs;

                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 2, 3, c.A0, lhs, rhs);
            }

            c.V1 = 2148597760u;

            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

            t = c.V1;

            c.V1 = c.V1 + 1392;

            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1392, c.V1, t);

            t = c.A0;

            // The record offset is built as ((A0<<4)+A0)<<4, which is A0*272; index 1 gives 272,
            // so the halfword is read at 0x80110570+272+112.
            c.V0 = c.A0 << 4;

            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 4, c.V0, t);

            lhs = c.V0;

            rhs = c.A0;

            c.V0 = lhs + rhs;

            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);

            t = c.V0;

            c.V0 = c.V0 << 4;

            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, t);

            lhs = c.V0;

            rhs = c.V1;

            c.V0 = lhs + rhs;

            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);

            // The halfword is sign-extended before it is compared with 12.
            c.V1 = (uint)(short)b.ReadU16(c.V0 + 112);

            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 + 112, c.V1);

            c.V0 = 12u;

            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

            // This dividend of 0x08000000 stands unless the record value is 12, which replaces it
            // with 0x10000000.
            c.A0 = 134217728u;

            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);

            // A value of 12 pairs the dividend 0x10000000 with a divisor offset of 0x10000; any
            // other value pairs 0x08000000 with 0x20000.
            if (c.V1 == c.V0)
            {
                c.A0 = 268435456u;

                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);

                c.A1 = 65536u;

                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            }
            else
            {
                c.A1 = 131072u;

                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            }

            lhs = c.A2;

            rhs = c.A1;

            // The offset is added to the fifth argument to form the second value passed to rdiv.
            c.A1 = lhs + rhs;

            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 6, 5, c.A1, lhs, rhs);

            // Before each call, RA gets the return address that a jal at this site would leave.
            c.RA = 2147982332u;

            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

            rdiv(c, m);

            // rdiv's V0 result is copied to A0 so its upper 16 bits can be taken.
            c.A0 = c.V0;

            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);

            // An arithmetic shift alone would round negatives down, so negatives first get 0xFFFF
            // added; this makes the result round toward zero. Example: -1 becomes 65534, and
            // 65534>>16 is 0, not -1.
            if ((int)c.A0 >= 0)
            {
                t = c.A0;

                c.S2 = (uint)((int)c.A0 >> 16);

                if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 4, 16, c.S2, t);
            }
            else
            {
                t = c.A0;

                // This first shift in the negative branch is overwritten by the corrected shift
                // below.
                c.S2 = (uint)((int)c.A0 >> 16);

                if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 4, 16, c.S2, t);

                t = 0u;

                c.V0 = 65535u;

                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 65535, c.V0, t);

                lhs = c.A0;

                rhs = c.V0;

                c.A0 = lhs + rhs;

                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, lhs, rhs);

                t = c.A0;

                c.S2 = (uint)((int)c.A0 >> 16);

                if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 4, 16, c.S2, t);
            }

            // -1 marks an empty 8-byte channel entry, and S1 keeps it for the three comparisons.
            c.S1 = 0xffffffffu;

            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);

            // Release happens only when the integer part is zero and S4 is not -1; any other case
            // falls through to the long path.
            if (c.S2 == 0)
            {
                c.V0 = 2148597760u;

                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

                if (c.S4 != c.S1)
                {
                    channelsReleased = true;

                    t = c.V0;

                    // S0 points to a table of 8-byte entries at 0x80110000-1088, and the word at
                    // each entry's start is checked against -1.
                    c.S0 = c.V0 - 1088;

                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, -1088, c.S0, t);

                    t = c.S4;

                    c.V0 = c.S4 << 3;

                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 20, 3, c.V0, t);

                    lhs = c.V0;

                    rhs = c.S0;

                    c.V0 = lhs + rhs;

                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, lhs, rhs);

                    c.V0 = b.ReadU32(c.V0);

                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);

                    // Both branches leave A0 at S4+4. The freeing branch sets A0 to S4 for the
                    // call and then recomputes S4+4 afterwards rather than relying on A0 after the
                    // call.
                    if (c.V0 == c.S1)
                    {
                        t = c.S4;

                        c.A0 = c.S4 + 4;

                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 20, 4, c.A0, t);
                    }
                    else
                    {
                        t = c.S4;

                        c.A0 = c.S4 + 4;

                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 20, 4, c.A0, t);

                        c.A0 = c.S4;

                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);

                        c.RA = 2147982408u;

                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

                        freeVoiceChannel__Fi(c, m);

                        t = c.S4;

                        c.A0 = c.S4 + 4;

                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 20, 4, c.A0, t);
                    }

                    t = c.A0;

                    c.V0 = c.A0 << 3;

                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 3, c.V0, t);

                    lhs = c.V0;

                    rhs = c.S0;

                    c.V0 = lhs + rhs;

                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, lhs, rhs);

                    c.V0 = b.ReadU32(c.V0);

                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);

                    // The entry for channel S4+4 is freed only when it is not -1, and A0 still
                    // holds S4+4 as the argument.
                    if (c.V0 != c.S1)
                    {
                        c.RA = 2147982444u;

                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

                        freeVoiceChannel__Fi(c, m);
                    }

                    t = c.S4;

                    c.A0 = c.S4 + 8;

                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 20, 8, c.A0, t);

                    t = c.A0;

                    c.V0 = c.A0 << 3;

                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 3, c.V0, t);

                    lhs = c.V0;

                    rhs = c.S0;

                    c.V0 = lhs + rhs;

                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, lhs, rhs);

                    c.V0 = b.ReadU32(c.V0);

                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);

                    // Channel S4+8 gets the same check; the release path ends here without
                    // reaching func_80078D88.
                    if (c.V0 != c.S1)
                    {
                        c.RA = 2147982480u;

                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

                        freeVoiceChannel__Fi(c, m);
                    }
                }
            }

            if (!channelsReleased)
            {
                // The fourth argument, saved at SP+76, becomes A1 for fixedmult.
                c.A1 = b.ReadU32(c.SP + 76);

                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 76, c.A1);

                t = c.FP;

                // fixedmult is given the third argument plus 13107 and the fourth argument; its V0
                // result is scaled below into S1.
                c.A0 = c.FP + 13107;

                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 30, 13107, c.A0, t);

                c.RA = 2147982500u;

                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

                fixedmult(c, m);

                // S0+(S0>>1) is about 1.5*S0, and shifting right by 10 gives the index before
                // clamping. Example: S0=20480 gives 10240, then 30720, then 30.
                t = c.S0;

                c.V1 = (uint)((int)c.S0 >> 1);

                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 16, 1, c.V1, t);

                lhs = c.S0;

                rhs = c.V1;

                c.A1 = lhs + rhs;

                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 16, 3, c.A1, lhs, rhs);

                t = c.A1;

                c.A0 = (uint)((int)c.A1 >> 10);

                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 5, 10, c.A0, t);

                // (V0<<2)+V0 is 5*V0, shifting left by 4 makes it 80*V0, and shifting right by 10
                // gives S1. Example: V0=1024 gives 81920>>10, which is 80.
                t = c.V0;

                c.V1 = c.V0 << 2;

                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 2, c.V1, t);

                lhs = c.V1;

                rhs = c.V0;

                c.V1 = lhs + rhs;

                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);

                t = c.V1;

                c.V1 = c.V1 << 4;

                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, t);

                t = c.A0;

                c.V0 = ((int)c.A0 < 65) ? 1u : 0u;

                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 65, c.V0, t);

                bool belowUpperLimit = c.V0 != 0;

                t = c.V1;

                c.S1 = (uint)((int)c.V1 >> 10);

                if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 3, 10, c.S1, t);

                // Values above 64 are capped at 64 before the lower bound is tested.
                if (!belowUpperLimit)
                {
                    c.A0 = 64u;

                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                }

                t = c.A0;

                c.V0 = ((int)c.A0 < -64) ? 1u : 0u;

                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, -64, c.V0, t);

                bool belowLowerLimit = c.V0 != 0;

                c.S3 = 4294967232u;

                if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);

                // S3 ends up clamped to the range -64 to 64. Below -64 it stays -64; otherwise the
                // unclamped A1>>10 is taken again and capped at 64. Examples: 30 stays 30, 100
                // becomes 64, -100 becomes -64.
                if (!belowLowerLimit)
                {
                    t = c.A1;

                    c.V1 = (uint)((int)c.A1 >> 10);

                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 5, 10, c.V1, t);

                    t = c.V1;

                    c.V0 = ((int)c.V1 < 65) ? 1u : 0u;

                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 65, c.V0, t);

                    c.S3 = 64u;

                    if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);

                    if (c.V0 != 0)
                    {
                        c.S3 = c.V1;

                        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 3, c.S3);
                    }
                }

                c.A0 = c.S7;

                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 23, c.A0);

                c.A1 = 0u;

                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);

                c.RA = 2147982584u;

                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

                // The CopSpeak_GetEnginePatch__Fii call with (S7, 0) supplies V0, which becomes A1
                // of the first func_80078D88 call.
                CopSpeak_GetEnginePatch__Fii(c, m);

                c.S0 = 2148597760u;

                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);

                t = c.S0;

                // S0 is the base of a byte table at 0x80110000-1712. The first lookup uses index
                // 64-S3, which lies between 0 and 128. Example: S3=30 reads index 34.
                c.S0 = c.S0 - 1712;

                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -1712, c.S0, t);

                c.V1 = 64u;

                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);

                lhs = c.V1;

                rhs = c.S3;

                c.V1 = lhs - rhs;

                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 19, c.V1, lhs, rhs);

                lhs = c.V1;

                rhs = c.S0;

                c.V1 = lhs + rhs;

                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, lhs, rhs);

                c.V1 = b.ReadU8(c.V1);

                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);

                lhs = c.S2;

                rhs = c.V1;

                // The integer part S2 is multiplied by the table byte, and LO>>7 becomes the stack
                // argument at SP+16. Example: S2=2 with byte 128 gives 256>>7, which is 2.
                prod = (long)(int)lhs * (long)(int)rhs;

                c.LO = (uint)prod;

                c.HI = (uint)(prod >> 32);

                if (Pgxp.CpuTracking) PgxpCpu.Mult(18, 3, c.HI, c.LO, lhs, rhs, true);

                t = c.S4;

                // The first func_80078D88 call gets A0=S4+4, A1=patch result, A2=64, A3=S1<<4, the
                // scaled product at SP+16 and S6 at SP+20.
                c.A0 = c.S4 + 4;

                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 20, 4, c.A0, t);

                c.A1 = c.V0;

                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);

                c.A2 = 64u;

                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);

                t = c.S1;

                // S1 is shifted in place so that the second call can reuse it as A3 without
                // shifting again.
                c.S1 = c.S1 << 4;

                if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 17, 4, c.S1, t);

                c.A3 = c.S1;

                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 17, c.A3);

                b.WriteU32(c.SP + 20, c.S6);

                if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 20, c.S6);

                c.T0 = c.LO;

                if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);

                t = c.T0;

                c.V0 = (uint)((int)c.T0 >> 7);

                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 7, c.V0, t);

                b.WriteU32(c.SP + 16, c.V0);

                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);

                c.RA = 2147982656u;

                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

                func_80078D88(c, m);

                c.A0 = c.S7;

                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 23, c.A0);

                c.A1 = 1u;

                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);

                c.RA = 2147982668u;

                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

                // The second patch lookup passes 1 instead of 0, and its result becomes A1 of the
                // second call.
                CopSpeak_GetEnginePatch__Fii(c, m);

                lhs = c.S3;

                rhs = c.S0;

                // S0+S3+64 reads index 64+S3, the mirror of the first lookup around 64. Example:
                // S3=30 reads index 94, and S3=0 makes both lookups read index 64.
                c.S0 = lhs + rhs;

                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 19, 16, c.S0, lhs, rhs);

                c.V1 = b.ReadU8(c.S0 + 64);

                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);

                lhs = c.S2;

                rhs = c.V1;

                prod = (long)(int)lhs * (long)(int)rhs;

                c.LO = (uint)prod;

                c.HI = (uint)(prod >> 32);

                if (Pgxp.CpuTracking) PgxpCpu.Mult(18, 3, c.HI, c.LO, lhs, rhs, true);

                t = c.S4;

                // The second call targets channel S4+8 and keeps the other arguments the same as
                // the first.
                c.A0 = c.S4 + 8;

                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 20, 8, c.A0, t);

                c.A1 = c.V0;

                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);

                c.A2 = 64u;

                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);

                c.A3 = c.S1;

                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 17, c.A3);

                b.WriteU32(c.SP + 20, c.S6);

                if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 20, c.S6);

                c.T0 = c.LO;

                if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);

                t = c.T0;

                c.V0 = (uint)((int)c.T0 >> 7);

                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 7, c.V0, t);

                b.WriteU32(c.SP + 16, c.V0);

                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);

                c.RA = 2147982720u;

                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

                func_80078D88(c, m);

                // S5 is capped at 0x280000 (2621440). The product S2*S5 is formed first and redone
                // only when the cap applies.
                c.V0 = 2621440u;

                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

                lhs = c.V0;

                rhs = c.S5;

                c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;

                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 21, c.V0, lhs, rhs);

                bool aboveLimit = c.V0 != 0;

                lhs = c.S2;

                rhs = c.S5;

                prod = (long)(int)lhs * (long)(int)rhs;

                c.LO = (uint)prod;

                c.HI = (uint)(prod >> 32);

                if (Pgxp.CpuTracking) PgxpCpu.Mult(18, 21, c.HI, c.LO, lhs, rhs, true);

                if (aboveLimit)
                {
                    c.S5 = 2621440u;

                    if (Pgxp.CpuTracking) PgxpCpu.Lui(21, c.S5);

                    lhs = c.S2;

                    rhs = c.S5;

                    prod = (long)(int)lhs * (long)(int)rhs;

                    c.LO = (uint)prod;

                    c.HI = (uint)(prod >> 32);

                    if (Pgxp.CpuTracking) PgxpCpu.Mult(18, 21, c.HI, c.LO, lhs, rhs, true);
                }

                c.V0 = c.LO;

                if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);

                // Multiplying by 0x66666667, taking HI, shifting right by 20 and subtracting the
                // sign bit scales the product by about 1/2621440, so S5 acts as a fraction of its
                // cap. Example: S2=100 and S5=1310720 give 131072000, which becomes 50.
                c.V1 = 1717960704u;

                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

                t = c.V1;

                c.V1 = c.V1 | 26215;

                if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 26215, c.V1, t);

                lhs = c.V0;

                rhs = c.V1;

                prod = (long)(int)lhs * (long)(int)rhs;

                c.LO = (uint)prod;

                c.HI = (uint)(prod >> 32);

                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, lhs, rhs, true);

                t = c.V0;

                c.V0 = (uint)((int)c.V0 >> 31);

                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, t);

                c.V1 = c.HI;

                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);

                t = c.V1;

                c.A0 = (uint)((int)c.V1 >> 20);

                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 3, 20, c.A0, t);

                c.V1 = 2148794368u;

                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

                // A global word at 0x80130000-9992 multiplies the scaled value, and LO>>7 becomes
                // the SP+16 argument of the third call.
                c.V1 = b.ReadU32(c.V1 - 9992);

                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9992, c.V1);

                lhs = c.A0;

                rhs = c.V0;

                c.S2 = lhs - rhs;

                if (Pgxp.CpuTracking) PgxpCpu.Sub(18, 4, 2, c.S2, lhs, rhs);

                lhs = c.S2;

                rhs = c.V1;

                prod = (long)(int)lhs * (long)(int)rhs;

                c.LO = (uint)prod;

                c.HI = (uint)(prod >> 32);

                if (Pgxp.CpuTracking) PgxpCpu.Mult(18, 3, c.HI, c.LO, lhs, rhs, true);

                // The third call gets A0=S4, A1=99, A2=third argument, A3=fourth argument reloaded
                // from SP+76, and S6 again at SP+20.
                c.A1 = 99u;

                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);

                c.A3 = b.ReadU32(c.SP + 76);

                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 76, c.A3);

                c.A2 = c.FP;

                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 30, c.A2);

                b.WriteU32(c.SP + 20, c.S6);

                if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 20, c.S6);

                c.A0 = c.S4;

                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);

                c.V1 = c.LO;

                if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);

                t = c.V1;

                c.S2 = (uint)((int)c.V1 >> 7);

                if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 3, 7, c.S2, t);

                b.WriteU32(c.SP + 16, c.S2);

                if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 16, c.S2);

                c.RA = 2147982824u;

                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

                func_80078D88(c, m);
            }

            // Both paths reach this epilogue, which reloads every register spilled in the prologue
            // from the same slots before SP is raised by 64.
            c.RA = b.ReadU32(c.SP + 60);

            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 60, c.RA);

            c.FP = b.ReadU32(c.SP + 56);

            if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 56, c.FP);

            c.S7 = b.ReadU32(c.SP + 52);

            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 52, c.S7);

            c.S6 = b.ReadU32(c.SP + 48);

            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 48, c.S6);

            c.S5 = b.ReadU32(c.SP + 44);

            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 44, c.S5);

            c.S4 = b.ReadU32(c.SP + 40);

            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 40, c.S4);

            c.S3 = b.ReadU32(c.SP + 36);

            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36, c.S3);

            c.S2 = b.ReadU32(c.SP + 32);

            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32, c.S2);

            c.S1 = b.ReadU32(c.SP + 28);

            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28, c.S1);

            c.S0 = b.ReadU32(c.SP + 24);

            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);

            t = c.SP;

            // SP is restored last because every reload above addresses the frame through SP.
            c.SP = c.SP + 64;

            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 64, c.SP, t);
        }
    }
}
