/*
 * Reads disc information through CdControlB into a caller-supplied buffer of 4-byte entries and
 * returns the number of tracks read, or 0 when a command fails. CdSyncCallback is called with 0
 * first, and the value it returns is passed back to it on both exit paths, so the commands here
 * run with that callback cleared. Command 0x13 gives the first and last track numbers as BCD
 * bytes. Command 0x14 with parameter 0 then fills entry 0, and one further 0x14 per track, with
 * the track number BCD-encoded as its parameter, fills the entries after it. A global word read at
 * three points decides whether func_801053A8 is called with fixed addresses and the decoded or
 * stored values.
 */
namespace Recompiled;

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
#pragma warning disable CS9123

public static partial class nfs4_nfs4 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void CdGetToc2_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m){
        var b = (RecompOne.Runtime.Memory.PSMemory)m;
        var sp = c.SP;
        // The 64-byte frame holds a one-byte command parameter at SP+16, a result area starting at
        // SP+24 whose bytes 25 and 26 are read, and saved RA and S0 to S6 at SP+32 through SP+60.
        c.SP = c.SP - 64;
        // Each guarded PgxpCpu call repeats the preceding register or memory operation in the
        // precision tracker, only while tracking is enabled; none of them change c or memory.
        if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -64, c.SP, sp);
        b.WriteU32(c.SP + 48, c.S4);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 48, c.S4);
        // S4 is callee-saved, so the buffer pointer survives the calls below; it is restored from
        // SP+48 in the epilogue.
        c.S4 = c.A1;
        if(Pgxp.CpuTracking) PgxpCpu.Move(20, 5, c.S4);
        c.V0 = 1;
        if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.A0 = 0;
        if(Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        b.WriteU32(c.SP + 60, c.RA);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 60, c.RA);
        b.WriteU32(c.SP + 56, c.S6);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 56, c.S6);
        b.WriteU32(c.SP + 52, c.S5);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 52, c.S5);
        b.WriteU32(c.SP + 44, c.S3);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 44, c.S3);
        b.WriteU32(c.SP + 40, c.S2);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40, c.S2);
        b.WriteU32(c.SP + 36, c.S1);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36, c.S1);
        b.WriteU32(c.SP + 32, c.S0);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
        b.WriteU8(c.SP + 16, (byte)c.V0);
        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 16, c.V0);
        // RA is loaded with the return address each call would have had, before the C# call is
        // made.
        c.RA = 0x80109F34;
        if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // A0 is 0 here; the previous callback value comes back in V0 and is kept in S6 until both
        // exits pass it back.
        CdSyncCallback(c, m);
        c.A0 = 0x13;
        if(Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.A1 = 0;
        if(Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        var v = c.SP;
        // S1 points the result area at SP+24 for the 0x13 command and again for the first 0x14.
        c.S1 = c.SP + 24;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, 24, c.S1, v);
        c.A2 = c.S1;
        if(Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
        c.S6 = c.V0;
        if(Pgxp.CpuTracking) PgxpCpu.Move(22, 2, c.S6);
        c.RA = 0x80109F4C;
        if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CdControlB(c, m);
        // A nonzero V0 from CdControlB counts as success; zero falls through to the failure tail
        // at L0, which returns 0.
        if(c.V0 != 0) {
            c.A0 = b.ReadU8(c.SP + 25);
            if(Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            c.A1 = b.ReadU8(c.SP + 26);
            if(Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
            // Each result byte is decoded from BCD as high nibble times ten, built as (h*4+h)*2,
            // plus low nibble. For example 0x12 gives 1*10+2 = 12. S0 becomes the first track and
            // S3 the last.
            var x = c.A0;
            c.V1 = c.A0 >> 4;
            if(Pgxp.CpuTracking) PgxpCpu.Srl(3, 4, 4, c.V1, x);
            var y = c.V1;
            c.V0 = c.V1 << 2;
            if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, y);
            var z = c.V0;
            var aa = c.V1;
            c.V0 = z + aa;
            if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, z, aa);
            var ab = c.V0;
            c.V0 = c.V0 << 1;
            if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, ab);
            var ac = c.A0;
            c.A0 = c.A0 & 0xF;
            if(Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 15, c.A0, ac);
            var ad = c.V0;
            var ae = c.A0;
            c.S0 = ad + ae;
            if(Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 4, c.S0, ad, ae);
            var af = c.A1;
            c.V0 = c.A1 >> 4;
            if(Pgxp.CpuTracking) PgxpCpu.Srl(2, 5, 4, c.V0, af);
            var ag = c.V0;
            c.V1 = c.V0 << 2;
            if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 2, c.V1, ag);
            var ah = c.V1;
            var ai = c.V0;
            c.V1 = ah + ai;
            if(Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, ah, ai);
            var aj = c.V1;
            c.V1 = c.V1 << 1;
            if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, aj);
            var ak = c.A1;
            c.A1 = c.A1 & 0xF;
            if(Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, 15, c.A1, ak);
            // A signed value below 2 in this global word skips the func_801053A8 call; otherwise
            // that call receives a fixed address with the first and last track numbers.
            c.V0 = 0x80140000;
            if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = b.ReadU32(c.V0 - 11712);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 11712, c.V0);
            var al = c.V0;
            c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
            if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 2, c.V0, al);
            // Both branches set S3 to the same sum; only the else branch makes the extra call.
            if(c.V0 != 0) {
                var am = c.V1;
                var an = c.A1;
                c.S3 = am + an;
                if(Pgxp.CpuTracking) PgxpCpu.Add(19, 3, 5, c.S3, am, an);
            } else {
                var ao = c.V1;
                var ap = c.A1;
                c.S3 = ao + ap;
                if(Pgxp.CpuTracking) PgxpCpu.Add(19, 3, 5, c.S3, ao, ap);
                c.A0 = 0x80060000;
                if(Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                var aq = c.A0;
                c.A0 = c.A0 - 32520;
                if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -32520, c.A0, aq);
                c.A1 = c.S0;
                if(Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                c.A2 = c.S3;
                if(Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
                c.RA = 0x80109FB4;
                if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_801053A8(c, m);
            }
            // Parameter 0 requests the data stored in entry 0, ahead of the per-track entries.
            b.WriteU8(c.SP + 16, (byte)0);
            if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 16, 0);
            c.A0 = 0x14;
            if(Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            var ar = c.SP;
            c.A1 = c.SP + 16;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, ar);
            c.A2 = c.S1;
            if(Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
            c.RA = 0x80109FC8;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CdControlB(c, m);
            if(c.V0 != 0) {
                c.V0 = b.ReadU8(c.SP + 25);
                if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // Entry 0 stores the raw result bytes without BCD decoding, with byte 2 cleared.
                b.WriteU8(c.S4, (byte)c.V0);
                if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S4, c.V0);
                c.V0 = b.ReadU8(c.SP + 26);
                if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                b.WriteU8(c.S4 + 2, (byte)0);
                if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S4 + 2, 0);
                b.WriteU8(c.S4 + 1, (byte)c.V0);
                if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S4 + 1, c.V0);
                var at1 = c.S3;
                var at2 = c.S0;
                c.V0 = (uint)((int)at1 < (int)at2 ? 1 : 0);
                if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 19, 16, c.V0, at1, at2);
                // When the last track is below the first, no per-track commands run, S2 stays 1
                // and the function returns 0 without signalling failure.
                if(c.V0 != 0) {
                    c.S2 = 1;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                } else {
                    c.S2 = 1;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                    // Multiplying by 0x66666667 and taking HI shifted right by 2 is a division by
                    // 10 without a divide instruction.
                    c.S5 = 0x66660000;
                    if(Pgxp.CpuTracking) PgxpCpu.Lui(21, c.S5);
                    var au = c.S5;
                    c.S5 = c.S5 | 0x6667;
                    if(Pgxp.CpuTracking) PgxpCpu.Ori(21, 21, 26215, c.S5, au);
                    var av = c.S4;
                    // Per-track entries start at the second slot, S4+4, and S1 advances by 4 per
                    // stored track.
                    c.S1 = c.S4 + 4;
                    if(Pgxp.CpuTracking) PgxpCpu.Addi(17, 20, 4, c.S1, av);
                    while(true) {
                        // Interrupts are polled once per iteration so pending interrupts are
                        // serviced while the commands repeat.
                        Interrupts.Poll(c, m);
                        var aw = c.S0;
                        var ax = c.S5;
                        var ay = (long)(int)aw * (long)(int)ax;
                        c.LO = (uint)ay;
                        c.HI = (uint)(ay >> 32);
                        if(Pgxp.CpuTracking) PgxpCpu.Mult(16, 21, c.HI, c.LO, aw, ax, true);
                        c.A0 = 0x14;
                        if(Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        var az = c.SP;
                        c.A1 = c.SP + 16;
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, az);
                        var ba = c.SP;
                        c.A2 = c.SP + 24;
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 24, c.A2, ba);
                        var bb = c.S0;
                        // Subtracting the sign bit, S0>>31, rounds the quotient toward zero; for
                        // positive track numbers it is 0.
                        c.V0 = (uint)((int)c.S0 >> 31);
                        if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 16, 31, c.V0, bb);
                        c.T0 = c.HI;
                        if(Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
                        var bc = c.T0;
                        c.V1 = (uint)((int)c.T0 >> 2);
                        if(Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 2, c.V1, bc);
                        var bd = c.V1;
                        var be = c.V0;
                        c.V1 = bd - be;
                        if(Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, bd, be);
                        var bf = c.V1;
                        // A3 re-encodes S0 as BCD, quotient times 16 plus remainder. For S0 = 12:
                        // quotient 1, remainder 12-10 = 2, giving 16+2 = 0x12.
                        c.A3 = c.V1 << 4;
                        if(Pgxp.CpuTracking) PgxpCpu.Sll(7, 3, 4, c.A3, bf);
                        var bg = c.V1;
                        c.V0 = c.V1 << 2;
                        if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, bg);
                        var bh = c.V0;
                        var bi = c.V1;
                        c.V0 = bh + bi;
                        if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, bh, bi);
                        var bj = c.V0;
                        c.V0 = c.V0 << 1;
                        if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, bj);
                        var bk = c.S0;
                        var bl = c.V0;
                        c.V0 = bk - bl;
                        if(Pgxp.CpuTracking) PgxpCpu.Sub(2, 16, 2, c.V0, bk, bl);
                        var bm = c.A3;
                        var bn = c.V0;
                        c.A3 = bm + bn;
                        if(Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 2, c.A3, bm, bn);
                        b.WriteU8(c.SP + 16, (byte)c.A3);
                        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 16, c.A3);
                        c.RA = 0x8010A040;
                        if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CdControlB(c, m);
                        // A failed per-track command leaves the entries already written in place
                        // and jumps to the failure tail, so the function returns 0.
                        if(c.V0 == 0) {
                            var bo = c.S2;
                            c.S2 = c.S2 + 1;
                            if(Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, bo);
                            goto L0;
                        }
                        // S2 counts filled entries, entry 0 included.
                        var bp = c.S2;
                        c.S2 = c.S2 + 1;
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, bp);
                        c.V0 = b.ReadU8(c.SP + 25);
                        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        b.WriteU8(c.S1, (byte)c.V0);
                        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1, c.V0);
                        c.V0 = b.ReadU8(c.SP + 26);
                        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        var bq = c.S0;
                        c.S0 = c.S0 + 1;
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, bq);
                        b.WriteU8(c.S1 + 2, (byte)0);
                        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 2, 0);
                        b.WriteU8(c.S1 + 1, (byte)c.V0);
                        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1, c.V0);
                        // Tracks run from the first through the last inclusive. With first 1 and
                        // last 3, tracks 1, 2 and 3 are stored at S4+4, S4+8 and S4+12 and S2 ends
                        // at 4.
                        var br = c.S3;
                        var bs = c.S0;
                        c.V0 = (uint)((int)br < (int)bs ? 1 : 0);
                        if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 19, 16, c.V0, br, bs);
                        if(c.V0 != 0) {
                            goto __break0;
                        }
                        var bt = c.S1;
                        c.S1 = c.S1 + 4;
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, bt);
                    }
                    __break0:;
                    var bu = c.S1;
                    c.S1 = c.S1 + 4;
                    if(Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, bu);
                }
                // The same global is read again; below 2 it skips the pass over the stored
                // entries.
                c.V0 = 0x80140000;
                if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = b.ReadU32(c.V0 - 11712);
                if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 11712, c.V0);
                var bv = c.V0;
                c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
                if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 2, c.V0, bv);
                if(c.V0 != 0) {
                    var bw = c.S2;
                    // S1 becomes entries minus one, which is the track count returned on success;
                    // in the example above it is 4-1 = 3.
                    c.S1 = c.S2 - 1;
                    if(Pgxp.CpuTracking) PgxpCpu.Addi(17, 18, -1, c.S1, bw);
                } else {
                    var bx = c.S2;
                    c.S1 = c.S2 - 1;
                    if(Pgxp.CpuTracking) PgxpCpu.Addi(17, 18, -1, c.S1, bx);
                    if((int)c.S1 < 0) {
                        c.S2 = 0;
                        if(Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                    } else {
                        c.S2 = 0;
                        if(Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                        c.S0 = c.S4;
                        if(Pgxp.CpuTracking) PgxpCpu.Move(16, 20, c.S0);
                        // S2 runs from 0 through S1, so every filled entry from S4[0] onward is
                        // passed, its bytes 0 and 1 in A1 and A2 with a fixed address in A0.
                        do {
                            Interrupts.Poll(c, m);
                            c.A0 = 0x80060000;
                            if(Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            var by = c.A0;
                            c.A0 = c.A0 - 32504;
                            if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -32504, c.A0, by);
                            c.A1 = b.ReadU8(c.S0);
                            if(Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                            c.A2 = b.ReadU8(c.S0 + 1);
                            if(Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                            var bz = c.S0;
                            c.S0 = c.S0 + 4;
                            if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, bz);
                            var ca = c.S2;
                            c.S2 = c.S2 + 1;
                            if(Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, ca);
                            c.RA = 0x8010A0B0;
                            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_801053A8(c, m);
                            var cb = c.S1;
                            var cc = c.S2;
                            c.V0 = (uint)((int)cb < (int)cc ? 1 : 0);
                            if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 18, c.V0, cb, cc);
                        } while(c.V0 == 0);
                    }
                }
                // The saved callback is restored before the result is moved to V0, because the
                // call overwrites V0.
                c.A0 = c.S6;
                if(Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
                c.RA = 0x8010A0C4;
                if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CdSyncCallback(c, m);
                c.V0 = c.S1;
                if(Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
                goto L1;
            }
            // L0 is reached either when the first 0x14 command fails or by the goto from the
            // per-track loop; both continue into the failure tail.
            L0:;
        }
        // Failure tail: a nonzero global word triggers one func_801053A8 call with only a fixed
        // address set in A0, then the callback is restored and 0 is returned.
        c.V0 = 0x80140000;
        if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = b.ReadU32(c.V0 - 11712);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 11712, c.V0);
        if(c.V0 != 0) {
            c.A0 = 0x80060000;
            if(Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            var cd = c.A0;
            c.A0 = c.A0 - 32476;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -32476, c.A0, cd);
            c.RA = 0x8010A0EC;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_801053A8(c, m);
        }
        c.A0 = c.S6;
        if(Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
        c.RA = 0x8010A0F4;
        if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CdSyncCallback(c, m);
        // V0 is zeroed last, after CdSyncCallback has returned, so the failure result is 0
        // regardless of what that call left in V0.
        c.V0 = 0;
        if(Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        L1:;
        // Both exit paths meet at L1 and restore RA and S0 to S6 from the frame before releasing
        // the 64 bytes.
        c.RA = b.ReadU32(c.SP + 60);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 60, c.RA);
        c.S6 = b.ReadU32(c.SP + 56);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 56, c.S6);
        c.S5 = b.ReadU32(c.SP + 52);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 52, c.S5);
        c.S4 = b.ReadU32(c.SP + 48);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 48, c.S4);
        c.S3 = b.ReadU32(c.SP + 44);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 44, c.S3);
        c.S2 = b.ReadU32(c.SP + 40);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40, c.S2);
        c.S1 = b.ReadU32(c.SP + 36);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36, c.S1);
        c.S0 = b.ReadU32(c.SP + 32);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
        var ce = c.SP;
        c.SP = c.SP + 64;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 64, c.SP, ce);
    }
}
