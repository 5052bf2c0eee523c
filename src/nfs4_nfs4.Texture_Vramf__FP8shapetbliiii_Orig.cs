/*
 * Walks a chain of records that starts at the first argument. For each record whose type byte,
 * ignoring bit 3, is 35 or in 64–67, it writes two 12-bit coordinates into the record's word at
 * offset 12, sets bit 3 of the type byte, builds a four-halfword rectangle on the stack, and
 * passes that rectangle and the record's payload at offset 16 to Texture_LoadImage. Type 35 uses
 * the fourth and fifth arguments and a height of 1. Types 64–67 use the second and third
 * arguments, and their width is scaled by shapedepth's result. The companion method routes
 * Texture_Vramcf through hook slot 1622.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static unsafe partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Texture_Vramf__FP8shapetbliiii_Orig(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            uint prev = c.SP;
            // The 80-byte frame holds the saved RA and S0–S7 at offsets 40–72, and a scratch
            // rectangle at offsets 16–23 that is handed to Texture_LoadImage.
            c.SP -= 80u;
            // Each Pgxp call mirrors the operation just before it, and runs only while CPU
            // tracking is on; keep each one beside its operation if the code is reordered.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-80), c.SP, prev);
            mem.WriteU32(c.SP + 60u, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 60u, c.S5);
            // Under the MIPS calling convention the fifth argument sits at the caller's SP+16,
            // which is SP+96 once this 80-byte frame is allocated.
            c.S5 = mem.ReadU32(c.SP + 96u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 96u, c.S5);
            mem.WriteU32(c.SP + 40u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 40u, c.S0);
            // The incoming arguments move into saved registers so they survive the calls: A0 (the
            // current record) goes to S0, A1 to S3, A2 to S4 and A3 to S1.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            mem.WriteU32(c.SP + 52u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 52u, c.S3);
            c.S3 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 5, c.S3);
            mem.WriteU32(c.SP + 56u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 56u, c.S4);
            c.S4 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 6, c.S4);
            mem.WriteU32(c.SP + 44u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 44u, c.S1);
            c.S1 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 7, c.S1);
            mem.WriteU32(c.SP + 72u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 72u, c.RA);
            mem.WriteU32(c.SP + 68u, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 68u, c.S7);
            mem.WriteU32(c.SP + 64u, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 64u, c.S6);
            mem.WriteU32(c.SP + 48u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 48u, c.S2);
            // A null list pointer skips the whole loop, so the function only restores registers
            // and returns.
            if (c.S0 != 0u) {
                // 0xFFFFF000 keeps the upper 20 bits of the offset-12 word and clears the 12 bits
                // that receive the first coordinate.
                c.S2 = 4294963200u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                // Both second coordinates are precomputed as their low 12 bits shifted into bits
                // 16–27. For example, S4 = 500 (0x1F4) gives S7 = 0x01F40000.
                c.V0 = c.S4 & 4095u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 20, (ushort)4095, c.V0, c.S4);
                c.S7 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(23, 2, 16, c.S7, c.V0);
                c.V0 = c.S5 & 4095u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 21, (ushort)4095, c.V0, c.S5);
                c.S6 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(22, 2, 16, c.S6, c.V0);
                do {
                    // Interrupts are polled once per record, so a long chain still lets pending
                    // interrupts run.
                    Interrupts.Poll(c, mem);
                    c.V0 = mem.ReadU8(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    // Masking with 247 clears bit 3, the bit this loop sets on handled records, so
                    // a record that is already marked still matches (43 is treated as 35).
                    c.V1 = c.V0 & 247u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, (ushort)247, c.V1, c.V0);
                    c.V0 = 35u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    bool load = false;
                    // Type 35 is the only case that does not need shapedepth; its rectangle is
                    // always one row high.
                    if (c.V1 == c.V0) {
                        prev = c.V0;
                        c.V0 = c.V1 < prev ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 3, 2, c.V0, c.V1, prev);
                        // 0xF0000000 ORed with 0xFFFF gives 0xF000FFFF, which clears bits 16–27
                        // before the second coordinate is ORed in.
                        c.A2 = 4026531840u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                        // A negative fourth argument leaves type-35 records unmarked and unloaded,
                        // but the walk still moves on to the next record.
                        if ((int)c.S1 >= 0) {
                            prev = c.A2;
                            c.A2 = c.A2 | 65535u;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, (ushort)65535, c.A2, prev);
                            c.A0 = c.SP + 16u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, c.SP);
                            c.A1 = c.S0 + 16u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, (short)16, c.A1, c.S0);
                            // The offset-12 word keeps bits 12–15 and 28–31 and takes its new low
                            // 12 bits from S1 and bits 16–27 from S5. For example, word 0xA1234567
                            // with S1 = 0x100 and S5 = 0x1E0 becomes 0xA1234100, then 0xA0004100,
                            // and finally 0xA1E04100.
                            c.V0 = mem.ReadU32(c.S0 + 12u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 12u, c.V0);
                            c.V1 = c.S1 & 4095u;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 17, (ushort)4095, c.V1, c.S1);
                            prev = c.V0;
                            c.V0 = c.V0 & c.S2;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 18, c.V0, prev, c.S2);
                            prev = c.V0;
                            c.V0 = c.V0 | c.V1;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, prev, c.V1);
                            prev = c.V0;
                            c.V0 = c.V0 & c.A2;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 6, c.V0, prev, c.A2);
                            c.V1 = mem.ReadU8(c.S0);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            prev = c.V0;
                            c.V0 = c.V0 | c.S6;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 22, c.V0, prev, c.S6);
                            mem.WriteU32(c.S0 + 12u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 12u, c.V0);
                            prev = c.V1;
                            c.V1 = c.V1 | 8u;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)8, c.V1, prev);
                            // Setting bit 3 marks the record as handled; the bit is ignored by the
                            // type test at the top of the loop.
                            mem.WriteU8(c.S0, unchecked((byte)(c.V1)));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0, c.V1);
                            // Rectangle for type 35: the first two halfwords are the fourth and
                            // fifth arguments, the width is the record's halfword at offset 4, and
                            // the height is 1.
                            mem.WriteU16(c.SP + 16u, unchecked((ushort)(c.S1)));
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 16u, c.S1);
                            mem.WriteU16(c.SP + 18u, unchecked((ushort)(c.S5)));
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(21, c.SP + 18u, c.S5);
                            c.V1 = mem.ReadU16(c.S0 + 4u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 4u, c.V1);
                            c.V0 = 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            mem.WriteU16(c.SP + 22u, unchecked((ushort)(c.V0)));
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                            mem.WriteU16(c.SP + 20u, unchecked((ushort)(c.V1)));
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20u, c.V1);
                            load = true;
                        }
                    } else {
                        // Types below 35 fall through with no load; only 64–67 remain to be
                        // handled in this branch.
                        prev = c.V0;
                        c.V0 = c.V1 < prev ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 3, 2, c.V0, c.V1, prev);
                        bool belowRange = c.V0 != 0u;
                        c.V0 = c.V1 < 68u ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)68, c.V0, c.V1);
                        // A type at or above 68 fails belowLimit, and a type in 36–63 fails the
                        // later test against 64, so only 64–67 reach the load.
                        if (!belowRange) {
                            bool belowLimit = c.V0 != 0u;
                            c.V0 = c.V1 < 64u ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)64, c.V0, c.V1);
                            if (belowLimit) {
                                c.A1 = 4026531840u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                                // A V0 of zero means the type is at least 64; together with
                                // belowLimit this selects 64–67.
                                if (c.V0 == 0u) {
                                    prev = c.A1;
                                    c.A1 = c.A1 | 65535u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, (ushort)65535, c.A1, prev);
                                    c.A0 = c.S0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                    // This is the same rewrite of the offset-12 word as for type
                                    // 35, but it uses the second argument for bits 0–11 and the
                                    // third argument (via S7) for bits 16–27.
                                    c.V0 = mem.ReadU32(c.A0 + 12u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 12u, c.V0);
                                    c.V1 = c.S3 & 4095u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 19, (ushort)4095, c.V1, c.S3);
                                    prev = c.V0;
                                    c.V0 = c.V0 & c.S2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 18, c.V0, prev, c.S2);
                                    prev = c.V0;
                                    c.V0 = c.V0 | c.V1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, prev, c.V1);
                                    prev = c.V0;
                                    c.V0 = c.V0 & c.A1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 5, c.V0, prev, c.A1);
                                    c.V1 = mem.ReadU8(c.S0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                    prev = c.V0;
                                    c.V0 = c.V0 | c.S7;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 23, c.V0, prev, c.S7);
                                    mem.WriteU32(c.S0 + 12u, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 12u, c.V0);
                                    prev = c.V1;
                                    c.V1 = c.V1 | 8u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)8, c.V1, prev);
                                    mem.WriteU8(c.S0, unchecked((byte)(c.V1)));
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0, c.V1);
                                    // The rectangle's first two halfwords come from the second and
                                    // third arguments.
                                    mem.WriteU16(c.SP + 16u, unchecked((ushort)(c.S3)));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 16u, c.S3);
                                    mem.WriteU16(c.SP + 18u, unchecked((ushort)(c.S4)));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP + 18u, c.S4);
                                    // shapedepth is called with the record pointer in A0, and its
                                    // V0 result is the multiplier applied to the width below.
                                    c.RA = 2148403288u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    shapedepth(c, mem);
                                    // The width halfword at offset 4 is sign-extended, so the
                                    // multiply is signed.
                                    c.V1 = (uint)(short)mem.ReadU16(c.S0 + 4u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 4u, c.V1);
                                    // Only LO, the low 32 bits of the signed product, is used; HI
                                    // is set just to match the multiply's full effect.
                                    long product = (long)(int)c.V1 * (long)(int)c.V0;
                                    c.LO = unchecked((uint)product);
                                    c.HI = unchecked((uint)(product >> 32));
                                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, true);
                                    c.V1 = c.LO;
                                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                                    // This computes (width*depth + 15) / 16 with C-style signed
                                    // division. For a non-negative sum it rounds up; for example,
                                    // 20 × 4 = 80 gives 95 >> 4 = 5. For a negative sum, 30 is
                                    // added instead, so the shift truncates toward zero. For
                                    // example, -20 gives -5, which is negative, so -20 + 30 = 10
                                    // and 10 >> 4 = 0, matching (-5)/16.
                                    c.V0 = c.V1 + 15u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)15, c.V0, c.V1);
                                    bool negative = (int)c.V0 < 0;
                                    c.A0 = c.SP + 16u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, c.SP);
                                    if (negative) {
                                        c.V0 = c.V1 + 30u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)30, c.V0, c.V1);
                                    }
                                    prev = c.V0;
                                    c.V0 = unchecked((uint)((int)c.V0 >> 4));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, prev);
                                    mem.WriteU16(c.SP + 20u, unchecked((ushort)(c.V0)));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                                    // The rectangle's height is the record's halfword at offset 6,
                                    // copied unchanged.
                                    c.V0 = mem.ReadU16(c.S0 + 6u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 6u, c.V0);
                                    // The payload passed for loading starts 16 bytes into the
                                    // record, just past its header fields.
                                    c.A1 = c.S0 + 16u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, (short)16, c.A1, c.S0);
                                    mem.WriteU16(c.SP + 22u, unchecked((ushort)(c.V0)));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                                    load = true;
                                }
                            }
                        }
                    }
                    // Both branches that set load leave A0 pointing at the stack rectangle and A1
                    // at the record's offset-16 data, which are the arguments Texture_LoadImage
                    // reads.
                    if (load) {
                        c.RA = 2148403436u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        Texture_LoadImage__FP4RECTPUl(c, mem);
                    }
                    // The record's first word carries the type in its low byte and, in bits 8–31,
                    // a signed byte offset from this record to the next one; a zero offset ends
                    // the chain. For example, 0x00012043 means the next record is 288 bytes ahead
                    // and the type byte is 0x43.
                    c.V1 = mem.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
                    c.V0 = 4294967040u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    prev = c.V0;
                    c.V0 = c.V1 & c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 2, c.V0, c.V1, prev);
                    bool hasNext = c.V0 != 0u;
                    // The arithmetic shift keeps the offset's sign, so a next record can lie
                    // before the current one.
                    c.V0 = unchecked((uint)((int)c.V1 >> 8));
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 8, c.V0, c.V1);
                    if (hasNext) {
                        c.A0 = c.S0 + c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 2, c.A0, c.S0, c.V0);
                    } else {
                        c.A0 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    }
                    c.S0 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
                } while (c.S0 != 0u);
            }
            // The saved RA and S0–S7 are restored from the same frame slots they were stored in,
            // and SP is returned to its value on entry.
            c.RA = mem.ReadU32(c.SP + 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 72u, c.RA);
            c.S7 = mem.ReadU32(c.SP + 68u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 68u, c.S7);
            c.S6 = mem.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 64u, c.S6);
            c.S5 = mem.ReadU32(c.SP + 60u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 60u, c.S5);
            c.S4 = mem.ReadU32(c.SP + 56u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 56u, c.S4);
            c.S3 = mem.ReadU32(c.SP + 52u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 52u, c.S3);
            c.S2 = mem.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 48u, c.S2);
            c.S1 = mem.ReadU32(c.SP + 44u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 44u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 40u, c.S0);
            prev = c.SP;
            c.SP = c.SP + 80u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)80, c.SP, prev);
        }

        /// <summary>
        /// If hook slot 1622 holds a handler, it runs instead and the method returns; otherwise
        /// Texture_Vramcf__FP8shapetbliiii_Orig runs with the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1622)]
        public static void Texture_Vramcf__FP8shapetbliiii(CpuContext c, IMemory m) {
            var slot = __HookSlots[1622];
            if (slot != null) { slot(c, m); return; }
            Texture_Vramcf__FP8shapetbliiii_Orig(c, m);
        }

    }
}
