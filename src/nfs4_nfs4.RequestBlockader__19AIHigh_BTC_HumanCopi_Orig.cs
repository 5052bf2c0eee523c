/*
 * Decides whether an AI cop object voices a request, and records the outcome in the word at
 * object+120. RequestBlockader first filters on the word at +96. It then uses a flag to pick
 * vtable slots and table entries, and forms a score from them. It compares that score with the gap
 * between a global word and the word at +116. If the request plays, it writes state 2 or 3 to
 * +120. Otherwise it plays a fallback speech. CheckForWingmanRequest_Orig turns state 1 at +120
 * into 4 and reports the hit in V0. All registers live in CpuContext and every memory access goes
 * through PSMemory, with each step mirrored to PGXP when CpuTracking is on.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Decides whether a request speech plays and records the request state. A0 is the object,
        /// kept in S0, and A1 is a flag, kept in S1. The flag picks between two sets of speech
        /// slots and table entries. The 32-byte frame holds the saved S0, S1 and RA at SP+16, +20
        /// and +24.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void RequestBlockader__19AIHigh_BTC_HumanCopi_Orig(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if any other IMemory implementation is passed.
            var mem = (PSMemory)m;
            // orig_sp exists only so the PGXP call can record both the old and the new SP. The
            // epilogue restores SP by adding 32 back, not by reading this variable.
            var orig_sp = (c).SP;
            (c).SP = (uint)((int)((c).SP) + -32);
            // Each PGXP call repeats the operation just done, using MIPS register numbers (29 is
            // SP, 16 S0, 17 S1, 31 RA, 2 V0), so the tracker sees the same sequence as the
            // registers. Keep each call next to the operation it mirrors.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, (c).SP, orig_sp);
            // S0 is saved before it is overwritten with A0. The epilogue reloads RA, S1 and S0
            // from these same offsets, so an offset changed here must also be changed there.
            mem.WriteU32(((c).SP + 16), (c).S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, ((c).SP + 16), (c).S0);
            (c).S0 = (c).A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, (c).S0);
            mem.WriteU32(((c).SP + 24), (c).RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, ((c).SP + 24), (c).RA);
            mem.WriteU32(((c).SP + 20), (c).S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, ((c).SP + 20), (c).S1);
            (c).V0 = mem.ReadU32(((c).S0 + 96));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ((c).S0 + 96), (c).V0);
            // The subtract-then-unsigned-compare tests whether +96 is 3 or 4 in one step. For
            // example, 3 becomes 0 and 4 becomes 1, and both are below 2. A value of 2 becomes
            // 0xFFFFFFFF, which is not below 2, so it continues.
            var orig_V0 = (c).V0;
            (c).V0 = (uint)((int)((c).V0) + -3);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -3, (c).V0, orig_V0);
            var orig_V0_2 = (c).V0;
            (c).V0 = ((c).V0 < (2) ? 1u : 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 2, (c).V0, orig_V0_2);
            // When +96 is 3 or 4, only S1 is loaded and control drops to the epilogue. No speech
            // plays and +120 is left untouched.
            if ((c).V0 != 0)
            {
                (c).S1 = (c).A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, (c).S1);
            }
            else
            {
                (c).S1 = (c).A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, (c).S1);
                // A nonzero flag uses vtable slot +88/+92, table offset 472 and entry field +24. A
                // zero flag uses +80/+84, 476 and +20. Both paths leave a 64-scaled value in V1
                // and an entry value in V0 for the sum below.
                if ((c).S1 != 0)
                {
                    (c).A0 = mem.ReadU32(((c).S0));
                    // Mobile__6SpeechP8Car_tObj receives the word at object+0 in A0. Its V0 result
                    // is then treated as an object whose pointer at +76 leads to the halfword and
                    // word pair used for the next call.
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, ((c).S0), (c).A0);
                    (c).RA = 2147870020u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, (c).RA);
                    Mobile__6SpeechP8Car_tObj(c, m);
                    (c).V1 = mem.ReadU32(((c).V0 + 76));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, ((c).V0 + 76), (c).V1);
                    (c).A0 = unchecked((uint)(short)mem.ReadU16(((c).V1 + 88)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, ((c).V1 + 88), (c).A0);
                    (c).V1 = mem.ReadU32(((c).V1 + 92));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, ((c).V1 + 92), (c).V1);
                    // The signed halfword from +88 is added to the returned object, and the sum
                    // becomes A0 for the dispatched call. For example, an object at 8192 with an
                    // adjustment of -4 is passed as 8188.
                    var obj_Speech_20 = (c).V0;
                    var _a_20 = (c).A0;
                    (c).A0 = (uint)((int)obj_Speech_20 + (int)_a_20);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 4, (c).A0, obj_Speech_20, _a_20);
                    (c).RA = 2147870048u;
                    // The target is an address read from guest memory, so it goes through the
                    // runtime dispatcher rather than a direct C# call.
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, (c).V1);
                    (c).A1 = 2148597760u;
                    // After the dispatched call, V0 is replaced by the +100 word below. A1 and A0
                    // become two bases built from the same upper half, one plus 17572 and one plus
                    // -3880.
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, (c).A1);
                    var orig_A1 = (c).A1;
                    (c).A1 = (uint)((int)((c).A1) + 17572);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 17572, (c).A1, orig_A1);
                    (c).A0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, (c).A0);
                    (c).V0 = mem.ReadU32(((c).S0 + 100));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ((c).S0 + 100), (c).V0);
                    var orig_A0 = (c).A0;
                    (c).A0 = (uint)((int)((c).A0) + -3880);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -3880, (c).A0, orig_A0);
                    (c).V1 = ((c).V0 << 1);
                    // The shift-and-add steps from here to the next Sll turn the +100 word into a
                    // 52-byte row offset. The steps give 2x, then 3x, then 12x, then 13x, then
                    // 52x. For example, a +100 value of 2 gives 104.
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, (c).V1, (c).V0);
                    var orig_V1 = (c).V1;
                    (c).V1 = (uint)((int)((c).V1) + (int)((c).V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, (c).V1, orig_V1, (c).V0);
                    var orig_V1_2 = (c).V1;
                    (c).V1 = (2) < 32 ? (c).V1 << (2) : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, (c).V1, orig_V1_2);
                    var orig_V1_3 = (c).V1;
                    (c).V1 = (uint)((int)((c).V1) + (int)((c).V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, (c).V1, orig_V1_3, (c).V0);
                    var orig_V1_4 = (c).V1;
                    (c).V1 = (2) < 32 ? (c).V1 << (2) : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, (c).V1, orig_V1_4);
                    // V1 becomes the A1 base plus the row offset. This must happen before the next
                    // load, because that load replaces A1 with the word at base+8, which would
                    // lose the base.
                    var nfs4__ObjSpeechRomLoad_26 = (c).V1;
                    var _a_26 = (c).A1;
                    (c).V1 = (uint)((int)((c).V1) + (int)((c).A1));
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, (c).V1, nfs4__ObjSpeechRomLoad_26, _a_26);
                    (c).A1 = mem.ReadU32(((c).A1 + 8));
                    // A1 now holds the word at base+8, which serves as a second index into the
                    // table based at A0.
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, ((c).A1 + 8), (c).A1);
                    (c).V1 = mem.ReadU32(((c).V1 + 472));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, ((c).V1 + 472), (c).V1);
                    // These steps give 8x, minus 1x to make 7x, then times 4, so V0 = 28 * A1. For
                    // example, an A1 of 3 gives 84. That is added to A0, and the entry field at
                    // +24 is read.
                    var orig_A1_32 = (c).A1;
                    (c).V0 = (3) < 32 ? (c).A1 << (3) : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 3, (c).V0, orig_A1_32);
                    var orig_V0_33 = (c).V0;
                    var orig_A1_33 = (c).A1;
                    (c).V0 = (uint)((int)((c).V0) - (int)((c).A1));
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, (c).V0, orig_V0_33, orig_A1_33);
                    var orig_V0_34 = (c).V0;
                    (c).V0 = (2) < 32 ? (c).V0 << (2) : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, (c).V0, orig_V0_34);
                    var orig_V0_35 = (c).V0;
                    (c).V0 = (uint)((int)((c).V0) + (int)((c).A0));
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, (c).V0, orig_V0_35, (c).A0);
                    (c).V0 = mem.ReadU32(((c).V0 + 24));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ((c).V0 + 24), (c).V0);
                    // The entry read from row+472 is scaled by 64. For example, 5 becomes 320.
                    // This is the V1 term of the score sum below.
                    var orig_V1_49 = (c).V1;
                    (c).V1 = (6) < 32 ? (c).V1 << (6) : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 6, (c).V1, orig_V1_49);
                }
                else
                {
                    (c).A0 = mem.ReadU32(((c).S0));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, ((c).S0), (c).A0);
                    (c).RA = 2147870140u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, (c).RA);
                    // This branch repeats the nonzero-flag steps with slot +80/+84, table offset
                    // 476 and entry field +20. A change to the row or entry arithmetic in one
                    // branch normally needs the same change in the other.
                    Mobile__6SpeechP8Car_tObj(c, m);
                    (c).V1 = mem.ReadU32(((c).V0 + 76));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, ((c).V0 + 76), (c).V1);
                    (c).A0 = unchecked((uint)(short)mem.ReadU16(((c).V1 + 80)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, ((c).V1 + 80), (c).A0);
                    (c).V1 = mem.ReadU32(((c).V1 + 84));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, ((c).V1 + 84), (c).V1);
                    var obj_Speech_71 = (c).V0;
                    var _a_71 = (c).A0;
                    (c).A0 = (uint)((int)obj_Speech_71 + (int)_a_71);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 4, (c).A0, obj_Speech_71, _a_71);
                    (c).RA = 2147870168u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, (c).V1);
                    (c).A1 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, (c).A1);
                    var orig_A1_56 = (c).A1;
                    (c).A1 = (uint)((int)((c).A1) + 17572);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 17572, (c).A1, orig_A1_56);
                    (c).A0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, (c).A0);
                    (c).V0 = mem.ReadU32(((c).S0 + 100));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ((c).S0 + 100), (c).V0);
                    var orig_A0_62 = (c).A0;
                    (c).A0 = (uint)((int)((c).A0) + -3880);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -3880, (c).A0, orig_A0_62);
                    (c).V1 = ((c).V0 << 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, (c).V1, (c).V0);
                    var orig_V1_78 = (c).V1;
                    (c).V1 = (uint)((int)((c).V1) + (int)((c).V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, (c).V1, orig_V1_78, (c).V0);
                    var orig_V1_79 = (c).V1;
                    (c).V1 = (2) < 32 ? (c).V1 << (2) : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, (c).V1, orig_V1_79);
                    var orig_V1_81 = (c).V1;
                    (c).V1 = (uint)((int)((c).V1) + (int)((c).V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, (c).V1, orig_V1_81, (c).V0);
                    var orig_V1_83 = (c).V1;
                    (c).V1 = (2) < 32 ? (c).V1 << (2) : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, (c).V1, orig_V1_83);
                    var nfs4__ObjSpeechRomLoad_87 = (c).V1;
                    var _a_87 = (c).A1;
                    (c).V1 = (uint)((int)((c).V1) + (int)((c).A1));
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, (c).V1, nfs4__ObjSpeechRomLoad_87, _a_87);
                    (c).A1 = mem.ReadU32(((c).A1 + 8));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, ((c).A1 + 8), (c).A1);
                    (c).V1 = mem.ReadU32(((c).V1 + 476));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, ((c).V1 + 476), (c).V1);
                    var orig_A1_93 = (c).A1;
                    (c).V0 = (3) < 32 ? (c).A1 << (3) : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 3, (c).V0, orig_A1_93);
                    var orig_V0_94 = (c).V0;
                    var orig_A1_94 = (c).A1;
                    (c).V0 = (uint)((int)((c).V0) - (int)((c).A1));
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, (c).V0, orig_V0_94, orig_A1_94);
                    var orig_V0_95 = (c).V0;
                    (c).V0 = (2) < 32 ? (c).V0 << (2) : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, (c).V0, orig_V0_95);
                    var orig_V0_96 = (c).V0;
                    (c).V0 = (uint)((int)((c).V0) + (int)((c).A0));
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, (c).V0, orig_V0_96, (c).A0);
                    (c).V0 = mem.ReadU32(((c).V0 + 20));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ((c).V0 + 20), (c).V0);
                    var orig_V1_109 = (c).V1;
                    (c).V1 = (6) < 32 ? (c).V1 << (6) : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 6, (c).V1, orig_V1_109);
                }
                // This stays false unless the request speech played and +120 was written. While it
                // is false, the fallback speech slot +24/+28 plays at the end.
                var requestStateSet = false;
                (c).A0 = mem.ReadU32(((c).S0 + 116));
                // The +116 word stays in A0 for the subtraction below, and it is tested for zero
                // first.
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, ((c).S0 + 116), (c).A0);
                // A zero word at +116 skips the timing test and goes straight to the fallback
                // speech.
                if ((c).A0 == 0)
                {
                    var obj_Actor_114 = (c).V1;
                    var nfs4__ObjSpeechObjDataLoad_114 = (c).V0;
                    (c).V1 = (uint)((int)obj_Actor_114 + (int)nfs4__ObjSpeechObjDataLoad_114);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, (c).V1, obj_Actor_114, nfs4__ObjSpeechObjDataLoad_114);
                }
                else
                {
                    // The score is the 64-scaled table value plus the entry value from V0. For
                    // example, 320 plus 40 gives 360.
                    var obj_Actor_116 = (c).V1;
                    var nfs4__ObjSpeechObjDataLoad_116 = (c).V0;
                    (c).V1 = (uint)((int)obj_Actor_116 + (int)nfs4__ObjSpeechObjDataLoad_116);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, (c).V1, obj_Actor_116, nfs4__ObjSpeechObjDataLoad_116);
                    // A sum of zero or less also falls back.
                    if ((int)((c).V1) <= (int)((uint)0))
                    {
                        (c).V0 = 2148663296u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, (c).V0);
                    }
                    else
                    {
                        (c).V0 = 2148663296u;
                        // Both sign outcomes load the same upper half into V0. Only a positive
                        // score goes on to read the global word at V0-3224.
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, (c).V0);
                        (c).V0 = mem.ReadU32(((c).V0 - 3224));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ((c).V0 - 3224), (c).V0);
                        // V0 becomes the global word minus the +116 word. For example, 1500 minus
                        // 1000 gives a gap of 500.
                        var orig_V0_124 = (c).V0;
                        var orig_A0_124 = (c).A0;
                        (c).V0 = (uint)((int)((c).V0) - (int)((c).A0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, (c).V0, orig_V0_124, orig_A0_124);
                        // The request is only considered when the score is below the gap, using a
                        // signed compare. A score of 360 against a gap of 500 passes. A score of
                        // 640 fails and leads to the fallback speech.
                        var orig_V1_126 = (c).V1;
                        var orig_V0_126 = (c).V0;
                        (c).V0 = ((int)(orig_V1_126) < (int)(orig_V0_126)) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, (c).V0, orig_V1_126, orig_V0_126);
                        // A score equal to or above the gap skips the +120 check and ends at the
                        // fallback speech.
                        if ((c).V0 == 0)
                        {
                            (c).V0 = 5u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, (c).V0);
                        }
                        else
                        {
                            (c).V0 = 5u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, (c).V0);
                            (c).V1 = mem.ReadU32(((c).S0 + 120));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, ((c).S0 + 120), (c).V1);
                            // State 5 at +120 blocks the request, and the fallback speech plays
                            // instead.
                            if ((c).V1 != (c).V0)
                            {
                                (c).RA = 2147870316u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, (c).RA);
                                // Dispatch__6Speech returns the object in V0. Its pointer at +76
                                // then gives the adjustment at +32 and the target at +36 for the
                                // request speech.
                                Dispatch__6Speech(c, m);
                                (c).V1 = mem.ReadU32(((c).V0 + 76));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, ((c).V0 + 76), (c).V1);
                                (c).A0 = unchecked((uint)(short)mem.ReadU16(((c).V1 + 32)));
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, ((c).V1 + 32), (c).A0);
                                (c).V1 = mem.ReadU32(((c).V1 + 36));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, ((c).V1 + 36), (c).V1);
                                // As in the earlier calls, the adjusted object pointer is passed
                                // in A0 and the target comes from V1.
                                var obj_Speech_160 = (c).V0;
                                var _a_160 = (c).A0;
                                (c).A0 = (uint)((int)obj_Speech_160 + (int)_a_160);
                                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 4, (c).A0, obj_Speech_160, _a_160);
                                (c).RA = 2147870344u;
                                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, (c).V1);
                                // A zero flag records 2 at +120, and a nonzero flag records 3.
                                if ((c).S1 == 0)
                                {
                                    (c).V0 = 3u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, (c).V0);
                                    (c).V0 = 2u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, (c).V0);
                                    mem.WriteU32(((c).S0 + 120), (c).V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ((c).S0 + 120), (c).V0);
                                }
                                else
                                {
                                    (c).V0 = 3u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, (c).V0);
                                    mem.WriteU32(((c).S0 + 120), (c).V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ((c).S0 + 120), (c).V0);
                                }
                                // Setting the flag here is what keeps the fallback block below
                                // from also playing after the request speech.
                                requestStateSet = true;
                            }
                        }
                    }
                }
                // This point is reached when +116 is zero, when the score is zero or less, when
                // the score is not below the gap, or when +120 already holds 5.
                if (!requestStateSet)
                {
                    (c).RA = 2147870380u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, (c).RA);
                    // The fallback call resolves through Dispatch__6Speech again, this time using
                    // the adjustment at +24 and the target at +28 of the vtable.
                    Dispatch__6Speech(c, m);
                    (c).V1 = mem.ReadU32(((c).V0 + 76));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, ((c).V0 + 76), (c).V1);
                    (c).A0 = unchecked((uint)(short)mem.ReadU16(((c).V1 + 24)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, ((c).V1 + 24), (c).A0);
                    (c).V1 = mem.ReadU32(((c).V1 + 28));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, ((c).V1 + 28), (c).V1);
                    var obj_Speech_185 = (c).V0;
                    var _a_185 = (c).A0;
                    (c).A0 = (uint)((int)obj_Speech_185 + (int)_a_185);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 4, (c).A0, obj_Speech_185, _a_185);
                    (c).RA = 2147870408u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, (c).V1);
                }
            }
            (c).RA = mem.ReadU32(((c).SP + 24));
            // The three registers are reloaded from the offsets used at entry, and then SP is
            // moved back by the same 32 bytes. The hook-free path depends on S0 and S1 being
            // restored for the caller.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, ((c).SP + 24), (c).RA);
            (c).S1 = mem.ReadU32(((c).SP + 20));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, ((c).SP + 20), (c).S1);
            (c).S0 = mem.ReadU32(((c).SP + 16));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, ((c).SP + 16), (c).S0);
            var orig_SP = (c).SP;
            (c).SP = (uint)((int)((c).SP) + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, (c).SP, orig_SP);
        }

        /// <summary>
        /// When slot 128 holds a hook, the hook runs in place of the original and the original is
        /// never called, so the hook's register results stand as the return. The index read below
        /// equals the HookSlot number.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(128)]
        public static void CheckForWingmanRequest__19AIHigh_BTC_HumanCop(CpuContext c, IMemory m)
        {
            // The slot is read on every call, so a hook installed or cleared at run time takes
            // effect from the next call onward.
            var __hook = __HookSlots[128];
            if (__hook != null) { __hook(c, m); return; }
            CheckForWingmanRequest__19AIHigh_BTC_HumanCop_Orig(c, m);
        }

        /// <summary>
        /// This is a leaf routine with no stack frame. When +120 is 1 it writes 4 there and returns
        /// 1 in V0. Otherwise it returns 0 and leaves +120 unchanged. A second call after a hit
        /// returns 0, because the state is then 4.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CheckForWingmanRequest__19AIHigh_BTC_HumanCop_Orig(CpuContext c, IMemory m)
        {
            // A0 must point at the same kind of object that RequestBlockader writes to. The +120
            // word read here is the state field it sets to 2 or 3 and compares with 5.
            var mem = (PSMemory)m;
            (c).V1 = mem.ReadU32(((c).A0 + 120));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, ((c).A0 + 120), (c).V1);
            (c).V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, (c).V0);
            // V0 is set to 4 before the outcome matters on both paths. Only the equal-to-1 path
            // stores it, and that path then overwrites V0 with 1 as the result.
            if ((c).V1 != (c).V0)
            {
                (c).V0 = 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, (c).V0);
            }
            else
            {
                (c).V0 = 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, (c).V0);
                mem.WriteU32(((c).A0 + 120), (c).V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ((c).A0 + 120), (c).V0);
                (c).V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, (c).V0);
                return;
            }
            (c).V0 = 0u;
            // Register 0 is the MIPS zero register, so the tracker records V0 as a copy of a
            // constant zero.
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, (c).V0);
        }

        /// <summary>
        /// This follows the same hook pattern as above, using slot 129.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(129)]
        public static void CheckForBlockaderRequest__19AIHigh_BTC_HumanCopPi(CpuContext c, IMemory m)
        {
            // As with slot 128, a null entry means no hook is installed, and control falls through
            // to the _Orig routine with the same context and memory.
            var __hook = __HookSlots[129];
            if (__hook != null) { __hook(c, m); return; }
            CheckForBlockaderRequest__19AIHigh_BTC_HumanCopPi_Orig(c, m);
        }
    }
}
