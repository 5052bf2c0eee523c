/*
 * Compares a signed byte at the start of the record passed in A1 with the halfword at offset 112
 * of the object passed in A0. When they differ, it formats that byte into a buffer with sprintf,
 * passes the buffer to AsyncLoadSwapShapeFile__7tScreenPc, records the new value and calls
 * VIDEO_abortplayback__Fi. Both methods work on an emulated CPU context and memory. Every register
 * or memory step is mirrored into PgxpCpu while Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void UpdateVideoWall__16tScreenPinkSlipsR17tTrackInformation_Orig(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        // Allocates a 32-byte frame, with S0, S1, S2 and RA saved at offsets 16, 20, 24 and 28; S1
        // then keeps the object pointer and S2 the record pointer across the calls below.
        c.SP -= 32U;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, c.SP+32U);
        memory.WriteU32((uint)(c.SP + 20U), (uint)c.S1);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20U, c.S1);
        c.S1 = c.A0;
        if(Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        memory.WriteU32((uint)(c.SP + 24U), (uint)c.S2);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24U, c.S2);
        c.S2 = c.A1;
        if(Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
        memory.WriteU32((uint)(c.SP + 28U), (uint)c.RA);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28U, c.RA);
        memory.WriteU32((uint)(c.SP + 16U), (uint)c.S0);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16U, c.S0);
        // Shifting left 24 and then arithmetically right 24 sign-extends this byte, so 0xFF
        // becomes -1 (0xFFFFFFFF).
        c.V0 = memory.ReadU8 (c.S2);
        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // The halfword at offset 112 is sign-extended too, so a stored 0xFFFF compares equal to a
        // byte of 0xFF.
        c.V1 = (uint)(short)memory.ReadU16(c.S1 + 112U);
        if(Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1+112U, c.V1);
        uint tmp_0 = (uint)c.V0;
        c.A2 = c.V0 << 24;
        if(Pgxp.CpuTracking) PgxpCpu.Sll(6, 2, 24, c.A2, tmp_0);
        uint tmp_1 = (uint)c.A2;
        c.V0 = (uint)((int)c.A2 >> 24);
        if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 6, 24, c.V0, tmp_1);
        // When the values match, nothing is formatted, loaded or aborted, and the frame is simply
        // unwound.
        if(c.V0 == c.V1)
        {
            c.S0 = (0x8005U << 16);
            if(Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        }
        else
        {
            c.S0 = (0x8005U << 16);
            if(Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            uint tmp_3 = (uint)c.S0;
            // S0 becomes 0x80050000 + 12432 = 0x80053090. That is the buffer sprintf writes to,
            // which is later handed to the load call, so it is kept in a saved register.
            c.S0 += 12432U;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)12432U), c.S0, tmp_3);
            c.A0 = c.S0;
            if(Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = (0x8001U << 16);
            if(Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            uint tmp_6 = (uint)c.A1;
            c.A1 += 6348U;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)6348U), c.A1, tmp_6);
            c.A2 = c.V0;
            if(Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
            // RA is loaded with the return address before each call so the context holds the value
            // the callee expects.
            c.RA = unchecked((uint)0x80039648U);
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.sprintf(c, m);
            c.A0 = c.S1;
            if(Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.S0;
            if(Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.RA = unchecked((uint)0x80039654U);
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AsyncLoadSwapShapeFile__7tScreenPc(c, m);
            memory.WriteU32((uint)(c.S1 + 708U), (uint)0x00000000);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 708U, 0x00000000);
            // The byte is read again rather than reused, since the two calls above may have
            // overwritten V0.
            c.V0 = memory.ReadU8 (c.S2);
            if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.V1 = (uint)(sbyte)memory.ReadU8(c.S1 + 128U);
            if(Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            uint tmp_14 = (uint)c.V0;
            c.V0 = c.V0 << 24;
            if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, tmp_14);
            uint tmp_15 = (uint)c.V0;
            c.V0 = (uint)((int)c.V0 >> 24);
            if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, tmp_15);
            // Both branches store the new value at offset 112, so the next call sees no change.
            // Only when the byte at offset 128 is non-negative is it set to -1 and the word at
            // 0x8013EF8C (0x80140000 - 4212) copied to offset 124.
            if(((int)c.V1) < 0)
            {
                memory.WriteU16((uint)(c.S1 + 112U), (ushort)c.V0);
                if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 112U, c.V0);
            }
            else
            {
                memory.WriteU16((uint)(c.S1 + 112U), (ushort)c.V0);
                if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 112U, c.V0);
                c.V0 = (0x8014U << 16);
                if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = memory.ReadU32((uint)(c.V0 - 4212U));
                if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0-4212U, c.V1);
                c.V0 = unchecked((uint)-1);
                if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                memory.WriteU8((uint)(c.S1 + 128U), (byte)c.V0);
                if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1+128U, c.V0);
                memory.WriteU32((uint)(c.S1 + 124U), (uint)c.V1);
                if(Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1+124U, c.V1);
            }
            // The word at offset 104 is the argument passed to VIDEO_abortplayback__Fi.
            c.A0 = memory.ReadU32((uint)(c.S1 + 104U));
            if(Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 104U, c.A0);
            c.RA = unchecked((uint)0x80039690U);
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            VIDEO_abortplayback__Fi(c, m);
        }
        // Restores the four saved registers and releases the 32-byte frame on both paths.
        c.RA = memory.ReadU32((uint)(c.SP + 28U));
        if(Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28U, c.RA);
        c.S2 = memory.ReadU32((uint)(c.SP + 24U));
        if(Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24U, c.S2);
        c.S1 = memory.ReadU32((uint)(c.SP + 20U));
        if(Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20U, c.S1);
        c.S0 = memory.ReadU32((uint)(c.SP + 16U));
        if(Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16U, c.S0);
        uint tmp_27 = (uint)c.SP;
        c.SP += 32U;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, tmp_27);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(619)]
    public static void DrawVideoWall__16tScreenPinkSlips(CpuContext c, IMemory m)
    {
        // A hook registered in slot 619 runs instead of DrawVideoWall__16tScreenPinkSlips_Orig,
        // not in addition to it.
        var __slotFn = __HookSlots[619];
        if (__slotFn != null) { __slotFn(c, m); return; }
        DrawVideoWall__16tScreenPinkSlips_Orig(c, m);
    }

}
