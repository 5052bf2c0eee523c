/*
 * Builds nine signed 16-bit fixed-point entries from three signed 16-bit inputs by table lookup
 * and multiplication, working on an emulated register context and memory. Each input is reduced to
 * a 12-bit index, using its magnitude when it is negative, and that index selects a 32-bit table
 * word whose two halves are sign-extended. For a negative input the low half is negated. The
 * halves are multiplied in pairs, each product is shifted right by 12, and the results are stored
 * as halfwords at the output address; some entries combine two such terms. Every register step is
 * also reported to the Pgxp tracker while its CpuTracking flag is on.
 */
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Reads three signed halfwords at A0+0x0, A0+0x2 and A0+0x4 and writes nine halfwords at
    /// A1+0x0 through A1+0x10 in steps of 2; nothing else at A1 is stored to. Below, lo0/hi0,
    /// lo1/hi1 and lo2/hi2 name the sign-adjusted low half and the high half chosen for each input.
    /// Right after each lookup T3=lo0, T0=hi0, T6=lo1, T4=-lo1, T1=hi1, T5=lo2 and T2=hi2. T0–T9,
    /// LO and HI are used as scratch and keep their last values on return.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void RotMatrix_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // The cast requires m to be a PSMemory. Any other IMemory implementation makes it throw
        // InvalidCastException before anything is read or written.
        var p = (RecompOne.Runtime.Memory.PSMemory)m;
        // Reading 16 bits and casting through short sign-extends the first input, so raw values
        // 0x8000–0xFFFF become negative and take the else branch below.
        c.T7 = (uint)(short)p.ReadU16(c.A0 + 0x0);
        // Each tracking call receives numeric ids paired consistently with the context fields (15
        // with T7, 25 with T9, 24 with T8, 2 with V0, 5 with A1), plus the values involved. The
        // call is skipped entirely while CpuTracking is false.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(15, c.A0, c.T7); }
        // V0 receives a copy of the output address A1; A1 itself is not changed anywhere in the
        // method.
        c.V0 = c.A1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 5, c.V0); }
        // _t0 and _t1 hold operand values captured before each destination write. This lets
        // tracking calls see the inputs even when source and destination are the same field, as in
        // T7 = 0 - T7.
        uint _t0;
        uint _t1;
        // Non-negative first input: its own low 12 bits index the table directly.
        if ((int)c.T7 >= 0)
        {
            _t0 = c.T7;
            // Masking with 0xFFF wraps the input into 0..4095, so 5000 and 904 select the same
            // entry (5000 & 0xFFF = 904).
            c.T9 = c.T7 & 0xFFF;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(25, 15, (ushort)0xFFF, c.T9, _t0); }
            _t0 = c.T9;
            // Shifting left by 2 turns the index into a byte offset into a table of 32-bit words.
            c.T8 = c.T9 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(24, 25, 2, c.T8, _t0); }
            c.T9 = 0x80140000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(25, c.T9); }
            _t0 = c.T9;
            _t1 = c.T8;
            c.T9 = _t0 + _t1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(25, 25, 24, c.T9, _t0, _t1); }
            // The word is read from 0x80140000 + 4*index - 0x6FF0, which is 0x80139010 + 4*index;
            // index 904 reads address 0x80139E30.
            c.T9 = p.ReadU32(c.T9 - 0x6FF0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(25, c.T9 - 0x6FF0, c.T9); }
            _t0 = c.T9;
            // Shifting left 16 and then arithmetic-right 16 sign-extends the low half. A word
            // 0x1000F000 yields T3 = -4096.
            c.T8 = c.T9 << 16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(24, 25, 16, c.T8, _t0); }
            _t0 = c.T8;
            c.T3 = (uint)((int)c.T8 >> 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(11, 24, 16, c.T3, _t0); }
            _t0 = c.T9;
            // An arithmetic shift right by 16 sign-extends the high half into T0; for 0x1000F000
            // that is 4096.
            c.T0 = (uint)((int)c.T9 >> 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(8, 25, 16, c.T0, _t0); }
        }
        else
        {
            // Negative first input: the table is indexed by the input's magnitude instead, so the
            // lookup is always driven by a non-negative value.
            _t0 = c.T7;
            c.T9 = c.T7 & 0xFFF;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(25, 15, (ushort)0xFFF, c.T9, _t0); }
            _t0 = 0;
            _t1 = c.T7;
            c.T7 = _t0 - _t1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(15, 0, 15, c.T7, _t0, _t1); }
            // The index is (-input) & 0xFFF, so -100 selects entry 100 and -32768 selects entry 0.
            if ((int)c.T7 >= 0)
            {
                _t0 = c.T7;
                c.T7 = c.T7 & 0xFFF;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(15, 15, (ushort)0xFFF, c.T7, _t0); }
            }
            else
            {
                _t0 = c.T7;
                c.T7 = c.T7 & 0xFFF;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(15, 15, (ushort)0xFFF, c.T7, _t0); }
            }
            _t0 = c.T7;
            c.T8 = c.T7 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(24, 15, 2, c.T8, _t0); }
            c.T9 = 0x80140000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(25, c.T9); }
            _t0 = c.T9;
            _t1 = c.T8;
            c.T9 = _t0 + _t1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(25, 25, 24, c.T9, _t0, _t1); }
            c.T9 = p.ReadU32(c.T9 - 0x6FF0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(25, c.T9 - 0x6FF0, c.T9); }
            _t0 = c.T9;
            c.T8 = c.T9 << 16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(24, 25, 16, c.T8, _t0); }
            _t0 = c.T8;
            c.T8 = (uint)((int)c.T8 >> 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(24, 24, 16, c.T8, _t0); }
            _t0 = 0;
            _t1 = c.T8;
            // Negating the low half makes lo0 follow the input's sign: input -100 gives minus the
            // low half of entry 100. The high half below is kept as read, so hi0 is the same for
            // inputs 100 and -100.
            c.T3 = _t0 - _t1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(11, 0, 24, c.T3, _t0, _t1); }
            _t0 = c.T9;
            c.T0 = (uint)((int)c.T9 >> 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(8, 25, 16, c.T0, _t0); }
        }
        // The second input is loaded into T7 the same way; the first input's value in T7 is no
        // longer needed.
        c.T7 = (uint)(short)p.ReadU16(c.A0 + 0x2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(15, c.A0 + 0x2, c.T7); }
        if ((int)c.T7 >= 0)
        {
            _t0 = c.T7;
            c.T9 = c.T7 & 0xFFF;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(25, 15, (ushort)0xFFF, c.T9, _t0); }
            _t0 = c.T9;
            // The lookup repeats the first input's steps: mask to 12 bits, scale by 4, then read
            // the word at 0x80139010 + offset.
            c.T8 = c.T9 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(24, 25, 2, c.T8, _t0); }
            c.T9 = 0x80140000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(25, c.T9); }
            _t0 = c.T9;
            _t1 = c.T8;
            c.T9 = _t0 + _t1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(25, 25, 24, c.T9, _t0, _t1); }
            c.T9 = p.ReadU32(c.T9 - 0x6FF0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(25, c.T9 - 0x6FF0, c.T9); }
            _t0 = c.T9;
            // Positive second input: T6 gets lo1 and T4 gets its negation. Both are kept because
            // later steps need each sign: T6 for a store, T4 for two products.
            c.T6 = c.T9 << 16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(14, 25, 16, c.T6, _t0); }
            _t0 = c.T6;
            c.T6 = (uint)((int)c.T6 >> 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(14, 14, 16, c.T6, _t0); }
            _t0 = 0;
            _t1 = c.T6;
            c.T4 = _t0 - _t1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(12, 0, 14, c.T4, _t0, _t1); }
            _t0 = c.T9;
            c.T1 = (uint)((int)c.T9 >> 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(9, 25, 16, c.T1, _t0); }
        }
        else
        {
            // Negative second input: the negated low half lands in T6 and the raw one in T4. So in
            // either branch T6 = lo1 and T4 = -lo1, with lo1 sign-adjusted as for the first input.
            _t0 = c.T7;
            c.T9 = c.T7 & 0xFFF;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(25, 15, (ushort)0xFFF, c.T9, _t0); }
            _t0 = 0;
            _t1 = c.T7;
            c.T7 = _t0 - _t1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(15, 0, 15, c.T7, _t0, _t1); }
            if ((int)c.T7 >= 0)
            {
                _t0 = c.T7;
                c.T7 = c.T7 & 0xFFF;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(15, 15, (ushort)0xFFF, c.T7, _t0); }
            }
            else
            {
                _t0 = c.T7;
                c.T7 = c.T7 & 0xFFF;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(15, 15, (ushort)0xFFF, c.T7, _t0); }
            }
            _t0 = c.T7;
            c.T8 = c.T7 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(24, 15, 2, c.T8, _t0); }
            c.T9 = 0x80140000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(25, c.T9); }
            _t0 = c.T9;
            _t1 = c.T8;
            c.T9 = _t0 + _t1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(25, 25, 24, c.T9, _t0, _t1); }
            c.T9 = p.ReadU32(c.T9 - 0x6FF0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(25, c.T9 - 0x6FF0, c.T9); }
            _t0 = c.T9;
            c.T4 = c.T9 << 16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(12, 25, 16, c.T4, _t0); }
            _t0 = c.T4;
            c.T4 = (uint)((int)c.T4 >> 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(12, 12, 16, c.T4, _t0); }
            _t0 = 0;
            _t1 = c.T4;
            c.T6 = _t0 - _t1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(14, 0, 12, c.T6, _t0, _t1); }
            _t0 = c.T9;
            // hi1 goes to T1 in both branches; it feeds entries +0x0, +0x2, +0xA and +0x10.
            c.T1 = (uint)((int)c.T9 >> 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(9, 25, 16, c.T1, _t0); }
        }
        // hi1 * lo0 is started before the third input is loaded. The 64-bit product is split into
        // its low 32 bits in LO and its upper bits in HI, and only LO is read back in this method.
        _t0 = c.T1;
        _t1 = c.T3;
        var _dm0 = (ulong)((long)_t0 * (long)_t1);
        c.LO = (uint)_dm0;
        c.HI = (uint)((ulong)_dm0 >> 32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mult(9, 11, c.HI, c.LO, _t0, _t1, false); }
        c.T7 = (uint)(short)p.ReadU16(c.A0 + 0x4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(15, c.A0 + 0x4, c.T7); }
        // Entry +0x4 is lo1, stored without scaling. The ushort cast keeps only the low 16 bits,
        // so a value of 32768 would be stored as 0x8000.
        p.WriteU16(c.A1 + 0x4, (ushort)c.T6);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(14, c.A1 + 0x4, c.T6); }
        c.T8 = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(24, c.T8, c.LO); }
        _t0 = 0;
        _t1 = c.T8;
        // Entry +0xA is -(hi1*lo0) >> 12, with the negation applied before the shift. For a
        // product of 4097 this gives -2, whereas -(4097 >> 12) would give -1.
        c.T9 = _t0 - _t1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(25, 0, 24, c.T9, _t0, _t1); }
        _t0 = c.T9;
        c.T6 = (uint)((int)c.T9 >> 12);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(14, 25, 12, c.T6, _t0); }
        _t0 = c.T1;
        _t1 = c.T0;
        // hi1 * hi0 is started here and read back inside whichever branch handles the third input.
        var _dm1 = (ulong)((long)_t0 * (long)_t1);
        c.LO = (uint)_dm1;
        c.HI = (uint)((ulong)_dm1 >> 32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mult(9, 8, c.HI, c.LO, _t0, _t1, false); }
        p.WriteU16(c.A1 + 0xA, (ushort)c.T6);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(14, c.A1 + 0xA, c.T6); }
        // Third input: each arm first takes hi1*hi0 from LO and stores it >> 12 as entry +0x10,
        // then does its lookup, giving T5 = lo2 and T2 = hi2. For example, hi1 = hi0 = 4096 stores
        // 4096*4096 >> 12 = 4096.
        if ((int)c.T7 >= 0)
        {
            _t0 = c.T7;
            c.T9 = c.T7 & 0xFFF;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(25, 15, (ushort)0xFFF, c.T9, _t0); }
            c.T7 = c.LO;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(15, c.T7, c.LO); }
            _t0 = c.T7;
            c.T6 = (uint)((int)c.T7 >> 12);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(14, 15, 12, c.T6, _t0); }
            p.WriteU16(c.A1 + 0x10, (ushort)c.T6);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(14, c.A1 + 0x10, c.T6); }
            _t0 = c.T9;
            c.T8 = c.T9 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(24, 25, 2, c.T8, _t0); }
            c.T9 = 0x80140000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(25, c.T9); }
            _t0 = c.T9;
            _t1 = c.T8;
            c.T9 = _t0 + _t1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(25, 25, 24, c.T9, _t0, _t1); }
            c.T9 = p.ReadU32(c.T9 - 0x6FF0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(25, c.T9 - 0x6FF0, c.T9); }
            _t0 = c.T9;
            c.T8 = c.T9 << 16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(24, 25, 16, c.T8, _t0); }
            _t0 = c.T8;
            c.T5 = (uint)((int)c.T8 >> 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(13, 24, 16, c.T5, _t0); }
            _t0 = c.T9;
            // T2 takes hi2, the unadjusted high half, in both arms.
            c.T2 = (uint)((int)c.T9 >> 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(10, 25, 16, c.T2, _t0); }
        }
        else
        {
            _t0 = c.T7;
            c.T9 = c.T7 & 0xFFF;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(25, 15, (ushort)0xFFF, c.T9, _t0); }
            c.T8 = c.LO;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(24, c.T8, c.LO); }
            _t0 = c.T8;
            c.T6 = (uint)((int)c.T8 >> 12);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(14, 24, 12, c.T6, _t0); }
            p.WriteU16(c.A1 + 0x10, (ushort)c.T6);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(14, c.A1 + 0x10, c.T6); }
            // As with the first input, the table is indexed by the magnitude, and the low half is
            // negated into T5; the high half goes to T2 unchanged.
            _t0 = 0;
            _t1 = c.T7;
            c.T7 = _t0 - _t1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(15, 0, 15, c.T7, _t0, _t1); }
            if ((int)c.T7 >= 0)
            {
                _t0 = c.T7;
                c.T7 = c.T7 & 0xFFF;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(15, 15, (ushort)0xFFF, c.T7, _t0); }
            }
            else
            {
                _t0 = c.T7;
                c.T7 = c.T7 & 0xFFF;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(15, 15, (ushort)0xFFF, c.T7, _t0); }
            }
            _t0 = c.T7;
            c.T8 = c.T7 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(24, 15, 2, c.T8, _t0); }
            c.T9 = 0x80140000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(25, c.T9); }
            _t0 = c.T9;
            _t1 = c.T8;
            c.T9 = _t0 + _t1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(25, 25, 24, c.T9, _t0, _t1); }
            c.T9 = p.ReadU32(c.T9 - 0x6FF0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(25, c.T9 - 0x6FF0, c.T9); }
            _t0 = c.T9;
            c.T8 = c.T9 << 16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(24, 25, 16, c.T8, _t0); }
            _t0 = c.T8;
            c.T8 = (uint)((int)c.T8 >> 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(24, 24, 16, c.T8, _t0); }
            _t0 = 0;
            _t1 = c.T8;
            c.T5 = _t0 - _t1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(13, 0, 24, c.T5, _t0, _t1); }
            _t0 = c.T9;
            c.T2 = (uint)((int)c.T9 >> 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(10, 25, 16, c.T2, _t0); }
        }
        // The remaining six entries combine the third input's halves with the others. Each product
        // is scaled by an arithmetic >> 12 right after LO is read, so every term rounds toward
        // negative infinity before terms are added or subtracted.
        _t0 = c.T2;
        _t1 = c.T1;
        var _dm2 = (ulong)((long)_t0 * (long)_t1);
        c.LO = (uint)_dm2;
        c.HI = (uint)((ulong)_dm2 >> 32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mult(10, 9, c.HI, c.LO, _t0, _t1, false); }
        c.T7 = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(15, c.T7, c.LO); }
        _t0 = c.T7;
        c.T6 = (uint)((int)c.T7 >> 12);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(14, 15, 12, c.T6, _t0); }
        // Entry +0x0 is (hi2*hi1) >> 12. If table entry 0 held lo 0 and hi 4096, inputs 0,0,0
        // would store 4096 at +0x0, +0x8 and +0x10 and 0 at the other six entries.
        p.WriteU16(c.A1, (ushort)c.T6);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(14, c.A1, c.T6); }
        _t0 = c.T5;
        _t1 = c.T1;
        var _dm3 = (ulong)((long)_t0 * (long)_t1);
        c.LO = (uint)_dm3;
        c.HI = (uint)((ulong)_dm3 >> 32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mult(13, 9, c.HI, c.LO, _t0, _t1, false); }
        c.T7 = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(15, c.T7, c.LO); }
        // Entry +0x2 is -(lo2*hi1) >> 12, negated before shifting as with entry +0xA.
        _t0 = 0;
        _t1 = c.T7;
        c.T6 = _t0 - _t1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(14, 0, 15, c.T6, _t0, _t1); }
        _t0 = c.T6;
        c.T7 = (uint)((int)c.T6 >> 12);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(15, 14, 12, c.T7, _t0); }
        _t0 = c.T2;
        _t1 = c.T4;
        // T8 = (hi2 * -lo1) >> 12 is an intermediate reused below with lo0 and hi0. Those terms
        // are therefore shifted twice: once here and once after the second product.
        var _dm4 = (ulong)((long)_t0 * (long)_t1);
        c.LO = (uint)_dm4;
        c.HI = (uint)((ulong)_dm4 >> 32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mult(10, 12, c.HI, c.LO, _t0, _t1, false); }
        // This store sits between a multiply and the LO read that follows. A store leaves LO
        // untouched, but placing another multiply here would replace the product.
        p.WriteU16(c.A1 + 0x2, (ushort)c.T7);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(15, c.A1 + 0x2, c.T7); }
        c.T7 = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(15, c.T7, c.LO); }
        _t0 = c.T7;
        c.T8 = (uint)((int)c.T7 >> 12);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(24, 15, 12, c.T8, _t0); }
        _t0 = c.T8;
        _t1 = c.T3;
        var _dm5 = (ulong)((long)_t0 * (long)_t1);
        c.LO = (uint)_dm5;
        c.HI = (uint)((ulong)_dm5 >> 32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mult(24, 11, c.HI, c.LO, _t0, _t1, false); }
        c.T7 = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(15, c.T7, c.LO); }
        _t0 = c.T7;
        c.T6 = (uint)((int)c.T7 >> 12);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(14, 15, 12, c.T6, _t0); }
        _t0 = c.T5;
        _t1 = c.T0;
        // Entry +0x6 becomes (lo2*hi0 >> 12) - (T8*lo0 >> 12), using T8 from above.
        var _dm6 = (ulong)((long)_t0 * (long)_t1);
        c.LO = (uint)_dm6;
        c.HI = (uint)((ulong)_dm6 >> 32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mult(13, 8, c.HI, c.LO, _t0, _t1, false); }
        c.T7 = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(15, c.T7, c.LO); }
        _t0 = c.T7;
        c.T9 = (uint)((int)c.T7 >> 12);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(25, 15, 12, c.T9, _t0); }
        _t0 = c.T9;
        _t1 = c.T6;
        c.T7 = _t0 - _t1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(15, 25, 14, c.T7, _t0, _t1); }
        _t0 = c.T8;
        _t1 = c.T0;
        // T8*hi0 feeds entry +0xC, together with lo2*lo0 computed next.
        var _dm7 = (ulong)((long)_t0 * (long)_t1);
        c.LO = (uint)_dm7;
        c.HI = (uint)((ulong)_dm7 >> 32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mult(24, 8, c.HI, c.LO, _t0, _t1, false); }
        p.WriteU16(c.A1 + 0x6, (ushort)c.T7);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(15, c.A1 + 0x6, c.T7); }
        c.T6 = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(14, c.T6, c.LO); }
        _t0 = c.T6;
        c.T7 = (uint)((int)c.T6 >> 12);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(15, 14, 12, c.T7, _t0); }
        _t0 = c.T5;
        _t1 = c.T3;
        var _dm8 = (ulong)((long)_t0 * (long)_t1);
        c.LO = (uint)_dm8;
        c.HI = (uint)((ulong)_dm8 >> 32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mult(13, 11, c.HI, c.LO, _t0, _t1, false); }
        c.T6 = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(14, c.T6, c.LO); }
        _t0 = c.T6;
        c.T9 = (uint)((int)c.T6 >> 12);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(25, 14, 12, c.T9, _t0); }
        _t0 = c.T9;
        _t1 = c.T7;
        // Entry +0xC is (lo2*lo0 >> 12) + (T8*hi0 >> 12).
        c.T6 = _t0 + _t1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(14, 25, 15, c.T6, _t0, _t1); }
        _t0 = c.T5;
        _t1 = c.T4;
        // T8 is overwritten with (lo2 * -lo1) >> 12, the second intermediate; the first one has no
        // use after entry +0xC is formed.
        var _dm9 = (ulong)((long)_t0 * (long)_t1);
        c.LO = (uint)_dm9;
        c.HI = (uint)((ulong)_dm9 >> 32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mult(13, 12, c.HI, c.LO, _t0, _t1, false); }
        p.WriteU16(c.A1 + 0xC, (ushort)c.T6);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(14, c.A1 + 0xC, c.T6); }
        c.T7 = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(15, c.T7, c.LO); }
        _t0 = c.T7;
        c.T8 = (uint)((int)c.T7 >> 12);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(24, 15, 12, c.T8, _t0); }
        // The second intermediate is multiplied by lo0 here and by hi0 further down, as the first
        // one was.
        _t0 = c.T8;
        _t1 = c.T3;
        var _dma = (ulong)((long)_t0 * (long)_t1);
        c.LO = (uint)_dma;
        c.HI = (uint)((ulong)_dma >> 32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mult(24, 11, c.HI, c.LO, _t0, _t1, false); }
        c.T7 = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(15, c.T7, c.LO); }
        _t0 = c.T7;
        c.T6 = (uint)((int)c.T7 >> 12);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(14, 15, 12, c.T6, _t0); }
        _t0 = c.T2;
        _t1 = c.T0;
        var _dmb = (ulong)((long)_t0 * (long)_t1);
        c.LO = (uint)_dmb;
        c.HI = (uint)((ulong)_dmb >> 32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mult(10, 8, c.HI, c.LO, _t0, _t1, false); }
        c.T7 = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(15, c.T7, c.LO); }
        _t0 = c.T7;
        c.T9 = (uint)((int)c.T7 >> 12);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(25, 15, 12, c.T9, _t0); }
        _t0 = c.T9;
        _t1 = c.T6;
        // Entry +0x8 is (hi2*hi0 >> 12) + (T8*lo0 >> 12), using the second intermediate.
        c.T7 = _t0 + _t1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(15, 25, 14, c.T7, _t0, _t1); }
        _t0 = c.T8;
        _t1 = c.T0;
        var _dmc = (ulong)((long)_t0 * (long)_t1);
        c.LO = (uint)_dmc;
        c.HI = (uint)((ulong)_dmc >> 32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mult(24, 8, c.HI, c.LO, _t0, _t1, false); }
        p.WriteU16(c.A1 + 0x8, (ushort)c.T7);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(15, c.A1 + 0x8, c.T7); }
        c.T6 = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(14, c.T6, c.LO); }
        _t0 = c.T6;
        c.T7 = (uint)((int)c.T6 >> 12);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(15, 14, 12, c.T7, _t0); }
        _t0 = c.T2;
        _t1 = c.T3;
        var _dmd = (ulong)((long)_t0 * (long)_t1);
        c.LO = (uint)_dmd;
        c.HI = (uint)((ulong)_dmd >> 32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mult(10, 11, c.HI, c.LO, _t0, _t1, false); }
        c.T6 = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(14, c.T6, c.LO); }
        _t0 = c.T6;
        c.T9 = (uint)((int)c.T6 >> 12);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(25, 14, 12, c.T9, _t0); }
        _t0 = c.T9;
        _t1 = c.T7;
        // Entry +0xE is (hi2*lo0 >> 12) - (T8*hi0 >> 12). It is the last store, and all scratch
        // registers keep these final values after return.
        c.T6 = _t0 - _t1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(14, 25, 15, c.T6, _t0, _t1); }
        p.WriteU16(c.A1 + 0xE, (ushort)c.T6);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(14, c.A1 + 0xE, c.T6); }
    }
}
