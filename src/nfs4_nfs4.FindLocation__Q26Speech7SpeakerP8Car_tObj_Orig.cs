/*
 * Advances a signed 16-bit position read from the second argument by an offset derived from
 * fixedmult, and wraps it once into the range set by a global limit. It then asks the first
 * argument, through a table-driven call, for an entry at that new position. When the call returns
 * zero, the first two words of the first argument are cleared. Otherwise Distance is measured from
 * the entry to the old and new positions, and those two distances, a double comparison and a
 * global mode word choose the state word at offset 0 and the word at offset 4. The small private
 * helpers at the end each finish a branch by writing the state word at S2, so S2 must still hold
 * the first argument when they run. Registers follow MIPS calling conventions: arguments arrive in
 * A0 and A1, and S0 to S3 and RA are saved in a 0x28-byte stack frame and restored before return.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

// ReSharper disable InconsistentNaming
// ReSharper disable RedundantNameQualifier
// ReSharper disable RedundantExplicitArraySize
// ReSharper disable BuiltInTypeReferenceStyle
public static partial class nfs4_nfs4 {
    /// <summary>
    /// The first argument (kept in S2) is the object whose state words are written. The second
    /// (kept in S1) supplies the position at offset 8 and the word passed to fixedmult at offset
    /// 0x564.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FindLocation__Q26Speech7SpeakerP8Car_tObj_Orig(CpuContext c, IMemory m)
    {
        // The cast requires the memory passed in to be a PSMemory; any other IMemory throws
        // InvalidCastException here.
        PSMemory memory = (PSMemory)m;
        // These scratch locals keep an operand's value from before a register is overwritten, so
        // each Pgxp tracking call can be given both the old and the new value.
        uint value;
        uint lhs;
        uint rhs;
        uint factor;
        uint divisor;
        long product;

        // Opens a 0x28-byte frame. RA and S0 to S3 are saved at SP+0x10 through SP+0x20 and
        // reloaded from the same slots at the end, so these offsets and the epilogue's must stay
        // paired.
        c.SP -= 0x28;
        // Each Pgxp call replays the preceding register or memory change to the tracker, and only
        // when CpuTracking is on. It must follow the change and use matching register numbers: 29
        // is SP, 31 is RA, 16 to 19 are S0 to S3, 2 and 3 are V0 and V1.
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -0x28, c.SP, c.SP + 0x28); }
        memory.WriteU32(c.SP + 0x18, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24, c.S2); }
        // S2 and S1 take over the two arguments so they survive the calls to fixedmult, Distance
        // and the dispatched target.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 4, c.S2); }
        memory.WriteU32(c.SP + 0x14, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20, c.S1); }
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 5, c.S1); }
        c.A1 = 0x50000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
        memory.WriteU32(c.SP + 0x10, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
        // After the OR below, S0 holds 0x2aaaaaab. It stays the multiplier for every fixedmult
        // result until S0 is reused for the new position.
        c.S0 = 0x2aaa0000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
        memory.WriteU32(c.SP + 0x20, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 32, c.RA); }
        memory.WriteU32(c.SP + 0x1c, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 28, c.S3); }
        // First fixedmult call, with A0 set to the word at S1+0x564 and A1 set to 0x50000. Only
        // the sign of the derived offset is used here, to choose the branch; each branch repeats
        // the same call and arithmetic.
        c.A0 = memory.ReadU32(c.S1 + 0x564);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 1380, c.A0); }
        value = c.S0;
        c.S0 = c.S0 | 0xaaab;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(16, 16, 0xaaab, c.S0, value); }
        c.RA = 0x800954fc;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        fixedmult(c, m);
        factor = c.V0;
        divisor = c.S0;
        // Turns the fixedmult result x into an offset. The high word of x*0x2aaaaaab is shifted
        // right by 16, then x's sign bit (0 or -1) is subtracted, which rounds toward zero. For x
        // = 1572864 the high word is 262144 and the result is 4. For x = -1572864 the high word is
        // -262145, the shift gives -5, and subtracting -1 yields -4.
        product = (long)(int)factor * (int)divisor;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 16, c.HI, c.LO, factor, divisor, true); }
        value = c.V0;
        c.V0 = (uint)((int)c.V0 >> 31);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 31, c.V0, value); }
        c.T0 = c.HI;
        if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(8, c.T0, c.HI); }
        value = c.T0;
        c.V1 = (uint)((int)c.T0 >> 0x10);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 8, 16, c.V1, value); }
        lhs = c.V1;
        rhs = c.V0;
        c.V1 = lhs - rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs); }

        // Set when the position had to be wrapped. If neither wrap test fires, the plain sum is
        // computed below.
        bool wrapped = false;
        // With a non-negative offset, the only wrap possible is past the upper limit.
        if ((int)c.V1 >= 0) {
            c.A0 = memory.ReadU32(c.S1 + 0x564);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 1380, c.A0); }
            c.A1 = 0x50000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            c.RA = 0x80095524;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            fixedmult(c, m);
            factor = c.V0;
            divisor = c.S0;
            product = (long)(int)factor * (int)divisor;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 16, c.HI, c.LO, factor, divisor, true); }
            value = c.V0;
            c.V0 = (uint)((int)c.V0 >> 31);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 31, c.V0, value); }
            c.T0 = c.HI;
            if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(8, c.T0, c.HI); }
            value = c.T0;
            c.V1 = (uint)((int)c.T0 >> 0x10);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 8, 16, c.V1, value); }
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = lhs - rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs); }
            // The position is the signed 16-bit value at S1+8, sign-extended to 32 bits.
            c.V0 = (uint)(short)memory.ReadU16(c.S1 + 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S1 + 8, c.V0); }
            c.A0 = 0x80140000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            // The limit is the word at 0x80140000 - 0x2544, that is 0x8013dabc.
            c.A0 = memory.ReadU32(c.A0 - 0x2544);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 - 9540, c.A0); }
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs); }
            lhs = c.V0;
            rhs = c.A0;
            // Signed compare; a wrap is needed when position + offset is at least the limit.
            c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 4, c.V0, lhs, rhs); }
            if (c.V0 == 0) {
                c.A0 = memory.ReadU32(c.S1 + 0x564);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 1380, c.A0); }
                c.A1 = 0x50000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                c.RA = 0x80095560;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                fixedmult(c, m);
                factor = c.V0;
                divisor = c.S0;
                product = (long)(int)factor * (int)divisor;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 16, c.HI, c.LO, factor, divisor, true); }
                value = c.V0;
                c.V0 = (uint)((int)c.V0 >> 31);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 31, c.V0, value); }
                c.T0 = c.HI;
                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(8, c.T0, c.HI); }
                value = c.T0;
                c.V1 = (uint)((int)c.T0 >> 0x10);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 8, 16, c.V1, value); }
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs - rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs); }
                c.V0 = (uint)(short)memory.ReadU16(c.S1 + 8);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S1 + 8, c.V0); }
                c.A0 = 0x80140000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                c.A0 = memory.ReadU32(c.A0 - 0x2544);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 - 9540, c.A0); }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs); }
                lhs = c.V0;
                rhs = c.A0;
                // Subtracts the limit only once. For example, position 95, offset 10 and limit 100
                // give 5, but a sum of two limits or more would stay at or above the limit.
                c.S0 = lhs - rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(16, 2, 4, c.S0, lhs, rhs); }
                wrapped = true;
            }
        } else {
            // With a negative offset, the only wrap possible is below zero.
            c.A0 = memory.ReadU32(c.S1 + 0x564);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 1380, c.A0); }
            c.A1 = 0x50000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            c.RA = 0x80095598;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            fixedmult(c, m);
            factor = c.V0;
            divisor = c.S0;
            product = (long)(int)factor * (int)divisor;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 16, c.HI, c.LO, factor, divisor, true); }
            value = c.V0;
            c.V0 = (uint)((int)c.V0 >> 31);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 31, c.V0, value); }
            // In this branch the offset is built in A0 and the position is loaded into V1, so the
            // sum lands in V1 for the sign test.
            c.V1 = (uint)(short)memory.ReadU16(c.S1 + 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S1 + 8, c.V1); }
            c.T0 = c.HI;
            if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(8, c.T0, c.HI); }
            value = c.T0;
            c.A0 = (uint)((int)c.T0 >> 0x10);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 8, 16, c.A0, value); }
            lhs = c.A0;
            rhs = c.V0;
            c.A0 = lhs - rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, lhs, rhs); }
            lhs = c.V1;
            rhs = c.A0;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 4, c.V1, lhs, rhs); }
            // A wrap is needed when position + offset is negative.
            if ((int)c.V1 < 0) {
                c.A0 = memory.ReadU32(c.S1 + 0x564);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 1380, c.A0); }
                c.A1 = 0x50000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                c.RA = 0x800955c8;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                fixedmult(c, m);
                factor = c.V0;
                divisor = c.S0;
                product = (long)(int)factor * (int)divisor;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 16, c.HI, c.LO, factor, divisor, true); }
                value = c.V0;
                c.V0 = (uint)((int)c.V0 >> 31);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 31, c.V0, value); }
                c.T0 = c.HI;
                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(8, c.T0, c.HI); }
                value = c.T0;
                c.V1 = (uint)((int)c.T0 >> 0x10);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 8, 16, c.V1, value); }
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs - rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs); }
                c.V0 = (uint)(short)memory.ReadU16(c.S1 + 8);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S1 + 8, c.V0); }
                c.A0 = 0x80140000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                c.A0 = memory.ReadU32(c.A0 - 0x2544);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 - 9540, c.A0); }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs); }
                lhs = c.V0;
                rhs = c.A0;
                // Adds the limit only once; for example, position 3, offset -5 and limit 100 give
                // 98.
                c.S0 = lhs + rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 2, 4, c.S0, lhs, rhs); }
                wrapped = true;
            }
        }

        // No wrap: S0 is the plain sum of position and offset. Every path through this section
        // calls fixedmult exactly three times, each time with A0 re-read from S1+0x564 and A1 =
        // 0x50000.
        if (!wrapped) {
            c.A0 = memory.ReadU32(c.S1 + 0x564);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 1380, c.A0); }
            c.A1 = 0x50000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            c.RA = 0x80095600;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            fixedmult(c, m);
            factor = c.V0;
            divisor = c.S0;
            product = (long)(int)factor * (int)divisor;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 16, c.HI, c.LO, factor, divisor, true); }
            value = c.V0;
            c.V0 = (uint)((int)c.V0 >> 31);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 31, c.V0, value); }
            // The position goes in A0 here, and the offset is added to it straight into S0.
            c.A0 = (uint)(short)memory.ReadU16(c.S1 + 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.S1 + 8, c.A0); }
            c.T0 = c.HI;
            if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(8, c.T0, c.HI); }
            value = c.T0;
            c.V1 = (uint)((int)c.T0 >> 0x10);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 8, 16, c.V1, value); }
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = lhs - rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs); }
            lhs = c.A0;
            rhs = c.V1;
            c.S0 = lhs + rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 4, 3, c.S0, lhs, rhs); }
        }

        // Table-driven call on the first argument. The word at S2+0x4c points to a table; the
        // signed halfword at +0xe8 is added to S2 to form A0, and the word at +0xec is the target
        // address. A1 carries the new position.
        c.V0 = memory.ReadU32(c.S2 + 0x4c);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 76, c.V0); }
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
        c.A0 = (uint)(short)memory.ReadU16(c.V0 + 0xe8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V0 + 232, c.A0); }
        c.V0 = memory.ReadU32(c.V0 + 0xec);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 236, c.V0); }
        lhs = c.S2;
        rhs = c.A0;
        c.A0 = lhs + rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 18, 4, c.A0, lhs, rhs); }
        c.RA = 0x80095638;
        // Dispatcher.Call runs the code at the address in V0. Its V0 result, kept in S3, is the
        // entry used below, and zero means there is none.
        Dispatcher.Call(c, m, c.V0);
        c.S3 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 2, c.S3); }

        // No entry: both the state word at S2 and the word at S2+4 are set to 0.
        if (c.S3 == 0) {
            memory.WriteU32(c.S2 + 0x4, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S2 + 4, 0); }
            memory.WriteU32(c.S2, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S2, 0); }
            // Address 8 equals S3+8 when S3 is zero, the same offset the other branch copies into
            // S2+0x34.
            c.V0 = memory.ReadU32(8);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, 8, c.V0); }
            memory.WriteU32(c.S2 + 0x34, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 52, c.V0); }
        } else {
            // The first Distance call gets the entry and the unmoved position read from S1+8. S1
            // is replaced by that result only after the second call's arguments are set up, and
            // that second call measures from the new position in S0.
            c.A1 = (uint)(short)memory.ReadU16(c.S1 + 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.S1 + 8, c.A1); }
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
            c.RA = 0x80095664;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Distance__Q26Speech12LocationBanki(c, m);
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 2, c.S1); }
            c.RA = 0x80095674;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Distance__Q26Speech12LocationBanki(c, m);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
            // V0 = 4 is the state that StoreState writes if the distance to the new position is
            // zero.
            c.V0 = 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

            // Zero distance at the new position gives state word 4 and a second word of 0.
            if (c.S0 == 0) {
                memory.WriteU32(c.S2 + 0x4, 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S2 + 4, 0); }
                FindLocation_StoreState(c, memory);
            } else {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                c.RA = 0x80095690;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // Converts the new distance to a double in V0/V1 and compares it with the double
                // constant held in the A2/A3 pair. __ltdf2 returns a negative value when the first
                // operand is smaller, which makes isClose true.
                __floatsidf(c, m);
                c.A2 = 0xaaaa0000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
                value = c.A2;
                c.A2 = c.A2 | 0xaaab;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(6, 6, 0xaaab, c.A2, value); }
                c.A3 = 0x40400000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(7, c.A3); }
                value = c.A3;
                c.A3 = c.A3 | 0xaaaa;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(7, 7, 0xaaaa, c.A3, value); }
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
                c.A1 = c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 3, c.A1); }
                c.RA = 0x800956ac;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                __ltdf2(c, m);
                bool isClose = (int)c.V0 < 0;
                // V0 is set before the branch; only the far branch uses it, as the base for
                // reading the mode word at 0x801144d8.
                c.V0 = 0x80110000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

                // Close case: the second word is 0, and the state is 8 when the distance test
                // passes or 2 when it fails.
                if (isClose) {
                    value = c.S0;
                    c.V0 = value + 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, 2, c.V0, value); }
                    lhs = c.V0;
                    rhs = c.S1;
                    c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 17, c.V0, lhs, rhs); }
                    memory.WriteU32(c.S2 + 0x4, 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S2 + 4, 0); }
                    if (c.V0 != 0) {
                        c.V0 = 9;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        memory.WriteU32(c.S2, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2, c.V0); }
                    }
                    // The test S0 - 2 < S1, repeated in every branch below, passes when the new
                    // distance is at most one more than the old. For example, with an old distance
                    // of 10, a new distance of 11 passes and 12 fails.
                    value = c.S0;
                    c.V0 = value - 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, -2, c.V0, value); }
                    lhs = c.V0;
                    rhs = c.S1;
                    c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 17, c.V0, lhs, rhs); }
                    bool passed = c.V0 != 0;
                    c.V0 = 8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    if (passed) {
                        FindLocation_StoreState(c, memory);
                    } else {
                        FindLocation_StoreDefaultState(c, memory);
                    }
                } else {
                    // Far case: branches on whether the global word at 0x801144d8 equals 1. In the
                    // other branch V1 still holds that 1.
                    c.V0 = memory.ReadU32(c.V0 + 0x44d8);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 17624, c.V0); }
                    c.V1 = 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }

                    if (c.V0 == c.V1) {
                        value = c.S0;
                        c.V0 = ((int)value < 134) ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, (short)134, c.V0, value); }
                        value = c.S0;
                        c.V0 = ((int)value < 166) ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, (short)166, c.V0, value); }
                        // Mode 1: the second word is 8 below 166 and 16 from 166 up. The state is
                        // 16 when the distance test passes and 2 when it fails.
                        bool isNear = c.V0 != 0;
                        c.V0 = 8;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        if (isNear) {
                            memory.WriteU32(c.S2 + 0x4, c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 4, c.V0); }
                            value = c.S0;
                            c.V0 = value - 2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, -2, c.V0, value); }
                            lhs = c.V0;
                            rhs = c.S1;
                            c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 17, c.V0, lhs, rhs); }
                            bool passed = c.V0 != 0;
                            c.V0 = 16;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            if (passed) {
                                FindLocation_StoreState(c, memory);
                            } else {
                                FindLocation_StoreDefaultState(c, memory);
                            }
                        } else {
                            c.V1 = 16;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                            value = c.S0;
                            c.V0 = value - 2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, -2, c.V0, value); }
                            lhs = c.V0;
                            rhs = c.S1;
                            c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 17, c.V0, lhs, rhs); }
                            // V1 was set to 16, so the second word is 16, and a passing test also
                            // writes 16 as the state after an interrupt poll.
                            memory.WriteU32(c.S2 + 0x4, c.V1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S2 + 4, c.V1); }
                            if (c.V0 == 0) {
                                FindLocation_StoreDefaultState(c, memory);
                            } else {
                                FindLocation_StorePolledState(c, m, memory);
                            }
                        }
                    } else {
                        // Other modes: the second word grows with the new distance, 1 below 134, 2
                        // below 268 and 4 otherwise, and the state is 16 on a pass and 2 on a
                        // fail. For example, a new distance of 200 and an old one of 150 give a
                        // second word of 2, and 198 < 150 fails, so state 2 is written after an
                        // interrupt poll.
                        value = c.S0;
                        c.V0 = ((int)value < 134) ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, (short)134, c.V0, value); }
                        if (c.V0 != 0) {
                            value = c.S0;
                            c.V0 = value - 2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, -2, c.V0, value); }
                            lhs = c.V0;
                            rhs = c.S1;
                            c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 17, c.V0, lhs, rhs); }
                            // V1 still holds 1 from the mode test, so the second word is 1.
                            memory.WriteU32(c.S2 + 0x4, c.V1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S2 + 4, c.V1); }
                            if (c.V0 == 0) {
                                FindLocation_StoreDefaultState(c, memory);
                            } else {
                                c.V0 = 16;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                FindLocation_StoreState(c, memory);
                            }
                        } else {
                            value = c.S0;
                            c.V0 = value - 2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, -2, c.V0, value); }
                            value = c.S0;
                            c.V0 = ((int)value < 268) ? 1u : 0u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, (short)268, c.V0, value); }
                            bool isWithin = c.V0 != 0;
                            c.V1 = 2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                            if (isWithin) {
                                value = c.S0;
                                c.V0 = value - 2;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, -2, c.V0, value); }
                                lhs = c.V0;
                                rhs = c.S1;
                                c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 17, c.V0, lhs, rhs); }
                                memory.WriteU32(c.S2 + 0x4, c.V1);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S2 + 4, c.V1); }
                                if (c.V0 == 0) {
                                    // A failing test here writes V1 = 2 through the polled helper:
                                    // the same state value as StoreDefaultState, but after an
                                    // interrupt poll.
                                    FindLocation_StorePolledState(c, m, memory);
                                } else {
                                    c.V0 = 16;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                    FindLocation_StoreState(c, memory);
                                }
                            } else {
                                // Distances of 268 and above set the second word to 4.
                                c.V0 = 4;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                memory.WriteU32(c.S2 + 0x4, c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 4, c.V0); }
                                value = c.S0;
                                c.V0 = value - 2;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, -2, c.V0, value); }
                                lhs = c.V0;
                                rhs = c.S1;
                                c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 17, c.V0, lhs, rhs); }
                                bool passed = c.V0 != 0;
                                c.V0 = 16;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                if (passed) {
                                    FindLocation_StoreState(c, memory);
                                } else {
                                    FindLocation_StoreDefaultState(c, memory);
                                }
                            }
                        }
                    }
                }
            }

            // Whatever state was chosen, the word at entry+8 is copied to S2+0x34.
            c.V0 = memory.ReadU32(c.S3 + 0x8);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S3 + 8, c.V0); }
            memory.WriteU32(c.S2 + 0x34, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 52, c.V0); }
        }

        // The epilogue reloads RA and S0 to S3 from their frame slots and releases the frame, so
        // callers see these registers and SP as they were on entry.
        c.RA = memory.ReadU32(c.SP + 0x20);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 32, c.RA); }
        c.S3 = memory.ReadU32(c.SP + 0x1c);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28, c.S3); }
        c.S2 = memory.ReadU32(c.SP + 0x18);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24, c.S2); }
        c.S1 = memory.ReadU32(c.SP + 0x14);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
        c.S0 = memory.ReadU32(c.SP + 0x10);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
        value = c.SP;
        c.SP = c.SP + 0x28;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 40, c.SP, value); }
    }

    /// <summary>
    /// Writes V0 as the state word at S2, so callers must load V0 first.
    /// </summary>
    private static void FindLocation_StoreState(CpuContext c, PSMemory memory)
    {
        memory.WriteU32(c.S2, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2, c.V0); }
    }

    /// <summary>
    /// State 2 is the result whenever a distance test fails outside the polled cases.
    /// </summary>
    private static void FindLocation_StoreDefaultState(CpuContext c, PSMemory memory)
    {
        c.V0 = 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        FindLocation_StoreState(c, memory);
    }

    /// <summary>
    /// Polls pending interrupts, then stores V1 as the state word at S2. The two branches that use
    /// this helper leave 16 or 2 in V1.
    /// </summary>
    private static void FindLocation_StorePolledState(CpuContext c, IMemory m, PSMemory memory)
    {
        Interrupts.Poll(c, m);
        memory.WriteU32(c.S2, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S2, c.V1); }
    }
}
