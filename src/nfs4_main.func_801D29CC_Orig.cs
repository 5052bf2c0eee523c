/*
 * Builds a destination block at A0 from a source record at A1, working on the emulated MIPS
 * register context and memory. Four helper calls turn source fields into the words stored at
 * destination offsets 4 through 16. Those fields are the halfword pairs at offsets 0/2, their sums
 * with offsets 4/6, the pair at 8/10, and the bytes and halfword at 20–23. A pointer to source
 * offset 12 then fills offset 20, and a fixed word goes at offset 24. When the source byte at
 * offset 24 is nonzero, three more words at offsets 28–36 are built from a clamped copy of the
 * first four halfwords and the bytes at 25–27, and the byte at destination offset 3 records how
 * many words were written from offset 4 on (6 or 9). With Pgxp.CpuTracking set, every step is also
 * reported to PgxpCpu so precision tracking follows the same registers and memory.
 */
using RecompOne;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_main {

    /// <summary>
    /// Expects the destination pointer in A0 and the source pointer in A1. S0, S1, RA and SP are
    /// restored before returning, so callers see only the memory writes and V0, which is left
    /// holding the word count stored at destination offset 3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801D29CC_Orig(CpuContext c, IMemory m) {
        // The cast requires the IMemory passed in to be a PSMemory; any other implementation makes
        // it throw InvalidCastException before anything is written.
        PSMemory b = (PSMemory)m;
        uint temp_sp;

        // temp_sp and the other temp_ locals hold a register's value from before the operation,
        // because the Pgxp calls need both the old and the new value.
        temp_sp = c.SP;
        // Opens a 40-byte frame. Offsets 24, 28 and 32 save S0, S1 and RA, and offsets 16–23 are
        // used later as scratch for four halfwords. The Pgxp calls use MIPS register numbers: 29
        // SP, 16 S0, 17 S1, 31 RA, 2–3 V0–V1, 4–7 A0–A3, 8 T0.
        c.SP = c.SP - 40u; if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-40, c.SP, temp_sp);
        b.WriteU32( c.SP + 24u, c.S0); if(Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
        // S0 keeps the source pointer and S1 the destination pointer across all the helper calls,
        // which is why their incoming values are saved first.
        c.S0 = c.A1; if(Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        b.WriteU32( c.SP + 28u, c.S1); if(Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
        c.S1 = c.A0; if(Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        b.WriteU32( c.SP + 32u, c.RA); if(Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32u, c.RA);
        // The first two source halfwords are passed sign-extended as the two arguments of
        // func_801D2C5C.
        c.A0 = (uint)(short)b.ReadU16( c.S0); if(Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0, c.A0);
        c.A1 = (uint)(short)b.ReadU16( c.S0 + 2u); if(Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 + 2u, c.A1);
        // RA is overwritten before every call, which is why its incoming value was saved at SP+32
        // and is reloaded at the end.
        c.RA = 2149394932u; if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_801D2C5C(c, m);
            // Each helper returns its result in V0, which is stored into the destination right
            // after the call, before V0 is reused.
            b.WriteU32( c.S1 + 4u, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 4u, c.V0);
        // Sets up the second call: A0 becomes halfword 0 plus halfword 4 minus one, and A1 becomes
        // halfword 2 plus halfword 6 minus one. For example, 10 and 20 give 29.
        c.A0 = b.ReadU16( c.S0 + 4u); if(Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0 + 4u, c.A0);
        c.V0 = b.ReadU16( c.S0); if(Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
        c.A1 = b.ReadU16( c.S0 + 2u); if(Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 + 2u, c.A1);
        uint temp_v0 = c.A0;
        uint temp_v0_2 = c.V0;
        c.A0 = temp_v0 + temp_v0_2; if(Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, temp_v0, temp_v0_2);
        temp_sp = c.A0;
        c.A0 = c.A0 - 1u; if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)-1, c.A0, temp_sp);
        temp_sp = c.A0;
        // Shifting left 16 and then arithmetic right 16 keeps only the low 16 bits as a signed
        // value. A sum that spills past 16 bits, such as 0x1FFFF, therefore becomes -1.
        c.A0 = c.A0 << 16; if(Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, temp_sp);
        c.V0 = b.ReadU16( c.S0 + 6u); if(Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 6u, c.V0);
        temp_sp = c.A0;
        c.A0 = (uint)((int)c.A0 >> 16); if(Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, temp_sp);
        temp_v0 = c.A1;
        temp_v0_2 = c.V0;
        c.A1 = temp_v0 + temp_v0_2; if(Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, temp_v0, temp_v0_2);
        temp_sp = c.A1;
        c.A1 = c.A1 - 1u; if(Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-1, c.A1, temp_sp);
        temp_sp = c.A1;
        c.A1 = c.A1 << 16; if(Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, temp_sp);
        temp_sp = c.A1;
        c.A1 = (uint)((int)c.A1 >> 16); if(Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, temp_sp);
        c.RA = 2149394988u; if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_801D2CF4(c, m);
            b.WriteU32( c.S1 + 8u, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 8u, c.V0);
        // Source halfwords 8 and 10, sign-extended, go to func_801D2D8C, and its result fills
        // destination offset 12.
        c.A0 = (uint)(short)b.ReadU16( c.S0 + 8u); if(Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0 + 8u, c.A0);
        c.A1 = (uint)(short)b.ReadU16( c.S0 + 10u); if(Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 + 10u, c.A1);
        c.RA = 2149395008u; if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_801D2D8C(c, m);
            b.WriteU32( c.S1 + 12u, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 12u, c.V0);
        // Byte loads carry no precision data, so tracking only invalidates the target register
        // instead of recording a load.
        c.A0 = b.ReadU8( c.S0 + 23u); if(Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
        c.A1 = b.ReadU8( c.S0 + 22u); if(Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        c.A2 = b.ReadU16( c.S0 + 20u); if(Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S0 + 20u, c.A2);
        c.RA = 2149395032u; if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_801D2C3C(c, m);
            temp_sp = c.S0;
        // func_801D2DA8 receives the address of source offset 12 rather than any value loaded from
        // it. The previous result is stored after A0 is set because the two steps are independent.
        c.A0 = c.S0 + 12u; if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, (short)12, c.A0, temp_sp);
        b.WriteU32( c.S1 + 16u, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 16u, c.V0);
        c.RA = 2149395044u; if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_801D2DA8(c, m);
            b.WriteU32( c.S1 + 20u, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 20u, c.V0);
        // Destination offset 24 always gets this fixed word, whatever the source holds.
        c.V0 = 3858759680u; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        b.WriteU32( c.S1 + 24u, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 24u, c.V0);
        // Source byte 24 decides whether the three extra words are appended. When it is zero, T0
        // stays 7 and the count byte becomes 6.
        c.V0 = b.ReadU8( c.S0 + 24u); if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 == 0u) {
            // T0 is the index of the next free destination word; word n lives at destination +
            // 4*n, so 7 is offset 28.
            c.T0 = 7u; if(Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
        } else {
            c.T0 = 7u; if(Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
            // Copies source halfwords 0, 2, 4 and 6 into the frame scratch at SP+16..22, so they
            // can be clamped and adjusted without touching the source.
            c.V0 = b.ReadU16( c.S0); if(Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
            b.WriteU16( c.SP + 16u, (ushort)c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 16u, c.V0);
            c.V0 = b.ReadU16( c.S0 + 2u); if(Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 2u, c.V0);
            b.WriteU16( c.SP + 18u, (ushort)c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 18u, c.V0);
            c.A0 = b.ReadU16( c.S0 + 4u); if(Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0 + 4u, c.A0);
            b.WriteU16( c.SP + 20u, (ushort)c.A0); if(Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 20u, c.A0);
            c.V0 = b.ReadU16( c.S0 + 6u); if(Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 6u, c.V0);
            b.WriteU16( c.SP + 22u, (ushort)c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
            // Clamps the halfword copied to SP+20 into the range 0 to limit-1. The limit is the
            // signed halfword at 2149384192+27028. For example, with a limit of 320, -5 becomes 0,
            // 400 becomes 319 and 100 stays 100.
            uint temp_a0 = c.A0;
            c.V0 = c.A0 << 16; if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, temp_a0);
            temp_v0 = c.V0;
            c.V1 = (uint)((int)c.V0 >> 16); if(Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 16, c.V1, temp_v0);
            if (((int)c.V1) < 0) {
                c.V0 = 0u; if(Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            } else {
                c.V0 = 0u; if(Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                c.V0 = 2149384192u; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = (uint)(short)b.ReadU16( c.V0 + 27028u); if(Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 27028u, c.V0);
                temp_sp = c.V0;
                c.V0 = c.V0 - 1u; if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-1, c.V0, temp_sp);
                temp_a0 = c.V0;
                temp_v0 = c.V1;
                // The comparison uses signed values on both sides, so a negative limit would make
                // every nonnegative input take the limit-1 branch.
                c.V0 = (uint)(((int)temp_a0 < (int)temp_v0) ? 1 : 0); if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, temp_a0, temp_v0);
                c.V1 = 2149384192u; if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = b.ReadU16( c.V1 + 27028u); if(Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 + 27028u, c.V1);
                if (c.V0 != 0u) {
                    temp_sp = c.V1;
                    c.V0 = c.V1 - 1u; if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)-1, c.V0, temp_sp);
                } else {
                    temp_v0_2 = c.V1;
                    c.V0 = c.V1 - 1u; if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)-1, c.V0, temp_v0_2);
                    // A0 still holds the unclamped halfword, so an in-range value is stored back
                    // unchanged.
                    c.V0 = c.A0; if(Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
                }
            }
            // Applies the same clamp to the halfword at SP+22, this time against the global
            // halfword at offset 27030, just after the first limit.
            c.V1 = (uint)(short)b.ReadU16( c.SP + 22u); if(Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 22u, c.V1);
            c.A0 = b.ReadU16( c.SP + 22u); if(Pgxp.CpuTracking) PgxpCpu.Lh(4, c.SP + 22u, c.A0);
            if (((int)c.V1) < 0) {
                b.WriteU16( c.SP + 20u, (ushort)c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                c.V0 = 0u; if(Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            } else {
                b.WriteU16( c.SP + 20u, (ushort)c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                c.V0 = 2149384192u; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = (uint)(short)b.ReadU16( c.V0 + 27030u); if(Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 27030u, c.V0);
                temp_sp = c.V0;
                c.V0 = c.V0 - 1u; if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-1, c.V0, temp_sp);
                temp_a0 = c.V0;
                temp_v0 = c.V1;
                c.V0 = (uint)(((int)temp_a0 < (int)temp_v0) ? 1 : 0); if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, temp_a0, temp_v0);
                c.V1 = 2149384192u; if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = b.ReadU16( c.V1 + 27030u); if(Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 + 27030u, c.V1);
                if (c.V0 != 0u) {
                    temp_sp = c.V1;
                    c.V0 = c.V1 - 1u; if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)-1, c.V0, temp_sp);
                } else {
                    temp_v0_2 = c.V1;
                    c.V0 = c.V1 - 1u; if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)-1, c.V0, temp_v0_2);
                    c.V0 = c.A0; if(Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
                }
            }
            // V1 keeps the copied halfword 0 for the subtraction below. The clamped second value
            // is only stored to SP+22 after this read.
            c.V1 = b.ReadU16( c.SP + 16u); if(Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 16u, c.V1);
            b.WriteU16( c.SP + 22u, (ushort)c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
            temp_sp = c.V1;
            // Chooses between two layouts. useFill is set only when both halfword 0 and the
            // clamped SP+20 value are multiples of 64 (low six bits clear). For example, 128 and
            // 64 select it, while 130 and 64 do not.
            c.V0 = c.V1 & 63u; if(Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)63, c.V0, temp_sp);
            bool useFill = false;
            if (c.V0 != 0u) {
                // Both branches put offset 28 (T0 of 7 times 4) into the register that the chosen
                // path later uses for its first extra word; each path recomputes the other
                // offsets.
                uint temp_t0 = c.T0;
                c.A2 = c.T0 << 2; if(Pgxp.CpuTracking) PgxpCpu.Sll(6, 8, 2, c.A2, temp_t0);
            } else {
                uint temp_t0_2 = c.T0;
                c.A2 = c.T0 << 2; if(Pgxp.CpuTracking) PgxpCpu.Sll(6, 8, 2, c.A2, temp_t0_2);
                c.V0 = b.ReadU16( c.SP + 20u); if(Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 20u, c.V0);
                uint temp_v0_3 = c.V0;
                c.V0 = c.V0 & 63u; if(Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)63, c.V0, temp_v0_3);
                if (c.V0 == 0u) {
                    uint temp_t0_3 = c.T0;
                    c.A1 = c.T0 << 2; if(Pgxp.CpuTracking) PgxpCpu.Sll(5, 8, 2, c.A1, temp_t0_3);
                    useFill = true;
                } else {
                    uint temp_t0_4 = c.T0;
                    c.A1 = c.T0 << 2; if(Pgxp.CpuTracking) PgxpCpu.Sll(5, 8, 2, c.A1, temp_t0_4);
                }
            }
            if (!useFill) {
                uint temp_t0_5 = c.T0;
                // Claims words at offsets 28, 32 and 36 and leaves T0 at 10, which makes the count
                // byte 9.
                c.T0 = c.T0 + 1u; if(Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)1, c.T0, temp_t0_5);
                uint temp_t0_6 = c.T0;
                c.A3 = c.T0 << 2; if(Pgxp.CpuTracking) PgxpCpu.Sll(7, 8, 2, c.A3, temp_t0_6);
                uint temp_t0_7 = c.T0;
                c.T0 = c.T0 + 1u; if(Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)1, c.T0, temp_t0_7);
                uint temp_t0_8 = c.T0;
                c.A1 = c.T0 << 2; if(Pgxp.CpuTracking) PgxpCpu.Sll(5, 8, 2, c.A1, temp_t0_8);
                uint temp_t0_9 = c.T0;
                c.T0 = c.T0 + 1u; if(Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)1, c.T0, temp_t0_9);
                // The copied halfwords at SP+16 and SP+18 are reduced by source halfwords 8 and
                // 10. For example, 100 minus 30 stores 70.
                c.V0 = b.ReadU16( c.S0 + 8u); if(Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 8u, c.V0);
                uint temp_a2 = c.A2;
                uint temp_s1 = c.S1;
                c.A2 = temp_a2 + temp_s1; if(Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 17, c.A2, temp_a2, temp_s1);
                uint temp_v0_3 = c.V1;
                uint temp_v0_4 = c.V0;
                c.V0 = temp_v0_3 - temp_v0_4; if(Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, temp_v0_3, temp_v0_4);
                    b.WriteU16( c.SP + 16u, (ushort)c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 16u, c.V0);
                c.V0 = b.ReadU16( c.SP + 18u); if(Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 18u, c.V0);
                c.V1 = b.ReadU16( c.S0 + 10u); if(Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 10u, c.V1);
                // The word for destination offset 28 is byte 27 shifted left 16, byte 26 shifted
                // left 8 and byte 25, OR'd with the fixed high bits loaded into A0. Bytes 0x11,
                // 0x22 and 0x33 at offsets 25, 26 and 27 give low 24 bits of 0x332211.
                c.A0 = 1610612736u; if(Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                temp_v0_3 = c.V0;
                uint temp_v1 = c.V1;
                c.V0 = temp_v0_3 - temp_v1; if(Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, temp_v0_3, temp_v1);
                    b.WriteU16( c.SP + 18u, (ushort)c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 18u, c.V0);
                c.V0 = b.ReadU8( c.S0 + 27u); if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.V1 = b.ReadU8( c.S0 + 26u); if(Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                uint temp_v0_5 = c.V0;
                c.V0 = c.V0 << 16; if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, temp_v0_5);
                uint temp_v1_2 = c.V1;
                c.V1 = c.V1 << 8; if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, temp_v1_2);
                uint temp_v1_3 = c.V1;
                uint temp_a0_2 = c.A0;
                c.V1 = temp_v1_3 | temp_a0_2; if(Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 4, c.V1, temp_v1_3, temp_a0_2);
                c.A0 = b.ReadU8( c.S0 + 25u); if(Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                temp_v0_3 = c.V0;
                temp_v1 = c.V1;
                c.V0 = temp_v0_3 | temp_v1; if(Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, temp_v0_3, temp_v1);
                temp_v0_5 = c.V0;
                temp_a0_2 = c.A0;
                c.V0 = temp_v0_5 | temp_a0_2; if(Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, temp_v0_5, temp_a0_2);
                    b.WriteU32( c.A2, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2, c.V0);
                // A word load from SP+16 takes the two adjusted halfwords at SP+16 and SP+18
                // together, so one store writes both into destination offset 32. The load from
                // SP+20 likewise carries the clamped pair into offset 36.
                c.V0 = b.ReadU32( c.SP + 16u); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16u, c.V0);
                uint temp_a3 = c.A3;
                temp_s1 = c.S1;
                c.A3 = temp_a3 + temp_s1; if(Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 17, c.A3, temp_a3, temp_s1);
                    b.WriteU32( c.A3, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
                c.V0 = b.ReadU32( c.SP + 20u); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 20u, c.V0);
                uint temp_a1 = c.A1;
                temp_s1 = c.S1;
                c.A1 = temp_a1 + temp_s1; if(Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 17, c.A1, temp_a1, temp_s1);
                    b.WriteU32( c.A1, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
            } else {
                // The fill layout uses the same three slots and byte packing, but with a different
                // fixed value in A0. Its SP+16/18 pair is stored without subtracting source
                // halfwords 8 and 10.
                uint temp_t0_10 = c.T0;
                c.T0 = c.T0 + 1u; if(Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)1, c.T0, temp_t0_10);
                uint temp_t0_11 = c.T0;
                c.A2 = c.T0 << 2; if(Pgxp.CpuTracking) PgxpCpu.Sll(6, 8, 2, c.A2, temp_t0_11);
                uint temp_t0_12 = c.T0;
                c.T0 = c.T0 + 1u; if(Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)1, c.T0, temp_t0_12);
                uint temp_t0_13 = c.T0;
                c.A3 = c.T0 << 2; if(Pgxp.CpuTracking) PgxpCpu.Sll(7, 8, 2, c.A3, temp_t0_13);
                uint temp_t0_14 = c.T0;
                c.T0 = c.T0 + 1u; if(Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)1, c.T0, temp_t0_14);
                uint temp_a1 = c.A1;
                uint temp_s1 = c.S1;
                c.A1 = temp_a1 + temp_s1; if(Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 17, c.A1, temp_a1, temp_s1);
                // Only this constant differs from the other path's packed word; the three source
                // bytes go into the same bit positions.
                c.A0 = 33554432u; if(Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.V0 = b.ReadU8( c.S0 + 27u); if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.V1 = b.ReadU8( c.S0 + 26u); if(Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                uint temp_v0_6 = c.V0;
                c.V0 = c.V0 << 16; if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, temp_v0_6);
                uint temp_v1_4 = c.V1;
                c.V1 = c.V1 << 8; if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, temp_v1_4);
                uint temp_v1_5 = c.V1;
                uint temp_a0_3 = c.A0;
                c.V1 = temp_v1_5 | temp_a0_3; if(Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 4, c.V1, temp_v1_5, temp_a0_3);
                c.A0 = b.ReadU8( c.S0 + 25u); if(Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                uint temp_v0_3 = c.V0;
                uint temp_v1 = c.V1;
                c.V0 = temp_v0_3 | temp_v1; if(Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, temp_v0_3, temp_v1);
                uint temp_v0_5 = c.V0;
                temp_a0_3 = c.A0;
                c.V0 = temp_v0_5 | temp_a0_3; if(Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, temp_v0_5, temp_a0_3);
                b.WriteU32( c.A1, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
                // The unadjusted copies of halfwords 0 and 2 go to offset 32, and the clamped pair
                // from SP+20 goes to offset 36.
                c.V0 = b.ReadU32( c.SP + 16u); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16u, c.V0);
                uint temp_a2 = c.A2;
                temp_s1 = c.S1;
                c.A2 = temp_a2 + temp_s1; if(Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 17, c.A2, temp_a2, temp_s1);
                b.WriteU32( c.A2, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2, c.V0);
                c.V0 = b.ReadU32( c.SP + 20u); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 20u, c.V0);
                uint temp_a3 = c.A3;
                temp_s1 = c.S1;
                c.A3 = temp_a3 + temp_s1; if(Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 17, c.A3, temp_a3, temp_s1);
                b.WriteU32( c.A3, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            }
        }
        uint temp_t0_15 = c.T0;
        // T0 minus one equals the number of words written from destination offset 4 onward: 7-1 =
        // 6 without the extra words and 10-1 = 9 with them. Only the low byte is stored, at offset
        // 3.
        c.V0 = c.T0 - 1u; if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 8, (short)-1, c.V0, temp_t0_15);
            b.WriteU8( c.S1 + 3u, (byte)c.V0); if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 3u, c.V0);
        // The saved registers are reloaded from the frame before SP is moved back, since their
        // slots are addressed relative to the current SP.
        c.RA = b.ReadU32( c.SP + 32u); if(Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32u, c.RA);
        c.S1 = b.ReadU32( c.SP + 28u); if(Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28u, c.S1);
        c.S0 = b.ReadU32( c.SP + 24u); if(Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
        uint temp_sp_2 = c.SP;
        // Releasing the 40 bytes returns SP to its entry value, which also discards the scratch
        // halfwords at SP+16..22.
        c.SP = c.SP + 40u; if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, temp_sp_2);
        return;
    }
}
