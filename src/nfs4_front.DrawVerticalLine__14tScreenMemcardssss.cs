/*
 * Two screen-drawing routines, DrawVerticalLine and DrawHorizontalLine, clamp a length to 0..64,
 * combine it with halfwords read from a fixed guest memory base, and pass eight values to
 * PSXDrawBrightEndLine__Fiiiiiiii. Registers live in CpuContext and memory is reached through
 * PSMemory. Each routine reserves a 40-byte stack frame, saves RA at SP+32 and restores it before
 * releasing the frame. A third entry, PlaceIcons, only has its dispatch wrapper here. Each public
 * entry first checks a numbered hook slot (773, 774 or 775) and runs the delegate found there
 * instead of its _Orig body.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front {
    /// <summary>
    /// Hook entry for slot 773. When the slot holds a delegate, that delegate replaces the whole
    /// routine and DrawVerticalLine__14tScreenMemcardssss_Orig is not called. The delegate gets the
    /// same CpuContext and memory, so it must leave SP and RA as the routine would.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(773)]
    public static void DrawVerticalLine__14tScreenMemcardssss(CpuContext c, IMemory m) {
        var hook = __HookSlots[773]; if (hook != null) { hook(c, m); return; }
        DrawVerticalLine__14tScreenMemcardssss_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DrawVerticalLine__14tScreenMemcardssss_Orig(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException for any IMemory that is not a PSMemory.
        var mem = (PSMemory)m;
        uint oldSP14tScreenMemcardssss00 = c.SP;
        // Offsets 16, 20, 24 and 28 of this frame are the callee's stack arguments five to eight,
        // and 32 holds RA. The matching +40 at the end must stay in step with this.
        c.SP -= 40;
        // Every register change is also reported to the PGXP tracker, with register numbers and
        // the old value, but only while CpuTracking is on.
        if (Pgxp.CpuTracking) Addi(29, 29, -40, c.SP, oldSP14tScreenMemcardssss00);
        // The second argument is kept in T0 because A1 is overwritten next by the stack argument.
        c.T0 = c.A1;
        if (Pgxp.CpuTracking) Move(8, 5, c.T0);
        uint oldA314tScreenMemcardssss08 = c.A3;
        c.V0 = c.A3 << 16;
        if (Pgxp.CpuTracking) Sll(2, 7, 16, c.V0, oldA314tScreenMemcardssss08);
        // After the 40-byte drop, the caller's SP+16, which holds its fifth argument, sits at
        // SP+56.
        c.A1 = mem.ReadU16((uint)(c.SP + 56));
        if (Pgxp.CpuTracking) Lh(5, c.SP + 56, c.A1);
        uint oldV014tScreenMemcardssss20 = c.V0;
        // V1 is the low 16 bits of the fourth argument, sign-extended, and it is the length that
        // gets clamped below.
        c.V1 = (uint)((int) c.V0 >> 16);
        if (Pgxp.CpuTracking) Sra(3, 2, 16, c.V1, oldV014tScreenMemcardssss20);
        mem.WriteU32((uint)(c.SP + 32), c.RA);
        if (Pgxp.CpuTracking) Sw(31, c.SP + 32, c.RA);
        bool clampHigh = false;
        // These branches clamp the length to 0..64. For example, 100 becomes 64, 40 and 0 stay
        // unchanged, and -5 becomes 0. A0's upper half is loaded on every path where A3 is not set
        // to 64.
        if ((int) c.V1 > 0) {
            uint oldV114tScreenMemcardssss50 = c.V1;
            c.V0 = (uint)((int) c.V1 < 64 ? 1 : 0);
            if (Pgxp.CpuTracking) Slti(2, 3, 64, c.V0, oldV114tScreenMemcardssss50);
            clampHigh = c.V0 == 0;
            c.A0 = 7864320;
            if (Pgxp.CpuTracking) Lui(4, c.A0);
        }
        if (clampHigh) {
            c.A3 = 64;
            if (Pgxp.CpuTracking) Const(7, c.A3);
        } else if ((int) c.V1 >= 0) {
            c.A0 = 7864320;
            if (Pgxp.CpuTracking) Lui(4, c.A0);
        } else {
            c.A0 = 7864320;
            if (Pgxp.CpuTracking) Lui(4, c.A0);
            c.A3 = 0;
            if (Pgxp.CpuTracking) Move(7, 0, c.A3);
        }
        uint oldA014tScreenMemcardssss98 = c.A0;
        // This completes the constant passed as the callee's first argument.
        c.A0 = c.A0 | 23130;
        if (Pgxp.CpuTracking) Ori(4, 4, 23130, c.A0, oldA014tScreenMemcardssss98);
        uint oldA114tScreenMemcardssss9C = c.A1;
        c.V0 = c.A1 << 16;
        if (Pgxp.CpuTracking) Sll(2, 5, 16, c.V0, oldA114tScreenMemcardssss9C);
        uint oldV014tScreenMemcardssss2003351A0 = c.V0;
        // The unsigned compare against 1 yields 1 only when the low 16 bits of the fifth argument
        // are zero. For example, 0x10000 gives 1 and 3 gives 0. The result becomes the sixth
        // argument.
        c.V0 = (uint)(c.V0 < 1 ? 1 : 0);
        if (Pgxp.CpuTracking) Sltiu(2, 2, 1, c.V0, oldV014tScreenMemcardssss2003351A0);
        mem.WriteU32((uint)(c.SP + 20), c.V0);
        if (Pgxp.CpuTracking) Sw(2, c.SP + 20, c.V0);
        uint oldA314tScreenMemcardssss18 = c.A3;
        c.V0 = c.A3 << 16;
        if (Pgxp.CpuTracking) Sll(2, 7, 16, c.V0, oldA314tScreenMemcardssss18);
        uint oldV014tScreenMemcardssss50 = c.V0;
        // Shifting left 16 and then arithmetically right 15 sign-extends and doubles the clamped
        // length, so 64 becomes 128. This is the seventh argument.
        c.V0 = (uint)((int) c.V0 >> 15);
        if (Pgxp.CpuTracking) Sra(2, 2, 15, c.V0, oldV014tScreenMemcardssss50);
        mem.WriteU32((uint)(c.SP + 24), c.V0);
        if (Pgxp.CpuTracking) Sw(2, c.SP + 24, c.V0);
        // Three halfwords are read at offsets 11676, 11684 and 11692 from this base.
        c.V0 = 2147811328;
        if (Pgxp.CpuTracking) Lui(2, c.V0);
        c.V1 = 2147811328;
        if (Pgxp.CpuTracking) Lui(3, c.V1);
        c.A1 = mem.ReadU16((uint)(c.V0 + 11692));
        if (Pgxp.CpuTracking) Lh(5, c.V0 + 11692, c.A1);
        c.V0 = 2147811328;
        if (Pgxp.CpuTracking) Lui(2, c.V0);
        uint oldA214tScreenMemcardssss60 = c.A2;
        c.A2 = c.A2 << 16;
        if (Pgxp.CpuTracking) Sll(6, 6, 16, c.A2, oldA214tScreenMemcardssss60);
        uint oldA214tScreenMemcardssss64;
        oldA214tScreenMemcardssss64 = c.A2;
        c.A2 = (uint)((int) c.A2 >> 16);
        if (Pgxp.CpuTracking) Sra(6, 6, 16, c.A2, oldA214tScreenMemcardssss64);
        c.V1 = mem.ReadU16((uint)(c.V1 + 11684));
        if (Pgxp.CpuTracking) Lh(3, c.V1 + 11684, c.V1);
        c.V0 = mem.ReadU16((uint)(c.V0 + 11676));
        if (Pgxp.CpuTracking) Lh(2, c.V0 + 11676, c.V0);
        c.A3 = 2;
        if (Pgxp.CpuTracking) Const(7, c.A3);
        // The eighth argument is always zero here.
        mem.WriteU32((uint)(c.SP + 28), 0u);
        if (Pgxp.CpuTracking) Sw(0, c.SP + 28, 0);
        uint oldA114tScreenMemcardssss94 = c.A1;
        // This computes halfword(11676) + halfword(11684) + 2 × halfword(11692). For example, 10,
        // 20 and 3 give 10 + 20 + 6 = 36.
        c.A1 = c.A1 << 1;
        if (Pgxp.CpuTracking) Sll(5, 5, 1, c.A1, oldA114tScreenMemcardssss94);
        uint oldV114tScreenMemcardssss90 = c.V1;
        uint oldA114tScreenMemcardssss902;
        oldA114tScreenMemcardssss902 = c.A1;
        c.V1 = oldV114tScreenMemcardssss90 + oldA114tScreenMemcardssss902;
        if (Pgxp.CpuTracking) Add(3, 3, 5, c.V1, oldV114tScreenMemcardssss90, oldA114tScreenMemcardssss902);
        uint oldV014tScreenMemcardssss88 = c.V0;
        uint oldV114tScreenMemcardssss88;
        oldV114tScreenMemcardssss88 = c.V1;
        c.V0 = oldV014tScreenMemcardssss88 + oldV114tScreenMemcardssss88;
        if (Pgxp.CpuTracking) Add(2, 2, 3, c.V0, oldV014tScreenMemcardssss88, oldV114tScreenMemcardssss88);
        uint oldV014tScreenMemcardssss80 = c.V0;
        c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) Sll(2, 2, 16, c.V0, oldV014tScreenMemcardssss80);
        uint oldV014tScreenMemcardssss78 = c.V0;
        // The sum is truncated to a signed 16-bit value, so 40000 becomes -25536. It is the fifth
        // argument.
        c.V0 = (uint)((int) c.V0 >> 16);
        if (Pgxp.CpuTracking) Sra(2, 2, 16, c.V0, oldV014tScreenMemcardssss78);
        uint oldT014tScreenMemcardssss6C = c.T0;
        c.A1 = c.T0 << 16;
        if (Pgxp.CpuTracking) Sll(5, 8, 16, c.A1, oldT014tScreenMemcardssss6C);
        uint oldA114tScreenMemcardssss70 = c.A1;
        c.A1 = (uint)((int) c.A1 >> 16);
        if (Pgxp.CpuTracking) Sra(5, 5, 16, c.A1, oldA114tScreenMemcardssss70);
        mem.WriteU32((uint)(c.SP + 16), c.V0);
        if (Pgxp.CpuTracking) Sw(2, c.SP + 16, c.V0);
        // RA is set to a fixed guest return address so the callee sees the expected caller. The
        // real RA is restored from the frame afterwards.
        c.RA = 2147773732;
        if (Pgxp.CpuTracking) Const(31, c.RA);
        // The callee receives A0 = constant, A1 = second argument, A2 = third argument (both
        // sign-extended 16-bit), A3 = 2, and on the stack the sum, the zero flag, the doubled
        // length and 0.
        PSXDrawBrightEndLine__Fiiiiiiii(c, m);
        c.RA = mem.ReadU32((uint)(c.SP + 32));
        if (Pgxp.CpuTracking) Lw(31, c.SP + 32, c.RA);
        uint oldSP14tScreenMemcardssssEnd = c.SP;
        c.SP += 40;
        if (Pgxp.CpuTracking) Addi(29, 29, 40, c.SP, oldSP14tScreenMemcardssssEnd);
    }

    /// <summary>
    /// Hook entry for slot 774. It follows the same replace-or-run rule as slot 773.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(774)]
    public static void DrawHorizontalLine__14tScreenMemcardssss(CpuContext c, IMemory m) {
        var hook = __HookSlots[774]; if (hook != null) { hook(c, m); return; }
        DrawHorizontalLine__14tScreenMemcardssss_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DrawHorizontalLine__14tScreenMemcardssss_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        uint oldSP14tScreenMemcardssss00 = c.SP;
        c.SP -= 40;
        if (Pgxp.CpuTracking) Addi(29, 29, -40, c.SP, oldSP14tScreenMemcardssss00);
        uint oldA314tScreenMemcardssss08 = c.A3;
        c.V0 = c.A3 << 16;
        if (Pgxp.CpuTracking) Sll(2, 7, 16, c.V0, oldA314tScreenMemcardssss08);
        // Unlike the vertical routine, the fifth argument goes into A0. It is only used for the
        // flag computed later.
        c.A0 = mem.ReadU16((uint)(c.SP + 56));
        if (Pgxp.CpuTracking) Lh(4, c.SP + 56, c.A0);
        uint oldV014tScreenMemcardssss20 = c.V0;
        c.V1 = (uint)((int) c.V0 >> 16);
        if (Pgxp.CpuTracking) Sra(3, 2, 16, c.V1, oldV014tScreenMemcardssss20);
        mem.WriteU32((uint)(c.SP + 32), c.RA);
        if (Pgxp.CpuTracking) Sw(31, c.SP + 32, c.RA);
        bool clampHigh = false;
        // This applies the same 0..64 clamp as the vertical routine. V0 is 1 on every path and
        // becomes the fifth outgoing argument.
        if ((int) c.V1 > 0) {
            uint oldV114tScreenMemcardssss50 = c.V1;
            c.V0 = (uint)((int) c.V1 < 64 ? 1 : 0);
            if (Pgxp.CpuTracking) Slti(2, 3, 64, c.V0, oldV114tScreenMemcardssss50);
            clampHigh = c.V0 == 0;
            c.V0 = 1;
            if (Pgxp.CpuTracking) Const(2, c.V0);
        }
        if (clampHigh) {
            c.A3 = 64;
            if (Pgxp.CpuTracking) Const(7, c.A3);
        } else if ((int) c.V1 >= 0) {
            c.V0 = 1;
            if (Pgxp.CpuTracking) Const(2, c.V0);
        } else {
            c.V0 = 1;
            if (Pgxp.CpuTracking) Const(2, c.V0);
            c.A3 = 0;
            if (Pgxp.CpuTracking) Move(7, 0, c.A3);
        }
        // The clamped length is kept in T0 until it is doubled for the seventh argument.
        c.T0 = c.A3;
        if (Pgxp.CpuTracking) Move(8, 7, c.T0);
        mem.WriteU32((uint)(c.SP + 16), c.V0);
        if (Pgxp.CpuTracking) Sw(2, c.SP + 16, c.V0);
        c.V0 = 2147811328;
        if (Pgxp.CpuTracking) Lui(2, c.V0);
        c.V1 = 2147811328;
        if (Pgxp.CpuTracking) Lui(3, c.V1);
        c.V0 = mem.ReadU16((uint)(c.V0 + 11688));
        if (Pgxp.CpuTracking) Lh(2, c.V0 + 11688, c.V0);
        c.V1 = mem.ReadU16((uint)(c.V1 + 11680));
        if (Pgxp.CpuTracking) Lh(3, c.V1 + 11680, c.V1);
        uint oldV014tScreenMemcardssss30 = c.V0;
        // This computes halfword(11680) + 2 × halfword(11688) + 2. For example, 100 and 5 give 100
        // + 12 = 112. The result is truncated to signed 16 bits and passed in A3.
        c.V0 = c.V0 << 1;
        if (Pgxp.CpuTracking) Sll(2, 2, 1, c.V0, oldV014tScreenMemcardssss30);
        uint oldV014tScreenMemcardssss34 = c.V0;
        c.V0 += 2;
        if (Pgxp.CpuTracking) Addi(2, 2, 2, c.V0, oldV014tScreenMemcardssss34);
        uint oldV114tScreenMemcardssss38 = c.V1;
        uint oldV014tScreenMemcardssss38 = c.V0;
        c.V1 = oldV114tScreenMemcardssss38 + oldV014tScreenMemcardssss38;
        if (Pgxp.CpuTracking) Add(3, 3, 2, c.V1, oldV114tScreenMemcardssss38, oldV014tScreenMemcardssss38);
        uint oldA114tScreenMemcardssss94 = c.A1;
        c.V0 = c.A1 << 16;
        if (Pgxp.CpuTracking) Sll(2, 5, 16, c.V0, oldA114tScreenMemcardssss94);
        uint oldV014tScreenMemcardssss90 = c.V0;
        c.A1 = (uint)((int) c.V0 >> 16);
        if (Pgxp.CpuTracking) Sra(5, 2, 16, c.A1, oldV014tScreenMemcardssss90);
        uint oldA214tScreenMemcardssss60 = c.A2;
        c.V0 = c.A2 << 16;
        if (Pgxp.CpuTracking) Sll(2, 6, 16, c.V0, oldA214tScreenMemcardssss60);
        uint oldV014tScreenMemcardssss64 = c.V0;
        c.A2 = (uint)((int) c.V0 >> 16);
        if (Pgxp.CpuTracking) Sra(6, 2, 16, c.A2, oldV014tScreenMemcardssss64);
        uint oldV114tScreenMemcardssss98 = c.V1;
        c.V1 = c.V1 << 16;
        if (Pgxp.CpuTracking) Sll(3, 3, 16, c.V1, oldV114tScreenMemcardssss98);
        uint oldA014tScreenMemcardssss9C = c.A0;
        c.V0 = c.A0 << 16;
        if (Pgxp.CpuTracking) Sll(2, 4, 16, c.V0, oldA014tScreenMemcardssss9C);
        uint oldV114tScreenMemcardssss88;
        oldV114tScreenMemcardssss88 = c.V1;
        c.A3 = (uint)((int) c.V1 >> 16);
        if (Pgxp.CpuTracking) Sra(7, 3, 16, c.A3, oldV114tScreenMemcardssss88);
        // The sixth argument is 2 when the low 16 bits of the fifth argument are zero, and 3
        // otherwise.
        if (c.V0 == 0) {
            c.V0 = 2;
            if (Pgxp.CpuTracking) Const(2, c.V0);
        } else {
            c.V0 = 3;
            if (Pgxp.CpuTracking) Const(2, c.V0);
        }
        mem.WriteU32((uint)(c.SP + 20), c.V0);
        if (Pgxp.CpuTracking) Sw(2, c.SP + 20, c.V0);
        c.A0 = 7864320;
        if (Pgxp.CpuTracking) Lui(4, c.A0);
        uint oldA014tScreenMemcardssss98 = c.A0;
        c.A0 = c.A0 | 23130;
        if (Pgxp.CpuTracking) Ori(4, 4, 23130, c.A0, oldA014tScreenMemcardssss98);
        uint oldT014tScreenMemcardssss6C_2;
        oldT014tScreenMemcardssss6C_2 = c.T0;
        c.V0 = c.T0 << 16;
        if (Pgxp.CpuTracking) Sll(2, 8, 16, c.V0, oldT014tScreenMemcardssss6C_2);
        c.V1 = 2147811328;
        if (Pgxp.CpuTracking) Lui(3, c.V1);
        // This reads a full word at the same +11688 offset as the halfword read earlier, so it
        // spans that halfword and the next one. It is passed unchanged as the eighth argument.
        c.V1 = mem.ReadU32((uint)(c.V1 + 11688));
        if (Pgxp.CpuTracking) Lw(3, c.V1 + 11688, c.V1);
        uint oldV014tScreenMemcardssss902 = c.V0;
        // The clamped length is doubled and sign-extended, as in the vertical routine, and becomes
        // the seventh argument.
        c.V0 = (uint)((int) c.V0 >> 15);
        if (Pgxp.CpuTracking) Sra(2, 2, 15, c.V0, oldV014tScreenMemcardssss902);
        mem.WriteU32((uint)(c.SP + 24), c.V0);
        if (Pgxp.CpuTracking) Sw(2, c.SP + 24, c.V0);
        mem.WriteU32((uint)(c.SP + 28), c.V1);
        if (Pgxp.CpuTracking) Sw(3, c.SP + 28, c.V1);
        c.RA = 2147773924;
        if (Pgxp.CpuTracking) Const(31, c.RA);
        // The callee receives A0 = constant, A1 and A2 = sign-extended second and third arguments,
        // A3 = computed offset, and on the stack 1, the 2/3 flag, the doubled length and the
        // loaded word.
        PSXDrawBrightEndLine__Fiiiiiiii(c, m);
        c.RA = mem.ReadU32((uint)(c.SP + 32));
        if (Pgxp.CpuTracking) Lw(31, c.SP + 32, c.RA);
        uint oldSP14tScreenMemcardssssEnd = c.SP;
        c.SP += 40;
        if (Pgxp.CpuTracking) Addi(29, 29, 40, c.SP, oldSP14tScreenMemcardssssEnd);
    }

    /// <summary>
    /// Hook entry for slot 775. A delegate in the slot runs instead of
    /// PlaceIcons__14tScreenMemcardii_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(775)]
    public static void PlaceIcons__14tScreenMemcardii(CpuContext c, IMemory m) {
        var hook = __HookSlots[775]; if (hook != null) { hook(c, m); return; }
        PlaceIcons__14tScreenMemcardii_Orig(c, m);
    }
}
