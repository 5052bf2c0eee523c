/*
 * Finds up to A2 nearby cars for audio, keeps them sorted by distance, and matches them against A2
 * consecutive 56-byte slots that start at slot index A1. A dynamic 8-byte-per-entry list is carved
 * out of the stack below the 64-byte frame. Each entry holds a car pointer and a distance. The
 * list is first filled with a "no car" distance, then filled by an insertion scan over the global
 * car pointer list. It is then reconciled with the slots in three passes: keep matching slots,
 * assign new cars to free slots with AudioClc_ResetClosest__FiP8Car_tObji, and reset slots that
 * lost their car. S0–S7 carry loop state across the calls because MIPS callees must preserve the
 * saved registers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AudioClc_GetClosestCars__Fiii_Orig(CpuContext c, IMemory m)
    {
        // All guest loads and stores below go through mem; the cast assumes the runtime passes a
        // PSMemory.
        var mem = (PSMemory)m;
        { uint _3 = c.SP; c.SP = c.SP - 64; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -64, c.SP, _3); }
        // The prologue keeps RA at +60, FP at +56 and S7..S0 at +52..+24 of a 64-byte frame. FP
        // then marks that frame, so the epilogue can still reach the saved registers after SP is
        // lowered again by the dynamic list.
        mem.WriteU32(c.SP + 56, c.FP); if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 56, c.FP);
        // FP is fixed before the dynamic SP adjustment, so FP+16 and FP+68 stay valid however
        // large A2 is.
        c.FP = c.SP; if (Pgxp.CpuTracking) PgxpCpu.Move(30, 29, c.FP);
        mem.WriteU32(c.SP + 52, c.S7); if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 52, c.S7);
        // S7 keeps A0 for the whole call. It picks the 80-byte record used to exclude a car, and
        // it is passed as the third argument to every ResetClosest call.
        c.S7 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(23, 4, c.S7);
        mem.WriteU32(c.SP + 44, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 44, c.S5);
        // S5 is both the list length and the slot count. The next two lines turn it into a byte
        // size, (S5<<6)>>3 = S5*8; for example, S5=4 gives 256>>3 = 32 bytes.
        c.S5 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(21, 6, c.S5);
        { uint _5 = c.S5; c.V0 = c.S5 << 6; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 21, 6, c.V0, _5); };
        { uint _6 = c.V0; c.V0 = c.V0 >> 3; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, _6); };
        // Each Pgxp call mirrors the same register or memory operation into the Pgxp tracker, and
        // only when CpuTracking is on.
        mem.WriteU32(c.SP + 60, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 60, c.RA);
        mem.WriteU32(c.SP + 48, c.S6); if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 48, c.S6);
        mem.WriteU32(c.SP + 40, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 40, c.S4);
        mem.WriteU32(c.SP + 36, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36, c.S3);
        mem.WriteU32(c.SP + 32, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32, c.S2);
        mem.WriteU32(c.SP + 28, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28, c.S1);
        mem.WriteU32(c.SP + 24, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
        { uint _8 = c.SP; uint _9 = c.V0; c.SP = _8 - _9; if (Pgxp.CpuTracking) PgxpCpu.Sub(29, 29, 2, c.SP, _8, _9); };
        // S2 is the shared loop counter, and each phase resets it to zero before using it.
        c.S2 = (uint)(int)0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
        // A1 is spilled to the caller's argument home at FP+68 (frame size 64 plus 4). A1 is
        // overwritten later, and the value is needed again to turn relative slot numbers into
        // absolute slot indices.
        mem.WriteU32(c.FP + 68, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.FP + 68, c.A1);
        { uint _11 = c.A1; c.V1 = c.A1 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 3, c.V1, _11); };
        { uint _12 = c.V1; uint _13 = c.A1; c.V1 = _12 - _13; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 5, c.V1, _12, _13); };
        { uint _14 = c.V1; c.V1 = c.V1 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 3, c.V1, _14); };
        // V1 already holds A1*56, built as ((A1<<3)-A1)<<3; for example, A1=2 gives 14<<3 = 112.
        // Adding this fixed table address gives the address of slot A1 in a table of 56-byte
        // slots.
        c.V0 = 2148597760; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        { uint _17 = c.V0; c.V0 = c.V0 - 2548u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -2548, c.V0, _17); };
        { uint _18 = c.V1; uint _19 = c.V0; c.V1 = _18 + _19; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _18, _19); };
        { uint _21 = c.SP; c.S6 = c.SP + (uint)(int)16; if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 29, 16, c.S6, _21); };
        // FP+16 keeps the address of the first slot for the three later passes. S6 (SP+16) is the
        // first list entry, which lies above the 16-byte outgoing argument area.
        mem.WriteU32(c.FP + 16, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.FP + 16, c.V1);
        // With S5 <= 0 the list has no entries and every later pass that needs the list is
        // skipped. The car scan still runs, but it never inserts anything.
        if ((int)c.S5 > (int)0)
        {
            // Each entry is initialised to pointer 0 plus this large distance. Every range limit
            // in S4 is no greater than this distance, and a car must be strictly below S4 to be
            // inserted, so an empty entry always accepts a car.
            c.A0 = 19660800; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.V1 = c.S6; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 22, c.V1);
            while (true)
            {
                // Each loop iteration polls for pending interrupts, so long scans do not hold off
                // interrupt delivery.
                Interrupts.Poll(c, m);
                mem.WriteU32(c.V1, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1, 0);
                mem.WriteU32(c.V1 + 4, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1 + 4, c.A0);
                { uint _25 = c.S2; c.S2 = c.S2 + (uint)(int)1; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, _25); };
                { uint _28 = c.S2; uint _29 = c.S5; c.V0 = (uint)((int)_28 < (int)_29 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 21, c.V0, _28, _29); };
                // The fill runs exactly S5 times; for example, S5=3 writes entries at S6, S6+8 and
                // S6+16.
                if (c.V0 == 0)
                {
                    break;
                }
                { uint _27 = c.V1; c.V1 = c.V1 + (uint)(int)8; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 8, c.V1, _27); };
            }
            { uint _35 = c.V1; c.V1 = c.V1 + (uint)(int)8; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 8, c.V1, _35); };
            // The counter is cleared again for the car scan.
            c.S2 = (uint)(int)0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
        }
        // S3 walks a list of 4-byte car pointers at this fixed address plus 3232, and S2 counts
        // the cars visited.
        c.V0 = 2148597760; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        { uint _39 = c.V0; c.S3 = c.V0 + (uint)(int)3232; if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, 3232, c.S3, _39); };
        while (true)
        {
            Interrupts.Poll(c, m);
            // The car count is read again from a global word on every iteration, so the loop bound
            // is whatever value that word holds at each check. The scan stops once S2 is no longer
            // less than it, using a signed compare.
            c.V0 = 2148794368; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 - 9496u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9496u, c.V0);
            { uint _46 = c.S2; uint _47 = c.V0; c.V0 = (uint)((int)_46 < (int)_47 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 2, c.V0, _46, _47); };
            if (c.V0 == 0)
            {
                c.T1 = 2148597760; if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                break;
            }
            // The word at +12 of the block at this address plus 17572 chooses the filter. When the
            // word is not 1, the car equal to field 24 of S7's 80-byte record is skipped. When it
            // is 1, cars whose flag word at +608 has the 4 bit set are skipped.
            c.T1 = 2148597760; if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
            { uint _49 = c.T1; c.T1 = c.T1 + (uint)(int)17572; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 17572, c.T1, _49); };
            c.V1 = mem.ReadU32(c.T1 + 12); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T1 + 12, c.V1);
            c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            bool process;
            if (c.V1 != c.V0)
            {
                { uint _57 = c.S7; c.V0 = c.S7 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 23, 2, c.V0, _57); };
                { uint _36 = c.V0; uint _37 = c.S7; c.V0 = _36 + _37; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 23, c.V0, _36, _37); };
                { uint _38 = c.V0; c.V0 = c.V0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, _38); };
                // The record address is the table base minus 2708 plus S7*80, where (S7<<2)+S7 =
                // 5*S7 and shifting left by 4 gives 80*S7. For example, S7=2 gives offset 160, and
                // field 24 is read from there.
                c.T1 = 2148597760; if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                { uint _41 = c.T1; c.T1 = c.T1 - 2708u; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, -2708, c.T1, _41); };
                { uint _42 = c.V0; uint _43 = c.T1; c.V0 = _42 + _43; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 9, c.V0, _42, _43); };
                c.V1 = mem.ReadU32(c.S3); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3, c.V1);
                c.V0 = mem.ReadU32(c.V0 + (uint)(int)24); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + (uint)(int)24, c.V0);
                process = c.V1 != c.V0;
            }
            else
            {
                { uint _55 = c.S7; c.V0 = c.S7 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 23, 2, c.V0, _55); };
                // In this mode the test uses only the current car's flag word at +608.
                c.V0 = mem.ReadU32(c.S3); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3, c.V0);
                c.V0 = mem.ReadU32(c.V0 + (uint)(int)608); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + (uint)(int)608, c.V0);
                { uint _59 = c.V0; c.V0 = c.V0 & 4; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 4, c.V0, _59); };
                process = c.V0 == 0;
            }
            if (process)
            {
                // A0 holds the candidate car pointer. The car is considered only if its byte at
                // +145 is nonzero.
                c.A0 = mem.ReadU32(c.S3); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3, c.A0);
                c.V0 = mem.ReadU8(c.A0 + (uint)(int)145); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 != 0)
                {
                    // The 16 bit of the flag word picks the range limit S4. Without the bit, S4 is
                    // the same large constant used for empty entries. With the bit, S4 is the
                    // smaller constant.
                    c.V0 = mem.ReadU32(c.A0 + (uint)(int)608); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + (uint)(int)608, c.V0);
                    { uint _60 = c.V0; c.V0 = c.V0 & 16; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 16, c.V0, _60); };
                    if (c.V0 == 0)
                    {
                        c.S4 = 19660800; if (Pgxp.CpuTracking) PgxpCpu.Lui(20, c.S4);
                    }
                    else
                    {
                        c.S4 = 19660800; if (Pgxp.CpuTracking) PgxpCpu.Lui(20, c.S4);
                        // This second load replaces the first one, so flagged cars end with the
                        // smaller limit.
                        c.S4 = 3276800; if (Pgxp.CpuTracking) PgxpCpu.Lui(20, c.S4);
                    }
                    // T1 points at a reference position of three words (+0, +4, +8). These are
                    // subtracted from the car's words at +160, +164 and +168.
                    c.T1 = 2148597760; if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                    { uint _64 = c.T1; c.T1 = c.T1 - 2324u; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, -2324, c.T1, _64); };
                    c.V1 = mem.ReadU32(c.A0 + (uint)(int)160); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + (uint)(int)160, c.V1);
                    c.V0 = mem.ReadU32(c.T1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T1, c.V0);
                    c.A1 = mem.ReadU32(c.A0 + (uint)(int)164); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + (uint)(int)164, c.A1);
                    c.A0 = mem.ReadU32(c.A0 + (uint)(int)168); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + (uint)(int)168, c.A0);
                    { uint _67 = c.V1; uint _68 = c.V0; c.A2 = _67 - _68; if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 3, 2, c.A2, _67, _68); };
                    // Each difference is made absolute by negating it when it is negative. The
                    // value 0x80000000 stays negative after negation, because 0 minus it wraps
                    // back to itself.
                    if ((int)c.A2 < (int)0)
                    {
                        { uint _69 = (uint)(int)0; uint _70 = c.A2; c.A2 = _69 - _70; if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 0, 6, c.A2, _69, _70); };
                    }
                    c.V1 = mem.ReadU32(c.T1 + (uint)(int)4); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T1 + (uint)(int)4, c.V1);
                    c.V0 = mem.ReadU32(c.T1 + (uint)(int)8); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T1 + (uint)(int)8, c.V0);
                    { uint _74 = c.A1; uint _75 = c.V1; c.S1 = _74 - _75; if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 5, 3, c.S1, _74, _75); };
                    { uint _76 = c.A0; uint _77 = c.V0; c.V1 = _76 - _77; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 4, 2, c.V1, _76, _77); };
                    // S1 becomes |car[164]-ref[4]| and V1 becomes |car[168]-ref[8]|, with A2
                    // already holding the first axis.
                    if ((int)c.S1 < (int)0)
                    {
                        { uint _78 = (uint)(int)0; uint _79 = c.S1; c.S1 = _78 - _79; if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 0, 17, c.S1, _78, _79); };
                    }
                    if ((int)c.V1 < (int)0)
                    {
                        { uint _80 = (uint)(int)0; uint _81 = c.V1; c.V1 = _80 - _81; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, _80, _81); };
                    }
                    { uint _82 = c.V1; uint _83 = c.A2; c.V0 = (uint)((int)_82 < (int)_83 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 6, c.V0, _82, _83); };
                    // S0 is the larger of V1 and A2 plus a quarter of the smaller. For example,
                    // A2=100 and V1=40 give 100+10 = 110. When the two are equal, the first branch
                    // adds V1 and A2/4. In that branch the first shift is replaced by the second.
                    if (c.V0 == 0)
                    {
                        { uint _84 = c.V1; c.V0 = (uint)((int)c.V1 >> 2); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 2, c.V0, _84); };
                        { uint _87 = c.A2; c.V0 = (uint)((int)c.A2 >> 2); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 6, 2, c.V0, _87); };
                        { uint _88 = c.V1; uint _89 = c.V0; c.S0 = _88 + _89; if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 2, c.S0, _88, _89); };
                    }
                    else
                    {
                        { uint _184 = c.V1; c.V0 = (uint)((int)c.V1 >> 2); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 2, c.V0, _184); };
                        { uint _85 = c.A2; uint _86 = c.V0; c.S0 = _85 + _86; if (Pgxp.CpuTracking) PgxpCpu.Add(16, 6, 2, c.S0, _85, _86); };
                    }
                    // V0 becomes a fixed bound, with the upper half loaded and the low 16 bits set
                    // to all ones. When S0 is above this bound the sound lookup is skipped. When
                    // S0 is at or below it, the car's engine patch is looked up and may be
                    // requested. Both paths end with V0 = (S0 < S4).
                    c.V0 = 26148864; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    { uint _90 = c.V0; c.V0 = c.V0 | 65535; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 65535, c.V0, _90); };
                    { uint _91 = c.V0; uint _92 = c.S0; c.V0 = (uint)((int)_91 < (int)_92 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 16, c.V0, _91, _92); };
                    if (c.V0 != 0)
                    {
                        { uint _93 = c.S0; uint _94 = c.S4; c.V0 = (uint)((int)_93 < (int)_94 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 20, c.V0, _93, _94); };
                    }
                    else
                    {
                        { uint _95 = c.S0; uint _96 = c.S4; c.V0 = (uint)((int)_95 < (int)_96 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 20, c.V0, _95, _96); };
                        // The car's pointer at +648 is dereferenced, and its first word goes as A0
                        // to CopSpeak_GetEnginePatch__Fii with A1=0. The result comes back in V0.
                        c.V0 = mem.ReadU32(c.S3); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3, c.V0);
                        c.V0 = mem.ReadU32(c.V0 + (uint)(int)648); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + (uint)(int)648, c.V0);
                        c.A0 = mem.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0, c.A0);
                        c.A1 = (uint)(int)0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                        // RA is set to this call site's return address before each call, as the
                        // guest calling convention expects.
                        c.RA = 2147969300; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CopSpeak_GetEnginePatch__Fii(c, m);
                        // A negative result means no sound request. Otherwise
                        // AudioCmn_GetAsyncSfx__Fiib is called with (1, result, 0). S0 and S4
                        // survive the call because they are saved registers.
                        if ((int)c.V0 < (int)0)
                        {
                            c.A0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        }
                        else
                        {
                            c.A0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            c.A1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                            c.A2 = (uint)(int)0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                            c.RA = 2147969320; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            AudioCmn_GetAsyncSfx__Fiib(c, m);
                        }
                        { uint _97 = c.S0; uint _98 = c.S4; c.V0 = (uint)((int)_97 < (int)_98 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 20, c.V0, _97, _98); };
                    }
                    // If S0 is not inside the range limit, the car is dropped after a compare
                    // whose result is not used.
                    if (c.V0 == 0)
                    {
                        { uint _99 = c.S0; uint _100 = c.S1; c.V0 = (uint)((int)_99 < (int)_100 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 17, c.V0, _99, _100); };
                    }
                    else
                    {
                        { uint _101 = c.S0; uint _102 = c.S1; c.V0 = (uint)((int)_101 < (int)_102 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 17, c.V0, _101, _102); };
                        // The same max-plus-quarter-min rule folds in the S1 axis. For example,
                        // S0=110 and S1=40 give T0 = 110+10 = 120. When S0 and S1 are equal, T0 =
                        // S0 + S1/4.
                        if (c.V0 == 0)
                        {
                            { uint _103 = c.S0; c.V0 = (uint)((int)c.S0 >> 2); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 16, 2, c.V0, _103); };
                            { uint _185 = c.S1; c.V0 = (uint)((int)c.S1 >> 2); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 17, 2, c.V0, _185); };
                            { uint _186 = c.S0; uint _187 = c.V0; c.T0 = _186 + _187; if (Pgxp.CpuTracking) PgxpCpu.Add(8, 16, 2, c.T0, _186, _187); };
                        }
                        else
                        {
                            { uint _104 = c.S0; c.V0 = (uint)((int)c.S0 >> 2); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 16, 2, c.V0, _104); };
                            { uint _105 = c.S1; uint _106 = c.V0; c.T0 = _105 + _106; if (Pgxp.CpuTracking) PgxpCpu.Add(8, 17, 2, c.T0, _105, _106); };
                        }
                        { uint _107 = c.T0; uint _108 = c.S4; c.V0 = (uint)((int)_107 < (int)_108 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 20, c.V0, _107, _108); };
                        // The combined distance T0 must also be strictly below S4 before the car
                        // can enter the list.
                        if (c.V0 != 0)
                        {
                            // A2 is the index and A3 the entry address, scanned from the nearest
                            // entry. The list stays sorted ascending, and the car goes in before
                            // the first entry whose distance is strictly greater. When distances
                            // are equal, the car already listed stays ahead.
                            c.A2 = (uint)(int)0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                            if ((int)c.S5 > (int)0)
                            {
                                c.A3 = c.S6; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 22, c.A3);
                                bool inserted = false;
                                while (true)
                                {
                                    Interrupts.Poll(c, m);
                                    c.V0 = mem.ReadU32(c.A3 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 4, c.V0);
                                    { uint _110 = c.T0; uint _111 = c.V0; c.V0 = (uint)((int)_110 < (int)_111 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 2, c.V0, _110, _111); };
                                    // A1 starts at the last index, S5-1, and A0 is its byte
                                    // offset.
                                    c.A1 = c.S5 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 21, -1, c.A1, c.S5);
                                    if (c.V0 != 0)
                                    {
                                        { uint _114 = c.A2; uint _115 = c.A1; c.V0 = (uint)((int)_114 < (int)_115 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 5, c.V0, _114, _115); };
                                        { uint _116 = c.A1; c.A0 = c.A1 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 5, 3, c.A0, _116); };
                                        // Entries from the insert point onward move down one
                                        // place, copied from the back so nothing is overwritten
                                        // early, and the last entry is discarded. For example,
                                        // with S5=4 and A2=1 the loop copies entry 2 to 3, then
                                        // entry 1 to 2, then stops because A1 equals A2. If A2 is
                                        // the last index, nothing moves and that entry is
                                        // replaced.
                                        if (c.V0 != 0)
                                        {
                                            while (true)
                                            {
                                                Interrupts.Poll(c, m);
                                                { uint _117 = c.A1; c.A1 = c.A1 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -1, c.A1, _117); };
                                                { uint _120 = c.A1; c.V0 = c.A1 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 3, c.V0, _120); };
                                                { uint _124 = c.S6; uint _125 = c.V0; c.V0 = _124 + _125; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 22, 2, c.V0, _124, _125); };
                                                c.V1 = mem.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0, c.V1);
                                                { uint _126 = c.S6; uint _127 = c.A0; c.A0 = _126 + _127; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 22, 4, c.A0, _126, _127); };
                                                mem.WriteU32(c.A0, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
                                                c.V0 = mem.ReadU32(c.V0 + (uint)4); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + (uint)4, c.V0);
                                                mem.WriteU32(c.A0 + 4, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 4, c.V0);
                                                { uint _129 = c.A2; uint _130 = c.A1; c.V0 = (uint)((int)_129 < (int)_130 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 5, c.V0, _129, _130); };
                                                if (c.V0 == 0)
                                                {
                                                    break;
                                                }
                                                { uint _128 = c.A1; c.A0 = c.A1 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 5, 3, c.A0, _128); };
                                            }
                                            { uint _123 = c.A1; c.A0 = c.A1 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 5, 3, c.A0, _123); };
                                        }
                                        // The current car pointer and T0 are written into the
                                        // freed entry, and the scan for this car ends.
                                        c.V0 = mem.ReadU32(c.S3); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3, c.V0);
                                        mem.WriteU32(c.A3 + 4, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A3 + 4, c.T0);
                                        mem.WriteU32(c.A3, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
                                        inserted = true;
                                        break;
                                    }
                                    { uint _133 = c.A2; c.A2 = c.A2 + (uint)(int)1; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, _133); };
                                    { uint _135 = c.A2; uint _136 = c.S5; c.V0 = (uint)((int)_135 < (int)_136 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 21, c.V0, _135, _136); };
                                    // When no listed distance exceeds T0, the car is not nearer
                                    // than any listed car and is not stored.
                                    if (c.V0 == 0)
                                    {
                                        break;
                                    }
                                    { uint _134 = c.A3; c.A3 = c.A3 + (uint)(int)8; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 8, c.A3, _134); };
                                }
                                if (!inserted)
                                {
                                    { uint _131 = c.A3; c.A3 = c.A3 + (uint)(int)8; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 8, c.A3, _131); };
                                }
                            }
                        }
                    }
                }
            }
            { uint _32 = c.S2; c.S2 = c.S2 + (uint)(int)1; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, _32); };
            { uint _30 = c.S3; c.S3 = c.S3 + (uint)(int)4; if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 4, c.S3, _30); };
        }
        // In the keep pass, slots run with a 56-byte stride from the address at FP+16. For each
        // slot whose first word is nonzero, the list is searched for the same car pointer.
        c.S2 = (uint)(int)0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
        if ((int)c.S5 > (int)0)
        {
            c.T0 = uint.MaxValue; if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
            c.A1 = mem.ReadU32(c.FP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.FP + 16, c.A1);
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.A1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                if (c.V0 != 0)
                {
                    c.A2 = (uint)(int)0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                    if ((int)c.S5 > (int)0)
                    {
                        c.A3 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 5, c.A3);
                        c.A0 = c.S6; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
                        bool found = false;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V1 = mem.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                            c.V0 = mem.ReadU32(c.A3); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);
                            // A matching entry has its pointer cleared. The car then keeps its
                            // current slot, and the next pass does not assign it again. A2 stays
                            // below S5, so the slot is left as is.
                            if (c.V1 == c.V0)
                            {
                                mem.WriteU32(c.A0, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0, 0);
                                found = true;
                                break;
                            }
                            { uint _152 = c.A2; c.A2 = c.A2 + (uint)(int)1; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, _152); };
                            { uint _154 = c.A2; uint _155 = c.S5; c.V0 = (uint)((int)_154 < (int)_155 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 21, c.V0, _154, _155); };
                            if (c.V0 == 0)
                            {
                                break;
                            }
                            { uint _153 = c.A0; c.A0 = c.A0 + (uint)(int)8; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 8, c.A0, _153); };
                        }
                        if (!found)
                        {
                            { uint _161 = c.A0; c.A0 = c.A0 + (uint)(int)8; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 8, c.A0, _161); };
                        }
                    }
                    // When the search ran off the end, A2 equals S5. The car in this slot is no
                    // longer in the list, so the slot's first word is set to 0xFFFFFFFF to mark it
                    // for reassignment or reset.
                    if (c.A2 == c.S5)
                    {
                        mem.WriteU32(c.A1, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A1, c.T0);
                    }
                }
                { uint _158 = c.S2; c.S2 = c.S2 + (uint)(int)1; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, _158); };
                { uint _160 = c.S2; uint _162 = c.S5; c.V0 = (uint)((int)_160 < (int)_162 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 21, c.V0, _160, _162); };
                if (c.V0 == 0)
                {
                    break;
                }
                { uint _159 = c.A1; c.A1 = c.A1 + (uint)(int)56; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 56, c.A1, _159); };
            }
            { uint _186 = c.A1; c.A1 = c.A1 + (uint)(int)56; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 56, c.A1, _186); };
        }
        // In the assign pass, each list entry whose pointer is still nonzero needs a slot. The
        // slot search starts from the first slot for every entry.
        c.S2 = (uint)(int)0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
        if ((int)c.S5 > (int)0)
        {
            c.S1 = uint.MaxValue; if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            c.S0 = c.S6; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 22, c.S0);
            do
            {
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                if (c.V0 != 0)
                {
                    c.A2 = (uint)(int)0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                    if ((int)c.S5 > (int)0)
                    {
                        c.A1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                        c.V1 = mem.ReadU32(c.FP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.FP + 16, c.V1);
                        bool matched = false;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = mem.ReadU32(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                            // A slot is free when its first word is 0 or the 0xFFFFFFFF marker.
                            // The first free slot found receives the car.
                            if (c.V0 == 0 || c.V0 == c.S1)
                            {
                                c.T1 = mem.ReadU32(c.FP + 68); if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.FP + 68, c.T1);
                                // A1 becomes the entry's car pointer, which is passed as the
                                // second argument.
                                c.A1 = mem.ReadU32(c.A1); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1, c.A1);
                                { uint _165 = c.A2; uint _166 = c.T1; c.A0 = _165 + _166; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 6, 9, c.A0, _165, _166); };
                                c.A2 = c.S7; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 23, c.A2);
                                c.RA = 2147969724; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                AudioClc_ResetClosest__FiP8Car_tObji(c, m);
                                matched = true;
                                break;
                            }
                            { uint _167 = c.A2; c.A2 = c.A2 + (uint)(int)1; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, _167); };
                            { uint _168 = c.A2; uint _169 = c.S5; c.V0 = (uint)((int)_168 < (int)_169 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 21, c.V0, _168, _169); };
                            if (c.V0 == 0)
                            {
                                break;
                            }
                            { uint _170 = c.V1; c.V1 = c.V1 + (uint)(int)56; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 56, c.V1, _170); };
                        }
                        if (!matched)
                        {
                            { uint _171 = c.V1; c.V1 = c.V1 + (uint)(int)56; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 56, c.V1, _171); };
                        }
                    }
                }
                { uint _172 = c.S0; c.S0 = c.S0 + (uint)(int)8; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 8, c.S0, _172); };
                { uint _173 = c.S2; c.S2 = c.S2 + (uint)(int)1; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, _173); };
                { uint _174 = c.S2; uint _175 = c.S5; c.V0 = (uint)((int)_174 < (int)_175 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 21, c.V0, _174, _175); };
            } while (c.V0 != 0);
        }
        // In the reset pass, every slot still holding the 0xFFFFFFFF marker gets ResetClosest with
        // car pointer 0, the absolute slot index S2 plus the spilled first index, and S7.
        c.S2 = (uint)(int)0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
        if ((int)c.S5 > (int)0)
        {
            c.S1 = uint.MaxValue; if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            c.S0 = mem.ReadU32(c.FP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.FP + 16, c.S0);
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                // A1 is cleared before the test so that it is already the zero car argument when
                // the call is made.
                c.A1 = (uint)(int)0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                if (c.V0 == c.S1)
                {
                    c.T1 = mem.ReadU32(c.FP + 68); if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.FP + 68, c.T1);
                    c.A2 = c.S7; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 23, c.A2);
                    { uint _157 = c.S2; uint _176 = c.T1; c.A0 = _157 + _176; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 18, 9, c.A0, _157, _176); };
                    c.RA = 2147969820; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    AudioClc_ResetClosest__FiP8Car_tObji(c, m);
                }
                { uint _163 = c.S2; c.S2 = c.S2 + (uint)(int)1; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, _163); };
                { uint _164 = c.S2; uint _165 = c.S5; c.V0 = (uint)((int)_164 < (int)_165 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 21, c.V0, _164, _165); };
                if (c.V0 == 0)
                {
                    break;
                }
                { uint _177 = c.S0; c.S0 = c.S0 + (uint)(int)56; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 56, c.S0, _177); };
            }
            { uint _178 = c.S0; c.S0 = c.S0 + (uint)(int)56; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 56, c.S0, _178); };
        }
        // Setting SP from FP releases the dynamic list in one step. The saved registers are then
        // reloaded from the offsets used in the prologue, and the 64-byte frame is popped.
        c.SP = c.FP; if (Pgxp.CpuTracking) PgxpCpu.Move(29, 30, c.SP);
        c.RA = mem.ReadU32(c.SP + 60); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 60, c.RA);
        c.FP = mem.ReadU32(c.SP + 56); if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 56, c.FP);
        c.S7 = mem.ReadU32(c.SP + 52); if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 52, c.S7);
        c.S6 = mem.ReadU32(c.SP + 48); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 48, c.S6);
        c.S5 = mem.ReadU32(c.SP + 44); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 44, c.S5);
        c.S4 = mem.ReadU32(c.SP + 40); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 40, c.S4);
        c.S3 = mem.ReadU32(c.SP + 36); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36, c.S3);
        c.S2 = mem.ReadU32(c.SP + 32); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32, c.S2);
        c.S1 = mem.ReadU32(c.SP + 28); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28, c.S1);
        c.S0 = mem.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
        { uint _173 = c.SP; c.SP = c.SP + (uint)(int)64; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 64, c.SP, _173); };
    }
}
