/*
 * Small helpers over packed byte tables: one reads a flag bit, two turn an 8-bit or 16-bit table
 * entry into a base-plus-4×entry address, and one tests whether every entry of a block passes
 * bit-mask checks. Each method follows the MIPS calling convention on the shared CpuContext.
 * Arguments arrive in A0–A3, the result leaves in V0, and memory is read through PSMemory. Each
 * public entry point first checks its numbered hook slot and runs a registered replacement instead
 * of the _Orig body when one is present. When CpuTracking is on, each register step is mirrored to
 * PgxpCpu using MIPS register numbers.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    /// <summary>
    /// Slot 2309 lets a registered hook replace the whole routine; with a hook present the _Orig
    /// body never runs, so the hook must leave its own result in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining), RecompOne.Runtime.Modding.HookSlot(2309)]
    public static void func_801010E8(CpuContext c, IMemory m) { var __hook = __HookSlots[2309]; if (__hook != null) { __hook(c, m); return; } func_801010E8_Orig(c, m); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801010E8_Orig(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // Reads the byte at A0+10 and keeps only bit 0, so V0 is always 0 or 1; a byte 0x07 gives
        // 1, a byte 0x06 gives 0.
        c.V0 = mem.ReadU8(c.A0 + 10u); if (CpuTracking) PgxpCpu.Invalidate(2);
        { uint _s = c.V0; c.V0 = c.V0 & 1u; if (CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, _s); }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining), RecompOne.Runtime.Modding.HookSlot(2310)]
    public static void iSPCH_GetOffset8(CpuContext c, IMemory m) { var __hook = __HookSlots[2310]; if (__hook != null) { __hook(c, m); return; } iSPCH_GetOffset8_Orig(c, m); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSPCH_GetOffset8_Orig(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        { uint _s = c.A1; uint _t = c.A2; c.A1 = _s + _t; if (CpuTracking) PgxpCpu.Add(5, 5, 6, c.A1, _s, _t); }
        // A1 is overwritten with A1+A2 and stays that way for the caller. The byte read there is
        // multiplied by 4 and added to A0, so A0=0x80010000 with a byte of 3 gives V0=0x8001000C.
        c.V0 = mem.ReadU8(c.A1); if (CpuTracking) PgxpCpu.Invalidate(2);
        { uint _t = c.V0; c.V0 = c.V0 << 2; if (CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _t); }
        { uint _s = c.A0; uint _t = c.V0; c.V0 = _s + _t; if (CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, _s, _t); }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining), RecompOne.Runtime.Modding.HookSlot(2311)]
    public static void iSPCH_GetOffset16_80100760(CpuContext c, IMemory m) { var __hook = __HookSlots[2311]; if (__hook != null) { __hook(c, m); return; } iSPCH_GetOffset16_80100760_Orig(c, m); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSPCH_GetOffset16_80100760_Orig(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        { uint _t = c.A2; c.A2 = c.A2 << 1; if (CpuTracking) PgxpCpu.Sll(6, 6, 1, c.A2, _t); }
        { uint _s = c.A2; uint _t = c.A1; c.A2 = _s + _t; if (CpuTracking) PgxpCpu.Add(6, 6, 5, c.A2, _s, _t); }
        // A2 has become A1+2×A2 to index 16-bit entries, so index 5 reads the halfword at A1+10.
        // As in the 8-bit form, that value times 4 is added to A0, and A2 is left holding the
        // computed address.
        c.V0 = mem.ReadU16(c.A2); if (CpuTracking) PgxpCpu.Lh(2, c.A2, c.V0);
        { uint _t = c.V0; c.V0 = c.V0 << 2; if (CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _t); }
        { uint _s = c.A0; uint _t = c.V0; c.V0 = _s + _t; if (CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, _s, _t); }
    }
    
    /// <summary>
    /// Slot 2312: a registered hook runs instead of iSPCH_MatchSample_Orig and must set V0 itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining), RecompOne.Runtime.Modding.HookSlot(2312)]
    public static void iSPCH_MatchSample(CpuContext c, IMemory m) { var __hook = __HookSlots[2312]; if (__hook != null) { __hook(c, m); return; } iSPCH_MatchSample_Orig(c, m); }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSPCH_MatchSample_Orig(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        { uint _s = c.SP; c.SP = c.SP - 56u; if (CpuTracking) PgxpCpu.Addi(29, 29, (short)-56, c.SP, _s); }
        // The frame saves S0–S7 at SP+16..SP+44 and RA at SP+48. The arguments are moved into
        // callee-saved registers (A1→S6, A2→S5, A3→S7) so they survive the call to
        // iSPCH_GetMatchValue.
        mem.WriteU32(c.SP + 40u, c.S6); if (CpuTracking) PgxpCpu.Sw(22, c.SP + 40u, c.S6);
        c.S6 = c.A1; if (CpuTracking) PgxpCpu.Move(22, 5, c.S6);
        mem.WriteU32(c.SP + 36u, c.S5); if (CpuTracking) PgxpCpu.Sw(21, c.SP + 36u, c.S5);
        c.S5 = c.A2; if (CpuTracking) PgxpCpu.Move(21, 6, c.S5);
        mem.WriteU32(c.SP + 44u, c.S7); if (CpuTracking) PgxpCpu.Sw(23, c.SP + 44u, c.S7);
        c.S7 = c.A3; if (CpuTracking) PgxpCpu.Move(23, 7, c.S7);
        mem.WriteU32(c.SP + 48u, c.RA); if (CpuTracking) PgxpCpu.Sw(31, c.SP + 48u, c.RA);
        mem.WriteU32(c.SP + 32u, c.S4); if (CpuTracking) PgxpCpu.Sw(20, c.SP + 32u, c.S4);
        mem.WriteU32(c.SP + 28u, c.S3); if (CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        mem.WriteU32(c.SP + 24u, c.S2); if (CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        mem.WriteU32(c.SP + 20u, c.S1); if (CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        mem.WriteU32(c.SP + 16u, c.S0); if (CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        // S4 is the signed entry count from byte 3 of the A2 block. A count of 5 or more gives
        // result 0 without looping, and a count of zero or less gives result 1.
        c.S4 = (uint)(sbyte)mem.ReadU8(c.S5 + 3u); if (CpuTracking) PgxpCpu.Invalidate(20);
        { uint _s = c.S4; c.V0 = (int)c.S4 < 5 ? 1u : 0u; if (CpuTracking) PgxpCpu.Slti(2, 20, 5, c.V0, _s); }
        if (c.V0 != 0u) {
            c.S3 = 1u; if (CpuTracking) PgxpCpu.Const(19, c.S3);
            if ((int)c.S4 <= 0) {
                c.S1 = 0u; if (CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            } else {
                c.S1 = 0u; if (CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                { uint _s = c.S6; uint _t = c.S1; c.V0 = _s + _t; if (CpuTracking) PgxpCpu.Add(2, 22, 17, c.V0, _s, _t); }
                // S1 is the index i, running from 0 to count-1. The loop stops at the first entry
                // that fails, so the result is 1 only when every entry passes. Interrupts are
                // polled on each pass.
                for (;;) {
                    Interrupts.Poll(c, m);
                    c.A0 = mem.ReadU8(c.V0 + 12u); if (CpuTracking) PgxpCpu.Invalidate(4);
                    { uint _s = c.A0; c.V0 = c.A0 < 32u ? 1u : 0u; if (CpuTracking) PgxpCpu.Sltiu(2, 4, 32, c.V0, _s); }
                    // A byte of 32 or more at A1+i+12 would be too large a shift for a 32-bit
                    // mask, so it ends the loop with result 0.
                    if (c.V0 == 0u) {
                        c.S3 = 0u; if (CpuTracking) PgxpCpu.Move(19, 0, c.S3);
                        break;
                    }
                    c.S3 = 0u; if (CpuTracking) PgxpCpu.Move(19, 0, c.S3);
                    c.V1 = 1u; if (CpuTracking) PgxpCpu.Const(3, c.V1);
                    { uint _s = c.S5; uint _t = c.S1; c.V0 = _s + _t; if (CpuTracking) PgxpCpu.Add(2, 21, 17, c.V0, _s, _t); }
                    // S2 = 1 << (byte at A1+i+12) forms a one-bit mask. S0 is the low four bits of
                    // the byte at A2+i+4 and selects a word in the A3 table.
                    c.V0 = mem.ReadU8(c.V0 + 4u); if (CpuTracking) PgxpCpu.Invalidate(2);
                    { uint _s = c.A0; uint _t = c.V1; c.S2 = _t << ((int)_s & 31); if (CpuTracking) PgxpCpu.Sll(18, 3, (int)_s & 31, c.S2, _t); }
                    c.A0 = c.S5; if (CpuTracking) PgxpCpu.Move(4, 21, c.A0);
                    c.A1 = c.S1; if (CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                    { uint _s = c.V0; c.S0 = _s & 15u; if (CpuTracking) PgxpCpu.Andi(16, 2, 15, c.S0, _s); }
                    // RA is set to the return point of the call site. iSPCH_GetMatchValue is then
                    // called with A0 = the A2 block and A1 = i, and its V0 is ANDed with the
                    // one-bit mask.
                    c.RA = 0x801011B8u; if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    iSPCH_GetMatchValue(c, m);
                    { uint _s = c.S2; uint _t = c.V0; c.V0 = _s & _t; if (CpuTracking) PgxpCpu.Bitwise(2, 18, 2, c.V0, _s, _t); }
                    if (c.V0 != 0u) {
                        // When the bit is set, selector 0 passes at once. Any other selector also
                        // needs the same bit in the word at A3 + 4×S0, so selector 2 reads A3+8.
                        if (c.S0 == 0u) {
                            { uint _t = c.S0; c.V0 = c.S0 << 2; if (CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, _t); }
                            c.S3 = 1u; if (CpuTracking) PgxpCpu.Const(19, c.S3);
                        } else {
                            { uint _t = c.S0; c.V0 = c.S0 << 2; if (CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, _t); }
                            { uint _s = c.V0; uint _t = c.S7; c.V0 = _s + _t; if (CpuTracking) PgxpCpu.Add(2, 2, 23, c.V0, _s, _t); }
                            c.V0 = mem.ReadU32(c.V0); if (CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                            { uint _s = c.S2; uint _t = c.V0; c.V0 = _s & _t; if (CpuTracking) PgxpCpu.Bitwise(2, 18, 2, c.V0, _s, _t); }
                            if (c.V0 != 0u) {
                                c.S3 = 1u; if (CpuTracking) PgxpCpu.Const(19, c.S3);
                            }
                        }
                    }
                    // A failed entry leaves S3 at 0 and exits. S1 is still advanced so it matches
                    // the normal step.
                    if (c.S3 == 0u) {
                        { uint _s = c.S1; c.S1 = c.S1 + 1u; if (CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, _s); }
                        break;
                    }
                    { uint _s = c.S1; c.S1 = c.S1 + 1u; if (CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, _s); }
                    { uint _s = c.S1; uint _t = c.S4; c.V0 = (int)_s < (int)_t ? 1u : 0u; if (CpuTracking) PgxpCpu.Slt(2, 17, 20, c.V0, _s, _t); }
                    if (c.V0 == 0u) {
                        { uint _s = c.S6; uint _t = c.S1; c.V0 = _s + _t; if (CpuTracking) PgxpCpu.Add(2, 22, 17, c.V0, _s, _t); }
                        break;
                    }
                    { uint _s = c.S6; uint _t = c.S1; c.V0 = _s + _t; if (CpuTracking) PgxpCpu.Add(2, 22, 17, c.V0, _s, _t); }
                }
            }
        } else {
            // With a count of 5 or more, S3 ends at 0, so V0 returns 0.
            c.S3 = 1u; if (CpuTracking) PgxpCpu.Const(19, c.S3);
            c.S3 = 0u; if (CpuTracking) PgxpCpu.Move(19, 0, c.S3);
        }
        // V0 returns S3. The callee-saved registers and RA are then restored from the same offsets
        // and the 56-byte frame is released.
        c.V0 = c.S3; if (CpuTracking) PgxpCpu.Move(2, 19, c.V0);
        c.RA = mem.ReadU32(c.SP + 48u); if (CpuTracking) PgxpCpu.Lw(31, c.SP + 48u, c.RA);
        c.S7 = mem.ReadU32(c.SP + 44u); if (CpuTracking) PgxpCpu.Lw(23, c.SP + 44u, c.S7);
        c.S6 = mem.ReadU32(c.SP + 40u); if (CpuTracking) PgxpCpu.Lw(22, c.SP + 40u, c.S6);
        c.S5 = mem.ReadU32(c.SP + 36u); if (CpuTracking) PgxpCpu.Lw(21, c.SP + 36u, c.S5);
        c.S4 = mem.ReadU32(c.SP + 32u); if (CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
        c.S3 = mem.ReadU32(c.SP + 28u); if (CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 24u); if (CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 20u); if (CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16u); if (CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        { uint _s = c.SP; c.SP = c.SP + 56u; if (CpuTracking) PgxpCpu.Addi(29, 29, (short)56, c.SP, _s); }
    }
    
    /// <summary>
    /// Slot 2313: a registered hook runs in place of iSPCH_GetPhraseBank_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining), RecompOne.Runtime.Modding.HookSlot(2313)]
    public static void iSPCH_GetPhraseBank(CpuContext c, IMemory m) { var __hook = __HookSlots[2313]; if (__hook != null) { __hook(c, m); return; } iSPCH_GetPhraseBank_Orig(c, m); }
}
