/*
 * Chooses a new target object for the object passed in A0 and reports in V0 whether one was newly
 * assigned. It works entirely through CpuContext registers and PSMemory words. When the state word
 * at offset 32 is 1, 2 or 4, it returns 0 at once. Otherwise it walks a global entry list and maps
 * each entry through a table to an object. Among objects passing a per-lane node test it keeps the
 * nearest by AIWorld_ApxSplineDistance; if none passes, a second walk keeps the nearest object
 * with a nonzero word at offset 120. The winner goes to
 * AssignToPlayer__10AIHigh_CopP13AIHigh_Player unless it is already the current target at offset
 * 88, and with no winner the current target is cleared.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForNewTarget__10AIHigh_Cop_Orig(CpuContext c, IMemory m) {
        // The cast to PSMemory provides the word read and write methods used throughout; it throws
        // InvalidCastException if m is any other IMemory.
        var b = (PSMemory)m;
        var oldSp = c.SP;
        // Opens a 56-byte frame. Offsets 16 through 48 hold S0–S7 and RA, and the epilogue
        // restores them from the same offsets, so any change here must be mirrored there.
        c.SP = c.SP - 56u;
        // Each PgxpCpu call mirrors the register or memory step just done, passing register
        // numbers (29 for SP, 20 for S4 and so on) and the resulting values.
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -56, c.SP, oldSp); }
        b.WriteU32(c.SP + 32u, c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 32u, c.S4); }
        // S4 keeps the incoming object pointer for the whole call, because A0 is reused as a flag
        // and as a call argument.
        c.S4 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 4, c.S4); }
        b.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 28u, c.S3); }
        // S3 holds the chosen object; 0 means no winner yet, and every later branch tests it.
        c.S3 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 0, c.S3); }
        b.WriteU32(c.SP + 36u, c.S5);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 36u, c.S5); }
        // S5 holds the smallest distance found so far. It starts at this large constant, so only
        // distances strictly below it are accepted.
        c.S5 = 655360000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(21, c.S5); }
        c.V0 = 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        b.WriteU32(c.SP + 48u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 48u, c.RA); }
        b.WriteU32(c.SP + 44u, c.S7);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(23, c.SP + 44u, c.S7); }
        b.WriteU32(c.SP + 40u, c.S6);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 40u, c.S6); }
        b.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24u, c.S2); }
        b.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
        b.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
        // V1 is the state word at offset 32. S7 is the current target at offset 88, kept to
        // compare with the winner after the search.
        c.V1 = b.ReadU32(c.S4 + 32u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S4 + 32u, c.V1); }
        c.S7 = b.ReadU32(c.S4 + 88u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.S4 + 88u, c.S7); }
        bool stateMatches;
        // States 1, 4 and 2 all set stateMatches. Any other state leaves A0 at 0 (copied from S3),
        // so the search below runs.
        if (c.V1 == c.V0) {
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
            stateMatches = true;
        } else {
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
            c.V0 = 4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            if (c.V1 == c.V0) {
                c.V0 = 2u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                stateMatches = true;
            } else {
                c.V0 = 2u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                stateMatches = c.V1 == c.V0;
            }
        }
        if (stateMatches) {
            c.A0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
        }
        // A matched state returns V0 = 0 with no further memory reads or writes, leaving the
        // target as it is.
        if (c.A0 != 0u) {
            c.V0 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
        } else {
            c.V0 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
            // S2 counts entries, S6 is the base of the object table and S1 walks the entry list 4
            // bytes at a time. Both bases are fixed addresses built from an upper half plus a
            // signed offset.
            c.S2 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            var tableHi = c.V0;
            unchecked { c.S6 = c.V0 - 9836u; }
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(22, 2, -9836, c.S6, tableHi); }
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            var listHi = c.V0;
            unchecked { c.S1 = c.V0 + 3268u; }
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 2, 3268, c.S1, listHi); }
            while (true) {
                // Interrupts are polled on every pass, and the entry count is re-read from memory
                // each time. A count changed during a poll or during the distance call therefore
                // takes effect at the next test.
                Interrupts.Poll(c, m);
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V0 = b.ReadU32(c.V0 - 9492u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 9492u, c.V0); }
                var index = c.S2;
                var count = c.V0;
                // This is a signed compare, so a count of 0 or a negative count ends the loop
                // before any entry is read.
                c.V0 = (int)index < (int)count ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 18, 2, c.V0, index, count); }
                if (c.V0 == 0u) break;
                // Each entry's word at offset 596 is a slot index. Slot × 4 plus the table base
                // gives the address of the object pointer; for example, slot 3 reads table base +
                // 12.
                c.V0 = b.ReadU32(c.S1);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1, c.V0); }
                c.V0 = b.ReadU32(c.V0 + 596u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 596u, c.V0); }
                var slot = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, slot); }
                var offset = c.V0;
                var table = c.S6;
                // unchecked keeps this 32-bit address arithmetic wrapping, as the emulated CPU
                // does, instead of throwing in a checked build.
                unchecked { c.V0 = offset + table; }
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 22, c.V0, offset, table); }
                c.S0 = b.ReadU32(c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.V0, c.S0); }
                c.V0 = b.ReadU32(c.S0 + 120u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 120u, c.V0); }
                // When the object's word at offset 120 is zero, the lane limit V1 is 0, so only a
                // negative node value can pass the test below.
                if (c.V0 == 0u) {
                    c.V1 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
                } else {
                    c.V1 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
                    // Otherwise the limit comes from the array at the object's offset-156 pointer,
                    // indexed by the word at offset 24 of S4 times 4.
                    c.V0 = b.ReadU32(c.S4 + 24u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S4 + 24u, c.V0); }
                    c.V1 = b.ReadU32(c.S0 + 156u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 156u, c.V1); }
                    var laneIndex = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, laneIndex); }
                    var laneBase = c.V1;
                    var laneOffset = c.V0;
                    unchecked { c.V1 = laneBase + laneOffset; }
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, laneBase, laneOffset); }
                    c.V1 = b.ReadU32(c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1, c.V1); }
                }
                // The node value is the object's word at offset 112 + 4 × index, using the same
                // offset-24 index as the limit.
                c.V0 = b.ReadU32(c.S4 + 24u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S4 + 24u, c.V0); }
                c.A0 = b.ReadU32(c.S4 + 88u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S4 + 88u, c.A0); }
                var nodeIndex = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, nodeIndex); }
                var carBase = c.S0;
                var nodeOffset = c.V0;
                unchecked { c.V0 = carBase + nodeOffset; }
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 16, 2, c.V0, carBase, nodeOffset); }
                c.V0 = b.ReadU32(c.V0 + 112u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 112u, c.V0); }
                // Only for the current target, the node value is lowered by 1, so it also passes
                // when node equals limit. Node 5 with limit 5 fails for other objects but gives 4
                // < 5 for the current target.
                if (c.A0 != 0u && c.A0 == c.S0) {
                    var limit = c.V0;
                    unchecked { c.V0 = limit - 1u; }
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, limit); }
                }
                var node = c.V0;
                var lane = c.V1;
                c.V0 = (int)node < (int)lane ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, node, lane); }
                // Only objects whose node is below the limit get a distance, computed from the
                // first word of S4 and the first word of the object.
                if (c.V0 != 0u) {
                    c.A0 = b.ReadU32(c.S4);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S4, c.A0); }
                    c.A1 = b.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0, c.A1); }
                    // RA is loaded with a fixed return address before each call. The caller's own
                    // RA is restored from the frame at the end regardless.
                    c.RA = 2147901124u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    AIWorld_ApxSplineDistance__FP8Car_tObjT0(c, m);
                    // Takes the absolute value of the signed result, so -300 becomes 300 before
                    // the comparison.
                    if ((c.V0 & 0x80000000u) == 0u) {
                        c.V1 = c.V0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
                    } else {
                        c.V1 = c.V0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
                        var zero = 0u;
                        var negated = c.V1;
                        unchecked { c.V1 = zero - negated; }
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 0, 3, c.V1, zero, negated); }
                    }
                    var distance = c.V1;
                    var best = c.S5;
                    c.V0 = (uint)((int)distance < (int)best ? 1u : 0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 21, c.V0, distance, best); }
                    // Only a strictly smaller distance wins, so on equal distances the earlier
                    // list entry stays chosen.
                    if (c.V0 != 0u) {
                        c.S5 = c.V1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 3, c.S5); }
                        c.S3 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 16, c.S3); }
                    }
                }
                // Cursor and counter advance together; the counter bounds the list reads, so both
                // must move in step.
                var cursor = c.S1;
                unchecked { c.S1 = c.S1 + 4u; }
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 4, c.S1, cursor); }
                var counter = c.S2;
                unchecked { c.S2 = c.S2 + 1u; }
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, 1, c.S2, counter); }
            }
            // A second pass runs only when the first found nothing. S5 is still the starting
            // constant then, because it changes only together with S3.
            if (c.S3 != 0u) {
                c.S2 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
            } else {
                c.S2 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                var retryTableHi = c.V0;
                unchecked { c.S6 = c.V0 - 9836u; }
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(22, 2, -9836, c.S6, retryTableHi); }
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                var retryListHi = c.V0;
                unchecked { c.S1 = c.V0 + 3268u; }
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 2, 3268, c.S1, retryListHi); }
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = 2148794368u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    c.V0 = b.ReadU32(c.V0 - 9492u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 9492u, c.V0); }
                    var index = c.S2;
                    var count = c.V0;
                    c.V0 = (int)index < (int)count ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 18, 2, c.V0, index, count); }
                    if (c.V0 == 0u) break;
                    c.V0 = b.ReadU32(c.S1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1, c.V0); }
                    c.V0 = b.ReadU32(c.V0 + 596u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 596u, c.V0); }
                    var slot = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, slot); }
                    var offset = c.V0;
                    var table = c.S6;
                    unchecked { c.V0 = offset + table; }
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 22, c.V0, offset, table); }
                    c.S0 = b.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.V0, c.S0); }
                    // Unlike the first pass there is no node/limit filter, so every entry gets a
                    // distance. The offset-120 test is applied only after a distance beats the
                    // best.
                    c.A0 = b.ReadU32(c.S4);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S4, c.A0); }
                    c.A1 = b.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0, c.A1); }
                    c.RA = 2147901260u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    AIWorld_ApxSplineDistance__FP8Car_tObjT0(c, m);
                    if ((c.V0 & 0x80000000u) == 0u) {
                        c.V1 = c.V0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
                    } else {
                        c.V1 = c.V0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
                        var zero = 0u;
                        var negated = c.V1;
                        unchecked { c.V1 = zero - negated; }
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 0, 3, c.V1, zero, negated); }
                    }
                    var distance = c.V1;
                    var best = c.S5;
                    c.V0 = (uint)((int)distance < (int)best ? 1u : 0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 21, c.V0, distance, best); }
                    if (c.V0 != 0u) {
                        c.V0 = b.ReadU32(c.S0 + 120u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 120u, c.V0); }
                        if (c.V0 != 0u) {
                            c.S5 = c.V1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 3, c.S5); }
                            c.S3 = c.S0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 16, c.S3); }
                        }
                    }
                    var cursor = c.S1;
                    unchecked { c.S1 = c.S1 + 4u; }
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 4, c.S1, cursor); }
                    var counter = c.S2;
                    unchecked { c.S2 = c.S2 + 1u; }
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, 1, c.S2, counter); }
                }
            }
            bool assigned = false;
            // A winner equal to the current target in S7 makes no call and falls through to return
            // 0.
            if (c.S3 != 0u) {
                if (c.S3 == c.S7) {
                    c.A0 = c.S4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 20, c.A0); }
                } else {
                    c.A0 = c.S4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 20, c.A0); }
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 19, c.A1); }
                    c.RA = 2147901344u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    // After assigning, the code follows the winner's offset-156 array, indexed by
                    // the offset-24 value of S4. The word at offset 24 of that element is stored
                    // at offset 104 of S4, and V0 = 1 reports a new target.
                    AssignToPlayer__10AIHigh_CopP13AIHigh_Player(c, m);
                    c.V0 = b.ReadU32(c.S4 + 24u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S4 + 24u, c.V0); }
                    c.V1 = b.ReadU32(c.S3 + 156u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S3 + 156u, c.V1); }
                    var laneIndex = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, laneIndex); }
                    var laneBase = c.V1;
                    var laneOffset = c.V0;
                    unchecked { c.V1 = laneBase + laneOffset; }
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, laneBase, laneOffset); }
                    c.V1 = b.ReadU32(c.V1 + 24u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 24u, c.V1); }
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    b.WriteU32(c.S4 + 104u, c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S4 + 104u, c.V1); }
                    assigned = true;
                }
            }
            if (!assigned) {
                // If nothing was assigned and there is no current target, the result is 0. With a
                // current target and a winner, the two are equal here and the result is 0. With a
                // current target and no winner, AssignToPlayer is called with 0 to drop it, and
                // the result is still 0.
                if (c.S7 == 0u) {
                    c.V0 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                } else {
                    c.V0 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                    if (c.S3 != 0u) {
                        c.A0 = c.S4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 20, c.A0); }
                    } else {
                        c.A0 = c.S4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 20, c.A0); }
                        c.A1 = 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                        c.RA = 2147901400u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        AssignToPlayer__10AIHigh_CopP13AIHigh_Player(c, m);
                        c.V0 = 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                    }
                }
            }
        }
        // Restores RA and S0–S7 from the prologue offsets and pops the 56-byte frame, leaving V0
        // untouched as the result.
        c.RA = b.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 48u, c.RA); }
        c.S7 = b.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 44u, c.S7); }
        c.S6 = b.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 40u, c.S6); }
        c.S5 = b.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 36u, c.S5); }
        c.S4 = b.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 32u, c.S4); }
        c.S3 = b.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28u, c.S3); }
        c.S2 = b.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24u, c.S2); }
        c.S1 = b.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
        c.S0 = b.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
        var frameSp = c.SP;
        unchecked { c.SP = c.SP + 56u; }
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 56, c.SP, frameSp); }
    }
}
