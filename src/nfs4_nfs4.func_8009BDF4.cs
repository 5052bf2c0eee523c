/*
 * Three entry points of the nfs4_nfs4 class each check a numbered hook slot. When a hook is
 * installed, it runs in place of that entry point's _Orig body. The _Orig of func_8009BDF4 does
 * nothing. The _Orig of FastRandom_StartUp__FUi turns the argument in A0 into a step count and
 * stores two constants in GP-relative words. It then steps a multiply-based generator that many
 * times, keeping the state word at GP+2968 and the full product at GP+2972. Every register and
 * memory write is passed to PgxpCpu when Pgxp.CpuTracking is on, so precision tracking stays in
 * step with the values.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// func_8009BDF4 — NOP.
        /// </summary>
        /// <param name="c">Execution context containing registers and PC.</param>
        /// <param name="m">Memory access interface for the running game.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(916)]
        public static void func_8009BDF4(CpuContext c, IMemory m)
        {
            // A non-null slot replaces the original body completely, so only the hook runs and
            // func_8009BDF4_Orig is skipped.
            var hook = __HookSlots[916];
            if (hook != null)
            {
                hook(c, m);
            }
            else
            {
                func_8009BDF4_Orig(c, m);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009BDF4_Orig(CpuContext c, IMemory m)
        {
            // Returns without touching registers or memory, so callers see the context unchanged.
            return;
        }
        
        /// <param name="c">Execution context containing registers and PC.</param>
        /// <param name="m">Memory access interface for the running game.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(917)]
        public static void FastRandom_StartUp__FUi(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[917];
            if (hook != null)
            {
                hook(c, m);
            }
            else
            {
                FastRandom_StartUp__FUi_Orig(c, m);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FastRandom_StartUp__FUi_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint prev;
            // V0 is built as one 32-bit constant in two steps: the first assignment sets the upper
            // half and the ori fills the low 16 bits.
            c.V0 = 274857984;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            prev = c.V0;
            c.V0 = c.V0 | 19923;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 19923, c.V0, prev);
            // Unsigned 64-bit multiply. Only the HI word is used afterwards, as a scaled quotient
            // of A0.
            ulong product = (ulong)c.A0 * c.V0;
            c.LO = (uint)product; c.HI = (uint)(product >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, c.A0, c.V0, false);
            c.V1 = 123404288;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            prev = c.V1;
            c.V1 = c.V1 | 52501;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 52501, c.V1, prev);
            c.V0 = 987627520;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            prev = c.V0;
            c.V0 = c.V0 | 26801;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 26801, c.V0, prev);
            // Both constants are stored before the loop. GP+2976 gets the same multiplier the loop
            // later loads into A0, and GP+2968 gets the starting state that the first pass reads.
            mem.WriteU32(c.GP + 2976, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.GP + 2976, c.V1);
            mem.WriteU32(c.GP + 2968, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 2968, c.V0);
            c.A2 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(6, c.A2, c.HI);
            // These lines through the subtraction below compute V1 = A0 - 500*q with q = HI>>5.
            // Shift and subtract give 31q, times 4 plus q gives 125q, and times 4 gives 500q. For
            // A0 = 1234, HI is 78, q is 2 and the step count is 234.
            c.V1 = c.A2 >> 5;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 6, 5, c.V1, c.A2);
            c.V0 = c.V1 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 5, c.V0, c.V1);
            prev = c.V0;
            c.V0 = c.V0 - c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1);
            prev = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            prev = c.V0;
            c.V0 = c.V0 + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
            prev = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            c.V1 = c.A0 - c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 4, 2, c.V1, c.A0, c.V0);
            // Signed test. A zero count, for example A0 = 1000, returns at once with A1 cleared
            // and only the two constants written.
            if ((int)(c.V1) <= 0) {
                c.A1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                return;
            }
            c.A1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.A0 = 123404288;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            prev = c.A0;
            c.A0 = c.A0 | 52501;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 52501, c.A0, prev);
            // Runs exactly V1 times, since A1 counts up from 0 and the loop repeats while A1 < V1.
            do
            {
                // Polling on each pass lets pending interrupts be serviced during a long run of
                // steps.
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.GP + 2968);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 2968, c.V0);
                // Signed multiply of the current state by the multiplier. LO is kept and HI is not
                // read.
                long signedProduct = (long)(int)c.V0 * (int)c.A0;
                c.LO = (uint)signedProduct; c.HI = (uint)(signedProduct >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 4, c.HI, c.LO, c.V0, c.A0, true);
                prev = c.A1;
                c.A1 = c.A1 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, c.A1, prev);
                c.V0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                mem.WriteU32(c.GP + 2972, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 2972, c.V0);
                prev = c.V0;
                // Only the low 16 bits become the next state, so from the second pass on the value
                // multiplied is at most 65535.
                c.V0 = c.V0 & 65535;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, prev);
                mem.WriteU32(c.GP + 2968, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 2968, c.V0);
                c.V0 = (int)c.A1 < (int)c.V1 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 3, c.V0, c.A1, c.V1);
            } while (c.V0 != 0);
        }
        
        /// <param name="c">Execution context containing registers and PC.</param>
        /// <param name="m">Memory access interface for the running game.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(918)]
        public static void GenericPMX_LoadTexture__Fv(CpuContext c, IMemory m)
        {
            // Same dispatch as the other entry points, using slot 918 and falling back to
            // GenericPMX_LoadTexture__Fv_Orig.
            var hook = __HookSlots[918];
            if (hook != null)
            {
                hook(c, m);
            }
            else
            {
                GenericPMX_LoadTexture__Fv_Orig(c, m);
            }
        }
        
    }
}
