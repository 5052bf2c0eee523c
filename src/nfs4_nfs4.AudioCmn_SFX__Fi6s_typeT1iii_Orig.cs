/*
 * Decides what sound to start for an event and starts it, using the four register arguments A0 to
 * A3 and two more words that the caller left on the stack. If the global word at GP+252 is zero,
 * it only saves and restores registers. Otherwise it first derives a level in S3 from the fifth
 * argument. A non-negative A0 takes the looped path: ChooseLoopedSample__F6s_typeT0 picks a
 * sample, scaleFrequency__Fiii adjusts a value, and for A0 of 18 or 19 a shared table entry is
 * updated and an extra layer may start. A negative A0 takes the impact path:
 * ChooseImpactSample__Fi6s_typeT1 picks a sample, and the result selects one or two func_80078D88
 * calls or three AudioCmn_PlaySound__Fiiiii calls. Every register state lives in the shared
 * CpuContext, and all stack and global data lives in the memory object, so callees see the same
 * registers and memory.
 */
namespace Recompiled
{
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Pgxp;
    using System.Runtime.CompilerServices;
    
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Takes A0 to A3 in registers. The fifth and sixth arguments come from the caller's
        /// outgoing argument area, which is at SP+72 and SP+76 once this frame is allocated. The
        /// callee-saved registers S0 to S6 and RA are saved and restored, so the caller gets them
        /// back unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AudioCmn_SFX__Fi6s_typeT1iii_Orig(CpuContext c, IMemory m)
        {
            // All loads and stores go through PSMemory, which provides the 32-bit reads and writes
            // that the stack frame and the globals need.
            PSMemory b = (PSMemory)m;
            // Each operation copies its operand values into src, lhs and rhs first, so the
            // tracking calls get the values from before the operation even when the destination
            // register is also a source. product holds the full signed 64-bit result of a multiply
            // before it is split into HI and LO.
            uint src, lhs, rhs;
            long product;
            // These three flags take the place of branches that share tails. playLooped says
            // whether the final func_80078D88 call runs. setBaseLevel says whether that call gets
            // A3 = 65536 and S3 as its fifth argument. addLayer says whether the extra layer call
            // on the 18/19 path runs.
            bool playLooped = true;
            bool setBaseLevel = true;
            bool addLayer = false;

            // Allocates a 56-byte frame. Each PgxpCpu call after an operation mirrors it into the
            // tracking layer using MIPS register numbers (29 is SP, 4 to 7 are A0 to A3, 16 to 22
            // are S0 to S6, 31 is RA). The tracking calls run only while Pgxp.CpuTracking is set.
            src = c.SP;
            c.SP = c.SP - 56;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -56, c.SP, src);
            // V1 gets the fifth argument. V0 gets the global word at GP+252, which decides whether
            // any of the body runs.
            c.V1 = b.ReadU32(((c.SP + 72) + 0));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.SP + 72 + 0), c.V1);
            c.V0 = b.ReadU32(((c.GP + 252) + 0));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.GP + 252 + 0), c.V0);
            // Each callee-saved register is stored before this method reuses it. S6 then keeps the
            // sixth argument, S5 keeps A0 and S0 keeps A3. These values must stay valid across the
            // calls below, which is why they live in S registers.
            b.WriteU32(((c.SP + 48) + 0), c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, (c.SP + 48 + 0), c.S6);
            c.S6 = b.ReadU32(((c.SP + 76) + 0));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, (c.SP + 76 + 0), c.S6);
            b.WriteU32(((c.SP + 44) + 0), c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, (c.SP + 44 + 0), c.S5);
            c.S5 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 4, c.S5);
            b.WriteU32(((c.SP + 24) + 0), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP + 24 + 0), c.S0);
            c.S0 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 7, c.S0);
            b.WriteU32(((c.SP + 52) + 0), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + 52 + 0), c.RA);
            b.WriteU32(((c.SP + 40) + 0), c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (c.SP + 40 + 0), c.S4);
            b.WriteU32(((c.SP + 36) + 0), c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (c.SP + 36 + 0), c.S3);
            b.WriteU32(((c.SP + 32) + 0), c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (c.SP + 32 + 0), c.S2);
            // A zero gate word skips straight to the epilogue. S1 is saved on both sides of the
            // branch so the epilogue can restore every saved register the same way.
            if (c.V0 == 0)
            {
                b.WriteU32(((c.SP + 28) + 0), c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (c.SP + 28 + 0), c.S1);
            }
            else
            {
                b.WriteU32(((c.SP + 28) + 0), c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (c.SP + 28 + 0), c.S1);
                src = c.V1;
                // Signed compare, so a negative fifth argument also counts as below 4900 and gives
                // a larger level.
                c.V0 = (((int)c.V1) < 4900) ? 1U : 0;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 4900, c.V0, src);
                if (c.V0 == 0)
                {
                    c.A0 = 1795096576;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.S3 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
                }
                else
                {
                    c.A0 = 1795096576;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    src = c.A0;
                    c.A0 = c.A0 | 24449;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 24449, c.A0, src);
                    c.V0 = 4900;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Computes (4900 - V1) * 127 as a shift by 7 minus the value. For V1 = 4800:
                    // 4900 - 4800 = 100, 100 << 7 = 12800, and 12800 - 100 = 12700.
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                    src = c.V0;
                    c.V1 = c.V0 << 7;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 7, c.V1, src);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                    lhs = c.V1;
                    rhs = c.A0;
                    // The signed 64-bit product is split into LO (low word) and HI (high word), as
                    // the multiply unit does. Later code reads only the word it needs.
                    product = (long)(int)lhs * (long)(int)rhs;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 4, c.HI, c.LO, lhs, rhs, true);
                    src = c.V1;
                    // V1 becomes the sign of the scaled value: -1 if it is negative, 0 otherwise.
                    // The high word is scaled by an arithmetic shift of 11. Subtracting the sign
                    // adds one to negative results, so the shifted quotient rounds toward zero
                    // instead of toward minus infinity.
                    c.V1 = (uint)(((int)c.V1) >> 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 31, c.V1, src);
                    c.T0 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
                    src = c.T0;
                    c.V0 = (uint)(((int)c.T0) >> 11);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 11, c.V0, src);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.S3 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(19, 2, 3, c.S3, lhs, rhs);
                }
                if (((int)c.S5) >= 0)
                {
                    c.V1 = 1717960704;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    if (((int)c.S0) > 0)
                    {
                        // The entry A1 and A2 become the first two arguments of
                        // ChooseLoopedSample__F6s_typeT0. Its result in V0 is kept in S1, which
                        // survives the following calls.
                        c.A0 = c.A1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
                        c.A1 = c.A2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 6, c.A1);
                        // Each call site first loads RA with its own return address, which is the
                        // value a jump-and-link would leave for the callee.
                        c.RA = 2147977464;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        ChooseLoopedSample__F6s_typeT0(c, m);
                        c.S1 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
                        // scaleFrequency__Fiii gets A0, the chosen sample and A3. Its result is
                        // kept in S4, which later becomes the third argument of the looped play
                        // call.
                        c.A0 = c.S5;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
                        c.A1 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                        c.A2 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                        c.RA = 2147977484;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        scaleFrequency__Fiii(c, m);
                        c.S4 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 2, c.S4);
                        src = c.S5;
                        c.S2 = c.S5 - 18;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 21, -18, c.S2, src);
                        src = c.S2;
                        c.V0 = (uint)((c.S2 < 2) ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 18, 2, c.V0, src);
                        if (c.V0 == 0)
                        {
                            c.V1 = 1717960704;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            c.V0 = 44;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                        else
                        {
                            c.V1 = 1717960704;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            src = c.V1;
                            c.V1 = c.V1 | 26215;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 26215, c.V1, src);
                            src = c.S0;
                            c.V0 = c.S0 << 7;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 7, c.V0, src);
                            lhs = c.V0;
                            rhs = c.S0;
                            c.V0 = lhs - rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 16, c.V0, lhs, rhs);
                            lhs = c.V0;
                            rhs = c.V1;
                            product = (long)(int)lhs * (long)(int)rhs;
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, lhs, rhs, true);
                            src = c.V0;
                            c.V0 = (uint)(((int)c.V0) >> 31);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, src);
                            c.T0 = c.HI;
                            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
                            src = c.T0;
                            c.V1 = (uint)(((int)c.T0) >> 18);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 18, c.V1, src);
                            lhs = c.V1;
                            rhs = c.V0;
                            c.V1 = lhs - rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                            src = c.V1;
                            // Caps the scaled value at 127, with no lower bound. For example, 200
                            // becomes 127 and 90 stays 90.
                            c.V0 = (uint)(((int)c.V1) < 128 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 128, c.V0, src);
                            if (c.V0 == 0)
                            {
                                c.A3 = 127;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                            }
                            else
                            {
                                c.A3 = 127;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                                c.A3 = c.V1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 3, c.A3);
                            }
                            lhs = c.S3;
                            rhs = c.A3;
                            // S3 = (S3 * A3) >> 7 with an arithmetic shift. For example, S3 = 100
                            // and A3 = 64 give 6400 >> 7 = 50. Because A3 is at most 127, a
                            // non-negative S3 never grows.
                            product = (long)(int)lhs * (long)(int)rhs;
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(19, 7, c.HI, c.LO, lhs, rhs, true);
                            c.T0 = c.LO;
                            if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                            src = c.T0;
                            c.S3 = (uint)(((int)c.T0) >> 7);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(19, 8, 7, c.S3, src);
                            src = c.S3;
                            // A resulting level below 31 frees the second channel and clears the
                            // table entry's field. A level of 31 or more checks whether to add the
                            // layer.
                            c.V0 = (uint)(((int)c.S3) < 31 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, 31, c.V0, src);
                            if (c.V0 != 0)
                            {
                                c.V1 = 2148597760;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                src = c.S5;
                                c.A0 = c.S5 + 4;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 21, 4, c.A0, src);
                                c.RA = 2147977740;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                freeVoiceChannel__Fi(c, m);
                                c.V0 = 2148597760;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                src = c.V0;
                                c.V0 = c.V0 + 3232;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 3232, c.V0, src);
                                src = c.S2;
                                c.V1 = c.S2 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 18, 2, c.V1, src);
                                lhs = c.V1;
                                rhs = c.V0;
                                c.V1 = lhs + rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                                c.V0 = b.ReadU32(((c.V1 + 0)));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V1 + 0), c.V0);
                                b.WriteU32(((c.V0 + 1936) + 0), 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.V0 + 1936 + 0), 0);
                                c.V0 = 44;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                            else
                            {
                                c.V1 = 2148597760;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                src = c.V1;
                                c.V1 = c.V1 + 3232;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 3232, c.V1, src);
                                src = c.S2;
                                c.V0 = c.S2 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 2, c.V0, src);
                                lhs = c.V0;
                                rhs = c.V1;
                                c.V0 = lhs + rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                                // S0 now holds the table entry pointer. The check follows the
                                // pointer stored at +648 and reads the word it points to. Only a
                                // value below 28 (signed) can lead to an added layer.
                                c.S0 = b.ReadU32(((c.V0 + 0)));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (c.V0 + 0), c.S0);
                                c.V0 = b.ReadU32(((c.S0 + 648) + 0));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S0 + 648 + 0), c.V0);
                                c.V0 = b.ReadU32(((c.V0 + 0)));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V0 + 0), c.V0);
                                src = c.V0;
                                c.V0 = (uint)(((int)c.V0) < 28 ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 28, c.V0, src);
                                if (c.V0 == 0)
                                {
                                    c.V0 = 44;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                }
                                else
                                {
                                    c.V0 = 44;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    // The word at +2132 decides which threshold applies. If it is
                                    // positive, the word at +564 must exceed 1966080. If it is
                                    // negative, the word at +548 must exceed it. If it is zero, no
                                    // layer is added.
                                    c.A0 = b.ReadU32(((c.S0 + 2132) + 0));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.S0 + 2132 + 0), c.A0);
                                    if (((int)c.A0) <= 0)
                                    {
                                        c.V0 = 1966080;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                    }
                                    else
                                    {
                                        c.V0 = 1966080;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                        c.V1 = b.ReadU32(((c.S0 + 564) + 0));
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.S0 + 564 + 0), c.V1);
                                        lhs = c.V0;
                                        rhs = c.V1;
                                        c.V0 = (uint)(((int)lhs) < ((int)rhs) ? 1 : 0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
                                        addLayer = c.V0 != 0;
                                    }
                                    if (!addLayer)
                                    {
                                        if (((int)c.A0) >= 0)
                                        {
                                            c.V0 = 44;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        }
                                        else
                                        {
                                            c.V0 = 44;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                            c.V1 = b.ReadU32(((c.S0 + 548) + 0));
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.S0 + 548 + 0), c.V1);
                                            c.V0 = 1966080;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                            lhs = c.V0;
                                            rhs = c.V1;
                                            c.V0 = (uint)(((int)lhs) < ((int)rhs) ? 1 : 0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
                                            if (c.V0 == 0)
                                            {
                                                c.V0 = 44;
                                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                            }
                                            else
                                            {
                                                c.V0 = 44;
                                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                                addLayer = true;
                                            }
                                        }
                                    }
                                }
                                if (addLayer)
                                {
                                    src = c.S5;
                                    // The layer call passes A0 + 4 as the channel, 40, the
                                    // scaleFrequency result plus 10, and 65536. The level times
                                    // three goes in the fifth stack slot and the sixth argument in
                                    // the sixth slot.
                                    c.A0 = c.S5 + 4;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 21, 4, c.A0, src);
                                    c.A1 = 40;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                    src = c.S4;
                                    c.A2 = c.S4 + 10;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 20, 10, c.A2, src);
                                    c.A3 = 65536;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                                    src = c.S3;
                                    // The level times three is built as (S3 << 1) + S3. For S3 =
                                    // 50: 100 + 50 = 150.
                                    c.V0 = c.S3 << 1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 1, c.V0, src);
                                    lhs = c.S3;
                                    rhs = c.V0;
                                    c.V0 = lhs + rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 2, c.V0, lhs, rhs);
                                    b.WriteU32(((c.SP + 16) + 0), c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 16 + 0), c.V0);
                                    b.WriteU32(((c.SP + 20) + 0), c.S6);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(22, (c.SP + 20 + 0), c.S6);
                                    c.RA = 2147977724;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    func_80078D88(c, m);
                                    b.WriteU32(((c.S0 + 1936) + 0), c.S3);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (c.S0 + 1936 + 0), c.S3);
                                    c.V0 = 44;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                }
                            }
                        }
                        // A sample id equal to 44 makes the third argument 60 less, with a floor
                        // of zero. For example, 100 becomes 40, and 30 becomes -30 and then 0. Any
                        // other id passes the scaleFrequency result unchanged.
                        if (c.S1 != c.V0)
                        {
                            c.A0 = c.S5;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
                            c.A1 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                        }
                        else
                        {
                            c.A0 = c.S5;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
                            src = c.S4;
                            c.S4 = c.S4 - 60;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, -60, c.S4, src);
                            if (((int)c.S4) >= 0)
                            {
                                c.A1 = c.S1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                            }
                            else
                            {
                                c.A1 = c.S1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                                c.S4 = 0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
                                c.A0 = c.S5;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
                                c.A1 = c.S1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                            }
                        }
                        c.A2 = c.S4;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
                    }
                    else
                    {
                        // With A3 zero or negative, A0's channel is freed. For A0 of 18 or 19 the
                        // paired channel A0 + 4 is also freed and its table entry's +1936 field is
                        // cleared.
                        c.A0 = c.A1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
                        c.A0 = c.S5;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
                        c.RA = 2147977404;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        freeVoiceChannel__Fi(c, m);
                        src = c.S5;
                        c.S0 = c.S5 - 18;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 21, -18, c.S0, src);
                        src = c.S0;
                        c.V0 = (uint)((c.S0 < 2) ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 16, 2, c.V0, src);
                        if (c.V0 != 0)
                        {
                            src = c.S5;
                            c.A0 = c.S5 + 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 21, 4, c.A0, src);
                            c.RA = 2147977428;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            freeVoiceChannel__Fi(c, m);
                            c.V0 = 2148597760;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            src = c.V0;
                            c.V0 = c.V0 + 3232;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 3232, c.V0, src);
                            src = c.S0;
                            c.V1 = c.S0 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 2, c.V1, src);
                            lhs = c.V1;
                            rhs = c.V0;
                            c.V1 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                            c.V0 = b.ReadU32(((c.V1 + 0)));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V1 + 0), c.V0);
                            b.WriteU32(((c.V0 + 1936) + 0), 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.V0 + 1936 + 0), 0);
                        }
                        // This path starts no new sound, so the closing func_80078D88 call is
                        // skipped.
                        playLooped = false;
                    }
                }
                else
                {
                    c.V1 = 1717960704;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    src = c.V1;
                    c.V1 = c.V1 | 26215;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 26215, c.V1, src);
                    src = c.S0;
                    c.V0 = c.S0 << 7;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 7, c.V0, src);
                    lhs = c.V0;
                    rhs = c.S0;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 16, c.V0, lhs, rhs);
                    lhs = c.V0;
                    rhs = c.V1;
                    product = (long)(int)lhs * (long)(int)rhs;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, lhs, rhs, true);
                    src = c.V0;
                    c.V0 = (uint)(((int)c.V0) >> 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, src);
                    c.T0 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
                    src = c.T0;
                    c.V1 = (uint)(((int)c.T0) >> 18);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 18, c.V1, src);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                    src = c.V1;
                    c.V0 = (uint)(((int)c.V1) < 128 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 128, c.V0, src);
                    if (c.V0 == 0)
                    {
                        c.A0 = 127;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    }
                    else
                    {
                        c.A0 = 127;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        c.A0 = c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
                    }
                    // ChooseImpactSample__Fi6s_typeT1 also gets the entry A1, A2 and A3, which
                    // nothing on this path has changed. Its result is kept in S1 and picks one of
                    // three cases: 31, 18 or any other value.
                    c.S0 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
                    c.RA = 2147977152;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    ChooseImpactSample__Fi6s_typeT1(c, m);
                    c.S1 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
                    c.V0 = 31;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.S1 != c.V0)
                    {
                        c.V0 = 18;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.S1 != c.V0)
                        {
                            c.A0 = 49;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            c.A1 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                            c.A2 = 64;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        }
                        else
                        {
                            c.A0 = 49;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            // A result of 18 plays three sounds through AudioCmn_PlaySound__Fiiiii
                            // with ids 18, 22 and 35. The first two use 127 as the fourth argument
                            // and the third uses the level S3. All three get the sixth argument of
                            // this method as their third argument and 64 as their fifth.
                            c.A1 = c.V0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                            c.A2 = c.S6;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 22, c.A2);
                            c.A3 = 127;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                            // S0 becomes a base address: an upper constant minus 1172. The word at
                            // +36 is loaded again before each call because argument registers are
                            // not preserved across calls.
                            c.S0 = 2148597760;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                            src = c.S0;
                            c.S0 = c.S0 - 1172;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -1172, c.S0, src);
                            c.A0 = b.ReadU32(((c.S0 + 36) + 0));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.S0 + 36 + 0), c.A0);
                            // 64 is kept in the callee-saved S1, so it can be stored again as the
                            // fifth argument after each call without being rebuilt.
                            c.S1 = 64;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                            b.WriteU32(((c.SP + 16) + 0), c.S1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (c.SP + 16 + 0), c.S1);
                            c.RA = 2147977320;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            AudioCmn_PlaySound__Fiiiii(c, m);
                            c.A1 = 22;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            c.A2 = c.S6;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 22, c.A2);
                            c.A0 = b.ReadU32(((c.S0 + 36) + 0));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.S0 + 36 + 0), c.A0);
                            c.A3 = 127;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                            b.WriteU32(((c.SP + 16) + 0), c.S1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (c.SP + 16 + 0), c.S1);
                            c.RA = 2147977344;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            AudioCmn_PlaySound__Fiiiii(c, m);
                            c.A1 = 35;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            c.A2 = c.S6;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 22, c.A2);
                            c.A0 = b.ReadU32(((c.S0 + 36) + 0));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.S0 + 36 + 0), c.A0);
                            c.A3 = c.S3;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 19, c.A3);
                            b.WriteU32(((c.SP + 16) + 0), c.S1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (c.SP + 16 + 0), c.S1);
                            c.RA = 2147977368;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            AudioCmn_PlaySound__Fiiiii(c, m);
                            // The three sounds replace the looped play, so the tail call is
                            // skipped.
                            playLooped = false;
                        }
                    }
                    else
                    {
                        c.V0 = 18;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // A result of 31 multiplies the level S3 by the capped value in S0. The
                        // product is scaled by a fixed constant: the high word plus the original
                        // product, shifted right by 6 and rounded toward zero by subtracting its
                        // sign.
                        lhs = c.S3;
                        rhs = c.S0;
                        product = (long)(int)lhs * (long)(int)rhs;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(19, 16, c.HI, c.LO, lhs, rhs, true);
                        c.V1 = c.LO;
                        if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                        c.V0 = 2164391936;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        src = c.V0;
                        c.V0 = c.V0 | 1033;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1033, c.V0, src);
                        lhs = c.V1;
                        rhs = c.V0;
                        product = (long)(int)lhs * (long)(int)rhs;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, true);
                        c.T1 = c.HI;
                        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(9, c.T1, c.HI);
                        lhs = c.T1;
                        rhs = c.V1;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 9, 3, c.V0, lhs, rhs);
                        src = c.V0;
                        c.V0 = (uint)(((int)c.V0) >> 6);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, src);
                        src = c.V1;
                        c.V1 = (uint)(((int)c.V1) >> 31);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 31, c.V1, src);
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = lhs - rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                        src = c.V0;
                        // The scaled value is doubled and then capped at 127. For example, 70
                        // gives 140, which becomes 127, and 40 gives 80.
                        c.S0 = c.V0 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 2, 1, c.S0, src);
                        src = c.S0;
                        c.V0 = (uint)(((int)c.S0) < 128 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 128, c.V0, src);
                        if (c.V0 != 0)
                        {
                            c.A0 = 49;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        }
                        else
                        {
                            c.A0 = 49;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            c.S0 = 127;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                        }
                        // The first of two plays on channel 49 uses id 31, 64 and 65536, with the
                        // level S3 as the fifth argument and the sixth argument passed through.
                        c.A1 = 31;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        c.A2 = 64;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        c.A3 = 65536;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                        b.WriteU32(((c.SP + 16) + 0), c.S3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (c.SP + 16 + 0), c.S3);
                        b.WriteU32(((c.SP + 20) + 0), c.S6);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, (c.SP + 20 + 0), c.S6);
                        c.RA = 2147977252;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80078D88(c, m);
                        // Sets up the second play, id 35, with the doubled and capped value as its
                        // fifth argument. Clearing setBaseLevel keeps the shared tail from
                        // replacing A3 and that stack slot with the base level.
                        c.A0 = 49;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        c.A1 = 35;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        c.A2 = 64;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        c.A3 = 65536;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                        b.WriteU32(((c.SP + 16) + 0), c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP + 16 + 0), c.S0);
                        setBaseLevel = false;
                    }
                }
                if (playLooped)
                {
                    // Paths that did not set their own fourth and fifth arguments get 65536 and
                    // the level S3 here.
                    if (setBaseLevel)
                    {
                        c.A3 = 65536;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                        b.WriteU32(((c.SP + 16) + 0), c.S3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (c.SP + 16 + 0), c.S3);
                    }
                    // The sixth argument of this method is written to the callee's sixth stack
                    // slot right before the call on every path into the tail.
                    b.WriteU32(((c.SP + 20) + 0), c.S6);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(22, (c.SP + 20 + 0), c.S6);
                    c.RA = 2147977824;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80078D88(c, m);
                }
            }
            // Restores RA and S0 to S6 from the frame and releases the 56 bytes. This runs on
            // every path, including when the gate word at GP+252 is zero.
            c.RA = b.ReadU32(((c.SP + 52) + 0));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP + 52 + 0), c.RA);
            c.S6 = b.ReadU32(((c.SP + 48) + 0));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, (c.SP + 48 + 0), c.S6);
            c.S5 = b.ReadU32(((c.SP + 44) + 0));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, (c.SP + 44 + 0), c.S5);
            c.S4 = b.ReadU32(((c.SP + 40) + 0));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (c.SP + 40 + 0), c.S4);
            c.S3 = b.ReadU32(((c.SP + 36) + 0));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (c.SP + 36 + 0), c.S3);
            c.S2 = b.ReadU32(((c.SP + 32) + 0));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (c.SP + 32 + 0), c.S2);
            c.S1 = b.ReadU32(((c.SP + 28) + 0));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (c.SP + 28 + 0), c.S1);
            c.S0 = b.ReadU32(((c.SP + 24) + 0));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (c.SP + 24 + 0), c.S0);
            src = c.SP;
            c.SP = c.SP + 56;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 56, c.SP, src);
        }
    }
}
