/*
 * Formats a signed money amount into a caller-supplied buffer with sprintf, working on the
 * emulated MIPS register file in CpuContext and on PSMemory. FeTools_FormatMoney__FPcl_Orig takes
 * the buffer in A0 and the amount in A1, and picks a sign argument. It splits the magnitude into
 * groups of three decimal digits using multiply-by-reciprocal division. It asks TextSys_Word__Fi
 * for a format by a code that depends on size (132 below 1000, 133 up to 999999, 134 above) and
 * passes the groups to sprintf. Front_ConstructAll__Fv is a hook trampoline for slot 415.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Builds a 40-byte frame that saves S0, S1, S2 and RA at SP+24 to SP+36 and keeps SP+16
        /// and SP+20 for sprintf's fifth and sixth arguments; all three formatting paths fall
        /// through to the shared restore at the end, so the frame is popped once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FeTools_FormatMoney__FPcl_Orig(CpuContext c, IMemory m)
        {
            // The cast to PSMemory throws if m is some other IMemory, so callers must pass
            // PSMemory.
            PSMemory b = (PSMemory)m;
            uint s = c.SP;
            c.SP -= 40;
            // Each Pgxp.CpuTracking block reports the step just done to PgxpCpu using MIPS
            // register numbers (29 is SP, 16 to 18 are S0 to S2, 31 is RA).
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-40), c.SP, s);
            b.WriteU32(c.SP + 32u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32u, c.S2);
            // The buffer pointer and magnitude are kept in S registers because under the MIPS
            // convention those survive calls, while A0 and V0 are reused around TextSys_Word__Fi.
            c.S2 = c.A0;                  // move $s2, $a0
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            b.WriteU32(c.SP + 28u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
            // S1 becomes sprintf's third argument: 32 when A1 is zero or positive, replaced by 45
            // further down when A1 is negative.
            c.S1 = 32;                  // addiu $s1, $zero, 32
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            b.WriteU32(c.SP + 24u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
            // S0 gets the magnitude: A1 unchanged, or 0 - A1 when negative, so -2500 gives 2500.
            if ((int)c.A1 >= 0)
            {      // bgez $a1
                c.S0 = c.A1;                // move $s0, $a1
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            }
            else
            {
                c.S0 = c.A1;                // move $s0, $a1
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
                uint lhs = 0u, by = c.S0;
                c.S0 = lhs - by;           // subu $s0, $zero, $s0
                if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 0, 16, c.S0, lhs, by);
            }
            // Tests A1 again rather than S0; both paths save RA, and only the negative path swaps
            // the sign argument.
            if ((int)c.A1 >= 0)
            {      // bgez $a1
                b.WriteU32(c.SP + 36u, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36u, c.RA);
            }
            else
            {
                b.WriteU32(c.SP + 36u, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36u, c.RA);
                c.S1 = 45;                // addiu $s1, $zero, 45
                if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            }
            // V0 = 1 when the magnitude is below 1000, so V0 == 0 below selects the grouped
            // formats.
            uint d = c.S0;
            c.V0 = ((int)c.S0 < 1000) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)1000, c.V0, d);
            if (c.V0 == 0)
            {     // beqz $v0
                // lui 15 then ori 16959 builds 999999 (15 × 65536 + 16959).
                c.V0 = 983040;              // lui $v0, 15
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint ir = c.V0;
                c.V0 = c.V0 | 16959u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)16959, c.V0, ir);
                uint iu = c.V0, iv = c.S0;
                // V0 = 1 only when S0 exceeds 999999, so exactly 999999 still takes the two-group
                // path.
                c.V0 = ((int)iu < (int)iv) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 16, c.V0, iu, iv);
                if (c.V0 == 0)
                {     // beqz $v0
                    // Amounts from 1000 to 999999 use entry 133; the value left in V0 after the
                    // call becomes sprintf's format.
                    c.A0 = 133;                 // addiu $a0, $zero, 133
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    // RA takes the return address the jal would leave; it is reloaded from SP+36
                    // before exit.
                    c.RA = 0x80026D78u;         // jal
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.TextSys_Word__Fi(c, m);
                    // V1 = 274877907 (4194 × 65536 + 19923); the high word of S0 × V1 shifted
                    // right 6 is S0 / 1000, e.g. 12345 gives HI 790 and 790 >> 6 = 12.
                    c.V1 = 274857984;            // lui $v1, 4194
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    uint o = c.V1;
                    c.V1 = c.V1 | 19923u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)19923, c.V1, o);
                    uint o1 = c.S0, o2 = c.V1;
                    long hmul = (long)(int)o1 * (long)(int)o2;
                    c.LO = (uint)hmul;
                    c.HI = (uint)(hmul >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(16, 3, c.HI, c.LO, o1, o2, true);
                    c.A0 = c.S2;                  // move $a0, $s2
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                    // V0 must be copied to A1 here, before the sign shift two steps later
                    // overwrites it.
                    c.A1 = c.V0;                  // move $a1, $v0
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                    c.A2 = c.S1;                  // move $a2, $s1
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
                    uint c0 = c.S0;
                    // V0 is -1 for a negative S0 and 0 otherwise; subtracting it adds 1 to a
                    // negative quotient so it rounds toward zero, and it is 0 here since S0 is at
                    // least 1000.
                    c.V0 = (uint)((int)c.S0 >> 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 16, 31, c.V0, c0);
                    c.T3 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(11, c.T3, c.HI);
                    uint c1 = c.T3;
                    // A3 = thousands, sprintf's fourth argument.
                    c.A3 = (uint)((int)c.T3 >> 6);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 11, 6, c.A3, c1);
                    uint c2 = c.A3, c3 = c.V0;
                    c.A3 = c2 - c3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 2, c.A3, c2, c3);
                    uint c4 = c.A3;
                    // Shifts and adds form ((A3 × 32 − A3) × 4 + A3) × 8 = A3 × 1000; for 12 that
                    // is 12000.
                    c.V0 = c.A3 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 5, c.V0, c4);
                    uint c5 = c.V0, c6 = c.A3;
                    c.V0 = c5 - c6;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 7, c.V0, c5, c6);
                    uint c7 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, c7);
                    uint c8 = c.V0, c9 = c.A3;
                    c.V0 = c8 + c9;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, c8, c9);
                    uint c10 = c.V0;
                    c.V0 = c.V0 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, c10);
                    uint c11 = c.S0, c12 = c.V0;
                    // V0 = S0 − thousands × 1000, the last three digits (345 for 12345), stored at
                    // SP+16 after the branch as the fifth argument.
                    c.V0 = c11 - c12;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 16, 2, c.V0, c11, c12);
                }
                else
                {
                    // Amounts over 999999 use entry 134 and are split into millions, thousands and
                    // units.
                    c.A0 = 134;                 // addiu $a0, $zero, 134
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.RA = 0x80026DC4u;         // jal
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.TextSys_Word__Fi(c, m);
                    // V1 = 1125899907 (17179 × 65536 + 56963); the high word of S0 × V1 shifted
                    // right 18 is S0 / 1000000, e.g. 1234567 gives 1.
                    c.V1 = 1125842944;           // lui $v1, 17179
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    uint ea = c.V1;
                    c.V1 = c.V1 | 56963u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)56963, c.V1, ea);
                    uint eb = c.S0, ec = c.V1;
                    long hmul_1 = (long)(int)eb * (long)(int)ec;
                    c.LO = (uint)hmul_1;
                    c.HI = (uint)(hmul_1 >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(16, 3, c.HI, c.LO, eb, ec, true);
                    // HI is copied to T0 before the next mult replaces it.
                    c.T0 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
                    c.V1 = 274857984;          // lui $v1, 4194
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    uint f5 = c.V1;
                    c.V1 = c.V1 | 19923u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)19923, c.V1, f5);
                    uint f8 = c.S0, f9 = c.V1;
                    long hmul_2 = (long)(int)f8 * (long)(int)f9;
                    c.LO = (uint)hmul_2;
                    c.HI = (uint)(hmul_2 >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(16, 3, c.HI, c.LO, f8, f9, true);
                    c.A0 = c.S2;                  // move $a0, $s2
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                    c.A1 = c.V0;                  // move $a1, $v0
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                    uint g1 = c.S0;
                    // T1 is S0's sign mask, 0 here because S0 exceeds 999999, used for the
                    // round-toward-zero step of both the millions and the S0 / 1000 quotients.
                    c.T1 = (uint)((int)c.S0 >> 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(9, 16, 31, c.T1, g1);
                    uint g2 = c.T0;
                    // A3 = millions, the fourth argument.
                    c.A3 = (uint)((int)c.T0 >> 18);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 8, 18, c.A3, g2);
                    uint g3 = c.A3, g4 = c.T1;
                    c.A3 = g3 - g4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 9, c.A3, g3, g4);
                    uint g6 = c.A3;
                    c.V0 = c.A3 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 5, c.V0, g6);
                    uint g7 = c.V0, g8 = c.A3;
                    c.V0 = g7 - g8;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 7, c.V0, g7, g8);
                    uint g10 = c.V0;
                    // V0 = A3 × 31, then T0 = V0 × 63, × 8, + A3 gives A3 × 15625, and the shift
                    // by 6 below makes A3 × 1000000.
                    c.T0 = c.V0 << 6;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 2, 6, c.T0, g10);
                    uint g11 = c.T0, g12 = c.V0;
                    c.T0 = g11 - g12;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 8, 2, c.T0, g11, g12);
                    uint g14 = c.T0;
                    c.T0 = c.T0 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 8, 3, c.T0, g14);
                    uint h1 = c.T0, h2 = c.A3;
                    c.T0 = h1 + h2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 7, c.T0, h1, h2);
                    // T2 takes the high word of S0 × 274877907 from the earlier mult, read now
                    // before the T0 mult overwrites HI.
                    c.T2 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(10, c.T2, c.HI);
                    uint h4 = c.T0;
                    c.T0 = c.T0 << 6;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 8, 6, c.T0, h4);
                    uint h6 = c.S0, h7 = c.T0;
                    // T0 = S0 mod 1000000, 234567 for 1234567; it is then multiplied by the 1000
                    // reciprocal still held in V1.
                    c.T0 = h6 - h7;              // subu $t0, $s0, $t0
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 16, 8, c.T0, h6, h7);
                    uint h9 = c.T0, h10 = c.V1;
                    long hmul_3 = (long)(int)h9 * (long)(int)h10;
                    c.LO = (uint)hmul_3;
                    c.HI = (uint)(hmul_3 >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(8, 3, c.HI, c.LO, h9, h10, true);
                    c.A2 = c.S1;                  // move $a2, $s1
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
                    uint h13 = c.T2;
                    // V1 = S0 / 1000 (1234 for 1234567); the shift-add chain below makes V0 = S0 −
                    // V1 × 1000, the units group (567).
                    c.V1 = (uint)((int)c.T2 >> 6);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 10, 6, c.V1, h13);
                    uint h14 = c.V1, h15 = c.T1;
                    c.V1 = h14 - h15;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 9, c.V1, h14, h15);
                    uint h17 = c.V1;
                    c.V0 = c.V1 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 5, c.V0, h17);
                    uint h18 = c.V0, h19 = c.V1;
                    c.V0 = h18 - h19;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, h18, h19);
                    uint h21 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, h21);
                    uint h22 = c.V0, h23 = c.V1;
                    c.V0 = h22 + h23;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, h22, h23);
                    uint h25 = c.V0;
                    c.V0 = c.V0 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, h25);
                    uint h26 = c.S0, h27 = c.V0;
                    c.V0 = h26 - h27;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 16, 2, c.V0, h26, h27);
                    uint h29 = c.T0;
                    c.T0 = (uint)((int)c.T0 >> 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 8, 31, c.T0, h29);
                    // The units group goes to SP+20, sprintf's sixth argument.
                    b.WriteU32(c.SP + 20u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
                    c.T4 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(12, c.T4, c.HI);
                    uint h30 = c.T4;
                    // V0 = (S0 mod 1000000) / 1000, 234 in the example, left for the shared store
                    // to SP+16 as the fifth argument.
                    c.V0 = (uint)((int)c.T4 >> 6);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 12, 6, c.V0, h30);
                    uint h31 = c.V0, h32 = c.T0;
                    c.V0 = h31 - h32;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 8, c.V0, h31, h32);
                }
                // Both grouped paths leave their fifth argument in V0 here, the last three digits
                // for entry 133 and the middle group for entry 134, with A0 to A3 already holding
                // buffer, format, sign and top group.
                b.WriteU32(c.SP + 16u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                c.RA = 0x80026E5Cu;         // jal
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.sprintf(c, m);
            }
            else
            {
                // Below 1000: entry 132 with the magnitude itself as the fourth argument and no
                // stack arguments; the V0 set by this lui is replaced by the call's result.
                c.V0 = 983040;              // lui $v0, 15
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A0 = 132;                 // addiu $a0, $zero, 132
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 0x80026D44u;         // jal
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.TextSys_Word__Fi(c, m);
                c.A0 = c.S2;                  // move $a0, $s2
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                c.A1 = c.V0;                  // move $a1, $v0
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                c.A2 = c.S1;                  // move $a2, $s1
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
                c.A3 = c.S0;                  // move $a3, $s0
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
                c.RA = 0x80026D58u;         // jal
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.sprintf(c, m);
            }
            // Restores RA and S0 to S2 from the frame, so the caller gets its saved registers
            // back, then pops the 40 bytes.
            c.RA = b.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
            c.S2 = b.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32u, c.S2);
            c.S1 = b.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28u, c.S1);
            c.S0 = b.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
            uint i = c.SP;
            c.SP += 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, i);
        }
        /// <summary>
        /// Runs the delegate in __HookSlots[415] when one is set, otherwise
        /// Front_ConstructAll__Fv_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(415)]
        public static void Front_ConstructAll__Fv(CpuContext c, IMemory m)
        {
            // Trampoline: check for a registered detour first.
            var __hookDelegate = __HookSlots[415];
            // A set delegate replaces the _Orig call; this method runs one of the two, never both.
            if (__hookDelegate != null) { __hookDelegate(c, m); return; }
            Front_ConstructAll__Fv_Orig(c, m);
        }
    }
}
