/*
 * Converts between a signed integer count and a three-byte packed-decimal (BCD) record, using the
 * emulated registers in CpuContext as arguments and results and guest memory for the bytes.
 * CdIntToPos_Orig takes the count in A0 and a destination address in A1. It adds 150, splits the
 * total into units of 75 and 60, and stores each field as one BCD byte. CdPosToInt_Orig reads such
 * a record at A0 and undoes the same steps, returning the count in V0. CdPosToInt and
 * StCdInterrupt check their hook slot first and run the _Orig body only when no handler is set.
 * Each register write and memory access is followed by a matching PgxpCpu call when
 * Pgxp.CpuTracking is on, so the tracked state stays in step with the real values.
 */
namespace Recompiled {
    using System.Runtime.CompilerServices;
    using RecompOne.Runtime;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Pgxp;
    using RecompOne.Runtime.Modding;
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Writes three BCD bytes to [A1]: byte 0 is the quotient by 60 of the seconds count, byte
        /// 1 is the seconds remainder, byte 2 is the remainder by 75. Example: A0 = 4350 becomes
        /// 4500, which is 60 rem 0, then 1 rem 0, so the bytes are 01 00 00. On return V0 still
        /// holds the destination address.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CdIntToPos_Orig(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException if m is any other IMemory implementation.
            PSMemory psMem = (PSMemory)m;
            // The constant is built in two steps, upper half and then OR of the lower half.
            // Multiplying by it and keeping HI >> 3 gives a signed quotient. The remainder step
            // further down subtracts 75 times that quotient, so this pair performs division by 75.
            c.V1 = 458096640u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, 458096640u); }
            uint u10 = c.V1;
            c.V1 = u10 | 33205u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, 33205, c.V1, u10); }
            uint u13 = c.A0;
            // Adds 150 before splitting. At 75 per unit, 150 is exactly two units, so an input of
            // 0 encodes as 00 02 00.
            c.A0 = c.A0 + 150u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 150, c.A0, u13); }
            uint u17 = (uint)(int)c.A0;
            uint u18 = (uint)(int)c.V1;
            // Emulates a signed 32x32 to 64-bit multiply. LO takes the low word and HI the high
            // word, and only HI is used by the division steps.
            ulong r20 = (ulong)(long)(int)u17 * (ulong)(long)(int)u18;
            c.LO = (uint)r20;
            c.HI = (uint)(r20 >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 3, c.HI, c.LO, u17, u18, true); }
            // Keeps the destination address in V0 because A1 is reused as scratch below. All three
            // stores address through V0.
            c.V0 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 5, c.V0); }
            // Second reciprocal constant. It is negative as a signed value, so the dividend is
            // added back to HI before the shift by 5. The step that derives seconds shows this
            // divides by 60.
            c.A1 = 2290614272u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, 2290614272u); }
            uint u26 = c.A1;
            c.A1 = c.A1 | 34953u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(5, 5, 34953, c.A1, u26); }
            // HI must be read here, before the next multiply overwrites it. Each HI read is placed
            // between its own multiply and the next one.
            c.V1 = c.HI;
            if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(3, c.V1, c.HI); }
            uint u30 = c.V1;
            c.A3 = (uint)((int)c.V1 >> 3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(7, 3, 3, c.A3, u30); }
            uint u33 = c.A0;
            // Shifting right by 31 gives 0 or -1. Subtracting it adds 1 to the quotient for a
            // negative dividend, so division truncates toward zero as in C.
            c.V1 = (uint)((int)c.A0 >> 31);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 4, 31, c.V1, u33); }
            uint u38 = c.A3;
            uint u39 = c.V1;
            c.A3 = u38 - u39;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(7, 7, 3, c.A3, u38, u39); }
            // Starts the division of the total-seconds quotient by 60. Its HI is read into A2
            // further down, with other work placed in between.
            uint u41 = (uint)(int)c.A3;
            uint u42 = (uint)(int)c.A1;
            ulong r44 = (ulong)(long)(int)u41 * (ulong)(long)(int)u42;
            c.LO = (uint)r44;
            c.HI = (uint)(r44 >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(7, 5, c.HI, c.LO, u41, u42, true); }
            // This constant, with HI >> 2 and the sign correction, divides by 10. T1 holds it for
            // three tens-digit splits until T1 is reused for the last HI read.
            c.T1 = 1717960704u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(9, 1717960704u); }
            uint u45 = c.T1;
            c.T1 = c.T1 | 26215u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(9, 9, 26215, c.T1, u45); }
            uint u51 = c.A3;
            // A1 = 5q, then V1 = 16*5q - 5q = 75q. Subtracting this leaves the remainder by 75 in
            // A0, which is 0..74 for a non-negative total.
            c.A1 = c.A3 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 7, 2, c.A1, u51); }
            uint u53 = c.A1;
            uint u55 = c.A3;
            c.A1 = u53 + u55;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 7, c.A1, u53, u55); }
            uint u57 = c.A1;
            c.V1 = c.A1 << 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 5, 4, c.V1, u57); }
            c.A2 = c.HI;
            if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(6, c.A2, c.HI); }
            uint u61 = c.V1;
            uint u62 = c.A1;
            c.V1 = u61 - u62;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 5, c.V1, u61, u62); }
            uint u66 = c.A0;
            uint u67 = c.V1;
            c.A0 = u66 - u67;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 3, c.A0, u66, u67); }
            // Multiplies the remainder by the divide-by-10 constant to get its tens digit.
            uint u70 = (uint)(int)c.A0;
            uint u71 = (uint)(int)c.T1;
            ulong r73 = (ulong)(long)(int)u70 * (ulong)(long)(int)u71;
            c.LO = (uint)r73;
            c.HI = (uint)(r73 >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 9, c.HI, c.LO, u70, u71, true); }
            uint u75 = c.A3;
            c.V1 = (uint)((int)c.A3 >> 31);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 7, 31, c.V1, u75); }
            uint u78 = c.A2;
            uint u79 = c.A3;
            // Adds the dividend back to HI, then shifts right by 5 and applies the sign
            // correction. The result in T0 is the quotient by 60.
            c.T0 = u78 + u79;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(8, 6, 7, c.T0, u78, u79); }
            uint u81 = c.T0;
            c.T0 = (uint)((int)c.T0 >> 5);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(8, 8, 5, c.T0, u81); }
            uint u84 = c.T0;
            uint u85 = c.V1;
            c.T0 = u84 - u85;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(8, 8, 3, c.T0, u84, u85); }
            uint u87 = c.T0;
            // V1 = 15*T0, then shifted left by 2 to give 60*T0. Subtracting it leaves A3 as the
            // seconds remainder.
            c.V1 = c.T0 << 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 8, 4, c.V1, u87); }
            uint u89 = c.V1;
            uint u90 = c.T0;
            c.V1 = u89 - u90;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 8, c.V1, u89, u90); }
            c.A1 = c.HI;
            if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(5, c.A1, c.HI); }
            uint u94 = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, u94); }
            uint u97 = c.A3;
            uint u98 = c.V1;
            c.A3 = u97 - u98;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(7, 7, 3, c.A3, u97, u98); }
            // Starts the tens-digit split of the seconds remainder. Its HI is read into T3 after
            // the frame byte's digits are built.
            uint u100 = (uint)(int)c.A3;
            uint u101 = (uint)(int)c.T1;
            ulong r103 = (ulong)(long)(int)u100 * (ulong)(long)(int)u101;
            c.LO = (uint)r103;
            c.HI = (uint)(r103 >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(7, 9, c.HI, c.LO, u100, u101, true); }
            uint u105 = c.A0;
            c.V1 = (uint)((int)c.A0 >> 31);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 4, 31, c.V1, u105); }
            uint u108 = c.A1;
            // A1 becomes the tens digit. The units digit is the original value minus 10*tens, and
            // A2 = tens*16 + units packs them as BCD. Example: 74 gives 7 and 4, so the byte is
            // 0x74.
            c.A1 = (uint)((int)c.A1 >> 2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 2, c.A1, u108); }
            uint u111 = c.A1;
            uint u112 = c.V1;
            c.A1 = u111 - u112;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(5, 5, 3, c.A1, u111, u112); }
            uint u114 = c.A1;
            c.A2 = c.A1 << 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 5, 4, c.A2, u114); }
            uint u116 = c.A1;
            c.V1 = c.A1 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 5, 2, c.V1, u116); }
            uint u118 = c.V1;
            uint u119 = c.A1;
            c.V1 = u118 + u119;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 5, c.V1, u118, u119); }
            uint u121 = c.V1;
            c.V1 = c.V1 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 1, c.V1, u121); }
            uint u124 = c.A0;
            uint u125 = c.V1;
            c.A0 = u124 - u125;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 3, c.A0, u124, u125); }
            c.T3 = c.HI;
            if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(11, c.T3, c.HI); }
            uint u129 = c.A2;
            uint u130 = c.A0;
            c.A2 = u129 + u130;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 6, 4, c.A2, u129, u130); }
            uint u135 = c.A3;
            c.V1 = (uint)((int)c.A3 >> 31);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 7, 31, c.V1, u135); }
            // The final multiply splits T0 into tens and units. Its HI is read after the seconds
            // byte is stored.
            uint u136 = (uint)(int)c.T0;
            uint u137 = (uint)(int)c.T1;
            ulong r139 = (ulong)(long)(int)u136 * (ulong)(long)(int)u137;
            c.LO = (uint)r139;
            c.HI = (uint)(r139 >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(8, 9, c.HI, c.LO, u136, u137, true); }
            // Stores the remainder by 75 as a BCD byte at offset 2. WriteU8 keeps only the low 8
            // bits of A2.
            psMem.WriteU8(c.V0 + 2u, (byte)c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 2u, c.A2); }
            uint u140 = c.T3;
            c.A0 = (uint)((int)c.T3 >> 2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 11, 2, c.A0, u140); }
            uint u145 = c.A0;
            uint u146 = c.V1;
            c.A0 = u145 - u146;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 3, c.A0, u145, u146); }
            uint u148 = c.A0;
            c.A1 = c.A0 << 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 4, 4, c.A1, u148); }
            uint u150 = c.A0;
            c.V1 = c.A0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 4, 2, c.V1, u150); }
            uint u152 = c.V1;
            uint u153 = c.A0;
            c.V1 = u152 + u153;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 4, c.V1, u152, u153); }
            uint u155 = c.V1;
            c.V1 = c.V1 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 1, c.V1, u155); }
            uint u158 = c.A3;
            uint u159 = c.V1;
            c.A3 = u158 - u159;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(7, 7, 3, c.A3, u158, u159); }
            uint u161 = c.A1;
            uint u162 = c.A3;
            c.A1 = u161 + u162;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 7, c.A1, u161, u162); }
            uint u167 = c.T0;
            c.V1 = (uint)((int)c.T0 >> 31);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 8, 31, c.V1, u167); }
            // Stores the seconds remainder as a BCD byte at offset 1.
            psMem.WriteU8(c.V0 + 1u, (byte)c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 1u, c.A1); }
            c.T1 = c.HI;
            if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(9, c.T1, c.HI); }
            uint u170 = c.T1;
            // T0 is not reduced by any further modulus. Values of 100 or more give a tens digit
            // above 9, and the store keeps only the low 8 bits of tens*16 + units.
            c.A0 = (uint)((int)c.T1 >> 2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 9, 2, c.A0, u170); }
            uint u175 = c.A0;
            uint u176 = c.V1;
            c.A0 = u175 - u176;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 3, c.A0, u175, u176); }
            uint u178 = c.A0;
            c.A1 = c.A0 << 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 4, 4, c.A1, u178); }
            uint u180 = c.A0;
            c.V1 = c.A0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 4, 2, c.V1, u180); }
            uint u182 = c.V1;
            uint u183 = c.A0;
            c.V1 = u182 + u183;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 4, c.V1, u182, u183); }
            uint u185 = c.V1;
            c.V1 = c.V1 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 1, c.V1, u185); }
            uint u188 = c.T0;
            uint u189 = c.V1;
            c.T0 = u188 - u189;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(8, 8, 3, c.T0, u188, u189); }
            uint u191 = c.A1;
            uint u192 = c.T0;
            c.A1 = u191 + u192;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 8, c.A1, u191, u192); }
            // Stores the quotient by 60 at offset 0, so the record reads from the largest unit to
            // the smallest.
            psMem.WriteU8(c.V0 + 0u, (byte)c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 0u, c.A1); }
        }
        /// <summary>
        /// Public entry for the BCD-to-count conversion. A registered handler in slot 2148 replaces
        /// the body entirely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2148)]
        public static void CdPosToInt(CpuContext c, IMemory m) {
            // With a handler present, CdPosToInt_Orig is not run at all.
            var h = __HookSlots[2148]; if (h != null) { h(c, m); return; }
            CdPosToInt_Orig(c, m);
        }
        /// <summary>
        /// Reads bytes 0, 1 and 2 at A0 as BCD values d0, d1 and d2, and returns ((d0*60 + d1)*75 +
        /// d2) - 150 in V0. Example: 00 02 00 gives (0*60 + 2)*75 + 0 - 150 = 0, the inverse of
        /// CdIntToPos_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CdPosToInt_Orig(CpuContext c, IMemory m) {
            PSMemory psMem = (PSMemory)m;
            c.V1 = (uint)psMem.ReadU8(c.A0 + 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.A2 = (uint)psMem.ReadU8(c.A0 + 1u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(6); }
            uint u1 = c.V1;
            // BCD decode: the high nibble times 5 and then times 2 gives tens*10, and the low
            // nibble is added next. Nibbles are not range-checked, so 0x1A decodes to 20.
            c.A1 = c.V1 >> 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(5, 3, 4, c.A1, u1); }
            uint u5 = c.A1;
            c.V0 = c.A1 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 5, 2, c.V0, u5); }
            uint u7 = c.V0;
            uint u8 = c.A1;
            c.V0 = u7 + u8;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 5, c.V0, u7, u8); }
            uint u10 = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, u10); }
            uint u14 = c.V1;
            c.V1 = c.V1 & 15u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, (ushort)15, c.V1, u14); }
            uint u15 = c.V0;
            uint u17 = c.V1;
            c.V0 = u15 + u17;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, u15, u17); }
            uint u19 = c.V0;
            // V0*16 - V0 gives V0*15, and shifting left by 2 gives V0*60 for the first byte.
            c.A1 = c.V0 << 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 2, 4, c.A1, u19); }
            uint u21 = c.A1;
            uint u22 = c.V0;
            c.A1 = u21 - u22;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(5, 5, 2, c.A1, u21, u22); }
            uint u24 = c.A1;
            c.A1 = c.A1 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 2, c.A1, u24); }
            uint u28 = c.A2;
            c.V1 = c.A2 >> 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 6, 4, c.V1, u28); }
            uint u30 = c.V1;
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 2, c.V0, u30); }
            uint u32 = c.V0;
            uint u33 = c.V1;
            c.V0 = u32 + u33;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, u32, u33); }
            uint u35 = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, u35); }
            uint u39 = c.A2;
            c.A2 = c.A2 & 15u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(6, 6, (ushort)15, c.A2, u39); }
            uint u40 = c.V0;
            uint u42 = c.A2;
            c.V0 = u40 + u42;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 6, c.V0, u40, u42); }
            // A1 now holds d0*60 + d1.
            uint u44 = c.A1;
            uint u45 = c.V0;
            c.A1 = u44 + u45;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 2, c.A1, u44, u45); }
            uint u47 = c.A1;
            // V1 = 5x and V0 = 16*5x - 5x = 75x, scaling the combined value by 75.
            c.V1 = c.A1 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 5, 2, c.V1, u47); }
            uint u49 = c.V1;
            uint u50 = c.A1;
            c.V1 = u49 + u50;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 5, c.V1, u49, u50); }
            uint u52 = c.V1;
            c.V0 = c.V1 << 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, u52); }
            // The third byte is loaded while A0 still holds the record address. A0 is overwritten
            // with a digit shortly after, so this read cannot move later.
            c.A1 = (uint)psMem.ReadU8(c.A0 + 2u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
            uint u54 = c.V0;
            uint u55 = c.V1;
            c.V0 = u54 - u55;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, u54, u55); }
            uint u59 = c.A1;
            c.A0 = c.A1 >> 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(4, 5, 4, c.A0, u59); }
            uint u61 = c.A0;
            c.V1 = c.A0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 4, 2, c.V1, u61); }
            uint u63 = c.V1;
            uint u64 = c.A0;
            c.V1 = u63 + u64;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 4, c.V1, u63, u64); }
            uint u66 = c.V1;
            c.V1 = c.V1 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 1, c.V1, u66); }
            uint u70 = c.A1;
            c.A1 = c.A1 & 15u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(5, 5, (ushort)15, c.A1, u70); }
            uint u71 = c.V1;
            uint u73 = c.A1;
            c.V1 = u71 + u73;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 5, c.V1, u71, u73); }
            uint u75 = c.V0;
            uint u76 = c.V1;
            c.V0 = u75 + u76;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, u75, u76); }
            uint u78 = c.V0;
            // Removes the 150 offset. Records below 00 02 00 produce a negative result, which
            // wraps in the unsigned register.
            c.V0 = c.V0 - 150u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)-150, c.V0, u78); }
        }
        /// <summary>
        /// Public entry for StCdInterrupt, using the same hook pattern with slot 2149.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2149)]
        public static void StCdInterrupt(CpuContext c, IMemory m) {
            // A non-null handler runs instead of StCdInterrupt_Orig, and control returns
            // immediately after it.
            var h = __HookSlots[2149]; if (h != null) { h(c, m); return; }
            StCdInterrupt_Orig(c, m);
        }
    }
}
