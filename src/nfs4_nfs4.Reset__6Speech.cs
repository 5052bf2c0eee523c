/*
 * Resets the speech state reached through a pointer stored at GP+2108. If that pointer is zero,
 * the routine only saves and restores registers. Otherwise it clears a word in each of four listed
 * objects, calls SPCH_ClearEventQueue and iSPCH_EACseedrandom, then takes three more draws from a
 * 16-bit multiplicative generator kept in words below 2148794368. It stores two of those draws,
 * reduced mod 9 and mod 6, into the object and passes the third, reduced mod 7, to
 * Activate__Q26Speech15DispatchSpeakeri. The public entry points check hook slots 800 and 801
 * first, so a mod can replace either routine; Reset__6Speech_Orig holds the body and works on
 * emulated registers in CpuContext and memory in PSMemory.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Interrupts;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        #region Reset__6Speech
        /// <summary>
        /// <para>Use this to replace this function with a modded one.</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(800)]
        public static void Reset__6Speech(CpuContext c, IMemory m)
        {
            // The slot is read on every call, so a hook installed at runtime applies from the next
            // call on; when one is set it fully replaces Reset__6Speech_Orig, which then does not
            // run.
            var hook = __HookSlots[800];
            if (hook != null) { hook(c, m); return; }
            Reset__6Speech_Orig(c, m);
        }

        /// <summary>
        /// <para>Call this to run the original function, bypassing hook slots.</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Reset__6Speech_Orig(CpuContext c, IMemory _m)
        {
            // The cast means the IMemory passed in must be a PSMemory, or the cast throws
            // InvalidCastException before anything runs.
            PSMemory m = (PSMemory)_m;
            // Loads the speech object's base pointer; a zero value selects the short path that
            // does nothing beyond saving and restoring registers.
            c.V0 = m.ReadU32((uint)(c.GP + 2108u));
            // Each PgxpCpu call mirrors the instruction just executed, using MIPS register numbers
            // (2 is V0, 29 SP, 31 RA, 16 S0) plus old and new values, and only when
            // Pgxp.CpuTracking is on; it does not change the emulated result.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.GP + 2108u), c.V0);
            // Opens a 24-byte frame with RA at SP+20 and S0 at SP+16; both are restored at the end
            // because S0 is reused as a mask and RA is overwritten before each call.
            var old = c.SP; c.SP = (uint)(c.SP - 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, old);
            m.WriteU32((uint)(c.SP + 20u), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 20u), c.RA);
            if (c.V0 == 0)
            {
                // On the zero path S0 is saved only to be restored unchanged at the end.
                m.WriteU32((uint)(c.SP + 16u), c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 16u), c.S0);
            }
            else
            {
                m.WriteU32((uint)(c.SP + 16u), c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 16u), c.S0);
                // A0 counts passes and V1 walks from the base pointer 4 bytes per pass.
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.V1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                while (true)
                {
                    // Poll runs once per pass, before the bound test.
                    Poll(c, m);
                    // The signed test A0 < 4 lets the body run for A0 = 0, 1, 2 and 3; on the
                    // fifth test A0 becomes 5 on the way out, and that value is overwritten before
                    // A0 is read again.
                    var tmp = c.A0; c.V0 = (uint)((((int)c.A0) < ((int)4u)) ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)4u, c.V0, tmp);
                    if (c.V0 == 0)
                    {
                        var _old = c.A0; c.A0 = (uint)(c.A0 + 1u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1u, c.A0, _old);
                        break;
                    }
                    var _old4 = c.A0; c.A0 = (uint)(c.A0 + 1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1u, c.A0, _old4);
                    // Successive passes read the pointers at base+912, 916, 920 and 924, and each
                    // pass zeroes the word at offset 96 of the object that pointer names.
                    c.V0 = m.ReadU32((uint)(c.V1 + 912u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V1 + 912u), c.V0);
                    var _old5 = c.V1; c.V1 = (uint)(c.V1 + 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)4, c.V1, _old5);
                    {
                        var _tmp5 = (uint)(c.V0 + 96u);
                        m.WriteU32(_tmp5, 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, _tmp5, 0u);
                    }
                }
                // S0 becomes 0xFF0000 here and is ORed with 0xFF00 below, giving the mask 0xFFFF00
                // that picks bits 8 to 23 of each product.
                c.S0 = 16711680u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                // RA is set before each call so the callee sees the return address the emulated
                // call would have left.
                c.RA = 2148099268u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                SPCH_ClearEventQueue(c, m);
                // The first draw multiplies the word 7212 below 2148794368 (the 16-bit state) by
                // the word 7204 below it (the multiplier). The product's low 16 bits become the
                // new state, its bits 8 to 23 are the output, and the raw product goes to the word
                // 7208 below. For example, state 300 and multiplier 1000 give 300000, so the new
                // state is 37856 and the output 1171.
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = m.ReadU32((uint)(c.V0 - 7212u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 - 7212u), c.V0);
                c.V1 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = m.ReadU32((uint)(c.V1 - 7204u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V1 - 7204u), c.V1);
                var t0s0 = c.V0;
                var t0s4 = c.V1;
                // The signed 64-bit product is split into LO and HI as MULT does; the generator
                // uses only LO.
                var t0long = ((long)(int)t0s0) * ((long)(int)t0s4);
                c.LO = (uint)(t0long); c.HI = (uint)(t0long >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, t0s0, t0s4, true);
                var t0u = c.S0; c.S0 = (uint)(c.S0 | 65280u);
                if (Pgxp.CpuTracking) PgxpCpu.Ori(16, 16, (ushort)65280u, c.S0, t0u);
                c.V0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                var t0s02 = c.V0;
                var t0s42 = c.S0;
                // After the shift by 8, A0 holds the first draw's output, which is the argument
                // passed to iSPCH_EACseedrandom.
                c.A0 = (uint)(t0s02 & t0s42);
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 2, 16, c.A0, t0s02, t0s42);
                c.At = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                m.WriteU32((uint)(c.At - 7208u), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.At - 7208u), c.V0);
                var t0u2 = c.V0; c.V0 = (uint)(c.V0 & 65535u);
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)65535u, c.V0, t0u2);
                c.At = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                m.WriteU32((uint)(c.At - 7212u), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.At - 7212u), c.V0);
                var t0s03 = c.A0; c.A0 = (uint)(c.A0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 4, 8, c.A0, t0s03);
                c.RA = 2148099332u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                iSPCH_EACseedrandom(c, m);
                c.A2 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                // State and multiplier are re-read after the call rather than kept in registers.
                // This second draw leaves its product in A2 and its new state in T3; the multiply
                // of T3 by the multiplier that follows is the third draw.
                c.A2 = m.ReadU32((uint)(c.A2 - 7212u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (uint)(c.A2 - 7212u), c.A2);
                c.A1 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                c.A1 = m.ReadU32((uint)(c.A1 - 7204u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)(c.A1 - 7204u), c.A1);
                var t0a2 = c.A2;
                var t0a1 = c.A1;
                var t0long2 = ((long)(int)t0a2) * ((long)(int)t0a1);
                c.LO = (uint)(t0long2); c.HI = (uint)(t0long2 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(6, 5, c.HI, c.LO, t0a2, t0a1, true);
                c.A2 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
                var t0tmp = c.A2; c.T3 = (uint)(c.A2 & 65535u);
                if (Pgxp.CpuTracking) PgxpCpu.Andi(11, 6, (ushort)65535u, c.T3, t0tmp);
                var t0t3 = c.T3;
                var t0a12 = c.A1;
                var t0long3 = ((long)(int)t0t3) * ((long)(int)t0a12);
                c.LO = (uint)(t0long3); c.HI = (uint)(t0long3 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(11, 5, c.HI, c.LO, t0t3, t0a12, true);
                // This builds 954437177. The high word of A3 times this value, shifted right one
                // more bit, equals A3 / 9 rounded down for the 16-bit A3 here, so the steps below
                // leave A3 mod 9. For example, A3 = 100 gives HI = 22, 22 >> 1 = 11, 11 × 9 = 99,
                // and 100 − 99 = 1.
                c.V0 = 954400768u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                var t0v0 = c.V0; c.V0 = (uint)(c.V0 | 36409u);
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)36409u, c.V0, t0v0);
                c.T2 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(10, c.T2, c.LO);
                var t0a22 = c.A2;
                var t0s04 = c.S0;
                // A3 becomes the second draw's output, bits 8 to 23 of its product.
                c.A3 = (uint)(t0a22 & t0s04);
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(7, 6, 16, c.A3, t0a22, t0s04);
                var t0a32 = c.A3; c.A3 = (uint)(c.A3 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Srl(7, 7, 8, c.A3, t0a32);
                var t0a3 = c.A3;
                var t0v02 = c.V0;
                var t0long4 = ((ulong)t0a3) * ((ulong)t0v02);
                c.LO = (uint)(t0long4); c.HI = (uint)(t0long4 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(7, 2, c.HI, c.LO, t0a3, t0v02, false);
                c.T7 = c.HI;
                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(15, c.T7, c.HI);
                // T4 is the state after the third draw; multiplying it by the multiplier is the
                // fourth draw.
                c.T4 = (uint)(c.T2 & 65535u);
                if (Pgxp.CpuTracking) PgxpCpu.Andi(12, 10, (ushort)65535u, c.T4, c.T2);
                var t0t4c = c.T4;
                var t0a13 = c.A1;
                var t0long5 = ((long)(int)t0t4c) * ((long)(int)t0a13);
                c.LO = (uint)(t0long5); c.HI = (uint)(t0long5 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(12, 5, c.HI, c.LO, t0t4c, t0a13, true);
                var t0t22 = c.T2;
                var t0s05 = c.S0;
                // T0 becomes the third draw's output.
                c.T0 = (uint)(t0t22 & t0s05);
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 10, 16, c.T0, t0t22, t0s05);
                c.A1 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
                var t0t02 = c.T0; c.T0 = (uint)(c.T0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Srl(8, 8, 8, c.T0, t0t02);
                // This builds 2863311531. The high word of T0 times this value, shifted right two
                // bits, is T0 / 6 rounded down. For example, T0 = 100 gives HI = 66, 66 >> 2 = 16,
                // and 100 − 96 = 4.
                c.V0 = 2863267840u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                var t0v03 = c.V0; c.V0 = (uint)(c.V0 | 43691u);
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)43691u, c.V0, t0v03);
                var t0t0 = c.T0;
                var t0v04 = c.V0;
                var t0long6 = ((ulong)t0t0) * ((ulong)t0v04);
                c.LO = (uint)(t0long6); c.HI = (uint)(t0long6 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(8, 2, c.HI, c.LO, t0t0, t0v04, false);
                // The base pointer is reloaded into T1, and A0 takes the word at base+928 as the
                // first argument for Activate__Q26Speech15DispatchSpeakeri.
                c.T1 = m.ReadU32((uint)(c.GP + 2108u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, (uint)(c.GP + 2108u), c.T1);
                // This builds 613566757, the factor for the mod-7 step further down.
                c.V1 = 613548032u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.A0 = m.ReadU32((uint)(c.T1 + 928u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.T1 + 928u), c.A0);
                var t0v13 = c.V1; c.V1 = (uint)(c.V1 | 18725u);
                if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)18725u, c.V1, t0v13);
                c.At = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                // Later stores to the same two words overwrite these, so after this group they
                // hold the third draw's product and the state T4.
                m.WriteU32((uint)(c.At - 7208u), c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(6, (uint)(c.At - 7208u), c.A2);
                c.At = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                m.WriteU32((uint)(c.At - 7212u), c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(11, (uint)(c.At - 7212u), c.T3);
                c.At = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                m.WriteU32((uint)(c.At - 7208u), c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(10, (uint)(c.At - 7208u), c.T2);
                c.At = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                m.WriteU32((uint)(c.At - 7212u), c.T4);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(12, (uint)(c.At - 7212u), c.T4);
                var t0t7 = c.T7;
                // The quotient by 9 is T7 >> 1, and V0 becomes quotient × 8 + quotient.
                c.A2 = (uint)(c.T7 >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 15, 1, c.A2, t0t7);
                var t0a2r = c.A2;
                c.V0 = (uint)(c.A2 << 3);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 3, c.V0, t0a2r);
                var t0tmp2 = c.V0; var t0tmp3 = c.A2;
                c.V0 = (uint)(t0tmp2 + t0tmp3);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, t0tmp2, t0tmp3);
                c.T5 = c.HI;
                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(13, c.T5, c.HI);
                var t0a12r = c.A1;
                var t0s05r = c.S0;
                c.S0 = (uint)(t0a12r & t0s05r);
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(16, 5, 16, c.S0, t0a12r, t0s05r);
                var t0s00 = c.S0; c.S0 = (uint)(c.S0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Srl(16, 16, 8, c.S0, t0s00);
                var t0s0a = c.S0;
                var t0v3 = c.V1;
                var t0long7 = ((ulong)t0s0a) * ((ulong)t0v3);
                c.LO = (uint)(t0long7); c.HI = (uint)(t0long7 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(16, 3, c.HI, c.LO, t0s0a, t0v3, false);
                var t0a3r = c.A3;
                var t0v0r = c.V0;
                // A2 is the second output mod 9, in the range 0 to 8, and is stored at base+896.
                c.A2 = (uint)(t0a3r - t0v0r);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 7, 2, c.A2, t0a3r, t0v0r);
                c.At = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                // The fourth draw's product and 16-bit state are written back, so the next draw
                // from these words continues from here.
                m.WriteU32((uint)(c.At - 7208u), c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(5, (uint)(c.At - 7208u), c.A1);
                var t0a1b = c.A1; c.A1 = (uint)(c.A1 & 65535u);
                if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, (ushort)65535u, c.A1, t0a1b);
                m.WriteU32((uint)(c.T1 + 896u), c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(6, (uint)(c.T1 + 896u), c.A2);
                c.At = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                m.WriteU32((uint)(c.At - 7212u), c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(5, (uint)(c.At - 7212u), c.A1);
                var t0t5 = c.T5;
                // The quotient by 6 is T5 >> 2 and (q × 2 + q) × 2 = 6q; T0 − 6q, in the range 0
                // to 5, goes to base+900.
                c.A2 = (uint)(c.T5 >> 2);
                if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 13, 2, c.A2, t0t5);
                var t0a2r2 = c.A2;
                c.V0 = (uint)(c.A2 << 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 1, c.V0, t0a2r2);
                var t0tmp4 = c.V0; var t0tmp5 = c.A2;
                c.V0 = (uint)(t0tmp4 + t0tmp5);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, t0tmp4, t0tmp5);
                var t0v04r = c.V0;
                c.V0 = (uint)(c.V0 << 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, t0v04r);
                var t0t0r = c.T0;
                var t0v0r2 = c.V0;
                c.A2 = (uint)(t0t0r - t0v0r2);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 8, 2, c.A2, t0t0r, t0v0r2);
                m.WriteU32((uint)(c.T1 + 900u), c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(6, (uint)(c.T1 + 900u), c.A2);
                // Let h be the high word of S0 × 613566757; then ((S0 − h) >> 1 + h) >> 2 is S0 /
                // 7 rounded down, and 7q is subtracted next. For example, S0 = 100 gives h = 14,
                // 86 >> 1 = 43, (14 + 43) >> 2 = 14, and 100 − 98 = 2.
                c.V1 = c.HI;
                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                var t0s0r = c.S0;
                var t0v1 = c.V1;
                c.V0 = (uint)(t0s0r - t0v1);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 16, 3, c.V0, t0s0r, t0v1);
                var t0v02b = c.V0; c.V0 = (uint)(c.V0 >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, t0v02b);
                var t0v1r = c.V1;
                var t0v0r3 = c.V0;
                c.V1 = (uint)(t0v1r + t0v0r3);
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t0v1r, t0v0r3);
                var t0v13r = c.V1; c.V1 = (uint)(c.V1 >> 2);
                if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, t0v13r);
                var t0v1sh = c.V1;
                c.A1 = (uint)(c.V1 << 3);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 3, 3, c.A1, t0v1sh);
                var t0a1sh = c.A1;
                var t0v13r2 = c.V1;
                c.A1 = (uint)(t0a1sh - t0v13r2);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 3, c.A1, t0a1sh, t0v13r2);
                var t0s05r2 = c.S0;
                var t0a1r2 = c.A1;
                c.A1 = (uint)(t0s05r2 - t0a1r2);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 16, 5, c.A1, t0s05r2, t0a1r2);
                c.RA = 2148099600u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Activate__Q26Speech15DispatchSpeakeri receives A0, the word at base+928, and A1,
                // the fourth output mod 7 (0 to 6).
                Activate__Q26Speech15DispatchSpeakeri(c, m);
            }
            // Both paths join here: RA and S0 are restored from the frame and the 24 bytes are
            // released, so SP ends as it was on entry.
            c.RA = m.ReadU32((uint)(c.SP + 20u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 20u), c.RA);
            c.S0 = m.ReadU32((uint)(c.SP + 16u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 16u), c.S0);
            var old2 = c.SP; c.SP = (uint)(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, old2);
        }
        #endregion


        #region ___6Speech
        /// <summary>
        /// <para>Use this to replace this function with a modded one.</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(801)]
        public static void ___6Speech(CpuContext c, IMemory m)
        {
            // This is the same dispatch as slot 800 but for slot 801: a set hook replaces
            // ___6Speech_Orig entirely.
            var hook = __HookSlots[801];
            if (hook != null) { hook(c, m); return; }
            ___6Speech_Orig(c, m);
        }

        #endregion
        
    }
}
