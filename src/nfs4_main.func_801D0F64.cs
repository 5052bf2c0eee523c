/*
 * Wrap translated MIPS routines that update one entry of a word table, zero a run of words, and
 * set up a callback through InterruptCallback_main. Each public method looks up its numbered
 * delegate in __HookSlots; if one is set it runs in place of the _Orig body, otherwise the _Orig
 * body runs. The bodies take arguments in A0 and A1, return in V0, and, when Pgxp.CpuTracking is
 * on, repeat each register or memory step to PgxpCpu under MIPS register numbers (2 = V0, 4 = A0,
 * 5 = A1, 29 = SP, 31 = RA).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_main
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(38)]
        public static void func_801D0F64(CpuContext c, IMemory m)
        {
            // A non-null hook fully replaces the body; the _Orig method is not called after it.
            var hook = __HookSlots[38];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            func_801D0F64_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801D0F64_Orig(CpuContext c, IMemory m)
        {
            // V0 becomes 0x801D68D0, then A0 is turned into the byte address of word A0 in that
            // table; for example A0 = 3 gives 0x801D68DC.
            PSMemory ps = (PSMemory)m;
            c.V0 = 2149384192;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            { uint v = c.V0; c.V0 += 26832; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 26832, c.V0, v); }
            { uint v = c.A0; c.A0 <<= 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, v); }
            { uint a = c.A0, b = c.V0; c.A0 = a + b; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, a, b); }
            // V0 keeps the old entry and is what the caller gets back.
            c.V0 = ps.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
            // The store is skipped when the value is unchanged, so memory is written only on a
            // real change.
            if (c.A1 != c.V0)
            {
                ps.WriteU32(c.A0, c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A0, c.A1);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(39)]
        public static void func_801D0F90(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[39];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            func_801D0F90_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801D0F90_Orig(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            // With a count of zero nothing is written and V0 ends as 0xFFFFFFFF, the same value
            // the loop leaves.
            if (c.A1 == 0)
            {
                { uint v = c.A1; c.V0 = c.A1 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, unchecked((short)-1), c.V0, v); }
                return;
            }
            { uint v = c.A1; c.V0 = c.A1 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, unchecked((short)-1), c.V0, v); }
            // V1 is the stop value: V0 counts down from A1 - 1 and the loop ends when it wraps to
            // 0xFFFFFFFF.
            c.V1 = 0xFFFFFFFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            while (true)
            {
                // Interrupts are polled once per word, so long runs still let pending interrupts
                // be handled.
                Interrupts.Poll(c, m);
                ps.WriteU32(c.A0, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0, 0);
                { uint v = c.V0; c.V0 -= 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-1), c.V0, v); }
                // The break comes before the pointer bump, and the extra add after the loop
                // restores it, so A0 ends at start + 4 * A1; for A1 = 2 it ends 8 bytes past the
                // start.
                if (c.V0 == c.V1) break;
                { uint v = c.A0; c.A0 += 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)4), c.A0, v); }
            }
            { uint v = c.A0; c.A0 += 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)4), c.A0, v); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(40)]
        public static void startIntrDMA_main(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[40];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            startIntrDMA_main_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void startIntrDMA_main_Orig(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            { uint v = c.SP; c.SP -= 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, v); }
            c.A0 = 2149384192;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            { uint v = c.A0; c.A0 += 26884; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 26884, c.A0, v); }
            ps.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            // func_801D1238 gets A0 = 0x801D6904 and A1 = 8.
            c.A1 = 8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            // RA is set to the return address the MIPS code would have had, 0x801D0FD8; the next
            // call sets 0x801D0FF4.
            c.RA = 2149388248;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_801D1238(c, m);
            c.A0 = 3;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.V0 = 2149384192;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // This loads a pointer stored at 0x801D6900, and the store below writes zero to the
            // word it points to, not to 0x801D6900 itself.
            c.V0 = ps.ReadU32(c.V0 + 26880);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 26880, c.V0);
            // A1 becomes 0x801D100C, the address in func_801D100C's name, passed with A0 = 3 to
            // InterruptCallback_main.
            c.A1 = 2149384192;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            { uint v = c.A1; c.A1 += 4108; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4108, c.A1, v); }
            ps.WriteU32(c.V0, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0);
            c.RA = 2149388276;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            InterruptCallback_main(c, m);
            // V0 = 0x801D118C is the return value, set after the call so the call cannot overwrite
            // it.
            c.V0 = 2149384192;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            { uint v = c.V0; c.V0 += 4492; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4492, c.V0, v); }
            c.RA = ps.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            { uint v = c.SP; c.SP += 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, v); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(41)]
        public static void func_801D100C(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[41];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            func_801D100C_Orig(c, m);
        }
    }
}
