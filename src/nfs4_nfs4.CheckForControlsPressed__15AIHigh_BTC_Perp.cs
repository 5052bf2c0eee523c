/*
 * Decides whether a control condition holds for one or two objects reached through pointers stored
 * at a fixed base, leaving 1 or 0 in V0. Each public method first checks its entry in __HookSlots
 * and runs any installed delegate instead of the _Orig body. The _Orig body builds the answer in
 * A0 and copies it to V0 at the end. When tracking is on, each register write is mirrored to
 * PgxpCpu by register index (2 for V0, 3 for V1, 4 for A0).
 */
using System.Runtime;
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
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(152)]
        public static void CheckForControlsPressed__15AIHigh_BTC_Perp(CpuContext c, IMemory m)
        {
            // A non-null delegate fully replaces the _Orig body and returns at once, so the result
            // in V0 comes from the hook alone.
            var slot = __HookSlots[152];
            if (slot != null) { slot(c, m); return; }
            CheckForControlsPressed__15AIHigh_BTC_Perp_Orig(c, m);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        public static void CheckForControlsPressed__15AIHigh_BTC_Perp_Orig(CpuContext c, IMemory m)
        {
            // The cast requires a PSMemory; any other IMemory implementation throws
            // InvalidCastException here.
            PSMemory mem = (PSMemory)m;
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // V1 holds the first object pointer, read from base+3340. The second check later reads
            // base+3344, the next word.
            c.V1 = mem.ReadU32(c.V0 + 3340u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 3340u, c.V1);
            c.V0 = mem.ReadU32(c.V1 + 608u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 608u, c.V0);
            uint s = c.V0;
            // Only bit 512 of the word at +608 matters. For example, 768 masks to 512 and takes
            // the else path, while 256 masks to 0 and leaves A0 at 0.
            c.V0 = c.V0 & 512u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 512, c.V0, s);
            if (c.V0 == 0)
            {
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            }
            else
            {
                // A0 is cleared on both paths, so the later second check can only raise it to 1,
                // never lower it.
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.V0 = mem.ReadU16(c.V1 + 1084u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 1084u, c.V0);
                // A non-zero halfword at +1084 is enough on its own. Otherwise the byte nine past
                // it (+1093) must equal exactly 1, so a byte value of 2 still yields 0.
                if (c.V0 != 0)
                {
                    uint t = c.V1;
                    c.V1 = c.V1 + 1084u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1084, c.V1, t);
                    c.A0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                }
                else
                {
                    uint u = c.V1;
                    c.V1 = c.V1 + 1084u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1084, c.V1, u);
                    c.V1 = mem.ReadU8(c.V1 + 9u);
                    // The byte load records no tracked value, so V1's PGXP state is dropped
                    // instead.
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0)
                    {
                        c.A0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    }
                }
            }
            c.V1 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // The word below the second base decides whether a second object is examined. Only the
            // value 2 enables it; any other value skips straight to the result.
            c.V1 = mem.ReadU32(c.V1 - 9484u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9484u, c.V1);
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0)
            {
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = mem.ReadU32(c.V0 + 3344u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 3344u, c.V1);
                c.V0 = mem.ReadU32(c.V1 + 608u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 608u, c.V0);
                uint v = c.V0;
                c.V0 = c.V0 & 512u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 512, c.V0, v);
                if (c.V0 != 0)
                {
                    c.V0 = mem.ReadU16(c.V1 + 1084u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 1084u, c.V0);
                    if (c.V0 != 0)
                    {
                        uint w = c.V1;
                        c.V1 = c.V1 + 1084u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1084, c.V1, w);
                        c.A0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    }
                    else
                    {
                        uint x = c.V1;
                        c.V1 = c.V1 + 1084u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1084, c.V1, x);
                        c.V1 = mem.ReadU8(c.V1 + 9u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 == c.V0)
                        {
                            c.A0 = 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        }
                    }
                }
            }
            // V0 ends as 1 if the first object qualified, or if the mode word is 2 and the second
            // object qualified; otherwise it is 0.
            c.V0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(153)]
        public static void HandlePullOver__15AIHigh_BTC_Perp(CpuContext c, IMemory m)
        {
            // This uses the same hook pattern as slot 152, for slot 153.
            var slot = __HookSlots[153];
            if (slot != null) { slot(c, m); return; }
            HandlePullOver__15AIHigh_BTC_Perp_Orig(c, m);
        }
    }
}
