/*
 * Computes a signed 16.16 fixed-point quotient of A0 by A1 into V0, and provides two
 * hook-dispatched entry points, one swapping the stack pointer and one for sprintf. The division
 * works on the magnitudes of both operands. A hardware-style divide into LO and HI gives the
 * integer part, restoring long division on the remainder builds sixteen fractional bits, and the
 * sign is reapplied at the end. Every register update is mirrored into PGXP tracking when
 * CpuTracking is on, using MIPS register indices. The public SetSp and sprintf wrappers check a
 * hook slot first and run the _Orig body only when no hook is installed.
 */
#pragma warning disable CS0649, CS0169
namespace Recompiled
{
    using System.Runtime.CompilerServices;
    using RecompOne.Runtime;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Modding;
    using RecompOne.Runtime.Pgxp;
    using static RecompOne.Runtime.Pgxp.Pgxp;
    
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Returns A0 / A1 as a 16.16 value in V0, or 0 when A1 is zero. Example: A0 = 3 and A1 = 2
        /// give quotient 1 and remainder 1, so V0 starts at 0x10000, and the first loop pass adds
        /// 0x8000 for a result of 0x18000, which is 1.5.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void rdiv_Orig(CpuContext c, IMemory m)
        {
            // left and right capture each operation's inputs so the PGXP calls still see them
            // after the destination register is overwritten.
            uint left;
            uint right;
            uint previous;
            // negative records whether the running remainder's top bit is set, which decides
            // whether the remainder doubles or the divisor halves.
            bool negative;
            bool lastBit;
            // T0 ends up 1 when A0 is negative, and A0 is replaced by its magnitude. For
            // int.MinValue the negation yields 0x80000000, which the unsigned divide treats as
            // 2^31.
            if ((((int)c.A0) >= 0)) {
                left = c.A0;
                right = (uint)(0U);
                c.T0 = (uint)(((int)left < (int)right) ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slt(8, 4, 0, c.T0, left, right);
                }
            }
            else {
                left = c.A0;
                right = (uint)(0U);
                c.T0 = (uint)(((int)left < (int)right) ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slt(8, 4, 0, c.T0, left, right);
                }
                left = (uint)(0U);
                right = c.A0;
                c.A0 = (uint)(left - right);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(4, 0, 4, c.A0, left, right);
                }
            }
            // Same sign capture and magnitude step for A1, with the sign flag going into T1.
            if ((((int)c.A1) >= 0)) {
                left = c.A1;
                right = (uint)(0U);
                c.T1 = (uint)(((int)left < (int)right) ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slt(9, 5, 0, c.T1, left, right);
                }
            }
            else {
                left = c.A1;
                right = (uint)(0U);
                c.T1 = (uint)(((int)left < (int)right) ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slt(9, 5, 0, c.T1, left, right);
                }
                left = (uint)(0U);
                right = c.A1;
                c.A1 = (uint)(left - right);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(5, 0, 5, c.A1, left, right);
                }
            }
            left = c.A0;
            right = c.A1;
            // With a zero divisor, LO and HI keep whatever they held before, and the A1 == 0
            // branch below never reads them.
            if ((right != 0U)) {
                c.LO = (left / right);
                c.HI = (left % right);
            }
            if (Pgxp.CpuTracking) {
                PgxpCpu.Div(4, 5, c.HI, c.LO, left, right, false);
            }
            // T0 becomes 1 if exactly one operand was negative, and 0 - T0 then turns it into an
            // all-ones mask or 0 for the final conditional negation.
            left = c.T0;
            right = c.T1;
            c.T0 = (uint)(left ^ right);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Bitwise(8, 8, 9, c.T0, left, right);
            }
            left = (uint)(0U);
            right = c.T0;
            c.T0 = (uint)(left - right);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(8, 0, 8, c.T0, left, right);
            }
            if ((c.A1 == 0U)) {
                c.T2 = (uint)(65536U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(10, c.T2);
                }
            }
            else {
                c.T2 = (uint)(65536U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(10, c.T2);
                }
                // T1 = 1 is the stop value. The cursor T2 starts at 65536 and halves each pass, so
                // the loop runs exactly 16 times, once per fractional bit.
                left = (uint)(0U);
                c.T1 = (uint)(1U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori(9, 0, 1, c.T1, left);
                }
                c.A0 = c.HI;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mfhi(4, c.A0, c.HI);
                }
                c.V0 = c.LO;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mflo(2, c.V0, c.LO);
                }
                negative = ((int)c.A0) < 0;
                previous = c.V0;
                // The integer quotient moves into the upper 16 bits, and bits that do not fit are
                // dropped, so quotients of 65536 or more wrap.
                c.V0 = (uint)((c.V0 << 16));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 16, c.V0, previous);
                }
                // The remainder is doubled before each comparison. When its top bit is set,
                // doubling would overflow, so the divisor is halved instead to keep the comparison
                // within 32 bits.
                if (negative) {
                    previous = c.A1;
                    c.A1 = (uint)((c.A1 >> 1));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Srl(5, 5, 1, c.A1, previous);
                    }
                }
                else {
                    previous = c.A0;
                    c.A0 = (uint)((c.A0 << 1));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(4, 4, 1, c.A0, previous);
                    }
                }
                while (true) {
                    // Interrupts are polled on every pass, and a second time when the remainder's
                    // top bit is set.
                    Interrupts.Poll(c, m);
                    negative = ((int)c.A0) < 0;
                    left = c.A0;
                    right = c.A1;
                    // If the remainder is at least the divisor, the current bit T2 is set in V0
                    // and the divisor is subtracted, and T2 halves either way. negative was
                    // sampled before the subtraction, so the next shift uses the earlier top bit.
                    c.T3 = (uint)((left < right) ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sltu(11, 4, 5, c.T3, left, right);
                    }
                    if (negative) {
                        Interrupts.Poll(c, m);
                    }
                    if ((c.T3 != 0U)) {
                        previous = c.T2;
                        c.T2 = (uint)((c.T2 >> 1));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Srl(10, 10, 1, c.T2, previous);
                        }
                    }
                    else {
                        previous = c.T2;
                        c.T2 = (uint)((c.T2 >> 1));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Srl(10, 10, 1, c.T2, previous);
                        }
                        left = c.V0;
                        right = c.T2;
                        c.V0 = (uint)(left | right);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Bitwise(2, 2, 10, c.V0, left, right);
                        }
                        left = c.A0;
                        right = c.A1;
                        c.A0 = (uint)(left - right);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sub(4, 4, 5, c.A0, left, right);
                        }
                    }
                    // lastBit is taken after the halving, so the pass that handles bit 1 is the
                    // last one, and its trailing shift has no effect on V0.
                    lastBit = c.T2 == c.T1;
                    if (negative) {
                        previous = c.A1;
                        c.A1 = (uint)((c.A1 >> 1));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Srl(5, 5, 1, c.A1, previous);
                        }
                    }
                    else {
                        previous = c.A0;
                        c.A0 = (uint)((c.A0 << 1));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sll(4, 4, 1, c.A0, previous);
                        }
                    }
                    if (lastBit) {
                        break;
                    }
                }
                // With mask M in T0, (V0 ^ M) - M leaves V0 unchanged when M is 0 and gives ~V0 +
                // 1, the two's-complement negation, when M is all ones.
                left = c.V0;
                right = c.T0;
                c.V0 = (uint)(left ^ right);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(2, 2, 8, c.V0, left, right);
                }
                left = c.V0;
                right = c.T0;
                c.V0 = (uint)(left - right);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(2, 2, 8, c.V0, left, right);
                }
                return;
            }
            // Reached only when A1 was zero, and the result is 0 regardless of A0.
            c.V0 = (uint)(0U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(2, 0, c.V0);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1712)]
        public static void SetSp(CpuContext c, IMemory m)
        {
            // A hook registered in slot 1712 replaces the original body entirely, and otherwise
            // SetSp_Orig runs.
            var __hook = __HookSlots[1712];
            if (__hook != null) { __hook(c, m); return; }
            
            SetSp_Orig(c, m);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetSp_Orig(CpuContext c, IMemory m)
        {
            // The old stack pointer is copied to V0 before SP is overwritten with A0, so the
            // caller receives the previous value.
            c.V0 = c.SP;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(2, 29, c.V0);
            }
            c.SP = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(29, 4, c.SP);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1713)]
        public static void sprintf(CpuContext c, IMemory m)
        {
            // Slot 1713 works the same way, with an installed hook running instead of
            // sprintf_Orig.
            var __hook = __HookSlots[1713];
            if (__hook != null) { __hook(c, m); return; }
            
            sprintf_Orig(c, m);
        }
    }
}
#pragma warning restore CS0649, CS0169
