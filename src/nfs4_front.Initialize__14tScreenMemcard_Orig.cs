/*
 * Initializes the object whose address arrives in A0 by working on a MIPS-style register context
 * (c) and memory (m). It fills a run of global words with constants, calls reservememadr and
 * stores its result, and derives two object fields from a byte read through a global pointer. It
 * then sets bit 0 in two words of another global structure, clears several per-entry arrays in the
 * object, and ends by calling Initialize__7tScreen on the same object. S0 holds the object address
 * throughout and is saved in and restored from the 24-byte stack frame, as is RA. func_80048230
 * routes calls through hook slot 783 so a registered replacement can run instead of
 * func_80048230_Orig.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;

namespace Recompiled;

public static partial class nfs4_front {

    /// <summary>
    /// Each step updates the CpuContext registers directly, and when Pgxp.CpuTracking is on, the
    /// same step is mirrored to PgxpCpu with its register numbers so tracked values stay in sync.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Initialize__14tScreenMemcard_Orig(CpuContext c, IMemory m) {
        var b = (PSMemory)m;
        // The old SP is kept in t only so the PGXP mirror can see both the before and after values
        // of the 24-byte frame allocation.
        uint t = c.SP;
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, t);
        b.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        // S0 keeps the object address from here on, so the object stays reachable after A0 is
        // reused for call arguments.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        // Builds the first reservememadr argument as 2147549184 + 8656 = 2147557840; A1 = 8640 and
        // A2 = 0 complete the argument set before the call.
        c.A0 = 2147549184u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        uint at1 = c.A0;
        c.A0 = c.A0 + 8656u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 8656, c.A0, at1);
        // V1 is reloaded with the same base before every global store, so each store addresses
        // base + offset independently of the registers used in between.
        c.V1 = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = 246u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        b.WriteU32(c.V1 + 11652u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 11652u, c.V0);
        c.V1 = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = 60u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        b.WriteU32(c.V1 + 11656u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 11656u, c.V0);
        c.V1 = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = 59u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        b.WriteU32(c.V1 + 11660u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 11660u, c.V0);
        c.V1 = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = 27u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        b.WriteU32(c.V1 + 11664u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 11664u, c.V0);
        c.V0 = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The value 12 in A1 is written to three offsets (11672, 11668, 11676) and later to 11688,
        // so A1 must not change between those stores.
        c.A1 = 12u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        b.WriteU32(c.V0 + 11672u, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0 + 11672u, c.A1);
        c.V0 = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        b.WriteU32(c.V0 + 11668u, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0 + 11668u, c.A1);
        c.V0 = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        b.WriteU32(c.V0 + 11676u, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0 + 11676u, c.A1);
        c.V0 = 177u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        b.WriteU32(c.V1 + 11680u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 11680u, c.V0);
        c.V1 = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = 147u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        b.WriteU32(c.V1 + 11684u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 11684u, c.V0);
        c.V0 = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        b.WriteU32(c.V0 + 11688u, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0 + 11688u, c.A1);
        c.V0 = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // A1 now holds 6, which is written to both 11692 and 11700.
        c.A1 = 6u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.V1 = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        b.WriteU32(c.V0 + 11692u, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0 + 11692u, c.A1);
        c.V0 = 15u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        b.WriteU32(c.V1 + 11696u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 11696u, c.V0);
        c.V0 = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        b.WriteU32(c.V0 + 11700u, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0 + 11700u, c.A1);
        c.V0 = 51u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        b.WriteU32(c.V1 + 11708u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 11708u, c.V0);
        c.V0 = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The value 336 is stored at both 11712 and 11704.
        c.V1 = 336u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        b.WriteU32(c.V0 + 11712u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 11712u, c.V1);
        c.V0 = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        b.WriteU32(c.V0 + 11704u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 11704u, c.V1);
        c.V1 = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // V0 = 198 is written to offset 11716 just before the call, because the call overwrites V0
        // with its result.
        c.V0 = 198u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.A1 = 8640u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        // RA is saved before it is overwritten for the call and is restored from the same slot at
        // the end.
        b.WriteU32(c.SP + 20u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
        b.WriteU32(c.S0 + 1432u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 1432u, 0u);
        b.WriteU32(c.V1 + 11716u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 11716u, c.V0);
        // RA is set to a fixed return address before each call, as the called code may read or
        // save the link register.
        c.RA = 2147778920u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.reservememadr(c, m);
        c.V1 = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.A0 = b.ReadU32(c.V1 + 6568u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 6568u, c.A0);
        c.V1 = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // Stores the reservememadr result, returned in V0, at offset 11720.
        b.WriteU32(c.V1 + 11720u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 11720u, c.V0);
        b.WriteU32(c.S0 + 1424u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 1424u, 0u);
        b.WriteU16(c.S0 + 1416u, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 1416u, 0);
        b.WriteU16(c.S0 + 1418u, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 1418u, 0);
        // A0 was loaded from the global word at offset 6568 and is used as a pointer. Byte 557 of
        // that structure drives the next fields. For example, a byte of 3 gives 3 at +1436, 3*4+1
        // = 13 at +104 and A3 = 650, while a byte of 0 gives 1 at +104 and A3 = 648.
        c.V0 = b.ReadU8(c.A0 + 557u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.A3 = 648u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        b.WriteU16(c.S0 + 1436u, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 1436u, c.V0);
        uint at2 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, at2);
        // The halfword is read back sign-extended, but because it came from a byte in 0–255 it is
        // zero exactly when the byte was.
        c.V1 = (uint) ((short) b.ReadU16(c.S0 + 1436u));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 1436u, c.V1);
        uint at3 = c.V0;
        c.V0 = c.V0 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, at3);
        // Both branches store the same +104 value. Only the A3 choice differs, and A3 is written
        // into the global structure below.
        if (c.V1 == 0u) {
            b.WriteU32(c.S0 + 104u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 104u, c.V0);
        } else {
            b.WriteU32(c.S0 + 104u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 104u, c.V0);
            c.A3 = 650u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        }
        c.A2 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        c.V0 = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // A0 is now a pointer read from the global word at offset 7904. The code writes A3 at
        // +12420 in that structure and sets bit 0 of the words at +12372 and +12416, leaving their
        // other bits unchanged.
        c.A0 = b.ReadU32(c.V0 + 7904u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 7904u, c.A0);
        c.T0 = 128u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
        c.V0 = b.ReadU32(c.A0 + 12372u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 12372u, c.V0);
        c.V1 = b.ReadU32(c.A0 + 12416u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 12416u, c.V1);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        b.WriteU32(c.A0 + 12420u, c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.A0 + 12420u, c.A3);
        uint at5 = c.V0;
        c.V0 = c.V0 | 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, at5);
        uint at4 = c.V1;
        c.V1 = c.V1 | 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 1, c.V1, at4);
        b.WriteU32(c.A0 + 12372u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 12372u, c.V0);
        b.WriteU32(c.A0 + 12416u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 12416u, c.V1);
        // Runs for A2 = 0 through 14, which is 15 passes. Each pass clears byte A2 of three
        // 15-byte arrays at +592, +607 and +622, and writes 128 and 0 into the halfword arrays at
        // +1330 and +1300, indexed by A1 stepping 2 bytes from S0. Interrupts are polled once per
        // pass.
        while (true) {
            Interrupts.Poll(c, m);
            uint at7 = c.S0;
            uint at6 = c.A2;
            c.V0 = at7 + at6;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 6, c.V0, at7, at6);
            b.WriteU8(c.V0 + 592u, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 592u, 0);
            b.WriteU8(c.V0 + 607u, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 607u, 0);
            b.WriteU8(c.V0 + 622u, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 622u, 0);
            b.WriteU16(c.A1 + 1330u, (ushort)(c.T0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(8, c.A1 + 1330u, c.T0);
            b.WriteU16(c.A1 + 1300u, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A1 + 1300u, 0);
            uint at9 = c.A2;
            c.A2 = c.A2 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, at9);
            uint at8 = c.A2;
            // The signed compare ends the loop after A2 reaches 15, before A1 advances, so the
            // last halfwords written are at S0+28+1330 and S0+28+1300.
            c.V0 = (int)c.A2 < 15 ? (uint)1 : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, 15, c.V0, at8);
            if (c.V0 == 0) break;
            uint at10 = c.A1;
            c.A1 = c.A1 + 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 2, c.A1, at10);
        }
        // The extra step leaves A1 at S0+30 after the loop. Nothing below reads A1 before the
        // call.
        uint at11 = c.A1;
        c.A1 = c.A1 + 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 2, c.A1, at11);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        // V0 = 4294967295 stores all bits set (-1 as signed) at +100, while the neighbouring
        // fields are zeroed.
        c.V0 = 4294967295u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        b.WriteU32(c.A0 + 1364u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 1364u, 0u);
        b.WriteU32(c.A0 + 1440u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 1440u, 0u);
        b.WriteU32(c.A0 + 1360u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 1360u, 0u);
        b.WriteU32(c.A0 + 100u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 100u, c.V0);
        b.WriteU32(c.A0 + 1428u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 1428u, 0u);
        // Initialize__7tScreen receives the same object in A0 and runs after all of the fields
        // above are set.
        c.RA = 2147779104u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Initialize__7tScreen(c, m);
        // Restores RA and S0 from the frame and releases its 24 bytes, so the caller sees both
        // registers unchanged.
        c.RA = b.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
        c.S0 = b.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint at12 = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, at12);
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(783)]
    public static void func_80048230(CpuContext c, IMemory m) {
        // If hook slot 783 holds a delegate, it replaces func_80048230_Orig entirely for this
        // call, and the original is not run.
        var fn = __HookSlots[783];
        if (fn != null) { fn(c, m); return; }
        func_80048230_Orig(c, m);
    }

}
