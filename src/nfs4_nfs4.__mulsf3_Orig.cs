/*
 * Multiplies two single-precision floats as raw IEEE 754 bit patterns on an emulated MIPS register
 * context, sets up graphics primitives, and routes hookable entry points. Every method takes a
 * CpuContext and memory: arguments arrive in A0/A1 and a result, if any, leaves in V0. When
 * Pgxp.CpuTracking is on, each register or memory step is mirrored to PgxpCpu using MIPS register
 * numbers. Each public hookable method first looks up its __HookSlots entry; a non-null delegate
 * runs instead of the matching _Orig body, otherwise the _Orig body runs.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static unsafe partial class nfs4_nfs4
    {
        /// <summary>
        /// Returns in V0 the product of the bit patterns in A0 and A1, using a 24-byte frame to
        /// hold S0 and RA across a possible _err_math call. A zero magnitude in either operand
        /// yields a zero carrying the XOR of the signs. Otherwise the significands are multiplied
        /// in pieces, rounded, normalized and packed. An exponent of 255 or more calls _err_math
        /// and yields a signed infinity.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void __mulsf3_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint prev;
            c.SP = c.SP - 24;
            // The tracker receives values computed after the operation, so the old value is
            // rebuilt (SP + 24) or kept in prev before the register is overwritten.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, c.SP + 24);
            c.T0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(8, 4, c.T0);
            c.T1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(9, 5, c.T1);
            // A0 ends as 0x7FFFFFFF, the magnitude mask covering every bit but the sign.
            c.A0 = 2147418112;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            prev = c.A0;
            c.A0 = c.A0 | 65535;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)65535, c.A0, prev);
            // T2 = 0x80000000 isolates the sign bits here and later tests bit 31 of the
            // significand product.
            c.T2 = 2147483648;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
            c.V0 = c.T0 & c.T2;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 8, 10, c.V0, c.T0, c.T2);
            c.V1 = c.T1 & c.T2;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 9, 10, c.V1, c.T1, c.T2);
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // S0 holds the result sign; being callee-saved, it survives the _err_math call and
            // later selects the infinity's sign.
            c.S0 = c.V0 ^ c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(16, 2, 3, c.S0, c.V0, c.V1);
            c.V0 = c.T0 & c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 8, 4, c.V0, c.T0, c.A0);
            // Set only when both magnitudes are nonzero. For example, 0x80000000 times 0x3F800000
            // (-0 times 1.0) has a zero magnitude in A0, so the result is S0 = 0x80000000.
            bool bothNonZero = false;
            if (c.V0 == 0)
            {
                // RA is saved on both paths so the shared epilogue can restore it.
                mem.WriteU32(c.SP + 20, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
            }
            else
            {
                mem.WriteU32(c.SP + 20, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
                c.V0 = c.T1 & c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 9, 4, c.V0, c.T1, c.A0);
                if (c.V0 != 0)
                {
                    // 0x007F0000 becomes the fraction mask 0x007FFFFF after the OR that follows.
                    c.V0 = 8323072;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    bothNonZero = true;
                }
                else
                {
                    c.V0 = 8323072;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
            }
            if (!bothNonZero)
            {
                // Zero result: only the combined sign bit is returned.
                c.V0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            }
            else
            {
                prev = c.V0;
                c.V0 = c.V0 | 65535;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)65535, c.V0, prev);
                // Arithmetic shift leaves sign copies above the exponent; they are masked to 8
                // bits before the exponents are added.
                c.A2 = (uint)((int)c.T0 >> 23);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 8, 23, c.A2, c.T0);
                c.V1 = c.T0 & c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 8, 2, c.V1, c.T0, c.V0);
                c.A0 = 8388608;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                // Restores the implicit leading one, giving a 24-bit significand in [2^23, 2^24).
                c.T0 = c.V1 | c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 3, 4, c.T0, c.V1, c.A0);
                c.A1 = (uint)((int)c.T1 >> 23);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 9, 23, c.A1, c.T1);
                prev = c.V0;
                c.V0 = c.T1 & c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 9, 2, c.V0, c.T1, prev);
                c.T1 = c.V0 | c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(9, 2, 4, c.T1, c.V0, c.A0);
                // Each significand is split into a high 16-bit part in [0x8000, 0xFFFF] and a low
                // 8-bit part, so every partial product fits in 32 bits.
                c.A0 = (uint)((int)c.T0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 8, 8, c.A0, c.T0);
                c.V1 = (uint)((int)c.T1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 9, 8, c.V1, c.T1);
                {
                    // The high-by-high product is below 2^32 but may set bit 31; only LO is kept,
                    // read as unsigned.
                    var _a = (long)(int)c.A0 * (long)(int)c.V1;
                    c.LO = (uint)_a; c.HI = (uint)(_a >> 32);
                }
                if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 3, c.HI, c.LO, c.A0, c.V1, true);
                // A3 will approximate the 48-bit significand product shifted right by 16: ah*bh +
                // (al*bh)>>8 + (ah*bl)>>8. The low-by-low term is never computed.
                c.A3 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO);
                c.V0 = c.T0 & 255;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 8, (ushort)255, c.V0, c.T0);
                {
                    var _a = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)_a; c.HI = (uint)(_a >> 32);
                }
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, c.V0, c.V1, true);
                c.T0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                // This LO result is read only after the exponent sum is formed, since nothing in
                // between touches LO.
                c.V0 = c.T1 & 255;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 9, (ushort)255, c.V0, c.T1);
                {
                    var _a = (long)(int)c.V0 * (long)(int)c.A0;
                    c.LO = (uint)_a; c.HI = (uint)(_a >> 32);
                }
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 4, c.HI, c.LO, c.V0, c.A0, true);
                prev = c.A2;
                c.A2 = c.A2 & 255;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, (ushort)255, c.A2, prev);
                prev = c.A1;
                c.A1 = c.A1 & 255;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, (ushort)255, c.A1, prev);
                // The sum of the biased exponents. For 1.5 times 1.5 it is 127 + 127 = 254.
                c.A2 = c.A2 + c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 5, c.A2, c.A2 - c.A1, c.A1);
                c.V0 = (uint)((int)c.T0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 8, c.V0, c.T0);
                c.A3 = c.A3 + c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 2, c.A3, c.A3 - c.V0, c.V0);
                c.A0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
                c.V0 = (uint)((int)c.A0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 8, c.V0, c.A0);
                c.A3 = c.A3 + c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 2, c.A3, c.A3 - c.V0, c.V0);
                // Bit 31 set means the significand product lies in [2,4); clear means [1,2), with
                // the top bit at 30.
                c.V0 = c.A3 & c.T2;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 7, 10, c.V0, c.A3, c.T2);
                if (c.V0 == 0)
                {
                    // In the [1,2) case, 64 is half of the 7 bits about to be dropped. If rounding
                    // carries into bit 31, shift by 8 and keep exponent sum - 126; otherwise shift
                    // by 7 and use sum - 127.
                    c.V1 = c.A2 - 126;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 6, (short)(-126), c.V1, c.A2);
                    c.A3 = c.A3 + 64;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)64, c.A3, c.A3 - 64);
                    c.V0 = c.A3 & c.T2;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 7, 10, c.V0, c.A3, c.T2);
                    if (c.V0 != 0)
                    {
                        prev = c.A3;
                        c.A3 = c.A3 >> 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(7, 7, 8, c.A3, prev);
                    }
                    else
                    {
                        prev = c.A3;
                        c.A3 = c.A3 >> 7;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(7, 7, 7, c.A3, prev);
                        c.V1 = c.A2 - 127;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 6, (short)(-127), c.V1, c.A2);
                    }
                }
                else
                {
                    // In the [2,4) case, 128 rounds the 8 dropped bits. For 1.5 times 1.5, A3 =
                    // 0x90000000 becomes 0x900000 with exponent 254 - 126 = 128, packing to
                    // 0x40100000, which is 2.25.
                    c.V1 = c.A2 - 126;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 6, (short)(-126), c.V1, c.A2);
                    c.A3 = c.A3 + 128;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)128, c.A3, c.A3 - 128);
                    prev = c.A3;
                    c.A3 = c.A3 >> 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(7, 7, 8, c.A3, prev);
                }
                // Mask 0xFF7FFFFF clears bit 23, the implicit one. After the shift no higher bits
                // remain, so only the 23-bit fraction is left.
                c.V0 = 4286513152;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                prev = c.V0;
                c.V0 = c.V0 | 65535;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)65535, c.V0, prev);
                prev = c.A3;
                c.A3 = c.A3 & c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(7, 7, 2, c.A3, prev, c.V0);
                // The signed compare tests only the upper bound: an exponent of 255 or more takes
                // the overflow path.
                c.V0 = (uint)((int)c.V1 < 255 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)255, c.V0, c.V1);
                if (c.V0 != 0)
                {
                    // Packs sign | exponent << 23 | fraction.
                    c.V0 = c.V1 << 23;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 23, c.V0, c.V1);
                    prev = c.V0;
                    c.V0 = c.S0 | c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 16, 2, c.V0, c.S0, prev);
                    c.T0 = c.V0 | c.A3;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 2, 7, c.T0, c.V0, c.A3);
                }
                else
                {
                    c.V0 = c.V1 << 23;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 23, c.V0, c.V1);
                    // A0 and A1 are the arguments to _err_math; RA is loaded with a fixed return
                    // address, as a jump-and-link would set it.
                    c.A0 = 34;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.A1 = 12;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.RA = 2148482844;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    _err_math(c, m);
                    // S0 selects 0x7F800000 (+infinity) or 0xFF800000 (-infinity) as the overflow
                    // result.
                    if (c.S0 == 0)
                    {
                        c.A0 = 2139095040;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    }
                    else
                    {
                        c.A0 = 2139095040;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        c.A0 = 4286578688;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    }
                    c.T0 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(8, 4, c.T0);
                }
                c.V0 = c.T0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 8, c.V0);
            }
            // The epilogue restores RA and S0 from the frame and releases its 24 bytes.
            c.RA = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, c.SP - 24);
            return;
        }

        /// <summary>
        /// A delegate in slot 2071 fully replaces SetPolyF3_Orig; without one, the body runs
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2071)]
        public static void SetPolyF3(CpuContext c, IMemory m)
        {
            var _h = __HookSlots[2071];
            if (_h != null) { _h(c, m); return; }
            SetPolyF3_Orig(c, m);
        }

        /// <summary>
        /// Writes byte 4 at A0+3 and byte 32 at A0+7 of the structure A0 points to, leaving V0 =
        /// 32. InvalidateMem tells the tracker those bytes no longer hold tracked values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetPolyF3_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = 4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.A0 + 3, (byte)(c.V0 & 0xFF));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3, c.V0);
            c.V0 = 32;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.A0 + 7, (byte)(c.V0 & 0xFF));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 7, c.V0);
        }

        /// <summary>
        /// Same dispatch through slot 2072.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2072)]
        public static void SetPolyF4(CpuContext c, IMemory m)
        {
            var _h = __HookSlots[2072];
            if (_h != null) { _h(c, m); return; }
            SetPolyF4_Orig(c, m);
        }

        /// <summary>
        /// Same pattern as SetPolyF3_Orig, writing 5 at A0+3 and 40 at A0+7.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetPolyF4_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = 5;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.A0 + 3, (byte)(c.V0 & 0xFF));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3, c.V0);
            c.V0 = 40;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.A0 + 7, (byte)(c.V0 & 0xFF));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 7, c.V0);
        }

        /// <summary>
        /// Same dispatch through slot 2073.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2073)]
        public static void SetPolyG4(CpuContext c, IMemory m)
        {
            var _h = __HookSlots[2073];
            if (_h != null) { _h(c, m); return; }
            SetPolyG4_Orig(c, m);
        }

        /// <summary>
        /// Writes 8 at A0+3 and 56 at A0+7.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetPolyG4_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = 8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.A0 + 3, (byte)(c.V0 & 0xFF));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3, c.V0);
            c.V0 = 56;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.A0 + 7, (byte)(c.V0 & 0xFF));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 7, c.V0);
        }

        /// <summary>
        /// Same dispatch through slot 2074.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2074)]
        public static void SetPolyFT4(CpuContext c, IMemory m)
        {
            var _h = __HookSlots[2074];
            if (_h != null) { _h(c, m); return; }
            SetPolyFT4_Orig(c, m);
        }

        /// <summary>
        /// Writes 9 at A0+3 and 44 at A0+7.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetPolyFT4_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = 9;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.A0 + 3, (byte)(c.V0 & 0xFF));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3, c.V0);
            c.V0 = 44;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.A0 + 7, (byte)(c.V0 & 0xFF));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 7, c.V0);
        }

        /// <summary>
        /// Slot 2075 overrides fixedsincos_Orig when a delegate is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2075)]
        public static void fixedsincos(CpuContext c, IMemory m)
        {
            var _h = __HookSlots[2075];
            if (_h != null) { _h(c, m); return; }
            fixedsincos_Orig(c, m);
        }
    };
};
