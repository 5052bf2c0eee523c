/*
 * These routines drive a chase-state object through a CPU context and emulated memory: registers
 * live on CpuContext, and data is read and written through PSMemory at offsets from object
 * pointers. After each register or memory step, when Pgxp.CpuTracking is on, the same step is
 * reported to PgxpCpu with its register numbers so the tracker can follow values.
 * SetUp__13AIState_Chase_Orig fills the state's fields from its car data and a spline-distance
 * call, and resets nitrous-related fields. The hook dispatchers run a registered replacement from
 * __HookSlots if one is present, otherwise the _Orig body.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Numerics;


namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Expects the state pointer in A0 and keeps it in S0, with S1 = S0 + 8 as a sub-object. The
    /// word at [S0] is a second object pointer, and its fields are written at offsets 1800 to 1856.
    /// SetUp writes state fields 96, 100, 104 and 108, updates 112, 116 and 124 depending on
    /// conditions, and saves and restores S0, S1 and RA.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetUp__13AIState_Chase_Orig(CpuContext c, IMemory m)
    {
        // A direct cast, so any IMemory that is not a PSMemory throws InvalidCastException here.
        var __mem = (PSMemory)m;
        var __32339 = c.SP;
        // Opens a 48-byte frame: S0 at +32, S1 at +36, RA at +40, and +16..+24 as a three-word
        // scratch buffer for the spline call; the epilogue must read the same offsets back.
        c.SP = unchecked(c.SP + ((uint)-48));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)-48, c.SP, __32339);
        }
        __mem.WriteU32(c.SP + 32, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 32, c.S0);
        }
        c.S0 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(16, 4, c.S0);
        }
        __mem.WriteU32(c.SP + 36, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 36, c.S1);
        }
        var __32359 = c.S0;
        c.S1 = unchecked(c.S0 + ((uint)8));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(17, 16, (short)8, c.S1, __32359);
        }
        __mem.WriteU32(c.SP + 40, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 40, c.RA);
        }
        c.A0 = c.S1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 17, c.A0);
        }
        // RA gets the constant return address the callee would see; the call itself is a plain C#
        // call, so control returns here either way.
        c.RA = unchecked((uint)2147944344);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        Update__10AIDelayCar(c, m);
        // [S0] is reloaded after each call and before most uses rather than kept in a register, so
        // the latest stored value is always the one used.
        c.V0 = __mem.ReadU32(c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S0, c.V0);
        }
        c.V0 = __mem.ReadU32(c.V0 + 1380);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V0 + 1380, c.V0);
        }
        // Maps the sign of field 1380 to -1 or 1: -5 gives -1, and 0 or 7 gives 1. In the else
        // branch the -1 is overwritten right away.
        if ((int)c.V0 < 0)
        {
            c.V1 = unchecked((uint)-1/*0xFFFFFFFF*/);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(3, c.V1);
            }
        }
        else
        {
            c.V1 = unchecked((uint)-1/*0xFFFFFFFF*/);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(3, c.V1);
            }
            c.V1 = 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(3, c.V1);
            }
        }
        __mem.WriteU32(c.S0 + 100, c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(3, c.S0 + 100, c.V1);
        }
        c.V0 = __mem.ReadU32(c.S1 + 56);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S1 + 56, c.V0);
        }
        // Same sign mapping for the sub-object's word at +56, stored to S0 + 96 after [S0] is
        // reloaded.
        if ((int)c.V0 < 0)
        {
            c.V1 = unchecked((uint)-1/*0xFFFFFFFF*/);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(3, c.V1);
            }
        }
        else
        {
            c.V1 = unchecked((uint)-1/*0xFFFFFFFF*/);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(3, c.V1);
            }
            c.V1 = 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(3, c.V1);
            }
        }
        c.V0 = __mem.ReadU32(c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S0, c.V0);
        }
        __mem.WriteU32(c.S0 + 96, c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(3, c.S0 + 96, c.V1);
        }
        c.V1 = __mem.ReadU32(c.S1 + 48);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.S1 + 48, c.V1);
        }
        c.V0 = __mem.ReadU32(c.V0 + 1396);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V0 + 1396, c.V0);
        }
        var __32470 = c.V0;
        var __32471 = c.V1;
        // Unchecked 32-bit difference [[S0]+1396] − [S1+48]; for example 500 − 200 stores 300 at
        // S0 + 108, and 100 − 200 wraps to the bit pattern of −100.
        c.V0 = unchecked(__32470 - __32471);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(2, 2, 3, c.V0, __32470, __32471);
        }
        __mem.WriteU32(c.S0 + 108, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S0 + 108, c.V0);
        }
        c.A3 = __mem.ReadU32(c.S0 + 40);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(7, c.S0 + 40, c.A3);
        }
        c.T0 = __mem.ReadU32(c.S0 + 44);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(8, c.S0 + 44, c.T0);
        }
        c.T1 = __mem.ReadU32(c.S0 + 48);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(9, c.S0 + 48, c.T1);
        }
        // Copies three words from S0 + 40..48 into the frame, so the callee gets a pointer to a
        // copy (A2 = SP + 16) rather than to the state itself.
        __mem.WriteU32(c.SP + 16, c.A3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(7, c.SP + 16, c.A3);
        }
        __mem.WriteU32(c.SP + 20, c.T0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(8, c.SP + 20, c.T0);
        }
        __mem.WriteU32(c.SP + 24, c.T1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(9, c.SP + 24, c.T1);
        }
        c.A0 = __mem.ReadU32(c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.S0, c.A0);
        }
        c.A1 = __mem.ReadU32(c.S1 + 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(5, c.S1 + 16, c.A1);
        }
        var __32528 = c.SP;
        c.A2 = unchecked(c.SP + ((uint)16));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(6, 29, (short)16, c.A2, __32528);
        }
        c.RA = unchecked((uint)2147944464);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // Arguments are A0 = [S0], A1 = [S1+16] and A2 = the copied triple; the result comes back
        // in V0.
        AIWorld_SplineDistance__FP8Car_tObjiP8coorddef(c, m);
        c.V1 = __mem.ReadU32(c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.S0, c.V1);
        }
        __mem.WriteU32(c.S0 + 104, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S0 + 104, c.V0);
        }
        // Clears four consecutive words of the object at [S0], offsets 1800 to 1812.
        __mem.WriteU32(c.V1 + 1808, 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.V1 + 1808, 0);
        }
        __mem.WriteU32(c.V1 + 1804, 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.V1 + 1804, 0);
        }
        __mem.WriteU32(c.V1 + 1800, 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.V1 + 1800, 0);
        }
        c.V0 = __mem.ReadU32(c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S0, c.V0);
        }
        __mem.WriteU32(c.V0 + 1812, 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.V0 + 1812, 0);
        }
        c.V0 = __mem.ReadU32(c.S0 + 112);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S0 + 112, c.V0);
        }
        // Only when S0 + 112 is nonzero: the global word at 2148663296 − 3224 is compared signed
        // with S0 + 116. If the global is not less, both fields are cleared. With global 300 and
        // field 250 they are cleared; with global 200 they are kept.
        if (c.V0 == 0)
        {
            c.V0 = unchecked((uint)2148663296);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
        }
        else
        {
            c.V0 = unchecked((uint)2148663296);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = __mem.ReadU32(c.V0 - 3224);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V0 - 3224, c.V0);
            }
            c.V1 = __mem.ReadU32(c.S0 + 116);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S0 + 116, c.V1);
            }
            var __32881 = c.V0;
            var __32882 = c.V1;
            c.V0 = (uint)((int)__32881 < (int)__32882 ? 1 : 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slt(2, 2, 3, c.V0, __32881, __32882);
            }
            if (c.V0 == 0)
            {
                __mem.WriteU32(c.S0 + 112, 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.S0 + 112, 0);
                }
                __mem.WriteU32(c.S0 + 116, 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.S0 + 116, 0);
                }
            }
        }
        c.V0 = __mem.ReadU32(c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S0, c.V0);
        }
        c.V0 = __mem.ReadU32(c.V0 + 1852);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V0 + 1852, c.V0);
        }
        c.A0 = unchecked((uint)65536);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(4, c.A0);
        }
        // If [[S0]+1852] is not 65536, the global word at 2148794368 − 10172 is subtracted from S0
        // + 124; for example 1000 − 40 gives 960. Because 1852 is then set to 65536, a second
        // SetUp with nothing changed in between skips this subtraction.
        if (c.V0 != c.A0)
        {
            c.V0 = __mem.ReadU32(c.S0 + 124);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S0 + 124, c.V0);
            }
            c.V1 = unchecked((uint)2148794368);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            c.V1 = __mem.ReadU32(c.V1 - 10172);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.V1 - 10172, c.V1);
            }
            var __33083 = c.V0;
            var __33084 = c.V1;
            c.V0 = unchecked(__33083 - __33084);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 2, 3, c.V0, __33083, __33084);
            }
            __mem.WriteU32(c.S0 + 124, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S0 + 124, c.V0);
            }
        }
        c.V0 = __mem.ReadU32(c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S0, c.V0);
        }
        // A0 still holds 65536 from the earlier lui. Both 1852 and 1856 are set to it, which
        // undoes the lower values written by DoSlowNitrous.
        __mem.WriteU32(c.V0 + 1852, c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(4, c.V0 + 1852, c.A0);
        }
        c.V0 = __mem.ReadU32(c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S0, c.V0);
        }
        __mem.WriteU32(c.V0 + 1856, c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(4, c.V0 + 1856, c.A0);
        }
        c.V0 = __mem.ReadU32(c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S0, c.V0);
        }
        // Clears words 1820 and 1824 of the object at [S0].
        __mem.WriteU32(c.V0 + 1820, 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.V0 + 1820, 0);
        }
        c.V0 = __mem.ReadU32(c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S0, c.V0);
        }
        __mem.WriteU32(c.V0 + 1824, 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.V0 + 1824, 0);
        }
        // Restores RA, S1 and S0 from the offsets saved in the prologue, then releases the 48
        // bytes.
        c.RA = __mem.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 40, c.RA);
        }
        c.S1 = __mem.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 36, c.S1);
        }
        c.S0 = __mem.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 32, c.S0);
        }
        var __33219 = c.SP;
        c.SP = unchecked(c.SP + ((uint)48));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)48, c.SP, __33219);
        }
    }

    /// <summary>
    /// If slot 380 holds a delegate, it replaces the whole body and receives the same context and
    /// memory; otherwise the _Orig body runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(380)]
    public static void DoSlowNitrous__13AIState_Chase(CpuContext c, IMemory m)
    {
        var __slot = __HookSlots[380];
        if (__slot is not null)
        {
            __slot(c, m);
            return;
        }
        DoSlowNitrous__13AIState_Chase_Orig(c, m);
    }

    /// <summary>
    /// A leaf routine with no frame and no calls. Using the pointer at [A0], it writes 32768 to
    /// offset 1852 and 49152 to offset 1856, the same fields SetUp sets to 65536.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DoSlowNitrous__13AIState_Chase_Orig(CpuContext c, IMemory m)
    {
        var __mem = (PSMemory)m;
        c.V1 = __mem.ReadU32(c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.A0, c.V1);
        }
        var __33745 = 0u;
        // An ori from register 0 builds the constant, so PGXP is told the source is register 0
        // with value 0.
        c.V0 = unchecked((uint)32768);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Ori(2, 0, (ushort)32768, c.V0, __33745);
        }
        __mem.WriteU32(c.V1 + 1852, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.V1 + 1852, c.V0);
        }
        // [A0] is read again before the second store instead of reusing V1.
        c.V1 = __mem.ReadU32(c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.A0, c.V1);
        }
        var __33766 = 0u;
        c.V0 = unchecked((uint)49152);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Ori(2, 0, (ushort)49152, c.V0, __33766);
        }
        __mem.WriteU32(c.V1 + 1856, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.V1 + 1856, c.V0);
        }
    }

    /// <summary>
    /// Slot 381 works the same way: a registered delegate runs in place of
    /// DoNitrous__13AIState_Chasei_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(381)]
    public static void DoNitrous__13AIState_Chasei(CpuContext c, IMemory m)
    {
        var __slot = __HookSlots[381];
        if (__slot is not null)
        {
            __slot(c, m);
            return;
        }
        DoNitrous__13AIState_Chasei_Orig(c, m);
    }
}
