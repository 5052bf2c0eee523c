/*
 * Updates the statistics of the object passed in A0 and keeps a shared table of 16-byte records in
 * rank order. It runs only when bit 0 of the global word at 0x80120000 - 3224 is clear. First it
 * may revise one of four slots at offset 888, using a word table and func_800EB430. When the
 * counter at 864 differs from the one at 612, it records a value in a slot at 872, advances the
 * counter and may finalize a score at 848. It then derives a value from the halfword at offset 8,
 * rebuilds the score when that value changes, and inserts the object's record into the table at
 * 0x80120000 - 3176. MIPS registers live in CpuContext, memory goes through PSMemory, and each
 * operation is mirrored to PgxpCpu while Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        
        /// <summary>
        /// Entered with A0 holding the object pointer and returns nothing; its only effects are
        /// memory writes and the callee-saved registers it restores before returning.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Stats_TrackStats__FP8Car_tObj_Orig(CpuContext c, IMemory m) {
            // Casts the memory interface to PSMemory, so any other IMemory implementation makes
            // this line throw InvalidCastException.
            PSMemory _b = (PSMemory) m;
            // These locals each hold one source operand. The value is copied before the
            // destination register is overwritten, so PgxpCpu still receives the original input
            // even when source and destination are the same register.
            uint by;
            uint @do;
            uint @if;
            uint @in;
            uint @is;
            uint on;
            uint @or;
            uint acc;
            uint @add;
            uint @and;
            uint cue;
            uint dir;
            uint emm;
            uint emn;
            uint emo;
            uint emp;
            uint emq;
            uint emr;
            uint ems;
            uint emt;
            uint emu;
            uint emv;
            uint emw;
            uint emx;
            uint emy;
            uint emz;
            uint ena;
            uint enb;
            uint enc;
            uint end;
            uint ene;
            uint enf;
            uint eng;
            uint enh;
            uint eni;
            uint enj;
            uint enk;
            uint enl;
            uint enm;
            uint enn;
            uint eno;
            uint enp;
            uint enq;
            uint enr;
            uint ens;
            uint ent;
            uint enu;
            uint env;
            uint enw;
            uint enx;
            uint eny;
            long enz;
            uint eoa;
            uint eob;
            uint eoc;
            uint eod;
            uint eoe;
            uint eof;
            uint eog;
            uint eoh;
            long eoi;
            uint eoj;
            uint eok;
            uint eol;
            uint eom;
            uint eon;
            uint eoo;
            uint eop;
            uint eoq;
            uint eor;
            uint eos;
            uint eot;
            uint eou;
            uint eov;
            uint eow;
            uint eox;
            uint eoy;
            uint eoz;
            uint epa;
            uint epb;
            uint epc;
            uint epd;
            uint epe;
            uint epf;
            uint epg;
            uint eph;
            uint epi;
            uint epj;
            // Loads the global word at 0x80120000 - 3224. Bit 0 of it gates the whole routine.
            // Copied into S3, it becomes the stamp written to offsets 852 and 868 and the
            // reference for elapsed values.
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = _b.ReadU32((c.V0 - 3224));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 3224u, c.V1);
            uint t3 = c.SP;
            // Reserves a 40-byte frame: S0 at +16, S1 at +20, S2 to S4 at +24 to +32 and RA at
            // +36. The epilogue reads them back from the same offsets, so both must change
            // together.
            c.SP -= 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, t3);
            _b.WriteU32((c.SP + 16), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // S0 keeps the object pointer for the rest of the routine, and every object field
            // below is addressed from it.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            // RA is saved because the routine calls func_800EB430 and sets RA itself before each
            // call.
            _b.WriteU32((c.SP + 36), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36, c.RA);
            _b.WriteU32((c.SP + 32), c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32, c.S4);
            _b.WriteU32((c.SP + 28), c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
            _b.WriteU32((c.SP + 24), c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            by = c.V1;
            c.V0 = c.V1 & 1;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 1, c.V0, by);
            // With bit 0 set, only S1 is saved and control falls straight to the epilogue, so no
            // field or table entry is touched. S1 is stored on both branches, so the restore finds
            // it either way.
            if (c.V0 != 0) {
                _b.WriteU32((c.SP + 20), c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            } else {
                _b.WriteU32((c.SP + 20), c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
                // A0 is the counter at offset 864, which indexes the four-word arrays at 872 and
                // 888. S4 is the word at 0x80140000 - 9540, which serves as the multiplier in both
                // score formulas.
                c.A0 = _b.ReadU32((c.S0 + 864));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 864u, c.A0);
                c.S4 = 0x80140000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(20, c.S4);
                c.S4 = _b.ReadU32((c.S4 - 9540));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.S4 - 9540u, c.S4);
                by = c.A0;
                // This is a signed test, so only counters below 4 reach the 888 array. A negative
                // counter also passes and yields an offset below 888.
                c.V0 = (int) c.A0 < 4 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 4, c.V0, by);
                if (c.V0 == 0) {
                    // S3 receives the global word on both paths, because the counter and score
                    // code further down needs it even when the 888 update is skipped.
                    c.S3 = c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 3, c.S3);
                } else {
                    c.S3 = c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 3, c.S3);
                    @do = c.A0;
                    c.V0 = c.A0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, @do);
                    @if = c.S0;
                    @in = c.V0;
                    // A0 becomes the object address plus counter*4, the base for this counter's
                    // 888 slot. For example, counter 2 gives S0+8, so the slot is S0+896.
                    c.A0 = @if + @in;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 2, c.A0, @if, @in);
                    c.V1 = _b.ReadU32((c.S0 + 1056));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 1056u, c.V1);
                    c.V0 = _b.ReadU32((c.A0 + 888));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 888u, c.V0);
                    @is = c.V0;
                    @on = c.V1;
                    // The 888 slot is revised only while it is below the word at offset 1056, by
                    // signed compare. Once it reaches that value, nothing here changes it.
                    c.V0 = (int) @is < (int) @on ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, @is, @on);
                    if (c.V0 != 0) {
                        c.V0 = _b.ReadU32((c.S0 + 608));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 608u, c.V0);
                        @or = c.V0;
                        c.V0 = c.V0 & 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 8, c.V0, @or);
                        bool stored = false;
                        // Bit 3 (value 8) of the flag word at 608 selects the computed path. If
                        // the flag is clear, or the pointed-to index is 19 or more, the slot is
                        // simply set to the 1056 value further down.
                        if (c.V0 != 0) {
                            // Offset 648 holds a pointer. The word it points to is a signed index,
                            // and it must be below 19 to select an entry of the word table at
                            // 0x80110000 + 2796.
                            c.V0 = _b.ReadU32((c.S0 + 648));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 648u, c.V0);
                            c.V0 = _b.ReadU32(c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                            acc = c.V0;
                            c.V0 = (int) c.V0 < 19 ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 19, c.V0, acc);
                            if (c.V0 != 0) {
                                // S2 keeps the slot base for the store after the call, because A0
                                // is reused for the tripled result.
                                c.S2 = c.A0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
                                c.RA = 0x800B8F70u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31u, c.RA);
                                // The value func_800EB430 returns in V0 is tripled and subtracted
                                // from the table entry chosen by the index at *[S0+648].
                                func_800EB430(c, m);
                                c.A0 = 0x80110000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                @add = c.A0;
                                c.S1 = c.A0 + 2796;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 4, 2796, c.S1, @add);
                                c.V1 = _b.ReadU32((c.S0 + 648));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 648u, c.V1);
                                @and = c.V0;
                                // The result is tripled as (V0 << 1) + V0. For example, V0 = 7
                                // gives 14 + 7 = 21.
                                c.A0 = c.V0 << 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 1, c.A0, @and);
                                c.V1 = _b.ReadU32(c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1, c.V1);
                                cue = c.A0;
                                dir = c.V0;
                                c.A0 = cue + dir;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, cue, dir);
                                emm = c.V1;
                                // Table address is the base plus index*4, so index 5 reads
                                // 0x80110000 + 2796 + 20.
                                c.V1 = c.V1 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, emm);
                                emn = c.V1;
                                emo = c.S1;
                                c.V1 = emn + emo;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 17, c.V1, emn, emo);
                                c.V0 = _b.ReadU32(c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                                c.V1 = _b.ReadU32((c.S0 + 1056));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 1056u, c.V1);
                                emp = c.V0;
                                emq = c.A0;
                                c.V0 = emp - emq;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, emp, emq);
                                emr = c.V0;
                                ems = c.V1;
                                // If the entry minus 3 times the result is below the 1056 value,
                                // func_800EB430 is called again and the store uses the fresh
                                // result. Otherwise V1 still holds the 1056 value, so the slot is
                                // set to it. Example: entry 100, result 10, limit 90 gives 70 <
                                // 90, and a second result of 12 stores 100 - 36 = 64.
                                c.V0 = (int) emr < (int) ems ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, emr, ems);
                                if (c.V0 != 0) {
                                    c.RA = 0x800B8FB0u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31u, c.RA);
                                    func_800EB430(c, m);
                                    c.V1 = _b.ReadU32((c.S0 + 648));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 648u, c.V1);
                                    c.V1 = _b.ReadU32(c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1, c.V1);
                                    emt = c.V0;
                                    c.A0 = c.V0 << 1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 1, c.A0, emt);
                                    emu = c.V1;
                                    c.V1 = c.V1 << 2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, emu);
                                    emv = c.V1;
                                    emw = c.S1;
                                    c.V1 = emv + emw;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 17, c.V1, emv, emw);
                                    c.V1 = _b.ReadU32(c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1, c.V1);
                                    emx = c.A0;
                                    emy = c.V0;
                                    c.A0 = emx + emy;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, emx, emy);
                                    emz = c.V1;
                                    ena = c.A0;
                                    c.V1 = emz - ena;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, emz, ena);
                                }
                                // Writes the chosen value into this counter's 888 slot. The stored
                                // flag keeps the plain copy below from overwriting it.
                                _b.WriteU32((c.S2 + 888), c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 + 888u, c.V1);
                                stored = true;
                            }
                        }
                        if (!stored) {
                            // The plain path re-reads the counter from 864 and copies the 1056
                            // value into that counter's 888 slot.
                            c.V0 = _b.ReadU32((c.S0 + 864));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 864u, c.V0);
                            c.V1 = _b.ReadU32((c.S0 + 1056));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 1056u, c.V1);
                            enb = c.V0;
                            c.V0 = c.V0 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, enb);
                            enc = c.S0;
                            end = c.V0;
                            c.V0 = enc + end;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, enc, end);
                            _b.WriteU32((c.V0 + 888), c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 888u, c.V1);
                        }
                    }
                }
                // A1 is the counter, compared with offset 612. If they are equal, or the word at
                // 912 is nonzero, the counter block is skipped and V0 is left as 0x80110000 for
                // the read at 17620.
                c.A1 = _b.ReadU32((c.S0 + 864));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 864u, c.A1);
                c.V0 = _b.ReadU32((c.S0 + 612));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 612u, c.V0);
                if (c.A1 == c.V0) {
                    c.V0 = 0x80110000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                } else {
                    c.V0 = 0x80110000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = _b.ReadU32((c.S0 + 912));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 912u, c.V0);
                    if (c.V0 != 0) {
                        c.V0 = 0x80110000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    } else {
                        c.V0 = 0x80110000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = 0x80110000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // The global mode word at 0x80110000 + 17572 is checked next. Values 1 and
                        // 5 go on to the flag checks, and any other value goes straight to the
                        // fallback store.
                        c.V1 = _b.ReadU32((c.V0 + 17572));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 17572u, c.V1);
                        c.V0 = 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        bool fallback = false;
                        if (c.V1 == c.V0) {
                            c.V0 = 5;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        } else {
                            c.V0 = 5;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (c.V1 != c.V0) {
                                fallback = true;
                            }
                        }
                        if (!fallback) {
                            c.V1 = 0x80110000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            // The words at 0x80110000 + 3340 and +3344 point to objects whose flag
                            // word also sits at offset 608. Bit 9 (512) set in the first object
                            // avoids the fallback. So does the same bit in the second object, but
                            // only when the word at 0x80140000 - 9484 equals 2.
                            c.V0 = _b.ReadU32((c.V1 + 3340));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 3340u, c.V0);
                            c.V0 = _b.ReadU32((c.V0 + 608));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 608u, c.V0);
                            ene = c.V0;
                            c.V0 = c.V0 & 512;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 512, c.V0, ene);
                            if (c.V0 != 0) {
                                enf = c.V1;
                                c.A0 = c.V1 + 3340;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 3340, c.A0, enf);
                            } else {
                                eng = c.V1;
                                c.A0 = c.V1 + 3340;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 3340, c.A0, eng);
                                c.V1 = 0x80140000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                c.V1 = _b.ReadU32((c.V1 - 9484));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9484u, c.V1);
                                c.V0 = 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                if (c.V1 != c.V0) {
                                    fallback = true;
                                } else {
                                    c.V0 = _b.ReadU32((c.A0 + 4));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 4u, c.V0);
                                    c.V0 = _b.ReadU32((c.V0 + 608));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 608u, c.V0);
                                    enh = c.V0;
                                    c.V0 = c.V0 & 512;
                                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 512, c.V0, enh);
                                    if (c.V0 == 0) {
                                        fallback = true;
                                    }
                                }
                            }
                        }
                        if (!fallback) {
                            // Without fallback, the 872 slot of the current counter (A1 from
                            // offset 864) receives the constant 0x1869F, which is 99999. For
                            // example, counter 1 writes S0+876.
                            c.V1 = 65536;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            eni = c.V1;
                            c.V1 = c.V1 | 0x869F;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 0x869F, c.V1, eni);
                            enj = c.A1;
                            c.V0 = c.A1 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 2, c.V0, enj);
                            enk = c.S0;
                            enl = c.V0;
                            c.V0 = enk + enl;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, enk, enl);
                            _b.WriteU32((c.V0 + 872), c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 872u, c.V1);
                        } else {
                            // Fallback stores S3 minus the stamp at offset 868 into this counter's
                            // 872 slot, which is the change in the global word since the last
                            // stamp. For example, global 5000 and stamp 3800 store 1200.
                            c.V1 = _b.ReadU32((c.S0 + 864));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 864u, c.V1);
                            c.V0 = _b.ReadU32((c.S0 + 868));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 868u, c.V0);
                            enm = c.V1;
                            c.V1 = c.V1 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, enm);
                            enn = c.S0;
                            eno = c.V1;
                            c.V1 = enn + eno;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 16, 3, c.V1, enn, eno);
                            enp = c.S3;
                            enq = c.V0;
                            c.V0 = enp - enq;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 19, 2, c.V0, enp, enq);
                            _b.WriteU32((c.V1 + 872), c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 872u, c.V0);
                        }
                        // Stamps offset 868 with the current global and copies 612 into 864. The
                        // counters then match, so this block is skipped on later calls until 612
                        // changes again.
                        c.A0 = 0x80110000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        c.V0 = _b.ReadU32((c.S0 + 612));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 612u, c.V0);
                        enr = c.A0;
                        c.V1 = c.A0 + 17572;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, 17572, c.V1, enr);
                        _b.WriteU32((c.S0 + 868), c.S3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.S0 + 868u, c.S3);
                        _b.WriteU32((c.S0 + 864), c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 864u, c.V0);
                        // Compares the new counter with the word at 0x80110000 + 17576, just after
                        // the mode word. Only on a match can the score be finalized.
                        c.V1 = _b.ReadU32((c.V1 + 4));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 4u, c.V1);
                        if (c.V0 != c.V1) {
                            c.V0 = 0x80110000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        } else {
                            c.V0 = 0x80110000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V1 = _b.ReadU32((c.A0 + 17572));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 17572u, c.V1);
                            c.V0 = 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // checkFlags repeats the mode test, so for modes other than 1 and 5
                            // the score is always finalized.
                            bool checkFlags = true;
                            if (c.V1 == c.V0) {
                                c.V0 = 5;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            } else {
                                c.V0 = 5;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                if (c.V1 != c.V0) {
                                    checkFlags = false;
                                }
                            }
                            // finish clears when bit 512 of the first pointed-to object is set, or
                            // when the 9484 word is 2 and the second object has bit 512. reload
                            // clears only in that second case, where V0 has already been set to
                            // the base.
                            bool finish = true;
                            bool reload = true;
                            if (checkFlags) {
                                c.V1 = 0x80110000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                c.V0 = _b.ReadU32((c.V1 + 3340));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 3340u, c.V0);
                                c.V0 = _b.ReadU32((c.V0 + 608));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 608u, c.V0);
                                ens = c.V0;
                                c.V0 = c.V0 & 512;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 512, c.V0, ens);
                                if (c.V0 != 0) {
                                    ent = c.V1;
                                    c.A0 = c.V1 + 3340;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 3340, c.A0, ent);
                                    finish = false;
                                } else {
                                    enu = c.V1;
                                    c.A0 = c.V1 + 3340;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 3340, c.A0, enu);
                                    c.V1 = 0x80140000u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                    c.V1 = _b.ReadU32((c.V1 - 9484));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9484u, c.V1);
                                    c.V0 = 2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    if (c.V1 == c.V0) {
                                        c.V0 = _b.ReadU32((c.A0 + 4));
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 4u, c.V0);
                                        c.V0 = _b.ReadU32((c.V0 + 608));
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 608u, c.V0);
                                        env = c.V0;
                                        c.V0 = c.V0 & 512;
                                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 512, c.V0, env);
                                        if (c.V0 != 0) {
                                            c.V0 = 0x80110000u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                            finish = false;
                                            reload = false;
                                        } else {
                                            c.V0 = 0x80110000u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                        }
                                    }
                                }
                            }
                            // Finalizes the object. The score at 848 becomes (counter + 1) * S4,
                            // taking the low 32 bits of a signed 64-bit product; 852 gets the
                            // global, 912 gets 2, and 868 gets global - 512. For example, counter
                            // 3 and S4 = 1000 give 4000. The nonzero 912 then blocks the counter
                            // block and the score rebuild on later calls.
                            if (finish) {
                                c.V0 = _b.ReadU32((c.S0 + 864));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 864u, c.V0);
                                enw = c.V0;
                                c.V0 = c.V0 + 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, enw);
                                enx = c.V0;
                                eny = c.S4;
                                enz = (long) (int) enx * (long) (int) eny;
                                c.LO = (uint) enz;
                                c.HI = (uint) (enz >> 32);
                                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 20, c.HI, c.LO, enx, eny, true);
                                c.V1 = _b.ReadU32((c.S0 + 868));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 868u, c.V1);
                                _b.WriteU32((c.S0 + 852), c.S3);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.S0 + 852u, c.S3);
                                c.V0 = 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                eoa = c.V1;
                                // V1 was read from 868 just after 868 was set to S3, so the new
                                // stamp is S3 - 512.
                                c.V1 = c.V1 - 512;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -512, c.V1, eoa);
                                _b.WriteU32((c.S0 + 912), c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 912u, c.V0);
                                _b.WriteU32((c.S0 + 868), c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 868u, c.V1);
                                c.T5 = c.LO;
                                if (Pgxp.CpuTracking) PgxpCpu.Mflo(13, c.T5, c.LO);
                                _b.WriteU32((c.S0 + 848), c.T5);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.S0 + 848u, c.T5);
                            }
                            // finish leaves V0 = 2, so V0 is reset to 0x80110000 before the read
                            // at offset 17620.
                            if (reload) {
                                c.V0 = 0x80110000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            }
                        }
                    }
                }
                // A nonzero word at 0x80110000 + 17620 reverses the sign-extended halfword at
                // offset 8, giving S4 - h - 1; otherwise the value is h itself. For example, S4 =
                // 8 and h = 2 give 5.
                c.V0 = _b.ReadU32((c.V0 + 17620));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 17620u, c.V0);
                if (c.V0 != 0) {
                    c.V0 = (uint)(short)_b.ReadU16((c.S0 + 8));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 8u, c.V0);
                    eob = c.S4;
                    eoc = c.V0;
                    c.V0 = eob - eoc;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 20, 2, c.V0, eob, eoc);
                    eod = c.V0;
                    c.V1 = c.V0 - 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -1, c.V1, eod);
                } else {
                    c.V1 = (uint)(short)_b.ReadU16((c.S0 + 8));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 8u, c.V1);
                }
                // Offset 856 caches the last value. If the value is unchanged nothing is written.
                // If 912 is nonzero, only the cache is updated and the score stays as it is.
                c.V0 = _b.ReadU32((c.S0 + 856));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 856u, c.V0);
                if (c.V0 == c.V1) {
                    c.T3 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(11, 0, c.T3);
                } else {
                    c.T3 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(11, 0, c.T3);
                    c.V0 = _b.ReadU32((c.S0 + 912));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 912u, c.V0);
                    if (c.V0 != 0) {
                        _b.WriteU32((c.S0 + 856), c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 856u, c.V1);
                    } else {
                        _b.WriteU32((c.S0 + 856), c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 856u, c.V1);
                        // Rebuilds the score at 848 as (counter - word at 616) * S4 + new value,
                        // and stamps 852 with the global. For example, counter 3, offset 616 = 1,
                        // S4 = 8 and value 5 give 21.
                        c.V0 = _b.ReadU32((c.S0 + 864));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 864u, c.V0);
                        c.V1 = _b.ReadU32((c.S0 + 616));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 616u, c.V1);
                        eoe = c.V0;
                        eof = c.V1;
                        c.V0 = eoe - eof;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, eoe, eof);
                        eog = c.V0;
                        eoh = c.S4;
                        eoi = (long) (int) eog * (long) (int) eoh;
                        c.LO = (uint) eoi;
                        c.HI = (uint) (eoi >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 20, c.HI, c.LO, eog, eoh, true);
                        _b.WriteU32((c.S0 + 852), c.S3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.S0 + 852u, c.S3);
                        c.V0 = _b.ReadU32((c.S0 + 856));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 856u, c.V0);
                        c.T5 = c.LO;
                        if (Pgxp.CpuTracking) PgxpCpu.Mflo(13, c.T5, c.LO);
                        eoj = c.T5;
                        eok = c.V0;
                        c.V0 = eoj + eok;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 13, 2, c.V0, eoj, eok);
                        _b.WriteU32((c.S0 + 848), c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 848u, c.V0);
                        c.T3 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(11, 0, c.T3);
                    }
                }
                // Sets up the table insert. A1 is the entry count from 0x80140000 - 9492, T2 walks
                // 16-byte records from 0x80120000 - 3176, T4 keeps the base and T3 is the index. A
                // count of zero or less skips the loop.
                c.A1 = 0x80140000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                c.A1 = _b.ReadU32((c.A1 - 9492));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 9492u, c.A1);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                eol = c.V0;
                c.T2 = c.V0 - 3176;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 2, -3176, c.T2, eol);
                c.T4 = c.T2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(12, 10, c.T4);
                while (true) {
                    // Interrupts.Poll runs on each pass of both loops, so pending interrupts are
                    // serviced during the scan and the shift.
                    Interrupts.Poll(c, m);
                    eom = c.T3;
                    eon = c.A1;
                    c.V0 = (int) eom < (int) eon ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 11, 5, c.V0, eom, eon);
                    if (c.V0 == 0) break;
                    c.A0 = _b.ReadU32((c.S0 + 848));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 848u, c.A0);
                    // Ranking rule: the object goes before the first record whose word +4 is below
                    // its score, or equal to it with word +8 above its 852 stamp. Records that
                    // rank equal or higher are passed over.
                    c.V1 = _b.ReadU32((c.T2 + 4));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T2 + 4u, c.V1);
                    eoo = c.V1;
                    eop = c.A0;
                    c.V0 = (int) eoo < (int) eop ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, eoo, eop);
                    bool insert = true;
                    if (c.V0 != 0) {
                        eoq = c.A1;
                        // T0 = count - 2 is the last record moved. Record count - 1 is overwritten
                        // and so drops out of the table.
                        c.T0 = c.A1 - 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 5, -2, c.T0, eoq);
                    } else {
                        eor = c.A1;
                        c.T0 = c.A1 - 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 5, -2, c.T0, eor);
                        if (c.A0 != c.V1) {
                            insert = false;
                        } else {
                            c.V0 = _b.ReadU32((c.S0 + 852));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 852u, c.V0);
                            c.V1 = _b.ReadU32((c.T2 + 8));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T2 + 8u, c.V1);
                            eos = c.V0;
                            eot = c.V1;
                            c.V0 = (int) eos < (int) eot ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, eos, eot);
                            if (c.V0 == 0) {
                                insert = false;
                            }
                        }
                    }
                    if (insert) {
                        // T1 = (T0 + 1) * 16 is the destination offset and A3 = base + T0 * 16 is
                        // the source. For example, with count 4 and insert index 1, records 2 and
                        // then 1 move to 3 and 2, and the loop stops at T0 = 0.
                        eou = c.T0;
                        c.V0 = c.T0 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 4, c.V0, eou);
                        eov = c.V0;
                        c.T1 = c.V0 + 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 2, 16, c.T1, eov);
                        eow = c.V0;
                        eox = c.T4;
                        c.A3 = eow + eox;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(7, 2, 12, c.A3, eow, eox);
                        // Copies from the end backwards, so each record is moved before its slot
                        // is overwritten.
                        while (true) {
                            Interrupts.Poll(c, m);
                            eoy = c.T0;
                            eoz = c.T3;
                            c.V0 = (int) eoy < (int) eoz ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 11, c.V0, eoy, eoz);
                            // The shift ends once T0 drops below the insert index.
                            if (c.V0 != 0) {
                                epa = c.T1;
                                epb = c.T4;
                                c.V0 = epa + epb;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 9, 12, c.V0, epa, epb);
                                break;
                            }
                            epc = c.T1;
                            epd = c.T4;
                            c.V0 = epc + epd;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 9, 12, c.V0, epc, epd);
                            epe = c.T1;
                            c.T1 = c.T1 - 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, -16, c.T1, epe);
                            c.V1 = _b.ReadU32(c.A3);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3, c.V1);
                            c.A0 = _b.ReadU32((c.A3 + 4));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A3 + 4u, c.A0);
                            c.A1 = _b.ReadU32((c.A3 + 8));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A3 + 8u, c.A1);
                            c.A2 = _b.ReadU32((c.A3 + 12));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A3 + 12u, c.A2);
                            epf = c.A3;
                            c.A3 = c.A3 - 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -16, c.A3, epf);
                            epg = c.T0;
                            c.T0 = c.T0 - 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, -1, c.T0, epg);
                            // Stores all four words of the source record one slot later.
                            _b.WriteU32(c.V0, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
                            _b.WriteU32((c.V0 + 4), c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0 + 4u, c.A0);
                            _b.WriteU32((c.V0 + 8), c.A1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0 + 8u, c.A1);
                            _b.WriteU32((c.V0 + 12), c.A2);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.V0 + 12u, c.A2);
                        }
                        // Fills the freed record at the insert position. Word 0 gets offset 596,
                        // word 4 the score at 848, word 8 the stamp at 852, and word 12 bit 2 of
                        // flags 608, so it is 0 or 4.
                        c.V1 = _b.ReadU32((c.S0 + 596));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 596u, c.V1);
                        c.A0 = _b.ReadU32((c.S0 + 848));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 848u, c.A0);
                        c.V0 = _b.ReadU32((c.S0 + 608));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 608u, c.V0);
                        c.A1 = _b.ReadU32((c.S0 + 852));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 852u, c.A1);
                        eph = c.V0;
                        c.V0 = c.V0 & 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 4, c.V0, eph);
                        _b.WriteU32(c.T2, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T2, c.V1);
                        _b.WriteU32((c.T2 + 4), c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.T2 + 4u, c.A0);
                        _b.WriteU32((c.T2 + 8), c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.T2 + 8u, c.A1);
                        _b.WriteU32((c.T2 + 12), c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T2 + 12u, c.V0);
                        // At most one record is inserted per call, so the outer loop ends here.
                        break;
                    }
                    epi = c.T2;
                    // Moves to the next record and index when the object does not rank ahead of
                    // this one.
                    c.T2 = c.T2 + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 16, c.T2, epi);
                    epj = c.T3;
                    c.T3 = c.T3 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, 1, c.T3, epj);
                }
            }
            // Restores RA and S0 to S4 from the frame and pops 40 bytes. Both the bit-0 path and
            // the full path end here.
            c.RA = _b.ReadU32((c.SP + 36));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
            c.S4 = _b.ReadU32((c.SP + 32));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
            c.S3 = _b.ReadU32((c.SP + 28));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
            c.S2 = _b.ReadU32((c.SP + 24));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = _b.ReadU32((c.SP + 20));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = _b.ReadU32((c.SP + 16));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint epk = c.SP;
            c.SP += 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, epk);
        }
    }
}
