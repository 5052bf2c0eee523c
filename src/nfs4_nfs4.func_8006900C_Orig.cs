/*
 * Scans fixed tables of entry pointers in guest memory and returns in V0 the first entry that
 * passes a test, or 0 when none does. Two scans read a signed halfword at offset 8 of each entry
 * and pass it, with the caller's A0, to AIWorld_ApxSplineDistance__Fii. They accept the first
 * entry whose absolute result is within a fixed limit. A third scan passes the caller's A0 and
 * each entry pointer to AILife_IsCoordInThisVisibleArea__FP8coorddefP8Car_tObj and accepts the
 * first nonzero answer. The entry counts sit in fixed words that are read again on every pass.
 * Entry points with a hook slot run a mod's replacement when one is set and otherwise fall back to
 * the _Orig body.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class nfs4_nfs4 {
/// <summary>
/// Returns in V0 the first pointer in the word table at 0x80110D0C whose spline distance to A0 is
/// within 0xABFFFF in absolute value, or 0 once the index reaches the count word at 0x8013DAF4
/// (0x80140000 - 0x250C).
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8006900C_Orig(CpuContext c, IMemory m) {
    var mem = (PSMemory)m;
    uint oldSp = c.SP;
    // Opens a 32-byte frame and saves S0, S1, S2 and RA at +16, +20, +24 and +28, then restores
    // them from the same slots before SP is raised again, so the caller gets them back unchanged.
    c.SP = c.SP - 32u;
    // Each PgxpCpu call records the step just done when tracking is on, naming registers by their
    // MIPS numbers (29 SP, 31 RA, 16 to 18 S0 to S2, 2 V0, 3 V1, 4 A0, 5 A1).
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-32), c.SP, oldSp); }
    mem.WriteU32(c.SP + 24u, c.S2);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24u, c.S2); }
    // S2 keeps the caller's A0 across the calls, because A0 is reloaded for each call; S1 is the
    // entry index and S0 walks the table four bytes per entry.
    c.S2 = c.A0;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 4, c.S2); }
    mem.WriteU32(c.SP + 20u, c.S1);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
    c.S1 = 0u;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
    c.V0 = 0x80110000u;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
    mem.WriteU32(c.SP + 16u, c.S0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
    uint baseAddr = c.V0;
    c.S0 = c.V0 + 0xD0Cu;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 2, (short)0xD0C, c.S0, baseAddr); }
    mem.WriteU32(c.SP + 28u, c.RA);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 28u, c.RA); }
    while (true) {
        // Gives the runtime a chance to service interrupts on every pass, since the loop may run
        // as many times as the count word says.
        Interrupts.Poll(c, m);
        c.V0 = 0x80140000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // The count is read again on every pass rather than kept in a register, so a change to
        // that word between passes is seen.
        c.V0 = mem.ReadU32(c.V0 - 0x250Cu);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 0x250Cu, c.V0); }
        uint index = c.S1;
        uint count = c.V0;
        // Signed compare: with count 3 the loop tests indexes 0, 1 and 2 and stops at 3, while a
        // count of zero or below ends it before any call.
        c.V0 = (uint)((int)index < (int)count ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 17, 2, c.V0, index, count); }
        if (c.V0 == 0u) {
            // No entry qualified, so V0 returns 0.
            c.V0 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
            break;
        }
        c.V0 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
        c.V0 = mem.ReadU32(c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0, c.V0); }
        // Sign-extends the halfword at offset 8 of the entry, so 0xFFFE goes to A0 as -2.
        c.A0 = (uint)(short)mem.ReadU16(c.V0 + 8u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V0 + 8u, c.A0); }
        c.A1 = c.S2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
        // RA is given the guest address just past the call site, the value a jal would leave
        // there.
        c.RA = 0x8006905Cu;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        AIWorld_ApxSplineDistance__Fii(c, m);
        c.V1 = 0xAB0000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        uint upper = c.V1;
        // Builds the limit 0xABFFFF (11,272,191) from an upper-half load and an OR of the low
        // half.
        c.V1 = c.V1 | 0xFFFFu;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, (ushort)0xFFFF, c.V1, upper); }
        // Takes the absolute value, so -5 becomes 5; for 0x80000000 the negation gives the same
        // bits, which stay negative and compare as within the limit.
        if ((int)c.V0 < 0) {
            uint zero = 0u;
            uint negative = c.V0;
            c.V0 = zero - negative;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, zero, negative); }
        }
        uint limit = c.V1;
        uint distance = c.V0;
        // A result of 1 means the distance exceeds the limit and the scan moves on; for example
        // 11,272,191 is accepted and 11,272,192 is not.
        c.V1 = (uint)((int)limit < (int)distance ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Slt(3, 3, 2, c.V1, limit, distance); }
        if (c.V1 == 0u) {
            // The accepted entry's pointer itself is returned in V0.
            c.V0 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0, c.V0); }
            break;
        }
        uint oldS0 = c.S0;
        // Index and table pointer advance together, one word per entry.
        c.S0 = c.S0 + 4u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)4, c.S0, oldS0); }
        uint oldS1 = c.S1;
        c.S1 = c.S1 + 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)1, c.S1, oldS1); }
    }
    c.RA = mem.ReadU32(c.SP + 28u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 28u, c.RA); }
    c.S2 = mem.ReadU32(c.SP + 24u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24u, c.S2); }
    c.S1 = mem.ReadU32(c.SP + 20u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
    c.S0 = mem.ReadU32(c.SP + 16u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
    uint spBefore = c.SP;
    c.SP = c.SP + 32u;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)32, c.SP, spBefore); }
}
/// <summary>
/// A non-null delegate in __HookSlots[248] runs in place of the body; otherwise func_800690AC_Orig
/// runs.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(248)]
public static void func_800690AC(CpuContext c, IMemory m) {
    // Check if replaced by mod
    var hookFunc = __HookSlots[248];
    if (hookFunc != null) { hookFunc(c, m); return; }
    // Otherwise call original implementation
    func_800690AC_Orig(c, m);
}

/// <summary>
/// Same scan as func_8006900C_Orig, but over the table at 0x80110D78, with its count word at
/// 0x8013DB00 (0x80140000 - 0x2500) and a tighter limit of 0x31FFFF.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800690AC_Orig(CpuContext c, IMemory m) {
    var mem = (PSMemory)m;
    uint oldSp = c.SP;
    c.SP = c.SP - 32u;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-32), c.SP, oldSp); }
    mem.WriteU32(c.SP + 24u, c.S2);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24u, c.S2); }
    c.S2 = c.A0;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 4, c.S2); }
    mem.WriteU32(c.SP + 20u, c.S1);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
    c.S1 = 0u;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
    c.V0 = 0x80110000u;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
    mem.WriteU32(c.SP + 16u, c.S0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
    uint baseAddr = c.V0;
    c.S0 = c.V0 + 0xD78u;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 2, (short)0xD78, c.S0, baseAddr); }
    mem.WriteU32(c.SP + 28u, c.RA);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 28u, c.RA); }
    while (true) {
        Interrupts.Poll(c, m);
        c.V0 = 0x80140000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // This count word is separate from the one that bounds the 0x80110D0C table.
        c.V0 = mem.ReadU32(c.V0 - 0x2500u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 0x2500u, c.V0); }
        uint index = c.S1;
        uint count = c.V0;
        c.V0 = (uint)((int)index < (int)count ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 17, 2, c.V0, index, count); }
        if (c.V0 == 0u) {
            c.V0 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
            break;
        }
        c.V0 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
        c.V0 = mem.ReadU32(c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0, c.V0); }
        c.A0 = (uint)(short)mem.ReadU16(c.V0 + 8u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V0 + 8u, c.A0); }
        c.A1 = c.S2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
        c.RA = 0x800690FCu;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        AIWorld_ApxSplineDistance__Fii(c, m);
        c.V1 = 0x310000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        uint upper = c.V1;
        // The limit is 0x31FFFF (3,276,799): a distance of 3,276,799 is accepted, and 3,276,800
        // moves the scan on.
        c.V1 = c.V1 | 0xFFFFu;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, (ushort)0xFFFF, c.V1, upper); }
        if ((int)c.V0 < 0) {
            uint zero = 0u;
            uint negative = c.V0;
            c.V0 = zero - negative;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, zero, negative); }
        }
        uint limit = c.V1;
        uint distance = c.V0;
        c.V1 = (uint)((int)limit < (int)distance ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Slt(3, 3, 2, c.V1, limit, distance); }
        if (c.V1 == 0u) {
            c.V0 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0, c.V0); }
            break;
        }
        uint oldS0 = c.S0;
        c.S0 = c.S0 + 4u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)4, c.S0, oldS0); }
        uint oldS1 = c.S1;
        c.S1 = c.S1 + 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)1, c.S1, oldS1); }
    }
    c.RA = mem.ReadU32(c.SP + 28u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 28u, c.RA); }
    c.S2 = mem.ReadU32(c.SP + 24u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24u, c.S2); }
    c.S1 = mem.ReadU32(c.SP + 20u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
    c.S0 = mem.ReadU32(c.SP + 16u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
    uint spBefore = c.SP;
    c.SP = c.SP + 32u;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)32, c.SP, spBefore); }
}
/// <summary>
/// A non-null delegate in __HookSlots[249] runs in place of the body; otherwise the _Orig method
/// runs.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(249)]
public static void AILife_IsPositionInAnyVisibleArea__FP8coorddef(CpuContext c, IMemory m) {
    // Check if replaced by mod
    var hookFunc = __HookSlots[249];
    if (hookFunc != null) { hookFunc(c, m); return; }
    // Otherwise call original implementation
    AILife_IsPositionInAnyVisibleArea__FP8coorddef_Orig(c, m);
}

/// <summary>
/// Returns in V0 the first entry of the 0x80110D0C table for which the visibility check answers
/// nonzero, or 0 if none does; it uses the same table and count word as func_8006900C_Orig.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void AILife_IsPositionInAnyVisibleArea__FP8coorddef_Orig(CpuContext c, IMemory m) {
    var mem = (PSMemory)m;
    c.V0 = 0x80140000u;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
    // The count is read before the frame is set up and decides whether the table is scanned at
    // all.
    c.V0 = mem.ReadU32(c.V0 - 0x250Cu);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 0x250Cu, c.V0); }
    uint oldSp = c.SP;
    c.SP = c.SP - 32u;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-32), c.SP, oldSp); }
    mem.WriteU32(c.SP + 24u, c.S2);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24u, c.S2); }
    c.S2 = c.A0;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 4, c.S2); }
    mem.WriteU32(c.SP + 20u, c.S1);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
    c.S1 = 0u;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
    mem.WriteU32(c.SP + 28u, c.RA);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 28u, c.RA); }
    bool found = false;
    // With a count of zero or below, the table is never touched and V0 returns 0; otherwise the
    // loop body runs once before the count is checked again.
    if ((int)c.V0 <= 0) {
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
    } else {
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
        c.V0 = 0x80110000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        uint baseAddr = c.V0;
        c.S0 = c.V0 + 0xD0Cu;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 2, (short)0xD0C, c.S0, baseAddr); }
        while (true) {
            Interrupts.Poll(c, m);
            // Unlike the spline scans, the entry pointer goes to A1 and the caller's coordinate
            // argument goes to A0.
            c.A1 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0, c.A1); }
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
            c.RA = 0x80069188u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            AILife_IsCoordInThisVisibleArea__FP8coorddefP8Car_tObj(c, m);
            // S1 is incremented on both paths, so the count test below compares against the number
            // of entries already tried: with count 2, once entries 0 and 1 fail, S1 is 2 and the
            // loop ends.
            if (c.V0 == 0u) {
                uint oldS1 = c.S1;
                c.S1 = c.S1 + 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)1, c.S1, oldS1); }
            } else {
                uint oldS1 = c.S1;
                c.S1 = c.S1 + 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)1, c.S1, oldS1); }
                // A match returns the entry pointer in V0.
                c.V0 = mem.ReadU32(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0, c.V0); }
                found = true;
                break;
            }
            c.V0 = 0x80140000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // The count is read again here, after the call, so a change made during the call is
            // seen.
            c.V0 = mem.ReadU32(c.V0 - 0x250Cu);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 0x250Cu, c.V0); }
            uint index = c.S1;
            uint count = c.V0;
            c.V0 = (uint)((int)index < (int)count ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 17, 2, c.V0, index, count); }
            if (c.V0 == 0u) {
                break;
            }
            uint oldS0 = c.S0;
            c.S0 = c.S0 + 4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)4, c.S0, oldS0); }
        }
        if (!found) {
            uint lastS0 = c.S0;
            c.S0 = c.S0 + 4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)4, c.S0, lastS0); }
        }
    }
    if (!found) {
        // No entry matched, so V0 returns 0.
        c.V0 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
    }
    c.RA = mem.ReadU32(c.SP + 28u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 28u, c.RA); }
    c.S2 = mem.ReadU32(c.SP + 24u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24u, c.S2); }
    c.S1 = mem.ReadU32(c.SP + 20u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
    c.S0 = mem.ReadU32(c.SP + 16u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
    uint spBefore = c.SP;
    c.SP = c.SP + 32u;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)32, c.SP, spBefore); }
}
/// <summary>
/// A non-null delegate in __HookSlots[250] runs in place of the body; otherwise the _Orig method
/// runs.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(250)]
public static void AILife_Debug__FPce(CpuContext c, IMemory m) {
    // Check if replaced by mod
    var hookFunc = __HookSlots[250];
    if (hookFunc != null) { hookFunc(c, m); return; }
    // Otherwise call original implementation
    AILife_Debug__FPce_Orig(c, m);
}

/// <summary>
/// Stores A0 to A3 in the four words at SP through SP+12, the caller's argument home area; it opens
/// no frame, makes no call and leaves V0 as it was.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void AILife_Debug__FPce_Orig(CpuContext c, IMemory m) {
    var mem = (PSMemory)m;
    mem.WriteU32(c.SP, c.A0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.SP, c.A0); }
    mem.WriteU32(c.SP + 4u, c.A1);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.SP + 4u, c.A1); }
    mem.WriteU32(c.SP + 8u, c.A2);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.SP + 8u, c.A2); }
    mem.WriteU32(c.SP + 12u, c.A3);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.SP + 12u, c.A3); }
}
/// <summary>
/// A non-null delegate in __HookSlots[251] runs in place of the body; otherwise
/// AIPerson_LoadGridAndSetPersonalityIndexes__Fv_Orig runs with the same context and memory.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(251)]
public static void AIPerson_LoadGridAndSetPersonalityIndexes__Fv(CpuContext c, IMemory m) {
    // Check if replaced by mod
    var hookFunc = __HookSlots[251];
    if (hookFunc != null) { hookFunc(c, m); return; }
    // Otherwise call original implementation
    AIPerson_LoadGridAndSetPersonalityIndexes__Fv_Orig(c, m);
}
}
