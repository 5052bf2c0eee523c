/*
 * Recolors a run of 15-bit color entries and passes the result to LoadImage_nfs4. A2 points at the
 * source halfwords and A3 gives the entry count. A0, A1 and a word from a fixed global block
 * combine into a divided factor S5. Each nonzero entry is split into three 5-bit channels. Each
 * channel is reduced by the result of fixedmult, clamped, and repacked with bit 15 kept, while
 * zero entries stay zero. The results fill a stack buffer, and a four-halfword record beside it
 * describes them to LoadImage_nfs4. Every Pgxp.CpuTracking guard mirrors the preceding register or
 * memory change into the PGXP tracker by MIPS register number.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;

using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;
using static RecompOne.Runtime.Runtime;
using static RecompOne.Runtime.Interrupts;
using System.Runtime.Intrinsics.X86;
using System.Buffers.Binary;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void TextureProcess_ColorClut__FiiPciii_Orig(CpuContext c, IMemory m) {
    PSMemory psm = (PSMemory)m;
    uint temp_sp = c.SP;
    // Reserves a 576-byte frame. SP+16 to SP+527 is the output buffer, room for 256 halfwords.
    // SP+528 to SP+535 is the record for LoadImage_nfs4, and SP+536 to SP+575 holds the saved
    // registers.
    c.SP = c.SP - 576u;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -576, c.SP, temp_sp); }
    // V1 becomes the address of a global block. It is copied into FP below so the per-channel
    // bytes at FP+20, FP+21 and FP+22 stay reachable across the fixedmult calls.
    c.V1 = (uint)2148663296u;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
    {
        uint temp = c.V1;
        c.V1 = c.V1 + 17772u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 17772, c.V1, temp); }
    }
    // Saves RA, FP and S0-S7, which this function overwrites and relies on across its calls, so
    // they can be restored before returning.
    psm.WriteU32(c.SP + 572u, c.RA);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 572u, c.RA); }
    psm.WriteU32(c.SP + 568u, c.FP);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(30, c.SP + 568u, c.FP); }
    psm.WriteU32(c.SP + 564u, c.S7);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(23, c.SP + 564u, c.S7); }
    psm.WriteU32(c.SP + 560u, c.S6);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 560u, c.S6); }
    psm.WriteU32(c.SP + 556u, c.S5);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 556u, c.S5); }
    psm.WriteU32(c.SP + 552u, c.S4);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 552u, c.S4); }
    psm.WriteU32(c.SP + 548u, c.S3);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 548u, c.S3); }
    psm.WriteU32(c.SP + 544u, c.S2);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 544u, c.S2); }
    psm.WriteU32(c.SP + 540u, c.S1);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 540u, c.S1); }
    psm.WriteU32(c.SP + 536u, c.S0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 536u, c.S0); }
    // The count goes into the caller's argument home slot at SP+588. The loop rereads it from
    // there on every pass rather than using A3.
    psm.WriteU32(c.SP + 588u, c.A3);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.SP + 588u, c.A3); }
    c.V0 = psm.ReadU32(c.V1 + 16u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 16u, c.V0); }
    {
        // T1 becomes (word at block+16) * A0 as a signed 64-bit product. Only the low 32 bits (LO)
        // are used afterwards, so a large product wraps.
        long tempMult64 = (long)(int)c.V0 * (long)(int)c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 4, (uint)(tempMult64 >> 32), (uint)tempMult64, c.V0, c.A0, true); }
        c.LO = (uint)tempMult64;
        c.HI = (uint)(tempMult64 >> 32);
    }
    // S7 is the source pointer and S6 the entry index, which starts at 0.
    c.S7 = c.A2;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(23, 6, c.S7); }
    c.S6 = c.ZERO;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(22, 0, c.S6); }
    c.FP = c.V1;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(30, 3, c.FP); }
    c.T1 = c.LO;
    if (Pgxp.CpuTracking) { PgxpCpu.Mflo(9, c.T1, c.LO); }
    // S4 walks the output buffer from SP+16, two bytes per entry.
    uint temp_sp_s4 = c.SP;
    c.S4 = c.SP + 16u;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 29, 16, c.S4, temp_sp_s4); }
    {
        // The divisor is A1 - 1. For example, A1 = 5 and T1 = 1000 give S5 = 1000 / 4 = 250, while
        // A1 = 1 makes the divisor zero.
        uint temp = c.A1;
        c.A1 = c.A1 - 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, -1, c.A1, temp); }
    }
    // SAFE DIVISION: Check divisor before performing operation to prevent crash
    {
        // When d is zero, LO and HI keep their previous values, so LO still holds the product from
        // the multiply. The 0x80000000 / -1 case yields LO 0x80000000 and HI 0 without a .NET
        // exception.
        uint n = c.T1;
        uint d = c.A1;
        if (d != 0) {
            if (n == 0x80000000 && d == 0xFFFFFFFF) {
                c.LO = 0x80000000;
                c.HI = 0;
            } else {
                c.LO = (uint)((int)n / (int)d);
                c.HI = (uint)((int)n % (int)d);
            }
        }
        if (Pgxp.CpuTracking) { PgxpCpu.Div(9, 5, c.HI, c.LO, n, d, true); }
    }
    // A zero divisor traps through Bios.Break, and so does -1 when the dividend is 0x80000000.
    // Execution then continues with LO as left above.
    if (c.A1 == c.ZERO) {
        Bios.Break(c, m);
    }
    c.At = (uint)4294967295u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(1, c.At); }
    if (c.A1 != c.At) {
        c.At = (uint)2147483648u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
    }
    else {
        c.At = (uint)2147483648u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        if (c.T1 == c.At) {
            Bios.Break(c, m);
        }
    }
    // S5 keeps the quotient for the whole loop and is passed as A1 to every fixedmult call.
    c.S5 = c.LO;
    if (Pgxp.CpuTracking) { PgxpCpu.Mflo(21, c.S5, c.LO); }
    // Runs once per entry while the signed index S6 is below the count, so a zero or negative
    // count produces no entries. Poll is called at the top of every pass.
    while (true) {
        Poll(c, m);
        c.T0 = psm.ReadU32(c.SP + 588u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 588u, c.T0); }
        uint temp_s6 = c.S6;
        uint temp_t0 = c.T0;
        c.V0 = ((int)temp_s6 < (int)temp_t0) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 22, 8, c.V0, temp_s6, temp_t0); }
        // A0 is set to SP+528 on both the exit path and the continuing path. At loop exit it
        // therefore already points at the record that LoadImage_nfs4 receives.
        if (c.V0 == c.ZERO) {
            {
                uint temp = c.SP;
                c.A0 = c.SP + 528u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 528, c.A0, temp); }
            }
            break;
        }
        {
            uint temp = c.SP;
            c.A0 = c.SP + 528u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 528, c.A0, temp); }
        }
        // Reads the source entry zero-extended. The & 65535 that follows keeps V1 equal to it.
        c.S3 = psm.ReadU16(c.S7);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(19, c.S7, c.S3); }
        {
            uint temp_s3 = c.S3;
            c.V1 = c.S3 & (uint)65535u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 19, 65535, c.V1, temp_s3); }
        }
        // A zero source entry takes the else branch and is written as zero. Any other value is
        // recolored.
        if (c.V1 != c.ZERO) {
            {
                uint temp_v1 = c.V1;
                // Unpacks the 5-bit fields into 8-bit values with their low three bits clear: S0
                // from bits 10-14, S2 from bits 5-9 and S1 from bits 0-4. For 0x7FFF all three
                // become 248; for 0x0421 each becomes 8.
                c.V0 = temp_v1 >> 7;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 3, 7, c.V0, temp_v1); }
            }
            {
                uint temp_v0 = c.V0;
                c.S0 = c.V0 & (uint)248u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(16, 2, 248, c.S0, temp_v0); }
            }
            {
                uint temp_v1 = c.V1;
                c.V0 = temp_v1 >> 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 3, 2, c.V0, temp_v1); }
            }
            {
                uint temp_v0 = c.V0;
                c.S2 = c.V0 & (uint)248u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(18, 2, 248, c.S2, temp_v0); }
            }
            {
                uint temp_s3 = c.S3;
                c.V0 = c.S3 & (uint)31u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 19, 31, c.V0, temp_s3); }
            }
            {
                ushort temp_v0 = (ushort)c.V0;
                c.S1 = c.V0 << 3;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(17, 2, 3, c.S1, (uint)temp_v0); }
            }
            // fixedmult receives (channel minus the byte at FP+20) in A0 and S5 in A1, and its V0
            // result is then subtracted from the bits 0-4 channel. For example, channel 200 and a
            // returned V0 of 64 give 200 - 64 = 136.
            c.A0 = psm.ReadU8(c.FP + 20u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
            c.A1 = c.S5;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 21, c.A1); }
            {
                uint temp_s1 = c.S1;
                uint temp_a0 = c.A0;
                c.A0 = temp_s1 - temp_a0;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 17, 4, c.A0, temp_s1, temp_a0); }
            }
            // RA is loaded with this call site's guest return address before each call, as a jal
            // would leave it.
            c.RA = (uint)2148406688u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            fixedmult(c, m);
            {
                uint temp_s1 = c.S1;
                uint temp_v0 = c.V0;
                c.V0 = temp_s1 - temp_v0;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 17, 2, c.V0, temp_s1, temp_v0); }
            }
            // Clamps the channel to 0..255: a negative result becomes 0, and 256 or more becomes
            // 255.
            if ((int)c.V0 >= 0) {
                {
                    c.S1 = c.ZERO;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
                }
                c.S1 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 2, c.S1); }
                {
                    uint temp_s1 = c.S1;
                    c.V0 = ((int)temp_s1 < 256) ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, 256, c.V0, temp_s1); }
                }
                if (c.V0 == c.ZERO) {
                    c.S1 = (uint)255u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(17, c.S1); }
                }
            }
            else {
                c.S1 = c.ZERO;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
            }
            // Same step for the bits 5-9 channel, using the byte at FP+21.
            c.A0 = psm.ReadU8(c.FP + 21u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
            c.A1 = c.S5;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 21, c.A1); }
            {
                uint temp_s2 = c.S2;
                uint temp_a0 = c.A0;
                c.A0 = temp_s2 - temp_a0;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 18, 4, c.A0, temp_s2, temp_a0); }
            }
            c.RA = (uint)2148406736u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            fixedmult(c, m);
            {
                uint temp_s2 = c.S2;
                uint temp_v0 = c.V0;
                c.V0 = temp_s2 - temp_v0;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 18, 2, c.V0, temp_s2, temp_v0); }
            }
            if ((int)c.V0 >= 0) {
                {
                    c.S2 = c.ZERO;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
                }
                c.S2 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 2, c.S2); }
                {
                    uint temp_s2 = c.S2;
                    c.V0 = ((int)temp_s2 < 256) ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 18, 256, c.V0, temp_s2); }
                }
                if (c.V0 == c.ZERO) {
                    c.S2 = (uint)255u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }
                }
            }
            else {
                c.S2 = c.ZERO;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
            }
            // Same step for the bits 10-14 channel, using the byte at FP+22.
            c.A0 = psm.ReadU8(c.FP + 22u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
            c.A1 = c.S5;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 21, c.A1); }
            {
                uint temp_s0 = c.S0;
                uint temp_a0 = c.A0;
                c.A0 = temp_s0 - temp_a0;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 16, 4, c.A0, temp_s0, temp_a0); }
            }
            c.RA = (uint)2148406784u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            fixedmult(c, m);
            {
                uint temp_s0 = c.S0;
                uint temp_v0 = c.V0;
                c.V0 = temp_s0 - temp_v0;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 16, 2, c.V0, temp_s0, temp_v0); }
            }
            // This channel is clamped to 0..255 like the others and then raised to at least 8. Its
            // 5-bit field is therefore never below 1, and a nonzero input never packs to the zero
            // that the zero-entry branch writes.
            if ((int)c.V0 >= 0) {
                {
                    c.S0 = c.ZERO;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
                }
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
                {
                    uint temp_s0 = c.S0;
                    c.V0 = ((int)temp_s0 < 256) ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, 256, c.V0, temp_s0); }
                }
                if (c.V0 != c.ZERO) {
                    uint temp_s0 = c.S0;
                    c.V0 = ((int)temp_s0 < 8) ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, 8, c.V0, temp_s0); }
                }
                else {
                    {
                        uint temp_s0 = c.S0;
                        c.V0 = ((int)temp_s0 < 8) ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, 8, c.V0, temp_s0); }
                    }
                    c.S0 = (uint)255u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
                    {
                        uint temp_s0 = c.S0;
                        c.V0 = ((int)temp_s0 < 8) ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, 8, c.V0, temp_s0); }
                    }
                }
            }
            else {
                c.S0 = c.ZERO;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
                uint temp_s0 = c.S0;
                c.V0 = ((int)temp_s0 < 8) ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, 8, c.V0, temp_s0); }
            }
            // V0 is 1 when S0 is below 8, and that path replaces S0 with 8, giving a field of 1.
            // Otherwise the field is S0 >> 3, for example 136 >> 3 = 17.
            if (c.V0 == c.ZERO) {
                uint temp_s0 = c.S0;
                c.V0 = (uint)((int)temp_s0 >> 3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 16, 3, c.V0, temp_s0); }
            }
            else {
                {
                    uint temp_s0 = c.S0;
                    c.V0 = (uint)((int)temp_s0 >> 3);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 16, 3, c.V0, temp_s0); }
                }
                {
                    c.S0 = (uint)8u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
                }
                {
                    uint temp_s0 = c.S0;
                    c.V0 = (uint)((int)temp_s0 >> 3);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 16, 3, c.V0, temp_s0); }
                }
            }
            {
                // Each clamped 8-bit channel is reduced to a 5-bit field in the range 0..31.
                uint temp_v0 = c.V0;
                c.S0 = c.V0 & (uint)31u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(16, 2, 31, c.S0, temp_v0); }
            }
            {
                uint temp_s2 = c.S2;
                c.V0 = (uint)((int)temp_s2 >> 3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 18, 3, c.V0, temp_s2); }
            }
            {
                uint temp_v0 = c.V0;
                c.S2 = c.V0 & (uint)31u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(18, 2, 31, c.S2, temp_v0); }
            }
            {
                uint temp_s1 = c.S1;
                c.V0 = (uint)((int)temp_s1 >> 3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 17, 3, c.V0, temp_s1); }
            }
            {
                uint temp_v0 = c.V0;
                c.S1 = c.V0 & (uint)31u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(17, 2, 31, c.S1, temp_v0); }
            }
            {
                uint temp_s3 = c.S3;
                // Bit 15 of the source entry passes through, and each field returns to the bit
                // position it was read from. Fields 17, 31 and 17 (bits 10-14, 5-9, 0-4) with bit
                // 15 clear pack to 0x47F1.
                c.V0 = c.S3 & (uint)32768u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 19, 32768, c.V0, temp_s3); }
            }
            {
                ushort temp_s0 = (ushort)c.S0;
                c.V1 = c.S0 << 10;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 16, 10, c.V1, (uint)temp_s0); }
            }
            {
                uint temp_v0 = c.V0;
                uint temp_v1 = c.V1;
                c.V0 = temp_v0 | temp_v1;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, temp_v0, temp_v1); }
            }
            {
                ushort temp_s2 = (ushort)c.S2;
                c.V1 = c.S2 << 5;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 18, 5, c.V1, (uint)temp_s2); }
            }
            {
                uint temp_v0 = c.V0;
                uint temp_v1 = c.V1;
                c.V0 = temp_v0 | temp_v1;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, temp_v0, temp_v1); }
            }
            {
                uint temp_v0 = c.V0;
                uint temp_s1 = c.S1;
                c.V0 = temp_v0 | temp_s1;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 17, c.V0, temp_v0, temp_s1); }
            }
            // Stores the packed halfword at the buffer slot matching this entry's index.
            psm.WriteU16(c.S4, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S4, c.V0); }
        }
        else {
            uint temp_v1 = c.V1;
            c.V0 = temp_v1 >> 7;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 3, 7, c.V0, temp_v1); }
            // Zero entries stay zero in the buffer.
            psm.WriteU16(c.S4, (ushort)(uint)c.ZERO);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S4, c.ZERO); }
        }
        // The source pointer, buffer pointer and index advance together, one halfword per pass.
        c.S7 = c.S7 + 2u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(23, 23, 2, c.S7, c.S7 - 2u); }
        c.S4 = c.S4 + 2u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 20, 2, c.S4, c.S4 - 2u); }
        {
            uint prev_s6 = c.S6;
            c.S6 = c.S6 + 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(22, 22, 1, c.S6, prev_s6); }
        }
    }
    // Builds the record at SP+528 from four values: the caller's stack arguments at SP+592 and
    // SP+596 (16 and 20 bytes into the caller's frame), the entry count, and the constant 1. A1
    // points at the filled buffer.
    c.V0 = psm.ReadU32(c.SP + 592u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 592u, c.V0); }
    // Only the low 16 bits of the count are stored, since each record field is a halfword.
    c.T0 = psm.ReadU16(c.SP + 588u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lh(8, c.SP + 588u, c.T0); }
    {
        uint temp = c.SP;
        c.A1 = c.SP + 16u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, 16, c.A1, temp); }
    }
    {
        uint temp_v0 = c.V0;
        psm.WriteU16(c.SP + 528u, (ushort)temp_v0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 528u, temp_v0); }
    }
    c.V0 = psm.ReadU32(c.SP + 596u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 596u, c.V0); }
    {
        uint temp_t0 = c.T0;
        psm.WriteU16(c.SP + 532u, (ushort)temp_t0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(8, c.SP + 532u, temp_t0); }
    }
    {
        uint temp_v0 = c.V0;
        psm.WriteU16(c.SP + 530u, (ushort)temp_v0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 530u, temp_v0); }
    }
    c.V0 = 1u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    {
        uint temp_v0 = c.V0;
        psm.WriteU16(c.SP + 534u, (ushort)temp_v0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 534u, temp_v0); }
    }
    c.RA = (uint)2148406940u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    // LoadImage_nfs4 receives A0 = SP+528 (the record, set at loop exit) and A1 = SP+16 (the
    // buffer). Both stay valid for the call because the frame is released only after it returns.
    LoadImage_nfs4(c, m);
    // Restores the saved registers from the same offsets used on entry, then releases the 576-byte
    // frame.
    c.RA = psm.ReadU32(c.SP + 572u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 572u, c.RA); }
    c.FP = psm.ReadU32(c.SP + 568u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, c.SP + 568u, c.FP); }
    c.S7 = psm.ReadU32(c.SP + 564u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 564u, c.S7); }
    c.S6 = psm.ReadU32(c.SP + 560u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 560u, c.S6); }
    c.S5 = psm.ReadU32(c.SP + 556u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 556u, c.S5); }
    c.S4 = psm.ReadU32(c.SP + 552u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 552u, c.S4); }
    c.S3 = psm.ReadU32(c.SP + 548u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 548u, c.S3); }
    c.S2 = psm.ReadU32(c.SP + 544u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 544u, c.S2); }
    c.S1 = psm.ReadU32(c.SP + 540u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 540u, c.S1); }
    c.S0 = psm.ReadU32(c.SP + 536u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 536u, c.S0); }
    {
        uint temp = c.SP;
        c.SP = c.SP + 576u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 576, c.SP, temp); }
    }
    return;
    }
    
    }
}
