/*
 * Recompiled HUD routines that run on an emulated CPU context and memory. Each public entry checks
 * a numbered hook slot, and if the slot is empty it runs its _Orig body. Hud_PositionMap__Fv_Orig
 * reads an index from a structure at 0x801144A4 and uses it to pick entries from several tables.
 * It turns two scaled table floats into integers and writes them, plus two halfwords and cosine
 * and sine results shifted left by 4, into GP-relative globals. Hud_BTC_Update__FPcib_Orig formats
 * text into a fixed buffer, records its third argument and may store twice its second. When
 * Pgxp.CpuTracking is set, every register and memory step is mirrored into PgxpCpu.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// A non-null delegate in __HookSlots[1538] replaces the whole routine. It gets the same
        /// context and memory, and the _Orig body does not run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(1538)]
        public static void Hud_PositionMap__Fv(CpuContext c, IMemory m) { var h = __HookSlots[1538]; if (h != null) { h(c, m); return; } Hud_PositionMap__Fv_Orig(c, m); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Hud_PositionMap__Fv_Orig(CpuContext c, IMemory m) {
            // The cast needs the memory passed in to be a PSMemory; any other IMemory throws
            // InvalidCastException here.
            PSMemory raw = (PSMemory)m;
        uint t;
        uint u;
        t = c.SP;
        // Opens a 0x28-byte frame. RA and S0 to S3 are saved at offsets 0x10 to 0x20 and restored
        // before the frame closes, so the caller sees those registers unchanged.
        c.SP = unchecked(c.SP - 0x28);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xffd8), c.SP, t);
        c.V0 = 0x80120000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        raw.WriteU32(c.SP + 0x18, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x18, c.S2);
        // S2 holds the base 0x801144A4 for the rest of the routine. Its word at +0x3C is the table
        // index, and its word at +0x2C chooses the adjustment applied to GP+0x1420.
        c.S2 = 0x80110000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
        t = c.S2;
        c.S2 = unchecked(c.S2 + 0x44A4);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)0x44a4), c.S2, t);
        t = c.V0;
        c.V0 = unchecked(c.V0 + 0x1DB0);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x1db0), c.V0, t);
        raw.WriteU32(c.SP + 0x20, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x20, c.RA);
        raw.WriteU32(c.SP + 0x1C, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x1C, c.S3);
        raw.WriteU32(c.SP + 0x14, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14, c.S1);
        raw.WriteU32(c.SP + 0x10, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
        // S3 is the index into every table below. It is scaled by 4 for the word tables and by 2
        // for the halfword tables; for example, index 3 reads 0x80121DBC and 0x80121E0E.
        c.S3 = raw.ReadU32(c.S2 + 0x3C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.S2 + 0x3C, c.S3);
        // The multiplier is kept in S1 because S registers survive the calls while A1 does not, so
        // both __mulsf3 calls get the same value.
        c.S1 = 0x47800000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
        t = c.S3;
        c.S0 = c.S3 << 0x2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 19, 2, c.S0, t);
        t = c.S0;
        u = c.V0;
        c.V0 = unchecked(t + u);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, t, u);
        // A0 gets the table word and A1 the multiplier, the two operands for __mulsf3. The product
        // in V0 then goes through __fixsfsi to become an integer.
        c.A0 = raw.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0, c.A0);
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        // RA is set to the address that follows the emulated call, which is the value the call
        // instruction would leave.
        c.RA = 0x800DA0F0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        __mulsf3(c, m);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
        c.RA = 0x800DA0F8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        __fixsfsi(c, m);
        c.V1 = 0x80120000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        t = c.V1;
        c.V1 = unchecked(c.V1 + 0x1DDC);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)0x1ddc), c.V1, t);
        t = c.S0;
        u = c.V1;
        c.S0 = unchecked(t + u);
        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 3, c.S0, t, u);
        c.A0 = raw.ReadU32(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
        // The first integer result goes to GP+0x1418. The second, from the table at 0x80121DDC,
        // goes to GP+0x141C.
        raw.WriteU32(c.GP + 0x1418, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 0x1418, c.V0);
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        c.RA = 0x800DA114;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        __mulsf3(c, m);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
        c.RA = 0x800DA11C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        __fixsfsi(c, m);
        c.V1 = 0x80120000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        t = c.V1;
        c.V1 = unchecked(c.V1 + 0x1E08);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)0x1e08), c.V1, t);
        t = c.S3;
        c.S3 = c.S3 << 0x1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(19, 19, 1, c.S3, t);
        t = c.S3;
        u = c.V1;
        c.V1 = unchecked(t + u);
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 19, 3, c.V1, t, u);
        // Halfword loads are sign-extended, so a stored 0xFFFE becomes -2 in A0.
        c.A0 = unchecked((uint)(short)raw.ReadU16(c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1, c.A0);
        c.V1 = raw.ReadU32(c.S2 + 0x2C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 0x2C, c.V1);
        raw.WriteU32(c.GP + 0x141C, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 0x141C, c.V0);
        // GP+0x1420 first receives the halfword as loaded. If the word at S2+0x2C is nonzero, it
        // is then overwritten with that value minus 2, so 40 becomes 38.
        raw.WriteU32(c.GP + 0x1420, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.GP + 0x1420, c.A0);
        if (c.V1 == 0) {
        t = c.A0;
        c.V0 = unchecked(c.A0 - 0x2);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, unchecked((short)0xfffe), c.V0, t);
        }
        else {
        t = c.A0;
        c.V0 = unchecked(c.A0 - 0x2);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, unchecked((short)0xfffe), c.V0, t);
        raw.WriteU32(c.GP + 0x1420, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 0x1420, c.V0);
        }
        c.V1 = 0x80120000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        t = c.V1;
        c.V1 = unchecked(c.V1 + 0x1E20);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)0x1e20), c.V1, t);
        t = c.S3;
        u = c.V1;
        c.V1 = unchecked(t + u);
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 19, 3, c.V1, t, u);
        c.V0 = 0x80120000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        t = c.V0;
        c.V0 = unchecked(c.V0 + 0x1E38);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x1e38), c.V0, t);
        t = c.S3;
        u = c.V0;
        c.V0 = unchecked(t + u);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 2, c.V0, t, u);
        // The halfword from 0x80121E38 goes to GP+0x1414 and is the argument to ccos. The one from
        // 0x80121E20 goes to GP+0x1424.
        c.A0 = unchecked((uint)(short)raw.ReadU16(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0, c.A0);
        c.V0 = unchecked((uint)(short)raw.ReadU16(c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1, c.V0);
        raw.WriteU32(c.GP + 0x1424, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 0x1424, c.V0);
        raw.WriteU32(c.GP + 0x1414, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.GP + 0x1414, c.A0);
        c.RA = 0x800DA17C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        ccos(c, m);
        // A0 is not kept across calls, so it is reloaded from GP+0x1414 and csin gets the same
        // angle that ccos did.
        c.A0 = raw.ReadU32(c.GP + 0x1414);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 0x1414, c.A0);
        t = c.V0;
        // Both trig results are shifted left by 4, that is multiplied by 16, before they are
        // stored: cos at GP+0x13EC and sin at GP+0x13F0.
        c.V0 = c.V0 << 0x4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, t);
        raw.WriteU32(c.GP + 0x13EC, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 0x13EC, c.V0);
        c.RA = 0x800DA190;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        csin(c, m);
        // The saved registers are restored before the final shift. V0 is not one of them, so the
        // csin result is left intact.
        c.RA = raw.ReadU32(c.SP + 0x20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x20, c.RA);
        c.S3 = raw.ReadU32(c.SP + 0x1C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x1C, c.S3);
        c.S2 = raw.ReadU32(c.SP + 0x18);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x18, c.S2);
        c.S1 = raw.ReadU32(c.SP + 0x14);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14, c.S1);
        c.S0 = raw.ReadU32(c.SP + 0x10);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
        t = c.V0;
        c.V0 = c.V0 << 0x4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, t);
        raw.WriteU32(c.GP + 0x13F0, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 0x13F0, c.V0);
        t = c.SP;
        c.SP = unchecked(c.SP + 0x28);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x28), c.SP, t);
        return;
    }
        /// <summary>
        /// Same hook-or-original dispatch, through slot 1539.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(1539)]
        public static void Hud_BTC_Update__FPcib(CpuContext c, IMemory m) { var h = __HookSlots[1539]; if (h != null) { h(c, m); return; } Hud_BTC_Update__FPcib_Orig(c, m); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Hud_BTC_Update__FPcib_Orig(CpuContext c, IMemory m) {
            PSMemory raw = (PSMemory)m;
        uint t;
        t = c.SP;
        // Opens a 0x20-byte frame that saves S1, S0 and RA, which are restored before returning.
        c.SP = unchecked(c.SP - 0x20);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xffe0), c.SP, t);
        c.V0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
        raw.WriteU32(c.SP + 0x14, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14, c.S1);
        // S1 and S0 keep the second and third arguments across sprintf, because the argument
        // registers are not kept across calls.
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
        raw.WriteU32(c.SP + 0x10, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
        c.S0 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 6, c.S0);
        // The destination is 0x80140000 - 0x4A8 = 0x8013FB58. The first argument becomes sprintf's
        // format in A1, while A2 and A3 keep their entry values and serve as the following
        // arguments.
        c.A0 = 0x80140000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        t = c.A0;
        c.A0 = unchecked(c.A0 - 0x4A8);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0xfb58), c.A0, t);
        raw.WriteU32(c.SP + 0x18, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x18, c.RA);
        c.A1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
        c.RA = 0x800DA1E0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        sprintf(c, m);
        c.V0 = raw.ReadU32(c.GP + 0x18F4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0x18F4, c.V0);
        // The third argument is recorded at GP+0x18FC on every path, before any check is made.
        raw.WriteU32(c.GP + 0x18FC, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.GP + 0x18FC, c.S0);
        // Twice the second argument goes to GP+0x13D8 only when the words at GP+0x18F4 and
        // GP+0x13CC are both zero; for example, 7 stores 14. In every other case nothing more is
        // written.
        if (c.V0 == 0) {
        c.V0 = raw.ReadU32(c.GP + 0x13CC);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0x13CC, c.V0);
        if (c.V0 != 0) {
        t = c.S1;
        c.V0 = c.S1 << 0x1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 1, c.V0, t);
        } else {
        t = c.S1;
        c.V0 = c.S1 << 0x1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 1, c.V0, t);
        raw.WriteU32(c.GP + 0x13D8, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 0x13D8, c.V0);
        }
        }
        // Restores RA, S1 and S0 and closes the frame in the reverse order of the prologue.
        c.RA = raw.ReadU32(c.SP + 0x18);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x18, c.RA);
        c.S1 = raw.ReadU32(c.SP + 0x14);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14, c.S1);
        c.S0 = raw.ReadU32(c.SP + 0x10);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
        t = c.SP;
        c.SP = unchecked(c.SP + 0x20);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x20), c.SP, t);
        return;
    }
        /// <summary>
        /// Same hook-or-original dispatch, through slot 1540.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(1540)]
        public static void Hud_BustedOverlayOn__FiPcbs(CpuContext c, IMemory m) { var h = __HookSlots[1540]; if (h != null) { h(c, m); return; } Hud_BustedOverlayOn__FiPcbs_Orig(c, m); }
    }
}
