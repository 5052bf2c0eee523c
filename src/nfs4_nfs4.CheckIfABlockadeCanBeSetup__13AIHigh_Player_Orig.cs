/*
 * Checks gating fields of a record reached from the object passed in A0, then walks a global array
 * of entries up to three times. Matching entries are marked for that object by writing a state
 * word and the object pointer into them, and V0 gets 1 only if the first pass alone filled both
 * per-slot quotas, else 0. Quotas come from two record fields copied into the stack frame, and two
 * pairs of zeroed stack counters tally the marks per slot. Every register write is mirrored to
 * PgxpCpu when Pgxp.CpuTracking is on, and Interrupts.Poll runs once per loop iteration.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckIfABlockadeCanBeSetup__13AIHigh_Player_Orig(CpuContext c, IMemory m) {
        PSMemory b = (PSMemory)m;
        uint _callerSp = c.SP;
        // The 56-byte frame holds: quotas at SP+16 and SP+20, first tally pair at SP+24 and SP+28,
        // second tally pair at SP+32 and SP+36, and saved S0, S1, S2, RA at SP+40 to SP+52. The
        // slot addressing further down depends on this layout.
        c.SP = c.SP - 56u;
        // Each PgxpCpu call passes register numbers (29 is SP) plus the new and old values, so the
        // tracker sees the same update as the context; skipping one would desynchronise it.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-56)), c.SP, _callerSp);
        b.WriteU32(c.SP + 48u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 48u, c.S2);
        // The object pointer is kept in S2 because A0 is reused for the memset calls and loop
        // temporaries. S2 is also the value written into every marked entry.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        uint _rsp = c.SP;
        c.A0 = c.SP + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(24)), c.A0, _rsp);
        c.A1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        b.WriteU32(c.SP + 44u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 44u, c.S1);
        uint _rs = c.S2;
        // S1 points 140 bytes into the object. S0 becomes the word at object+156, a record whose
        // words at 0, 4, 8, 12 and 16 drive the gating tests and the quotas.
        c.S1 = c.S2 + 140u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 18, unchecked((short)(140)), c.S1, _rs);
        b.WriteU32(c.SP + 52u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 52u, c.RA);
        b.WriteU32(c.SP + 40u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 40u, c.S0);
        c.S0 = b.ReadU32(c.S1 + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S1 + 16u, c.S0);
        c.A2 = 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        // RA is loaded with a fixed value before each memset call and is restored from SP+52 in
        // the epilogue.
        c.RA = 2147884064u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // memset is called with destination SP+24, fill value 0 and length 8, which clears the
        // first tally pair that the final result reads.
        memset(c, m);
        uint _rsp1 = c.SP;
        c.A0 = c.SP + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(32)), c.A0, _rsp1);
        c.A1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.A2 = 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.RA = 2147884080u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Same call for SP+32, clearing the second tally pair shared by all three passes.
        memset(c, m);
        c.V0 = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // This global word is read again near the end, where a value of 1 skips the third pass.
        c.V0 = b.ReadU32(c.V0 - 9484u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9484u, c.V0);
        c.A1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        uint _rs1 = c.V0;
        // XOR with 2 gives zero only when the global equals 2, so the set-on-less-than-1 leaves A0
        // = 1 only in that case. Example: global 2 gives 0, so A0 = 1; global 3 gives 1, so A0 =
        // 0.
        c.V0 = c.V0 ^ 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)(2)), c.V0, _rs1);
        uint _rs2 = c.V0;
        c.A0 = c.V0 < 1u ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(4, 2, unchecked((ushort)(1)), c.A0, _rs2);
        c.V0 = b.ReadU32(c.S0 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 8u, c.V0);
        // Starts as blocked, and only the path where every gate passes clears it. A zero word at
        // record+8 therefore blocks at once.
        bool blocked = true;
        if (c.V0 == 0u) {
            c.A2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
        } else {
            c.A2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
            c.V0 = b.ReadU32(c.S1 + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 24u, c.V0);
            // A nonzero word at object+164 (S1+24) also leaves the check blocked.
            if (c.V0 == 0u) {
                c.V0 = b.ReadU32(c.S2 + 112u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 112u, c.V0);
                c.V1 = b.ReadU32(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 0u, c.V1);
                uint _rs3 = c.V0;
                uint _rt = c.V1;
                c.V0 = (int)_rs3 < (int)_rt ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _rs3, _rt);
                // The signed compare fails the gate when object+112 is below record word 0, unless
                // A0 (global equals 2) overrides it. Example: 5 versus 7 passes only with A0 = 1,
                // while 9 versus 7 always passes.
                if (c.V0 == 0u || c.A0 != 0u) {
                    c.V0 = b.ReadU32(c.S2 + 116u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 116u, c.V0);
                    c.V1 = b.ReadU32(c.S0 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 4u, c.V1);
                    uint _rs4 = c.V0;
                    uint _rt1 = c.V1;
                    c.V0 = (int)_rs4 < (int)_rt1 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _rs4, _rt1);
                    // A second, similar gate for object+116 against record word 4. A2 holds the
                    // same override flag as A0.
                    if (c.V0 == 0u || c.A2 != 0u) {
                        blocked = false;
                    }
                }
            }
        }
        if (blocked) {
            c.A1 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        }
        // A1 was cleared at the earlier load, so it is nonzero only when blocked. In that case V0
        // = 0 and no entries are touched.
        if (c.A1 != 0u) {
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        } else {
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            c.A3 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint _rt2 = c.V0;
            // T3 is the base of a pointer table indexed by a field of each entry. T1 is the entry
            // count from a global, and T0 (set below) walks the array of entry pointers.
            c.T3 = c.V0 - 9836u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, unchecked((short)(-9836)), c.T3, _rt2);
            c.T1 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
            c.T1 = b.ReadU32(c.T1 - 9472u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.T1 - 9472u, c.T1);
            c.V0 = b.ReadU32(c.S0 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 12u, c.V0);
            c.T2 = 12u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
            // Record words 12 and 16 become the quotas for slot 0 and slot 1. Keeping them in the
            // frame lets a slot index i reach its quota at SP+16+i*4.
            b.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = b.ReadU32(c.S0 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 16u, c.V1);
            uint _rt3 = c.V0;
            c.T0 = c.V0 + 3448u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, unchecked((short)(3448)), c.T0, _rt3);
            b.WriteU32(c.SP + 20u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 20u, c.V1);
            // The entry count is compared signed, so a zero or negative count skips the pass
            // without touching any entry.
            while (true) {
                Interrupts.Poll(c, m);
                uint _rs5 = c.A3;
                uint _rt4 = c.T1;
                c.V0 = (int)_rs5 < (int)_rt4 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 9, c.V0, _rs5, _rt4);
                if (c.V0 == 0u) break;
                c.V0 = b.ReadU32(c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
                // Word 596 of the entry selects a pointer from the T3 table: scaled by 4 and added
                // to the base, it yields the pointer loaded into A2. Word 1392 is masked with 12
                // for the flag test.
                c.V1 = b.ReadU32(c.V0 + 596u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 596u, c.V1);
                c.V0 = b.ReadU32(c.V0 + 1392u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 1392u, c.V0);
                uint _rt5 = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, _rt5);
                uint _rs6 = c.V1;
                uint _rt6 = c.T3;
                c.V1 = _rs6 + _rt6;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 11, c.V1, _rs6, _rt6);
                uint _rs7 = c.V0;
                c.V0 = c.V0 & 12u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)(12)), c.V0, _rs7);
                c.A2 = b.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 0u, c.A2);
                // First pass: only entries whose masked flags equal 12, meaning both bits are set.
                if (c.V0 == c.T2) {
                    c.V0 = b.ReadU32(c.A2 + 24u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 24u, c.V0);
                    uint _rt7 = c.V0;
                    // The word at pointer+24 is the slot index i. It addresses the quota at
                    // SP+16+i*4, the first tally at SP+24+i*4 and the second at SP+32+i*4.
                    // Example: i = 1 reads quota SP+20 (record word 16) and tally SP+36.
                    c.A0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 2, c.A0, _rt7);
                    uint _rs8 = c.SP;
                    uint _rt8 = c.A0;
                    c.V1 = _rs8 + _rt8;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 29, 4, c.V1, _rs8, _rt8);
                    uint _rs9 = c.SP;
                    c.V0 = c.SP + 32u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)(32)), c.V0, _rs9);
                    uint _rs10 = c.V0;
                    uint _rt9 = c.A0;
                    c.A1 = _rs10 + _rt9;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 4, c.A1, _rs10, _rt9);
                    c.V1 = b.ReadU32(c.V1 + 16u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 16u, c.V1);
                    c.V0 = b.ReadU32(c.A1 + 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 0u, c.V0);
                    uint _rs11 = c.V0;
                    uint _rt10 = c.V1;
                    c.V0 = (int)_rs11 < (int)_rt10 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _rs11, _rt10);
                    // A full slot leaves the entry unchanged. The comparison is against the second
                    // tally, which the later passes also raise.
                    if (c.V0 == 0u) {
                        uint _rsp2 = c.SP;
                        c.V1 = c.SP + 24u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, unchecked((short)(24)), c.V1, _rsp2);
                    } else {
                        uint _rsp3 = c.SP;
                        c.V1 = c.SP + 24u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, unchecked((short)(24)), c.V1, _rsp3);
                        uint _rs12 = c.V1;
                        uint _rt11 = c.A0;
                        // Under quota: both tallies for slot i go up by one, the pointed-to
                        // structure gets state 1 at +32 and the object pointer at +36.
                        c.V1 = _rs12 + _rt11;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, _rs12, _rt11);
                        c.V0 = b.ReadU32(c.V1 + 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0u, c.V0);
                        uint _rs13 = c.V0;
                        c.V0 = c.V0 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(1)), c.V0, _rs13);
                        b.WriteU32(c.V1 + 0u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0u, c.V0);
                        c.V0 = b.ReadU32(c.A1 + 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 0u, c.V0);
                        uint _rs14 = c.V0;
                        c.V0 = c.V0 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(1)), c.V0, _rs14);
                        b.WriteU32(c.A1 + 0u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 0u, c.V0);
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        b.WriteU32(c.A2 + 32u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 + 32u, c.V0);
                        b.WriteU32(c.A2 + 36u, c.S2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.A2 + 36u, c.S2);
                    }
                }
                uint _rt12 = c.T0;
                // T0 moves to the next 4-byte entry pointer while A3 counts entries against the
                // count in T1.
                c.T0 = c.T0 + 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, unchecked((short)(4)), c.T0, _rt12);
                uint _rt13 = c.A3;
                c.A3 = c.A3 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)(1)), c.A3, _rt13);
            }
            c.V1 = b.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 16u, c.V1);
            c.V0 = b.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 32u, c.V0);
            uint _rs15 = c.V0;
            uint _rt14 = c.V1;
            c.V0 = (int)_rs15 < (int)_rt14 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _rs15, _rt14);
            bool scanUnits = true;
            // The second pass runs if slot 0 or slot 1 is still below its quota by the second
            // tally. It is skipped only when both are full.
            if (c.V0 != 0u) {
                c.A3 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            } else {
                c.A3 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                c.V1 = b.ReadU32(c.SP + 20u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 20u, c.V1);
                c.V0 = b.ReadU32(c.SP + 36u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 36u, c.V0);
                uint _rs16 = c.V0;
                uint _rt15 = c.V1;
                c.V0 = (int)_rs16 < (int)_rt15 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _rs16, _rt15);
                if (c.V0 == 0u) {
                    scanUnits = false;
                }
            }
            if (scanUnits) {
                c.T1 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                // The count and table base are loaded again because the first loop left these
                // registers holding other values.
                c.T1 = b.ReadU32(c.T1 - 9472u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.T1 - 9472u, c.T1);
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint _rt16 = c.V0;
                c.T4 = c.V0 - 9836u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 2, unchecked((short)(-9836)), c.T4, _rt16);
                c.T3 = 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(11, c.T3);
                c.T2 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint _rt17 = c.V0;
                c.T0 = c.V0 + 3448u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, unchecked((short)(3448)), c.T0, _rt17);
                while (true) {
                    Interrupts.Poll(c, m);
                    uint _rs17 = c.A3;
                    uint _rt18 = c.T1;
                    c.V0 = (int)_rs17 < (int)_rt18 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 9, c.V0, _rs17, _rt18);
                    if (c.V0 == 0u) break;
                    c.V0 = b.ReadU32(c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 0u, c.V0);
                    c.V1 = b.ReadU32(c.V0 + 596u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 596u, c.V1);
                    c.V0 = b.ReadU32(c.V0 + 1392u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 1392u, c.V0);
                    uint _rt19 = c.V1;
                    c.V1 = c.V1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, _rt19);
                    uint _rs18 = c.V1;
                    uint _rt20 = c.T4;
                    c.V1 = _rs18 + _rt20;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 12, c.V1, _rs18, _rt20);
                    uint _rs19 = c.V0;
                    c.V0 = c.V0 & 12u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)(12)), c.V0, _rs19);
                    c.A2 = b.ReadU32(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 0u, c.A2);
                    // Second pass: masked flags must equal 8, so bit 8 is set and bit 4 is clear.
                    // Structures already in state 2 are skipped.
                    if (c.V0 == c.T3) {
                        c.V0 = b.ReadU32(c.A2 + 32u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 32u, c.V0);
                        if (c.V0 == c.T2) {
                            uint _rsp6 = c.SP;
                            c.V0 = c.SP + 32u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)(32)), c.V0, _rsp6);
                        } else {
                            uint _rsp4 = c.SP;
                            c.V0 = c.SP + 32u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)(32)), c.V0, _rsp4);
                            c.V1 = b.ReadU32(c.A2 + 24u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 24u, c.V1);
                            uint _rt21 = c.V1;
                            c.V1 = c.V1 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, _rt21);
                            uint _rs20 = c.SP;
                            uint _rt22 = c.V1;
                            c.A0 = _rs20 + _rt22;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 29, 3, c.A0, _rs20, _rt22);
                            uint _rs21 = c.V0;
                            uint _rt23 = c.V1;
                            c.A1 = _rs21 + _rt23;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 3, c.A1, _rs21, _rt23);
                            // Same quota test, but only the second tally at SP+32+i*4 is raised
                            // here. The first tallies that decide the result are left unchanged by
                            // this pass. Any state other than 2 can be overwritten with 1.
                            c.V0 = b.ReadU32(c.A0 + 16u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 16u, c.V0);
                            c.V1 = b.ReadU32(c.A1 + 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 0u, c.V1);
                            uint _rs22 = c.V1;
                            uint _rt24 = c.V0;
                            c.V0 = (int)_rs22 < (int)_rt24 ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, _rs22, _rt24);
                            if (c.V0 == 0u) {
                                uint _rs23 = c.V1;
                                c.V0 = c.V1 + 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)(1)), c.V0, _rs23);
                            } else {
                                uint _rs24 = c.V1;
                                c.V0 = c.V1 + 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)(1)), c.V0, _rs24);
                                b.WriteU32(c.A1 + 0u, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 0u, c.V0);
                                c.V0 = 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                b.WriteU32(c.A2 + 32u, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 + 32u, c.V0);
                                b.WriteU32(c.A2 + 36u, c.S2);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.A2 + 36u, c.S2);
                            }
                        }
                    }
                    uint _rt34 = c.T0;
                    c.T0 = c.T0 + 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, unchecked((short)(4)), c.T0, _rt34);
                    uint _rt35 = c.A3;
                    c.A3 = c.A3 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)(1)), c.A3, _rt35);
                }
            }
            c.V1 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = b.ReadU32(c.V1 - 9484u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9484u, c.V1);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Reads the same global as the opening gate. A value of 1 skips the third pass, and so
            // does a full slot 1 by its second tally.
            if (c.V1 != c.V0) {
                c.V1 = b.ReadU32(c.SP + 20u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 20u, c.V1);
                c.V0 = b.ReadU32(c.SP + 36u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 36u, c.V0);
                uint _rs25 = c.V0;
                uint _rt25 = c.V1;
                c.V0 = (int)_rs25 < (int)_rt25 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _rs25, _rt25);
                if (c.V0 == 0u) {
                    c.A3 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                } else {
                    c.A3 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                    c.A2 = 2148794368u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                    c.A2 = b.ReadU32(c.A2 - 9472u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 - 9472u, c.A2);
                    c.V0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint _rt26 = c.V0;
                    c.T3 = c.V0 - 9836u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, unchecked((short)(-9836)), c.T3, _rt26);
                    c.T2 = 8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
                    c.T1 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
                    c.T0 = 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                    c.V0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint _rt27 = c.V0;
                    c.A1 = c.V0 + 3448u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, unchecked((short)(3448)), c.A1, _rt27);
                    // Third pass over the same array. A2 holds the count here, and A1 walks the
                    // entry pointers.
                    while (true) {
                        Interrupts.Poll(c, m);
                        uint _rs26 = c.A3;
                        uint _rt28 = c.A2;
                        c.V0 = (int)_rs26 < (int)_rt28 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 6, c.V0, _rs26, _rt28);
                        if (c.V0 == 0u) break;
                        c.V0 = b.ReadU32(c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 0u, c.V0);
                        c.V1 = b.ReadU32(c.V0 + 596u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 596u, c.V1);
                        c.V0 = b.ReadU32(c.V0 + 1392u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 1392u, c.V0);
                        uint _rt29 = c.V1;
                        c.V1 = c.V1 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, _rt29);
                        uint _rs27 = c.V1;
                        uint _rt30 = c.T3;
                        c.V1 = _rs27 + _rt30;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 11, c.V1, _rs27, _rt30);
                        uint _rs28 = c.V0;
                        c.V0 = c.V0 & 12u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)(12)), c.V0, _rs28);
                        c.V1 = b.ReadU32(c.V1 + 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0u, c.V1);
                        // Matches masked flags of 8 with slot index 0 at +24, but the test uses
                        // the slot 1 quota and tally.
                        if (c.V0 == c.T2) {
                            c.V0 = b.ReadU32(c.V1 + 24u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 24u, c.V0);
                            if (c.V0 == 0u) {
                                c.V0 = b.ReadU32(c.SP + 20u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 20u, c.V0);
                                c.A0 = b.ReadU32(c.SP + 36u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 36u, c.A0);
                                uint _rs29 = c.A0;
                                uint _rt31 = c.V0;
                                c.V0 = (int)_rs29 < (int)_rt31 ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, _rs29, _rt31);
                                // Requires the slot 1 tally to be exactly zero and below its
                                // quota. Setting it to 1 then shuts the test, so at most one
                                // structure per call gets state 4 with the object pointer.
                                // Example: quota 2, tally 0 marks the first match, and every later
                                // match fails.
                                if (c.V0 != 0u && c.A0 == 0u) {
                                    b.WriteU32(c.SP + 36u, c.T1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 36u, c.T1);
                                    b.WriteU32(c.V1 + 32u, c.T0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.V1 + 32u, c.T0);
                                    b.WriteU32(c.V1 + 36u, c.S2);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.V1 + 36u, c.S2);
                                }
                            }
                        }
                        uint _rt36 = c.A1;
                        c.A1 = c.A1 + 4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(4)), c.A1, _rt36);
                        uint _rt37 = c.A3;
                        c.A3 = c.A3 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)(1)), c.A3, _rt37);
                    }
                }
            }
            c.V0 = b.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 24u, c.V0);
            c.V1 = b.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 16u, c.V1);
            uint _rs30 = c.V0;
            uint _rt32 = c.V1;
            c.V0 = (int)_rs30 < (int)_rt32 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _rs30, _rt32);
            // Result from the first tallies only, which just the first pass raises. V0 = 1 when
            // both slots reached their quotas. Example: quotas 2 and 1 with tallies 2 and 1 give
            // 1; tallies 2 and 0 give 0.
            if (c.V0 != 0u) {
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            } else {
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                c.V1 = b.ReadU32(c.SP + 28u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 28u, c.V1);
                c.A0 = b.ReadU32(c.SP + 20u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 20u, c.A0);
                uint _rs31 = c.V1;
                uint _rt33 = c.A0;
                c.V1 = (int)_rs31 < (int)_rt33 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 4, c.V1, _rs31, _rt33);
                if (c.V1 == 0u) {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                }
            }
        }
        // The epilogue restores RA and S0 to S2 from the frame and releases 56 bytes. V0 is left
        // alone so the caller reads the result.
        c.RA = b.ReadU32(c.SP + 52u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 52u, c.RA);
        c.S2 = b.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 48u, c.S2);
        c.S1 = b.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 44u, c.S1);
        c.S0 = b.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 40u, c.S0);
        uint _rsp5 = c.SP;
        c.SP = c.SP + 56u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(56)), c.SP, _rsp5);
    }
}
