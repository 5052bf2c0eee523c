/*
 * Fills the three 3-word rows of the matrix at A3 so that its third row points from the position
 * at A2 toward a target. The target comes from the coord at A1, or, when A1 is zero, from a record
 * that A0 selects in the table at 0x80110570. The difference is quartered, its second component is
 * optionally raised by a per-record flag, and the result is normalized. An up vector copied from
 * the global at 0x8005606C (with its first word taken from the record when the word at 0x8013E6D8
 * equals 2) is tested against that row and swapped for the matrix's existing middle row when the
 * two are too close to parallel. Row 0 is then built from up and row 2, and row 1 from row 2 and
 * row 0, with each row normalized in place. Every register and memory step is echoed to PgxpCpu
 * when Pgxp.CpuTracking is on, using MIPS register numbers (29 is SP, 31 is RA, 16 to 20 are S0 to
 * S4).
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Buffers;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static unsafe partial class nfs4_nfs4 {
        /// <summary>
        /// Arguments arrive in MIPS registers: A0 is an integer index, A1 is a coord pointer or
        /// zero, A2 is a coord pointer, and A3 is the matrix to fill. The matrix is three
        /// consecutive rows of three 32-bit words, at A3, A3+0xC and A3+0x18. Nothing meaningful is
        /// returned; V0 holds whatever the last Math_NormalizeVector call left in it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void Camera_AcquireTarget__FiP8coorddefT1P10matrixtdefi_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            // prev, lhs and rhs hold operand values from before each update, so the PGXP tracker
            // receives the inputs as well as the result.
            uint prev; uint lhs; uint rhs;

            // Opens a 0x48-byte frame in emulated memory. S0 to S4 are saved at SP+0x30 to 0x40
            // and RA at SP+0x44; the locals are the up vector at SP+0x10 to 0x18 and the target
            // vector at SP+0x20 to 0x28.
            prev = c.SP;
            c.SP -= 0x48;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -0x48, c.SP, prev);
            c.V0 = 0x80050000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.SP + 0x3C, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x3C, c.S3);
            // S3 keeps the matrix base for the whole routine because A3 is not preserved across
            // the calls below. S4 becomes row 1 (base+0xC), and S2 becomes row 2 (base+0x18) in
            // both branches below.
            c.S3 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 7, c.S3);
            mem.WriteU32(c.SP + 0x40, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x40, c.S4);
            prev = c.S3;
            c.S4 = c.S3 + 0xC;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 19, 0xC, c.S4, prev);
            mem.WriteU32(c.SP + 0x38, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x38, c.S2);
            mem.WriteU32(c.SP + 0x44, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x44, c.RA);
            mem.WriteU32(c.SP + 0x34, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x34, c.S1);
            mem.WriteU32(c.SP + 0x30, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x30, c.S0);
            // Copies three words from the global at 0x8005606C into the local up vector at
            // SP+0x10. This copy is the default up direction and may be partly or wholly replaced
            // later.
            prev = c.V0;
            c.T3 = c.V0 + 0x606C;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, 0x606C, c.T3, prev);
            c.T0 = mem.ReadU32(c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T3, c.T0);
            c.T1 = mem.ReadU32(c.T3 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.T3 + 4, c.T1);
            c.T2 = mem.ReadU32(c.T3 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.T3 + 8, c.T2);
            mem.WriteU32(c.SP + 0x10, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 0x10, c.T0);
            mem.WriteU32(c.SP + 0x14, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 0x14, c.T1);
            mem.WriteU32(c.SP + 0x18, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 0x18, c.T2);
            // A zero A1 means no explicit target was given, so the target is read out of the
            // record selected by A0. Both branches leave the target at SP+0x20 and set S2 the same
            // way.
            if (c.A1 == 0) {
                prev = c.S3;
                c.S2 = c.S3 + 0x18;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 19, 0x18, c.S2, prev);
                c.V1 = 0x80110000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                prev = c.V1;
                c.V1 = c.V1 + 0x570;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 0x570, c.V1, prev);
                prev = c.A0;
                // Record address is 0x80110570 + ((A0<<4) + A0)<<4, which is 0x80110570 +
                // A0*0x110. For example, A0=2 gives 32+2=34, then 34<<4=0x220, so 0x80110790. The
                // arithmetic wraps at 32 bits with no range check on A0.
                c.V0 = c.A0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 4, c.V0, prev);
                lhs = c.V0;
                rhs = c.A0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
                prev = c.V0;
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, prev);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                // Loads a pointer from record+4 and reads the three target words from offsets
                // 0xA0, 0xA4 and 0xA8 of the structure it points to.
                c.V0 = mem.ReadU32(c.V0 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4, c.V0);
                c.T0 = mem.ReadU32(c.V0 + 0xA0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V0 + 0xA0, c.T0);
                c.T1 = mem.ReadU32(c.V0 + 0xA4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V0 + 0xA4, c.T1);
                c.T2 = mem.ReadU32(c.V0 + 0xA8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V0 + 0xA8, c.T2);
                mem.WriteU32(c.SP + 0x20, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 0x20, c.T0);
                mem.WriteU32(c.SP + 0x24, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 0x24, c.T1);
                mem.WriteU32(c.SP + 0x28, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 0x28, c.T2);
            } else {
                prev = c.S3;
                c.S2 = c.S3 + 0x18;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 19, 0x18, c.S2, prev);
                // With an explicit target, the three words at A1 are copied to the local target,
                // so the caller's coord is never written.
                c.T0 = mem.ReadU32(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A1, c.T0);
                c.T1 = mem.ReadU32(c.A1 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.A1 + 4, c.T1);
                c.T2 = mem.ReadU32(c.A1 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.A1 + 8, c.T2);
                mem.WriteU32(c.SP + 0x20, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 0x20, c.T0);
                mem.WriteU32(c.SP + 0x24, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 0x24, c.T1);
                mem.WriteU32(c.SP + 0x28, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 0x28, c.T2);
            }
            // Each row-2 component is (target - A2) divided by 4, rounded toward zero. For
            // example, -7 becomes -4 after adding 3, and -4>>2 gives -1, which matches -7/4
            // truncated. Without the +3, the arithmetic shift would give -2.
            c.V1 = mem.ReadU32(c.SP + 0x20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 0x20, c.V1);
            c.V0 = mem.ReadU32(c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
            lhs = c.V1;
            rhs = c.V0;
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, lhs, rhs);
            if ((int)c.V0 < 0) {
                prev = c.V0;
                c.V0 = c.V0 + 3;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 3, c.V0, prev);
            }
            prev = c.V0;
            c.V0 = (uint)((int)c.V0 >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, prev);
            // Writes directly into the caller's matrix, so row 2 holds the raw quartered
            // difference until it is normalized.
            mem.WriteU32(c.S2, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2, c.V0);
            c.V1 = mem.ReadU32(c.SP + 0x24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 0x24, c.V1);
            c.V0 = mem.ReadU32(c.A2 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 4, c.V0);
            lhs = c.V1;
            rhs = c.V0;
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, lhs, rhs);
            if ((int)c.V0 < 0) {
                prev = c.V0;
                c.V0 = c.V0 + 3;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 3, c.V0, prev);
            }
            prev = c.V0;
            c.V0 = (uint)((int)c.V0 >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, prev);
            mem.WriteU32(c.S2 + 4, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 4, c.V0);
            c.V1 = mem.ReadU32(c.SP + 0x28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 0x28, c.V1);
            c.V0 = mem.ReadU32(c.A2 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 8, c.V0);
            lhs = c.V1;
            rhs = c.V0;
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, lhs, rhs);
            if ((int)c.V0 < 0) {
                prev = c.V0;
                c.V0 = c.V0 + 3;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 3, c.V0, prev);
            }
            prev = c.V0;
            c.V0 = (uint)((int)c.V0 >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, prev);
            // Recomputes the same record address as above (0x80110570 + A0*0x110). This is needed
            // even when A1 was nonzero, because the flag and halfword tests below read from the
            // record.
            c.V1 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            prev = c.V1;
            c.V1 = c.V1 + 0x570;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 0x570, c.V1, prev);
            mem.WriteU32(c.S2 + 8, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 8, c.V0);
            prev = c.A0;
            c.V0 = c.A0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 4, c.V0, prev);
            lhs = c.V0;
            rhs = c.A0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
            prev = c.V0;
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, prev);
            lhs = c.V0;
            rhs = c.V1;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 3, c.V1, lhs, rhs);
            c.V0 = mem.ReadU32(c.V1 + 0x74);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0x74, c.V0);
            prev = c.V0;
            // Tests bit 1 of the record word at +0x74. Only when that bit is set is the Y
            // component of row 2 raised.
            c.V0 = c.V0 >> 1;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, prev);
            prev = c.V0;
            c.V0 = c.V0 & 1;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, prev);
            if (c.V0 != 0) {
                // The halfword at record+0x70, minus 2, compared unsigned against 3 selects the
                // values 2, 3 and 4. For 0 or 1 the subtraction wraps to a huge value and the test
                // fails. For example, 3 gives 1<3, so the offset is 0x5333; 7 gives 5, so the
                // offset is 0x6666.
                c.V0 = mem.ReadU16(c.V1 + 0x70);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 0x70, c.V0);
                c.V1 = mem.ReadU32(c.S2 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 4, c.V1);
                prev = c.V0;
                c.V0 = c.V0 - 2;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -2, c.V0, prev);
                prev = c.V0;
                c.V0 = c.V0 < 3 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 3, c.V0, prev);
                if (c.V0 != 0) {
                    prev = c.V1;
                    c.V0 = c.V1 + 0x5333;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 0x5333, c.V0, prev);
                } else {
                    // Both adds run in this branch, but the second overwrites V0, so the stored
                    // result is Y + 0x6666.
                    prev = c.V1;
                    c.V0 = c.V1 + 0x5333;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 0x5333, c.V0, prev);
                    prev = c.V1;
                    c.V0 = c.V1 + 0x6666;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 0x6666, c.V0, prev);
                }
                // Stores the raised Y back into row 2 before normalization, so the offset tilts
                // the direction rather than being scaled away afterward.
                mem.WriteU32(c.S2 + 4, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 4, c.V0);
            }
            // Reads the word at 0x8013E6D8. Only when it equals 2 is the first up component
            // replaced; the other branch just loads a register and changes nothing.
            c.V1 = 0x80140000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 - 0x1928);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 0x1928, c.V1);
            c.V0 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0) {
                c.V0 = 0x80110000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 0x80110000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                prev = c.V0;
                c.V0 = c.V0 + 0x570;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x570, c.V0, prev);
                prev = c.A0;
                c.V1 = c.A0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 4, c.V1, prev);
                lhs = c.V1;
                rhs = c.A0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, lhs, rhs);
                prev = c.V1;
                c.V1 = c.V1 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, prev);
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                // Takes the record word at +0x54 (record address recomputed as 0x80110570 +
                // A0*0x110) as the new first up component. The other two up components keep their
                // global values.
                c.V0 = mem.ReadU32(c.V1 + 0x54);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0x54, c.V0);
                mem.WriteU32(c.SP + 0x10, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
            }
            // Normalizes row 2 in place through the pointer in A0. The dot product and cross
            // products below all read the normalized values.
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            // Each RA constant mirrors the MIPS return address of the call that follows. The C#
            // call itself returns here directly.
            c.RA = 0x80085458;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Math_NormalizeVector__FP8coorddef(c, m);

            // Computes the dot of up and row 2 as the sum of three fixedmult results. The first
            // product is kept in S0 and the second in S1, because each call returns in V0 and
            // overwrites it.
            c.A0 = mem.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 0x10, c.A0);
            c.A1 = mem.ReadU32(c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2, c.A1);
            c.RA = 0x80085468;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = mem.ReadU32(c.SP + 0x14);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 0x14, c.A0);
            c.A1 = mem.ReadU32(c.S2 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 4, c.A1);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 0x80085478;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = mem.ReadU32(c.SP + 0x18);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 0x18, c.A0);
            c.A1 = mem.ReadU32(c.S2 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 8, c.A1);
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
            c.RA = 0x80085488;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            lhs = c.S0;
            rhs = c.S1;
            c.S0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 17, c.S0, lhs, rhs);
            lhs = c.S0;
            rhs = c.V0;
            c.S0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, lhs, rhs);
            // Both branches recompute the same dot. The else branch negates it, so S0 ends as the
            // absolute value of the dot. For example, a dot of -0xFE00 becomes 0xFE00 and goes on
            // to trigger the swap below.
            if ((int)c.S0 > 0) {
                c.A0 = mem.ReadU32(c.SP + 0x10);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 0x10, c.A0);
                c.A1 = mem.ReadU32(c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2, c.A1);
                c.RA = 0x800854A8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.A0 = mem.ReadU32(c.SP + 0x14);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 0x14, c.A0);
                c.A1 = mem.ReadU32(c.S2 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 4, c.A1);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                c.RA = 0x800854B8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.A0 = mem.ReadU32(c.SP + 0x18);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 0x18, c.A0);
                c.A1 = mem.ReadU32(c.S2 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 8, c.A1);
                c.S1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
                c.RA = 0x800854C8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                lhs = c.S0;
                rhs = c.S1;
                c.S0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 17, c.S0, lhs, rhs);
                lhs = c.S0;
                rhs = c.V0;
                c.S0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, lhs, rhs);
            } else {
                c.A0 = mem.ReadU32(c.SP + 0x10);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 0x10, c.A0);
                c.A1 = mem.ReadU32(c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2, c.A1);
                c.RA = 0x800854E4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.A0 = mem.ReadU32(c.SP + 0x14);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 0x14, c.A0);
                c.A1 = mem.ReadU32(c.S2 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 4, c.A1);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                c.RA = 0x800854F4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.A0 = mem.ReadU32(c.SP + 0x18);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 0x18, c.A0);
                c.A1 = mem.ReadU32(c.S2 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 8, c.A1);
                c.S1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
                c.RA = 0x80085504;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                lhs = c.S0;
                rhs = c.S1;
                c.S0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 17, c.S0, lhs, rhs);
                lhs = c.S0;
                rhs = c.V0;
                c.S0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, lhs, rhs);
                // Negation as 0 - S0, leaving a non-negative value for any dot except the most
                // negative 32-bit integer.
                lhs = 0;
                rhs = c.S0;
                c.S0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 0, 16, c.S0, lhs, rhs);
            }
            // Signed test: S0 becomes 1 only when the absolute dot is strictly greater than
            // 0xFD70. A value equal to 0xFD70 keeps the original up vector.
            prev = 0;
            c.V0 = 0xFD70;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 0xFD70, c.V0, prev);
            lhs = c.V0;
            rhs = c.S0;
            c.S0 = (int)lhs < (int)rhs ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(16, 2, 16, c.S0, lhs, rhs);
            if (c.S0 != 0) {
                // Replaces the local up vector with the matrix's current middle row. The row has
                // not been written yet in this call, so it still holds whatever the caller left
                // there.
                c.T0 = mem.ReadU32(c.S4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S4, c.T0);
                c.T1 = mem.ReadU32(c.S4 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.S4 + 4, c.T1);
                c.T2 = mem.ReadU32(c.S4 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.S4 + 8, c.T2);
                mem.WriteU32(c.SP + 0x10, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 0x10, c.T0);
                mem.WriteU32(c.SP + 0x14, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 0x14, c.T1);
                mem.WriteU32(c.SP + 0x18, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 0x18, c.T2);
            }

            // Row 0 is up × row 2: x = up.y*r2.z - up.z*r2.y, y = up.z*r2.x - up.x*r2.z, z =
            // up.x*r2.y - up.y*r2.x. Each product comes from fixedmult.
            c.A0 = mem.ReadU32(c.SP + 0x14);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 0x14, c.A0);
            c.A1 = mem.ReadU32(c.S2 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 8, c.A1);
            c.RA = 0x80085548;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = mem.ReadU32(c.SP + 0x18);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 0x18, c.A0);
            c.A1 = mem.ReadU32(c.S2 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 4, c.A1);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 0x80085558;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            lhs = c.S0;
            rhs = c.V0;
            c.S0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, lhs, rhs);
            // Row 0 is written one component at a time into the matrix base (S3). S0 is reused as
            // the accumulator after each store.
            mem.WriteU32(c.S3, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S3, c.S0);
            c.A0 = mem.ReadU32(c.SP + 0x18);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 0x18, c.A0);
            c.A1 = mem.ReadU32(c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2, c.A1);
            c.RA = 0x80085570;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = mem.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 0x10, c.A0);
            c.A1 = mem.ReadU32(c.S2 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 8, c.A1);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 0x80085580;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            lhs = c.S0;
            rhs = c.V0;
            c.S0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, lhs, rhs);
            mem.WriteU32(c.S3 + 4, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S3 + 4, c.S0);
            c.A0 = mem.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 0x10, c.A0);
            c.A1 = mem.ReadU32(c.S2 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 4, c.A1);
            c.RA = 0x80085598;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = mem.ReadU32(c.SP + 0x14);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 0x14, c.A0);
            c.A1 = mem.ReadU32(c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2, c.A1);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 0x800855A8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            // A0 is set before the final subtraction and store so that it already points at row 0
            // for the normalize call.
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            lhs = c.S0;
            rhs = c.V0;
            c.S0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, lhs, rhs);
            mem.WriteU32(c.S3 + 8, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S3 + 8, c.S0);
            c.RA = 0x800855B8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Normalizes row 0 before it is used to build row 1, so row 1 is derived from two
            // normalized rows.
            Math_NormalizeVector__FP8coorddef(c, m);

            // Row 1 is row 2 × row 0: x = r2.y*r0.z - r2.z*r0.y, y = r2.z*r0.x - r2.x*r0.z, z =
            // r2.x*r0.y - r2.y*r0.x. The result overwrites the middle row that may have served as
            // up above.
            c.A0 = mem.ReadU32(c.S2 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 4, c.A0);
            c.A1 = mem.ReadU32(c.S3 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S3 + 8, c.A1);
            c.RA = 0x800855C8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = mem.ReadU32(c.S2 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 8, c.A0);
            c.A1 = mem.ReadU32(c.S3 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S3 + 4, c.A1);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 0x800855D8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            lhs = c.S0;
            rhs = c.V0;
            c.S0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, lhs, rhs);
            mem.WriteU32(c.S4, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S4, c.S0);
            c.A0 = mem.ReadU32(c.S2 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 8, c.A0);
            c.A1 = mem.ReadU32(c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S3, c.A1);
            c.RA = 0x800855F0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = mem.ReadU32(c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2, c.A0);
            c.A1 = mem.ReadU32(c.S3 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S3 + 8, c.A1);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 0x80085600;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            lhs = c.S0;
            rhs = c.V0;
            c.S0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, lhs, rhs);
            mem.WriteU32(c.S4 + 4, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S4 + 4, c.S0);
            c.A0 = mem.ReadU32(c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2, c.A0);
            c.A1 = mem.ReadU32(c.S3 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S3 + 4, c.A1);
            c.RA = 0x80085618;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = mem.ReadU32(c.S2 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 4, c.A0);
            c.A1 = mem.ReadU32(c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S3, c.A1);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 0x80085628;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            // A0 holds row 1 (S4) both for the last component store at A0+8 and as the argument of
            // the final normalize.
            c.A0 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
            lhs = c.S0;
            rhs = c.V0;
            c.S0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, lhs, rhs);
            mem.WriteU32(c.A0 + 8, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.A0 + 8, c.S0);
            c.RA = 0x80085638;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Math_NormalizeVector__FP8coorddef(c, m);

            // Restores RA and S0 to S4 from the frame and releases the 0x48 bytes. The caller gets
            // back its saved registers while the matrix at the original A3 keeps the three new
            // rows.
            c.RA = mem.ReadU32(c.SP + 0x44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x44, c.RA);
            c.S4 = mem.ReadU32(c.SP + 0x40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x40, c.S4);
            c.S3 = mem.ReadU32(c.SP + 0x3C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x3C, c.S3);
            c.S2 = mem.ReadU32(c.SP + 0x38);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x38, c.S2);
            c.S1 = mem.ReadU32(c.SP + 0x34);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x34, c.S1);
            c.S0 = mem.ReadU32(c.SP + 0x30);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x30, c.S0);
            prev = c.SP;
            c.SP += 0x48;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x48, c.SP, prev);
        }
    }
}
