/*
 * Runs two independent checks and keeps S0, S1 and RA in a 32-byte frame (+16, +20, +24) that is
 * restored at exit. First, when the first word of a block at a fixed address is nonzero and a word
 * at a second fixed address has grown at least 320 past the value saved at block+16, func_8006900C
 * is called with block+4. A nonzero result stores the current value at block+16, while zero calls
 * BWorld_InitSpikeBelt__Fv and clears the block's first word. Second, when a separate state word
 * equals 2, a zero result from func_8006900C calls Object_ClearCustomObjects__Fv and resets that
 * state word to 0.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
namespace Recompiled;
public static unsafe partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckSpikeBelt__15AIHigh_BasicCop_Orig(CpuContext c, IMemory m)
    {
        var b = (PSMemory)m;
        uint t = c.SP;
        c.SP -= 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, t);
        b.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        c.S1 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
        c.V0 = b.ReadU32(c.S1 - 7768);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 - 7768, c.V0);
        c.V1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
        b.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        uint u = c.S1;
        // The block's first word at S1-7768 is the same address as S0+0. This code reads S0 and S1
        // after the calls below, so it relies on the callees preserving them.
        c.S0 = c.S1 - 7768;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 17, -7768, c.S0, u);
        // If the first word is zero, V1 keeps the 0 set above and the whole branch at the next
        // check is skipped. RA is stored on both paths because it is reloaded at exit either way.
        if (c.V0 == 0)
        {
            b.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
        }
        else
        {
            b.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = b.ReadU32(c.V0 - 3224);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3224, c.V0);
            c.V1 = b.ReadU32(c.S0 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 16, c.V1);
            uint v = c.V0, x = c.V1;
            c.V0 = v - x;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, v, x);
            uint y = c.V0;
            // This is a signed compare, so a negative difference also counts as under 320.
            // Example: the word is 1000 and block+16 holds 600, giving 400, so V0=0 and V1=1. A
            // word of 700 gives 100, so V0=1 and V1=0.
            c.V0 = (((int)c.V0 < (int)320) ? 1u : 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 320, c.V0, y);
            uint z = c.V0;
            // V1 is the inverse of V0, and it is 1 only when the difference reached 320.
            c.V1 = (((c.V0 < 1u) ? 1u : 0u) <= 0) ? 0u : 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(3, 2, 1, c.V1, z);
        }
        if (c.V1 != 0)
        {
            c.A0 = b.ReadU32(c.S0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 4, c.A0);
            c.RA = 2147863088;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8006900C(c, m);
            if (c.V0 != 0)
            {
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = b.ReadU32(c.V0 - 3224);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3224, c.V0);
                // Storing the current value at block+16 restarts the 320 window, so func_8006900C
                // is not called again until the word grows another 320.
                b.WriteU32(c.S0 + 16, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 16, c.V0);
            }
            else
            {
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.RA = 2147863104;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                BWorld_InitSpikeBelt__Fv(c, m);
                // Clearing the first word stops later runs of the first check until something sets
                // it nonzero again.
                b.WriteU32(c.S1 - 7768, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 - 7768, 0u);
            }
        }
        c.V1 = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = b.ReadU32(c.V1 - 10140);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 10140, c.V1);
        c.V0 = 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // This check runs whatever the first check did, and only the value 2 enters it.
        if (c.V1 == c.V0)
        {
            c.A0 = 2148794368;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = b.ReadU32(c.A0 - 6736);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 6736, c.A0);
            c.RA = 2147863160;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8006900C(c, m);
            if (c.V0 == 0)
            {
                c.RA = 2147863176;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Object_ClearCustomObjects__Fv(c, m);
                c.At = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                // The state word is reset only after the clear. A nonzero func_8006900C result
                // therefore leaves it at 2, and the check repeats on the next call.
                b.WriteU32(c.At - 10140, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 10140, 0u);
            }
        }
        c.RA = b.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        c.S1 = b.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = b.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint w = c.SP;
        c.SP += 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, w);
    }
}
