/*
 * Clamps two signed 16-bit fields of a record to limits held in globals, then writes a command
 * word, the record's two header words and a word array out through pointers stored in globals. The
 * caller passes the record in A0 and the word array in A1. func_801D3EBC runs first, and
 * func_801D3EF0 is polled while waiting for a bit in a word read through the pointer at
 * 0x801D0000+27288. The data length is (first × second + 1) / 2 words. It is split into fewer than
 * 16 words written one at a time plus a count of 16-word blocks, which is passed on through three
 * further pointers. V0 returns 0 on success, or -1 on abort or zero length, and every path
 * restores the saved registers from the 48-byte frame.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class nfs4_main {

    /// <summary>
    /// Follows the MIPS convention: A0 holds the record address (kept in S1), A1 the source word
    /// array (kept in S2 and advanced as words are consumed), and the result goes back in V0.
    /// NoInlining keeps the method a separate call target.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_801D3150_Orig(CpuContext c, IMemory m) {
        // Function preamble
        PSMemory b = (PSMemory)m;

        // nfs4_main.func_801D3150:
        uint th = /*$sp*/ c.SP;
        /* 801D3150 27BDFFD0 */ c.SP = c.SP - 48;
        // Each PgxpCpu call mirrors the instruction just emulated into the PGXP tracker, and only
        // while Pgxp.CpuTracking is on; the emulated values themselves come from the line before
        // each one.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -0x0030, c.SP, th);
        /* 801D3154 AFB10014 */ b.WriteU32(c.SP + 20, /*$s1*/ c.S1);
        // S0–S5 and RA are saved at SP+16..SP+40 so the epilogue can restore them; S1 and S2 then
        // carry the two arguments across the calls below.
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        /* 801D3158 00808825 */ c.S1 = /*$a0*/ c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        /* 801D315C AFB20018 */ b.WriteU32(c.SP + 24, /*$s2*/ c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        /* 801D3160 00A09025 */ c.S2 = /*$a1*/ c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
        /* 801D3164 AFBF0028 */ b.WriteU32(c.SP + 40, /*$ra*/ c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 40, c.RA);
        /* 801D3168 AFB50024 */ b.WriteU32(c.SP + 36, /*$s5*/ c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 36, c.S5);
        /* 801D316C AFB40020 */ b.WriteU32(c.SP + 32, /*$s4*/ c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32, c.S4);
        /* 801D3170 AFB3001C */ b.WriteU32(c.SP + 28, /*$s3*/ c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
        /* 801D3174 AFB00010 */ b.WriteU32(c.SP + 16, /*$s0*/ c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // RA is loaded with the address the called routine would return to, keeping the emulated
        // register consistent for code that reads it.
        c.RA = 0x801D317C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // func_801D3EBC runs before the record is read; the arguments survive it only because they
        // were moved into S1 and S2.
        func_801D3EBC(c, m);
        // The halfword at record+4 is read twice: sign-extended into A1 for the range checks and
        // zero-extended into V1 as the value kept when no clamping applies; only its low 16 bits
        // are stored back, so either form gives the same result.
        c.A1 = (uint)(short)b.ReadU16(c.S1 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S1 + 4, c.A1);
        c.V1 = b.ReadU16(c.S1 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 4, c.V1);
        // A negative value clamps to 0 without consulting the limit.
        if (((int)c.A1) < 0) {
            c.S5 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        } else {
            c.S5 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
            c.A0 = /*$v1*/ c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
            c.V0 = 0x801D0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The limit is the signed halfword at 0x801D0000+27028; when limit < value, the value
            // becomes the limit, so the result lies in 0..limit. Example: value 400, limit 320
            // gives 320; value 200 gives 200.
            c.V0 = (uint)(short)b.ReadU16(c.V0 + 27028);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 27028, c.V0);
            c.V1 = 0x801D0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = b.ReadU16(c.V1 + 27028);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 + 27028, c.V1);
            uint t0a = c.V0;
            uint t0b = c.A1;
            c.V0 = (uint)((int)t0a < (int)t0b ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 5, c.V0, t0a, t0b);
            if (c.V0 != 0) {
                c.A0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
            }
        }
        // Same clamp for record+6 against the signed halfword at 0x801D0000+27030; in both
        // branches the first clamped value is stored back to record+4 before A0 is reused.
        c.A1 = (uint)(short)b.ReadU16(c.S1 + 6);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S1 + 6, c.A1);
        c.V1 = b.ReadU16(c.S1 + 6);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 6, c.V1);
        if (((int)c.A1) < 0) {
            b.WriteU16(c.S1 + 4, (ushort)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.S1 + 4, c.A0);
            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            uint t0c = c.A0;
            // The clamped second value is kept in the upper half of V0 so the later arithmetic
            // shift right by 16 yields it sign-extended as a multiply operand.
            c.V0 = c.A0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, t0c);
        } else {
            b.WriteU16(c.S1 + 4, (ushort)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.S1 + 4, c.A0);
            c.A0 = /*$v1*/ c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
            c.V0 = 0x801D0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = (uint)(short)b.ReadU16(c.V0 + 27030);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 27030, c.V0);
            c.V1 = 0x801D0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = b.ReadU16(c.V1 + 27030);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 + 27030, c.V1);
            uint t0d = c.V0;
            uint t0e = c.A1;
            c.V0 = (uint)((int)t0d < (int)t0e ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 5, c.V0, t0d, t0e);
            if (c.V0 == 0) {
                uint t0f = c.A0;
                c.V0 = c.A0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, t0f);
            } else {
                uint t10 = c.A0;
                c.V0 = c.A0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, t10);
                // In the clamped case V0 is recomputed from the limit once A0 takes it, replacing
                // the shift of the unclamped value just above.
                c.A0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
                uint t11 = c.A0;
                c.V0 = c.A0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, t11);
            }
        }
        // The stored first value is reloaded sign-extended and multiplied by the second; the full
        // 64-bit product goes to HI:LO, but only LO is used.
        c.V1 = (uint)(short)b.ReadU16(c.S1 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 4, c.V1);
        uint t1a = c.V0;
        c.V0 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, t1a);
        {
            uint acc = c.V1;
            uint add = c.V0;
            long res = (long)(int)acc * (int)add;
            c.LO = (uint)res;
            c.HI = (uint)(res >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, acc, add, true);
        }
        // The clamped second value is written to record+6 only now, after both operands are
        // already in registers.
        b.WriteU16(c.S1 + 6, (ushort)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.S1 + 6, c.A0);
        c.A2 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
        // Computes (product + 1) / 2 with signed division toward zero: the sign bit is added
        // before the arithmetic shift so negative values round correctly. Example: 10 × 5 = 50,
        // then 51, giving 25 words, i.e. two 16-bit elements per 32-bit word with an odd count
        // rounded up.
        uint t1c = c.A2;
        c.V1 = c.A2 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 6, 1, c.V1, t1c);
        uint t1d = c.V1;
        c.V0 = c.V1 >> 31;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 31, c.V0, t1d);
        uint t1e = c.V1;
        uint t1f = c.V0;
        c.V1 = t1e + t1f;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t1e, t1f);
        uint t20 = c.V1;
        c.A0 = (uint)((int)c.V1 >> 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 3, 1, c.A0, t20);
        // A word count of 0 or less skips all output and returns -1; with clamped nonnegative
        // values this happens when either value is 0.
        if ((int)c.A0 > 0) {
            uint t21 = c.V1;
            // V1 is 2×words or 2×words+1, so V1 >> 5 equals words / 16; that block count goes to
            // S4, and S0 becomes words − 16×blocks. Example: 25 words gives 1 block and 9
            // remaining words.
            c.S0 = (uint)((int)c.V1 >> 5);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 3, 5, c.S0, t21);
            c.V1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 16, c.V1);
            uint t25 = c.V1;
            c.V0 = c.V1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, t25);
            uint t26 = c.A0;
            uint t27 = c.V0;
            c.S0 = t26 - t27;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 4, 2, c.S0, t26, t27);
            c.V0 = 0x801D0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Reads the word at the address stored at 0x801D0000+27288 and tests bit 0x04000000;
            // if it is already set, no waiting happens.
            c.V0 = b.ReadU32(c.V0 + 27288);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 27288, c.V0);
            c.S4 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 3, c.S4);
            c.V0 = b.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            c.V1 = 0x04000000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint t31 = c.V0;
            uint t32 = c.V1;
            c.V0 = t31 & t32;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, t31, t32);
            bool aborted = false;
            if (c.V0 != 0) {
                c.A0 = 0xA0000000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            } else {
                c.A0 = 0xA0000000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.S3 = 0x04000000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
                // Each pass lets interrupts run and then calls func_801D3EF0. A nonzero result
                // abandons the transfer with V0 = -1 and skips every write. Otherwise the loop
                // ends once the tested bit reads as set. Apart from that function's result there
                // is no iteration limit.
                while (true) {
                    Interrupts.Poll(c, m);
                    c.RA = 0x801D3264;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_801D3EF0(c, m);
                    if (c.V0 != 0) {
                        c.V0 = 0xFFFFFFFF;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        aborted = true;
                        break;
                    }
                    c.V0 = 0xFFFFFFFF;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = 0x801D0000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = b.ReadU32(c.V0 + 27288);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 27288, c.V0);
                    c.V0 = b.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                    uint t33 = c.V0;
                    uint t34 = c.S3;
                    c.V0 = t33 & t34;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 19, c.V0, t33, t34);
                    if (c.V0 != 0)
                        break;
                    c.A0 = 0xA0000000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                }
                if (!aborted) {
                    c.A0 = 0xA0000000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                }
            }
            if (!aborted) {
                c.V1 = 0x801D0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = b.ReadU32(c.V1 + 27288);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 27288, c.V1);
                c.V0 = 0x04000000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // Writes 0x04000000 to the 27288 target and 0x01000000 to the 27284 target, then
                // sends the command word in A0 (0xA0000000 here) to the 27284 target; each global
                // pointer is reloaded before every use.
                b.WriteU32(c.V1, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
                c.V1 = 0x801D0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = b.ReadU32(c.V1 + 27284);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 27284, c.V1);
                c.V0 = 0x01000000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                b.WriteU32(c.V1, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
                c.V0 = 0x801D0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = b.ReadU32(c.V0 + 27284);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 27284, c.V0);
                if (c.S5 != 0) {
                    c.A0 = 0xB0000000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                }
                b.WriteU32(c.V0, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0, c.A0);
                c.V1 = 0x801D0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = b.ReadU32(c.V1 + 27284);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 27284, c.V1);
                // Sends the record's first word and then the word at record+4, which now packs the
                // two clamped halfwords, to the same 27284 target.
                c.V0 = b.ReadU32(c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                b.WriteU32(c.V1, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
                c.V1 = 0x801D0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = b.ReadU32(c.V1 + 27284);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 27284, c.V1);
                c.V0 = b.ReadU32(c.S1 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 4, c.V0);
                uint t43 = c.S0;
                // S0 is decremented before the test, so reaching -1 means the remainder was 0 and
                // the loop is skipped.
                c.S0 = c.S0 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -0x0001, c.S0, t43);
                b.WriteU32(c.V1, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
                c.V0 = 0xFFFFFFFF;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.S0 != c.V0) {
                    c.A0 = 0xFFFFFFFF;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    // Writes exactly the remainder count of words from S2, advancing S2 by 4 each
                    // time; a word is loaded before the counter check and stored after it, so the
                    // last one is stored after the break. Example: remainder 2 leaves S0 at 1; w0
                    // is stored, then w1 is loaded, S0 hits -1 and w1 is stored.
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.V1 = b.ReadU32(c.S2);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2, c.V1);
                        uint t46 = c.S2;
                        c.S2 = c.S2 + 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 4, c.S2, t46);
                        c.V0 = 0x801D0000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = b.ReadU32(c.V0 + 27284);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 27284, c.V0);
                        uint t48 = c.S0;
                        c.S0 = c.S0 - 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -0x0001, c.S0, t48);
                        if (c.S0 == c.A0)
                            break;
                        b.WriteU32(c.V0, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
                    }
                    b.WriteU32(c.V0, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
                }
                // With no 16-word blocks the function finishes after the direct writes; otherwise
                // the rest of the array, starting at the advanced S2, is handed off.
                if (c.S4 == 0) {
                    c.V1 = 0x04000000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                } else {
                    c.V1 = 0x04000000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V0 = 0x801D0000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = b.ReadU32(c.V0 + 27288);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 27288, c.V0);
                    uint t4c = c.V1;
                    c.V1 = c.V1 | 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 0x0002, c.V1, t4c);
                    // Writes 0x04000002 to the 27288 target, S2 to the 27292 target and (blocks <<
                    // 16) | 16 to the 27296 target, with the block count in the upper half and the
                    // block size of 16 words below. It then writes 0x01000201 to the 27300 target.
                    // Example: 1 block gives 0x00010010.
                    b.WriteU32(c.V0, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
                    c.V0 = 0x801D0000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = b.ReadU32(c.V0 + 27292);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 27292, c.V0);
                    c.A0 = 0x01000000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    b.WriteU32(c.V0, c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.V0, c.S2);
                    uint t4e = c.S4;
                    c.V0 = c.S4 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 20, 16, c.V0, t4e);
                    c.V1 = 0x801D0000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = b.ReadU32(c.V1 + 27296);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 27296, c.V1);
                    uint t50 = c.V0;
                    c.V0 = c.V0 | 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 0x0010, c.V0, t50);
                    b.WriteU32(c.V1, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
                    c.V0 = 0x801D0000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = b.ReadU32(c.V0 + 27300);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 27300, c.V0);
                    uint t52 = c.A0;
                    c.A0 = c.A0 | 513;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 0x0201, c.A0, t52);
                    b.WriteU32(c.V0, c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0, c.A0);
                }
                // Returns 0 whether or not blocks were handed off; nothing here waits for them to
                // complete.
                c.V0 = 0x00000000;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
        } else {
            // Zero-length path: returns -1 without writing to any of the global targets.
            uint t22 = c.V1;
            c.S0 = (uint)((int)c.V1 >> 5);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 3, 5, c.S0, t22);
            c.V0 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        // Restores RA and S0–S5 from the frame and pops 48 bytes; V0 is not among the saved
        // registers, so the result set on each path survives.
        c.RA = b.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 40, c.RA);
        c.S5 = b.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 36, c.S5);
        c.S4 = b.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32, c.S4);
        c.S3 = b.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
        c.S2 = b.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = b.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = b.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint tb3 = c.SP;
        c.SP = c.SP + 48;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x0030, c.SP, tb3);
        return;
    }
}
