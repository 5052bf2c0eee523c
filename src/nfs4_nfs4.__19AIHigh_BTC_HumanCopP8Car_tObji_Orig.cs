/*
 * Sets up a HumanCop object whose address arrives in A0, as a translated MIPS routine working on
 * the emulated CPU context `c` and the PlayStation memory `m`. It first runs the Cop routine on
 * the same arguments, then fills a set of fields of the object and places its car through
 * AILife_PlaceCarAtLocation. If the third argument (A2) is zero, it also draws two values from a
 * global pseudo-random generator. These values pick a sign (+1 or −1) and a flag, and the routine
 * passes both to NewStage after FindRandomBarrierFreeArea and a road-bend check. Whenever
 * Pgxp.CpuTracking is on, each register or memory step is mirrored to PgxpCpu using MIPS register
 * numbers. The object pointer is returned in V0 on both paths.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void __19AIHigh_BTC_HumanCopP8Car_tObji_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // The cast assumes the memory passed in is always a PSMemory; any other IMemory throws
        // InvalidCastException.
        PSMemory ram = (PSMemory)m;
        var SP = c.SP;
        // Opens a 40-byte frame. SP+16 and SP+20 are the stack slots for the fifth and sixth call
        // arguments, and SP+24..36 hold the saved S0, S1, S2 and RA; the epilogue reads them back
        // at the same offsets.
        c.SP -= 40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, SP);
        ram.WriteU32(c.SP + 28, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28, c.S1);
        // S1 keeps the object pointer across all the calls below, because A0 is overwritten before
        // each of them.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        ram.WriteU32(c.SP + 24, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
        // S0 keeps the third argument, which later decides whether the random-stage setup runs.
        c.S0 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 6, c.S0);
        ram.WriteU32(c.SP + 36, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36, c.RA);
        ram.WriteU32(c.SP + 32, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32, c.S2);
        // RA is loaded with the address the original jump-and-link would have written, so the
        // callee sees the same register state as on hardware.
        c.RA = 2147866436;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The base routine receives A0..A3 unchanged, so it gets exactly this routine's own
        // arguments.
        __14AIHigh_BTC_CopP8Car_tObji(c, m);
        c.A1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        // Builds the 32-bit constant 0x80038000 + 22196 with the lui/addi pair and stores it into
        // the word at object+20.
        c.V0 = 2147811328;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var ACC = c.V0;
        c.V0 += 22196;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)22196, c.V0, ACC);
        ram.WriteU32(c.S1 + 20, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 20, c.V0);
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ram.WriteU32(c.S1 + 132, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 132, c.V0);
        // 4294967295 is 0xFFFFFFFF, i.e. −1 as a signed word. The even/odd test after
        // FindRandomBarrierFreeArea reads this field again.
        c.V0 = 4294967295;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ram.WriteU32(c.S1 + 100, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 100, c.V0);
        c.V0 = 65536;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        ram.WriteU32(c.S1 + 108, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 108, c.V0);
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Clears four more words of the object (124, 128, 136, 104) before the table lookup.
        ram.WriteU32(c.S1 + 124, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 124, 0);
        ram.WriteU32(c.S1 + 128, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 128, 0);
        ram.WriteU32(c.S1 + 136, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 136, 0);
        ram.WriteU32(c.S1 + 104, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 104, 0);
        // Reads an index from a global word and uses it to pick a record from a table at
        // 0x80110000 − 3880.
        c.A0 = ram.ReadU32(c.V0 + 17580);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 17580, c.A0);
        var MEM = c.V1;
        c.V1 -= 3880;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -3880, c.V1, MEM);
        // The shift/subtract/shift sequence multiplies the index by 28, the record size. For index
        // 3: 3<<3 = 24, 24−3 = 21, 21<<2 = 84 = 3×28.
        var t3 = c.A0;
        c.V0 = c.A0 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 3, c.V0, t3);
        var t2 = c.V0;
        var t1 = c.A0;
        c.V0 = t2 - t1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, t2, t1);
        var t24 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t24);
        var t32 = c.V0;
        var t33 = c.V1;
        c.V0 = t32 + t33;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t32, t33);
        // Copies the word at offset 12 of the selected record into object+112.
        c.V0 = ram.ReadU32(c.V0 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 12, c.V0);
        // The first word of the object is itself a pointer. The word at offset 616 of the
        // structure it points to is cleared.
        c.V1 = ram.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
        c.A2 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
        ram.WriteU32(c.S1 + 112, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 112, c.V0);
        ram.WriteU32(c.V1 + 616, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 616, 0);
        // The fifth and sixth arguments of the placement call are 0, passed on the stack.
        ram.WriteU32(c.SP + 16, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0);
        ram.WriteU32(c.SP + 20, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20, 0);
        // The placement call gets that pointed-to structure as A0, with A1 = 0, A2 = 0 and A3 = 1.
        // The word at GP+20 is cleared just before the call.
        c.A0 = ram.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
        ram.WriteU32(c.GP + 20, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 20, 0);
        c.A3 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        c.RA = 2147866568;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        AILife_PlaceCarAtLocation__FP8Car_tObjiiiii(c, m);
        // A nonzero third argument skips all random setup and simply returns the object pointer.
        if (c.S0 != 0)
        {
            c.V0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
        }
        else
        {
            c.V0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
            c.V1 = 2148794368;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // Generator state: the word at 0x80130000 − 7212 holds the current seed and the word
            // at −7204 holds the multiplier. The signed 64-bit product mimics MIPS mult, but only
            // LO is used.
            c.V1 = ram.ReadU32(c.V1 - 7212);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 7212, c.V1);
            c.A1 = 2148794368;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            c.A1 = ram.ReadU32(c.A1 - 7204);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 7204, c.A1);
            var a1 = c.V1;
            var a2 = c.A1;
            var t = (long)(int)a1 * (long)(int)a2;
            c.LO = (uint)t;
            c.HI = (uint)(t >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 5, c.HI, c.LO, a1, a2, true);
            // A2 = 0xFF0000 | 0xFF00 = 0xFFFF00, a mask that keeps bits 8..23 of the product.
            c.A2 = 16711680;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            var t41 = c.A2;
            c.A2 |= 65280;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, (ushort)65280, c.A2, t41);
            c.V1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
            var t37 = c.V1;
            // The low 16 bits of the product become the next seed, written back at −7212 below.
            // The full product is stored at −7208.
            c.A0 = c.V1 & 65535;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 3, (ushort)65535, c.A0, t37);
            c.At = 2148794368;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ram.WriteU32(c.At - 7208, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 7208, c.V1);
            var a = c.V1;
            var @fixed = c.A2;
            // Masking with 0xFFFF00 and shifting right by 8 yields a 16-bit value r in 0..65535.
            c.V1 = a & @fixed;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 6, c.V1, a, @fixed);
            var t3_ = c.V1;
            c.V1 = c.V1 >> 8;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 8, c.V1, t3_);
            var t3__ = c.V1;
            // Computes ((r×31)×4 + r)×8 = r×1000. At most 65,535,000, so it cannot overflow 32
            // bits.
            c.V0 = c.V1 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 5, c.V0, t3__);
            var t3___ = c.V0;
            var t3____ = c.V1;
            c.V0 = t3___ - t3____;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t3___, t3____);
            var t3_____ = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t3_____);
            var t3______ = c.V0;
            var t3_______ = c.V1;
            c.V0 = t3______ + t3_______;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t3______, t3_______);
            var t3________ = c.V0;
            c.V0 = c.V0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, t3________);
            var t3_________ = c.V0;
            // Shifting right by 16 scales the roll to 0..999. For a product of 0x123456: r =
            // 0x1234 = 4660, 4660×1000 = 4,660,000, and >>16 gives 71.
            c.V0 = c.V0 >> 16;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 16, c.V0, t3_________);
            var t3__________ = c.V0;
            // A roll below 500 (half the range) sets S0 to 1; otherwise S0 becomes −1
            // (0xFFFFFFFF). S0 is passed to NewStage as its third argument.
            c.V0 = c.V0 < 500 ? 1u : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)500, c.V0, t3__________);
            c.At = 2148794368;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ram.WriteU32(c.At - 7212, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At - 7212, c.A0);
            if (c.V0 == 0)
            {
                c.S0 = 4294967295;
                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            }
            else
            {
                c.S0 = 4294967295;
                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                c.S0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            }
            // The second roll multiplies the new seed (A0) by the same multiplier (still in A1).
            // It repeats the same mask, scale and store steps, so the generator advances twice per
            // call.
            var t4 = c.A0;
            var t4_ = c.A1;
            var @long = (long)(int)t4 * (long)(int)t4_;
            c.LO = (uint)@long;
            c.HI = (uint)(@long >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 5, c.HI, c.LO, t4, t4_, true);
            c.V1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
            var t4__ = c.V1;
            c.V0 = c.V1 & 65535;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)65535, c.V0, t4__);
            c.At = 2148794368;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ram.WriteU32(c.At - 7208, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 7208, c.V1);
            var t4___ = c.V1;
            var t4____ = c.A2;
            c.V1 = t4___ & t4____;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 6, c.V1, t4___, t4____);
            var t4_____ = c.V1;
            c.V1 = c.V1 >> 8;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 8, c.V1, t4_____);
            c.At = 2148794368;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            ram.WriteU32(c.At - 7212, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 7212, c.V0);
            var t4______ = c.V1;
            c.V0 = c.V1 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 5, c.V0, t4______);
            var t4_______ = c.V0;
            var t4________ = c.V1;
            c.V0 = t4_______ - t4________;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t4_______, t4________);
            var t4_________ = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t4_________);
            var t4__________ = c.V0;
            var t4___________ = c.V1;
            c.V0 = t4__________ + t4___________;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t4__________, t4___________);
            var t4____________ = c.V0;
            c.V0 = c.V0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, t4____________);
            var t4_____________ = c.V0;
            c.V0 = c.V0 >> 16;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 16, c.V0, t4_____________);
            var t4______________ = c.V0;
            // A roll below 750 (three quarters of the range) enables the flag test; otherwise S2
            // stays 0.
            c.V0 = c.V0 < 750 ? 1u : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)750, c.V0, t4______________);
            if (c.V0 == 0)
            {
                c.S2 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            }
            else
            {
                c.S2 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                c.V0 = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = ram.ReadU32(c.V0 - 10164);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 10164, c.V0);
                var t6 = c.V0;
                // XOR with 4 followed by "0 < x unsigned" sets S2 to 1 exactly when the global
                // word at 0x80130000 − 10164 is not 4.
                c.V0 ^= 4;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)4, c.V0, t6);
                var t5 = c.S2;
                var t2_ = c.V0;
                c.S2 = t5 < t2_ ? 1u : 0;
                if (Pgxp.CpuTracking) PgxpCpu.Sltu(18, 18, 2, c.S2, t5, t2_);
            }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.A2 = 100;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A3 = 500;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.RA = 2147866792;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Called with the object, 0, 100 and 500 as arguments.
            FindRandomBarrierFreeArea__19AIHigh_BTC_HumanCopiii(c, m);
            // Tests whether the field at object+100, still −1 unless the call above changed it, is
            // even or odd.
            c.V1 = ram.ReadU32(c.S1 + 100);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 100, c.V1);
            var t8 = c.V1;
            c.V1 = c.V1 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, c.V1, t8);
            var t9 = c.V1;
            c.V1 = c.V1 & 1;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)1, c.V1, t9);
            if (c.V1 != 0)
            {
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                var t12 = c.S0;
                c.V0 = c.S0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 3, c.V0, t12);
                var t13 = c.S0;
                var t14 = c.V0;
                c.V0 = t13 - t14;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 16, 2, c.V0, t13, t14);
            }
            else
            {
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                var t10 = c.S0;
                c.V0 = c.S0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 3, c.V0, t10);
                var t1_ = c.V0;
                var t11 = c.S0;
                c.V0 = t1_ - t11;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 16, c.V0, t1_, t11);
            }
            c.A0 = ram.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
            c.A1 = 3;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 2147866848;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Asks for the road bend for the car structure with argument 3. The signed result in
            // V0 is turned into its absolute value below.
            AIWorld_CalcRoadBend__FP8Car_tObji(c, m);
            if ((int)c.V0 < 0)
            {
                var t15 = 0u;
                var t_ = c.V0;
                c.V0 = t15 - t_;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, t15, t_);
            }
            var t16 = c.V0;
            // A bend of at least 24249 in magnitude can also set S2 to 1. This uses the same
            // "global word is not 4" test as the random branch, so S2 ends up 1 if either test
            // sets it.
            c.V0 = (int)c.V0 < 24249 ? 1u : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)24249, c.V0, t16);
            if (c.V0 != 0)
            {
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            }
            else
            {
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.V1 = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = ram.ReadU32(c.V1 - 10164);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 10164, c.V1);
                c.V0 = 4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // When the global word equals 4, S2 keeps whatever value the random roll gave it.
                if (c.V1 != c.V0)
                {
                    c.S2 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                }
            }
            c.V0 = ram.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            // The second argument is the signed halfword at offset 8 of the car structure,
            // sign-extended through the short cast.
            c.A1 = (uint)(short)ram.ReadU16(c.V0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.V0 + 8, c.A1);
            c.A3 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 18, c.A3);
            c.RA = 2147866916;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // NewStage receives the object, that halfword, the ±1 sign from S0, and the 0/1 flag
            // from S2.
            NewStage__19AIHigh_BTC_HumanCopiii(c, m);
            c.V0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
        }
        // The saved registers are restored from the same frame offsets they were stored at, so the
        // caller's S0–S2 and RA survive the call.
        c.RA = ram.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36, c.RA);
        c.S2 = ram.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32, c.S2);
        c.S1 = ram.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28, c.S1);
        c.S0 = ram.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
        var SP_ = c.SP;
        // Releasing exactly the 40 bytes reserved at entry keeps SP balanced for the caller.
        c.SP += 40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, SP_);
    }
}
