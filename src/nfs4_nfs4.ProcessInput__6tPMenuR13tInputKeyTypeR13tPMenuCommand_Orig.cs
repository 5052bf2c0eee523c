/*
 * Handles one input key for a menu object kept in guest memory. It first makes a per-item virtual
 * call on the current item, then acts on the key value read through A1. Two key values move the
 * selection backward or forward through a null-terminated pointer list, wrapping at either end and
 * repeating until a second virtual call and a flag bit accept the item. Two other keys write a
 * command value through A2. Each handled key plays a sound through AudioCmn_PlayPauseSound__Fi and
 * then overwrites the key word with 1, and every register step is mirrored to PgxpCpu when
 * tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Expects A0 to be the menu base, where word 0 is the current index and item pointers start at
    /// offset 8, so item i is at base + 8 + 4*i and the list ends at the first zero word. A1 is the
    /// address of the key word and A2 the address of the command word. S0, S1, S2 and RA are saved
    /// in a 32-byte frame and reloaded before return, so the caller sees them unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ProcessInput__6tPMenuR13tInputKeyTypeR13tPMenuCommand_Orig(CpuContext c, IMemory m) {
        // The cast requires the passed memory to be a PSMemory; any other IMemory implementation
        // makes this line throw InvalidCastException.
        var mem = (PSMemory)m;
        uint sp_at_entry = c.SP;
        // Reserves 32 bytes. The four saves below use offsets 16 through 28, and the epilogue
        // reloads from those same offsets.
        c.SP = c.SP - 32u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, sp_at_entry); }
        mem.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
        // S0 keeps the menu pointer across the dispatched calls below, because those calls may
        // overwrite the argument registers.
        c.S0 = c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
        mem.WriteU32(c.SP + 28u, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 28u, c.RA); }
        mem.WriteU32(c.SP + 24u, c.S2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24u, c.S2); }
        mem.WriteU32(c.SP + 20u, c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
        c.V0 = mem.ReadU32(c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0, c.V0); }
        c.S2 = c.A1; if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 5, c.S2); }
        uint sll_tmp_a_v0 = c.V0;
        c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, sll_tmp_a_v0); }
        uint addu_lhs_a_s0_v0 = c.S0;
        uint addu_rhs_a_s0_v0 = c.V0;
        c.V0 = addu_lhs_a_s0_v0 + addu_rhs_a_s0_v0; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 16, 2, c.V0, addu_lhs_a_s0_v0, addu_rhs_a_s0_v0); }
        // Worked example: with index 2, V0 becomes base + 8 and this load reads base + 16, which
        // is the third item pointer.
        c.V1 = mem.ReadU32(c.V0 + 8u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 8u, c.V1); }
        c.S1 = c.A2; if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 6, c.S1); }
        // A null current item skips the pre-call, but the key is still processed after it.
        if (c.V1 != 0u) {
            // This is a virtual call through the table pointer at item+8. The signed 16-bit value
            // at table+32 is added to the item pointer to form A0, and the word at table+36 is the
            // target address passed to Dispatcher.
            c.V0 = mem.ReadU32(c.V1 + 8u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 8u, c.V0); }
            c.A0 = (uint)(short)mem.ReadU16(c.V0 + 32u); if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V0 + 32u, c.A0); }
            c.V0 = mem.ReadU32(c.V0 + 36u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 36u, c.V0); }
            uint addu_lhs_a0_v1 = c.V1;
            uint addu_rhs_a0_v1 = c.A0;
            c.A0 = addu_lhs_a0_v1 + addu_rhs_a0_v1; if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 3, 4, c.A0, addu_lhs_a0_v1, addu_rhs_a0_v1); }
            // RA gets the guest return address of this call site, so the dispatched code receives
            // the link value it expects.
            c.RA = 2148175748u;
            Dispatcher.Call(c, m, c.V0);
        }
        c.V1 = mem.ReadU32(c.S2); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2, c.V1); }
        c.V0 = 512u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        bool isKey512 = c.V1 == c.V0;
        uint slti_w_v1 = c.V1;
        // This is a signed compare. V0 is 1 for keys up to 512, including negative values, and 0
        // for 513 and above. The else-if below uses it to separate 1024 and 8192 from 16.
        c.V0 = ((int)c.V1 < 513) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 513, c.V0, slti_w_v1); }
        if (isKey512) {
            // Sound argument 3 is shared with the 1024 branch, while the 8192 and 16 branches pass
            // 4.
            c.A0 = 3u; if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            c.RA = 2148175824u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            AudioCmn_PlayPauseSound__Fi(c, m);
            // Backward move: each pass steps the stored index once and runs the item test. The
            // loop ends only when that test settles.
            while (true) {
                // Polled on every pass so pending interrupts are serviced while the loop runs.
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0, c.V0); }
                // The signed test means an index of 0 wraps to the end of the list instead of
                // becoming -1.
                if ((int)c.V0 > 0) {
                    uint addiu_w_v0 = c.V0;
                    c.V0 = c.V0 - 1u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)-1), c.V0, addiu_w_v0); }
                    mem.WriteU32(c.S0, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0, c.V0); }
                } else {
                    // Wraps to the last item by advancing the stored index while the entry after
                    // it is nonzero. With items 0..3 present and entry 4 null, starting at 0 it
                    // stores 1, 2 and 3, then stops when entry 4 reads zero. If entry 1 is null,
                    // the index stays 0.
                    uint addiu_r_v0 = c.V0;
                    c.V0 = c.V0 + 1u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 1, c.V0, addiu_r_v0); }
                    uint sll_tmp_mk_0_v0 = c.V0;
                    c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, sll_tmp_mk_0_v0); }
                    uint addu_lhs_mk_0_s0_v0 = c.S0;
                    uint addu_rhs_mk_0_s0_v0 = c.V0;
                    c.V0 = addu_lhs_mk_0_s0_v0 + addu_rhs_mk_0_s0_v0; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 16, 2, c.V0, addu_lhs_mk_0_s0_v0, addu_rhs_mk_0_s0_v0); }
                    c.V0 = mem.ReadU32(c.V0 + 8u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 8u, c.V0); }
                    if (c.V0 != 0u) {
                        do {
                            Interrupts.Poll(c, m);
                            c.V0 = mem.ReadU32(c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0, c.V0); }
                            uint addiu_mk_1_v1 = c.V0;
                            c.V1 = c.V0 + 1u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, 1, c.V1, addiu_mk_1_v1); }
                            uint addiu_mk_2_v0 = c.V0;
                            c.V0 = c.V0 + 2u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 2, c.V0, addiu_mk_2_v0); }
                            uint sll_tmp_mk_3_v0 = c.V0;
                            c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, sll_tmp_mk_3_v0); }
                            uint addu_lhs_mk_3_s0_v0 = c.S0;
                            uint addu_rhs_mk_3_s0_v0 = c.V0;
                            c.V0 = addu_lhs_mk_3_s0_v0 + addu_rhs_mk_3_s0_v0; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 16, 2, c.V0, addu_lhs_mk_3_s0_v0, addu_rhs_mk_3_s0_v0); }
                            mem.WriteU32(c.S0, c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0, c.V1); }
                            c.V0 = mem.ReadU32(c.V0 + 8u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 8u, c.V0); }
                        } while (c.V0 != 0u);
                    }
                }
                // Tests the newly chosen item. It calls the method at table+44, with A0 set to the
                // item pointer plus the signed half at table+40.
                c.V0 = mem.ReadU32(c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0, c.V0); }
                uint sll_tmp_mk_4_v0 = c.V0;
                c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, sll_tmp_mk_4_v0); }
                uint addu_lhs_mk_4_s0_v0 = c.S0;
                uint addu_rhs_mk_4_s0_v0 = c.V0;
                c.V0 = addu_lhs_mk_4_s0_v0 + addu_rhs_mk_4_s0_v0; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 16, 2, c.V0, addu_lhs_mk_4_s0_v0, addu_rhs_mk_4_s0_v0); }
                c.V1 = mem.ReadU32(c.V0 + 8u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 8u, c.V1); }
                c.V0 = mem.ReadU32(c.V1 + 8u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 8u, c.V0); }
                // S1 is reused here as the keep-looping flag and is cleared before each test. From
                // this point it no longer holds the command pointer.
                c.S1 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
                c.A0 = (uint)(short)mem.ReadU16(c.V0 + 40u); if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V0 + 40u, c.A0); }
                c.V0 = mem.ReadU32(c.V0 + 44u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 44u, c.V0); }
                uint addu_lhs_mk_5_v1 = c.V1;
                uint addu_rhs_mk_5_v1 = c.A0;
                c.A0 = addu_lhs_mk_5_v1 + addu_rhs_mk_5_v1; if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 3, 4, c.A0, addu_lhs_mk_5_v1, addu_rhs_mk_5_v1); }
                c.RA = 2148175976u;
                Dispatcher.Call(c, m, c.V0);
                // settled becomes true only when the call returned nonzero and bit 0 of the item's
                // first word is clear. The item is re-fetched through S0 because V0 now holds the
                // call's result.
                bool settled = false;
                if (c.V0 != 0u) {
                    c.V0 = mem.ReadU32(c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0, c.V0); }
                    uint sll_tmp_mk_6_v0 = c.V0;
                    c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, sll_tmp_mk_6_v0); }
                    uint addu_lhs_mk_6_s0_v0 = c.S0;
                    uint addu_rhs_mk_6_s0_v0 = c.V0;
                    c.V0 = addu_lhs_mk_6_s0_v0 + addu_rhs_mk_6_s0_v0; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 16, 2, c.V0, addu_lhs_mk_6_s0_v0, addu_rhs_mk_6_s0_v0); }
                    c.V0 = mem.ReadU32(c.V0 + 8u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 8u, c.V0); }
                    c.V0 = mem.ReadU32(c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
                    uint andi_w_v0 = c.V0;
                    c.V0 = c.V0 & 1u; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)1), c.V0, andi_w_v0); }
                    settled = c.V0 == 0u;
                }
                // A zero result, or bit 0 set, marks the item as rejected, so the loop moves one
                // more step.
                if (!settled) {
                    c.S1 = 1u; if (Pgxp.CpuTracking) { PgxpCpu.Const(17, c.S1); }
                }
                if (c.S1 == 0u) break;
                c.V0 = 1u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            }
            c.V0 = 1u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // Once an item is accepted, the key word is overwritten with 1.
            mem.WriteU32(c.S2, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2, c.V0); }
        } else if (c.V0 == 0u) {
            c.V0 = 16u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            c.V0 = 1024u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // Forward move for key 1024. It increments the index and resets it to 0 when the next
            // entry is null, so stepping past the last item returns to the first. The same item
            // test then decides whether to stop.
            if (c.V1 == c.V0) {
                c.V0 = 8192u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                c.A0 = 3u; if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                c.RA = 2148176056u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                AudioCmn_PlayPauseSound__Fi(c, m);
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU32(c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0, c.V0); }
                    uint addiu_mk_7_v0 = c.V0;
                    c.V0 = c.V0 + 1u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 1, c.V0, addiu_mk_7_v0); }
                    mem.WriteU32(c.S0, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0, c.V0); }
                    uint sll_tmp_mk_8_v0 = c.V0;
                    c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, sll_tmp_mk_8_v0); }
                    uint addu_lhs_mk_8_s0_v0 = c.S0;
                    uint addu_rhs_mk_8_s0_v0 = c.V0;
                    c.V0 = addu_lhs_mk_8_s0_v0 + addu_rhs_mk_8_s0_v0; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 16, 2, c.V0, addu_lhs_mk_8_s0_v0, addu_rhs_mk_8_s0_v0); }
                    c.V0 = mem.ReadU32(c.V0 + 8u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 8u, c.V0); }
                    // Worked example: with items 0..3, index 3 becomes 4, entry 4 is zero, so the
                    // stored index becomes 0.
                    if (c.V0 == 0u) {
                        mem.WriteU32(c.S0, 0u); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0, 0u); }
                    }
                    c.V0 = mem.ReadU32(c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0, c.V0); }
                    uint sll_tmp_mk_9_v0 = c.V0;
                    c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, sll_tmp_mk_9_v0); }
                    uint addu_lhs_mk_9_s0_v0 = c.S0;
                    uint addu_rhs_mk_9_s0_v0 = c.V0;
                    c.V0 = addu_lhs_mk_9_s0_v0 + addu_rhs_mk_9_s0_v0; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 16, 2, c.V0, addu_lhs_mk_9_s0_v0, addu_rhs_mk_9_s0_v0); }
                    c.V1 = mem.ReadU32(c.V0 + 8u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 8u, c.V1); }
                    c.V0 = mem.ReadU32(c.V1 + 8u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 8u, c.V0); }
                    // Cleared on every pass so that only this pass's test decides whether to
                    // continue.
                    c.S1 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
                    c.A0 = (uint)(short)mem.ReadU16(c.V0 + 40u); if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V0 + 40u, c.A0); }
                    c.V0 = mem.ReadU32(c.V0 + 44u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 44u, c.V0); }
                    uint addu_lhs_mk_10_v1 = c.V1;
                    uint addu_rhs_mk_10_v1 = c.A0;
                    c.A0 = addu_lhs_mk_10_v1 + addu_rhs_mk_10_v1; if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 3, 4, c.A0, addu_lhs_mk_10_v1, addu_rhs_mk_10_v1); }
                    c.RA = 2148176152u;
                    // Same dispatch as in the backward loop: the table slot at +44 is the target,
                    // and the signed half at +40 adjusts the item pointer.
                    Dispatcher.Call(c, m, c.V0);
                    bool settled = false;
                    if (c.V0 != 0u) {
                        c.V0 = mem.ReadU32(c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0, c.V0); }
                        uint sll_tmp_mk_11_v0 = c.V0;
                        c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, sll_tmp_mk_11_v0); }
                        uint addu_lhs_mk_11_s0_v0 = c.S0;
                        uint addu_rhs_mk_11_s0_v0 = c.V0;
                        c.V0 = addu_lhs_mk_11_s0_v0 + addu_rhs_mk_11_s0_v0; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 16, 2, c.V0, addu_lhs_mk_11_s0_v0, addu_rhs_mk_11_s0_v0); }
                        c.V0 = mem.ReadU32(c.V0 + 8u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 8u, c.V0); }
                        c.V0 = mem.ReadU32(c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
                        uint andi_mk_12_v0 = c.V0;
                        c.V0 = c.V0 & 1u; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)1), c.V0, andi_mk_12_v0); }
                        settled = c.V0 == 0u;
                    }
                    if (!settled) {
                        c.S1 = 1u; if (Pgxp.CpuTracking) { PgxpCpu.Const(17, c.S1); }
                    }
                    if (c.S1 == 0u) break;
                    c.V0 = 1u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                }
                c.V0 = 1u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // After the forward move settles, the key word is overwritten with 1, as in the
                // backward branch.
                mem.WriteU32(c.S2, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2, c.V0); }
            } else {
                c.V0 = 8192u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // Key 8192 plays sound 4 and writes 1 through the command pointer from A2. S1
                // still holds that pointer here, because only the move loops reuse S1 as a flag.
                // Keys of 513 and above other than 1024 and 8192 change neither word.
                if (c.V1 == c.V0) {
                    c.A0 = 4u; if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                    c.RA = 2148176232u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    AudioCmn_PlayPauseSound__Fi(c, m);
                    c.V0 = 1u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    mem.WriteU32(c.S1, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1, c.V0); }
                    mem.WriteU32(c.S2, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2, c.V0); }
                }
            }
        } else {
            c.V0 = 16u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // Key 16 is reached through the below-513 path. It plays sound 4 and writes command 7
            // instead of 1. Any other key below 513, apart from 512, leaves both words untouched.
            if (c.V1 == c.V0) {
                c.A0 = 4u; if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                c.RA = 2148176252u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                AudioCmn_PlayPauseSound__Fi(c, m);
                c.V0 = 7u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                mem.WriteU32(c.S1, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1, c.V0); }
                c.V0 = 1u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                mem.WriteU32(c.S2, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2, c.V0); }
            }
        }
        // The epilogue reloads RA and the saved registers from the offsets used at entry, then
        // releases the 32-byte frame.
        c.RA = mem.ReadU32(c.SP + 28u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 28u, c.RA); }
        c.S2 = mem.ReadU32(c.SP + 24u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24u, c.S2); }
        c.S1 = mem.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
        c.S0 = mem.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
        uint sp_restore = c.SP;
        c.SP = c.SP + 32u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, sp_restore); }
    }

    /// <summary>
    /// The slot is read on every call, so installing or clearing entry 1101 in __HookSlots changes
    /// behavior from the next call on.
    /// </summary>
    [HookSlot(1101)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Draw__6tPMenu(CpuContext c, IMemory m) {
        // Route through registered hook handler when one is installed.
        // Fall through to the original body otherwise.
        var h = __HookSlots[1101];
        // A registered handler replaces the original body entirely, and Draw__6tPMenu_Orig is not
        // run after it returns.
        if (h is not null) { h(c, m); return; }
        Draw__6tPMenu_Orig(c, m);
    }
}
