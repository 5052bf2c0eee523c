/*
 * Walks the entries of one table slot and collects the indices of entries that pass three checks,
 * returning how many were collected. The record at A0 supplies a signed slot index at offset 0 and
 * a signed output position at offset 6. The slot pointer comes from a word table whose base is
 * read from memory, and the byte at slot+3 gives the entry count. For each entry,
 * iSPCH_UnPackSample fills a local buffer, iSPCH_MatchSample receives that buffer with the
 * caller's A2 and A3, and iSPCH_SampleExists receives the record, slot and index. Passing indices
 * are written into a byte array shared with iSPCH_SampleLength_Orig, until A1 of them are stored.
 * When Pgxp.CpuTracking is on, each register and memory step is mirrored to PgxpCpu.
 */
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSPCH_ChooseSamples_Orig (CpuContext c, IMemory m) { unsafe {
        var mem = (PSMemory)m;
        uint _SP = c.SP;
        uint _V0, _V1, _S0, _S1, _S2, _S4, _S7, _FP;
        bool limitReached = false;
        // The 0x48-byte frame holds a 16-byte unpack buffer at SP+16 and the saved S0–S7, FP and
        // RA at SP+32 to SP+68. All of these are restored before SP is put back, so the caller
        // sees its registers unchanged except V0.
        c.SP = c.SP - 0x48u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(uint)(-0x48)), c.SP, (uint)(_SP));
        mem.WriteU32(c.SP + 56u, (uint)c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, 56u + c.SP, c.S6);
        // S6 keeps the record pointer and FP keeps the store limit for the whole call, because A0
        // and A1 are rebuilt as arguments for every callee.
        c.S6 = (uint)c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(22, 4, c.S6);
        mem.WriteU32(c.SP + 64u, (uint)c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, 64u + c.SP, c.FP);
        c.FP = (uint)c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(30, 5, c.FP);
        mem.WriteU32(c.SP + 32u, (uint)c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, 32u + c.SP, c.S0);
        c.S0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        c.V0 = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mem.WriteU32(c.SP + 68u, (uint)c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, 68u + c.SP, c.RA);
        mem.WriteU32(c.SP + 60u, (uint)c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, 60u + c.SP, c.S7);
        mem.WriteU32(c.SP + 52u, (uint)c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, 52u + c.SP, c.S5);
        mem.WriteU32(c.SP + 48u, (uint)c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, 48u + c.SP, c.S4);
        mem.WriteU32(c.SP + 44u, (uint)c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, 44u + c.SP, c.S3);
        mem.WriteU32(c.SP + 40u, (uint)c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, 40u + c.SP, c.S2);
        mem.WriteU32(c.SP + 36u, (uint)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, 36u + c.SP, c.S1);
        // A2 and A3 go into the caller's argument slots at SP+80 and SP+84. A2 is overwritten with
        // the buffer address before each UnPackSample call, so both are reloaded from here before
        // every MatchSample call.
        mem.WriteU32(c.SP + 80u, (uint)c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, 80u + c.SP, c.A2);
        mem.WriteU32(c.SP + 84u, (uint)c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, 84u + c.SP, c.A3);
        // S5 is sign-extended, so a negative index addresses words below the table base. Shifted
        // left by 2, it selects a 32-bit slot pointer: S5=3 reads the word at base+12.
        c.S5 = (uint)(short)mem.ReadU16(c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(21, c.S6, c.S5);
        c.V1 = mem.ReadU32(c.V0 - 0x7c5cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 0x7c5cu, c.V1);
        _V0 = c.S5;
        c.V0 = c.S5 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 21, 2, c.V0, (uint)(_V0));
        _V0 = c.V0;
        _V1 = (uint)(c.V1);
        c.V0 = _V0 + _V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, (uint)(_V0), (uint)(_V1));
        c.S3 = mem.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.V0, c.S3);
        // The byte at slot+3 is the entry count, from 0 to 255. When it is 0 the loop is skipped
        // and the call returns 0 without calling any helper.
        c.S4 = mem.ReadU8(c.S3 + 3u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(20);
        // S2 is the signed position in the byte array where the next chosen index is written. It
        // advances only when an index is stored, and it is never written back to the record.
        c.S2 = (uint)(short)mem.ReadU16(c.S6 + 6u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(18, c.S6 + 6u, c.S2);
        if (c.S4 == 0) {
            c.S1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 16, c.S1);
        } else {
            c.S1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 16, c.S1);
            c.V0 = 2148859904u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            _V0 = c.V0;
            // S7 is the base of the output byte array. iSPCH_SampleLength_Orig builds the same
            // base and reads a byte from it.
            c.S7 = c.V0 - 0x6848u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 2, unchecked((short)(uint)(-0x6848)), c.S7, (uint)(_V0));
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            while (true) {
                // Interrupts are polled at the top of every entry's iteration, including entries
                // that fail a check.
                Interrupts.Poll(c, m);
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                _SP = c.SP;
                // iSPCH_UnPackSample gets the slot in A0, the entry index in A1 and the buffer at
                // SP+16 in A2. A zero V0 from it skips straight to the next entry.
                c.A2 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 16, c.A2, (uint)(_SP));
                c.RA = 2148537724u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                iSPCH_UnPackSample(c, m);
                if (c.V0 == 0) {
                    c.A0 = c.S5;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
                } else {
                    c.A0 = c.S5;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
                    c.A2 = mem.ReadU32(c.SP + 80u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 80u, c.A2);
                    c.A3 = mem.ReadU32(c.SP + 84u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 84u, c.A3);
                    _SP = c.SP;
                    c.A1 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, (uint)(_SP));
                    c.RA = 2148537748u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // MatchSample receives the slot index S5, the filled buffer and the caller's
                    // original A2 and A3. A zero V0 skips the entry.
                    iSPCH_MatchSample(c, m);
                    if (c.V0 == 0) {
                        c.A0 = c.S6;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
                    } else {
                        c.A0 = c.S6;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
                        c.A1 = c.S3;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                        c.A2 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                        c.RA = 2148537768u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // SampleExists receives the record, slot pointer and entry index. Only a
                        // nonzero result stores the index and counts it.
                        iSPCH_SampleExists(c, m);
                        if (c.V0 == 0) {
                            _S2 = c.S2;
                            _S7 = c.S7;
                            c.V0 = _S2 + _S7;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 23, c.V0, (uint)(_S2), (uint)(_S7));
                        } else {
                            _S2 = c.S2;
                            _S7 = c.S7;
                            c.V0 = _S2 + _S7;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 23, c.V0, (uint)(_S2), (uint)(_S7));
                            // The low byte of the entry index is stored. S0 stays below the
                            // byte-sized count, so it always fits.
                            mem.WriteU8(c.V0, (byte)c.S0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, c.S0);
                            _S1 = c.S1;
                            c.S1 = c.S1 + 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, (uint)(_S1));
                            _S1 = c.S1;
                            _FP = c.FP;
                            // The limit is checked only after a store, with a signed compare. With
                            // FP=2 and matches at entries 1 and 3, bytes 1 and 3 are written, S1
                            // reaches 2, 2<2 fails and the loop stops returning 2. With FP of 0 or
                            // less, it stops after the first store.
                            c.V0 = (uint)((int)(_S1) < (int)(_FP) ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 30, c.V0, (uint)(_S1), (uint)(_FP));
                            if (c.V0 == 0) {
                                _S2 = c.S2;
                                c.S2 = c.S2 + 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, (uint)(_S2));
                                // limitReached skips the post-loop A0 reload. The S2 increment
                                // just above has no effect on the result, since S2 is restored
                                // from the frame.
                                limitReached = true;
                                break;
                            }
                            _S2 = c.S2;
                            c.S2 = c.S2 + 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, (uint)(_S2));
                        }
                    }
                }
                _S0 = c.S0;
                c.S0 = c.S0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, (uint)(_S0));
                _S0 = c.S0;
                _S4 = c.S4;
                // The loop ends once S0 is no longer below the count; for a count of 5 it visits
                // indices 0 to 4.
                c.V0 = (uint)((int)(_S0) < (int)(_S4) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 20, c.V0, (uint)(_S0), (uint)(_S4));
                if (c.V0 == 0) break;
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            }
            // On the count-exhausted exit, A0 is reloaded with the slot pointer, just as it is at
            // the end of each iteration.
            if (!limitReached) {
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            }
        }
        // The result is the number of indices stored, which is 0 when the count is 0 or no entry
        // passes all three checks.
        c.V0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
        c.RA = mem.ReadU32(c.SP + 68u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 68u, c.RA);
        c.FP = mem.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 64u, c.FP);
        c.S7 = mem.ReadU32(c.SP + 60u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 60u, c.S7);
        c.S6 = mem.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 56u, c.S6);
        c.S5 = mem.ReadU32(c.SP + 52u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 52u, c.S5);
        c.S4 = mem.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 48u, c.S4);
        c.S3 = mem.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 44u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32u, c.S0);
        _SP = c.SP;
        c.SP = c.SP + 0x48u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(uint)(0x48u)), c.SP, (uint)(_SP));
    } }
}
