/*
 * Checks that the word at A1 equals a fixed tag and returns 0 in V0 when it doesn't. On a match,
 * it copies two signed halfwords from the header into the struct at A0, starts mdec, then polls
 * mdecdone until it reports completion (V0 = 1) or a counter passes a computed limit, in which
 * case it calls mdecreset__Fv and returns 0. Between polls it calls systemtask with A0 = 0. S0, S1
 * and RA are saved in a 32-byte stack frame and restored on every exit path. When Pgxp.CpuTracking
 * is on, each register step is mirrored to PgxpCpu. func_80051B18 runs an installed hook from
 * __HookSlots or falls back to its _Orig body.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void videodecode__FP11VIDEOSTRUCTP14STREAMCHUNKHDRii_Orig(CpuContext c, IMemory m)
    {
        PSMemory f = (PSMemory)m;
        uint d0 = c.SP;
        // Reserves 32 bytes; offsets 16, 20 and 24 hold S0, S1 and RA until the epilogue reloads
        // them.
        c.SP = (uint)(c.SP - 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, d0);
        f.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        c.V1 = 1145241600u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        f.WriteU32(c.SP + 24u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
        f.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        c.V0 = f.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
        d0 = c.V1;
        // The tag is built in two steps: the upper half is set above and the lower 16 bits are
        // ORed in here.
        c.V1 = c.V1 | 21613u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)21613), c.V1, d0);
        uint d4, d8, dC;
        bool decoded = false;
        // S0 takes the struct pointer on both branches, so later code can read it after calls that
        // overwrite A0.
        if (c.V0 != c.V1)
        {
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        }
        else
        {
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            // The halfwords at header offsets 12 and 14 are sign-extended, so 0xFFFF is stored as
            // 0xFFFFFFFF in the struct words at 52 and 56.
            c.V0 = unchecked((uint)(short)f.ReadU16(c.A1 + 12u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 12u, c.V0);
            c.A0 = f.ReadU32(c.S0 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 16u, c.A0);
            f.WriteU32(c.S0 + 52u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 52u, c.V0);
            c.V0 = unchecked((uint)(short)f.ReadU16(c.A1 + 14u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 14u, c.V0);
            d0 = c.A1;
            // mdec receives the header address plus 8 in A1 and the struct's word at offset 16 in
            // A0.
            c.A1 = (uint)(c.A1 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 8, c.A1, d0);
            f.WriteU32(c.S0 + 56u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 56u, c.V0);
            c.RA = 2147817176u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            mdec(c, m);
            c.V1 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = f.ReadU32(c.V0 - 4188u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4188u, c.V0);
            c.V1 = f.ReadU32(c.V1 - 4212u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 4212u, c.V1);
            d4 = c.V0;
            // The limit is S1 = word(-4212) + 4 * word(-4188), e.g. 100 + 4*5 = 120.
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, d4);
            d8 = c.V1;
            dC = c.V0;
            c.S1 = d8 + dC;
            if (Pgxp.CpuTracking) PgxpCpu.Add(17, 3, 2, c.S1, d8, dC);
            do
            {
                // Interrupts are polled on every pass before mdecdone is checked.
                Interrupts.Poll(c, m);
                c.A0 = f.ReadU32(c.S0 + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 16u, c.A0);
                c.RA = 2147817212u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                mdecdone(c, m);
                // Any nonzero result from mdecdone ends the wait with V0 = 1 and skips both the
                // reset and the zero return.
                if (c.V0 != 0u)
                {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    decoded = true;
                    break;
                }
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.RA = 2147817228u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.systemtask(c, m);
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = f.ReadU32(c.V0 - 4212u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4212u, c.V0);
                d8 = c.S1;
                dC = c.V0;
                // This is a signed compare against a fresh read of word(-4212); with S1 = 120 the
                // loop keeps going through 120 and stops once the value reaches 121.
                c.V0 = (uint)((int)d8 < (int)dC ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, d8, dC);
            } while (c.V0 == 0u);
            // Only the timeout path reaches this point undecoded, so the reset never follows a
            // completed decode.
            if (!decoded)
            {
                c.RA = 2147817260u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                mdecreset__Fv(c, m);
            }
        }
        // Both a tag mismatch and a timeout return 0.
        if (!decoded)
        {
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }
        c.RA = f.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
        c.S1 = f.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = f.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        d0 = c.SP;
        c.SP = (uint)(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, d0);
        return;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(928)]
    public static void func_80051B18(CpuContext c, IMemory m)
    {
        var h = __HookSlots[928];
        // An installed hook replaces the original body completely; the original is not called
        // afterwards.
        if (h != null) { h(c, m); return; }
        func_80051B18_Orig(c, m);
        return;
    }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80051B18_Orig(CpuContext c, IMemory m)
    {
        Dispatcher.Call(c, m, 0u);
        return;
    }

        /// <summary>
        /// Has 929 entries, so slot 928 used above is the last valid index.
        /// </summary>
        public static readonly Action<CpuContext, IMemory>?[] __HookSlots = new Action<CpuContext, IMemory>?[929];
    }
}
