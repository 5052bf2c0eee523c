/*
 * Computes a look-ahead point for the object whose pointer arrives in A0, and stores that point's
 * offset from the object's position at offsets 1744, 1748 and 1752. If any of the words at 1800,
 * 1804 or 1808 is nonzero, the work is handed to AIPhysic_TargetedGetDesiredVector instead.
 * Otherwise the method turns the word at 1380 into a step count S1 and clamps it between two
 * globals. It then shrinks S1 according to the value returned by AIWorld_CalcRoadBend and the
 * widths stored in a 32-byte record. A loop of up to five passes builds a candidate point from the
 * record S1 steps ahead and checks it with AIPhysic_CalculateRoadPosition and the lane helpers,
 * reducing S1 after each rejected pass. Registers live in CpuContext and memory is reached through
 * PSMemory, with every step optionally mirrored to the Pgxp tracker.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using nfs4 = Recompiled.nfs4_nfs4;
namespace Recompiled;

public static partial class nfs4_nfs4 {
    /// <summary>
    /// Reads the object pointer from A0 and returns nothing in registers. Its results are the three
    /// words at 1744–1752 and the record index at 1880, both written only on the non-targeted path.
    /// S0–S4 and RA are saved on entry and restored before return, so callers can keep values in
    /// them across this call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AIPhysic_GetDesiredVector__FP8Car_tObj_Orig(CpuContext c, IMemory m) {
        // Every direct memory access in this method goes through this typed PSMemory view; the
        // called helpers get the original IMemory.
        var mem = (PSMemory)m;
        // rs and rt capture each operation's inputs before the destination is written, so the Pgxp
        // tracker sees the source values even when the destination overwrites a source.
        uint rs, rt;
        // Holds the full 64-bit signed product of each multiply; its low 32 bits go to LO and its
        // high 32 bits to HI, the same split the MIPS HI/LO pair uses.
        long product;
        // Opens an 88-byte frame. Offsets 64–84 save S0–S4 and RA, 16–24 hold a record's base
        // point, 32–40 the candidate point, and 48–56 the scaled byte offsets. When
        // Pgxp.CpuTracking is set, every step is also reported to PgxpCpu using MIPS register
        // numbers (29 is SP, 31 is RA).
        rs = c.SP; c.SP -= 88u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -88, c.SP, rs);
        mem.WriteU32(c.SP + 72u, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 72u, c.S2);
        // S2 keeps the object pointer for the whole method, so its old value has to be saved to
        // the frame first.
        c.S2 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        mem.WriteU32(c.SP + 80u, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 80u, c.S4);
        mem.WriteU32(c.SP + 84u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 84u, c.RA);
        mem.WriteU32(c.SP + 76u, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 76u, c.S3);
        mem.WriteU32(c.SP + 68u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 68u, c.S1);
        mem.WriteU32(c.SP + 64u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 64u, c.S0);
        // V0 gets the first flag word. S3 gets the sign-extended 16-bit value at offset 8, which
        // later serves as the start record for index wrapping and as the record passed to the lane
        // checks.
        c.V0 = mem.ReadU32(c.S2 + 1800u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 1800u, c.V0);
        c.S3 = (uint)(short)mem.ReadU16(c.S2 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lh(19, c.S2 + 8u, c.S3);
        // Together with the next test, this leaves V0 nonzero if any of the words at 1800, 1804 or
        // 1808 is nonzero. The loop counter S4 is zeroed on both arms.
        if (c.V0 != 0u) {
            c.S4 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
        } else {
            c.S4 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
            c.V0 = mem.ReadU32(c.S2 + 1804u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 1804u, c.V0);
            // 45875 goes into A1 only when 1800 and 1804 are both zero. Any path that later
            // reaches the computing branch also has 1808 equal to zero, so fixedmult below always
            // gets 45875 as its second operand.
            if (c.V0 == 0u) {
                c.V0 = mem.ReadU32(c.S2 + 1808u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 1808u, c.V0);
                rs = 0u; c.A1 = 45875u; if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, 45875, c.A1, rs);
            }
        }
        // A nonzero flag sends the whole job to the targeted routine with the same object pointer,
        // and nothing else in this method touches the object.
        if (c.V0 != 0u) {
            c.A0 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            // Each call site loads RA with a fixed value first, as a jump-and-link would. The
            // caller's own RA is restored from the frame at exit.
            c.RA = 2147923092u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AIPhysic_TargetedGetDesiredVector__FP8Car_tObj(c, m);
        } else {
            // S0 becomes the absolute value of the word at 1380. For int.MinValue the negation
            // wraps, so S0 stays negative, and that matters to the S0 >= 0 test further down.
            c.V0 = mem.ReadU32(c.S2 + 1380u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 1380u, c.V0);
            c.S0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            if ((int)c.V0 < 0) {
                rs = 0u; rt = c.S0; c.S0 = rs - rt; if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 0, 16, c.S0, rs, rt);
            }
            c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2147923128u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Calls fixedmult with A0 = |word 1380| and A1 = 45875; its result comes back in V0.
            fixedmult(c, m);
            // A0 becomes 0x2AAAAAAB. Multiplying a signed value by it and keeping HI divides by 6
            // rounding down, and subtracting the sign word (x >> 31, which is -1 for negatives)
            // makes it truncate toward zero. For example, -6 gives HI = -2, and -2 - (-1) = -1.
            c.A0 = 715784192u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            rs = c.A0; c.A0 = c.A0 | 43691u; if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 43691, c.A0, rs);
            // Adds 0x30000 to the fixedmult result before dividing. HI is then shifted right by
            // 16, so S1 is about (result + 0x30000) / 393216. Worked examples: a result of 0x90000
            // gives 786432, then 131072 after dividing by 6, and S1 = 2; a result of 0 gives S1 =
            // 0.
            c.V1 = 196608u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            rs = c.V0; rt = c.V1; c.V0 = rs + rt; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, rs, rt);
            rs = c.V0; rt = c.A0; product = (long)(int)rs * (int)rt; c.LO = (uint)product; c.HI = (uint)(product >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 4, c.HI, c.LO, rs, rt, true);
            rs = c.V0; c.V0 = (uint)((int)c.V0 >> 31); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, rs);
            c.T0 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
            rs = c.T0; c.V1 = (uint)((int)c.T0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 16, c.V1, rs);
            rs = c.V1; rt = c.V0; c.S1 = rs - rt; if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 3, 2, c.S1, rs, rt);
            // V0 = 0x80110000. The words at minus 5932 and minus 5928 are two adjacent globals;
            // each is divided by 6 with the same multiply and used as a lower and an upper bound
            // for S1.
            c.V0 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The lower bound applies only when S1 is non-negative, S1 is below the bound, and S0
            // is non-negative. Otherwise S1 is left as it is.
            if ((int)c.S1 >= 0) {
                c.V0 = mem.ReadU32(c.V0 - 5932u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 5932u, c.V0);
                rs = c.V0; rt = c.A0; product = (long)(int)rs * (int)rt; c.LO = (uint)product; c.HI = (uint)(product >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 4, c.HI, c.LO, rs, rt, true);
                rs = c.V0; c.V0 = (uint)((int)c.V0 >> 31); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, rs);
                c.T0 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
                rs = c.T0; rt = c.V0; c.V1 = rs - rt; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 8, 2, c.V1, rs, rt);
                rs = c.S1; rt = c.V1; c.V0 = (uint)((int)rs < (int)rt ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 3, c.V0, rs, rt);
                if (c.V0 != 0u && (int)c.S0 >= 0) {
                    c.S1 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 3, c.S1);
                }
            }
            // The upper bound is applied after the lower one, so it wins if the two conflict.
            // Example: globals of 12 and 30 give bounds 2 and 5, so S1 = 7 becomes 5 and S1 = 1
            // becomes 2.
            c.V1 = 715784192u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 - 5928u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 5928u, c.V0);
            rs = c.V1; c.V1 = c.V1 | 43691u; if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 43691, c.V1, rs);
            rs = c.V0; rt = c.V1; product = (long)(int)rs * (int)rt; c.LO = (uint)product; c.HI = (uint)(product >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, rs, rt, true);
            rs = c.V0; c.V0 = (uint)((int)c.V0 >> 31); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, rs);
            c.T0 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
            rs = c.T0; rt = c.V0; c.V1 = rs - rt; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 8, 2, c.V1, rs, rt);
            rs = c.V1; rt = c.S1; c.V0 = (uint)((int)rs < (int)rt ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 17, c.V0, rs, rt);
            if (c.V0 != 0u) {
                c.S1 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 3, c.S1);
            }
            // The step in records is S1 times the word at 1776 times the word at 1364, keeping the
            // low 32 bits of each product. It is added to the start index S3.
            c.V0 = mem.ReadU32(c.S2 + 1776u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 1776u, c.V0);
            rs = c.S1; rt = c.V0; product = (long)(int)rs * (int)rt; c.LO = (uint)product; c.HI = (uint)(product >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(17, 2, c.HI, c.LO, rs, rt, true);
            c.V1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
            c.V0 = mem.ReadU32(c.S2 + 1364u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 1364u, c.V0);
            rs = c.V1; rt = c.V0; product = (long)(int)rs * (int)rt; c.LO = (uint)product; c.HI = (uint)(product >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, rs, rt, true);
            c.A1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
            rs = c.S3; rt = c.A1; c.V1 = rs + rt; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 19, 5, c.V1, rs, rt);
            // Wraps the index into 0..G-1, where G is the global word at 0x80140000 minus 9540. A
            // negative step that takes the sum below zero adds G, and a non-negative step that
            // reaches G subtracts it. Only one correction is made. Example: G = 100, S3 = 98 and a
            // step of 5 give 103, which becomes 3.
            if ((int)c.A1 < 0) {
                if ((int)c.V1 < 0) {
                    c.V0 = 2148794368u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = mem.ReadU32(c.V0 - 9540u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9540u, c.V0);
                    rs = c.V1; rt = c.V0; c.V1 = rs + rt; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, rs, rt);
                }
            } else {
                c.A0 = 2148794368u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A0 = mem.ReadU32(c.A0 - 9540u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 9540u, c.A0);
                rs = c.V1; rt = c.A0; c.V0 = (uint)((int)rs < (int)rt ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, rs, rt);
                if (c.V0 == 0u) {
                    rs = c.V1; rt = c.A0; c.V1 = rs - rt; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, rs, rt);
                }
            }
            // The wrapped index is stored at 1880 before AIWorld_CalcRoadBend, which gets only the
            // object pointer, and it is read back from memory afterwards. The call's V0 result is
            // kept until A0 takes it below.
            mem.WriteU32(c.S2 + 1880u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 + 1880u, c.V1);
            c.A0 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.RA = 2147923376u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AIWorld_CalcRoadBend__FP8Car_tObji(c, m);
            c.V1 = mem.ReadU32(c.S2 + 1880u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 1880u, c.V1);
            // Records are 32 bytes long, with the base pointer in the global word at 0x80140000
            // minus 9548, so index * 32 + base addresses one record. Example: index 3 is at base +
            // 96.
            c.A0 = 2148794368u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = mem.ReadU32(c.A0 - 9548u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 9548u, c.A0);
            rs = c.V1; c.V1 = c.V1 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 5, c.V1, rs);
            rs = c.V1; rt = c.A0; c.V1 = rs + rt; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, rs, rt);
            c.A0 = mem.ReadU8(c.V1 + 30u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            c.A2 = mem.ReadU8(c.V1 + 29u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            // Two widths are read from the record. The first is byte 30 << 15 times the high
            // nibble of byte 29, and the second is byte 31 << 15 times its low nibble. Example:
            // byte 30 = 2, byte 29 = 0x31 and byte 31 = 4 give 65536 * 3 = 196608 and 131072 * 1 =
            // 131072, which sum to 327680.
            rs = c.A0; c.A0 = c.A0 << 15; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 15, c.A0, rs);
            rs = c.A2; c.A1 = c.A2 >> 4; if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 6, 4, c.A1, rs);
            rs = c.A0; rt = c.A1; product = (long)(int)rs * (int)rt; c.LO = (uint)product; c.HI = (uint)(product >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 5, c.HI, c.LO, rs, rt, true);
            c.V1 = mem.ReadU8(c.V1 + 31u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.A1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
            rs = c.V1; c.V1 = c.V1 << 15; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 15, c.V1, rs);
            rs = c.A2; c.A2 = c.A2 & 15u; if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, 15, c.A2, rs);
            rs = c.V1; rt = c.A2; product = (long)(int)rs * (int)rt; c.LO = (uint)product; c.HI = (uint)(product >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 6, c.HI, c.LO, rs, rt, true);
            // A0 becomes the absolute value of the CalcRoadBend result, and all the thresholds
            // below are compared against it.
            c.A0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            if ((int)c.V0 < 0) {
                rs = 0u; rt = c.A0; c.A0 = rs - rt; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, rs, rt);
            }
            // V1 = 0x11FFFF. If the two widths add up to more than this, the whole bend scaling is
            // skipped and S1 keeps its clamped value.
            c.V1 = 1114112u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            rs = c.V1; c.V1 = c.V1 | 65535u; if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 65535, c.V1, rs);
            c.A2 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
            rs = c.A1; rt = c.A2; c.V0 = rs + rt; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 6, c.V0, rs, rt);
            rs = c.V1; rt = c.V0; c.V1 = (uint)((int)rs < (int)rt ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, rs, rt);
            rs = 0u; c.V0 = 62259u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 62259, c.V0, rs);
            if (c.V1 == 0u) {
                // A bend above 62259 multiplies S1 by 51773 and shifts right by 16. The shift-add
                // chain builds 7, 231, 1849, 12943, 51772 and then 51773.
                rs = c.V0; rt = c.A0; c.V0 = (uint)((int)rs < (int)rt ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, rs, rt);
                if (c.V0 == 0u) {
                    rs = c.S1; c.V0 = c.S1 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 3, c.V0, rs);
                } else {
                    rs = c.S1; c.V0 = c.S1 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 3, c.V0, rs);
                    rs = c.V0; rt = c.S1; c.V0 = rs - rt; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 17, c.V0, rs, rt);
                    rs = c.V0; c.V1 = c.V0 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 5, c.V1, rs);
                    rs = c.V0; rt = c.V1; c.V0 = rs + rt; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, rs, rt);
                    rs = c.V0; c.V0 = c.V0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, rs);
                    rs = c.V0; rt = c.S1; c.V0 = rs + rt; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, rs, rt);
                    rs = c.V0; c.V1 = c.V0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 3, c.V1, rs);
                    rs = c.V1; rt = c.V0; c.V1 = rs - rt; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, rs, rt);
                    rs = c.V1; c.V1 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, rs);
                    rs = c.V1; rt = c.S1; c.V1 = rs + rt; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 17, c.V1, rs, rt);
                    // Adding 65535 to a negative product before the arithmetic shift makes the
                    // division by 65536 truncate toward zero. For example, -65537 gives -1 instead
                    // of -2.
                    rs = c.V1; c.S1 = (uint)((int)c.V1 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 3, 16, c.S1, rs);
                    if ((int)c.V1 < 0) {
                        rs = 0u; c.V0 = 65535u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 65535, c.V0, rs);
                        rs = c.V1; rt = c.V0; c.V1 = rs + rt; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, rs, rt);
                        rs = c.V1; c.S1 = (uint)((int)c.V1 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 3, 16, c.S1, rs);
                    }
                }
                // A second tier checks the same bend. Above 58982 multiplies by 55050, (52428,
                // 58982] by 58982, (49152, 52428] by 62259, and 49152 or less applies no factor
                // (scaled = false). So a bend above 62259 gets both the 51773 and the 55050
                // factors. Example: S1 = 64 with bend 60000 gives 64 * 55050 >> 16 = 53.
                rs = 0u; c.V0 = 58982u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 58982, c.V0, rs);
                rs = c.V0; rt = c.A0; c.V0 = (uint)((int)rs < (int)rt ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, rs, rt);
                bool scaled = true;
                if (c.V0 == 0u) {
                    rs = c.S1; c.V0 = c.S1 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 3, c.V0, rs);
                    rs = 0u; c.V0 = 52428u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 52428, c.V0, rs);
                    rs = c.V0; rt = c.A0; c.V0 = (uint)((int)rs < (int)rt ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, rs, rt);
                    if (c.V0 == 0u) {
                        rs = c.S1; c.V0 = c.S1 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 5, c.V0, rs);
                        rs = 0u; c.V0 = 49152u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 49152, c.V0, rs);
                        rs = c.V0; rt = c.A0; c.V0 = (uint)((int)rs < (int)rt ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, rs, rt);
                        if (c.V0 == 0u) {
                            rs = c.S1; c.V0 = c.S1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 2, c.V0, rs);
                            scaled = false;
                        } else {
                            // The chain builds 5, 81, 1297 and 20753, then times 3 gives 62259 *
                            // S1.
                            rs = c.S1; c.V0 = c.S1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 2, c.V0, rs);
                            rs = c.V0; rt = c.S1; c.V0 = rs + rt; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, rs, rt);
                            rs = c.V0; c.V0 = c.V0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, rs);
                            rs = c.V0; rt = c.S1; c.V0 = rs + rt; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, rs, rt);
                            rs = c.V0; c.V0 = c.V0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, rs);
                            rs = c.V0; rt = c.S1; c.V0 = rs + rt; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, rs, rt);
                            rs = c.V0; c.V0 = c.V0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, rs);
                            rs = c.V0; rt = c.S1; c.V0 = rs + rt; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, rs, rt);
                            rs = c.V0; c.V1 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 2, c.V1, rs);
                            rs = c.V1; rt = c.V0; c.V1 = rs - rt; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, rs, rt);
                        }
                    } else {
                        // The chain builds 33, 263, 1053 and 4213, then times 7 gives 29491, and
                        // doubling gives 58982 * S1.
                        rs = c.S1; c.V0 = c.S1 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 5, c.V0, rs);
                        rs = c.V0; rt = c.S1; c.V0 = rs + rt; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, rs, rt);
                        rs = c.V0; c.V0 = c.V0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, rs);
                        rs = c.V0; rt = c.S1; c.V0 = rs - rt; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 17, c.V0, rs, rt);
                        rs = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, rs);
                        rs = c.V0; rt = c.S1; c.V0 = rs + rt; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, rs, rt);
                        rs = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, rs);
                        rs = c.V0; rt = c.S1; c.V0 = rs + rt; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, rs, rt);
                        rs = c.V0; c.V1 = c.V0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 3, c.V1, rs);
                        rs = c.V1; rt = c.V0; c.V1 = rs - rt; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, rs, rt);
                        rs = c.V1; c.V1 = c.V1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, rs);
                    }
                } else {
                    // The chain builds 7, 27, 215, 6881 and 27525, and doubling gives 55050 * S1.
                    rs = c.S1; c.V0 = c.S1 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 3, c.V0, rs);
                    rs = c.V0; rt = c.S1; c.V0 = rs - rt; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 17, c.V0, rs, rt);
                    rs = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, rs);
                    rs = c.V0; rt = c.S1; c.V0 = rs - rt; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 17, c.V0, rs, rt);
                    rs = c.V0; c.V0 = c.V0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, rs);
                    rs = c.V0; rt = c.S1; c.V0 = rs - rt; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 17, c.V0, rs, rt);
                    rs = c.V0; c.V0 = c.V0 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, rs);
                    rs = c.V0; rt = c.S1; c.V0 = rs + rt; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, rs, rt);
                    rs = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, rs);
                    rs = c.V0; rt = c.S1; c.V0 = rs + rt; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, rs, rt);
                    rs = c.V0; c.V1 = c.V0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, rs);
                }
                // Only the tier-two branches that built a product divide it by 65536 here, using
                // the same toward-zero correction for negative values.
                if (scaled) {
                    rs = c.V1; c.S1 = (uint)((int)c.V1 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 3, 16, c.S1, rs);
                    if ((int)c.V1 < 0) {
                        rs = 0u; c.V0 = 65535u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 65535, c.V0, rs);
                        rs = c.V1; rt = c.V0; c.V1 = rs + rt; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, rs, rt);
                        rs = c.V1; c.S1 = (uint)((int)c.V1 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 3, 16, c.S1, rs);
                    }
                }
            }
            // Runs at most five passes. It keeps going while the incremented S4 is below 5 and A0
            // is 0, so it stops at the first accepted candidate. Each pass recomputes the index
            // from the current S1, so a smaller S1 puts the candidate nearer the start record S3.
            do {
                // Interrupts are polled once at the top of every pass, before that pass does any
                // work.
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.S2 + 1776u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 1776u, c.V0);
                rs = c.S1; rt = c.V0; product = (long)(int)rs * (int)rt; c.LO = (uint)product; c.HI = (uint)(product >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(17, 2, c.HI, c.LO, rs, rt, true);
                c.V1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                c.V0 = mem.ReadU32(c.S2 + 1364u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 1364u, c.V0);
                rs = c.V1; rt = c.V0; product = (long)(int)rs * (int)rt; c.LO = (uint)product; c.HI = (uint)(product >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, rs, rt, true);
                c.A1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
                // This uses the same single-step wrap into 0..G-1 as the first index, but the sum
                // is formed inside each arm. The result overwrites 1880, so the stored index
                // always matches the latest candidate.
                if ((int)c.A1 >= 0) {
                    c.V1 = 2148794368u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = mem.ReadU32(c.V1 - 9540u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9540u, c.V1);
                    rs = c.S3; rt = c.A1; c.A1 = rs + rt; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 19, 5, c.A1, rs, rt);
                    rs = c.A1; rt = c.V1; c.V0 = (uint)((int)rs < (int)rt ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 3, c.V0, rs, rt);
                    if (c.V0 == 0u) {
                        rs = c.A1; rt = c.V1; c.A1 = rs - rt; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 3, c.A1, rs, rt);
                    }
                } else {
                    rs = c.S3; rt = c.A1; c.A1 = rs + rt; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 19, 5, c.A1, rs, rt);
                    if ((int)c.A1 < 0) {
                        c.V0 = 2148794368u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = mem.ReadU32(c.V0 - 9540u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9540u, c.V0);
                        rs = c.A1; rt = c.V0; c.A1 = rs + rt; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, rs, rt);
                    }
                }
                mem.WriteU32(c.S2 + 1880u, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S2 + 1880u, c.A1);
                c.V0 = mem.ReadU32(c.S2 + 1880u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 1880u, c.V0);
                c.V1 = 2148794368u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = mem.ReadU32(c.V1 - 9548u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9548u, c.V1);
                rs = c.V0; c.V0 = c.V0 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, rs);
                rs = c.V0; rt = c.V1; c.V0 = rs + rt; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, rs, rt);
                // Copies the record's words at offsets 0, 4 and 8 into the frame at 16–24; they
                // form the base point for the candidate.
                c.T0 = mem.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V0, c.T0);
                c.T1 = mem.ReadU32(c.V0 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V0 + 4u, c.T1);
                c.T2 = mem.ReadU32(c.V0 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V0 + 8u, c.T2);
                mem.WriteU32(c.SP + 16u, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 16u, c.T0);
                mem.WriteU32(c.SP + 20u, c.T1); if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 20u, c.T1);
                mem.WriteU32(c.SP + 24u, c.T2); if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 24u, c.T2);
                c.V0 = mem.ReadU32(c.S2 + 1880u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 1880u, c.V0);
                c.V1 = 2148794368u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = mem.ReadU32(c.V1 - 9548u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9548u, c.V1);
                rs = c.V0; c.V0 = c.V0 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, rs);
                rs = c.V0; rt = c.V1; c.V0 = rs + rt; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, rs, rt);
                // Bytes 18, 19 and 20 of the record are sign-extended and shifted left by 9, then
                // stored at 48–56 as an offset vector. Example: a byte of -3 becomes -1536.
                c.A1 = (uint)(sbyte)mem.ReadU8(c.V0 + 18u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                rs = c.A1; c.A1 = c.A1 << 9; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 9, c.A1, rs);
                mem.WriteU32(c.SP + 48u, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 48u, c.A1);
                c.V0 = mem.ReadU32(c.S2 + 1880u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 1880u, c.V0);
                rs = c.V0; c.V0 = c.V0 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, rs);
                rs = c.V0; rt = c.V1; c.V0 = rs + rt; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, rs, rt);
                c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 19u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                rs = c.V0; c.V0 = c.V0 << 9; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 9, c.V0, rs);
                mem.WriteU32(c.SP + 52u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 52u, c.V0);
                c.V0 = mem.ReadU32(c.S2 + 1880u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 1880u, c.V0);
                rs = c.V0; c.V0 = c.V0 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, rs);
                rs = c.V0; rt = c.V1; c.V0 = rs + rt; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, rs, rt);
                c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 20u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                rs = c.V0; c.V0 = c.V0 << 9; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 9, c.V0, rs);
                mem.WriteU32(c.SP + 56u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 56u, c.V0);
                // Each offset component is scaled with fixedmult, using the word at 1816 as A0.
                // The first call relies on A1 still holding the byte-18 value from the shift
                // above. Results go to 32, 36 and V0.
                c.A0 = mem.ReadU32(c.S2 + 1816u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 1816u, c.A0);
                c.RA = 2147923996u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                mem.WriteU32(c.SP + 32u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32u, c.V0);
                c.A0 = mem.ReadU32(c.S2 + 1816u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 1816u, c.A0);
                c.A1 = mem.ReadU32(c.SP + 52u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 52u, c.A1);
                c.RA = 2147924016u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                mem.WriteU32(c.SP + 36u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 36u, c.V0);
                c.A0 = mem.ReadU32(c.S2 + 1816u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 1816u, c.A0);
                c.A1 = mem.ReadU32(c.SP + 56u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 56u, c.A1);
                c.RA = 2147924036u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                // Adding the base point makes frame 32–40 hold base plus scaled offset. The
                // address of that point goes in A0 and the start index S3 in A1 for
                // AIPhysic_CalculateRoadPosition, which returns a position in V0.
                rs = c.SP; c.A0 = c.SP + 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 32, c.A0, rs);
                c.V1 = mem.ReadU32(c.SP + 32u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 32u, c.V1);
                c.A2 = mem.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 16u, c.A2);
                c.A3 = mem.ReadU32(c.SP + 24u); if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 24u, c.A3);
                c.A1 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                mem.WriteU32(c.SP + 40u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 40u, c.V0);
                rs = c.V1; rt = c.A2; c.V1 = rs + rt; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 6, c.V1, rs, rt);
                mem.WriteU32(c.SP + 32u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 32u, c.V1);
                c.V1 = mem.ReadU32(c.SP + 36u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 36u, c.V1);
                c.A2 = mem.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 20u, c.A2);
                rs = c.V0; rt = c.A3; c.V0 = rs + rt; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, rs, rt);
                mem.WriteU32(c.SP + 40u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 40u, c.V0);
                rs = c.V1; rt = c.A2; c.V1 = rs + rt; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 6, c.V1, rs, rt);
                mem.WriteU32(c.SP + 36u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 36u, c.V1);
                c.RA = 2147924096u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                AIPhysic_CalculateRoadPosition__FP8coorddefi(c, m);
                c.A0 = 2148794368u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A0 = mem.ReadU32(c.A0 - 9548u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 9548u, c.A0);
                // The returned position is compared with the widths of the start record S3, not
                // the candidate record, using byte 31 with the low nibble and byte 30 with the
                // high nibble.
                rs = c.S3; c.V1 = c.S3 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 19, 5, c.V1, rs);
                rs = c.V1; rt = c.A0; c.A1 = rs + rt; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 3, 4, c.A1, rs, rt);
                c.A0 = mem.ReadU8(c.A1 + 31u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                c.A2 = mem.ReadU8(c.A1 + 29u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                rs = c.A0; c.A0 = c.A0 << 15; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 15, c.A0, rs);
                rs = c.A2; c.V1 = c.A2 & 15u; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 6, 15, c.V1, rs);
                rs = c.A0; rt = c.V1; product = (long)(int)rs * (int)rt; c.LO = (uint)product; c.HI = (uint)(product >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 3, c.HI, c.LO, rs, rt, true);
                c.A0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                c.T0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                // checkLanes is set when the position exceeds the first width and the word at 1396
                // is below it. It is also set when the position is below minus the second width
                // and below the word at 1396.
                rs = c.T0; rt = c.A0; c.V0 = (uint)((int)rs < (int)rt ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 4, c.V0, rs, rt);
                bool checkLanes = false;
                if (c.V0 != 0u) {
                    c.V0 = mem.ReadU32(c.S2 + 1396u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 1396u, c.V0);
                    rs = c.V0; rt = c.A0; c.V0 = (uint)((int)rs < (int)rt ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, rs, rt);
                    checkLanes = c.V0 != 0u;
                }
                if (!checkLanes) {
                    c.V0 = mem.ReadU8(c.A1 + 30u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    rs = c.A2; c.V1 = c.A2 >> 4; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 6, 4, c.V1, rs);
                    rs = c.V0; c.V0 = c.V0 << 15; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 15, c.V0, rs);
                    rs = c.V0; rt = c.V1; product = (long)(int)rs * (int)rt; c.LO = (uint)product; c.HI = (uint)(product >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, rs, rt, true);
                    c.T0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                    rs = 0u; rt = c.T0; c.V0 = rs - rt; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 8, c.V0, rs, rt);
                    rs = c.A0; rt = c.V0; c.V0 = (uint)((int)rs < (int)rt ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, rs, rt);
                    if (c.V0 != 0u) {
                        c.V0 = mem.ReadU32(c.S2 + 1396u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 1396u, c.V0);
                        rs = c.A0; rt = c.V0; c.V0 = (uint)((int)rs < (int)rt ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, rs, rt);
                        checkLanes = c.V0 != 0u;
                    }
                }
                // S0 is +1 when the position is at or above the word at 1396, and -1 otherwise.
                // Two lanes are tested in turn: the one at word1396 + S0 * 0x80000, then the one
                // at word1396 + S0 * 0x40000. A0 ends at 1 only if both are drivable, and the
                // second test is skipped when the first fails.
                if (checkLanes) {
                    c.V1 = mem.ReadU32(c.S2 + 1396u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 1396u, c.V1);
                    rs = c.A0; rt = c.V1; c.V0 = (uint)((int)rs < (int)rt ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, rs, rt);
                    c.S0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                    if (c.V0 != 0u) {
                        c.S0 = uint.MaxValue; if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                    }
                    c.A0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                    rs = c.S0; c.A1 = c.S0 << 19; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 16, 19, c.A1, rs);
                    rs = c.V1; rt = c.A1; c.A1 = rs + rt; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 3, 5, c.A1, rs, rt);
                    c.RA = 2147924268u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    AIWorld_LaneIndex__Fii(c, m);
                    c.A0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                    c.A1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                    c.RA = 2147924280u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    AIWorld_IsDriveableLane__Fii(c, m);
                    c.A0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                    if (c.V0 == 0u) {
                        c.A0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    } else {
                        c.V0 = mem.ReadU32(c.S2 + 1396u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 1396u, c.V0);
                        rs = c.S0; c.A1 = c.S0 << 18; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 16, 18, c.A1, rs);
                        rs = c.V0; rt = c.A1; c.A1 = rs + rt; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 5, c.A1, rs, rt);
                        c.RA = 2147924304u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        AIWorld_LaneIndex__Fii(c, m);
                        c.A0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                        c.A1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                        c.RA = 2147924316u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        AIWorld_IsDriveableLane__Fii(c, m);
                        rs = 0u; rt = c.V0; c.A0 = (uint)(rs < rt ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltu(4, 0, 2, c.A0, rs, rt);
                    }
                } else {
                    // A position within both widths, or a failed side condition, accepts the
                    // candidate directly.
                    c.A0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                }
                // S4 counts the passes. S1 is multiplied by 52428 (chain 3, 51, 13107, times 4)
                // and divided by 65536 toward zero. Example: 20 becomes 15, then 11, 8 and 6.
                rs = c.S4; c.S4 = c.S4 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 1, c.S4, rs);
                rs = c.S1; c.V0 = c.S1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 1, c.V0, rs);
                rs = c.V0; rt = c.S1; c.V0 = rs + rt; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, rs, rt);
                rs = c.V0; c.V1 = c.V0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, rs);
                rs = c.V0; rt = c.V1; c.V0 = rs + rt; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, rs, rt);
                rs = c.V0; c.V1 = c.V0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 8, c.V1, rs);
                rs = c.V0; rt = c.V1; c.V0 = rs + rt; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, rs, rt);
                rs = c.V0; c.S1 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 2, 2, c.S1, rs);
                c.V0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
                if ((int)c.S1 < 0) {
                    rs = 0u; c.V0 = 65535u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 65535, c.V0, rs);
                    rs = c.S1; rt = c.V0; c.V0 = rs + rt; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, rs, rt);
                }
                rs = c.V0; c.S1 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 2, 16, c.S1, rs);
                // V1 is preset to 4 and replaced by S1 only when S1 is at least 4, so S1 never
                // falls below 4 after a pass. For example, 4 shrinks to 3 and is raised back to 4.
                c.V1 = 4u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                rs = c.S1; rt = c.V1; c.V0 = (uint)((int)rs < (int)rt ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 3, c.V0, rs, rt);
                if (c.V0 != 0u) {
                    rs = c.S4; c.V0 = (uint)((int)c.S4 < 5 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 20, 5, c.V0, rs);
                } else {
                    rs = c.S4; c.V0 = (uint)((int)c.S4 < 5 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 20, 5, c.V0, rs);
                    c.V1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 17, c.V1);
                }
                c.S1 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 3, c.S1);
            } while (c.V0 != 0u && c.A0 == 0u);
            // After the loop, the last candidate point, whether it was accepted or came from the
            // fifth pass, minus the words at 160, 164 and 168 is stored at 1744, 1748 and 1752.
            // Each subtraction wraps at 32 bits.
            c.V0 = mem.ReadU32(c.SP + 32u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 32u, c.V0);
            c.V1 = mem.ReadU32(c.S2 + 160u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 160u, c.V1);
            rs = c.V0; rt = c.V1; c.V0 = rs - rt; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, rs, rt);
            mem.WriteU32(c.S2 + 1744u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 1744u, c.V0);
            c.V0 = mem.ReadU32(c.SP + 36u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 36u, c.V0);
            c.V1 = mem.ReadU32(c.S2 + 164u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 164u, c.V1);
            rs = c.V0; rt = c.V1; c.V0 = rs - rt; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, rs, rt);
            mem.WriteU32(c.S2 + 1748u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 1748u, c.V0);
            c.V0 = mem.ReadU32(c.SP + 40u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 40u, c.V0);
            c.V1 = mem.ReadU32(c.S2 + 168u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 168u, c.V1);
            rs = c.V0; rt = c.V1; c.V0 = rs - rt; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, rs, rt);
            mem.WriteU32(c.S2 + 1752u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 1752u, c.V0);
        }
        // Both the targeted and computed paths reach this point. RA and S0–S4 are reloaded from
        // the offsets they were saved at, and the 88-byte frame is released.
        c.RA = mem.ReadU32(c.SP + 84u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 84u, c.RA);
        c.S4 = mem.ReadU32(c.SP + 80u); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 80u, c.S4);
        c.S3 = mem.ReadU32(c.SP + 76u); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 76u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 72u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 68u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 64u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64u, c.S0);
        rs = c.SP; c.SP = c.SP + 88u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 88, c.SP, rs);
    }
}
