/*
 * Three routines of a translated MIPS program run against a CpuContext register file and PSMemory
 * RAM. Each is reached through a wrapper that runs a hook registered in __HookSlots in place of
 * the body when one is set. __gtdf2 compares two IEEE 754 doubles passed as word pairs (A0/A1 and
 * A2/A3, with sign and exponent in the odd register) and leaves 1 in V0 when the first is greater,
 * else 0. initlinkmode releases any earlier buffer recorded at GP+6056 through purgememadr,
 * reserves a new one with reservememadr sized from its second argument, records pointers into it
 * in a group of GP-relative words, and passes its start to ClearOTagR_nfs4. Every register or
 * memory write is mirrored to PgxpCpu while Pgxp.CpuTracking is on, with MIPS register numbers as
 * the leading arguments; waitdraw appears here only as its hook wrapper.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        #region __gtdf2
/// <summary>
/// A non-null hook in slot 1992 takes over the call entirely, so a hook that wants the default
/// comparison has to call __gtdf2_Orig itself.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)][HookSlot(1992)] public static void __gtdf2(CpuContext c, IMemory m) { Action<CpuContext, IMemory> __h = __HookSlots[1992]; if (__h != null) { __h(c, m); return; } __gtdf2_Orig(c, m); }
/// <summary>
/// The result is left in V0; T0, T1, V1 and, on the same-sign path, A0 are also overwritten.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void __gtdf2_Orig(CpuContext c, IMemory m)
        {
            // T0/T1 hold the low and high words of the first double, while A2/A3 stay as the
            // second double's low and high words throughout.
            c.T0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(8, 4, c.T0);
            c.T1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(9, 5, c.T1);
            // Bitwise identical operands return V0 = 0 at once, so equal values never report
            // greater; when only the high words match, V1 is still loaded and the full comparison
            // follows.
            if (c.T1 != c.A3)
            {
                c.V1 = 2147418112u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            }
            else
            {
                c.V1 = 2147418112u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                if (c.T0 == c.A2) return;
            }
            {
            uint _a = c.V1;
            // V1 becomes 0x7FFFFFFF, the mask that drops the sign bit of a high word.
            c.V1 = _a | 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)(65535), c.V1, _a);
            }
            c.V0 = c.T1 & c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 9, 3, c.V0, c.T1, c.V1);
            // A nonzero magnitude in the first high word goes straight to the sign test; otherwise
            // the low word and then the second operand are checked so that +0 and -0 compare as
            // equal.
            if (c.V0 != 0u)
            {
                c.V0 = 2147483648u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 2147483648u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // A zero high magnitude with a nonzero low word is still a nonzero value, so it
                // joins the general path at the sign test.
                if (c.T0 == 0u)
                {
                    c.V0 = c.A3 & c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 7, 3, c.V0, c.A3, c.V1);
                    if (c.V0 != 0u)
                    {
                        c.V0 = 2147483648u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 2147483648u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // Both operands are zeros of either sign here, e.g. a = -0.0 (A1 =
                        // 0x80000000, A0 = 0) and b = +0.0, so V0 = 0; V1 is left holding the
                        // first sign bit.
                        if (c.A2 == 0u)
                        {
                            c.V1 = c.T1 & c.V0;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 9, 2, c.V1, c.T1, c.V0);
                            c.V0 = 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                            return;
                        }
                    }
                }
            }
            // V1 and V0 now hold the sign bits of the first and second operands.
            c.V1 = c.T1 & c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 9, 2, c.V1, c.T1, c.V0);
            {
            uint _b = c.V0;
            c.V0 = c.A3 & _b;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 7, 2, c.V0, c.A3, _b);
            }
            // Differing signs decide the result alone: V0 = 1 only when the first sign bit is
            // clear, e.g. a = 1.0 (high 0x3FF00000), b = -2.0 (high 0xC0000000) gives 1.
            if (c.V1 != c.V0)
            {
                c.V0 = (uint)(c.V1 < 1u ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)(1), c.V0, c.V1);
                return;
            }
            c.V0 = (uint)(c.V1 < 1u ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)(1), c.V0, c.V1);
            // With equal signs, the 11-bit biased exponents come from bits 20-30 of each high
            // word, the first into A0 and the second into V1; masking with 2047 removes the sign
            // copies spread by the arithmetic shift.
            c.V0 = (uint)((int)c.T1 >> 20);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 9, 20, c.V0, c.T1);
            c.A0 = c.V0 & 2047u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 2, (ushort)(2047), c.A0, c.V0);
            c.V0 = (uint)((int)c.A3 >> 20);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 7, 20, c.V0, c.A3);
            c.V1 = c.V0 & 2047u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, (ushort)(2047), c.V1, c.V0);
            c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, c.V1, c.A0);
            // A larger first exponent means a larger magnitude, so control jumps to the final sign
            // test; a smaller one returns 1 only for negatives, where the larger magnitude is the
            // smaller value.
            if (c.V0 != 0u)
            {
                c.V0 = 2147483648u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 2147483648u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // Differing exponents with the second larger land here, e.g. a = -1.0 (exponent
                // 1023), b = -4.0 (exponent 1025) gives V0 = 1 because a is nearer zero.
                if (c.A0 != c.V1)
                {
                    c.V0 = (uint)((int)c.T1 < 0 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 9, (short)(0), c.V0, c.T1);
                    return;
                }
                c.V0 = (uint)((int)c.T1 < 0 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 9, (short)(0), c.V0, c.T1);
                // Equal exponents: 0x000FFFFF keeps the top 20 mantissa bits and 0x00100000 adds
                // the leading bit to both operands; a signed compare orders them the same as
                // unsigned because both fit in 21 bits.
                c.V0 = 983040u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                {
                uint _a = c.V0;
                c.V0 = _a | 65535u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)(65535), c.V0, _a);
                }
                c.V1 = c.T1 & c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 9, 2, c.V1, c.T1, c.V0);
                c.A0 = 1048576u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                {
                uint _a = c.V1;
                c.V1 = _a | c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 4, c.V1, _a, c.A0);
                }
                {
                uint _b = c.V0;
                c.V0 = c.A3 & _b;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 7, 2, c.V0, c.A3, _b);
                }
                {
                uint _b = c.A0;
                c.A0 = c.V0 | _b;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 2, 4, c.A0, c.V0, _b);
                }
                c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, c.A0, c.V1);
                if (c.V0 != 0u)
                {
                    c.V0 = 2147483648u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 2147483648u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // Unequal upper mantissas with the second larger follow the same negative-only
                    // rule as unequal exponents.
                    if (c.V1 != c.A0)
                    {
                        c.V0 = (uint)((int)c.T1 < 0 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 9, (short)(0), c.V0, c.T1);
                        return;
                    }
                    c.V0 = (uint)((int)c.T1 < 0 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 9, (short)(0), c.V0, c.T1);
                    // Upper words match, so the low words decide as unsigned values; a second low
                    // word not below the first returns the negative-only answer, while a smaller
                    // one falls through to the final test.
                    c.V0 = (uint)(c.A2 < c.T0 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 6, 8, c.V0, c.A2, c.T0);
                    if (c.V0 == 0u)
                    {
                        c.V0 = 2147483648u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = (uint)((int)c.T1 < 0 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 9, (short)(0), c.V0, c.T1);
                        return;
                    }
                    c.V0 = 2147483648u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
            }
            {
            // Final test for a larger first magnitude: V0 = 1 when the first sign bit is clear, so
            // 3.0 against 2.0 gives 1, and -3.0 against -2.0 gives 0.
            uint _b = c.V0;
            c.V0 = c.T1 & _b;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 9, 2, c.V0, c.T1, _b);
            }
            {
            uint _a = c.V0;
            c.V0 = (uint)(_a < 1u ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)(1), c.V0, _a);
            }
        }

        #endregion

        #region initlinkmode
/// <summary>
/// A non-null hook in slot 1993 replaces the body below.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)][HookSlot(1993)] public static void initlinkmode(CpuContext c, IMemory m) { Action<CpuContext, IMemory> __h = __HookSlots[1993]; if (__h != null) { __h(c, m); return; } initlinkmode_Orig(c, m); }
[MethodImpl(MethodImplOptions.NoInlining)] public static void initlinkmode_Orig(CpuContext c, IMemory m)
        {
            // The second argument n (A1) scales the buffer and is kept in S0 and GP+6488; the
            // third (A2) is kept in S1 until it is stored at GP+6064; S0, S1 and RA are saved in a
            // 32-byte frame and restored before return.
            PSMemory ram = (PSMemory)m;
            {
            uint _a = c.SP;
            c.SP = _a - 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, _a);
            }
            ram.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            ram.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            // A nonzero word at GP+6056 is a buffer from an earlier call, passed in A0 to
            // purgememadr before a new one is reserved; the constant 16 stored at GP+6472 is later
            // read back rather than kept in a register.
            c.A0 = ram.ReadU32(c.GP + 6056u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 6056u, c.A0);
            c.V0 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ram.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            ram.WriteU32(c.GP + 6472u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 6472u, c.V0);
            ram.WriteU32(c.GP + 6488u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.GP + 6488u, c.S0);
            // S1 is copied on both paths before the call, since purgememadr may change the
            // argument register A2.
            if (c.A0 == 0)
            {
                c.S1 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 6, c.S1);
            }
            else
            {
            c.S1 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 6, c.S1);
            // Before each call, RA is set to the return address that the MIPS call would use.
            c.RA = 0x800f135cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            purgememadr(c, m);
            }
            // reservememadr receives A0 = this fixed address, A1 = the byte size computed below,
            // and A2 = 16.
            c.A0 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            {
            uint _a = c.A0;
            c.A0 = _a + 30364u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(30364), c.A0, _a);
            }
            c.A2 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.V0 = ram.ReadU32(c.GP + 6488u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 6488u, c.V0);
            c.V1 = ram.ReadU32(c.GP + 6472u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 6472u, c.V1);
            // A1 = ((3n * 4 + n) + 16) * 8 = 104n + 128 bytes; for n = 10 that is 1168.
            c.A1 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 2, 1, c.A1, c.V0);
            {
            uint _a = c.A1;
            c.A1 = _a + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, _a, c.V0);
            }
            {
            uint _a = c.A1;
            c.A1 = _a << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, _a);
            }
            {
            uint _a = c.A1;
            c.A1 = _a + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, _a, c.V0);
            }
            {
            uint _a = c.A1;
            c.A1 = _a + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 3, c.A1, _a, c.V1);
            }
            {
            uint _a = c.A1;
            c.A1 = _a << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 3, c.A1, _a);
            }
            c.RA = 0x800f138cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            reservememadr(c, m);
            c.A1 = ram.ReadU32(c.GP + 6472u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.GP + 6472u, c.A1);
            // The base pointer returned in V0 goes to GP+6056 and GP+6460; GP+6464 gets base + 64
            // (16 words), and V1 = base + 128 (16 doublewords).
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            ram.WriteU32(c.GP + 6056u, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.GP + 6056u, c.A0);
            ram.WriteU32(c.GP + 6460u, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.GP + 6460u, c.A0);
            c.V0 = c.A1 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 3, c.V0, c.A1);
            c.V1 = c.A0 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 4, 2, c.V1, c.A0, c.V0);
            c.V0 = c.A1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 2, c.V0, c.A1);
            {
            uint _b = c.V0;
            c.V0 = c.A0 + _b;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, c.A0, _b);
            }
            ram.WriteU32(c.GP + 6464u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 6464u, c.V0);
            // V0 = ((3n * 4) + n) * 4 = 52n, the length of the region starting at base + 128; with
            // n = 10 it ends at base + 648, the value stored at GP+6484.
            c.V0 = c.S0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 1, c.V0, c.S0);
            {
            uint _a = c.V0;
            c.V0 = _a + c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, _a, c.S0);
            }
            {
            uint _a = c.V0;
            c.V0 = _a << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _a);
            }
            {
            uint _a = c.V0;
            c.V0 = _a + c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, _a, c.S0);
            }
            {
            uint _a = c.V0;
            c.V0 = _a << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _a);
            }
            ram.WriteU32(c.GP + 6060u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.GP + 6060u, c.V1);
            ram.WriteU32(c.GP + 6480u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.GP + 6480u, c.V1);
            {
            uint _a = c.V1;
            c.V1 = _a + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _a, c.V0);
            }
            ram.WriteU32(c.GP + 6484u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.GP + 6484u, c.V1);
            c.RA = 0x800f13dcu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // ClearOTagR_nfs4 is called with A0 = base and A1 = 16, the value reloaded from
            // GP+6472.
            ClearOTagR_nfs4(c, m);
            // Values are reloaded from GP words because the call may overwrite V0, V1 and A0; V0 =
            // base is what remains in V0 on return.
            c.V0 = ram.ReadU32(c.GP + 6056u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 6056u, c.V0);
            c.V1 = ram.ReadU32(c.GP + 6060u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 6060u, c.V1);
            c.A0 = ram.ReadU32(c.GP + 6460u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 6460u, c.A0);
            c.RA = ram.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            ram.WriteU32(c.GP + 6064u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.GP + 6064u, c.S1);
            c.S1 = ram.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = ram.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            // Three GP words are cleared, and base and base + 128 are copied into GP+6468 and
            // GP+6476, so those start equal to GP+6460 and GP+6480.
            ram.WriteU32(c.GP + 6452u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 6452u, 0u);
            ram.WriteU32(c.GP + 6456u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 6456u, 0u);
            ram.WriteU32(c.GP + 6068u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 6068u, 0u);
            ram.WriteU32(c.GP + 6476u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.GP + 6476u, c.V1);
            ram.WriteU32(c.GP + 6468u, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.GP + 6468u, c.A0);
            {
            uint _a = c.SP;
            c.SP = _a + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(32), c.SP, _a);
            }
        }

        #endregion

        #region waitdraw
/// <summary>
/// Dispatches to hook slot 1994 when it is set, otherwise to waitdraw_Orig.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)][HookSlot(1994)] public static void waitdraw(CpuContext c, IMemory m) { Action<CpuContext, IMemory> __h = __HookSlots[1994]; if (__h != null) { __h(c, m); return; } waitdraw_Orig(c, m); }
        #endregion
    }
}
