/*
 * Sets up and tears down two primitive buffers for a pair of view records and sets the colour
 * bytes of one record pair in emulated memory. Each routine works on a CpuContext register file
 * and PSMemory. Any Pgxp.CpuTracking call passes the same register numbers and values to PgxpCpu
 * right after the update it shadows. func_800BEC4C_Orig picks a view init routine and a buffer
 * size from the word at 2148597760+17584. It then reserves two buffers and stores their pointers
 * at offsets 20 and 44 of the record at 2148663296+1812. Both clear routines call DrawSync first,
 * then zero those two pointers before de-initialising the views.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Has no wrapper or stack frame and calls nothing. It computes a 200-byte record stride from
    /// A0 and writes the low bytes of A1, A2 and A3 into two colour triples of that record. Each
    /// triple is written only when its own flag byte is non-zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Draw_SetViewColor__Fiiii_Orig(CpuContext c, IMemory m)
    {
        PSMemory rdram = (PSMemory)m;
        // The shift/add chain computes ((A0*2+A0)*8+A0)*8 = 200*A0 in V0. For example, A0 = 2
        // gives 6, 48, 50 and then 400.
        c.V0 = c.A0 << 1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 4, 1, c.V0, c.A0);
        }
        uint _tmp_1 = c.V0;
        c.V0 = c.V0 + c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 2, 4, c.V0, _tmp_1, c.A0);
        }
        uint _tmp_2 = c.V0;
        c.V0 = c.V0 << 3;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 3, c.V0, _tmp_2);
        }
        uint _tmp_3 = c.V0;
        c.V0 = c.V0 + c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 2, 4, c.V0, _tmp_3, c.A0);
        }
        uint _tmp_4 = c.V0;
        c.V0 = c.V0 << 3;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 3, c.V0, _tmp_4);
        }
        // V1 becomes 2148663296-188, the base of the record array. Adding 200*A0 selects record
        // A0, so A0 = 2 gives 2148663508.
        c.V1 = 2148663296;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        uint _tmp_5 = c.V1;
        c.V1 -= 188;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(3, 3, -188, c.V1, _tmp_5);
        }
        uint _tmp_6 = c.V0;
        uint _tmp_7 = c.V1;
        c.V1 = _tmp_6 + _tmp_7;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(3, 2, 3, c.V1, _tmp_6, _tmp_7);
        }
        // The byte at offset 32 gates the first triple at offsets 33 to 35. V0 is reused for the
        // flag, so the computed stride does not survive past this read.
        c.V0 = (uint)rdram.ReadU8(c.V1 + 32u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }
        if (c.V0 != 0)
        {
            // WriteU8 keeps only the low 8 bits of each argument register. A1 = 300, for example,
            // stores 44.
            rdram.WriteU8(c.V1 + 33u, (byte)c.A1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.V1 + 33, c.A1);
            }
            rdram.WriteU8(c.V1 + 34u, (byte)c.A2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.V1 + 34, c.A2);
            }
            rdram.WriteU8(c.V1 + 35u, (byte)c.A3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.V1 + 35, c.A3);
            }
        }
        // The second triple, at offsets 125 to 127, is gated by its own flag at offset 124 and
        // does not depend on the first flag. V1 still points at the same record.
        c.V0 = (uint)rdram.ReadU8(c.V1 + 124u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }
        if (c.V0 != 0)
        {
            rdram.WriteU8(c.V1 + 125u, (byte)c.A1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.V1 + 125, c.A1);
            }
            rdram.WriteU8(c.V1 + 126u, (byte)c.A2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.V1 + 126, c.A2);
            }
            rdram.WriteU8(c.V1 + 127u, (byte)c.A3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.V1 + 127, c.A3);
            }
        }
    }

    /// <summary>
    /// Dispatch wrapper: a non-null hook in slot 1341 replaces the body entirely and returns at
    /// once. Otherwise the body below runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1341)]
    public static void func_800BEC4C(CpuContext c, IMemory m)
    {
        var hook_slot = __HookSlots[1341];
        if (hook_slot != null)
        {
            hook_slot(c, m);
            return;
        }

        func_800BEC4C_Orig(c, m);
    }

    /// <summary>
    /// Uses a 24-byte stack frame that holds RA at SP+20 and S0 at SP+16. Both are restored before
    /// SP is put back.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800BEC4C_Orig(CpuContext c, IMemory m)
    {
        PSMemory rdram = (PSMemory)m;
        uint sp = c.SP;
        c.SP -= 24u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, -24, c.SP, sp);
        }
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        c.V1 = rdram.ReadU32(c.V0 + 17584u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.V0 + 17584u, c.V1);
        }
        c.V0 = 1u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        rdram.WriteU32(c.SP + 20u, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 20, c.RA);
        }
        // If the mode word is not 1, Draw_InitViewOTInGame__Fv is called; if it equals 1,
        // Draw_InitViewOT__Fv is called. RA is loaded with a distinct constant in each branch
        // before the call.
        if (c.V1 != c.V0)
        {
            rdram.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 16, c.S0);
            }
            c.RA = 2148265088;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            Draw_InitViewOTInGame__Fv(c, m);
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
        }
        else
        {
            rdram.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 16, c.S0);
            }
            c.RA = 2148265072;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            Draw_InitViewOT__Fv(c, m);
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
        }
        // The mode word is read again after the init call rather than reusing V1, because the
        // callee may have changed V1. The size then depends on whatever value is in memory now.
        c.V1 = rdram.ReadU32(c.V0 + 17584u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.V0 + 17584u, c.V1);
        }
        c.V0 = 1u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // When the mode is not 1, V0 ends as 65536|63976 = 129512. The preceding Lui value is
        // overwritten by the second one.
        if (c.V1 != c.V0)
        {
            c.V0 = 131072;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = 65536;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            uint _tmp_2 = c.V0;
            c.V0 = c.V0 | 63976u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(2, 2, 63976, c.V0, _tmp_2);
            }
        }
        else
        {
            // When the mode is 1, V0 ends as 131072|10472 = 141544.
            c.V0 = 131072;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            uint _tmp_1 = c.V0;
            c.V0 = c.V0 | 10472u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(2, 2, 10472, c.V0, _tmp_1);
            }
        }
        // The chosen size goes to the global at GP+4720. Both reserve calls below reload A0 from
        // there instead of from V0.
        rdram.WriteU32(c.GP + 4720u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.GP + 4720, c.V0);
        }
        c.A1 = 2148794368;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(5, c.A1);
        }
        c.A0 = rdram.ReadU32(c.GP + 4720u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.GP + 4720, c.A0);
        }
        uint _tmp_3 = c.A1;
        c.A1 -= 5496;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(5, 5, -5496, c.A1, _tmp_3);
        }
        c.RA = 2148265144;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // First reservation: A0 is the size and A1 is 2148794368-5496. The return value in V0 is
        // stored only after S0 is set up.
        Platform_ReserveMemory__FiPc(c, m);
        c.A1 = 2148794368;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(5, c.A1);
        }
        uint _tmp_4 = c.A1;
        c.A1 -= 5492;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(5, 5, -5492, c.A1, _tmp_4);
        }
        // S0 points at the record 2148663296+1812 and is callee-saved across the second call. This
        // lets the second result be stored through it afterwards.
        c.S0 = 2148663296;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(16, c.S0);
        }
        c.A0 = rdram.ReadU32(c.GP + 4720u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.GP + 4720, c.A0);
        }
        uint _tmp_5 = c.S0;
        c.S0 += 1812;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(16, 16, 1812, c.S0, _tmp_5);
        }
        // Stores the first call's return value at record+20. The second call's return value goes
        // to record+44 below, and its A1 sits four bytes above the first one.
        rdram.WriteU32(c.S0 + 20u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S0 + 20, c.V0);
        }
        c.RA = 2148265172;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        Platform_ReserveMemory__FiPc(c, m);
        rdram.WriteU32(c.S0 + 44u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S0 + 44, c.V0);
        }
        // Restores RA and S0 from the frame, then releases the 24 bytes.
        c.RA = rdram.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 20, c.RA);
        }
        c.S0 = rdram.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 16, c.S0);
        }
        uint _tmp_6 = c.SP;
        c.SP += 24u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 24, c.SP, _tmp_6);
        }
    }

    /// <summary>
    /// Dispatch wrapper for hook slot 1342, with the same replace-or-fall-through rule as the other
    /// wrappers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1342)]
    public static void ClearPrimitivesBuffer__Fv(CpuContext c, IMemory m)
    {
        var hook_slot = __HookSlots[1342];
        if (hook_slot != null)
        {
            hook_slot(c, m);
            return;
        }

        ClearPrimitivesBuffer__Fv_Orig(c, m);
    }

    /// <summary>
    /// Frees the two reserved buffers, clears their pointers and de-initialises the views. It keeps
    /// RA and S0 in a 24-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ClearPrimitivesBuffer__Fv_Orig(CpuContext c, IMemory m)
    {
        PSMemory rdram = (PSMemory)m;
        uint sp = c.SP;
        c.SP -= 24u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, -24, c.SP, sp);
        }
        c.A0 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 0, c.A0);
        }
        rdram.WriteU32(c.SP + 20u, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 20, c.RA);
        }
        rdram.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 16, c.S0);
        }
        c.RA = 2148265212;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // DrawSync_nfs4 is called with A0 = 0 before any buffer is released.
        DrawSync_nfs4(c, m);
        c.V0 = 2148663296;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        uint _tmp_1 = c.V0;
        c.S0 = c.V0 + 1812;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(16, 2, 1812, c.S0, _tmp_1);
        }
        // Each pointer is passed to purgememadr only when it is non-zero, so an already-cleared
        // slot is skipped. A0 carries the pointer as the argument.
        c.A0 = rdram.ReadU32(c.S0 + 20u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.S0 + 20, c.A0);
        }
        if (c.A0 != 0)
        {
            c.RA = 2148265244;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            purgememadr(c, m);
        }
        c.A0 = rdram.ReadU32(c.S0 + 44u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.S0 + 44, c.A0);
        }
        if (c.A0 != 0)
        {
            c.RA = 2148265268;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            purgememadr(c, m);
        }
        // Both slots are zeroed whether or not they were purged. A second call then finds null
        // pointers and skips purgememadr.
        rdram.WriteU32(c.S0 + 44u, 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.S0 + 44, 0);
        }
        rdram.WriteU32(c.S0 + 20u, 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.S0 + 20, 0);
        }
        c.RA = 2148265280;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // Draw_DeInitViews__Fv is called unconditionally here, whatever the mode word holds.
        Draw_DeInitViews__Fv(c, m);
        c.RA = rdram.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 20, c.RA);
        }
        c.S0 = rdram.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 16, c.S0);
        }
        uint _tmp_2 = c.SP;
        c.SP += 24u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 24, c.SP, _tmp_2);
        }
    }

    /// <summary>
    /// Dispatch wrapper for hook slot 1343.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1343)]
    public static void ClearPlatformPrimitivesBuffer__Fv(CpuContext c, IMemory m)
    {
        var hook_slot = __HookSlots[1343];
        if (hook_slot != null)
        {
            hook_slot(c, m);
            return;
        }

        ClearPlatformPrimitivesBuffer__Fv_Orig(c, m);
    }

    /// <summary>
    /// Unlike ClearPrimitivesBuffer, this routine zeroes the two pointer slots without passing them
    /// to purgememadr. It saves only RA, at SP+16.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ClearPlatformPrimitivesBuffer__Fv_Orig(CpuContext c, IMemory m)
    {
        PSMemory rdram = (PSMemory)m;
        uint sp = c.SP;
        c.SP -= 24u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, -24, c.SP, sp);
        }
        rdram.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 16, c.RA);
        }
        c.A0 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 0, c.A0);
        }
        c.RA = 2148265312;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // Waits on DrawSync_nfs4(0) before the pointer slots are cleared.
        DrawSync_nfs4(c, m);
        c.V0 = 2148663296;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        uint _tmp_1 = c.V0;
        c.V0 = c.V0 + 1812;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 2, 1812, c.V0, _tmp_1);
        }
        rdram.WriteU32(c.V0 + 44u, 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.V0 + 44, 0);
        }
        rdram.WriteU32(c.V0 + 20u, 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.V0 + 20, 0);
        }
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        c.V1 = rdram.ReadU32(c.V0 + 17584u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.V0 + 17584u, c.V1);
        }
        c.V0 = 1u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // The teardown mirrors the init branch in func_800BEC4C_Orig. Mode 1 calls
        // Draw_DeInitViews__Fv, and any other value calls Draw_DeInitViewsInGame__Fv.
        if (c.V1 == c.V0)
        {
            c.RA = 2148265356;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            Draw_DeInitViews__Fv(c, m);
        }
        else
        {
            c.RA = 2148265372;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            Draw_DeInitViewsInGame__Fv(c, m);
        }
        c.RA = rdram.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 16, c.RA);
        }
        uint _tmp_2 = c.SP;
        c.SP += 24u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 24, c.SP, _tmp_2);
        }
    }

    /// <summary>
    /// Dispatch wrapper for hook slot 1344: a registered hook runs instead of func_800BEDAC_Orig,
    /// never in addition to it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1344)]
    public static void func_800BEDAC(CpuContext c, IMemory m)
    {
        var hook_slot = __HookSlots[1344];
        if (hook_slot != null)
        {
            hook_slot(c, m);
            return;
        }

        func_800BEDAC_Orig(c, m);
    }
}
