/*
 * Fills one 12-byte slot in an object and advances the object's 4-bit ring counter, but only when
 * the selector A0 is 0 or 1. The object pointer comes from a word table at 0x8013DA28 indexed by
 * A0. The byte at object+282 selects the slot at object+90+12*counter, and the counter then
 * becomes (counter+1)&15, so writes cycle through 16 slots. Each field is a shifted product of
 * object bytes 0 to 7 with A1, A2, A3 and four stack arguments, usually capped from above, and one
 * field uses the result of the fixedmult helper. RA and S0 to S7 are saved in a 56-byte frame and
 * restored at the single exit.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007BF3C_Orig(CpuContext c, IMemory m)
        {
            // b is m cast to PSMemory, so the cast throws if any other IMemory implementation is
            // passed in.
            PSMemory b = (PSMemory)m;
            uint t;
            uint v;
            uint addr_1;
            uint addr_2;
            uint addr_3;
            uint addr_4;
            uint addr_5;
            uint addr_6;
            uint addr_7;
            uint addr_8;
            uint addr_9;
            uint addr_10;
            uint addr_11;
            // The frame is 56 bytes: S0 to S7 sit at SP+16 to SP+44 and RA at SP+48. The epilogue
            // reads them back from the same offsets, so the two lists must stay in step.
            t = c.SP;
            c.SP = c.SP - 56u;
            // Each Pgxp call runs only when Pgxp.CpuTracking is set. It receives the register
            // numbers (29 is SP) plus the new and old values of the step just before it.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -56, c.SP, t);
            addr_1 = c.SP + 44u;
            b.WriteU32(addr_1, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, addr_1, c.S7);
            // S7 keeps the incoming A1, because A1 is reloaded from the stack just below; S7 later
            // multiplies object byte 0 or byte 5.
            c.S7 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(23, 5, c.S7);
            addr_2 = c.SP + 36u;
            b.WriteU32(addr_2, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, addr_2, c.S5);
            addr_3 = c.SP + 72u;
            // S5 is the fifth argument; whether it is zero or nonzero decides which of the two
            // field-filling paths runs.
            c.S5 = b.ReadU32(addr_3);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, addr_3, c.S5);
            addr_4 = c.SP + 76u;
            // A1 takes the sixth argument and is not written again before fixedmult is called, so
            // it still holds this value at that call.
            c.A1 = b.ReadU32(addr_4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, addr_4, c.A1);
            addr_5 = c.SP + 40u;
            b.WriteU32(addr_5, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, addr_5, c.S6);
            addr_6 = c.SP + 80u;
            // S6 is the seventh argument; its low 16 bits go to slot+4 unless the fifth argument
            // is zero and the word at 0x801144B0 is not 1.
            c.S6 = b.ReadU32(addr_6);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, addr_6, c.S6);
            addr_7 = c.SP + 28u;
            b.WriteU32(addr_7, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, addr_7, c.S3);
            // S3 keeps the incoming A3 so that A3 is free to carry the capped value written to
            // slot+8.
            c.S3 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 7, c.S3);
            addr_8 = c.SP + 32u;
            b.WriteU32(addr_8, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, addr_8, c.S4);
            addr_9 = c.SP + 84u;
            // S4 is the eighth argument; in the nonzero-fifth-argument path its sign chooses
            // between object bytes 4 and 3.
            c.S4 = b.ReadU32(addr_9);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, addr_9, c.S4);
            t = c.A0;
            // The compare is unsigned, so any A0 of 2 or more, including negative values seen as
            // large uints, skips straight to the epilogue.
            c.V0 = (uint)(c.A0 < 2u ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 4, 2, c.V0, t);
            addr_10 = c.SP + 48u;
            b.WriteU32(addr_10, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, addr_10, c.RA);
            addr_11 = c.SP + 24u;
            b.WriteU32(addr_11, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, addr_11, c.S2);
            b.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            // Both arms save S0 at SP+16 first, because the shared epilogue restores S0 from there
            // whichever path ran.
            if (c.V0 == 0)
            {
                b.WriteU32(c.SP + 16u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }
            else
            {
                b.WriteU32(c.SP + 16u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
                v = c.A0;
                // A0 becomes a byte offset (selector*4) and keeps that value until it is reused
                // for the second table lookup further down.
                c.A0 = c.A0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, v);
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                t = c.V0;
                // V0 = 0x80140000 - 9688 = 0x8013DA28, the base of a word table of object
                // pointers. Selector 1 reads the word at 0x8013DA2C.
                c.V0 = c.V0 - 9688u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -9688, c.V0, t);
                v = c.A0;
                uint _t23 = c.V0;
                c.V0 = v + _t23;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, v, _t23);
                c.S1 = b.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.V0, c.S1);
                // A zero pointer in the table means nothing is written and no counter is advanced.
                if (c.S1 == 0u)
                {
                    c.V0 = 15u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 15u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // When object byte 283 equals 15, the slot is filled only if the counter at
                    // +282 is odd. Counter 3 gives (3+1)&1 = 0 and proceeds, while counter 4 gives
                    // 1 and returns without advancing the counter.
                    c.V1 = b.ReadU8(c.S1 + 283u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    bool skipUpdate = false;
                    if (c.V1 != c.V0)
                    {
                        // S2 and S1 hold the same object pointer; S2 serves as the base for the
                        // reads of object bytes 0 to 5 below.
                        c.S2 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 17, c.S2);
                    }
                    else
                    {
                        c.S2 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 17, c.S2);
                        c.V0 = b.ReadU8(c.S1 + 282u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        uint _t82 = c.V0;
                        c.V0 = c.V0 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, _t82);
                        uint _t83 = c.V0;
                        c.V0 = c.V0 & 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, _t83);
                        skipUpdate = c.V0 != 0;
                    }
                    if (!skipUpdate)
                    {
                        c.V0 = b.ReadU8(c.S1 + 7u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        uint _t63 = c.V0;
                        uint _t52 = c.A2;
                        // This is the signed 64-bit product of object byte 7 and A2, split into LO
                        // and HI. Only LO is read afterwards.
                        long _t51 = (long)(int)_t63 * (long)(int)_t52;
                        c.LO = (uint)(_t51);
                        c.HI = (uint)(_t51 >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 6, c.HI, c.LO, _t63, _t52, true);
                        // The slot offset is counter*12+90. For counter 2: 2<<1 = 4, plus 2 gives
                        // 6, 6<<2 = 24, plus 90 gives 114, so S0 = object+114. This uses the
                        // counter as it stands before the increment at the end.
                        c.V1 = b.ReadU8(c.S1 + 282u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        uint _t86 = c.V1;
                        c.V0 = c.V1 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, _t86);
                        uint _t87 = c.V0;
                        uint _t88 = c.V1;
                        c.V0 = _t87 + _t88;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _t87, _t88);
                        uint _t89 = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _t89);
                        uint _t90 = c.V0;
                        c.V0 = c.V0 + 90u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 90, c.V0, _t90);
                        uint _t91 = c.S1;
                        uint _t92 = c.V0;
                        c.S0 = _t91 + _t92;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 17, 2, c.S0, _t91, _t92);
                        c.T0 = c.LO;
                        if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                        uint _t59 = c.T0;
                        // slot+8 = (byte7*A2)>>14, capped at 511 from above only, so a negative
                        // result is stored as is in 16 bits. Example: byte7 = 100 and A2 = 100000
                        // give 10000000>>14 = 610, which is stored as 511.
                        c.V1 = (uint)((int)c.T0 >> 14);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 14, c.V1, _t59);
                        uint _t35 = c.V1;
                        c.V0 = (uint)((int)_t35 < 512 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 512, c.V0, _t35);
                        // A3 is loaded with 511 on both arms and is replaced by the computed value
                        // only when that value is below 512.
                        if (c.V0 == 0)
                        {
                            c.A3 = 511u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                        }
                        else
                        {
                            c.A3 = 511u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                            c.A3 = c.V1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 3, c.A3);
                        }
                        // This is a second pointer chain. It reads the word at 0x80110CA0 +
                        // selector*4, then the word at that pointer+648, then the word that
                        // pointer points to. Comparing that final word with 28 decides how A0 is
                        // built for fixedmult.
                        c.V0 = 2148597760u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        uint _t93 = c.V0;
                        c.V0 = c.V0 + 3232u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 3232, c.V0, _t93);
                        uint _t94 = c.A0;
                        uint _t95 = c.V0;
                        c.V0 = _t94 + _t95;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, _t94, _t95);
                        b.WriteU16(c.S0 + 8u, (ushort)c.A3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.S0 + 8u, c.A3);
                        c.V0 = b.ReadU32(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                        c.V0 = b.ReadU32(c.V0 + 648u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 648u, c.V0);
                        c.V1 = b.ReadU32(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0, c.V1);
                        c.V0 = 28u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // For a value other than 28, A0 = A2 + 13107; for 28, A0 = (A2>>2) +
                        // 49152, formed with ori. Example: A2 = 400 gives 13507 in the first case
                        // and 49252 in the second.
                        if (c.V1 != c.V0)
                        {
                            uint _t112 = c.A2;
                            c.V0 = (uint)((int)c.A2 >> 2);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 6, 2, c.V0, _t112);
                            uint _t5 = c.A2;
                            c.A0 = c.A2 + 13107u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 6, 13107, c.A0, _t5);
                        }
                        else
                        {
                            uint _t113 = c.A2;
                            c.V0 = (uint)((int)c.A2 >> 2);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 6, 2, c.V0, _t113);
                            uint _t125 = 0u;
                            c.A0 = 49152u;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 0, 49152, c.A0, _t125);
                            uint _t126 = c.V0;
                            uint _t127 = c.A0;
                            c.A0 = _t126 + _t127;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 4, c.A0, _t126, _t127);
                        }
                        // RA is set to a fixed resume address before the call. The multiply that
                        // follows takes V0 exactly as fixedmult left it.
                        c.RA = 2147991636u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        fixedmult(c, m);
                        c.V1 = b.ReadU8(c.S1 + 6u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        uint _t54 = c.V1;
                        uint _t53 = c.V0;
                        // slot+2 = (object byte 6 * fixedmult result)>>10, an arithmetic shift
                        // with no cap. The halfword store keeps only the low 16 bits.
                        long _t49 = (long)(int)_t54 * (long)(int)_t53;
                        c.LO = (uint)(_t49);
                        c.HI = (uint)(_t49 >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, _t54, _t53, true);
                        c.T0 = c.LO;
                        if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                        uint _t90_2 = c.T0;
                        c.V0 = (uint)((int)c.T0 >> 10);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 10, c.V0, _t90_2);
                        b.WriteU16(c.S0 + 2u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 2u, c.V0);
                        uint _t115 = c.S3;
                        // slot+11 = A3 + (A3>>5) + (A3>>6), about 1.047 times A3, capped at 128.
                        // Example: A3 = 64 gives 64+2+1 = 67, and A3 = 124 gives 124+3+1 = 128.
                        // Negative sums pass the cap, and only the low byte is stored.
                        c.V0 = (uint)((int)c.S3 >> 5);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 19, 5, c.V0, _t115);
                        uint _t116 = c.S3;
                        uint _t117 = c.V0;
                        c.V0 = _t116 + _t117;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 2, c.V0, _t116, _t117);
                        uint _t118 = c.S3;
                        c.V1 = (uint)((int)c.S3 >> 6);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 19, 6, c.V1, _t118);
                        uint _t4 = c.V0;
                        uint _t17 = c.V1;
                        c.V1 = _t4 + _t17;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 3, c.V1, _t4, _t17);
                        uint _t40 = c.V1;
                        c.V0 = (uint)((int)_t40 < 129 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 129, c.V0, _t40);
                        // Both arms load 128, and the store takes either 128 or the computed sum.
                        if (c.V0 == 0)
                        {
                            c.V0 = 128u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            b.WriteU8(c.S0 + 11u, (byte)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 11u, c.V0);
                        }
                        else
                        {
                            c.V0 = 128u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            b.WriteU8(c.S0 + 11u, (byte)c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 11u, c.V1);
                        }
                        // With a zero fifth argument, slot+10 takes object byte 1, and slot+4 and
                        // slot+6 depend on the word at 0x801144B0. The final product then uses
                        // object byte 0.
                        if (c.S5 == 0u)
                        {
                            c.V0 = b.ReadU8(c.S2 + 1u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            b.WriteU8(c.S0 + 10u, (byte)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 10u, c.V0);
                            c.V0 = 2148597760u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V1 = b.ReadU32(c.V0 + 17584u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 17584u, c.V1);
                            c.V0 = 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // When that word is 1, slot+4 takes the seventh argument and slot+6 is
                            // zero. Otherwise slot+4 is zero and slot+6 = (w*16383)>>7, where w is
                            // the word at 0x8013D8F8 and w*16383 is formed as (w<<14)-w. Example:
                            // w = 256 gives 4194048>>7 = 32766.
                            if (c.V1 == c.V0)
                            {
                                b.WriteU16(c.S0 + 6u, (ushort)0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 6u, 0u);
                                b.WriteU16(c.S0 + 4u, (ushort)c.S6);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(22, c.S0 + 4u, c.S6);
                            }
                            else
                            {
                                c.V1 = 2148794368u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                c.V1 = b.ReadU32(c.V1 - 9992u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9992u, c.V1);
                                b.WriteU16(c.S0 + 4u, (ushort)0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 4u, 0u);
                                uint _t59_2 = c.V1;
                                c.V0 = c.V1 << 14;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 14, c.V0, _t59_2);
                                uint _t60 = c.V0;
                                uint _t61 = c.V1;
                                c.V0 = _t60 - _t61;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, _t60, _t61);
                                uint _t90_5 = c.V0;
                                c.V0 = (uint)((int)c.V0 >> 7);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 7, c.V0, _t90_5);
                                b.WriteU16(c.S0 + 6u, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 6u, c.V0);
                            }
                            c.V0 = b.ReadU8(c.S2 + 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            uint _t116_2 = c.S7;
                            uint _t117_2 = c.V0;
                            // LO = A1 (held in S7) * object byte 0; this product feeds the shared
                            // slot+0 step after the branch.
                            long _t106 = (long)(int)_t116_2 * (long)(int)_t117_2;
                            c.LO = (uint)(_t106);
                            c.HI = (uint)(_t106 >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(23, 2, c.HI, c.LO, _t116_2, _t117_2, true);
                        }
                        else
                        {
                            // With a nonzero fifth argument, slot+10 starts as object byte 2 and
                            // then receives a correction term whose factors depend on the sign of
                            // the eighth argument.
                            c.V0 = b.ReadU8(c.S2 + 2u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            // If the eighth argument s >= 0, the product is s*byte4*(128-byte2);
                            // if s is negative, it is s*byte3*byte2. Both paths read byte 2 back
                            // from slot+10 right after storing it there.
                            if ((int)c.S4 >= 0)
                            {
                                b.WriteU8(c.S0 + 10u, (byte)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 10u, c.V0);
                                c.V0 = b.ReadU8(c.S2 + 4u);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                uint _t127_2 = c.S4;
                                uint _t128 = c.V0;
                                long _t114 = (long)(int)_t127_2 * (long)(int)_t128;
                                c.LO = (uint)(_t114);
                                c.HI = (uint)(_t114 >> 32);
                                if (Pgxp.CpuTracking) PgxpCpu.Mult(20, 2, c.HI, c.LO, _t127_2, _t128, true);
                                // A0 keeps byte 2 from slot+10 because it is added back once the
                                // product has been shifted.
                                c.A0 = b.ReadU8(c.S0 + 10u);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                                c.T0 = c.LO;
                                if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                                c.V0 = 128u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                uint _t126 = c.V0;
                                uint _t71 = c.A0;
                                c.V0 = _t126 - _t71;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, _t126, _t71);
                                uint _t5_3 = c.T0;
                                uint _t21 = c.V0;
                                long _t20 = (long)(int)_t5_3 * (long)(int)_t21;
                                c.LO = (uint)(_t20);
                                c.HI = (uint)(_t20 >> 32);
                                if (Pgxp.CpuTracking) PgxpCpu.Mult(8, 2, c.HI, c.LO, _t5_3, _t21, true);
                            }
                            else
                            {
                                b.WriteU8(c.S0 + 10u, (byte)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 10u, c.V0);
                                c.V0 = b.ReadU8(c.S2 + 3u);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                uint _t122 = c.S4;
                                uint _t123 = c.V0;
                                long _t110 = (long)(int)_t122 * (long)(int)_t123;
                                c.LO = (uint)(_t110);
                                c.HI = (uint)(_t110 >> 32);
                                if (Pgxp.CpuTracking) PgxpCpu.Mult(20, 2, c.HI, c.LO, _t122, _t123, true);
                                c.T0 = c.LO;
                                if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                                c.A0 = b.ReadU8(c.S0 + 10u);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                                uint _t48 = c.T0;
                                uint _t6 = c.A0;
                                long _t5_2 = (long)(int)_t48 * (long)(int)_t6;
                                c.LO = (uint)(_t5_2);
                                c.HI = (uint)(_t5_2 >> 32);
                                if (Pgxp.CpuTracking) PgxpCpu.Mult(8, 4, c.HI, c.LO, _t48, _t6, true);
                            }
                            // The product is shifted right by 7 and then divided by 65536 rounding
                            // toward zero. For negative values, adding 65535 before the >>16 stops
                            // the shift from rounding down. Example: -1 gives (-1+65535)>>16 = 0,
                            // where -1>>16 alone would give -1.
                            c.T0 = c.LO;
                            if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                            uint _t11 = c.T0;
                            c.V1 = (uint)((int)c.T0 >> 7);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 7, c.V1, _t11);
                            if ((int)c.V1 >= 0)
                            {
                                uint _t71_2 = c.V1;
                                c.V0 = (uint)((int)c.V1 >> 16);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 16, c.V0, _t71_2);
                            }
                            else
                            {
                                uint _t93_2 = c.V1;
                                c.V0 = (uint)((int)c.V1 >> 16);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 16, c.V0, _t93_2);
                                uint _t103 = 0u;
                                c.V0 = 65535u;
                                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 65535, c.V0, _t103);
                                uint _t104 = c.V1;
                                uint _t105 = c.V0;
                                c.V1 = _t104 + _t105;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _t104, _t105);
                                uint _t106_2 = c.V1;
                                c.V0 = (uint)((int)c.V1 >> 16);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 16, c.V0, _t106_2);
                            }
                            // slot+10 = byte2 + correction. It is stored as one byte, so a sum
                            // above 255 or below 0 keeps only its low 8 bits.
                            uint _t107 = c.A0;
                            uint _t108 = c.V0;
                            c.V0 = _t107 + _t108;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, _t107, _t108);
                            b.WriteU8(c.S0 + 10u, (byte)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 10u, c.V0);
                            // On this path slot+4 always takes the seventh argument and slot+6 is
                            // zero.
                            b.WriteU16(c.S0 + 4u, (ushort)c.S6);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(22, c.S0 + 4u, c.S6);
                            b.WriteU16(c.S0 + 6u, (ushort)0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 6u, 0u);
                            // LO = A1 (held in S7) * object byte 5; this product feeds the same
                            // slot+0 step.
                            c.V0 = b.ReadU8(c.S2 + 5u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            uint _t116_3 = c.S7;
                            uint _t117_3 = c.V0;
                            long _t112 = (long)(int)_t116_3 * (long)(int)_t117_3;
                            c.LO = (uint)(_t112);
                            c.HI = (uint)(_t112 >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(23, 2, c.HI, c.LO, _t116_3, _t117_3, true);
                        }
                        // slot+0 = product>>6, capped at 2047 from above only. Example: A1 = 1000
                        // and byte 0 = 200 give 200000>>6 = 3125, which is stored as 2047.
                        c.T0 = c.LO;
                        if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                        uint _t8 = c.T0;
                        c.A1 = (uint)((int)c.T0 >> 6);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 8, 6, c.A1, _t8);
                        uint _t21_2 = c.A1;
                        c.V0 = (uint)((int)_t21_2 < 2048 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, 2048, c.V0, _t21_2);
                        // Both arms load 2047, and the computed value replaces it only when it is
                        // below 2048.
                        if (c.V0 == 0)
                        {
                            c.V1 = 2047u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                        }
                        else
                        {
                            c.V1 = 2047u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                            c.V1 = c.A1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
                        }
                        b.WriteU16(c.S0 + 0u, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 0u, c.V1);
                        // The counter is read again and wraps to 0 after 15, so slots cycle from
                        // object+90 to object+270. Counter 15 gives 90+180 = 270, and that slot's
                        // 12 bytes end at +281, just below the counter byte.
                        c.V0 = b.ReadU8(c.S1 + 282u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        uint _t107_2 = c.V0;
                        c.V0 = c.V0 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, _t107_2);
                        uint _t108_2 = c.V0;
                        c.V0 = c.V0 & 15u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 15, c.V0, _t108_2);
                        b.WriteU8(c.S1 + 282u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 282u, c.V0);
                    }
                }
            }
            // Every path ends here: RA and S0 to S7 are restored from the prologue's offsets and
            // the 56 bytes are popped. V0 and the other scratch registers keep whatever the chosen
            // path left in them.
            c.RA = b.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 48u, c.RA);
            c.S7 = b.ReadU32(c.SP + 44u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 44u, c.S7);
            c.S6 = b.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 40u, c.S6);
            c.S5 = b.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 36u, c.S5);
            c.S4 = b.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
            c.S3 = b.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
            c.S2 = b.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = b.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = b.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint _t104_2 = c.SP;
            c.SP = c.SP + 56u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 56, c.SP, _t104_2);
        }
    }
}
