/*
 * Fills a block in emulated memory from a source record. The caller passes the record address in
 * A1 and the output address in A0, and they are kept in S0 and S1 across all calls. Five helper
 * calls each take record fields in A0–A2, or a record pointer, and return a word in V0. These
 * words are stored at output offsets 4 through 20, and the fixed word 0xE6000000 follows at offset
 * 24. When the byte at record offset 24 is non-zero, three more words are built inline, and the
 * byte at output offset 3 receives the number of words written after the first. Whenever
 * Pgxp.CpuTracking is set, each register and memory step is repeated to PgxpCpu with the same
 * operands.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static Recompiled.nfs4_main;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {

    public static partial class nfs4_main {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SetDrawEnv_main_Orig(CpuContext c, IMemory m) { PSMemory b = (PSMemory)m;
            // The frame is reserved before the register saves and released by the matching +40 at
            // the end, so SP is unchanged for the caller.
            c.SP -= 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, c.SP + 40);
            b.WriteU32(c.SP + 24, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
            // The record and output addresses go into the saved registers S0 and S1 because each
            // helper call overwrites A0–A3 and V0.
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            b.WriteU32(c.SP + 28, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28, c.S1);
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            b.WriteU32(c.SP + 32, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32, c.RA);
            // These loads sign-extend, so a stored 0xFFF0 reaches the helper as 0xFFFFFFF0 (-16).
            c.A0 = (uint)(short)b.ReadU16(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0, c.A0);
            c.A1 = (uint)(short)b.ReadU16(c.S0 + 2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 + 2, c.A1);
            // RA is set to a fixed return address before each call. The caller's own RA, saved at
            // SP+32, is reloaded at the end.
            c.RA = 0x801D27FC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_801D2C5C(c, m);
            b.WriteU32(c.S1 + 4, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 4, c.V0);
            uint _x; uint _v;
            // Unlike the loads above, these three halfwords are zero-extended; the shift pairs
            // below restore a signed 16-bit result after the sums.
            c.A0 = b.ReadU16(c.S0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0 + 4, c.A0);
            c.V0 = b.ReadU16(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
            c.A1 = b.ReadU16(c.S0 + 2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 + 2, c.A1);
            // A0 becomes halfword 0 plus halfword 4 minus 1, then shifting left 16 and arithmetic
            // right 16 keeps the low 16 bits sign-extended. For example, 0x0010 + 0x0140 - 1 gives
            // 0x014F, 0 + 0 - 1 gives -1, and 0x7FFF + 2 - 1 wraps to -32768.
            _x = c.A0; _v = c.V0; c.A0 = _x + _v;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, _x, _v);
            _x = c.A0; c.A0 -= 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -1, c.A0, _x);
            _x = c.A0; c.A0 <<= 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, _x);
            c.V0 = b.ReadU16(c.S0 + 6);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 6, c.V0);
            _x = c.A0; c.A0 = (uint)((int)c.A0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, _x);
            // The same sum, minus one and 16-bit sign extension is applied to halfwords 2 and 6
            // for the second argument.
            _x = c.A1; _v = c.V0; c.A1 = _x + _v;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, _x, _v);
            _x = c.A1; c.A1 -= 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -1, c.A1, _x);
            _x = c.A1; c.A1 <<= 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, _x);
            _x = c.A1; c.A1 = (uint)((int)c.A1 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, _x);
            c.RA = 0x801D2834;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_801D2CF4(c, m);
            b.WriteU32(c.S1 + 8, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 8, c.V0);
            c.A0 = (uint)(short)b.ReadU16(c.S0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0 + 8, c.A0);
            c.A1 = (uint)(short)b.ReadU16(c.S0 + 10);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 + 10, c.A1);
            c.RA = 0x801D2848;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_801D2D8C(c, m);
            b.WriteU32(c.S1 + 12, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 12, c.V0);
            // Both bytes are passed zero-extended, so the tracker invalidates A0 and A1 instead of
            // tracking a loaded value.
            c.A0 = b.ReadU8(c.S0 + 23);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            c.A1 = b.ReadU8(c.S0 + 22);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
            c.A2 = b.ReadU16(c.S0 + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S0 + 20, c.A2);
            c.RA = 0x801D2860;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_801D2C3C(c, m);
            // This helper takes a pointer to record offset 12 rather than loaded fields. A0 is set
            // before the previous result is stored; the order of these two lines does not change
            // either value.
            _x = c.S0; c.A0 = c.S0 + 12;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 12, c.A0, _x);
            b.WriteU32(c.S1 + 16, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 16, c.V0);
            c.RA = 0x801D286C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_801D2DA8(c, m);
            b.WriteU32(c.S1 + 20, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 20, c.V0);
            // The fixed word at offset 24 is written on both paths and is the sixth word covered
            // by the final count.
            c.V0 = 0xE6000000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            b.WriteU32(c.S1 + 24, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 24, c.V0);
            // The byte at record offset 24 selects the path. T0 is a word index that starts at 7
            // on both paths and reaches 10 only when the three extra words are built.
            c.V0 = b.ReadU8(c.S0 + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint _a, _b, _c, _d, _e, _f, _g, _h, _i, _j, _k, _l, _m, _n, _o, _p, _q, _r, _s, _t, _u, _w, _y, _z, _αa, _αb, _αc, _αd, _αe, _αf, _αg, _αh, _αi, _αj, _αk, _αl;
            if (c.V0 == 0) { c.T0 = 7; if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
            } else {
                c.T0 = 7; if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                // The four halfwords at record offsets 0, 2, 4 and 6 are copied to scratch so they
                // can be adjusted in place and then stored out as two whole words.
                c.V0 = b.ReadU16(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
                b.WriteU16(c.SP + 16, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 16, c.V0);
                c.V0 = b.ReadU16(c.S0 + 2);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 2, c.V0);
                b.WriteU16(c.SP + 18, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 18, c.V0);
                c.A0 = b.ReadU16(c.S0 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0 + 4, c.A0);
                b.WriteU16(c.SP + 20, (ushort)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 20, c.A0);
                c.V0 = b.ReadU16(c.S0 + 6);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 6, c.V0);
                b.WriteU16(c.SP + 22, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
                // The shift pair sign-extends the halfword from offset 4 without loading it again.
                _a = c.A0; c.V0 = c.A0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, _a);
                _b = c.V0; c.V1 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 16, c.V1, _b);
                // Clamps the value into [0, limit-1], where limit is the signed halfword at
                // 0x801D6994. A negative value gives 0. Otherwise the result is limit-1 when
                // limit-1 < value, and the value itself when not. With limit 1024, 1200 gives
                // 1023, -5 gives 0 and 300 stays 300.
                if ((int)c.V1 < 0) {
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                } else {
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    c.V0 = 0x801D0000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = (uint)(short)b.ReadU16(c.V0 + 0x6994);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 0x6994, c.V0);
                    _c = c.V0; c.V0 = c.V0 - 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, _c);
                    _d = c.V0; _e = c.V1; c.V0 = ((int)_d < (int)_e) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _d, _e);
                    c.V1 = 0x801D0000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = b.ReadU16(c.V1 + 0x6994);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 + 0x6994, c.V1);
                    // The second limit load is zero-extended, but only the low 16 bits of V0 are
                    // stored, so the clamped halfword matches the signed comparison above.
                    if (c.V0 != 0) { _f = c.V1; c.V0 = c.V1 - 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -1, c.V0, _f); } else { _g = c.V1; c.V0 = c.V1 - 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -1, c.V0, _g); c.V0 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0); }
                }
                // The same clamp is applied to the halfword from offset 6, using the limit at
                // 0x801D6996. On both paths the first clamped value is written to SP+20 before V0
                // is reused.
                c.V1 = (uint)(short)b.ReadU16(c.SP + 22);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 22, c.V1);
                c.A0 = b.ReadU16(c.SP + 22);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.SP + 22, c.A0);
                if ((int)c.V1 < 0) {
                    b.WriteU16(c.SP + 20, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                } else {
                    b.WriteU16(c.SP + 20, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                    c.V0 = 0x801D0000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = (uint)(short)b.ReadU16(c.V0 + 0x6996);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 0x6996, c.V0);
                    _h = c.V0; c.V0 = c.V0 - 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, _h);
                    _i = c.V0; _j = c.V1; c.V0 = ((int)_i < (int)_j) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _i, _j);
                    c.V1 = 0x801D0000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = b.ReadU16(c.V1 + 0x6996);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 + 0x6996, c.V1);
                    if (c.V0 != 0) { _k = c.V1; c.V0 = c.V1 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -1, c.V0, _k); } else { _l = c.V1; c.V0 = c.V1 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -1, c.V0, _l); c.V0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0); }
                }
                // A2, A3 and A1 become byte offsets 28, 32 and 36 for words 7, 8 and 9, leaving T0
                // at 10. They are turned into addresses by adding S1 just before each store.
                _m = c.T0; c.A2 = c.T0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 8, 2, c.A2, _m);
                _n = c.T0; c.T0 = c.T0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 1, c.T0, _n);
                _o = c.T0; c.A3 = c.T0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 8, 2, c.A3, _o);
                _p = c.T0; c.T0 = c.T0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 1, c.T0, _p);
                _q = c.T0; c.A1 = c.T0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 8, 2, c.A1, _q);
                _r = c.T0; c.T0 = c.T0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 1, c.T0, _r);
                // The second clamped value is stored only after the index arithmetic; V0 still
                // holds it at this point.
                b.WriteU16(c.SP + 22, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
                // Scratch +16 becomes halfword 0 minus the halfword at record offset 8, and +18
                // becomes halfword 2 minus the one at offset 10, keeping only the low 16 bits. For
                // example, 100 - 30 stores 70.
                c.V0 = b.ReadU16(c.SP + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 16, c.V0);
                c.V1 = b.ReadU16(c.S0 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 8, c.V1);
                _s = c.A2; _t = c.S1; c.A2 = _s + _t;
                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 17, c.A2, _s, _t);
                _u = c.V0; _w = c.V1; c.V0 = _u - _w;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, _u, _w);
                b.WriteU16(c.SP + 16, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 16, c.V0);
                c.V0 = b.ReadU16(c.SP + 18);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 18, c.V0);
                c.V1 = b.ReadU16(c.S0 + 10);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 10, c.V1);
                c.A0 = 0x60000000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                _y = c.V0; _z = c.V1; c.V0 = _y - _z;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, _y, _z);
                b.WriteU16(c.SP + 18, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 18, c.V0);
                // Builds word 7 from three bytes: byte 27 in bits 16–23, byte 26 in bits 8–15 and
                // byte 25 in bits 0–7, all OR'd with 0x60000000. Bytes 0x12, 0x34 and 0x56 at
                // offsets 25, 26 and 27 give 0x60563412, which is stored at output offset 28.
                c.V0 = b.ReadU8(c.S0 + 27);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.V1 = b.ReadU8(c.S0 + 26);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                _αa = c.V0; c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, _αa);
                _αb = c.V1; c.V1 = c.V1 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, _αb);
                _αc = c.V1; _αd = c.A0; c.V1 = _αc | _αd;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 4, c.V1, _αc, _αd);
                c.A0 = b.ReadU8(c.S0 + 25);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                _αe = c.V0; _αf = c.V1; c.V0 = _αe | _αf;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, _αe, _αf);
                _αg = c.V0; _αh = c.A0; c.V0 = _αg | _αh;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, _αg, _αh);
                b.WriteU32(c.A2, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2, c.V0);
                // Reading the scratch slots as words moves each adjusted halfword pair out in one
                // store: the pair at +16/+18 becomes word 8 at offset 32, and the clamped pair at
                // +20/+22 becomes word 9 at offset 36.
                c.V0 = b.ReadU32(c.SP + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16, c.V0);
                _αi = c.A3; _αj = c.S1; c.A3 = _αi + _αj;
                if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 17, c.A3, _αi, _αj);
                b.WriteU32(c.A3, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
                c.V0 = b.ReadU32(c.SP + 20);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 20, c.V0);
                _αk = c.A1; _αl = c.S1; c.A1 = _αk + _αl;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 17, c.A1, _αk, _αl);
                b.WriteU32(c.A1, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
            }
            // The byte at output offset 3 gets T0 - 1. That is 6 when the flag is zero (words at
            // offsets 4–24) and 9 otherwise (offsets 4–36). Output bytes 0 to 2 are never written
            // here.
            _x = c.T0; c.V0 = c.T0 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 8, -1, c.V0, _x);
            b.WriteU8(c.S1 + 3, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 3, c.V0);
            // The saved registers are reloaded from the frame before it is popped, so the caller
            // gets back its own S0, S1 and RA.
            c.RA = b.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32, c.RA);
            c.S1 = b.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28, c.S1);
            c.S0 = b.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
            _x = c.SP; c.SP = c.SP + 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, _x);
        }

    }

}
