/*
 * Converts a signed 32-bit integer in register A0 to the bit pattern of a single-precision float
 * in V0, working directly on the CpuContext registers. A2 holds the sign, V1 the biased exponent
 * and A0 the magnitude, which is shifted left until its leading one sits at bit 30 and is then
 * rounded and cut down to a 23-bit fraction. When Pgxp.CpuTracking is on, each register write is
 * mirrored to PgxpCpu. The __muldf3 entry point in the same partial class runs a registered hook
 * if one exists and otherwise calls __muldf3_Orig.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Takes the integer in A0 and leaves the float bits in V0, overwriting A0, A1, A2 and V1
        /// along the way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void __floatsisf_Orig(CpuContext c, IMemory m)
        {
            c.A2 = 0u;
            // The first arguments of the PgxpCpu calls are register numbers (A2 is 6, V1 is 3, V0
            // is 2, A0 is 4, A1 is 5), followed by the new and source values.
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            // Zero has no leading one to normalise, so it returns 0, which is +0.0, straight away.
            if (c.A0 == 0u)
            {
                c.V1 = 157u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                return;
            }
            // 157 is 127 + 30, the biased exponent for a value whose leading one is at bit 30;
            // every left shift below takes one off it.
            c.V1 = 157u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            if ((int)c.A0 >= 0)
            {
                c.V0 = 16711680u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 16711680u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // A negative input records the sign bit 31 in A2 and continues with the magnitude
                // 0 - A0.
                c.A2 = 2147483648u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                {
                    uint t = 0u, u = c.A0;
                    c.A0 = t - u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, t, u);
                }
            }
            {
                uint t = c.V0;
                c.V0 = c.V0 | 65535u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 65535, c.V0, t);
            }
            {
                // V0 is now 0x00FFFFFF; a magnitude of 24 bits or fewer takes the coarse loop that
                // shifts 4 bits at a time.
                uint t = c.V0, u = c.A0;
                c.V0 = (int)t < (int)u ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, t, u);
            }
            if (c.V0 != 0u)
            {
                c.V0 = 1073676288u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 1073676288u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A1 = 16711680u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                {
                    uint t = c.A1;
                    c.A1 = c.A1 | 65535u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 65535, c.A1, t);
                }
                // The loop exits before the decrement, so the final 4-bit shift is paid for by the
                // subtraction after the loop; interrupts are polled on every pass.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    {
                        uint t = c.A0;
                        c.A0 = c.A0 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 4, c.A0, t);
                    }
                    {
                        uint t = c.A1, u = c.A0;
                        c.V0 = (int)t < (int)u ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 4, c.V0, t, u);
                    }
                    if (c.V0 != 0u) break;
                    {
                        uint t = c.V1;
                        c.V1 = c.V1 - 4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -4, c.V1, t);
                    }
                }
                {
                    uint t = c.V1;
                    c.V1 = c.V1 - 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -4, c.V1, t);
                }
                c.V0 = 1073676288u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            {
                // V0 is 0x3FFFFFFF; a magnitude above it already has its leading one at bit 30.
                uint t = c.V0;
                c.V0 = c.V0 | 65535u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 65535, c.V0, t);
            }
            {
                uint t = c.V0, u = c.A0;
                c.V0 = (int)t < (int)u ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, t, u);
            }
            if (c.V0 == 0u)
            {
                c.A1 = 1073676288u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                {
                    uint t = c.A1;
                    c.A1 = c.A1 | 65535u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 65535, c.A1, t);
                }
                // This loop shifts one bit at a time, using the same decrement-after-exit pattern.
                // For input 1, 6 coarse and 6 fine shifts leave A0 = 0x40000000 and V1 = 157 - 24
                // - 6 = 127.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    {
                        uint t = c.A0;
                        c.A0 = c.A0 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 1, c.A0, t);
                    }
                    {
                        uint t = c.A1, u = c.A0;
                        c.V0 = (int)t < (int)u ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 4, c.V0, t, u);
                    }
                    if (c.V0 != 0u) break;
                    {
                        uint t = c.V1;
                        c.V1 = c.V1 - 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, t);
                    }
                }
                {
                    uint t = c.V1;
                    c.V1 = c.V1 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, t);
                }
            }
            {
                // 64 is half of the 7 low bits dropped below, so the value rounds to nearest and a
                // tie goes up.
                uint t = c.A0;
                c.A0 = c.A0 + 64u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 64, c.A0, t);
            }
            // If rounding carried into bit 31, the exponent goes up by one and the shift is 8
            // instead of 7, so the leading one always ends at bit 23.
            if ((int)c.A0 < 0)
            {
                {
                    uint t = c.V1;
                    c.V1 = c.V1 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, t);
                }
                {
                    uint t = c.A0;
                    c.A0 = c.A0 >> 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 4, 8, c.A0, t);
                }
            }
            else
            {
                uint t = c.A0;
                c.A0 = c.A0 >> 7;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 4, 7, c.A0, t);
            }
            // The exponent moves into bits 23 to 30 and is ORed with the sign.
            c.V0 = c.V1 << 23;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 23, c.V0, c.V1);
            c.V1 = c.A2 | c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 6, 2, c.V1, c.A2, c.V0);
            // The mask 0xFF7FFFFF clears bit 23, the implicit leading one, leaving the fraction.
            // For input 1, 0x00800000 masks to 0 and V0 = 0x3F800000, which is 1.0.
            c.V0 = 4286513152u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            {
                uint t = c.V0;
                c.V0 = c.V0 | 65535u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 65535, c.V0, t);
            }
            {
                uint t = c.A0, u = c.V0;
                c.V0 = t & u;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 4, 2, c.V0, t, u);
            }
            {
                uint t = c.V1, u = c.V0;
                c.V0 = t | u;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 2, c.V0, t, u);
            }
        }

        /// <summary>
        /// If slot 2117 of __HookSlots holds a handler, it runs with the same context and memory
        /// and __muldf3_Orig is skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2117)]
        public static void __muldf3(CpuContext c, IMemory m)
        {
            var h = __HookSlots[2117];
            if (h != null) { h(c, m); return; }
            __muldf3_Orig(c, m);
        }
    }
}
