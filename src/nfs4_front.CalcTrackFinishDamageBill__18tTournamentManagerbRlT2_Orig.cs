/*
 * Computes two amounts from a car record and hands them to the caller through the output addresses
 * in A2 and A3, keeping copies in two words at a fixed base (offsets 7912 and 7916). When A1 is
 * nonzero, it calls GetGarageCar__11tCarManagersR8tCarInfos with a buffer at SP+16, sums a base
 * word of that buffer with up to two extra words selected by bits of a flag byte, and scales the
 * sum by the high half of the word at S0+112. A nonzero scale writes a quotient of three times the
 * product to 7912 and clears 7916. A zero scale clears 7912 and derives 7916 from the sum, using a
 * divisor chosen by the word at S0+132, or zeroes both words when that word is 4 or more. When A1
 * is zero nothing is recomputed, so the caller receives whatever the two words last held.
 */
namespace Recompiled;

using System;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

public static partial class nfs4_front {
    /// <summary>
    /// Emulated MIPS routine: arguments arrive in A1 to A3, callee-saved registers are spilled to
    /// the 240-byte frame and restored before SP is released, and each register step is mirrored to
    /// PgxpCpu while Pgxp.CpuTracking is on.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void CalcTrackFinishDamageBill__18tTournamentManagerbRlT2_Orig(CpuContext c, IMemory m) {
        PSMemory b = (PSMemory)m;
        uint s = c.SP;
        // The frame holds the four saved registers at SP+224 to SP+236 and the buffer passed to
        // GetGarageCar__11tCarManagersR8tCarInfos, which starts at SP+16 and is read up to SP+212.
        c.SP -= 240;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-240), c.SP, s); }
        b.WriteU32(c.SP + 228, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 228, c.S1); }
        // S1 keeps the first output address across the call below, because A2 is overwritten
        // before the call and is not preserved by it.
        c.S1 = c.A2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 6, c.S1); }
        b.WriteU32(c.SP + 232, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 232, c.S2); }
        // S2 keeps the second output address for the same reason.
        c.S2 = c.A3;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 7, c.S2); }
        // RA must be saved because the call below overwrites it. It is reloaded at the end so
        // control returns to this routine's caller.
        b.WriteU32(c.SP + 236, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 236, c.RA); }
        uint cx,by,do_,if_,in_,is_,on,or,acc,add,and,cue,dir,emm,emn,emo,emp,emq,emr,ems,emt,emu,emv,emw,emx,emy,emz;
        long ena;
        uint enb,enc;
        long end;
        uint ene,enf,eng,enh;
        long eni;
        uint enj,enk,enl,enm,enn,eno,enp,enq,enr,ens;
        long ent;
        uint enu,env,enw,enx,eny,enz,eoa;
        long eob;
        uint eoc,eod,eoe,eof,eog;
        long eoh;
        uint eoi,eoj,eok,eol,eom,eon;
        long eoo;
        uint eop,eoq,eor,eos;
        // A zero A1 skips all computation and jumps to the copy-out at the end, so the outputs
        // repeat the values stored by an earlier call. S0 is spilled on both paths because the
        // shared epilogue always reloads it.
        if (c.A1 == 0) {
            b.WriteU32(c.SP + 224, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 224, c.S0); }
        } else {
            b.WriteU32(c.SP + 224, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 224, c.S0); }
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            cx = c.V0;
            // S0 becomes a record base; offsets 112 and 132 from it are read after the call, and
            // S0 survives the call as a callee-saved register.
            c.S0 = c.V0 + 3592;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 2, (short)3592, c.S0, cx); }
            c.A0 = 2148597760;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            by = c.A0;
            c.A0 = c.A0 + 21804;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)21804, c.A0, by); }
            do_ = c.SP;
            c.A2 = c.SP + 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, (short)16, c.A2, do_); }
            // The byte read here is passed as the call's second argument; A3 is zero and A2 points
            // at the stack buffer.
            c.A1 = b.ReadU8(c.V0 + 23003);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
            c.A3 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
            // RA is set the way a jump-and-link would set it before the call.
            c.RA = 2147692032;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            GetGarageCar__11tCarManagersR8tCarInfos(c, m);
            c.V1 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
            // Loop setup: V1 is the bit index starting at 0, and T0 is the constant 1 that gets
            // shifted. A3 is the buffer base, and A0 is a byte offset starting at 4.
            c.T0 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
            if_ = c.SP;
            c.A3 = c.SP + 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, (short)16, c.A3, if_); }
            c.A0 = 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            // The running sum starts from the buffer word at SP+48, i.e. offset 32 of the buffer.
            c.A1 = b.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 48, c.A1); }
            // The flag byte at SP+212 chooses which extra words are added.
            c.A2 = b.ReadU8(c.SP + 212);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(6); }
            while (true) {
                // Polling on each iteration lets pending emulated interrupts run inside the loop.
                Interrupts.Poll(c, m);
                in_ = c.V1;
                is_ = c.T0;
                // The mask is 1 << index. The shift left by 16 and arithmetic shift right by 16
                // sign-extend it to 16 bits, which leaves 1 and 2 unchanged for the two indexes
                // used.
                c.V0 = is_ << (int)((int)in_ & 31);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 8, (int)in_ & 31, c.V0, is_); }
                on = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, on); }
                or = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, or); }
                acc = c.A2;
                add = c.V0;
                c.V0 = acc & add;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 6, 2, c.V0, acc, add); }
                // A clear bit adds nothing; the sum computed in this branch is never used.
                if (c.V0 == 0) {
                    and = c.A3;
                    cue = c.A0;
                    c.V0 = and + cue;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 7, 4, c.V0, and, cue); }
                } else {
                    dir = c.A3;
                    emm = c.A0;
                    c.V0 = dir + emm;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 7, 4, c.V0, dir, emm); }
                    // A set bit adds the word at buffer + offset + 32. Offset 4 reads SP+52 and
                    // offset 8 reads SP+56. Example: a flag byte of 3 gives sum = w48 + w52 + w56,
                    // and a flag byte of 1 gives w48 + w52.
                    c.V0 = b.ReadU32(c.V0 + 32);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 32, c.V0); }
                    emn = c.A1;
                    emo = c.V0;
                    c.A1 = emn + emo;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 2, c.A1, emn, emo); }
                }
                emp = c.V1;
                c.V1 = c.V1 + 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)1, c.V1, emp); }
                emq = c.V1;
                // The loop exits once the index reaches 2, so exactly two bits are tested; the
                // offset advances by 4 only when another pass follows.
                c.V0 = (uint)((int)c.V1 < (int)(2) ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, (short)2, c.V0, emq); }
                if (c.V0 == 0) { break; }
                emr = c.A0;
                c.A0 = c.A0 + 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)4, c.A0, emr); }
            }
            // This increment happens after the loop and its result is not read afterwards.
            ems = c.A0;
            c.A0 = c.A0 + 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)4, c.A0, ems); }
            // The word at S0+112 is converted to its integer high half below.
            c.V1 = b.ReadU32(c.S0 + 112);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 112, c.V1); }
            // Adding 65535 to a negative value before the arithmetic shift makes the shift round
            // toward zero rather than down. Examples: 196608 gives 3, -1 gives 0, and -65536 gives
            // -1.
            if ((int)(c.V1) >= (int)(0)) {
                emt = 0;
                c.V0 = 65535;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, (ushort)65535, c.V0, emt); }
            } else {
                emu = 0;
                c.V0 = 65535;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, (ushort)65535, c.V0, emu); }
                emv = c.V1;
                emw = c.V0;
                c.V1 = emv + emw;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, emv, emw); }
            }
            emx = c.V1;
            c.V1 = (uint)((int)c.V1 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 16, c.V1, emx); }
            // billDone is set only when the zero-scale path below has already stored its result,
            // so the quotient block after it is skipped.
            bool billDone = false;
            // A nonzero scale leaves sum × scale in LO for the quotient block. Only the low 32
            // bits are used there.
            if (c.V1 != 0) {
                emy = c.A1;
                emz = c.V1;
                ena = (long)(int)emy * (long)(int)emz;
                c.LO = (uint)ena;
                c.HI = (uint)(ena >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(5, 3, c.HI, c.LO, emy, emz, true); }
            } else {
                // With a zero scale, the product in LO is 0. That 0 is what the quotient block
                // receives if the test below falls through.
                enb = c.A1;
                enc = c.V1;
                end = (long)(int)enb * (long)(int)enc;
                c.LO = (uint)end;
                c.HI = (uint)(end >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(5, 3, c.HI, c.LO, enb, enc, true); }
                c.V0 = b.ReadU32(c.S0 + 132);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 132, c.V0); }
                ene = c.V0;
                // The signed test sends values of 4 or more, and any value that does not compare
                // below 4, to the path that computes nothing new. Negative values take the divisor
                // path.
                c.V0 = (uint)((int)c.V0 < (int)(4) ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, (short)4, c.V0, ene); }
                // This path repeats the zero product, so the quotient block stores 0 at 7912 as
                // well as 0 at 7916.
                if (c.V0 == 0) {
                    c.V0 = 1717960704;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    eof = c.A1;
                    eog = c.V1;
                    eoh = (long)(int)eof * (long)(int)eog;
                    c.LO = (uint)eoh;
                    c.HI = (uint)(eoh >> 32);
                    if (Pgxp.CpuTracking) { PgxpCpu.Mult(5, 3, c.HI, c.LO, eof, eog, true); }
                } else {
                    c.V0 = 1717960704;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    enf = c.V0;
                    c.V0 = c.V0 | 26215;
                    if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)26215, c.V0, enf); }
                    eng = c.A1;
                    enh = c.V0;
                    // A signed multiply by a constant whose high word is kept. Shifting that high
                    // word right and subtracting the sign word of the dividend (0 or -1, so
                    // negatives gain 1) is the multiply-high form of signed division by a
                    // constant, truncating toward zero.
                    eni = (long)(int)eng * (long)(int)enh;
                    c.LO = (uint)eni;
                    c.HI = (uint)(eni >> 32);
                    if (Pgxp.CpuTracking) { PgxpCpu.Mult(5, 2, c.HI, c.LO, eng, enh, true); }
                    c.V0 = 2147811328;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    c.A2 = 2147811328;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
                    // The word at S0+132 is reread to choose between three divisors for 7916.
                    c.V1 = b.ReadU32(c.S0 + 132);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 132, c.V1); }
                    enj = c.A1;
                    // A0 is the dividend's sign word, 0 for a non-negative sum and -1 for a
                    // negative one, for the truncation step.
                    c.A0 = (uint)((int)c.A1 >> 31);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 5, 31, c.A0, enj); }
                    // 7912 is cleared on every zero-scale path.
                    b.WriteU32(c.V0 + 7912, 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 7912, 0); }
                    c.T1 = c.HI;
                    if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(9, c.T1, c.HI); }
                    enk = c.T1;
                    c.V0 = (uint)((int)c.T1 >> 3);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 9, 3, c.V0, enk); }
                    enl = c.V0;
                    enm = c.A0;
                    c.V0 = enl - enm;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 4, c.V0, enl, enm); }
                    // This default quotient is kept unless the word at S0+132 is 2 or 3, in which
                    // case one of those cases overwrites it.
                    b.WriteU32(c.A2 + 7916, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A2 + 7916, c.V0); }
                    c.V0 = 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    if (c.V1 != c.V0) {
                        c.V0 = 3;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        // A value of 3 replaces the stored result with a second constant division
                        // of the sum, using a shift of 5.
                        if (c.V1 == c.V0) {
                            c.V0 = 2147811328;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            c.V0 = 1374355456;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            eny = c.V0;
                            c.V0 = c.V0 | 34079;
                            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)34079, c.V0, eny); }
                            enz = c.A1;
                            eoa = c.V0;
                            eob = (long)(int)enz * (long)(int)eoa;
                            c.LO = (uint)eob;
                            c.HI = (uint)(eob >> 32);
                            if (Pgxp.CpuTracking) { PgxpCpu.Mult(5, 2, c.HI, c.LO, enz, eoa, true); }
                            c.T1 = c.HI;
                            if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(9, c.T1, c.HI); }
                            eoc = c.T1;
                            c.V0 = (uint)((int)c.T1 >> 5);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 9, 5, c.V0, eoc); }
                            eod = c.V0;
                            eoe = c.A0;
                            c.V0 = eod - eoe;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 4, c.V0, eod, eoe); }
                            b.WriteU32(c.A2 + 7916, c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A2 + 7916, c.V0); }
                        }
                    } else {
                        c.V0 = 3;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        // A value of 2 divides three times the sum. The sum × 3 is built as (sum
                        // << 1) + sum, and the truncation uses the sign of that product rather
                        // than the sign of the sum.
                        c.V1 = 1374355456;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                        enn = c.V1;
                        c.V1 = c.V1 | 34079;
                        if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, (ushort)34079, c.V1, enn); }
                        eno = c.A1;
                        c.V0 = c.A1 << 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 5, 1, c.V0, eno); }
                        enp = c.V0;
                        enq = c.A1;
                        c.V0 = enp + enq;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 5, c.V0, enp, enq); }
                        enr = c.V0;
                        ens = c.V1;
                        ent = (long)(int)enr * (long)(int)ens;
                        c.LO = (uint)ent;
                        c.HI = (uint)(ent >> 32);
                        if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 3, c.HI, c.LO, enr, ens, true); }
                        enu = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 31);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 31, c.V0, enu); }
                        c.T1 = c.HI;
                        if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(9, c.T1, c.HI); }
                        env = c.T1;
                        c.V1 = (uint)((int)c.T1 >> 5);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 9, 5, c.V1, env); }
                        enw = c.V1;
                        enx = c.V0;
                        c.V1 = enw - enx;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, enw, enx); }
                        b.WriteU32(c.A2 + 7916, c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A2 + 7916, c.V1); }
                    }
                    // Marking the bill done keeps the quotient block from overwriting 7916 with 0.
                    billDone = true;
                }
            }
            // Reached with a nonzero scale, or with a zero scale and a word at S0+132 that is not
            // below 4. LO then holds sum × scale.
            if (!billDone) {
                c.A0 = 1759182848;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                eoi = c.A0;
                c.A0 = c.A0 | 35757;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, (ushort)35757, c.A0, eoi); }
                c.V0 = c.LO;
                if (Pgxp.CpuTracking) { PgxpCpu.Mflo(2, c.V0, c.LO); }
                eoj = c.V0;
                // Triples the low product word as (x << 1) + x before dividing it by a constant
                // through multiply-high. Overflow of this 32-bit tripling is not checked.
                c.V1 = c.V0 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 1, c.V1, eoj); }
                eok = c.V1;
                eol = c.V0;
                c.V1 = eok + eol;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, eok, eol); }
                eom = c.V1;
                eon = c.A0;
                eoo = (long)(int)eom * (long)(int)eon;
                c.LO = (uint)eoo;
                c.HI = (uint)(eoo >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 4, c.HI, c.LO, eom, eon, true); }
                c.V0 = 2147811328;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.A0 = 2147811328;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                eop = c.V1;
                c.V1 = (uint)((int)c.V1 >> 31);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 31, c.V1, eop); }
                // This path clears 7916, so only one of the two stored amounts is nonzero after a
                // computing call.
                b.WriteU32(c.V0 + 7916, 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 7916, 0); }
                c.T0 = c.HI;
                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(8, c.T0, c.HI); }
                eoq = c.T0;
                // The high word shifted right by 12, minus the sign word from V1, gives the
                // quotient truncated toward zero. Example: a product of 0 gives HI = 0 and sign =
                // 0, so 7912 receives 0.
                c.V0 = (uint)((int)c.T0 >> 12);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 8, 12, c.V0, eoq); }
                eor = c.V0;
                eos = c.V1;
                c.V0 = eor - eos;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, eor, eos); }
                b.WriteU32(c.A0 + 7912, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 7912, c.V0); }
            }
        }
        // The copy-out runs on every path. It reads back from the fixed words, so an A1 of zero
        // still returns the stored pair.
        c.V0 = 2147811328;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V0 = b.ReadU32(c.V0 + 7912);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 7912, c.V0); }
        // Stores through the address given in A2. The caller must pass a writable address, because
        // no check is made.
        b.WriteU32(c.S1, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1, c.V0); }
        c.V0 = 2147811328;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V0 = b.ReadU32(c.V0 + 7916);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 7916, c.V0); }
        // Stores through the address given in A3.
        b.WriteU32(c.S2, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2, c.V0); }
        // Reloads follow the reverse of the saves. SP is restored only after every frame slot has
        // been read.
        c.RA = b.ReadU32(c.SP + 236);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 236, c.RA); }
        c.S2 = b.ReadU32(c.SP + 232);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 232, c.S2); }
        c.S1 = b.ReadU32(c.SP + 228);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 228, c.S1); }
        c.S0 = b.ReadU32(c.SP + 224);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 224, c.S0); }
        uint eot = c.SP;
        c.SP += 240;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)240, c.SP, eot); }
    }
    /// <summary>
    /// Dispatcher for hook slot 536: an installed handler replaces func_80032F80_Orig entirely.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(536)]
    public static void func_80032F80(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory> h = __HookSlots[536];
        // When a handler is present, the original routine is not called after it; the handler must
        // do all of that work itself.
        if (h != null) { h(c, m); return; }
        func_80032F80_Orig(c, m);
    }
}
