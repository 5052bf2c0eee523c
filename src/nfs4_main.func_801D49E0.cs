/*
 * func_801D49E0 and _spu_FiDMA are thin dispatchers: each runs a hook from __HookSlots when one is
 * set, and otherwise runs its matching _Orig body. func_801D49E0_Orig takes a source address in A0
 * and a byte count in A1. It writes the source as 16-bit values to offset 424 of the block whose
 * address is stored at 0x801D6B68, in chunks of at most 64 bytes. After each chunk it sets bit
 * 0x10 of offset 426 and waits for bit 0x400 of offset 430 to clear. At the end it clears bits
 * 0x30 of offset 426 and waits for the low 11 bits of offset 430 to return to their entry value;
 * every wait has a bounded count and calls func_801D0E90 when it runs out.
 */
using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime;
using static RecompOne.Runtime.Interrupts;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled {

public static partial class nfs4_main {
    /// <summary>
    /// When slot 121 of __HookSlots is non-null, the hook replaces the body entirely;
    /// func_801D49E0_Orig runs only when the slot is empty.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(121)]
    public static void func_801D49E0(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory> hook = __HookSlots[121];
        if (hook != null) {
            hook(c, m);
        } else {
            func_801D49E0_Orig(c, m);
        }
    }

    /// <summary>
    /// A0 holds the source address and A1 the byte count. S0–S3 and RA are saved in a 40-byte frame
    /// and restored before returning, so callers see them unchanged. When Pgxp.CpuTracking is set,
    /// every register change is mirrored into the Pgxp tracker.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801D49E0_Orig(CpuContext c, IMemory m) {
        PSMemory psm = (PSMemory)m;
        var ctx = c;
        uint prev;
        // Loads the block pointer from 0x801D6B68; the offsets 422 through 430 used below are
        // relative to it.
        c.V0 = 0x801D0000;
        if (Pgxp.CpuTracking) Lui(2, ctx.V0);
        c.V0 = psm.ReadU32(ctx.V0 + 27496);
        if (Pgxp.CpuTracking) Lw(2, ctx.V0 + 27496, ctx.V0);
        c.V1 = 0x801D0000;
        if (Pgxp.CpuTracking) Lui(3, ctx.V1);
        // The halfword at 0x801D6B80 is copied into offset 422 before any data is written.
        c.V1 = psm.ReadU16(ctx.V1 + 27520);
        if (Pgxp.CpuTracking) Lh(3, ctx.V1 + 27520, ctx.V1);
        c.SP -= 0x28;
        if (Pgxp.CpuTracking) Addi(29, 29, -40, ctx.SP, ctx.SP + 40);
        psm.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) Sw(17, ctx.SP + 20, ctx.S1);
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) Move(17, 5, ctx.S1);
        psm.WriteU32(c.SP + 32, c.RA);
        if (Pgxp.CpuTracking) Sw(31, ctx.SP + 32, ctx.RA);
        psm.WriteU32(c.SP + 28, c.S3);
        if (Pgxp.CpuTracking) Sw(19, ctx.SP + 28, ctx.S3);
        psm.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) Sw(18, ctx.SP + 24, ctx.S2);
        psm.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) Sw(16, ctx.SP + 16, ctx.S0);
        // S3 keeps the low 11 bits of offset 430 as read on entry; the final wait compares against
        // this saved value.
        c.A1 = psm.ReadU16(c.V0 + 430);
        if (Pgxp.CpuTracking) Lh(5, ctx.V0 + 430, ctx.A1);
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) Move(18, 4, ctx.S2);
        psm.WriteU16(c.V0 + 422, (ushort)ctx.V1);
        if (Pgxp.CpuTracking) Sh(3, ctx.V0 + 422, ctx.V1);
        c.S3 = c.A1 & 2047;
        if (Pgxp.CpuTracking) Andi(19, 5, 2047, ctx.S3, ctx.A1);
        // Before every call, RA is set to the address that follows the call site, matching what a
        // real call at that point would leave in RA.
        c.RA = 0x801D4A20;
        if (Pgxp.CpuTracking) Const(31, ctx.RA);
        _spu_Fw1ts(c, m);
        // With a zero count no data is written, and control goes straight to the final
        // clear-and-wait step.
        if (c.S1 == 0) {
            c.V0 = ctx.S1 < 65u ? 1u : 0u;
            if (Pgxp.CpuTracking) Sltiu(2, 17, 65, ctx.V0, ctx.S1);
        } else {
            c.V0 = ctx.S1 < 65u ? 1u : 0u;
            if (Pgxp.CpuTracking) Sltiu(2, 17, 65, ctx.V0, ctx.S1);
            // Each pass handles one chunk, and S1 holds the bytes still to send.
            while (true) {
                Interrupts.Poll(c, m);
                // Sets S0 = min(S1, 64), using V0 computed from S1 < 65. For S1 = 100, the first
                // pass sends 64 bytes and the second sends 36.
                if (c.V0 == 0) {
                    c.S0 = 64;
                    if (Pgxp.CpuTracking) Const(16, ctx.S0);
                } else {
                    c.S0 = 64;
                    if (Pgxp.CpuTracking) Const(16, ctx.S0);
                    c.S0 = c.S1;
                    if (Pgxp.CpuTracking) Move(16, 17, ctx.S0);
                }
                if ((int)ctx.S0 <= 0) {
                    c.V1 = 0;
                    if (Pgxp.CpuTracking) Move(3, 0, ctx.V1);
                } else {
                    c.V1 = 0;
                    if (Pgxp.CpuTracking) Move(3, 0, ctx.V1);
                    c.A0 = 0x801D0000;
                    if (Pgxp.CpuTracking) Lui(4, ctx.A0);
                    c.A0 = psm.ReadU32(c.A0 + 27496);
                    if (Pgxp.CpuTracking) Lw(4, ctx.A0 + 27496, ctx.A0);
                    // Copies halfwords from S2 to offset 424 one at a time, counting bytes in V1
                    // in steps of 2. An odd chunk therefore writes one extra halfword: S0 = 5
                    // writes three values as V1 goes 0, 2, 4, 6. S2 keeps advancing across chunks.
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.V0 = psm.ReadU16(c.S2);
                        if (Pgxp.CpuTracking) Lh(2, ctx.S2, ctx.V0);
                        c.S2 += 2;
                        if (Pgxp.CpuTracking) Addi(18, 18, 2, ctx.S2, ctx.S2 - 2);
                        c.V1 += 2;
                        if (Pgxp.CpuTracking) Addi(3, 3, 2, ctx.V1, ctx.V1 - 2);
                        psm.WriteU16(c.A0 + 424, (ushort)ctx.V0);
                        if (Pgxp.CpuTracking) Sh(2, ctx.A0 + 424, ctx.V0);
                        // A signed comparison of the byte counter against the chunk size.
                        c.V0 = (int)ctx.V1 < (int)ctx.S0 ? 1u : 0u;
                        if (Pgxp.CpuTracking) Slt(2, 3, 16, ctx.V0, ctx.V1, ctx.S0);
                        if (c.V0 == 0) {
                            break;
                        }
                    }
                }
                c.V1 = 0x801D0000;
                if (Pgxp.CpuTracking) Lui(3, ctx.V1);
                c.V1 = psm.ReadU32(c.V1 + 27496);
                if (Pgxp.CpuTracking) Lw(3, ctx.V1 + 27496, ctx.V1);
                c.A0 = psm.ReadU16(c.V1 + 426);
                if (Pgxp.CpuTracking) Lh(4, ctx.V1 + 426, ctx.A0);
                // 65487 is 0xFFCF, so bits 4 and 5 are cleared and then bit 4 alone is set. All
                // other bits of offset 426 keep their values.
                c.V0 = ctx.A0 & 65487;
                if (Pgxp.CpuTracking) Andi(2, 4, 65487, ctx.V0, ctx.A0);
                prev = c.V0;
                c.V0 = ctx.V0 | 16;
                if (Pgxp.CpuTracking) Ori(2, 2, 16, ctx.V0, prev);
                psm.WriteU16(c.V1 + 426, (ushort)ctx.V0);
                if (Pgxp.CpuTracking) Sh(2, ctx.V1 + 426, ctx.V0);
                c.RA = 0x801D4A84;
                if (Pgxp.CpuTracking) Const(31, ctx.RA);
                _spu_Fw1ts(c, m);
                c.V0 = 0x801D0000;
                if (Pgxp.CpuTracking) Lui(2, ctx.V0);
                c.V0 = psm.ReadU32(c.V0 + 27496);
                if (Pgxp.CpuTracking) Lw(2, ctx.V0 + 27496, ctx.V0);
                c.V0 = psm.ReadU16(c.V0 + 430);
                if (Pgxp.CpuTracking) Lh(2, ctx.V0 + 430, ctx.V0);
                prev = c.V0;
                c.V0 = ctx.V0 & 1024;
                if (Pgxp.CpuTracking) Andi(2, 2, 1024, ctx.V0, prev);
                // Waits for bit 0x400 of offset 430 to clear. V1 starts at 1 and grows by one for
                // each read that still finds the bit set. When V1 reaches 3841, after 3840 reads
                // inside the loop, the wait ends by calling func_801D0E90 with 0x801D02D0 and
                // 0x801D02F0, and the chunk is treated as done.
                if (c.V0 == 0) {
                    c.V1 = 0;
                    if (Pgxp.CpuTracking) Move(3, 0, ctx.V1);
                } else {
                    c.V1 = 0;
                    if (Pgxp.CpuTracking) Move(3, 0, ctx.V1);
                    c.V1 += 1;
                    if (Pgxp.CpuTracking) Addi(3, 3, 1, ctx.V1, ctx.V1 - 1);
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.V0 = ctx.V1 < 3841u ? 1u : 0u;
                        if (Pgxp.CpuTracking) Sltiu(2, 3, 3841, ctx.V0, ctx.V1);
                        if (c.V0 == 0) {
                            c.A0 = 0x801D0000;
                            if (Pgxp.CpuTracking) Lui(4, ctx.A0);
                            c.A0 += 720;
                            if (Pgxp.CpuTracking) Addi(4, 4, 720, ctx.A0, ctx.A0 - 720);
                            c.A1 = 0x801D0000;
                            if (Pgxp.CpuTracking) Lui(5, ctx.A1);
                            c.A1 += 752;
                            if (Pgxp.CpuTracking) Addi(5, 5, 752, ctx.A1, ctx.A1 - 752);
                            c.RA = 0x801D4AC8;
                            if (Pgxp.CpuTracking) Const(31, ctx.RA);
                            func_801D0E90(c, m);
                            goto L0;
                        }
                        c.V0 = 0x801D0000;
                        if (Pgxp.CpuTracking) Lui(2, ctx.V0);
                        c.V0 = psm.ReadU32(c.V0 + 27496);
                        if (Pgxp.CpuTracking) Lw(2, ctx.V0 + 27496, ctx.V0);
                        c.V0 = psm.ReadU16(c.V0 + 430);
                        if (Pgxp.CpuTracking) Lh(2, ctx.V0 + 430, ctx.V0);
                        prev = c.V0;
                        c.V0 = ctx.V0 & 1024;
                        if (Pgxp.CpuTracking) Andi(2, 2, 1024, ctx.V0, prev);
                        if (c.V0 == 0) {
                            break;
                        }
                        c.V1 += 1;
                        if (Pgxp.CpuTracking) Addi(3, 3, 1, ctx.V1, ctx.V1 - 1);
                    }
                    // After a successful wait, this counter value is not read again.
                    c.V1 += 1;
                    if (Pgxp.CpuTracking) Addi(3, 3, 1, ctx.V1, ctx.V1 - 1);
                    L0: ;
                }
                // S0 never exceeds S1, so this subtraction cannot wrap.
                c.S1 = c.S1 - c.S0;
                if (Pgxp.CpuTracking) Sub(17, 17, 16, ctx.S1, ctx.S1 + ctx.S0, ctx.S0);
                c.RA = 0x801D4AF8;
                if (Pgxp.CpuTracking) Const(31, ctx.RA);
                _spu_Fw1ts(c, m);
                c.RA = 0x801D4B00;
                if (Pgxp.CpuTracking) Const(31, ctx.RA);
                _spu_Fw1ts(c, m);
                // The loop ends once every byte has been sent; otherwise V0 is refreshed for the
                // next chunk-size choice.
                if (c.S1 == 0) {
                    break;
                }
                c.V0 = ctx.S1 < 65u ? 1u : 0u;
                if (Pgxp.CpuTracking) Sltiu(2, 17, 65, ctx.V0, ctx.S1);
            }
            c.V0 = ctx.S1 < 65u ? 1u : 0u;
            if (Pgxp.CpuTracking) Sltiu(2, 17, 65, ctx.V0, ctx.S1);
        }
        c.V0 = 0x801D0000;
        if (Pgxp.CpuTracking) Lui(2, ctx.V0);
        c.V0 = psm.ReadU32(c.V0 + 27496);
        if (Pgxp.CpuTracking) Lw(2, ctx.V0 + 27496, ctx.V0);
        c.A0 = psm.ReadU16(c.V0 + 426);
        if (Pgxp.CpuTracking) Lh(4, ctx.V0 + 426, ctx.A0);
        c.A1 = c.S3 & 65535;
        if (Pgxp.CpuTracking) Andi(5, 19, 65535, ctx.A1, ctx.S3);
        // Clears bits 4 and 5 of offset 426 after the transfer and keeps its other bits.
        c.V1 = c.A0 & 65487;
        if (Pgxp.CpuTracking) Andi(3, 4, 65487, ctx.V1, ctx.A0);
        psm.WriteU16(c.V0 + 426, (ushort)ctx.V1);
        if (Pgxp.CpuTracking) Sh(3, ctx.V0 + 426, ctx.V1);
        c.V0 = psm.ReadU16(c.V0 + 430);
        if (Pgxp.CpuTracking) Lh(2, ctx.V0 + 430, ctx.V0);
        prev = c.V0;
        c.V0 = ctx.V0 & 2047;
        if (Pgxp.CpuTracking) Andi(2, 2, 2047, ctx.V0, prev);
        // Waits until the low 11 bits of offset 430 equal the value saved in S3 on entry, with the
        // same 3840-read limit. On timeout, func_801D0E90 is called with 0x801D02D0 and
        // 0x801D0304.
        if (c.V0 == c.A1) {
            c.V1 = 0;
            if (Pgxp.CpuTracking) Move(3, 0, ctx.V1);
        } else {
            c.V1 = 0;
            if (Pgxp.CpuTracking) Move(3, 0, ctx.V1);
            c.V1 += 1;
            if (Pgxp.CpuTracking) Addi(3, 3, 1, ctx.V1, ctx.V1 - 1);
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = ctx.V1 < 3841u ? 1u : 0u;
                if (Pgxp.CpuTracking) Sltiu(2, 3, 3841, ctx.V0, ctx.V1);
                if (c.V0 == 0) {
                    c.A0 = 0x801D0000;
                    if (Pgxp.CpuTracking) Lui(4, ctx.A0);
                    c.A0 += 720;
                    if (Pgxp.CpuTracking) Addi(4, 4, 720, ctx.A0, ctx.A0 - 720);
                    c.A1 = 0x801D0000;
                    if (Pgxp.CpuTracking) Lui(5, ctx.A1);
                    c.A1 += 772;
                    if (Pgxp.CpuTracking) Addi(5, 5, 772, ctx.A1, ctx.A1 - 772);
                    c.RA = 0x801D4B5C;
                    if (Pgxp.CpuTracking) Const(31, ctx.RA);
                    func_801D0E90(c, m);
                    goto L1;
                }
                c.V0 = 0x801D0000;
                if (Pgxp.CpuTracking) Lui(2, ctx.V0);
                c.V0 = psm.ReadU32(c.V0 + 27496);
                if (Pgxp.CpuTracking) Lw(2, ctx.V0 + 27496, ctx.V0);
                c.V0 = psm.ReadU16(c.V0 + 430);
                if (Pgxp.CpuTracking) Lh(2, ctx.V0 + 430, ctx.V0);
                prev = c.V0;
                c.V0 = ctx.V0 & 2047;
                if (Pgxp.CpuTracking) Andi(2, 2, 2047, ctx.V0, prev);
                if (c.V0 == c.A1) {
                    break;
                }
                c.V1 += 1;
                if (Pgxp.CpuTracking) Addi(3, 3, 1, ctx.V1, ctx.V1 - 1);
            }
            c.V1 += 1;
            if (Pgxp.CpuTracking) Addi(3, 3, 1, ctx.V1, ctx.V1 - 1);
            L1: ;
        }
        // Restores the saved registers and pops the 40-byte frame, mirroring the prologue.
        c.RA = psm.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) Lw(31, ctx.SP + 32, ctx.RA);
        c.S3 = psm.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) Lw(19, ctx.SP + 28, ctx.S3);
        c.S2 = psm.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) Lw(18, ctx.SP + 24, ctx.S2);
        c.S1 = psm.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) Lw(17, ctx.SP + 20, ctx.S1);
        c.S0 = psm.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) Lw(16, ctx.SP + 16, ctx.S0);
        c.SP += 0x28;
        if (Pgxp.CpuTracking) Addi(29, 29, 40, ctx.SP, ctx.SP - 40);
    }

    /// <summary>
    /// Uses the same dispatch as func_801D49E0, with slot 122, and falls back to _spu_FiDMA_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(122)]
    public static void _spu_FiDMA(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory> hook = __HookSlots[122];
        if (hook != null) {
            hook(c, m);
        } else {
            _spu_FiDMA_Orig(c, m);
        }
    }
}
}
