/*
 * Fills a grid of 24-byte records inside the object passed in A0, starting at object offset 956,
 * working as MIPS-style code on the register file in c and the guest memory in m. It calls
 * func_800EB430 and takes that result modulo 24 to pick one 20-byte entry of a fixed guest table.
 * It then walks that entry's halfword count of descriptor pointers, and for each descriptor four
 * nested loops driven by its bytes compute a record index and fill the record's fields, including
 * a result from GetTPage_nfs4. Callee-saved registers live in an 80-byte stack frame for the whole
 * call, and caller-saved temporaries are spilled around each GetTPage_nfs4 call. When
 * Pgxp.CpuTracking is set, most register and memory steps are followed by a matching PgxpCpu call
 * that takes MIPS register numbers and the new and old values.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Takes its only input, an object pointer, in A0. On return SP, RA, FP and S0–S7 hold
        /// their entry values again because the exit sequence reloads them from the frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitDynamicImages__11tScreenMain_Orig(CpuContext c, IMemory m)
        {
            // The typed reads and writes below need PSMemory, so an IMemory of any other type
            // makes this cast throw InvalidCastException.
            PSMemory b = (PSMemory)m;
            uint a = c.SP;
            // The frame is 80 bytes: RA, FP and S7–S0 sit at offsets 40–76 and scratch slots sit
            // at 16–36. The variable a keeps the old SP only so the tracker gets both values.
            c.SP = c.SP - 80u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-80), c.SP, a); }
            // A0 is reused later as an argument and as scratch, so the object pointer moves to T0
            // for the rest of the routine.
            c.T0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 4, c.T0); }
            // All of these registers are overwritten below, so they are saved here and reloaded
            // from the same slots on exit.
            b.WriteU32(c.SP + 76u, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 76u, c.RA); }
            b.WriteU32(c.SP + 72u, c.FP); if (Pgxp.CpuTracking) { PgxpCpu.Sw(30, c.SP + 72u, c.FP); }
            b.WriteU32(c.SP + 68u, c.S7); if (Pgxp.CpuTracking) { PgxpCpu.Sw(23, c.SP + 68u, c.S7); }
            b.WriteU32(c.SP + 64u, c.S6); if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 64u, c.S6); }
            b.WriteU32(c.SP + 60u, c.S5); if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 60u, c.S5); }
            b.WriteU32(c.SP + 56u, c.S4); if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 56u, c.S4); }
            b.WriteU32(c.SP + 52u, c.S3); if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 52u, c.S3); }
            b.WriteU32(c.SP + 48u, c.S2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 48u, c.S2); }
            b.WriteU32(c.SP + 44u, c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 44u, c.S1); }
            b.WriteU32(c.SP + 40u, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 40u, c.S0); }
            // T0 is caller-saved, so it is parked at SP+16 across the call and reloaded after it.
            // The loop reuses the same slot around each GetTPage_nfs4 call.
            b.WriteU32(c.SP + 16u, c.T0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 16u, c.T0); }
            // RA is given a fixed guest return address before each call, as a MIPS jump-and-link
            // would set it.
            c.RA = 2147710556u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // The value this call leaves in V0 is the only input to the table selection that
            // follows.
            nfs4_nfs4.func_800EB430(c, m);
            // V1 becomes 0x2AAAAAAB. Together with the multiply-high, the shift right by 2 and the
            // sign correction below, it yields V0 / 24 truncated toward zero, with no divide
            // instruction.
            c.V1 = 715784192u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            uint g = c.V1;
            c.V1 = c.V1 | 43691u; if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, (ushort)43691, c.V1, g); }
            uint h = c.V0; uint i = c.V1;
            // This is a signed 64-bit product. Only HI is used next, and it equals floor(V0 *
            // 0x2AAAAAAB / 2^32).
            long o = (long)((int)h) * (long)((int)i);
            c.LO = (uint)o; c.HI = (uint)(o >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 3, c.HI, c.LO, h, i, true); }
            // V1 is -1 for a negative V0 and 0 otherwise. Subtracting it turns the floored
            // quotient into one truncated toward zero.
            uint d = c.V0; c.V1 = (uint)((int)c.V0 >> 31); if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 31, c.V1, d); }
            c.T6 = c.HI; if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(14, c.T6, c.HI); }
            // Worked example: V0 = 50 gives HI = 8, then 8 >> 2 = 2 with a sign of 0, so the
            // quotient is 2. V0 = -1 gives HI = -1, then -1 >> 2 = -1, and -1 minus -1 gives 0.
            uint l = c.T6; c.A0 = (uint)((int)c.T6 >> 2); if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 14, 2, c.A0, l); }
            uint t = c.A0; uint q = c.V1;
            c.FP = t - q; if (Pgxp.CpuTracking) { PgxpCpu.Sub(30, 4, 3, c.FP, t, q); }
            // FP*2 + FP, then a shift left by 3, gives quotient*24 without a multiply.
            uint r = c.FP; c.V1 = c.FP << 1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 30, 1, c.V1, r); }
            uint w = c.V1; uint e = c.FP;
            c.V1 = w + e; if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 30, c.V1, w, e); }
            uint k = c.V1; c.V1 = c.V1 << 3; if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 3, c.V1, k); }
            uint y = c.V0; uint p = c.V1;
            // FP now holds V0 - 24*(V0/24), the remainder with the sign of V0: 50 gives 2, and -1
            // gives -1. FP keeps this value for the whole routine as the table entry selector.
            c.FP = y - p; if (Pgxp.CpuTracking) { PgxpCpu.Sub(30, 2, 3, c.FP, y, p); }
            // V1 = FP*4 is kept for later. Adding FP again gives FP*5, the entry's word index,
            // which makes each entry 20 bytes.
            uint u = c.FP; c.V1 = c.FP << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 30, 2, c.V1, u); }
            c.V0 = 2147811328u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            uint f = c.V0;
            // A0 is the fixed guest address 2147811328 + 8456, the base of the table of 20-byte
            // entries.
            c.A0 = c.V0 + 8456u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 2, (short)8456, c.A0, f); }
            uint j = c.V1; uint s = c.FP;
            c.V0 = j + s; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 30, c.V0, j, s); }
            uint hh = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, hh); }
            uint ii = c.V0;
            // The sum (FP*5)*4 + base is the address of entry FP; for example, FP = 2 gives base +
            // 40.
            c.V0 = ii + c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, ii, c.A0); }
            // The entry's first halfword, sign-extended, is the number of descriptor pointers to
            // process.
            c.V0 = (uint)((short)b.ReadU16(c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0, c.V0); }
            // T0 is reloaded because the call above may have changed it.
            c.T0 = b.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 16u, c.T0); }
            // A count of zero or below skips all record writes. T2 is cleared on both paths, so it
            // holds 0 either way.
            if ((int)c.V0 <= 0)
            {
                c.T2 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(10, 0, c.T2); }
            }
            else
            {
                c.T2 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(10, 0, c.T2); }
                // T5 keeps the table base so the entry can be addressed again on every pass. S5 =
                // 80 is the dividend for every size computation below.
                c.T5 = c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Move(13, 4, c.T5); }
                c.S5 = 80u; if (Pgxp.CpuTracking) { PgxpCpu.Const(21, c.S5); }
                c.V0 = 2147811328u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                uint h2 = c.V0;
                // T4 is a second fixed table base. It is indexed later by a value taken from the
                // object.
                c.T4 = c.V0 + 8008u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(12, 2, (short)8008, c.T4, h2); }
                uint h3 = c.V1; uint h4 = c.FP;
                // V0 = FP*5 is the entry's word index. Each pass adds T2 and reads at +4, so pass
                // T2 reads the word T2+1 of the entry, just past the count.
                c.V0 = h3 + h4; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 30, c.V0, h3, h4); }
                // The outer loop runs T2 from 0 to count-1. The count is read from memory again at
                // the bottom of each pass rather than cached.
                while (true)
                {
                    // Interrupts.Poll runs at the head of this loop and of each nested loop, once
                    // per iteration.
                    Interrupts.Poll(c, m);
                    uint h5 = c.V0; uint h6 = c.T2;
                    c.V0 = h5 + h6; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 10, c.V0, h5, h6); }
                    uint h7 = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, h7); }
                    uint h8 = c.V0; uint h9 = c.T5;
                    c.V0 = h8 + h9; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 13, c.V0, h8, h9); }
                    // S1 is the current descriptor. Its byte 0 (T1) is added to the column and
                    // byte 1 (T3) to the row, bytes 2 and 3 are inner loop bounds and divisors,
                    // and bytes 4 and 5 are repeat counts.
                    c.S1 = b.ReadU32(c.V0 + 4u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.V0 + 4u, c.S1); }
                    // The tracker cannot follow byte loads, so the destination register is
                    // invalidated instead of mirrored.
                    c.T1 = b.ReadU8(c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
                    c.V0 = b.ReadU8(c.S1 + 4u); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    c.T3 = b.ReadU8(c.S1 + 1u); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
                    // Each of the four nested loops is entered only if its bound byte is nonzero.
                    // Its counter is cleared on both paths, so it holds 0 when the loop is
                    // skipped.
                    if (c.V0 == 0u) { c.S6 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(22, 0, c.S6); } }
                    else
                    {
                        c.S6 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(22, 0, c.S6); }
                        // This loop runs S6 from 0 to byte4-1.
                        do
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = b.ReadU8(c.S1 + 5u); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                            if (c.V0 == 0u) { c.S4 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 0, c.S4); } }
                            else
                            {
                                c.S4 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 0, c.S4); }
                                // This loop runs S4 from 0 to byte5-1, with byte5 read at the
                                // check above.
                                do
                                {
                                    Interrupts.Poll(c, m);
                                    c.V0 = b.ReadU8(c.S1 + 3u); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                                    if (c.V0 == 0u) { c.S3 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 0, c.S3); } }
                                    else
                                    {
                                        c.S3 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 0, c.S3); }
                                        // This loop runs S3 from 0 to byte3-1.
                                        do
                                        {
                                            Interrupts.Poll(c, m);
                                            // Byte 2 goes into A0, where it serves as both the
                                            // innermost loop bound and the first divisor.
                                            c.A0 = b.ReadU8(c.S1 + 2u); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
                                            if (c.A0 == 0u) { c.S2 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); } }
                                            else
                                            {
                                                c.S2 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
                                                uint ms = c.S3; uint mt = c.T3;
                                                // S7 = S3 + byte1 depends only on the S3 loop, so it
                                                // is computed once per S3 value rather than per S2
                                                // pass.
                                                c.S7 = ms + mt; if (Pgxp.CpuTracking) { PgxpCpu.Add(23, 19, 11, c.S7, ms, mt); }
                                                // The innermost loop runs S2 from 0 to byte2-1 and
                                                // writes one record per pass.
                                                do
                                                {
                                                    Interrupts.Poll(c, m);
                                                    // LO = 80 / byte2 and HI = 80 % byte2; for example,
                                                    // byte2 = 3 gives 26 remainder 2. The guard keeps LO
                                                    // and HI unchanged for a zero divisor and defines
                                                    // 0x80000000 / -1, as MIPS div does.
                                                    uint mu = c.S5; uint mv = c.A0;
                                                    if (mv != 0u)
                                                    {
                                                        if (mu == 2147483648u && mv == 0xFFFFFFFFu) { c.LO = 2147483648u; c.HI = 0u; }
                                                        else { c.LO = (uint)((int)mu / (int)mv); c.HI = (uint)((int)mu % (int)mv); }
                                                    }
                                                    if (Pgxp.CpuTracking) { PgxpCpu.Div(21, 4, c.HI, c.LO, mu, mv, true); }
                                                    // Bios.Break runs on a zero divisor, and in the else
                                                    // branch below on 0x80000000 / -1. A0 is a
                                                    // zero-extended byte that the loop test keeps at 1
                                                    // or more, and S5 is 80, so neither case arises.
                                                    if (c.A0 == 0u) { Bios.Break(c, m); }
                                                    c.At = 0xFFFFFFFFu; if (Pgxp.CpuTracking) { PgxpCpu.Const(1, c.At); }
                                                    if (c.A0 != c.At) { c.At = 2147483648u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); } }
                                                    else
                                                    {
                                                        c.At = 2147483648u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                                                        if (c.S5 == c.At) { Bios.Break(c, m); }
                                                    }
                                                    c.V1 = c.LO; if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }
                                                    uint mw = c.S6; uint mx = c.A0;
                                                    // A0 becomes S6 * byte2, the column shift
                                                    // contributed by the S6 repeat.
                                                    long my = (long)((int)mw) * (long)((int)mx);
                                                    c.LO = (uint)my; c.HI = (uint)(my >> 32);
                                                    if (Pgxp.CpuTracking) { PgxpCpu.Mult(22, 4, c.HI, c.LO, mw, mx, true); }
                                                    c.A0 = c.LO; if (Pgxp.CpuTracking) { PgxpCpu.Mflo(4, c.A0, c.LO); }
                                                    // T7 becomes S4 * byte3, the row shift contributed
                                                    // by the S4 repeat. Byte 3 is read from memory again
                                                    // instead of being reused.
                                                    c.V0 = b.ReadU8(c.S1 + 3u); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                                                    uint mz = c.S4; uint na = c.V0;
                                                    long nb = (long)((int)mz) * (long)((int)na);
                                                    c.LO = (uint)nb; c.HI = (uint)(nb >> 32);
                                                    if (Pgxp.CpuTracking) { PgxpCpu.Mult(20, 2, c.HI, c.LO, mz, na, true); }
                                                    c.T7 = c.LO; if (Pgxp.CpuTracking) { PgxpCpu.Mflo(15, c.T7, c.LO); }
                                                    // LO = S2 * (80/byte2) is left in LO through the
                                                    // index arithmetic and picked up later for the byte
                                                    // at +962. Because S2 < byte2, the product stays
                                                    // below 80.
                                                    uint nc = c.S2; uint nd = c.V1;
                                                    long ne = (long)((int)nc) * (long)((int)nd);
                                                    c.LO = (uint)ne; c.HI = (uint)(ne >> 32);
                                                    if (Pgxp.CpuTracking) { PgxpCpu.Mult(18, 3, c.HI, c.LO, nc, nd, true); }
                                                    uint nf = c.S7; uint ng = c.T7;
                                                    // The record index is (S3 + byte1 + S4*byte3)*4 +
                                                    // (S2 + byte0 + S6*byte2), so rows hold four
                                                    // records. For example, S3 = 1, byte1 = 0, S4 = 0,
                                                    // S2 = 2, byte0 = 1 and S6 = 0 give 4 + 3 = 7.
                                                    c.V0 = nf + ng; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 23, 15, c.V0, nf, ng); }
                                                    uint nh = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, nh); }
                                                    uint ni = c.S2; uint nj = c.T1;
                                                    c.V1 = ni + nj; if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 18, 9, c.V1, ni, nj); }
                                                    uint nk = c.V1; uint nl = c.A0;
                                                    c.V1 = nk + nl; if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 4, c.V1, nk, nl); }
                                                    uint nm = c.V0; uint nn = c.V1;
                                                    c.V0 = nm + nn; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, nm, nn); }
                                                    // index*2 + index, then a shift left by 3, gives
                                                    // index*24, so records are 24 bytes apart. Adding T0
                                                    // gives the record base, and the fields sit at +956
                                                    // to +977; index 7 puts its first field at T0 + 168
                                                    // + 956.
                                                    uint no = c.V0; c.S0 = c.V0 << 1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 2, 1, c.S0, no); }
                                                    uint np = c.S0; uint nq = c.V0;
                                                    c.S0 = np + nq; if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 2, c.S0, np, nq); }
                                                    uint nr = c.S0; c.S0 = c.S0 << 3; if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 16, 3, c.S0, nr); }
                                                    uint ns = c.T0; uint nt = c.S0;
                                                    c.S0 = ns + nt; if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 8, 16, c.S0, ns, nt); }
                                                    c.A1 = c.LO; if (Pgxp.CpuTracking) { PgxpCpu.Mflo(5, c.A1, c.LO); }
                                                    // Only the low byte is stored, but the value is
                                                    // below 80 and fits. For example, byte2 = 2 and S2 =
                                                    // 1 store 40.
                                                    b.WriteU8(c.S0 + 962u, (byte)c.A1); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 962u, c.A1); }
                                                    // The same division by byte3 follows, with the same
                                                    // guards, to compute the byte at +963.
                                                    c.V0 = b.ReadU8(c.S1 + 3u); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                                                    uint nu = c.S5; uint nv = c.V0;
                                                    if (nv != 0u)
                                                    {
                                                        if (nu == 2147483648u && nv == 0xFFFFFFFFu) { c.LO = 2147483648u; c.HI = 0u; }
                                                        else { c.LO = (uint)((int)nu / (int)nv); c.HI = (uint)((int)nu % (int)nv); }
                                                    }
                                                    if (Pgxp.CpuTracking) { PgxpCpu.Div(21, 2, c.HI, c.LO, nu, nv, true); }
                                                    if (c.V0 == 0u) { Bios.Break(c, m); }
                                                    c.At = 0xFFFFFFFFu; if (Pgxp.CpuTracking) { PgxpCpu.Const(1, c.At); }
                                                    if (c.V0 != c.At) { c.At = 2147483648u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); } }
                                                    else
                                                    {
                                                        c.At = 2147483648u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                                                        if (c.S5 == c.At) { Bios.Break(c, m); }
                                                    }
                                                    c.V0 = c.LO; if (Pgxp.CpuTracking) { PgxpCpu.Mflo(2, c.V0, c.LO); }
                                                    uint nw = c.S3; uint nx = c.V0;
                                                    long ny = (long)((int)nw) * (long)((int)nx);
                                                    c.LO = (uint)ny; c.HI = (uint)(ny >> 32);
                                                    if (Pgxp.CpuTracking) { PgxpCpu.Mult(19, 2, c.HI, c.LO, nw, nx, true); }
                                                    c.V1 = c.LO; if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }
                                                    // +963 gets S3 * (80/byte3). For example, byte3 = 4
                                                    // and S3 = 3 store 60.
                                                    b.WriteU8(c.S0 + 963u, (byte)c.V1); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 963u, c.V1); }
                                                    // The division 80/byte2 is repeated instead of
                                                    // reusing V1, because V1 was overwritten by the
                                                    // index arithmetic.
                                                    c.V0 = b.ReadU8(c.S1 + 2u); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                                                    uint nz = c.S5; uint oa = c.V0;
                                                    if (oa != 0u)
                                                    {
                                                        if (nz == 2147483648u && oa == 0xFFFFFFFFu) { c.LO = 2147483648u; c.HI = 0u; }
                                                        else { c.LO = (uint)((int)nz / (int)oa); c.HI = (uint)((int)nz % (int)oa); }
                                                    }
                                                    if (Pgxp.CpuTracking) { PgxpCpu.Div(21, 2, c.HI, c.LO, nz, oa, true); }
                                                    if (c.V0 == 0u) { Bios.Break(c, m); }
                                                    c.At = 0xFFFFFFFFu; if (Pgxp.CpuTracking) { PgxpCpu.Const(1, c.At); }
                                                    if (c.V0 != c.At) { c.At = 2147483648u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); } }
                                                    else
                                                    {
                                                        c.At = 2147483648u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                                                        if (c.S5 == c.At) { Bios.Break(c, m); }
                                                    }
                                                    c.V0 = c.LO; if (Pgxp.CpuTracking) { PgxpCpu.Mflo(2, c.V0, c.LO); }
                                                    // +964 gets 80/byte2 minus 1: byte2 = 2 gives 39. A
                                                    // byte2 above 80 gives a quotient of 0, so the
                                                    // stored byte is 255.
                                                    uint ob = c.V0; c.V0 = c.V0 - 1u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-1), c.V0, ob); }
                                                    b.WriteU8(c.S0 + 964u, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 964u, c.V0); }
                                                    c.V0 = b.ReadU8(c.S1 + 3u); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                                                    uint oc = c.S5; uint od = c.V0;
                                                    if (od != 0u)
                                                    {
                                                        if (oc == 2147483648u && od == 0xFFFFFFFFu) { c.LO = 2147483648u; c.HI = 0u; }
                                                        else { c.LO = (uint)((int)oc / (int)od); c.HI = (uint)((int)oc % (int)od); }
                                                    }
                                                    if (Pgxp.CpuTracking) { PgxpCpu.Div(21, 2, c.HI, c.LO, oc, od, true); }
                                                    if (c.V0 == 0u) { Bios.Break(c, m); }
                                                    c.At = 0xFFFFFFFFu; if (Pgxp.CpuTracking) { PgxpCpu.Const(1, c.At); }
                                                    if (c.V0 != c.At) { c.At = 2147483648u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); } }
                                                    else
                                                    {
                                                        c.At = 2147483648u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                                                        if (c.S5 == c.At) { Bios.Break(c, m); }
                                                    }
                                                    // +965 gets 80/byte3 with no subtraction. For
                                                    // example, byte3 = 4 stores 20, unlike the minus-one
                                                    // value at +964.
                                                    c.V0 = c.LO; if (Pgxp.CpuTracking) { PgxpCpu.Mflo(2, c.V0, c.LO); }
                                                    // The call's arguments are A0 = 2, A1 = 0, A2 = 512
                                                    // and A3 = 0. None of them depends on the loop
                                                    // counters or on the descriptor.
                                                    c.A2 = 512u; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                                                    c.A0 = 2u; if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                                                    c.A1 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                                                    c.A3 = c.A1; if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 5, c.A3); }
                                                    b.WriteU8(c.S0 + 965u, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 965u, c.V0); }
                                                    // T0–T5 are caller-saved and hold the object
                                                    // pointer, descriptor bytes 0 and 1, the outer index
                                                    // and both table bases, so they are spilled to
                                                    // SP+16..36 before the call.
                                                    b.WriteU32(c.SP + 16u, c.T0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 16u, c.T0); }
                                                    b.WriteU32(c.SP + 20u, c.T1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.SP + 20u, c.T1); }
                                                    b.WriteU32(c.SP + 24u, c.T2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.SP + 24u, c.T2); }
                                                    b.WriteU32(c.SP + 28u, c.T3); if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, c.SP + 28u, c.T3); }
                                                    b.WriteU32(c.SP + 32u, c.T4); if (Pgxp.CpuTracking) { PgxpCpu.Sw(12, c.SP + 32u, c.T4); }
                                                    b.WriteU32(c.SP + 36u, c.T5); if (Pgxp.CpuTracking) { PgxpCpu.Sw(13, c.SP + 36u, c.T5); }
                                                    c.RA = 2147711120u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                                    nfs4_nfs4.GetTPage_nfs4(c, m);
                                                    // The V0 result of GetTPage_nfs4 is stored as a
                                                    // halfword at +968.
                                                    b.WriteU16(c.S0 + 968u, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 968u, c.V0); }
                                                    c.V0 = 34u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                                    // +966 is cleared and +960 is set to 34, the same
                                                    // values for every record.
                                                    b.WriteU16(c.S0 + 966u, (ushort)0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S0 + 966u, 0); }
                                                    b.WriteU16(c.S0 + 960u, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 960u, c.V0); }
                                                    // T0 and T4 are reloaded at once because the next
                                                    // lookups need them. T1, T2, T3 and T5 are reloaded
                                                    // further down, before the loop test.
                                                    c.T0 = b.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 16u, c.T0); }
                                                    // The word at object+1448 indexes the word array at
                                                    // object+1452, and that word indexes the T4 table,
                                                    // whose word goes to +972. For example, a value of 3
                                                    // at +1448 reads object+1464.
                                                    c.V0 = b.ReadU32(c.T0 + 1448u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T0 + 1448u, c.V0); }
                                                    // S2 is incremented here, between the loads, ahead
                                                    // of the loop test below.
                                                    uint pe = c.S2; c.S2 = c.S2 + 1u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, (short)1, c.S2, pe); }
                                                    uint pf = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, pf); }
                                                    uint pg = c.T0; uint ph = c.V0;
                                                    c.V0 = pg + ph; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 8, 2, c.V0, pg, ph); }
                                                    c.V0 = b.ReadU32(c.V0 + 1452u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 1452u, c.V0); }
                                                    c.T4 = b.ReadU32(c.SP + 32u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(12, c.SP + 32u, c.T4); }
                                                    uint pi = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, pi); }
                                                    uint pj = c.V0; uint pk = c.T4;
                                                    c.V0 = pj + pk; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 12, c.V0, pj, pk); }
                                                    c.V1 = b.ReadU32(c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0, c.V1); }
                                                    c.V0 = 2u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                                    // +956 is set to 2 and +976 to 128 for every record.
                                                    b.WriteU32(c.S0 + 956u, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 956u, c.V0); }
                                                    c.V0 = 128u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                                    b.WriteU16(c.S0 + 976u, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 976u, c.V0); }
                                                    b.WriteU32(c.S0 + 972u, c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 972u, c.V1); }
                                                    // The bound byte2 is read into A0 again. A0 is also
                                                    // the divisor at the top of the next pass, which
                                                    // keeps it nonzero whenever the loop continues.
                                                    c.A0 = b.ReadU8(c.S1 + 2u); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
                                                    c.T1 = b.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.SP + 20u, c.T1); }
                                                    c.T2 = b.ReadU32(c.SP + 24u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.SP + 24u, c.T2); }
                                                    c.T3 = b.ReadU32(c.SP + 28u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, c.SP + 28u, c.T3); }
                                                    c.T5 = b.ReadU32(c.SP + 36u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(13, c.SP + 36u, c.T5); }
                                                    uint pl = c.S2; uint pm = c.A0;
                                                    // The innermost loop continues while S2 < byte2,
                                                    // compared as signed values.
                                                    c.V0 = ((int)pl < (int)pm) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 18, 4, c.V0, pl, pm); }
                                                } while (c.V0 != 0u);
                                            }
                                            // Each enclosing loop reads its bound byte from the
                                            // descriptor again, increments its counter and
                                            // continues while the counter is below the bound; here
                                            // S3 is tested against byte3.
                                            c.V0 = b.ReadU8(c.S1 + 3u); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                                            uint pn = c.S3;
                                            c.S3 = c.S3 + 1u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, (short)1, c.S3, pn); }
                                            uint po = c.S3; uint pp = c.V0;
                                            c.V0 = ((int)po < (int)pp) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 19, 2, c.V0, po, pp); }
                                        } while (c.V0 != 0u);
                                    }
                                    // S4 is tested against byte5 in the same way.
                                    c.V0 = b.ReadU8(c.S1 + 5u); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                                    uint pq = c.S4;
                                    c.S4 = c.S4 + 1u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 20, (short)1, c.S4, pq); }
                                    uint pr = c.S4; uint ps = c.V0;
                                    c.V0 = ((int)pr < (int)ps) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 20, 2, c.V0, pr, ps); }
                                } while (c.V0 != 0u);
                            }
                            // S6 is tested against byte4 in the same way.
                            c.V0 = b.ReadU8(c.S1 + 4u); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                            uint pt = c.S6;
                            c.S6 = c.S6 + 1u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(22, 22, (short)1, c.S6, pt); }
                            uint pu = c.S6; uint pv = c.V0;
                            c.V0 = ((int)pu < (int)pv) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 22, 2, c.V0, pu, pv); }
                        } while (c.V0 != 0u);
                    }
                    // The entry address is rebuilt as (FP*5)*4 + T5, and the count is read again
                    // for the outer loop test. V1 is left as FP*4 for the next pass.
                    uint pw = c.FP; c.V1 = c.FP << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 30, 2, c.V1, pw); }
                    uint px = c.V1; uint py = c.FP;
                    c.V0 = px + py; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 30, c.V0, px, py); }
                    uint pz = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, pz); }
                    uint qa = c.V0; uint qb = c.T5;
                    c.V0 = qa + qb; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 13, c.V0, qa, qb); }
                    c.V0 = (uint)((short)b.ReadU16(c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0, c.V0); }
                    // T2 advances before the compare, so a count of 2 runs the outer loop for T2 =
                    // 0 and 1.
                    uint qc = c.T2; c.T2 = c.T2 + 1u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(10, 10, (short)1, c.T2, qc); }
                    uint qd = c.T2; uint qe = c.V0;
                    c.V0 = ((int)qd < (int)qe) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 10, 2, c.V0, qd, qe); }
                    if (c.V0 == 0u) break;
                    // V0 is set back to FP*5, the value the loop head expects before it adds T2.
                    uint qf = c.V1; uint qg = c.FP;
                    c.V0 = qf + qg; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 30, c.V0, qf, qg); }
                }
                // After the last pass V0 is set to FP*5, the same value the continue path leaves.
                uint qh = c.V1; uint qi = c.FP;
                c.V0 = qh + qi; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 30, c.V0, qh, qi); }
            }
            // RA, FP and S0–S7 are restored from the slots written at entry, then the 80-byte
            // frame is released. Both the zero-count path and the loop path end here.
            c.RA = b.ReadU32(c.SP + 76u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 76u, c.RA); }
            c.FP = b.ReadU32(c.SP + 72u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, c.SP + 72u, c.FP); }
            c.S7 = b.ReadU32(c.SP + 68u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 68u, c.S7); }
            c.S6 = b.ReadU32(c.SP + 64u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 64u, c.S6); }
            c.S5 = b.ReadU32(c.SP + 60u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 60u, c.S5); }
            c.S4 = b.ReadU32(c.SP + 56u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 56u, c.S4); }
            c.S3 = b.ReadU32(c.SP + 52u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 52u, c.S3); }
            c.S2 = b.ReadU32(c.SP + 48u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 48u, c.S2); }
            c.S1 = b.ReadU32(c.SP + 44u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 44u, c.S1); }
            c.S0 = b.ReadU32(c.SP + 40u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 40u, c.S0); }
            uint ra = c.SP;
            c.SP = c.SP + 80u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)80, c.SP, ra); }
        }
    }
}
