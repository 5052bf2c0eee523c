/*
 * Reproduces guest routines that wait on, or sample, two counter words at offsets 27320 and 27324
 * from base 2149384192, plus two status words reached through pointers at offsets 27300 and 27288.
 * When A0 is zero, func_801D3D80_Orig first calls func_801D3EBC, which stores the VSync_main
 * result plus 240 at offset 27340 and clears offset 27344. It then loops until the counters match
 * and the status bits agree, returning 0, or until func_801D3EF0 reports nonzero, returning all
 * ones. With a nonzero A0 it does not loop and returns the counter difference modulo 64, or 1 in
 * one case. Register changes are mirrored to the Pgxp tracker while CpuTracking is on, and two
 * helpers go through replaceable hook slots.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_main
{
    /// <summary>
    /// The result is left in V0. The 24-byte frame holds RA at SP+20 and S0 at SP+16, and both are
    /// restored before returning.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801D3D80_Orig(CpuContext c, IMemory m)
    {
        var MEM = (PSMemory)m;
        uint t0;
        uint t2;
        uint t1;
        uint t3;
        uint t4;
        uint t6;
        uint t5;
        uint t7;
        uint t8;
        uint t9;
        uint t10;

        c.SP = c.SP - 24u;
        // Each Pgxp call records the register change just made, using the guest register number
        // (29 is SP).
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, c.SP + 24u);
        MEM.WriteU32(c.SP + 20u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
        // A0 selects the mode: zero waits in loops, and any other value samples the counters once.
        if (c.A0 == 0)
        {
            MEM.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // RA is set to the guest return address before each call, as a jump-and-link would, so
            // callees that save RA store the same value.
            c.RA = 2149399960u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_801D3EBC(c, m);
            bool failed = false;
            // The first wait ends with failed false once the words at offsets 27320 and 27324 are
            // equal, possibly before any helper call.
            while (true)
            {
                c.V1 = 2149384192u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = MEM.ReadU32(c.V1 + 27320u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 27320u, c.V1);
                c.V0 = 2149384192u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = MEM.ReadU32(c.V0 + 27324u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 27324u, c.V0);
                if (c.V1 == c.V0) break;
                // Only func_801D3EF0's V0 decides whether the loop gives up; func_801D39D0's
                // result is not tested.
                Interrupts.Poll(c, m);
                c.RA = 2149399976u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_801D39D0(c, m);
                c.RA = 2149399984u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_801D3EF0(c, m);
                failed = c.V0 != 0;
                // V0 is set to all ones on every pass, but it only survives as the return value
                // when failed is true; otherwise later reads overwrite it.
                c.V0 = unchecked(0u - 1u);
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (failed) break;
            }
            // This wait is skipped when the first one failed, so the method then returns all ones.
            while (!failed)
            {
                c.V0 = 2149384192u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = MEM.ReadU32(c.V0 + 27300u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 27300u, c.V0);
                c.V0 = MEM.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                // 16777216 is bit 24. When that bit of the word behind the pointer at offset 27300
                // is set, the second status test is skipped and the loop continues.
                c.V1 = 16777216u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                t0 = c.V0;
                t1 = c.V1;
                c.V0 = t0 & t1;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, t0, t1);
                if (c.V0 == 0)
                {
                    c.V0 = 2149384192u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = MEM.ReadU32(c.V0 + 27288u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 27288u, c.V0);
                    c.V0 = MEM.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                    // 67108864 is bit 26. Only bit 24 clear together with bit 26 set ends the wait
                    // with V0 zero.
                    c.V1 = 67108864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    t2 = c.V0;
                    t3 = c.V1;
                    c.V0 = t2 & t3;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, t2, t3);
                    bool ready = c.V0 != 0;
                    c.V0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    if (ready) break;
                }
                Interrupts.Poll(c, m);
                c.RA = 2149400036u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_801D3EF0(c, m);
                // A nonzero V0 from func_801D3EF0 ends the loop with all ones; for example, V0 = 5
                // returns 4294967295.
                failed = c.V0 != 0;
                c.V0 = unchecked(0u - 1u);
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
        }
        else
        {
            // S0 is saved because this path keeps the masked difference in it across the
            // func_801D39D0 call.
            MEM.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.V0 = 2149384192u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = MEM.ReadU32(c.V0 + 27320u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 27320u, c.V0);
            c.V1 = 2149384192u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = MEM.ReadU32(c.V1 + 27324u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 27324u, c.V1);
            t4 = c.V0;
            t5 = c.V1;
            // Unsigned subtraction wraps, so masking with 63 gives the difference modulo 64: 70
            // minus 5 gives 1, and 3 minus 5 gives 62.
            c.V0 = t4 - t5;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t4, t5);
            t6 = c.V0;
            c.S0 = c.V0 & 63u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 2, (ushort)63, c.S0, t6);
            // func_801D39D0 runs only when the difference is not a multiple of 64.
            if (c.S0 != 0)
            {
                c.RA = 2149400160u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_801D39D0(c, m);
            }
            c.V0 = 2149384192u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = MEM.ReadU32(c.V0 + 27300u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 27300u, c.V0);
            c.V0 = MEM.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            c.V1 = 16777216u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            t7 = c.V0;
            t8 = c.V1;
            c.V0 = t7 & t8;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, t7, t8);
            // busy stays false when bit 24 is set, so the result then depends only on S0.
            bool busy = false;
            if (c.V0 == 0)
            {
                c.V0 = 2149384192u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = MEM.ReadU32(c.V0 + 27288u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 27288u, c.V0);
                c.V0 = MEM.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                c.V1 = 67108864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                t9 = c.V0;
                t10 = c.V1;
                c.V0 = t9 & t10;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, t9, t10);
                // When busy is true, V0 = S0 is already the result, and the zero-to-one step below
                // is skipped.
                busy = c.V0 != 0;
                c.V0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            }
            if (!busy)
            {
                c.V0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                // Here a zero difference is reported as 1. For example, 64 minus 0 masks to 0 and
                // returns 1, while the same counters return 0 when busy is true.
                if (c.S0 == 0)
                {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
            }
        }
        // Both paths saved S0 in the frame, so the caller's S0 is unchanged whichever branch ran.
        c.RA = MEM.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
        c.S0 = MEM.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, c.SP - 24u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(102)]
    public static void func_801D3EBC(CpuContext c, IMemory m)
    {
        // A hook registered in slot 102 runs in place of func_801D3EBC_Orig, and the original is
        // not called.
        var hook = __HookSlots[102];
        if (hook != null) { hook.Invoke(c, m); return; }
        func_801D3EBC_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801D3EBC_Orig(CpuContext c, IMemory m)
    {
        var MEM = (PSMemory)m;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, c.SP + 24u);
        MEM.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        // All ones is the argument passed to VSync_main.
        c.A0 = unchecked(0u - 1u);
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 2149400268u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        VSync_main(c, m);
        uint t0 = c.V0;
        // The VSync_main result plus 240 is stored at offset 27340; for example, 1000 becomes
        // 1240. V0 still holds that sum on return.
        c.V0 = c.V0 + 240u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)240), c.V0, t0);
        c.At = 2149384192u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        MEM.WriteU32(c.At + 27340u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 27340u, c.V0);
        c.At = 2149384192u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // Offset 27344 is cleared after the sum is stored.
        MEM.WriteU32(c.At + 27344u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 27344u, 0u);
        c.RA = MEM.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, c.SP - 24u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(103)]
    public static void func_801D3EF0(CpuContext c, IMemory m)
    {
        // Slot 103 works the same way: a hook fully replaces func_801D3EF0_Orig, and its V0 is
        // what the wait loops above test.
        var hook = __HookSlots[103];
        if (hook != null) { hook.Invoke(c, m); return; }
        func_801D3EF0_Orig(c, m);
    }
}
