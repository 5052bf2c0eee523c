/*
 * Walks two lists of entry pointers and emits one 20-byte record through
 * Hud_BuildSprite__FP4SPRTiiiUli for each entry whose byte at +0x91 is nonzero. For each such
 * entry, the sign-extended halfword at +0x8 selects a 32-byte record in a table whose base is read
 * from 0x80140000-0x254c. That record's words at +0 and +8 are divided by two GP-relative
 * divisors, and the quotients pass through four fixedmult calls; the results are added to two
 * bases saved in the frame, giving the third and fourth call arguments. Before each call, the
 * record at the cursor stored at 0x1f800004 is spliced into the chain headed by the word at
 * 0x1f800000, and the cursor advances by 0x14. Loop 1 always passes code 0x7a. Loop 2 picks 0x7a
 * or 0x79 and its fifth argument from per-entry flag bits. Callee-saved registers live in a
 * 0x48-byte frame that is released at the end.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Hud_BuildMapMarkers__Fi_Orig(CpuContext c, IMemory m)
        {
            // m must be a PSMemory; the cast throws InvalidCastException for any other IMemory
            // implementation.
            PSMemory b = (PSMemory)m;
            // _t and _u capture operand values before a register is overwritten, so the PGXP
            // tracker receives the inputs as they were before the step.
            uint _t;
            uint _u;

            // The prologue reserves 0x48 bytes. The frame holds the outgoing fifth and sixth
            // arguments at 0x10 and 0x14, two saved bases at 0x18 and 0x1C, and S0–S7, FP and RA
            // at 0x20–0x44. tmp keeps the old SP for the tracker.
            uint tmp = c.SP;
            c.SP -= 0x48;
            // Each line guarded by Pgxp.CpuTracking mirrors the step just before it into the PGXP
            // tracker, using register numbers (29 SP, 30 FP, 31 RA, 16–23 S0–S7, 2 V0, 4–7 A0–A3).
            // These lines are skipped when tracking is off.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-0x48)), c.SP, tmp);
            b.WriteU32(c.SP + 0x40, c.FP);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 0x40, c.FP);
            // FP serves as a constant here, not as a frame pointer. It holds 0x18, and both loops
            // subtract S0 from it to form the fourth Hud_BuildSprite argument.
            c.FP = 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Const(30, c.FP);
            b.WriteU32(c.SP + 0x34, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0x34, c.S5);
            // S5 is the entry index for loop 1. It is reset to 0 again before loop 2.
            c.S5 = 0x0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
            b.WriteU32(c.SP + 0x38, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 0x38, c.S6);
            // After the ori below, S6 holds 0x00ffffff. Loop 1 uses it as the low-24-bit mask when
            // linking records.
            c.S6 = 0xff0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(22, c.S6);
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            b.WriteU32(c.SP + 0x30, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x30, c.S4);
            _t = c.V0;
            // S4 walks the first list of entry pointers, starting at 0x80110d78 and stepping 4
            // bytes per entry.
            c.S4 = (uint)(c.V0 + 0xd78);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 2, unchecked((short)(0xd78)), c.S4, _t);
            // These two GP-relative words become the bases for the coordinate sums. They are
            // stored in the frame at SP+0x18 and SP+0x1C, and the loops reload them from there
            // after the fixedmult calls instead of expecting them to stay in a register.
            c.V0 = b.ReadU32(c.GP + 0x1424);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0x1424, c.V0);
            c.T0 = b.ReadU32(c.GP + 0x1420);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.GP + 0x1420, c.T0);
            _t = c.S6;
            c.S6 = c.S6 | 0xffff;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(22, 22, unchecked((ushort)(0xffff)), c.S6, _t);
            b.WriteU32(c.SP + 0x44, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x44, c.RA);
            b.WriteU32(c.SP + 0x3C, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 0x3C, c.S7);
            b.WriteU32(c.SP + 0x2C, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x2C, c.S3);
            b.WriteU32(c.SP + 0x28, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x28, c.S2);
            b.WriteU32(c.SP + 0x24, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x24, c.S1);
            b.WriteU32(c.SP + 0x20, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x20, c.S0);
            // The second base is stored with 2 added, so every S0 sum in both loops includes this
            // +2.
            _t = c.V0;
            c.V0 = (uint)(c.V0 + 2);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(0x2)), c.V0, _t);
            b.WriteU32(c.SP + 0x18, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 0x18, c.T0);
            b.WriteU32(c.SP + 0x1C, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x1C, c.V0);

            // Loop 1 runs while the signed index S5 is below the count, which is re-read from
            // 0x80140000-0x2500 on every pass. A count of zero or a negative count skips the loop
            // entirely. Interrupts are polled at the top of each pass.
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = 0x80140000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = b.ReadU32(c.V0 - 0x2500);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x2500, c.V0);
                _t = c.S5;
                _u = c.V0;
                c.V0 = (int)_t < (int)_u ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 21, 2, c.V0, _t, _u);
                // S7 is set to 0x00ff0000 before the exit test on every pass. The exit path
                // depends on this: after the loop, S7 is or-ed with 0xffff to form the 0x00ffffff
                // mask for loop 2. Inside the body, S7 is replaced by S5*4.
                c.S7 = 0xff0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(23, c.S7);
                if (c.V0 == 0) break;
                c.V1 = b.ReadU32(c.S4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S4, c.V1);
                // When the byte at +0x91 is zero, the entry produces no record; S4 and S5 still
                // advance. The tracker is told register 2 holds no tracked value after this byte
                // load.
                c.V0 = b.ReadU8(c.V1 + 0x91);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                _t = c.S5;
                // S5*4 is the byte offset into the word table at 0x80121e80, which is read when
                // bit 0x2 of the entry's +0x570 word is clear.
                c.S7 = c.S5 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(23, 21, 2, c.S7, _t);
                if (c.V0 != 0)
                {
                    // The sign-extended halfword times 32, plus the table base, addresses the
                    // record. For example, index 3 with a base of 0x80100000 gives 0x80100060. A
                    // negative index lands before the base.
                    c.V1 = (uint)(short)b.ReadU16(c.V1 + 0x8);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 + 0x8, c.V1);
                    c.V0 = 0x80140000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = b.ReadU32(c.V0 - 0x254c);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x254c, c.V0);
                    _t = c.V1;
                    c.V1 = c.V1 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 5, c.V1, _t);
                    _t = c.V1;
                    _u = c.V0;
                    c.V1 = _t + _u;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _t, _u);
                    // Word 0 of the record, divided as a signed value by the word at GP+0x1418,
                    // becomes S2.
                    c.A0 = b.ReadU32(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1, c.A0);
                    c.V0 = b.ReadU32(c.GP + 0x1418);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0x1418, c.V0);
                    // The division follows MIPS rules. A zero divisor leaves LO and HI unchanged
                    // and then reaches Bios.Break. 0x80000000 / -1 sets LO to 0x80000000 and HI to
                    // 0, then also calls Bios.Break below. Otherwise the quotient truncates toward
                    // zero, so -7 / 2 gives LO -3 and HI -1.
                    if (c.V0 != 0)
                    {
                        if (c.A0 == 0x80000000 && c.V0 == 0xffffffff) { c.LO = 0x80000000; c.HI = 0; } else { c.LO = (uint)((int)c.A0 / (int)c.V0); c.HI = (uint)((int)c.A0 % (int)c.V0); }
                    }

                    if (Pgxp.CpuTracking) PgxpCpu.Div(4, 2, c.HI, c.LO, c.A0, c.V0, true);
                    if (c.V0 == 0)
                    {
                        Bios.Break(c, m);
                    }

                    // At ends up as 0x80000000, the dividend that is paired with a divisor of -1
                    // in the overflow test.
                    c.At = 0xffffffff;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                    c.At = 0x80000000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    if (c.V0 == 0xffffffff && c.A0 == c.At) Bios.Break(c, m);
                    c.S2 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(18, c.S2, c.LO);
                    // The word at +0x8 of the same record, divided by the word at GP+0x141C,
                    // becomes S1. The same zero and overflow handling applies.
                    c.V1 = b.ReadU32(c.V1 + 0x8);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x8, c.V1);
                    c.V0 = b.ReadU32(c.GP + 0x141C);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0x141C, c.V0);
                    if (c.V0 != 0)
                    {
                        if (c.V1 == 0x80000000 && c.V0 == 0xffffffff) { c.LO = 0x80000000; c.HI = 0; } else { c.LO = (uint)((int)c.V1 / (int)c.V0); c.HI = (uint)((int)c.V1 % (int)c.V0); }
                    }

                    if (Pgxp.CpuTracking) PgxpCpu.Div(3, 2, c.HI, c.LO, c.V1, c.V0, true);
                    if (c.V0 == 0)
                    {
                        Bios.Break(c, m);
                    }

                    c.At = 0xffffffff;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                    c.At = 0x80000000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    if (c.V0 == 0xffffffff && c.V1 == c.At) Bios.Break(c, m);
                    c.S1 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(17, c.S1, c.LO);
                    // First fixedmult: A0 is the word at GP+0x13EC and A1 is S2. The result comes
                    // back in V0 and is parked in S0.
                    c.A0 = b.ReadU32(c.GP + 0x13EC);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 0x13EC, c.A0);
                    c.A1 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                    c.RA = 0x800D67D4;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    fixedmult(c, m);
                    c.S0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                    // Second fixedmult: the word at GP+0x13F0 with S1.
                    c.A0 = b.ReadU32(c.GP + 0x13F0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 0x13F0, c.A0);
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                    c.RA = 0x800D67E4;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    fixedmult(c, m);
                    c.A1 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                    c.T0 = b.ReadU32(c.SP + 0x18);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 0x18, c.T0);
                    c.A0 = b.ReadU32(c.GP + 0x13F0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 0x13F0, c.A0);
                    // S3 = base at SP+0x18 + first result - second result. The A0 and A1 values
                    // for the third call are loaded around this sum, which is why the loads and
                    // arithmetic are interleaved.
                    _t = c.T0;
                    _u = c.S0;
                    c.S0 = _t + _u;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(16, 8, 16, c.S0, _t, _u);
                    _t = c.S0;
                    _u = c.V0;
                    c.S3 = _t - _u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(19, 16, 2, c.S3, _t, _u);
                    c.RA = 0x800D67FC;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Third fixedmult: the word at GP+0x13F0 with S2. Its result is moved to S0
                    // before the fourth call, which pairs the word at GP+0x13EC with S1.
                    fixedmult(c, m);
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                    c.A0 = b.ReadU32(c.GP + 0x13EC);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 0x13EC, c.A0);
                    c.S0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                    c.RA = 0x800D680C;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    fixedmult(c, m);
                    c.V1 = 0x80110000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.T0 = b.ReadU32(c.SP + 0x1C);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 0x1C, c.T0);
                    c.V1 = b.ReadU32(c.V1 + 0x44D0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x44D0, c.V1);
                    _t = c.T0;
                    _u = c.S0;
                    c.S0 = _t + _u;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(16, 8, 16, c.S0, _t, _u);
                    // S0 = base at SP+0x1C + third result + fourth result. Example: bases 100 and
                    // 52, with results 10, 4, 6 and 3, give S3 = 100 + 10 - 4 = 106 and S0 = 52 +
                    // 6 + 3 = 61.
                    _t = c.S0;
                    _u = c.V0;
                    c.S0 = _t + _u;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, _t, _u);
                    // When the word at 0x801144D0 is nonzero, S3 is negated, so the third argument
                    // 0x16 + S3 - 2 is reflected around 0x14.
                    if (c.V1 != 0)
                    {
                        _t = c.S3;
                        c.S3 = 0 - _t;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(19, 0, 19, c.S3, 0, _t);
                    }

                    // Link step. A2 is the record pointer read from 0x1f800004, and A0 is the head
                    // pointer read from 0x1f800000. The record's first word keeps its top byte and
                    // takes the low 24 bits of the head's first word. The head's first word keeps
                    // its top byte and takes the low 24 bits of the record address.
                    c.A1 = 0x1f800000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    _t = c.A1;
                    c.A1 = c.A1 | 0x4;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, unchecked((ushort)(0x4)), c.A1, _t);
                    c.T0 = 0xff000000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
                    c.A2 = b.ReadU32(c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A1, c.A2);
                    c.A0 = 0x1f800000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.A0 = b.ReadU32(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0, c.A0);
                    c.V1 = b.ReadU32(c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2, c.V1);
                    c.V0 = b.ReadU32(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                    _t = c.V1;
                    _u = c.T0;
                    c.V1 = _t & _u;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 8, c.V1, _t, _u);
                    _t = c.V0;
                    _u = c.S6;
                    c.V0 = _t & _u;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 22, c.V0, _t, _u);
                    _t = c.V1;
                    _u = c.V0;
                    c.V1 = _t | _u;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, _t, _u);
                    // Example: a head word of 0x04123456 and a record at 0x800F1000 whose word is
                    // 0x03000000 give a record word of 0x03123456 and a head word of 0x040F1000.
                    // The record now sits directly after the head, ahead of the records linked
                    // earlier.
                    b.WriteU32(c.A2, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A2, c.V1);
                    c.V0 = b.ReadU32(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                    _t = c.A2;
                    _u = c.S6;
                    c.V1 = _t & _u;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 6, 22, c.V1, _t, _u);
                    _t = c.V0;
                    _u = c.T0;
                    c.V0 = _t & _u;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 8, c.V0, _t, _u);
                    _t = c.V0;
                    _u = c.V1;
                    c.V0 = _t | _u;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, _t, _u);
                    b.WriteU32(c.A0, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
                    // Bit 0x2 of the word at +0x570 of the current entry chooses the fifth
                    // argument. When the bit is clear, the value is the table word at 0x80121e80 +
                    // S5*4. When it is set, the value is 0xff if the word at 0x80140000-0x1564 or
                    // at 0x80120000-0xc74 is nonzero, and 0x00ff0000 otherwise.
                    c.V0 = b.ReadU32(c.S4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4, c.V0);
                    c.V1 = b.ReadU32(c.V0 + 0x570);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 0x570, c.V1);
                    _t = c.A2;
                    c.V0 = (uint)(c.A2 + 0x14);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, unchecked((short)(0x14)), c.V0, _t);
                    _t = c.V1;
                    c.V1 = c.V1 & 0x2;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, unchecked((ushort)(0x2)), c.V1, _t);
                    // The cursor at 0x1f800004 moves 0x14 bytes past this record before
                    // Hud_BuildSprite fills it, so the next pass takes the following 20 bytes.
                    b.WriteU32(c.A1, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
                    if (c.V1 == 0)
                    {
                        c.V0 = 0x80120000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        _t = c.V0;
                        c.V0 = (uint)(c.V0 + 0x1e80);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(0x1e80)), c.V0, _t);
                        _t = c.S7;
                        _u = c.V0;
                        c.V0 = _t + _u;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 23, 2, c.V0, _t, _u);
                        c.V0 = b.ReadU32(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                    }
                    else
                    {
                        c.V0 = 0x80140000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = b.ReadU32(c.V0 - 0x1564);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x1564, c.V0);
                        if (c.V0 != 0)
                        {
                            // The branches that leave 0xff in V0 and the branch that overwrites it
                            // with 0x00ff0000 are told apart only by the two global words tested
                            // above.
                            c.V0 = 0xff;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                        else
                        {
                            c.V0 = 0xff;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.V0 = 0x80120000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = b.ReadU32(c.V0 - 0xc74);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0xc74, c.V0);
                            if (c.V0 != 0)
                            {
                                c.V0 = 0xff;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                            else
                            {
                                c.V0 = 0xff;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                c.V0 = 0xff0000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            }
                        }
                    }

                    // The chosen value is stored at GP+0x18E0 and read back into V0 below, which
                    // becomes the fifth argument at SP+0x10.
                    b.WriteU32(c.GP + 0x18E0, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 0x18E0, c.V0);
                    // A0 is copied from A2 before A2 is reused for the third argument. Doing these
                    // in the other order would pass the offset instead of the record pointer.
                    c.A0 = c.A2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 6, c.A0);
                    // Arguments: A0 is the record, A1 is 0x7a, A2 is (0x16 + S3 - 2) & 0xffff, and
                    // A3 is (0x18 - S0) & 0xffff. For example, S3 = -30 gives -10, masked to
                    // 0xfff6, and S0 = 4 gives 0x14.
                    c.A1 = 0x7a;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.T0 = 0x16;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                    _t = c.T0;
                    _u = c.S3;
                    c.A2 = _t + _u;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(6, 8, 19, c.A2, _t, _u);
                    _t = c.A2;
                    c.A2 = (uint)(c.A2 - 0x2);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)(-0x2)), c.A2, _t);
                    _t = c.A2;
                    c.A2 = c.A2 & 0xffff;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, unchecked((ushort)(0xffff)), c.A2, _t);
                    _t = c.FP;
                    _u = c.S0;
                    c.A3 = _t - _u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 30, 16, c.A3, _t, _u);
                    c.V0 = b.ReadU32(c.GP + 0x18E0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0x18E0, c.V0);
                    _t = c.A3;
                    c.A3 = c.A3 & 0xffff;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 7, unchecked((ushort)(0xffff)), c.A3, _t);
                    // The sixth argument at SP+0x14 is always 0, and the fifth goes at SP+0x10,
                    // the stack slots that follow the four register arguments.
                    b.WriteU32(c.SP + 0x14, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x14, 0);
                    b.WriteU32(c.SP + 0x10, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
                    c.RA = 0x800D6900;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Hud_BuildSprite__FP4SPRTiiiUli(c, m);
                }

                // The list pointer and index advance whether or not a record was emitted.
                _t = c.S4;
                c.S4 = (uint)(c.S4 + 0x4);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, unchecked((short)(0x4)), c.S4, _t);
                _t = c.S5;
                c.S5 = (uint)(c.S5 + 0x1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, unchecked((short)(0x1)), c.S5, _t);
            }

            // Loop 2 setup. S5 restarts at 0. S7 becomes 0x00ffffff from the 0x00ff0000 left by
            // loop 1's exit pass. S4 walks a word table from 0x80121e50, and S6 walks the second
            // entry list from 0x80110cc4; both step 4 bytes per entry in step with S5.
            c.S5 = 0x0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
            _t = c.S7;
            c.S7 = c.S7 | 0xffff;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(23, 23, unchecked((ushort)(0xffff)), c.S7, _t);
            c.V0 = 0x80120000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            _t = c.V0;
            c.S4 = (uint)(c.V0 + 0x1e50);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 2, unchecked((short)(0x1e50)), c.S4, _t);
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            _t = c.V0;
            c.S6 = (uint)(c.V0 + 0xcc4);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 2, unchecked((short)(0xcc4)), c.S6, _t);

            // Loop 2 runs while S5 is below the signed count re-read each pass from
            // 0x80140000-0x2514, polling interrupts first.
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = 0x80140000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = b.ReadU32(c.V0 - 0x2514);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x2514, c.V0);
                _t = c.S5;
                _u = c.V0;
                c.V0 = (int)_t < (int)_u ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 21, 2, c.V0, _t, _u);
                if (c.V0 == 0) break;
                c.V1 = b.ReadU32(c.S6);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S6, c.V1);
                c.V0 = b.ReadU8(c.V1 + 0x91);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 != 0)
                {
                    // Loop 2 repeats loop 1's record lookup, both divisions, the four fixedmult
                    // calls, the base sums and the negation, so a change to one loop must be
                    // repeated in the other.
                    c.V1 = (uint)(short)b.ReadU16(c.V1 + 0x8);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 + 0x8, c.V1);
                    c.V0 = 0x80140000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = b.ReadU32(c.V0 - 0x254c);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x254c, c.V0);
                    _t = c.V1;
                    c.V1 = c.V1 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 5, c.V1, _t);
                    _t = c.V1;
                    _u = c.V0;
                    c.V1 = _t + _u;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _t, _u);
                    c.A0 = b.ReadU32(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1, c.A0);
                    c.V0 = b.ReadU32(c.GP + 0x1418);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0x1418, c.V0);
                    if (c.V0 != 0)
                    {
                        if (c.A0 == 0x80000000 && c.V0 == 0xffffffff) { c.LO = 0x80000000; c.HI = 0; } else { c.LO = (uint)((int)c.A0 / (int)c.V0); c.HI = (uint)((int)c.A0 % (int)c.V0); }
                    }

                    if (Pgxp.CpuTracking) PgxpCpu.Div(4, 2, c.HI, c.LO, c.A0, c.V0, true);
                    if (c.V0 == 0)
                    {
                        Bios.Break(c, m);
                    }

                    c.At = 0xffffffff;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                    c.At = 0x80000000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    if (c.V0 == 0xffffffff && c.A0 == c.At) Bios.Break(c, m);
                    c.S2 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(18, c.S2, c.LO);
                    c.V1 = b.ReadU32(c.V1 + 0x8);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x8, c.V1);
                    c.V0 = b.ReadU32(c.GP + 0x141C);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0x141C, c.V0);
                    if (c.V0 != 0)
                    {
                        if (c.V1 == 0x80000000 && c.V0 == 0xffffffff) { c.LO = 0x80000000; c.HI = 0; } else { c.LO = (uint)((int)c.V1 / (int)c.V0); c.HI = (uint)((int)c.V1 % (int)c.V0); }
                    }

                    if (Pgxp.CpuTracking) PgxpCpu.Div(3, 2, c.HI, c.LO, c.V1, c.V0, true);
                    if (c.V0 == 0)
                    {
                        Bios.Break(c, m);
                    }

                    c.At = 0xffffffff;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                    c.At = 0x80000000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    if (c.V0 == 0xffffffff && c.V1 == c.At) Bios.Break(c, m);
                    c.S1 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(17, c.S1, c.LO);
                    c.A0 = b.ReadU32(c.GP + 0x13EC);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 0x13EC, c.A0);
                    c.A1 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                    c.RA = 0x800D69E4;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    fixedmult(c, m);
                    c.S0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                    c.A0 = b.ReadU32(c.GP + 0x13F0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 0x13F0, c.A0);
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                    c.RA = 0x800D69F4;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    fixedmult(c, m);
                    c.A1 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                    c.T0 = b.ReadU32(c.SP + 0x18);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 0x18, c.T0);
                    c.A0 = b.ReadU32(c.GP + 0x13F0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 0x13F0, c.A0);
                    _t = c.T0;
                    _u = c.S0;
                    c.S0 = _t + _u;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(16, 8, 16, c.S0, _t, _u);
                    _t = c.S0;
                    _u = c.V0;
                    c.S3 = _t - _u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(19, 16, 2, c.S3, _t, _u);
                    c.RA = 0x800D6A0C;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    fixedmult(c, m);
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                    c.A0 = b.ReadU32(c.GP + 0x13EC);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 0x13EC, c.A0);
                    c.S0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                    c.RA = 0x800D6A1C;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    fixedmult(c, m);
                    c.V1 = 0x80110000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.T0 = b.ReadU32(c.SP + 0x1C);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 0x1C, c.T0);
                    c.V1 = b.ReadU32(c.V1 + 0x44D0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x44D0, c.V1);
                    _t = c.T0;
                    _u = c.S0;
                    c.S0 = _t + _u;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(16, 8, 16, c.S0, _t, _u);
                    _t = c.S0;
                    _u = c.V0;
                    c.S0 = _t + _u;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, _t, _u);
                    if (c.V1 != 0)
                    {
                        _t = c.S3;
                        c.S3 = 0 - _t;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(19, 0, 19, c.S3, 0, _t);
                    }

                    // The link step is the same as in loop 1 with the roles moved between
                    // registers: A2 holds the address 0x1f800004, A3 the record, A1 the 0xff000000
                    // mask and S7 the 0x00ffffff mask.
                    c.A2 = 0x1f800000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                    _t = c.A2;
                    c.A2 = c.A2 | 0x4;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, unchecked((ushort)(0x4)), c.A2, _t);
                    c.A1 = 0xff000000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    c.A3 = b.ReadU32(c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A2, c.A3);
                    c.A0 = 0x1f800000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.A0 = b.ReadU32(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0, c.A0);
                    c.V1 = b.ReadU32(c.A3);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3, c.V1);
                    c.V0 = b.ReadU32(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                    _t = c.V1;
                    _u = c.A1;
                    c.V1 = _t & _u;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 5, c.V1, _t, _u);
                    _t = c.V0;
                    _u = c.S7;
                    c.V0 = _t & _u;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 23, c.V0, _t, _u);
                    _t = c.V1;
                    _u = c.V0;
                    c.V1 = _t | _u;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, _t, _u);
                    b.WriteU32(c.A3, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A3, c.V1);
                    c.V0 = b.ReadU32(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                    _t = c.A3;
                    _u = c.S7;
                    c.V1 = _t & _u;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 7, 23, c.V1, _t, _u);
                    _t = c.V0;
                    _u = c.A1;
                    c.V0 = _t & _u;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 5, c.V0, _t, _u);
                    _t = c.V0;
                    _u = c.V1;
                    c.V0 = _t | _u;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, _t, _u);
                    b.WriteU32(c.A0, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
                    // The word at +0x260 of the entry supplies two flag bits. flagged captures bit
                    // 0x200 before V0 is reused for bit 0x4.
                    c.A0 = b.ReadU32(c.S6);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S6, c.A0);
                    c.V1 = b.ReadU32(c.A0 + 0x260);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 0x260, c.V1);
                    _t = c.A3;
                    c.V0 = (uint)(c.A3 + 0x14);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, unchecked((short)(0x14)), c.V0, _t);
                    b.WriteU32(c.A2, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2, c.V0);
                    _t = c.V1;
                    c.V0 = c.V1 & 0x200;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, unchecked((ushort)(0x200)), c.V0, _t);
                    bool flagged = c.V0 != 0;
                    _t = c.V1;
                    c.V0 = c.V1 & 0x4;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, unchecked((ushort)(0x4)), c.V0, _t);
                    // With bit 0x200 set, the code is 0x79 and A2 is S3 + 0x16 - 3. The fifth
                    // value follows the same bit-0x2 test on +0x570 as in loop 1, except that a
                    // clear bit takes the word at S4.
                    if (flagged)
                    {
                        c.V0 = b.ReadU32(c.A0 + 0x570);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x570, c.V0);
                        _t = c.V0;
                        c.V0 = c.V0 & 0x2;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)(0x2)), c.V0, _t);
                        if (c.V0 != 0)
                        {
                            c.V0 = 0x80140000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = b.ReadU32(c.V0 - 0x1564);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x1564, c.V0);
                            if (c.V0 != 0)
                            {
                                c.V0 = 0xff;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                            else
                            {
                                c.V0 = 0xff;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                c.V0 = 0x80120000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                c.V0 = b.ReadU32(c.V0 - 0xc74);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0xc74, c.V0);
                                if (c.V0 != 0)
                                {
                                    c.V0 = 0xff;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                }
                                else
                                {
                                    c.V0 = 0xff;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    c.V0 = 0xff0000;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                }
                            }
                        }
                        else
                        {
                            // S4 here points into the table at 0x80121e50, at the slot for this
                            // entry.
                            c.V0 = b.ReadU32(c.S4);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4, c.V0);
                        }

                        // Only the 0x200 path writes GP+0x18E0. It is then read back into V0 as
                        // the fifth argument.
                        b.WriteU32(c.GP + 0x18E0, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 0x18E0, c.V0);
                        c.A0 = c.A3;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 7, c.A0);
                        c.A1 = 0x79;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        _t = c.S3;
                        c.A2 = (uint)(c.S3 + 0x16);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 19, unchecked((short)(0x16)), c.A2, _t);
                        _t = c.A2;
                        c.A2 = (uint)(c.A2 - 0x3);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)(-0x3)), c.A2, _t);
                        _t = c.A2;
                        c.A2 = c.A2 & 0xffff;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, unchecked((ushort)(0xffff)), c.A2, _t);
                        c.V0 = b.ReadU32(c.GP + 0x18E0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0x18E0, c.V0);
                        _t = c.FP;
                        _u = c.S0;
                        c.A3 = _t - _u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 30, 16, c.A3, _t, _u);
                    }
                    else
                    {
                        // With bit 0x200 clear, a clear bit 0x4 gives code 0x7a and offset -2, and
                        // a set bit gives 0x79 and offset -3. Either way the fifth value is the
                        // word at S4, and GP+0x18E0 is left unchanged.
                        c.A0 = c.A3;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 7, c.A0);
                        // A0 already holds the record, so A3 can be overwritten with the fourth
                        // argument further down.
                        if (c.V0 == 0)
                        {
                            c.A1 = 0x7a;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            _t = c.S3;
                            c.A2 = (uint)(c.S3 + 0x16);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 19, unchecked((short)(0x16)), c.A2, _t);
                            _t = c.A2;
                            c.A2 = (uint)(c.A2 - 0x2);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)(-0x2)), c.A2, _t);
                        }
                        else
                        {
                            c.A1 = 0x79;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            _t = c.S3;
                            c.A2 = (uint)(c.S3 + 0x16);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 19, unchecked((short)(0x16)), c.A2, _t);
                            _t = c.A2;
                            c.A2 = (uint)(c.A2 - 0x3);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)(-0x3)), c.A2, _t);
                        }

                        _t = c.A2;
                        c.A2 = c.A2 & 0xffff;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, unchecked((ushort)(0xffff)), c.A2, _t);
                        _t = c.FP;
                        _u = c.S0;
                        c.A3 = _t - _u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 30, 16, c.A3, _t, _u);
                        c.V0 = b.ReadU32(c.S4);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4, c.V0);
                    }

                    // Both branches meet here: A3 is masked to 16 bits and the two stack arguments
                    // are stored before the call.
                    _t = c.A3;
                    c.A3 = c.A3 & 0xffff;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 7, unchecked((ushort)(0xffff)), c.A3, _t);
                    b.WriteU32(c.SP + 0x14, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x14, 0);
                    b.WriteU32(c.SP + 0x10, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
                    c.RA = 0x800D6B4C;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Hud_BuildSprite__FP4SPRTiiiUli(c, m);
                }

                // All three cursors advance together, so S4 and S6 keep addressing the slots that
                // belong to index S5.
                _t = c.S4;
                c.S4 = (uint)(c.S4 + 0x4);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, unchecked((short)(0x4)), c.S4, _t);
                _t = c.S6;
                c.S6 = (uint)(c.S6 + 0x4);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 22, unchecked((short)(0x4)), c.S6, _t);
                _t = c.S5;
                c.S5 = (uint)(c.S5 + 0x1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, unchecked((short)(0x1)), c.S5, _t);
            }

            // The epilogue restores RA, FP and S7 through S0 from the frame and releases the 0x48
            // bytes, undoing the prologue in reverse.
            c.RA = b.ReadU32(c.SP + 0x44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x44, c.RA);
            c.FP = b.ReadU32(c.SP + 0x40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 0x40, c.FP);
            c.S7 = b.ReadU32(c.SP + 0x3C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 0x3C, c.S7);
            c.S6 = b.ReadU32(c.SP + 0x38);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 0x38, c.S6);
            c.S5 = b.ReadU32(c.SP + 0x34);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x34, c.S5);
            c.S4 = b.ReadU32(c.SP + 0x30);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x30, c.S4);
            c.S3 = b.ReadU32(c.SP + 0x2C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x2C, c.S3);
            c.S2 = b.ReadU32(c.SP + 0x28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x28, c.S2);
            c.S1 = b.ReadU32(c.SP + 0x24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x24, c.S1);
            c.S0 = b.ReadU32(c.SP + 0x20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x20, c.S0);
            tmp = c.SP;
            c.SP += 0x48;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(0x48)), c.SP, tmp);
        }
    }
}
